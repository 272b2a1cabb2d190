/*
 * Draws Day and Night toggles over one bool, with Night showing and returning its inverse, plus a
 * label with the value.
 */
using UnityEngine;

public class GUITesting : MonoBehaviour {

	public GUIStyle myGUIStyle;
	public GUISkin customContentGUISkin;

	public Texture aTexture;
	
	public bool day = true;

	public bool toggleTxt;
	public bool toggleImg;

	void OnGUI()
	{
		
		day = GUI.Toggle(new Rect(10, 10, 100, 30), day, "Day");
		day = !(GUI.Toggle(new Rect(10, 50, 50, 50), !day, "Night"));
		
		GUILayout.Label("Day is: " + day.ToString());
	}
}
