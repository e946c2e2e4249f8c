using UnityEngine;


[System.Serializable]
public class human_move : MonoBehaviour {
	
	/// <summary>
	/// false moves +z, true moves -z, at 0.1 units per frame, so speed depends on frame rate.
	/// </summary>
	public System.Boolean flag;

   public virtual void Update() {
   	    if(!flag){
       		Vector3 position = this.transform.position;
       		position.z = this.transform.position.z + 0.1f;
       		this.transform.position = position;
       	}
       	else{
       		Vector3 position = this.transform.position;
       		position.z =  this.transform.position.z - 0.1f;
       		this.transform.position = position;
       	}
	}

  /// <summary>
  /// Any collision flips the direction and turns the model 180° to face the new way.
  /// </summary>
  public virtual void OnCollisionEnter (Collision collide_obj){
    	if(!flag){
       		flag = true;
       		this.transform.Rotate(0,180,0);
       	}
       	else{
       		flag = false;
       		this.transform.Rotate(0,180,0);
       	}
  }	
    public virtual void Main(){}
}
