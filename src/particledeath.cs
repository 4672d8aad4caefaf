using UnityEngine;

public class particledeath : MonoBehaviour {

public float timer;


	// Use this for initialization
	void Start ()
    {   
	timer = 1f;
	}
	
	// Update is called once per frame
	void Update ()
    {
    timer -= Time.deltaTime;
    if (timer <= 0) {
    Destroy (this.gameObject);
    }
	}
}
