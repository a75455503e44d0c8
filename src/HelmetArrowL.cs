using UnityEngine;

/// <summary>
/// Steps the helmet index down on a click over the left arrow's collider; it reaches the index
/// through the right-arrow script's reference.
/// </summary>
public class HelmetArrowL : MonoBehaviour
{
    //Variable que guarda el asset o GameObject de la flecha de la izquierda helmet
    public GameObject arrowLeft;
    //Variable que guarda el .cs HelmetArrowR
    public HelmetArrowR checkPosition;

    // Update is called once per frame

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // The collider is looked up every click; clicks are tested by point overlap rather
            // than UI events.
            BoxCollider2D coll = arrowLeft.GetComponent<BoxCollider2D>();
            //Si el click hecho se encuetra en la flecha izquierda...
            if (coll.OverlapPoint(worldPoint) && checkPosition.incrementPosition.helmetColor_ > 0)
            {
                // Stops at 0 here, whichever arrow's Update runs first.
                checkPosition.incrementPosition.helmetColor_--;
            }
        }
    }
}
