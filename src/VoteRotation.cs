/*
 * Spins the object about its local up axis at rotationSpeed degrees per second, independent of
 * frame rate.
 */
using UnityEngine;

public class VoteRotation : MonoBehaviour 
{
	public float rotationSpeed=10.0f;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
{
		transform.Rotate(Vector3.up*Time.deltaTime*rotationSpeed);
	}
}
