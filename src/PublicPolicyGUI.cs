/*
 * Draws the public-policy screen with Unity's immediate-mode GUI: an address panel, three policy
 * boards with YES/NO toggles, and two navigation buttons. Awake sizes every rectangle from the
 * screen dimensions. Start copies three policies from GameData and picks one of three row orders,
 * and OnGUI redraws everything on each GUI event. Toggle results go straight into
 * GameData.Policy1Approved to Policy3Approved, while per-row flags track whether a row was
 * answered and whether its effect text is shown. Pressing move-on maps each row's answer back to
 * its policy through the same order, then loads the next scene.
 */
using UnityEngine;

public class PublicPolicyGUI : MonoBehaviour {

	//Handles the GUI elements that populate the Public Policy Scene

	// UNITY SCENE IMAGES selected in Editor:
	public Texture backgroundTexture;
	public Texture adressingMayorTexture;
	public Texture policy1Texture;
	public Texture policy2Texture;
	public Texture policy3Texture;
	public Texture returnToStartTexture;  // remember to assign texture in Editor (wooden sign)
	public Texture returnToStartTextureOnPress;
	public Texture moveOnToNextScreenTexture; // remember to assign texture in Editor(wooden sign)
	public Texture moveOntoNextScreenTextureOnPress;

	public GUISkin customHeadingSkin;
	public GUISkin customContentSkin;

	private string policy1Heading;
	private string controlsHeading2;
	private string controlsHeading3;
	private string policy2Heading;
	private string policy3Heading;
	private float policy1PM;
	private float policy1Public;
	private float policy2PM;
	private float policy2Public;
	private float policy3PM;
	private float policy3Public;
	/// <summary>
	/// Effect text per policy, not per row, built once in Start; a pos string is shown when its row
	/// is approved and a neg string otherwise.
	/// </summary>
	private string fullhint1pos, fullhint2pos, fullhint3pos;
	private string fullhint1neg, fullhint2neg, fullhint3neg;
	/// <summary>
	/// revhint1-3 and Color1-3 are per row: OnGUI fills them from the per-policy fullhint and
	/// TempColor values according to questionOrder, so row 1 can show policy 3's text and color.
	/// </summary>
	private string revhint1, revhint2, revhint3;
	private Color Color1, Color2, Color3;
	private Color TempColor1, TempColor2, TempColor3;
	/// <summary>
	/// Holds 1, 2 or 3 once Start has run; -1 matches none of the branches in OnGUI or
	/// ProcessPolicyInput, so no headings would be drawn and no policy recorded.
	/// </summary>
	private int questionOrder = -1;
	//randomly selected from 3
	private string labelYes, labelNo;

	//Toggle states manage by value, copied at first interaction
	private bool tempBoolPolicy1 = false;
	/// <summary>
	/// Becomes true once the player has answered its row either way; all three must be true before
	/// the move-on button appears.
	/// </summary>
	private bool tempBoolPolicy2 = false;
	private bool tempBoolPolicy3 = false;

	//Hints trigger full sentence instructions
	private bool hint1=false;
	/// <summary>
	/// Like hint1, these only ever become true on this screen and are never cleared, so a row's
	/// effect text stays visible once it has been answered.
	/// </summary>
	private bool hint2=false;
	private bool hint3=false;

	private string addressMayorHeading;
	private string addrressMayorContent;

	// Textures Sizes & Positions
	private float addrressMayorBoxTopLeft_X;
	private float addressMayorBoxTopLeft_Y;
	private float addressMayorBox_Height;
	private float addressMayorBox_Width;

	/// <summary>
	/// All three boards share this size and X; only their Y differs, so every per-row rectangle in
	/// OnGUI is an offset from policy_boxes_TopLeft_X and a policyNTopLeft_Y.
	/// </summary>
	private float policy_boxes_Height;
	private float policy_boxes_Width;
	private float policy_boxes_TopLeft_X;

	private float policy1TopLeft_Y;
	private float policy2TopLeft_Y;
	private float policy3TopLeft_Y;

	private float returnToStart_Height;
	private float returnToStart_Width;
	private float returnToStart_X;
	private float returnToStart_Y;

	private float moveOnToNextScreen_Height;
	private float moveOnToNextScreen_Width;
	private float moveOnToNextScreen_X;
	private float moveOnToNextScreen_Y;

