/*
 * Drives the Play Games connect button. Start and every Update set its Text child to the
 * translated CONNECT or DISCONNECT according to the current sign-in state, and Toggle signs out or
 * in through MyGPGS. The achievements list button follows the sign-in state every frame only after
 * ShowAchievementsList has been used; before that, only Toggle and MyGPGS sign-in results show or
 * hide it. On Amazon builds both the button and the list are hidden at Start.
 */
using UnityEngine;
using GooglePlayGames;

public class MyGPGSBtn : MonoBehaviour 
{
	static MyGPGSBtn Instance;
	
	public GameObject listBtn;



	public bool MustUpdateChecked = false;

	void Start()
	{
		// Registered before the Amazon check, so GetInstance returns this hidden button on Amazon
		// as well.
		Instance = this;

        if (Amazon.isItAmazon() == true)
        {
            this.gameObject.SetActive(false);
            listBtn.SetActive(false);
            return;
        }
        
        this.gameObject.SetActive(true);

        Debug.Log("START GPGS " + PlayGamesPlatform.Instance.localUser.authenticated);

        if (PlayGamesPlatform.Instance.localUser.authenticated == true)
		{
            transform.Find("Text").gameObject.GetComponent<UnityEngine.UI.Text>().text = i18n.GetInstance().getTranslation("DISCONNECT");
        }
		else
		{
            transform.Find("Text").gameObject.GetComponent<UnityEngine.UI.Text>().text = i18n.GetInstance().getTranslation("CONNECT");
        }
	}
	
	void Update()
	{
		if (PlayGamesPlatform.Instance.localUser.authenticated == true)
		{
            transform.Find("Text").gameObject.GetComponent<UnityEngine.UI.Text>().text = i18n.GetInstance().getTranslation("DISCONNECT");
        }
		else
		{
            transform.Find("Text").gameObject.GetComponent<UnityEngine.UI.Text>().text = i18n.GetInstance().getTranslation("CONNECT");
        }
		
		
		if (MustUpdateChecked == true)
		{
			if (PlayGamesPlatform.Instance.localUser.authenticated == true)
			{
				listBtn.SetActive(true);
			}
			else
			{
				listBtn.SetActive(false);
			}
		}
		
		
	}



	public static MyGPGSBtn GetInstance()
	{
		return MyGPGSBtn.Instance;
	}


	public void Toggle()
	{

		
		if (PlayGamesPlatform.Instance.localUser.authenticated == true)
		{
			MyGPGS.GetInstance().SignOut();
			listBtn.SetActive(false);
		}
		else
		{
			// The list is shown only if sign-in succeeds, because SignIn runs its callback only on
			// success.
			MyGPGS.GetInstance().SignIn(delegate {listBtn.SetActive(true);});
		}
	}


	public void ShowAchievementsList()
	{
		// From now on Update keeps the list's visibility in step with the sign-in state.
		MustUpdateChecked = true;
		MyGPGS.GetInstance().ShowAchievements();
	}
}
