/*
 * Finds every CROWD-tagged object, sets each to crowd1, then retextures one random member each
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
public class CROWD : MonoBehaviour {
	public GameObject[] crowder;
	public Texture crowd1;
	public Texture crowd2;
	
	public void Start () {
		crowder = GameObject.FindGameObjectsWithTag("CROWD");
		for (int i=0;i<crowder.Length;i++)crowder[i].renderer.material.mainTexture = crowd1;
	}
	
	public void Update () {
		// Integer Range excludes its maximum, so 51–99 picks crowd1 and 1–50 picks crowd2, while a
		// separate draw picks which member changes.
		if (UnityEngine.Random.Range(1,100) > 50)crowder[UnityEngine.Random.Range(0,crowder.Length)].renderer.material.mainTexture = crowd1;
		else crowder[UnityEngine.Random.Range(0,crowder.Length)].renderer.material.mainTexture = crowd2;
	}
	
	public void Main () {
		
	}
}
