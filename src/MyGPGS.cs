/*
 * Wraps Google Play Games sign-in, chapter and screenshot achievements, events, and a single
 * player-stats report; Amazon builds skip all of it. On Start it takes one of three paths: it
 * re-reports chapter achievements for a user who is already signed in, makes one sign-in attempt
 * on the first launch, or retries sign-in when the saved flag says the last one worked. SignIn
 * keeps one shared callback. On success it runs that callback, updates MyGPGSBtn's text and list,
 * re-reports chapters and sets the silent-login pref; a failed sign-in or SignOut clears the pref.
 * Update sends the churn probability to the gateway on the first frame in which the user is
 * authenticated.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using System.Collections.Generic;

public class MyGPGS : MonoBehaviour 
{
	static MyGPGS Instance;

	/// <summary>
	/// Read from the gpgs_SilentLoginMaybeAvailable pref only in Start. SignIn and SignOut change
	/// the pref but not this field, so their changes take effect on the next start. The field
	/// decides whether Start retries sign-in and whether the first chapter report may force a
	/// sign-in.
	/// </summary>
	public bool SilentLoginMaybeAvailable;
    public delegate void CallbackEventHandler();
    /// <summary>
    /// One slot shared by every SignIn call. A newer call replaces the callback of one still
    /// waiting, so each authentication that finishes runs whichever callback was stored last.
    /// </summary>
    public CallbackEventHandler callback;

    /// <summary>
    /// Set by PlayerStats, so Update requests stats only once per component.
    /// </summary>
    bool bAlready = false;

    string urlPlayerStats = "gateway.php?action=playerStats";

    void Start()
	{
        if (Amazon.isItAmazon() == true)
        {
            return;
        }

        SilentLoginMaybeAvailable = (MyPlayerPrefs.GetInt("gpgs_SilentLoginMaybeAvailable", 0) == 1);

		if (PlayGamesPlatform.Instance.localUser.authenticated == true)
		{
			UnlockChapter( MyPlayerPrefs.GetInt("chapitre", 0) );
		}
		else
		{
			// gpgs_already is set right after the first attempt, whatever its result. Later
			// launches sign in only when the last sign-in succeeded.
			if (MyPlayerPrefs.GetInt("gpgs_already", 0) == 0)
			{
				SignIn(delegate {return;});
                MyPlayerPrefs.SetInt("gpgs_already", 1);
            }
			else
			{
				// Try to silent connect in case
				if (SilentLoginMaybeAvailable == true)
				{
                    SignIn(delegate {return;});
          
                    
				}
			}
		}

		// Registration happens after the sign-in logic, so a duplicate that gets destroyed has
		// already made its own sign-in attempt. On Amazon the early return means Instance is never
		// set and GetInstance returns null.
		if (GetInstance() == null)
		{
			Instance = this;
		}
		else
		{
			Destroy(this.gameObject);
		}
	}

	public static MyGPGS GetInstance()
	{
		return MyGPGS.Instance;
	}


	public void IncrementEvent(string ev)
	{
        if (Amazon.isItAmazon() == true)
        {
            return;
        }

        PlayGamesPlatform.Instance.Events.IncrementEvent(ev,1);
    }

	public void UnlockChapter(int ch)
	{
		// The stored chapter drops by one first. For example, a value of 4 becomes 3 and reports
		// chapters 1 to 3 at 100, while 0 or 1 reports nothing.
		ch--;


        if (ch >= 1)
		{
            // Only this first report may force a sign-in, and only when a silent sign-in is
            // expected. The other reports are dropped while the user is signed out.
            UnlockAchievement("YOUR_ACHIEVEMENT_ID_CHAPTER_1",  100.0f, SilentLoginMaybeAvailable);
        }
		if (ch >= 2)
		{
            UnlockAchievement("YOUR_ACHIEVEMENT_ID_CHAPTER_2",  100.0f, false);
        }
		if (ch >= 3)
		{
            UnlockAchievement("YOUR_ACHIEVEMENT_ID_CHAPTER_3",  100.0f, false);
        }
		if (ch >= 4)
		{
            UnlockAchievement("YOUR_ACHIEVEMENT_ID_CHAPTER_4",  100.0f, false);
        }
		
		if (ch >= 5)
		{
            UnlockAchievement("YOUR_ACHIEVEMENT_ID_CHAPTER_5",  100.0f, false);
        }
		if (ch >= 6)
		{
            UnlockAchievement("YOUR_ACHIEVEMENT_ID_CHAPTER_6",  100.0f, false);
        }
		if (ch >= 7)
		{
            UnlockAchievement("YOUR_ACHIEVEMENT_ID_CHAPTER_7",  100.0f, false);
        }
		if (ch >= 8)
		{
            UnlockAchievement("YOUR_ACHIEVEMENT_ID_CHAPTER_8",  100.0f, false);
        }
		
		if (ch >= 9)
		{
            UnlockAchievement("YOUR_ACHIEVEMENT_ID_CHAPTER_9",  100.0f, false);
        }
		if (ch >= 10)
		{
            UnlockAchievement("YOUR_ACHIEVEMENT_ID_CHAPTER_10",  100.0f, false);
        }
		if (ch >= 11)
		{
            UnlockAchievement("YOUR_ACHIEVEMENT_ID_CHAPTER_11",  100.0f, false);
        }
	}

	public void ProgressScreenshot()
	{
		// Each call adds 10 to the reported progress, so the third screenshot reports 30 and the
		// tenth reports 100. The count is saved even when the report is dropped because the user
		// is signed out.
		int nbScreenshot = MyPlayerPrefs.GetInt("nbScreenshot", 0);
		nbScreenshot ++;
		
		UnlockAchievement("YOUR_ACHIEVEMENT_ID_SCREENSHOT", nbScreenshot*10, false);
		
		MyPlayerPrefs.SetInt("nbScreenshot", nbScreenshot);
	}
	
	public void UnlockAchievement(string id,float progress,bool forceAuthenticate)
	{
        if (Amazon.isItAmazon() == true)
        {
            return;
        }

        Debug.Log("UnlockAchievement 1 " + id + " " + progress);

        // When signed out, the report is dropped unless forceAuthenticate is set. In that case it
        // signs in and retries once with forcing off, so a retry that is still signed out cannot
        // start another sign-in.
        if (PlayGamesPlatform.Instance.localUser.authenticated == false)
		{
            Debug.Log("UnlockAchievement !authenticated");
            if (forceAuthenticate == true)
			{
				SignIn(delegate {UnlockAchievement(id,progress,false);
				});
			}

		}
		else
		{
            Debug.Log("UnlockAchievement authenticated");

            // The result is logged at error level whether it succeeded or not.
            PlayGamesPlatform.Instance.ReportProgress(id, progress, (bool success) => {
                    Debug.LogError("GPGS Unlock success:" + success);
            });
		}
	}

	public void ShowAchievements()
	{
        if (Amazon.isItAmazon() == true)
        {
            return;
        }

        // When signed out it signs in and calls itself again from the success callback, which then
        // opens the UI because the user is authenticated.
        if (PlayGamesPlatform.Instance.localUser.authenticated == false)
		{
			SignIn(delegate {ShowAchievements();});
			
			
		}
		else
		{
			PlayGamesPlatform.Instance.ShowAchievementsUI();
		}

	}
	
	public void SignIn(CallbackEventHandler C)
	{
		// The callback is stored before the Amazon check, but on Amazon nothing ever invokes it.
		callback = C;
        if (Amazon.isItAmazon() == true)
        {
            return;
        }

        PlayGamesPlatform.Instance.localUser.Authenticate((bool success) => {
            Debug.LogError("GPGS Authenticate success:" + success);
            if (success == true)
			{
                // The caller's callback runs before the button is updated and before the chapters
                // are re-reported.
                if (callback != null)
                {
                    callback();
                }

                // MyGPGSBtn may be absent from the scene, so every use of it is null-checked.
                if (MyGPGSBtn.GetInstance() != null)
                {
                    MyGPGSBtn.GetInstance().transform.Find("Text").gameObject.GetComponent<UnityEngine.UI.Text>().text = i18n.GetInstance().getTranslation("DISCONNECT");
                }
                if (MyGPGSBtn.GetInstance() != null)
                {
                    MyGPGSBtn.GetInstance().listBtn.SetActive(true);
                }
                
				// Every successful sign-in re-reports all completed chapters. The report for
				// chapter 1 may force another sign-in, but only if SilentLoginMaybeAvailable was
				// already true at Start.
				UnlockChapter(MyPlayerPrefs.GetInt("chapitre", 0));
				
				// Only the pref changes here; SilentLoginMaybeAvailable keeps its Start value
				// until the next launch.
				MyPlayerPrefs.SetInt("gpgs_SilentLoginMaybeAvailable", 1);
			}
			else
			{
                if (MyGPGSBtn.GetInstance() != null)
                {
                    MyGPGSBtn.GetInstance().transform.Find("Text").gameObject.GetComponent<UnityEngine.UI.Text>().text = i18n.GetInstance().getTranslation("CONNECT");

                }
                if (MyGPGSBtn.GetInstance() != null)
                {
                     MyGPGSBtn.GetInstance().listBtn.SetActive(false);
                }
                
				MyPlayerPrefs.SetInt("gpgs_SilentLoginMaybeAvailable", 0);
			}
        });

  }

	public void SignOut()
	{
        if (Amazon.isItAmazon() == true)
        {
            return;
        }

        PlayGamesPlatform.Instance.SignOut();
		if (MyGPGSBtn.GetInstance() != null)
		{
            MyGPGSBtn.GetInstance().transform.Find("Text").gameObject.GetComponent<UnityEngine.UI.Text>().text = i18n.GetInstance().getTranslation("CONNECT");
        }
		if (MyGPGSBtn.GetInstance() != null)
		{
            MyGPGSBtn.GetInstance().listBtn.SetActive(false);
        }
		
		MyPlayerPrefs.SetInt("gpgs_SilentLoginMaybeAvailable", 0);
	}

    public void Update()
    {
        // Polls every frame until the first authenticated frame, then PlayerStats sets bAlready.
        if (PlayGamesPlatform.Instance.localUser.authenticated == true && bAlready == false)
        {
            PlayerStats();
            Debug.Log("XXX authenticated");
        }

    }

    public void PlayerStats()
    {
        if (Amazon.isItAmazon() == true)
        {
            return;
        }

       ((PlayGamesLocalUser)PlayGamesPlatform.Instance.localUser)
            .GetStats((rc, stats) =>
            {
                Debug.Log("rc " + rc);
                // A failed request (a positive status code) has no stats to post.
                if (rc > 0)
                    return;

                GetWWWCrypt wcrypt = GetWWWCrypt.GetInstance();

                SortedDictionary<string, string> postInfo = new SortedDictionary<string, string>();
                // The churn probability is sent as text made by concatenating it with an empty
                // string.
                postInfo.Add("churn", string.Empty + stats.ChurnProbability);
                
                // Both the success and failure handlers are empty, so the gateway's reply is
                // ignored.
                wcrypt.POST(urlPlayerStats, postInfo, delegate { return; }, delegate { return; });

            });

        // bAlready is set as soon as the request starts rather than when stats arrive, so a
        // request that fails is not retried.
        bAlready = true;
    }
}
