/*
 * Closes the application when this component starts and again every frame.
 */
using UnityEngine;

public class QuitGame : MonoBehaviour
{
	void Start ()
{	
		Application.Quit();
	}
	
	void Update ()
{
	
		Application.Quit();
	}

	private void OnMouseDown ()
	{
		print("banana");
	}
}
