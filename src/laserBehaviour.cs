/*
 * Cycles a laser by scaling it along x while warningLaser is set. After the delay, which MoreTimer
 * extends the first time only, the laser grows 0.5 per frame until timerExpend runs out. It then
 * drops to zero width and both timers restart. A touched flag on Laser's stopExpend stops growth
 * early, and whenever the laser is not growing, the cube's Inlaser flag is cleared.
 */
using UnityEngine;

public class laserBehaviour : MonoBehaviour {

	// Use this for initialization
	public bool warningLaser;
	public float DelayBetweenExpend;
	public bool expend;
	public float timerExpend;
	public float originalTimerExpend;
	public float originalDelay;
	public GameObject Laser;
	public float MoreTimer;
	public GameObject cube;
	void Start () {
		originalTimerExpend = timerExpend;
		originalDelay = DelayBetweenExpend;
		DelayBetweenExpend = DelayBetweenExpend + MoreTimer;
	}
	
	// Update is called once per frame
	void Update () {
			if (warningLaser == true) {
				DelayBetweenExpend -= Time.deltaTime;
			if (DelayBetweenExpend <= 0) {
				expend = true;
				timerExpend -= Time.deltaTime;
			}
			if (timerExpend <= 0) {
				expend = false;
				timerExpend = originalTimerExpend;
				DelayBetweenExpend = originalDelay;
				transform.localScale = new Vector3(0, 0.2f, 0.2f);
				Laser.GetComponent<stopExpend> ().touched = false;

			}
			if (Laser.GetComponent<stopExpend> ().touched == true ) {
				expend = false;
			}
			if (expend == true) {
				transform.localScale += new Vector3 (0.5f, 0, 0);
			}
			if (expend == false) {
				cube.GetComponent<stopExpend> ().Inlaser = false;
				
			}
		}
}
}
