/*
 * Spins the object about its local y axis at rotationSpeed degrees per second, 500 by default.
 */
using UnityEngine;
using System;

[System.Serializable]
public class rotateObject : MonoBehaviour
{
	public int rotationSpeed;
	public rotateObject() {
		rotationSpeed = 500;
	}
	public void Update()
	{
		transform.Rotate(0, rotationSpeed * Time.deltaTime, 0);
	}
}
