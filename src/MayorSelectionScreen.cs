/*
 * Lets the player pick one of three mayors. OnGUI draws the background, the heading, a panel with
 * three coloured names and descriptions, and three toggles bound directly to
 * GameData.decision1Approved through decision3Approved, then switches off the older of any two
 * that are on. The Next button calls ProcessDecisionInput to turn the toggle states into
 * GameData.MayorChoice before loading the intro scene, and the Back button clears stored choices
 * and returns to the start scene.
 */
using UnityEngine;

public class MayorSelectionScreen : MonoBehaviour {
	
	public Texture backgroundTexture;
	
	public Texture adressingMayorTexture;
	
	public Texture decision1Texture;
	public Texture decision2Texture;
	public Texture decision3Texture;
	
	public Texture returnToStartTexture;
	public Texture returnToStartTextureOnPress; 
	
	public Texture moveOnToNextScreenTexture;
	public Texture moveOnToNextScreenTextureOnPress; 
	
	public Texture introScreenHeading;
	
	public GUISkin customHeadingSkin;
	public GUISkin customContentSkin;
	
	private float decision_boxes_Height;
	private float decision_boxes_Width;	
	private float decision_boxes_TopLeft_X;	
	
	private float decision1TopLeft_Y;
	
	private float returnToStart_Height;
	private float returnToStart_Width;	
	private float returnToStart_X;
	private float returnToStart_Y;
	
	private float moveOnToNextScreen_Height;
	private float moveOnToNextScreen_Width;	
	private float moveOnToNextScreen_X;
	private float moveOnToNextScreen_Y;
	
	private string decision1Heading;
	private string decision2Heading;
	private string decision3Heading;
	private string labelYes;	
	private string labelNo;

	private float heading_X;
	private float heading_Y;
	
	private float headingHeight;
	private float headingWidth;
	
	/// <summary>
	/// Holds which toggle was on before the current click; the conflict checks in OnGUI use it to
	/// decide which of two lit toggles to switch off.
	/// </summary>
	private int PrevMayorChoose = 1;
	
	private int questionOrder = -1;
	
	// Use this for initialization
	private void Awake()
	{
		heading_X = Screen.width*0.25f;
		heading_Y = Screen.height*0.085f;
		
		headingHeight = Screen.height*0.1f;
		headingWidth = 10.213f*headingHeight;
		
		decision_boxes_Height = Screen.height*0.5f;
		// Dividing by 0.5 makes the panel twice as wide as tall: 540 by 1080 pixels at 1080 high.
		decision_boxes_Width =  decision_boxes_Height/0.5f;
		
		moveOnToNextScreen_Height = Screen.height*0.1f;
		moveOnToNextScreen_Width =  moveOnToNextScreen_Height/0.246f;
		
		returnToStart_Height = Screen.height*0.1f;
		returnToStart_Width =  returnToStart_Height/0.246f;
		
		decision_boxes_TopLeft_X = Screen.width*0.25f;
		
		decision1TopLeft_Y = Screen.height*0.3f;
		
		returnToStart_X = Screen.width*0.2f;
		returnToStart_Y = Screen.height*0.88f;
		
		moveOnToNextScreen_X = Screen.width*0.5f;
		moveOnToNextScreen_Y = Screen.height*0.88f;		
	}
	
	void Start () 
	{
		// The result lies in 1 to 3, since the upper bound of the int overload is exclusive.
		// Nothing reads it.
		questionOrder = Random.Range(1,4);
		
		labelYes = "YES";
		labelNo = "NO";
	}
	
