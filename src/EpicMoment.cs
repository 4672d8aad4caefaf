using UnityEngine;

public class EpicMoment : MonoBehaviour {

    public bool activated;
    float slowtimer = 4.0f;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (activated ==true)
        {
            Time.timeScale = 0.6f;// slow mo to 60%
            slowtimer -= Time.deltaTime;
        }
        if (slowtimer <= 0)
        {
            activated = false;
            slowtimer = 5.0f;
        }
        if (activated ==false)
        {
            Time.timeScale = 1.0f;// back to normal speed
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag =="Player")
        {
            activated = true;
        }
    }
}
