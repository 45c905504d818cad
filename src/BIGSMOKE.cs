/*
 * Fades a smoke object in and then out over a 350-frame countdown, then spawns a startpackage
 * prefab at the origin and destroys itself. While fading in, it sets starter to 1 on the mover's
 * MOVER2 every frame.
 */
using UnityEngine;

[System.Serializable]
public class BIGSMOKE : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject bigsmoke;
	public UnityEngine.GameObject startpackage;
	public int lifer;
	public UnityEngine.GameObject mover;
	
	public BIGSMOKE()
	{
		lifer = 350;
	}
	
	public virtual void Start()
	{
		var color = bigsmoke.GetComponent<Renderer>().material.color;
		// Fade-in starts from fully transparent.
		color.a = 0;
		bigsmoke.GetComponent<Renderer>().material.color = color;
	}

	public virtual void Update()
	{
		lifer--;
		// Fade-out covers lifer 150 down to 1. Frames 249 to 151 leave alpha unchanged.
		if(lifer < 151){
			var color = bigsmoke.GetComponent<Renderer>().material.color;
			color.a -= 0.02f;
			bigsmoke.GetComponent<Renderer>().material.color = color;
		}
		
		// Because lifer is decremented first, this runs for lifer 349 down to 250: 100 frames of
		// +0.02.
		if(lifer > 249 && lifer < 351){
			((MOVER2)mover.GetComponent(typeof(MOVER2))).starter = 1;
			var color = bigsmoke.GetComponent<Renderer>().material.color;
			color.a += 0.02f;
			bigsmoke.GetComponent<Renderer>().material.color = color;
		}
		
		// lifer reaches 0 on the 350th Update, which ends the effect.
		if(lifer < 1){
			Instantiate(startpackage,new UnityEngine.Vector3(0, 0 ,0), UnityEngine.Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
