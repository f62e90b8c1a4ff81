/*
 * Clicking any flower-tagged object throws every such flower in an arc from the click point. Each
 * flower gets a random velocity between velocitymin and velocitymax. Once a flower falls below y =
 * -30, it stops and resets near the click point.
 */
using UnityEngine;

public class FlowersAnimation : MonoBehaviour {
	public Vector2 velocitymax;
	public Vector2 velocitymin;
	private double time = 0;
	private double velocityx = 0.5;
	private double velocityy = 7;
    private bool flying = false;    
	private Vector3 worldPos;
	void Update () {
		if(flying){
			double x = velocityx * time + worldPos.x;		
			// This is a projectile path with a gravity term of 5 t squared. With velocityy 7,
			// height peaks at t = 0.7, 2.45 units above the start.
			double y = velocityy * time - 5 * time * time + worldPos.y;
			transform.position = new Vector3((float)x,(float)y,0);
			// Time advances 0.01 per frame rather than per second, so the arc's speed depends on
			// the frame rate.
			time += 0.01f;
			if(y < -30){
				time = 0;			
				flying = false;
				transform.position = new Vector3(worldPos.x + Random.Range(-0.8f,0.8f),worldPos.y,0);	
			}
		}		
	}
	
	public void flowerMotion(){
		Vector3 mouse;
		mouse = Input.mousePosition;
		mouse.z = 1;
		worldPos = Camera.main.ScreenToWorldPoint(mouse);		
		velocityx = Random.Range(velocitymin.x, velocitymax.x);
		velocityy = Random.Range(velocitymin.y, velocitymax.y);
		flying = true;
	}
	
	void OnMouseDown() {
		GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("Flowers");
		foreach(GameObject g in gameObjects){
			FlowersAnimation f = (FlowersAnimation) g.gameObject.GetComponent("FlowersAnimation");
			f.flowerMotion();
		}
	}	
}
