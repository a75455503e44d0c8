using UnityEngine;

/// <summary>
/// Steps the hand slot down when the left arrow's collider is clicked.
/// </summary>
public class HandArrowL : MonoBehaviour
{
    public GameObject handArrowLeft;
    public HandArrowR checkPosition;
  
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Camera.main must exist; the world point's z is ignored by the 2D overlap test.
            Vector3 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            BoxCollider2D box = handArrowLeft.GetComponent<BoxCollider2D>();
            if (box.OverlapPoint(mouse) && checkPosition.incrementPosition.handColor_ > 0)
            {
                // Stops at 0 here, whichever arrow's Update runs first.
                checkPosition.incrementPosition.handColor_--;
            }
        }
    }
}
