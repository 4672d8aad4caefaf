/*
 * When the player or an object tagged "dash" enters this trigger, moves the deadwall object to
 * deadwalllocation's position and sets triggerEventActivated, which nothing here clears again.
 */
using UnityEngine;

public class beforeepicmoment : MonoBehaviour
{
    public GameObject deadwall;
    public Transform deadwalllocation;
    public bool triggerEventActivated;
    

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
        if (col.tag == "Player" || col.tag == "dash")
        {
            
            deadwall.transform.position = deadwalllocation.position;
            triggerEventActivated = true;
            print("toucherrrrrr");
        }
    }

}
