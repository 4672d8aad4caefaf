/*
 * A paint pickup: when the player touches it, and the player's PlayerInactiveState differs from
 * changeState, sets PlayerActiveState to changeState and hides and disables itself.
 */
using UnityEngine;

public class paintsetnactive : MonoBehaviour
{
    public int changeState = 0;

    // Use this for initialization
    void Start ()
    {   
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerEnter2D (Collider2D col)
    {
        print("Blabla");
        if (col.tag == "Player")
        {
            print("Blabla");
            // Only applies when the states differ; after it applies, the disabled collider stops
            // any further triggers.
            if(col.GetComponent<MyPlayerControl>().PlayerInactiveState != changeState)
            {
                col.GetComponent<MyPlayerControl>().PlayerActiveState = changeState;
                GetComponent<SpriteRenderer>().enabled = false;
                GetComponent<Collider2D>().enabled = false;
            }
            
        }
    }
}
