using UnityEngine;

public class StartAnimation : MonoBehaviour
{
    public GameObject AnimatedObject;

	// Use this for initialization
	void Start ()
    
    {
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D (Collider2D col)
    {
        if (col.tag == "Player") 
        {
            AnimatedObject.GetComponent<Animator>().SetBool("enabled", true);
        }
    }

}
