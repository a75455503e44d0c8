/*
 * Each left click on the right arrow's 2D box collider raises the shared hand colour index by one.
 */
using UnityEngine;

public class HandArrowR : MonoBehaviour
{
    public GameObject HandArrowRight;
    public PositionNumberColor incrementPosition;

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            BoxCollider2D box = HandArrowRight.GetComponent<BoxCollider2D>();
            if (box.OverlapPoint(mouse))
            {
                incrementPosition.handColor_++;
                
            }
            // Clamping runs on every click, on or off the arrow, holding handColor_ within 0 to
            // 38.
            if (incrementPosition.handColor_ < 0)
            {
                incrementPosition.handColor_ = 0;
            }
            if (incrementPosition.handColor_ > 38)
            {
                incrementPosition.handColor_ = 38;
            }
        }
    }
}
