// A stand-in for the Unity engine: what the scripts draw, play and animate. Nothing is drawn and
// no sound is made; each member keeps the state it is given so the host can show it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		public bool enabled = true;

		// Each copy gets its own material; textures stay shared.
		internal override void Copied(Dictionary<Object, Object> map)
		{
			material = new Material { color = material.color, mainTexture = material.mainTexture, name = material.name };
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class AudioSource : Component
	{
		public float volume = 1;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class ParticleSystem : Component
	{
		public float emissionRate;
	}

	public class AnimationState
	{
		public float time;
	}

	public class Animation : Component
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public AnimationState this[string clip]
		{
			get
			{
				if (!states.TryGetValue(clip, out var s)) states[clip] = s = new AnimationState();
				return s;
			}
		}

		public bool Play(string clip)
		{
			playing = clip;
			return true;
		}

		public void Stop() => playing = null;
		public bool IsPlaying(string clip) => playing == clip;

		internal override void Copied(Dictionary<Object, Object> map)
		{
			states = new Dictionary<string, AnimationState>();
		}
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static Color fogColor;
	}

	// A perspective camera on a fixed screen of 800 by 600 with a 60 degree field of view.
	public class Camera : Behaviour
	{
		public const int width = 800, height = 600;
		static readonly float focal = (float)(height / 2 / System.Math.Tan(System.Math.PI / 6));

		public Color backgroundColor;

		public static Camera main
		{
			get
			{
				foreach (var c in Host.All<Camera>())
					if (c.gameObject.tag == "MainCamera") return c;
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 point)
		{
			var d = new Vector3((point.x - width / 2f) / focal, (point.y - height / 2f) / focal, 1);
			return new Ray(transform.position, transform.rotation * d);
		}

		// z is the depth in front of the camera; a point behind it has z at or below 0.
		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			var p = Quaternion.Inverse(transform.rotation) * (point - transform.position);
			if (p.z <= 0) return new Vector3(-1, -1, p.z);
			return new Vector3(width / 2f + p.x / p.z * focal, height / 2f + p.y / p.z * focal, p.z);
		}
	}
}
