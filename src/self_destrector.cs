using UnityEngine;
using System;

[System.Serializable]
public class self_destrector : MonoBehaviour
{
	
	public float lifeTime;
	// Use this for initialization
	public void Start () 
	{
		lifeTime = Time.deltaTime;
	}
	
	// Update is called once per frame
	public void Update () 
	{
		// Counts up with deltaTime and destroys the object once it reaches 2 seconds.
		if(lifeTime < 2 )
			lifeTime = lifeTime + Time.deltaTime;
		else
			Destroy(gameObject);
		
		//self remove from the scene after 2 sec duration
		
	}
}
