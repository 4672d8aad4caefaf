using UnityEngine;

public class CheckPointChange : MonoBehaviour
{

    public GameObject CheckPointManager;
    public int AssignCheckpoint;
    public GameObject checkPointShow;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player")
        {
            //Actual checkpoint " State"
            CheckPointManager.GetComponent<CheckPointState>().CheckpointState = AssignCheckpoint;
            checkPointShow.GetComponent<Animator>().SetBool("activated", true);
            checkPointShow.GetComponent<AudioSource>().Play();
        }
    }
}
