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
            if (coll.OverlapPoint(worldPoint))
            {
                // No lower bound is kept here; HelmetArrowR clamps the index back to 0 in its own
                // Update on the same click.
                checkPosition.incrementPosition.helmetColor_--;
            }
        }
    }
}
