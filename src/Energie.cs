/*
 * Spends and shows the player's energy and sends the player to a popup when the server refuses to
 * spend it. Awake stores the component in the static Instance that GetInstance returns. Start then
 * fetches the i18n translator that DisplayNRJ and DisplayAlert use. Decrease posts the current
 * HistoireGoogleFU position through GetWWWCrypt and shows Loader until a reply arrives. A refusal
 * leads through PopupPasAssezEnergie and DisplayAlert to OpenBanque, which picks between the
 * BanquePopup and Earlybird popups.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;

public class Energie : MonoBehaviour {
	private static Energie Instance;
	public GameObject EnergieBtn;
	public GameObject AlertTextPopup;
	public GameObject BanquePopup;
	public GameObject EarlyBirdPopup;
	public GameObject Loader;
	/// <summary>
	/// Daily energy plus bonus, as last passed to DisplayNRJ; energie_quotidienne keeps the daily
	/// part alone.
	/// </summary>
	public int sumEnergieRestante;
	public int energie_quotidienne;
	private i18n Translator;

	/// <summary>
	/// Relative path that Decrease passes to GetWWWCrypt.POST.
	/// </summary>
	public string urlSpendEnergie = "gateway.php?action=histoire_spendenergie";

	private void Awake() {
		Energie.Instance = this;
    }

	// Use this for initialization
	private void Start() {
        Translator = i18n.GetInstance();
		this.LoadNRJ();
    }
	
	public static Energie GetInstance() {
        if (Energie.Instance == null) {
            Energie.Instance = new Energie();
            Energie.Instance.Translator = i18n.GetInstance();
            return Energie.Instance;
        } else {
            return Energie.Instance;
        }

    }
	
	private Energie() {}
	
	private void LoadNRJ() {}
	public delegate void CallbackEventHandler(SortedDictionary<string, string> post);
	
	/// <summary>
	/// Every post value is read at the moment Decrease is called. The influence entry comes from
	/// the key influence_&lt;histoire&gt;_chapitre_&lt;chapitre&gt;, so histoire 3 and chapitre 2
	/// read influence_3_chapitre_2, and it is 0 when that key was never stored.
	/// </summary>
	public void Decrease(CallbackEventHandler C) {
        GetWWWCrypt M = GetWWWCrypt.GetInstance();
        SortedDictionary<string, string> post = new SortedDictionary<string, string>();
        post.Add("histoire", HistoireGoogleFU.GetInstance().histoire.ToString());
        post.Add("chapitre", HistoireGoogleFU.GetInstance().chapitre.ToString());
        post.Add("scene", HistoireGoogleFU.GetInstance().scene.ToString());
        post.Add("phrase", HistoireGoogleFU.GetInstance().phrase.ToString());
        post.Add("next", HistoireGoogleFU.GetInstance().ecran._NEXT);
        post.Add("langue", i18n.GetInstance().GetLangue());
        post.Add("influence", MyPlayerPrefs.GetInt("influence_" + HistoireGoogleFU.GetInstance().histoire + "_chapitre_" + HistoireGoogleFU.GetInstance().chapitre, 0).ToString());
        // Loader is hidden again in both the reply callback and the error callback.
        Loader.SetActive(true);
        M.POST(urlSpendEnergie, post, delegate (SortedDictionary<string, string> SD2) {
            Loader.SetActive(false);
            // Only an ok value of "1" runs the caller's callback with the whole reply. Any other
            // value shows the not-enough-energy alert and clears HistoireGoogleFU.nextInProgress.
            if (SD2["ok"] == "1") {
                C(SD2);
            } else {
                PopupPasAssezEnergie();
                HistoireGoogleFU.GetInstance().nextInProgress = false;
            }
        }, delegate () {
            Loader.SetActive(false);
            // The action handed to the alert loads the Main scene asynchronously.
            Alert.GetInstance().Display(() => { Application.LoadLevelAsync("Main"); }, i18n.GetInstance().getTranslation("ERROR_CONNEXION_SERVER"));
        });
    }

    /// <summary>
    /// Example: energie 40 and energie_bonus 10 set sumEnergieRestante to 50 and the main label to
    /// the uppercased ENERGIE text followed by 40/MaxNrj. The bonus label becomes " +10" followed
    /// by the ENERGIE_BONUS text.
    /// </summary>
    public void DisplayNRJ(int energie, int energie_bonus) {
        this.sumEnergieRestante = energie + energie_bonus;
        this.energie_quotidienne = energie;
        EnergieBtn.transform.Find("Text").GetComponent<Text>().text = Translator.getTranslation("ENERGIE").ToUpper() + " " + energie + "/" + Config.GetInstance().MaxNrj;
        EnergieBtn.transform.Find("TextEnergieBonus").GetComponent<Text>().text = " +" + energie_bonus + " " + i18n.GetInstance().getTranslation("ENERGIE_BONUS");
        
        // At zero or below, earlybird_can_see is raised from 0 to 1; a stored 1 is left as it is.
        if (energie <= 0) {
            int earlybird_can_see = MyPlayerPrefs.GetInt("earlybird_can_see", 0);
            if (earlybird_can_see == 0) {
                MyPlayerPrefs.SetInt("earlybird_can_see", 1);
            }
        }
        // Any value up to 100, including the zero case above, also calls Joueur.videoDuJour.
        if (energie <= 100) {
            Joueur.GetInstance().videoDuJour();
        }
    }

    public void BanqueIncrease(int n) {}
	
	public void PopupBanque() {
		OpenBanque();
	}
	
	public void PopupPasAssezEnergie() {
		DisplayAlert();
	}

    public void DisplayAlert() {
        Alert alert = AlertTextPopup.GetComponent<Alert>();
        alert.Display(this.OpenBanque, Translator.getTranslation("PAS_ASSEZ_ENERGIE"));
    }

    /// <summary>
    /// Re-finds the popups under UI, active or not, when the serialized references are missing or
    /// lack the expected component.
    /// </summary>
    private void OpenBanque() {
        
        if(this.EarlyBirdPopup == null || this.EarlyBirdPopup.GetComponent<Earlybird>() == null) {
            this.EarlyBirdPopup = GameObject.Find("UI").transform.Find("PanelEarlyBirdPopup").gameObject;
        }
        if (this.BanquePopup == null || this.BanquePopup.GetComponent<BanquePopup>() == null) {
            this.BanquePopup = GameObject.Find("UI").transform.Find("PanelBankPopup").gameObject;
        }
            

        // freeBuy always opens BanquePopup. Otherwise Earlybird opens while secondesAvantFin is
        // above zero, for example 30, and BanquePopup opens once it is 0 or less.
        if (Config.GetInstance().freeBuy) {
            this.BanquePopup.SetActive(true);
            this.BanquePopup.GetComponent<BanquePopup>().Open();
        } else if (this.EarlyBirdPopup.GetComponent<Earlybird>().secondesAvantFin > 0) {
            this.EarlyBirdPopup.GetComponent<Earlybird>().Open();
        } else {
            this.BanquePopup.SetActive(true);
            this.BanquePopup.GetComponent<BanquePopup>().Open();
        }
    }
}
