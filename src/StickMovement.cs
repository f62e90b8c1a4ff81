/*
 * Drags the object with the pointer, holding it 0.8 units above the touch point.
 */
using UnityEngine;

public class StickMovement : MonoBehaviour {

	void OnMouseDrag () {
		Vector3 mouse;
		mouse = Input.mousePosition;
		mouse.z = 1;
		Vector3 worldPos = Camera.main.ScreenToWorldPoint(mouse);
		transform.position = new Vector3(worldPos.x,worldPos.y + 0.8f,0);
	}
}
