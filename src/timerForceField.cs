/*
 * Counts a timer down each frame and toggles five field objects with it: they are hidden when it
 * expires and it restarts at 5, then shown once it drops below 3.
 */
using UnityEngine;

public class timerForceField : MonoBehaviour {
	public float timerfield;
	public GameObject BadField;
	public GameObject SageFieldOne;
	public GameObject SageFieldTwo;
	public GameObject SageFieldThree;
	public GameObject SageFieldFour;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		timerfield=timerfield-Time.deltaTime;
		if(timerfield<=0f){
			BadField.SetActive(false);
			SageFieldOne.SetActive(false);
			SageFieldTwo.SetActive(false);
			SageFieldThree.SetActive(false);
			SageFieldFour.SetActive(false);
		// Each cycle is therefore about 2 seconds hidden (5 down to 3), then about 3 seconds
		// shown.
		timerfield=5f;
		}
		if(timerfield>0f&&timerfield<3f){
			BadField.SetActive(true);
			SageFieldOne.SetActive(true);
			SageFieldTwo.SetActive(true);
			SageFieldThree.SetActive(true);
			SageFieldFour.SetActive(true);
		}
	}
}
