// A plain stand-in for the Unity engine: the host's part. The example or a test builds the
// objects, sets the input, reports contacts with SendMessage and runs the frames here.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		internal class Timer
		{
			public MonoBehaviour script;
			public string method;
			public IEnumerator routine;
			public double at;
			public float rate;
		}

		const double Early = 1e-6;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static double now;
		internal static bool quit;

		/// <summary>Whether a script called Application.Quit.</summary>
		public static bool Quitted => quit;

		public static float Horizontal { set => Input.horizontal = value; }

		public static Vector3 Mouse { set => Input.mousePosition = value; }

		/// <summary>A key pressed this frame and held until Release.</summary>
		public static void Press(KeyCode key)
		{
			Input.down.Add(key);
			Input.held.Add(key);
		}

		public static void Release(KeyCode key) => Input.held.Remove(key);

		/// <summary>A mouse button clicked this frame: 0 left, 1 right.</summary>
		public static void Click(int button) => Input.clicks.Add(button);

		/// <summary>An object for Instantiate that stays outside the scene, with its children.</summary>
		public static GameObject Template(string name) => new GameObject(name) { template = true };

		/// <summary>Empties the scene and sets time, input and the active scene back to the start.</summary>
		public static void Reset()
		{
			objects.Clear();
			destroys.Clear();
			timers.Clear();
			now = 0;
			quit = false;
			Time.timeScale = 1;
			Input.down.Clear();
			Input.held.Clear();
			Input.clicks.Clear();
			Input.horizontal = 0;
			SceneManager.active = "";
			SceneManager.loading = null;
			PlayerPrefs.saved = null;
		}

		/// <summary>Runs one frame of the given length in Unity's order; contacts send the frame's trigger
		/// messages in the physics step, after Start and FixedUpdate, before Update.</summary>
		public static void RunFrame(float seconds, System.Action contacts = null)
		{
			Time.deltaTime = seconds * Time.timeScale;
			now += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts().Where(s => !s.awake))
			{
				script.awake = true;
				script.Call("Awake");
				// OnEnable is called here for every new script, even one added disabled, unlike
				// Unity, which calls OnEnable only on an enabled script of an active object.
				script.Call("OnEnable");
			}
			foreach (MonoBehaviour script in Scripts().Where(s => s.enabled && !s.started))
			{
				script.started = true;
				script.Call("Start");
			}
			// FixedUpdate runs exactly once a frame, whatever the frame's length, unlike Unity,
			// which runs it on a fixed time step, zero or several times a frame.
			Each("FixedUpdate");
			contacts?.Invoke();
			Each("Update");
			foreach (Timer timer in timers.ToList())
			{
				// A coroutine on an inactive object waits here and resumes once the object is
				// active again, unlike Unity, where deactivating the object stops its coroutines.
				if (!InScene(timer.script.gameObject) || timer.script.destroyed)
					timers.Remove(timer);
				else if (timer.script.gameObject.activeInHierarchy && timer.at <= now + Early)
				{
					timers.Remove(timer);
					if (timer.routine != null)
						Resume(timer);
					else
					{
						timer.at += timer.rate;
						timers.Add(timer);
						timer.script.Call(timer.method);
					}
				}
			}
			Each("LateUpdate");
			foreach (var due in destroys.Where(d => d.at <= now + Early).ToList())
			{
				destroys.Remove(due);
				Remove(due.obj);
			}
			if (SceneManager.loading != null)
			{
				foreach (GameObject root in objects.Where(g => g.transform.parent == null && !g.keep && !g.template).ToList())
					Remove(root);
				SceneManager.active = SceneManager.loading;
				SceneManager.loading = null;
			}
			Input.down.Clear();
			Input.clicks.Clear();
		}

		static List<MonoBehaviour> Scripts() => Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		static void Each(string message)
		{
			foreach (MonoBehaviour script in Scripts())
				if (script.started && script.enabled && !script.destroyed && InScene(script.gameObject) && script.gameObject.activeInHierarchy)
					script.Call(message);
		}

		internal static void Resume(Timer timer)
		{
			if (!timer.routine.MoveNext())
				return;
			timer.at = now + ((timer.routine.Current as WaitForSeconds)?.seconds ?? 0);
			timers.Add(timer);
		}

		static bool InScene(GameObject g) => !g.destroyed && !RootOf(g).template;

		internal static IEnumerable<GameObject> Live() => objects.Where(g => InScene(g) && g.activeInHierarchy);

		internal static GameObject RootOf(Object obj)
		{
			Transform t = obj is GameObject g ? g.transform : ((Component)obj).transform;
			while (t.parent != null)
				t = t.parent;
			return t.gameObject;
		}

		static void Remove(Object obj)
		{
			if (obj is null || obj.destroyed)
				return;
			obj.destroyed = true;
			if (obj is Component component)
			{
				component.gameObject.components.Remove(component);
				return;
			}
			var g = (GameObject)obj;
			foreach (Transform child in g.transform)
				Remove(child.gameObject);
			g.transform.parent?.children.Remove(g.transform);
			g.components.ForEach(c => c.destroyed = true);
			objects.Remove(g);
		}

		/// <summary>Instantiate: a copy whose references into the original point at the copy instead.</summary>
		internal static GameObject Copy(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = Clone(original, map);
			copy.name = original.name + "(Clone)";
			copy.transform.parentTransform = null;
			foreach (Component component in map.Values.OfType<Component>())
				for (System.Type type = component.GetType(); type != null; type = type.BaseType)
					foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (field.GetValue(component) is Object value && map.TryGetValue(value, out Object mapped))
							field.SetValue(component, mapped);
			return copy;
		}

		static GameObject Clone(GameObject original, Dictionary<Object, Object> map)
		{
			var copy = (GameObject)original.Duplicate();
			map[original] = copy;
			copy.template = copy.keep = false;
			copy.components = original.components.Select(c => (Component)(map[c] = c.Duplicate())).ToList();
			foreach (MonoBehaviour script in copy.components.OfType<MonoBehaviour>())
				script.awake = script.started = false;
			copy.transform = (Transform)map[original.transform];
			copy.transform.children = new List<Transform>();
			objects.Add(copy);
			foreach (Transform child in original.transform)
				copy.transform.children.Add(Clone(child.gameObject, map).transform);
			return copy;
		}
	}
}