	//Sets scene objects sizes to the size of the current screen object
	void Awake () {
		//since we are using a 4:3 screen the height is by default the smallest	
		addressMayorBox_Height = Screen.height * 0.8f;
		// Width follows from height to keep the image's aspect: on a 768-pixel-high screen the box
		// is 614.4 high and about 412.3 wide.
		addressMayorBox_Width = addressMayorBox_Height/1.49f; //pre sized based on image factor

		policy_boxes_Height = Screen.height * 0.22f;
		// Boards are about 3.9 times wider than tall; at height 768 each is 168.96 high and about
		// 657.4 wide.
		policy_boxes_Width = (policy_boxes_Height/.257f); //pre sized based on image factor

		moveOnToNextScreen_Height = Screen.height * 0.1f;
		// Both buttons use this ratio; at height 768 they are 76.8 high and about 312.2 wide.
		moveOnToNextScreen_Width = (moveOnToNextScreen_Height/0.246f);  //pre sized based on image factor

		returnToStart_Height = Screen.height * 0.1f;
		returnToStart_Width = (returnToStart_Height/0.246f);   //pre sized based on image factor

		//position of text objects
		addrressMayorBoxTopLeft_X = Screen.width * 0.03f;
		addressMayorBoxTopLeft_Y = Screen.height*0.05f;

		policy_boxes_TopLeft_X = Screen.width * 0.4f;

		// Rows start at 5%, 34% and 63% of screen height and are 22% tall, leaving 7% gaps; the
		// third ends at 85%, above the buttons at 88%.
		policy1TopLeft_Y = Screen.height * 0.05f;
		policy2TopLeft_Y = Screen.height * 0.34f;
		policy3TopLeft_Y = Screen.height * 0.63f;

		returnToStart_X = Screen.width*0.2f;
		returnToStart_Y = Screen.height*0.88f;

		moveOnToNextScreen_X = Screen.width*0.5f;
		moveOnToNextScreen_Y = Screen.height*0.88f;
	}

	void Start(){
		// Random.Range with int arguments excludes the upper bound, so this gives 1, 2 or 3,
		// chosen once per scene load.
		questionOrder = Random.Range(1, 4);
		//Default states
		tempBoolPolicy1 = false;
		tempBoolPolicy2 = false;
		tempBoolPolicy3 = false;

		//Text avaliable at all times
		addressMayorHeading = "MAKE PUBLIC POLICIES!";
		addrressMayorContent = "Make public policy before the election to show voters " +
			"what you're doing about air pollution. The policies you make could anger " +
				"some citizens, improve air quality, or increase pollution. Your " +
				"voters are counting on you!";
		// Headings and impacts are copied once here, so later reassignments of the GameData policy
		// fields are not seen by this screen.
		policy1Heading = GameData.highImpactPolicy.policyDescription;
		policy1PM = GameData.highImpactPolicy.impactOnPM;
		policy1Public = GameData.highImpactPolicy.impactOnPublic;

		policy2Heading = GameData.lowImpactPolicy.policyDescription;
		policy2PM = GameData.lowImpactPolicy.impactOnPM;
		policy2Public = GameData.lowImpactPolicy.impactOnPublic;

		policy3Heading = GameData.randomImpactPolicy.policyDescription;
		policy3PM = GameData.randomImpactPolicy.impactOnPM;
		policy3Public = GameData.randomImpactPolicy.impactOnPublic;

		// Zero or negative PM counts as a reduction and is printed negated: PM -5 with public 10
		// gives PM2.5 down  5% Public Anger +10, while PM 3 gives PM2.5 up  3% Public Anger +10.
		fullhint1pos = (policy1PM <= 0)? "PM2.5 down  " + (policy1PM*(-1)) + "% Public Anger +" + policy1Public : "PM2.5 up  " + policy1PM + "% Public Anger +" + policy1Public;
		fullhint2pos = (policy2PM <= 0)? "PM2.5 down  " + (policy2PM*(-1)) + "% Public Anger +" + policy2Public : "PM2.5 up  " + policy2PM + "% Public Anger +" + policy2Public;
		fullhint3pos = (policy3PM <= 0)? "PM2.5 down  " + (policy3PM*(-1)) + "% Public Anger +" + policy3Public : "PM2.5 up  " + policy3PM + "% Public Anger +" + policy3Public;

		// Same test as the text: zero or negative PM is green, positive is red.
		TempColor1 = (policy1PM <= 0) ? Color.green : Color.red;
		TempColor2 = (policy2PM <= 0) ? Color.green : Color.red;
		TempColor3 = (policy3PM <= 0) ? Color.green : Color.red;

		fullhint1neg = "No Effect";
		fullhint2neg = "No Effect";
		fullhint3neg = "No Effect";

		labelYes = "YES";
		labelNo = "NO";
		
		//Texture check			
		if(!adressingMayorTexture || !policy1Texture || !policy2Texture || !policy3Texture){
			Debug.LogError("One of the Textures is missing!");
			return;
		}
	}
	
