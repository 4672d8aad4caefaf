/*
 * Shows the four turret objects only while this object's EnnemyState health is above 1. It hides
 * all four at 1 or below, which includes the value EnnemyState sets on death.
 */
using UnityEngine;

public class RotatingTurretDestroy : MonoBehaviour {

    public GameObject TurretOne;
    public GameObject TurretTwo;
    public GameObject TurretThree;
    public GameObject TurretFour;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        if (GetComponent<EnnemyState>().health <= 1)
        {
            TurretTwo.SetActive(false);
            TurretOne.SetActive(false);
            TurretThree.SetActive(false);
            TurretFour.SetActive(false);
        }
        else
        {
            TurretTwo.SetActive(true);
            TurretOne.SetActive(true);
            TurretThree.SetActive(true);
            TurretFour.SetActive(true);
        }

    }
}
