/*
 * While the player is inside this trigger, drains the player's health every frame and keeps a
 * sound playing; leaving the trigger stops the drain.
 */
using UnityEngine;


public class damageplayerforcefield : MonoBehaviour {

    public bool doDamage;
    public GameObject Thelayer;
    private MyPlayerControl theplayercontrol;
    private AudioSource audioOne;

	// Use this for initialization
	void Start ()
    {
        theplayercontrol = Thelayer.GetComponent<MyPlayerControl>();
        audioOne = GetComponent<AudioSource>();

    }
	
	// Update is called once per frame
	void Update ()
    {
        

        if (doDamage)
        {
            // Drain scales with frame time at 70 health per second, so staying inside for half a
            // second costs 35.
            theplayercontrol.PlayerHealth -= Time.deltaTime * 70f;
        // Restarts the clip whenever it has finished, so it repeats for as long as the damage
        // lasts.
        if (!audioOne.isPlaying) audioOne.Play();
        }
    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player")
        {
            doDamage = true;
        }
    }
    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.tag == "Player")
        {
            doDamage = false;
        }
    }
}
