// Stand-in for the Unity engine: objects, game objects, components, transforms and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Keeps the scene as plain objects in memory. Each GameObject enters a list that Find and
	/// FindWithTag search, owns its components and gets a Transform when made, and each
	/// MonoBehaviour added to one enters the list that EngineHost runs every frame. Transform
	/// derives world position and rotation from its parents, and Remove marks objects destroyed and
	/// takes them out of these lists.
	/// </summary>
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>False for a null object and for one that has been destroyed.</summary>
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>The object goes at the end of the frame.</summary>
		public static void Destroy(Object obj) { EngineHost.DestroyAfter(obj, 0); }

		/// <summary>The object goes at the end of the frame in which t seconds of game time have passed.</summary>
		public static void Destroy(Object obj, float t) { EngineHost.DestroyAfter(obj, t); }

		public override string ToString() { return name; }
	}

	public class ScriptableObject : Object { }
	public class Texture : Object { }
	public class AnimationClip : Object { }
	public class AudioClip : Object
	{
		/// <summary>A blank placeholder clip holds no sound, so it lasts 0 s.</summary>
		public float length { get { return 0; } }
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public Animation animation { get { return GetComponent<Animation>(); } }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			// Unity calls Awake and OnEnable on a behaviour as it is added, but this stub calls
			// neither; its first call is Start, in the next frame.
			if (component is MonoBehaviour) EngineHost.behaviours.Add((MonoBehaviour)component);
			return component;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c)); }
		public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			Collect(type, found);
			return found.ToArray();
		}

		void Collect(Type type, List<Component> found)
		{
			found.AddRange(components.FindAll(c => type.IsInstanceOfType(c)));
			foreach (Transform child in transform.children) child.gameObject.Collect(type, found);
		}

		public static GameObject Find(string name) { return all.Find(g => g.name == name); }
		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return all.Find(g => g.tag == tag); }

		internal void Remove()
		{
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Remove();
			foreach (Component c in components) c.Remove();
			if (transform.parent) transform.parent.children.Remove(transform);
			all.Remove(this);
			destroyed = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }

		// Unity 4's shortcuts to the object's own components.
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		internal void Remove()
		{
			destroyed = true;
			if (this is MonoBehaviour) EngineHost.behaviours.Remove((MonoBehaviour)this);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		/// <summary>Setting the parent keeps the world position and rotation, as in Unity 4.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get { return parentTransform ? parentTransform.position + parentTransform.rotation * localPosition : localPosition; }
			set { localPosition = parentTransform ? Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position) : value; }
		}

		public Quaternion rotation
		{
			get { return parentTransform ? parentTransform.rotation * localRotation : localRotation; }
			set { localRotation = parentTransform ? Quaternion.Inverse(parentTransform.rotation) * value : value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// <summary>Turns by the angles in degrees, about the object's own axes.</summary>
		public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles); }

		public void LookAt(Transform target)
		{
			Vector3 direction = target.position - position;
			if (direction.sqrMagnitude > 0) rotation = Quaternion.LookRotation(direction);
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
		public Vector3 TransformDirection(float x, float y, float z) { return TransformDirection(new Vector3(x, y, z)); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Calls the named method of this class after the given time.</summary>
		public void Invoke(string methodName, float time)
		{
			MethodInfo method = EngineHost.Method(GetType(), methodName);
			if (method == null)
				Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
			else
				EngineHost.Wait(this, method, null, time);
		}

		/// <summary>Runs the routine up to its first yield now, and on from there when its wait is over.</summary>
		public void StartCoroutine(IEnumerator routine) { EngineHost.Step(this, routine); }

		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
