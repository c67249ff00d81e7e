/*
 * In Start, begins an endless linear iTween.RotateBy around z, using speed as the z amount of each
 * loop.
 */
using UnityEngine;

public class TweenUIRotate : MonoBehaviour {
    public float speed = 1.0f;

    void Start()
    {
        PlayForward();
    }

    public void PlayForward()
    {
        iTween.RotateBy(this.gameObject, iTween.Hash("z",speed,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
    }

}
