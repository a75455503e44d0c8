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
            if (box.OverlapPoint(mouse))
            {
                // No clamp here; going below 0 is corrected by HandArrowR on the same click, but
                // only if its Update runs after this one in a frame.
                checkPosition.incrementPosition.handColor_--;
            }
        }
    }
}
