/*
 * Test helper that hides the ToHide objects at start. It then clicks choice 0 once each time
 * HistoireGoogleFU reports tw_finish, after a timer check.
 */
using UnityEngine;

public class autoplay : MonoBehaviour {

    public GameObject[] ToHide;

    bool clickInProgress = false;
    int mustClick = 0; // 0 = choix pas present donc on ne sait pas quand il va etre present / 1 = choix peut etre recu donc on attend temps avant de cliquer / 2 = on clique bonne reponse
    float waitBeforeClick;
    float timer = 0;
    // Use this for initialization
    void Start () {
        HideGO();
        Debug.LogError(ToHide);
	}

    public void HideGO()
    {
        for (int i = 0; i < ToHide.Length; i++)
        {
            ToHide[i].SetActive(false);
            Debug.LogError(ToHide[i]);
        }
    }


    // Update is called once per frame
    void Update () {

        if (mustClick == 1) // on temporise
        {
            timer += Time.deltaTime;
            if (timer > waitBeforeClick)
            {
                mustClick = 2;
            }
        }

        // The mustClick 2 check runs before the 0-to-1 step, so the frame that sets 1 never
        // clicks. The timer advances from the next frame, and only the click resets it.
        if (!clickInProgress)
        {
            if (HistoireGoogleFU.GetInstance().tw_finish)
            {
                if(mustClick == 2)
                {
                    HistoireGoogleFU.GetInstance().ClickOnChoix(0);
                    
                    clickInProgress = true;
                    timer = 0;
                }

                if(mustClick == 0)
                {
                    mustClick = 1;
                }

            }
        }
        else
        {
            // Waiting for tw_finish to drop back to false before re-arming gives exactly one click
            // per finished state.
            if (!HistoireGoogleFU.GetInstance().tw_finish)
            {
                mustClick = 0; // on remet a zero
                clickInProgress = false;
            }
        }
    }
}
