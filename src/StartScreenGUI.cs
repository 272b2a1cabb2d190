/*
 * Draws the start menu with Unity's immediate-mode GUI: a full-screen background, a heading image,
 * three texture buttons and a sign showing one of five fun-fact images. Start computes every
 * rectangle from the screen size, and OnGUI draws them on each GUI event. Play loads
 * MayorSelection, About loads AboutScene and Quit exits the application.
 */
using UnityEngine;

public class StartScreenGUI : MonoBehaviour {

	//Handles Start Screen UI

	// TEXTURES
	public Texture startScreenTexture;
	public Texture startScreenHeading;
	public Texture playButton;
	public Texture playButtonOnPress;
	public Texture aboutButton;
	public Texture aboutButtonOnPress;
	public Texture quitButton;
	public Texture FunFact1, FunFact2, FunFact3, FunFact4, FunFact5;
	public Texture SignBackground;
	
	//GENERIC VARIABLES
	private float startScreenButtons_Height;
	private float startScreenButtons_Width;
	private float startScreenPlayButtonTopLeft_Y;
	private float startScreenMoreInfoTopLeft_Y;
	private float startScreenOptionsTopLeft_Y;
	private float startScreenButtonsTopLeft_X;
	
	//Sign Variables
	float Sign_X, Sign_Y, Sign_Height, Sign_Width;
	// Factoid variables
	float factoid_Width, factoid_Height;
	//Heading Piece
	float heading_X, heading_Y;
	float headingHeight, headingWidth;
	
	//RETURN INFO
	private int Selector;
	
	public GUISkin customSkin;

	void Start () {
		//Textures
		startScreenButtons_Height = Screen.height * 0.154f;
		// Buttons keep the image aspect: at 600 pixels high they are 92.4 tall and about 209.5
		// wide. Rows at 38.5%, 55% and 71.7% of screen height leave only a small gap between them.
		startScreenButtons_Width = (startScreenButtons_Height/0.441f);
		startScreenPlayButtonTopLeft_Y = Screen.height*0.385f;
		startScreenMoreInfoTopLeft_Y = Screen.height*0.550f;
		startScreenOptionsTopLeft_Y = Screen.height*0.717f;
		startScreenButtonsTopLeft_X = Screen.width*0.19f;
		
		//Sign Textures
		Sign_X = Screen.width * 0.45f;
		Sign_Y = Screen.height * 0.42f;
		Sign_Height = Screen.height * 0.60f;
		// Sign and factoid widths are also derived from their heights, so sizes scale with screen
		// height while X positions scale with width.
		Sign_Width = Sign_Height * 1.2246f;
		//factoid
		factoid_Height = Screen.height * 0.38f;
		factoid_Width = factoid_Height * 1.737f;
		
		//Heading Setup
		heading_X = Screen.width *0.25f;
		heading_Y = Screen.height * 0.085f;
		
		//The heading and word components size directly to the size of the screen their are conditions to what factoid will be 
		// displayed on Board
		
		headingHeight = Screen.height * 0.28f;
		headingWidth = (3.079f * headingHeight);
		
		// Random.Range(1, 6) gives 1 to 5, one per fun-fact texture; Start runs after Awake, so
		// this value replaces the one picked there.
		Selector = Random.Range (1, 6);
	}
	
	void Awake () {
		Selector = Random.Range (1, 6);
	}


	//Displays the GUI for the start screen (main menu)
	void OnGUI () {
		GUI.skin = customSkin;
		// Make sure the texture has been added correctly and align it properly
		if(!startScreenTexture){
			Debug.LogError("Assign a Texture in the inspector.");
		return;
	}

	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), 
	                startScreenTexture, ScaleMode.StretchToFill, true, 0);
	GUI.DrawTexture (new Rect(heading_X, heading_Y, 
	                          headingWidth, headingHeight), startScreenHeading, ScaleMode.StretchToFill, true );		
	
	// PLAY BUTTON
	if(GUI.Button(new Rect(startScreenButtonsTopLeft_X, startScreenPlayButtonTopLeft_Y, startScreenButtons_Width, startScreenButtons_Height), playButton) ){
		playButton = playButtonOnPress;
		Application.LoadLevel("MayorSelection");
	}
	
	// ABOUT BUTTON
	if(GUI.Button(new Rect(startScreenButtonsTopLeft_X, startScreenMoreInfoTopLeft_Y, startScreenButtons_Width, startScreenButtons_Height), aboutButton) ){
		aboutButton = aboutButtonOnPress;
		Application.LoadLevel("AboutScene");			
	}
	//QUIT BUTTON
	if(GUI.Button(new Rect(startScreenButtonsTopLeft_X, startScreenOptionsTopLeft_Y, startScreenButtons_Width, startScreenButtons_Height), quitButton) ){
		Application.Quit();
	}
		
	//SIGN!
	GUI.DrawTexture(new Rect(Sign_X, Sign_Y, Sign_Width, Sign_Height), SignBackground);
		
		//Factoid
		switch(Selector){
		// Each case draws its factoid inset 6% across and 7% down the sign; any other Selector
		// value draws no factoid.
		case 1:
		GUI.DrawTexture(new Rect (Sign_X + (Sign_Width*0.06f), Sign_Y + (Sign_Height*0.07f), factoid_Width, factoid_Height), FunFact1);
		break;
		case 2:
		GUI.DrawTexture(new Rect (Sign_X + (Sign_Width*0.06f), Sign_Y + (Sign_Height*0.07f), factoid_Width, factoid_Height), FunFact2);
		break;
		case 3:
		GUI.DrawTexture(new Rect (Sign_X + (Sign_Width*0.06f), Sign_Y + (Sign_Height*0.07f), factoid_Width, factoid_Height), FunFact3);
		break;
		case 4:
		GUI.DrawTexture(new Rect (Sign_X + (Sign_Width*0.06f), Sign_Y + (Sign_Height*0.07f), factoid_Width, factoid_Height), FunFact4);
		break;
		case 5:
		GUI.DrawTexture(new Rect (Sign_X + (Sign_Width*0.06f), Sign_Y + (Sign_Height*0.07f), factoid_Width, factoid_Height), FunFact5);
		break;
		}
		
	// Restores the default skin for GUI drawn afterward.
	GUI.skin = null;

	}
}
