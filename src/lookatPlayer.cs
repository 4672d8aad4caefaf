/*
 * Turns this object about z to face PlayerOne while the linked activateLookAt zone holds the
 * player, and resets the rotation otherwise. The angle is atan2 of the offset in degrees; for
 * example, a player straight above gives 90.
 */
using UnityEngine;

public class lookatPlayer : MonoBehaviour {

	// Use this for initialization
	public Transform PlayerOne;
	public GameObject CanLookAt;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (CanLookAt.GetComponent<activateLookAt>().activated == true ) {
			
			Vector3 dif =  PlayerOne.position - transform.position;
			float  rot = Mathf.Atan2(dif.y,dif.x) * Mathf.Rad2Deg;
			transform.rotation = Quaternion.AngleAxis(rot,Vector3.forward);

		}
		if (CanLookAt.GetComponent<activateLookAt>().activated == false ) {
			transform.rotation = Quaternion.identity;
		}
	}
}
