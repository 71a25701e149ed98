// Stand-in for the UnityEngine engine (a plain replacement, no renderer, no window): the audio,
// particle, mesh, animation, collider and UI components that the game's scripts use. Each keeps
// the state the scripts set, so that it can be read back.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public AudioClip lastPlayed { get; private set; }

		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip clip)
		{
			lastPlayed = clip;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class SkinnedMeshRenderer : Component
	{
		readonly SortedDictionary<int, float> weights = new SortedDictionary<int, float>();

		public IDictionary<int, float> blendShapeWeights { get { return weights; } }

		public void SetBlendShapeWeight(int index, float value)
		{
			weights[index] = value;
		}

		public float GetBlendShapeWeight(int index)
		{
			float value;
			return weights.TryGetValue(index, out value) ? value : 0;
		}
	}

	public class Animation : Behaviour
	{
		public string lastPlayed { get; private set; }

		public bool Play(string animation)
		{
			lastPlayed = animation;
			return true;
		}
	}

	public class Collider2D : Behaviour { }

	/// <summary>A box of Engine.ColliderSize centred on the object's world position.</summary>
	public class BoxCollider2D : Collider2D { }
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public float alpha { get; private set; } = 1;

		/// <summary>The alpha is applied at once.</summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			this.alpha = alpha;
		}
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Text : Behaviour
	{
		public string text = "";
	}
}
