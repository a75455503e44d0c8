using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Spin touch button: spin is true while it is held.
/// </summary>
public class ElementoInteractivo3 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public bool spin;

    public void OnPointerDown(PointerEventData eventData)
    {
        spin = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        spin = false;
    }
}
