// The host's part: builds one level from the game's scripts, wired as they expect. It is the scene
// that the engine would load.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// All objects are made here before any frame runs; the scripts' Awake and Start come later, when
/// the host runs the first frame, so every field set in this class is in place by then.
/// </summary>
public class Level
{
	/// <summary>
	/// Both the Ground object's layer and the player's groundmask use this value; the mask is 1
	/// &lt;&lt; 8 = 256, and changing one without the other leaves the ground check finding
	/// nothing.
	/// </summary>
	const int GroundLayer = 8;

	public GameObject SaveObject, Manager, Player, Camera, Hud, PauseCanvas, Enemy, End;
	public MyPlayerControl Control;

	/// <summary>
	/// Order matters: Manager and Camera must exist before BuildPlayer, which hands both to the
	/// player's scripts, and Player must exist before the titles, HUD, enemy and health pack, which
	/// all get a reference to it.
	/// </summary>
	public Level()
	{
		SaveObject = Make("SaveSystem");
		SaveObject.AddComponent<SaveSystem>();
		Manager = Make("CheckPointManager");
		Manager.AddComponent<CheckPointState>();
		string[] numbers = { "One", "Two", "Three", "Four", "Five", "Six" };
		var points = new Transform[6];
		// Six respawn points with no components, at x = 0, 10, 20, 30, 40 and 50 (CheckPointFour
		// is 10 * 3 = 30); BuildPlayer hands them to the player in this order.
		for (int i = 0; i < 6; i++)
			points[i] = Make("CheckPoint" + numbers[i], null, 10 * i).transform;
		// Two trigger checkpoints, i = 1 and 2, at x = 10 and 20, the spots of CheckPointTwo and
		// CheckPointThree; their lower-case names are the ones GameObject.Find matches to reach
		// them.
		for (int i = 1; i <= 2; i++)
		{
			GameObject checkpoint = Make("checkpoint" + i, null, 10 * i);
			checkpoint.AddComponent<Collider2D>();
			CheckPointChange change = checkpoint.AddComponent<CheckPointChange>();
			change.CheckPointManager = Manager;
			change.AssignCheckpoint = i;
			change.checkPointShow = Make("flag" + i, checkpoint.transform, 0, 2);
			change.checkPointShow.AddComponent<Animator>();
			change.checkPointShow.AddComponent<AudioSource>();
		}

		Camera = Make("Main Camera", null, 0, 0, -10);
		Camera.tag = "MainCamera";
		Camera.AddComponent<CameraShake>().shakeAmount = 0.5f;
		Camera.GetComponent<CameraShake>().shakeDuration = 0;
		Camera.AddComponent<AudioSource>().enabled = false;
		foreach (string sound in new[] { "hitsound", "SC", "PDS", "HSW" })
			Make(sound).AddComponent<AudioSource>();

		BuildPlayer(points);
		// The player starts at the origin, with its groundPoint child at (0, -1), which is 0.2
		// from the ground's (0, -1.2); that is within the 0.3 radius set in BuildPlayer, so a
		// circle of that radius around groundPoint on layer 8 reaches the ground.
		GameObject ground = Make("Ground", null, 0, -1.2f);
		ground.layer = GroundLayer;
		ground.AddComponent<Collider2D>();

		titleSequence titles = Make("Titles").AddComponent<titleSequence>();
		// While inactive, the title parts and their children are left out of the scene's live
		// objects, so Find and FindWithTag skip them.
		titles.TitlefirstPart = Make("TitleFirstPart", titles.transform, 0, 0, 0, false);
		titles.TitleSecondPart = Make("TitleSecondPart", titles.transform, 0, 0, 0, false);
		titles.TitleThirdPart = Make("TitleThirdPart", titles.transform, 0, 0, 0, false);
		titles.ThePlayer = Player;
		titles.PlayerCam = Camera;

		Hud = Make("HUD");
		HealthBar bar = Hud.AddComponent<HealthBar>();
		bar.ThePlayer = Player;
		// Each bar gets a RectTransform because RawImage.rectTransform casts transform to
		// RectTransform, and that cast would throw on a plain Transform; these objects are roots,
		// not children of HUD.
		bar.MainHealthBar = new GameObject("MainHealthBar", typeof(RectTransform), typeof(RawImage)).GetComponent<RawImage>();
		bar.HealthBarBCG = new GameObject("HealthBarBCG", typeof(RectTransform), typeof(RawImage)).GetComponent<RawImage>();
		bar.SecondaryColoBcg = new GameObject("SecondaryColoBcg", typeof(RectTransform), typeof(RawImage)).GetComponent<RawImage>();
		SuperChargeView charge = Hud.AddComponent<SuperChargeView>();
		charge.ThePlayer = Player;
		charge.Theparticle = Make("ChargeParticle", Hud.transform);
		charge.image = Make("ChargeImage", Hud.transform).AddComponent<Image>();
		PauseCanvas = Make("PauseCanvas", null, 0, 0, 0, false);
		Make("Pause").AddComponent<Pause>().MyCanvas = PauseCanvas.transform;

		// The enemy stands at x = 8, with EnemyBase at (8, -1) below it; its health starts at 6
		// and is printed after each input line.
		Enemy = Make("Enemy", null, 8);
		Enemy.tag = "Ennemy";
		Enemy.AddComponent<Collider2D>();
		Enemy.AddComponent<SpriteRenderer>();
		Enemy.AddComponent<AudioSource>();
		EnnemyState state = Enemy.AddComponent<EnnemyState>();
		state.State = 3;
		state.health = 6;
		// A template stays outside the scene, so this BasicParticleScript never runs itself; only
		// the Instantiate copies, which get their own Awake and Start, do.
		state.Explosion = Template("EnemyExplosion");
		state.Explosion.AddComponent<BasicParticleScript>();
		state.Point = Enemy.transform;
		state.theplayer = Player;
		state.thebase = Make("EnemyBase", null, 8, -1);
		state.LightOne = Make("EnemyLight", Enemy.transform);
		state.LightOne.AddComponent<SpriteRenderer>();
		shootProjectileOnDelay gun = Enemy.AddComponent<shootProjectileOnDelay>();
		gun.Base = Enemy;
		gun.gunBout = Make("EnemyGun", Enemy.transform, -1).transform;
		// A 180 degree turn about z points the gun's right along -x, towards the player's start at
		// x = 0; the gun itself sits one unit to that side of the enemy.
		gun.gunBout.rotation = Quaternion.AngleAxis(180, Vector3.forward);
		gun.ProjectileOne = Template("EnemyBall");
		gun.ProjectileOne.AddComponent<EnnemyProj>().ballState = 3;

		// The paint states follow Shot's numbering (1 green, 2 red, 3 yellow, 4 blue), so yellow
		// paint gets 3 and blue paint 4.
		Paint("YellowPaint", 3, 4);
		Paint("BluePaint", 4, 12);
		GameObject pack = Make("HealthPack", null, 6);
		pack.AddComponent<Collider2D>();
		pack.AddComponent<SpriteRenderer>();
		pack.AddComponent<AudioSource>();
		pack.AddComponent<heakthPack>().ThePlayer = Player;
		GameObject spikes = Make("Spikes", null, 14);
		spikes.AddComponent<Collider2D>();
		spikes.AddComponent<damagePlayer>();

		End = Make("End", null, 40);
		End.AddComponent<Collider2D>();
		End.AddComponent<AudioSource>();
		endlevel end = End.AddComponent<endlevel>();
		end.titleOne = Make("EndTitleOne", End.transform, 0, 0, 0, false);
		end.TitleTwo = Make("EndTitleTwo", End.transform, 0, 0, 0, false);
		end.TitleThre = Make("EndTitleThree", End.transform, 0, 0, 0, false);
		end.LevelMusic = Camera;
		end.fadeOut = Make("FadeOut", End.transform);
		end.fadeOut.AddComponent<Animator>();
	}

