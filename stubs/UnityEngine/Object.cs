// A plain stand-in for the Unity engine: objects, components and scripts, kept in a scene that
// the host steps frame by frame (see Host.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		internal Object Duplicate() => (Object)MemberwiseClone();

		public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

		public static void Destroy(Object obj) => Destroy(obj, 0f);

		public static void Destroy(Object obj, float t) => Host.destroys.Add((obj, Host.now + t));

		public static GameObject Instantiate(GameObject original) => Host.Copy(original);

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Host.Copy(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void DontDestroyOnLoad(Object target) => Host.RootOf(target).keep = true;

		public static T FindObjectOfType<T>() where T : Object =>
			Host.Live().SelectMany(g => g.components).OfType<T>().FirstOrDefault();
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true, template, keep;

		public string tag = "Untagged";
		public int layer;
		public Transform transform;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			Attach(transform);
			foreach (Type type in components.Where(t => !typeof(Transform).IsAssignableFrom(t)))
				Attach((Component)Activator.CreateInstance(type));
			Host.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// This only sets the flag, unlike Unity, which also calls OnEnable or OnDisable on the
		/// object's scripts at once.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		/// <summary>
		/// A new script's Awake waits for the host's next frame, unlike Unity, which calls Awake
		/// inside AddComponent on an active object; the same holds for Instantiate copies.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		/// <summary>
		/// A method name that no script defines is skipped silently, unlike Unity's default, which
		/// logs an error when no receiver is found.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
				script.Call(methodName, value);
		}

		public static GameObject Find(string name) => Host.Live().FirstOrDefault(g => g.name == name);

		public static GameObject FindWithTag(string tag) => Host.Live().FirstOrDefault(g => g.tag == tag);

		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		public static void print(object message) => Console.WriteLine(message);

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Host.timers.Add(new Host.Timer { script = this, method = methodName, at = Host.now + time, rate = repeatRate });

		public void StartCoroutine(IEnumerator routine) => Host.Resume(new Host.Timer { script = this, routine = routine });

		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

		internal void Call(string methodName, object value = null)
		{
			var key = (GetType(), methodName, value == null);
			if (!methods.TryGetValue(key, out MethodInfo method))
				methods[key] = method = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == (value == null ? 0 : 1));
			try
			{
				method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, value == null ? null : new[] { value }, null);
			}
			catch (Exception e)
			{
				// As Unity does, the error is logged and the other scripts go on.
				Console.Error.WriteLine($"{e.GetType().Name} in {GetType().Name}.{methodName}: {e.Message}");
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public class HideInInspector : Attribute { }

	public class SerializeField : Attribute { }

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}
}
