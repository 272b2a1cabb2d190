/*
 * Shows the intro screen for the chosen mayor. Start swaps in the portrait that matches
 * GameData.MayorChoice, and OnGUI draws the background, a heading image, that portrait and two
 * image buttons, using a layout computed once from the screen size in Awake. The left button
 * clears stored choices and returns to the start scene, and the right one moves on to the policy
 * scene.
 */
using UnityEngine;

public class IntroGUI : MonoBehaviour {
	
	public Texture backgroundTexture;
	
	public Texture adressingMayorTexture;
	public Texture GoodMayorTexture;
	public Texture NeutralMayorTexture;
	public Texture BadMayorTexture;
	
	public Texture returnToStartTexture;
	public Texture returnToStartTextureOnPress;
	
	public Texture moveOnToNextScreenTexture;
	public Texture moveOnToNextScreenTextureOnPress; 
	
	public Texture introScreenHeading;
	
	public GUISkin customHeadingSkin;
	public GUISkin customContentSkin;
	
	
	private float addrressMayorBoxTopLeft_X;
	private float addressMayorBoxTopLeft_Y;
	private float addressMayorBox_Height;
	private float addressMayorBox_Width;	
	
	private float controls_collect_avoid_Boxes_Height;
	private float controls_collect_avoid_Boxes_Width;	

	private float returnToStart_Height;
	private float returnToStart_Width;	
	private float returnToStart_X;
	private float returnToStart_Y;
	
	private float moveOnToNextScreen_Height;
	private float moveOnToNextScreen_Width;	
	private float moveOnToNextScreen_X;
	private float moveOnToNextScreen_Y;
	
	private float heading_X;
	private float heading_Y;
	
	private float headingHeight;
	private float headingWidth;

	// Use this for initialization
	private void Awake()
	{
		addrressMayorBoxTopLeft_X = Screen.width*0.24f;
		addressMayorBoxTopLeft_Y = Screen.height*0.28f;
		
		addressMayorBox_Height = Screen.height*0.7f;
		// Here the width is the height times 1.49, so the panel is wider than tall: 756 by about
		// 1126 pixels at 1080 high, starting at 28% of height.
		addressMayorBox_Width =  addressMayorBox_Height*1.49f;
		
		heading_X = Screen.width*0.25f;
		heading_Y = Screen.height*0.085f;
		
		headingHeight = Screen.height*0.1f;
		// The heading's width is tied to its height, about 1103 pixels at 1080 high, keeping the
		// image's proportions.
		headingWidth = 10.213f*headingHeight;
		
		moveOnToNextScreen_Height = Screen.height*0.1f;
		moveOnToNextScreen_Width =  moveOnToNextScreen_Height/0.246f;
		moveOnToNextScreen_X = Screen.width*0.52f;
		moveOnToNextScreen_Y = Screen.height*0.85f;
		
		returnToStart_Height = Screen.height*0.1f;
		returnToStart_Width =  returnToStart_Height/0.246f;
		returnToStart_X = Screen.width*0.27f;
		returnToStart_Y = Screen.height*0.85f;
	}
	
	void Start ()
	{		
		// If the default portrait is unassigned, Start returns before the switch, so no mayor
		// portrait replaces it.
		if(!adressingMayorTexture 
			)
		{
			Debug.LogError("One of the Textures is missing!");
			return;
		}
		
		// Values 1 to 3 pick the good, neutral or bad portrait; any other value leaves the
		// inspector's texture in place.
		switch(GameData.MayorChoice)
		{
		case 1: adressingMayorTexture = GoodMayorTexture;
				break;
		case 2: adressingMayorTexture = NeutralMayorTexture;
				break;
		case 3: adressingMayorTexture = BadMayorTexture;
				break;
		}
	}
	
	
	
	void OnGUI()
	{
		GUI.skin = customHeadingSkin;
		customHeadingSkin.label.normal.textColor = Color.white;
		customHeadingSkin.label.fontStyle = FontStyle.Normal;
		
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), backgroundTexture, ScaleMode.StretchToFill, true, 1f);
		
		GUI.DrawTexture(new Rect(heading_X, heading_Y, headingWidth, headingHeight), introScreenHeading, ScaleMode.StretchToFill, true, 1f);

		// Draws whichever texture Start chose, so the portrait follows the choice stored by
		// MayorSelectionScreen.
		GUI.DrawTexture(new Rect(addrressMayorBoxTopLeft_X, addressMayorBoxTopLeft_Y, addressMayorBox_Width, addressMayorBox_Height), adressingMayorTexture, ScaleMode.StretchToFill, true, 1f);
		
		if(GUI.Button(new Rect(returnToStart_X, returnToStart_Y, returnToStart_Width, returnToStart_Height), returnToStartTexture))
		{
			returnToStartTexture = returnToStartTextureOnPress;
			GameData.ResetLastGameChoices();
			Application.LoadLevel("StartScreen");	
		}
		
		if(GUI.Button(new Rect(moveOnToNextScreen_X, moveOnToNextScreen_Y, moveOnToNextScreen_Width, moveOnToNextScreen_Height), moveOnToNextScreenTexture))
		{
			moveOnToNextScreenTexture = moveOnToNextScreenTextureOnPress;
			Application.LoadLevel("PublicPolicy");	
		}
		
		GUI.skin = null;
	}
}
