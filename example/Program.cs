// The start: builds the level and plays it from standard input, one line a frame of 0.02 s.
// Words: left, right, space, e, esc, click, rightclick, "touch NAME [OTHER]", "leave NAME [OTHER]";
// a leading count N runs that frame N times, with presses and contacts on the first only; a line's
// contacts come in its first frame's physics step, after Start, as in Unity.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
	static void Main()
	{
		var level = new Level();
		string scene = SceneManager.GetActiveScene().name;
		int frame = 0;
		bool holdingE = false;
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int count = words.Length > 0 && int.TryParse(words[0], out int n) ? n : 1;
			Host.Horizontal = words.Contains("left") ? -1 : words.Contains("right") ? 1 : 0;
			bool e = words.Contains("e");
			if (e && !holdingE)
				Host.Press(KeyCode.E);
			if (!e)
				Host.Release(KeyCode.E);
			holdingE = e;
			if (words.Contains("space"))
				Host.Press(KeyCode.Space);
			// Escape opens the pause canvas; on the open canvas it stands for its resume button.
			if (words.Contains("esc") && level.PauseCanvas.activeInHierarchy)
				level.PauseCanvas.SetActive(false);
			else if (words.Contains("esc"))
				Host.Press(KeyCode.Escape);
			if (words.Contains("click"))
				Host.Click(0);
			if (words.Contains("rightclick"))
				Host.Click(1);
			Action contacts = null;
			foreach (string contact in new[] { "touch", "leave" })
			{
				int at = Array.IndexOf(words, contact);
				if (at >= 0 && at + 1 < words.Length)
				{
					string name = words[at + 1], other = at + 2 < words.Length ? words[at + 2] : level.Player.name;
					contacts += () => Contact(contact == "touch", name, other);
				}
			}
			for (int i = 0; i < count && !Host.Quitted && SceneManager.GetActiveScene().name == scene; i++, frame++)
			{
				Host.RunFrame(0.02f, i == 0 ? contacts : null);
				Host.Release(KeyCode.Space);
				Host.Release(KeyCode.Escape);
			}
			MyPlayerControl p = level.Control;
			Console.WriteLine($"frame {frame} form {p.PlayerActiveState}/{p.PlayerInactiveState} health {p.PlayerHealth:0.0} " +
				$"position {(Vector2)level.Player.transform.position} velocity {p.GetComponent<Rigidbody2D>().velocity} " +
				$"charge {p.Supercharge} layer {level.Player.layer} {(p.Playerdeath ? "dead" : "alive")} " +
				$"save {level.SaveObject.GetComponent<SaveSystem>().SavePoint} enemy {level.Enemy.GetComponent<EnnemyState>().health}");
			if (SceneManager.GetActiveScene().name != scene)
			{
				Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
				return;
			}
			if (Host.Quitted)
				return;
		}
	}

	static void Contact(bool touch, string name, string otherName)
	{
		GameObject one = GameObject.Find(name), other = GameObject.Find(otherName);
		if (!one || !other)
		{
			Console.WriteLine("no object " + (one ? otherName : name));
			return;
		}
		foreach (string message in touch ? new[] { "OnTriggerEnter2D", "OnTriggerStay2D" } : new[] { "OnTriggerExit2D" })
		{
			one.SendMessage(message, other.GetComponent<Collider2D>());
			other.SendMessage(message, one.GetComponent<Collider2D>());
		}
	}
}
