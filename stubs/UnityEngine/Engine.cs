// A plain stand-in for the Unity engine: time, input, screen, application, saved settings,
// scenes and UI images, as the host sets and steps them.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time => (float)Host.now;
		public static float timeScale = 1;
	}

	public enum KeyCode { Space, E, Escape }

	public enum CursorLockMode { None }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>();
		internal static readonly HashSet<int> clicks = new HashSet<int>();
		internal static float horizontal;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode key) => down.Contains(key);

		public static bool GetKey(KeyCode key) => held.Contains(key);

		public static bool GetMouseButtonDown(int button) => clicks.Contains(button);

		public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : 0;
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
	}

	public static class Cursor
	{
		public static bool visible = true;
		public static CursorLockMode lockState;
	}

	public static class Application
	{
		public static void Quit() => Host.quit = true;
	}

	/// <summary>Kept in the file PlayerPrefs.txt in the working folder, one "key=value" a line.</summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		/// <summary>The file's contents, read once a run (Host.Reset starts a new run).</summary>
		internal static Dictionary<string, int> saved;

		static Dictionary<string, int> Saved => saved ??= File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => Saved.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			if (Saved.TryGetValue(key, out int old) && old == value)
				return;
			saved[key] = value;
			File.WriteAllLines(file, saved.Select(p => p.Key + "=" + p.Value));
		}

		/// <summary>For the host: a fresh save.</summary>
		public static void DeleteAll()
		{
			saved = null;
			File.Delete(file);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		internal static string active = "", loading;

		public static void LoadScene(string sceneName) => loading = sceneName;

		public static Scene GetActiveScene() => new Scene { name = active };
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class RawImage : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);

		public RectTransform rectTransform => (RectTransform)transform;
	}
}
