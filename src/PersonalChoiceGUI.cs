/*
 * Shows the personal-decision screen: three decisions taken from GameData, each answered with a
 * Yes or a No toggle, in a layout whose sizes come from the screen resolution. Awake fixes the
 * layout and the hint text. Start picks one of three slot orders and reads the decision headings.
 * OnGUI redraws everything on each GUI event and writes each Yes answer straight into GameData's
 * decisionNApproved flags. The Next button appears once every slot has an answer; it maps the slot
 * answers back to the good, bad and no-impact categories through ProcessDecisionInput and then
 * loads the Instruction scene, while the return button resets GameData and loads StartScreen.
 */
using UnityEngine;

public class PersonalChoiceGUI : MonoBehaviour 
{
	public Texture backgroundTexture;
	public Texture adressingMayorTexture;
	public Texture decision1Texture;
	public Texture decision2Texture;
	public Texture decision3Texture;
	public Texture returnToStartTexture;
	public Texture returnToStartTextureOnPress;
	public Texture moveOnToNextScreenTexture;
	public Texture moveOnToNextScreenTextureOnPress;

	public GUISkin customHeadingSkin;
	public GUISkin customContentSkin;

	/// <summary>
	/// Slot order picked in Start: 1 shows good, bad, none from top to bottom, 2 shows none, good,
	/// bad, and 3 shows bad, none, good. The starting -1 matches no branch, so until Start runs
	/// OnGUI draws no headings and ProcessDecisionInput sets no flag.
	/// </summary>
	int questionOrder = -1;

	//link window size to percentages of actual resolution
	float addrressMayorBoxTopLeft_X;
	float addressMayorBoxTopLeft_Y;
	float addressMayorBox_Height;
	float addressMayorBox_Width;
    float decision_boxes_Height;
	float decision_boxes_Width;
	float decision_boxes_TopLeft_X;

	float decision1TopLeft_Y;
	float decision2TopLeft_Y;
	float decision3TopLeft_Y;

	float returnToStart_Height;
	float returnToStart_Width;
	float returnToStart_X;
	float returnToStart_Y;

	float moveOnToNextScreen_Height;
	float moveOnToNextScreen_Width;
	float moveOnToNextScreen_X;
	float moveOnToNextScreen_Y;

	string addressMayorHeading;
	string addrressMayorContent;

	string decision1Heading;
	string controlsHeading2;
	string controlsHeading3;
	string decision2Heading;
	string decision3Heading;

	string labelYes;
	string labelNo;

	/// <summary>
	/// Set once a slot has an answer; from then on the slot shows an effect line under its heading.
	/// </summary>
	bool hint1;
	bool hint2;
	bool hint3;

	string fullhint1pos;
	string fullhint2pos;
	string fullhint3pos;

	string fullhint1neg;
	string fullhint2neg;
	string fullhint3neg;

	/// <summary>
	/// Effect text for each screen slot, copied on every OnGUI call from the hint of whichever
	/// decision questionOrder put in that slot; Color1 to Color3 below are chosen the same way.
	/// </summary>
	string revhint1;
	string revhint2;
	string revhint3;

	/// <summary>
	/// True once the slot has been answered with either Yes or No, and Next appears only when all
	/// three are true. Nothing in this class sets them back to false.
	/// </summary>
	bool tempBoolDecision1;
	bool tempBoolDecision2;
	bool tempBoolDecision3;

	Color Color1;
	Color Color2;
	Color Color3;

