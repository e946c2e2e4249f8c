using UnityEngine;
using System.Collections;

[System.Serializable]
public class extraz_behaviour : MonoBehaviour {
	
	public GameObject crossing_effect ;
  public virtual void Start() {
  	  System.Int32 Yaxis = 13;
  	  Vector3 position = this.transform.position;
  	  position.y = Yaxis;
  	  this.transform.position = position;
	}

  /// <summary>
  /// Runs as a coroutine. It adds 100 points, sets the size to 106, and spawns an effect that is
  /// destroyed 0.5 s later.
  /// </summary>
  public virtual IEnumerator  OnTriggerEnter() {
  	 GameObject temp = (GameObject)Instantiate(crossing_effect,this.transform.position,Quaternion.identity);
  	 point_monitor.POINT = point_monitor.POINT + 100;
  	 size_tornado.SIZE = 106;
     Destroy(this.gameObject);
     // Wait and cleanup happen after Destroy(gameObject), while the coroutine still depends on
     // this object.
     yield return new WaitForSeconds(0.5f);
     Destroy(temp);
  }
    public virtual void Main(){}
}
