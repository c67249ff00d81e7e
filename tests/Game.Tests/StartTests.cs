// Start and sign-in, the version and bank config, the first story screen, the server down, and the
// checksums of requests and replies.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Takes the same lock on Players that Me uses before reading Actions, so the count is not
        /// taken while the server is adding to the list.
        /// </summary>
        static int Count(Play play, string action)
        {
            lock (play.Server.Players)
                return play.Server.Actions.Count(a => a == action);
        }

        [Fact]
        public void StartSignsInAndAReturnAfterFiveMinutesSignsInAgain()
        {
            using (var play = new Play()) {
                string shown = play.Do("wait 2");
                // A new player is welcomed with 20 energy and a notification 86400 s (one day)
                // ahead.
                Assert.Contains("[dialog] Information: You've won 20 energies!", shown);
                Assert.Contains("[notify] in 86400s", shown);
                Assert.True(Config.GetInstance().Connected);
                Assert.Contains("UI/Interface/PnjName/Text: Alex", play.Look());
                Assert.Equal(1, Count(play, "connect"));

                // The referral count is changed on the server only, so it reaches the client only
                // through a later sign-in.
                lock (play.Server.Players)
                    play.Server.Players.Values.Single().NbFilleuls = 4;
                // Out of focus for 100 s, under five minutes, there is no new connect. Out for 400
                // s, over 300, there is one, and it brings the count of 4.
                play.Do("focus false", "wait 100", "focus true", "wait 1");
                Assert.Equal(1, Count(play, "connect"));
                play.Do("focus false", "wait 400", "focus true", "wait 1");
                Assert.Equal(2, Count(play, "connect"));
                Assert.Equal(4, HistoireGoogleFU.GetInstance().TimeConsumingNbFilleul);
                string nb = null;
                // The callback receives the server's reply as a dictionary whose nb entry holds
                // the count.
                Joueur.GetInstance().GetNbFilleuls(sd => nb = sd["nb"]);
                Assert.Equal("4", nb);
            }
        }

        [Fact]
        public void TheVersionCheckGatesTheStoryAndTheBankConfigArrives()
        {
            using (var play = new Play()) {
                play.Do("wait 2");
                Config config = Config.GetInstance();
                Assert.True(config.VersionOK);
                Assert.Equal(1, Count(play, "version"));
                // The version check and the bank request are each sent once at start.
                Assert.Equal(1, Count(play, "ab_get"));
                Assert.True(config.abBanqueInit);
                // The default server's tiers, early-bird tier and energy cap end up in Config.
                Assert.Equal(new[] { 5, 20, 60, 130, 280, 750, 1300, 1800 }, config.BanquePalierEnergie);
                Assert.Equal(150, config.BanquePalierEnergieEarlybird);
                Assert.Equal(20, config.MaxNrj);
                Assert.False(config.freeBuy);
                Assert.Equal(string.Empty, config.abBanque);
            }
            // A minimum version above the client's, together with an empty player list, starts as
            // a new user who is asked to update.
            using (var play = new Play(setup: s => { s.MinVersion = "2.0"; s.Players.Clear(); })) {
                string shown = play.Do("wait 2");
                Assert.Contains("[dialog] Information: A new version is needed to play.", shown);
                Assert.False(Config.GetInstance().VersionOK);
                // Answering Yes opens the store page.
                Assert.Contains("[url] market://details?id=", play.Do("answer Yes"));
                // While the version is refused, clicks on the story never spend energy.
                play.Do("click Story ClickOnPnjTexte", "click Story ClickOnPnjTexte", "wait 1");
                Assert.Equal(0, Count(play, "histoire_spendenergie"));
            }
        }

        [Fact]
        public void TheStoryScreenTypesItsTextAndShowsEnergyLayersAndSounds()
        {
            using (var play = new Play()) {
                // At 0.6 s the text is still being typed, so the captured line is shorter than the
                // full sentence.
                string shown = play.Do("wait 0.6");
                string typing = play.Look().Split('\n').First(l => l.StartsWith("UI/Interface/PnjTexte/Text: "));
                shown += play.Do("wait 5");
                string look = play.Look();
                Assert.Contains("UI/Interface/PnjTexte/Text: Hi! You must be the new student.", look);
                Assert.True(typing.Length < "UI/Interface/PnjTexte/Text: Hi! You must be the new student.".Length);
                Assert.Contains("UI/EnergieBtn/Text: ENERGY 20/20", look);
                Assert.Contains("UI/EnergieBtn/TextEnergieBonus:  +0 Bonus", look);
                Assert.Contains("Backgrounds: classroom(Clone)", look);
                Assert.Contains("Characters: alex(Clone)", look);
                Assert.Contains("[sound] theme", shown);

                // Stopped, then another sound launched on the source before the fade-out ends: it plays on.
                AudioSource source = GameObject.Find("Sounds/Sound2").GetComponent<AudioSource>();
                // Each sound step below waits for the fades between calls.
                SoundManager.PlaySound(source.gameObject, "theme", 1f);
                play.Do("wait 4");
                SoundManager.StopSound(source.gameObject);
                play.Do("wait 1");
                // A new sound started during the fade-out keeps playing at full volume after the
                // fade's time has passed.
                SoundManager.PlaySound(source.gameObject, "thunder", 1f);
                play.Do("wait 4");
                Assert.True(source.isPlaying);
                Assert.Equal(("thunder", 1f), (source.clip.name, source.volume));
                SoundManager.PlaySound(source.gameObject, "theme", 1f);
                play.Do("wait 1");
                // A stop that arrives while a sound fades in does take effect.
                SoundManager.StopSound(source.gameObject);                   // while it fades in: it stops
                play.Do("wait 4");
                Assert.False(source.isPlaying);
            }
        }

        [Fact]
        public void WithTheServerDownTheConnectionErrorReloadsMain()
        {
            using (var play = new Play()) {
                // With the server stopped, sign-in fails and the connection-error dialog appears.
                play.Server.Stop();
                Assert.Contains("[dialog] Information: You need to have an internet connection to continue.", play.Do("wait 2"));
                GameObject config = GameObject.Find("Config");
                play.Do("answer OK", "wait 1");
                // Unity's == reports a destroyed object as equal to null, which Assert.Null would
                // not see. The old Config is destroyed and a new one is created by reloading Main.
                Assert.True(config == null);
                Assert.NotNull(GameObject.Find("Config"));
            }
        }

        [Fact]
        public void ASignatureThatDoesNotMatchGetsNoAnswer()
        {
            // A request signed with another key is refused: the connection error shows.
            using (var play = new Play()) {
                // The request is signed with a different key from the server's, so sign-in fails.
                Config.GetInstance().CryptoKey = "ANOTHER_KEY";
                Assert.Contains("internet connection", play.Do("wait 2"));
                Assert.False(Config.GetInstance().Connected);
            }
            // A reply whose checksum does not match reaches no callback: nothing happens.
            var reply = new Dictionary<string, string> { ["energieDuJour"] = "20", ["checksum"] = "0123" };
            // The connect reply is replaced with one whose checksum does not match. It is dropped
            // before any callback, so there is no dialog, no connection and no histoire_progress.
            using (var play = new Play(setup: s => s.Override = (a, r) => a == "connect" ? reply : null)) {
                string shown = play.Do("wait 2");
                Assert.DoesNotContain("[dialog]", shown);
                Assert.False(Config.GetInstance().Connected);
                Assert.Equal(0, Count(play, "histoire_progress"));
            }
        }
    }
}
