using UnityEngine;
using UnityEngine.UI;

public class BodyArrowL : MonoBehaviour {
	
	public GameObject BodyarrowLeft;
	public PositionNumberColor incrementPosition;
	
	void Update () {
		// Any left click tests the cursor's world point against this arrow's box.
		if (Input.GetMouseButtonDown(0)) {
			Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			BoxCollider2D Col = BodyarrowLeft.GetComponent<BoxCollider2D>();
			if (Col.OverlapPoint(pos) && incrementPosition.bodyColor_ > 0)
				{
					// Stops at 0 here; the top end is clamped in BodyArrowR on clicks.
					incrementPosition.bodyColor_--; 
				}
		}
	}
	
}
