/*
 * Drives the player every frame: jumping, walking and dashing through the Rigidbody2D velocity,
 * gravity flipping, form-coloured shots, form swapping, sprite tints and the physics layer. Update
 * runs in a fixed order, and later steps overwrite earlier ones: the phasing tint replaces the
 * form tint, and the ground check feeds the next frame's jumps. Other scripts lower health; at
 * zero the player is frozen, hidden and drawn toward the checkpoint chosen from the
 * CheckPointState manager. The player revives when timerdeath runs out. Trigger objects named
 * ChangeStateOne to ChangeStateFour set the active form directly.
 */
using UnityEngine;

public class MyPlayerControl : MonoBehaviour {

	public GameObject dashbase;
	/// <summary>
	/// Form numbers 1 to 4: 1 multi-jumps, 2 dashes, 3 flips gravity, 4 phases while E is held. The
	/// inactive form is the one a right click swaps in.
	/// </summary>
	public int PlayerActiveState;
	public int PlayerInactiveState;
	public int ForceDash;
	public int MaxSpeed;
	public int NormalSpeed;
	public int Myspeed;
	public int jumpHeight;
	private Rigidbody2D MyrigidBody;
	public Transform groundPoint;
	public float radius;
	public LayerMask groundmask;
	public LayerMask Othergroundmask;
	public GameObject dangerouszone;
	public GameObject safeZone;
	public GameObject safeZoneTwo;
	public GameObject safeZoneThree;
	public GameObject safeZoneFour;
	public GameObject safeZoneFive;
	public GameObject safeZoneSix;
	public GameObject safeZoneSeven;
	public GameObject safeZoneEight;
	public bool isGrounded;
	public int extraJump;
	/// <summary>
	/// Sign of the vertical scale, -1 while gravity is reversed so the sprite is drawn upside down.
	/// </summary>
	public int scaleGravity = 1;
	private int originalExtraJump;
	/// <summary>
	/// Dash cooldown left in seconds; E starts a dash only once it is at or below zero.
	/// </summary>
	public float timerdash;
	/// <summary>
	/// Seconds of dash left; any value above zero keeps dashOn set.
	/// </summary>
	public float durationdash;
	public Transform PlayerPoint;
	public bool gravityreverse;
	public int LocalScaleVertical = 1;
	public GameObject ChangeableBody;
	public GameObject ChangeableHair;
	public GameObject ChangeableSkin;
	public float PlayerHealth;
	public float PlayerMaxHealth;
	private int tempostate;
	public GameObject BlueProj;
	public GameObject YellowProj;
	public GameObject RedProj;
	public GameObject GreenProj;
	public GameObject SuperBlueProj;
	public GameObject SuperYellowProj;
	public GameObject SuperRedProj;
	public GameObject SuperGreenProj;
	public GameObject particletest;
	public Transform playerCenter;
	public GameObject jumpParticle;
	public int DashSpeed;
	public int OriginalDashSpeed;
	public int NegativeOriginalDashSpeed;
	public float startDashDuration;
	public GameObject Yelloexplosion;
	public GameObject Blueexplosion;
	public GameObject Greenexplosion;
	public GameObject Redexplosion;
	public bool Playerdeath;
	/// <summary>
	/// Compared with RequireCharge to choose between normal and super shots; a super shot resets it
	/// to 0.
	/// </summary>
	public float Supercharge;
	public float RequireCharge;
	public GameObject DashSound;
	public GameObject ThCamera;

	public Transform LastCheckPoint;
	public Transform CheckPointOne;
	public Transform CheckPointTwo;
	public Transform CheckPointThree;
	public Transform CheckPointFour;
	public Transform CheckPointFive;
	public Transform CheckPointSix;
	public GameObject CheckPointManager;
	/// <summary>
	/// Counts down only while dead and is reset to 3 on revival, so every death after the first
	/// lasts 3 seconds.
	/// </summary>
	public float timerdeath;
	public int FirstCheckPoint;
	public GameObject explodingrock;


	public bool checkRight;
	public bool dashOn;
	public float timerpush;

