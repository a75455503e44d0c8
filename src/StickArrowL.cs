using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Lowers the shared stick colour index by one on a left click over the left-arrow collider. It
/// reaches the index through StickArrowR's PositionNumberColor, so both stick arrows edit the same
/// value.
/// </summary>
public class StickArrowL : MonoBehaviour
{
    public GameObject StickArrowLeft;
    public StickArrowR checkPosition;

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Collider2D.OverlapPoint tests only x and y, so the z of this converted point has no
            // effect.
            Vector3 Mouseworldpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            BoxCollider2D StickArrowLeftCollider = StickArrowLeft.GetComponent<BoxCollider2D>();
            if (StickArrowLeftCollider.OverlapPoint(Mouseworldpos) && checkPosition.incrementPosition.stickColor_ > 0)
            {
                // Stops at 0 here, whichever arrow's Update runs first; StickArrowR keeps the top
                // end.
                checkPosition.incrementPosition.stickColor_--;
            }
        }
    }
}
