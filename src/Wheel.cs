/*
 * Runs the prize wheel popup. Open asks the server for the current round: a prize amount, a round
 * id and a wait in seconds that feeds the Chrono. On a user open it also slides the panel in,
 * registers the back button and mutes the background sounds, all of which Close undoes. Launch is
 * refused while the countdown runs; otherwise a reward video must play before LaunchWheel spins
 * the wheel with an iTween punch. iTween then calls EndWheel, which reports the round id and shows
 * the prize, and dismissing that alert calls ReInit to reopen for the next round.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Wheel : MonoBehaviour {
  public GameObject Roue;

  public GameObject LaunchBtn;
  public GameObject LaunchedBtn;
  public GameObject CloseBtn;
  public GameObject Chrono;

  private Boolean alreadyLaunch;
  /// <summary>
  /// Set together from a single Open reply and read later by Launch and EndWheel. A reply without
  /// gain leaves the previous values in place.
  /// </summary>
  private int gain;
  private int partieId;
  private int delai;

  /// <summary>
  /// The Z angle in degrees applied to the wheel just before the punch animation; zForce is the
  /// punch amount on Z.
  /// </summary>
  public float Arrival = 180f;
  public float zForce = 1000;
  /// <summary>
  /// True only between ReInit and the next Close, so reopening after a spin skips the slide-in, the
  /// back-button registration and the muting.
  /// </summary>
  private Boolean bReInit;

  public string urlPlayable = "gateway.php?action=wheel_get";
  public string urlPlay = "gateway.php?action=wheel_play";

  void Start () {}
  private void SetArrivalFromValue(int v) {
    Arrival = ValueToAngle(v);
  }
  /// <summary>
  /// 150 and 40 map to a single angle, and the other listed amounts map to one of two angles
  /// depending on i. Any unlisted amount gives 0; for example, 60 with i of 0 gives 318.5.
  /// </summary>
  private float ValueToAngle(int v) {
    int i = UnityEngine.Random.Range(0, 2);
    if (v == 150) {
      return 93.5f;
    } else if (v == 60) {
      if (i == 1) {
        return 116.0f;
      } else {
        return 318.5f;
      }
    } else if (v == 80) {
      if (i == 1) {
        return 138.5f;
      } else {
        return 273.5f;
      }
    } else if (v == 100) {
      if (i == 1) {
        return 161f;
      } else {
        return 341f;
      }
    } else if (v == 50) {
      if (i == 1) {
        return 183.5f;
      } else {
        return 431f;
      }
    } else if (v == 90) {
      if (i == 1) {
        return 206f;
      } else {
        return 363.5f;
      }
    } else if (v == 70) {
      if (i == 1) {
        return 228.5f;
      } else {
        return 386f;
      }
    } else if (v == 110) {
      if (i == 1) {
        return 251f;
      } else {
        return 408.5f;
      }
    } else if (v == 40) {
      return 296.0f;
    }
    return 0.0f;
  }
  public void Open() {
    GetWWWCrypt G = GetWWWCrypt.GetInstance();
    SortedDictionary<string, string> D = new SortedDictionary<string, string>();

    G.POST(
      urlPlayable, 
      D, 
      delegate (SortedDictionary<string, string> SD2) {
        alreadyLaunch = false;
        LaunchBtn.SetActive(true);
        LaunchedBtn.SetActive(false);
        Chrono.SetActive(true);
        Chrono.GetComponent<Chrono>().end = false;

        // The entrance steps run only on a user open, not on the reopen after a spin, so the back
        // button is not registered twice and the sounds stay muted.
        if (!bReInit) {
          BackButton.GetInstance().Register(Close);
          gameObject.GetComponent<TweenUIPosition>().PlayForward();
          GameObject.Find("Sounds/Sound1").GetComponent<AudioSource>().mute = true;
          GameObject.Find("Sounds/Sound1b").GetComponent<AudioSource>().mute = true;
          GameObject.Find("Sounds/Sound2").GetComponent<AudioSource>().mute = true;
          GameObject.Find("Sounds/Sound3").GetComponent<AudioSource>().mute = true;
          GameObject.Find("Sounds/Sound4").GetComponent<AudioSource>().mute = true;
        }
        
        // Without a gain key the panel still shows, but no countdown starts and the round values
        // are not updated.
        if (SD2.ContainsKey("gain")) {
          gain = int.Parse(SD2["gain"]);
          partieId = int.Parse(SD2["partieid"]);
          delai = int.Parse(SD2["delai"]);
          Chrono.GetComponent<Chrono>().SetSec(delai);
          Chrono.GetComponent<Chrono>().SetCallback(true, null);
          Chrono.GetComponent<Chrono>().Go();
        }
      },
      delegate () {
        Alert.GetInstance().Display(
          delegate() {},
          i18n.GetInstance().getTranslation("ERROR_CONNEXION_SERVER")
        );
      }
    );
  }
  public void Close() {
    bReInit = false;
    BackButton.GetInstance().Unregister(Close);
    gameObject.GetComponent<TweenUIPosition>().PlayReverse();
    GameObject.Find("Sounds/Sound1").GetComponent<AudioSource>().mute = false;
    GameObject.Find("Sounds/Sound1b").GetComponent<AudioSource>().mute = false;
    GameObject.Find("Sounds/Sound2").GetComponent<AudioSource>().mute = false;
    GameObject.Find("Sounds/Sound3").GetComponent<AudioSource>().mute = false;
    GameObject.Find("Sounds/Sound4").GetComponent<AudioSource>().mute = false;
  }
  public void Launch() {
    // A positive wait blocks spinning until Chrono reports end. With delai of 0 the wheel can be
    // spun at once.
    if(delai > 0 && !Chrono.GetComponent<Chrono>().end) {
      return;
    }
    if(MyVidCoin.GetInstance().VideoAvailable) {
      MyVidCoin.GetInstance().PlayVideo(
        delegate() {
          LaunchWheel();
        }
      );
    } else {
      Alert.GetInstance().Display(
        delegate() {
        },
        i18n.GetInstance().getTranslation("MINIROUE_NON_DISPO")
      );
    }
    
  }
  private void LaunchWheel() {
    if (alreadyLaunch) {
      return;
    }
    LaunchBtn.SetActive(false);
    LaunchedBtn.SetActive(true);
    alreadyLaunch = true;
   
    // Clearing the z component of the rotation quaternion removes the previous Z turn, so Arrival
    // is applied from a rest position instead of being added to the last spin.
    Quaternion rotation = Roue.transform.rotation;
    rotation.z = 0.0f;
    Roue.transform.rotation = rotation;

    
    Roue.transform.Rotate(0f, 0f, Arrival); // here you access the transform of the object added to the script  
    Hashtable args = new Hashtable();
    args.Add("z", zForce);
    args.Add("time", 6f);
    // iTween calls EndWheel by name on this object when the six-second punch ends, so renaming
    // that method breaks the reward flow.
    args.Add("oncomplete", "EndWheel");
    args.Add("oncompletetarget", gameObject);
    iTween.PunchRotation(Roue, args);

    AudioSource asc = GameObject.Find("Sounds/Sound_ui").GetComponent<AudioSource>();
    asc.clip = Resources.Load("Sounds/musique_roue", typeof(AudioClip)) as AudioClip;
    asc.Play();
  }
  private void EndWheel() {
    GetWWWCrypt G = GetWWWCrypt.GetInstance();

    SortedDictionary<string, string> D = new SortedDictionary<string, string>();
    D.Add("partieid", partieId.ToString());
    G.POST(
      urlPlay, 
      D, 
      delegate (SortedDictionary<string, string> SD2) {
        // Every outcome, including failures, reopens the wheel through ReInit once the alert is
        // dismissed, which fetches a fresh round.
        if ( SD2.ContainsKey("ok") && SD2["ok"] == "1" ) {
          Debug.LogWarning(i18n.GetInstance().getTranslation("VOUS_AVEZ_GAGNE_X_ENERGIE").Replace("{X}", gain.ToString()));
          Alert.GetInstance().Display(
            delegate() {
              ReInit();
            },
            i18n.GetInstance().getTranslation("VOUS_AVEZ_GAGNE_X_ENERGIE").Replace("{X}", gain.ToString())
          );
        } else {
          Alert.GetInstance().Display(
            delegate() {
              ReInit();
            },
            i18n.GetInstance().getTranslation("ERROR_CONNEXION_SERVER") + "..."
          );
        }
      },
      delegate () {
        Alert.GetInstance().Display(
          delegate() {
            ReInit();
          },
          i18n.GetInstance().getTranslation("ERROR_CONNEXION_SERVER")
        );
      }
    );   
  }
  private void ReInit() {
    bReInit = true;
    Open();
  }
}
