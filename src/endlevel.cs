/*
 * When the player enters the trigger, stops the level music, plays this object's sound and starts
 * a six-second countdown that shows titles, runs a fade-out and then loads the "LevelTwo" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class endlevel : MonoBehaviour
{
    bool activated;
    public GameObject titleOne;
    public GameObject TitleTwo;
    public GameObject TitleThre;
    public GameObject LevelMusic;
    public GameObject fadeOut;
    public float timerEnd = 6;
	// Use this for initialization
	void Start ()
    {   
    }
	
	// Update is called once per frame
	void Update ()
    {
    if (activated)
        {
            // With timerEnd starting at 6, titles one and three appear 2 seconds after the
            // trigger, title two after 3, the fade-out starts after 4, and the scene loads after
            // 6; every passed stage is set again each frame.
            timerEnd -= Time.deltaTime;
        if (timerEnd < 4f)

        {
            TitleThre.SetActive(true);
                titleOne.SetActive(true);
        }
            if (timerEnd < 3f)

            {
                TitleTwo.SetActive(true);
            }

        if (timerEnd < 2f)

        {
            fadeOut.GetComponent<Animator>().SetBool("activated", true);
        }
        if (timerEnd < 0f)

        {
                SceneManager.LoadScene("LevelTwo");
            }

        }

    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player")
        {
            // Setting activated starts the countdown in Update.
            LevelMusic.GetComponent<AudioSource>().Stop();
            activated = true;
            GetComponent<AudioSource>().Play();
        }
    }
}
