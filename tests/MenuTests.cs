/*
 * Checks the menu scenes: StartScreen's buttons and fun fact, and its picks of two sets of three
 * entries from the XML data, read under both dot and comma decimal cultures. Further facts cover
 * the navigation buttons, the reset done by returning from About, mayor selection and its intro,
 * the instructions, and GUITesting's day and night toggles. Each pick is checked against the
 * descriptions of its kind read by Entries.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void StartScreen_DrawsTheMenuAndOneFunFact_AndPicksTheSixChoicesFromTheData()
	{
		Boot("StartScreen");
		Assert.All(new[] { "playButton", "aboutButton", "quitButton" }, b => Assert.Equal("button", Drawn(b).kind));
		Assert.Single(Engine.drawn, d => d.content.StartsWith("FunFact"));
		Assert.Contains(GameData.highImpactPolicy.policyDescription, Entries("PublicPolicies.xml", "highImpact"));
		Assert.Contains(GameData.lowImpactPolicy.policyDescription, Entries("PublicPolicies.xml", "lowImpact"));
		Assert.Contains(GameData.randomImpactPolicy.policyDescription, Entries("PublicPolicies.xml", "randomImpact"));
		Assert.Contains(GameData.goodImpactDecision.decisionDescription, Entries("PersonalDecisions.xml", "goodImpact"));
		Assert.Contains(GameData.badImpactDecision.decisionDescription, Entries("PersonalDecisions.xml", "badImpact"));
		Assert.Contains(GameData.noImpactDecision.decisionDescription, Entries("PersonalDecisions.xml", "noImpact"));
		// Both multipliers are above 1, because a good decision divides by its multiplier and a
		// bad one multiplies.
		Assert.True(GameData.goodImpactDecision.impactMultiplierIndex > 1f && GameData.badImpactDecision.impactMultiplierIndex > 1f);

		// On a device that writes decimals with a comma, the data's dot decimals read the same.
		CultureInfo device = CultureInfo.CurrentCulture;
		// A copy of the invariant culture with the two separators swapped, so a parse that
		// followed the current culture would read the data's dot decimals differently.
		CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		comma.NumberFormat.NumberDecimalSeparator = ",";
		comma.NumberFormat.NumberGroupSeparator = ".";
		CultureInfo.CurrentCulture = comma;
		try
		{
			Boot("StartScreen");
			// After booting under that culture, the multiplier must still be one of the two values
			// expected here.
			Assert.Contains(GameData.badImpactDecision.impactMultiplierIndex, new[] { 1.5f, 1.2f });
		}
		finally
		{
			// The device culture is restored even if the check fails, so later tests run
			// unchanged.
			CultureInfo.CurrentCulture = device;
		}
	}

	[Fact]
	public void StartScreen_PlayOpensMayorSelection_AboutReturnResets_QuitEnds()
	{
		Boot("StartScreen");
		Press("playButton");
		Assert.Equal("MayorSelection", Application.loadedLevelName);

		Boot("StartScreen");
		Press("aboutButton");
		Assert.Equal("AboutScene", Application.loadedLevelName);
		// These values are changed while on About, and returning to start must reset them.
		GameData.pmIndex = 40f;
		GameData.policyHighImpactIsTrue = true;
		Press("returnToStartTexture");
		Assert.Equal("StartScreen", Application.loadedLevelName);
		Assert.Equal(25f, GameData.pmIndex);
		Assert.False(GameData.policyHighImpactIsTrue);

		Press("quitButton");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MayorSelection_NextStoresTheChoiceAndIntroShowsThatMayor()
	{
		NewRound();
		// The first toggle starts on, and pressing the third leaves only the third on.
		GameData.decision1Approved = true;
		Boot("MayorSelection");
		Press(Toggles()[2].rect);
		Assert.Equal(new[] { false, false, true }, Toggles().Select(t => t.on));
		Press("moveOnToNextScreenTexture");
		// MayorChoice counts from 1, so the third toggle gives 3.
		Assert.Equal(3, GameData.MayorChoice);
		Assert.Equal("Intro", Application.loadedLevelName);
		Assert.NotNull(Drawn("BadMayorTexture"));

		Press("moveOnToNextScreenTexture");
		Assert.Equal("PublicPolicy", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("MayorSelection")]
	[InlineData("Intro")]
	[InlineData("Instruction")]
	public void ReturnGoesBackToTheStartScreen(string scene)
	{
		Boot(scene);
		Press("returnToStartTexture");
		Assert.Equal("StartScreen", Application.loadedLevelName);
	}

	[Fact]
	public void Instruction_DrawsItsPanels_AndNextOpensTheLoader()
	{
		Boot("Instruction");
		Assert.All(new[] { "adressingMayorTexture", "controlsTexture", "collectThemVotesTexture", "avoidTheseTexture" }, t => Assert.NotNull(Drawn(t)));
		Assert.NotNull(Drawn("AVOID POLLUTION AND ANGRY CITIZENS"));
		Press("moveOnToNextScreenTexture");
		Assert.Equal("LoaderMap1", Application.loadedLevelName);
	}

	[Fact]
	public void GUITesting_DayAndNightStayOpposite()
	{
		Boot("GUITesting");
		// Day starts on. Pressing either toggle turns it on and the other off, and the label
		// follows Day.
		Assert.Equal(new[] { true, false }, Toggles().Select(t => t.on));
		Press(Toggles()[1].rect);
		Assert.Equal(new[] { false, true }, Toggles().Select(t => t.on));
		Assert.NotNull(Drawn("Day is: False"));
		Press(Toggles()[0].rect);
		Assert.Equal(new[] { true, false }, Toggles().Select(t => t.on));
		Assert.NotNull(Drawn("Day is: True"));
	}
}
