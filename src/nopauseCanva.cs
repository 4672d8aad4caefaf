using UnityEngine;

public class nopauseCanva : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {

        Cursor.visible = false;
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
