/*
 * Boots LoaderMap1 or Map1 after setting pmIndex and publicIndex, then drives time and input with
 * typed commands and moves objects directly to reach given spots. The facts cover fog and speed
 * bands, the anger walls, flight controls, vote pickups and scoring, the wall slowdown and its
 * recovery, the HUD markers and countdown, the timer text and the scenery. Private fields and
 * engine messages are reached through reflection with Private and Send.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The loading screen and the flight level, Map1.
public class FlightTests : Play
{
	static GameObject Player()
	{
		return GameObject.Find("Player");
	}

	/// <summary>
	/// NewRound runs first, so every flight starts from a fresh round with only PM and anger set
	/// here.
	/// </summary>
	static void Fly(string scene = "Map1", float pm = 25f, float anger = 0f)
	{
		NewRound();
		GameData.pmIndex = pm;
		GameData.publicIndex = anger;
		Boot(scene);
	}

	static void Place(GameObject thing, float z, float x = 0f)
	{
		// The height is kept, so only z and x move.
		thing.transform.position = new Vector3(x, thing.transform.position.y, z);
	}

	[Fact]
	public void Loader_CyclesTheDotsUntilMap1ReplacesIt()
	{
		Fly("LoaderMap1");
		// The dots change every 0.6 seconds and wrap from three back to one. About 2 seconds in,
		// Map1 replaces the loader.
		Assert.NotNull(Drawn(".."));
		Do("wait 0.6");
		Assert.NotNull(Drawn("..."));
		Do("wait 0.6");
		Assert.NotNull(Drawn("."));
		Do("wait 0.6");
		Assert.NotNull(Drawn(".."));
		Assert.Equal("LoaderMap1", Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal("Map1", Application.loadedLevelName);
	}

	// FogManager's bands, at and just past their edges.
	[Theory]
	[InlineData(7.5f, 0.00001f, 1f, 600)]
	[InlineData(7.6f, 0.002f, 0.9f, 600)]
	[InlineData(45f, 0.015f, 0.5f, 600)]
	[InlineData(45.1f, 0.02f, 0.4f, 300)]
	[InlineData(75f, 0.04f, 0.1f, 300)]
	public void Fog_ThickensAndSlowsThePlayerWithPollution(float pm, float density, float share, int force)
	{
		Fly(pm: pm);
		FlightScript flight = Player().GetComponent<FlightScript>();
		Assert.True(RenderSettings.fog);
		Assert.Equal(density, RenderSettings.fogDensity);
		Assert.Equal(1000f * share, flight.AmbientSpeed, 2);
		Assert.Equal(force, flight.rbUpDownForce);
		// PlayerController keeps the starting AmbientSpeed as InitialAspeed.
		Assert.Equal(flight.AmbientSpeed, (float)Private(Player().GetComponent<PlayerController>(), "InitialAspeed"));
	}

	[Theory]
	[InlineData(0f, false)]
	[InlineData(10f, true)]
	public void WallsOfAnger_AreShownWithTheChanceOfPublicAnger(float anger, bool shown)
	{
		Fly(anger: anger);
		GameObject[] walls = GameObject.FindGameObjectsWithTag("WallOfOpinion");
		Assert.Equal(3, walls.Length);
		// All three walls must have both renderer and collider on, or both off.
		Assert.All(walls, w => Assert.Equal(shown, w.renderer.enabled && w.collider.enabled));
	}

	[Fact]
	public void Player_FliesOnByItself_TurnsWithPitch_AndClimbsBelowMaxHeight()
	{
		Fly();
		Do("wait 1");
		// One second of flying with no input carries the player 40 to 50 forward.
		Assert.InRange(Player().transform.position.z, 40f, 50f);
		Do("hold W 1");
		Assert.InRange(Player().transform.position.y, 60f, 64f);
		Do("hold DownArrow 0.5");
		Assert.InRange(Player().transform.position.y, 54f, 58f);
		Player().transform.position = new Vector3(0f, 175f, 200f);
		Do("hold UpArrow 0.5");
		// At a height of 175, climbing adds nothing.
		Assert.Equal(175f, Player().transform.position.y, 3);
		Do("axis Pitch 1", "wait 0.5");
		Assert.True(Player().transform.position.x > 5f);
	}

	[Fact]
	public void Votes_PickupsScoreOnceWithFireworksSoundAndTheHud()
	{
		// The console is redirected to catch the "sound:" lines, and restored in finally so later
		// tests write to the real console.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Fly();
			PlayerController player = Player().GetComponent<PlayerController>();
			Do("wait 1.5");
			Assert.Equal(10, player.numberOfVotesCollectedThisRound);
			// The house that was flown through is gone, leaving one.
			Assert.Single(GameObject.FindGameObjectsWithTag("HouseVotes"));
			Assert.Contains("sound: OnCollectVoteAudio", output.ToString());
			GameObject sparks = Engine.Live().Last(g => g.name == "Fireworks(Clone)");
			Assert.True(sparks.transform.position.z > 60f);
			Do("wait 1.1");
			// A destroyed Unity object compares as false, so the fireworks are removed within 1.1
			// seconds.
			Assert.False(sparks);
			Assert.Equal(20, player.numberOfVotesCollectedThisRound);

			Do("wait 1.3");
			// The city pickup adds 1, the amount shown in the "+1" label.
			Assert.Equal(21, player.numberOfVotesCollectedThisRound);
			Assert.Equal(21, GameData.numberOfVotesCollectedThisRoundForFinalScreen);
			Assert.NotNull(Drawn("21"));
			Assert.True(player.ShowParticulates.enabled);
			Assert.Equal("+1", player.ShowParticulates.text);
			Place(Player(), Player().transform.position.z, 100f);
			Do("wait 1.1");
			Assert.False(player.ShowParticulates.enabled);
		}
		finally
		{
			Console.SetOut(console);
		}
	}

	// Each pickup counts once, by its kind; an unknown kind adds nothing.
	[Fact]
	public void Score_ByPickupKind_OncePerPickup()
	{
		Fly();
		PlayerController player = Player().GetComponent<PlayerController>();
		Collider body = Player().collider;
		GameObject house = GameObject.FindGameObjectWithTag("HouseVotes");
		GameObject city = GameObject.FindGameObjectWithTag("CityVotes");
		Send(house.GetComponent<ParticulateController>(), "OnTriggerEnter", body);
		// Entering the same house twice still scores only once.
		Send(house.GetComponent<ParticulateController>(), "OnTriggerEnter", body);
		Assert.Equal(10, player.numberOfVotesCollectedThisRound);
		Send(city.GetComponent<ParticulateController>(), "OnTriggerEnter", body);
		Assert.Equal(11, player.numberOfVotesCollectedThisRound);
		// Kind 3 is not a known pickup kind, so it adds nothing.
		player.UpdateScore(3);
		Assert.Equal(11, player.numberOfVotesCollectedThisRound);
		// One short wait is enough for both pickups to be destroyed.
		Do("wait 0.02");
		Assert.False(house);
		Assert.False(city);
	}

	[Fact]
	public void Walls_HittingOneSlowsThePlayerToATenth_LeavingBringsTheSpeedBack()
	{
		Fly(anger: 10f);
		FlightScript flight = Player().GetComponent<FlightScript>();
		// At z 390 the player flies into a wall. 70 is a tenth of the starting speed of 700 at PM
		// 25.
		Place(Player(), 390f);
		Do("wait 0.16");
		Assert.Equal(70f, flight.AmbientSpeed, 3);
		Do("wait 0.6");
		Assert.True(flight.AmbientSpeed > 700f);
		Assert.True(Player().transform.position.z > 404f);
	}

	// Repeated hits keep a tenth of the initial speed; recovery adds 40 a frame and keeps the overshoot.
	[Fact]
	public void Slowdown_RecoversByFramesAndKeepsTheOvershoot()
	{
		Fly();
		PlayerController player = Player().GetComponent<PlayerController>();
		FlightScript flight = Player().GetComponent<FlightScript>();
		player.SetInitialASpeed(500f);
		// A second hit still leaves a tenth of 500, not a tenth of 50.
		Send(player, "OnCollisionEnter", new Collision());
		Send(player, "OnCollisionEnter", new Collision());
		Assert.Equal(50f, flight.AmbientSpeed, 3);
		Send(player, "OnCollisionExit", new Collision());
		Do("wait 0.22");
		// After the exit, 11 frames of +40 take 50 to 490.
		Assert.Equal(490f, flight.AmbientSpeed, 3);
		Do("wait 0.5");
		// One more step takes 490 to 530 and the recovery stops there, keeping the 30 over the
		// initial 500.
		Assert.Equal(530f, flight.AmbientSpeed, 3);
	}

	[Fact]
	public void Hud_CountsDownAndPlacesTheMarkers_AndZeroEndsTheRound()
	{
		Fly(pm: 30f, anger: 5f);
		float meter = Drawn("inGameMeterTexture").rect.width;
		// A PM of 30 out of 75 puts the marker 0.4 of the meter's width past x 512. An anger of 5
		// puts its marker at half.
		Assert.Equal(512f + 0.4f * meter, Drawn("pmIndicatorTriangleTexture").rect.x, 2);
		Assert.Equal(512f + 0.5f * meter, Drawn("angerIndicatorTriangleTexture").rect.x, 2);
		Do("wait 1");
		Assert.NotNull(Drawn("1:00"));
		Do("wait 1");
		Assert.NotNull(Drawn("0:59"));
		// The round ends just after the countdown reaches zero, not before.
		Do("wait 59.9");
		Assert.Equal("Map1", Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal("EndSplashScreen", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(75, "1:15")]
	[InlineData(65, "1:05")]
	[InlineData(120, "2:00")]
	[InlineData(9, "0:09")]
	public void Timer_ShowsMinutesAndSeconds(int time, string text)
	{
		Fly();
		Script<Timer>().time = time;
		Do("wait 1");
		// Seconds are padded to two digits, so 65 is shown as "1:05".
		Assert.Equal(text, Script<Timer>().timer);
	}

	[Fact]
	public void Scenery_CarTurnsAtItsLimits_PickupsSpin_SignShowsWhileInside()
	{
		Fly();
		GameObject car = GameObject.Find("Car");
		// Past its limit, the car turns and moves back about 1.1 in a second.
		Place(car, 1680.5f, 40f);
		Do("wait 1");
		Assert.InRange(car.transform.position.z, 1679.4f, 1679.6f);
		Place(car, 1181.5f, 40f);
		Do("wait 1");
		Assert.InRange(car.transform.position.z, 1182.4f, 1182.6f);

		// 10 degrees a second for the 101 frames run so far
		Assert.Equal(Math.Sin(20.2 * Math.PI / 180), GameObject.FindGameObjectWithTag("CityVotes").transform.forward.x, 2);

		Place(Player(), 285f);
		Do("wait 0.2");
		// At z 285 the player is inside the sign's area, and its text is drawn in a box. One
		// second later the box is gone.
		Assert.Equal("box", Drawn(GameObject.Find("Sign").GetComponent<DisplayText>().text).kind);
		Do("wait 1");
		Assert.DoesNotContain(Engine.drawn, d => d.kind == "box");
	}
}
