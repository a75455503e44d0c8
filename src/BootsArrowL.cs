using UnityEngine;

public class BootsArrowL: MonoBehaviour
{
    public GameObject BootsArrowLeft;
    public BootsArrowR checkPosition;
  
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            BoxCollider2D thisButton = BootsArrowLeft.GetComponent<BoxCollider2D>();
            if (thisButton.OverlapPoint(mousePosition))
            {
                // There is no clamp here. BootsArrowR restores 0–24 on click frames, depending on
                // which Update runs first.
                checkPosition.incrementPosition.bootColor_--;
            }
        }
    }
}
