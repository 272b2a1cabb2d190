/*
 * Shows the end-of-round result. Awake lays out every element from the screen size. Start judges
 * whether the mayor choice matched how GameData.pmIndex moved since pmIndexPrev, and builds the
 * result texts. OnGUI draws them on each GUI pass. The continue button stores the current indexes
 * as the previous ones and then loads FinishScreen.
 */
using UnityEngine;

public class EndSplash : MonoBehaviour {

	public Texture backgroundTexture;
	public Texture adressingMayorTexture;
	public Texture goodJob;
	public Texture tryAgain;
	public Texture decision1Texture;
	public Texture totalVotesTexture;
	public Texture moveOnToNextScreenTexture;
	public Texture moveOnToNextScreenTextureOnPress;
	public Texture introScreenHeading;
	public GUISkin customHeadingSkin;
	public GUISkin customContentSkin;
	private float addrressMayorBoxTopLeft_X;
	private float addressMayorBoxTopLeft_Y;
	private float addressMayorBox_Height;
	private float addressMayorBox_Width;
	private float decision_boxes_Height;
	private float decision_boxes_Width;
	private float decision_boxes_TopLeft_X;
	private float decision1TopLeft_Y;
	private float controls_collect_avoid_Boxes_Height;
	private float controls_collect_avoid_Boxes_Width;
	private float moveOnToNextScreen_Height;
	private float moveOnToNextScreen_Width;
	private float moveOnToNextScreen_X;
	private float moveOnToNextScreen_Y;
	private float heading_X;
	private float heading_Y;
	private float headingHeight;
	private float headingWidth;
	private float headingTotal_X;
	private float headingTotal_Y;
	private float headingTotalHeight;
	private float headingTotalWidth;
	private float numberOfVotesTotal_X;
	private float numberOfVotesTotal_Y;
	private float PublicChange;
	private float PMChange;
	private string Mayor;
	private bool Success;
	private string Win;
	private string Lose;
	private string votesTotal;
	
