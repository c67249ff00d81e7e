/*
 * Buys a secret story. OnClick fetches a cohort from the server, adjusts the product id and starts
 * the purchase. When the store reports the same id, the screen fades and the parent panel slides
 * back.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Prime31;
using System.Collections.Generic;

public class SecretStoryBtn : MonoBehaviour {
	public string histoireFile = "";
  public string url = "gateway.php?action=ab_get&ab_key=secret";
  public string productId;

    // Use this for initialization
    void Start () {
        Messenger.AddListener<string>(Banque.PURCHASE_COMPLETE, callback);
    }

    public void OnClick()
    {
		  GetWWWCrypt W = GetWWWCrypt.GetInstance();
		  SortedDictionary<string,string> SD = new SortedDictionary<string,string>();
		  W.POST(url, SD, delegate(SortedDictionary<string,string> SD2) {
			  if(SD2.ContainsKey("cohorte")){
				  productId = productId.Substring(0, productId.Length-1);
				  productId += SD2["cohorte"];
			  }
			  
			  Banque.purchase(productId);
		  }, delegate()
		  {

		  });
    }

    public void callback(string sku)
    {
        // Exact match only, since purchase here is called without the config prefix.
        if (sku == productId)
        {
            FadeOut.GetInstance().RestoreFader();
            Fader.Instance.FadeIn(2.0f).Pause(0.5f).StartCoroutine(this, LoadSecretStory()).FadeOut(2.0f);

            transform.parent.GetComponent<TweenUIPosition>().PlayReverse();
        }
    }
    private IEnumerator LoadSecretStory()
    {
        yield break;
    } 

}
