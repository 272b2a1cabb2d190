/*
 * Draws the in-game HUD with immediate-mode GUI: a timer panel, a meter with two triangle markers,
 * and a votes panel with its count. Positions come from fractions of the screen size captured in
 * the field initializers. Start derives each texture's width from its height using a fixed aspect
 * ratio. Start also places the markers once, from GameData's pmIndex and publicIndex, so they stay
 * still for the whole scene. OnGUI redraws everything every frame, reading the countdown text from
 * the Timer on the same object and the vote count from PlayerController.
 */
using UnityEngine;

public class GameGUI : MonoBehaviour 
{
	//for Visual Cues(textures and such sugar coating)
	public Texture timerTexture;
	public Texture inGameMeterTexture;
	public Texture collectedVotesTexture;//contains text- votes collected so far. although we'll draw the votes collected so far as an overlay over the image.

	//for the triangular indicators
	public Texture pmIndicatorTriangleTexture;
	public Texture angerIndicatorTriangleTexture;

	//texture rects.
	private float timerTexture_Width;
	/// <summary>
	/// Screen size is read when the component is created, so a later change in resolution does not
	/// move the HUD.
	/// </summary>
	private float timerTexture_X=Screen.width*0.05f;
	private float timerTexture_Y=Screen.height*0.03f;
	private float timerTexture_Height=Screen.height*0.15f;
	
	private float meterTexture_Width;
	private float meterTexture_X=Screen.width*0.5f;
	private float meterTexture_Y=Screen.height*0.03f;
	private float meterTexture_Height=Screen.height*0.2f;
	
	//the "centerLine" i.e, the length from the top of the meter texture to the middle of the meter texture 
	private float meterCenterLine_Y;
	
	private float pmIndicatoTriangle_X;
	private float angerIndicatorTriangle_X;
	//the indicators are squares/rectangles so there's no need for separate x and y.
	private float Indicators_Width;
	private float Indicators_Height;
	
	private float collectedVotesTexture_Width;
	private float collectedVotesTexture_X=Screen.width*0.2f;
	private float collectedVotesTexture_Y=Screen.height*0.9f;
	private float collectedVotesTexture_Height=Screen.height*0.085f;
	
	//to access time seconds from timeScript script to display the game time.
	private Timer refToTimerScriptOnMainCamera;
	
	private PlayerController refToPlayerControllerScript;
	
	public GUISkin gameGUISkin;
	
	// Use this for initialization
	void Start () 
	{
		//First, calculate all the new parameters for the textures based on the resolution.
		
		//PM-Timer texture parameters.
		timerTexture_Width=timerTexture_Height/0.36f;
		
		//ingame meter texture paramaters
		meterTexture_Width=meterTexture_Height/0.283f;
		
		//Collected Votes texture parameters
		collectedVotesTexture_Width=collectedVotesTexture_Height*9.95f;
		refToPlayerControllerScript=GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>();
		

		//the indicators are squares/rectangles so there's no need for separate x and y.
		Indicators_Height=Screen.height*0.03f;
		// At 1080 pixels the markers are 32.4 high and about 42 wide.
		Indicators_Width=Indicators_Height*1.3f;
		
		//the "centerLine" i.e, the length from the top of the meter texture to the middle of the meter texture 
		meterCenterLine_Y=meterTexture_Y+(meterTexture_Height*0.51f);
		

		// The exact comparison works because GameData clamps the index to exactly this value; at
		// the maximum the marker is moved 1.2 marker widths to the left so it does not hang past
		// the meter's right edge.
		if(GameData.pmIndex==GameData.PM_INDEX_MAX)
		{
			pmIndicatoTriangle_X=meterTexture_X+(GameData.pmIndex/GameData.PM_INDEX_MAX)*meterTexture_Width-(Indicators_Width*1.2f); 
		}
		else
		{
			// Marker x is a linear position along the meter: with a 1920-pixel-wide screen,
			// pmIndex 25 of 75 and a 763-pixel meter, x = 960 + 254 ≈ 1214.
			pmIndicatoTriangle_X=meterTexture_X+(GameData.pmIndex/GameData.PM_INDEX_MAX)*meterTexture_Width;
		}
		
		
		//subtract the indicator's width to avoid polluting the right side of the meter by the angry indicator.
		if(GameData.publicIndex==GameData.PUBLIC_INDEX_MAX)
		{
			angerIndicatorTriangle_X=meterTexture_X+(GameData.publicIndex/GameData.PUBLIC_INDEX_MAX)*meterTexture_Width-(Indicators_Width*1.2f); 
		}
		else
		{
			angerIndicatorTriangle_X=meterTexture_X+(GameData.publicIndex/GameData.PUBLIC_INDEX_MAX)*meterTexture_Width;
		}
		
		//setData to track the timer data from the Timer Component attached to MainCamera on GameLevel
		refToTimerScriptOnMainCamera=gameObject.GetComponent<Timer>();
		
		
		//runtime check
		if(!timerTexture || !inGameMeterTexture || !collectedVotesTexture || !pmIndicatorTriangleTexture || !angerIndicatorTriangleTexture)
		{
			// Only logs the problem; everything above is already set, and OnGUI still runs and
			// draws.
			Debug.LogError("One of the Textures is missing!");
			return;
		}
	}
	
