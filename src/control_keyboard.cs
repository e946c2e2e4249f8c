using UnityEngine;

/// <summary>
/// Drives the player through the CharacterController from tilt or on-screen joysticks.
/// </summary>
[RequireComponent(typeof(CharacterController)), System.Serializable]
public class control_keyboard : MonoBehaviour {
	private int tiltOrTouch ;
	public string msg;
	public GUITexture joy_stick_outer_left ;
	public GUITexture joy_stick_outer_right ;
	public Joystick joystick_control ;
	public Joystick joystick_control_left ;
	public Joystick joystick_control_right ;
	public GUITexture up_arrow ;
	public GUITexture down_arrow ;
	public GUITexture left_arrow ;
	public GUITexture right_arrow ;
	public System.Boolean back_ward_move_flag;
	private System.Single axisH;
	private System.Single axisV;
	public Texture left ;
	public Texture right ;
	public Texture up ;
	public Texture down ;
	static public System.Single SPEED = 20.0f;
	static public System.Single ROTATE_SPEED = 2.0f;

  /// <summary>
  /// A missing or unrecognised "default_control" leaves both modes unset, so neither tilt nor
  /// joystick input is read.
  /// </summary>
  public virtual void Start() {
  	  Debug.Log("position playerpref value=="+PlayerPrefs.GetString("position"));
  	  if(PlayerPrefs.GetString("default_control") == "touch"){
  	  	   touchOrTilt.TOUCH_OR_TILT = 2;
  	  }
  	  if(PlayerPrefs.GetString("default_control") == "tilt"){
  	  	   touchOrTilt.TOUCH_OR_TILT = 1;
  	  }
	  back_ward_move_flag = false;
	  if(PlayerPrefs.GetString("default_control") == "tilt"){
	  	   tiltOrTouch = 1;
	  }
	  else if(PlayerPrefs.GetString("default_control") == "touch"){
	  	   tiltOrTouch = 2;	  	   
	  	   // For touch mode the joystick rings get z = -1. The value is copied out, changed and
	  	   // written back because Transform.position returns a copy.
	  	   Vector3 left_position = joy_stick_outer_left.transform.position;
	  	   left_position.z = -1;
	  	   joy_stick_outer_left.transform.position = left_position;
	  	   Vector3 right_position = joy_stick_outer_right.transform.position;
	  	   right_position.z = -1;
	  	   joy_stick_outer_right.transform.position = right_position;
	  }
	}

	public virtual void Update() {
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		transform.Rotate(0, InputGetAxis("Horizontal") * ROTATE_SPEED, 0);
		Vector3 dir = transform.TransformDirection(Vector3.forward);
		System.Single curSpeed = SPEED * InputGetAxis("Vertical");
		controller.SimpleMove(dir * curSpeed);
	}

	/// <summary>
	/// A real axis value above 0.005 in magnitude wins; otherwise the GUI-derived axisH or axisV is
	/// used. Unknown axis names return 0.
	/// </summary>
	public virtual System.Single InputGetAxis(System.String axis) {
		System.Single output = Input.GetAxis(axis);
        if (Mathf.Abs(output) > .005f) {
            return output;
        }
        switch (axis) {
            case "Horizontal" : return axisH;
            case "Vertical" : return axisV;
        }
        return 0;
    }
	public virtual void OnGUI() {

		// Both axes are reset on every OnGUI pass, so input only lasts while it is held.
		axisV = axisH = 0;
		if(tiltOrTouch == 1){
			if(Input.acceleration.x > 0.05f){
				axisH = 1;
			}
			if(Input.acceleration.x < -0.05f){
				axisH = -1;
			}
			// Forward when y is in (-0.7, 0) or (0.1, 1). A y between 0 and 0.1 gives no forward
			// motion.
			if(Input.acceleration.y > -.7f && Input.acceleration.y < 1 && (Input.acceleration.y > 0.1f || Input.acceleration.y < 0)){
				axisV = 1;
			}
			// Backward only for y in (-1, -0.8) and only while back_ward_move_flag is true; Start
			// sets it false.
			if(Input.acceleration.y < -.8f && Input.acceleration.y > -1 && back_ward_move_flag){
				axisV = -1;
			}
		}
		else if(tiltOrTouch == 2){
			joy_stick_outer_left.active = true;
			joy_stick_outer_right.active = true;
			joystick_control_right.active = true;
			joystick_control_left.active = true;
			// Exact comparisons against ±1, so only a fully deflected stick moves the player.
			if(joystick_control_right.position.x == 1){
				axisH = 1;
			}
			if(joystick_control_right.position.x == -1){
				axisH = -1;
			}
			if(joystick_control_left.position.y == 1){
				axisV = 1;
			}
			if(joystick_control_left.position.y == -1){
				axisV = -1;
			}
		}
		GUI.Label(new Rect(20, 150, 200, 20), "Rounded x pos== "+joystick_control_right.position.x);
		GUI.Label(new Rect(20, 180, 200, 20), "Rounded y pos== "+joystick_control_left.position.y);
	}
    public virtual void Main(){}
}
