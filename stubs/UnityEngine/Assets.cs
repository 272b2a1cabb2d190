// A plain stand-in for the Unity engine, not Unity itself: assets (blank placeholders named by the
// host) and the camera, audio and GUIText components that the scripts call.
using System;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Material : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class TextAsset : Object
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; }
	}

	public class Camera : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		// There is no sound here: the clip's name goes to standard output.
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
	}
}
