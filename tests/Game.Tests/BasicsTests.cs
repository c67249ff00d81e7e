// The story table, the translations and the saved preferences, through src/ on the stand-ins.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Checks three pieces of game plumbing, each inside a Play session disposed by its using
    /// block: the story table built from JSON rows, the translation lookup as the language changes,
    /// and preferences written through MyPlayerPrefs that are read back after the session restarts.
    /// </summary>
    public class BasicsTests
    {
        [Fact]
        public void StoryTableKeysRowsByPositionAndKeepsTheFirstOfADuplicate()
        {
            using (new Play()) {
                var db = new HistoireDB();
                // Three rows: the second repeats chapitre 1, scene 2, phrase 3 of the first, and
                // the third gives only a chapitre, so its key fills the missing scene and phrase
                // with 0.
                db.LoadJSON("{\"HistoireDB\":[{\"chapitre\":\"1\",\"scene\":\"2\",\"phrase\":\"3\",\"text\":\"first\",\"next\":\"4\"},"
                    + "{\"chapitre\":\"1\",\"scene\":\"2\",\"phrase\":\"3\",\"text\":\"second\"},{\"chapitre\":\"2\",\"text\":\"bare\",\"sound2volume\":\"\"}]}");
                // Keys follow row order and the duplicate adds none, so three rows give two keys;
                // the first row's text and next survive.
                Assert.Equal(new List<string> { "PHRASE_1_2_3", "PHRASE_2_0_0" }, db.arrKeys);
                Assert.Equal("first", db.GetRow("PHRASE_1_2_3")._TEXT);
                Assert.Equal("4", db.GetRow("PHRASE_1_2_3")._NEXT);
                HistoireDBRow bare = db.GetRow("PHRASE_2_0_0");
                // A row without a type reads back as an empty string, and a missing vibration flag
                // reads as false.
                Assert.Equal(string.Empty, bare._TYPE);
                Assert.Equal((1f, 1f), (bare._SOUND1_VOLUME, bare._SOUND2_VOLUME));   // absent or empty: full
                Assert.False(bare._VIBRATIONTEL);
                Assert.Equal(2, db.nbChapitre);
            }
        }

        [Fact]
        public void TranslationFollowsTheLanguageMarksMissingKeysAndFillsTheUserId()
        {
            using (var play = new Play(lang: "French")) {
                Assert.Equal("Chapitre", i18n.GetInstance().getTranslation("CHAPITRE"));
                // An unknown key comes back as itself with an asterisk appended.
                Assert.Equal("NO_SUCH_KEY*", i18n.GetInstance().getTranslation("NO_SUCH_KEY"));
                // Only the $userid placeholder is replaced, by the short unique id, while $code is
                // left as written.
                Assert.Equal("$code " + UniqueId.GetUniqueIdShort(), i18n.GetInstance().getTranslation("$code $userid"));
                play.Start("German");
                Assert.Equal("Chapitre", i18n.GetInstance().getTranslation("CHAPITRE"));
                i18n.GetInstance().setLang("EN");                           // each key its own text in every column
                Assert.StartsWith("Find the normal ECG", i18n.GetInstance().getTranslation("MINIGAME_EXPLI_BLUESWAN"));
            }
        }

        [Fact]
        public void PreferencesAndTheirKeyListSurviveARestart()
        {
            using (var play = new Play()) {
                MyPlayerPrefs.SetString("firstname", "Ann");
                MyPlayerPrefs.SetInt("chapitre", 3);
                // Restarting before reading means both values and their key list entries must come
                // from what was saved.
                play.Start();
                Assert.Contains("firstname|string", MyPlayerPrefs.KeyList);
                Assert.Contains("chapitre|int", MyPlayerPrefs.KeyList);
                Assert.Equal("Ann", MyPlayerPrefs.GetString("firstname", string.Empty));
                // Read straight through PlayerPrefs, so MyPlayerPrefs stores the int under the
                // same key name.
                Assert.Equal(3, PlayerPrefs.GetInt("chapitre", 0));
            }
        }
    }
}
