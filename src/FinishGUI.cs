/*
 * Draws the end-of-game results screen with Unity's immediate-mode GUI. It shows a background, a
 * heading bar, and a large results box listing three policies and three personal decisions, all
 * read from the static GameData. Each policy gets a yes/no mark, a PM2.5 arrow and percentage, and
 * an anger increment; each decision gets an outcome and a multiplier. Start computes every
 * position and size once from the screen dimensions, and OnGUI reuses those fields on every GUI
 * event to redraw everything. The tell-me-more buttons set drawTellMeMore, which makes OnGUI draw
 * a modal overlay until its back button clears the flag. Play again rebuilds GameData and reloads
 * the start scene.
 */
using UnityEngine;

public class FinishGUI : MonoBehaviour {

	public Texture backgroundImg;
	public Texture airFlow;
	public Texture totalVotesTexture;
	public Texture todaysVotesTexture;
	public Texture giantResultBox;
	public Texture playAgainTexture;
	/// <summary>
	/// Swapped into playAgainTexture on the click that triggers play again, just before the start
	/// scene is loaded.
	/// </summary>
	public Texture playAgainOnPressTexture;
	public Texture quitImage;
	public Texture TextureYes;
	public Texture TextureNo;
	public Texture TellMeMoreButton;
	public Texture TellMeMoreBox;
	public Texture TellMeMoreBackButton;
	/// <summary>
	/// UpRedArrow marks a policy whose impactOnPM is zero or positive; DownGreenArrow marks one
	/// whose impactOnPM is negative.
	/// </summary>
	public Texture UpRedArrow;
	public Texture DownGreenArrow;

	public GUISkin customHeadingSkin;
	public GUISkin customContentSkin;

	/// <summary>
	/// All layout fields are pixel values written once in Start, so they do not follow screen size
	/// changes made after that.
	/// </summary>
	float PlayAgainButton_Y;
	float QuitButton_Y;
	float PlayQuitAgainButton_X;
	float PlayQuitButtonHeight;
	float PlayQuitButtonWidth;
	float giantResultBox_X;
	float giantResultBox_Y;
	float giantResultBoxWidth;
	float giantResultBoxHeight;
	float headingToday_X;
	float headingToday_Y;
	float headingTodayHeight;
	float headingTodayWidth;
	float headingTotal_X;
	float headingTotal_Y;
	float headingTotalHeight;
	float headingTotalWidth;
	float numberOfVotesToday_X;
	float numberOfVotesToday_Y;
	float numberOfVotesTotal_X;
	float numberOfVotesTotal_Y;
	float checkMarks_X;
	float checkMarksbase_Y;
	float checkMarksHeight;
	float checkMarksWidth;
	float resultsPolicyDecisionTextWidth;
	float resultsPolicyDecisionTextHeight;
	float tellMeMoreButtonHeight;
	float tellMeMoreButtonWidth;
	float tellMeMoreBox_X;
	float tellMeMoreBox_Y;
	float tellMeMoreBoxWidth;
	float tellMeMoreBoxHeight;
	float tellMeMoreBackButton_X;
	float tellMeMoreBackButton_Y;
	float tellMeMoreBackButtonHeight;
	float tellMeMoreBackButtonWidth;

	/// <summary>
	/// Recomputed on every OnGUI call from the good decision's impactMultiplierIndex; it only holds
	/// the rounded figure that gets printed.
	/// </summary>
	float GoodImpactMultiplierInverse;

	/// <summary>
	/// Holds the tellMoreText of whichever policy's button opened the overlay; the overlay label
	/// prints it.
	/// </summary>
	string tellMeMoreTextToDisplay = string.Empty;
	/// <summary>
	/// While true, OnGUI draws the overlay and ignores the play-again and tell-me-more buttons
	/// underneath it. It is public, so other code can also open or close the overlay.
	/// </summary>
	public bool drawTellMeMore = false;
	/// <summary>
	/// These three hold the absolute value of a negative impactOnPM so it can be printed without
	/// its minus sign; they are only written in the negative branches.
	/// </summary>
	float tempHighImpactPolicyPM25;
	float tempLowImpactPolicyPM25;
	float tempRandomImpactPolicyPM25;
	
