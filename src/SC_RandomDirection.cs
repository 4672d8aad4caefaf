/*
 * Sets a random start rotation: each axis gets 0 to 360 degrees, multiplied by the matching
 * component of rotation.
 */
using UnityEngine;

public class SC_RandomDirection : MonoBehaviour {

    private Vector3 direction;
    public Vector3 rotation = Vector3.forward;

    void Start() {
        direction = new Vector3(Random.Range(0f,360f),Random.Range(0f,360f),Random.Range(0f,360f)); 
        direction.Scale(rotation);
        transform.localEulerAngles = direction;
    }
}
