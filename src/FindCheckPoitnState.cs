/*
 * Reads the saved checkpoint from the SaveSystem object at start. When the linked RestartGame
 * reports restart, it clears the save point to zero and reloads the scene named Chapter One.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FindCheckPoitnState : MonoBehaviour {

    public int Checkpointstate;
    public GameObject Savesystem;
    public GameObject restartObject;

    // Use this for initialization
    void Start()
    {
        Savesystem = GameObject.Find("SaveSystem");
        Checkpointstate = Savesystem.GetComponent<SaveSystem>().SavePoint;
    }

    // Update is called once per frame
    void Update()
    {
        if (restartObject.GetComponent<RestartGame>().restart == true)
        {
            // Zeroing first means the reloaded scene reads checkpoint 0.
            Savesystem.GetComponent<SaveSystem>().SavePoint = 0;
            SceneManager.LoadScene("Chapter One");
        }
    }
}