	void Start () {
		//Set UI size and pixel values to be relative to the size of the screen
		//so the UI should scale propperly on any monitor regardless of the resolution
		//these values are set once at the start so they are not calculated for every frame

		giantResultBox_X = Screen.width * 0.02f;
		// At 1920x1080 the results box is 38.4 px in, 199.8 px down, 842.4 px tall and 1853.28 px
		// wide (842.4 × 2.2). Because its width comes from its height rather than the screen
		// width, the box always keeps a 2.2:1 shape.
		giantResultBox_Y = Screen.height * 0.185f;
		giantResultBoxHeight = Screen.height * 0.78f;
		giantResultBoxWidth = giantResultBoxHeight * 2.2f;

		headingToday_X = Screen.width * 0.03f;
		headingToday_Y = Screen.height * 0.05f;
		headingTodayHeight = Screen.height * 0.06f;
		// The width is a fixed 6.879 multiple of the height, so the heading keeps one shape at
		// every resolution.
		headingTodayWidth =  6.879f * headingTodayHeight;

		headingToday_X = Screen.width * 0.03f;
		headingToday_Y = Screen.height * 0.05f;
		headingTodayHeight = Screen.height * 0.06f;
		headingTodayWidth =  6.879f * headingTodayHeight;

		headingTotal_X = Screen.width * 0.37f;
		headingTotal_Y = Screen.height * 0.05f;
		headingTotalHeight = Screen.height * 0.06f;
		headingTotalWidth =  17.53f * headingTotalHeight;

		
		numberOfVotesToday_X = headingToday_X + headingTodayWidth*1.16f;
		numberOfVotesToday_Y = Screen.height * 0.035f;
		numberOfVotesTotal_X = headingTotal_X + headingTotalWidth*1.16f;
		numberOfVotesTotal_Y = Screen.height * 0.035f;

		// At 1080 px height the button is 151.2 px tall and 604.8 px wide (4 × height). With its
		// left edge at 1305.6 px on a 1920-wide screen, its right edge reaches 1910.4 px.
		PlayQuitAgainButton_X = Screen.width * 0.68f;
		PlayAgainButton_Y = Screen.height * 0.02f;
		PlayQuitButtonHeight = Screen.height * 0.14f;
		PlayQuitButtonWidth = 4.0f * PlayQuitButtonHeight;

		// Marks are 10% of the box height, 84.24 × 122.23 px at 1080p. The tell-me-more buttons
		// use the same height at twice that height in width, which is 0.2/2.2 ≈ 0.091 of the box
		// width.
		checkMarksHeight = giantResultBoxHeight * 0.1f;
		checkMarksWidth = checkMarksHeight * 1.451f;

		tellMeMoreButtonHeight = giantResultBoxHeight * 0.1f;
		tellMeMoreButtonWidth = tellMeMoreButtonHeight * 2.0f;

		// The overlay box is a square whose side is 65% of the screen height, placed 30% across
		// and 19% down.
		tellMeMoreBox_X = Screen.width*0.30f;
		tellMeMoreBox_Y = Screen.height* 0.19f;
		tellMeMoreBoxHeight = Screen.height* 0.65f;
		tellMeMoreBoxWidth = tellMeMoreBoxHeight; //square 
		
		// The back button sits in the box's bottom-right corner. Across, it spans 0.7 to 0.7 + 0.3
		// = 1.0 of the box width, since its width is 2 × 0.15 of a square side. Down, it spans
		// 0.847 to 0.997 of the box height.
		tellMeMoreBackButton_X = tellMeMoreBox_X + tellMeMoreBoxWidth*0.7f;
		tellMeMoreBackButton_Y = tellMeMoreBox_Y + tellMeMoreBoxHeight*0.847f;
		tellMeMoreBackButtonHeight = tellMeMoreBoxHeight * 0.15f;
		tellMeMoreBackButtonWidth = 2.0f*tellMeMoreBackButtonHeight;

		
	}
	
