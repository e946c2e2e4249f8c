using UnityEngine;


[System.Serializable, AddComponentMenu("Camera-Control/Smooth Follow")]
public class follow_it : MonoBehaviour {
	public Transform target;
	
	static public System.Int32 DISTANCE = 10;
	static public System.Int32 HEIGHT = 10;

    public System.Single HEIGHTDamping ;
    public System.Single rotationDamping ;
    
    /// <summary>
    /// Default damping values are set in the constructor, and values serialized in the Inspector
    /// override them.
    /// </summary>
    public follow_it (){
    	  HEIGHTDamping = 2;
          rotationDamping = 3;
    }

    /// <summary>
    /// Awake overwrites the static HEIGHT and DISTANCE for all instances: 90 above the target and
    /// 60 behind it.
    /// </summary>
    public virtual void Awake() {
    	HEIGHT = 90;
        DISTANCE = 60;
    }

	public virtual void LateUpdate() {
		// Early out if we don't have a target
		if (!target)
			return;
		
		System.Single wantedRotationAngle = target.eulerAngles.y;
		System.Single wantedHeight = target.position.y + HEIGHT;

		System.Single currentRotationAngle = transform.eulerAngles.y;
		System.Single currentHeight = transform.position.y;

		// Damping times deltaTime gives the fraction moved per frame. At 60 fps, rotationDamping 3
		// moves about 5% of the way toward the target angle.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, HEIGHTDamping * Time.deltaTime);

		
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * DISTANCE;
		Vector3 position = transform.position;
		position.y = currentHeight;
		transform.position = position;
		
		transform.LookAt(target);
		// If the target falls below y = 2.88, it is snapped back up to y = 5.04.
		if(target.position.y < 2.88f){
			Vector3 target_position = target.position;
			target_position.y = 5.039602f;
			target.position = target_position;
		}
	}
    public virtual void Main(){}
}
