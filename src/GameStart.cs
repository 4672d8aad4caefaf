/*
 * Shows and unlocks the cursor for the menu. Each frame it hides buttons by saved checkpoint
 * state: with 0, Continue and StartPlayedGame are hidden; otherwise ContinueOut and StartNew are
 * hidden.
 */
using UnityEngine;

public class GameStart : MonoBehaviour {
	public GameObject StartNew;
	public GameObject StartPlayedGame;
	public GameObject Continue;
	public GameObject ContinueOut;
	public GameObject Savemanager;
	// Use this for initialization
	void Start () {
Cursor.visible = true;
		Cursor.lockState = CursorLockMode.None;
	}
	
	// Update is called once per frame
	void Update () {
		if (Savemanager.GetComponent<FindCheckPoitnState>().Checkpointstate == 0) {
			Continue.SetActive (false);
			StartPlayedGame.SetActive (false);

		}
		if (Savemanager.GetComponent<FindCheckPoitnState>().Checkpointstate != 0) {
			ContinueOut.SetActive (false);
			StartNew.SetActive (false);

		}
	}
}
