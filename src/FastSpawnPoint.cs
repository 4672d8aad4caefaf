using UnityEngine;

public class FastSpawnPoint : MonoBehaviour {

    public Transform TheSpawnPoint;

	// Use this for initialization
	void Start () {
        transform.position = TheSpawnPoint.position;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
