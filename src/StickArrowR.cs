using UnityEngine;

/// <summary>
/// Raises the shared stick colour index by one on a left click over the right-arrow collider. It
/// then clamps the index into 0–24, the cases CCSticks and CCSticksAnima cover.
/// </summary>
public class StickArrowR : MonoBehaviour
{
    public GameObject SticKArrowRight;
    public PositionNumberColor incrementPosition;

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 Mouseworldpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            BoxCollider2D SticKArrowRightCollider = SticKArrowRight.GetComponent<BoxCollider2D>();
            if (SticKArrowRightCollider.OverlapPoint(Mouseworldpos))
            {
                incrementPosition.stickColor_++;
            }
            // Both bounds are checked on every left click, not just on hits. For example, 24 plus
            // a hit becomes 25, then 24.
            if (incrementPosition.stickColor_ < 0)
            {
                incrementPosition.stickColor_ = 0;
            }
            if (incrementPosition.stickColor_ > 24)
            {
                incrementPosition.stickColor_ = 24;
            }
        }
    }
}
