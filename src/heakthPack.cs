/*
 * When the player touches it, hides the pack's sprite, plays a sound and heals the player
 * gradually for two seconds, then deactivates the pack.
 */
using UnityEngine;

public class heakthPack : MonoBehaviour
{
    public bool isget;
    public GameObject ThePlayer;
    public float timerbeforedestroy = 2f;
    // Use this for initialization
    void Start ()
    {   
	}
	
	// Update is called once per frame
	void Update ()
    {
       
        if (isget)
        {
            // Heals 15 health per second while health is below 100, so two seconds give at most
            // about 30; because the check comes before the addition, health can end slightly above
            // 100.
            if (ThePlayer.GetComponent<MyPlayerControl>().PlayerHealth < 100)
            {
                ThePlayer.GetComponent<MyPlayerControl>().PlayerHealth += Time.deltaTime * 15f;
            }
            timerbeforedestroy -= Time.deltaTime;
        }

        if (timerbeforedestroy <= 0)
        {
            // Deactivation also stops Update, so healing ends here.
            gameObject.SetActive (false);
        }
            
	}
    private void OnTriggerEnter2D (Collider2D col)
    {
        if (col.tag == "Player")
        {
            GetComponent<SpriteRenderer>().enabled = false;
            isget = true;
            GetComponent<AudioSource>().Play();
        }
    }
}
