/*
 * Opens the pause canvas on Escape. Each frame it stops time and frees the cursor while that
 * canvas is active, and otherwise restores normal time and hides the cursor.
 */
using UnityEngine;

public class Pause : MonoBehaviour {

    public Transform MyCanvas;
    public bool isPause;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	    // Escape only opens the canvas; this script never closes it.
	    if (Input.GetKeyDown(KeyCode.Escape) && MyCanvas.gameObject.activeInHierarchy == false)
        {
            MyCanvas.gameObject.SetActive(true);
        }

        if (MyCanvas.gameObject.activeInHierarchy ==true)
        {
            Time.timeScale = 0;
            isPause = true;
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;
        }
        else
        {
            Time.timeScale = 1;
            isPause = false;
            Cursor.visible = false;
        }
    }
}