	// Use this for initialization
	void Awake () 
	{
		//link window size to percentages of actual resolution
        addressMayorBox_Height = Screen.height * 0.80f;
        // Each height is a fraction of the screen height, and each width is that height divided by
        // a fixed height-to-width ratio, so the boxes keep their textures' shape at any
        // resolution. At 1080 pixels high, the mayor box is 864 tall and about 580 wide.
        addressMayorBox_Width = addressMayorBox_Height/1.49f;

        // At 1080 pixels high, each decision box is about 238 tall and 925 wide.
        decision_boxes_Height = Screen.height * 0.22f;
        decision_boxes_Width = decision_boxes_Height/0.257f;

		moveOnToNextScreen_Height = Screen.height * 0.1f;
		// At 1080 pixels high, both buttons are 108 tall and about 439 wide.
		moveOnToNextScreen_Width = moveOnToNextScreen_Height/0.246f;

		returnToStart_Height = Screen.height * 0.1f;
		returnToStart_Width = returnToStart_Height/0.246f;

		
        addrressMayorBoxTopLeft_X = Screen.width * 0.03f;
        addressMayorBoxTopLeft_Y = Screen.height * 0.05f;

        // The decision boxes share one left edge and start at 5%, 34% and 63% of the height. Each
        // box is 22% tall, so a 7% gap separates them.
        decision_boxes_TopLeft_X = Screen.width * 0.4f;
        decision1TopLeft_Y = Screen.height * 0.05f;
        decision2TopLeft_Y = Screen.height * 0.34f;
        decision3TopLeft_Y = Screen.height * 0.63f;

        returnToStart_X = Screen.width * 0.2f;
		returnToStart_Y = Screen.height * 0.88f;

		moveOnToNextScreen_X = Screen.width * 0.5f;
		moveOnToNextScreen_Y = Screen.height * 0.88f;

		// Concatenating the float 10.0f prints "10", so this reads "- 10 % to PM2.5 and -1 to
		// Public Anger", and the next line reads "+ 10 % to PM2.5 and +1 to Public Anger".
		fullhint1pos = "- " + 10.0f + " % to PM2.5 and " + -1 + " to Public Anger";	
		fullhint2pos = "+ " + 10.0f + " % to PM2.5 and +" + 1 + " to Public Anger";
		fullhint3pos = "Decision has no impact on PM2.5 or Public Anger";	

		// Shown in white under any slot answered No, whatever its decision.
		fullhint1neg = "No Effect";	
		fullhint2neg = "No Effect";	
		fullhint3neg = "No Effect";
	}

	// Use this for initialization
	void Start () 
	{
		//randomly picks the order in which the three decisions are shown
		questionOrder =  Random.Range(1, 4);
	
		addressMayorHeading = "SET AN EXAMPLE MAYOR!";
		addrressMayorContent = "Make personal decisions to multiply the changes your public policies create. Increased pollution or voter outrage will also be multiplied by your personal choices. The city is watching!";
        // The descriptions are read once here, so later changes to GameData's decisions do not
        // show on this screen.
        decision1Heading = GameData.goodImpactDecision.decisionDescription;
        decision2Heading = GameData.badImpactDecision.decisionDescription;
        decision3Heading = GameData.noImpactDecision.decisionDescription;

		labelYes = "YES";	
		labelNo = "NO";

		// This check only logs; the return skips nothing, because no step follows it.
		if (!adressingMayorTexture || !decision1Texture || !decision2Texture || !decision3Texture)
		{
			Debug.LogError("One of the Textures is missing!");
			return;
		}

	}

