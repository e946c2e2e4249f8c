/*
 * Scatters copies of tree and building at random spots in a fixed x–z rectangle at y 0. While life
 * is under 2 it places one tree per frame; while life is between 2 and 3 it places one building
 * per frame.
 */
using UnityEngine;
using System;

[System.Serializable]
public class random_xtraz_up : MonoBehaviour {
	
	public float life;
	public GameObject tree;
	public GameObject building;
	public GameObject levelUp;
	public int count;
	public int star_count;
	
 	public void Start () 
	{
		// life starts at the first frame's deltaTime and grows only inside the two branches below.
		life = Time.deltaTime;
	}
	
	// Update is called once per frame
 	public void Update () 
	{
		// At 60 fps this places about 120 trees in 2 s, then about 60 buildings.
		if (life<2)
		{	
			Vector3 temp = new Vector3(UnityEngine.Random.Range(116.1459f,1762.073f), 0f, UnityEngine.Random.Range(-571.9163f,1093.79f));
			Instantiate( tree,  temp, tree.transform.rotation );
			life = life + Time.deltaTime;
		}
		
		if(life>2 && life<3)
		{
			Vector3 temp_building = new Vector3(UnityEngine.Random.Range(116.1459f,1762.073f), 0f, UnityEngine.Random.Range(-571.9163f,1093.79f));
			Instantiate( building,  temp_building , building.transform.rotation );
			// count tallies the buildings placed.
			count ++;
			life = life + Time.deltaTime;
		}
	}
}
