/*
 * Tints this particle effect to match the player's active state, keeps it parented to the player,
 * and destroys it after two seconds.
 */
using UnityEngine;

public class particleScript : MonoBehaviour
{
	
	public GameObject ThePlayer;
	/// <summary>
	/// Lifetime in seconds, counted down in Update.
	/// </summary>
	private float timer = 2.0f;
	// Use this for initialization
	void Start ()
	{	
		ThePlayer = GameObject.FindGameObjectWithTag("Player");

		// States 1 to 5 each pick a start colour. Any other state leaves the colour set on the
		// particle system.
		if(ThePlayer.GetComponent<MyPlayerControl>().PlayerActiveState == 1){
		GetComponent<ParticleSystem>().startColor = new Color(0.8f,1f,0.8f,1f);
		}

		if(ThePlayer.GetComponent<MyPlayerControl>().PlayerActiveState == 2){
		GetComponent<ParticleSystem>().startColor = new Color(1f,0.1f,0.1f,1f);
		}

		if(ThePlayer.GetComponent<MyPlayerControl>().PlayerActiveState == 3){
		GetComponent<ParticleSystem>().startColor = new Color(0.9f,1f,0f,1f);
		}

		if(ThePlayer.GetComponent<MyPlayerControl>().PlayerActiveState == 4){
		GetComponent<ParticleSystem>().startColor = new Color(0.1f,0.4f,1f,1f);
		}

		if(ThePlayer.GetComponent<MyPlayerControl>().PlayerActiveState == 5){
		GetComponent<ParticleSystem>().startColor = new Color(0.6f,0.2f,0.7f,1f);
		}

	}
	
	// Update is called once per frame
	void Update ()
	{
		
	// Reparenting every frame keeps the effect following the player.
	transform.parent = ThePlayer.transform;

		timer -= Time.deltaTime;
		if (timer <= 0){
			Destroy(gameObject);
		}
	}
}
