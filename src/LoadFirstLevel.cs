/*
 * Loads the LevelOne scene as soon as this object starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class LoadFirstLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		SceneManager.LoadScene ("LevelOne");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
