/*
 * Pulses uniform scale as midScale times ratio raised to sin(time·rate). Scale swings between
 * midScale/ratio and midScale·ratio.
 */
using UnityEngine;

public class SC_Siny : MonoBehaviour {

    public float rate;
    public float midScale;
    public float ratio;
    private Vector3 scale;


	void Update () {
        float inc = midScale * Mathf.Pow(ratio, Mathf.Sin(Time.time * rate));

        for (int i = 0; i < 3; i++) {
            scale = inc * Vector3.one;
            transform.localScale = scale;
        }

	}
}
