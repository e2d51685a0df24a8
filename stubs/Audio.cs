// Stand-in for the Unity engine's audio: the listener's volume, clips and sources. A source prints
// the clip it plays.
namespace UnityEngine
{
	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool loop, isPlaying;

		public void Play ()
		{
			isPlaying = true;
			System.Console.WriteLine ("play " + clip.name);
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}
}
