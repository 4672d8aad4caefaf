/*
 * Gives the object a random start rotation, with each axis scaled by rotation. It then moves along
 * axis at speed units per second in world space.
 */
using UnityEngine;

public class SC_Translate : MonoBehaviour {

    public bool gravity = false;

	[Header("Config")]
        public float speed = 30.0f;
        public Vector3 rotation = Vector3.forward;
        public Vector3 axis = Vector3.forward;

        private Vector3 direction;
 
    void Start(){
		direction = new Vector3(Random.Range(0f,360f),Random.Range(0f,360f),Random.Range(0f,360f)); 
		direction.Scale(rotation);
		transform.localEulerAngles = direction;
		

    }

    void Update () {
		
        transform.Translate(axis * speed * Time.deltaTime, Space.World);
	}
}