	void OnGUI () 
	{
		////////////////////////////////////////////////////
		GUI.skin = customHeadingSkin;
		customHeadingSkin.label.normal.textColor = Color.white;
		customHeadingSkin.label.fontStyle = FontStyle.Normal;
		
		// The background is drawn first over the whole screen, so the boxes and labels drawn after
		// it sit on top.
		GUI.DrawTexture(new Rect(0, 0, Screen.width , Screen.height), backgroundTexture, ScaleMode.StretchToFill, true);
		GUI.DrawTexture(new Rect(addrressMayorBoxTopLeft_X, addressMayorBoxTopLeft_Y, addressMayorBox_Width, addressMayorBox_Height), adressingMayorTexture, ScaleMode.StretchToFill, true);

		GUI.DrawTexture(new Rect(decision_boxes_TopLeft_X, decision1TopLeft_Y, decision_boxes_Width, decision_boxes_Height), decision1Texture, ScaleMode.StretchToFill, true);
		GUI.DrawTexture(new Rect(decision_boxes_TopLeft_X, decision2TopLeft_Y, decision_boxes_Width, decision_boxes_Height), decision2Texture, ScaleMode.StretchToFill, true);
		GUI.DrawTexture(new Rect(decision_boxes_TopLeft_X, decision3TopLeft_Y, decision_boxes_Width, decision_boxes_Height), decision3Texture, ScaleMode.StretchToFill, true);

		if (GUI.Button (new Rect(returnToStart_X, returnToStart_Y, returnToStart_Width, returnToStart_Height), returnToStartTexture ))
        {
			returnToStartTexture = returnToStartTextureOnPress;
			
			//reset the game values when loading the start screen for a fresh start
			GameData.ResetLastGameChoices();	
			Application.LoadLevel("StartScreen");
		}

		// The Next button exists only while all three slots have an answer. ProcessDecisionInput
		// runs before the load, so GameData holds the result when Instruction opens.
		if (tempBoolDecision1 && tempBoolDecision2 && tempBoolDecision3)
        {
			if (GUI.Button (new Rect(moveOnToNextScreen_X, moveOnToNextScreen_Y, moveOnToNextScreen_Width, moveOnToNextScreen_Height), moveOnToNextScreenTexture))
	        {
				moveOnToNextScreenTexture = moveOnToNextScreenTextureOnPress;
				
				ProcessDecisionInput();
				Application.LoadLevel("Instruction");
			}
    	}
		
		customHeadingSkin.label.wordWrap = true; 

		// This uses integer division: at 1080 pixels high the heading font is 60, the decision
		// text below is 45 and the body text is 38.
		customHeadingSkin.label.fontSize = Screen.height/18;
		GUI.Label (new Rect(addrressMayorBoxTopLeft_X +addressMayorBox_Width * 0.1f, addressMayorBoxTopLeft_Y + addressMayorBox_Height *0.02f, addressMayorBox_Width *0.8f, addressMayorBox_Height *0.25f), addressMayorHeading  );

		customHeadingSkin.label.fontSize = Screen.height/24;

		// Each branch places the three headings in the order questionOrder chose and copies the
		// matching hint and colour into each slot: green for the good decision, red for the bad
		// one, white for the one with no impact.
		if (questionOrder == 1) 
		{
			GUI.Label (new Rect(decision_boxes_TopLeft_X +decision_boxes_Width * 0.04f, decision1TopLeft_Y + decision_boxes_Height *0.02f, decision_boxes_Width * 0.75f, decision_boxes_Height * 1.0f), decision1Heading  );
			revhint1 = fullhint1pos;
			Color1 = Color.green;

			GUI.Label (new Rect(decision_boxes_TopLeft_X +decision_boxes_Width * 0.04f, decision2TopLeft_Y + decision_boxes_Height *0.02f, decision_boxes_Width * 0.75f, decision_boxes_Height * 1.0f), decision2Heading  );
			revhint2 = fullhint2pos;
			Color2 = Color.red;

			GUI.Label (new Rect(decision_boxes_TopLeft_X +decision_boxes_Width * 0.04f, decision3TopLeft_Y + decision_boxes_Height *0.02f, decision_boxes_Width * 0.75f, decision_boxes_Height * 1.0f), decision3Heading  );
			revhint3 = fullhint3pos;
			Color3 = Color.white;
		}
		else if (questionOrder == 2)
		{
			GUI.Label (new Rect(decision_boxes_TopLeft_X +decision_boxes_Width * 0.04f, decision1TopLeft_Y + decision_boxes_Height *0.02f, decision_boxes_Width * 0.75f, decision_boxes_Height * 1.0f), decision3Heading  );
			revhint1 = fullhint3pos;
			Color1 = Color.white;

			GUI.Label (new Rect(decision_boxes_TopLeft_X +decision_boxes_Width * 0.04f, decision2TopLeft_Y + decision_boxes_Height *0.02f, decision_boxes_Width * 0.75f, decision_boxes_Height * 1.0f), decision1Heading  );
			revhint2 = fullhint1pos;
			Color2 = Color.green;

			GUI.Label (new Rect(decision_boxes_TopLeft_X +decision_boxes_Width * 0.04f, decision3TopLeft_Y + decision_boxes_Height *0.02f, decision_boxes_Width * 0.75f, decision_boxes_Height * 1.0f), decision2Heading  );
			revhint3 = fullhint2pos;
			Color3 = Color.red;
		}
		else if (questionOrder == 3)
		{
			GUI.Label (new Rect(decision_boxes_TopLeft_X +decision_boxes_Width * 0.04f, decision1TopLeft_Y + decision_boxes_Height *0.02f, decision_boxes_Width * 0.75f, decision_boxes_Height * 1.0f), decision2Heading  );
			revhint1 = fullhint2pos;
			Color1 = Color.red;

			GUI.Label (new Rect(decision_boxes_TopLeft_X +decision_boxes_Width * 0.04f, decision2TopLeft_Y + decision_boxes_Height *0.02f, decision_boxes_Width * 0.75f, decision_boxes_Height * 1.0f), decision3Heading  );
			revhint2 = fullhint3pos;
			Color2 = Color.white;

			GUI.Label (new Rect(decision_boxes_TopLeft_X +decision_boxes_Width * 0.04f, decision3TopLeft_Y + decision_boxes_Height *0.02f, decision_boxes_Width * 0.75f, decision_boxes_Height * 1.0f), decision1Heading  );
			revhint3 = fullhint1pos;
			Color3 = Color.green;
		}
		
		labelYes = "Yes";	
		labelNo = "No";

		GUI.Label (new Rect(decision_boxes_TopLeft_X + decision_boxes_Width * 0.87f, decision1TopLeft_Y + decision_boxes_Height * 0.35f, decision_boxes_Width *0.12f, decision_boxes_Height * 0.3f), labelYes);
		GUI.Label (new Rect(decision_boxes_TopLeft_X + decision_boxes_Width * 0.87f, decision1TopLeft_Y + decision_boxes_Height * 0.65f, decision_boxes_Width *0.12f, decision_boxes_Height * 0.3f), labelNo);
		GUI.Label (new Rect(decision_boxes_TopLeft_X + decision_boxes_Width * 0.87f, decision2TopLeft_Y + decision_boxes_Height *0.35f, decision_boxes_Width * 0.12f, decision_boxes_Height * 0.3f), labelYes);
		GUI.Label (new Rect(decision_boxes_TopLeft_X + decision_boxes_Width * 0.87f, decision2TopLeft_Y + decision_boxes_Height *0.65f, decision_boxes_Width * 0.12f, decision_boxes_Height * 0.3f), labelNo);
		GUI.Label (new Rect(decision_boxes_TopLeft_X + decision_boxes_Width * 0.87f, decision3TopLeft_Y + decision_boxes_Height * 0.35f, decision_boxes_Width *0.12f, decision_boxes_Height *0.3f), labelYes);
		GUI.Label (new Rect(decision_boxes_TopLeft_X + decision_boxes_Width * 0.87f, decision3TopLeft_Y + decision_boxes_Height * 0.65f, decision_boxes_Width *0.12f, decision_boxes_Height *0.3f), labelNo);
		
		GUI.skin = customContentSkin;
		customContentSkin.label.fontSize = Screen.height/28;
		
		GUI.Label(new Rect(addrressMayorBoxTopLeft_X + addressMayorBox_Width * 0.1f, addressMayorBoxTopLeft_Y + addressMayorBox_Height *0.24f , addressMayorBox_Width * 0.8f, addressMayorBox_Height * 0.6f), addrressMayorContent );

        // Each toggle is 20% of a box's height tall and 1.451 times that wide, about 69 by 48 at
        // 1080 pixels high. Its style is customStyles[0] of the content skin, so that skin needs
        // at least one custom style.
        float sliderSize  = decision_boxes_Height * 0.2f;

        // The Yes toggle is bound directly to GameData.decision1Approved. While the slot has no
        // answer, the No toggle only sets tempBoolDecision1. Once either toggle is on, the block
        // below marks the slot answered and redraws No as the inverse of Approved, so Yes and No
        // then act as a pair. For example, clicking No makes tempBool true, shows No on and leaves
        // Approved false. Clicking Yes then makes Approved true and shows No off, and clicking No
        // again sets Approved back to false.
        GameData.decision1Approved = GUI.Toggle( new Rect(decision_boxes_TopLeft_X  + (decision_boxes_Width * 0.8f) , decision1TopLeft_Y + (decision_boxes_Height * 0.35f), sliderSize * 1.451f, sliderSize), GameData.decision1Approved, string.Empty, customContentSkin.customStyles[0]);

        if (!tempBoolDecision1)	{	tempBoolDecision1 = GUI.Toggle( new Rect(decision_boxes_TopLeft_X  + (decision_boxes_Width * 0.8f) , decision1TopLeft_Y + (decision_boxes_Height * 0.65f), sliderSize * 1.451f, sliderSize), tempBoolDecision1, string.Empty, customContentSkin.customStyles[0]);}


		if (GameData.decision1Approved || tempBoolDecision1)
		{	hint1 = true;
			tempBoolDecision1 = true;
			GameData.decision1Approved = !GUI.Toggle( new Rect(decision_boxes_TopLeft_X  + (decision_boxes_Width * 0.8f) , decision1TopLeft_Y + (decision_boxes_Height * 0.65f), sliderSize * 1.451f, sliderSize), !GameData.decision1Approved, string.Empty, customContentSkin.customStyles[0]);
		}

		// This slot follows the same Yes/No pattern as the first, using decision2Approved and
		// tempBoolDecision2.
		GameData.decision2Approved = GUI.Toggle( new Rect(decision_boxes_TopLeft_X  + (decision_boxes_Width * 0.8f) , decision2TopLeft_Y + (decision_boxes_Height * 0.35f), sliderSize * 1.451f, sliderSize), GameData.decision2Approved, string.Empty, customContentSkin.customStyles[0]);

		if (!tempBoolDecision2)	{	tempBoolDecision2 = GUI.Toggle( new Rect(decision_boxes_TopLeft_X  + (decision_boxes_Width * 0.8f) , decision2TopLeft_Y + (decision_boxes_Height * 0.65f), sliderSize * 1.451f, sliderSize), tempBoolDecision2, string.Empty, customContentSkin.customStyles[0]);}

		if (GameData.decision2Approved || tempBoolDecision2)
		{	hint2 = true;
			tempBoolDecision2 = true;
			GameData.decision2Approved = !GUI.Toggle( new Rect(decision_boxes_TopLeft_X  + (decision_boxes_Width * 0.8f) , decision2TopLeft_Y + (decision_boxes_Height * 0.65f), sliderSize * 1.451f, sliderSize), !GameData.decision2Approved, string.Empty, customContentSkin.customStyles[0]);	
		}	
		
		// This slot follows the same Yes/No pattern as the first, using decision3Approved and
		// tempBoolDecision3.
		GameData.decision3Approved = GUI.Toggle( new Rect(decision_boxes_TopLeft_X  + (decision_boxes_Width * 0.8f) , decision3TopLeft_Y + (decision_boxes_Height * 0.35f), sliderSize * 1.451f, sliderSize), GameData.decision3Approved, string.Empty, customContentSkin.customStyles[0]);
		
		if (!tempBoolDecision3)	{	tempBoolDecision3 = GUI.Toggle( new Rect(decision_boxes_TopLeft_X  + (decision_boxes_Width * 0.8f) , decision3TopLeft_Y + (decision_boxes_Height * 0.65f), sliderSize * 1.451f, sliderSize), tempBoolDecision3, string.Empty, customContentSkin.customStyles[0]);}

		if (GameData.decision3Approved || tempBoolDecision3)
		{	hint3 = true;
			tempBoolDecision3 = true;
			GameData.decision3Approved = !GUI.Toggle( new Rect(decision_boxes_TopLeft_X  + (decision_boxes_Width * 0.8f) , decision3TopLeft_Y + (decision_boxes_Height * 0.65f), sliderSize * 1.451f, sliderSize), !GameData.decision3Approved, string.Empty, customContentSkin.customStyles[0]);	
		}

		// An approved slot shows its effect line in the colour chosen above; a slot answered No
		// shows "No Effect" in white.
		if (hint1)
		{
			if (GameData.decision1Approved)
			{
				GUI.color = Color1;
				GUI.Label (new Rect(decision_boxes_TopLeft_X +decision_boxes_Width * 0.04f, decision1TopLeft_Y + decision_boxes_Height *0.6f, decision_boxes_Width * 0.75f, decision_boxes_Height * 0.75f), revhint1  );
			}
			else 
			{
				GUI.color = Color.white;
				GUI.Label (new Rect(decision_boxes_TopLeft_X +decision_boxes_Width * 0.04f, decision1TopLeft_Y + decision_boxes_Height *0.6f, decision_boxes_Width * 0.75f, decision_boxes_Height * 0.75f), fullhint1neg  );
			}
		}

		if (hint2)
		{
			if (GameData.decision2Approved)
			{
				GUI.color = Color2;	
				GUI.Label (new Rect(decision_boxes_TopLeft_X +decision_boxes_Width * 0.04f, decision2TopLeft_Y + decision_boxes_Height *0.6f, decision_boxes_Width * 0.75f, decision_boxes_Height * 0.75f), revhint2  );
			}	
			else 
			{
				GUI.color = Color.white;
				GUI.Label (new Rect(decision_boxes_TopLeft_X +decision_boxes_Width * 0.04f, decision2TopLeft_Y + decision_boxes_Height *0.6f, decision_boxes_Width * 0.75f, decision_boxes_Height * 0.75f), fullhint2neg  );
			}
		}

		if (hint3)
		{
			if (GameData.decision3Approved)
			{
				GUI.color = Color3;
				GUI.Label (new Rect(decision_boxes_TopLeft_X +decision_boxes_Width * 0.04f, decision3TopLeft_Y + decision_boxes_Height *0.6f, decision_boxes_Width * 0.75f, decision_boxes_Height * 0.75f), revhint3  );
			}
			else 
			{
				GUI.color = Color.white;
				GUI.Label (new Rect(decision_boxes_TopLeft_X +decision_boxes_Width * 0.04f, decision3TopLeft_Y + decision_boxes_Height *0.6f, decision_boxes_Width * 0.75f, decision_boxes_Height * 0.75f), fullhint3neg  );
			}
		}

		// Setting the skin to null returns GUI drawing to Unity's default skin.
		GUI.skin = null;
	}

