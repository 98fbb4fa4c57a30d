// Stand-in for the Unity engine: sound sources and clips. Nothing is heard; the clips played once are
// recorded for the host, and a playing looping source can be asked what it plays.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		public float volume = 1;
		public float panLevel = 1;
		public float pan;
		public bool isPlaying;

		public void Play() { isPlaying = true; }

		public void PlayOneShot(AudioClip once)
		{
			if (once != null) Engine.played.Add(once.name);
		}
	}
}
