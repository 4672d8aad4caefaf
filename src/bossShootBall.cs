/*
 * Every two seconds, starting one second after Start, spawns one of four projectile prefabs,
 * chosen at random, at BossBout's position and rotation.
 */
using UnityEngine;

public class bossShootBall : MonoBehaviour {

public Transform BossBout;
public GameObject greenProj;
public GameObject YellwProj;
public GameObject BlueProj;
public GameObject RedProj;


private int randomNumber;
private int minNumber = 1;
private int maxNumber = 5;



	// Use this for initialization
	void Start ()
    {   
        InvokeRepeating ("ShootRandomProj", 1f, 2f);
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void ShootRandomProj ()
    {
    // Integer Random.Range excludes its upper bound, so 1 and 5 give a value from 1 to 4, and each
    // value matches exactly one branch below; for example 3 spawns YellwProj.
    randomNumber = Random.Range(minNumber, maxNumber);

        if (randomNumber == 1)
        {
            Instantiate(greenProj, BossBout.position, BossBout.rotation);
        }
        if (randomNumber == 2)
        {
            Instantiate(RedProj, BossBout.position, BossBout.rotation);
        }
        if (randomNumber == 3)
        {
            Instantiate(YellwProj, BossBout.position, BossBout.rotation);
        }
        if (randomNumber == 4)
        {
            Instantiate(BlueProj, BossBout.position, BossBout.rotation);
        }
    }

}
