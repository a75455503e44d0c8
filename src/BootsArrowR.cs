/*
 * Raises the shared boot color index on a click over the right arrow, and after every left click
 * clamps it to 0–24, the cases CCBoots handles.
 */
using UnityEngine;

public class BootsArrowR: MonoBehaviour
{
    public GameObject BootsArrowRight;
    public PositionNumberColor incrementPosition;

    void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {
            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            BoxCollider2D thisButton = BootsArrowRight.GetComponent<BoxCollider2D>();
            if (thisButton.OverlapPoint(mousePosition))
            {
                incrementPosition.bootColor_++;
            }

            // The clamps run on any click, even off the arrow: at 24, a hit gives 25, which is
            // reset to 24 in the same frame.
            if (incrementPosition.bootColor_ < 0 )
            {
                incrementPosition.bootColor_ = 0;
            }

            if (incrementPosition.bootColor_ > 24)
            {
                incrementPosition.bootColor_ = 24;
            }
        }
    }
}
