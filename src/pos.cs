/*
 * Moves the object to height ck once at Start, keeping its x and z.
 */
using UnityEngine;
using System;

[System.Serializable]
public class pos : MonoBehaviour {
	public float ck;
	// Use this for initialization
	public pos() {
	}
	public void Start () {
		Vector3 temp = transform.position;
		temp.y = ck;
		transform.position = temp;
	
	}
}
