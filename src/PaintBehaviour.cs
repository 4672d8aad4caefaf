/*
 * Pickup that sets the player's active form to changeState when touched, unless that form is
 * already the inactive one, then removes itself.
 */
using UnityEngine;

public class PaintBehaviour : MonoBehaviour {

	public int changeState;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D col){
		print ("Blabla");
		if (col.tag == "Player"){
			print ("Blabla");
			if (col.GetComponent<MyPlayerControl> ().PlayerInactiveState != changeState) {
				
				col.GetComponent<MyPlayerControl>().PlayerActiveState = changeState;
			}
			Destroy (gameObject);
		}
	}
}
