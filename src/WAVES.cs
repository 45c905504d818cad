/*
 * Bobs the object around y = -10 while drifting it in x and z, wrapping each back by 100.
 */
using UnityEngine;

[System.Serializable]
public class WAVES : MonoBehaviour {
	public float sling = 0;
	
	void Start () {
	}
	
	void Update () {
		// sling works as a vertical velocity pulled toward -10 each frame, so the height swings
		// around that level without settling.
		if(transform.position.y <= -10) {
			sling += 0.001f;
		}
		else {
			sling -= 0.001f;
		}
		
		Vector3 position = transform.position;
		position.y = transform.position.y + sling;
		transform.position = position;
		
		position = transform.position;
		position.x += 0.1f;
		transform.position = position;
		if(transform.position.x > 100) {
			position = transform.position;
			position.x -= 100;
			transform.position = position;
		}
		position = transform.position;
		position.z += 0.025f;
		transform.position = position;
		if(transform.position.z > 100) {
			position = transform.position;
			position.z -= 100;
			transform.position = position;
		}
	}
}
