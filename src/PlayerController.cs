/*
 * Handles the player's vote score, pickup feedback and collision slowdown. Pickups call
 * InstatiateFireworkFeedBack and UpdateScore. UpdateScore adds votes to this round's count and to
 * GameData's totals, then shows the ShowParticulates label for one second through a coroutine. A
 * collision sets AmbientSpeed to 10% of the speed FogManager gave through SetInitialASpeed.
 * Leaving the collision starts Update adding customLerpRate every frame until the speed passes
 * that value again. If SetInitialASpeed has not been called, the initial speed is 0 and a
 * collision stops the player.
 */
using UnityEngine;
using System.Collections;

public class PlayerController : MonoBehaviour
{
	// For Particulates
	public GameObject Fireworks;//required for particulates feedback
	public AudioClip OnCollectVoteAudio;
	public Camera mainCam;
	
	//for other branching clauses in this class.
	//publicly disclosed so that the end splash screen can access this variable.
	public int numberOfVotesCollectedThisRound;
	
	//ParticulateGUI
	public int particulateScoreForHouse=10;
	public int particulateScoreForBuilding=100;
	public GUIText ShowParticulates;
	
	public int customLerpRate=40;
	
	//Ref to the FlightScript.
	private FlightScript refToFlightScript;

	//since I need children gameObjects, I need these refs.
	private GameObject refToChildTrailLeft;
	private GameObject refToChildTrailRight;

	//variables for voteLoss feedback
	private int counter=0;
	private bool blinkYes=false;
	private bool ShowPlusOne=false;
	//messages still on screen; the label hides when the last one ends.
	private int messagesShowing=0;

	//needs to be lerped back to initial aSpeed. 
	private bool LerpingAmbientSpeed=false;
	private float InitialAspeed;
	private float minSpeed;
	
	// Use this for initialization
	void Start () 
	{
		//set the reference.
		refToFlightScript=gameObject.GetComponent<FlightScript>();
		refToChildTrailLeft=GameObject.Find("TrailLeft");
		refToChildTrailRight=GameObject.Find("TrailRight");
		
		
		// Plays the firework effect 10 units behind the player at spawn.
		Instantiate(Fireworks,transform.position+10.0f*-transform.forward,Quaternion.identity);
	}
	
		
	public void SetInitialASpeed(float AS)
	{
		InitialAspeed=AS;
	}
	
	public int GetNumberOfVotesCollectedThisRound()
	{
		return this.numberOfVotesCollectedThisRound;
	}
	
	
	public void UpdateScore(int particulateSourceID)
	{
		switch(particulateSourceID)
		{
		case 1://House

			// Stops Update writing a building's "+1" over the house score.
			ShowPlusOne=false;
			numberOfVotesCollectedThisRound+=particulateScoreForHouse;
			GameData.numberOfVotesCollected+=particulateScoreForHouse;
				// Copies the round count into GameData so the end screen can read it after this
				// scene is unloaded.
				GameData.numberOfVotesCollectedThisRoundForFinalScreen=numberOfVotesCollectedThisRound;
			StartCoroutine(ShowMessage(particulateScoreForHouse, 1.0f));
			break;
		case 2://City
				
			// Each building pickup overwrites the Inspector value with 1, so a building always
			// gives one vote, matching the "+1" text.
			particulateScoreForBuilding=1;
			numberOfVotesCollectedThisRound+=particulateScoreForBuilding;
			GameData.numberOfVotesCollected+=particulateScoreForBuilding;
			GameData.numberOfVotesCollectedThisRoundForFinalScreen=numberOfVotesCollectedThisRound;
			blinkYes=false;
			ShowPlusOne=true;
				
			StartCoroutine(ShowMessage(particulateScoreForBuilding, 1.0f));
			break;
		default:
			// An unknown ID leaves every count unchanged.
			GameData.numberOfVotesCollected=GameData.numberOfVotesCollected;
			break;
		}
	}
	
	void Update()
	{
		if(ShowPlusOne)
		{
			if(blinkYes)
			{
				// Counts frames in a 20-frame cycle: "+1" shows for frames 0–9 and is blank for
				// frames 10–19, and the count then wraps to 0.
				counter++;
				if(counter<10)
				{
					ShowParticulates.text="+1";
				}
				else
				{
					ShowParticulates.text=string.Empty;
				}
				if(counter==20)
				{
					counter=0;
				}
			}
			else
			{
				// Without blinking, the label shows "+1" steadily until ShowMessage hides it.
				ShowParticulates.text="+1";
			}
		}
		
		if(LerpingAmbientSpeed)
		{

			// The increase is per frame and ignores Time.deltaTime. Example: with an initial speed
			// of 500 the slowed speed is 50, so at a rate of 40 it takes 12 frames to pass 500 and
			// ends at 530.
			refToFlightScript.AmbientSpeed+=customLerpRate;
			if(refToFlightScript.AmbientSpeed>InitialAspeed)
			{
				// The overshoot is kept; the speed is not set back to InitialAspeed.
				LerpingAmbientSpeed=false;
				
			}
		}
	}
	
	IEnumerator ShowMessage(int ParticulateCount,float delay)
	{
		messagesShowing++;
		ShowParticulates.text="+"+ParticulateCount;
		ShowParticulates.enabled=true;
		yield return new  WaitForSeconds(delay);
		// A later pickup's message keeps the label for its own full delay.
		if(--messagesShowing>0) yield break;
		ShowParticulates.enabled=false;
		counter=0;
		blinkYes=false;
		// Clearing ShowPlusOne stops Update rewriting the label once it is hidden.
		ShowPlusOne=false;
	}
	
	IEnumerator ShowVoteLossOnCollision(float delay)
	{
		ShowParticulates.enabled=true;
		yield return new WaitForSeconds(delay);
		ShowParticulates.enabled=false;
		counter=0;
		blinkYes=false;
	}
	
	void OnCollisionEnter(Collision col)
	{
			// Recomputed on every collision from the stored initial speed, so repeated hits do not
			// push the speed lower.
			minSpeed=InitialAspeed*0.10f;

			refToFlightScript.AmbientSpeed=minSpeed;
		
		
	}
	
	void OnCollisionExit(Collision col)
	{
		LerpingAmbientSpeed=true;
		// Turns the trail objects on again; they were found by name in Start and must exist in the
		// scene.
		refToChildTrailLeft.SetActive(true);
		refToChildTrailRight.SetActive(true);
	}
		
	public void InstatiateFireworkFeedBack()
	{
	   	// mainCam needs an AudioSource, or this line throws.
	   	mainCam.audio.PlayOneShot(OnCollectVoteAudio);
		Instantiate(Fireworks,transform.position+10.0f*transform.forward,Quaternion.identity);
	}
}
