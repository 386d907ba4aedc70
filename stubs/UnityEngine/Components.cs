// Stand-in for Unity's engine, not the engine itself: sound, animation, drawing and text
// components that play, draw and show nothing, but keep what they were told for a host to read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class AudioSource : Component
	{
		public AudioClip lastClip;
		public float lastVolume;
		public bool isPlaying;

		public void PlayOneShot(AudioClip clip, float volumeScale = 1)
		{
			lastClip = clip;
			lastVolume = volumeScale;
			isPlaying = true;
		}

		public void Stop() => isPlaying = false;
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Component
	{
		/// <summary>The clip playing, or null once stopped.</summary>
		public string playing;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();

		public void Play(string animation) => playing = animation;
		public void Stop() => playing = null;

		internal override Component Copy()
		{
			var copy = (Animation)base.Copy();
			copy.states = new Dictionary<string, AnimationState>();
			return copy;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class GUIText : Component
	{
		public string text;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
