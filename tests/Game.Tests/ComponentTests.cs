// Scene components and the other screens: tweens, camera and layers, pictures, zoom and secrets,
// scrolling, timers, scene loading, the Amazon build, the OBB screen and the plugin demo screens;
// then the rules they rest on (ReadableTime, AutoScale, EasterEgg, Parallax, Calque).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GameServer;
using Unibill;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Drives the game's screens through a Play session with scripted commands (wait, click, back,
    /// answer, tilt, gui, look), then reads positions, sprites, camera sizes, printed output and
    /// the play server's recorded actions to check each component. The helpers find objects under
    /// the UI root even when they are inactive, read the currently selected object, pull one path's
    /// text out of the look dump, and scan the server's actions under a lock on its player
    /// collection. The later tests call the rule classes directly with fixed inputs and compare
    /// exact results, tracing each number.
    /// </summary>
    public class ComponentTests
    {
        // A store that pays: each purchase completes with a receipt naming the product.
        class PayingStore : IStore
        {
            /// <summary>
            /// Completes each purchase at once with a receipt embedding the item id, so a buy runs
            /// through to its receipt handling without a real store.
            /// </summary>
            public void Purchase(PurchasableItem item) { Unibiller.CompletePurchase(item, "receipt-" + item.Id + "-1"); }
        }

        // An object under UI, active or not.
        static GameObject UI(string path) { return GameObject.Find("UI").transform.Find(path).gameObject; }

        /// <summary>
        /// A panel's anchored position tells whether it is open (zero) or moved away, such as the
        /// album at y -3000 or the zoom at y 1000.
        /// </summary>
        static Vector2 Pos(string path) { return UI(path).GetComponent<RectTransform>().anchoredPosition; }

        static GameObject Selected { get { return EventSystem.current.currentSelectedGameObject; } }

        /// <summary>
        /// The look dump has one line per shown path as "path: text"; this returns the text after
        /// that prefix with a trailing carriage return removed, or null when the path is not
        /// listed, as for a hidden chrono.
        /// </summary>
        static string Shown(Play play, string path)
        {
            string line = play.Look().Split('\n').FirstOrDefault(l => l.StartsWith(path + ": "));
            return line == null ? null : line.Substring(path.Length + 2).TrimEnd('\r');
        }

        /// <summary>
        /// Scans the server's recorded actions while holding a lock on its player collection.
        /// </summary>
        static bool Has(Play play, string action) { lock (play.Server.Players) return play.Server.Actions.Contains(action); }

        // ---- one test a job ----

        [Fact]
        public void TweensSlideScaleTurnFadeAndFillToTheirEndsAndTheBackKeyClosesARegisteredOne()
        {
            // A 50-hour welcome promotion is set before the session starts; the offer button it
            // brings is the one whose pulse is measured below.
            using (var play = new Play(s => s.WelcomePromoHours = 50)) {
                // Waits out startup, dismisses the dialog with OK, then slides the album in; half
                // a second is enough for that tween to reach its end.
                play.Do("wait 3", "answer OK", "click UI/Album PlayForward", "wait 0.5");
                Assert.Equal(Vector2.zero, Pos("Album"));
                play.Do("back", "wait 0.5");                            // registered with the back key
                // Back closes the album, which returns to its hidden place 3000 units below.
                Assert.Equal(new Vector2(0f, -3000f), Pos("Album"));
                // Each PlayToggle sends the album to whichever end it is not at.
                play.Do("click UI/Album PlayToggle", "wait 0.5");
                Assert.Equal(Vector2.zero, Pos("Album"));
                play.Do("click UI/Album PlayToggle", "wait 0.5");
                Assert.Equal(new Vector2(0f, -3000f), Pos("Album"));

                // Over 2.5 s: the welcome offer's button pulses between its two scales, the loader
                // (up while the game waits) turns its spinner, the tap button (up in a cutscene)
                // blinks red between 0.3 and 1, the gain picture fills in 2 s.
                UI("Loader").SetActive(true);
                UI("QTEBtn").SetActive(true);
                // Starts the 2 s fill of the gain picture alongside the other animations.
                play.Do("click UI/GainImagePopup/Image FillItStart");
                // Minimum and maximum start outside every possible value, 2 and 0, so the first
                // sample sets both.
                float[] scale = { 2f, 0f }, alpha = { 2f, 0f };
                float turn = 0f, last = 0f;
                // 125 samples 0.02 s apart span 2.5 s, long enough for the fill to finish and for
                // the pulse and the blink to reach both extremes.
                for (int i = 0; i < 125; i++) {
                    float x = UI("EarlyBirdBtn").transform.localScale.x, a = UI("QTEBtn").GetComponent<Image>().color.a;
                    float z = UI("Loader/Spinner").transform.eulerAngles.z;
                    (scale[0], scale[1]) = (Math.Min(scale[0], x), Math.Max(scale[1], x));
                    (alpha[0], alpha[1]) = (Math.Min(alpha[0], a), Math.Max(alpha[1], a));
                    // Adds the forward angle change wrapped into 0 to 360, so a pass from 350 to
                    // 10 degrees counts as 20 rather than -340.
                    turn += (z - last + 360f) % 360f;
                    last = z;
                    // Sample 49 is taken after 49 waits, 0.98 s into the 2 s fill, so the amount
                    // sits near half, between 0.45 and 0.55.
                    if (i == 49)
                        Assert.InRange(UI("GainImagePopup/Image").GetComponent<Image>().fillAmount, 0.45f, 0.55f);
                    play.Do("wait 0.02");
                }
                // Rounded to three places to absorb float error: the pulse spans scale 1 to 1.1.
                Assert.Equal(new[] { 1f, 1.1f }, scale.Select(v => (float)Math.Round(v, 3)));
                Assert.Equal(new[] { 0.3f, 1f }, alpha.Select(v => (float)Math.Round(v, 3)));
                Color red = UI("QTEBtn").GetComponent<Image>().color;
                // Only alpha blinks; the colour channels stay at the fixed red.
                Assert.Equal((196f / 255f, 26f / 255f, 32f / 255f), (red.r, red.g, red.b));
                Assert.InRange(turn, 2.4f * 360f, 2.6f * 360f);         // a turn a second
                Assert.Equal(1f, UI("GainImagePopup/Image").GetComponent<Image>().fillAmount);

                // DesactivateAfter 3 hides the tutorial three seconds later, so it is still active
                // at 2.9 s and gone by 3.1 s.
                play.Do("click UI/Menu/Tuto DesactivateAfter 3", "wait 2.9");
                Assert.True(UI("Menu/Tuto").activeSelf);
                play.Do("wait 0.2");
                Assert.False(UI("Menu/Tuto").activeSelf);
            }
        }

        [Fact]
        public void TheCameraShakesAndRestsZoomsAndPansAndTheDecorScrollsAndKeepsClearOfTheNotch()
        {
            using (var play = new Play()) {
                // Twenty-two seconds give the clouds time to wrap, and the look dump includes the
                // frame-time label.
                string shown = play.Do("wait 22", "look");
                Camera cam = Camera.main;
                Assert.Equal(18f, cam.orthographicSize, 3);             // 1920 px high: 2 x 10, x 0.9
                Assert.Equal(9.6f, GameObject.Find("UI Camera").GetComponent<Camera>().orthographicSize, 3);
                // Frames of 0.02 s show as 20 ms, with the 50 fps that implies.
                Assert.Contains("gui label: 20.0 ms (50 fps)", shown);

                // 22 s at one unit a second: the first 21-unit cloud went out of view and was moved behind the second.
                Transform[] clouds = GameObject.Find("Decor/Clouds").transform.Cast<Transform>().ToArray();
                Assert.Equal(new[] { "Cloud", "Cloud(Clone)" }, clouds.Select(t => t.name));
                // The wrapped cloud sits exactly one cloud width, 21 units, after the other.
                Assert.Equal(clouds[1].position.x + 21f, clouds[0].position.x, 3);
                Assert.All(clouds, t => Assert.Equal("BG", t.GetComponent<SpriteRenderer>().sortingLayerName));
                // A band of 7-unit pieces: copies side by side until the 21-unit view is covered.
                InfiniteScroll band = new GameObject("Band").AddComponent<InfiniteScroll>();
                // Zero speed keeps the band still, so only the copying of pieces is measured.
                band.speed = 0f;
                band.InfiniteGO = new GameObject("Piece");
                // 700 pixels at the default 100 pixels per unit make a piece 7 units wide.
                band.InfiniteGO.AddComponent<SpriteRenderer>().sprite = Sprite.Create(new Texture2D(700, 1), new Rect(0, 0, 700, 1), new Vector2(0.5f, 0.5f));
                play.Do("wait 0.02");
                // The copies land one piece width apart, at 7 and 14.
                Assert.Equal(new[] { 7f, 14f }, band.transform.Cast<Transform>().Select(t => t.position.x));

                cam.gameObject.SendMessage("Shake", 1f);                // what a shaking story screen sends
                // The shake first zooms in by a tenth: 18 × 0.9 = 16.2.
                Assert.Equal(16.2f, cam.orthographicSize, 3);
                play.Do("wait 0.1");
                Assert.NotEqual(0f, cam.transform.position.x);
                // During the shake the camera is offset sideways, but by no more than 0.7.
                Assert.InRange(cam.transform.position.x, -0.7f, 0.7f);
                play.Do("wait 1");
                Assert.Equal(new Vector3(0f, 0f, -10f), cam.transform.position);   // back where the scene put it
                // Both the position and the size return once the shake ends.
                Assert.Equal(18f, cam.orthographicSize, 3);

                CameraFX fx = CameraFX.GetInstance();
                // A target size and position are set together; half a second in, the size lies
                // strictly between 18 and 6, and by 1.1 s both the size and the position have
                // arrived.
                fx.orthographicSize = 6f;
                fx.TranslateFinish = new Vector3(2f, 1f, 0f);
                fx.MustBoth = true;
                play.Do("wait 0.5");
                Assert.InRange(cam.orthographicSize, 6.1f, 17.9f);
                play.Do("wait 0.6");
                Assert.Equal(6f, cam.orthographicSize, 3);
                Assert.Equal(new Vector3(2f, 1f, 0f), cam.transform.position);

                Assert.Equal(Vector2.zero, Pos("Interface"));
                // Restarting as a device with a notch moves the interface 34 units up.
                play.Start(device: "iPhone10,3");
                play.Do("wait 0.1");
                Assert.Equal(new Vector2(0f, 34f), Pos("Interface"));
            }
        }

        [Fact]
        public void PicturesLoadFromFilesAndCachesFollowTheLanguageAndTheMenuButtonSwitchesItsLook()
        {
            using (var play = new Play()) {
                // A 64 × 32 png is written where the game reads streamed pictures; after half a
                // second the sprite shows it at scale 2.
                string streamed = Path.Combine(play.Data, "app", "StreamingAssets", "decor", "sky.png");
                Directory.CreateDirectory(Path.GetDirectoryName(streamed));
                File.WriteAllBytes(streamed, new Texture2D(64, 32).EncodeToPNG());
                play.Do("wait 0.5");
                GameObject sky = GameObject.Find("Decor/StreamedPicture");
                Assert.Equal((64, 32), (sky.GetComponent<SpriteRenderer>().sprite.texture.width, sky.GetComponent<SpriteRenderer>().sprite.texture.height));
                Assert.Equal(new Vector3(2f, 2f, 1f), sky.transform.localScale);
                // The cached copy joins folder and file name with an underscore and adds .bytes,
                // here decor_sky.png.bytes.
                Assert.True(File.Exists(Path.Combine(play.Data, "decor_sky.png.bytes")));

                GameObject picture = GameObject.Find("Decor/Picture");
                Assert.Equal(1, picture.GetComponent<SpriteRenderer>().sprite.texture.width);   // Bytes/blank, blurred once
                Assert.False(picture.GetComponent<LoadTextureFromRessourcesBytes>().BlurIt);
                // A blurred reload frees the texture shown before; the last one goes with the object.
                Texture2D before = picture.GetComponent<SpriteRenderer>().sprite.texture;
                picture.GetComponent<LoadTextureFromRessourcesBytes>().BlurIt = true;
                play.Do("wait 0.02");
                Texture2D after = picture.GetComponent<SpriteRenderer>().sprite.texture;
                // Unity's == reports a destroyed texture as null, so the earlier texture was
                // destroyed and a new one took its place.
                Assert.True(before == null && after != null);
                Assert.Equal("gain1", GameObject.Find("Decor/GainPicture").GetComponent<SpriteRenderer>().sprite.name);

                ChangeImageWithLanguage logo = UI("Menu/Logo").GetComponent<ChangeImageWithLanguage>();
                Assert.Same(logo.sprite_lg[1], logo.img.sprite);        // EN

                SwitchBackgroundImage look = UI("MenuBtn").GetComponent<SwitchBackgroundImage>();
                // Each Toggle swaps between the changed image at full alpha and the default image
                // at half alpha.
                play.Do("click UI/MenuBtn Toggle");
                Assert.Same(look.ChangedImage, look.GetComponent<Image>().sprite);
                Assert.Equal(1f, look.GetComponent<Image>().color.a);
                play.Do("click UI/MenuBtn Toggle");
                Assert.Same(look.DefaultImage, look.GetComponent<Image>().sprite);
                Assert.Equal(0.5f, look.GetComponent<Image>().color.a);
                Assert.Equal(new Color(1f, 0.75f, 0.3f, 1f), UI("Menu/SoundBtn").GetComponent<Button>().colors.highlightedColor);

                // The file gone, a reload in French shows the cached copy (at its own scale) and the French logo.
                File.Delete(streamed);
                // Changing language reloads the scene; with the streamed file deleted, the picture
                // comes from the cache, and at scale 1 instead of 2.
                play.Do("click UI/LanguagePopup Change FR", "wait 0.5");
                sky = GameObject.Find("Decor/StreamedPicture");
                Assert.Equal(64, sky.GetComponent<SpriteRenderer>().sprite.texture.width);
                Assert.Equal(Vector3.one, sky.transform.localScale);
                logo = UI("Menu/Logo").GetComponent<ChangeImageWithLanguage>();
                Assert.Same(logo.sprite_lg[0], logo.img.sprite);        // FR
                Assert.True(after == null);                             // the reload destroyed the old scene
            }
        }

        [Fact]
        public void ADoubleClickZoomsWithItsSoundBackClosesItAndTheSecretRhythmOpensItOnce()
        {
            using (var play = new Play()) {
                const string image2 = "UI/Album/Images/Content/Image2", image1 = "UI/Album/Images/Content/Image1";
                play.Do("wait 1", "click UI/Album PlayForward", "wait 0.5");
                // Two clicks half a second apart are no double click: no sound plays and the zoom
                // stays at y 1000.
                Assert.DoesNotContain("[sound]", play.Do("click " + image2 + " Click", "wait 0.5", "click " + image2 + " Click"));
                Assert.Equal(new Vector2(0f, 1000f), Pos("Zoom"));      // two clicks 0.5 s apart
                // A third click right after the second counts as a double click, plays the zoom
                // sound, opens the zoom and copies the pressed picture's sprite into it.
                Assert.Contains("[sound] zoom", play.Do("click " + image2 + " Click"));
                Assert.Equal(Vector2.zero, Pos("Zoom"));
                Assert.Same(UI("Album/Images/Content/Image2").GetComponent<Image>().sprite, UI("Zoom/ZoomImage").GetComponent<Image>().sprite);
                // Back closes only the zoom, hands the selection to the album's close button and
                // leaves the album open.
                play.Do("back");
                Assert.Equal(new Vector2(0f, 1000f), Pos("Zoom"));
                Assert.Same(UI("Album/CloseBtn"), Selected);
                Assert.Equal(Vector2.zero, Pos("Album"));               // the album stays open

                // The rhythm is two presses, a pause over 1 s, three presses and another such
                // pause, each pause letting its burst count.
                string rhythm = string.Join(",", Enumerable.Repeat("click " + image1 + " OnMouseDown", 2)) + ",wait 1.1,"
                    + string.Join(",", Enumerable.Repeat("click " + image1 + " OnMouseDown", 3)) + ",wait 1.1";
                Assert.Contains("[sound] zoom", play.Do(rhythm.Split(',')));
                Assert.Equal(Vector2.zero, Pos("Zoom"));
                Assert.Same(UI("Album/Images/Content/Image1").GetComponent<Image>().sprite, UI("Zoom/ZoomImage").GetComponent<Image>().sprite);
                play.Do("back");
                // Run again after the zoom is closed, the same rhythm plays no sound and leaves
                // the zoom closed.
                Assert.DoesNotContain("[sound]", play.Do(rhythm.Split(',')));
                Assert.Equal(new Vector2(0f, 1000f), Pos("Zoom"));
            }
        }

        [Fact]
        public void TheAlbumAndTheAppListScrollToTheItemPressed()
        {
            using (var play = new Play()) {
                ScrollRect album = UI("Album/Images").GetComponent<ScrollRect>(), apps = UI("MoreAppsPopup/ScrollView").GetComponent<ScrollRect>();
                // Pressing a picture selects it and scrolls it into view; with three pictures, the
                // third, second and first map to positions 1, 0.5 and 0.
                play.Do("wait 3", "click UI/Album PlayForward", "click UI/Album/Images/Content/Image3 Click", "wait 1");
                Assert.Same(UI("Album/Images/Content/Image3"), Selected);
                Assert.Equal(1f, album.horizontalNormalizedPosition, 3);   // the last third of the pictures
                play.Do("click UI/Album/Images/Content/Image2 Click", "wait 1");
                Assert.Equal(0.5f, album.horizontalNormalizedPosition, 3);
                play.Do("click UI/Album/Images/Content/Image1 Click", "wait 1");
                Assert.Equal(0f, album.horizontalNormalizedPosition, 3);
                album.content.sizeDelta = new Vector2(300f, 300f);         // no wider than the view: nowhere to scroll
                play.Do("click UI/Album/Images/Content/Image3 Click", "wait 1");
                Assert.Equal(0f, album.horizontalNormalizedPosition);

                // The app list starts at the bottom, vertical position 0.
                Assert.Equal(0f, apps.verticalNormalizedPosition);
                // Opening a row prints a url line, and the list scrolls so the first row is at the
                // top, vertical position 1.
                string shown = play.Do("click UI/MoreAppsPopup Open", "wait 1", "click UI/MoreAppsPopup/ScrollView/VLG/MoreAppsRow(Clone) Open", "wait 0.5");
                Assert.Contains("[url] https://", shown);
                Assert.Equal(1f, apps.verticalNormalizedPosition, 2);    // the first row is at the top
            }
        }

        [Fact]
        public void CountdownsShowHoursThenMinutesEndWithTheirCallbackAndCountTheOfferAndTheStoryWait()
        {
            // The override places the player on screen 1_2_7 at the first server request only,
            // through the placed flag, and returns null for every request.
            Action<Server> setup = s => {
                // 3602 s shows as 01:00:01 or 01:00:02 half a second after the tap, hence the
                // 01:00:0 prefix; three seconds later under an hour remains and the chrono drops
                // to minutes, 59:5x.
                s.VideoInterval = TimeSpan.FromSeconds(3602);
                bool placed = false;
                s.Override = (action, q) => {                           // the player starts on the time screen 1_2_7
                    if (!placed) {
                        placed = true;
                        Player p = s.GetPlayer(q["longId"]);
                        (p.Chapitre, p.Scene, p.Phrase) = (1, 2, 7);
                    }
                    return null;
                };
            };
            using (var play = new Play(setup)) {
                play.Do("wait 2");
                // A new user's video wait is over at once: the end callback turns the button red and the chrono hides.
                Assert.Equal(new Color(1f, 0f, 0f), UI("Menu/VideoBtn").GetComponent<Image>().color);
                Assert.Null(Shown(play, "UI/Menu/VideoBtn/Chrono"));
                // The offer timer and the story wait still show their hours, just under 2 h and 20
                // h.
                Assert.StartsWith("01:59:5", Shown(play, "UI/PanelBankPopup/OfferBanner/Timer"));
                Assert.StartsWith("19:59:5", Shown(play, "UI/Interface/PnjTime/WaitBtn/Text"));

                play.Do("click UI/Menu/VideoBtn PlayVideo", "wait 0.5");
                Assert.StartsWith("01:00:0", Shown(play, "UI/Menu/VideoBtn/Chrono"));
                play.Do("wait 3");
                Assert.StartsWith("59:5", Shown(play, "UI/Menu/VideoBtn/Chrono"));
                // Five and a half seconds on, both still read :5x, so their prefixes hold.
                Assert.StartsWith("01:59:5", Shown(play, "UI/PanelBankPopup/OfferBanner/Timer"));
                Assert.StartsWith("19:59:5", Shown(play, "UI/Interface/PnjTime/WaitBtn/Text"));
            }
        }

        [Fact]
        public void BootAndSplashScreensLoadTheGameWhichFadesInPutsOldFadersAwayAndKeepsOnlyItsHelper()
        {
            // The preloader hands over to the story scene between 0.4 s and 0.6 s.
            using (var play = new Play(screen: "Preloader")) {
                play.Do("wait 0.4");
                Assert.NotNull(GameObject.Find("Preloader"));
                Assert.Null(GameObject.Find("Story"));
                play.Do("wait 0.2");
                Assert.Null(GameObject.Find("Preloader"));
                Assert.NotNull(GameObject.Find("Story"));

                play.Start(screen: "Splash");
                // The splash switches between 1.9 s and 2.1 s, with its AutoSwitchScene object
                // present before the switch.
                play.Do("wait 1.9");
                Assert.NotNull(GameObject.Find("AutoSwitchScene"));
                play.Do("wait 0.2");
                Assert.NotNull(GameObject.Find("Story"));

                // The first screen's fade: a fader left by an earlier screen is put away, the
                // scene's own stays, the welcome screen hides.
                play.Start();
                // Created before the story's first wait, so its fade step finds them.
                GameObject old = new GameObject("ScreenFader"), welcome = new GameObject("UI_accueil");
                play.Do("wait 3", "answer OK");
                // The leftover fader is renamed with an _old suffix and deactivated, leaving the
                // name to the scene's own fader.
                Assert.Equal(("ScreenFader_old", false), (old.name, old.activeSelf));
                Assert.NotNull(GameObject.Find("ScreenFader").GetComponent<Image>());
                Assert.False(welcome.activeSelf);

                // A reload (a language change) keeps the one helper and drops the listeners.
                GameObject helper = GameObject.Find("MessengerHelper");
                // A listener added before the reload must not hear a broadcast sent after it.
                int heard = 0;
                Messenger.AddListener<string>("probe", s => heard++);
                play.Do("click UI/LanguagePopup Change FR", "wait 1");
                Assert.Same(helper, GameObject.Find("MessengerHelper"));
                // Exactly one root named MessengerHelper remains after the reload, the same
                // instance as before.
                Assert.Single(Runtime.Roots, r => r.name == "MessengerHelper");
                Messenger.Broadcast("probe", "x");
                Assert.Equal(0, heard);
            }
        }

        [Fact]
        public void OnAnAmazonDeviceGoogleServicesAreSkippedTheReceiptGoesToTheAmazonCallbackAndFromAndroid6NoScreenshot()
        {
            string idfa = null;
            // The override captures the connect request's idfa field; on this device it is sent as
            // an empty string.
            using (var play = new Play(s => s.Override = (a, q) => { if (a == "connect") idfa = q["connect_idfa"]; return null; }, device: "Amazon KFTT")) {
                string shown = play.Do("wait 3", "answer OK");
                Assert.Equal(string.Empty, idfa);
                Assert.DoesNotContain("[signin] Play Games", shown);
                Assert.Null(GameObject.Find("UI/Menu/GPGSBtn"));
                Assert.Null(GameObject.Find("UI/Menu/MoreGamesBtn"));
                Assert.Null(GameObject.Find("UI/Menu/ShareBtn"));        // SDK 23
                // None of these three actions is requested from the server on this device.
                Assert.False(Has(play, "moreApps") || Has(play, "push_register") || Has(play, "playerStats"));

                // A store that completes at once lets the pack purchase reach the receipt callback
                // recorded below.
                Unibiller.Store = new PayingStore();
                play.Do("click UI/PanelBankPopup/Packs/Pack1 OnClick", "wait 1");
                Assert.True(Has(play, "Banque/callback_amazon.php"));
                Assert.False(Has(play, "Banque/callback_android.php"));

                Runtime.SdkLevel = 22;                                   // below Android 6 the screenshot button shows
                try {
                    play.Start(device: "Amazon KFTT");
                    play.Do("wait 0.1");
                    Assert.NotNull(GameObject.Find("UI/Menu/ShareBtn"));
                } finally {
                    Runtime.SdkLevel = 23;
                }
            }
        }

        [Fact]
        public void TheObbScreenShowsTheMainPathAndFetchesIt()
        {
            using (var play = new Play(screen: "OBB")) {
                string shown = play.Do("wait 0.1", "look");
                // Without the main expansion file the label reads NOT AVAILABLE and a Fetch OBBs
                // button is offered.
                Assert.Contains("gui label: Main = ... NOT AVAILABLE", shown);
                Assert.Contains("[store] expansion file downloaded", play.Do("gui Fetch OBBs"));
                // After the fetch, a fresh OBB screen finds main.obb and no longer shows the
                // button.
                play.Start(screen: "OBB");
                shown = play.Do("wait 0.1", "look");
                Assert.Contains("gui label: Main = .../main.obb", shown);
                Assert.DoesNotContain("Fetch OBBs", shown);
            }
        }

        [Fact]
        public void ThePluginDemoScreensSignInScoreAchieveChallengeAndBuyUnpaid()
        {
            using (var play = new Play(screen: "OSXGameCenter")) {
                // Sign-in on this screen runs at startup, so its dialog is in the output before
                // any command.
                Assert.Contains("[dialog] Player Authed : ID: G:0000000001", play.Out.ToString());
                string shown = play.Do("wait 0.1", "look");
                Assert.Contains("gui label: Alias: Player", shown);
                Assert.Contains("[signin] Game Center leaderboards", play.Do("gui Show Leaderboards"));
                Assert.Contains("[dialog] OnScoreSubmited: Score Submited", play.Do("gui Report Score LB2"));
                Assert.Contains("Score: 201\nRank:1", play.Do("gui Get Score LB 2"));
                // The first submission runs for its effect; the progress is checked on the second.
                play.Do("gui Submit Achievements1");
                Assert.Contains("[dialog] OnAchievementProgress: your.achievement.id1.here:  4.864", play.Do("gui Submit Achievements1"));
                Assert.Contains("[dialog] OnAchievementsReset(): All  Achievemnts was reseted", play.Do("gui Reset Achievements"));
                Assert.Contains("[share] Game Center challenge on your.leaderbord2.id.here", play.Do("gui Send Challenge"));
                Assert.Contains("[share] Game Center challenge on your.achievement.id1.here", play.Do("gui Send Challenge 2"));
                Assert.Contains("gui button: Show Leaderboards", play.Do("gui FriendsLoad examples", "wait 0.1", "look"));   // not in the build: it stays

                // Marks where the output ends, so only the market screen's messages are searched.
                int from = play.Out.ToString().Length;
                play.Start(screen: "OSXMarket");
                Assert.Contains("[dialog] StoreKit Inited: Avaliable products cound: 2", play.Out.ToString().Substring(from));
                // The purchase is refused and then reported with state Failed.
                shown = play.Do("gui Perfrom Buy");
                Assert.Contains("[store] purchase refused: my.product1", shown);
                Assert.Contains("[dialog] Store Kit Response: product my.product1 state: Failed", shown);
                Assert.Contains("[dialog] Success: Restore Success", play.Do("gui Restore Purshases"));
                Assert.Contains("[dialog] Verification: Transaction verification status: 21002", play.Do("gui Verifay Last Purshase"));

                // A native post's answer: "code,description" on failure.
                OSX_Result result = null;
                OSXSocialManager.instance.OnTwitterPostResult = r => result = r;
                // The callback is private and static, so it is reached by reflection with the
                // success flag and the raw answer.
                MethodInfo callback = typeof(OSXSocialManager).GetMethod("OnTwitterPostCallback", BindingFlags.NonPublic | BindingFlags.Static);
                // On failure the answer splits at the comma into code 3 and description Cancelled.
                callback.Invoke(null, new object[] { false, "3,Cancelled" });
                Assert.True(result.IsFailed);
                Assert.Equal((3, "Cancelled"), (result.error.code, result.error.description));
                // On success the answer is null and the result carries no error.
                callback.Invoke(null, new object[] { true, null });
                Assert.True(result.IsSucceeded);
                Assert.Null(result.error);
            }
        }

        // ---- the rules they rest on ----

        [Fact]
        public void ReadableTimeShowsHoursMinutesSecondsUnderADayAndTheDaysFromOne()
        {
            using (new Play()) {
                // Zero and negative times both read 00:00:00.
                Assert.Equal("00:00:00", ReadableTime.SecondesToReadableTime(0f));
                Assert.Equal("00:00:00", ReadableTime.SecondesToReadableTime(-5f));
                // 3725.7 s truncates to 3725 s, which is 1 h 2 min 5 s.
                Assert.Equal("01:02:05", ReadableTime.SecondesToReadableTime(3725.7f));
                Assert.Equal("23:59:59", ReadableTime.SecondesToReadableTime(86399.9f));
                string days = i18n.GetInstance().getTranslation("JOUR_S");
                // From a full day on, only whole days show, after > and before the translated day
                // word: 2 days and 3599 s read >2.
                Assert.Equal(">1 " + days, ReadableTime.SecondesToReadableTime(86400f));
                Assert.Equal(">2 " + days, ReadableTime.SecondesToReadableTime(2 * 86400f + 3599f));
            }
        }

        [Fact]
        public void AutoScaleCountsWholeStepsOf836PixelsWithTenAsTheFloorAndPixelPerfectFollowsTheHeight()
        {
            using (var play = new Play(screen: "OBB")) {
                // 800 pixels hold no whole 836-pixel step and 1671 hold one, both giving 9; 1672
                // hold two, giving 18, and 2508 hold three, giving 27.
                foreach (var (height, size) in new[] { (800, 9f), (1671, 9f), (1672, 18f), (2508, 27f) }) {
                    // The runtime is reconfigured with each height before the camera is made, so
                    // AutoScale reads it when it is added.
                    Runtime.Configure(play.Data, SystemLanguage.English, "Samsung SM-G930F", "Android", 1, 1080, height, null);
                    GameObject cam = new GameObject("Camera " + height);
                    cam.AddComponent<Camera>();
                    cam.AddComponent<AutoScale>();
                    Assert.Equal(size, cam.GetComponent<Camera>().orthographicSize, 3);
                    cam.AddComponent<PixelPerfect>();
                    play.Do("wait 0.02");
                    // After a frame, PixelPerfect sets the size to the height over 200: 1672 gives
                    // 8.36.
                    Assert.Equal(height / 200f, cam.GetComponent<Camera>().orthographicSize, 3);
                }
            }
        }

        [Fact]
        public void TheSecretRhythmRestartsOnAnExtraClickAndOnALongPause()
        {
            using (var play = new Play()) {
                const string click = "click UI/Album/Images/Content/Image1 OnMouseDown";
                EasterEgg egg = UI("Album/Images/Content/Image1").GetComponent<EasterEgg>();
                // Two clicks and then 0.9 s: the pause is still under 1 s, so the burst has not
                // counted yet.
                play.Do("wait 1", click, click, "wait 0.9");
                Assert.Equal(0, egg.step);                              // a burst counts after a 1 s pause
                play.Do("wait 0.2");
                Assert.Equal(1, egg.step);
                // Four clicks where the second step takes three reset both the step and the click
                // count.
                play.Do(click, click, click, click, "wait 0.1");        // one click too many: from the start
                Assert.Equal((0, 0), (egg.step, egg.nbClick));
                // Two clicks count as the first step after 1.1 s; a single click then left alone
                // for over 3 s restarts the rhythm.
                play.Do(click, click, "wait 1.1", click, "wait 3.1");   // a short burst left for 3 s: from the start
                Assert.Equal((0, 0), (egg.step, egg.nbClick));
                // No run completed the rhythm, so the zoom stays closed.
                Assert.Equal(new Vector2(0f, 1000f), Pos("Zoom"));
            }
        }

        [Fact]
        public void ParallaxFollowsTheTiltClampingEachSecondsStepToItsBoxSoTheLayerNearsTheEdgeWithoutPassingIt()
        {
            using (var play = new Play()) {
                Transform decor = GameObject.Find("Decor").transform;
                play.Do("tilt 1 0");                                    // step -4 clamped to -0.8, times 0.02
                Assert.Equal(-0.016f, decor.position.x, 5);
                play.Do("wait 20");
                // Twenty seconds of frames bring x close to -0.8 without passing it.
                Assert.InRange(decor.position.x, -0.8f, -0.7999f);
                play.Do("tilt -3 4", "wait 20");                        // capped at unit length: x -0.6
                Assert.InRange(decor.position.x, 0.7999f, 0.8f);
                Assert.Equal(0f, decor.position.y);                     // no vertical direction
            }
        }

        [Fact]
        public void CalqueZoomsLowersAndFallsBackToTheSharpOrTheEmptyLayer()
        {
            using (new Play(screen: "OBB")) {
                GameObject root = new GameObject("Layers");
                root.transform.position = new Vector3(1f, 2f, 3f);
                GameObject plain = Calque.AddCalque(root, "CH/alex", "CH", 0.5f, 0f, 1);
                GameObject zoom = Calque.AddCalque(root, "CH/alex_zoom", "CH", 0f, 0f, 2);
                GameObject dezoom = Calque.AddCalque(root, "CH/alex_dezoom", "CH", 0f, 0f, 0);
                // The depth adds 20 per level to the root's z (3 + 20 × 1 = 23), the 0.5 offset
                // moves x, and this layer sits 2.5 lower.
                Assert.Equal(new Vector3(1.5f, -0.5f, 23f), plain.transform.position);
                // At level 2 z is 43, the zoomed layer sits 6 lower and is scaled by 1.5.
                Assert.Equal((new Vector3(1f, -4f, 43f), new Vector3(1.5f, 1.5f, 1f)), (zoom.transform.position, zoom.transform.localScale));
                // At level 0 z stays 3; the dezoomed layer sits 1 lower and is scaled by 0.7.
                Assert.Equal((new Vector3(1f, 1f, 3f), new Vector3(0.7f, 0.7f, 1f)), (dezoom.transform.position, dezoom.transform.localScale));
                // Each layer is named after the prefab without its _zoom or _dezoom suffix and is
                // parented to the root.
                Assert.All(new[] { plain, zoom, dezoom }, g => Assert.Equal(("alex(Clone)", root.transform), (g.name, g.transform.parent)));
                Assert.NotNull(zoom.GetComponent<FX>());

                // A blurred BG layer that is missing falls back to the sharp one, park.
                Assert.Equal("park(Clone)", Calque.AddCalque(root, "BG/park_flou", "BG", 0f, 0f, 0).name);
                GameObject none = Calque.AddCalque(root, "BG/none_flou", "BG", 0f, 0f, 0);
                // With neither version found, the empty layer is used at the root's own position,
                // with no offset or depth.
                Assert.Equal(("empty(Clone)", new Vector3(1f, 2f, 3f)), (none.name, none.transform.position));
                Assert.Equal("empty(Clone)", Calque.AddCalque(root, "FG/rain_flou", "FG", 0f, 0f, 0).name);   // only BG falls back
                Assert.Equal("empty(Clone)", Calque.AddCalque(root, "FG/rain_zoom", "FG", 0f, 0f, 0).name);   // only CH zooms
            }
        }
    }
}
