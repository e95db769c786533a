// Stand-in for Unity's UI package and UnityEvent, not Unity itself: Text, Image, Slider and Button
// with the members the scripts call; a host presses a button with onClick.Invoke().
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (var call in listeners.ToArray()) call(); }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Selectable : MonoBehaviour
    {
        Image imageField;
        public bool interactable = true;
        /// <summary>The Image the button shows; an Image on the same object unless one is set.</summary>
        public Image image { get { return imageField != null ? imageField : GetComponent<Image>(); } set { imageField = value; } }
    }

    public class Slider : Selectable
    {
        float valueField, min, max = 1f;
        public float minValue { get { return min; } set { min = value; this.value = valueField; } }
        public float maxValue { get { return max; } set { max = value; this.value = valueField; } }
        /// <summary>Clamped to minValue..maxValue.</summary>
        public float value { get { return valueField; } set { valueField = Mathf.Clamp(value, min, max); } }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : Events.UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }
}
