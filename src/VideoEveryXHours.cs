/*
 * Drives a reward-video button whose availability is set by a countdown from the server. Start
 * stores the component as the static instance and asks the server two things: whether a video is
 * still allowed today, and how many seconds remain. That answer starts the Chrono, whose callback
 * unlocks the button and tints it red. A tap while the button is locked shows a not-ready alert.
 * Once it is unlocked, a tap re-locks it, plays a video from the first provider that has one, and
 * then posts to the server, whose reply restarts the cycle. Any server failure shows an error and
 * reloads the Main scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class VideoEveryXHours : MonoBehaviour {
  public GameObject chrono;
  private bool AvailableNow;

  public string urlVideoEveryXHours = "gateway.php?action=videoEveryXHours";
  public string urlVideoEveryXHoursGet = "gateway.php?action=videoEveryXHoursGet";

  /// <summary>
  /// Set only in Start, so GetInstance returns null until this component has started.
  /// </summary>
  private static VideoEveryXHours instance = null;
  public static VideoEveryXHours GetInstance() {
    return VideoEveryXHours.instance;
  }

  void Start() {
    VideoEveryXHours.instance = this;
    GetWWWCrypt G = GetWWWCrypt.GetInstance();
    SortedDictionary<string, string> D = new SortedDictionary<string, string>();
    G.POST(
      urlVideoEveryXHoursGet, 
      D, 
      delegate (SortedDictionary<string, string> SD2) {
        // The reply must carry availableToday and sec. A missing key or unparsable text throws;
        // for example, "true" and "3600" start a one-hour countdown.
        SetNextVideoAvailable(bool.Parse(SD2["availableToday"]), int.Parse(SD2["sec"]));
        Debug.LogError("video " + bool.Parse(SD2["availableToday"]) + " " + int.Parse(SD2["sec"]));
      },
      delegate () {
        Alert.GetInstance().Display(
          delegate() {
            Application.LoadLevelAsync("Main");
          },
          i18n.GetInstance().getTranslation("ERROR_CONNEXION_SERVER")
        );
      }
    );
  }

  /// <summary>
  /// When today's allowance is used up, the whole button is hidden. Otherwise the countdown starts,
  /// and the callback flips AvailableNow and turns the image red when Chrono invokes it.
  /// </summary>
  public void SetNextVideoAvailable(bool videoAvailableToday, int secUntilNextOne) {
    if(!videoAvailableToday) {
      gameObject.SetActive(false);
    } else {
      chrono.GetComponent<Chrono>().SetSec(secUntilNextOne);
      chrono.GetComponent<Chrono>().SetCallback(true, delegate () {
        AvailableNow = true;
        gameObject.GetComponent<Image>().color = new Color(1f, 0f, 0f);
      });
      chrono.GetComponent<Chrono>().Go();
    }
  }
  public void PlayVideo() {
    if (AvailableNow) {
      SeeVideo();

    } else {
      Alert.GetInstance().Display(
        delegate() {
        },
        i18n.GetInstance().getTranslation("VIDEO_PAS_ENCORE_DISPO")
      );
    }
  }
  public void SeeVideo() {
    // The button is re-locked and its tint reset before the video plays, so a second tap gets the
    // not-ready alert instead of starting another reward flow.
    AvailableNow = false;
    gameObject.GetComponent<Image>().color = new Color(1f, 1f, 1f);

    // The first provider that reports a video wins. Both branches post the same empty request
    // after playback; only the alert text differs.
    if(MyVidCoin.GetInstance().VideoAvailable) {
      MyVidCoin.GetInstance().PlayVideo(
        delegate () {
          GetWWWCrypt G = GetWWWCrypt.GetInstance();
          SortedDictionary<string, string> D = new SortedDictionary<string, string>();
          G.POST(
            urlVideoEveryXHours, 
            D, 
            delegate (SortedDictionary<string, string> SD2) {
              SetNextVideoAvailable(bool.Parse(SD2["availableToday"]), int.Parse(SD2["sec"]));
              Debug.LogError("#2 " + bool.Parse(SD2["availableToday"]) + " " + int.Parse(SD2["sec"]));
              Alert.GetInstance().Display(
                delegate() {},
                i18n.GetInstance().getTranslation("VIDEO_VUE")
              );
            },
            delegate () {
              Alert.GetInstance().Display(
                delegate() {
                  Application.LoadLevelAsync("Main");
                },
                i18n.GetInstance().getTranslation("ERROR_CONNEXION_SERVER")
              );
            }
          );
        }
      );
    } else if (MyUnityAds.GetInstance().Available()) {
      MyUnityAds.GetInstance().PlayVideo(
        delegate () {
          GetWWWCrypt G = GetWWWCrypt.GetInstance();
          SortedDictionary<string, string> D = new SortedDictionary<string, string>();
          G.POST(
            urlVideoEveryXHours, 
            D, 
            delegate (SortedDictionary<string, string> SD2) {
              SetNextVideoAvailable(bool.Parse(SD2["availableToday"]), int.Parse(SD2["sec"]));
              Alert.GetInstance().Display(
                delegate() {},
                i18n.GetInstance().getTranslation("VOUS_AVEZ_GAGNE_X_ENERGIE").Replace("{X}", "20")
              );
            },
            delegate () {
              Alert.GetInstance().Display(
                delegate() {
                  Application.LoadLevelAsync("Main");
                },
                i18n.GetInstance().getTranslation("ERROR_CONNEXION_SERVER")
              );
            }
          );
        }
      );
    } else {
      // Nothing was played, so the button stays unlocked for a later tap.
      AvailableNow = true;
      gameObject.GetComponent<Image>().color = new Color(1f, 0f, 0f);
      Alert.GetInstance().Display(
        delegate() {
        },
        i18n.GetInstance().getTranslation("VIDEO_AUCUNE_DISPO")
      );
    }
  }
}
