/*
 * Shows this object's text in a box covering the screen below the top 50 pixels while an object
 * named Player is inside this trigger.
 */
using UnityEngine;

public class DisplayText : MonoBehaviour {

	public string text;
	private bool display;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider iCollide){
		if (iCollide.transform.name == "Player") {
			display = true;
		}
	}

	void OnTriggerExit(Collider iCollide){
		if (iCollide.transform.name == "Player") {
			display = false;
		}
	}

	void OnGUI(){
		if (display) {
			GUI.Box (new Rect (0, 50, Screen.width, Screen.height - 50), text);
		}
	}
}
