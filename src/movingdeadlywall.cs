/*
 * Moves a wall steadily along its x axis from a start point; while the player is dead, it puts the
 * wall back at the start and makes three paint objects visible and collidable again.
 */
using UnityEngine;

public class movingdeadlywall : MonoBehaviour
{
    public float speed;
    public GameObject beforeEpicnessmoment;
    public Transform startposition;
    public GameObject ThePlayer;
    public GameObject bluePaint;
    public GameObject YellowPaint;
    public GameObject RedPai;
	// Use this for initialization
	void Start ()
    {
        transform.position = startposition.position;
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Moves speed units every frame along its own x axis, so the distance covered per second
        // depends on the frame rate.
        transform.Translate(speed, 0, 0);
        // This runs every frame while Playerdeath is true, so the wall stays at its start position
        // until the player is alive again.
        if (ThePlayer.GetComponent<MyPlayerControl>().Playerdeath)
        {
            bluePaint.GetComponent<SpriteRenderer>().enabled = true;
            bluePaint.GetComponent<Collider2D>().enabled = true;
            RedPai.GetComponent<SpriteRenderer>().enabled = true;
            RedPai.GetComponent<Collider2D>().enabled = true;
            YellowPaint.GetComponent<SpriteRenderer>().enabled = true;
            YellowPaint.GetComponent<Collider2D>().enabled = true;
            print("isdead");
            transform.position = startposition.position;
        }
	}


}
