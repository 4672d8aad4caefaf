/*
 * Shows the player's charge each frame. The image alpha is Supercharge divided by RequireCharge,
 * so half charge gives 0.5. The particle object is active only once the charge reaches the
 * requirement.
 */
using UnityEngine;
using UnityEngine.UI;
public class SuperChargeView : MonoBehaviour {

	public GameObject ThePlayer;
	public GameObject Theparticle;
	public Image image;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (ThePlayer.GetComponent<MyPlayerControl> ().Supercharge >= ThePlayer.GetComponent<MyPlayerControl> ().RequireCharge) {
			Theparticle.SetActive (true);
		} else {
			Theparticle.SetActive (false);
		}

		var tempColor = image.color;
		tempColor.a = ThePlayer.GetComponent<MyPlayerControl> ().Supercharge / ThePlayer.GetComponent<MyPlayerControl> ().RequireCharge;

		image.color = tempColor;

		print (ThePlayer.GetComponent<MyPlayerControl> ().Supercharge / ThePlayer.GetComponent<MyPlayerControl> ().RequireCharge);
		
	}
}
