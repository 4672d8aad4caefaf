/*
 * Drains the player's health at 20 points per second while they stay inside a dangerous laser and
 * their active state differs from LaserState.
 */
using UnityEngine;

public class stopExpend : MonoBehaviour
{
	public bool touched;
	public GameObject LaserBase;
	public bool Dangerous = false;
	public bool Inlaser = false;
	public GameObject ThePlayer;
	public int LaserState;


	// Use this for initialization
	void Start ()
	{
		
	}

	// Update is called once per frame
	void Update ()
	{
		if(Inlaser == true && ThePlayer.GetComponent<MyPlayerControl>().PlayerActiveState != LaserState){
			ThePlayer.GetComponent<MyPlayerControl>().PlayerHealth -= Time.deltaTime * 20;
		}
	}
	//Trigger Mur invisible pour arrêter fonctionnement laser
	private void OnTriggerEnter2D (Collider2D col)
	{
		// A wall tagged "bloque" only sets touched.
		if (col.gameObject.tag == "bloque"){
			
			print(" toucher");
			
			 touched = true;
		}

		// The laser sound plays while the player is inside a dangerous laser and stops when they
		// leave it.
		if(col.gameObject.tag == "Player" && Dangerous == true){
			GetComponent<AudioSource>().Play();
			
			
			Inlaser = true;
			
		}
	}
	void OnTriggerExit2D(Collider2D col){

		if(col.gameObject.tag == "Player" && Dangerous == true){
			Inlaser = false;
			
			GetComponent<AudioSource>().Stop();
		}
	}
}
