/*
 * Switches to the Main Menu scene when this object starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class MainMenu : MonoBehaviour
{
	


	// Use this for initialization
	void Start () {
		SceneManager.LoadScene ("Main Menu");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
