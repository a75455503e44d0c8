/*
 * Raises the shared ski colour index by one on a left click over the right-arrow collider. It then
 * clamps the index into 0–24, the range the colour tables handle.
 */
using UnityEngine;

public class SkisArrowR : MonoBehaviour
{
    public GameObject SkisArrowRight;
    public PositionNumberColor incrementPosition;
           
    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 Mouseworldpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            BoxCollider2D SkisArrowRightCollider = SkisArrowRight.GetComponent<BoxCollider2D>();
            if (SkisArrowRightCollider.OverlapPoint(Mouseworldpos))
            {
                incrementPosition.skiColor_ ++;
            }
            // The clamp runs on every left click, hit or not, so an out-of-range value set
            // elsewhere is corrected on the next click. For example, 24 plus a hit gives 25, then
            // 24.
            if(incrementPosition.skiColor_ < 0)
            {
                incrementPosition.skiColor_ = 0;
            }
            if (incrementPosition.skiColor_ > 24)
            {
                incrementPosition.skiColor_ = 24;
            }
        }
    }
}
