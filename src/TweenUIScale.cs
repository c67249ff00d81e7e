/*
 * Uses the same ValueTo scheme as TweenUIPosition, but each interpolated Vector2 sets the x and y
 * of localScale with z fixed at 1, and no sounds play. With pingPong set, oncomplete chains the
 * two directions so the scale pulses endlessly from Start. With backButtonRegister set, the back
 * button runs PlayReverse after PlayForward.
 */
using UnityEngine;
using System.Collections;

public class TweenUIScale : MonoBehaviour {
    public Vector2 Origine;
    public Vector2 Destination;
    public float Duration = 1.0f;
    public iTween.EaseType mode;
    bool played = false;
    
    public bool backButtonRegister = false;
    
    public bool pingPong = false;

    void Start()
    {
        if (pingPong) PlayForward();
    }

    public void PlayForward()
    {
        played = true;
        // onupdate names TweenedScale, so that method must stay public under that name.
        Hashtable args = iTween.Hash("from", Origine, "to", Destination, "time",Duration, "easetype", mode, "onupdate", "TweenedScale");
        if (pingPong) args.Add("oncomplete", "PlayReverse");
        iTween.ValueTo(this.gameObject, args);
        if(backButtonRegister) BackButton.GetInstance().Register(PlayReverse);
    }

    public void PlayReverse()
    {
        played = false;
        Hashtable args = iTween.Hash("from", Destination, "to", Origine, "time", Duration, "easetype", mode, "onupdate", "TweenedScale");
        if (pingPong) args.Add("oncomplete", "PlayForward");
        iTween.ValueTo(this.gameObject, args);
        if(backButtonRegister) BackButton.GetInstance().Unregister(PlayReverse);
    }
    
    public void PlayToggle() {
        if(played) PlayReverse(); else PlayForward();
    }
    

    public void TweenedScale(Vector2 V)
    {
        this.gameObject.transform.localScale = new Vector3(V.x, V.y, 1.0f);
    }
}