	// Use this for initialization
	void Start () {
		// Both signs are cached so DashSpeed can be rewritten from checkRight each frame without
		// losing its magnitude.
		OriginalDashSpeed = DashSpeed;
		NegativeOriginalDashSpeed = - DashSpeed;
		GetComponent<startColor>().enabled = true;
		MyrigidBody = GetComponent<Rigidbody2D> ();
		// Originals are kept so extra jumps refill on the ground and walking speed is restored
		// after a dash.
		originalExtraJump = extraJump;
		NormalSpeed = Myspeed;
		// The starting dash duration becomes the cooldown length. For example, 2 gives a 1 s dash
		// then 1 s of waiting, because both timers start on the same key press.
		startDashDuration = durationdash;
		PlayerMaxHealth = PlayerHealth;
	}
	void FixedUpdate() {
		
	}
	void OnTriggerEnter2D(Collider2D col){
		// ChangeStateOne keeps its collider and can fire again; the other three remove their
		// Collider2D component, so each sets the form only once.
		if (col.name == "ChangeStateOne") {
			PlayerActiveState = 1;
		}
		if (col.name == "ChangeStateTwo") {
			PlayerActiveState = 2;
			Destroy (col);
		}
		if (col.name == "ChangeStateThree") {
			PlayerActiveState = 3;
			Destroy (col);
		}
		if (col.name == "ChangeStateFour") {
			PlayerActiveState = 4;
			Destroy (col);
		}
	}

