using UnityEngine;
using UnityEngine.UI;

public class bosshealthBar : MonoBehaviour {
public GameObject TheBoss;
public RawImage MainHealthBar;

private int playersecondaryHealth;
public float ration;
private EnnemyState ennemstateboss;

	// Use this for initialization
	void Start ()
    {   
        ennemstateboss = TheBoss.GetComponent<EnnemyState>();
    }
	
	// Update is called once per frame
	void Update ()
    {   ration = ennemstateboss.health / ennemstateboss.originalhealth;
        MainHealthBar.rectTransform.localScale = new Vector3 (ration*1.6f , 0.5f, 1f);
        if (ennemstateboss.State == 1)
        {
            MainHealthBar.GetComponent<RawImage>().color = Color.green;
        }
        if (ennemstateboss.State == 2)
        {
            MainHealthBar.GetComponent<RawImage>().color = Color.red;
        }
        if (ennemstateboss.State == 3)
        {
            MainHealthBar.GetComponent<RawImage>().color = Color.yellow;
        }
        if (ennemstateboss.State == 4)
        {
            MainHealthBar.GetComponent<RawImage>().color = Color.blue;
        }
        
    }
}
