// The shop: bank popup, pack labels, purchases (unpaid, and paid through a store that lives here
// alone), restore, free pack, early bird, secret step and secret story; then the rules they rest on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GameServer;
using Unibill;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The first tests drive each shop screen through the game's own click, wait and answer
    /// commands and read the result from Look, the logs and the server's records. The tests after
    /// the rules divider pin single rules: id suffixes per cohort, bank tiers, the secret
    /// condition, routing by product and refused receipts.
    /// </summary>
    public class ShopTests
    {
        // A store that pays: each purchase completes with a receipt holding the product id (the
        // server stand-in's receipt rule), noting whether the loader was up meanwhile.
        class PayingStore : IStore
        {
            /// <summary>
            /// True when UI/Loader existed at the moment the purchase reached the store. Tests
            /// compare it with the loader being gone afterwards, which shows it was shown for the
            /// purchase and removed once it completed.
            /// </summary>
            public bool LoaderShown;
            /// <summary>
            /// Counts the purchases made through this instance only. A fresh PayingStore therefore
            /// starts its receipts again at 1, which is why several tests expect a receipt ending
            /// in -1.
            /// </summary>
            int n;

            /// <summary>
            /// Completes synchronously inside the call, so the game's purchase-complete handling
            /// runs before Purchase returns.
            /// </summary>
            public void Purchase(PurchasableItem item)
            {
                // Checked before CompletePurchase so it records the loader during the purchase,
                // not after completion has taken it down.
                LoaderShown = GameObject.Find("UI/Loader") != null;
                // The prefix ++n makes the first receipt end in -1: Root + "inapp3" bought once
                // gives "receipt-" + Root + "inapp3-1", the value the purchase test expects among
                // the player's receipts.
                Unibiller.CompletePurchase(item, "receipt-" + item.Id + "-" + ++n);
            }
        }

        /// <summary>
        /// Root is the configured prefix that every product id in these tests starts with, so the
        /// expected ids below are built as Root plus a suffix such as inapp3 or secret1.
        /// </summary>
        static string Root { get { return Config.GetInstance().inAppRoot; } }

        /// <summary>
        /// Reads the one player the test server holds; Single also fails the test if a run has
        /// created a second player. The lock on Players is held because the server touches that
        /// dictionary while the client runs.
        /// </summary>
        static Player Me(Play play) { lock (play.Server.Players) return play.Server.Players.Values.Single(); }

        // A popup is on screen when its tween has slid it to (0, 0); it waits at y -3000.
        static bool Shown(string path) { return GameObject.Find(path).GetComponent<RectTransform>().anchoredPosition.y == 0f; }

        // A new user: the energy gift, then the daily-video offer at the first poll, declined.
        static void Begin(Play play) { play.Do("wait 3", "answer OK", "wait 8", "answer No"); }

        /// <summary>
        /// Expected texts are looked up through the game's translations, so the assertions follow
        /// whatever language the translation table holds.
        /// </summary>
        static string Text(string key) { return i18n.GetInstance().getTranslation(key); }

        // Debug.Log lines written while the commands run.
        static string Logged(Play play, params string[] commands)
        {
            // Captures log output only for the duration of these commands; anything logged before
            // or after goes to the usual writer.
            var log = new StringWriter();
            // Runtime.LogOut is shared across the test run, so it is set just around the commands.
            Runtime.LogOut = log;
            // Restored in finally so that a failing command does not leave later tests writing
            // into this discarded writer.
            try { play.Do(commands); } finally { Runtime.LogOut = Console.Error; }
            return log.ToString();
        }

        [Fact]
        public void BankPopupSlidesInWithThePacksAndBackClosesItWithAnAd()
        {
            using (var play = new Play()) {
                // Begin clears the new-user dialogs first; otherwise the energy gift and video
                // offer would still be waiting for an answer when the clicks arrive.
                Begin(play);
                play.Do("click UI/EnergieBtn PopupBanque", "wait 1");
                // After one second the slide-in tween has reached y = 0.
                Assert.True(Shown("UI/PanelBankPopup"));
                string screen = play.Look();
                Assert.Contains("UI/PanelBankPopup/Packs/Pack7/Prix/Text: €99.99", screen);
                // With the default config the free pack is not offered, so its block is absent and
                // the paid packs show instead.
                Assert.DoesNotContain("UI/PanelBankPopup/FreeOne", screen);
                // The FreeOffer component on the popup's button must be the same object the
                // singleton returns, not a second instance.
                Assert.Same(GameObject.Find("UI/PanelBankPopup/FreeOfferBtn").GetComponent<FreeOffer>(), FreeOffer.GetInstance());
                // Counting the actions first lets the next check look only at what closing the
                // popup sent.
                int sent = play.Server.Actions.Count;
                Assert.Contains("[ad] interstitial", play.Do("back", "wait 1"));
                Assert.False(Shown("UI/PanelBankPopup"));
                // Closing the bank sends ts_nrj as well as showing an interstitial.
                Assert.Contains("ts_nrj", play.Server.Actions.Skip(sent));
            }
        }

        [Fact]
        public void PackLabelsShowPriceEnergyAndBonusAgainstPackOne()
        {
            // Custom tiers make the labels checkable: Pack1 reads tier 1 (20) and Pack2 tier 2
            // (60).
            using (var play = new Play(s => s.Paliers = new[] { 5, 20, 60, 100, 220, 600, 1000, 2000 })) {
                string screen = play.Do("wait 3", "look");
                Assert.Contains("UI/PanelBankPopup/Packs/Pack1/Prix/Text: €1.99", screen);
                Assert.Contains("UI/PanelBankPopup/Packs/Pack1/Energie/Text: Energy +20", screen);
                Assert.Contains("UI/PanelBankPopup/Packs/Pack1/Bonus/Text: +0%", screen);
                Assert.Contains("UI/PanelBankPopup/Packs/Pack2/Prix/Text: €4.99", screen);
                Assert.Contains("UI/PanelBankPopup/Packs/Pack2/Energie/Text: Energy +60", screen);
                // 20 energy for €1.99 is about 10.05 per euro and 60 for €4.99 about 12.02, a
                // ratio near 1.196, shown rounded as +20%. Pack1 set against itself gives +0%.
                Assert.Contains("UI/PanelBankPopup/Packs/Pack2/Bonus/Text: +20%", screen);   // 60/4.99 against 20/1.99
                Assert.Contains("UI/PanelEarlyBirdPopup/container/Energie/Text: Energy +150", screen);
                // The early bird is measured against Pack1 as well. At the €4.99 price the other
                // test shows for it, 150 energy is about 30.06 per euro, roughly 2.99 times Pack1,
                // so the label reads +199%.
                Assert.Contains("UI/PanelEarlyBirdPopup/container/Bonus/Text: +199%", screen);
            }
        }

        [Fact]
        public void BuyingAPackIsRefusedUnpaidAndCreditedWhenPaid()
        {
            using (var play = new Play()) {
                Begin(play);
                play.Do("click UI/EnergieBtn PopupBanque", "wait 1");
                string log = Logged(play, "click UI/PanelBankPopup/Packs/Pack3 OnClick", "wait 1");
                // No paying store is set yet, so the default store refuses. The refusal is written
                // to play.Out, while the game's own failure message goes to the Debug.Log capture.
                Assert.Contains("[store] purchase refused: " + Root + "inapp3", play.Out.ToString());
                Assert.Contains("Purchase failed: " + Root + "inapp3", log);
                // The loader is taken down after a failed purchase too.
                Assert.Null(GameObject.Find("UI/Loader"));

                var store = new PayingStore();
                // The store can be swapped in the middle of a session; the next purchase goes
                // through the new one.
                Unibiller.Store = store;
                log = Logged(play, "click UI/PanelBankPopup/Packs/Pack3 OnClick", "wait 1");
                // The loader was up during the purchase and gone after completion, as the next
                // line checks.
                Assert.True(store.LoaderShown);
                Assert.Null(GameObject.Find("UI/Loader"));
                Assert.Equal(new[] { "receipt-" + Root + "inapp3-1" }, Me(play).Receipts);
                // Buying Pack3 credits exactly tier 3 as bonus energy, and the next line shows the
                // button's label following it.
                Assert.Equal(play.Server.Paliers[3], Me(play).EnergieBonus);
                Assert.Contains("UI/EnergieBtn/TextEnergieBonus:  +" + play.Server.Paliers[3] + " Bonus", play.Look());
                // Each analytics tracker logs its own line for a completed purchase.
                foreach (string track in new[] { "Facebook purchase", "UnityAnalytics transaction " + Root + "inapp3", "GA transaction", "AppsFlyer purchase" })
                    Assert.Contains(track, log);
                // A purchase suppresses the interstitial on the next close. The close after that,
                // once the popup is reopened, shows the ad again.
                Assert.DoesNotContain("[ad]", play.Do("back", "wait 1"));   // no ad right after a purchase
                Assert.Contains("[ad] interstitial", play.Do("click UI/PanelBankPopup Open", "wait 1", "back", "wait 1"));
            }
        }

        [Fact]
        public void RestoreAsksTheStoreToRestoreTransactions()
        {
            using (var play = new Play()) {
                Begin(play);
                string log = Logged(play, "click UI/PanelBankPopup/Restore Restore");
                // The exact order is checked: the Restore call is logged before the store's
                // onTransactionsRestored callback, which reports True.
                Assert.Contains("Log: Restore\nLog: onTransactionsRestored\nLog: True", log);
            }
        }

        [Fact]
        public void FreePackIsGivenOnceThenAlreadyUsedAndNeedsTheServer()
        {
            using (var play = new Play()) {
                Begin(play);
                // The flag is set on the server's player and takes effect only after the restart
                // that follows, when the client reconnects and reads it.
                Me(play).FreeBuyAvailable = true;
                play.Start();
                play.Do("wait 3", "click UI/EnergieBtn PopupBanque", "wait 1");
                string screen = play.Look();
                Assert.Contains("UI/PanelBankPopup/FreeOne/FreeBtn/Text: " + Text("GRATUIT"), screen);
                // While the free pack is offered, the paid pack list is hidden.
                Assert.DoesNotContain("UI/PanelBankPopup/Packs", screen);
                Assert.Contains("[dialog] Information: " + Text("ACHAT_EFFECTUE"), play.Do("click UI/PanelBankPopup/FreeOne/FreeBtn OnClick", "wait 1"));
                screen = play.Do("answer OK", "click UI/PanelBankPopup Open", "wait 1", "look");
                Assert.Contains("UI/PanelBankPopup/Packs/Pack1", screen);              // freeBuy off: the packs again
                Assert.DoesNotContain("UI/PanelBankPopup/FreeOne", screen);
                // The free pack credited 5 bonus energy, the first value of the default tier list
                // the start test checks.
                Assert.Contains("UI/EnergieBtn/TextEnergieBonus:  +5 Bonus", screen);

                Me(play).FreeBuyAvailable = true;                                  // offered at start, used elsewhere since
                play.Start();
                play.Do("wait 3", "click UI/EnergieBtn PopupBanque", "wait 1");
                // The flag is cleared on the server after the popup has opened, so the client
                // still shows the button but the server answers that the pack is already used. The
                // bonus stays at 5.
                Me(play).FreeBuyAvailable = false;
                Assert.Contains("[dialog] Information: " + Text("ACHAT_FREE_DEJA"), play.Do("click UI/PanelBankPopup/FreeOne/FreeBtn OnClick", "wait 1"));
                Assert.Equal(5, Me(play).EnergieBonus);

                // With the server stopped, the same click ends in the connection-error dialog.
                play.Server.Stop();
                Assert.Contains("[dialog] Information: " + Text("ERROR_CONNEXION_SERVER"), play.Do("answer OK", "click UI/PanelBankPopup/FreeOne/FreeBtn OnClick", "wait 1"));
            }
        }

        [Fact]
        public void EarlyBirdCountsDownShowsItsButtonAndRemindsADayBeforeTheEnd()
        {
            // The lambda below captures this local, so reassigning now later moves the server's
            // clock along with it.
            DateTime now = DateTime.UtcNow;
            using (var play = new Play(s => s.Now = () => now)) {
                Begin(play);
                // No promotion end is set yet, so the early-bird button is absent.
                Assert.DoesNotContain("UI/EarlyBirdBtn", play.Look());
                // The end is set 2 days and 1 hour ahead, 176400 s. The reminder is scheduled one
                // day before the end: 176400 − 86400 = 90000 s.
                Me(play).PromoEnd = play.Server.UnixNow + 2 * 86400 + 3600;
                Assert.Contains("[notify] in 90000s: Hey: " + Text("PROMO_24H"), play.Do("wait 10"));
                string screen = play.Look();
                Assert.Contains("UI/EarlyBirdBtn/Text: " + Text("EARLYBIRD"), screen);
                Assert.Contains("UI/PanelEarlyBirdPopup/container/EnProfiter: ", screen);
                // More than two days remain, so the countdown shows days, not a clock.
                Assert.Contains("UI/PanelEarlyBirdPopup/container/Display1: >2 " + Text("JOUR_S"), screen);

                // While the promotion runs, opening the bank shows the early-bird popup in its
                // place.
                play.Do("click UI/EnergieBtn PopupBanque", "wait 1");      // the offer comes before the bank
                Assert.True(Shown("UI/PanelEarlyBirdPopup"));
                Assert.False(Shown("UI/PanelBankPopup"));
                play.Do("back", "wait 1");
                Assert.False(Shown("UI/PanelEarlyBirdPopup"));
                // Toggle opens the popup when it is hidden and closes it when it is shown.
                play.Do("click UI/PanelEarlyBirdPopup Toggle", "wait 1");
                Assert.True(Shown("UI/PanelEarlyBirdPopup"));
                play.Do("click UI/PanelEarlyBirdPopup Toggle", "wait 1");
                Assert.False(Shown("UI/PanelEarlyBirdPopup"));
                play.Do("click UI/PanelEarlyBirdPopup Open", "wait 1", "click UI/PanelEarlyBirdPopup Close", "wait 1");
                Assert.False(Shown("UI/PanelEarlyBirdPopup"));

                // 3725 s is 1 h 2 min 5 s. About ten seconds later the display reads 01:01:5x or
                // 01:02:0x, depending on how the seconds fall, which is what the pattern allows.
                Me(play).PromoEnd = play.Server.UnixNow + 3725;
                play.Do("wait 10");
                Assert.Matches(@"container/Display1: 01:0[12]:\d\d\n", play.Look());

                Me(play).PromoEnd = play.Server.UnixNow + 5;           // ends during the next seconds
                play.Start();
                Assert.Contains("UI/EarlyBirdBtn/Text", play.Do("wait 1", "look"));
                // Moving the captured clock 60 s ahead takes the server past the 5 s end.
                now = now.AddSeconds(60);
                screen = play.Do("wait 11", "look");
                Assert.DoesNotContain("UI/EarlyBirdBtn", screen);
                Assert.DoesNotContain("EnProfiter", screen);
                // After the end, the button and the EnProfiter line are gone and the countdown
                // stops at zero rather than going negative.
                Assert.Contains("UI/PanelEarlyBirdPopup/container/Display1: 00:00:00", screen);

                Me(play).PromoEnd = play.Server.UnixNow + 3 * 86400;    // a cutscene hides the button
                // Scene 2, phrase 2 puts the player in a cutscene. The button is hidden at 2 s and
                // present by 10 s.
                Me(play).Scene = 2;
                Me(play).Phrase = 2;
                play.Start();
                Assert.DoesNotContain("UI/EarlyBirdBtn", play.Do("wait 2", "look"));
                Assert.Contains("UI/EarlyBirdBtn/Text", play.Do("wait 8", "look"));
            }
        }

        [Fact]
        public void SecretStepIsBoughtOrFoundOnTheWebOrSkipped()
        {
            using (var play = new Play()) {
                Begin(play);
                Player me = Me(play);
                me.Scene = 2;
                me.Phrase = 5;            // "secret,6,0,>=,2": the step 6 needs an influence of 2
                me.Influence = 1;
                play.Start();
                play.Do("wait 3");
                // Being on the step before the secret one opens the explanation popup on its own.
                Assert.True(Shown("UI/LongStoryExpli"));
                Assert.Contains("UI/LongStoryBtn/Text: " + Text("LA_SCENE_SECRETE"), play.Look());
                // Each OnClick pages the explanation; two clicks reach its third text, and a third
                // click moves on to the LongStory popup.
                play.Do("click UI/LongStoryExpli OnClick", "click UI/LongStoryExpli OnClick");
                Assert.Contains("UI/LongStoryExpli/Expli: " + Text("HISTOIRE_LONGUE_EXPLI_3"), play.Look());
                play.Do("click UI/LongStoryExpli OnClick", "wait 1");
                Assert.True(Shown("UI/LongStory"));
                // With influence 1 against the required 2, the popup explains that there is not
                // enough influence.
                Assert.Contains("UI/LongStory/Expli: " + Text("HISTOIRE_LONGUE_PAS_ASSEZ_INFLUENCE"), play.Look());

                // Without a paying store, buying the secret step is refused, and the attempt also
                // sends ab_get.
                Assert.Contains("[store] purchase refused: " + Root + "secret1", play.Do("click UI/LongStory ClickOnEtapeSecrete", "wait 1"));
                Assert.Contains("ab_get", play.Server.Actions);
                me.PendingSecrets.Add("1_2_5");                          // bought on the web meanwhile
                // Sixteen seconds let the polling send web_purchase_secret_check, find the pending
                // secret and play step 6; the popup then closes.
                play.Do("wait 10", "wait 6");
                Assert.Contains("web_purchase_secret_check", play.Server.Actions);
                Assert.Contains("UI/Interface/PnjTexte/Text: The gate opens onto a hidden garden.", play.Look());
                Assert.False(Shown("UI/LongStory"));

                me.Phrase = 5;                                             // found on resume
                me.PendingSecrets.Add("1_2_5");
                play.Start();
                // Pausing and resuming triggers the same check, so a secret bought on the web is
                // found on resume and the player moves to phrase 6.
                play.Do("wait 3", "pause true", "pause false", "wait 6");
                Assert.Equal(6, me.Phrase);

                me.Phrase = 5;                                             // the condition met
                // With influence 2 the condition is met, so clicking the step plays it without any
                // store call.
                me.Influence = 2;
                play.Start();
                play.Do("wait 3");
                // An object named like a leftover fader must be deactivated once the new fade
                // ends.
                GameObject oldFader = new GameObject("ScreenFader_old");        // left from an earlier fade
                Assert.DoesNotContain("[store]", play.Do("click UI/LongStory ClickOnEtapeSecrete", "wait 6"));
                Assert.Contains("UI/Interface/PnjTexte/Text: The gate opens onto a hidden garden.", play.Look());
                Assert.False(oldFader.activeSelf);                              // put away at the fade's end

                me.Phrase = 5;                                             // the normal way, once confirmed
                play.Start();
                Assert.Contains("[dialog] Information: " + Text("HISTOIRE_LONGUE_CONFIRM_NORMALE_EXPLI"),
                    play.Do("wait 3", "click UI/LongStory LetsGoEtapeNormale"));
                // The normal path first asks for confirmation; the phrase does not move until it
                // is answered.
                Assert.Equal(5, me.Phrase);
                play.Do("answer yes", "wait 2");
                Assert.False(Shown("UI/LongStoryExpli"));
                // After confirming, phrase 5 goes straight to 7, skipping the secret step 6, and
                // the end-of-chapter text shows.
                Assert.Equal(7, me.Phrase);
                Assert.Contains("UI/Interface/PnjTime/Text: Chapter 2 is on its way. Come back soon!", play.Look());
            }
        }

        [Fact]
        public void SecretStoryButtonBuysAndClosesItsPopupOncePaid()
        {
            using (var play = new Play()) {
                Begin(play);
                Player me = Me(play);
                (me.Chapitre, me.Scene, me.Phrase) = (2, 1, 2);
                play.Start();
                // A restart shows the daily-video offer again, and it is declined here.
                play.Do("wait 11", "answer No");                        // the daily-video offer again
                Assert.False(Shown("UI/SecretPopup"));
                // Moving on to phrase 2_2_1, which carries the secret-story marker, opens
                // SecretPopup.
                play.Do("click Story ClickOnPnjTexte", "wait 3");        // on to 2_2_1, "histoiresecrete,1"
                Assert.True(Shown("UI/SecretPopup"));
                int sent = play.Server.Actions.Count;
                Assert.Contains("[store] purchase refused: " + Root + "histoiresecrete1", play.Do("click UI/SecretPopup/SecretStoryButton OnClick", "wait 1"));
                Assert.Contains("ab_get", play.Server.Actions.Skip(sent));
                // A refused purchase leaves the popup open.
                Assert.True(Shown("UI/SecretPopup"));

                Unibiller.Store = new PayingStore();
                // Once paid, the popup closes. Neither the secret-step handler nor energy spending
                // reacts to this product, so no dialog appears and no histoire_spendenergie is
                // sent.
                string shown = play.Do("click UI/SecretPopup/SecretStoryButton OnClick", "wait 8");
                Assert.False(Shown("UI/SecretPopup"));
                Assert.Equal(new[] { "receipt-" + Root + "histoiresecrete1-1" }, Me(play).Receipts);
                Assert.DoesNotContain("[dialog]", shown);                  // the secret step does not take it for its own
                Assert.DoesNotContain("histoire_spendenergie", play.Server.Actions.Skip(sent));
            }
        }

        // ---- the rules ----

        [Fact]
        public void CohortSuffixesInappAndSecretIdsOnly()
        {
            using (var play = new Play()) {
                Begin(play);
                // The trailing newline makes the match exact: cohort 1 leaves inapp3 without a
                // suffix.
                Assert.Contains("[store] purchase refused: " + Root + "inapp3\n", play.Do("click UI/PanelBankPopup/Packs/Pack3 OnClick"));
                Me(play).Cohorte = 2;
                play.Start();
                // The four clicks cover each kind of product in one run under cohort 2.
                string shown = play.Do("wait 3", "click UI/PanelBankPopup/Packs/Pack3 OnClick", "click UI/PanelEarlyBirdPopup/container/BoutonPrix OnClick",
                    "click UI/LongStory ClickOnBanque", "wait 1", "click UI/SecretPopup/SecretStoryButton OnClick", "wait 1");
                // Under cohort 2, inapp ids take a b suffix and the secret ids replace their 1
                // with 2, while earlybird keeps its plain id.
                Assert.Contains("[store] purchase refused: " + Root + "inapp3b\n", shown);
                Assert.Contains("[store] purchase refused: " + Root + "earlybird\n", shown);
                Assert.Contains("[store] purchase refused: " + Root + "secret2\n", shown);
                Assert.Contains("[store] purchase refused: " + Root + "histoiresecrete2\n", shown);
                Me(play).Cohorte = 3;
                play.Start();
                // Cohort 3 gives the suffix c.
                Assert.Contains("[store] purchase refused: " + Root + "inapp3c", play.Do("wait 3", "click UI/PanelBankPopup/Packs/Pack3 OnClick"));
                play.Do("click UI/LongStory Close");                          // ends the web-purchase polling ClickOnBanque started
            }
        }

        [Fact]
        public void BankConfigSetsTheTiersItCarriesAndNoneWithoutTierOne()
        {
            // The server sends six tiers. Pack i reads entry i (11·i for i = 1 to 5), and the
            // early-bird tier and the energy cap are set separately.
            using (var play = new Play(s => { s.Paliers = new[] { 7, 11, 22, 33, 44, 55 }; s.PalierEarly = 99; s.MaxNrj = 40; })) {
                string screen = play.Do("wait 3", "look");
                for (int i = 1; i <= 5; i++)
                    Assert.Contains("UI/PanelBankPopup/Packs/Pack" + i + "/Energie/Text: Energy +" + 11 * i + "\n", screen);
                // Packs whose tier the server did not send show 0.
                Assert.Contains("UI/PanelBankPopup/Packs/Pack6/Energie/Text: Energy +0", screen);   // palier6 and 7 not sent
                Assert.Contains("UI/PanelBankPopup/Packs/Pack7/Energie/Text: Energy +0", screen);
                Assert.Contains("UI/PanelEarlyBirdPopup/container/Energie/Text: Energy +99", screen);
                Assert.Contains("UI/EnergieBtn/Text: ENERGY 40/40", screen);

                // A list holding only entry 0 has no tier 1. The config is then not applied: Pack1
                // and the early bird show 0 even though entry 0 exists.
                play.Server.Paliers = new[] { 7 };
                play.Start();
                screen = play.Do("wait 3", "look");
                Assert.Contains("UI/PanelBankPopup/Packs/Pack1/Energie/Text: Energy +0", screen);
                Assert.Contains("UI/PanelEarlyBirdPopup/container/Energie/Text: Energy +0", screen);
            }
        }

        [Fact]
        public void LabelsWaitForTheBankConfigButPlainIdsDoNotAndTheEarlyBirdTakesNoSuffix()
        {
            // The bank config never arrives: connect without it, ab_get bank answered with a bad checksum.
            using (var play = new Play(s => s.Override = (action, q) =>
                action == "ab_get" ? new Dictionary<string, string> { { "checksum", "0" } }
                : action == "connect" ? new Dictionary<string, string> { { "version_ok", "1" } } : null)) {
                // The connect reply has no bank fields and the ab_get reply fails its checksum, so
                // the bank config is never set.
                string screen = play.Do("wait 5", "look");
                Assert.Contains("UI/PanelBankPopup/Packs/Pack1/Prix/Text: \n", screen);
                Assert.Contains("UI/PanelBankPopup/Packs/Pack1/Energie/Text: \n", screen);
                Assert.Contains("UI/PanelBankPopup/Packs/Pack1/Bonus/Text: \n", screen);
                // The labels that need tiers stay empty. The early-bird price still shows, because
                // its plain id needs no cohort suffix from the config.
                Assert.Contains("UI/PanelEarlyBirdPopup/container/BoutonPrix/Prix/Text: €4.99", screen);
                Assert.Contains("UI/PanelEarlyBirdPopup/container/Energie/Text: \n", screen);

                play.Server.Override = null;
                // With the normal server back and cohort 2, Pack2 takes its price from inapp2b,
                // and the early bird still uses earlybird, so its bonus is unchanged at +199%.
                Me(play).Cohorte = 2;
                play.Start();
                screen = play.Do("wait 3", "look");
                Assert.Contains("UI/PanelBankPopup/Packs/Pack2/Prix/Text: €4.99", screen);      // inapp2b
                Assert.Contains("UI/PanelBankPopup/Packs/Pack2/Bonus/Text: +", screen);
                Assert.Contains("UI/PanelEarlyBirdPopup/container/Bonus/Text: +199%", screen); // earlybird, not earlybirdb
            }
        }

        [Fact]
        public void SecretConditionComparesTheServerInfluenceOrABuyBefore()
        {
            using (var play = new Play()) {
                Begin(play);
                Me(play).Scene = 2;
                Me(play).Phrase = 5;
                Me(play).Influence = 2;
                play.Start();
                play.Do("wait 3");
                // Init is called directly to set the step, the operator and the threshold, and
                // each case is read back by reopening the popup.
                LongStory ls = GameObject.Find("UI/LongStory").GetComponent<LongStory>();
                // With influence 2, each operator is tried at thresholds on both sides of 2,
                // paired with the result the popup should show.
                foreach (var c in new[] { Tuple.Create("<", 3, true), Tuple.Create("<", 2, false), Tuple.Create("<=", 2, true), Tuple.Create("<=", 1, false),
                    Tuple.Create(">", 1, true), Tuple.Create(">", 2, false), Tuple.Create(">=", 2, true), Tuple.Create(">=", 3, false), Tuple.Create("=", 2, false) }) {
                    ls.Init(6, c.Item1, c.Item2);
                    Assert.Contains("UI/LongStory/Expli: " + Text(c.Item3 ? "HISTOIRE_LONGUE_ASSEZ_INFLUENCE" : "HISTOIRE_LONGUE_PAS_ASSEZ_INFLUENCE"),
                        play.Do("click UI/LongStory Open", "look"));
                }

                // A paid purchase of the step plays it. Afterwards the condition counts as met
                // even at a threshold of 3, above the influence.
                Unibiller.Store = new PayingStore();                           // bought once: met from then on
                ls.Init(6, ">=", 3);
                play.Do("click UI/LongStory ClickOnBanque", "wait 8");
                Assert.Equal(6, Me(play).Phrase);
                Assert.Contains("UI/Interface/PnjTexte/Text: The gate opens onto a hidden garden.", play.Look());
                ls.Init(6, ">=", 3);
                Assert.Contains("UI/LongStory/Expli: " + Text("HISTOIRE_LONGUE_ASSEZ_INFLUENCE"), play.Do("click UI/LongStory Open", "look"));
                play.Do("click UI/LongStory Close");
            }
        }

        [Fact]
        public void PurchaseCompleteIsRoutedBySku()
        {
            using (var play = new Play()) {
                Begin(play);
                Me(play).Scene = 2;
                // Phrase 7 shows the time screen with its buy button, and the early bird runs for
                // three days.
                Me(play).Phrase = 7;                                       // the time screen, with its buy button
                Me(play).PromoEnd = play.Server.UnixNow + 3 * 86400;
                play.Start();
                Unibiller.Store = new PayingStore();
                // Buying Pack1 with the early-bird and secret popups open must leave both open:
                // its completion is routed to the bank alone.
                play.Do("wait 3", "click UI/PanelEarlyBirdPopup Open", "click UI/SecretPopup PlayForward", "wait 1",
                    "click UI/PanelBankPopup/Packs/Pack1 OnClick", "wait 2");
                Assert.True(Shown("UI/PanelEarlyBirdPopup"));
                Assert.True(Shown("UI/SecretPopup"));
                Assert.Equal(play.Server.Paliers[1], Me(play).EnergieBonus);

                play.Do("click UI/Interface/PnjTime/BuyBtn OnClick", "wait 1");
                // The time-screen purchase sets TimeConsumingTimeStamp to 1 and leaves the
                // early-bird popup where it was.
                Assert.Equal(1, HistoireGoogleFU.GetInstance().TimeConsumingTimeStamp);
                Assert.True(Shown("UI/PanelEarlyBirdPopup"));

                play.Do("click UI/PanelEarlyBirdPopup/container/BoutonPrix OnClick", "wait 1");
                Assert.False(Shown("UI/PanelEarlyBirdPopup"));
                Assert.DoesNotContain("UI/EarlyBirdBtn", play.Look());
                // The early-bird purchase adds its own tier on top of the two earlier credits. It
                // also closes its popup, removes the button, and stops the popup from opening
                // again.
                Assert.Equal(play.Server.Paliers[1] + play.Server.TimeConsumingEnergy + play.Server.PalierEarly, Me(play).EnergieBonus);
                play.Do("click UI/PanelEarlyBirdPopup Open", "wait 1");
                Assert.False(Shown("UI/PanelEarlyBirdPopup"));
                Assert.True(Shown("UI/SecretPopup"));
            }
        }

        [Fact]
        public void AReceiptTheServerRefusesPostsABankErrorAndCreditsNothing()
        {
            using (var play = new Play()) {
                Begin(play);
                string receipt = "receipt-" + Root + "inapp3-1";
                // The server already has this receipt, and PayingStore's first receipt for inapp3
                // is the same string, so the server refuses it.
                Me(play).Receipts.Add(receipt);                            // already credited once
                Unibiller.Store = new PayingStore();
                string log = Logged(play, "click UI/PanelBankPopup/Packs/Pack3 OnClick", "wait 1");
                // The refusal is recorded as one bank error that quotes the receipt. No energy is
                // credited, no purchase tracking is logged and the loader is removed.
                Assert.Equal(new[] { "valideReceipt  0 " + receipt }, Me(play).BankErrors);
                Assert.Equal(0, Me(play).EnergieBonus);
                Assert.DoesNotContain("Facebook purchase", log);
                Assert.Null(GameObject.Find("UI/Loader"));
            }
        }
    }
}
