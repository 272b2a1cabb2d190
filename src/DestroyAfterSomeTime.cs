/*
 * Queues destruction of its own game object one second after Update first runs.
 */
using UnityEngine;

public class DestroyAfterSomeTime : MonoBehaviour {

	void Update () {
		Destroy (gameObject, 1.0f);
	}
}