	void BuildPlayer(Transform[] points)
	{
		Player = Make("CharacterBase");
		Player.tag = "Player";
		Player.AddComponent<Rigidbody2D>();
		Player.AddComponent<Collider2D>();
		Player.AddComponent<Animator>();
		Player.AddComponent<AudioSource>();
		Control = Player.AddComponent<MyPlayerControl>();
		// MyPlayerControl and startColor are added disabled; the host still calls Awake on them,
		// but Start, Update and the rest wait until something sets enabled to true.
		Control.enabled = false;
		startColor colors = Player.AddComponent<startColor>();
		colors.enabled = false;
		colors.startMainCOlor = 1;
		colors.StartSecondartColor = 2;
		colors.CheckPintManager = Manager;

		Control.PlayerHealth = 100;
		Control.PlayerMaxHealth = 100;
		Control.Myspeed = 5;
		Control.jumpHeight = 8;
		Control.extraJump = 2;
		Control.DashSpeed = 15;
		Control.durationdash = 2;
		Control.timerdeath = 3;
		Control.checkRight = true;
		Control.RequireCharge = 3;
		Control.radius = 0.3f;
		Control.groundmask = 1 << GroundLayer;
		Control.CheckPointManager = Manager;
		Control.ThCamera = Camera;
		Control.CheckPointOne = points[0];
		Control.CheckPointTwo = points[1];
		Control.CheckPointThree = points[2];
		Control.CheckPointFour = points[3];
		Control.CheckPointFive = points[4];
		Control.CheckPointSix = points[5];

		Control.dashbase = Make("dashbase", Player.transform, 0.5f);
		Control.dashbase.tag = "dash";
		Control.dashbase.AddComponent<Collider2D>();
		Control.groundPoint = Make("groundPoint", Player.transform, 0, -1).transform;
		Control.PlayerPoint = Make("PlayerPoint", Player.transform, 1).transform;
		Control.playerCenter = Make("playerCenter", Player.transform).transform;
		Control.ChangeableSkin = Make("Skin", Player.transform);
		Control.ChangeableHair = Make("Hair", Player.transform);
		Control.ChangeableBody = Make("Body", Player.transform);
		foreach (GameObject sprite in new[] { Control.ChangeableSkin, Control.ChangeableHair, Control.ChangeableBody })
		{
			sprite.AddComponent<SpriteRenderer>();
			sprite.AddComponent<AudioSource>();
		}

		var safe = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			// Eight safe fields at x = 20, 22, ..., 34, with conditionSafe cycling 1, 2, 3, 4, 1,
			// 2, 3, 4; for example, i = 5 gives SafeField6 at x = 30 with 5 % 4 + 1 = 2.
			safe[i] = Make("SafeField" + (i + 1), null, 20 + 2 * i);
			safe[i].AddComponent<Collider2D>();
			safe[i].AddComponent<safefield>().conditionSafe = i % 4 + 1;
		}
		Control.safeZone = safe[0];
		Control.safeZoneTwo = safe[1];
		Control.safeZoneThree = safe[2];
		Control.safeZoneFour = safe[3];
		Control.safeZoneFive = safe[4];
		Control.safeZoneSix = safe[5];
		Control.safeZoneSeven = safe[6];
		Control.safeZoneEight = safe[7];