	/// <summary>
	/// Unity can call this several times per frame, once for each layout, repaint and input event.
	/// Every rectangle, label and style change is therefore reapplied on each call, in the same
	/// order.
	/// </summary>
	void OnGUI () {
		// Only these four textures are checked. If any of them is unassigned, an error is logged
		// and nothing at all is drawn on that call.
		if( !backgroundImg || !playAgainTexture  || !quitImage || !airFlow) {
			Debug.LogError("One of the Textures is missing!");
			return;
		}
		
		//Background for the screen and bar for the heading
		GUI.DrawTexture (new Rect(0,0,Screen.width,Screen.height), backgroundImg, ScaleMode.StretchToFill, true, 0);
		// The air-flow image is stretched over the top quarter of the screen, on top of the
		// full-screen background.
		GUI.DrawTexture (new Rect(0,0,Screen.width,Screen.height*0.25f), airFlow, ScaleMode.StretchToFill, true, 0);
		
		GUI.DrawTexture(new Rect(headingToday_X, headingToday_Y, headingTotalWidth, headingTotalHeight), totalVotesTexture, ScaleMode.StretchToFill, true, 0);


		// From here on, labels use the heading skin. Its label style is a single shared object, so
		// every later label takes whatever font size, colour and wrapping were set last.
		GUI.skin = customHeadingSkin;
		customHeadingSkin.label.fontSize = Screen.height / 18;
		GUI.DrawTexture(new Rect(giantResultBox_X, giantResultBox_Y, giantResultBoxWidth, giantResultBoxHeight), giantResultBox, ScaleMode.StretchToFill, true, 0);
		
		
		// GUI.Button returns true on the event where the click completes. The flag check stops the
		// overlay's clicks from also restarting the game.
		if ( GUI.Button( new Rect( PlayQuitAgainButton_X, PlayAgainButton_Y , PlayQuitButtonWidth, PlayQuitButtonHeight ), playAgainTexture))
		{
			if (!drawTellMeMore)
			{
				playAgainTexture = playAgainOnPressTexture;
				// GameData is static, so the state left by these two calls is what the start
				// screen sees once the scene has loaded.
				GameData.GenerateGameData();
				GameData.ResetLastGameChoices();		
				Application.LoadLevel("StartScreen");	//load the main menu again
			}
		}

		
		// Integer division sets the font size: 1080 / 32 = 33 at 1080p. Word wrap lets long policy
		// and decision descriptions wrap inside their rectangles.
		customHeadingSkin.label.fontSize = Screen.height / 32;
		customHeadingSkin.label.fontStyle = FontStyle.Normal;
		customHeadingSkin.label.normal.textColor = Color.white;
		customHeadingSkin.label.wordWrap = true;
		
		
		// Every rectangle inside the box is a fraction of the box's width and height, so the table
		// scales with the box. These headers sit 2% to 6.1% down.
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.02f, giantResultBox_Y + giantResultBoxHeight*0.02f, giantResultBoxWidth*0.1f, giantResultBoxHeight*0.1f), "VOTED");
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.03f, giantResultBox_Y + giantResultBoxHeight*0.061f, giantResultBoxWidth*0.1f, giantResultBoxHeight*0.1f), "YES");
		
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.25f, giantResultBox_Y + giantResultBoxHeight*0.041f, giantResultBoxWidth*0.4f, giantResultBoxHeight*0.15f), "PUBLIC POLICY VOTED ON");
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.74f, giantResultBox_Y + giantResultBoxHeight*0.02f, giantResultBoxWidth*0.1f, giantResultBoxHeight*0.1f), "IMPACT ON");
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.7f, giantResultBox_Y + giantResultBoxHeight*0.061f, giantResultBoxWidth*0.4f, giantResultBoxHeight*0.1f), "PM2.5   &   PUBLIC ANGER");

		// The three policy rows sit 12%, 24% and 36% down the box, and each row's mark comes from
		// that policy's IsTrue flag.
		if (GameData.policyHighImpactIsTrue)
			{	GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.01f, giantResultBox_Y + giantResultBoxHeight*0.12f, checkMarksWidth, checkMarksHeight), TextureYes, ScaleMode.StretchToFill, true, 0);}
		else
			{GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.01f, giantResultBox_Y + giantResultBoxHeight*0.12f, checkMarksWidth, checkMarksHeight), TextureNo, ScaleMode.StretchToFill, true, 0);}
		if (GameData.policyRandomImpactIsTrue)
			{	GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.01f, giantResultBox_Y + giantResultBoxHeight*0.24f, checkMarksWidth, checkMarksHeight), TextureYes, ScaleMode.StretchToFill, true, 0);}
		else
			{GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.01f, giantResultBox_Y + giantResultBoxHeight*0.24f, checkMarksWidth, checkMarksHeight), TextureNo, ScaleMode.StretchToFill, true, 0);}
		if (GameData.policyLowImpactIsTrue)
		   {GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.01f, giantResultBox_Y + giantResultBoxHeight*0.36f, checkMarksWidth, checkMarksHeight), TextureYes, ScaleMode.StretchToFill, true, 0);}
		else
		   {GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.01f, giantResultBox_Y + giantResultBoxHeight*0.36f, checkMarksWidth, checkMarksHeight), TextureNo, ScaleMode.StretchToFill, true, 0);}

		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.11f, giantResultBox_Y + giantResultBoxHeight*0.12f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), GameData.highImpactPolicy.policyDescription);
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.11f, giantResultBox_Y + giantResultBoxHeight*0.24f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), GameData.randomImpactPolicy.policyDescription);
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.11f, giantResultBox_Y + giantResultBoxHeight*0.36f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), GameData.lowImpactPolicy.policyDescription);
		// The PM2.5 and anger figures use a larger font, 1080 / 24 = 45 at 1080p.
		customHeadingSkin.label.fontSize = Screen.height / 24;

		// A negative impact draws a green down arrow and prints the negated value, so -12 shows as
		// "12%". Zero or above draws a red up arrow and prints the value unchanged, so 0 shows as
		// "0%" under an up arrow.
		if (GameData.highImpactPolicy.impactOnPM < 0)
			{
			   GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.665f, giantResultBox_Y + giantResultBoxHeight*0.14f, checkMarksHeight*0.7f, checkMarksHeight*0.7f), DownGreenArrow, ScaleMode.StretchToFill, true, 0);
			   tempHighImpactPolicyPM25 = (-1) * GameData.highImpactPolicy.impactOnPM;
			   GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.7f, giantResultBox_Y + giantResultBoxHeight*0.15f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), (tempHighImpactPolicyPM25).ToString() + "%");
			}
		else
			{
				Debug.Log("For HighImpact = " + GameData.highImpactPolicy.impactOnPM + "  inside > 0");
				GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.665f, giantResultBox_Y + giantResultBoxHeight*0.14f, checkMarksHeight*0.7f, checkMarksHeight*0.7f), UpRedArrow, ScaleMode.StretchToFill, true, 0);
				GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.7f, giantResultBox_Y + giantResultBoxHeight*0.15f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), GameData.highImpactPolicy.impactOnPM.ToString() + "%");
			}

		// Same rule as the high-impact row, with this row's arrow 25% down and its text 26% down.
		if (GameData.randomImpactPolicy.impactOnPM < 0)
			{
			   GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.665f, giantResultBox_Y + giantResultBoxHeight*0.25f, checkMarksHeight*0.7f, checkMarksHeight*0.7f), DownGreenArrow, ScaleMode.StretchToFill, true, 0);
			   tempRandomImpactPolicyPM25 = (-1) * GameData.randomImpactPolicy.impactOnPM;
			   GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.7f, giantResultBox_Y + giantResultBoxHeight*0.26f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), (tempRandomImpactPolicyPM25).ToString() + "%");
			}
		else
			{
				GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.665f, giantResultBox_Y + giantResultBoxHeight*0.25f, checkMarksHeight*0.7f, checkMarksHeight*0.7f), UpRedArrow, ScaleMode.StretchToFill, true, 0);
				GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.7f, giantResultBox_Y + giantResultBoxHeight*0.26f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), GameData.randomImpactPolicy.impactOnPM.ToString() + "%");
			}

		// Same rule again, with the arrow at 36% and the text at 37%, level with the third policy
		// row.
		if (GameData.lowImpactPolicy.impactOnPM < 0)
			{
			   GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.665f, giantResultBox_Y + giantResultBoxHeight*0.36f, checkMarksHeight*0.7f, checkMarksHeight*0.7f), DownGreenArrow, ScaleMode.StretchToFill, true, 0);
			   tempLowImpactPolicyPM25 = (-1) * GameData.lowImpactPolicy.impactOnPM;
			   GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.7f, giantResultBox_Y + giantResultBoxHeight*0.37f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), (tempLowImpactPolicyPM25).ToString() + "%");
			}
		else
			{
				GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.665f, giantResultBox_Y + giantResultBoxHeight*0.36f, checkMarksHeight*0.7f, checkMarksHeight*0.7f), UpRedArrow, ScaleMode.StretchToFill, true, 0);
				GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.7f, giantResultBox_Y + giantResultBoxHeight*0.37f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), GameData.lowImpactPolicy.impactOnPM.ToString() + "%");
			}

		// The anger column always prints a "+" before each policy's impactOnPublic, whatever the
		// value's sign.
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.83f, giantResultBox_Y + giantResultBoxHeight*0.15f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), "+" + GameData.highImpactPolicy.impactOnPublic.ToString());
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.83f, giantResultBox_Y + giantResultBoxHeight*0.26f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), "+" + GameData.randomImpactPolicy.impactOnPublic.ToString());
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.83f, giantResultBox_Y + giantResultBoxHeight*0.37f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), "+" + GameData.lowImpactPolicy.impactOnPublic.ToString());

		// The tell-me-more buttons start 90% across; with their width of about 0.091 of the box,
		// their right edge lands at roughly 0.991. A click only opens the overlay when it is
		// closed, copying that row's policy text. Clicks while the overlay is open change nothing,
		// because the overlay is drawn later and does not block these buttons.
		if (GUI.Button( new Rect( giantResultBox_X + giantResultBoxWidth*0.9f, giantResultBox_Y + giantResultBoxHeight*0.12f, tellMeMoreButtonWidth, tellMeMoreButtonHeight ), TellMeMoreButton))
			{
				if (!drawTellMeMore)
					{
						drawTellMeMore = true;
						tellMeMoreTextToDisplay = GameData.highImpactPolicy.tellMoreText;
					}
			}
		if (GUI.Button( new Rect( giantResultBox_X + giantResultBoxWidth*0.9f, giantResultBox_Y + giantResultBoxHeight*0.24f, tellMeMoreButtonWidth, tellMeMoreButtonHeight ), TellMeMoreButton))
			{
				if (!drawTellMeMore)
					{
						drawTellMeMore = true;
						tellMeMoreTextToDisplay = GameData.randomImpactPolicy.tellMoreText;
					}
			}
		if (GUI.Button( new Rect( giantResultBox_X + giantResultBoxWidth*0.9f, giantResultBox_Y + giantResultBoxHeight*0.36f, tellMeMoreButtonWidth, tellMeMoreButtonHeight ), TellMeMoreButton))
			{
				if (!drawTellMeMore)
					{
						drawTellMeMore = true;
						tellMeMoreTextToDisplay = GameData.lowImpactPolicy.tellMoreText;
					}
			}

		// The personal-decisions half repeats the policy layout about half a box lower. Its
		// headers sit at 52% and 56.1% of the box height, and its rows at 63%, 75% and 87%.
		customHeadingSkin.label.fontSize = Screen.height / 32;
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.015f, giantResultBox_Y + giantResultBoxHeight*0.52f, giantResultBoxWidth*0.1f, giantResultBoxHeight*0.1f), "DECIDED");
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.03f, giantResultBox_Y + giantResultBoxHeight*0.561f, giantResultBoxWidth*0.1f, giantResultBoxHeight*0.1f), "YES");
		
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.25f, giantResultBox_Y + giantResultBoxHeight*0.541f, giantResultBoxWidth*0.4f, giantResultBoxHeight*0.15f), "PERSONAL DECISIONS");
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.7f, giantResultBox_Y + giantResultBoxHeight*0.52f, giantResultBoxWidth*0.1f, giantResultBoxHeight*0.1f), "DECISION");
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.7f, giantResultBox_Y + giantResultBoxHeight*0.561f, giantResultBoxWidth*0.4f, giantResultBoxHeight*0.1f), "OUTCOME");
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.81f, giantResultBox_Y + giantResultBoxHeight*0.52f, giantResultBoxWidth*0.3f, giantResultBoxHeight*0.1f), "POLLUTION AND ANGER");
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.85f, giantResultBox_Y + giantResultBoxHeight*0.561f, giantResultBoxWidth*0.4f, giantResultBoxHeight*0.1f), "MULTIPLIER");


		// Each decision row's mark comes from its IsTrue flag.
		if (GameData.decisionGoodImpactIsTrue)
			{	GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.01f, giantResultBox_Y + giantResultBoxHeight*0.63f, checkMarksWidth, checkMarksHeight), TextureYes, ScaleMode.StretchToFill, true, 0);}
		else
			{GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.01f, giantResultBox_Y + giantResultBoxHeight*0.63f, checkMarksWidth, checkMarksHeight), TextureNo, ScaleMode.StretchToFill, true, 0);}
		
		if (GameData.decisionNoImpactIsTrue)
			{	GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.01f, giantResultBox_Y + giantResultBoxHeight*0.75f, checkMarksWidth, checkMarksHeight), TextureYes, ScaleMode.StretchToFill, true, 0);}
		else
			{GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.01f, giantResultBox_Y + giantResultBoxHeight*0.75f, checkMarksWidth, checkMarksHeight), TextureNo, ScaleMode.StretchToFill, true, 0);}
		
		if (GameData.decisionBadImpactIsTrue)
		   {GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.01f, giantResultBox_Y + giantResultBoxHeight*0.87f, checkMarksWidth, checkMarksHeight), TextureYes, ScaleMode.StretchToFill, true, 0);}
		else
		   {GUI.DrawTexture(new Rect(giantResultBox_X + giantResultBoxWidth*0.01f, giantResultBox_Y + giantResultBoxHeight*0.87f, checkMarksWidth, checkMarksHeight), TextureNo, ScaleMode.StretchToFill, true, 0);}
		
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.11f, giantResultBox_Y + giantResultBoxHeight*0.65f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), GameData.goodImpactDecision.decisionDescription);
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.11f, giantResultBox_Y + giantResultBoxHeight*0.76f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), GameData.noImpactDecision.decisionDescription);
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.11f, giantResultBox_Y + giantResultBoxHeight*0.87f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), GameData.badImpactDecision.decisionDescription);

		// The outcome column's colour must be set before each label because the label style is
		// shared. After the three labels it goes back to white so later text is unaffected.
		customHeadingSkin.label.normal.textColor = Color.green;
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.69f, giantResultBox_Y + giantResultBoxHeight*0.65f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), "GOOD IMPACT");
		customHeadingSkin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.69f, giantResultBox_Y + giantResultBoxHeight*0.76f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), "NO IMPACT");
		customHeadingSkin.label.normal.textColor = Color.red;
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.69f, giantResultBox_Y + giantResultBoxHeight*0.87f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), "BAD IMPACT");
		
		customHeadingSkin.label.normal.textColor = Color.white;
		customHeadingSkin.label.fontSize = Screen.height / 24;

		// The good decision's multiplier is stored above one, since GameData divides by it, so it
		// is shown as its inverse rounded to one decimal: 1.25 gives 0.8, times 10 is 8, shown as
		// "X0.8". A multiplier of zero divides to infinity.
		GoodImpactMultiplierInverse = 1 / (GameData.goodImpactDecision.impactMultiplierIndex);
		GoodImpactMultiplierInverse = Mathf.Round(GoodImpactMultiplierInverse*10);
		GoodImpactMultiplierInverse = GoodImpactMultiplierInverse / 10;

		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.87f, giantResultBox_Y + giantResultBoxHeight*0.65f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), "X" + GoodImpactMultiplierInverse.ToString());
		// The no-impact and bad-impact multipliers are printed as stored, with no inversion or
		// rounding.
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.87f, giantResultBox_Y + giantResultBoxHeight*0.76f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), "X" + GameData.noImpactDecision.impactMultiplierIndex.ToString());
		GUI.Label(new Rect(giantResultBox_X + giantResultBoxWidth*0.87f, giantResultBox_Y + giantResultBoxHeight*0.87f, giantResultBoxWidth*0.52f, giantResultBoxWidth*0.1f), "X" + GameData.badImpactDecision.impactMultiplierIndex.ToString());
		
		// Clearing GUI.skin returns to Unity's default skin before the overlay; the overlay sets
		// the heading skin again itself.
		GUI.skin = null;	//back to normal


		// The full-screen empty Box is drawn after the whole results table, covering it behind the
		// overlay panel. The text sits 5% in and 20% down, in a rectangle 80% × 70% of the panel,
		// in black at 1080 / 28 = 38 px.
		if (drawTellMeMore) //if this flag is true, show the tell me more window
		{
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty);
			GUI.skin = customHeadingSkin;
			customHeadingSkin.label.fontSize = Screen.height / 28;
			customHeadingSkin.label.normal.textColor = Color.black;
			GUI.DrawTexture(new Rect(tellMeMoreBox_X, tellMeMoreBox_Y, tellMeMoreBoxWidth, tellMeMoreBoxHeight), TellMeMoreBox, ScaleMode.StretchToFill, true, 0);

			//Text wrapping
			GUI.Label(new Rect ( tellMeMoreBox_X + tellMeMoreBoxWidth*0.05f, tellMeMoreBox_Y + tellMeMoreBoxHeight*0.2f, tellMeMoreBoxWidth*0.8f, tellMeMoreBoxHeight*0.7f), tellMeMoreTextToDisplay);

			// Clearing the flag removes the overlay on the next GUI call and makes the results
			// buttons respond again.
			if ( GUI.Button( new Rect( tellMeMoreBackButton_X , tellMeMoreBackButton_Y , tellMeMoreBackButtonWidth, tellMeMoreBackButtonHeight ), TellMeMoreBackButton))
				{
					drawTellMeMore = false;
				}
		}


		// Both skins' label colours are left white, so the shared styles end each call in the same
		// state.
		customHeadingSkin.label.normal.textColor = Color.white;
		customContentSkin.label.normal.textColor = Color.white;
		GUI.skin = null;	//back to normal
	}


}
