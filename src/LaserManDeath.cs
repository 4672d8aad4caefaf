/*
 * Handles the death and return of an enemy that carries two lasers. When health drops to zero or
 * below, it hides the enemy, its light and its collider, spawns an explosion and deactivates both
 * lasers. Whenever the player's Playerdeath flag is true, it restores all of these along with the
 * starting health.
 */
using UnityEngine;

public class LaserManDeath : MonoBehaviour {

    public int State;// 0= patroll, 1 = targeting;
    public int health;// enemy life will it serve to get outside of the scene?


    public GameObject Explosion;
    public Transform Point;

    public GameObject theplayer;

    public GameObject LaserOne;
    public GameObject LaserTwo;

    public GameObject LightOne;

    private int originalhealth;

    // Use this for initialization
    void Start () {
		// Starting health is kept so it can be restored when the player dies.
		originalhealth = health;
	}

// Update is called once per frame
void Update()
    {
        // LIFE
        if (health <= 0)
        {
            LightOne.GetComponent<Renderer>().enabled = false;
            GetComponent<Collider2D>().enabled = false;
            GetComponent<Renderer>().enabled = false;
            Instantiate(Explosion, Point.position, Point.rotation);
            LaserOne.SetActive(false);
            LaserTwo.SetActive(false);
            // Setting health to 1 keeps the death block from running again, so only one explosion
            // spawns per death.
            health = 1;
        }
        if (theplayer.GetComponent<MyPlayerControl>().Playerdeath ==true)
        {
            LightOne.GetComponent<Renderer>().enabled = true;
            health = originalhealth;
            GetComponent<Collider2D>().enabled = true;
            GetComponent<Renderer>().enabled = true;
            LaserOne.SetActive(true);
            LaserTwo.SetActive(true);
        }

    }

}
