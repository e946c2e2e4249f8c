/*
 * Scores and plays out what the player's CharacterController runs into, and holds the shared
 * score, level and time counters. Each collision adds its points to point_flag, and the next
 * Update moves them into the static POINT. Each collision also writes a code to size_tornado.SIZE:
 * 1 to 4 for the building tiers, 101 and 102 for sea and land, and 103 to 105 for pickups. Most
 * hit objects are hidden and then reactivated after a long WaitForSeconds.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class point_monitor : MonoBehaviour {
	/// <summary>
	/// Running score, fed only from point_flag in Update; it is reset there when TIME is 0.
	/// </summary>
	public static int POINT;
	/// <summary>
	/// A tag levelN can be destroyed only when LEVEL is at least N.
	/// </summary>
	public static int LEVEL = 1;
	/// <summary>
	/// Seconds since the level loaded, updated only while unpaused and no points are pending.
	/// </summary>
	public static float TIME;
	/// <summary>
	/// TIME rounded to whole seconds; for example, 12.6 becomes 13.
	/// </summary>
	public static int TimeToScore;
	
	public GameObject heart_prefab;
	public GameObject speedup_prefab;
	public GameObject levelup_prefab;
	public GameObject explo_dust;
	public GameObject plane_explotion;
	public GameObject one_wtc_destro;
	public GameObject star_prefab;
	/// <summary>
	/// Points earned by collisions and not yet moved into POINT; Update zeroes it after adding.
	/// </summary>
	public int point_flag;
	public int rotationSpeed;
	public int counter1;
	public int counter2;
	public int counter3;
	public point_monitor() {
		rotationSpeed = 250;
	}
	public void Start() {
		// Clears the star count shown by GUI_draw each time this component starts.
		GUI_draw.STAR_COUNT = 0;
	}
	/// <summary>
	/// Checks the hit's tag against each tier in turn. Each matching block colors the object, hides
	/// it, puts back its saved height and rotation, adds points, sets the SIZE code, and yields
	/// WaitForSeconds before reactivating it.
	/// </summary>
	public System.Collections.IEnumerator OnControllerColliderHit(ControllerColliderHit hit)
	{
		
		//level1
		if(hit.collider.gameObject.tag == "level1" && LEVEL>=1)
		{	
			Debug.Log("======from game=== collision====");
			// Saved so the object can be put back at its starting height after being lifted away.
			float prePosition = hit.collider.transform.position.y;
			Quaternion preRotation = hit.collider.transform.rotation;
			
			
			// Points are added before any wait, so they are scored at once.
			point_flag += 5;
			size_tornado.SIZE = 1;
			hit.collider.gameObject.renderer.material.color = new Color(1,0,0);
			yield return new WaitForSeconds(0.3f);
			
			((rotateObject)hit.collider.GetComponent(typeof(rotateObject))).enabled = true;
			// Lifts 5 units every 0.3 s until y reaches 50; from y 0 that takes 10 steps, about
			// 3.3 s counting the first wait.
			while (true)
			{	
				
				Vector3 risePos = hit.collider.gameObject.transform.position;
				risePos.y = hit.collider.gameObject.transform.position.y + 5;
				hit.collider.gameObject.transform.position = risePos;
				yield return new WaitForSeconds(0.3f);
				
				
				if (hit.collider.gameObject.transform.position.y  >= 50)
					break;
			}
			((rotateObject)hit.collider.gameObject.GetComponent(typeof(rotateObject))).enabled = false;
			hit.collider.gameObject.SetActive(false);
			hit.collider.gameObject.renderer.enabled = false;
			hit.collider.transform.rotation = preRotation;
			Vector3 resetPos = hit.collider.transform.position;
			resetPos.y = prePosition;
			hit.collider.transform.position = resetPos;
			
			
			// Pedestrians are set upright at a fixed ground height instead of keeping the saved
			// rotation.
			if(hit.collider.name == "pede" || hit.collider.name == "Pedestrians female")
			{
				hit.collider.transform.rotation = Quaternion.identity;
				Vector3 pedePos = hit.collider.transform.position;
				pedePos.y = 0.01056767f;
				hit.collider.transform.position = pedePos;
				
			}
			// The object respawns after 120 s and its color is set back to white.
			yield return new WaitForSeconds(120);
			
			
			hit.collider.gameObject.SetActive(true);
			hit.collider.gameObject.renderer.enabled = true;
			hit.collider.gameObject.renderer.material.color = new Color(1, 1, 1);
		}
		//level 2
		if(hit.collider.gameObject.tag == "level2" && LEVEL>=2  )
		{	
			Debug.Log("======from game=== collision====");
			float prePosition = hit.collider.transform.position.y;
			Quaternion preRotation = hit.collider.transform.rotation;
			
			hit.collider.gameObject.renderer.material.color = new Color(1,.47f,0);
			
			

			
			Vector3 sinkPos = hit.collider.gameObject.transform.position;
			sinkPos.y = hit.collider.gameObject.transform.position.y - 10;
			hit.collider.gameObject.transform.position = sinkPos;
			hit.collider.gameObject.SetActive(false);
			
			hit.collider.transform.rotation = preRotation;
			Vector3 resetPos = hit.collider.transform.position;
			resetPos.y = prePosition;
			hit.collider.transform.position = resetPos;
			
			point_flag += 10;
			hit.collider.gameObject.renderer.enabled = false;
			size_tornado.SIZE = 2;
			// The dust effect is spawned at the object's spot and removed after 0.3 s.
			GameObject zoneDustClone  =(GameObject) Instantiate(explo_dust, hit.collider.gameObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			Destroy(zoneDustClone);
			
			yield return new WaitForSeconds(240);
			// Houses with this clone name stay hidden after the 240 s wait; every other level2
			// object comes back.
			if(hit.collider.gameObject.name!="bonus_house(Clone)")
			{
				
				
				hit.collider.gameObject.SetActive(true);
				hit.collider.gameObject.renderer.enabled =true ;

				hit.collider.gameObject.renderer.material.color = new Color(1, 1, 1);
				
			}
		}
		//level3
		//level3
		if(hit.collider.gameObject.tag == "level3" && LEVEL>=3  )
		{	
			float prePosition = hit.collider.gameObject.transform.position.y;
			Quaternion preRotation = hit.collider.gameObject.transform.rotation;	
			
			hit.collider.gameObject.renderer.material.color = new Color (1f, 0.92f, 0.016f);
			// The jet gets an explosion effect instead of being sunk 5 units.
			if(hit.collider.gameObject.name == "Jumbojet 3") //for Jumbojet 3
			{
				Instantiate(plane_explotion, hit.collider.gameObject.transform.position, Quaternion.identity);
			}
			else
			{
			Vector3 sinkPos = hit.collider.gameObject.transform.position;
			sinkPos.y = hit.collider.gameObject.transform.position.y - 5;
			hit.collider.gameObject.transform.position = sinkPos;
			}
			hit.collider.gameObject.SetActive(false);
			hit.collider.gameObject.transform.rotation = preRotation;
			Vector3 resetPos = hit.collider.gameObject.transform.position;
			resetPos.y = prePosition;
			hit.collider.gameObject.transform.position = resetPos;
				
			point_flag += 20;
			size_tornado.SIZE = 3;
			GameObject zoneDustClone  =(GameObject) Instantiate(explo_dust, hit.collider.gameObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			Destroy(zoneDustClone);
			
			
			// Level3 objects return after 300 s.
			yield return new WaitForSeconds(300);
			
			
			hit.collider.gameObject.SetActive(true);
			hit.collider.gameObject.renderer.material.color = new Color (1f, 1f, 1f);
			
		}
		//level4
		//level4
		//level4
		if(hit.collider.gameObject.tag == "level4" && LEVEL>=4  )
		{	
			
			// Each ship plays its wreck animation, then waits 2 s before its height and rotation
			// are saved, so the values put back are the ones after the animation.
			if(hit.collider.gameObject.name=="OIL TANKER")
			{
				hit.collider.gameObject.animation.Play("ship_wreck");
				yield return new WaitForSeconds(2);
				
			}
			if(hit.collider.gameObject.name=="OIL TANKER2")
			{

				hit.collider.gameObject.animation.Play("ship2_wreck");
				yield return new WaitForSeconds(2);
				
			}
			if(hit.collider.gameObject.name=="cargo_ship")
			{
				hit.collider.gameObject.animation.Play("small_ship_wreck");
				yield return new WaitForSeconds(2);
				
			}
			
			float prePosition = hit.collider.gameObject.transform.position.y;
			Quaternion preRotation = hit.collider.gameObject.transform.rotation;	


			hit.collider.gameObject.renderer.material.color = new Color(0f, 1f, 0f);
			
			
			// This tower also gets a larger dust effect, destroyed after 0.3 s.
			if(hit.collider.gameObject.name=="wtc_new")
			{
			GameObject big_dust  =(GameObject) Instantiate(one_wtc_destro, hit.collider.gameObject.transform.position, Quaternion.identity);
				Destroy( big_dust, 0.3f);
			}
			
			
			GameObject zoneDustClone  =(GameObject) Instantiate(explo_dust, hit.collider.gameObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.3f);
			Destroy(zoneDustClone);
			
			// The object is hidden only when LEVEL equals 4.
			if(LEVEL == 4)
					hit.collider.gameObject.SetActive(false);
			
			hit.collider.transform.rotation = preRotation;
			Vector3 resetPos = hit.collider.transform.position;
			resetPos.y = prePosition;
			hit.collider.transform.position = resetPos;
			
			// The 30 points land after the waits above, which total up to 2.3 s for ships.
			point_flag += 30;
			size_tornado.SIZE = 4;
			
			
			yield return new WaitForSeconds(600);
			
			hit.collider.gameObject.SetActive(true);
			hit.collider.gameObject.renderer.material.color = new Color(1, 1, 1);
		}
		
		// Sea and land only flash inactive for 1 s and set codes 101 and 102, with no points.
		if(hit.collider.gameObject.tag == "sea")
		{
			
			
			size_tornado.SIZE = 101;
			
			hit.collider.gameObject.SetActive(false);
			yield return new WaitForSeconds(1);
			hit.collider.gameObject.SetActive(true);
		}
		if(hit.collider.gameObject.tag == "land")
		{
			size_tornado.SIZE = 102;
			hit.collider.gameObject.SetActive(false);
			
			yield return new WaitForSeconds(1);
			hit.collider.gameObject.SetActive(true);
		}
		// Pickup clones are destroyed on contact; only the heart adds points, 1000 of them.
		if (hit.collider.gameObject.tag=="bonus")
		{
			if(hit.collider.gameObject.name=="Heart_power(Clone)")
			{
				Destroy(hit.collider.gameObject);
				point_flag += 1000;
				size_tornado.SIZE = 103;
			}
			
			if(hit.collider.gameObject.name=="level_power(Clone)")
			{
				size_tornado.SIZE = 104;
				Destroy(hit.collider.gameObject);
			}
			
			if(hit.collider.gameObject.name=="speed_power(Clone)")
			{
				size_tornado.SIZE = 105;
				Destroy(hit.collider.gameObject);
			}
			
			
			// Each bonus building spawns its pickup at height 6 above its own x and z, then hides
			// for 600 s.
			if(hit.collider.gameObject.name=="heart_building")
			{	

				
				float prePosition = hit.collider.transform.position.y;
				Quaternion preRotation = hit.collider.transform.rotation;
				
				Instantiate(heart_prefab, new Vector3(hit.collider.gameObject.transform.position.x,6,hit.collider.gameObject.transform.position.z), Quaternion.identity);
				
				hit.collider.gameObject.SetActive(false);
				
				yield return new WaitForSeconds(600);
				
				hit.collider.transform.rotation = preRotation;
				Vector3 resetPos = hit.collider.transform.position;
				resetPos.y = prePosition;
				hit.collider.transform.position = resetPos;
				
					hit.collider.gameObject.SetActive(true);
				
			}
			
			
			if(hit.collider.gameObject.name=="level_up")
			{	
				
				float prePosition = hit.collider.transform.position.y;
				Quaternion preRotation = hit.collider.transform.rotation;	
				
				Instantiate(levelup_prefab, new Vector3(hit.collider.gameObject.transform.position.x,6,hit.collider.gameObject.transform.position.z), Quaternion.identity);
				hit.collider.gameObject.SetActive(false);
				
				yield return new WaitForSeconds(600);
				
				hit.collider.transform.rotation = preRotation;
				Vector3 resetPos = hit.collider.transform.position;
				resetPos.y = prePosition;
				hit.collider.transform.position = resetPos;
				
				
				hit.collider.gameObject.SetActive(true);
				
			}
			
			
			if(hit.collider.gameObject.name=="speed_up")
			{	
				
				float prePosition = hit.collider.transform.position.y;
				Quaternion preRotation = hit.collider.transform.rotation;
				
				Instantiate(speedup_prefab, new Vector3(hit.collider.gameObject.transform.position.x,6,hit.collider.gameObject.transform.position.z), Quaternion.identity);
				
				hit.collider.gameObject.SetActive(false);
				yield return new WaitForSeconds(600);
				
				hit.collider.transform.rotation = preRotation;
				Vector3 resetPos = hit.collider.transform.position;
				resetPos.y = prePosition;
				hit.collider.transform.position = resetPos;
				
				hit.collider.gameObject.SetActive(true);
				
			}
			
		}
		
	}
	
	/// <summary>
	/// A frame with pending points, or a paused frame, skips the time update and folds point_flag
	/// into POINT. So time tracking lags one frame after each score.
	/// </summary>
	public void Update()
	{
		
		if( GUI_draw.PAUSE == false && point_flag == 0 )
		{
			TIME = Time.timeSinceLevelLoad;
			// TIME is 0 only on the first frame after load, which clears the score from the
			// previous run.
			if(TIME == 0)
			{
				POINT = 0;
				TimeToScore = 0;
			}
			TimeToScore = Mathf.RoundToInt(TIME);
		
		}
		else
		{
			POINT += point_flag;
			point_flag = 0;
		}
		
	}
}
