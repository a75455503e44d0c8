using UnityEngine;

/// <summary>
/// Steps the leg index down on a click over the left leg arrow.
/// </summary>
public class LegArrowL : MonoBehaviour {

    //Variable que guarda el asset o GameObject de la flecha de la izquierda leg
    public GameObject LegArrowLeft;
    //Variable que guarda el .cs LegsArrowR
    public LegsArrowR checkPosition;

    // Update is called once per frame

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            BoxCollider2D coll = LegArrowLeft.GetComponent<BoxCollider2D>();
            //Si el click hecho se encuetra en la flecha izquierda...
            if (coll.OverlapPoint(worldPoint) && checkPosition.incrementPosition.legColor_ > 0)
            {
                // Stops at 0 here, whichever arrow's Update runs first.
                checkPosition.incrementPosition.legColor_--;
            }
        }
    }
}
