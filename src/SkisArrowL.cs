/*
 * Lowers the shared ski colour index by one on a left click over the left-arrow collider. It
 * reaches the index through the SkisArrowR reference, so both arrows edit the same
 * PositionNumberColor.
 */
using UnityEngine;

public class SkisArrowL : MonoBehaviour
{
    public GameObject SkisArrowLeft;
    public SkisArrowR checkPosition;

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // OverlapPoint is 2D, so only the x and y of this world point matter.
            Vector3 Mouseworldpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            BoxCollider2D SkisArrowLeftCollider = SkisArrowLeft.GetComponent<BoxCollider2D>();
            if (SkisArrowLeftCollider.OverlapPoint(Mouseworldpos) && checkPosition.incrementPosition.skiColor_ > 0)
            {
                // Stops at 0 here, whichever arrow's Update runs first; SkisArrowR keeps the top
                // end.
                checkPosition.incrementPosition.skiColor_--;
            }
        }
    }
}
