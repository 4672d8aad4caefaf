/*
 * Hides this object and disables its collider while the linked EnnemyState's health is exactly
 * 1.0, the value that script sets on death. It shows both again once health rises above 1.0.
 */
using UnityEngine;

public class LaserStopWhenDead : MonoBehaviour {

    public GameObject TheLaserMan;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (TheLaserMan.GetComponent<EnnemyState>().health == 1.0f)
        {
            GetComponent<Renderer>().enabled = false;
            GetComponent<Collider2D>().enabled = false;
        }
        if (TheLaserMan.GetComponent<EnnemyState>().health > 1.0f)
        {
            GetComponent<Renderer>().enabled = true;
            GetComponent<Collider2D>().enabled = true;
        }

    }
}
