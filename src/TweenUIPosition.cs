/*
 * Slides a UI element between two anchored positions with iTween.ValueTo, which calls
 * TweenedPosition by name on each update. The played flag remembers the last direction for
 * PlayToggle. With pingPong set, the end of each direction starts the other, so the element
 * oscillates from Start on. Optional open and close clips play on GOSound's AudioSource. With
 * backButtonRegister set, the back button runs PlayReverse while the element is out.
 */
using UnityEngine;
using System.Collections;

public class TweenUIPosition : MonoBehaviour {
    public Vector2 Origine;
    public Vector2 Destination;
    public float Duration = 1.0f;
    public iTween.EaseType mode;
    bool played = false;
    
    public bool backButtonRegister = false;
    
    public bool pingPong = false;
    
    public GameObject GOSound;
    public AudioClip SoundOpen;
    public AudioClip SoundClose;

    void Start()
    {
        if (pingPong) PlayForward();
    }

    public void PlayForward()
    {
        played = true;
        Hashtable args = iTween.Hash("from", Origine, "to", Destination, "time",Duration, "easetype", mode, "onupdate", "TweenedPosition");
        // iTween also resolves oncomplete by method name, so PlayReverse and PlayForward must keep
        // their names.
        if (pingPong) args.Add("oncomplete", "PlayReverse");
        iTween.ValueTo(this.gameObject, args);
        if(SoundOpen != null) {
            AudioSource audio = GOSound.GetComponent<AudioSource>();
            audio.clip = SoundOpen;
            audio.Play();
            Debug.Log("soundOpen "+SoundOpen);
        }        
        if(backButtonRegister) BackButton.GetInstance().Register(PlayReverse);
    }

    public void PlayReverse()
    {
        played = false;
        Hashtable args = iTween.Hash("from", Destination, "to", Origine, "time", Duration, "easetype", mode, "onupdate", "TweenedPosition");
        if (pingPong) args.Add("oncomplete", "PlayForward");
        iTween.ValueTo(this.gameObject, args);
        if(SoundClose != null) {
            AudioSource audio = GOSound.GetComponent<AudioSource>();
            audio.clip = SoundClose;
            audio.Play();
            Debug.Log("SoundClose "+SoundClose);
        }             
        if(backButtonRegister) BackButton.GetInstance().Unregister(PlayReverse);
    }
    
    public void PlayToggle() {
        if(played) PlayReverse(); else PlayForward();
    }
    

    /// <summary>
    /// Receives each interpolated Vector2 from iTween. If this method is renamed, the position no
    /// longer changes.
    /// </summary>
    public void TweenedPosition(Vector2 V)
    {
        this.gameObject.GetComponent<RectTransform>().anchoredPosition = V;
    }
}
