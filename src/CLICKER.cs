/*
 * Each frame, unless screentied is nonzero, this casts a ray from the mouse (type 1) or from every
 * touch (type 2) through the main camera. It activates the BUTTON component of any BUTTON-tagged
 * collider hit within 100 units, and separately activates REPLAYBUTTON whenever the REPLAY object
 * sits at local y -4.
 */
using System;
using UnityEngine;

[Serializable]
public class CLICKER : MonoBehaviour {
	public RaycastHit hit;
	public Ray ray;
	public int screentied;
	public int type=1;
	public void Start () {
		
	}
	
	public void Update () {
		if (screentied==0){
		// GetMouseButton stays true every frame the button is held, so a held click activates its
		// target repeatedly.
		if (type==1 && Input.GetMouseButton(0))
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit, 100.0f)) {
				if (hit.collider.gameObject.tag == "BUTTON") {
					BUTTON button = (BUTTON) hit.collider.gameObject.GetComponent(typeof(BUTTON));
					button.Activate();
				}		
			}
			// This runs whether or not the ray hit anything.
			if (GameObject.Find("REPLAY").transform.localPosition.y == -4){
					BUTTON button = (BUTTON) GameObject.Find("REPLAYBUTTON").GetComponent(typeof(BUTTON));
					button.Activate();
				}
		}
		if (type==2 && Input.touchCount > 0){	
			for (int i = 0; i < Input.touchCount; i++) {
				ray = Camera.main.ScreenPointToRay (Input.GetTouch(i).position);
				if (Physics.Raycast (ray, out hit, 100.0f)) {
					if (hit.collider.gameObject.tag == "BUTTON") {
						BUTTON button = (BUTTON) hit.collider.gameObject.GetComponent(typeof(BUTTON));
						button.Activate();
					}		
				}
				// This sits inside the touch loop, so two touches activate the replay button twice
				// per frame.
				if (GameObject.Find("REPLAY").transform.localPosition.y == -4){
					BUTTON button = (BUTTON) GameObject.Find("REPLAYBUTTON").GetComponent(typeof(BUTTON));
					button.Activate();
				}
			}
		}
		}
	}
	
	public void Main () {
		
	}
}
