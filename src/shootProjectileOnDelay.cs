/*
 * Spawns ProjectileOne at gunBout every 2.5 seconds, starting one second after start. If Base has
 * an EnnemyState, shots stop once its health is 1 or below.
 */
using UnityEngine;

public class shootProjectileOnDelay : MonoBehaviour
{
	public GameObject ProjectileOne;
	public Transform gunBout;
	
	private EnnemyState MyEnnemyState;
	public GameObject Base;
	
	
	
	// Use this for initialization
	void Start ()
	{	 
		
		InvokeRepeating("ShootProj", 1.0f, 2.5f);
		
		if(Base.GetComponent<EnnemyState>()){
			MyEnnemyState = Base.GetComponent<EnnemyState>();
		}
		
	}
	
	
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	
	void ShootProj(){
		
		
		
		if(Base.GetComponent<EnnemyState>()){
			if(MyEnnemyState.health > 1){
				Instantiate(ProjectileOne, gunBout.position, gunBout.rotation);
			}
			
		}
		else{
			Instantiate(ProjectileOne, gunBout.position, gunBout.rotation);
		}
		
		
	}
	
	
	
}
