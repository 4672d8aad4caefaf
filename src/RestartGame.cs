/*
 * Holds a restart flag that is set true at start and every frame.
 */
using UnityEngine;

public class RestartGame : MonoBehaviour
{
	public bool restart;

	void Start()
	{
		restart = true;
	}

	void Update()
	{
		restart = true;
	}
}
