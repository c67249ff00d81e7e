/*
 * Looks up translated texts in the Google2u localization table using one current language code.
 * The singleton is created on first use and reads the saved language; if none is saved, it falls
 * back to the system language and saves that. setLang then maps the value to a code the current
 * app bundle supports. getTranslation reads the row for a key in that code, then replaces user-id
 * and store-link placeholders, and for some bundles swaps character names in two minigame texts.
 * ChangeLanguage saves a new choice and reloads the Main scene.
 */
using System;
using UnityEngine;
using GoogleFu;

public class i18n {
  private static i18n Instance;
  private Google2u.Localization db;

  private string langue = "EN";

  public string urlGetLanguageAvailable = "gateway.php?action=language";

  private i18n () {
    db = Google2u.Localization.Instance;
  }

  public static i18n GetInstance ()
  {
    // setLang runs only here and in ChangeLanguage, so the language is fixed from the first call
    // until a change. Config must already be available, since setLang reads its bundle.
    if (Instance == null)
    {
      Instance = new i18n();
      Debug.Log("Default lang " + Application.systemLanguage.ToString());
      Debug.Log("Saved lang " + Instance.GetSavedLangue());
      Instance.setLang(Instance.GetSavedLangue());
    }

    return Instance;
  }

  /// <summary>
  /// The fade starts before the save and the scene reload, so the switch happens behind the fader.
  /// </summary>
  public void ChangeLanguage(string lg) {
    FadeOut.GetInstance().RestoreFader();
    Fader.Instance.FadeIn(0.5f);

    saveLangue(lg);
    setLang(lg);

    Application.LoadLevelAsync("Main");
  }

  private void saveLangue(string lg) {
    MyPlayerPrefs.SetString("langue", lg);
  }

  private string GetDefaultLangue ()
  {
    return Application.systemLanguage.ToString();
  }

  private string GetSavedLangue ()
  {
    // Returns the saved code when one exists. Otherwise it saves and returns the system language
    // name; for example, "French", which setLang maps to FR.
    string s = MyPlayerPrefs.GetString("langue", string.Empty);
    if(s != string.Empty) {
      return s;
    }

    s = GetDefaultLangue();
    saveLangue(s);
    return s;
  }

  public string GetLangue() {
    return langue;
  }  

  /// <summary>
  /// Accepts either a two-letter code or a SystemLanguage name. The accepted set depends on the
  /// bundle, and unsupported values use Config.LangFallBack. For a bundle that is not listed,
  /// langue keeps its previous value, "EN" at first.
  /// </summary>
  public void setLang(string s)
  {
    if(Config.GetInstance().Bundle == "net.talritor.cartercorp.matt") {
      if(s == "FR" || s == "French") {
        langue = "FR";
      } else if(s == "EN" || s == "English") {
        langue = "EN";
      } else if(s == "ES" || s == "Spanish") {
        langue = "ES";
      } else if(s == "DE" || s == "German") {
        langue = "DE";
      } else if(s == "IT" || s == "Italian") {
        langue = "IT";
      } else if(s == "PT" || s == "Portuguese") {
        langue = "PT";
      } else {
        langue = Config.LangFallBack;
      }
    } else if(Config.GetInstance().Bundle == "net.talritor.cartercorp.gabriel") {
      if(s == "FR" || s == "French") {
        langue = "FR";
      } else if(s == "EN" || s == "English") {
        langue = "EN";
      } else if(s == "ES" || s == "Spanish") {
        langue = "ES";
      } else if(s == "IT" || s == "Italian") {
        langue = "IT";
      } else if(s == "DE" || s == "German") {
        langue = "DE";
      } else if(s == "PT" || s == "Portuguese") {
        langue = "PT";
      } else if(s == "PL" || s == "Polish") {
        langue = "PL";
      } else {
        langue = Config.LangFallBack;
      }
    } else if(Config.GetInstance().Bundle == "net.talritor.cartercorp.ryan") {
      if(s == "FR" || s == "French") {
        langue = "FR";
      } else if(s == "EN" || s == "English") {
        langue = "EN";
      } else if(s == "ES" || s == "Spanish") {
        langue = "ES";
      } else if(s == "IT" || s == "Italian") {
        langue = "IT";
      } else if(s == "DE" || s == "German") {
        langue = "DE";
      } else {
        langue = Config.LangFallBack;
      }
    } else if(Config.GetInstance().Bundle == "net.talritor.mysteryspell.drogo") {
      if(s == "FR" || s == "French") {
        langue = "FR";
      }
      langue = "FR";
    } else if(Config.GetInstance().Bundle == "net.talritor.cartercorp.colin") {
      if(s == "FR" || s == "French") {
        langue = "FR";
      }
      langue = "FR";
    }

    Debug.LogWarning("LANG " + langue);
  }

  public string getTranslation(string k) {
    string ret = null;

    // Keys starting with $ are returned as they are, but they still pass through the placeholder
    // replacements below.
    if(k.Substring(0, 1) != "$") {
    
    Google2u.LocalizationRow row = db.GetRow(k);
    if (row == null)
    {
      // A missing key returns the key with a trailing asterisk, so "HELLO" becomes "HELLO*" and
      // absent rows show up on screen.
      ret = k + "*";
    } else {
      ret = row.GetStringData(langue);
    }

    } else {
      ret = k;
    }

    // The starred form is replaced first; replacing $userid first would leave the asterisk behind.
    ret = ret.Replace("$userid*", UniqueId.GetUniqueIdShort());
    ret = ret.Replace("$userid", UniqueId.GetUniqueIdShort());

    if(Config.GetInstance() != null) {
      ret = ret.Replace("$urlgame", "https://play.google.com/store/apps/details?id=" + Config.GetInstance().Bundle);
    }

    // Name swaps apply only to the two minigame keys and only for the listed bundles.
    if(Config.GetInstance().Bundle == "net.talritor.cartercorp.matt") {
      if (k == "MINIGAME_EXPLI" || k == "MINIGAME_STEP_WIN"){
        ret = ret.Replace("Gabriel", "Matt");
      }
    } else if(Config.GetInstance().Bundle == "net.talritor.cartercorp.ryan") {
      if (k == "MINIGAME_EXPLI" || k == "MINIGAME_STEP_WIN"){
        ret = ret.Replace("Gabriel", "Ryan");
      }
    } else if(Config.GetInstance().Bundle == "net.talritor.mysteryspell.drogo") {
      if (k == "MINIGAME_EXPLI" || k == "MINIGAME_STEP_WIN"){
        ret = ret.Replace("Gabriel", "Drogo");
        ret = ret.Replace("Cassidy", "Lorie");
      }
    } else if(Config.GetInstance().Bundle == "net.talritor.cartercorp.colin") {
      if (k == "MINIGAME_EXPLI" || k == "MINIGAME_STEP_WIN"){
        ret = ret.Replace("Gabriel", "Colin");
      }
    }

    return ret;
  }
}
