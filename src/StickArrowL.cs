using UnityEngine;
using UnityEngine.EventSystems;

public class StickArrowL : MonoBehaviour
{
    public GameObject StickArrowLeft;
    public StickArrowR checkPosition;

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 Mouseworldpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            BoxCollider2D StickArrowLeftCollider = StickArrowLeft.GetComponent<BoxCollider2D>();
            if (StickArrowLeftCollider.OverlapPoint(Mouseworldpos))
            {
                // No bounds check here. StickArrowR clamps stickColor_ to 0..24 on every click
                // frame, whichever arrow was hit.
                checkPosition.incrementPosition.stickColor_--;
            }
        }
    }
}
