/*
 * Keeps a single FadeOut and the ScreenFader object used for screen transitions. GetInstance
 * creates a container when none exists and looks up ScreenFader by name. Display retags stray
 * ScreenFader copies, fades in and then out over 2 s while the old copies are deactivated, and
 * after 0.2 s hides UI_accueil if it exists. Faders are told apart only by their object names.
 */
using UnityEngine;
using System.Collections;

public class FadeOut : MonoBehaviour {
	
	private static FadeOut Instance;
	public GameObject ScreenFaderGO;
	
	void Awake() {
		FadeOut.Instance = this;
	}
	
	
	public static FadeOut GetInstance () {
		if (FadeOut.Instance == null) {
			FadeOut.Instance = new GameObject ("FadeOutContainer").AddComponent<FadeOut>();
			if (FadeOut.Instance.ScreenFaderGO == null) {
				FadeOut.Instance.ScreenFaderGO =  GameObject.Find("ScreenFader");

			}
		}
		return FadeOut.Instance;
	}
	
	public IEnumerator Display()
	{
		this.TagOldFadersAsOld ();
		this.RestoreFader ();
		Fader.Instance.StopAllFadings ();

			Fader.Instance.FadeIn (0).StartCoroutine (FadeOut.GetInstance(),FadeOut.GetInstance ().DestroyOldFaders()).FadeOut (2);



		yield return new WaitForSeconds(0.2f);
		GameObject UI_accueil = GameObject.Find("UI_accueil");
		if (UI_accueil)
			UI_accueil.SetActive(false);
	}
	
	public void RestoreFader()
	{
		ScreenFaderGO.SetActive (true);
	}


	public IEnumerator DestroyFader()
	{
		this.ScreenFaderGO.SetActive (false);
		StartCoroutine (this.DestroyOldFaders ());
		yield break;
	}
	
	/// <summary>
	/// Each match is renamed, so Find cannot return the same object twice: the tracked fader
	/// becomes _real and the others _old, then the tracked one gets its name back.
	/// </summary>
	public void TagOldFadersAsOld()
	{
		GameObject fader = GameObject.Find ("ScreenFader");
		while (fader != null) {
			if (fader == ScreenFaderGO)
				fader.name = "ScreenFader_real";
			else
				fader.name = "ScreenFader_old";

			fader = GameObject.Find ("ScreenFader");
		}

		fader = GameObject.Find ("ScreenFader_real");
		if (fader != null)
			fader.name = "ScreenFader";
	}
	
	public IEnumerator DestroyOldFaders()
	{
		GameObject g = GameObject.Find ("ScreenFader_old");
		// Deactivating is enough to end the loop because GameObject.Find skips inactive objects.
		while (g != null) {
			g.SetActive(false);
			g = GameObject.Find ("ScreenFader_old");
		}
		yield break; 
	}
}
