using UnityEngine;

public class SkisArrowL : MonoBehaviour
{
    public GameObject SkisArrowLeft;
    public SkisArrowR checkPosition;

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 Mouseworldpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            BoxCollider2D SkisArrowLeftCollider = SkisArrowLeft.GetComponent<BoxCollider2D>();
            if (SkisArrowLeftCollider.OverlapPoint(Mouseworldpos))
            {
                // No bounds check here. SkisArrowR clamps skiColor_ to 0..24 on every click frame,
                // whichever arrow was hit.
                checkPosition.incrementPosition.skiColor_--;
            }
        }
    }
}
