/*
 * Draws a static how-to-play screen with Unity's immediate-mode GUI: a full-screen background, one
 * tall panel on the left, three stacked panels on the right, heading and body text over them, and
 * two image buttons. Awake turns the screen size into every rectangle once, Start fills in the
 * text, and OnGUI redraws it all from those fields on each GUI event. The left button clears
 * stored choices through GameData and returns to the start scene, and the right one loads the
 * loader scene for the first map.
 */
using UnityEngine;

public class InstructionGUI : MonoBehaviour {
	
	public Texture backgroundTexture;
	
	public Texture adressingMayorTexture;
	public Texture controlsTexture;
	public Texture collectThemVotesTexture;
	public Texture avoidTheseTexture;
	
	public Texture returnToStartTexture;
	public Texture returnToStartTextureOnPress;
	
	public Texture moveOnToNextScreenTexture;
	public Texture moveOnToNextScreenTextureOnPress; 
	
	public GUISkin customHeadingSkin;
	public GUISkin customContentSkin;
	
	
	/// <summary>
	/// Layout fields in screen pixels are set once in Awake and only read in OnGUI, so a window
	/// resized after Awake keeps the old layout.
	/// </summary>
	private float addrressMayorBoxTopLeft_X;
	private float addressMayorBoxTopLeft_Y;
	private float addressMayorBox_Height;
	private float addressMayorBox_Width;	
	
	private float controls_collect_avoid_Boxes_Height;
	private float controls_collect_avoid_Boxes_Width;	
	private float controls_collect_avoid_BoxesTopLeft_X;
	
	private float controlsBoxTopLeft_Y;
	
	private float collectBoxTopLeft_Y;
	
	private float avoidBoxTopLeft_Y;
	
	private float returnToStart_Height;
	private float returnToStart_Width;	
	private float returnToStart_X;
	private float returnToStart_Y;
	
	private float moveOnToNextScreen_Height;
	private float moveOnToNextScreen_Width;	
	private float moveOnToNextScreen_X;
	private float moveOnToNextScreen_Y;
	
	private string addressMayorHeading;
	private string addressMayorContent1;
	private string addressMayorContent2;
	private string addressMayorContent3;
	
	private string controlsHeading1;
	private string controlsHeading2;
	private string controlsHeading3;
	
	private string collectHeading;
	
	private string avoidHeading;
	
	// Use this for initialization
	private void Awake()
	{
		// Heights are fractions of screen height and widths are derived from them, so each panel
		// keeps its width-to-height ratio at any aspect; at 1080 pixels high the left panel is 864
		// tall and 864/1.49 ≈ 580 wide.
		addressMayorBox_Height = Screen.height*0.8f;
		addressMayorBox_Width =  addressMayorBox_Height/1.49f;
		
		// Each right-hand panel is 237.6 tall at 1080 pixels, so about 924 wide; the three share X
		// and width and differ only in Y (5%, 34%, 63% of height), leaving 7% of height between
		// them.
		controls_collect_avoid_Boxes_Height = Screen.height*0.22f;
		controls_collect_avoid_Boxes_Width =  controls_collect_avoid_Boxes_Height/0.257f;
		
		moveOnToNextScreen_Height = Screen.height*0.1f;
		moveOnToNextScreen_Width =  moveOnToNextScreen_Height/0.246f;
		
		returnToStart_Height = Screen.height*0.1f;
		returnToStart_Width =  returnToStart_Height/0.246f;
		
		addrressMayorBoxTopLeft_X = Screen.width*0.03f;
		addressMayorBoxTopLeft_Y = Screen.height*0.05f;
		
		controls_collect_avoid_BoxesTopLeft_X = Screen.width*0.4f;
		controlsBoxTopLeft_Y = Screen.height*0.05f;
		
		collectBoxTopLeft_Y = Screen.height*0.34f;
		
		avoidBoxTopLeft_Y = Screen.height*0.63f;
		
		// Buttons sit at 88% of height, below the avoid panel, which ends at 85%; X comes from
		// width but button width from height, so the two stay apart only while the screen is at
		// least about 1.36 times as wide as tall.
		returnToStart_X = Screen.width*0.2f;
		returnToStart_Y = Screen.height*0.88f;
		
		moveOnToNextScreen_X = Screen.width*0.5f;
		moveOnToNextScreen_Y = Screen.height*0.88f;		
	}
	
	void Start () 
	{
		addressMayorHeading = "SEE YOUR IMPACT!";
		addressMayorContent1 = "Pollution levels in the city change based on your decisions.";
		addressMayorContent2 = "Walls of Anger will appear based on how angry the public is at your decisions";
		addressMayorContent3 = "The more Pollution in the city, the slower you will fly.";
		
		
		controlsHeading1 = "MOVE LIKE THIS";
		controlsHeading2 = " OR THIS";
		
		collectHeading = "COLLECT THE VOTES";
		
		avoidHeading = "AVOID POLLUTION AND ANGRY CITIZENS";
		
		// Only the four panel textures are checked, and the early return just ends Start after the
		// strings are set, so OnGUI still runs.
		if(!adressingMayorTexture || !controlsTexture || !collectThemVotesTexture || !avoidTheseTexture)
		{
			Debug.LogError("One of the Textures is missing!");
			return;
		}
	}
	