	void Awake ()
	{
		addrressMayorBoxTopLeft_X = Screen.width*0.24f;
		addressMayorBoxTopLeft_Y = Screen.height*0.28f;
		addressMayorBox_Height = Screen.height*0.7f;
		addressMayorBox_Width = addressMayorBox_Height*1.49f;
		
		heading_X = Screen.width*0.25f;
		heading_Y = Screen.height*0.085f;
		// The heading is 0.165 of screen height and six times that wide, so at height 1000 it is
		// 165 by 990.
		headingHeight = Screen.height*0.11f*1.5f;
		headingWidth = 4f*headingHeight * 1.5f;
		
		moveOnToNextScreen_Height = Screen.height*0.1f;
		moveOnToNextScreen_Width = moveOnToNextScreen_Height/0.246f;
		moveOnToNextScreen_X = Screen.width*0.52f;
		moveOnToNextScreen_Y = Screen.height*0.85f;
		
		decision_boxes_Height = Screen.height*0.5f;
		// Dividing by 0.5 makes the box twice as wide as it is tall: 1000 by 500 at screen height
		// 1000.
		decision_boxes_Width = decision_boxes_Height/0.5f;

		headingTotal_X = Screen.width*0.37f;
		headingTotal_Y = Screen.height*0.65f;
		headingTotalHeight = Screen.height*0.06f;
		headingTotalWidth = 6.03f*headingTotalHeight;
		// The vote count starts 16% of the label image's width past that image's left edge. At
		// height 1000 the image is 60 by 361.8, so the count begins about 419.7 pixels right of
		// it.
		numberOfVotesTotal_X = headingTotal_X + headingTotalWidth*1.16f;
		numberOfVotesTotal_Y = Screen.height*0.65f;

		decision_boxes_TopLeft_X = Screen.width*0.25f;	
		decision1TopLeft_Y = Screen.height*0.30f;
	}
	void Start(){
		Success = false;
		PMChange = GameData.pmIndex - GameData.pmIndexPrev;
		PublicChange = GameData.publicIndex - GameData.publicIndexPrev;
		// The sign of the change picks the matching choice: a rise needs choice 3, no change needs
		// 2 and a fall needs 1. Any other pairing leaves Success false.
		if(PMChange > 0){
			if(GameData.MayorChoice == 3){
				Success = true;
			}
		}
		else if (PMChange == 0){
			if(GameData.MayorChoice == 2){
				Success = true;
			}
		}
		else if(!Success){		
			if(GameData.MayorChoice == 1){
				Success = true;	
			}
		}
		Debug.Log("Success = " + Success);
		Debug.Log("PMChange = " + PMChange);
		// A choice outside 1 to 3 leaves Mayor null, which concatenates as empty text.
		switch(GameData.MayorChoice)
		{
		case 1: Mayor = "Mayor Sonny Bigsky";
			break;
		case 2: Mayor = "Mayor Wendy Whichway";
			break;
		case 3: Mayor = "Mayor Guy Badstone";
			break;
		}
		
		Win = "You chose to be " + Mayor + ". \n\n The people of Utah believe that your policies matched your promises.";
		// The losing text names the mayor whose choice the sign of the change would have matched,
		// mirroring the Success rule above.
		if(PMChange < 0){
			Lose = "You chose to be " + Mayor + " . \n\n The people of Utah believe that your policies match more of the promises of Mayor Sonny Bigsky.";
		}
		else if(PMChange == 0){
			Lose = "You chose to be " + Mayor + " . \n\n The people of Utah believe that your policies match more of the promises of Mayor Wendy Whichway.";
		}
		else{
			Lose = "You chose to be " + Mayor + " . \n\n The people of Utah believe that your policies match more of the promises of Mayor Guy Badstone.";
		}
		// The count is shown out of a fixed 75.
		votesTotal = GameData.numberOfVotesCollected + " / " + 75;
	}
	void OnGUI () 
	{
		GUI.skin = customHeadingSkin;
		// These settings change the shared skin object itself, so every user of customHeadingSkin
		// sees them. The font size follows screen height, giving 45 at 1080.
		customHeadingSkin.label.normal.textColor = Color.white;
		customHeadingSkin.label.fontStyle = FontStyle.Normal;
		customHeadingSkin.label.fontSize = Screen.height/24;
		
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), backgroundTexture, ScaleMode.StretchToFill, true);		
		
		GUI.DrawTexture(new Rect(decision_boxes_TopLeft_X, decision1TopLeft_Y, decision_boxes_Width,decision_boxes_Height), decision1Texture, ScaleMode.StretchToFill, true);
		if(Success){
			GUI.DrawTexture(new Rect(heading_X,heading_Y, headingWidth,headingHeight), goodJob, ScaleMode.StretchToFill, true);
			// The label is inset 10 pixels from the box's top-left corner, while its right and
			// bottom edges stay on the box's edges.
			GUI.Label(new Rect(decision_boxes_TopLeft_X + 10,decision1TopLeft_Y + 10, decision_boxes_Width-10, decision_boxes_Height-10), Win);
		}
		else{
			GUI.DrawTexture(new Rect(heading_X,heading_Y, headingWidth,headingHeight), tryAgain, ScaleMode.StretchToFill, true);
			GUI.Label(new Rect(decision_boxes_TopLeft_X + 10,decision1TopLeft_Y + 10, decision_boxes_Width-10, decision_boxes_Height-10), Lose);
		}
		GUI.DrawTexture(new Rect(headingTotal_X,headingTotal_Y, headingTotalWidth,headingTotalHeight), totalVotesTexture, ScaleMode.StretchToFill, true);
		GUI.Label(new Rect(numberOfVotesTotal_X,numberOfVotesTotal_Y, headingTotalWidth,headingTotalHeight*1.2f), votesTotal );
		
		if(GUI.Button(new Rect(moveOnToNextScreen_X,moveOnToNextScreen_Y, moveOnToNextScreen_Width, moveOnToNextScreen_Height), moveOnToNextScreenTexture)){
			moveOnToNextScreenTexture = moveOnToNextScreenTextureOnPress;
			// Copying the indexes here makes them the baseline for the next round's comparison in
			// Start.
			GameData.pmIndexPrev = GameData.pmIndex;
			GameData.publicIndexPrev = GameData.publicIndex;
			Application.LoadLevel("FinishScreen");
		}
		
		GUI.skin = null;
	}
}
