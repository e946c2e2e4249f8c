/*
 * Spins the object about its local z axis at rotationSpeed degrees per second, 500 by default.
 */
using UnityEngine;
using System;

[System.Serializable]
public class rotateObjectforXtraz : MonoBehaviour
{
	public int rotationSpeed;
	public rotateObjectforXtraz() {
		rotationSpeed = 500;
	}
	public void Update()
	{
		transform.Rotate(0, 0, rotationSpeed * Time.deltaTime);
	}
}
