using UnityEngine;

/// <summary>
/// Moves the object back and forth along its local z axis between two fixed world z limits.
/// </summary>
public class CarMove : MonoBehaviour {
	//purely cosmetic animation of a car along a route

	//motion variables
	private bool dirForward = true;  //direction is forward

	public float speed = 2.0f;

	// Update is called once per frame, hard coded values
	void Update () {
		if (dirForward){
		// Forward here means toward -z in local space; the limit checks below use world z.
		transform.Translate(-Vector3.forward * speed * Time.deltaTime);
		}else
		{
		transform.Translate(Vector3.forward * speed * Time.deltaTime);
		}

		// Direction changes only once a limit is passed, so the object may overshoot by one
		// frame's step.
		if (transform.position.z >= 1681.0f){
			dirForward = false;
		}
		if (transform.position.z <= 1181.0f){
			dirForward = true;
		}
	}
}
