// Stand-in of the Unity engine's UI, events and pointer input (not the engine itself), plain,
// written from the game's calls. A rect's screen position is its object's position.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
    public class RectTransform : Component
    {
        public Vector2 sizeDelta = new Vector2(100, 100);
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
        public Vector2 anchoredPosition;
    }

    public static class RectTransformUtility
    {
        /// <summary>The point relative to the rect's pivot, which stands at its object's position.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            // The camera is ignored and the answer is always true here; Unity maps the point
            // through the camera and returns false when it does not meet the rect's plane.
            localPoint = screenPoint - (Vector2)rect.transform.position;
            return true;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveListener(UnityAction call) { listeners.Remove(call); }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
        public Camera pressEventCamera;
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;

        public RectTransform rectTransform => GetComponent<RectTransform>() ?? gameObject.AddComponent<RectTransform>();
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }

    public class Slider : Selectable
    {
        public float value;
    }
}

namespace UnityEngine.UIElements
{
    static class Namespace
    {
    }
}

namespace UnityEngine.Networking
{
    static class Namespace
    {
    }
}

namespace UnityEngine.U2D
{
    static class Namespace
    {
    }
}
