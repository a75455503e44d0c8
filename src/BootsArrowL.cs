/*
 * Lowers the shared boot color index by one when a left click lands on the left arrow's 2D
 * collider, reaching the index through the right arrow's reference.
 */
using UnityEngine;

public class BootsArrowL: MonoBehaviour
{
    public GameObject BootsArrowLeft;
    public BootsArrowR checkPosition;
  
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Converts the click to world space so the collider test can use it.
            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            BoxCollider2D thisButton = BootsArrowLeft.GetComponent<BoxCollider2D>();
            if (thisButton.OverlapPoint(mousePosition) && checkPosition.incrementPosition.bootColor_ > 0)
            {
                // Stops at 0 here, whichever arrow's Update runs first; BootsArrowR keeps the top
                // end.
                checkPosition.incrementPosition.bootColor_--;
            }
        }
    }
}