		// Normal shots get speed 10 and super shots 15; the state, 1 to 4, is the colour in the
		// name.
		Control.GreenProj = Shot("GreenProj", 1);
		Control.RedProj = Shot("RedProj", 2);
		Control.YellowProj = Shot("YellowProj", 3);
		Control.BlueProj = Shot("BlueProj", 4);
		Control.SuperGreenProj = Shot("SuperGreenProj", 1, true);
		Control.SuperRedProj = Shot("SuperRedProj", 2, true);
		Control.SuperYellowProj = Shot("SuperYellowProj", 3, true);
		Control.SuperBlueProj = Shot("SuperBlueProj", 4, true);

		Control.Greenexplosion = Explosion("GreenExplosion");
		Control.Redexplosion = Explosion("RedExplosion");
		Control.Yelloexplosion = Explosion("YellowExplosion");
		Control.Blueexplosion = Explosion("BlueExplosion");
		Control.particletest = Template("SwapParticle");
		Control.particletest.AddComponent<ParticleSystem>();
		Control.particletest.AddComponent<particleScript>();
		Control.jumpParticle = Template("JumpParticle");
		Control.jumpParticle.AddComponent<JumpParticleSystem>();
	}

	/// <summary>
	/// The parent is set before the local position, so x, y and z are relative to the parent, or
	/// are world positions when parent is null; an inactive object and its children are missed by
	/// Find and FindWithTag.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0, bool active = true)
	{
		var made = new GameObject(name);
		made.transform.parent = parent;
		made.transform.localPosition = new Vector3(x, y, z);
		made.SetActive(active);
		return made;
	}

	/// <summary>
	/// Host.Template keeps the object out of the scene; the Collider2D added here is copied into
	/// every Instantiate copy, so GetComponent&lt;Collider2D&gt; finds one on each.
	/// </summary>
	static GameObject Template(string name)
	{
		GameObject template = Host.Template(name);
		template.AddComponent<Collider2D>();
		return template;
	}

	static GameObject Shot(string name, int state, bool super = false)
	{
		GameObject shot = Template(name);
		shot.tag = "projectile";
		shot.AddComponent<Rigidbody2D>();
		if (super)
		{
			superprojBehaviour proj = shot.AddComponent<superprojBehaviour>();
			proj.BulletState = state;
			proj.Myspeed = 15;
		}
		else
		{
			ProjBehaviour proj = shot.AddComponent<ProjBehaviour>();
			proj.BulletState = state;
			proj.Myspeed = 10;
		}
		return shot;
	}

	static GameObject Explosion(string name)
	{
		GameObject explosion = Template(name);
		explosion.AddComponent<particledeath>();
		return explosion;
	}

	static void Paint(string name, int state, float x)
	{
		GameObject paint = Make(name, null, x);
		paint.AddComponent<Collider2D>();
		paint.AddComponent<PaintBehaviour>().changeState = state;
	}
}
