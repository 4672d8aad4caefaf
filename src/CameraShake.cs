/*
 * Shakes this object's local position randomly around where it sat when enabled, within a sphere
 * of radius shakeAmount, until shakeDuration runs out, then puts it back.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour {

    public Transform camTransform;
    public float shakeDuration = 100f;
    public float shakeAmount;
    public float decreeaseFactor = 1.0f;

    Vector3 originalPos;

	void Awake()
    {
        camTransform = GetComponent(typeof(Transform)) as Transform;
    }

    void OnEnable()
    {
        // Awake runs before OnEnable, so camTransform is already set here.
        originalPos = camTransform.localPosition;
    }

	// Update is called once per frame
	void Update () {
		if (shakeDuration > 0.0f)
        {
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
            // With decreeaseFactor 1, the default 100 lasts 100 seconds of scaled time.
            shakeDuration -= Time.deltaTime * decreeaseFactor;
        }
        else
        {
            shakeDuration = 0.0f;
            camTransform.localPosition = originalPos;
        }

    }
}
