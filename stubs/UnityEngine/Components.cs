// Stand-in for the Unity engine's built-in components and assets, not the engine: they hold the
// values the scripts set and read. No rendering, no physics solver, no audio.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
	}

	public class Collider : Behaviour { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct WheelHit
	{
		public Vector3 point, normal;
	}

	/// <summary>No physics: the wheel is taken to stand on level ground at its own position.</summary>
	public class WheelCollider : Collider
	{
		public bool GetGroundHit (out WheelHit hit)
		{
			hit = new WheelHit { point = transform.position, normal = Vector3.up };
			return true;
		}
	}

	public class ConfigurableJoint : Component
	{
		public Rigidbody connectedBody;
	}

	public class AnimationClip : Object { }

	public class Animation : Behaviour
	{
		public AnimationClip clip;

		public bool Play () => clip;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) => bools [name] = value;

		public bool GetBool (string name) => bools.TryGetValue (name, out bool v) && v;
	}

	public class Material : Object { }

	public class Renderer : Behaviour
	{
		public Material material;
	}

	public class SpriteRenderer : Renderer { }

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer { }

	public class TrailRenderer : Renderer { }

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play () => isPlaying = true;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play () => isPlaying = clip;
	}

	public class Sprite : Object { }

	public class Canvas : Behaviour
	{
		public int sortingOrder;
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class CreateAssetMenuAttribute : Attribute { }
}