	// Update is called once per frame
	void Update () {
		if (Playerdeath == false){
			if (PlayerActiveState == 1 ) {
				// Runs before the decrement below, so it sees the same count; the particle marks
				// air jumps only.
				if (Input.GetKeyDown(KeyCode.Space) && extraJump != 0 && isGrounded == false) {
					Instantiate (jumpParticle, groundPoint.position, groundPoint.rotation);
				} 
				if (Input.GetKeyDown(KeyCode.Space) && extraJump != 0){
					extraJump--;
					MyrigidBody.velocity = new Vector2 (0, jumpHeight);
				}

				// isGrounded is written by the ground check later in Update, so this refill uses
				// the previous frame's result.
				if (isGrounded == true) {
					extraJump = originalExtraJump;
				}

			}	

			// Leaving the gravity form always drops back to normal gravity.
			if(PlayerActiveState != 3){
				gravityreverse = false;
			}
			// Forms other than 1 get a single jump, only from the ground, pushed away from
			// whichever surface gravity points at.
			if (PlayerActiveState != 1) {
				if (gravityreverse == false && Input.GetKeyDown(KeyCode.Space) && isGrounded == true){
					MyrigidBody.velocity = new Vector2 (0, jumpHeight);
				}
				if (gravityreverse == true && Input.GetKeyDown(KeyCode.Space) && isGrounded == true){
					MyrigidBody.velocity = new Vector2 (0, -jumpHeight);
				}
			}
		}
		// Manager states pair up: 0 or 4 map to checkpoint one, 1 or 5 to two, 2 or 6 to three, 3
		// or 7 to four, 8 to five and 9 to six. Any other value leaves LastCheckPoint unchanged.
		if (CheckPointManager.GetComponent<CheckPointState> ().CheckpointState == 0 || CheckPointManager.GetComponent<CheckPointState> ().CheckpointState == 4) 
		{
			LastCheckPoint = CheckPointOne;
		}
		if (CheckPointManager.GetComponent<CheckPointState> ().CheckpointState == 1 || CheckPointManager.GetComponent<CheckPointState> ().CheckpointState == 5) 
		{
			LastCheckPoint = CheckPointTwo;
		}
		if (CheckPointManager.GetComponent<CheckPointState> ().CheckpointState == 2 || CheckPointManager.GetComponent<CheckPointState> ().CheckpointState == 6) 
		{
			LastCheckPoint = CheckPointThree;
		}
		if (CheckPointManager.GetComponent<CheckPointState> ().CheckpointState == 3|| CheckPointManager.GetComponent<CheckPointState> ().CheckpointState == 7) 
		{
			LastCheckPoint = CheckPointFour;
		}
		if (CheckPointManager.GetComponent<CheckPointState> ().CheckpointState == 8) 
		{
			LastCheckPoint = CheckPointFive;
		}
		if (CheckPointManager.GetComponent<CheckPointState> ().CheckpointState == 9) 
		{
			LastCheckPoint = CheckPointSix;
		}
		// Recomputed every frame so the death glide follows the current checkpoint.
		Vector3 PlayerDirectionDeath = LastCheckPoint.position - transform.position;

		if (Playerdeath == true) {
			MyrigidBody.constraints = RigidbodyConstraints2D.FreezeAll;
			ChangeableSkin.GetComponent<SpriteRenderer> ().enabled = false;
			ChangeableHair.GetComponent<SpriteRenderer> ().enabled = false;
			ChangeableBody.GetComponent<SpriteRenderer> ().enabled = false;
			GetComponent<Collider2D> ().enabled = false;
			gameObject.layer = 11;
			timerdeath -= Time.deltaTime;
			// Each frame moves 4 × deltaTime of the remaining gap, so the glide eases in. At 0.02
			// s per frame the player covers 8% of what is left.
			transform.position += PlayerDirectionDeath * Time.deltaTime * 4;

		}
		// The alive block below restores the sprites, collider, rotation freeze and layer in this
		// same frame.
		if (timerdeath <= 0) {
			Playerdeath = false;
			timerdeath = 3;
		}
		// The timer runs only while dead and rests at 3 otherwise, so this heals only in the last
		// 2 seconds of a death. At 50 per second that gives at most about 100.
		if (timerdeath > 0 && timerdeath < 2 && PlayerHealth < PlayerMaxHealth) {
			PlayerHealth+= Time.deltaTime * 50;

		}

		// Health is set to 0.01 so this check does not fire again next frame; the explosion colour
		// follows the form that died.
		if (PlayerHealth <= 0 && PlayerActiveState == 1) {
			Instantiate (Greenexplosion, PlayerPoint.position, PlayerPoint.rotation);
			PlayerHealth = 0.01f;
			Playerdeath = true;
		}
		if (PlayerHealth <= 0 && PlayerActiveState == 2) {
			Playerdeath = true;
			Instantiate (Redexplosion, PlayerPoint.position, PlayerPoint.rotation);
			PlayerHealth = 0.01f;
		}
		if (PlayerHealth <= 0 && PlayerActiveState == 3) {
			Instantiate (Yelloexplosion, PlayerPoint.position, PlayerPoint.rotation);
			PlayerHealth = PlayerMaxHealth;
			Playerdeath = true;
			PlayerHealth = 0.01f;
		}
		if (PlayerHealth <= 0 && PlayerActiveState == 4) {
			Instantiate (Blueexplosion, PlayerPoint.position, PlayerPoint.rotation);
			PlayerHealth = PlayerMaxHealth;
			Playerdeath = true;
			PlayerHealth = 0.01f;
		}
		// X follows facing and Y follows gravity; both are set later in Update, so this applies
		// the previous frame's values.
		transform.localScale = new Vector3 (LocalScaleVertical, scaleGravity, 1);
		
		if ( Playerdeath == false) {
			ChangeableSkin.GetComponent<SpriteRenderer> ().enabled = true;
			ChangeableHair.GetComponent<SpriteRenderer> ().enabled = true;
			ChangeableBody.GetComponent<SpriteRenderer> ().enabled = true;
			GetComponent<Collider2D> ().enabled = true;

			// Replaces the FreezeAll used while dead.
			MyrigidBody.constraints = RigidbodyConstraints2D.FreezeRotation;
			// Normal and super shots exclude each other. A super shot spends the whole charge and
			// sets the camera shake to 1.
			if (Supercharge < RequireCharge){
				if (Input.GetMouseButtonDown (0) && PlayerActiveState ==4) {
					GetComponent<AudioSource> ().Play ();
					Instantiate (BlueProj, PlayerPoint.position, PlayerPoint.rotation);
				}
				if (Input.GetMouseButtonDown (0) && PlayerActiveState == 3) {
					GetComponent<AudioSource> ().Play ();
					Instantiate (YellowProj, PlayerPoint.position, PlayerPoint.rotation);
				}
				if (Input.GetMouseButtonDown (0) && PlayerActiveState == 2) {
					GetComponent<AudioSource> ().Play ();
					Instantiate (RedProj, PlayerPoint.position, PlayerPoint.rotation);
				}
				if (Input.GetMouseButtonDown (0) && PlayerActiveState == 1) {
					GetComponent<AudioSource> ().Play ();


					Instantiate (GreenProj, PlayerPoint.position, PlayerPoint.rotation);
				}
			}
		if (Supercharge >= RequireCharge) {
			if (Input.GetMouseButtonDown (0) && PlayerActiveState == 4) {
				ThCamera.GetComponent<CameraShake> ().shakeDuration = 1;
				Supercharge = 0;
				Instantiate (SuperBlueProj, PlayerPoint.position, PlayerPoint.rotation);
			}
			if (Input.GetMouseButtonDown (0) && PlayerActiveState == 3) {
				ThCamera.GetComponent<CameraShake> ().shakeDuration = 1;
				Supercharge = 0;
				Instantiate (SuperYellowProj, PlayerPoint.position, PlayerPoint.rotation);
			}
			if (Input.GetMouseButtonDown (0) && PlayerActiveState == 2) {
				Supercharge = 0;
				ThCamera.GetComponent<CameraShake> ().shakeDuration = 1;
				GetComponent<AudioSource> ().Play ();
				Instantiate (SuperRedProj, PlayerPoint.position, PlayerPoint.rotation);
			}
			if (Input.GetMouseButtonDown (0) && PlayerActiveState == 1) {
				GetComponent<AudioSource> ().Play ();
				Supercharge = 0;
				ThCamera.GetComponent<CameraShake> ().shakeDuration = 1;
				Instantiate (SuperGreenProj, PlayerPoint.position, PlayerPoint.rotation);
			}}

		

			



			// The black fill is replaced by the form tints below in the same frame.
			if (Input.GetMouseButtonDown (1)) {
				ChangeableSkin.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 1);
				ChangeableBody.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 1);
				ChangeableHair.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 1);
				ChangeableHair.GetComponent<AudioSource> ().Play ();
				Instantiate (particletest, playerCenter.position, playerCenter.rotation);
				tempostate = PlayerActiveState;
				PlayerActiveState = PlayerInactiveState;
				PlayerInactiveState = tempostate;
			}
			// Skin and body show the active form's colour; the hair shows the form that a right
			// click would swap in.
			if (PlayerActiveState == 1) {
				ChangeableSkin.GetComponent<SpriteRenderer> ().color = new Color (0.9f, 1, 0.9f, 1);
				ChangeableBody.GetComponent<SpriteRenderer> ().color = new Color (0.8f, 1, 0.8f, 1);
			}
			if (PlayerInactiveState == 1) {
				
				ChangeableHair.GetComponent<SpriteRenderer> ().color = new Color (0.8f, 1, 0.8f, 1);
			}
			if (PlayerActiveState == 2) {
				ChangeableSkin.GetComponent<SpriteRenderer> ().color = new Color (1, 0.8f, 0.8f, 1);
				ChangeableBody.GetComponent<SpriteRenderer> ().color = new Color (1, 0.1f, 0.1f, 1);
			} 
			if (PlayerInactiveState == 2) {

				ChangeableHair.GetComponent<SpriteRenderer> ().color = new Color (1, 0.1f, 0.1f, 1);
			}


			if (PlayerActiveState == 4) {
				ChangeableSkin.GetComponent<SpriteRenderer> ().color = new Color (0.8f, 0.8f, 1, 1);
				ChangeableBody.GetComponent<SpriteRenderer> ().color = new Color (0.1f, 0.4f, 1, 1);

			} 
			if (PlayerInactiveState == 4) {
				
				ChangeableHair.GetComponent<SpriteRenderer> ().color = new Color (0.1f, 0.4f, 1, 1);
			}
			if (PlayerActiveState == 3) {
				ChangeableSkin.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 0.6f, 1);
				ChangeableBody.GetComponent<SpriteRenderer> ().color = new Color (0.9f, 1, 0f, 1);
			}
			if (PlayerInactiveState == 3) {

				ChangeableHair.GetComponent<SpriteRenderer> ().color = new Color (0.9f, 1, 0f, 1);
			}
			if (gravityreverse == true) {
				scaleGravity = -1;
				MyrigidBody.gravityScale = -1;
			}
			if (gravityreverse == false) {
				scaleGravity = 1;
				MyrigidBody.gravityScale = 1;
			}

			// dashOn is derived from the remaining dash time before that time is counted down.
			if (durationdash > 0) {
				GetComponent<Animator> ().SetBool ("dashEnabled", (durationdash > 0));
				GetComponent<Animator> ().SetBool ("enabled", false);
				dashOn = true;
			}
			if (durationdash <= 0) {
				GetComponent<Animator> ().SetBool ("dashEnabled", false);
				dashOn = false;
			}
			
			if (timerdash > 0) {
				timerdash -= Time.deltaTime;
			}
			if (durationdash > 0) {
				durationdash -= Time.deltaTime;
			}

			if (dashOn == true) {
				dashbase.SetActive (true);
				// During a dash the horizontal speed is fixed and the vertical speed kept, so
				// input is ignored and the ground check below is skipped.
				MyrigidBody.velocity = new Vector2 (DashSpeed, MyrigidBody.velocity.y);

			}

	
			if (dashOn == false) {
				
				dashbase.SetActive (false);
				
				Myspeed = NormalSpeed ;
				MyrigidBody.velocity = new Vector2 (Input.GetAxis ("Horizontal") * Myspeed, MyrigidBody.velocity.y);
				// Ground is tested only while not dashing; the result drives the next frame's
				// jumps and flips.
				isGrounded = Physics2D.OverlapCircle (groundPoint.position, radius, groundmask); 
			}


			// Uses the facing from the previous frame, because checkRight is updated below.
			if (checkRight == true) {
				DashSpeed = OriginalDashSpeed;
			}
			if (checkRight == false) {
				DashSpeed = NegativeOriginalDashSpeed;
			}

			// Zero input keeps the last facing.
			if (Input.GetAxis ("Horizontal") > 0) {
				LocalScaleVertical = 1;
				checkRight = true;
			} else if (Input.GetAxis ("Horizontal") < 0) {
				checkRight = false;

				LocalScaleVertical = -1;
			}


			if (Input.GetAxis ("Horizontal") != 0 && dashOn == false) {
				GetComponent<Animator> ().SetBool ("enabled", true);
			}
			if (Input.GetAxis ("Horizontal") == 0) {
				GetComponent<Animator> ().SetBool ("enabled", false);
			}
			if (PlayerActiveState == 2) {
				// A dash always lasts 1 second and restarts the cooldown from startDashDuration.
				if (Input.GetKeyDown (KeyCode.E) && timerdash <= 0) {
					durationdash = 1;
					timerdash = startDashDuration;
				}
			

				if (Input.GetKeyDown (KeyCode.E) && checkRight == false) {
					dashOn = true;
				}
			}

			if (PlayerActiveState == 3) {
				// Flipping needs the ground, so gravity cannot be toggled again in mid-air.
				if (Input.GetKeyDown (KeyCode.E) && isGrounded == true) {
					gravityreverse = !gravityreverse; 
				}
			}

			// Any of the eight safe fields puts the player on layer 14, taking priority over the
			// phasing and normal layers.
			if (safeZone.GetComponent<safefield> ().isSafe == true || safeZoneTwo.GetComponent<safefield> ().isSafe == true || safeZoneThree.GetComponent<safefield> ().isSafe == true || safeZoneFour.GetComponent<safefield> ().isSafe == true || safeZoneFive.GetComponent<safefield> ().isSafe == true || safeZoneSix.GetComponent<safefield> ().isSafe == true || safeZoneSeven.GetComponent<safefield> ().isSafe == true || safeZoneEight.GetComponent<safefield> ().isSafe == true) {
				gameObject.layer = 14;
			} else {
				if (PlayerActiveState != 4) {
	
										gameObject.layer = 0;
								}
				if (PlayerActiveState == 4) {
					// Holding E makes every sprite translucent blue (alpha 0.4), overriding this
					// frame's tints, and moves the player to layer 10. Releasing it returns the
					// player to layer 0.
					if ( Input.GetKey(KeyCode.E)  ) {
										ChangeableSkin.GetComponent<SpriteRenderer> ().color = new Color (0.1f, 0.4f, 1, 0.4f);
										ChangeableHair.GetComponent<SpriteRenderer> ().color = new Color (0.1f, 0.4f, 1, 0.4f);
										ChangeableBody.GetComponent<SpriteRenderer> ().color = new Color (0.1f, 0.4f, 1, 0.4f);
										gameObject.layer = 10;
								} else {
										gameObject.layer = 0;
								}
						}if (Playerdeath == false) {
					if (PlayerActiveState != 4) {
										gameObject.layer = 0;
								}
						}
				}
		}
		
	}

}
