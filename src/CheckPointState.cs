/*
 * Holds the current checkpoint number, starting from the SaveSystem's SavePoint, and after a
 * 3-second delay writes it back to SavePoint.
 */
using UnityEngine;

public class CheckPointState : MonoBehaviour
{

    public int CheckpointState;
    public GameObject savesystem;
    public float timer = 3.0f;

    // Use this for initialization
    void Start()
    {
        savesystem = GameObject.Find("SaveSystem");
        CheckpointState = savesystem.GetComponent<SaveSystem>().SavePoint;
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;
        // timer is never reset, so once it reaches zero the copy runs every frame.
        if (timer <= 0)
        {

            savesystem.GetComponent<SaveSystem>().SavePoint = CheckpointState;
        }
    }

}
