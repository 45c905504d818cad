/*
 * Unity component whose Start, Update and Main methods do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class CHARBUTTON : MonoBehaviour {
	public void Start () {
	
	}
	
	public void Update () {
	
	}
	
	public void Main () {
	
	}
}
