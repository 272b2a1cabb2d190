/*
 * Shows a loading screen while Map1 loads in the background: Start begins the asynchronous load,
 * and OnGUI draws two full-screen images and cycles a run of dots.
 */
using UnityEngine;
using System.Collections;

public class LoadingScene : MonoBehaviour 
{
	public Texture loadingBGTexture;
	
	public Texture loadingDisplay;
	
	public GUISkin customHeadingSkin;
	
	private AsyncOperation async;
	private	string dotLabel = string.Empty;
	
	private float dot_Height;
	private float dot_Width;
	private float dotdot_X;
	private float dotdot_Y;
	private float dotdotWidth;
	private float dotdotHeight;
	private int counter;
	private Color32 dotColor;

	
	private void Awake()
	{
		dotLabel = "..";
		dotColor = new Color (0.0745f, 0.271f, 0.2862f, 1f);	// = dark teal
		counter = 0; 
		
		dot_Height = Screen.height*0.6f;
		dot_Width =  dot_Height*1.2246f;
		dotdot_X = Screen.width*0.784f;
		dotdot_Y = Screen.height*0.57f;
				
		// Size and colour go into the shared skin once, so OnGUI only assigns the skin.
		customHeadingSkin.label.fontSize = Screen.height/10;
		customHeadingSkin.label.normal.textColor = dotColor;
}
	
	//----------------------------------

	IEnumerator Start() 
	{
		async = Application.LoadLevelAsync("Map1");		
		yield return async;	

	}
	
	//---------------------------------
	
	void OnGUI() 
	{
		//Get skin for re-sizable fonts
		GUI.skin = customHeadingSkin;

		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingBGTexture);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingDisplay);
		
		// The counter rises on every OnGUI call, which can be several per frame, so the dots step
		// from ".." to "..." to "." and back after 30, 60 and 90 calls, and the counter then
		// resets.
		counter++;
		
		if (counter == 30)
		{
			dotLabel = "...";
		}
		else if (counter == 60)
		{
			dotLabel = ".";
		}
		else if (counter == 90)
		{
			dotLabel = "..";
			counter = 0;
		}
		
		//Puts dot on screen
		GUI.Label(new Rect(dotdot_X, dotdot_Y, dot_Width,dot_Height), dotLabel);	
	}
}
