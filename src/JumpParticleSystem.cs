using UnityEngine;

public class JumpParticleSystem : MonoBehaviour {

    public GameObject ThePlayer;
    float timer = 2.0f;

    // Use this for initialization
    void Start () {
        ThePlayer = GameObject.FindGameObjectWithTag("Player");
    }
	
	// Update is called once per frame
	void Update () {

        transform.parent = ThePlayer.transform;

        timer -= Time.deltaTime;
        if (timer<= 0.0f)
        {
            Destroy(this.gameObject);
        }
    }
}