	/// <summary>
	/// Everything is rebuilt on each call and drawn in statement order, so later items such as
	/// labels and toggles appear on top of the board textures.
	/// </summary>
	void OnGUI () {

		//common font attributes applied to view
		GUI.skin = customHeadingSkin;
		// These assignments change the skin object itself, so the values persist and are shared
		// with anything else using customHeadingSkin.
		customHeadingSkin.label.normal.textColor = Color.white;
		customHeadingSkin.label.fontStyle = FontStyle.Normal;

		//draw brown stucco back drop by scaling image to screen width, height
		GUI.DrawTexture (new Rect(0, 0, Screen.width, Screen.height), backgroundTexture, ScaleMode.StretchToFill, true);
		//draw wood boards for policy messages
		GUI.DrawTexture (new Rect(addrressMayorBoxTopLeft_X, 
		                          addressMayorBoxTopLeft_Y, addressMayorBox_Width, addressMayorBox_Height), 
		                 				 adressingMayorTexture, ScaleMode.StretchToFill, true);
		GUI.DrawTexture (new Rect(policy_boxes_TopLeft_X, 
		                          policy1TopLeft_Y, policy_boxes_Width, policy_boxes_Height), 
		                 				 policy1Texture, ScaleMode.StretchToFill, true);

		GUI.DrawTexture (new Rect(policy_boxes_TopLeft_X, 
		                          policy2TopLeft_Y, policy_boxes_Width, policy_boxes_Height), 
		                 				 policy2Texture, ScaleMode.StretchToFill, true);
		GUI.DrawTexture (new Rect(policy_boxes_TopLeft_X, 
		                          policy3TopLeft_Y, policy_boxes_Width, policy_boxes_Height), 
		                 				 policy3Texture, ScaleMode.StretchToFill, true);
		
		//Return to Start / Start over button. Scaled first based on dimensions of image
		if(GUI.Button(new Rect(returnToStart_X, returnToStart_Y, returnToStart_Width, returnToStart_Height), returnToStartTexture)){
			// Swaps in the pressed image, resets GameData's last choices and returns to
			// StartScreen; the answers toggled here are not passed through ProcessPolicyInput.
			returnToStartTexture = returnToStartTextureOnPress;
			GameData.ResetLastGameChoices();
			Application.LoadLevel("StartScreen");
		}
		// The button is not drawn at all until every row is answered; the tempBoolPolicy flags are
		// set in the toggle section further down, so a row answered during this call shows the
		// button from the next call on.
		if (tempBoolPolicy1 && tempBoolPolicy2 && tempBoolPolicy3){
		//Move on to Next Scene button. Scaled first based on dimensions of image
			if(GUI.Button(new Rect(moveOnToNextScreen_X, moveOnToNextScreen_Y, moveOnToNextScreen_Width, moveOnToNextScreen_Height), moveOnToNextScreenTexture)){
			// Answers are mapped to policies before the next scene is loaded.
			moveOnToNextScreenTexture = moveOntoNextScreenTextureOnPress;					ProcessPolicyInput();
			Application.LoadLevel("PersonalChoices");
			}
		}
		
		//Heading paramters
		customHeadingSkin.label.wordWrap = true;
		// Integer division sizes fonts from screen height: 768/18 gives 42 for the heading, and
		// 768/24 below gives 32 for the policy headings.
		customHeadingSkin.label.fontSize = Screen.height/18;
		GUI.Label(new Rect(addrressMayorBoxTopLeft_X + (addressMayorBox_Width*0.1f), addressMayorBoxTopLeft_Y + (addressMayorBox_Height*0.02f), 
		                   addressMayorBox_Width*0.8f, addressMayorBox_Height*0.25f), addressMayorHeading); 			
		
		customHeadingSkin.label.fontSize = Screen.height/24;
		
		//QUESTION ORDERING
		if (questionOrder == 1)
		{
			// Order 1 keeps the natural layout: row 1 high, row 2 low, row 3 random. Each heading
			// is paired with that policy's effect text and color in the row's revhint and Color
			// slot.
			GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width/25),
			                   policy1TopLeft_Y + (policy_boxes_Height*0.02f), policy_boxes_Width*0.75f, policy_boxes_Height*1.00f), policy1Heading);
				revhint1 = fullhint1pos;
				Color1 = TempColor1;

			GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width/25),
			                   policy2TopLeft_Y + (policy_boxes_Height*0.02f), policy_boxes_Width*0.75f, policy_boxes_Height*1.00f), policy2Heading);
				revhint2 = fullhint2pos;
				Color2 = TempColor2;
			GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width/25),
			                   policy3TopLeft_Y + (policy_boxes_Height*0.02f), policy_boxes_Width*0.75f, policy_boxes_Height*1.00f), policy3Heading);
				revhint3 = fullhint3pos;
				Color3 = TempColor3;
		}
		else if (questionOrder == 2)
		{
			// Order 2 rotates the rows: row 1 random, row 2 high, row 3 low.
			GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width/25),
			                   policy1TopLeft_Y + (policy_boxes_Height*0.02f), policy_boxes_Width*0.75f, policy_boxes_Height*1.00f), policy3Heading);
				revhint1 = fullhint3pos;
				Color1 = TempColor3;
				
			GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width/25),
			                   policy2TopLeft_Y + (policy_boxes_Height*0.02f), policy_boxes_Width*0.75f, policy_boxes_Height*1.00f), policy1Heading);
				revhint2 = fullhint1pos;
				Color2 = TempColor1;

			GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width/25),
			                   policy3TopLeft_Y + (policy_boxes_Height*0.02f), policy_boxes_Width*0.75f, policy_boxes_Height*1.00f),policy2Heading);
				revhint3 = fullhint2pos;
				Color3 = TempColor2;
		}	
		else if (questionOrder == 3)
		{
			// Order 3: row 1 low, row 2 random, row 3 high; ProcessPolicyInput reverses each of
			// the three orders with the same mapping.
			GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width/25),
			                   policy1TopLeft_Y + (policy_boxes_Height*0.02f), policy_boxes_Width*0.75f, policy_boxes_Height*1.00f), policy2Heading);
				revhint1 = fullhint2pos;
				Color1 = TempColor2;
				
			GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width/25),
			                   policy2TopLeft_Y + (policy_boxes_Height*0.02f), policy_boxes_Width*0.75f, policy_boxes_Height*1.00f), policy3Heading);
				revhint2 = fullhint3pos;
				Color2 = TempColor3;

			GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width/25),
			                   policy3TopLeft_Y + (policy_boxes_Height*0.02f), policy_boxes_Width*0.75f, policy_boxes_Height*1.00f), policy1Heading);
				revhint3 = fullhint1pos;
				Color3 = TempColor1;
		}

		//DIALOGUES
			labelYes = "YES";
			labelNo = "NO";

			// YES labels sit beside the approve toggle at 35% of board height and NO labels beside
			// the second toggle at 65%, matching the toggle rows below.
			GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width * 0.87f), policy1TopLeft_Y + (policy_boxes_Height*0.35f), 
		                  policy_boxes_Width*0.12f, policy_boxes_Height*0.3f), labelYes);
			GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width * 0.87f), policy1TopLeft_Y + (policy_boxes_Height*0.65f), 
		                  policy_boxes_Width*0.12f, policy_boxes_Height*0.3f), labelNo);

			GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width * 0.87f), policy2TopLeft_Y + (policy_boxes_Height*0.35f), 
		                  policy_boxes_Width*0.12f, policy_boxes_Height*0.3f), labelYes);
			GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width * 0.87f), policy2TopLeft_Y + (policy_boxes_Height*0.65f), 
		                  policy_boxes_Width*0.12f, policy_boxes_Height*0.3f), labelNo);

			GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width * 0.87f), policy3TopLeft_Y + (policy_boxes_Height*0.35f), 
		                  policy_boxes_Width*0.12f, policy_boxes_Height*0.3f), labelYes);
			GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width * 0.87f), policy3TopLeft_Y + (policy_boxes_Height*0.65f), 
		                  policy_boxes_Width*0.12f, policy_boxes_Height*0.3f), labelNo);
		
		//custom skin for second label
		GUI.skin = customContentSkin;
		// Body text uses the content skin at height/28, for example 27 at 768 pixels.
		customContentSkin.label.fontSize = Screen.height/28;
		
		GUI.Label(new Rect(addrressMayorBoxTopLeft_X + (addressMayorBox_Width*0.1f),addressMayorBoxTopLeft_Y + (addressMayorBox_Height*0.24f), 
		                   addressMayorBox_Width*0.8f, addressMayorBox_Height*0.6f), addrressMayorContent);

		//Toggle controllers
		float sliderSize = policy_boxes_Height*(0.2f);
		//Toggle1 YES
		GameData.Policy1Approved = GUI.Toggle(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width * 0.8f), policy1TopLeft_Y + (policy_boxes_Height * 0.35f),
		                (sliderSize)*1.451f, sliderSize), GameData.Policy1Approved, string.Empty, customContentSkin.customStyles[0]);
			//Toggle one until user has clicked once
			if(!tempBoolPolicy1) tempBoolPolicy1 = GUI.Toggle(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width * 0.8f), policy1TopLeft_Y + (policy_boxes_Height * 0.65f), 
		                (sliderSize)*1.451f, sliderSize), tempBoolPolicy1, string.Empty, customContentSkin.customStyles[0]);
			//Post first-click refresh toggles (1)
			if(GameData.Policy1Approved || tempBoolPolicy1) {
				// Each row works as a YES/NO pair. Before any click both toggles are off, and the
				// NO toggle is bound to tempBoolPolicy1. Once YES is on or NO was clicked, the row
				// is marked answered. The NO toggle is then drawn bound to the inverse of
				// Policy1Approved: with YES on it shows off, and clicking it sets Policy1Approved
				// false. With YES off it shows on, and clicking it sets YES true. After the first
				// click, one of the two shows as on.
				hint1 = true;
				tempBoolPolicy1 = true;
				// Uses the same rectangle as the unanswered NO toggle, 80% across and 65% down,
				// 20% of board height tall and 1.451 times that wide, so it takes that toggle's
				// place.
				GameData.Policy1Approved = !GUI.Toggle(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width * 0.8f), policy1TopLeft_Y + (policy_boxes_Height * 0.65f), 
			          (sliderSize)*1.451f, sliderSize), !GameData.Policy1Approved, string.Empty, customContentSkin.customStyles[0]);
			}
		
		//Toggle2 YES
		GameData.Policy2Approved = GUI.Toggle(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width * 0.8f), policy2TopLeft_Y + (policy_boxes_Height * 0.35f),
		                (sliderSize)*1.451f, sliderSize), GameData.Policy2Approved, string.Empty, customContentSkin.customStyles[0]);
			//Toggle one until user has clicked once
			if(!tempBoolPolicy2) tempBoolPolicy2 = GUI.Toggle(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width * 0.8f), policy2TopLeft_Y + (policy_boxes_Height * 0.65f), 
		                (sliderSize)*1.451f, sliderSize), tempBoolPolicy2, string.Empty, customContentSkin.customStyles[0]);
			//Post first-click refresh toggles (1)
			if(GameData.Policy2Approved || tempBoolPolicy2) {
				// Row 2 repeats row 1's logic with its own flags and writes only
				// GameData.Policy2Approved.
				hint2 = true;
				tempBoolPolicy2 = true;
				GameData.Policy2Approved = !GUI.Toggle(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width * 0.8f), policy2TopLeft_Y + (policy_boxes_Height * 0.65f), 
			          (sliderSize)*1.451f, sliderSize), !GameData.Policy2Approved, string.Empty, customContentSkin.customStyles[0]);
			}
		
		//Toggle3 YES
		GameData.Policy3Approved = GUI.Toggle(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width * 0.8f), policy3TopLeft_Y + (policy_boxes_Height * 0.35f),
		                (sliderSize)*1.451f, sliderSize), GameData.Policy3Approved, string.Empty, customContentSkin.customStyles[0]);
			//Toggle one until user has clicked once
			if(!tempBoolPolicy3) tempBoolPolicy3 = GUI.Toggle(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width * 0.8f), policy3TopLeft_Y + (policy_boxes_Height * 0.65f), 
		                (sliderSize)*1.451f, sliderSize), tempBoolPolicy3, string.Empty, customContentSkin.customStyles[0]);
			//Post first-click refresh toggles (1)
			if(GameData.Policy3Approved || tempBoolPolicy3) {
				// Row 3, same pairing as row 1.
				hint3 = true;
				tempBoolPolicy3 = true;
				GameData.Policy3Approved = !GUI.Toggle(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width * 0.8f), policy3TopLeft_Y + (policy_boxes_Height * 0.65f), 
			          (sliderSize)*1.451f, sliderSize), !GameData.Policy3Approved, string.Empty, customContentSkin.customStyles[0]);
			}
		
		//hint registry text parameters
		customContentSkin.label.fontSize = Screen.height/35;
		
		//Hints
		if(hint1){
		
			//switches text color and content based on user toggle response
			if (GameData.Policy1Approved){
				// An approved row shows its policy's effect in green or red; an answered but
				// unapproved row shows the white No Effect text.
				GUI.color = Color1;
				GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width/25), policy1TopLeft_Y + (policy_boxes_Height*0.75f), 
		                   policy_boxes_Width*0.75f, policy_boxes_Height*0.75f), revhint1);
			}
			else{
				// GUI.color keeps whatever was last set, so without this the No Effect text would
				// be tinted with an earlier row's color.
				GUI.color = Color.white;
				GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width/25), policy1TopLeft_Y + (policy_boxes_Height*0.75f),
		                  policy_boxes_Width*0.75f, policy_boxes_Height*0.75f), fullhint1neg);
			}
		}
		
		if(hint2){
		
			//switches text color and content based on user toggle response
			if (GameData.Policy2Approved){
				GUI.color = Color2;
				GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width/25), policy2TopLeft_Y + (policy_boxes_Height*0.75f),
		                   policy_boxes_Width*0.75f, policy_boxes_Height*0.75f), revhint2);
			}
			else{
				GUI.color = Color.white;
				GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width/25), policy2TopLeft_Y + (policy_boxes_Height*0.75f),
		                  policy_boxes_Width*0.75f, policy_boxes_Height*0.75f), fullhint2neg);
			}
		}
		
		if(hint3){
		
			//switches text color and content based on user toggle response
			if (GameData.Policy3Approved){
				GUI.color = Color3;
				GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width/25), policy3TopLeft_Y + (policy_boxes_Height*0.75f), 
		                  policy_boxes_Width*0.75f, policy_boxes_Height*0.75f), revhint3);
			}
			else{
				GUI.color = Color.white;
				GUI.Label(new Rect(policy_boxes_TopLeft_X + (policy_boxes_Width/25), policy3TopLeft_Y + (policy_boxes_Height*0.75f),
		                  policy_boxes_Width*0.75f, policy_boxes_Height*0.75f), fullhint3neg);
			}
		}
		
		// Clears the skin so GUI drawn after this script uses Unity's default skin.
		GUI.skin = null;
	}



	//Gives the Game Data information from the Policy Screen about how many policies and if
	//the user selected them or did not select them.
	// For more information on how these values are used, please refer to the GameData.cs file.
	private void ProcessPolicyInput() {
		// Inverts OnGUI's layout: for example, with order 2, row 1's Policy1Approved belongs to
		// the random policy.
		if(questionOrder ==1){
			if (GameData.Policy1Approved) {
				GameData.policyHighImpactIsTrue = true;
			} 
			if (GameData.Policy2Approved) {
				GameData.policyLowImpactIsTrue = true;
			} 
			if (GameData.Policy3Approved) {
				GameData.policyRandomImpactIsTrue = true;
			}
		} 
		else if(questionOrder == 2){
			if (GameData.Policy1Approved) {
				GameData.policyRandomImpactIsTrue = true;
			} 
			if (GameData.Policy2Approved) {
				GameData.policyHighImpactIsTrue = true;
			} 
			if (GameData.Policy3Approved) {
				GameData.policyLowImpactIsTrue = true;
			}
		} 
		else if(questionOrder == 3){
			if (GameData.Policy1Approved) {
				GameData.policyLowImpactIsTrue = true;
			} 
			if (GameData.Policy2Approved) {
				GameData.policyRandomImpactIsTrue = true;
			} 
			if (GameData.Policy3Approved) {
				GameData.policyHighImpactIsTrue = true;
			}
		}

		// Flags are only set to true here, never false; the update runs once after all three rows
		// are mapped.
		GameData.UpdateIndexesBasedOnPolicies ();
	}

}
