/*
 * Each physics step, FixedUpdate runs UpdateFunction, which turns the rigidbody by the "Pitch"
 * axis, resets its velocity along the new heading, then pushes it up or down from the keys.
 */
using UnityEngine;

public class FlightScript : MonoBehaviour {
	// The maximum height the player can fly
	public int maxHeight = 170;
	
	// Ambient Speed in which the airplane moves forward
	public float AmbientSpeed = 1000.0f;
	
	// The force needed in which the player can go up or down
	public int rbUpDownForce = 600;
	
	// The rotation speed of the ship around its axis
	public float RotationSpeed = 100.00f;
	
	// Ambience to move the plane forward
	public float rbForwardForce = 1600.00f;
	
	void Start () {
	}
	
	void FixedUpdate () {
		UpdateFunction();
	}
	
	void UpdateFunction() {
		Quaternion deltaRotation = Quaternion.identity;
		
		float z = 0.0f;
		float x = 0.0f;
		float y = 0.0f;
		
		// Simple Y mouse control translated to the pitch axis
		y = Input.GetAxis("Pitch") * (Time.fixedDeltaTime * RotationSpeed);
		
		// Moves the rotation based on mouse axis
		deltaRotation.eulerAngles = new Vector3(z, y, x);
		// With fixedDeltaTime 0.02 and RotationSpeed 100, a full axis turns the body 2 degrees per
		// step.
		rigidbody.rotation *= deltaRotation;
		
		// Ambient forward flight based on players current rotation
		Vector3 v = Vector3.forward;
		v = rigidbody.rotation * v;
		
		// Velocity is overwritten every step, so 0.02 × 1000 gives 20 units per second along the
		// heading.
		rigidbody.velocity = v * (Time.fixedDeltaTime * AmbientSpeed);
		rigidbody.AddForce(v * rbForwardForce);
		
		// Helps the player go up or down
		if((Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow)) && transform.position.y < maxHeight) {
			rigidbody.AddForce(Vector3.up * rbUpDownForce);
		}
		
		// As well as pulling the ship down
		else if(Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow)) {
			// Reached only when lift is not applied, including when holding up at or above
			// maxHeight.
			rigidbody.AddForce(Vector3.down * rbUpDownForce);
		}
	}
}
