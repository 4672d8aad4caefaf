/*
 * Loads the saved checkpoint index at start and keeps this object across scene loads. After 2
 * seconds it writes SavePoint back every frame.
 */
using UnityEngine;

[UnityEngine.SerializeField]
public class SaveSystem : MonoBehaviour {

	public int SavePoint;
	public float timer = 2;
	// Use this for initialization
	void Start () {
		
		SavePoint = PlayerPrefs.GetInt ("Save_Point");
	}
	
	// Update is called once per frame
	void Update () {
		
		timer -= Time.deltaTime;
		DontDestroyOnLoad (transform.gameObject);
		if (timer <= 0) {
			PlayerPrefs.SetInt("Save_Point", SavePoint);
		}
	}
}
