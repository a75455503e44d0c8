using UnityEngine;


/// <summary>
/// Steps the helmet index up on a click and keeps it within 0 to 24 for both arrows.
/// </summary>
public class HelmetArrowR : MonoBehaviour
{
    //Variable que guarda el asset o GameObject de la flecha de la derecha helmet
    public GameObject arrowRight;
    //Variable que guarda el .cs PositionNumberColor
    public PositionNumberColor incrementPosition;

    

    // Update is called once per frame

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            BoxCollider2D coll = arrowRight.GetComponent<BoxCollider2D>();
            //Si el click hecho se encuetra en la flecha derecha...
            if (coll.OverlapPoint(worldPoint))
            {
                incrementPosition.helmetColor_++;
            }
            
            // The clamp runs on every click anywhere, so it also corrects a decrement made by
            // HelmetArrowL, as long as this Update runs after that one in the same frame.
            if (incrementPosition.helmetColor_ < 0)
            {
                incrementPosition.helmetColor_ = 0;
            }

            // 24 is the last case in the helmet colour switches; the clamp keeps the index on a
            // defined colour.
            if (incrementPosition.helmetColor_ > 24)
            {
                incrementPosition.helmetColor_ = 24;
            }
            
        }
    }
}
