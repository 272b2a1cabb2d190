/*
 * Drives the PublicPolicy and PersonalChoices screens through Answer, which boots a scene, can
 * force its private question order, reads the order the rows were drawn in, then clicks Yes on one
 * row and No on the others before pressing Next. The facts check the hint drawn under the Yes row,
 * the scene loaded next, the approval flags that were set and how GameData's indexes moved. Each
 * fact starts with NewRound, which boots StartScreen and clears earlier choices.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The policy and decision screens: rows in a random order, Yes/No per row, Next applies them.
public class ChoiceTests : Play
{
	/// <summary>
	/// The expected row letters for questionOrder 1, 2 and 3, read at index order - 1, in the
	/// letters of the "HLR" kinds string.
	/// </summary>
	static readonly string[] policyOrders = { "HLR", "RHL", "LRH" };
	/// <summary>
	/// The same as the policy orders, in the letters of the "GBN" kinds string.
	/// </summary>
	static readonly string[] decisionOrders = { "GBN", "NGB", "BNG" };

	// Boots the screen and answers Yes on one row and No on the others; gives the kinds shown in
	// the rows, as letters of `kinds`, and the hint drawn under the Yes row.
	static (string rows, Drawing hint) Answer(string scene, string[] descriptions, string kinds, int order, int yesRow)
	{
		Boot(scene);
		// With order 0 the screen keeps the order it chose itself. Otherwise the short wait lets
		// it draw again in the forced order before the rows are read.
		if (order > 0)
		{
			SetOrder(Script<MonoBehaviour>(), order);
			Do("wait 0.02");
		}
		// A drawing whose content is a description gives that description's index, which picks the
		// matching letter of kinds. Any other drawing gives -1 and is dropped. For example, low,
		// random and high drawn top to bottom give "LRH" with kinds "HLR".
		string rows = string.Concat(Engine.drawn.Select(d => System.Array.IndexOf(descriptions, d.content)).Where(i => i >= 0).Select(i => kinds[i]));
		List<Drawing> toggles = Toggles();
		// Next is not drawn until every row has an answer.
		Assert.Null(Drawn("moveOnToNextScreenTexture"));
		Drawing hint = null;
		for (int row = 0; row < 3; row++)
		{
			// Each row has a pair of toggles, Yes at 2 * row and No just after it. With yesRow 1
			// the presses go to toggles 1, 2 and 5.
			Press(toggles[2 * row + (row == yesRow ? 0 : 1)].rect);
			if (row == yesRow)
			{
				// The hint is read straight after the Yes press, as the last label drawn at that
				// moment.
				hint = Engine.drawn.Last(d => d.kind == "label");
			}
		}
		// The two rows answered No each show a white "No Effect".
		Assert.Equal(2, Engine.drawn.Count(d => d.content == "No Effect" && d.color.Equals(Color.white)));
		Press("moveOnToNextScreenTexture");
		return (rows, hint);
	}

	static string[] Policies()
	{
		return new[] { GameData.highImpactPolicy.policyDescription, GameData.lowImpactPolicy.policyDescription, GameData.randomImpactPolicy.policyDescription };
	}

	static string[] Decisions()
	{
		return new[] { GameData.goodImpactDecision.decisionDescription, GameData.badImpactDecision.decisionDescription, GameData.noImpactDecision.decisionDescription };
	}

	[Fact]
	public void PublicPolicies_YesShowsTheColouredEffect_AndNextUpdatesTheIndexes()
	{
		NewRound();
		var (rows, hint) = Answer("PublicPolicy", Policies(), "HLR", 0, 0);
		Assert.Contains(rows, policyOrders);
		// yesRow is 0, so the first row's letter names the approved policy.
		PublicPolicyData chosen = new PublicPolicyData[] { GameData.highImpactPolicy, GameData.lowImpactPolicy, GameData.randomImpactPolicy }["HLR".IndexOf(rows[0])];
		// An impact of zero counts as a fall, with the green hint.
		Assert.StartsWith(chosen.impactOnPM <= 0 ? "PM2.5 down" : "PM2.5 up", hint.content);
		Assert.Equal(chosen.impactOnPM <= 0 ? Color.green : Color.red, hint.color);
		Assert.Equal("PersonalChoices", Application.loadedLevelName);
		Assert.Equal(new[] { rows[0] == 'H', rows[0] == 'L', rows[0] == 'R' }, new[] { GameData.policyHighImpactIsTrue, GameData.policyLowImpactIsTrue, GameData.policyRandomImpactIsTrue });
		// PM starts at 25 and moves by impactOnPM percent of 75. For example, -20 gives 25 - 15 =
		// 10, and the result is clamped to 0..75.
		Assert.Equal(System.Math.Clamp(25f + chosen.impactOnPM * 0.75f, 0f, 75f), GameData.pmIndex, 3);
		// NewRound left publicIndex at 0, so it now equals the policy's impact.
		Assert.Equal(chosen.impactOnPublic, GameData.publicIndex, 3);
	}

	[Fact]
	public void PersonalDecisions_YesShowsTheColouredEffect_AndNextAppliesTheMultiplier()
	{
		NewRound();
		GameData.pmIndex = 30f;
		GameData.publicIndex = 3f;
		var (rows, hint) = Answer("PersonalChoices", Decisions(), "GBN", 0, 0);
		Assert.Contains(rows, decisionOrders);
		Assert.Equal("Instruction", Application.loadedLevelName);
		Assert.Equal(new[] { rows[0] == 'G', rows[0] == 'B', rows[0] == 'N' }, new[] { GameData.decisionGoodImpactIsTrue, GameData.decisionBadImpactIsTrue, GameData.decisionNoImpactIsTrue });
		// A good decision divides by its multiplier, a bad one multiplies, and no impact leaves
		// the indexes as they were. With a good multiplier of 1.5, PM goes from 30 to 20.
		float factor = rows[0] == 'G' ? 1f / GameData.goodImpactDecision.impactMultiplierIndex : rows[0] == 'B' ? GameData.badImpactDecision.impactMultiplierIndex : 1f;
		Assert.Equal(30f * factor, GameData.pmIndex, 3);
		Assert.Equal(3f * factor, GameData.publicIndex, 3);
		Assert.Equal(rows[0] == 'G' ? Color.green : rows[0] == 'B' ? Color.red : Color.white, hint.color);
	}

	/// <summary>
	/// Nine cases: each forced order from 1 to 3 paired with each row from 0 to 2.
	/// </summary>
	public static IEnumerable<object[]> OrdersAndRows()
	{
		for (int order = 1; order <= 3; order++)
		{
			for (int row = 0; row < 3; row++)
			{
				yield return new object[] { order, row };
			}
		}
	}

	// Each order's rows and the flags set by Next must name the same policy or decision.
	[Theory]
	[MemberData(nameof(OrdersAndRows))]
	public void QuestionOrders_TheRowAnsweredYesIsTheOneApproved(int order, int row)
	{
		NewRound();
		string rows = Answer("PublicPolicy", Policies(), "HLR", order, row).rows;
		// A forced order fixes the rows exactly. Order 2 gives "RHL".
		Assert.Equal(policyOrders[order - 1], rows);
		// With rows "RHL" and row 1 answered Yes, only policyHighImpactIsTrue may be set.
		Assert.Equal(new[] { rows[row] == 'H', rows[row] == 'L', rows[row] == 'R' }, new[] { GameData.policyHighImpactIsTrue, GameData.policyLowImpactIsTrue, GameData.policyRandomImpactIsTrue });

		// The same round goes on to the decision screen, after the policies were applied.
		rows = Answer("PersonalChoices", Decisions(), "GBN", order, row).rows;
		Assert.Equal(decisionOrders[order - 1], rows);
		Assert.Equal(new[] { rows[row] == 'G', rows[row] == 'B', rows[row] == 'N' }, new[] { GameData.decisionGoodImpactIsTrue, GameData.decisionBadImpactIsTrue, GameData.decisionNoImpactIsTrue });
	}
}
