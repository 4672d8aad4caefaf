/*
 * Moves a shot horizontally and resolves its hits. Start takes the direction once from the
 * player's facing and mirrors the speed and sprite. An enemy whose state differs from BulletState
 * loses 2 health and the hit sound plays; a matching state only plays the enemy's sound. The shot
 * is destroyed on any contact except the player or another projectile.
 */
using UnityEngine;

public class ProjBehaviour : MonoBehaviour {

	public LayerMask NotToHit;
	private Rigidbody2D ProjRigidBody;
	public float Myspeed;
	public int BulletState;
	public MyPlayerControl player;
	public GameObject HitAudioSource;
	// Use this for initialization
	void Start () {
		
		ProjRigidBody = GetComponent<Rigidbody2D> ();
		HitAudioSource = GameObject.Find ("hitsound");
		player = FindObjectOfType<MyPlayerControl>();
		if (player.checkRight == false) {
			Myspeed = - Myspeed;
			transform.localScale = new Vector3 (-0.01f, 0.01f, 1);
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Ennemy") {
			if (other.GetComponent<EnnemyState>().State != BulletState) {
				HitAudioSource.GetComponent<AudioSource> ().Play ();
				other.GetComponent<EnnemyState> ().health -= 2; 
			}
			if (other.GetComponent<EnnemyState>().State == BulletState) {
				other.GetComponent<AudioSource> ().Play ();
			}
			Destroy (gameObject);
		}
		if (other.tag != "Player" && other.tag != "projectile") {
			Destroy (gameObject);
		}
	}
	// Update is called once per frame
	void Update () {
		// Only x is overwritten, so gravity still acts on y.
		ProjRigidBody.velocity = new Vector2(Myspeed, ProjRigidBody.velocity.y);
		
	}
}
