// The host example's scenes: what each scene holds in the Unity project (objects, scripts and
// Inspector values). Every Texture, Material and AudioClip field gets a blank placeholder named
// after its field, and every GUISkin a label style and one custom style.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Engine.Register("StartScreen", () =>
		{
			GameObject menu = Camera<StartScreenGUI>();
			menu.AddComponent<GameData>();
			ParseXML parser = menu.AddComponent<ParseXML>();
			parser.publicPolicyTextFile = Text("PublicPolicies.xml");
			parser.personalDecisionsTextFile = Text("PersonalDecisions.xml");
		});
		Engine.Register("AboutScene", () => Camera<AboutScreenGUI>());
		Engine.Register("MayorSelection", () => Camera<MayorSelectionScreen>());
		Engine.Register("Intro", () => Camera<IntroGUI>());
		Engine.Register("PublicPolicy", () => Camera<PublicPolicyGUI>());
		Engine.Register("PersonalChoices", () => Camera<PersonalChoiceGUI>());
		Engine.Register("Instruction", () => Camera<InstructionGUI>());
		Engine.Register("LoaderMap1", () => Camera<LoadingScene>());
		Engine.Register("Map1", Map1);
		Engine.Register("EndSplashScreen", () => Camera<EndSplash>());
		Engine.Register("FinishScreen", () => Camera<FinishGUI>());
		Engine.Register("GUITesting", () => Camera<GUITesting>());
	}

	// The flight level: the Player flies along +z past vote pickups, a sign, walls of anger that
	// start hidden, and a car driving beside the path.
	static void Map1()
	{
		GameObject fireworks = new GameObject("Fireworks");
		fireworks.AddComponent<DestroyAfterSomeTime>();
		Engine.Prefab(fireworks);

		GameObject camera = Thing("Main Camera", new Vector3(0f, 55f, -10f));
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		camera.AddComponent<Timer>().time = 60;
		Fill(camera.AddComponent<GameGUI>());

		GameObject label = Thing("ShowParticulates", new Vector3());
		label.AddComponent<GUIText>().enabled = false;

		GameObject player = Thing("Player", new Vector3(0f, 50f, 0f), new Vector3(4f, 2f, 4f), false, true);
		player.tag = "Player";
		player.AddComponent<Rigidbody>();
		player.AddComponent<FlightScript>();
		PlayerController controller = Fill(player.AddComponent<PlayerController>());
		controller.Fireworks = fireworks;
		controller.mainCam = camera.GetComponent<Camera>();
		controller.ShowParticulates = label.GetComponent<GUIText>();
		Thing("TrailLeft", new Vector3(-3f, 50f, 0f));
		Thing("TrailRight", new Vector3(3f, 50f, 0f));

		Fill(Thing("FogManager", new Vector3()).AddComponent<FogManager>()).FlightSpeed = 1000f;
		Thing("WallOfOpinionManager", new Vector3()).AddComponent<WallOfOpinionManager>();
		foreach (float z in new[] { 400f, 800f, 1200f })
		{
			GameObject wall = Thing("WallOfOpinion", new Vector3(0f, 50f, z), new Vector3(200f, 300f, 4f), false, true);
			wall.tag = "WallOfOpinion";
			wall.renderer.enabled = false;
			wall.collider.enabled = false;
		}
		string[] votes = { "HouseVotes", "HouseVotes", "CityVotes", "CityVotes" };
		for (int i = 0; i < votes.Length; i++)
		{
			GameObject pickup = Thing(votes[i], new Vector3(0f, 50f, 60f * (i + 1)), new Vector3(10f, 10f, 10f), true, true);
			pickup.tag = votes[i];
			pickup.AddComponent<ParticulateController>();
			pickup.AddComponent<VoteRotation>();
		}
		// The car faces -z, so CarMove's local -z drive takes it up the world z axis first.
		GameObject car = Thing("Car", new Vector3(40f, 0f, 1400f), null, false, true);
		Quaternion facing = Quaternion.identity;
		facing.eulerAngles = new Vector3(0f, 180f, 0f);
		car.transform.rotation = facing;
		car.AddComponent<CarMove>();
		Thing("Sign", new Vector3(0f, 50f, 300f), new Vector3(20f, 20f, 20f), true, true).AddComponent<DisplayText>().text = "Walls of anger ahead! Fly through the votes and around the smog.";
	}

	// An object at a place, with a box collider of the given size and a renderer when asked.
	static GameObject Thing(string name, Vector3 position, Vector3? box = null, bool trigger = false, bool shown = false)
	{
		GameObject thing = new GameObject(name);
		thing.transform.position = position;
		if (box.HasValue)
		{
			Collider collider = thing.AddComponent<Collider>();
			collider.size = box.Value;
			collider.isTrigger = trigger;
		}
		if (shown)
		{
			thing.AddComponent<Renderer>();
		}
		return thing;
	}

	// A menu scene: a camera holding the screen's script.
	static GameObject Camera<T>() where T : MonoBehaviour, new()
	{
		GameObject camera = new GameObject("Main Camera");
		Fill(camera.AddComponent<T>());
		return camera;
	}

	static TextAsset Text(string file)
	{
		return new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, file)));
	}

	static T Fill<T>(T component) where T : Component
	{
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.GetValue(component) != null)
			{
				continue;
			}
			if (field.FieldType == typeof(GUISkin))
			{
				field.SetValue(component, new GUISkin { name = field.Name, customStyles = new[] { new GUIStyle() } });
			}
			else if (field.FieldType == typeof(GUIStyle))
			{
				field.SetValue(component, new GUIStyle());
			}
			else if (field.FieldType == typeof(Texture) || field.FieldType == typeof(Material) || field.FieldType == typeof(AudioClip))
			{
				UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				placeholder.name = field.Name;
				field.SetValue(component, placeholder);
			}
		}
		return component;
	}
}
