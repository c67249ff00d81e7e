/*
 * Builds the support FAQ popup from server data. Open posts the current language, and the reply's
 * "faq" JSON array fills parallel question, answer and action arrays and spawns one button row per
 * entry. Each row carries its index, so a click routes through the static instance to OpenReponse.
 * The popup and the answer panel each register their close method with BackButton, and Close tears
 * the rows and arrays down again.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using SimpleJSON;

public class Support : MonoBehaviour {
	public GameObject SupportPopup;
	public GameObject SupportPopupGrid;
	public GameObject prefabChoixQuestion;
	public GameObject PanelReponse;
	public GameObject Text_question;
	public GameObject Text_reponse;
	public GameObject BtnContactUs;
	public GameObject BtnBanque;
	public GameObject BtnFBPage;
	public GameObject BtnFBLiaison;
	public GameObject SiCela;
			
	public string urlFAQ = "gateway.php?action=getfaq";

	/// <summary>
	/// These are parallel arrays indexed by a row's repId. They are filled only after the server
	/// reply and set back to null by Close.
	/// </summary>
	string[] questions;
	string[] reponses;
	string[] actions;
	
	/// <summary>
	/// Start sets this, and the last Support to run Start replaces any earlier one. GetInstance
	/// returns null before then.
	/// </summary>
	static Support instance = null;
	
	public static Support GetInstance() {
		return instance;
	}
	
	// Use this for initialization
	void Start () {	
		instance = this;
	}
	
	public void Close() {
		SupportPopup.GetComponent<TweenUIPosition>().PlayReverse();
		BackButton.GetInstance().Unregister(Close);
		// Closing the answer panel also unregisters its back handler, so neither handler stays
		// registered after the popup closes.
		CloseReponse();
		
		questions = null;
		reponses = null;
		actions = null;
		
		List<GameObject> children = new List<GameObject>();
		foreach (Transform child in SupportPopupGrid.transform ) {
			children.Add(child.gameObject);
		}
		children.ForEach(child => Destroy(child));
			
		
		EventSystem.current.SetSelectedGameObject(GameObject.Find("MenuBtn"));		
	}
	
	public void Open() {		
		Populate();		
	}
	
	void Populate() {
		GetWWWCrypt wc = GetWWWCrypt.GetInstance();
		SortedDictionary<string,string> SD = new SortedDictionary<string, string>();
        SD.Add("langue", i18n.GetInstance().GetLangue() );
        Debug.Log("lg "+i18n.GetInstance().GetLangue());
		// The popup opens only from this success callback. The failure callback does nothing, so a
		// failed request leaves the popup closed.
		wc.POST(urlFAQ, SD, (SortedDictionary<string,string> SD2) => {
			JSONNode node = JSON.Parse(SD2["faq"]);
			int max = node.Count;
			
			questions = new string[max];
			reponses = new string[max];
			actions = new string[max];
			
			
			GameObject go; 
			GameObject[] tabBtn = new GameObject[max];
			for(int i=0; i<max; i++) {
				questions[i] = node[i]["q"];
				reponses[i] = node[i]["r"];
				actions[i] = node[i]["act"];
				go = Instantiate(prefabChoixQuestion) as GameObject;                                                           
		        go.GetComponent<SupportViewReponse>().repId = i;
		        go.transform.Find("Question").GetComponent<Text>().text = questions[i];
    		    go.transform.parent = SupportPopupGrid.transform;
    		    go.transform.localScale = Vector3.one;
    		    tabBtn[i] = go.transform.Find("Btn").gameObject;
			}
			
			// Links the rows into a vertical chain for controller navigation. Row 0 goes up to
			// CloseBtn, and each other row points up and down to its neighbours. The last row
			// keeps its prefab's down setting. With three rows, row 1 goes up to row 0 and down to
			// row 2.
			Navigation nav = new Navigation();
			
			for (int i=0;i<max;i++) {
				nav = tabBtn[i].GetComponent<Button>().navigation;
				if(i>0)
					nav.selectOnUp = tabBtn[i-1].GetComponent<Button>();					
				else
					nav.selectOnUp = SupportPopup.transform.Find("CloseBtn").gameObject.GetComponent<Button>();
				if(i<max-1)
    		    	nav.selectOnDown = tabBtn[i+1].GetComponent<Button>();    		    	

				tabBtn[i].GetComponent<Button>().navigation = nav;
    		    
    		    //highlightedColor
    		    ColorBlock cb = tabBtn[i].GetComponent<Button>().colors;
    		    cb.highlightedColor = Config.GetInstance().HighlightedButtonColor;
    		    tabBtn[i].GetComponent<Button>().colors = cb;

			}
						
			// Pressing down on CloseBtn lands on the first row, which is also selected at the
			// start. An empty FAQ opens with no row.
			if (max > 0) {
			nav = SupportPopup.transform.Find("CloseBtn").gameObject.GetComponent<Button>().navigation;
		    nav.selectOnDown = tabBtn[0].GetComponent<Button>();
			SupportPopup.transform.Find("CloseBtn").gameObject.GetComponent<Button>().navigation = nav;
			
			EventSystem.current.SetSelectedGameObject(tabBtn[0]);
			}
			
			OpenPopup();

		}, () => {			
		});	
		
	}
	void OpenPopup() {
		BackButton.GetInstance().Register(Close);
		
		SupportPopup.GetComponent<TweenUIPosition>().PlayForward();		
	}
	
	/// <summary>
	/// repId comes from a row spawned by Populate, so the arrays must still be filled. Every action
	/// button is hidden first. Then "fb" shows the Facebook link, contact and SiCela objects, and
	/// "fbonly" shows only the link. "email" shows contact and SiCela, "fbpage" and "banque" show
	/// their single button, and "none" or any other code shows nothing.
	/// </summary>
	public void OpenReponse(int repId) {
				
		BackButton.GetInstance().Register(CloseReponse);
		
		PanelReponse.SetActive(true);
		Text_question.GetComponent<Text>().text = questions[repId];
		Text_reponse.GetComponent<Text>().text = reponses[repId];
		
		SiCela.SetActive(false);
		BtnBanque.SetActive(false);
		BtnContactUs.SetActive(false);
		BtnFBPage.SetActive(false);
		BtnFBLiaison.SetActive(false);
		if (actions[repId] == "none") {
		}
		else if (actions[repId] == "fb") {
			BtnFBLiaison.SetActive(true);
			BtnContactUs.SetActive(true);
			SiCela.SetActive(true);
		}
		else if (actions[repId] == "fbonly") {
			BtnFBLiaison.SetActive(true);
		}
		else if (actions[repId] == "email") {
			BtnContactUs.SetActive(true);
			SiCela.SetActive(true);
		}
		else if (actions[repId] == "fbpage") {
			BtnFBPage.SetActive(true);
		}
		else if (actions[repId] == "banque") {
			BtnBanque.SetActive(true);
			
		}		
	}
	
	public void CloseReponse() {
		BackButton.GetInstance().Unregister(CloseReponse);
		
		PanelReponse.SetActive(false);
	}
	
	
	
	
}
