/*
 * Runs a two-second title reveal in which the three parts appear 0.2, 0.7 and 1.2 seconds in. At
 * zero they slide off 1.4 units every frame, while player control and the camera's audio are
 * enabled.
 */
using UnityEngine;

public class titleSequence : MonoBehaviour
{

	public GameObject TitlefirstPart;
	public GameObject TitleSecondPart;
	public GameObject TitleThirdPart;
	public GameObject ThePlayer;
	public float timer;
	public GameObject PlayerCam;


	// Use this for initialization
	void Start ()
	{	
		timer = 2.0f;
		
	}


	// Update is called once per frame
	void Update ()
	{
				timer -= Time.deltaTime;

				if(timer < 1.8f){
					TitlefirstPart.SetActive(true);
				}
				if(timer < 1.3f){
					TitleSecondPart.SetActive(true);
				}
				if(timer < 0.8f){
					TitleThirdPart.SetActive(true);
				}
				if(timer <= 0){
					TitleSecondPart.transform.Translate(1.4f,0,0);
					TitleThirdPart.transform.Translate(0,-1.4f,0);
					TitlefirstPart.transform.Translate(-1.4f,0,0);
					ThePlayer.GetComponent<MyPlayerControl>().enabled = true;
					PlayerCam.GetComponent<AudioSource>().enabled = true;
				}
	}
}
