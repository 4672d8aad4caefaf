/*
 * Moves the player's shot horizontally at Myspeed and deals 10 damage to enemies whose state
 * differs from BulletState. Walls tagged "bloque" destroy it.
 */
using UnityEngine;

public class superprojBehaviour : MonoBehaviour
{
	public float Myspeed;
	public int BulletState;
	public MyPlayerControl player;
	public GameObject HitAudioSource;
	public GameObject DestructionSound;
	private Rigidbody2D ProjRigidBody;

	// Use this for initialization
	void Start ()
	{	
		ProjRigidBody = GetComponent<Rigidbody2D>();
		
		HitAudioSource = GameObject.Find("hitsound");
		
		DestructionSound = GameObject.Find("SC");
		DestructionSound.GetComponent<AudioSource>().Play();
		
		player = FindObjectOfType<MyPlayerControl>();
		
		// When the player faces left, the speed is negated and the scale is set to -0.1, 0.1, 1.
		if(player.checkRight == false){
			Myspeed = -Myspeed;
			transform.localScale = new Vector3(-0.1f, 0.1f, 1f);
		}
		
	}
	
	void OnTriggerEnter2D (Collider2D other)
	
	{
		if(other.tag == "Ennemy"){
			if(other.GetComponent<EnnemyState>().State != BulletState){
				HitAudioSource.GetComponent<AudioSource>().Play();
				
				other.GetComponent<EnnemyState>().health -= 10;
				}
			
			// A matching enemy takes no damage and plays its own audio source instead.
			if(other.GetComponent<EnnemyState>().State == BulletState){
				other.GetComponent<AudioSource>().Play();
			}
		}
		
		
		if(other.tag == "bloque"){
			Destroy(gameObject);
		}
	}
	
	
	
	
	// Update is called once per frame
	void Update ()
	{	
		// Only X velocity is overwritten, so physics keeps control of vertical motion.
		ProjRigidBody.velocity = new Vector2(Myspeed, ProjRigidBody.velocity.y);
	}
}
