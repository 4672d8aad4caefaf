/*
 * Turns the object to face the main camera after every frame's Update calls.
 */
using UnityEngine;

public class SC_Billboard : MonoBehaviour {

    private Transform myTransform;
    private Transform target;

    void Awake() {
        myTransform = transform;
        target = Camera.main.transform;

    }

    void LateUpdate() {
        myTransform.LookAt(target);
    }
}
