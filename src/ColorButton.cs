/*
 * Once at start, applies the configured highlight colour to each listed Button, or to its
 * InputField when it has no Button.
 */
using UnityEngine;

public class ColorButton : MonoBehaviour {
	public GameObject[] Buttons;
	// Use this for initialization
	void Start () {
		UnityEngine.UI.ColorBlock cb;

		for(int i=0;i< Buttons.Length;i++){
			if(Buttons[i].GetComponent<UnityEngine.UI.Button>() != null){
				// ColorBlock is a struct, so it is copied, edited and assigned back; editing the
				// copy alone would not change the control.
				cb = Buttons[i].GetComponent<UnityEngine.UI.Button>().colors;
				cb.highlightedColor = Config.GetInstance().HighlightedButtonColor;
				Buttons[i].GetComponent<UnityEngine.UI.Button>().colors =cb;
			}else if(Buttons[i].GetComponent<UnityEngine.UI.InputField>() != null){
				cb = Buttons[i].GetComponent<UnityEngine.UI.InputField>().colors;
				cb.highlightedColor = Config.GetInstance().HighlightedButtonColor;
				Buttons[i].GetComponent<UnityEngine.UI.InputField>().colors =cb;
			}

		}
	}
}
