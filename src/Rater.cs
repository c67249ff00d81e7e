/*
 * Asks for a rating once per bundle version. FixedUpdate accumulates play time after the opening
 * story (chapter 1 and scenes up to 2 of chapter 2) while the stored version differs from the
 * current one. After playTimer seconds it opens the popup if energy remains and, either way, stops
 * for the session. Choosing to rate or to mail stores the current version, which silences the
 * prompt until the version changes.
 */
using UnityEngine;

public class Rater : MonoBehaviour
{
		public GameObject RaterPopup;

		public float playTimer = 120;
		public string RaterUrlApple = "itms-apps://itunes.apple.com/app/id";
		public string RaterUrlAndroid = "fourni par l'api";
		public string RaterUrlAmazon = "fourni par l'api";

		private float playSinceBeginning = 0;
		private bool alreadyRate = false;
		private bool alreadyDisplay = false;

		private string lastRate;

		private i18n Translator;

		// Use this for initialization
		void Start ()
		{
				Translator = i18n.GetInstance ();
				lastRate = PlayerPrefs.GetString ("rater", "-1");

				// lastRate itself stays "-1" here, so FixedUpdate returns at once for the whole
				// first session; the prompt can appear from the next launch on, when "0" is read.
				if (lastRate == "-1") {
						PlayerPrefs.SetString ("rater", "0");
				}
		}
	
		void FixedUpdate ()
		{

				if (lastRate == "-1") {
						return;
				}

				if (HistoireGoogleFU.GetInstance () == null || HistoireGoogleFU.GetInstance ().chapitre == 1 ||
						(HistoireGoogleFU.GetInstance ().chapitre == 2 && HistoireGoogleFU.GetInstance ().scene <= 2)) {
						return;
				}

				if (string.Compare (lastRate, CurrentBundleVersion.version) != 0 && !alreadyRate && !alreadyDisplay) {
						playSinceBeginning += Time.deltaTime;
						// With the default 120, that is about two minutes of counted play.
						if (playSinceBeginning >= playTimer) {
								if (Energie.GetInstance().sumEnergieRestante > 0) {
										Open ();
								}
								// Set even when Open is skipped for lack of energy, so no retry
								// happens this session.
								alreadyDisplay = true;
						}
				}
		}

		private void Open ()
		{
				RaterPopup.GetComponent<TweenUIPosition> ().PlayForward ();
				BackButton.GetInstance ().Register (Close);
		}

		public void Close ()
		{
				RaterPopup.GetComponent<TweenUIPosition> ().PlayReverse ();
				BackButton.GetInstance ().Unregister (Close);
		}

		public void OpenRater ()
		{
				Close ();

				// Storing the current version makes the comparison in FixedUpdate fail until the
				// version changes.
				PlayerPrefs.SetString ("rater", CurrentBundleVersion.version);

				bool hasAmazon = false;
				hasAmazon = Amazon.isItAmazon();

				Prime31.EtceteraAndroid.openReviewPageInPlayStore (hasAmazon);

		}

		public void OpenMailer ()
		{
				Close ();

				PlayerPrefs.SetString ("rater", CurrentBundleVersion.version);

				string uri = string.Empty;

				//Replace the white spaces by a %20. Unity don't do that for us.


				uri = "mailto:" + Config.GetInstance ().raterEmail + "?";

				uri += "subject=" + WWW.EscapeURL (Translator.getTranslation ("MON_AVIS_SUR_LE_JEU")).Replace ("+", "%20") + "&";

				uri += "body=" + WWW.EscapeURL (Translator.getTranslation ("JE_PENSE_MOINS_DE_5_ETOILES")).Replace ("+", "%20") + "&";

				Application.OpenURL (uri);
		}


}
