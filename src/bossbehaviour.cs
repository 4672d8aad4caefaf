/*
 * Runs a boss fight built on four coloured states. Start schedules ChangeState every 8 seconds and
 * RespawnEnnemy every 39 seconds, and starts the WallOfBall coroutine, which fires volleys of
 * coloured bullets from twelve points while the boss has health. bossState is shared: ChangeState
 * sets it and copies it into the boss's EnnemyState.State, and RespawnEnnemy reads it. Update
 * watches the boss's health and, once it drops to 1 or less, removes the helper enemies and
 * turrets, plays the death effects and hands over to KillBoss, which ends the fight three seconds
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bossbehaviour : MonoBehaviour {
public float timerstate;
/// <summary>
/// Current colour state, kept from 1 to 4 once ChangeState has run: 1 green, 2 red, 3 yellow, 4
/// blue.
/// </summary>
public int bossState;
public Transform thispos;
public GameObject LightOfTheBoss;
/// <summary>
/// Colour of the current bullet volley, drawn at random by WallOfBall independently of bossState.
/// </summary>
public int BallNumber;
public GameObject Filter;
/// <summary>
/// Every volley uses all twelve spawn points below, one bullet at each.
/// </summary>
public Transform InstantiatePointOne;
public Transform InstantiatePointTwo;
public Transform InstantiatePointThree;
public Transform InstantiatePointFour;
public Transform InstantiatePointFive;
public Transform InstantiatePointSix;
public Transform InstantiatePointSeven;
public Transform InstantiatePointEight;
public Transform InstantiatePointNine;
public Transform InstantiatePointTen;
public Transform InstantiatePointEleven;
public Transform InstantiatePointTwelve;
private float timerbeforedeath;
public GameObject destructionSoundBase;

public GameObject bulletGreen;
public GameObject bulletBlue;
public GameObject bulletYellow;
public GameObject bulletRed;
public GameObject TurretOne;
public GameObject TurretTwo;
public GameObject TurretThree;
public GameObject EnnemyOne;
public GameObject EnnemyTwo;
public GameObject EnnemyThree;
/// <summary>
/// Cached in Start; Update reads its health every frame to detect the boss's defeat.
/// </summary>
private EnnemyState EnnemyStateBoss;
private Animator animator;
public AudioClip hit;
private EnnemyState ennemystateOne;
private EnnemyState ennemystateTwo;
private EnnemyState ennemystateThree;
private EnnemyState ennemystateFour;
private EnnemyState ennemystateFive;
public GameObject EpicExplosion;
private AudioSource Theaudio;
public GameObject TriggerEnd;

/// <summary>
/// MaxState is both the wrap value in ChangeState and the exclusive upper bound of Random.Range in
/// WallOfBall, so both produce values from 1 to 4.
/// </summary>
private int minState = 1;
private int MaxState = 5;

	// Use this for initialization
	void Start ()
    {
        // Both repeating calls first fire one second after Start.
        InvokeRepeating("ChangeState", 1f, 8f);
        InvokeRepeating("RespawnEnnemy", 1f, 39f);
        animator = GetComponent<Animator>();
        // The coroutine runs up to its first wait inside this call, so the warning filter is
        // already coloured during Start.
        StartCoroutine(WallOfBall());
        ennemystateOne = EnnemyOne.GetComponent<EnnemyState>();
        ennemystateTwo = EnnemyTwo.GetComponent<EnnemyState>();
        ennemystateThree = EnnemyThree.GetComponent<EnnemyState>();
        EnnemyStateBoss = GetComponent<EnnemyState>();
        Theaudio = destructionSoundBase.GetComponent<AudioSource>();
    
    
    }
	
	// Update is called once per frame
	void Update ()
    {
		
    // The death block runs once, because disabling the behaviour stops Update; the KillBoss
    // coroutine keeps running on the disabled component.
    if (EnnemyStateBoss.health <= 1f)
        {
            Destroy(EnnemyOne);
            Destroy(EnnemyTwo);
            Destroy(EnnemyThree);
            Destroy(TurretOne);
            Destroy(TurretTwo);
            Destroy(TurretThree);
            Theaudio.PlayOneShot(hit, 1f);
            // Plays the boss animation three times faster during the three seconds before KillBoss
            // destroys it.
            animator.speed = 3f;
            Instantiate(EpicExplosion, thispos.position, thispos.rotation);

            StartCoroutine(KillBoss());
            enabled = false;
        }
    }

    void ChangeState()
    {
    

    // Increment first, then wrap: from 3 the state becomes 4, and from 4 it becomes 5, which the
    // next check resets to 1, so 5 never stays in bossState.
    if (bossState < MaxState)
        {
            bossState += 1;
        }
    if (bossState == MaxState)
        {
            bossState = minState;
        }
    if (bossState == 1)
        {
            
            // The light's colour follows bossState, in the same colour order as the bullet volleys
            // and the health bar.
            LightOfTheBoss.GetComponent<SpriteRenderer>().color = new Color(0.2f, 1f, 0.2f, 1f);
        }

    if (bossState == 2)
        {
            LightOfTheBoss.GetComponent<SpriteRenderer>().color = new Color(1f, 0.1f, 0.2f, 1f);

        }
    if (bossState == 3)
        {

            LightOfTheBoss.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 0.2f, 1f);
        }
    if (bossState == 4)
        {

            LightOfTheBoss.GetComponent<SpriteRenderer>().color = new Color(0.1f, 0.1f, 1f, 1f);
        }
        // Published on EnnemyState, where bosshealthBar reads it to tint the health bar.
        GetComponent<EnnemyState>().State = bossState;
    }
    /// <summary>
    /// Each pass picks a colour, shows the Filter in that colour as a warning, hides it, fires
    /// twelve bullets of that colour and then waits 20 seconds, so volleys come about every 23 to
    /// 24 seconds. Health is checked only at the top of each pass; destroying the boss in KillBoss
    /// also ends the loop.
    /// </summary>
    IEnumerator WallOfBall ()

    {
        while(GetComponent<EnnemyState>().health >0f)

        {

            BallNumber = UnityEngine.Random.Range(minState, MaxState);
            if (BallNumber == 1)
            {
                Filter.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 1f);
                // The green warning lasts 4 seconds; the other three colours wait 3.
                yield return new WaitForSeconds(4);
                // Alpha 0 makes the filter invisible; every branch resets it to this same
                // transparent colour.
                Filter.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0f);
                Instantiate(bulletGreen, InstantiatePointOne.position, InstantiatePointOne.rotation);
                Instantiate(bulletGreen, InstantiatePointTwo.position, InstantiatePointTwo.rotation);
                Instantiate(bulletGreen, InstantiatePointThree.position, InstantiatePointThree.rotation);
                Instantiate(bulletGreen, InstantiatePointFour.position, InstantiatePointFour.rotation);
                Instantiate(bulletGreen, InstantiatePointFive.position, InstantiatePointFive.rotation);
                Instantiate(bulletGreen, InstantiatePointSix.position, InstantiatePointSix.rotation);
                Instantiate(bulletGreen, InstantiatePointSeven.position, InstantiatePointSeven.rotation);
                Instantiate(bulletGreen, InstantiatePointEight.position, InstantiatePointEight.rotation);
                Instantiate(bulletGreen, InstantiatePointNine.position, InstantiatePointNine.rotation);
                Instantiate(bulletGreen, InstantiatePointTen.position, InstantiatePointTen.rotation);
                Instantiate(bulletGreen, InstantiatePointEleven.position, InstantiatePointEleven.rotation);
                Instantiate(bulletGreen, InstantiatePointTwelve.position, InstantiatePointTwelve.rotation);
            }

            if (BallNumber == 2)
            {
                Filter.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 1f);
                yield return new WaitForSeconds(3);
                Filter.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0f);
                Instantiate(bulletRed, InstantiatePointOne.position, InstantiatePointOne.rotation);
                Instantiate(bulletRed, InstantiatePointTwo.position, InstantiatePointTwo.rotation);
                Instantiate(bulletRed, InstantiatePointThree.position, InstantiatePointThree.rotation);
                Instantiate(bulletRed, InstantiatePointFour.position, InstantiatePointFour.rotation);
                Instantiate(bulletRed, InstantiatePointFive.position, InstantiatePointFive.rotation);
                Instantiate(bulletRed, InstantiatePointSix.position, InstantiatePointSix.rotation);
                Instantiate(bulletRed, InstantiatePointSeven.position, InstantiatePointSeven.rotation);
                Instantiate(bulletRed, InstantiatePointEight.position, InstantiatePointEight.rotation);
                Instantiate(bulletRed, InstantiatePointNine.position, InstantiatePointNine.rotation);
                Instantiate(bulletRed, InstantiatePointTen.position, InstantiatePointTen.rotation);
                Instantiate(bulletRed, InstantiatePointEleven.position, InstantiatePointEleven.rotation);
                Instantiate(bulletRed, InstantiatePointTwelve.position, InstantiatePointTwelve.rotation);
            }

            if (BallNumber == 3)
            {
                Filter.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 0f, 1f);
                yield return new WaitForSeconds(3);
                Filter.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0f);
                Instantiate(bulletYellow, InstantiatePointOne.position, InstantiatePointOne.rotation);
                Instantiate(bulletYellow, InstantiatePointTwo.position, InstantiatePointTwo.rotation);
                Instantiate(bulletYellow, InstantiatePointThree.position, InstantiatePointThree.rotation);
                Instantiate(bulletYellow, InstantiatePointFour.position, InstantiatePointFour.rotation);
                Instantiate(bulletYellow, InstantiatePointFive.position, InstantiatePointFive.rotation);
                Instantiate(bulletYellow, InstantiatePointSix.position, InstantiatePointSix.rotation);
                Instantiate(bulletYellow, InstantiatePointSeven.position, InstantiatePointSeven.rotation);
                Instantiate(bulletYellow, InstantiatePointEight.position, InstantiatePointEight.rotation);
                Instantiate(bulletYellow, InstantiatePointNine.position, InstantiatePointNine.rotation);
                Instantiate(bulletYellow, InstantiatePointTen.position, InstantiatePointTen.rotation);
                Instantiate(bulletYellow, InstantiatePointEleven.position, InstantiatePointEleven.rotation);
                Instantiate(bulletYellow, InstantiatePointTwelve.position, InstantiatePointTwelve.rotation);
            }

            if (BallNumber == 4)
            {
                Filter.GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 1f, 1f);
                yield return new WaitForSeconds(3);
                Filter.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0f);
                Instantiate(bulletBlue, InstantiatePointOne.position, InstantiatePointOne.rotation);
                Instantiate(bulletBlue, InstantiatePointTwo.position, InstantiatePointTwo.rotation);
                Instantiate(bulletBlue, InstantiatePointThree.position, InstantiatePointThree.rotation);
                Instantiate(bulletBlue, InstantiatePointFour.position, InstantiatePointFour.rotation);
                Instantiate(bulletBlue, InstantiatePointFive.position, InstantiatePointFive.rotation);
                Instantiate(bulletBlue, InstantiatePointSix.position, InstantiatePointSix.rotation);
                Instantiate(bulletBlue, InstantiatePointSeven.position, InstantiatePointSeven.rotation);
                Instantiate(bulletBlue, InstantiatePointEight.position, InstantiatePointEight.rotation);
                Instantiate(bulletBlue, InstantiatePointNine.position, InstantiatePointNine.rotation);
                Instantiate(bulletBlue, InstantiatePointTen.position, InstantiatePointTen.rotation);
                Instantiate(bulletBlue, InstantiatePointEleven.position, InstantiatePointEleven.rotation);
                Instantiate(bulletBlue, InstantiatePointTwelve.position, InstantiatePointTwelve.rotation);
            }
                // Pause between volleys, applied at the end of every pass.
                yield return new WaitForSeconds(20f);
        }
    }

    /// <summary>
    /// While bossState is above 1, revives each of the three helper enemies whose health is exactly
    /// 1 by calling its EnnemyReturn; in state 1 or lower, none return.
    /// </summary>
    void RespawnEnnemy ()
    {
        if (bossState > 1)

        {
            if (ennemystateOne.health == 1f)
            {
                ennemystateOne.EnnemyReturn();
            }

            if (ennemystateTwo.health == 1f)
            {
                ennemystateTwo.EnnemyReturn();
            }

            if (ennemystateThree.health == 1f)
            {
                ennemystateThree.EnnemyReturn();
            }
        }  
    }

    /// <summary>
    /// Waits three seconds after the death sequence, turns on TriggerEnd, then destroys the boss
    /// object, which also stops its coroutine and repeating calls.
    /// </summary>
    IEnumerator KillBoss ()
    {
        yield return new WaitForSeconds(3);
        TriggerEnd.SetActive(true);
        Destroy(gameObject);
    }

}
