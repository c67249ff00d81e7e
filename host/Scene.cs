// Builds the scenes from code, as Unity would load them from the scene files (no scene file is
// written): every object, component and inspector field first, with the roots inactive, then the
// roots are activated in the order of their creation, so Awake/OnEnable run on a complete scene
// (Config first), and Start before the first Update. "Main" is the game; "Preloader", "Splash",
// "OSXGameCenter", "OSXMarket" and "OBB" are the one-screen scenes.
//
// Click paths of the entry points (`click PATH METHOD [ARG]`):
//   Story (HistoireGoogleFU)   Story ClickOnPnjTexte | ClickOnChoix 0|1 | SubmitInputPnjTexte (after
//                              `type UI/Interface/PnjInput/InputField NAME`) | TapOnQTE | HideNewChapitre
//           (on the root "Story", so these answer even while a cutscene hides UI/Interface)
//   Shop    UI/EnergieBtn PopupBanque; UI/PanelBankPopup Open; UI/PanelBankPopup/Packs/Pack1..7 OnClick;
//           UI/PanelBankPopup/Restore Restore; UI/PanelBankPopup/FreeOne/FreeBtn OnClick;
//           UI/PanelEarlyBirdPopup Open|Close|Toggle; UI/PanelEarlyBirdPopup/container/BoutonPrix OnClick;
//           UI/Interface/PnjTime/BuyBtn OnClick
//   UI/MiniGame LaunchGame|Turn|Choose I|TurnRapide|Close     UI/Wheel Open|Launch|Close
//   UI/SupportPopup Open|Close|CloseReponse|OpenReponse I (row I; the rows are all SupportRow(Clone));
//   UI/Menu/ContactBtn OnClick                                 UI/LanguagePopup Open|Close|Change FR
//   UI/LongStoryExpli Open|Close|OnClick    UI/LongStory Open|Close|ClickOnEtapeSecrete|LetsGoEtapeNormale|
//   ClickOnBanque    UI/SecretPopup/SecretStoryButton OnClick
//   UI/FBConnectPopup Open|Close; UI/FBConnectPopup/container/FBConnect and UI/Menu/FBConnectBtn
//   Toggle|Login|Logout; UI/Menu/GPGSBtn Toggle|ShowAchievementsList; UI/TransfertPopup AutoEmail|Fusion;
//   UI/Album/Parrain/SaveParrainBtn OnClick; UI/MenuBtn Toggle; UI/Menu/SoundBtn ToggleSound;
//   UI/Menu/VibrationBtn ToggleVibration; UI/ScreenshotBtn Execute TEXT; UI/InvitePopup Open|Close;
//   UI/RaterPopup OpenRater|OpenMailer|Close; UI/Menu/MoreGamesBtn Open|ConfirmBeforeOpen;
//   UI/Menu/LikeBtn Open; UI/MoreAppsBanner/MoreApps OpenUrl; UI/MoreAppsPopup Open;
//   UI/MoreAppsPopup/ScrollView/VLG/MoreAppsRow(Clone) Open; UI/Viral DoFirstAction;
//   UI/Menu/VideoBtn PlayVideo; UI/Album/Images/Content/Image1..3 Click (twice: zoom; a press also
//   scrolls the album to it), Image1 OnMouseDown (the secret rhythm: 2 clicks, 1 s, 3 clicks, 1 s);
//   UI/MenuBtn/Pastille ResetBadgeServer (while a badge shows);
//   tweens on any popup (UI/Album, UI/CreditsPopup, UI/GainImagePopup...) PlayForward|PlayReverse|PlayToggle;
//   UI/GainImagePopup/Image FillItStart; UI/Menu/Tuto DesactivateAfter 3.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Its static fields live for one Build: roots, ui, prefabs and cfg are filled while a scene is
    /// built and cleared at its end, so the helpers below work only inside Build.
    /// </summary>
    public static class Scene
    {
        /// <summary>
        /// Read when Main is built, so a --server given before the first load reaches both
        /// Config.host and the apps list address.
        /// </summary>
        public static string Server = "http://127.0.0.1:8080/";   // Config.host; MoreAppsPopup.url = Server + "apps.json"
        public static string CryptoKey = "YOUR_CRYPTO_KEY";        // Config.CryptoKey (the server's key)
        /// <summary>
        /// Set by --autoplay and checked only when Main is built.
        /// </summary>
        public static bool Autoplay;                                // adds the autoplay component
        // The scenes Build knows, as the build settings list them: loading any other logs an error.
        public static readonly string[] Names = { "Main", "Preloader", "Splash", "OSXGameCenter", "OSXMarket", "OBB" };

        /// <summary>
        /// Each Root call appends here, so the order of creation is the order of activation.
        /// </summary>
        static List<GameObject> roots;          // activated at the end, in this order
        static GameObject ui, prefabs;
        static Config cfg;

        /// <summary>
        /// Starts a fresh root list, lets the scene's builder create everything inactive, then
        /// activates each root in turn. An unknown name throws before any root is made, so nothing
        /// is activated.
        /// </summary>
        public static void Build(string name)
        {
            roots = new List<GameObject>();
            switch (name) {
                case "Main": MainScene(); break;
                case "Preloader":
                    Preloader p = OneScreen<Preloader>();
                    p.lvlName = "Main";
                    p.fadeTexture = new Texture2D(1, 1);
                    break;
                case "Splash": OneScreen<AutoSwitchScene>().nextScene = "Main"; break;
                case "OSXGameCenter": OneScreen<OSXGameCenterExample>(); break;
                case "OSXMarket": OneScreen<OSXMarketExample>(); break;   // the store manager makes itself
                case "OBB": OneScreen<MyOBB>(); break;
                default: throw new ArgumentException("no scene named " + name, "name");
            }
            // Activation runs each root's Awake and OnEnable here, after every root of the scene
            // exists, so a script may look up any other object of the scene in those calls.
            foreach (GameObject root in roots)
                root.SetActive(true);
            roots = null;
        }

        /// <summary>
        /// The camera root is made first and so activated first; the component goes on a root named
        /// after its type, such as "Preloader".
        /// </summary>
        static T OneScreen<T>() where T : Component
        {
            Root("Main Camera").AddComponent<Camera>();
            return Root(typeof(T).Name).AddComponent<T>();
        }

        // ---- helpers ----

        static GameObject Root(string name)
        {
            // Made inactive so the components added to it do not run Awake yet; Build activates it
            // once the whole scene is set.
            GameObject go = new GameObject(name);
            go.SetActive(false);
            roots.Add(go);
            return go;
        }

        /// <summary>
        /// A child is active by itself but stays inactive in the hierarchy until its root is
        /// activated; with active false it stays hidden even then.
        /// </summary>
        static GameObject N(GameObject parent, string name, bool active = true)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);       // at its own local place, as authored
            if (!active)
                go.SetActive(false);
            return go;
        }

        static T C<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

        /// <summary>
        /// Returns the Text; a localisation key adds MyLocalize beside it, otherwise the label's
        /// text is left as the component starts.
        /// </summary>
        static Text Label(GameObject parent, string name, string key = null)
        {
            GameObject go = N(parent, name);
            Text t = C<Text>(go);
            if (key != null)
                C<MyLocalize>(go).key = key;
            return t;
        }

        /// <summary>
        /// Only with a key does the button get a localised "Text" child; callers that pass none add
        /// their own labels.
        /// </summary>
        static GameObject Btn(GameObject parent, string name, string key = null)
        {
            GameObject go = N(parent, name);
            C<Image>(go);
            C<Button>(go);
            if (key != null)
                Label(go, "Text", key);
            return go;
        }

        // A popup stays active (its singleton and Start are needed) and waits off-screen at its
        // tween's Origine; PlayForward slides it in.
        static GameObject Popup(GameObject parent, string name, bool backKeyCloses = false)
        {
            GameObject go = N(parent, name);
            // The Image brings a RectTransform with it, which the anchoredPosition below needs.
            C<Image>(go);
            TweenUIPosition t = C<TweenUIPosition>(go);
            t.Origine = new Vector2(0f, -3000f);
            t.Destination = new Vector2(0f, 0f);
            t.Duration = 0.5f;
            t.backButtonRegister = backKeyCloses;
            // Placed at Origine now, so the popup sits 3000 units below centre before its tween
            // ever runs.
            go.GetComponent<RectTransform>().anchoredPosition = t.Origine;
            return go;
        }

        static void Size(GameObject go, float w, float h) { go.GetComponent<RectTransform>().sizeDelta = new Vector2(w, h); }

        /// <summary>
        /// Sprite.Create uses 100 pixels per unit by default, so Blank(2100, 1) is 21 units wide;
        /// the pivot is the sprite's centre.
        /// </summary>
        static Sprite Blank(int w = 1, int h = 1)
        {
            return Sprite.Create(new Texture2D(w, h), new Rect(0, 0, w, h), new Vector2(0.5f, 0.5f));
        }

        /// <summary>
        /// Transform.Find reaches inactive children too, unlike GameObject.Find, so hidden panels
        /// can be wired. A wrong path ends in a NullReferenceException.
        /// </summary>
        static GameObject UI(string path) { return ui.transform.Find(path).gameObject; }

        // ---- the Main scene ----

        static void MainScene()
        {
            // Kept across loads by DontDestroyOnLoad: placed once.
            if (GameObject.Find("MessengerHelper") == null) {
                // Made only when no earlier load left one: after Main is loaded again, the helper
                // kept by dontdestroyonload is found and no second one is made.
                GameObject helper = Root("MessengerHelper");
                C<MessengerHelper>(helper);
                C<dontdestroyonload>(helper);
            }
            // The order here is the order of activation after any new MessengerHelper: Config,
            // then analytics, the EventSystem and cameras, down to Story, UI and FPS.
            GameObject config = Root("Config"), ga = Root("GAv4"), events = Root("EventSystem"),
                cam = Root("Main Camera"), uiCam = Root("UI Camera"), sounds = Root("Sounds"),
                fader = Root("ScreenFader"), bgs = Root("Backgrounds"), chs = Root("Characters"),
                fgs = Root("Foregrounds"), decor = Root("Decor"), scripts = Root("Scripts"),
                banque = Root("Banque"), fb = Root("FBCaller"), gpgs = Root("MyGPGS"), story = Root("Story");
            // Kept in a field for the area helpers, which add their panels under it and look them
            // up with UI(path).
            ui = Root("UI");
            GameObject fpsRoot = Root("FPS");
            prefabs = Root("Prefabs");          // templates for Instantiate: never activated
            // Removed from the activation list right after Root added it, so this root and every
            // template under it stay inactive.
            roots.Remove(prefabs);

            // Kept in cfg because StoryUI reads cfg.inAppRoot while building.
            cfg = C<Config>(config);
            C<GoogleAnalyticsV4>(ga);
            C<EventSystem>(events);
            Cameras(cam, uiCam);
            // One child AudioSource per channel; the five story channels are handed to
            // HistoireGoogleFU further down.
            foreach (string s in new[] { "Sound1", "Sound1b", "Sound2", "Sound3", "Sound4", "Sound_ui" })
                C<AudioSource>(N(sounds, s));
            C<SoundManager>(sounds);
            // The fader starts fully opaque black.
            C<Image>(fader).color = new Color(0f, 0f, 0f, 1f);
            DecorLayers(decor);
            Scripts(scripts, ga, fader);
            C<Banque>(banque);
            C<FBCaller>(fb);
            C<MyGPGS>(gpgs);
            // Wired only after all areas exist, since most of its targets are built by the helpers
            // below.
            HistoireGoogleFU h = C<HistoireGoogleFU>(story);

            // Order counts, since later helpers look up earlier panels: MiniGameAndWheel needs
            // Interface from StoryUI, Menu needs EnergieBtn and ConfirmTextPopup from Shop, Social
            // needs Menu/LikeBtn, and Misc needs Interface, MenuBtn, Menu and EnergieBtn.
            StoryUI();
            Shop();
            MiniGameAndWheel();
            SupportAndMoreApps();
            Menu();
            Social();
            Misc();
            C<fps>(fpsRoot);

            // Wiring across areas.
            cfg.QTEBtn = UI("QTEBtn");
            cfg.ViralPic = UI("ViralPic");
            // Eight tiers, all zero: index 0 for the free buy and 1 to 7 for Pack1 to Pack7.
            cfg.BanquePalierEnergie = new int[8];
            cfg.HighlightedButtonColor = new Color(1f, 0.75f, 0.3f, 1f);
            // The values of the two static fields as they stand when Main is built.
            cfg.host = Server;
            cfg.CryptoKey = CryptoKey;
            cfg.apps = "apps1";
            cfg.MaxNrj = 150;
            cfg.Bundle = "net.talritor.cartercorp.gabriel";
            cfg.activateABTesting = true;

            // All set while Story is still inactive, so its Awake and Start see them.
            h.InterfaceGUI = UI("Interface");
            h.EnergieScript = UI("EnergieBtn").GetComponent<Energie>();
            h.AlertTextPopup = UI("AlertTextPopup");
            h.MainCamera = cam;
            h.Backgrounds = bgs;
            h.Characters = chs;
            h.Foregrounds = fgs;
            h.GOSound1 = sounds.transform.Find("Sound1").gameObject;
            h.GOSound1b = sounds.transform.Find("Sound1b").gameObject;
            h.GOSound2 = sounds.transform.Find("Sound2").gameObject;
            h.GOSound3 = sounds.transform.Find("Sound3").gameObject;
            h.GOSound4 = sounds.transform.Find("Sound4").gameObject;
            h.cutSceneHideGO = new[] { UI("MenuBtn"), UI("EnergieBtn") };
            h.GainImagePopup = UI("GainImagePopup");
            h.PopupNewChapitre = UI("PopupNewChapitre");
            h.PopupSecretGO = UI("SecretPopup");
            h.PopupLongueGO = UI("LongStoryExpli");
            h.PopupLongueConfirmGO = UI("LongStory");
            h.BtnPopupLongStoryGO = UI("LongStoryBtn");

            // Links across areas: the wheel popup goes to Joueur, the menu button's badge to
            // PastillePointer and the Menu's mini-game badge to MiniGame.
            scripts.GetComponent<Joueur>().WheelOfFortune = UI("Wheel");
            scripts.GetComponent<PastillePointer>().pastille = new[] { UI("MenuBtn/Pastille") };
            UI("MiniGame").GetComponent<MiniGame>().Pastille = UI("Menu/MiniGameBtn/Pastille");

            // Created after every other root, so it is activated last.
            if (Autoplay) {
                // The test helper hides the menu button and answers every choice with A.
                C<autoplay>(Root("Autoplay")).ToHide = new[] { UI("MenuBtn") };
            }
            // Cleared so UI() and cfg cannot be used once the scene is built; the next Build of
            // Main sets them again.
            ui = prefabs = null;
            cfg = null;
        }

        static void Cameras(GameObject cam, GameObject uiCam)
        {
            // Placed at z -10 looking toward the sprites at z 0; an orthographic size of 10 shows
            // 20 units from bottom to top.
            Camera main = C<Camera>(cam);           // the first camera: Camera.main
            main.orthographicSize = 10f;
            cam.transform.position = new Vector3(0f, 0f, -10f);
            // The shake script is given the same camera that was just added.
            C<CameraShake>(cam).cam = main;
            C<CameraFX>(cam);
            C<AutoScale>(cam);
            C<Camera>(uiCam);                       // the UI camera keeps one pixel per 1/100 unit
            C<PixelPerfect>(uiCam);
        }

        // Scenery outside the story's layers: a drifting cloud band and the pictures that load
        // from files (each on a SpriteRenderer).
        static void DecorLayers(GameObject decor)
        {
            C<Parallax>(decor);
            GameObject clouds = N(decor, "Clouds");
            // The cloud band scrolls at speed 1 and repeats the Cloud child set as InfiniteGO
            // below.
            InfiniteScroll scroll = C<InfiniteScroll>(clouds);
            scroll.speed = 1f;
            GameObject cloud = N(clouds, "Cloud");
            C<SpriteRenderer>(cloud).sprite = Blank(2100, 1);       // 21 units wide: one copy fills the view
            scroll.InfiniteGO = cloud;
            C<LayerSorting>(clouds).layerName = "BG";
            GameObject picture = N(decor, "Picture");
            C<SpriteRenderer>(picture);
            LoadTextureFromRessourcesBytes bytes = C<LoadTextureFromRessourcesBytes>(picture);
            bytes.fileName = "blank";                                        // Resources/Bytes/blank.bytes
            bytes.BlurIt = true;                                             // shown blurred
            GameObject streamed = N(decor, "StreamedPicture");
            C<SpriteRenderer>(streamed);
            // The picture is looked up by this relative path inside the streaming assets.
            C<LoadTextureFromStreamingAssets>(streamed).fileName = "decor/sky.png";   // none there: an 8x8 blank
            GameObject gain = N(decor, "GainPicture");
            C<SpriteRenderer>(gain);
            C<LoadBGFromGain>(gain).fileName = "GAIN/gain1";                // the sprite gain1 of that sheet
        }

        // The script holders of the scene (SaveParrainBtn finds SaveParrain on "Scripts").
        static void Scripts(GameObject scripts, GameObject ga, GameObject fader)
        {
            C<BackButton>(scripts);
            C<FadeOut>(scripts).ScreenFaderGO = fader;
            // Both analytics wrappers share the one GoogleAnalyticsV4 added to GAv4 earlier in
            // MainScene, which is why this runs after it.
            C<MyGameAnalytics>(scripts).googleAnalytics = ga.GetComponent<GoogleAnalyticsV4>();
            C<MyGA>(scripts).googleAnalytics = ga.GetComponent<GoogleAnalyticsV4>();
            C<MyGameCenter>(scripts);
            C<GetTimeStamp>(scripts);
            C<Joueur>(scripts);
            C<PastillePointer>(scripts);
            C<SaveParrain>(scripts);
            C<BanqueCallback>(scripts);
            C<MyVidCoin>(scripts);
            C<MyIronSource>(scripts);
            C<MyUnityAds>(scripts);
            C<MyVungle>(scripts);
            C<MyAdTrial>(scripts);
            C<MyDeltaDNA>(scripts);
            C<MyParse_push>(scripts);
            C<MyOneSignal>(scripts);
            C<LocalNotification>(scripts);
            C<UnityAnalyticsIntegration>(scripts);
            C<AndroidBugFixes>(scripts);
        }

        // HistoireGoogleFU's interface and story popups.
        static void StoryUI()
        {
            GameObject itf = N(ui, "Interface");
            iphonex notch = C<iphonex>(itf);                        // on the notched iPhones the box moves up 34,
            notch.bDelta = true;                                    // above the home bar
            notch.xTop = 34f;
            Label(N(itf, "PnjName"), "Text");
            Label(Btn(itf, "PnjTexte"), "Text");
            // Created hidden; while PnjChoix or PnjInput is inactive the shell cannot reach its
            // children by path, so `type` on the input field works only once the panel is shown.
            GameObject choix = N(itf, "PnjChoix", false);
            Label(Btn(choix, "PnjTexteChoix1"), "Text");
            Label(Btn(choix, "PnjTexteChoix2"), "Text");
            GameObject input = N(itf, "PnjInput", false);
            GameObject field = N(input, "InputField");
            C<Image>(field);
            C<InputField>(field);
            // The Text child that the shell's type command also writes.
            Label(field, "Text");
            Btn(input, "ValiderBtn", "VALIDER");
            Label(N(itf, "PnjViral", false), "Text");
            GameObject time = N(itf, "PnjTime", false);
            Label(time, "Text");
            // Label returns the "Text" child of WaitBtn, so the chrono script sits on that label,
            // not on the button; InviteBtn's script is placed the same way.
            C<TimeConsumingChrono>(Label(Btn(time, "WaitBtn"), "Text").gameObject);
            C<TimeConsumingFilleul>(Label(Btn(time, "InviteBtn"), "Text").gameObject);
            GameObject buyTime = Btn(time, "BuyBtn");
            C<buyOnclick>(buyTime).productId = "timeconsuming";
            C<DisplayInAppPrice>(Label(N(buyTime, "Prix"), "Text").gameObject);

            GameObject qte = Btn(ui, "QTEBtn");                     // Config.QTEBtn, shown during taps
            Label(qte, "Text");
            // Alpha ping-pongs between 0.3 and 1, half a second each way.
            TweenUIRedAlpha blink = C<TweenUIRedAlpha>(qte);
            blink.Origine = 0.3f;
            blink.Destination = 1f;
            blink.Duration = 0.5f;
            blink.pingPong = true;
            // Deactivated after its components are added, so it is hidden at launch.
            qte.SetActive(false);

            GameObject chapitre = N(ui, "PopupNewChapitre", false);  // HistoireGoogleFU shows it
            C<Image>(chapitre);
            Label(chapitre, "Text");

            GameObject gain = Popup(ui, "GainImagePopup", true);
            Label(gain, "Title", "VOUS_VENEZ_DE_DEBLOQUER");
            GameObject image = N(gain, "Image");
            C<Image>(image);
            C<ImageFill>(image);
            Btn(gain, "ShareBtn", "PARTAGER");

            GameObject secret = Popup(ui, "SecretPopup", true);
            GameObject secretBtn = Btn(secret, "SecretStoryButton", "LA_SCENE_SECRETE");
            // Bought as it is; its own product, as LongStory takes any PURCHASE_COMPLETE of secretN for its step.
            C<SecretStoryBtn>(secretBtn).productId = cfg.inAppRoot + "histoiresecrete1";

            GameObject expli = Popup(ui, "LongStoryExpli");
            GameObject confirm = Popup(ui, "LongStory");
            LongStoryExpli le = C<LongStoryExpli>(expli);
            // The Expli label's object, not its Text, is handed over.
            le.expliGO = Label(expli, "Expli", "HISTOIRE_LONGUE_EXPLI_1").gameObject;
            le.expliConfirm = confirm;
            Btn(expli, "NextBtn", "SUIVANT");
            LongStory ls = C<LongStory>(confirm);
            ls.productId = "secret1";                                // bought as inAppRoot + id
            ls.ExpliGO = expli;
            Label(confirm, "Expli");
            Btn(confirm, "SecretStoryButton", "HISTOIRE_LONGUE_GO_HISTOIRE_SECRETE");
            Btn(confirm, "NormalBtn", "HISTOIRE_LONGUE_GO_HISTOIRE_NORMALE");
            Btn(ui, "LongStoryBtn", "LA_SCENE_SECRETE").SetActive(false);   // shown on a secret screen
        }

        // Energy, alerts, bank and early-bird offer.
        static void Shop()
        {
            GameObject energie = Btn(ui, "EnergieBtn");
            Label(energie, "Text");
            Label(energie, "TextEnergieBonus");
            // Its references are filled at the end of Shop, once the loader, the alert and both
            // popups exist.
            Energie en = C<Energie>(energie);
            GameObject loader = N(ui, "Loader");
            C<Image>(loader);
            Label(loader, "Text", "CHARGEMENT");
            GameObject spinner = N(loader, "Spinner");
            C<Image>(spinner);
            C<TweenUIRotate>(spinner);
            // The loader is built with its spinner, then hidden as a whole.
            loader.SetActive(false);
            C<Alert>(N(ui, "AlertTextPopup"));
            C<Confirm>(N(ui, "ConfirmTextPopup"));

            GameObject bank = Popup(ui, "PanelBankPopup");
            BanquePopup bp = C<BanquePopup>(bank);
            Label(bank, "Title", "UTILISE_DES_POTIONS");
            GameObject free = N(bank, "FreeOne", false);
            C<freeBuy>(Btn(free, "FreeBtn", "GRATUIT"));
            GameObject packs = N(bank, "Packs");
            // Indices 0 to 6 hold Pack1 to Pack7, handed to BanquePopup as HideIfFreeOne.
            GameObject[] hide = new GameObject[7];
            for (int i = 1; i <= 7; i++) {
                // inappN is tier N of Config.BanquePalierEnergie (tier 0 is the free buy); the bonus
                // label compares with inapp1 = tier 1.
                GameObject pack = hide[i - 1] = Btn(packs, "Pack" + i);
                // For i = 3: Pack3 buys inapp3, and its energy and bonus labels use tier 3.
                C<buyOnclick>(pack).productId = "inapp" + i;
                C<DisplayInAppPrice>(Label(N(pack, "Prix"), "Text").gameObject);
                C<DisplayInAppEnergie>(Label(N(pack, "Energie"), "Text").gameObject).palier = i;
                DisplayInAppEnergieBonus bonus = C<DisplayInAppEnergieBonus>(Label(N(pack, "Bonus"), "Text").gameObject);
                bonus.palier = i;
                bonus.productId = "inapp" + i;
            }
            bp.freeOneGO = free;
            bp.HideIfFreeOne = hide;
            // The restore button gets a buyOnclick with no productId set.
            C<buyOnclick>(Btn(bank, "Restore"));
            C<FreeOffer>(Btn(bank, "FreeOfferBtn", "GET_FREE_OFFER"));
            C<TimerText>(Label(N(bank, "OfferBanner"), "Timer").gameObject).secondesAvantFin = 7200f;   // 2 h from the start, then hides its banner

            GameObject early = Popup(ui, "PanelEarlyBirdPopup");
            Earlybird eb = C<Earlybird>(early);
            GameObject box = N(early, "container");
            Label(box, "Title", "OFFRE_BIENVENUE");
            Label(box, "EnProfiter", "EARLYBIRD_PROFITER");
            GameObject price = Btn(box, "BoutonPrix");
            C<buyOnclick>(price).productId = "earlybird";
            C<DisplayInAppPrice>(Label(N(price, "Prix"), "Text").gameObject);
            // Tier -1 marks the early-bird labels, apart from the bank's tiers 0 to 7.
            C<DisplayInAppEnergie>(Label(N(box, "Energie"), "Text").gameObject).palier = -1;
            DisplayInAppEnergieBonus ebBonus = C<DisplayInAppEnergieBonus>(Label(N(box, "Bonus"), "Text").gameObject);
            ebBonus.palier = -1;
            ebBonus.productId = "earlybird";
            eb.Display1 = Label(box, "Display1").gameObject;
            GameObject ebBtn = Btn(ui, "EarlyBirdBtn", "EARLYBIRD");
            // Scale ping-pongs between 1 and 1.1.
            TweenUIScale pulse = C<TweenUIScale>(ebBtn);
            pulse.Origine = new Vector2(1f, 1f);
            pulse.Destination = new Vector2(1.1f, 1.1f);
            pulse.pingPong = true;
            eb.EarlyBirdBtn = ebBtn;

            // The energy button, loader, alert and both shop popups are handed to Energie.
            en.EnergieBtn = energie;
            en.Loader = loader;
            en.AlertTextPopup = UI("AlertTextPopup");
            en.BanquePopup = bank;
            en.EarlyBirdPopup = early;
        }

        static void MiniGameAndWheel()
        {
            GameObject mg = Popup(ui, "MiniGame");
            MiniGame m = C<MiniGame>(mg);
            // The panel MiniGame shows is the popup itself.
            m.Panel = mg;
            Label(mg, "Title", "MINIGAME");
            m.Expli = Label(mg, "Expli", "MINIGAME_EXPLI");
            m.StartBtn = Btn(mg, "StartBtn", "JOUER");
            Btn(mg, "CloseBtn", "CLOSE");
            GameObject cards = N(mg, "Cards");
            m.CardSlots = new GameObject[5];
            for (int i = 0; i < m.CardSlots.Length; i++) {
                GameObject card = m.CardSlots[i] = Btn(cards, "Card" + i);
                // Cards sit 200 apart, centred on 0: Card0 at -400, Card2 at 0, Card4 at 400.
                card.transform.localPosition = new Vector3(200f * i - 400f, 0f, 0f);
                C<MiniGameCardSlotFX>(card);
            }
            m.BadDrawSprite = Blank();
            m.GoodDrawSprite = Blank();
            m.BackSprite = Blank();
            // Only Interface is listed to hide.
            m.ToHide = new[] { UI("Interface") };

            GameObject wheel = Popup(ui, "Wheel");
            Wheel w = C<Wheel>(wheel);
            Label(wheel, "Title", "MINIROUE");
            Label(wheel, "Expli", "ROUE_EXPLI");
            w.Roue = N(wheel, "Roue");
            C<Image>(w.Roue);
            w.LaunchBtn = Btn(wheel, "LaunchBtn", "JOUER");
            w.LaunchedBtn = Btn(wheel, "LaunchedBtn", "MINIROUE_LATER");
            // Starts hidden, so only LaunchBtn shows at first.
            w.LaunchedBtn.SetActive(false);
            w.CloseBtn = Btn(wheel, "CloseBtn", "CLOSE");
            w.Chrono = N(wheel, "Chrono");
            C<Text>(w.Chrono);
            // The wheel's chrono carries both a Text and the Chrono script on one object.
            C<Chrono>(w.Chrono);
        }

        static void SupportAndMoreApps()
        {
            GameObject popup = Popup(ui, "SupportPopup");
            Support s = C<Support>(popup);
            s.SupportPopup = popup;
            Label(popup, "Title", "SUPPORT_CLIENT");
            Btn(popup, "CloseBtn", "CLOSE");
            s.SupportPopupGrid = N(popup, "Grid");
            // Created hidden; the question, answer and contact buttons live inside it.
            GameObject rep = s.PanelReponse = N(popup, "PanelReponse", false);
            s.Text_question = Label(rep, "Question").gameObject;
            s.Text_reponse = Label(rep, "Reponse").gameObject;
            s.SiCela = Label(rep, "SiCela", "SUPPORT_SI_CELA").gameObject;
            s.BtnContactUs = Btn(rep, "BtnContactUs", "CONTACT_US");
            C<ContactUs>(s.BtnContactUs);
            s.BtnBanque = Btn(rep, "BtnBanque", "UTILISE_DES_POTIONS");
            s.BtnFBPage = Btn(rep, "BtnFBPage", "LIKE_US");
            C<OpenUrlBtn>(s.BtnFBPage);
            s.BtnFBLiaison = Btn(rep, "BtnFBLiaison", "LIER_COMPTE_FB");
            // Built under the inactive Prefabs root, so this template is never active itself; its
            // copies are named SupportRow(Clone).
            GameObject row = N(prefabs, "SupportRow");               // Support copies it into Grid
            C<SupportViewReponse>(row);
            Label(row, "Question");
            Btn(row, "Btn");
            s.prefabChoixQuestion = row;

            GameObject banner = Popup(ui, "MoreAppsBanner");            // slides in once its icon is loaded
            GameObject ad = N(banner, "MoreApps");
            C<Image>(ad);
            C<MoreApps>(ad);

            GameObject apps = Popup(ui, "MoreAppsPopup", true);
            MoreAppsPopup mp = C<MoreAppsPopup>(apps);
            mp.url = Server + "apps.json";
            mp.MoreAppsPopupGO = apps;
            Label(apps, "Title", "MORE_APPS");
            GameObject view = N(apps, "ScrollView");                  // shows 1.5 of the catalog's two rows
            ScrollRect sr = C<ScrollRect>(view);
            sr.content = N(view, "VLG").GetComponent<RectTransform>();
            C<VerticalScrollToSelected>(view);
            Size(view, 600f, 300f);
            // The content is two rows of 200 in height; the 300-tall view shows 300 / 200 = 1.5
            // rows.
            Size(sr.content.gameObject, 600f, 400f);
            GameObject appRow = N(prefabs, "MoreAppsRow");            // MoreAppsPopup copies it into VLG
            Size(appRow, 600f, 200f);
            C<Image>(appRow);
            C<Button>(appRow);
            C<MoreAppsBtn>(appRow);
            C<Image>(N(appRow, "Image"));
            Label(appRow, "Titre");
            mp.prefabMoreAppsBtn = appRow;
        }

        // MenuBtn opens the Menu panel; LongStory, LongStoryExpli, FBConnectPopup and the language
        // popup find MenuBtn as their sibling under UI.
        static void Menu()
        {
            GameObject menuBtn = Btn(ui, "MenuBtn", "MENU");
            MenuOpen mo = C<MenuOpen>(menuBtn);                          // first: `click UI/MenuBtn Toggle` reaches it
            SwitchBackgroundImage sw = C<SwitchBackgroundImage>(menuBtn);
            sw.DefaultImage = Blank();
            sw.ChangedImage = Blank();
            // Only the menu button's badge has MenuPastille set; the mini-game badge below keeps
            // the default.
            Badge(menuBtn).MenuPastille = true;
            // The Menu panel is itself a popup, so it waits below the screen until its tween
            // plays.
            GameObject menu = mo.Menu = Popup(ui, "Menu");

            GameObject sound = Btn(menu, "SoundBtn");
            SoundMute sm = C<SoundMute>(sound);
            sm.sound_on = Blank();
            sm.sound_off = Blank();
            GameObject vib = Btn(menu, "VibrationBtn");
            VibrationMute vm = C<VibrationMute>(vib);
            vm.sound_on = Blank();
            vm.sound_off = Blank();
            GameObject mini = Btn(menu, "MiniGameBtn", "MINIGAME");
            Badge(mini);
            GameObject fbBtn = Btn(menu, "FBConnectBtn");
            Label(fbBtn, "Text");
            C<FBConnectBtn>(fbBtn);
            GameObject gp = Btn(menu, "GPGSBtn");
            Label(gp, "Text");
            // The achievements button is made here and given to MyGPGSBtn as listBtn.
            C<MyGPGSBtn>(gp).listBtn = Btn(menu, "AchievementsBtn", "ACHIEVEMENTS");
            GameObject video = Btn(menu, "VideoBtn", "VIDEO_DISPO");
            GameObject chrono = N(video, "Chrono");
            C<Text>(chrono);
            C<Chrono>(chrono);
            // The video button's chrono is its own Chrono child.
            C<VideoEveryXHours>(video).chrono = chrono;
            GameObject contact = Btn(menu, "ContactBtn", "CONTACT_US");
            C<ContactUs>(contact);
            GameObject like = Btn(menu, "LikeBtn", "LIKE_US");
            C<OpenUrlBtn>(like);
            GameObject more = Btn(menu, "MoreGamesBtn", "LES_AUTRES_JEUX");
            // ConfirmTextPopup comes from Shop, which ran earlier.
            C<OpenAppStore>(more).ConfirmTextPopup = UI("ConfirmTextPopup");
            C<HideIfAmazon>(more);
            C<ScreenshotHideOnAndroid6>(Btn(menu, "ShareBtn", "SCREENSHOT"));
            C<GetEpisodeName>(Label(menu, "EpisodeName").gameObject);
            GameObject logo = N(menu, "Logo");
            ChangeImageWithLanguage lang = C<ChangeImageWithLanguage>(logo);
            lang.img = C<Image>(logo);
            // Seven language codes with one blank sprite each; the two arrays stay the same
            // length.
            lang.lg = new[] { "FR", "EN", "PT", "ES", "IT", "DE", "PL" };
            lang.sprite_lg = new Sprite[lang.lg.Length];
            for (int i = 0; i < lang.lg.Length; i++)
                lang.sprite_lg[i] = Blank();
            GameObject tuto = N(menu, "Tuto");                           // a hint that DesactivateAfter removes
            C<Image>(tuto);
            C<Desactivate>(tuto);
            // The menu's nine buttons, in the order listed.
            C<ColorButton>(menu).Buttons = new[] { sound, vib, mini, fbBtn, gp, video, contact, like, more };
            // Navigation targets: the sound button when the menu opens, the energy button when it
            // closes.
            mo.NavigationNextOpen = sound;
            mo.NavigationNextClose = UI("EnergieBtn");
        }

        /// <summary>
        /// Adds a hidden Pastille child with an image and a text label and returns its Pastille, so
        /// callers can set flags on it.
        /// </summary>
        static Pastille Badge(GameObject parent)
        {
            GameObject go = N(parent, "Pastille", false);                 // shown by SetBadge
            C<Image>(go);
            Label(go, "Text");
            return C<Pastille>(go);
        }

        // Language, account, Facebook, rating, invitation, album, news, credits, viral actions.
        static void Social()
        {
            GameObject langs = Popup(ui, "LanguagePopup");
            ChangeLanguage cl = C<ChangeLanguage>(langs);
            cl.LanguagePopup = langs;
            Btn(langs, "CloseBtn", "CLOSE");
            cl.TransfertButton = Btn(langs, "TransfertBtn", "TRANSFERT_SAUVEGARDE_COMPTE");

            GameObject transfer = Popup(ui, "TransfertPopup", true);
            Label(transfer, "Title", "TRANSFERT_SAUVEGARDE_COMPTE");
            // MyCode gets the Text itself, not its object.
            C<TransfertCompte>(transfer).MyCode = Label(transfer, "Code");
            Btn(transfer, "EmailBtn", "EMAIL");
            Btn(transfer, "FusionBtn", "RESTAURER_COMPTE");

            GameObject fbPopup = Popup(ui, "FBConnectPopup");
            C<FBConnectPopup>(fbPopup);
            GameObject box = N(fbPopup, "container");
            Label(box, "Expli", "EXPLI_CONNECTION_FB");
            GameObject link = Btn(box, "FBConnect");
            Label(link, "Text");
            // The same FBConnectBtn script as the menu's, here with LinkAccount set.
            C<FBConnectBtn>(link).LinkAccount = true;

            GameObject rater = Popup(ui, "RaterPopup");
            C<Rater>(rater).RaterPopup = rater;
            Label(rater, "Title", "VOUS_AIMEZ_LE_JEU");
            Btn(rater, "Rate5Btn", "RATE_5_STARS");
            Btn(rater, "Rate4Btn", "RATE_4_STARS_OR_LESS");
            Btn(rater, "LaterBtn", "RATE_NOT_NOW");

            GameObject inv = Popup(ui, "InvitePopup");
            C<invite>(inv).InvitePopup = inv;
            Label(inv, "Title", "INVITER");

            GameObject albumGO = Popup(ui, "Album", true);
            Album album = C<Album>(albumGO);
            Label(albumGO, "Title", "VOS_IMAGES");
            // The close button's Button is the album's last navigation target.
            album.LastBtnNavigation = Btn(albumGO, "CloseBtn", "CLOSE").GetComponent<Button>();
            GameObject images = N(albumGO, "Images");                  // one picture in view, three side by side
            ScrollRect sr = C<ScrollRect>(images);
            GameObject content = N(images, "Content");
            sr.content = content.GetComponent<RectTransform>();
            C<HorizontalScrollToSelected>(images);
            Size(images, 300f, 300f);
            // The 900-wide content holds three 300-wide pictures behind a 300-wide view.
            Size(content, 900f, 300f);
            // Loaded once and shared by the three pictures; Resources.Load gives null if the clip
            // is absent.
            AudioClip zoomSound = Resources.Load<AudioClip>("Sounds/zoom");
            for (int i = 1; i <= 3; i++) {
                GameObject img = Btn(content, "Image" + i);
                img.GetComponent<Image>().sprite = Blank();
                Size(img, 300f, 300f);
                // Image1 at 0, Image2 at 300, Image3 at 600.
                img.transform.localPosition = new Vector3(300f * (i - 1), 0f, 0f);     // its left edge, from the content's
                C<ClickToZoom>(img).sonOuverture = zoomSound;
                if (i == 1)
                    C<EasterEgg>(img).sequence = new[] { 2, 3 };
            }
            GameObject parrain = N(albumGO, "Parrain");
            GameObject field = N(parrain, "InputField");
            C<Image>(field);
            C<InputField>(field);
            Label(field, "Text");
            C<SaveParrainBtn>(Btn(parrain, "SaveParrainBtn", "VALIDER"));

            GameObject zoom = N(ui, "Zoom");                              // ClickToZoom moves it to (0,0)
            C<Image>(zoom);
            // Starts 1000 units above centre, out of view.
            zoom.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 1000f);
            C<Image>(N(zoom, "ZoomImage"));

            GameObject news = Popup(ui, "ActuPopup", true);
            Actu actu = C<Actu>(news);
            actu.Popup = news;
            Label(news, "Title", "ACTU");
            actu.Text = Label(news, "Text");

            GameObject credits = Popup(ui, "CreditsPopup", true);
            Credit cr = C<Credit>(credits);
            cr.TextIdee = Label(credits, "Idee").gameObject;
            cr.TextBible = Label(credits, "Bible").gameObject;
            cr.TextAuteurs = Label(credits, "Auteurs").gameObject;

            GameObject viral = N(ui, "Viral");                            // hides itself without an action
            ViralActions va = C<ViralActions>(viral);
            va.ActionTxt = Label(viral, "Text").gameObject;
            va.ActionBtnTxt = Label(Btn(viral, "ActionBtn"), "Text").gameObject;
            // Menu/LikeBtn exists because Menu ran before Social.
            va.menuLikeBtn = UI("Menu/LikeBtn");
        }

        static void Misc()
        {
            // Hidden at launch.
            GameObject pic = N(ui, "ViralPic", false);                    // Config.ViralPic: shown in screenshots
            C<Image>(pic);
            GameObject shot = Btn(ui, "ScreenshotBtn", "SCREENSHOT");
            // ToHide lists four panels, all built by earlier helpers.
            C<Screenshot>(shot).ToHide = new[] { UI("Interface"), UI("MenuBtn"), UI("Menu"), UI("EnergieBtn") };
        }
    }
}
