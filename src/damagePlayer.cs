/*
 * Takes 20 health from the player each time its collider enters this trigger.
 */
using UnityEngine;

public class damagePlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D col){
		if(col.tag == "Player"){
			col.GetComponent<MyPlayerControl> ().PlayerHealth -= 20;
		}
	}
}
