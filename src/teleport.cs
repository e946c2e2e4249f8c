/*
 * When this object's trigger touches a collider named as one of four borders, it snaps the object
 * to a fixed coordinate on one axis and keeps the other axes. Touching a spawned bonus house
 * instead shows a star prefab there for three seconds. It then raises the shared
 * GUI_draw.STAR_COUNT by one.
 */
using System;
using UnityEngine;

[Serializable]
public class teleport : MonoBehaviour {
    public GameObject star_prefab;
    
    /// <summary>
    /// Returning IEnumerator lets Unity run this handler as a coroutine, so the bonus branch can
    /// wait without stalling the frame.
    /// </summary>
    public virtual System.Collections.IEnumerator OnTriggerEnter (Collider boarder){
    if (boarder.name == "boarder-x-left")
    {
    Vector3 position = this.transform.position;
    // Only x is replaced; y and z stay as they were.
    position.x = 230.6374f;
    this.transform.position = position;
    }
    if (boarder.name == "boarder-x-right")
    {
    Vector3 position = this.transform.position;
    position.x = 1031.545f;
    this.transform.position = position;
    }
    if (boarder.name == "boarder-z-up")
    {
    Vector3 position = this.transform.position;
    position.z = -360.6606f;
    this.transform.position = position;
    }
    if (boarder.name == "boarder-z-down")
    {
    Vector3 position = this.transform.position;
    position.z = 587.5236f;
    this.transform.position = position;
    }
    if (boarder.name == "bonus_house(Clone)")
    {
    GameObject star_bonus_obj2 = (GameObject)Instantiate(star_prefab,boarder.transform.position, Quaternion.identity);
    yield return new WaitForSeconds(3);
    Destroy(star_bonus_obj2);
    // The count is incremented only after the three-second wait and stops at three, so a fourth
    // bonus leaves it at 3.
    if (GUI_draw.STAR_COUNT == 0)
    {
    GUI_draw.STAR_COUNT = 1;
    }
    else if (GUI_draw.STAR_COUNT == 1)
    {
    GUI_draw.STAR_COUNT = 2;
    }
    else if (GUI_draw.STAR_COUNT == 2)
    {
    GUI_draw.STAR_COUNT = 3;
    }
    }
    } 
}
