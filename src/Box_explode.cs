using UnityEngine;


public class Box_explode : MonoBehaviour {

    public GameObject TheExplosion;
    public Transform ThisBox;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "laser")
        {
            Instantiate(TheExplosion, ThisBox.position, ThisBox.rotation);
            GetComponent<Animator>().Play("Box_coming", 0, 0);
        }
    }
}
