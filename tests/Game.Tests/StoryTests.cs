// The story: taps and energy, choices, names, cutscenes, chapters, image gains, the time and viral
// screens, camera and layer effects, the back key and autoplay; then the rules they rest on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GameServer;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Each test builds a Play whose server is given a position by At, drives the client with Do
    /// commands, and then checks two things: the screen, through Shown and Pos, and the server-side
    /// Player, through Me. Tests that repeat a step on the same Play call Move, then play.Start,
    /// then Start again.
    /// </summary>
    public class StoryTests
    {
        /// <summary>
        /// Path of the main dialogue text. Shown matches lines that begin with this path followed
        /// by a colon and a space.
        /// </summary>
        const string Texte = "UI/Interface/PnjTexte/Text";

        // Places the new player at c_s_p on its first request, and lets `more` change it further.
        static Action<Server> At(int c, int s, int p, Action<Server, Player> more = null)
        {
            // The position is set inside an override, not right away, so it is applied when the
            // first request arrives and the player can be looked up by that request's longId.
            return server => {
                // The override lambda captures placed, so the position and more run once for each
                // At action. Later requests skip the block.
                bool placed = false;
                // The override returns null for every action, as the later overrides in this class
                // do for actions they do not handle.
                server.Override = (action, q) => {
                    if (!placed) {
                        placed = true;
                        // The player is found by the longId of the first request, so it is
                        // whichever player sent that request.
                        Player pl = server.GetPlayer(q["longId"]);
                        (pl.Chapitre, pl.Scene, pl.Phrase, pl.Phrase2) = (c, s, p, server.Story.Phrase2(c, s, p));
                        // more runs after the position is written, so it can adjust rows, tokens
                        // or server limits on top of that position.
                        if (more != null)
                            more(server, pl);
                    }
                    return null;
                };
            };
        }

        /// <summary>
        /// Single throws if the server holds zero players or several, so a test fails instead of
        /// reading the wrong player.
        /// </summary>
        static Player Me(Play play)
        {
            lock (play.Server.Players)
                return play.Server.Players.Values.Single();
        }

        /// <summary>
        /// Rewrites the position the same way At does, including Phrase2 recomputed from the story.
        /// Tests follow it with play.Start so the client shows that row again.
        /// </summary>
        static void Move(Play play, int c, int s, int p)
        {
            // The write happens under the Players lock, the same lock Me and Spends take when they
            // read.
            lock (play.Server.Players) {
                Player pl = play.Server.Players.Values.Single();
                (pl.Chapitre, pl.Scene, pl.Phrase, pl.Phrase2) = (c, s, p, play.Server.Story.Phrase2(c, s, p));
            }
        }

        // The text `look` shows at PATH, or null when nothing active is there.
        static string Shown(Play play, string path)
        {
            // Look gives one "path: text" line per active element. Appending ": " keeps a path
            // from matching a longer path that starts with it, and the first match wins.
            string line = play.Look().Split('\n').FirstOrDefault(l => l.StartsWith(path + ": "));
            // Drops the path and the two separator characters, and also a trailing carriage
            // return. For example, "UI/EnergieBtn/Text: ENERGY 19/20" gives "ENERGY 19/20".
            return line == null ? null : line.Substring(path.Length + 2).TrimEnd('\r');
        }

        static Vector2 Pos(string path)
        {
            // The tests treat an anchoredPosition of (0,0) as an open popup. For a closed one they
            // only assert that it differs from (0,0).
            return GameObject.Find(path).GetComponent<RectTransform>().anchoredPosition;
        }

        static int Spends(Play play)
        {
            // Counts the recorded actions named histoire_spendenergie, which is how the tests see
            // whether a tap spent energy.
            lock (play.Server.Players)
                return play.Server.Actions.Count(a => a == "histoire_spendenergie");
        }

        // A tap once the text is typed.
        static string Next(Play play)
        {
            // At twenty characters a second, three seconds types up to 60 characters, so this
            // click advances the story instead of completing the text. The 0.1 s after it lets the
            // step land.
            return play.Do("wait 3", "click Story ClickOnPnjTexte", "wait 0.1");
        }

        static string Start(Play play)
        {
            // Waits one second, then dismisses the opening dialog with OK. Tests call it after
            // each start before they touch the story.
            return play.Do("wait 1", "answer OK");
        }

        // ---- one test a job ----

        [Fact]
        public void TheFirstTapFinishesTheTextTheSecondSpendsEnergyAndSavesTheInfluence()
        {
            // The firstname token is set when the player is placed, so row 1_1_3 is rendered with
            // Ann.
            using (var play = new Play(At(1, 1, 3, (s, p) => p.Tokens["firstname"] = "Ann"))) {
                Start(play);
                const string full = "Nice to meet you, Ann! Where shall we go?";
                // Just after start, the text is only partly typed: it is a prefix of full but not
                // all of it.
                Assert.StartsWith(Shown(play, Texte), full);
                Assert.NotEqual(full, Shown(play, Texte));
                // The first tap only completes the typing. Nothing is spent and energy stays at
                // 20.
                play.Do("click Story ClickOnPnjTexte");
                Assert.Equal(full, Shown(play, Texte));
                Assert.Equal(0, Spends(play));
                Assert.Equal(20, Me(play).Energie);

                // The second tap spends one energy (20 becomes 19), moves to phrase 4, shows the
                // choices and saves influence 2 for chapter 1.
                play.Do("click Story ClickOnPnjTexte", "wait 0.1");
                Assert.Equal(19, Me(play).Energie);
                Assert.Equal(4, Me(play).Phrase);
                Assert.Equal("ENERGY 19/20", Shown(play, "UI/EnergieBtn/Text"));
                Assert.Equal("A) To the library.", Shown(play, "UI/Interface/PnjChoix/PnjTexteChoix1/Text"));
                Assert.Equal(2, MyPlayerPrefs.GetInt("influence_Otome-histoire1_chapitre_1", 0));
            }
        }

        [Fact]
        public void EachChoiceLeadsToItsOwnScreen()
        {
            using (var play = new Play(At(1, 1, 4))) {
                Start(play);
                Assert.Equal("A) To the library.", Shown(play, "UI/Interface/PnjChoix/PnjTexteChoix1/Text"));
                Assert.Equal("B) To the park.", Shown(play, "UI/Interface/PnjChoix/PnjTexteChoix2/Text"));
                Assert.Null(Shown(play, Texte));
                // ClickOnChoix counts from zero. Index 1 is choice B, which leads to phrase 7 with
                // influence -1. Index 0 leads to phrase 6 with influence 1.
                play.Do("click Story ClickOnChoix 1", "wait 3");
                Assert.Equal("Alex hands you an old photo, then leaves.", Shown(play, Texte));
                Assert.Equal((7, -1), (Me(play).Phrase, Me(play).Influence));

                // Goes back to the choice row and restarts, to try the other branch on the same
                // Play.
                Move(play, 1, 1, 4);
                play.Start();
                Start(play);
                play.Do("click Story ClickOnChoix 0", "wait 3");
                Assert.Equal("A thunderclap shakes the windows!", Shown(play, Texte));
                Assert.Equal((6, 1), (Me(play).Phrase, Me(play).Influence));
            }
        }

        [Fact]
        public void ATypedNameIsSavedAndReplacesItsTokenAsDoesAReplysToken()
        {
            using (var play = new Play(At(1, 1, 2))) {
                Start(play);
                // The input field starts empty.
                Assert.Equal("", Shown(play, "UI/Interface/PnjInput/InputField"));
                // The name is typed and submitted, and the wait lets phrase 3 type out with the
                // name in place.
                play.Do("type UI/Interface/PnjInput/InputField Ann", "click Story SubmitInputPnjTexte", "wait 3");
                Assert.Equal("Nice to meet you, Ann! Where shall we go?", Shown(play, Texte));
                Assert.Equal("Ann", MyPlayerPrefs.GetString("firstname", ""));
                Assert.Equal("Ann", Me(play).Tokens["firstname"]);
                Assert.Equal(3, Me(play).Phrase);

                // The server's token changes to Zoe while Ann is still saved locally. After the
                // restart the text shows Zoe, so the value sent with the reply wins.
                lock (play.Server.Players)
                    Me(play).Tokens["firstname"] = "Zoe";
                play.Start();
                Start(play);
                play.Do("wait 2");
                Assert.Equal("Nice to meet you, Zoe! Where shall we go?", Shown(play, Texte));
            }
        }

        [Fact]
        public void ACutsceneJumpsToItsTapPhraseWhenEveryTapIsHitElseGoesOn()
        {
            using (var play = new Play(At(1, 2, 1))) {
                Start(play);
                // During the cutscene, both the menu button and the viral text are hidden.
                Next(play);
                Assert.Null(Shown(play, "UI/MenuBtn/Text"));
                Assert.Null(Shown(play, "UI/Interface/PnjViral/Text"));
                // After 1.1 s the tap button shows 3, and one tap hides it.
                play.Do("wait 1.1");
                Assert.Equal("3", Shown(play, "UI/QTEBtn/Text"));
                play.Do("click Story TapOnQTE");
                Assert.Null(Shown(play, "UI/QTEBtn/Text"));
                // With every tap hit, the end of the cutscene jumps to phrase 4 and the menu
                // returns.
                play.Do("wait 8");
                Assert.Equal("You caught a golden key!", Shown(play, Texte));
                Assert.Equal("Menu", Shown(play, "UI/MenuBtn/Text"));
                Assert.Equal(4, Me(play).Phrase);

                // The rerun makes no tap, so the cutscene goes on to phrase 3 instead.
                Move(play, 1, 2, 1);
                play.Start();
                Start(play);
                Next(play);
                play.Do("wait 9");
                Assert.Equal("It falls into the pond. Too late.", Shown(play, Texte));
                Assert.Equal(3, Me(play).Phrase);
            }
        }

        [Fact]
        public void AChapterEndShowsTheNewChapterAndTheStoryEndSpendsNothing()
        {
            using (var play = new Play(At(1, 2, 7))) {
                Start(play);
                Next(play);
                // 2.1 s after the tap at 1_2_7, the chapter 2 popup shows, the chapter 1
                // achievement reads 100 and the saved chapter is 2.
                play.Do("wait 2.1");
                Assert.Equal("Chapter 2", Shown(play, "UI/PopupNewChapitre/Text"));
                Assert.Equal(100.0, GooglePlayGames.PlayGamesPlatform.Instance.Achievements["YOUR_ACHIEVEMENT_ID_CHAPTER_1"]);
                Assert.Equal(2, MyPlayerPrefs.GetInt("chapitre", 0));
                play.Do("click Story HideNewChapitre");
                Assert.Null(Shown(play, "UI/PopupNewChapitre/Text"));

                // Three taps and a scene fade bring the player to 2_3_1, the last row with text.
                Next(play);
                Next(play);
                play.Do("wait 2");                                      // the fade to the next scene
                Next(play);
                play.Do("wait 3");
                Assert.Equal((2, 3, 1), (Me(play).Chapitre, Me(play).Scene, Me(play).Phrase));
                Assert.Equal("To be continued...", Shown(play, Texte));
                // Snapshot of spends and energy. The rerun below must leave both unchanged when it
                // reaches the end dialog.
                int spends = Spends(play), energy = Me(play).Energie;
                Assert.Contains("[dialog] Information: You're at the end of the story so far.", Next(play));
                play.Do("answer OK");

                Move(play, 1, 2, 7);
                // With ChapitreMax at 1, the end of chapter 1 counts as the end of the story. The
                // tap at 1_2_7 shows the end dialog, spends nothing and opens no chapter popup.
                play.Server.Story.ChapitreMax = 1;
                play.Start();
                Start(play);
                Assert.Contains("[dialog] Information: You're at the end of the story so far.", Next(play));
                Assert.Equal((spends, energy), (Spends(play), Me(play).Energie));
                Assert.Null(Shown(play, "UI/PopupNewChapitre/Text"));
            }
        }

        [Fact]
        public void AnImageGainShowsItsPopupAndUnlocksTheImageAsAReplysImageDoes()
        {
            using (var play = new Play(At(1, 1, 6))) {
                Start(play);
                Next(play);
                // The gain image fills over time: below half right after the tap, and full 2.5 s
                // later, when the popup sits at (0,0).
                Image image = GameObject.Find("UI/GainImagePopup/Image").GetComponent<Image>();
                Assert.Equal("gain1", image.sprite.name);
                Assert.True(image.fillAmount < 0.5f);
                play.Do("wait 2.5");
                Assert.Equal(new Vector2(0f, 0f), Pos("UI/GainImagePopup"));
                Assert.Equal(1f, image.fillAmount);
                // The gain is recorded both on the server player and in the local prefs.
                Assert.Equal(new List<string> { "gain1" }, Me(play).Images);
                Assert.Equal(1, MyPlayerPrefs.GetInt("imagegain_gain1", 0));

                // From now on ts_nrj replies carry the current time and a comma-separated list of
                // two images. Within the 10 s wait, both reach the client: one goes to prefs and
                // one to the gains table.
                play.Server.Override = (action, q) => action == "ts_nrj"
                    ? new Dictionary<string, string> { ["time"] = play.Server.UnixNow.ToString(), ["image"] = "gain2,gain3" } : null;
                play.Do("wait 10");
                Assert.Equal(1, MyPlayerPrefs.GetInt("imagegain_gain2", 0));
                Assert.Equal(1, HistoireGoogleFU.GetInstance().hashImagesGains["gain3"]);
            }
        }

        [Fact]
        public void WithoutEnergyTheDialogOpensTheEarlyBirdOfferWhileItRunsElseTheBank()
        {
            // With the server's MaxNrj at 0, the first tap gets the energy dialog and the phrase
            // stays at 1.
            using (var play = new Play(At(1, 1, 1, (s, p) => s.MaxNrj = 0))) {
                Start(play);
                Assert.Contains("[dialog] Information: You don't have enough energy", Next(play));
                Assert.Equal(1, Me(play).Phrase);
                play.Do("answer OK", "wait 1");
                // With no promotion running, OK opens the bank popup and leaves the early bird
                // popup closed.
                Assert.Equal(new Vector2(0f, 0f), Pos("UI/PanelBankPopup"));
                Assert.NotEqual(new Vector2(0f, 0f), Pos("UI/PanelEarlyBirdPopup"));

                // A PromoEnd one hour after the server's current time makes OK open the early bird
                // offer instead.
                lock (play.Server.Players)
                    Me(play).PromoEnd = play.Server.UnixNow + 3600;
                play.Start();
                Start(play);
                Assert.Contains("[dialog] Information: You don't have enough energy", Next(play));
                play.Do("answer OK", "wait 1");
                Assert.Equal(new Vector2(0f, 0f), Pos("UI/PanelEarlyBirdPopup"));
                Assert.NotEqual(new Vector2(0f, 0f), Pos("UI/PanelBankPopup"));
            }
        }

        [Fact]
        public void TheViralAndTimeScreensShowTheirTextTheCountdownAndTheReferrals()
        {
            // NbFilleuls 2 is what the "2/7 Referrals" label on the time screen shows later.
            using (var play = new Play(At(1, 2, 1, (s, p) => p.NbFilleuls = 2))) {
                Start(play);
                Assert.Equal("Enjoying the story? Share it with your friends!", Shown(play, "UI/Interface/PnjViral/Text"));
                Assert.Null(Shown(play, "UI/Interface/PnjName/Text"));
                Assert.Null(Shown(play, Texte));

                // A new process: the server time is not known yet.
                typeof(GetTimeStamp).GetField("lastServerTime", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
                Move(play, 1, 2, 7);
                play.Start();
                Start(play);
                Assert.Equal("Chapter 2 is on its way. Come back soon!", Shown(play, "UI/Interface/PnjTime/Text"));
                Assert.Equal("2/7 Referrals", Shown(play, "UI/Interface/PnjTime/InviteBtn/Text"));
                // The countdown text starts with 19:59:5 and, after the 12 s wait, with 19:59:4,
                // so it ticks down as time passes.
                Assert.StartsWith("19:59:5", Shown(play, "UI/Interface/PnjTime/WaitBtn/Text"));
                play.Do("wait 12");
                Assert.StartsWith("19:59:4", Shown(play, "UI/Interface/PnjTime/WaitBtn/Text"));
            }
        }

        [Fact]
        public void ARowZoomsMovesAndShakesTheCameraVibratesAndFadesAndMovesItsLayers()
        {
            using (var play = new Play(At(1, 1, 4))) {
                Start(play);
                Camera cam = Camera.main;
                float size = cam.orthographicSize;
                // Choice A plays a row that, in the same step, vibrates, plays thunder, sets the
                // shake to 1 and zooms to 0.9 of the original size.
                string shown = play.Do("click Story ClickOnChoix 0");
                Assert.Contains("[vibrate]", shown);
                Assert.Contains("[sound] thunder", shown);
                Assert.Equal(1f, cam.GetComponent<CameraShake>().shake);
                Assert.Equal(size * 0.9f, cam.orthographicSize, 3);
                // The rain foreground starts transparent. By 2.1 s it is fully opaque, the zoom
                // has settled at 4 and the camera sits at x 1.
                SpriteRenderer rain = GameObject.Find("Foregrounds/rain(Clone)").GetComponent<SpriteRenderer>();
                Assert.Equal(0f, rain.color.a);
                play.Do("wait 2.1");
                Assert.Equal(4f, cam.orthographicSize, 3);
                Assert.Equal(new Vector3(1f, 0f, 0f), cam.transform.position);
                Assert.Equal(1f, rain.color.a);

                // The next row moves the alex layer from x 0 to 16 and zooms out to 5 within 1.1
                // s.
                Transform alex = GameObject.Find("Characters/alex(Clone)").transform;
                Assert.Equal(0f, alex.position.x);
                Next(play);
                play.Do("wait 1.1");
                Assert.Equal(16f, alex.position.x);
                Assert.Equal(5f, cam.orthographicSize, 3);

                // Turning vibration off in the menu keeps the thunder sound but drops the vibrate
                // when row 1_1_6 plays after the restart.
                play.Do("click UI/Menu/VibrationBtn ToggleVibration");
                Move(play, 1, 1, 6);
                play.Start();
                shown = Start(play);
                Assert.Contains("[sound] thunder", shown);
                Assert.DoesNotContain("[vibrate]", shown);
            }
        }

        [Fact]
        public void TheBackKeyClosesThePopupOpenedLastThenAsksToQuit()
        {
            using (var play = new Play(At(1, 1, 6))) {
                Start(play);
                Next(play);
                // The album opens over the gain popup. Each back key closes the most recent popup
                // first, and the album goes before the gain popup.
                play.Do("click UI/Album PlayForward", "wait 1");
                Assert.Equal(new Vector2(0f, 0f), Pos("UI/Album"));
                play.Do("back", "wait 1");
                Assert.NotEqual(new Vector2(0f, 0f), Pos("UI/Album"));
                Assert.Equal(new Vector2(0f, 0f), Pos("UI/GainImagePopup"));
                play.Do("back", "wait 1");
                Assert.NotEqual(new Vector2(0f, 0f), Pos("UI/GainImagePopup"));
                // With no popup left, back asks to quit. Nothing quits until the answer is yes.
                Assert.Contains("[dialog] Information: Do you want to close the game? [yes] [No]", play.Do("back"));
                Assert.False(Runtime.QuitRequested);
                play.Do("answer yes");
                Assert.True(Runtime.QuitRequested);
            }
        }

        [Fact]
        public void AutoplayAnswersAChoiceWithTheFirstByItself()
        {
            // Scene.Autoplay is static, so the finally resets it for the tests that follow, even
            // when an assertion fails.
            Scene.Autoplay = true;
            try {
                using (var play = new Play(At(1, 1, 4))) {
                    // Within 1.5 s and with no click, autoplay takes the first choice, which gives
                    // phrase 6 and influence 2. The menu button stays hidden.
                    play.Do("wait 1.5");
                    Assert.Null(Shown(play, "UI/MenuBtn/Text"));
                    Assert.Equal((6, 2), (Me(play).Phrase, Me(play).Influence));
                }
            } finally {
                Scene.Autoplay = false;
            }
        }

        // ---- the rules they rest on ----

        [Fact]
        public void TheTypewriterShowsTwentyCharactersASecondAndATextlessRowCountsAsTyped()
        {
            // Removing the text of row 1_2_3 leaves nothing to type, so a single tap spends and
            // moves straight to phrase 5.
            using (var play = new Play(At(1, 2, 3, (s, p) => s.Story.Rows["1_2_3"].Remove("text")))) {
                Start(play);
                play.Do("click Story ClickOnPnjTexte", "wait 0.1");
                Assert.Equal(5, Me(play).Phrase);
                // The length is measured now and again 0.5 s later. At twenty characters a second
                // about 10 more appear, and the range 9 to 11 allows for frame timing.
                int typed = Shown(play, Texte).Length;
                play.Do("wait 0.5");
                Assert.InRange(Shown(play, Texte).Length - typed, 9, 11);
            }
        }

        [Fact]
        public void ScreenKindsGoViralTimeInputCutsceneThenDialogue()
        {
            // This Play has no At override. It is only used to reach the story component and load
            // rows for chapter 9.
            using (var play = new Play()) {
                play.Do("wait 1");
                HistoireGoogleFU h = HistoireGoogleFU.GetInstance();
                // Snippet i becomes phrase i+1 of chapter 9, scene 1. Viral and time rows keep
                // their kind even with a var. A cutscene row with a var becomes input, and one
                // without stays a cutscene. choix, secret and a row with only text all count as
                // dialogue.
                string[] rows = { "\"type\":\"viral\",\"var\":\"x\"", "\"type\":\"time\",\"var\":\"x\"", "\"type\":\"cutscene,3\",\"var\":\"x\"",
                    "\"type\":\"cutscene,3\"", "\"type\":\"choix\"", "\"type\":\"secret,6,0,>=,2\"", "\"text\":\"plain\"" };
                // Wraps the rows in an HistoireDB array, with chapitre, scene and phrase given as
                // strings.
                h.H.LoadJSON("{\"HistoireDB\":[" + string.Join(",", rows.Select((r, i) => "{\"chapitre\":\"9\",\"scene\":\"1\",\"phrase\":\"" + (i + 1) + "\"," + r + "}")) + "]}");
                Assert.Equal(new[] { "viral", "time", "input", "cutscene", "dialogue", "dialogue", "dialogue" },
                    Enumerable.Range(1, rows.Length).Select(i => h.EcranType(9, 1, i)));
            }
        }

        [Fact]
        public void TokensReplaceTheRowsVarAndReplyValuesAndATypedValueLosesItsDollars()
        {
            // The input row's var becomes $pet. Row 1_1_3 uses $pet, $firstname and $name, and
            // only name gets a server token here.
            using (var play = new Play(At(1, 1, 2, (s, p) => {
                s.Story.Rows["1_1_2"]["var"] = "$pet";
                s.Story.Rows["1_1_3"]["text"] = "Hello $pet, $firstname$name! $other";
                p.Tokens["name"] = "Lee";
            }))) {
                Start(play);
                // The typed R$ex is saved and shown as Rex, so dollars in a typed value are
                // dropped.
                play.Do("type UI/Interface/PnjInput/InputField   R$ex", "click Story SubmitInputPnjTexte", "wait 3");
                // $pet and $firstname$name come out as Rex and Lee, while $other is left as
                // written.
                Assert.Equal("Hello Rex, Lee! $other", Shown(play, Texte));
                Assert.Equal("Rex", MyPlayerPrefs.GetString("pet", ""));
                Assert.Equal("Rex", Me(play).Tokens["pet"]);
                // Empty input gives an empty string, and null gives null.
                Assert.Equal("", HistoireGoogleFU.GetInstance().ReplaceTokensInString(""));
                Assert.Null(HistoireGoogleFU.GetInstance().ReplaceTokensInString(null));
            }
        }

        [Fact]
        public void InfluenceIsKeptPerChapterPostedForTheCurrentOneAndSummedUpToIt()
        {
            using (var play = new Play(At(1, 1, 3))) {
                // Prefs for chapters 0, 1 and 2 are seeded to show which chapters the local sum
                // includes.
                MyPlayerPrefs.SetInt("influence_Otome-histoire1_chapitre_0", 5);
                MyPlayerPrefs.SetInt("influence_Otome-histoire1_chapitre_1", 1);
                MyPlayerPrefs.SetInt("influence_Otome-histoire1_chapitre_2", 100);
                Start(play);
                var posted = new List<string>();
                play.Server.Override = (a, q) => { if (a == "histoire_spendenergie") posted.Add(q["influence"]); return null; };
                Next(play);
                HistoireGoogleFU h = HistoireGoogleFU.GetInstance();
                // Reaching the choice adds its row A's influence (2), whatever is picked next.
                Assert.Equal(3, MyPlayerPrefs.GetInt("influence_Otome-histoire1_chapitre_1", 0));
                // GetInfluence_local sums up to the current chapter: 5 for chapter 0 plus 3 for
                // chapter 1 gives 8, and chapter 2's 100 is left out.
                Assert.Equal(8, h.GetInfluence_local());
                play.Do("click Story ClickOnChoix 1", "wait 0.1");
                // Two spends are posted. The first carries 1, the chapter 1 value before the
                // choice row added 2. The second carries 3.
                Assert.Equal(new List<string> { "1", "3" }, posted);
                Assert.Equal(3, MyPlayerPrefs.GetInt("influence_Otome-histoire1_chapitre_1", 0));
                // Picking B leaves the saved 3 alone, while GetInfluence reports -1, the influence
                // choice B gave in the choice test above.
                Assert.Equal(-1, h.GetInfluence());
            }
        }

        [Fact]
        public void ATapCountsOnlyInsideItsWindowCountedFromItsOwnCutscenesStart()
        {
            using (var play = new Play(At(1, 2, 1, (s, p) => {
                // Row 1_2_4 becomes a cutscene whose qte lists two windows, with third fields 1
                // and 2 and fourth fields 3 (read as delay and duration by the QTE parse below),
                // then 6.
                s.Story.Rows["1_2_4"]["type"] = "cutscene,6";
                s.Story.Rows["1_2_4"]["qte"] = "0,0,1,3|0,0,2,3|6";         // two windows that overlap
            }))) {
                Start(play);
                Next(play);
                // The tap at 0.4 s comes before any window opens. The button is not shown and the
                // tap does not count.
                play.Do("wait 0.4", "click Story TapOnQTE");
                Assert.Null(Shown(play, "UI/QTEBtn/Text"));
                // At 1.1 s, the window of the first cutscene is open and its button shows 3.
                play.Do("wait 0.7");
                Assert.Equal("3", Shown(play, "UI/QTEBtn/Text"));
                // Hitting that window and letting the cutscene end jumps to phrase 4. Row 1_2_4's
                // cutscene then runs on its own clock, and its button shows 3 after the wait.
                play.Do("click Story TapOnQTE", "wait 6");
                Assert.Equal(4, Me(play).Phrase);
                Assert.Equal("3", Shown(play, "UI/QTEBtn/Text"));
                // After a tap in the first window of 1_2_4, the button is back 1.2 s later for the
                // overlapping second window.
                play.Do("click Story TapOnQTE", "wait 1.2");
                Assert.Equal("3", Shown(play, "UI/QTEBtn/Text"));             // the second window, the first one tapped
                play.Do("click Story TapOnQTE", "wait 6");
                // Both windows are hit, so this cutscene jumps to its tap phrase, 6.
                Assert.Equal(6, Me(play).Phrase);
            }
            // The current culture is saved and restored in finally, so later tests keep their
            // decimal format.
            CultureInfo phone = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("fr-FR");          // a phone whose decimals take a comma
            try {
                // With the culture's decimal comma, "1.5" and "2.5" still parse as 1.5 and 2.5.
                Assert.Equal((1.5f, 2.5f), (new QTE("0,0,1.5,2.5")._DELAY, new QTE("0,0,1.5,2.5")._DURATION));
            } finally {
                CultureInfo.CurrentCulture = phone;
            }
        }

        [Fact]
        public void ASpendTheServerRefusesAlertsThenReloadsOnTheServersScreen()
        {
            using (var play = new Play(At(1, 1, 1))) {
                Start(play);
                // The server player is moved to 1_1_6 while the client still shows 1_1_1, so the
                // next tap's spend is refused and the client shows the connection alert.
                Move(play, 1, 1, 6);
                Assert.Contains("[dialog] Information: You need to have an internet connection to continue.", Next(play));
                // After OK, the client reloads onto the server's row 1_1_6. Energy stays at 20
                // because nothing was spent.
                play.Do("answer OK", "wait 3");
                Assert.Equal("A thunderclap shakes the windows!", Shown(play, Texte));
                Assert.Equal(20, Me(play).Energie);
            }
        }
    }
}
