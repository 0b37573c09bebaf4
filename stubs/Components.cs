// Stand-in for the Unity engine (not rebuilt): the vector, camera, 2D physics, animator, audio and
// display members that the scripts in src/ call. Nothing is drawn or heard; each keeps its state.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString() { return FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00})"); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit2D
	{
		/// <summary>Null when nothing is hit.</summary>
		public Transform transform;
	}

	public class Camera : Behaviour
	{
		/// <summary>Orthographic: one screen unit is one world unit, measured from the camera's position.</summary>
		public Ray ScreenPointToRay(Vector3 point)
		{
			return new Ray(transform.position + new Vector3(point.x, point.y, 0), new Vector3(0, 0, 1));
		}
	}

	/// <summary>A box of the given size around its object's position.</summary>
	public class Collider2D : Behaviour
	{
		public Vector3 size = new Vector3(1, 1, 0);

		internal bool Holds(Vector3 point)
		{
			Vector3 p = transform.position;
			return Math.Abs(point.x - p.x) <= size.x / 2 && Math.Abs(point.y - p.y) <= size.y / 2;
		}

		internal bool Overlaps(Collider2D other)
		{
			Vector3 d = transform.position - other.transform.position;
			return Math.Abs(d.x) < (size.x + other.size.x) / 2 && Math.Abs(d.y) < (size.y + other.size.y) / 2;
		}
	}

	public static class Physics2D
	{
		/// <summary>The active collider whose box holds the origin's x and y.</summary>
		public static RaycastHit2D Raycast(Vector3 origin, Vector3 direction)
		{
			Collider2D hit = Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Collider2D>()).FirstOrDefault(c => c.Holds(origin));
			return new RaycastHit2D { transform = hit?.transform };
		}
	}

	public struct AnimatorStateInfo
	{
		public int nameHash;
	}

	/// <summary>The host gives the controller's default state and the state each bool parameter leads to.</summary>
	public class Animator : Behaviour
	{
		public string defaultState;
		public readonly Dictionary<string, string> states = new Dictionary<string, string>();
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		/// <summary>That of a parameter that was true at the end of the previous frame, else the default.</summary>
		public string state { get; private set; }

		public void SetBool(string name, bool value) { bools[name] = value; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { nameHash = StringToHash(state ?? defaultState) };
		}

		internal void EndFrame()
		{
			state = states.Where(s => bools.GetValueOrDefault(s.Key)).Select(s => s.Value).FirstOrDefault() ?? defaultState;
		}

		public static int StringToHash(string name)
		{
			int hash = 17;
			foreach (char c in name)
				hash = unchecked(hash * 31 + c);
			return hash;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1;
	}

	public class Renderer : Behaviour { }

	public class GUIText : Behaviour { }

	public class TextMesh : Component
	{
		public string text = "";
	}
}
