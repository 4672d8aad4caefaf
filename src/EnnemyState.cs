using UnityEngine;

public class EnnemyState : MonoBehaviour {

    public int State;// 0= patroll, 1 = targeting;
    public float health;// enemy life will it serve to get outside of the scene?


    public GameObject Explosion;
    public Transform Point;

    public GameObject theplayer;

    public float originalhealth;

    public GameObject thebase;

    public GameObject LightOne;

    public bool dead = false;// on verifie si l'objet est tué

    // Use this for initialization
    void Start () {
        originalhealth = health;
    }

// Update is called once per frame
void Update()
    {
        // LIFE
        if (health <=0)
        {
            LightOne.GetComponent<Renderer>().enabled = false;
            GetComponent<Collider2D>().enabled = false;
            GetComponent<Renderer>().enabled = false;
            Instantiate(Explosion, Point.position, Point.rotation);
            thebase.SetActive(false);
            health = 1.0f;
            dead = true;
        }
        if (theplayer.GetComponent<MyPlayerControl>().Playerdeath == true)
        {
            EnnemyReturn();
        }
    }
    public void EnnemyReturn()
    {
        LightOne.GetComponent<Renderer>().enabled = true;
        dead = false;
        health = originalhealth;
        GetComponent<Collider2D>().enabled = true;
        GetComponent<Renderer>().enabled = true;
        thebase.SetActive(true);
    }
}