	void OnGUI()
	{
		GUI.skin = customHeadingSkin;
		customHeadingSkin.label.normal.textColor = Color.white;
		customHeadingSkin.label.fontStyle = FontStyle.Normal;
		
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), backgroundTexture, ScaleMode.StretchToFill, true, 1f);
		
		GUI.DrawTexture(new Rect(heading_X, heading_Y, headingWidth, headingHeight), introScreenHeading, ScaleMode.StretchToFill, true, 1f);
		
		GUI.DrawTexture(new Rect(decision_boxes_TopLeft_X, decision1TopLeft_Y, decision_boxes_Width, decision_boxes_Height), decision1Texture, ScaleMode.StretchToFill, true, 1f);
		
		if(GUI.Button(new Rect(returnToStart_X, returnToStart_Y, returnToStart_Width, returnToStart_Height), returnToStartTexture))
		{
			returnToStartTexture = returnToStartTextureOnPress;
			GameData.ResetLastGameChoices();
			Application.LoadLevel("StartScreen");	
		}
		
		if(GUI.Button(new Rect(moveOnToNextScreen_X, moveOnToNextScreen_Y, moveOnToNextScreen_Width, moveOnToNextScreen_Height), moveOnToNextScreenTexture))
		{
			moveOnToNextScreenTexture = moveOnToNextScreenTextureOnPress;
			// The choice is stored before the scene load so the intro screen can read
			// GameData.MayorChoice in its Start.
			ProcessDecisionInput();
			Application.LoadLevel("Intro");	
		}
		
		customHeadingSkin.label.wordWrap = true;
		
		customHeadingSkin.label.fontSize = Screen.height/18;
		
		customHeadingSkin.label.fontSize = Screen.height/40;
		
		labelYes = "Yes";
		labelNo  = "No";
		
		customHeadingSkin.label.fontSize = Screen.height/30;
		
		// GUI.color tints everything drawn after it, so each name is drawn in its colour and then
		// reset to white for its description; it stays white after this method.
		GUI.color = Color.green;
		// Names sit at 20%, 43% and 66% of the panel height, and their descriptions slightly lower
		// at 22%, 45% and 68%, the same heights as the matching toggles.
		GUI.Label(new Rect(decision_boxes_TopLeft_X + 20, decision1TopLeft_Y + decision_boxes_Height*0.2f, decision_boxes_Width, decision_boxes_Height*0.3f), "Mayor Sonny Bigsky");
		
		customHeadingSkin.label.fontSize = Screen.height/40;
		
		GUI.color = Color.white;
		GUI.Label(new Rect(decision_boxes_TopLeft_X + 20, decision1TopLeft_Y + decision_boxes_Height*0.22f, decision_boxes_Width, decision_boxes_Height*0.3f), "\n \t A vote for me is a vote to breathe free. \n \t Try to create the cleanest airshed possible.");
		
		customHeadingSkin.label.fontSize = Screen.height/30;
		GUI.color = Color.yellow;
		GUI.Label(new Rect(decision_boxes_TopLeft_X + 20, decision1TopLeft_Y + decision_boxes_Height*0.43f, decision_boxes_Width, decision_boxes_Height*0.3f), "Mayor Wendy Whichway");
		
		customHeadingSkin.label.fontSize = Screen.height/40;
		GUI.color = Color.white;
		GUI.Label(new Rect(decision_boxes_TopLeft_X + 20, decision1TopLeft_Y + decision_boxes_Height*0.45f, decision_boxes_Width, decision_boxes_Height*0.3f), "\n \t Flip flops aren't just for the beach. \n \t Approach the air shed changes on a whim.");

		customHeadingSkin.label.fontSize = Screen.height/30;
		GUI.color = Color.red;
		GUI.Label(new Rect(decision_boxes_TopLeft_X + 20, decision1TopLeft_Y + decision_boxes_Height*0.66f, decision_boxes_Width, decision_boxes_Height*0.3f), "Mayor Guy McBadstone");
		
		customHeadingSkin.label.fontSize = Screen.height/40;
		GUI.color = Color.white;
		GUI.Label(new Rect(decision_boxes_TopLeft_X + 20, decision1TopLeft_Y + decision_boxes_Height*0.68f, decision_boxes_Width, decision_boxes_Height*0.3f), "\n \t Bad air because you just don't care. \n \t Try to create the worst air possible.");

		
		GUI.skin = customContentSkin;
		customContentSkin.label.fontSize = Screen.height/24;

		GUI.color = Color.white;
		// Dividing X by 0.9 and multiplying Y by 1.1 moves the question right and down: on a 1920
		// by 1080 screen it starts near (533, 356) rather than (480, 324).
		GUI.Label(new Rect(decision_boxes_TopLeft_X/0.9f, decision1TopLeft_Y*1.1f, decision_boxes_Width - 30, decision_boxes_Height - 40), "Which mayor do you want to play as?");
		
		// Toggles are 10% of the panel height and 1.451 times as wide, 54 by about 78 pixels at
		// 1080 high; they use the content skin's first custom style, so that skin needs at least
		// one.
		float sliderSize = decision_boxes_Height*0.1f;
		
		// The toggle on before this frame's click is the previous choice; after a reset none is on
		// and the first one turned on is recorded here on the next frame.
		if(GameData.decision1Approved) PrevMayorChoose = 1;
		else if(GameData.decision2Approved) PrevMayorChoose = 2;
		else if(GameData.decision3Approved) PrevMayorChoose = 3;
		
		// GUI.Toggle returns the state after any click, so each GameData flag is updated in place.
		GameData.decision1Approved = GUI.Toggle(new Rect(decision_boxes_TopLeft_X + decision_boxes_Width*0.8f, decision1TopLeft_Y + decision_boxes_Height*0.22f, sliderSize*1.451f, sliderSize), GameData.decision1Approved, string.Empty, customContentSkin.customStyles[0]);
		GameData.decision2Approved = GUI.Toggle(new Rect(decision_boxes_TopLeft_X + decision_boxes_Width*0.8f, decision1TopLeft_Y + decision_boxes_Height*0.45f, sliderSize*1.451f, sliderSize), GameData.decision2Approved, string.Empty, customContentSkin.customStyles[0]);
		GameData.decision3Approved = GUI.Toggle(new Rect(decision_boxes_TopLeft_X + decision_boxes_Width*0.8f, decision1TopLeft_Y + decision_boxes_Height*0.68f, sliderSize*1.451f, sliderSize), GameData.decision3Approved, string.Empty, customContentSkin.customStyles[0]);
	
		// When two toggles are on, the one matching PrevMayorChoose is the older and is switched
		// off, and PrevMayorChoose moves to the other; otherwise the second of the pair is
		// cleared. With 1 on and PrevMayorChoose 1, a click on 2 leaves both on, so 1 is cleared
		// and PrevMayorChoose becomes 2.
		if(GameData.decision1Approved && GameData.decision2Approved)
		{
			if(PrevMayorChoose == 1)
			{
				PrevMayorChoose = 2;
				GameData.decision1Approved = false;
			}
			else	
			{
				PrevMayorChoose = 1;
				GameData.decision2Approved = false;
			}
		}
		
		if(GameData.decision2Approved && GameData.decision3Approved)
		{
			if(PrevMayorChoose == 2)
			{
				PrevMayorChoose = 3;
				GameData.decision2Approved = false;
			}
			else	
			{
				PrevMayorChoose = 2;
				GameData.decision3Approved = false;
			}
		}
		
		if(GameData.decision1Approved && GameData.decision3Approved)
		{
			if(PrevMayorChoose == 1)
			{
				PrevMayorChoose = 3;
				GameData.decision1Approved = false;
			}
			else	
			{
				PrevMayorChoose = 1;
				GameData.decision3Approved = false;
			}
		}
		
		GUI.skin = null;
	}
	
	/// <summary>
	/// The first toggle that is on gives 1 or 2; when neither of those is on, including when no
	/// toggle is on at all, the result is 3.
	/// </summary>
	void ProcessDecisionInput()
	{
		if(GameData.decision1Approved)
		{
			GameData.MayorChoice = 1;
		}
		else if(GameData.decision2Approved)
		{
			GameData.MayorChoice = 2;
		}
		else
		{
			GameData.MayorChoice = 3;
		}
		
		Debug.Log("MayorChoice = " + GameData.MayorChoice);
	
	}
	
	void PrintTempDebugInfo()
	{
	}
}
