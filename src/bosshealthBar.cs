/*
 * Every frame, scales a UI health bar to the boss's remaining health fraction and tints it with
 * the boss's current colour state.
 */
using UnityEngine;
using UnityEngine.UI;

public class bosshealthBar : MonoBehaviour {
public GameObject TheBoss;
public RawImage MainHealthBar;

private int playersecondaryHealth;
public float ration;
private EnnemyState ennemystateboss;

	// Use this for initialization
	void Start ()
    {   
        ennemystateboss = TheBoss.GetComponent<EnnemyState>();
    }
	
	// Update is called once per frame
	void Update ()
    {   ration = ennemystateboss.health / ennemystateboss.originalhealth;
        // The fraction scales a full width of 1.6; for example, 50 of 100 health gives a ratio of
        // 0.5 and an x scale of 0.8.
        MainHealthBar.rectTransform.localScale = new Vector3 (ration*1.6f , 0.5f, 1f);
        // States 1 to 4 map to green, red, yellow and blue; any other state value leaves the
        // current colour unchanged.
        if (ennemystateboss.State == 1)
        {
            MainHealthBar.GetComponent<RawImage>().color = Color.green;
        }
        if (ennemystateboss.State == 2)
        {
            MainHealthBar.GetComponent<RawImage>().color = Color.red;
        }
        if (ennemystateboss.State == 3)
        {
            MainHealthBar.GetComponent<RawImage>().color = Color.yellow;
        }
        if (ennemystateboss.State == 4)
        {
            MainHealthBar.GetComponent<RawImage>().color = Color.blue;
        }
        
    }
}
