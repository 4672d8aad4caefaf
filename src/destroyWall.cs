/*
 * When the player enters this trigger, plays a sound, stops the camera's music, shows an explosion
 * and destroys the DeadlyWall object.
 */
using UnityEngine;

public class destroyWall : MonoBehaviour {

    public bool destruction;
    public GameObject DeadlyWall;
    public GameObject PlayerCam;
    public GameObject explosionEpic;
    // Use this for initialization
    void Start ()
    {   
	}
	
	// Update is called once per frame
	void Update ()
    {
		// Once destruction is set, the destroy call is repeated on every later frame.
		if (destruction)
        {
            Destroy(DeadlyWall);

        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player")
        {
            GetComponent<AudioSource>().Play();
            destruction = true;
            PlayerCam.GetComponent<AudioSource>().Stop();
            explosionEpic.SetActive(true);
        }
    }

}
