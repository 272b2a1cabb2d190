/*
 * Holds game state in static fields, which keep their values across scene loads: the six policy
 * and decision objects, the pollution and public-anger indexes, the approval flags and the vote
 * counts. Start runs only in the StartScreen scene, where it adds the six components to its own
 * object and then fills them with random entries through ParseXML. UpdateIndexesBasedOnPolicies
 * adds the effects of the chosen policies to both indexes and clamps them.
 * UpdateIndexesBasesOnDecisions then divides or multiplies them by a decision's multiplier and
 * clamps them again. Other scripts read pmIndex and publicIndex in their own Start, so updates
 * must happen before the game scene loads.
 */
using UnityEngine;

public class GameData : MonoBehaviour
{
	public static PublicPolicyHighImpact highImpactPolicy;
	public static PublicPolicLowImpact lowImpactPolicy;
	public static PublicPolicyRandomImpact randomImpactPolicy;
	
	public static PersonalDecisionPositiveImpact goodImpactDecision;
	public static PersonalDecisionNegativeImpact badImpactDecision;
	public static PersonalDecisionNoImpact noImpactDecision;


	//particulate index on a scale of weighted sum of all particulates - 25 (base concentration) + any considerable impacts from past votes.
	public static float pmIndexPrev=25.0f;
	public static float pmIndex=25.0f;
	/// <summary>
	/// Upper bound for pmIndex, and also the scale that turns a policy's percentage impact into
	/// index points.
	/// </summary>
	public static float PM_INDEX_MAX=75.0f;
	/// <summary>
	/// Upper bound for publicIndex; GameGUI and WallOfOpinionManager divide by it to get a 0–1
	/// fraction.
	/// </summary>
	public static float PUBLIC_INDEX_MAX=10.0f;
	
	public static float publicIndexPrev;
	/// <summary>
	/// Starts at 0 and is never reset in this class, so its value carries from one game to the
	/// next.
	/// </summary>
	public static float publicIndex;
	
	//keep track of whether the vote policy was adoted using -99/+99 branching.
	public static bool decision1Approved=true;
	public static bool Policy1Approved=false;
	public static bool Policy2Approved=false;
	public static bool Policy3Approved=false;
	public static bool decision2Approved=false;
	public static bool decision3Approved=false;
	
	//This number will be used to track the votes collected. So it should be a matter of keeping track of the same through the game.
	//However this will be maintained at the PlayerController. And upon level transitioning this has to be recorded in the persistent data set.
	public static int numberOfVotesCollected;
	//Extra variable to record votes collected within any round. Doesn't make sense to display this on the FinalScreen though.
	public static int numberOfVotesCollectedThisRoundForFinalScreen;
	public static int MayorChoice;
	
	//Keep track of the conditions in the vote policy.
	public static bool MayorSelect1;
	
	public static bool policyHighImpactIsTrue;
	public static bool policyLowImpactIsTrue;
	public static bool policyRandomImpactIsTrue;
	
	public static bool decisionGoodImpactIsTrue;
	public static bool decisionBadImpactIsTrue;
	public static bool decisionNoImpactIsTrue;
	
	public static bool replayIsTrue;//was the choice made replay or exit on end splash screen.

	public static void GenerateGameData()
	{
		// Each field is passed by ref and is also assigned the return value, so the field ends up
		// holding whatever the parser returns.
		highImpactPolicy=ParseXML.GetRandomHighImpactPolicy(ref GameData.highImpactPolicy);
		lowImpactPolicy=ParseXML.GetRandomLowImpactPolicy(ref GameData.lowImpactPolicy);
		randomImpactPolicy=ParseXML.GetRandomImpactPolicy(ref GameData.randomImpactPolicy);

		goodImpactDecision=ParseXML.GetRandomGoodPersonalDecision(ref GameData.goodImpactDecision);
		badImpactDecision=ParseXML.GetRandomBadPersonalDecision(ref GameData.badImpactDecision);
		noImpactDecision=ParseXML.GetRandomNoImpactPersonalDecision(ref GameData.noImpactDecision);
	}
	
	void Start()
	{
		
		// In any other scene the static references keep the objects set up here earlier.
		if(Application.loadedLevelName=="StartScreen")
		{
			highImpactPolicy=gameObject.AddComponent<PublicPolicyHighImpact>();
			lowImpactPolicy=gameObject.AddComponent<PublicPolicLowImpact>();
			randomImpactPolicy=gameObject.AddComponent<PublicPolicyRandomImpact>();
			
			goodImpactDecision=gameObject.AddComponent<PersonalDecisionPositiveImpact>();
			badImpactDecision=gameObject.AddComponent<PersonalDecisionNegativeImpact>();	
			noImpactDecision=gameObject.AddComponent<PersonalDecisionNoImpact>();

			GenerateGameData();
		}
	}
	
