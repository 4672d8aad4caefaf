/*
 * Trigger zone that tracks whether the player and, separately, a Leurre-tagged object are inside
 * it. Each flag is set on enter and cleared on exit; lookatPlayer reads the player flag.
 */
using UnityEngine;

public class activateLookAt : MonoBehaviour {
	
	public bool activated;
	public bool LeurreActivated;
	// Use this for initialization
	void Start () {

			
	}
	
	// Update is called once per frame
	void Update () {
			
	}
	void OnTriggerEnter2D(Collider2D col){
		if (col.tag == "Player"){
			activated = true;
		}
		if (col.tag == "Leurre"){
			LeurreActivated = true;
		}
	}
	void OnTriggerExit2D(Collider2D col){
		if (col.tag == "Player"){
			activated = false;
		}
		if (col.tag == "Leurre"){
			LeurreActivated = false;
		}
	}
}
