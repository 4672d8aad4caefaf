using UnityEngine;
using UnityEngine.UI;

public class ImageSize : MonoBehaviour {

	// Use this for initialization
	void Start () {

        Rect ScaleRect = new Rect(2, 2, 2, 0);

        ScaleRect.x += Screen.width * 0.05f;
        ScaleRect.y += Screen.height * 0.05f;
        ScaleRect.width = Screen.width / 4;
        ScaleRect.height = Screen.height / 8;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
