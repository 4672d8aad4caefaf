/*
 * Breakable block: when an object tagged dash enters, it spawns the exploding rock, plays
 * ChangeableSkin's sound and destroys itself.
 */
using UnityEngine;

public class destroyBlock : MonoBehaviour {
	public Transform thispos;
	public GameObject explodingrock;
	public GameObject ChangeableSkin;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D col){
		if (col.tag == "dash") {
			Instantiate (explodingrock, thispos.position, thispos.rotation);
			ChangeableSkin.GetComponent<AudioSource> ().Play ();
			print ("Touch");
			Destroy (gameObject);
		}
	}
}
