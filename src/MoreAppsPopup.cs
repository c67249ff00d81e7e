/*
 * Builds a more-apps list from a remote JSON catalog. Start defers by a frame and runs Load, which
 * fetches the catalog and downloads each entry's icon in turn, scaling it to 100x100. After a
 * one-second wait it fills the ScrollView/VLG list with button prefabs and, if Open asked for it,
 * slides the popup in. Entries whose scheme is not marked true in AlreadyInstalled are listed
 * first, marked ones after.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using System.IO;

public class MoreAppsPopup : MonoBehaviour
{

		public string url = "http://catalog.example/apps.json";

		private bool loading = false;
		private bool openAfter = false;
		private bool alreadyLoad = false;

		private SimpleJSON.JSONNode apps;
		private Texture2D[] appsTexture;

		public GameObject MoreAppsPopupGO;
		public GameObject prefabMoreAppsBtn;

		private Dictionary<string, bool> AlreadyInstalled;

		private IEnumerator Start ()
		{
				appsTexture = new Texture2D[0];
				AlreadyInstalled = new Dictionary<string, bool> ();
				yield return new WaitForSeconds (0);
				StartCoroutine (Load ());
		}

		private IEnumerator Load ()
		{
				// Prevents a second concurrent download from building the arrays twice.
				if (loading) {
						yield break;
				}
				loading = true;

				WWW request = new WWW (url);
				yield return request;
				// Either a null or an empty error string counts as success.
				if (request.error == null || request.error == string.Empty) {
						apps = SimpleJSON.JSON.Parse (request.text);
						// Sized to the catalog so appsTexture[i] stays paired with apps[i].
						appsTexture = new Texture2D[apps.Count];
						for (int i = 0; i < apps.Count; i++) {
								WWW req = new WWW (apps [i] ["icone"].Value.ToString ());
								yield return req;
								appsTexture [i] = req.texture;
								// Must match the 100x100 Rect used by Sprite.Create in Populate.
								TextureScale.Bilinear (appsTexture [i], 100, 100);
						}
				}

				// Set even when the request failed; apps then stays null and Populate is skipped.
				alreadyLoad = true;
				loading = false;

				// Populate runs after a one-second delay, when the catalog arrived.
				yield return new WaitForSeconds (1f);
				if (apps != null)
						Populate ();

				if (openAfter) {
						MoreAppsPopupGO.GetComponent<TweenUIPosition> ().PlayForward ();
				}
		}

		public void Open ()
		{
				// Remembered so the end of Load also slides the popup in.
				openAfter = true;
				if (alreadyLoad) {
						MoreAppsPopupGO.GetComponent<TweenUIPosition> ().PlayForward ();
				} else {
						Load ();
				}
		}

		private void Populate ()
		{
				GameObject VLG = MoreAppsPopupGO.transform.Find ("ScrollView/VLG").gameObject;
				// A non-empty list means it was already populated, so running again would
				// duplicate the buttons.
				if (VLG.transform.childCount > 0) {
						return;
				}

				GameObject child;
				GameObject childImg;
				for (int i = 0; i < apps.Count; i++) {
						if (!AlreadyInstalled.ContainsKey (apps [i] ["scheme"].Value) || !AlreadyInstalled [apps [i] ["scheme"].Value]) {
								child = Instantiate (prefabMoreAppsBtn) as GameObject;
								childImg = child.transform.Find ("Image").gameObject;
								childImg.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite.Create (appsTexture [i], new Rect (0, 0, 100, 100), new Vector2 (0.5f, 0.5f));
								child.GetComponentInChildren<UnityEngine.UI.Text> ().text = apps [i] ["titre"].Value.ToString ();
								child.GetComponentInChildren<MoreAppsBtn> ().url = apps [i] ["url"].Value.ToString ();
								child.transform.parent = VLG.transform;
								child.transform.localScale = Vector3.one;
						}
				}

				for (int i = 0; i < apps.Count; i++) {
						if (AlreadyInstalled.ContainsKey (apps [i] ["scheme"].Value) && AlreadyInstalled [apps [i] ["scheme"].Value]) {
								child = Instantiate (prefabMoreAppsBtn) as GameObject;
								childImg = child.transform.Find ("Image").gameObject;
								childImg.GetComponent<UnityEngine.UI.Image> ().sprite = Sprite.Create (appsTexture [i], new Rect (0, 0, 100, 100), new Vector2 (0.5f, 0.5f));
								child.GetComponentInChildren<UnityEngine.UI.Text> ().text = apps [i] ["titre"].Value.ToString ();
								child.GetComponentInChildren<MoreAppsBtn> ().url = apps [i] ["url"].Value.ToString ();
								child.transform.parent = VLG.transform;
						}
				}
		}

}
