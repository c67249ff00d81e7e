/*
 * Claims the single free purchase through the gateway's free_buy action and shows an alert with
 * the result.
 */
using UnityEngine;
using System.Collections.Generic;

public class freeBuy : MonoBehaviour {
	
	public string urlFreeBuy = "gateway.php?action=free_buy";
	public void OnClick() {
		GetWWWCrypt W = GetWWWCrypt.GetInstance();
		var SD = new SortedDictionary<string, string>();

        W.POST(urlFreeBuy, SD,(SD2) => {
            // "1" means success. freeBuy is cleared only when the alert's callback runs; any other
            // value means it was already claimed. A reply without "ok" throws.
            if (SD2["ok"] == "1") { 
                Alert.GetInstance().Display(() => {
                    Config.GetInstance().freeBuy = false;
                } ,i18n.GetInstance().getTranslation("ACHAT_EFFECTUE"));
              
            } else {
                Alert.GetInstance().Display(() => {} , i18n.GetInstance().getTranslation("ACHAT_FREE_DEJA")); 
            }
        }, () => {
        	// When the request fails, the alert's callback reloads the Main scene asynchronously.
        	Alert.GetInstance().Display(() => {
				Application.LoadLevelAsync("Main"); 
			}, i18n.GetInstance().getTranslation("ERROR_CONNEXION_SERVER"));
        }); 
	}
}
