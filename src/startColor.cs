using UnityEngine;

public class startColor : MonoBehaviour {
	public int startMainCOlor;
	public int StartSecondartColor;
	public GameObject CheckPintManager;
	public int startceckpointstate;

	// Use this for initialization
	void Start ()
	{
		GetComponent<MyPlayerControl>().PlayerActiveState=startMainCOlor;
		GetComponent<MyPlayerControl>().PlayerInactiveState=StartSecondartColor;
		CheckPintManager.GetComponent<CheckPointState>().CheckpointState=startceckpointstate;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
