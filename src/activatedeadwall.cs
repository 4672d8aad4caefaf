using UnityEngine;

public class activatedeadwall : MonoBehaviour
{
    public GameObject dadwall;
    

    // Use this for initialization
    void Start ()
    {   
    }
	
	// Update is called once per frame

	void Update ()
    {
	}

    void OnTriggerEnter2D (Collider2D col)
    {
        if (col.tag == "Player")
        {
            dadwall.SetActive(true);
        }
    }

}
