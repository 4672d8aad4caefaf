/*
 * Spins this object two degrees around Z every frame.
 */
using UnityEngine;

public class rotationCenter : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		  transform.Rotate(0, 0, 2);
	}
}
