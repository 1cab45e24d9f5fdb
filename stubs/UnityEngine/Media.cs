// Stand-in for the Unity engine (not Unity's code): audio, animation, textures and renderers. Nothing
// is heard or drawn; each keeps what it would play or show.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		bool playing;

		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }

		// A passing object that plays the clip and goes once it is over.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			var go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.Play();
			Destroy(go, clip.length);
		}
	}

	public class Animation : Behaviour
	{
		string playing;

		public bool isPlaying { get { return playing != null; } }
		public bool IsPlaying(string name) { return playing == name; }
		public bool Play() { return Play("default"); }

		// Says which animation starts, as nothing is drawn.
		public bool Play(string animation)
		{
			if (playing != animation)
				Debug.Log("[Animation] " + name + " plays " + animation);
			playing = animation;
			return true;
		}
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}
}
