/*
 * Drives a UI health bar from the player's MyPlayerControl every frame. The main bar's horizontal
 * scale tracks health as a fraction of maximum health. Active and inactive states 1 to 4 map to
 * green, red, yellow and blue. The main bar and its background take the active state's colour, and
 * the secondary background takes the inactive state's colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour {

    public GameObject ThePlayer;
    public RawImage SecondaryColoBcg;
    public RawImage MainHealthBar;
    public RawImage HealthBarBCG;

    /// <summary>
    /// Copy of the player's inactive state, refreshed each frame for the checks below.
    /// </summary>
    int playerInactiveState;

    public float ration;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        ration = ThePlayer.GetComponent<MyPlayerControl>().PlayerHealth / ThePlayer.GetComponent<MyPlayerControl>().PlayerMaxHealth;
        // The 1.6 factor sets the full width: a ration of 0.5 gives an x scale of 0.8, while y
        // stays fixed at 0.5.
        MainHealthBar.rectTransform.localScale = new Vector3(ration * 1.6f, 0.5f, 1f);

        // A state outside 1 to 4 matches no branch, so the colour from an earlier frame stays.
        if(ThePlayer.GetComponent<MyPlayerControl>().PlayerActiveState == 1)
        {
            MainHealthBar.GetComponent<RawImage>().color = Color.green;
            HealthBarBCG.GetComponent<RawImage>().color = Color.green;
        }
        if (ThePlayer.GetComponent<MyPlayerControl>().PlayerActiveState == 2)
        {
            MainHealthBar.GetComponent<RawImage>().color = Color.red;
            HealthBarBCG.GetComponent<RawImage>().color = Color.red;
        }
        if (ThePlayer.GetComponent<MyPlayerControl>().PlayerActiveState == 3)
        {
            MainHealthBar.GetComponent<RawImage>().color = Color.yellow;
            HealthBarBCG.GetComponent<RawImage>().color = Color.yellow;
        }
        if (ThePlayer.GetComponent<MyPlayerControl>().PlayerActiveState == 4)
        {
            MainHealthBar.GetComponent<RawImage>().color = Color.blue;
            HealthBarBCG.GetComponent<RawImage>().color = Color.blue;
        }

        playerInactiveState = ThePlayer.GetComponent<MyPlayerControl>().PlayerInactiveState;

        if (playerInactiveState == 1)
        {
            SecondaryColoBcg.GetComponent<RawImage>().color = Color.green;
            
        }

        if (playerInactiveState == 2)
        {
            SecondaryColoBcg.GetComponent<RawImage>().color = Color.red;
            
        }

        if (playerInactiveState == 3)
        {
            SecondaryColoBcg.GetComponent<RawImage>().color = Color.yellow;
            
        }
        if (playerInactiveState == 4)
        {
            SecondaryColoBcg.GetComponent<RawImage>().color = Color.blue;

        }

    }
}
