using UnityEngine;

public class EnnemyProj : MonoBehaviour {

    public int ballState;
    public GameObject HitDamage;
    public GameObject NoDamageHit;
    public float speed = 0.1f;

    // Use this for initialization
    void Start () {
        HitDamage = GameObject.Find("PDS");
        NoDamageHit = GameObject.Find("HSW");
    }
	
	// Update is called once per frame
	void Update () {

        transform.Translate(Vector2.right * speed);
		
	}
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player")// if the other is the player
        {
            if (col.GetComponent<MyPlayerControl>().PlayerActiveState != ballState)
            {
                HitDamage.GetComponent<AudioSource>().Play();
                col.GetComponent<MyPlayerControl>().PlayerHealth -= 10;

            }
            if (col.GetComponent<MyPlayerControl>().PlayerActiveState == ballState)
            {
                NoDamageHit.GetComponent<AudioSource>().Play();

                if (col.GetComponent<MyPlayerControl>().Supercharge < col.GetComponent<MyPlayerControl>().RequireCharge)
                {
                    col.GetComponent<MyPlayerControl>().Supercharge += 1;
                }
            }
            {
                Destroy(gameObject);
            }
        }
        
        if (col.tag == "Player" || col.tag == "bloque" || col.tag == "Leurre")
        {
            Destroy(gameObject); // cette commande, permet de supprimer l'objet une fois la colision entre les deux boxcollider
        }
    }
}
