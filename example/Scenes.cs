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
		Engine.Register("Map1", () => new GameObject("Main Camera"));
		Engine.Register("EndSplashScreen", () => Camera<EndSplash>());
		Engine.Register("FinishScreen", () => Camera<FinishGUI>());
		Engine.Register("GUITesting", () => Camera<GUITesting>());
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
