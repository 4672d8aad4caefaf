/*
 * Once a second, after a one-second delay, reactivates the three health objects whenever the
 * player's control component reports Playerdeath as true.
 */
using UnityEngine;

public class respawnHealth : MonoBehaviour {
	public GameObject theplayer;
	MyPlayerControl theplayerControl;
	public GameObject healthOne;
	public GameObject healthTwo;
	public GameObject healthThree;

	// Use this for initialization
	void Start ()
	{
		theplayerControl=theplayer.GetComponent<MyPlayerControl>();
		InvokeRepeating("respawnThePaint",1f,1f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void respawnThePaint(){
		// This repeats on every tick while the flag stays set.
		if (theplayerControl.Playerdeath) {
			healthOne.SetActive(true);
			healthTwo.SetActive(true);
			healthThree.SetActive(true);

		}
	}

}
