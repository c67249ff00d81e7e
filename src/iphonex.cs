/*
 * Adjusts this object's RectTransform offsets once in Start, and only on the listed device models.
 * With bDelta it moves the whole rect; otherwise it overwrites each edge whose value is non-zero.
 * It can also move the endpoints of the attached TweenUIPosition so later tweens match.
 */
using UnityEngine;
using UnityEngine.UI;

public class iphonex : MonoBehaviour {

    public bool bDelta = false; // au lieu de passer x et left pour decaler d'une certaine valeur, on decale
    public float xLeft=0;
    public float xRight=0;
    public float xTop=0;
    public float xBottom=0;
    public bool tweenUIPositionX;
    // Use this for initialization
    void Start () {
        if (SystemInfo.deviceModel == "iPhone10,3" ||//iPhone X
            SystemInfo.deviceModel == "iPhone10,6" ||//iPhone X
            SystemInfo.deviceModel == "iPhone11,2" || //iPhone XS
            SystemInfo.deviceModel == "iPhone11,4" || //iPhone XS Max
            SystemInfo.deviceModel == "iPhone11,6" || //iPhone XS MAX CHINA
            SystemInfo.deviceModel == "iPhone11,8" //iPhone XR
            )
        {

            if (bDelta)
            {
                // Adding xLeft to both x values and xTop to both y values moves the rect without
                // resizing it, and xRight and xBottom are ignored. For example, offsets of (0,0)
                // with xLeft 20 and xTop -10 become (20,-10).
                gameObject.GetComponent<RectTransform>().offsetMin = new Vector2(gameObject.GetComponent<RectTransform>().offsetMin.x + xLeft, gameObject.GetComponent<RectTransform>().offsetMin.y + xTop);
                gameObject.GetComponent<RectTransform>().offsetMax = new Vector2(gameObject.GetComponent<RectTransform>().offsetMax.x + xLeft, gameObject.GetComponent<RectTransform>().offsetMax.y + xTop);

            }
            else
            {
                // Zero means leave that edge unchanged, so an edge cannot be set to exactly 0
                // here. xTop writes offsetMax.y and xBottom writes offsetMin.y.
                if (xLeft != 0)
                {
                    gameObject.GetComponent<RectTransform>().offsetMin = new Vector2(xLeft, gameObject.GetComponent<RectTransform>().offsetMin.y);
                }

                if (xRight != 0)
                {
                    gameObject.GetComponent<RectTransform>().offsetMax = new Vector2(xRight, gameObject.GetComponent<RectTransform>().offsetMax.y);
                }

                if (xTop != 0)
                {
                    gameObject.GetComponent<RectTransform>().offsetMax = new Vector2(gameObject.GetComponent<RectTransform>().offsetMax.x, xTop);
                }

                if (xBottom != 0)
                {
                    gameObject.GetComponent<RectTransform>().offsetMin = new Vector2(gameObject.GetComponent<RectTransform>().offsetMin.x, xBottom);
                }
            }

            if (tweenUIPositionX)
            {
                // Both Origine and Destination lose 67 in x, so the tween keeps its travel
                // distance.
                gameObject.GetComponent<TweenUIPosition>().Origine = new Vector2(gameObject.GetComponent<TweenUIPosition>().Origine.x-67, gameObject.GetComponent<TweenUIPosition>().Origine.y);
                gameObject.GetComponent<TweenUIPosition>().Destination = new Vector2(gameObject.GetComponent<TweenUIPosition>().Destination.x-67, gameObject.GetComponent<TweenUIPosition>().Destination.y);
            }
        }
    }
}
