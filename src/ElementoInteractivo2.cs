using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Flip touch button: flip is true while it is held.
/// </summary>
public class ElementoInteractivo2 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public bool flip;

    public void OnPointerDown(PointerEventData eventData)
    {
        flip = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        flip = false;
    }
}
