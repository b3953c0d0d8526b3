// Stand-in for the Unity engine (namespace UnityEngine): objects, game objects, components and
// scripts, with only the members that the game's scripts call. Not the engine; see StandIn.Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
	public class Object
	{
		public string name = "";
		internal bool destroyed;

		/// <summary>A destroyed object equals null and converts to false, as in Unity.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override string ToString() => name;

		internal virtual void Remove() => destroyed = true;

		public static Object Instantiate(Object original) => Instantiate(original, null, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Instantiate(original, (Vector3?)position, rotation);

		/// <summary>Puts a copy of the object, its components with their field values, into the scene; the copy wakes.</summary>
		static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position ?? source.transform.position;
			copy.transform.rotation = rotation ?? source.transform.rotation;
			copy.transform.localScale = source.transform.localScale;
			// Only the source object's own components are copied, field by field with
			// MemberwiseClone. Objects parented under it are not copied, unlike Unity, which
			// clones the whole hierarchy.
			var made = source.components.Where(c => !(c is Transform)).Select(c => copy.Attach(c.CloneFor(copy))).ToList();
			foreach (var c in made) Host.Made(c);
			if (original is GameObject) return copy;
			return original is Transform ? copy.transform : copy.components.First(c => c.GetType() == original.GetType());
		}

		public static void Destroy(Object obj) { if (obj != null) Host.toDestroy.Add(obj); }
		public static void DestroyObject(Object obj) => Destroy(obj);

		public static void DontDestroyOnLoad(Object target)
		{
			var g = target as GameObject ?? (target as Component)?.gameObject;
			if (g != null) g.kept = true;
		}

		public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();

		/// <summary>Scene objects of the type, as an array of that type.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			var scene = Host.objects.Where(g => !g.destroyed).ToList();
			var found = (type == typeof(GameObject) ? scene.Cast<Object>() : scene.SelectMany(g => g.components).Where(type.IsInstanceOfType).Cast<Object>()).ToList();
			var array = System.Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) array.SetValue(found[i], i);
			return (Object[])array;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			if (inScene) Host.objects.Add(this);
		}

		internal bool inScene => Host.objects.Contains(this);

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		/// <summary>Also adds what the type's [RequireComponent] asks for; in the scene the new component wakes.</summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null) AddComponent(need.type);
			var c = Attach((Component)Activator.CreateInstance(type));
			Host.Made(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed);

		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();
		public Camera camera => GetComponent<Camera>();
		public Collider collider => GetComponent<Collider>();

		static IEnumerable<GameObject> Scene => Host.objects.Where(g => !g.destroyed);
		/// <summary>
		/// Matches the name exactly and takes no path, whereas Unity's Find also accepts a
		/// slash-separated path through parents.
		/// </summary>
		public static GameObject Find(string name) => Scene.FirstOrDefault(g => g.name == name);
		/// <summary>
		/// A tag that no object carries gives null here, with no check that the tag is defined,
		/// unlike Unity, which throws for an undefined tag.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Scene.FirstOrDefault(g => g.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Scene.Where(g => g.tag == tag).ToArray();

		/// <summary>Leaves the scene with its components and the children still attached.</summary>
		internal override void Remove()
		{
			destroyed = true;
			Host.objects.Remove(this);
			foreach (var c in components) c.destroyed = true;
			foreach (var child in transform.children.ToList()) child.gameObject.Remove();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public AudioSource audio => gameObject.audio;
		public Animation animation => gameObject.animation;
		public Camera camera => gameObject.camera;
		public Collider collider => gameObject.collider;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public Component GetComponent(string type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal Component CloneFor(GameObject owner)
		{
			var copy = (Component)MemberwiseClone();
			copy.destroyed = false;
			if (copy is MonoBehaviour m) m.started = false;
			return copy;
		}

		internal override void Remove()
		{
			destroyed = true;
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get => isEnabled;
			set { bool was = isEnabled; isEnabled = value; if (value && !was) Enabled(); }
		}
		internal virtual void Enabled() { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public Coroutine StartCoroutine(IEnumerator routine) => Host.StartRoutine(this, routine);
		public Coroutine StartCoroutine_Auto(IEnumerator routine) => Host.StartRoutine(this, routine);
		public void Invoke(string methodName, float time) => Host.Invoke(this, methodName, time);
		public bool IsInvoking(string methodName) => Host.IsInvoking(this, methodName);
		public static void print(object message) => Host.Log.Add(message?.ToString() ?? "Null");
	}

	public class Coroutine { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get => parentTransform;
			// Only the child lists change. Position and rotation remain world values that do not
			// follow the parent, whereas in Unity moving or turning a parent carries its children
			// with it.
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}
		public Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;

		/// <summary>Turns about the object's own axes.</summary>
		public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public Vector3 InverseTransformDirection(Vector3 direction) => Quaternion.Inverse(rotation) * direction;

		public void DetachChildren()
		{
			foreach (var child in children.ToList()) child.parent = null;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
