/*
 * Hides the start object while the script manager's checkpoint state is zero. This is checked at
 * start and every frame, and nothing here shows the object again.
 */
using UnityEngine;

public class StartNewGame : MonoBehaviour
{
		public GameObject Scriptmanager;
	public GameObject start;
	// Use this for initialization
	void Start ()
	{
		if(Scriptmanager.GetComponent<FindCheckPoitnState>().Checkpointstate == 0){
			start.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Scriptmanager.GetComponent<FindCheckPoitnState>().Checkpointstate == 0){
			start.SetActive(false);
		}
	}
}
