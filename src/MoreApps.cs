/*
 * Fetches a cross-promotion banner at Start by posting the bundle id and current language to the
 * gateway; Amazon builds skip the request. If the reply has a url field, that url is stored for
 * OpenUrl and the img address is downloaded in a coroutine. The image becomes the sprite of this
 * object's Image, and then the parent's tween plays.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;

public class MoreApps : MonoBehaviour 
{
	public string urlPromoteApps = "gateway.php?action=moreApps";
	public string urlApps = string.Empty;
	
	void Start()
	{
		Get();
	}

	
	void Get()
	{
        if (Amazon.isItAmazon() == true)
        {
            return;
        }

		GetWWWCrypt wcrypt = GetWWWCrypt.GetInstance();

		SortedDictionary<string, string> postInfo = new SortedDictionary<string, string>();
		postInfo.Add("apps", Config.GetInstance().Bundle);
		postInfo.Add("lang", i18n.GetInstance().GetLangue());

		wcrypt.POST(urlPromoteApps,postInfo, CallbackGetPromoteApps, delegate {return;} );
	}

	void CallbackGetPromoteApps(SortedDictionary<string, string> SD2)
	{
		// A reply without a url key shows nothing and leaves urlApps empty.
		if (SD2.ContainsKey("url"))
		{
			this.urlApps = SD2["url"];

			WWW www = new WWW(SD2["img"]);

			StartCoroutine(GetIcon(www));
		}
	}

    IEnumerator GetIcon(WWW www)
    {
        yield return www;
        Texture2D tex = www.texture;

        // The texture goes through TextureScale.Bilinear with 200 by 200 before the sprite is
        // built from its width and height, with the pivot at the centre.
        TextureScale.Bilinear(tex,200,200);
        GetComponent<UnityEngine.UI.Image>().sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));

        // The parent's TweenUIPosition plays forward only after the sprite has been set.
        gameObject.transform.parent.gameObject.GetComponent<TweenUIPosition>().PlayForward();
    }

	public void OpenUrl()
	{
        Application.OpenURL(urlApps);      
    }

}