	void OnGUI()
	{
		GUI.skin=gameGUISkin;
		GUI.DrawTexture(new Rect(timerTexture_X,timerTexture_Y,timerTexture_Width,timerTexture_Height),timerTexture,ScaleMode.StretchToFill,true);
		GUI.DrawTexture(new Rect(meterTexture_X,meterTexture_Y,meterTexture_Width,meterTexture_Height),inGameMeterTexture,ScaleMode.StretchToFill,true);
		GUI.DrawTexture(new Rect(collectedVotesTexture_X,collectedVotesTexture_Y,collectedVotesTexture_Width,collectedVotesTexture_Height),collectedVotesTexture,ScaleMode.StretchToFill,true);
		
		
		//PM2.5 Indicator
		GUI.DrawTexture(new Rect(pmIndicatoTriangle_X,meterCenterLine_Y-Indicators_Height,Indicators_Width,Indicators_Height),pmIndicatorTriangleTexture,ScaleMode.StretchToFill,true);
		
		
		//Public Opinion Indicator
		GUI.DrawTexture(new Rect(angerIndicatorTriangle_X,meterCenterLine_Y,Indicators_Width,Indicators_Height),angerIndicatorTriangleTexture,ScaleMode.StretchToFill,true);
		
		// These settings change the shared skin's label style, so the font size is set again
		// before each label.
		gameGUISkin.label.fontSize=Screen.height/10;
		gameGUISkin.label.fontStyle=FontStyle.Normal;
		gameGUISkin.label.normal.textColor=Color.white;
		// Shows Timer.timer, which the countdown rewrites once per second.
		GUI.Label(new Rect(timerTexture_X+(timerTexture_Width*0.35f),timerTexture_Y+(timerTexture_Height*0.1f),timerTexture_Width,timerTexture_Height),refToTimerScriptOnMainCamera.timer);
		gameGUISkin.label.fontSize=Screen.height/8;
		// Placed 1.1 panel widths to the right, so the number appears beside the votes image
		// rather than on it.
		GUI.Label(new Rect(collectedVotesTexture_X+(collectedVotesTexture_Width*1.1f),collectedVotesTexture_Y-(collectedVotesTexture_Height*0.5f),collectedVotesTexture_Width,collectedVotesTexture_Height*2.0f),refToPlayerControllerScript.GetNumberOfVotesCollectedThisRound().ToString());
		
		gameGUISkin.label.fontSize=Screen.height/5;
		gameGUISkin.label.fontStyle=FontStyle.Italic;
		// Clearing the skin keeps it from applying to GUI drawn by other scripts.
		GUI.skin=null;
	}
}
