using UnityEngine;

/// <summary>
/// Steps the leg index up and clamps it to 0 through 24.
/// </summary>
public class LegsArrowR : MonoBehaviour
{
    //Variable que guarda el asset o GameObject de la flecha de la derecha leg
    public GameObject LegsArrowRight;
    //Variable que guarda el .cs PositionNumberColor
    public PositionNumberColor incrementPosition;

    // Update is called once per frame

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            BoxCollider2D coll = LegsArrowRight.GetComponent<BoxCollider2D>();
            //Si el click hecho se encuetra en la flecha derecha...
            if (coll.OverlapPoint(worldPoint))
            {
                incrementPosition.legColor_++;
            }
            
            // Runs on any click, which also catches a decrement made by LegArrowL when this Update
            // runs after that one.
            if (incrementPosition.legColor_ < 0)
            {
                incrementPosition.legColor_ = 0;
            }

            // 24 matches the last leg colour case.
            if (incrementPosition.legColor_ > 24)
            {
                incrementPosition.legColor_ = 24;
            }
        }
    }
}
