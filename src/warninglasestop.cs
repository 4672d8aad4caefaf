using UnityEngine;

public class warninglasestop : MonoBehaviour {
	private EnnemyState thisState;
	public GameObject warnngLasr;

	// Use this for initialization
	void Start ()
	{
		thisState=GetComponent<EnnemyState>();
		InvokeRepeating("stopLaser",1f,1f);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void stopLaser(){
		if(thisState.health<=1f){
			warnngLasr.SetActive(false);
		}
		if(thisState.health>1f){
			warnngLasr.SetActive(true);
		}
	}
}
