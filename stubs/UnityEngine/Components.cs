// Stand-in for Unity's built-in components. Colliders are spheres of the stand-in's own radius;
// the rest keep the values that the scripts give them (there is no sound, animation or rendering).
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
		/// <summary>The stand-in's own: every collider is a sphere of this radius.</summary>
		public float radius = 0.5f;
	}

	public class CharacterController : Collider
	{
		Vector3 last;
		bool measured;

		/// <summary>The object's movement over the last frame, per second.</summary>
		public Vector3 velocity { get; private set; }

		internal void Measure()
		{
			var now = transform.position;
			velocity = measured && Time.deltaTime > 0 ? (now - last) / Time.deltaTime : Vector3.zero;
			last = now;
			measured = true;
		}
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool isKinematic;
	}

	public class Animator : Behaviour
	{
		readonly System.Collections.Generic.Dictionary<string, bool> bools = new System.Collections.Generic.Dictionary<string, bool>();

		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying { get; private set; }
		/// <summary>The stand-in's own: the clip that PlayOneShot played last.</summary>
		public AudioClip oneShot;

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip clip) => oneShot = clip;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class ParticleEmitter : Component
	{
		public float minSize, maxSize, angularVelocity, rndAngularVelocity;
		public Vector3 worldVelocity, localVelocity, rndVelocity;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class Sprite : Object { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				foreach (var o in Host.Objects)
					if (o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			float half = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			float h = Screen.height / 2f;
			var local = new Vector3((position.x - Screen.width / 2f) / h * half, (position.y - h) / h * half, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class RawImage : Behaviour { }
}
