using UnityEngine;
using System.Collections;

[System.Serializable]
public class extraz_behaviour : MonoBehaviour {
	
	public GameObject crossing_effect ;
  public virtual void Start() {
  	  Vector3 position = this.transform.position;
  	  position.y = 13;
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
     // The engine destroys the effect later: a wait here would stop with this destroyed object.
     Destroy(temp, 0.5f);
     Destroy(this.gameObject);
     yield break;
  }
    public virtual void Main(){}
}