	public static void UpdateIndexesBasedOnPolicies()
	{
			
		if(policyHighImpactIsTrue)
		{
			// impactOnPM is read as a percentage of the maximum: an impact of -10 moves pmIndex by
			// -7.5 when the maximum is 75.
			pmIndex+=(highImpactPolicy.impactOnPM/100.0f)*PM_INDEX_MAX;
			publicIndex+=highImpactPolicy.impactOnPublic;
		}
		if(policyLowImpactIsTrue)
		{
			pmIndex+=(lowImpactPolicy.impactOnPM/100.0f)*PM_INDEX_MAX;
			publicIndex+=lowImpactPolicy.impactOnPublic;
		}
		if(policyRandomImpactIsTrue)
		{
			pmIndex+=(randomImpactPolicy.impactOnPM/100.0f)*PM_INDEX_MAX;
			publicIndex+=randomImpactPolicy.impactOnPublic;
		}
		
		// Each chosen policy adds its impactOnPublic to the value carried in, as the screens show
		// it ("Public Anger +6"). Example: starting at 0, a single policy with impactOnPublic 6
		// leaves publicIndex at 6.
		
		// Clamps both indexes to the range 0 to their maximum after the additions.
		if(pmIndex>PM_INDEX_MAX) pmIndex=PM_INDEX_MAX;
		else if(pmIndex<0.0f) pmIndex=0.0f;
		
		
		if(publicIndex>PUBLIC_INDEX_MAX) publicIndex=PUBLIC_INDEX_MAX;
		else if(publicIndex<0.0f) publicIndex=0.0f;
		
		Debug.Log("PM2.5 index after police update: = "+pmIndex);
		Debug.Log("Public index after after policy update: = "+publicIndex);
	}
	
	public static void UpdateIndexesBasesOnDecisions()
	{
		if(decisionGoodImpactIsTrue)
		{
			// Dividing by the multiplier lowers both indexes; a multiplier of 2 halves them.
			pmIndex/=goodImpactDecision.impactMultiplierIndex;
			publicIndex/=goodImpactDecision.impactMultiplierIndex;
		}
		
		if(decisionBadImpactIsTrue)
		{
			// Multiplying by the multiplier raises both indexes; the clamp below caps them at
			// their maxima.
			pmIndex*=badImpactDecision.impactMultiplierIndex;
			publicIndex*=badImpactDecision.impactMultiplierIndex;

		}
		
		// A no-impact decision leaves both indexes unchanged.
		if(decisionNoImpactIsTrue)
		{
			
		}
		
		if(pmIndex>PM_INDEX_MAX) pmIndex=PM_INDEX_MAX;
		else if(pmIndex<0.0f) pmIndex=0.0f;
		
		
		if(publicIndex>PUBLIC_INDEX_MAX) publicIndex=PUBLIC_INDEX_MAX;
		else if(publicIndex<0.0f) publicIndex=0.0f;
		
		Debug.Log("PM2.5 index after decision update: = "+pmIndex);
		Debug.Log("Public index after after decision update: = "+publicIndex);
	}
	
	public static void ResetLastGameChoices()
	{
		// Clears only per-game choices and pmIndex; publicIndex and the running
		// numberOfVotesCollected are left as they are.
		GameData.numberOfVotesCollectedThisRoundForFinalScreen=0;
		//particulate index on a scale of weighted sum of all particulates - 25 (base concentration) + any considerable impacts from past votes.
		pmIndexPrev=25.0f;
		GameData.pmIndex=25.0f;
		
		GameData.policyHighImpactIsTrue=false;
		GameData.policyLowImpactIsTrue=false;
		GameData.policyRandomImpactIsTrue=false;
		
		GameData.decisionGoodImpactIsTrue=false;
		GameData.decisionBadImpactIsTrue=false;
		GameData.decisionNoImpactIsTrue=false;

		
	//keep track of whether the vote policy was adoted using -99/+99 branching.
		GameData.Policy1Approved=false;
		Policy2Approved=false;
		Policy3Approved=false;
		// Becomes false here even though its initializer sets it to true.
		decision1Approved=false;
		decision2Approved=false;
		decision3Approved=false;
	}
}
