/*
 * Lets the object be dragged freely. A press released before holdTime reaches holdDelay starts it
 * circling, at radius, around a point offsetY above the origin, until the next press stops it.
 */
using UnityEngine;

public class DiyaMovement : MonoBehaviour {
	public double radius = 1;
	public int speed = 10;
	public double offsetY = 2;
	public double holdDelay = 1.5;
	
	private float angle = 90;
	private bool rotate = false;
	private double holdTime;
	void Update () {
		if(rotate){
			// The angle is in radians, so a speed of 10 adds 0.01 each frame.
			angle += speed * 0.001f;
			double x = radius * Mathf.Cos(angle);
			double y = radius * Mathf.Sin(angle);
			y += offsetY;
			transform.position = new Vector3((float)x,(float)y,0);
		}
	}
	
	void OnMouseDrag () {
		Vector3 mouse;
		mouse = Input.mousePosition;
		mouse.z = 1;
		Vector3 worldPos = Camera.main.ScreenToWorldPoint(mouse);
		transform.position = new Vector3(worldPos.x,worldPos.y,0);
		// This grows by 0.1 per drag frame, so the default delay of 1.5 allows about 15 drag
		// frames.
		holdTime += 0.1f;
	}

	void OnMouseUp (){
		
		// A short drag starts circling from angle pi / 2, the top of the circle.
		if(holdTime < holdDelay){	
			rotate = true;
			angle = Mathf.PI / 2;
		}
	}
	
	void OnMouseDown() {
		holdTime=0;
		rotate = false;
	}


}
