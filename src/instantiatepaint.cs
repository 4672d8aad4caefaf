/*
 * Every ten seconds, starting one second after Start, spawns one of four paint prefabs, chosen at
 * random, at that colour's own transform.
 */
using UnityEngine;

public class instantiatepaint : MonoBehaviour
{
    private int randomNumber;
    public GameObject YellowPaint;
    public GameObject RedPaint;
    public GameObject BluePaint;
    public GameObject GreenPaint;
    public Transform YellowPaintTr;
    public Transform RedPaintTr;
    public Transform BluePaintTr;
    public Transform GreenPaintTr;

    private int minNumber = 1;
    private int MaxNumber = 5;
	// Use this for initialization
	void Start ()
    {
        InvokeRepeating("PaintCreation", 1f, 10f);
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    void PaintCreation ()
    {
        // Integer Random.Range excludes its upper bound, so 1 and 5 give a value from 1 to 4, each
        // matching one branch; for example 2 spawns RedPaint at RedPaintTr.
        randomNumber = Random.Range(minNumber, MaxNumber);

        if (randomNumber == 1)
        {
            Instantiate (YellowPaint, YellowPaintTr.position, YellowPaintTr.rotation);
        }
        if (randomNumber == 2)
        {
            Instantiate(RedPaint, RedPaintTr.position, RedPaintTr.rotation);
        }
        if (randomNumber == 3)
        {
            Instantiate(BluePaint, BluePaintTr.position, BluePaintTr.rotation);
        }
        if (randomNumber == 4)
        {
            Instantiate(GreenPaint, GreenPaintTr.position, GreenPaintTr.rotation);
        }
    }
  
}
