/*
 * Checks the end of a round: full rounds played by clicking, the verdict on EndSplashScreen,
 * FinishScreen's list of choices and its Tell Me More panels, and the reset done by play again.
 * Slots turns the drawn toggles into six rects ordered top to bottom, and PlayRound clicks through
 * every screen with them. For single screens the facts set GameData values before Boot, so the
 * screen reads them when it starts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The end of a round: EndSplashScreen, FinishScreen and playing again.
public class EndTests : Play
{
	// The Yes and No toggles of the three rows, top to bottom.
	static Rect[] Slots()
	{
		// Distinct drops repeated rects. OrderBy is stable, so two toggles on the same row keep
		// their drawn order. This puts Yes at the even slots and No at the odd ones.
		return Toggles().Select(t => t.rect).Distinct().OrderBy(r => r.y).ToArray();
	}

	// From StartScreen to EndSplashScreen as a player: mayor 1, Yes to every policy, No to every
	// decision, then the whole flight.
	static void PlayRound()
	{
		Press("playButton");
		// Slot 0 is the first mayor. The two Next presses then pass MayorSelection and Intro to
		// reach PublicPolicy.
		Press(Slots()[0]);
		Press("moveOnToNextScreenTexture");
		Press("moveOnToNextScreenTexture");
		// Slots is read again before each press, from the drawings as they are after the previous
		// click.
		foreach (int slot in new[] { 0, 2, 4 })
		{
			Press(Slots()[slot]);
		}
		Press("moveOnToNextScreenTexture");
		Rect[] slots = Slots();
		foreach (int slot in new[] { 1, 3, 5 })
		{
			Press(slots[slot]);
		}
		// Next leaves PersonalChoices for Instruction, and the second Next opens LoaderMap1.
		Press("moveOnToNextScreenTexture");
		Press("moveOnToNextScreenTexture");
		// Two seconds cover the loader, and 63 seconds let the flight's countdown run out.
		Do("wait 2", "wait 63");
	}

	[Fact]
	public void Round_EndsWithTheVerdict_FinishListsIt_AndPlayAgainStartsAnother()
	{
		NewRound();
		// Votes start at zero so the check below counts only this round.
		GameData.numberOfVotesCollected = 0;
		PlayRound();
		Assert.Equal("EndSplashScreen", Application.loadedLevelName);
		// Yes to every policy and No to every decision left PM below its starting 25.
		Assert.True(GameData.pmIndex < 25f);
		Assert.NotNull(Drawn("goodJob"));
		// Mayor 1 with a fall in PM counts as a match, as in the verdict theory.
		Assert.Contains(Engine.drawn, d => d.content.StartsWith("You chose to be Mayor Sonny Bigsky.") && d.content.Contains("matched your promises"));
		Assert.True(GameData.numberOfVotesCollected > 0);
		Assert.NotNull(Drawn(GameData.numberOfVotesCollected + " / 75"));
		float pm = GameData.pmIndex;
		Press("moveOnToNextScreenTexture");
		Assert.Equal("FinishScreen", Application.loadedLevelName);
		// Leaving EndSplashScreen stores the final PM as pmIndexPrev.
		Assert.Equal(pm, GameData.pmIndexPrev);
		// Three Yes textures for the policies come first, then three No textures for the
		// decisions.
		Assert.Equal(new[] { "TextureYes", "TextureYes", "TextureYes", "TextureNo", "TextureNo", "TextureNo" }, Engine.drawn.Where(d => d.content.StartsWith("Texture")).Select(d => d.content));

		Press("playAgainTexture");
		Assert.Equal("StartScreen", Application.loadedLevelName);
		// Play again puts PM back to 25 and clears the policy flags.
		Assert.Equal(25f, GameData.pmIndex);
		Assert.False(GameData.policyHighImpactIsTrue || GameData.policyLowImpactIsTrue || GameData.policyRandomImpactIsTrue);
		int votes = GameData.numberOfVotesCollected;
		PlayRound();
		Assert.Equal("EndSplashScreen", Application.loadedLevelName);
		// The second round adds to the total instead of replacing it.
		Assert.True(GameData.numberOfVotesCollected > votes);
	}

	[Theory]
	[InlineData(1, 10f, true, "Sonny Bigsky")]
	[InlineData(1, 25f, false, "Wendy Whichway")]
	[InlineData(1, 40f, false, "Guy Badstone")]
	[InlineData(2, 10f, false, "Sonny Bigsky")]
	[InlineData(2, 25f, true, "Wendy Whichway")]
	[InlineData(2, 40f, false, "Guy Badstone")]
	[InlineData(3, 10f, false, "Sonny Bigsky")]
	[InlineData(3, 25f, false, "Wendy Whichway")]
	[InlineData(3, 40f, true, "Guy Badstone")]
	public void Verdict_MatchesTheChangeInPollutionToTheMayorsPromise(int mayor, float pm, bool success, string fits)
	{
		// Against a previous PM of 25, a value of 10 is a fall, 25 no change and 40 a rise. Each
		// mayor succeeds on exactly one of these.
		GameData.MayorChoice = mayor;
		GameData.pmIndexPrev = 25f;
		GameData.pmIndex = pm;
		Boot("EndSplashScreen");
		Assert.NotNull(Drawn(success ? "goodJob" : "tryAgain"));
		Assert.Null(Drawn(success ? "tryAgain" : "goodJob"));
		string text = Engine.drawn.Single(d => d.content.StartsWith("You chose to be")).content;
		Assert.Equal(success, text.EndsWith("matched your promises."));
		// On failure the text names the mayor whose promise the change did fit.
		Assert.Equal(!success, text.EndsWith("promises of Mayor " + fits + "."));
	}

	[Fact]
	public void Finish_ShowsTheChoices_AndTellMeMoreOpensAndCloses()
	{
		NewRound();
		// Only two flags are set, so each group of three shows exactly one Yes texture.
		GameData.policyRandomImpactIsTrue = true;
		GameData.decisionBadImpactIsTrue = true;
		Boot("FinishScreen");
		Assert.Equal(new[] { "TextureNo", "TextureYes", "TextureNo", "TextureNo", "TextureNo", "TextureYes" }, Engine.drawn.Where(d => d.content.StartsWith("Texture")).Select(d => d.content));
		Assert.NotNull(Drawn(GameData.highImpactPolicy.policyDescription));
		// The public impact is drawn with a plus sign, and the multiplier with an X.
		Assert.NotNull(Drawn("+" + GameData.highImpactPolicy.impactOnPublic));
		Assert.NotNull(Drawn(GameData.badImpactDecision.decisionDescription));
		Assert.NotNull(Drawn("X" + GameData.badImpactDecision.impactMultiplierIndex));

		Drawing[] more = Engine.drawn.Where(d => d.content == "TellMeMoreButton").ToArray();
		// The second Tell Me More button opens the random policy's text in a box.
		Press(more[1].rect);
		Assert.Contains(Engine.drawn, d => d.kind == "box");
		Assert.NotNull(Drawn(GameData.randomImpactPolicy.tellMoreText));
		// While that box is open, pressing the first button does not bring up the high policy's
		// text.
		Press(more[0].rect);
		Assert.Null(Drawn(GameData.highImpactPolicy.tellMoreText));
		// Play again does not leave the screen while the box is open. Only the back button closes
		// it.
		Press("playAgainTexture");
		Assert.Equal("FinishScreen", Application.loadedLevelName);
		Press("TellMeMoreBackButton");
		Assert.Null(Drawn(GameData.randomImpactPolicy.tellMoreText));
		Assert.DoesNotContain(Engine.drawn, d => d.kind == "box");
	}

	// A fall in PM is a green down arrow without the sign; no change or a rise, a red up arrow.
	[Theory]
	[InlineData(-12f, "DownGreenArrow", "12%")]
	[InlineData(0f, "UpRedArrow", "0%")]
	[InlineData(8f, "UpRedArrow", "8%")]
	public void Finish_ArrowAndPercentageOfAPolicy(float impact, string arrow, string shown)
	{
		NewRound();
		GameData.highImpactPolicy.impactOnPM = impact;
		Boot("FinishScreen");
		// The high policy's row is the first to draw an arrow and a percentage.
		Drawing first = Engine.drawn.First(d => d.content.EndsWith("Arrow"));
		Assert.Equal(arrow, first.content);
		Assert.Equal(shown, Engine.drawn.First(d => d.content.EndsWith("%")).content);
	}

	[Fact]
	public void Finish_ShowsTheGoodMultiplierAsItsInverse()
	{
		NewRound();
		GameData.goodImpactDecision.impactMultiplierIndex = 1.5f;
		Boot("FinishScreen");
		// The inverse 1 / 1.5 = 0.666... is shown to one decimal, as 0.7.
		Assert.NotNull(Drawn("X0.7"));
	}
}
