using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Push and jump touch button: press is true while it is held, and releasing it sets up until
/// PlayerController has used the jump.
/// </summary>
public class ElementoInteractivo : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public bool press;
    public bool up;

    public void OnPointerDown(PointerEventData eventData)
    {
        press = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        press = false;
        up = true;
    }
}
