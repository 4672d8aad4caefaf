/*
 * Loads the scene named LevelTwo as soon as this component starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartSecondLevel : MonoBehaviour
{
	// Use this for initialization
	void Start ()
{	
		SceneManager.LoadScene("LevelTwo");
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
