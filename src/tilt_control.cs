/*
 * On each physics step, this turns device tilt into a horizontal force on this object's rigidbody.
 */
using System;
using UnityEngine;

[Serializable]
public class tilt_control : MonoBehaviour
{
    public float force = 0.1f;
    public Vector3 dir;

    public virtual void Start()
    { }

    public virtual void Update()
    { }

    public virtual void FixedUpdate (){
        dir = Vector3.zero;
        // Device y maps to world x with its sign flipped. An acceleration of (0.5, -0.2) gives a
        // dir of (0.2, 0, 0.5), scaled by force to (0.02, 0, 0.05).
        dir.x = -Input.acceleration.y;
        dir.z = Input.acceleration.x;
        
        this.rigidbody.AddForce(dir * force); 
    }
}
