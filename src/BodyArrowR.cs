/*
 * Raises the shared body color index when a left click lands inside this arrow's BoxCollider2D,
 * then keeps the index within 0 to 38.
 */
using UnityEngine;
using UnityEngine.UI;

public class BodyArrowR : MonoBehaviour {
	
	public GameObject BodyarrowRight;
	public PositionNumberColor incrementPosition;
	
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			// The click is converted to world space so OverlapPoint can test it against the
			// collider.
			Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			BoxCollider2D Col = BodyarrowRight.GetComponent<BoxCollider2D>();
			if (Col.OverlapPoint(pos))
				{
					incrementPosition.bodyColor_++; 
				}
			// Runs on every click, not only hits on this arrow: -1 becomes 0, 39 becomes 38.
			if(incrementPosition.bodyColor_ < 0) { incrementPosition.bodyColor_ = 0; }
			if(incrementPosition.bodyColor_ > 38) { incrementPosition.bodyColor_ = 38; }
		}
	}
	
}
