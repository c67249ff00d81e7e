/*
 * Offers one social action at a time in exchange for energy. Get fetches a comma-separated list of
 * action codes from the server, and only the first code is ever used. DisplayFirstAction writes
 * that code's prompt and button label, DoFirstAction opens the matching page or share flow, and
 * SaveAction reports the code so the server can credit it. After a successful credit the panel
 * hides and Get runs again to fetch the next action. The panel stays hidden when the reply lacks
 * ok=1, when the request fails, or when the code is not recognised.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class ViralActions : MonoBehaviour {
  public GameObject menuLikeBtn;
  public GameObject ActionBtnTxt;
  public GameObject ActionTxt;
  /// <summary>
  /// Filled only by a successful Get. The other methods read index 0 and assume it is set.
  /// </summary>
  private string[] actionsPossibles;

  public string urlGet = "gateway.php?action=viral_get&v=2";
  public string urlCredit = "gateway.php?action=viral_credit";

  void Start() {
    Get();
  }   

  public void Get () {
    GetWWWCrypt G = GetWWWCrypt.GetInstance();
    SortedDictionary<string, string> D = new SortedDictionary<string, string>();
    G.POST(
      urlGet, 
      D, 
      delegate (SortedDictionary<string, string> SD2) {
        // The panel is hidden unless ok is present and parses to 1. A non-numeric ok makes
        // int.Parse throw.
        if (SD2.ContainsKey("ok") && int.Parse(SD2["ok"]) == 1) {
          // Splits on the comma character, so "follow_fb,share_tw" yields two codes. An empty
          // string still yields one empty code, which DisplayFirstAction rejects by hiding the
          // panel.
          actionsPossibles = SD2["viralActions"].Split(","[0]);
          gameObject.SetActive(true);
          DisplayFirstAction();
        } else {
          gameObject.SetActive(false);
        }
      },
      delegate () {
        gameObject.SetActive(false);
      }
    );
  }

  public void DisplayFirstAction () {
    if (actionsPossibles[0] == "follow_fb") {
      ActionTxt.GetComponent<Text>().text = i18n.GetInstance().getTranslation("VIRAL_FOLLOW_FB");
      ActionBtnTxt.GetComponent<Text>().text = "Facebook";
    } else if (actionsPossibles[0] == "follow_tw") {
      ActionTxt.GetComponent<Text>().text = i18n.GetInstance().getTranslation("VIRAL_FOLLOW_TWITTER");
      ActionBtnTxt.GetComponent<Text>().text = "Twitter";
    } else if (actionsPossibles[0] == "follow_insta") {
      ActionTxt.GetComponent<Text>().text = i18n.GetInstance().getTranslation("VIRAL_FOLLOW_INSTAGRAM");
      ActionBtnTxt.GetComponent<Text>().text = "Instagram";
    } else if (actionsPossibles[0] == "follow_yt") {
      ActionTxt.GetComponent<Text>().text = i18n.GetInstance().getTranslation("VIRAL_FOLLOW_YOUTUBE");
      ActionBtnTxt.GetComponent<Text>().text = "Youtube";
    } else if (actionsPossibles[0] == "share_fb") {
      ActionTxt.GetComponent<Text>().text = i18n.GetInstance().getTranslation("VIRAL_FACEBOOK");
      ActionBtnTxt.GetComponent<Text>().text = "Facebook";
    } else if (actionsPossibles[0] == "share_tw") {
      ActionTxt.GetComponent<Text>().text = i18n.GetInstance().getTranslation("VIRAL_TWITTER");
      ActionBtnTxt.GetComponent<Text>().text = "Twitter";
    } else {
      Boolean ok = false;
      // Any other code must be a prefix starting with dl, then a pipe, then a display name. For
      // example, "dl_xyz|Name" shows Name on the button; anything else hides the panel.
      string[] parts = actionsPossibles[0].Split("|"[0]);
      if (parts.Length == 2) {
        if (parts[0].Substring(0, 2) == "dl") {
          ActionTxt.GetComponent<Text>().text = i18n.GetInstance().getTranslation("TELECHARGER_X").Replace("{X}", parts[1]);
          ActionBtnTxt.GetComponent<Text>().text = parts[1];
          ok = true;
        }
      }
      if(!ok) {
        gameObject.SetActive(false);
      }
    }
  }

  private void SaveAction(string act) {
    GetWWWCrypt G = GetWWWCrypt.GetInstance();
    SortedDictionary<string, string> D = new SortedDictionary<string, string>();
    // The code sent is read from actionsPossibles[0], and the only caller passes that same value
    // as act.
    D.Add("viralAct", actionsPossibles[0]);
    G.POST(
      urlCredit, 
      D, 
      delegate (SortedDictionary<string, string> SD2) {
        if (SD2.ContainsKey("ok") && int.Parse(SD2["ok"]) == 1) {
          gameObject.SetActive(false);
          // The panel hides first, then Get refetches and shows it again only if the server offers
          // another action.
          Get();
          Alert.GetInstance().Display(
            delegate() {
            },
            i18n.GetInstance().getTranslation("VIRAL_10_ENERGIES")
          );
        } else {
          gameObject.SetActive(false);
        }
      },
      delegate () {
        gameObject.SetActive(false);
      }
    );
  }

  public void DoFirstAction() {
    int imgWidth = Screen.width;
    int imgHeight = Screen.height;
    Texture2D ss = new Texture2D(imgWidth, imgHeight, TextureFormat.RGB24, false);

    Boolean ok = true;
    if (actionsPossibles[0] == "follow_fb") {
      menuLikeBtn.GetComponent<OpenUrlBtn>().Open();
    } else if (actionsPossibles[0] == "follow_tw") {
      Application.OpenURL("http://www.twitter.com/sample_games");
    } else if (actionsPossibles[0] == "follow_insta") {
      Application.OpenURL("https://www.instagram.com/sample_games/");
    } else if (actionsPossibles[0] == "follow_yt") {
      Application.OpenURL("https://www.youtube.com/channel/SAMPLE_CHANNEL_ID");
    } else if (actionsPossibles[0] == "share_fb") {
      FB.ShareLink(new Uri("https://play.google.com/store/apps/details?id=" + Config.GetInstance().Bundle));
    } else if (actionsPossibles[0] == "share_tw") {
      Screenshot.GetInstance().Execute(i18n.GetInstance().getTranslation("TEXTE_PARTAGE"));
    } else {
      Boolean action = false;
      string[] parts = actionsPossibles[0].Split("|"[0]);
      if (parts.Length == 2) {
        // For download codes, everything after the first three characters of the prefix goes to
        // the web page; for example, "dl_xyz" passes xyz.
        if (parts[0].Substring(0, 2) == "dl") {
          Debug.LogError("http://www.samplegames.example/viral.php?apps=" + parts[0].Substring(3));
          Application.OpenURL("http://www.samplegames.example/viral.php?apps=" + parts[0].Substring(3));
          action = true;
        }
      }
      if(!action) {
        gameObject.SetActive(false);
        ok = false;
      }
    }

    // Credit is requested right after the page or share is launched, for every recognised code.
    // Unrecognised codes skip it and leave the panel hidden.
    if(ok) {
      SaveAction(actionsPossibles[0]);
    }
    Destroy(ss);
  }
}
