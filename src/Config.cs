/*
 * Singleton holding scene-configured settings. Awake applies the frame rate. Start asks the server
 * whether this app version is accepted and, when A/B testing is on, fetches bank settings. Both
 * requests go through GetWWWCrypt.POST and answer with a SortedDictionary. CallbackGetAbBanque
 * overwrites free buy, the energy cap, bank tiers and bank version, then maps a cohort to the
 * abBanque suffix that buyOnclick appends to product ids. A failed A/B request retries every two
 * seconds while testing stays on; a failed version check is ignored.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
 
public class Config : MonoBehaviour {
    public bool NoCallbackNow;
    public Color HighlightedButtonColor;
    [HideInInspector]
    public bool VersionOK;
    public string AppName = "Otome1";
    public string Bundle = "com.weldaren.app2";
    public string iOSID = string.Empty;
    public string supportEmail = "support@studio.example";
    public string raterEmail = "opinion@studio.example";
    public string urlCheckVersion = "gateway.php?action=version";
    [Tooltip("Utiliser uniquement sur l'editor")]
    public bool useHost2 = false;
    public string WinVersion = "0.1";
    public string MacVersion = "0.1";

    [HideInInspector]
    public string versionDLUrl = string.Empty;
    public string host = "http://backend.example/";
    [Tooltip("Utiliser uniquement sur l'editor")]
    public string host2 = "http://localhost:12080/";
    public int fps = 60;
    public bool FBConnectAvailable = false;
    public int MaxNrj = 150;
    public int ChapitreMax = 1;
    public string CryptoKey = "YOUR_CRYPTO_KEY";
    public string apps = "apps1";
    public GameObject ViralPic;
    [Tooltip("Il faut que cela finisse par un point (.)")]
    public string inAppRoot = "net.isitlove.cartercorp.gabriel.";
    public string urlAbBanque = "gateway.php?action=ab_get&ab_key=bank";
    public string BanqueWebUrl = "Banque/web.php?user_id={USER_ID}&apps={APPS}&packageName={PACKAGE_NAME}&product={PRODUCT}&histoire={HISTOIRE}&chapitre={CHAPITRE}&scene={SCENE}&phrase={PHRASE}";
    public bool activateABTesting;
    // 1 2 3 -> 1 :'' 2:'b' 3:'c'
    public string abBanque = string.Empty;
    public bool abBanqueInit = false;
    public bool freeBuy = false;
    /// <summary>
    /// Must have at least six slots if the server sends palier1, and eight if it sends palier6 and
    /// palier7; otherwise the writes below throw.
    /// </summary>
    public int[] BanquePalierEnergie;
    public int BanquePalierEnergieEarlybird;
    public string BanqueVersion = "v1";
    private static Config instance;
    public bool Connected = false;
    public bool saveServer = true;
    public GameObject QTEBtn;
    public string UnityAdsIOSId = "YOUR_UNITY_ADS_IOS_ID";
    public string UnityAdsAndroidId = "YOUR_UNITY_ADS_ANDROID_ID";
    public string crashReportingProjectId = "YOUR_CRASH_REPORTING_PROJECT_ID";
    public string OneSignalAppId = string.Empty;
    public bool video_jour = false;
    public static string LangFallBack = "FR";

    public static Config GetInstance()
	{
        return instance;
	} 
	
	void Awake () {
		instance = this;
		// Applied once in Awake, so later changes to fps have no effect.
		Application.targetFrameRate = fps;
        
    }
	
	// Use this for initialization
	void Start () {
		CheckVersion();
		GetAbBanque();
	}

    
    private void GetAbBanque() {
        if (!activateABTesting) {
            return;
        }
        GetWWWCrypt W = GetWWWCrypt.GetInstance();
        var SD = new SortedDictionary<string, string>();

        // The failure callback schedules another attempt two seconds later, with no limit on
        // retries.
        W.POST(urlAbBanque, SD, CallbackGetAbBanque,() => {        
            StartCoroutine(WaitAndGetAbBanqueAgain());
        });
    }

    public void CallbackGetAbBanque(SortedDictionary<string, string> SD2) {

        if (SD2.ContainsKey("freebuy")) {
            // The check is inverted: "0" turns free buy on and any other value turns it off.
            freeBuy = SD2["freebuy"] == "0";    
        }
        if (SD2.ContainsKey("max_nrj")) {
            MaxNrj = int.Parse(SD2["max_nrj"]);
        }
        // The presence of palier1 gates reading palier0 to palier5 and palier_early. A missing key
        // throws KeyNotFoundException, and a non-numeric value makes int.Parse throw.
        if (SD2.ContainsKey("palier1")) {
            BanquePalierEnergie[0] = int.Parse(SD2["palier0"]);
            BanquePalierEnergie[1] = int.Parse(SD2["palier1"]);
            BanquePalierEnergie[2] = int.Parse(SD2["palier2"]);
            BanquePalierEnergie[3] = int.Parse(SD2["palier3"]);
            BanquePalierEnergie[4] = int.Parse(SD2["palier4"]);
            BanquePalierEnergie[5] = int.Parse(SD2["palier5"]);
            BanquePalierEnergieEarlybird = int.Parse(SD2["palier_early"]);
        }
        if (SD2.ContainsKey("palier6")) {
            BanquePalierEnergie[6] = int.Parse(SD2["palier6"]);
        }
        if (SD2.ContainsKey("palier7")) {
            BanquePalierEnergie[7] = int.Parse(SD2["palier7"]);
        }
        if (SD2.ContainsKey("bv") && SD2["bv"] == "v2") {
            BanqueVersion = "v2";
        }
        // The suffix is reset before the cohort check, so a reply with no known cohort leaves the
        // empty default.
        abBanqueInit = true;
        abBanque = string.Empty;
        if (!activateABTesting) {
            return;
        }
        // Cohort "2" gives "b", so buyOnclick turns "inapp1" into "inapp1b"; cohort "3" gives "c".
        if (SD2.ContainsKey("cohorte")) {
            if (SD2["cohorte"] == "1") {
                abBanqueInit = true;
                abBanque = string.Empty;
            } else if (SD2["cohorte"] == "2") {
                abBanqueInit = true;
                abBanque = "b";
            } else if (SD2["cohorte"] == "3") {
                abBanqueInit = true;
                abBanque = "c";
            }
        }
    }

    private IEnumerator WaitAndGetAbBanqueAgain() {
        // Rechecked here so that turning testing off stops the retry loop.
        if (!activateABTesting) {
            yield break;
        }
        yield return new WaitForSeconds(2);
        GetAbBanque();
    }
    
    private void CheckVersion() {
        GetWWWCrypt W = GetWWWCrypt.GetInstance();
        var SD = new SortedDictionary<string, string>();
        SD.Add("platform", "android");
        SD.Add("version", CurrentBundleVersion.shortVersion);
        W.POST(urlCheckVersion, SD, CallbackCheckVersion, () => { 
        });
    }

    public void CallbackCheckVersion(SortedDictionary<string, string> SD2) {
        // Without version_ok, VersionOK keeps its current value, false by default. A value of "0"
        // stores version_url and shows a confirm dialog that opens it.
        if (SD2.ContainsKey("version_ok")) {
            Debug.LogWarning("Version " + CurrentBundleVersion.shortVersion);
            if (SD2["version_ok"] == "0") {
                versionDLUrl = SD2["version_url"];
                Debug.Log("-->" + GetInstance().versionDLUrl);
                Confirm.GetInstance().Display(() => {
                    Debug.Log("---->" + GetInstance().versionDLUrl);
                    Application.OpenURL(GetInstance().versionDLUrl);
                },i18n.GetInstance().getTranslation("VERSION_OUT_OF_DATE"));
                VersionOK = false;
            } else {
                VersionOK = true;
            }
        }
    }
}
