/*
 * Moves forward at moveSpeed units per second once FireProjectile is called. The stored target
 * does not steer it.
 */
using UnityEngine;

public class SC_Projectile : MonoBehaviour
{

	[Header("Config")]
	public bool isMoving = false;
	public float moveSpeed = 5;
	[HideInInspector]
	public Transform target;

	void Update ()
	{
		if (isMoving)
		{
			transform.position += transform.forward * moveSpeed * Time.deltaTime;

		}
	}

	public void FireProjectile (Transform target)
	{
		this.target = target;
		isMoving = true;
	}
}
