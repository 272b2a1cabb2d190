using System.Linq;
using Xunit;

// The rules the screens rest on: GameData's index updates and the mayor toggles.
public class RuleTests : Play
{
	[Theory]
	[InlineData(-20f, 6f, 25f, 3f, 10f, 9f)]    // PM moves by a percentage of 75; anger adds to the value carried in
	[InlineData(20f, 6f, 70f, 30f, 75f, 10f)]   // both clamp at their maxima
	[InlineData(-20f, 0f, 5f, 0f, 0f, 0f)]      // PM clamps at 0
	public void Policies_MoveTheIndexesAndClamp(float pmImpact, float publicImpact, float pm, float anger, float pmAfter, float angerAfter)
	{
		GameData.ResetLastGameChoices();
		GameData.highImpactPolicy = new PublicPolicyHighImpact { impactOnPM = pmImpact, impactOnPublic = publicImpact };
		GameData.policyHighImpactIsTrue = true;
		GameData.pmIndex = pm;
		GameData.publicIndex = anger;
		GameData.UpdateIndexesBasedOnPolicies();
		Assert.Equal(pmAfter, GameData.pmIndex, 3);
		Assert.Equal(angerAfter, GameData.publicIndex, 3);
	}

	[Theory]
	[InlineData('G', 2f, 30f, 4f, 15f, 2f)]     // a good decision divides
	[InlineData('B', 1.5f, 60f, 8f, 75f, 10f)]  // a bad one multiplies, then both clamp
	[InlineData('N', 1f, 30f, 4f, 30f, 4f)]     // no impact leaves them
	public void Decisions_MultiplyTheIndexesAndClamp(char kind, float multiplier, float pm, float anger, float pmAfter, float angerAfter)
	{
		GameData.ResetLastGameChoices();
		GameData.goodImpactDecision = new PersonalDecisionPositiveImpact { impactMultiplierIndex = multiplier };
		GameData.badImpactDecision = new PersonalDecisionNegativeImpact { impactMultiplierIndex = multiplier };
		GameData.decisionGoodImpactIsTrue = kind == 'G';
		GameData.decisionBadImpactIsTrue = kind == 'B';
		GameData.decisionNoImpactIsTrue = kind == 'N';
		GameData.pmIndex = pm;
		GameData.publicIndex = anger;
		GameData.UpdateIndexesBasesOnDecisions();
		Assert.Equal(pmAfter, GameData.pmIndex, 3);
		Assert.Equal(angerAfter, GameData.publicIndex, 3);
	}

	[Theory]
	[InlineData(true, new[] { 1, 2, 0, 2, 1 })]
	[InlineData(false, new[] { 2, 0, 1, 0 })]   // after a reset none is on at first
	public void MayorToggles_OnlyTheLastClickedStaysOn(bool firstOn, int[] picks)
	{
		GameData.decision1Approved = firstOn;
		GameData.decision2Approved = false;
		GameData.decision3Approved = false;
		Boot("MayorSelection");
		var rects = Toggles().Select(t => t.rect).ToArray();
		foreach (int pick in picks)
		{
			Press(rects[pick]);
			Assert.Equal(Enumerable.Range(0, 3).Select(i => i == pick), Toggles().Select(t => t.on));
		}
		Press("moveOnToNextScreenTexture");
		Assert.Equal(picks.Last() + 1, GameData.MayorChoice);
	}
}
