// Stand-in for the Unity engine: colliders as spheres, raycasts, rigidbodies, a flat terrain and animation records.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		/// <summary>The stand-in treats every collider as a sphere of this radius around its object.</summary>
		public float radius = 0.5f;
	}

	public class CapsuleCollider : Collider { }

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public Vector3 normal;
	}

	public static class Physics
	{
		/// <summary>The nearest collider along the ray; one that the ray starts inside is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float nearest = float.MaxValue;
			foreach (GameObject g in GameObject.all)
			{
				foreach (Component c in g.components)
				{
					Collider collider = c as Collider;
					if (collider == null) continue;
					Vector3 center = g.transform.position;
					Vector3 fromCenter = origin - center;
					float outside = fromCenter.sqrMagnitude - collider.radius * collider.radius;
					if (outside <= 0) continue;
					float b = Vector3.Dot(fromCenter, d);
					float disc = b * b - outside;
					if (disc < 0) continue;
					float distance = -b - (float)Math.Sqrt(disc);
					if (distance < 0 || distance >= nearest) continue;
					nearest = distance;
					hitInfo.collider = collider;
					hitInfo.point = origin + d * distance;
					hitInfo.normal = (hitInfo.point - center).normalized;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
		/// <summary>
		/// Nothing reads this flag in this stub, so no body ever falls, unlike Unity.
		/// </summary>
		public bool useGravity = true;

		public Vector3 position { get { return transform.position; } }

		public void MovePosition(Vector3 position)
		{
			// Moves the transform at once; Unity applies MovePosition during the next physics
			// step.
			if (constraints != RigidbodyConstraints.FreezeAll) transform.position = position;
		}
	}

	public class Terrain : Component
	{
		public static Terrain activeTerrain
		{
			get
			{
				GameObject g = GameObject.all.Find(o => o.GetComponent<Terrain>() != null);
				return g == null ? null : g.GetComponent<Terrain>();
			}
		}

		/// <summary>The terrain is flat at its object's height.</summary>
		public float SampleHeight(Vector3 worldPosition) { return transform.position.y; }
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public class AnimationState
	{
		public WrapMode wrapMode;
		public int layer;
		public float length;
	}

	/// <summary>Plays nothing: it records which animations are playing.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		readonly HashSet<string> playing = new HashSet<string>();

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				return states.TryGetValue(name, out state) ? state : null;
			}
		}

		public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState(); }

		public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

		public bool Play(string animation, PlayMode mode)
		{
			playing.RemoveWhere(p => mode == PlayMode.StopAll || Layer(p) == Layer(animation));
			playing.Add(animation);
			// Always true, even for a name with no clip, where Unity returns false when the
			// animation cannot play.
			return true;
		}

		/// <summary>
		/// Switches at once with no fade.
		/// </summary>
		public void CrossFade(string animation) { Play(animation); }
		public void Stop(string name) { playing.Remove(name); }
		public bool IsPlaying(string name) { return playing.Contains(name); }

		int Layer(string name)
		{
			AnimationState state = this[name];
			return state == null ? 0 : state.layer;
		}
	}
}
