/*
 * Hides the start object whenever the script manager's checkpoint state is non-zero. This is
 * checked at start and every frame, and nothing here shows the object again.
 */
using UnityEngine;

public class StartGameContinue : MonoBehaviour
{
	public GameObject Scriptmanager;
	public GameObject start;
	// Use this for initialization
	void Start ()
	{
		if(Scriptmanager.GetComponent<FindCheckPoitnState>().Checkpointstate != 0){
			start.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
				if(Scriptmanager.GetComponent<FindCheckPoitnState>().Checkpointstate != 0){
			start.SetActive(false);
		}
	}
}
