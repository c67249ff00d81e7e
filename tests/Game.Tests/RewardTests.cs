// Reward jobs: mini-game, prize wheel, video every X hours, daily video, viral actions, the ad wrappers;
// then the rules they rest on (Chrono, the mini-game's turns, the wheel's wait, the viral codes).
using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Every test builds its own game through NewUser, reads what the server received through Sent,
    /// and changes the server's Player record under a lock on Server.Players. xUnit makes a new
    /// instance for each test, so the now and sent fields start fresh every time.
    /// </summary>
    public class RewardTests
    {
        // The server's clock (moved by the tests) and the last fields each action received.
        DateTime now = DateTime.UtcNow;
        /// <summary>
        /// This is keyed by action name and holds only the fields of the latest call to that
        /// action, because each call replaces the entry. Sent reads it under the Server.Players
        /// lock.
        /// </summary>
        readonly Dictionary<string, Dictionary<string, string>> sent = new Dictionary<string, Dictionary<string, string>>();

        // A new user who has already seen today's daily video, so its offer does not cut into the job.
        Play NewUser(Action<Server> setup = null, Func<string, Dictionary<string, string>> reply = null, bool dailyVideo = false)
        {
            // The setup lambda runs inside Play's constructor before Server.Start. The clock and
            // the override are therefore in place before the game first reaches the server. Any
            // extra setup the caller passes runs after them, so it can change WheelDelay,
            // VideoInterval or VideosPerDay.
            var play = new Play(s => {
                s.Now = () => now;
                // Each action's fields are recorded first. The lambda then returns null for every
                // action when no reply function is given, and for any action the reply maps to
                // null.
                s.Override = (a, q) => { sent[a] = q; return reply == null ? null : reply(a); };
                if (setup != null)
                    setup(s);
            });
            try {
                // The wait lets the first start register its player, since Me uses Single and
                // would throw on none. The day is then marked as seen using the server clock's
                // date. The game is started again on the same data so the fresh start finds the
                // mark.
                if (!dailyVideo) {
                    play.Do("wait 1");
                    lock (play.Server.Players) Me(play).VideoDuJourDay = now.Date;
                    play.Start();
                }
                // This extra step lets the start finish its first exchanges with the server before
                // the test reads the screen.
                play.Do("wait 1");
                return play;
            } catch {
                // If building the user fails, the game is still disposed before the exception goes
                // on. Dispose resets Runtime, closes the server, sends Device.Out back to the
                // console and deletes the temporary data folder.
                play.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Single throws if the server holds no player or more than one. Every test here relies on
        /// exactly one user.
        /// </summary>
        static Player Me(Play play) { return play.Server.Players.Values.Single(); }

        /// <summary>
        /// This returns null when the action was never called. Indexing a missing key in the
        /// recorded fields throws KeyNotFoundException.
        /// </summary>
        string Sent(Play play, string action, string key)
        {
            lock (play.Server.Players) return sent.ContainsKey(action) ? sent[action][key] : null;
        }

        /// <summary>
        /// The text comes from the translations the game loaded, English by default. Expected
        /// strings therefore follow the started language and are not hard-coded.
        /// </summary>
        static string T(string key) { return i18n.GetInstance().getTranslation(key); }

        /// <summary>
        /// Panels are told apart by their anchored position: the tests expect zero when a panel is
        /// open and (0, -3000) when it is closed.
        /// </summary>
        static Vector2 At(string path) { return GameObject.Find(path).GetComponent<RectTransform>().anchoredPosition; }

        /// <summary>
        /// The panel is looked up fresh on every read, so after Start the property reaches the
        /// rebuilt scene's component.
        /// </summary>
        static MiniGame Mini { get { return GameObject.Find("UI/MiniGame").GetComponent<MiniGame>(); } }

        /// <summary>
        /// The wheel tests check these mute flags on the five wheel sounds, both while the wheel is
        /// open and after it is closed.
        /// </summary>
        static bool Muted(string sound) { return GameObject.Find("Sounds/" + sound).GetComponent<AudioSource>().mute; }

        static int Bonus(Play play) { lock (play.Server.Players) return Me(play).EnergieBonus; }

        // ---- the jobs ----

        [Fact]
        public void MiniGameTurnPickTakeAndVideoSaveTheWinnings()
        {
            // The badge shows 1 before the game is played. The step's dialog offers 20, but after
            // taking and the video the game shows 50, the server gets nrj_win 50 and turnNumber 5,
            // and the bonus becomes 50.
            using (var play = NewUser()) {
                Assert.Contains("UI/Menu/MiniGameBtn/Pastille/Text: 1", play.Look());
                play.Do("click UI/MiniGame LaunchGame", "wait 1");
                Assert.Equal(Vector2.zero, At("UI/MiniGame"));
                Assert.DoesNotContain("UI/Interface/PnjTexte", play.Look());   // the story hides behind
                // The card positions are recorded before the turn, so the check after the shuffle
                // can prove that each card came back to its own starting place.
                Vector3[] dealt = Enumerable.Range(0, 5).Select(i => GameObject.Find("UI/MiniGame/Cards/Card" + i).transform.position).ToArray();
                play.Do("click UI/MiniGame Turn", "wait 3");
                Assert.Contains("UI/MiniGame/Expli: " + T("MINIGAME_SHUFFLE"), play.Look());
                play.Do("wait 2");
                Assert.Contains("UI/MiniGame/Expli: " + T("MINIGAME_CHOOSE"), play.Look());
                for (int i = 0; i < 5; i++) {     // faded out and in, gathered and dealt back: every tween ran to its end
                    GameObject card = GameObject.Find("UI/MiniGame/Cards/Card" + i);
                    Assert.Equal(1f, card.GetComponent<Image>().color.a);
                    Assert.Equal(dealt[i], card.transform.position);
                }
                // Do returns only the output written during its own commands, so these checks
                // cannot match text from earlier steps.
                string shown = play.Do("click UI/MiniGame Choose 0", "wait 1");
                // A dialog prints its message followed by each button label in square brackets, in
                // order.
                Assert.Contains(T("MINIGAME_STEP_WIN").Replace("$x", "20") + " [" + T("MINIGAME_PRENDRE") + "] [" + T("MINIGAME_GAGNER_PLUS") + "]", shown);
                shown = play.Do("answer " + T("MINIGAME_PRENDRE"), "wait 1");
                Assert.Contains(T("VIDEO_APRES_MINIJEU"), shown);
                Assert.Equal(new Vector2(0f, -3000f), At("UI/MiniGame"));
                Assert.Contains("UI/Interface/PnjTexte", play.Look());
                shown = play.Do("answer " + T("OUI"), "wait 1");
                Assert.Contains("[ad] rewarded video DefaultRewardedVideo", shown);
                Assert.Contains(T("MINIGAME_GAIN_X").Replace("$x", "50"), shown);
                Assert.Equal("5", Sent(play, "saveMiniGame", "turnNumber"));
                Assert.Equal("50", Sent(play, "saveMiniGame", "nrj_win"));
                Assert.Equal(50, Bonus(play));
                string screen = play.Look();
                Assert.DoesNotContain("Pastille/Text", screen);
                Assert.Contains("UI/EnergieBtn/TextEnergieBonus:  +50", screen);

                // The same day's second launch is refused with an error, and the panel stays
                // parked off screen.
                shown = play.Do("answer OK", "click UI/MiniGame LaunchGame", "wait 1");
                Assert.Contains(T("ERROR_MINIGAME_DEJA_JOUE"), shown);
                Assert.Equal(new Vector2(0f, -3000f), At("UI/MiniGame"));
            }
        }

        [Fact]
        public void WheelWaitsThenSpinsAfterAVideoAndPaysTheRound()
        {
            // The round's id is 7, its gain is 60, and it is ready at the current server time, so
            // opening the wheel shows no wait.
            using (var play = NewUser()) {
                lock (play.Server.Players) {                               // the round waiting for this user
                    Me(play).WheelPartie = 7;
                    Me(play).WheelGain = 60;
                    Me(play).WheelReadyAt = now;
                }
                play.Do("click UI/Wheel Open", "wait 1");
                Assert.Equal(Vector2.zero, At("UI/Wheel"));
                // Opening the wheel mutes all five sounds. Closing it unmutes them again, as
                // checked at the end of the test.
                Assert.True(Muted("Sound1") && Muted("Sound1b") && Muted("Sound2") && Muted("Sound3") && Muted("Sound4"));
                // Launching plays a rewarded video first. After 3 steps the launched button has
                // replaced the launch button, but wheel_play has not been sent yet.
                string shown = play.Do("click UI/Wheel Launch", "wait 3");
                Assert.Contains("[ad] rewarded video YOUR_PLACEMENT_CODE", shown);
                string screen = play.Look();
                Assert.Contains("UI/Wheel/LaunchedBtn", screen);
                Assert.DoesNotContain("UI/Wheel/LaunchBtn", screen);
                Assert.DoesNotContain("wheel_play", play.Server.Actions);
                // The spin ends within 4 more steps. Only then does the server get wheel_play with
                // the round's id, 7, and credit 60.
                shown = play.Do("wait 4");                                  // the punch ends on 60's angle
                // xUnit's precision overload rounds both angles to one decimal place before it
                // compares them.
                Assert.Equal(GameObject.Find("UI/Wheel").GetComponent<Wheel>().Arrival, GameObject.Find("UI/Wheel/Roue").transform.rotation.eulerAngles.z, 1);
                Assert.Equal("7", Sent(play, "wheel_play", "partieid"));
                Assert.Contains(T("VOUS_AVEZ_GAGNE_X_ENERGIE").Replace("{X}", "60"), shown);
                Assert.Equal(60, Bonus(play));

                // After OK a new round is loaded. Its chrono prefix 00:5 matches any wait between
                // 00:50 and 00:59.
                play.Do("answer OK", "wait 1");                          // the next round, with its wait
                screen = play.Look();
                Assert.Contains("UI/Wheel/Chrono: 00:5", screen);
                Assert.Contains("UI/Wheel/LaunchBtn", screen);
                Assert.True(Muted("Sound1"));
                play.Do("click UI/Wheel Close", "wait 1");
                Assert.Equal(new Vector2(0f, -3000f), At("UI/Wheel"));
                Assert.False(Muted("Sound1") || Muted("Sound1b") || Muted("Sound2") || Muted("Sound3") || Muted("Sound4"));
            }
        }

        [Fact]
        public void VideoEveryXHoursCountsDownTurnsRedAndPaysAVideo()
        {
            // A red button means a video can be played now. After the video it turns white while
            // its chrono runs.
            using (var play = NewUser()) {
                GameObject button = GameObject.Find("UI/Menu/VideoBtn");
                Assert.Equal(new Color(1f, 0f, 0f), button.GetComponent<Image>().color);   // no wait for a new user
                string shown = play.Do("click UI/Menu/VideoBtn PlayVideo", "wait 1");
                Assert.Contains("[ad] rewarded video YOUR_PLACEMENT_CODE", shown);
                Assert.Contains(T("VIDEO_VUE"), shown);
                // Taking the last action that starts with "video" tells this reward apart from
                // videodujour.
                Assert.Equal("videoEveryXHours", play.Server.Actions.Last(a => a.StartsWith("video")));
                Assert.Equal(20, Bonus(play));
                // The prefix matches 03:59:50 to 03:59:59, so the wait started just under four
                // hours after one step.
                Assert.Contains("UI/Menu/VideoBtn/Chrono: 03:59:5", play.Look());
                Assert.Equal(new Color(1f, 1f, 1f), button.GetComponent<Image>().color);
                // A tap during the wait shows the not-available message and plays no ad.
                shown = play.Do("answer OK", "click UI/Menu/VideoBtn PlayVideo");
                Assert.Contains(T("VIDEO_PAS_ENCORE_DISPO"), shown);
                Assert.DoesNotContain("[ad]", shown);
            }
        }

        [Fact]
        public void DailyVideoIsOfferedFromTheEnergyLabelAndPaid()
        {
            // With dailyVideo true the day is not marked, so the game makes the offer after it
            // starts.
            using (var play = NewUser(dailyVideo: true)) {
                string offer = T("VIDEO_APRES_MINIJEU") + " [" + T("OUI") + "] [" + T("NON") + "]";
                Assert.Contains(offer, play.Do("answer OK", "wait 10"));    // the energy poll shows the label
                Assert.DoesNotContain("[dialog]", play.Do("answer " + T("NON"), "wait 25"));   // declined: no more
                // Declining does not mark the day, so after a restart the offer comes back within
                // 11 steps.
                play.Start();
                string shown = play.Do("wait 11");
                Assert.Contains(offer, shown);
                shown = play.Do("answer " + T("OUI"), "wait 1");
                Assert.Contains("[ad] rewarded video DefaultRewardedVideo", shown);
                // Accepting sends videodujour, and the server then holds the day as seen, so the
                // restart below makes no offer.
                Assert.Contains("videodujour", play.Server.Actions);
                Assert.Equal(30, Bonus(play));                             // as offered
                play.Start();                                              // seen today: not offered again
                Assert.DoesNotContain(offer, play.Do("wait 25"));
            }
        }

        [Fact]
        public void ViralActionsOpenEachPageOrShareAndCreditIt()
        {
            // The three actions come in server order: follow, share, then download. Each
            // DoFirstAction opens a page or shares, credits the action through viral_credit, and
            // moves on to the next action.
            using (var play = NewUser()) {
                string screen = play.Look();
                Assert.Contains("UI/Viral/Text: " + T("VIRAL_FOLLOW_FB"), screen);
                Assert.Contains("UI/Viral/ActionBtn/Text: Facebook", screen);
                string shown = play.Do("click UI/Viral DoFirstAction", "wait 1");
                Assert.Contains("[url] http://facebook.com", shown);
                Assert.Contains(T("VIRAL_10_ENERGIES"), shown);
                Assert.Equal("follow_fb", Sent(play, "viral_credit", "viralAct"));
                screen = play.Look();
                Assert.Contains("UI/Viral/Text: " + T("VIRAL_TWITTER"), screen);
                Assert.Contains("UI/Viral/ActionBtn/Text: Twitter", screen);
                shown = play.Do("answer OK", "click UI/Viral DoFirstAction", "wait 2");
                Assert.Contains("[share] ", shown);
                Assert.Contains("myImage.png", shown);
                Assert.Contains("UI/Viral/Text: " + T("TELECHARGER_X").Replace("{X}", "Other game"), play.Look());
                shown = play.Do("answer OK", "click UI/Viral DoFirstAction", "wait 1");
                Assert.Contains("[url] http://www.samplegames.example/viral.php?apps=other", shown);
                Assert.DoesNotContain("UI/Viral", play.Look());
                // After the three actions the bonus is 30, and the server's list of remaining
                // viral actions is empty.
                Assert.Equal(30, Bonus(play));
                lock (play.Server.Players) Assert.Empty(Me(play).ViralActions);
            }
        }

        [Fact]
        public void AdWrappersReportVideosRunTheCallbackOrGrantThreeTurns()
        {
            // Each wrapper's PlayVideo runs the callback it is given. Two calls give ran = 2, and
            // the mini-game reward is not saved.
            using (var play = NewUser()) {
                int ran = 0;
                Assert.True(MyIronSource.GetInstance().Available());
                play.Do("click Scripts Test");                              // MyIronSource.Test: an empty callback
                MyIronSource.GetInstance().PlayVideo(() => ran++);
                Assert.True(MyVidCoin.GetInstance().VideoAvailable);
                MyVidCoin.GetInstance().PlayVideo(() => ran++);
                Assert.Equal(2, ran);
                Assert.DoesNotContain("saveMiniGame", play.Server.Actions);
                // These static flags switch the plugins off. Each wrapper's availability follows
                // them at once.
                Supersonic.Available = false;
                VidCoin.Available = false;
                Assert.False(MyIronSource.GetInstance().Available());
                Assert.False(MyVidCoin.GetInstance().VideoAvailable);

                MyUnityAds.GetInstance().Test();                            // Unity Ads are off: nothing shows
                Assert.False(MyUnityAds.GetInstance().Available());
                Assert.DoesNotContain("[ad]", play.Do("wait 1"));

                // This restart starts the game again on the same data. A rewarded video that the
                // plugin reports with no callback set grants a three-turn mini-game: it saves
                // turnNumber 3 and shows a gain of 30.
                play.Start();                                              // a video the SDK rewards with no callback set
                play.Do("wait 1");
                Supersonic.Agent.showRewardedVideo("DefaultRewardedVideo");
                string shown = play.Do("wait 1");
                Assert.Contains(T("MINIGAME_GAIN_X").Replace("$x", "30"), shown);
                Assert.Equal("3", Sent(play, "saveMiniGame", "turnNumber"));
                // Clearing the server's MiniGameDay makes the mini-game count as unplayed today.
                // Without it the second grant below would meet the already-played state.
                lock (play.Server.Players) Me(play).MiniGameDay = null;
                play.Start();
                play.Do("wait 1");
                // This call's second argument is true. The restarted game then credits another 30,
                // so the bonus reaches 60.
                VidCoin.PlayAdForPlacementCode("YOUR_PLACEMENT_CODE", true);
                Assert.Contains(T("MINIGAME_GAIN_X").Replace("$x", "30"), play.Do("wait 1"));
                Assert.Equal(60, Bonus(play));
            }
        }

        // ---- the rules they rest on ----

        [Fact]
        public void ChronoShowsMinutesOrHoursHidesAtItsEndAndTimesEachWaitFromItsGo()
        {
            // 3725 s is 1 h 2 min 5 s. After the video and one step the chrono reads 01:02:0x,
            // which shows hours once the wait passes an hour.
            using (var play = NewUser(s => { s.WheelDelay = TimeSpan.FromSeconds(20); s.VideoInterval = TimeSpan.FromSeconds(3725); })) {
                play.Do("click UI/Menu/VideoBtn PlayVideo", "wait 1", "answer OK");
                Assert.Contains("UI/Menu/VideoBtn/Chrono: 01:02:0", play.Look());
                Chrono wheelChrono = GameObject.Find("UI/Wheel/Chrono").GetComponent<Chrono>();
                // Each round opens, launches, lets the video and spin run for 7 steps, confirms
                // and waits 1. WheelRounds on the server then equals the round number.
                for (int round = 1; round <= 3; round++) {              // each round waits its own 20 s
                    play.Do("click UI/Wheel Open", "wait 1", "click UI/Wheel Launch", "wait 7", "answer OK", "wait 1");
                    lock (play.Server.Players) Assert.Equal(round, Me(play).WheelRounds);
                    Assert.Contains("UI/Wheel/Chrono: 00:1", play.Look());
                    Assert.False(wheelChrono.end);
                    play.Do("wait 20");
                    Assert.True(wheelChrono.end);
                    Assert.DoesNotContain("UI/Wheel/Chrono", play.Look());   // hidden at its end
                    // The server clock is moved by the same 20 s the chrono just ran out, so the
                    // server also treats the wait as over before the next launch.
                    now = now.AddSeconds(20);
                    play.Do("click UI/Wheel Close", "wait 1");
                }
            }
        }

        [Fact]
        public void MiniGameRescuesTheFirstPickCountsTurnsByTwoAndEndsOnABadCard()
        {
            // The first pick always wins. Picking the card that would lose flips that slot to true
            // and moves the losing slot one place on, wrapping at 5.
            using (var play = NewUser()) {
                play.Do("click UI/MiniGame LaunchGame", "wait 1", "click UI/MiniGame Turn", "wait 5");
                int bad = Array.IndexOf(Mini.Slots, false);
                string shown = play.Do("click UI/MiniGame Choose " + bad, "wait 1");   // the first pick always wins
                Assert.Contains(T("MINIGAME_STEP_WIN").Replace("$x", "20"), shown);
                Assert.True(Mini.Slots[bad]);
                // For example, if bad is 4, slot 4 becomes true and the losing card moves to (4 +
                // 1) % 5 = 0.
                int moved = (bad + 1) % 5;
                Assert.False(Mini.Slots[moved]);
                play.Do("answer " + T("MINIGAME_GAGNER_PLUS"));              // TurnRapide: same cards, two more turns
                Assert.Equal(4, Mini.turnNumber);
                Assert.Contains("UI/MiniGame/Expli: " + T("MINIGAME_CHOOSE"), play.Look());
                // A card that is already turned ignores a second pick and shows no dialog.
                Assert.DoesNotContain("[dialog]", play.Do("click UI/MiniGame Choose " + bad, "wait 1"));   // already turned
                shown = play.Do("click UI/MiniGame Choose " + moved, "wait 1");
                Assert.Contains(T("MINIGAME_STEP_LOSE"), shown);
                play.Do("answer OK");
                // A loss resets turnNumber to 0, brings back the start button and saves nothing.
                // The game can therefore be launched again today.
                Assert.Equal(0, Mini.turnNumber);
                Assert.Contains("UI/MiniGame/StartBtn", play.Look());
                Assert.DoesNotContain("saveMiniGame", play.Server.Actions);
                play.Do("click UI/MiniGame Close", "wait 1");
                Assert.Equal(new Vector2(0f, -3000f), At("UI/MiniGame"));
                Assert.Contains("UI/Interface/PnjTexte", play.Look());
                play.Do("click UI/MiniGame LaunchGame", "wait 1");          // not saved: still playable today
                Assert.Equal(Vector2.zero, At("UI/MiniGame"));

                play.Do("click UI/MiniGame Turn", "wait 5", "click UI/MiniGame Turn", "wait 5", "click UI/MiniGame Turn", "wait 5");
                Assert.Equal(4, Mini.turnNumber);                           // capped at the last card
                int good = Array.IndexOf(Mini.Slots, true);
                Assert.Contains(T("MINIGAME_STEP_WIN").Replace("$x", "40"), play.Do("click UI/MiniGame Choose " + good, "wait 1"));

                Supersonic.Available = false;                               // taking: VidCoin's video, else no offer
                // With the other plugin off, the video for taking comes from VidCoin's placement.
                shown = play.Do("answer " + T("MINIGAME_PRENDRE"), "answer " + T("OUI"), "wait 1");
                Assert.Contains("[ad] rewarded video YOUR_PLACEMENT_CODE", shown);
                // The server gets turnNumber 7 and the game shows 70, though the step itself
                // offered 40.
                Assert.Equal("7", Sent(play, "saveMiniGame", "turnNumber"));
                Assert.Contains(T("MINIGAME_GAIN_X").Replace("$x", "70"), shown);   // credited as sent, past 50
                // MiniGameDay is cleared again so a third game can be saved on the same day.
                lock (play.Server.Players) Me(play).MiniGameDay = null;
                VidCoin.Available = false;
                // Card 1 is safe whatever the slots hold, because the first pick of a game always
                // wins.
                play.Do("answer OK", "click UI/MiniGame LaunchGame", "wait 1", "click UI/MiniGame Turn", "wait 5", "click UI/MiniGame Choose 1", "wait 1");
                shown = play.Do("answer " + T("MINIGAME_PRENDRE"), "wait 1");
                Assert.DoesNotContain(T("VIDEO_APRES_MINIJEU"), shown);
                Assert.Contains(T("MINIGAME_GAIN_X").Replace("$x", "20"), shown);

                string pressed = null;                                      // any first label runs the first callback
                play.Do("answer OK");
                // Display takes the first and second callbacks, then the message and the two
                // button labels. Answering with the first label runs the first callback.
                Confirm.GetInstance().Display(() => pressed = "first", () => pressed = "second", "Go on?", "Go", "Stay");
                play.Do("answer Go");
                Assert.Equal("first", pressed);
            }
        }

        [Fact]
        public void WheelRefusesALaunchDuringTheWaitOrWithoutAVideoAndReopensAfterARefusal()
        {
            // The first round runs to the end. An immediate second launch plays no ad and sends no
            // second wheel_play.
            using (var play = NewUser()) {
                play.Do("click UI/Wheel Open", "wait 1", "click UI/Wheel Launch", "wait 7", "answer OK", "wait 1");
                string shown = play.Do("click UI/Wheel Launch", "wait 7");      // 60 s to wait
                Assert.DoesNotContain("[ad]", shown);
                Assert.Equal(1, play.Server.Actions.Count(a => a == "wheel_play"));
                // Only the server clock moves here. Reopening the wheel then reads the wait from
                // the server again, so its chrono shows 00:2x out of the remaining 30 s.
                now = now.AddSeconds(30);
                play.Do("click UI/Wheel Close", "click UI/Wheel Open", "wait 1");  // reopened: 30 s left, counted anew
                Assert.Contains("UI/Wheel/Chrono: 00:2", play.Look());
                Assert.DoesNotContain("[ad]", play.Do("click UI/Wheel Launch", "wait 1"));

                play.Do("wait 30");
                // Switching VidCoin off alone is enough to stop the launch: an alert with OK
                // appears and no ad plays.
                VidCoin.Available = false;
                shown = play.Do("click UI/Wheel Launch", "wait 1");
                Assert.Contains("[dialog] " + T("ALERTE") + ": " + T("MINIROUE_NON_DISPO") + " [OK]", shown);
                Assert.DoesNotContain("[ad]", shown);

                // The game's chrono has run out while the server clock has moved only 30 s of the
                // 60 s wait. The launch then ends in a connection error, and after OK a new round
                // appears with its launch button and a new wait.
                VidCoin.Available = true;                                   // the server refuses: error, then a fresh round
                shown = play.Do("answer OK", "click UI/Wheel Launch", "wait 7");
                Assert.Contains(T("ERROR_CONNEXION_SERVER") + "...", shown);
                play.Do("answer OK", "wait 1");
                string screen = play.Look();
                Assert.Contains("UI/Wheel/LaunchBtn", screen);
                Assert.Contains("UI/Wheel/Chrono: 00:", screen);
            }
        }

        [Fact]
        public void ViralCodesShowTheirLabelsAndUnknownCodesOrNoActionHideThePanel()
        {
            // The reply lambda captures codes, so changing it before each Start changes what
            // viral_get returns. When codes is null, ok is "0" and the list is "x".
            string codes = "follow_yt,follow_insta";
            using (var play = NewUser(reply: a => a == "viral_get" ? new Dictionary<string, string> { { "ok", codes == null ? "0" : "1" }, { "viralActions", codes ?? "x" } } : null)) {
                string screen = play.Look();
                Assert.Contains("UI/Viral/Text: " + T("VIRAL_FOLLOW_YOUTUBE"), screen);
                Assert.Contains("UI/Viral/ActionBtn/Text: Youtube", screen);
                Assert.Contains("[url] https://www.youtube.com/", play.Do("click UI/Viral DoFirstAction"));

                // Each Start fetches the list again, so the panel shows only the first code of the
                // new value.
                codes = "share_fb";
                play.Start();
                play.Do("wait 1");
                Assert.Contains("UI/Viral/Text: " + T("VIRAL_FACEBOOK"), play.Look());
                Assert.Contains("[share] ", play.Do("click UI/Viral DoFirstAction"));
                // Traced through the game, "dlabc|Name" gives the download label with Name, a
                // button labelled Name and a link ending in apps=bc. The credit sends the whole
                // code as it came.
                codes = "dlabc|Name";
                play.Start();
                screen = play.Do("wait 1", "look");
                Assert.Contains("UI/Viral/Text: " + T("TELECHARGER_X").Replace("{X}", "Name"), screen);
                Assert.Contains("UI/Viral/ActionBtn/Text: Name", screen);
                Assert.Contains("[url] http://www.samplegames.example/viral.php?apps=bc", play.Do("click UI/Viral DoFirstAction"));
                Assert.Equal("dlabc|Name", Sent(play, "viral_credit", "viralAct"));

                // None of these shows the panel: an unlisted code, a name after an unknown prefix,
                // a code with two bars, and an ok of "0".
                foreach (string hidden in new[] { "like_page", "xyz|Name", "dl|a|b", null }) {
                    codes = hidden;
                    play.Start();
                    play.Do("wait 1");
                    Assert.DoesNotContain("UI/Viral", play.Look());
                }
            }
        }

        [Fact]
        public void VideoButtonWithoutAVideoSaysSoAndHidesWhenTheDayIsUsedUp()
        {
            // With one video allowed per day, a tap that finds no video neither uses up the day
            // nor calls the server, and the button stays red.
            using (var play = NewUser(s => s.VideosPerDay = 1)) {
                VidCoin.Available = false;                                  // neither VidCoin nor Unity Ads
                string shown = play.Do("click UI/Menu/VideoBtn PlayVideo", "wait 1");
                Assert.Contains(T("VIDEO_AUCUNE_DISPO"), shown);
                Assert.DoesNotContain("[host]", shown);
                Assert.Equal(new Color(1f, 0f, 0f), GameObject.Find("UI/Menu/VideoBtn").GetComponent<Image>().color);   // still unlocked
                Assert.DoesNotContain("videoEveryXHours", play.Server.Actions);

                // The next tap plays the video, which uses up the day's one video, so the button
                // disappears.
                VidCoin.Available = true;                                   // a video now: the next tap plays it
                shown = play.Do("answer OK", "click UI/Menu/VideoBtn PlayVideo", "wait 1");
                Assert.Contains(T("VIDEO_VUE"), shown);
                Assert.DoesNotContain("UI/Menu/VideoBtn", play.Look());
                // After a restart on the same day the button stays hidden, so the server holds the
                // used-up count.
                play.Start();
                play.Do("wait 1");
                Assert.DoesNotContain("UI/Menu/VideoBtn", play.Look());
            }
        }
    }
}
