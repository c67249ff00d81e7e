// Account, social and settings: referral, account transfer, Facebook, Play Games, support, rating,
// screenshot share, more apps, languages, sound and vibration, push and reminders, news and badges,
// menu, popups and analytics; then the rules they rest on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using GameServer;
using GooglePlayGames;
using Prime31;
using Unibill;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Tests for account, social and settings features. Each one drives a Play session through text
    /// commands such as "wait", "click path Method", "answer", "type", "back" and "look". It then
    /// checks the device output, the server's player records and the scene objects. Reads of server
    /// state take the lock on play.Server.Players.
    /// </summary>
    public class AccountTests
    {
        // A store where the user pays: the receipt names the product, as the server stand-in reads it.
        class PayingStore : IStore
        {
            /// <summary>
            /// Completes every purchase at once with a receipt built from the item id, so a pack
            /// click reaches the purchase callbacks and analytics. Tests install it by assigning
            /// Unibiller.Store before clicking a pack.
            /// </summary>
            public void Purchase(PurchasableItem item) { Unibiller.CompletePurchase(item, "receipt-" + item.Id + "-1"); }
        }

        /// <summary>
        /// Uses the dictionary indexer with this device's UniqueId, so the device must already have
        /// reached the server before it is called.
        /// </summary>
        static Player Me(Play play) { lock (play.Server.Players) return play.Server.Players[UniqueId.GetUniqueId()]; }

        /// <summary>
        /// Counts the gateway actions the server has logged under a given name. Tests use it to
        /// prove a request went out once across relaunches (playerStats, push_register) or never
        /// (the Amazon build).
        /// </summary>
        static int Count(Play play, string action) { lock (play.Server.Players) return play.Server.Actions.Count(a => a == action); }

        /// <summary>
        /// Checks only that each part appears somewhere in text; the order of the parts is not
        /// checked.
        /// </summary>
        static void Has(string text, params string[] parts) { foreach (string part in parts) Assert.Contains(part, text); }

        // A popup is out when its tween has brought it to (0,0); it waits at (0,-3000).
        static bool Shown(string path) { return GameObject.Find(path).GetComponent<RectTransform>().anchoredPosition.y > -1f; }

        /// <summary>
        /// Unity's GameObject.Find returns only active objects, so a hidden button counts as absent
        /// here.
        /// </summary>
        static bool Active(string path) { return GameObject.Find(path) != null; }

        /// <summary>
        /// The referral field is locked by disabling its InputField component, and this reads that
        /// flag.
        /// </summary>
        static bool CodeEditable() { return GameObject.Find("UI/Album/Parrain/InputField").GetComponent<InputField>().enabled; }

        // The gateway requests from now on: the last of each action.
        static Dictionary<string, Dictionary<string, string>> Record(Play play)
        {
            // Holds only the last query for each action name; a later request with the same action
            // overwrites the earlier one.
            var sent = new Dictionary<string, Dictionary<string, string>>();
            // Replaces any override set earlier, such as one from At or a setup. Returning null
            // lets the request go on to its usual answer: the FAQ test below still gets its six
            // rows.
            play.Server.Override = (a, q) => { sent[a] = q; return null; };
            return sent;
        }

        // What the device shows while code runs outside the host's commands.
        static string Shows(Play play, Action action)
        {
            // Notes how much output exists before the action. For example, with 120 characters
            // already written, only Substring(120) is returned.
            int from = play.Out.GetStringBuilder().Length;
            action();
            return play.Out.ToString().Substring(from);
        }

        // What Debug.Log writes (analytics and SDK events) meanwhile.
        static string Logged(Action action)
        {
            // Swaps the log writer for a fresh one and restores the old writer in finally, so a
            // failing action does not leave later tests logging into this one.
            TextWriter old = Runtime.LogOut;
            var log = new StringWriter();
            Runtime.LogOut = log;
            try { action(); } finally { Runtime.LogOut = old; }
            return log.ToString();
        }

        // A new launch: Facebook's init flag is static and would survive from another test.
        static void NewProcess() { typeof(FBCaller).GetField("FbInit", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false); }

        // Places the player at chapter c, scene s of the server's story while it is still in chapter 1.
        static Action<Server> At(int c, int s)
        {
            // Runs on every request but moves the player only while it is still in chapter 1. The
            // first request places it, and its later progress is never pulled back.
            return server => server.Override = (a, q) => {
                Player pl = server.GetPlayer(q["longId"]);
                if (pl.Chapitre == 1)
                    (pl.Chapitre, pl.Scene, pl.Phrase) = (c, s, 1);
                return null;
            };
        }

        // ---- the jobs ----

        [Fact]
        public void ReferralCodeIsSentSavedAndLockedAndTheCountReachesTheGame()
        {
            // The setup creates a second player before the game connects, so its ShortId exists to
            // be typed as the referral code.
            using (var play = new Play(setup: s => s.GetPlayer("sponsor-device"))) {
                Player sponsor;
                lock (play.Server.Players)
                    sponsor = play.Server.Players["sponsor-device"];
                // Right after the save click, and before any wait, the save button is gone and the
                // field disabled, so the lock does not wait for the server.
                play.Do("wait 2", "answer OK", "type UI/Album/Parrain/InputField " + sponsor.ShortId, "click UI/Album/Parrain/SaveParrainBtn OnClick");
                Assert.False(Active("UI/Album/Parrain/SaveParrainBtn") || CodeEditable());
                play.Do("wait 1");
                // After the wait, the server has stored the sponsor's ShortId on this player and
                // raised the sponsor's referral count to 1.
                Assert.Equal(sponsor.ShortId, Me(play).Parrain);
                Assert.Equal(1, sponsor.NbFilleuls);

                // Sets the count to 3 on the server only, so the value can reach the game only
                // through the next connect after the relaunch.
                lock (play.Server.Players)
                    Me(play).NbFilleuls = 3;
                play.Start();
                string nb = null;
                // GetNbFilleuls is called before connect has answered. The callback is held, so nb
                // stays null until the "wait 2" brings back "3".
                Joueur.GetInstance().GetNbFilleuls(sd => nb = sd["nb"]);
                Assert.Null(nb);                                    // parked until connect answers
                string screen = play.Do("wait 2", "look");
                Assert.Equal("3", nb);
                // After the relaunch, the saved code fills the field and it stays locked without
                // another save.
                Has(screen, "UI/Album/Parrain/InputField/Text: " + sponsor.ShortId);
                Assert.False(Active("UI/Album/Parrain/SaveParrainBtn") || CodeEditable());
                // Once connect has answered, the callback runs immediately, inside the call
                // itself.
                Joueur.GetInstance().GetNbFilleuls(sd => nb = "at once " + sd["nb"]);
                Assert.Equal("at once 3", nb);
            }
        }

        /// <summary>
        /// Covers the account transfer popup: shown code, mail link and the merge question.
        /// </summary>
        [Fact]
        public void AccountTransferShowsTheIdMailsItAndAsksBeforeMerging()
        {
            using (var play = new Play()) {
                // The usual launch: wait for connect, then answer OK to the first dialog.
                play.Do("wait 2", "answer OK");
                string id = Me(play).LongId;
                Has(play.Look(), "UI/TransfertPopup/Code: " + id);
                // The mail body carries the long id, with spaces written as %20 and line breaks as
                // %0a.
                Has(play.Do("click UI/TransfertPopup AutoEmail"),
                    "[url] mailto:?subject=Otome1&body=(Otome1%20net.talritor.cartercorp.gabriel)%0aYour%20code:%20:%20" + id + "%0a");
                // Merging must first ask with a Yes/No dialog. After "No", Device.Open is expected
                // to be null.
                Has(play.Do("click UI/TransfertPopup Fusion"), "[dialog] Information: Are you sure to want to merge your accounts?", "[yes] [No]");
                play.Do("answer No");
                Assert.Null(Device.Open);
            }
        }

        /// <summary>
        /// Covers Facebook login from the menu and the popup, account linking, and the SDK calls
        /// for shares and purchases.
        /// </summary>
        [Fact]
        public void FacebookLogsInAndOutLinksTheAccountAndReachesTheSdk()
        {
            // Clears Facebook's static init flag so this test starts as a fresh launch.
            NewProcess();
            using (var play = new Play()) {
                play.Do("wait 2", "answer OK");
                Has(play.Look(), "UI/Menu/FBConnectBtn/Text: FB Connect");
                // Each toggle flips the login state; the label changes from "FB Connect" to "FB
                // Log out" and back. The logout needs a short wait before its label updates.
                Has(play.Do("click UI/Menu/FBConnectBtn Toggle", "look"), "[signin] Facebook: user ", "UI/Menu/FBConnectBtn/Text: FB Log out");
                Has(play.Do("click UI/Menu/FBConnectBtn Toggle", "wait 0.2", "look"), "[signin] Facebook: signed out", "UI/Menu/FBConnectBtn/Text: FB Connect");

                play.Do("click UI/FBConnectPopup Open", "wait 1");
                Assert.True(Shown("UI/FBConnectPopup"));
                // Logging in from the popup links the account on the server; the dialog shows the
                // key FB_COMPTE_LIE as it stands.
                Has(play.Do("click UI/FBConnectPopup/container/FBConnect Toggle", "wait 1"), "[dialog] Information: FB_COMPTE_LIE");
                play.Do("answer OK", "wait 1");
                // After OK the popup closes, and the server's Fbid now equals the SDK's user id.
                Assert.False(Shown("UI/FBConnectPopup"));
                string fbid = FBCaller.GetFBUserId();
                Assert.Equal(fbid, Me(play).Fbid);

                var sent = Record(play);
                // Two story taps make the game post histoire_spendenergie; the request carries the
                // linked fbid and the SDK logs a level event for level 1.
                string log = Logged(() => play.Do("click Story ClickOnPnjTexte", "click Story ClickOnPnjTexte", "wait 1"));
                Assert.Equal(fbid, sent["histoire_spendenergie"]["fbid"]);
                Has(log, "Facebook event fb_mobile_level_achieved fb_level=1");

                // Logs out, then logs in again from the popup while the account is already linked.
                // The dialog key becomes FB_COMPTE_DEJA_LIE and, unlike a new link, the popup
                // stays open.
                play.Do("click UI/FBConnectPopup Open", "wait 1", "click UI/FBConnectPopup/container/FBConnect Toggle", "wait 0.2");
                Has(play.Do("click UI/FBConnectPopup/container/FBConnect Toggle", "wait 1"), "[dialog] Information: FB_COMPTE_DEJA_LIE");
                play.Do("answer OK", "wait 1");
                Assert.True(Shown("UI/FBConnectPopup"));

                FBCaller fb = FBCaller.GetInstance();
                // Share, request and invite go straight to the SDK; each prints one [share] line
                // with its text and link.
                Has(Shows(play, () => {
                    fb.ShareLink("https://a.example/", "Our game", "", "https://a.example/p.png");
                    fb.AppRequest("Come");
                    fb.AppInvite("https://a.example/i", "https://a.example/p.png");
                }), "[share] Facebook: Our game https://a.example/", "[share] Facebook request: Come", "[share] Facebook invite: https://a.example/i");
                Unibiller.Store = new PayingStore();
                // Facebook gets the float price as it is (3.4929998), while the analytics call in
                // MenuPopupsAndAnalyticsFollowTheUser logs 3.49.
                Has(Logged(() => play.Do("click UI/PanelBankPopup/Packs/Pack2 OnClick", "wait 1")), "Facebook purchase 3.4929998 EUR");
            }
        }

        /// <summary>
        /// Covers Play Games: sign-in at launch, chapter achievements, the screenshot achievement
        /// and a single churn post.
        /// </summary>
        [Fact]
        public void PlayGamesSignsInOnceReportsChaptersAndPostsTheChurnOnce()
        {
            using (var play = new Play()) {
                // Exactly one sign-in line during launch. The server receives the churn value
                // "0.1" and the platform's player id.
                Assert.Single(Regex.Matches(play.Do("wait 2", "answer OK"), @"\[signin\] Play Games: player"));
                Has(play.Look(), "UI/Menu/GPGSBtn/Text: Disconnect");
                Assert.Equal("0.1", Me(play).Churn);
                Assert.Equal(PlayGamesPlatform.Instance.localUser.id, Me(play).Gpid);

                // A saved chapter of 3 means chapters 1 and 2 are done. Signing in again reports
                // chapter 2 at 100 percent but not chapter 3.
                MyPlayerPrefs.SetInt("chapitre", 3);                // chapters 1 and 2 done
                Has(play.Do("click UI/Menu/GPGSBtn Toggle", "look"), "[signin] Play Games: signed out", "UI/Menu/GPGSBtn/Text: Connect");
                // The achievements button exists only while signed in: gone after signing out,
                // back after signing in.
                Assert.False(Active("UI/Menu/AchievementsBtn"));
                Has(play.Do("click UI/Menu/GPGSBtn Toggle", "look"), "UI/Menu/GPGSBtn/Text: Disconnect");
                Assert.True(Active("UI/Menu/AchievementsBtn"));
                Assert.Equal(100.0, PlayGamesPlatform.Instance.Achievements["YOUR_ACHIEVEMENT_ID_CHAPTER_2"]);
                Assert.False(PlayGamesPlatform.Instance.Achievements.ContainsKey("YOUR_ACHIEVEMENT_ID_CHAPTER_3"));

                play.Do("click UI/Menu/GPGSBtn Toggle");
                // With the player signed out, asking for the list signs in first and then lists
                // the chapter 1 and 2 achievements.
                Has(play.Do("click UI/Menu/GPGSBtn ShowAchievementsList"), "[signin] Play Games: player",
                    "[signin] Play Games achievements: YOUR_ACHIEVEMENT_ID_CHAPTER_1 100%, YOUR_ACHIEVEMENT_ID_CHAPTER_2 100%");
                // Two calls leave the screenshot achievement at 20. After two sign-ins,
                // playerStats has still been posted only once.
                play.Do("click MyGPGS ProgressScreenshot", "click MyGPGS ProgressScreenshot", "wait 1");
                Assert.Equal(20.0, PlayGamesPlatform.Instance.Achievements["YOUR_ACHIEVEMENT_ID_SCREENSHOT"]);
                Assert.Equal(1, Count(play, "playerStats"));
            }
        }

        /// <summary>
        /// Covers the support popup: FAQ list, answer panel, back key and contact mail.
        /// </summary>
        [Fact]
        public void SupportListsTheFaqOpensAnswersAndTheBackKeyClosesThem()
        {
            using (var play = new Play()) {
                play.Do("wait 2", "answer OK");
                // Recording starts after launch, so the getfaq query seen here comes from opening
                // the popup, with language EN.
                var sent = Record(play);
                string list = play.Do("click UI/SupportPopup Open", "wait 1", "look");
                Assert.Equal("EN", sent["getfaq"]["langue"]);
                Assert.True(Shown("UI/SupportPopup"));
                // Six rows are cloned from SupportRow, one per question in the English FAQ.
                Assert.Equal(6, Regex.Matches(list, "SupportRow\\(Clone\\)/Question").Count);
                Has(list, "UI/SupportPopup/Grid/SupportRow(Clone)/Question: How do I get more energy?");

                // Opening the first row shows its answer with a bank button and no contact button;
                // which buttons show depends on the row's act, as the act test below shows.
                string answer = play.Do("click UI/SupportPopup/Grid/SupportRow(Clone) OnClick", "look");
                Has(answer, "UI/SupportPopup/PanelReponse/Reponse: Your energy refills every day.", "PanelReponse/BtnBanque/Text:");
                Assert.DoesNotContain("BtnContactUs", answer);
                // The first back closes only the answer panel and leaves the popup up. The second
                // back closes the popup and removes its rows.
                play.Do("back");
                Assert.False(Active("UI/SupportPopup/PanelReponse"));
                Assert.True(Shown("UI/SupportPopup"));
                play.Do("back", "wait 1");
                Assert.False(Shown("UI/SupportPopup"));
                Assert.DoesNotContain("SupportRow", play.Look());

                // The contact mail body lists bundle and version, the OS line with "/" written as
                // %2F, and the H and language lines.
                Has(play.Do("click UI/Menu/ContactBtn OnClick"), "[url] mailto:support@studio.example?subject=Support&body=",
                    "%0aBundle%20:%20net.talritor.cartercorp.gabriel%20/%201.0.0%0aOS%20:%20Android%20OS%206.0.1%20%2F%20API-23%0a", "%0aH%20:%201/1/1%0aLang%20:%20EN%0a");
            }
        }

        /// <summary>
        /// Covers when the rater asks during a second launch, and that rating stops it for good.
        /// </summary>
        [Fact]
        public void RaterOpensOnceAfterTwoMinutesOfPlayFromChapterTwoSceneThree()
        {
            // At(2, 3) moves the server player to chapter 2 scene 3, where the rater may ask.
            using (var play = new Play(At(2, 3))) {
                // 125 seconds on the first launch show nothing. On the next launch, the popup is
                // still hidden at 100 seconds and up by 122.
                play.Do("wait 125");                                 // the first launch never asks
                Assert.False(Shown("UI/RaterPopup"));
                play.Start();
                play.Do("wait 100");
                Assert.False(Shown("UI/RaterPopup"));
                play.Do("wait 22");
                Assert.True(Shown("UI/RaterPopup"));
                // Rating from the popup opens the store review page, closes the popup and saves
                // the current bundle version under "rater"; a further 125 seconds never show it
                // again.
                Has(play.Do("click UI/RaterPopup OpenRater", "wait 1"), "[url] review page (Play Store)");
                Assert.False(Shown("UI/RaterPopup"));
                Assert.Equal(CurrentBundleVersion.version, PlayerPrefs.GetString("rater", string.Empty));
                play.Do("wait 125");
                Assert.False(Shown("UI/RaterPopup"));
            }
        }

        /// <summary>
        /// Covers the screenshot share: UI hidden during capture, one share per capture, UI
        /// restored afterwards.
        /// </summary>
        [Fact]
        public void ScreenshotHidesItsObjectsSharesThePictureAndRestoresThem()
        {
            using (var play = new Play()) {
                play.Do("wait 2", "answer OK");
                // During the capture, Interface and MenuBtn are hidden and ViralPic is shown.
                string shot = play.Do("click UI/ScreenshotBtn Execute Look at this");
                Assert.False(Active("UI/Interface") || Active("UI/MenuBtn"));
                Assert.True(Active("UI/ViralPic"));
                // A second Execute while the first is running is ignored: only one [share] line
                // appears, with the first text.
                shot += play.Do("click UI/ScreenshotBtn Execute Ignored", "wait 3");
                Assert.Single(Regex.Matches(shot, @"\[share\]"));
                string path = Path.Combine(play.Data, "myImage.png");
                // The shared picture is written as myImage.png in the session's data folder and
                // named in the share line.
                Has(shot, "[share] Look at this: Check this out! [" + path + "]");
                Assert.True(File.Exists(path));
                Assert.True(Active("UI/Interface") && Active("UI/EnergieBtn"));
                Assert.False(Active("UI/ViralPic"));
                // Once the first capture ends, a new Execute shares again.
                Has(play.Do("click UI/ScreenshotBtn Execute Again", "wait 3"), "[share] Again: Check this out!");
            }
        }

        /// <summary>
        /// Covers the more-apps banner, the catalog popup and the store links, in English and
        /// French.
        /// </summary>
        [Fact]
        public void MoreAppsShowsTheBannerAndTheCatalogAndOpensTheStores()
        {
            using (var play = new Play()) {
                // Recording starts before launch so that the launch's moreApps request is caught,
                // with the bundle as apps and EN as lang.
                var sent = Record(play);
                play.Do("wait 3", "answer OK");
                Assert.Equal("net.talritor.cartercorp.gabriel", sent["moreApps"]["apps"]);
                Assert.Equal("EN", sent["moreApps"]["lang"]);
                Assert.True(Shown("UI/MoreAppsBanner"));
                // The banner sprite is 200 wide and opens the first catalog app's store page.
                Assert.Equal(200f, GameObject.Find("UI/MoreAppsBanner/MoreApps").GetComponent<Image>().sprite.rect.width);
                Has(play.Do("click UI/MoreAppsBanner/MoreApps OpenUrl"), "[url] https://store.example/apps/other-story");

                string list = play.Do("click UI/MoreAppsPopup Open", "wait 1", "look");
                Assert.True(Shown("UI/MoreAppsPopup"));
                // The catalog rows keep the catalog's order, Other Story before Second Story, and
                // each row image is 100 wide.
                Assert.Matches("VLG/MoreAppsRow\\(Clone\\)/Titre: Other Story\\s+\\S+VLG/MoreAppsRow\\(Clone\\)/Titre: Second Story", list);
                string row = "UI/MoreAppsPopup/ScrollView/VLG/MoreAppsRow(Clone)";
                Assert.Equal(100f, GameObject.Find(row + "/Image").GetComponent<Image>().sprite.rect.width);
                Has(play.Do("click " + row + " Open"), "[url] https://store.example/apps/other-story");
                // The more-games button asks first; "yes" opens a publisher search on the market.
                Has(play.Do("click UI/Menu/MoreGamesBtn ConfirmBeforeOpen"), "[dialog] Information: Want to discover our other games? [yes] [No]");
                Has(play.Do("answer yes"), "[url] market://search?q=pub:");
                Has(play.Do("click UI/Menu/LikeBtn Open"), "[url] http://facebook.com");

                // With the bundle set to the first catalog app, a new banner fetch skips that app
                // and offers the second one.
                Config.GetInstance().Bundle = "net.example.otherstory";          // asked by the catalog's first app: the next one
                GameObject.Find("UI/MoreAppsBanner/MoreApps").SendMessage("Get");
                Has(play.Do("wait 1", "click UI/MoreAppsBanner/MoreApps OpenUrl"), "[url] https://store.example/apps/second-story");
            }
            using (var play = new Play(lang: "French")) {
                // In French, the like button uses url_fr. The catalog URL points at a file the
                // server lacks, so its fetch fails.
                GameObject.Find("UI/Menu/LikeBtn").GetComponent<OpenUrlBtn>().url_fr = "http://facebook.com/fr";
                GameObject.Find("UI/MoreAppsPopup").GetComponent<MoreAppsPopup>().url = play.Server.Url + "missing.json";
                // The popup opened before the failure still ends up shown, even though its catalog
                // never arrived.
                play.Do("click UI/MoreAppsPopup Open");                          // asked before the catalog fails: it opens empty
                Has(play.Do("wait 1", "click UI/Menu/LikeBtn Open"), "[url] http://facebook.com/fr");
                play.Do("wait 1");
                Assert.True(Shown("UI/MoreAppsPopup"));
            }
        }

        /// <summary>
        /// Covers switching language from the popup, and the fallback for an unsupported device
        /// language.
        /// </summary>
        [Fact]
        public void LanguageChangeSavesItAndReloadsMainInTheNewLanguage()
        {
            using (var play = new Play()) {
                play.Do("wait 2", "answer OK", "click UI/LanguagePopup Open", "wait 1");
                Assert.True(Shown("UI/LanguagePopup"));
                play.Do("click UI/LanguagePopup Close", "wait 1");
                Assert.False(Shown("UI/LanguagePopup"));
                Has(play.Look(), "UI/MenuBtn/Text: Menu");

                // Changing to DE saves it locally and on the server, then reloads the texts: menu,
                // Play Games label and credits.
                play.Do("click UI/LanguagePopup Open", "click UI/LanguagePopup Change DE", "wait 2");
                Assert.Equal("DE", MyPlayerPrefs.GetString("langue", string.Empty));
                Assert.Equal("DE", Me(play).Langue);
                Has(play.Look(), "UI/MenuBtn/Text: Menü", "UI/Menu/GPGSBtn/Text: Abmeldung", "UI/Menu/EpisodeName: Otome1",
                    "UI/CreditsPopup/Idee: Based on an original idea of ");
                ChangeImageWithLanguage logo = GameObject.Find("UI/Menu/Logo").GetComponent<ChangeImageWithLanguage>();
                // The logo's sprite is taken from sprite_lg at the index of "DE" in lg, so the two
                // arrays must stay in the same order.
                Assert.Same(logo.sprite_lg[Array.IndexOf(logo.lg, "DE")], logo.img.sprite);
                // After a relaunch the menu is still in German, read from the saved choice.
                play.Start();
                Has(play.Do("wait 1", "look"), "UI/MenuBtn/Text: Menü");
            }
            // A Japanese device falls back to FR, with the French credits line.
            using (var play = new Play(lang: "Japanese")) {
                Has(play.Do("wait 1", "look"), "UI/CreditsPopup/Idee: Sur une idée originale de ");
                Assert.Equal("FR", i18n.GetInstance().GetLangue());
            }
        }

        /// <summary>
        /// Covers the sound and vibration switches, their sprites, saving across launches, and
        /// pause handling.
        /// </summary>
        [Fact]
        public void SoundAndVibrationSwitchesAreSavedAndRestored()
        {
            using (var play = new Play()) {
                // Both switched off: AudioListener is paused, the sound sprite is sound_off, and
                // FX.Vibrate prints nothing.
                play.Do("wait 2", "answer OK", "click UI/Menu/SoundBtn ToggleSound", "click UI/Menu/VibrationBtn ToggleVibration");
                Func<SoundMute> sound = () => GameObject.Find("UI/Menu/SoundBtn").GetComponent<SoundMute>();
                Assert.True(AudioListener.pause);
                Assert.Same(sound().sound_off, sound().GetComponent<Image>().sprite);
                Assert.Same(VibrationMute.GetInstance().sound_off, VibrationMute.GetInstance().GetComponent<Image>().sprite);
                Assert.DoesNotContain("[vibrate]", Shows(play, FX.Vibrate));
                // Pausing and resuming the app leaves muted audio paused.
                play.Do("pause true", "pause false");
                Assert.True(AudioListener.pause);

                // After a relaunch, both off states come back from the saved settings.
                play.Start();
                play.Do("wait 0.1");
                Assert.True(AudioListener.pause);
                Assert.Same(sound().sound_off, sound().GetComponent<Image>().sprite);
                Assert.DoesNotContain("[vibrate]", Shows(play, FX.Vibrate));

                // Both back on: sound_mute is saved as 0 and vibration prints again. Now a pause
                // stops audio and a resume restores it.
                play.Do("click UI/Menu/SoundBtn ToggleSound", "click UI/Menu/VibrationBtn ToggleVibration");
                Assert.False(AudioListener.pause);
                Assert.Same(sound().sound_on, sound().GetComponent<Image>().sprite);
                Assert.Equal(0, MyPlayerPrefs.GetInt("sound_mute", 1));
                Has(Shows(play, FX.Vibrate), "[vibrate]");
                play.Do("pause true");
                Assert.True(AudioListener.pause);
                play.Do("pause false");
                Assert.False(AudioListener.pause);
            }
        }

        /// <summary>
        /// Covers push registration, OneSignal tags and the energy reminder.
        /// </summary>
        [Fact]
        public void PushRegistersOnceOneSignalGetsTheTagsAndRemindersGoThroughTheDevice()
        {
            using (var play = new Play()) {
                // The launch sends language and chapter tags and schedules a reminder for 86400
                // seconds later. Its id is saved under localnotif_nrj and appears in Scheduled.
                Has(play.Do("wait 2"), "[push] tags {lang=EN, chapter=1}", "[notify] in 86400s: Hey: Your energy is full!");
                Assert.Equal(GCM.GetRegistrationId(), Me(play).PushToken);
                Assert.Equal("EN", OneSignal.Tags["lang"]);
                int reminder = MyPlayerPrefs.GetInt("localnotif_nrj", 0);
                Assert.True(EtceteraAndroid.Scheduled.ContainsKey(reminder));

                play.Do("answer OK");
                // With energy at 0 and the server clock one day ahead, the next connect schedules
                // a new reminder. The old id is removed and the new one saved.
                lock (play.Server.Players)
                    Me(play).Energie = 0;
                play.Server.Now = () => DateTime.UtcNow.AddDays(1);   // the next day's energy
                Has(Shows(play, () => Joueur.GetInstance().ConnectOrRegister()) + play.Do("wait 1"), "[notify] in 86400s");
                Assert.False(EtceteraAndroid.Scheduled.ContainsKey(reminder));
                Assert.True(EtceteraAndroid.Scheduled.ContainsKey(MyPlayerPrefs.GetInt("localnotif_nrj", 0)));

                // A relaunch sends the tags again, but push_register has still been posted only
                // once.
                play.Start();
                Has(play.Do("wait 2"), "[push] tags {lang=EN, chapter=1}");
                Assert.Equal(1, Count(play, "push_register"));
            }
        }

        /// <summary>
        /// Covers news shown once per id and the menu badges that follow the server's count.
        /// </summary>
        [Fact]
        public void NewsShowsOncePerIdAndBadgesFollowTheServer()
        {
            // The setup gives the server a news text, so the launch opens the news popup.
            using (var play = new Play(s => s.News = "Chapter 3 is out!")) {
                play.Do("wait 2", "answer OK");
                Assert.True(Shown("UI/ActuPopup"));
                // The menu badge reads 2: the news plus the mini-game's 1.
                Has(play.Look(), "UI/ActuPopup/Text: Chapter 3 is out!", "UI/MenuBtn/Pastille/Text: 2", "UI/Menu/MiniGameBtn/Pastille/Text: 1");   // the news + the mini-game's 1
                play.Do("back", "wait 1");
                Assert.False(Shown("UI/ActuPopup"));
                // After closing, 11 more seconds do not bring the same news back.
                play.Do("wait 11");
                Assert.False(Shown("UI/ActuPopup"));

                // Resetting the badge clears the server's Pastille to 0, and the menu badge drops
                // to the mini-game's 1.
                play.Do("click UI/MenuBtn/Pastille ResetBadgeServer", "wait 11");
                Assert.Equal(0, Me(play).Pastille);
                Has(play.Look(), "UI/MenuBtn/Pastille/Text: 1");

                // After a relaunch the same news still stays closed.
                play.Start();
                play.Do("wait 12");
                Assert.False(Shown("UI/ActuPopup"));
            }
        }

        /// <summary>
        /// Covers the menu's timing, popup open and close, and the analytics events.
        /// </summary>
        [Fact]
        public void MenuPopupsAndAnalyticsFollowTheUser()
        {
            using (var play = new Play()) {
                // The first GA screen name is built from the OS string and the device model.
                Has(Logged(() => play.Do("wait 2", "answer OK")), "GA screen Android OS 6.0.1 / API-23:Samsung SM-G930F");
                play.Do("click UI/MenuBtn Toggle", "wait 1");
                Assert.True(Shown("UI/Menu"));
                // An open menu closes itself after 3.6 more seconds; the back key also closes it.
                play.Do("wait 3.6");
                Assert.False(Shown("UI/Menu"));
                play.Do("click UI/MenuBtn Toggle", "wait 1", "back", "wait 1");
                Assert.False(Shown("UI/Menu"));

                foreach (string popup in new[] { "UI/InvitePopup", "UI/FBConnectPopup" }) {
                    play.Do("click " + popup + " Open", "wait 1");
                    Assert.True(Shown(popup));
                    play.Do("click " + popup + " Close", "wait 1");
                    Assert.False(Shown(popup));
                }

                // Two story taps log the Story screen and a Progress event for chapter 1.
                Has(Logged(() => play.Do("click Story ClickOnPnjTexte", "click Story ClickOnPnjTexte", "wait 1")),
                    "GA screen Story", "GA event Progress/Progress/Otome-histoire1/1");
                Unibiller.Store = new PayingStore();
                string log = Logged(() => play.Do("click UI/PanelBankPopup/Packs/Pack2 OnClick", "wait 1"));
                Has(log, "UnityAnalytics transaction net.isitlove.cartercorp.gabriel.inapp2 3.49 EUR");
                // The GA transaction id is word characters, an underscore and 32 lowercase hex
                // digits, followed by the product and the amount cut to 3.49.
                Assert.Matches("GA transaction \\w+_[0-9a-f]{32} net.isitlove.cartercorp.gabriel.inapp2 3.49", log);
            }
        }

        // ---- the rules they rest on ----

        [Fact]
        public void MailtoLinksWriteSpacesAsPercent20AndLinesAsPercent0a()
        {
            // A French launch on an Amazon device, with Facebook logged in, so the contact mail
            // also gets the FB and Device lines.
            NewProcess();
            using (var play = new Play(lang: "French", device: "Amazon KFTT")) {
                play.Do("wait 2", "answer OK", "click UI/Menu/FBConnectBtn Toggle");
                string contact = play.Do("click UI/Menu/ContactBtn OnClick");
                Has(contact, "[url] mailto:support@studio.example?subject=Support&body=%0a%0a%0a-----%0aId%20:%20",
                    "%0aFB%20:%20" + FBCaller.GetFBUserId() + "%0aBundle%20:%20", "%0aDevice%20:%20Amazon%20KFTT%0a", "Lang%20:%20FR%0a");
                string transfer = play.Do("click UI/TransfertPopup AutoEmail");
                Has(transfer, "%0aVotre%20code%20:%20" + UniqueId.GetUniqueId() + "%0a");
                // An older rated version makes the mailer overwrite "rater" with the current
                // version.
                PlayerPrefs.SetString("rater", "0.9.0");
                string rater = play.Do("click UI/RaterPopup OpenMailer");
                Assert.Equal(CurrentBundleVersion.version, PlayerPrefs.GetString("rater", string.Empty));
                // Accented letters go out as UTF-8 percent codes, for example é as %C3%A9.
                Has(rater, "[url] mailto:opinion@studio.example?subject=Mon%20avis%20sur%20le%20jeu&body=Je%20pense%20que%20le%20jeu%20ne%20m%C3%A9rite%20pas%205%20%C3%A9toiles");
                // Substring(6) drops the leading "[url] " and TrimEnd drops the line end, so any
                // '+' or space left would be inside the link itself.
                foreach (string link in new[] { contact, transfer, rater })
                    Assert.DoesNotMatch(@"[+ ]", link.Substring(6).TrimEnd());
            }
        }

        /// <summary>
        /// Covers which buttons each FAQ act shows, the French FAQ, and a failed FAQ request.
        /// </summary>
        [Fact]
        public void EachFaqActionShowsItsButtonsAndAFailedFaqLeavesThePopupClosed()
        {
            // The three arrays line up by index. For example, act "fb" at index 1 expects SiCela,
            // BtnContactUs and BtnFBLiaison; "none" and the unknown "other" expect no button.
            string[] acts = { "none", "fb", "fbonly", "email", "fbpage", "banque", "other" };
            string[] expected = { "", "SiCela BtnContactUs BtnFBLiaison", "BtnFBLiaison", "SiCela BtnContactUs", "BtnFBPage", "BtnBanque", "" };
            string[] buttons = { "SiCela", "BtnContactUs", "BtnFBLiaison", "BtnFBPage", "BtnBanque" };
            // Builds one FAQ entry per act, with answer "R " plus the act, so each answer shows
            // which row is open.
            string faq = "[" + string.Join(",", acts.Select(a => "{\"q\":\"Q\",\"r\":\"R " + a + "\",\"act\":\"" + a + "\"}")) + "]";
            using (var play = new Play(setup: s => s.Override = (a, q) => a == "getfaq" ? new Dictionary<string, string> { ["faq"] = faq } : null)) {
                play.Do("wait 2", "answer OK", "click UI/SupportPopup Open", "wait 1");
                for (int i = 0; i < acts.Length; i++) {
                    Has(play.Do("click UI/SupportPopup OpenReponse " + i, "look"), "UI/SupportPopup/PanelReponse/Reponse: R " + acts[i]);
                    Assert.Equal(expected[i], string.Join(" ", buttons.Where(b => Active("UI/SupportPopup/PanelReponse/" + b))));
                }
            }
            using (var play = new Play(lang: "French")) {
                Has(play.Do("wait 2", "answer OK", "click UI/SupportPopup Open", "wait 1", "look"), "SupportRow(Clone)/Question: Comment avoir plus d'énergie ?");
                play.Do("click UI/SupportPopup Close", "wait 1");
                // From now on getfaq throws. Reopening the popup leaves it closed, with no rows
                // left from the earlier list.
                play.Server.Override = (a, q) => { if (a == "getfaq") throw new InvalidOperationException("down"); return null; };
                play.Do("click UI/SupportPopup Open", "wait 1");
                Assert.False(Shown("UI/SupportPopup"));
                Assert.DoesNotContain("SupportRow", play.Look());
            }
        }

        /// <summary>
        /// Covers the rater's conditions: chapter and scene, energy, once per launch, and the
        /// version already rated.
        /// </summary>
        [Fact]
        public void RaterAsksOnlyFromChapterTwoSceneThreeWithEnergyOnAVersionNotRated()
        {
            using (var play = new Play()) {
                // Each relaunch sets Rater.playTimer to 1 after startup; the checks that follow
                // see the popup within 2-second waits.
                Action relaunch = () => {
                    play.Start();
                    play.Do("wait 1", "answer OK");
                    GameObject.Find("UI/RaterPopup").GetComponent<Rater>().playTimer = 1;
                };
                play.Do("wait 2", "answer OK");
                relaunch();
                HistoireGoogleFU story = HistoireGoogleFU.GetInstance();
                // The position is set straight on the story object. Of (1,5), (2,1), (2,2) and
                // (2,3), only (2,3) shows the popup.
                foreach (int[] at in new[] { new[] { 1, 5 }, new[] { 2, 1 }, new[] { 2, 2 }, new[] { 2, 3 } }) {
                    story.chapitre = at[0];
                    story.scene = at[1];
                    play.Do("wait 2");
                    Assert.Equal(at[1] == 3, Shown("UI/RaterPopup"));
                }
                // Closing with back saves nothing, so "rater" stays "0", and the popup does not
                // come back during this launch.
                play.Do("back", "wait 1");
                Assert.False(Shown("UI/RaterPopup"));
                Assert.Equal("0", PlayerPrefs.GetString("rater", string.Empty));   // the back key saves nothing
                play.Do("wait 2");
                Assert.False(Shown("UI/RaterPopup"));                             // once a launch

                relaunch();
                // With chapter 3 and no energy the rater does not ask, and restoring energy to 5
                // in the same launch does not make it ask.
                HistoireGoogleFU.GetInstance().chapitre = 3;
                Energie.GetInstance().sumEnergieRestante = 0;
                play.Do("wait 2");
                Energie.GetInstance().sumEnergieRestante = 5;
                play.Do("wait 2");
                Assert.False(Shown("UI/RaterPopup"));                             // no energy: not asked, not retried

                // Once the current version is saved as rated, no later launch asks.
                PlayerPrefs.SetString("rater", CurrentBundleVersion.version);
                relaunch();
                HistoireGoogleFU.GetInstance().chapitre = 3;
                play.Do("wait 2");
                Assert.False(Shown("UI/RaterPopup"));
            }
        }

        /// <summary>
        /// Covers how i18n.setLang maps language codes and names for each bundle, and its fallback.
        /// </summary>
        [Fact]
        public void SetLangMapsTheLanguagesEachBundleSupportsAndFallsBack()
        {
            using (var play = new Play()) {
                // Sets the bundle first, then the language, because the supported list depends on
                // the bundle.
                Func<string, string, string> map = (bundle, lang) => {
                    Config.GetInstance().Bundle = bundle;
                    i18n.GetInstance().setLang(lang);
                    return i18n.GetInstance().GetLangue();
                };
                var supported = new Dictionary<string, string> {
                    ["net.talritor.cartercorp.gabriel"] = "FR EN ES DE IT PT PL", ["net.talritor.cartercorp.matt"] = "FR EN ES DE IT PT",
                    ["net.talritor.cartercorp.ryan"] = "FR EN ES DE IT", ["net.talritor.mysteryspell.drogo"] = "FR",
                    ["net.talritor.cartercorp.colin"] = "FR" };
                // Every code is kept if the bundle lists it and becomes FR otherwise. For example,
                // the ryan bundle with PT gives FR.
                foreach (var b in supported)
                    foreach (string lang in new[] { "FR", "EN", "ES", "DE", "IT", "PT", "PL" })
                        Assert.Equal(b.Value.Split(' ').Contains(lang) ? lang : "FR", map(b.Key, lang));
                // Full language names map too: German gives DE where DE is listed, while English
                // on a FR-only bundle gives FR.
                Assert.Equal("DE", map("net.talritor.cartercorp.ryan", "German"));
                Assert.Equal("FR", map("net.talritor.cartercorp.gabriel", "Japanese"));
                Assert.Equal("FR", map("net.talritor.cartercorp.colin", "English"));
                map("net.talritor.cartercorp.gabriel", "IT");
                // A bundle missing from the list keeps the language already set, IT from the line
                // before.
                Assert.Equal("IT", map("com.other.app", "EN"));                   // a bundle not listed keeps the language
                string fallback = Config.LangFallBack;
                Config.LangFallBack = "EN";
                // The fallback comes from Config.LangFallBack; it is restored in finally so other
                // tests keep FR.
                try { Assert.Equal("EN", map("net.talritor.cartercorp.ryan", "PL")); } finally { Config.LangFallBack = fallback; }
            }
        }

        /// <summary>
        /// Covers the amount format TrackPurchase sends to each analytics service.
        /// </summary>
        [Fact]
        public void TrackPurchaseKeepsWholeAmountsAndCutsOthersToHundredths()
        {
            using (new Play()) {
                // Whole amounts print with no decimals (3 gives "3"); others print with at most
                // two decimals (3.4929998 gives "3.49", 69.993 gives "69.99").
                var cases = new Dictionary<float, string> { [3f] = "3", [2.5f] = "2.5", [4.99f] = "4.99", [3.4929998f] = "3.49", [69.993f] = "69.99" };
                foreach (var c in cases)
                    Has(Logged(() => MyGameAnalytics.TrackPurchase("pack", "EUR", c.Key)),
                        "UnityAnalytics transaction pack " + c.Value + " EUR", " pack " + (double)c.Key + " EUR");   // GA: the amount as it is
            }
        }

        /// <summary>
        /// Covers a referral save that fails on the server, callbacks held during connect, and a
        /// code the server does not know.
        /// </summary>
        [Fact]
        public void ReferralIsSavedOnlyWhenTheServerAnswersAndOnlyTheLastWaitingCallbackIsAnswered()
        {
            // addparrain throws, so the button hides but parrainId stays empty: the code is saved
            // only after the server answers.
            using (var play = new Play(setup: s => s.Override = (a, q) => { if (a == "addparrain") throw new InvalidOperationException("down"); return null; })) {
                play.Do("wait 2", "answer OK", "type UI/Album/Parrain/InputField abc1234", "click UI/Album/Parrain/SaveParrainBtn OnClick", "wait 1");
                Assert.False(Active("UI/Album/Parrain/SaveParrainBtn"));
                Assert.Equal(string.Empty, MyPlayerPrefs.GetString("parrainId", string.Empty));
                play.Server.Override = null;
                play.Start();
                string first = null, last = null;
                // Two callbacks wait on the same connect; only the last one gets the answer "0",
                // and the first stays null.
                Joueur.GetInstance().GetNbFilleuls(sd => first = sd["nb"]);
                Joueur.GetInstance().GetNbFilleuls(sd => last = sd["nb"]);
                play.Do("wait 2");
                Assert.Null(first);
                Assert.Equal("0", last);
                last = null;
                // After losing focus for 400 seconds and coming back, a later connect does not run
                // the callback again.
                play.Do("focus false", "wait 400", "focus true", "wait 2");      // a later connect answers it no more
                Assert.Null(last);
                // Since nothing was saved, the button and field are usable again after the
                // relaunch.
                Assert.True(Active("UI/Album/Parrain/SaveParrainBtn") && CodeEditable());
                play.Do("type UI/Album/Parrain/InputField zzzzzzz", "click UI/Album/Parrain/SaveParrainBtn OnClick", "wait 1");
                // An unknown code is saved on the device once the server answers, while the server
                // leaves Parrain null.
                Assert.Equal("zzzzzzz", MyPlayerPrefs.GetString("parrainId", string.Empty));   // an unknown code is kept too
                Assert.Null(Me(play).Parrain);
            }
        }

        /// <summary>
        /// Covers the Amazon build: no Play Games, push or more-apps, and rating on its own store.
        /// </summary>
        [Fact]
        public void AmazonBuildSkipsPlayGamesPushAndMoreAppsAndRatesOnItsStore()
        {
            // On the Amazon device, the Play Games, achievements and more-games buttons are gone
            // and no sign-in happens.
            using (var play = new Play(device: "Amazon KFTT")) {
                play.Do("wait 3", "answer OK");
                Assert.False(Active("UI/Menu/GPGSBtn") || Active("UI/Menu/AchievementsBtn") || Active("UI/Menu/MoreGamesBtn"));
                Assert.False(PlayGamesPlatform.Instance.localUser.authenticated);
                // None of the moreApps, push_register or playerStats requests reach the server,
                // and the banner stays hidden.
                Assert.Equal(0, Count(play, "moreApps") + Count(play, "push_register") + Count(play, "playerStats"));
                Assert.False(Shown("UI/MoreAppsBanner"));
                Has(play.Do("click UI/RaterPopup OpenRater"), "[url] review page (Amazon Appstore)");
            }
        }
    }
}
