/*
 * Shows a static about screen. Start sizes and places every element once, as fractions of the
 * screen size at that moment. OnGUI redraws a full-screen background, a heading, two credit images
 * and a return button on each GUI pass. Clicking the button clears the last game choices in
 * GameData and loads the StartScreen scene.
 */
using UnityEngine;

public class AboutScreenGUI : MonoBehaviour 
{
	
	public Texture aboutScreenBGTexture;
	public Texture aboutScreenHeading;
	public Texture aboutGameCreatedBy;
	public Texture aboutInCollaborationWith;
	public Texture returnToStartTexture;
	public Texture returnToStartTextureOnPress;
	
	private float returnToStart_Height;
	private float returnToStart_Width;
	private float returnToStart_X;
	private float returnToStart_Y;
	private float heading_X;
	private float heading_Y;
	private float headingHeight;
	private float headingWidth;
	private float madeBy_X;
	private float madeBy_Y;
	private float madeByHeight;
	private float madeByWidth;
	private float collaborationWith_X;
	private float collaborationWith_Y;
	private float collaborationWithHeight;
	private float collaborationWithWidth;
	public GUISkin customHeadingSkin;

	void Start () 
	{
		// The button keeps an aspect ratio of 1/0.246, about 4.07:1. On a 1000-pixel-high screen
		// it is 150 high and about 610 wide, near the bottom-left.
		returnToStart_Height = Screen.height*0.15f;
		returnToStart_Width = returnToStart_Height/0.246f;
		returnToStart_X = Screen.width*0.06f;
		returnToStart_Y = Screen.height*0.84f;

		heading_X = Screen.width*0.05f;
		heading_Y = Screen.height*0.05f;
		headingHeight = Screen.height*0.11f;
		// The heading is eight times as wide as it is tall, so its size follows screen height, not
		// width.
		headingWidth = 8f*headingHeight;

		madeBy_X = Screen.width*0.02f;
		madeBy_Y = Screen.height*0.2f;
		madeByHeight = Screen.height*0.82f;
		madeByWidth = madeByHeight*1.12f;

		collaborationWith_X = Screen.width*0.6f;
		collaborationWith_Y = Screen.height*0.02f;
		collaborationWithHeight = Screen.height * 0.98f;
		collaborationWithWidth = collaborationWithHeight*0.638f;
	}


	void OnGUI () 
	{
		GUI.skin = customHeadingSkin;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), aboutScreenBGTexture, ScaleMode.StretchToFill, true);		
		GUI.DrawTexture(new Rect(heading_X, heading_Y, headingWidth,headingHeight), aboutScreenHeading, ScaleMode.StretchToFill, true);
		GUI.DrawTexture(new Rect(madeBy_X, madeBy_Y, madeByWidth, madeByHeight), aboutGameCreatedBy, ScaleMode.StretchToFill, true);
		GUI.DrawTexture(new Rect(collaborationWith_X, collaborationWith_Y, collaborationWithWidth, collaborationWithHeight), aboutInCollaborationWith, ScaleMode.StretchToFill, true);

		if(GUI.Button(new Rect(returnToStart_X,returnToStart_Y, returnToStart_Width, returnToStart_Height), returnToStartTexture))
		{
			returnToStartTexture = returnToStartTextureOnPress;
			GameData.ResetLastGameChoices();
			Application.LoadLevel("StartScreen");
		}
		
		// Clearing the skin restores the default for later OnGUI code.
		GUI.skin = null;
	}
}
