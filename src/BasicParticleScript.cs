using UnityEngine;

public class BasicParticleScript : MonoBehaviour {

    private float timerBeforeDeath = 1.5f;//1.5f

	// Use this for initialization
	void Start () {
	}

    // Update is called once per frame
    void Update()
    {
        timerBeforeDeath -= Time.deltaTime;

        if (timerBeforeDeath <= 0.0f)
        {
            Destroy(this.gameObject);//supprimer l'objet destroy
        }
    }
}
