/*
 * Builds a chapter title: the translated "CHAPITRE" and the chapter number, e.g. "Chapter 2".
 */
using UnityEngine;

public class ChangeChapitre : MonoBehaviour {
	public static string ChapitreTitre(int chapitre) {
		return i18n.GetInstance().getTranslation("CHAPITRE") + " " + chapitre;
	}
}
