/*
 * Runs a timed promo offer. The server callback supplies the end time, persists it, clears the
 * bought flag, schedules a reminder a day before the end and shows the offer. Update then counts
 * secondesAvantFin down each frame. It hides the offer and its button once time runs out, during a
 * cutscene or after purchase, and prints the remaining time into Display1. Open, Close and Toggle
 * slide the panel with its tween and pair Register and Unregister on the back button.
 */
using UnityEngine;
using UnityEngine.UI;

public class Earlybird : MonoBehaviour {
	
	private static Earlybird Instance;
	public static Earlybird GetInstance() {
		return Instance;
	}

	public string urlPromo = "http://localhost:9080/gateway.php?action=promo";
	private int fin;
	public float secondesAvantFin;
	public GameObject Display1;
	public GameObject EarlyBirdBtn;
	public bool alreadyBought;

	private void Awake()
	{
		Instance = this;
	}

	void Start () {
		fin = MyPlayerPrefs.GetInt("earlybird_fin", 0);
		alreadyBought = MyPlayerPrefs.GetInt("earlybird_already", 0) == 1;
	}

	public void CallbackGetServerPromo (System.Collections.Generic.SortedDictionary<string,string> SD) {
		if(bool.Parse(SD["promo"])) {
			fin = int.Parse(SD["fin"]);
			// Remaining time is measured against the server's timestamp, not the device clock;
			// e.g. fin 1000 and timestamp 400 give 600 seconds.
			secondesAvantFin = fin - int.Parse(SD["timestamp"]);

			MyPlayerPrefs.SetInt("earlybird_fin", fin);
			// A promo sent by the server clears any earlier purchase flag, both saved and in
			// memory.
			MyPlayerPrefs.SetInt("earlybird_already", 0);
			alreadyBought = false;

			// on gère la notification
			if(secondesAvantFin > 86400 && MyPlayerPrefs.GetInt("local_notif_promo", 0) != fin) {
				LocalNotification.CancelNotification(MyPlayerPrefs.GetInt("earlybird_notif", 0));
				// Fires 86400 seconds (one day) before the end: with 90000 seconds left it is
				// scheduled 3600 seconds from now, after cancelling the reminder whose id was
				// saved last time.
				int idNotif = LocalNotification.LocalShedule((int)secondesAvantFin - 86400, i18n.GetInstance().getTranslation("PROMO_24H"), true, 1);
				MyPlayerPrefs.SetInt("earlybird_notif", idNotif);
			}

			// si l'event n'est pas fini, on affiche le petit bonhomme
			if(secondesAvantFin > 0) {
				transform.Find("container/EnProfiter").gameObject.SetActive(true);
				EarlyBirdBtn.SetActive(true);
			}
		}
	}

	private bool open = false;
	public void Open() {
		// Does nothing once the offer is bought.
		if(!alreadyBought) {
			open = true;
			BackButton.GetInstance().Register(Close);
			gameObject.GetComponent<TweenUIPosition>().PlayForward();

			UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(transform.Find("container/BoutonPrix").gameObject);
		}
	}

	public void Close() {
		open = false;
		BackButton.GetInstance().Unregister(Close);
		gameObject.GetComponent<TweenUIPosition>().PlayReverse();

		// Returns focus to the sibling EarlyBirdBtn under the same parent.
		UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(transform.parent.Find("EarlyBirdBtn").gameObject);
	}

	public void Toggle() {
		if(open) {
			Close();
		}
		else {
			Open();
		}
	}
	

	void Update () {
		if(HistoireGoogleFU.GetInstance().inCutScene) {
			EarlyBirdBtn.SetActive(false);
		}
		else {
			if(alreadyBought) {
				EarlyBirdBtn.SetActive(false);
			}
			else {
				// Keeps counting between server callbacks; once the value reaches zero or below,
				// the offer and button are hidden.
				secondesAvantFin -= Time.deltaTime;
				if(secondesAvantFin <= 0) {
					transform.Find("container/EnProfiter").gameObject.SetActive(false);
					EarlyBirdBtn.SetActive(false);
				}
				else {
					transform.Find("container/EnProfiter").gameObject.SetActive(true);
					EarlyBirdBtn.SetActive(true);
				}
				
				string txt = ReadableTime.SecondesToReadableTime(secondesAvantFin);
				if(Display1 != null) {
					Display1.GetComponent<Text>().text = txt;
				}
			}
		}
	}

}
