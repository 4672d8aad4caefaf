/*
 * Activates the boss, its three turrets, the wall and the boss UI when a Player-tagged collider
 * enters this trigger.
 */
using UnityEngine;

public class startBoss : MonoBehaviour {
public GameObject BossWall;
public GameObject Boss;
public GameObject TurretOne;
public GameObject TurretTwo;
public GameObject TurretThree;
public GameObject UIBOss;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnTriggerEnter2D(Collider2D col){
		// Re-entering runs the activation again, and already active objects stay as they are.
		if(col.tag=="Player"){
			Boss.SetActive(true);
			TurretOne.SetActive(true);
			TurretTwo.SetActive(true);
			TurretThree.SetActive(true);
			BossWall.SetActive(true);
			UIBOss.SetActive(true);

		}
	}
}
