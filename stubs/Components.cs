// Stand-in for the Unity engine (namespace UnityEngine): built-in components, assets and plain
// physics, with only the members that the game's scripts call. It plays no sound, animates and
// renders nothing, and simulates no physics: it keeps the state that the scripts read.
using System;
using System.Linq;
using StandIn;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class Font : Object { }
	public class Mesh : Object { }
	public class Shader : Object
	{
		public static Shader Find(string name) => new Shader { name = name };
	}

	public class Material : Object
	{
		public Shader shader;
	}

	public class AudioClip : Object
	{
		public readonly float length;
		/// <summary>A clip of this many seconds; the stand-in's way to make one.</summary>
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool playOnAwake = true;
		bool playing;
		float startedAt;

		/// <summary>Playing from Play until the clip's length has passed, while enabled.</summary>
		public bool isPlaying => enabled && playing && clip != null && Host.realtime - startedAt < clip.length;
		public void Play() { playing = true; startedAt = Host.realtime; }
		public void Pause() => playing = false;
		public void PlayOneShot(AudioClip clip) => Host.OneShots.Add((this, clip));
		internal override void Enabled() { if (playOnAwake && clip != null) Play(); }
	}

	public class Animation : Behaviour
	{
		string current;
		public bool Play(string animation) { current = animation; return true; }
		public void CrossFade(string animation) => current = animation;
		public void CrossFade(string animation, float fadeLength) => current = animation;
		public bool IsPlaying(string name) => current == name;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>A plain perspective projection: (0,0) bottom left to (1,1) top right, z the depth.</summary>
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			var local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float halfHeight = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2) * local.z;
			float halfWidth = halfHeight * Screen.width / Screen.height;
			return new Vector3(0.5f + local.x / (2 * halfWidth), 0.5f + local.y / (2 * halfHeight), local.z);
		}
	}

	public class MeshFilter : Component
	{
		/// <summary>The mesh asset that the scene gives.</summary>
		public Mesh sharedMesh;
		Mesh instance;
		/// <summary>Reading it makes this filter's own copy of sharedMesh, as Unity does.</summary>
		public Mesh mesh
		{
			get => instance ??= sharedMesh == null ? null : new Mesh { name = sharedMesh.name + " (Instance)" };
			set => sharedMesh = instance = value;
		}
	}

	public class Collider : Component { }

	[Flags]
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	public class CharacterController : Collider
	{
		/// <summary>Moves the object; a floor at y = 0 stops a fall and reports Below.</summary>
		public CollisionFlags Move(Vector3 motion)
		{
			var from = transform.position;
			var to = from + motion;
			if (from.y >= 0 && to.y <= 0 && motion.y <= 0)
			{
				to.y = 0;
				transform.position = to;
				return CollisionFlags.Below;
			}
			transform.position = to;
			return CollisionFlags.None;
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public readonly Collider collider;
		public readonly ContactPoint[] contacts;
		internal Collision(Collider other, Vector3 point) { collider = other; contacts = new[] { new ContactPoint { point = point } }; }
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
	}

	public class ControllerColliderHit
	{
		public readonly Collider collider;
		internal ControllerColliderHit(Collider other) { collider = other; }
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
	}

	public static class Physics
	{
		public static void IgnoreCollision(Collider collider1, Collider collider2) => Host.ignored.Add((collider1, collider2));

		/// <summary>
		/// Sweeps the capsule from point1 to point2 along direction for maxDistance and reports
		/// whether a scene collider's position falls inside it. Colliders it starts in don't count.
		/// </summary>
		public static bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance)
		{
			direction = direction.normalized;
			foreach (var c in Host.objects.Where(g => !g.destroyed).Select(g => g.collider).Where(c => c != null))
			{
				var p = c.transform.position;
				if (Distance(p, point1, point2) <= radius) continue;
				for (float t = 0; t <= maxDistance; t += Math.Max(Math.Max(radius / 4, maxDistance / 100), 1e-3f))
					if (Distance(p, point1 + direction * t, point2 + direction * t) <= radius) return true;
			}
			return false;
		}

		static float Distance(Vector3 p, Vector3 a, Vector3 b)
		{
			var ab = b - a;
			float len = Vector3.Dot(ab, ab);
			float t = len == 0 ? 0 : Mathf.Clamp01(Vector3.Dot(p - a, ab) / len);
			return (p - (a + ab * t)).magnitude;
		}
	}
}
