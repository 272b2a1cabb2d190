/*
 * Turns its object into a vote pickup. At Start the tag picks a score ID: 1 for HouseVotes and 2
 * for CityVotes. The first time the Player enters its trigger, it plays feedback and adds the
 * score through PlayerController. Update then destroys the object on the next frame.
 */
using UnityEngine;

public class ParticulateController : MonoBehaviour
{
	//id variable.
	public int myParticulateSourceID;
	//to add scores and others
	private GameObject playerAir;
	//need this to call the UpdateScore method in the player controller script.
	private PlayerController playerControllerScript;
	
	//to check if the player has been visited once,so that we can't add to the score when the agent rubs against the particulates for a second, 
	//because of the raised particulates and can't leave the collider for some miniscule time.
	private bool iHaveNotBeenVisitedYet=true;
	   
	
	void Awake()
	{
		playerAir=GameObject.FindWithTag("Player");
	}
	// Use this for initialization
	void Start () 
	{
		// Any other tag keeps the ID set in the Inspector, and PlayerController.UpdateScore adds
		// nothing for IDs other than 1 and 2.
		playerControllerScript=playerAir.GetComponent<PlayerController>();
		//assign particulate scores
		if(gameObject.tag=="HouseVotes")
		{
			myParticulateSourceID=1;
		}
		else if(gameObject.tag=="CityVotes")
		{
			myParticulateSourceID=2;
		}
	}

	
	void OnTriggerEnter(Collider hit)
	{
		// The flag stops a second count when the trigger fires again before Destroy takes effect.
		if(iHaveNotBeenVisitedYet && hit.gameObject.tag=="Player")
		{
			// little visual and audio feedback
			playerControllerScript.InstatiateFireworkFeedBack();	
			playerControllerScript.UpdateScore(myParticulateSourceID);
			iHaveNotBeenVisitedYet=false;
		}
	}
	//not so elegant but focus on gameplay 
	void Update()
	{
		if(iHaveNotBeenVisitedYet==false)
		{
			// Destroy is delayed to Update so the scoring code above runs to the end first.
			Destroy(gameObject);
		}
	}
			
}
