using UnityEngine;

public class safefield : MonoBehaviour {
	public bool isSafe;
	public int conditionSafe;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}



	void OnTriggerStay2D(Collider2D col) {
		if(col.tag=="Player"&&col.GetComponent<MyPlayerControl>().PlayerActiveState==conditionSafe){
			isSafe=true;
		}else if(col.tag=="Player"){
			isSafe=false;
		}
	}
	void OnTriggerExit2D(Collider2D col) {
		if(col.tag=="Player"){
			isSafe=false;
		}
	}
}
