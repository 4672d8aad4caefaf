/*
 * Finds the object named "CharacterBase" once in Start, then each frame turns this object's
 * collider off while that player is dead and back on otherwise.
 */
using UnityEngine;

public class nocollisionwhenPlayerDeath : MonoBehaviour
{
    private GameObject ThePlayer;
    private Collider2D thiscollider;
	// Use this for initialization
	void Start ()
    {
        ThePlayer = GameObject.Find("CharacterBase");
        thiscollider = GetComponent<Collider2D>();
        
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (ThePlayer.GetComponent<MyPlayerControl>().Playerdeath)
        {
            thiscollider.enabled = false;
        }
        else
        {
            thiscollider.enabled = true;
        }
	}
}
