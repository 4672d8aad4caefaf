/*
 * Loads the Main Menu scene as soon as this object starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class StartMainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		SceneManager.LoadScene ("Main Menu");
}
	
	// Update is called once per frame
	void Update () {
		
	}
}
