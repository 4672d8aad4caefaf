// Helpers for the tests: a fresh scene, frames and contacts through the stand-in's host part.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	/// <summary>The example's level in an empty scene, with a fresh save.</summary>
	public static Level Fresh()
	{
		Host.Reset();
		PlayerPrefs.DeleteAll();
		return new Level();
	}

	/// <summary>The level once the titles have ended and the player's opening dash is cut short.</summary>
	public static Level Started()
	{
		Level level = Fresh();
		Frames(103);
		level.Control.durationdash = 0;
		Frames(1);
		return level;
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Host.RunFrame(0.02f);
	}

	public static void Touch(GameObject one, GameObject other)
	{
		foreach (string message in new[] { "OnTriggerEnter2D", "OnTriggerStay2D" })
		{
			one.SendMessage(message, other.GetComponent<Collider2D>());
			other.SendMessage(message, one.GetComponent<Collider2D>());
		}
	}

	public static void Leave(GameObject one, GameObject other)
	{
		one.SendMessage("OnTriggerExit2D", other.GetComponent<Collider2D>());
		other.SendMessage("OnTriggerExit2D", one.GetComponent<Collider2D>());
	}

	public static GameObject Find(string name) => GameObject.Find(name);

	public static string ActiveScene => SceneManager.GetActiveScene().name;

	public static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	public static GameObject Template(string name) => Host.Template(name);
}
