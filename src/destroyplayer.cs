using UnityEngine;

public class destroyplayer : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {   
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player")
        {
            col.GetComponent<MyPlayerControl>().PlayerHealth -= 100f;
        }
    }
}