	void OnGUI()
	{
		// These settings are written into the assigned GUISkin object itself, so any other script
		// using the same skin sees them too.
		GUI.skin = customHeadingSkin;
		customHeadingSkin.label.normal.textColor = Color.white;
		customHeadingSkin.label.fontStyle = FontStyle.Normal;
		
		// Drawing order sets stacking: background, then panels, then buttons and labels, so text
		// lands on top of the panel images.
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), backgroundTexture, ScaleMode.StretchToFill, true, 1f);
		
		GUI.DrawTexture(new Rect(addrressMayorBoxTopLeft_X, addressMayorBoxTopLeft_Y, addressMayorBox_Width, addressMayorBox_Height), adressingMayorTexture, ScaleMode.StretchToFill, true, 1f);
		
		GUI.DrawTexture(new Rect(controls_collect_avoid_BoxesTopLeft_X, controlsBoxTopLeft_Y, controls_collect_avoid_Boxes_Width, controls_collect_avoid_Boxes_Height), controlsTexture, ScaleMode.StretchToFill, true, 1f);
		
		GUI.DrawTexture(new Rect(controls_collect_avoid_BoxesTopLeft_X, collectBoxTopLeft_Y, controls_collect_avoid_Boxes_Width, controls_collect_avoid_Boxes_Height), collectThemVotesTexture, ScaleMode.StretchToFill, true, 1f);
		
		GUI.DrawTexture(new Rect(controls_collect_avoid_BoxesTopLeft_X, avoidBoxTopLeft_Y, controls_collect_avoid_Boxes_Width, controls_collect_avoid_Boxes_Height), avoidTheseTexture, ScaleMode.StretchToFill, true, 1f);
		
		// GUI.Button returns true only on the event where the click completes, and the branch then
		// asks for the start scene.
		if(GUI.Button(new Rect(returnToStart_X, returnToStart_Y, returnToStart_Width, returnToStart_Height), returnToStartTexture))
		{
			returnToStartTexture = returnToStartTextureOnPress;
			GameData.ResetLastGameChoices();
			Application.LoadLevel("StartScreen");	
		}
		
		if(GUI.Button(new Rect(moveOnToNextScreen_X, moveOnToNextScreen_Y, moveOnToNextScreen_Width, moveOnToNextScreen_Height), moveOnToNextScreenTexture))
		{
			moveOnToNextScreenTexture = moveOnToNextScreenTextureOnPress;
			
			Application.LoadLevel("LoaderMap1");	
		}
		
		// Word wrap breaks the long strings inside the fixed-width rectangles instead of letting
		// them run past the panel edge.
		customHeadingSkin.label.wordWrap = true;
		
		// Font sizes scale with screen height, 72 pixels at 1080 for this heading, so text fills
		// the same share of a panel at any resolution.
		customHeadingSkin.label.fontSize = Screen.height/15;
		// The heading is inset 10% from the panel's left edge and takes 80% of its width, leaving
		// equal margins.
		GUI.Label(new Rect(addrressMayorBoxTopLeft_X + addressMayorBox_Width*0.1f, addressMayorBoxTopLeft_Y + addressMayorBox_Height*0.02f, addressMayorBox_Width*0.8f, addressMayorBox_Height*0.25f), addressMayorHeading);
		
		customHeadingSkin.label.fontSize = Screen.height/18;
		GUI.Label(new Rect(controls_collect_avoid_BoxesTopLeft_X + controls_collect_avoid_Boxes_Width*0.04f, controlsBoxTopLeft_Y + controls_collect_avoid_Boxes_Height*0.02f, controls_collect_avoid_Boxes_Width*0.5f, controls_collect_avoid_Boxes_Height*0.3f), controlsHeading1);
		// This heading starts at 53% of the panel width, so the two controls headings sit side by
		// side.
		GUI.Label(new Rect(controls_collect_avoid_BoxesTopLeft_X + controls_collect_avoid_Boxes_Width*0.53f, controlsBoxTopLeft_Y + controls_collect_avoid_Boxes_Height*0.02f, controls_collect_avoid_Boxes_Width*0.5f, controls_collect_avoid_Boxes_Height*0.3f), controlsHeading2);
		GUI.Label(new Rect(controls_collect_avoid_BoxesTopLeft_X + controls_collect_avoid_Boxes_Width*0.04f, collectBoxTopLeft_Y + controls_collect_avoid_Boxes_Height*0.02f, controls_collect_avoid_Boxes_Width*0.7f, controls_collect_avoid_Boxes_Height*0.3f), collectHeading);
		
		customHeadingSkin.label.fontSize = Screen.height/18;
		GUI.Label(new Rect(controls_collect_avoid_BoxesTopLeft_X + controls_collect_avoid_Boxes_Width*0.04f, avoidBoxTopLeft_Y + controls_collect_avoid_Boxes_Height*0.02f, controls_collect_avoid_Boxes_Width*0.5f, controls_collect_avoid_Boxes_Height), avoidHeading);
		
		// Body text uses the content skin at height/28, about 38 pixels at 1080; the three
		// paragraphs start at 30%, 50% and 75% of the panel height.
		GUI.skin = customContentSkin;
		customContentSkin.label.fontSize = Screen.height/28;
		GUI.Label(new Rect(addrressMayorBoxTopLeft_X + addressMayorBox_Width*0.1f, addressMayorBoxTopLeft_Y + addressMayorBox_Height*0.3f, addressMayorBox_Width*0.8f, addressMayorBox_Height*0.25f), addressMayorContent1);
		GUI.Label(new Rect(addrressMayorBoxTopLeft_X + addressMayorBox_Width*0.1f, addressMayorBoxTopLeft_Y + addressMayorBox_Height*0.5f, addressMayorBox_Width*0.8f, addressMayorBox_Height*0.25f), addressMayorContent2);
		GUI.Label(new Rect(addrressMayorBoxTopLeft_X + addressMayorBox_Width*0.1f, addressMayorBoxTopLeft_Y + addressMayorBox_Height*0.75f, addressMayorBox_Width*0.8f, addressMayorBox_Height*0.25f), addressMayorContent3);
		
		GUI.skin = null;
	}
}
