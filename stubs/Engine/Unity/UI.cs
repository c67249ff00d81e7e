// Stand-in for Unity's uGUI (UnityEngine.UI) and event system (UnityEngine.EventSystems): plain components the scripts set and read.

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }

    public class EventSystem : UIBehaviour
    {
        // The last enabled EventSystem on an active object.
        public static EventSystem current
        {
            get
            {
                EventSystem found = null;
                foreach (Component c in Runtime.live)
                    if (c is EventSystem && ((EventSystem)c).isActiveAndEnabled)
                        found = (EventSystem)c;
                return found;
            }
        }

        public GameObject currentSelectedGameObject { get; private set; }

        public void SetSelectedGameObject(GameObject selected) { currentSelectedGameObject = selected; }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;
    }

    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        public string text = "";
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public struct ColorBlock
    {
        public Color normalColor, highlightedColor;

        public static ColorBlock defaultColorBlock
        {
            get
            {
                return new ColorBlock {
                    normalColor = Color.white,
                    highlightedColor = new Color(0.96f, 0.96f, 0.96f)
                };
            }
        }
    }

    public struct Navigation
    {
        public Selectable selectOnUp, selectOnDown;
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
        public ColorBlock colors = ColorBlock.defaultColorBlock;
        public Navigation navigation;
    }

    public class Button : Selectable { }

    public class InputField : Selectable
    {
        string current = "";

        // As in Unity, the text shows in the field's Text child (its textComponent), even while the field is disabled.
        public string text
        {
            get { return current; }
            set {
                current = value;
                Transform shown = transform.Find("Text");
                if (shown != null && shown.GetComponent<Text>() != null)
                    shown.GetComponent<Text>().text = value;
            }
        }
    }

    public class ScrollRect : UIBehaviour
    {
        public RectTransform content;
        Vector2 position;

        // As a clamped scroll view, the content never rests beyond its ends: 0..1 on each axis.
        public Vector2 normalizedPosition
        {
            get { return position; }
            set { position = new Vector2(Mathf.Clamp01(value.x), Mathf.Clamp01(value.y)); }
        }

        public float horizontalNormalizedPosition
        {
            get { return position.x; }
        }

        public float verticalNormalizedPosition
        {
            get { return position.y; }
        }
    }
}