	/// <summary>
	/// Maps each slot's Yes back to its decision category with the same rotation OnGUI uses; with
	/// order 2, for example, a Yes in the middle slot sets decisionGoodImpactIsTrue. Flags are only
	/// ever set to true here, so a No answer leaves its flag as it was. GameData then recomputes
	/// its indexes from the flags.
	/// </summary>
	void ProcessDecisionInput()
	{
		if (questionOrder == 1)
		{
			if (GameData.decision1Approved)
				GameData.decisionGoodImpactIsTrue = 	true;

			if (GameData.decision2Approved)
			   GameData.decisionBadImpactIsTrue = 		true;

			if (GameData.decision3Approved)
			   GameData.decisionNoImpactIsTrue = 		true;
		}
		else if (questionOrder == 2)
		{ 
			if (GameData.decision1Approved)
				GameData.decisionNoImpactIsTrue = 		true;

			if (GameData.decision2Approved)
			   GameData.decisionGoodImpactIsTrue = 		true;
				
			if (GameData.decision3Approved)
			   GameData.decisionBadImpactIsTrue = 		true;
		}
		else if (questionOrder == 3)
		{
			if (GameData.decision1Approved)
				GameData.decisionBadImpactIsTrue = 		true;

			if (GameData.decision2Approved)
			   GameData.decisionNoImpactIsTrue = 		true;

			if (GameData.decision3Approved)
			   GameData.decisionGoodImpactIsTrue = 		true;
		}

		GameData.UpdateIndexesBasesOnDecisions();
	}

	void PrintTempDebugInfo()
	{
		print("PM index : " + GameData.pmIndex);
		print("Public Anger Index : " + GameData.publicIndex);
	}
}
