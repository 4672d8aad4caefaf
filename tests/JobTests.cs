// One test a job of ../shared/JOBS.md, through the scripts of src/ as the example's level joins them.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Play;

public class JobTests
{
	[Fact]
	public void StartUpGoesToTheMenuOnlyWithASaveSystem()
	{
		// Runs twice. The first run has an object named SaveSystem and no components on it, and
		// start-up must load Main Menu. The second run, after another Reset, leaves that object
		// out and must end in Begin.
		Host.Reset();
		new GameObject("SaveSystem");
		Add<ConditionToStart>("start");
		Frames(1);
		Assert.Equal("Main Menu", ActiveScene);
		Host.Reset();
		Add<ConditionToStart>("start");
		Frames(1);
		Assert.Equal("Begin", ActiveScene);
	}

	[Fact]
	public void SceneLoadersLoadTheirSceneOnStart()
	{
		// Each pair is a loader script and the scene that must be active one frame after a fresh
		// scene gets that script.
		foreach (var (script, scene) in new[] { (typeof(LoadFirstLevel), "LevelOne"), (typeof(MainMenu), "Main Menu"),
			(typeof(StartMainMenu), "Main Menu"), (typeof(StartSecondLevel), "LevelTwo") })
		{
			Host.Reset();
			new GameObject("loader", script);
			Frames(1);
			Assert.Equal(scene, ActiveScene);
		}
	}

	[Fact]
	public void TouchedCheckpointIsSavedAndReadBackByALaterRun()
	{
		// The player touches checkpoint2 only after 50 frames of play, and its flag is fetched
		// before that touch.
		Level level = Started();
		Frames(50);
		GameObject flag = Find("flag2");
		Touch(Find("checkpoint2"), level.Player);
		// The checkpoint state must already be 2 when Touch returns, with no frame run. The flag's
		// animator and sound must react at the same moment.
		Assert.Equal(2, level.Manager.GetComponent<CheckPointState>().CheckpointState);
		Assert.True(flag.GetComponent<Animator>().GetBool("activated"));
		Assert.True(flag.GetComponent<AudioSource>().isPlaying);
		// The PlayerPrefs key is only checked after 50 more frames, so the write may come some
		// time after the touch.
		Frames(50);
		Assert.Equal(2, PlayerPrefs.GetInt("Save_Point"));

		// The stored save point must outlast Reset. That is what lets the new level's SaveSystem
		// and CheckPointState read 2 back after a single frame.
		Host.Reset();
		level = new Level();
		Frames(1);
		Assert.Equal(2, level.SaveObject.GetComponent<SaveSystem>().SavePoint);
		Assert.Equal(2, level.Manager.GetComponent<CheckPointState>().CheckpointState);
		// When LevelTwo loads, the SaveSystem object must be kept and CharacterBase must not.
		SceneManager.LoadScene("LevelTwo");
		Frames(1);
		Assert.NotNull(Find("SaveSystem"));
		Assert.Null(Find("CharacterBase"));
	}

	/// <summary>
	/// Builds a main menu for a stored save point and returns its objects in a fixed order: 0
	/// Continue, 1 StartPlayedGame, 2 ContinueOut, 3 StartNew, 4 Old, 5 New, 6 Restart, 7 Quit. The
	/// save is stored before any frame runs. The closing two frames let the menu scripts act before
	/// the caller checks which objects are active.
	/// </summary>
	static GameObject[] Menu(int save)
	{
		Host.Reset();
		PlayerPrefs.SetInt("Save_Point", save);
		Add<SaveSystem>("SaveSystem");
		GameObject scripts = new GameObject("Scripts"), restart = new GameObject("Restart", typeof(RestartGame)), quit = new GameObject("Quit", typeof(QuitGame));
		// Restart and Quit start inactive; the tests fire them by activating them.
		restart.SetActive(false);
		quit.SetActive(false);
		scripts.AddComponent<FindCheckPoitnState>().restartObject = restart;
		GameStart menu = scripts.AddComponent<GameStart>();
		menu.Savemanager = scripts;
		GameObject[] buttons = { menu.Continue = new GameObject("Continue"), menu.StartPlayedGame = new GameObject("StartPlayedGame"),
			menu.ContinueOut = new GameObject("ContinueOut"), menu.StartNew = new GameObject("StartNew"), new GameObject("Old"), new GameObject("New"), restart, quit };
		StartGameContinue old = scripts.AddComponent<StartGameContinue>();
		old.Scriptmanager = scripts;
		old.start = buttons[4];
		StartNewGame fresh = scripts.AddComponent<StartNewGame>();
		fresh.Scriptmanager = scripts;
		fresh.start = buttons[5];
		Frames(2);
		return buttons;
	}

	[Fact]
	public void MenuButtonsFollowTheSaveAndRestartAndQuitWork()
	{
		GameObject[] buttons = Menu(0);
		// With save 0 only ContinueOut, StartNew and Old may be active. Take(6) drops Restart and
		// Quit, which the helper turned off.
		Assert.Equal(new[] { false, false, true, true, true, false }, buttons.Take(6).Select(b => b.activeInHierarchy));
		Assert.True(Cursor.visible);
		buttons = Menu(3);
		// With save 3 every one of the six flips relative to save 0.
		Assert.Equal(new[] { true, true, false, false, false, true }, buttons.Take(6).Select(b => b.activeInHierarchy));
		// Switching Restart on is the action. Two frames later Chapter One must be active and the
		// surviving SaveSystem must hold save point 0 again.
		buttons[6].SetActive(true);
		Frames(2);
		Assert.Equal("Chapter One", ActiveScene);
		Assert.Equal(0, Find("SaveSystem").GetComponent<SaveSystem>().SavePoint);
		buttons = Menu(3);
		// Switching Quit on must set the host's quit flag within one frame.
		buttons[7].SetActive(true);
		Frames(1);
		Assert.True(Host.Quitted);
	}

	[Fact]
	public void EscapePausesTimeAndClosingTheCanvasResumes()
	{
		Level level = Fresh();
		// With nopauseCanva present, the cursor must be hidden after the first frame, before any
		// pause.
		Add<nopauseCanva>("ResumeButton");
		Frames(1);
		Assert.False(Cursor.visible);
		Host.Press(KeyCode.Escape);
		Frames(1);
		Assert.True(level.PauseCanvas.activeInHierarchy);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Cursor.visible);
		// Resuming is checked by turning the pause canvas off, not by another key press. Time
		// scale must return to 1 and the cursor must hide again.
		level.PauseCanvas.SetActive(false);
		Frames(1);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Cursor.visible);
	}

	[Fact]
	public void PlayerWalksJumpsAndUsesEachFormsPower()
	{
		Level level = Started();
		MyPlayerControl p = level.Control;
		Rigidbody2D body = level.Player.GetComponent<Rigidbody2D>();
		// Holding left for two frames must give a walk speed of 5 leftward. The player must also
		// be mirrored to localScale.x = -1 and have checkRight cleared.
		Host.Horizontal = -1;
		Frames(2);
		Assert.Equal(-5, body.velocity.x);
		Assert.False(p.checkRight);
		Assert.Equal(-1, level.Player.transform.localScale.x);
		Host.Horizontal = 0;
		Host.Press(KeyCode.Space);
		Frames(1);
		Assert.Equal(8, body.velocity.y);

		// Moving the ground to y = -50 leaves the player in the air for the jump-limit check
		// below. It is put back at -1.2 afterwards.
		Find("Ground").transform.position = new Vector3(0, -50, 0);
		Frames(1);
		// jumps counts 2, 1, 0. Y velocity is zeroed before each press, so only that press shows.
		// The first two air presses must give 8 and the third must give 0, which shows the extra
		// jumps run out.
		for (int jumps = 2; jumps >= 0; jumps--)
		{
			body.velocity = new Vector2(0, 0);
			Host.Press(KeyCode.Space);
			Frames(1);
			Assert.Equal(jumps > 0 ? 8 : 0, body.velocity.y);
		}
		Assert.NotNull(Find("JumpParticle(Clone)"));
		Find("Ground").transform.position = new Vector3(0, -1.2f, 0);
		Frames(1);

		// Form 2's power is a dash. Facing left, E must set dashOn, a speed of -15 (three times
		// the walk speed of 5) and show dashbase. After 52 more frames the dash must be over with
		// timerdash still counting.
		p.PlayerActiveState = 2;
		Host.Press(KeyCode.E);
		Frames(2);
		Assert.True(p.dashOn);
		Assert.Equal(-15, body.velocity.x);
		Assert.True(p.dashbase.activeInHierarchy);
		Frames(52);
		Assert.False(p.dashOn);
		Assert.True(p.timerdash > 0);

		// Form 3's power flips gravity. Within three frames gravityScale and localScale.y must
		// both be -1.
		p.PlayerActiveState = 3;
		Host.Press(KeyCode.E);
		Frames(3);
		Assert.Equal(-1, body.gravityScale);
		Assert.Equal(-1, level.Player.transform.localScale.y);

		// Form 4's power lasts while E is held. The player goes to layer 10 with a skin alpha of
		// 0.4, and back to layer 0 one frame after release.
		p.PlayerActiveState = 4;
		Host.Press(KeyCode.E);
		Frames(1);
		Assert.Equal(10, level.Player.layer);
		Assert.Equal(0.4f, p.ChangeableSkin.GetComponent<SpriteRenderer>().color.a);
		Host.Release(KeyCode.E);
		Frames(1);
		Assert.Equal(0, level.Player.layer);

		// SafeField4 is touched both by the player and by an unrelated Collider2D. A frame later
		// the player must be on layer 14.
		Touch(Find("SafeField4"), level.Player);
		Touch(Find("SafeField4"), new GameObject("Box", typeof(Collider2D)));
		Frames(1);
		Assert.Equal(14, level.Player.layer);
	}

	[Fact]
	public void ClickShootsTheFormsShotAndSuperShotWhenCharged()
	{
		Level level = Started();
		EnnemyState enemy = level.Enemy.GetComponent<EnnemyState>();
		// The player faces right here, so the green shot must fly at +10. One hit must leave the
		// enemy at health 4 and play the hit sound.
		Host.Click(0);
		Frames(2);
		GameObject shot = Find("GreenProj(Clone)");
		Assert.Equal(10, shot.GetComponent<Rigidbody2D>().velocity.x);
		Touch(shot, level.Enemy);
		Assert.Equal(4, enemy.health);
		Assert.True(Find("hitsound").GetComponent<AudioSource>().isPlaying);

		// A full charge of 3 makes the next left click spend all of it and shake the camera. The
		// super shot then takes the enemy from 4 to -6, 10 points in one hit, with no floor at
		// zero.
		level.Control.Supercharge = 3;
		Host.Click(0);
		Frames(2);
		Assert.Equal(0, level.Control.Supercharge);
		Assert.True(level.Camera.GetComponent<CameraShake>().shakeDuration > 0);
		Touch(Find("SuperGreenProj(Clone)"), level.Enemy);
		Assert.Equal(-6, enemy.health);

		// With the enemy in State 1 and the player facing left, the green shot flies at -10 and is
		// mirrored to a scale of -0.01. It must do no damage: health stays 6 and the enemy's own
		// AudioSource plays instead.
		enemy.State = 1;
		enemy.health = 6;
		Host.Horizontal = -1;
		Host.Click(0);
		Frames(2);
		shot = Find("GreenProj(Clone)");
		Assert.Equal(-10, shot.GetComponent<Rigidbody2D>().velocity.x);
		Assert.Equal(-0.01f, shot.transform.localScale.x);
		Touch(shot, level.Enemy);
		Assert.Equal(6, enemy.health);
		Assert.True(level.Enemy.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void RightClickSwapsFormsAndPaintsAndTriggersSetTheForm()
	{
		Level level = Started();
		MyPlayerControl p = level.Control;
		// A right click swaps the active and inactive forms, from (1, 2) to (2, 1). Body, skin and
		// hair each take form 2's colours in the same frame.
		Host.Click(1);
		Frames(1);
		Assert.Equal((2, 1), (p.PlayerActiveState, p.PlayerInactiveState));
		Assert.Equal(new Color(1, 0.1f, 0.1f, 1), p.ChangeableBody.GetComponent<SpriteRenderer>().color);
		Assert.Equal(new Color(1, 0.8f, 0.8f, 1), p.ChangeableSkin.GetComponent<SpriteRenderer>().color);
		Assert.Equal(new Color(0.8f, 1, 0.8f, 1), p.ChangeableHair.GetComponent<SpriteRenderer>().color);
		// The swap particle is found one frame later and must carry the new body colour.
		Frames(1);
		Assert.Equal(new Color(1, 0.1f, 0.1f, 1), Find("SwapParticle(Clone)").GetComponent<ParticleSystem>().startColor);

		// Paint sets the form in the same frame as the touch. YellowPaint is destroyed a frame
		// later, while a paintsetnactive object only hides its renderer and gives its own
		// changeState.
		Touch(Find("YellowPaint"), level.Player);
		Assert.Equal(3, p.PlayerActiveState);
		Frames(1);
		Assert.Null(Find("YellowPaint"));
		GameObject paint = new GameObject("Paint", typeof(Collider2D), typeof(SpriteRenderer), typeof(paintsetnactive));
		paint.GetComponent<paintsetnactive>().changeState = 4;
		Touch(paint, level.Player);
		Assert.Equal(4, p.PlayerActiveState);
		Assert.False(paint.GetComponent<SpriteRenderer>().enabled);
		// This trigger has only a Collider2D and its name, yet touching it must set form 2.
		Touch(new GameObject("ChangeStateTwo", typeof(Collider2D)), level.Player);
		Assert.Equal(2, p.PlayerActiveState);
	}

	[Fact]
	public void DeadPlayerExplodesGlidesToTheCheckpointAndRevivesWithTheLevel()
	{
		Level level = Started();
		MyPlayerControl p = level.Control;
		GameObject pack = new GameObject("Pack"), guard = new GameObject("Guard", typeof(Collider2D), typeof(nocollisionwhenPlayerDeath));
		pack.SetActive(false);
		respawnHealth packs = Add<respawnHealth>("Packs");
		packs.theplayer = level.Player;
		packs.healthOne = packs.healthTwo = packs.healthThree = pack;
		movingdeadlywall wall = Add<movingdeadlywall>("Wall");
		wall.speed = 1;
		wall.startposition = new GameObject("WallStart").transform;
		wall.ThePlayer = level.Player;
		// One paint object stands in for all three paints. Its renderer starts off so the respawn
		// can be seen turning it back on.
		wall.bluePaint = wall.YellowPaint = wall.RedPai = new GameObject("Paint", typeof(SpriteRenderer), typeof(Collider2D));
		wall.bluePaint.GetComponent<SpriteRenderer>().enabled = false;
		LaserManDeath laserMan = new GameObject("LaserMan", typeof(Collider2D), typeof(SpriteRenderer)).AddComponent<LaserManDeath>();
		laserMan.Point = laserMan.transform;
		laserMan.Explosion = Template("LaserExplosion");
		laserMan.theplayer = level.Player;
		laserMan.LaserOne = laserMan.LaserTwo = new GameObject("Laser");
		laserMan.LightOne = new GameObject("LaserLight", typeof(SpriteRenderer));
		laserMan.health = 3;
		// LaserManDeath runs two frames at health 3 before being set to 0. One frame later its
		// lasers must be off.
		Frames(2);
		laserMan.health = 0;
		Frames(1);
		Assert.False(laserMan.LaserOne.activeInHierarchy);
		// The enemy and LaserMan are left dead and checkpoint 1 is chosen before the player's
		// health drops to 0. The respawn must then restore them both.
		level.Enemy.GetComponent<EnnemyState>().health = 0;
		level.Manager.GetComponent<CheckPointState>().CheckpointState = 1;
		p.PlayerHealth = 0;
		// Two frames after dying, the player must be exploded, hidden, fully frozen, on layer 11
		// and already to the right of x = 0. The enemy is back at health 6, the guard's collider
		// is off, LaserMan is at health 3 with its laser and light on, and the wall is back at
		// WallStart.
		Frames(2);
		Assert.True(p.Playerdeath);
		Assert.NotNull(Find("GreenExplosion(Clone)"));
		Assert.False(p.ChangeableSkin.GetComponent<SpriteRenderer>().enabled);
		Assert.Equal(RigidbodyConstraints2D.FreezeAll, level.Player.GetComponent<Rigidbody2D>().constraints);
		Assert.Equal(11, level.Player.layer);
		Assert.True(level.Player.transform.position.x > 0);
		Assert.Equal(6, level.Enemy.GetComponent<EnnemyState>().health);
		Assert.False(guard.GetComponent<Collider2D>().enabled);
		Assert.True(laserMan.LaserOne.activeInHierarchy && laserMan.LightOne.GetComponent<Renderer>().enabled);
		Assert.Equal(3, laserMan.health);
		// WallStart was created at the origin, so the reset wall must sit at (0, 0, 0).
		Assert.Equal(new Vector3(0, 0, 0), wall.transform.position);
		Assert.True(wall.bluePaint.GetComponent<SpriteRenderer>().enabled);
		// The health pack must be back 50 frames into the death. After 110 more frames the player
		// must be alive, nearly healed, past x = 9, visible, and the guard's collider must be on
		// again.
		Frames(50);
		Assert.True(pack.activeInHierarchy);
		Frames(110);
		Assert.False(p.Playerdeath);
		Assert.True(p.PlayerHealth > 95);
		Assert.True(level.Player.transform.position.x > 9);
		Assert.True(p.ChangeableSkin.GetComponent<SpriteRenderer>().enabled);
		Assert.True(guard.GetComponent<Collider2D>().enabled);
	}

	[Fact]
	public void EnemyShootsBallsThatHurtOtherFormsAndGoesQuietWhenDead()
	{
		Level level = Started();
		GameObject[] turrets = Enumerable.Range(1, 4).Select(i => new GameObject("Turret" + i)).ToArray();
		RotatingTurretDestroy turret = level.Enemy.AddComponent<RotatingTurretDestroy>();
		(turret.TurretOne, turret.TurretTwo, turret.TurretThree, turret.TurretFour) = (turrets[0], turrets[1], turrets[2], turrets[3]);
		level.Enemy.AddComponent<warninglasestop>().warnngLasr = new GameObject("Warning");
		GameObject laser = new GameObject("EnemyLaser", typeof(SpriteRenderer), typeof(Collider2D), typeof(LaserStopWhenDead));
		laser.GetComponent<LaserStopWhenDead>().TheLaserMan = level.Enemy;
		GameObject zone = new GameObject("Zone", typeof(Collider2D), typeof(activateLookAt));
		lookatPlayer aim = new GameObject("Aim", typeof(lookatPlayer)).GetComponent<lookatPlayer>();
		aim.transform.position = new Vector3(3, 3, 0);
		(aim.PlayerOne, aim.CanLookAt) = (level.Player.transform, zone);
		// After 30 frames the enemy must have fired a ball whose x is already below 7. In the
		// player's current form one hit takes 10 health, from 100 to 90.
		Frames(30);
		GameObject ball = Find("EnemyBall(Clone)");
		Assert.True(ball.transform.position.x < 7);
		Touch(ball, level.Player);
		Assert.Equal(90, level.Control.PlayerHealth);
		// In form 3 a ball must not hurt. Health stays 90, and the hit adds 1 to Supercharge
		// instead.
		level.Control.PlayerActiveState = 3;
		Frames(125);
		Touch(Find("EnemyBall(Clone)"), level.Player);
		Assert.Equal((90f, 1f), (level.Control.PlayerHealth, level.Control.Supercharge));
		Touch(zone, level.Player);
		Frames(1);
		// For a turn about z, 2·atan2(z, w) gives the angle in degrees. -135 means aiming down and
		// to the left from (3, 3, 0), checked to 2 decimals. Leaving the zone must reset the aim
		// to identity.
		Assert.Equal(-135, Mathf.Atan2(aim.transform.rotation.z, aim.transform.rotation.w) * 2 * Mathf.Rad2Deg, 2);
		Leave(zone, level.Player);
		Frames(1);
		Assert.Equal(Quaternion.identity, aim.transform.rotation);

		// One frame after the enemy's death there must be an explosion and the enemy's renderer
		// must be off. EnemyBase must be gone (Unity's bool conversion treats a destroyed object
		// as false), the laser hidden and all four turrets off.
		level.Enemy.GetComponent<EnnemyState>().health = 0;
		Frames(1);
		Assert.NotNull(Find("EnemyExplosion(Clone)"));
		Assert.False(level.Enemy.GetComponent<Renderer>().enabled);
		Assert.False(Find("EnemyBase"));
		Assert.False(laser.GetComponent<Renderer>().enabled);
		Assert.All(turrets, t => Assert.False(t.activeInHierarchy));
		// The last ball is removed by hand. Then 150 frames with no new ball shows the dead enemy
		// stopped firing; the warning object must also be gone.
		Object.Destroy(Find("EnemyBall(Clone)"));
		Frames(150);
		Assert.Null(Find("EnemyBall(Clone)"));
		Assert.Null(Find("Warning"));
	}

	[Fact]
	public void HazardsHurtTheLaserGrowsABlockBreaksAndABoxExplodes()
	{
		Level level = Fresh();
		MyPlayerControl p = level.Control;
		// Spikes take 20. destroyplayer takes 100 more, from 80 to -20, so health is not clamped
		// at zero.
		Touch(Find("Spikes"), level.Player);
		Assert.Equal(80, p.PlayerHealth);
		Touch(new GameObject("KillZone", typeof(Collider2D), typeof(destroyplayer)), level.Player);
		Assert.Equal(-20, p.PlayerHealth);
		p.PlayerHealth = 100;
		GameObject field = new GameObject("Field", typeof(Collider2D), typeof(AudioSource), typeof(damageplayerforcefield));
		field.GetComponent<damageplayerforcefield>().Thelayer = level.Player;
		timerForceField cycle = Add<timerForceField>("Cycle");
		cycle.timerfield = 1;
		cycle.BadField = field;
		cycle.SageFieldOne = cycle.SageFieldTwo = cycle.SageFieldThree = cycle.SageFieldFour = new GameObject("SafeZone");
		// The force field drains health while the player is inside it. The expected value is 100 -
		// 70 × 0.5 = 65 after 25 frames, to 1 decimal. After leaving, health must still be 65 26
		// frames later, with timerForceField having turned the field off. It must be back on
		// within 101 more frames.
		Frames(1);
		Touch(field, level.Player);
		Frames(25);
		Assert.Equal(100 - 70 * 0.5f, p.PlayerHealth, 1);
		Leave(field, level.Player);
		Frames(26);
		Assert.False(field.activeInHierarchy);
		Assert.Equal(65, p.PlayerHealth, 1);
		Frames(101);
		Assert.True(field.activeInHierarchy);

		laserBehaviour laser = Add<laserBehaviour>("Laser");
		(laser.warningLaser, laser.timerExpend, laser.DelayBetweenExpend) = (true, 1, 0.1f);
		laser.Laser = laser.cube = new GameObject("LaserBeam", typeof(Collider2D), typeof(AudioSource), typeof(stopExpend));
		stopExpend beam = laser.Laser.GetComponent<stopExpend>();
		(beam.Dangerous, beam.ThePlayer, beam.LaserState) = (true, level.Player, 3);
		Frames(10);
		Assert.True(laser.transform.localScale.x > 2);
		p.PlayerHealth = 100;
		Touch(laser.Laser, level.Player);
		laser.warningLaser = false;
		Frames(50);
		Assert.Equal(80, p.PlayerHealth, 1);

		destroyBlock block = new GameObject("Block", typeof(Collider2D)).AddComponent<destroyBlock>();
		(block.thispos, block.explodingrock, block.ChangeableSkin) = (block.transform, Template("Rock"), p.ChangeableSkin);
		Box_explode box = new GameObject("Box", typeof(Collider2D), typeof(Animator)).AddComponent<Box_explode>();
		(box.ThisBox, box.TheExplosion) = (box.transform, Template("BoxExplosion"));
		GameObject ray = new GameObject("Ray", typeof(Collider2D)) { tag = "laser" };
		Touch(block.gameObject, p.dashbase);
		Touch(box.gameObject, ray);
		Frames(1);
		Assert.Null(Find("Block"));
		Assert.NotNull(Find("Rock(Clone)"));
		Assert.NotNull(Find("BoxExplosion(Clone)"));
		Assert.Equal("Box_coming", box.GetComponent<Animator>().state);
	}

	[Fact]
	public void ChaseWallAppearsMovesAndIsDestroyedAndSlowMotionEnds()
	{
		Level level = Fresh();
		movingdeadlywall wall = Add<movingdeadlywall>("DeadlyWall");
		(wall.speed, wall.startposition, wall.ThePlayer) = (0.1f, wall.transform, level.Player);
		wall.gameObject.SetActive(false);
		activatedeadwall show = new GameObject("Show", typeof(Collider2D)).AddComponent<activatedeadwall>();
		show.dadwall = wall.gameObject;
		beforeepicmoment place = new GameObject("Place", typeof(Collider2D)).AddComponent<beforeepicmoment>();
		place.deadwall = wall.gameObject;
		place.deadwalllocation = new GameObject("WallSpot").transform;
		place.deadwalllocation.position = new Vector3(-20, 0, 0);
		destroyWall end = new GameObject("WallEnd", typeof(Collider2D), typeof(AudioSource)).AddComponent<destroyWall>();
		(end.DeadlyWall, end.PlayerCam, end.explosionEpic) = (wall.gameObject, level.Camera, new GameObject("Epic"));
		end.explosionEpic.SetActive(false);
		GameObject slow = new GameObject("Slow", typeof(Collider2D), typeof(EpicMoment));
		Frames(1);
		// Place must send the wall to WallSpot (x = -20) and set triggerEventActivated. Two frames
		// of movement at 0.1 then put it at -19.8, checked to 3 decimals.
		Touch(show.gameObject, level.Player);
		Touch(place.gameObject, level.Player);
		Assert.True(place.triggerEventActivated);
		Frames(2);
		Assert.True(wall.gameObject.activeInHierarchy);
		Assert.Equal(-19.8f, wall.transform.position.x, 3);
		// The camera's music is started by hand so WallEnd can be seen stopping it as it destroys
		// the wall and shows the epic explosion.
		level.Camera.GetComponent<AudioSource>().Play();
		Touch(end.gameObject, level.Player);
		Frames(1);
		Assert.Null(Find("DeadlyWall"));
		Assert.False(level.Camera.GetComponent<AudioSource>().isPlaying);
		Assert.True(end.explosionEpic.activeInHierarchy);
		Frames(146);
		// EpicMoment sets time scale to 0.6. It must still be 0.6 320 frames later and back to 1
		// within 20 more frames.
		Touch(slow, level.Player);
		Frames(2);
		Assert.Equal(0.6f, Time.timeScale);
		Frames(320);
		Assert.Equal(0.6f, Time.timeScale);
		Frames(20);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void HealthPackHealsForTwoSecondsAndPaintsSpawn()
	{
		Level level = Fresh();
		string[] paints = { "Yellow", "Red", "Blue", "Green" };
		instantiatepaint spawner = Add<instantiatepaint>("PaintSpawner");
		(spawner.YellowPaint, spawner.RedPaint, spawner.BluePaint, spawner.GreenPaint) = (Template(paints[0]), Template(paints[1]), Template(paints[2]), Template(paints[3]));
		spawner.YellowPaintTr = spawner.RedPaintTr = spawner.BluePaintTr = spawner.GreenPaintTr = spawner.transform;
		// Health 50 plus the pack must reach 80 within 101 frames, to the nearest whole number,
		// and the pack must be gone. Exactly one of the four paint clones must exist.
		level.Control.PlayerHealth = 50;
		Frames(1);
		Touch(Find("HealthPack"), level.Player);
		Frames(101);
		Assert.Equal(80, level.Control.PlayerHealth, 0);
		Assert.Null(Find("HealthPack"));
		Assert.Single(paints, name => Find(name + "(Clone)"));
	}

	[Fact]
	public void BossStartsCyclesShootsAndDiesWithItsHelpers()
	{
		Level level = Fresh();
		GameObject bossObject = new GameObject("Boss", typeof(Collider2D), typeof(SpriteRenderer), typeof(AudioSource), typeof(Animator));
		EnnemyState state = bossObject.AddComponent<EnnemyState>();
		(state.health, state.Explosion, state.Point, state.theplayer, state.thebase, state.LightOne) =
			(20, Template("BossExplosion"), bossObject.transform, level.Player, new GameObject("BossBase"), new GameObject("BossLight", typeof(SpriteRenderer)));
		bossbehaviour boss = bossObject.AddComponent<bossbehaviour>();
		// A single transform serves as all twelve spawn points, and one template as all four
		// bullet colours.
		boss.thispos = boss.InstantiatePointOne = boss.InstantiatePointTwo = boss.InstantiatePointThree = boss.InstantiatePointFour = boss.InstantiatePointFive =
			boss.InstantiatePointSix = boss.InstantiatePointSeven = boss.InstantiatePointEight = boss.InstantiatePointNine = boss.InstantiatePointTen =
			boss.InstantiatePointEleven = boss.InstantiatePointTwelve = bossObject.transform;
		boss.LightOfTheBoss = state.LightOne;
		boss.Filter = new GameObject("Filter", typeof(SpriteRenderer));
		boss.destructionSoundBase = bossObject;
		boss.bulletGreen = boss.bulletBlue = boss.bulletYellow = boss.bulletRed = Template("WallBall");
		boss.EpicExplosion = Template("EpicExplosion");
		boss.TriggerEnd = new GameObject("BossEnd");
		boss.TriggerEnd.SetActive(false);
		GameObject[] helpers = new GameObject[6];
		for (int i = 0; i < 6; i++)
			(helpers[i] = new GameObject("Helper" + i)).AddComponent<EnnemyState>().health = 1;
		(boss.EnnemyOne, boss.EnnemyTwo, boss.EnnemyThree, boss.TurretOne, boss.TurretTwo, boss.TurretThree) = (helpers[0], helpers[1], helpers[2], helpers[3], helpers[4], helpers[5]);
		bossShootBall shooter = bossObject.AddComponent<bossShootBall>();
		shooter.BossBout = bossObject.transform;
		shooter.greenProj = shooter.RedProj = shooter.YellwProj = shooter.BlueProj = Template("BossShot");
		bosshealthBar bar = Add<bosshealthBar>("BossBar");
		(bar.TheBoss, bar.MainHealthBar) = (bossObject, new GameObject("BossBarImage", typeof(RectTransform), typeof(RawImage)).GetComponent<RawImage>());
		bar.gameObject.SetActive(false);
		startBoss start = new GameObject("BossStart", typeof(Collider2D)).AddComponent<startBoss>();
		(start.Boss, start.BossWall, start.UIBOss, start.TurretOne, start.TurretTwo, start.TurretThree) = (bossObject, new GameObject("BossWall"), bar.gameObject, helpers[3], helpers[4], helpers[5]);
		// The boss, its wall and the three turret helpers start hidden. Touching BossStart must
		// show them together with the health bar.
		foreach (GameObject hidden in new[] { bossObject, start.BossWall, helpers[3], helpers[4], helpers[5] })
			hidden.SetActive(false);

		Frames(1);
		Touch(start.gameObject, level.Player);
		Assert.True(bossObject.activeInHierarchy && start.BossWall.activeInHierarchy && bar.gameObject.activeInHierarchy && helpers[3].activeInHierarchy);
		// 52 frames after the start the boss and its EnnemyState must both be in state 1. The
		// light must be green, a BossShot must be out and the bar must be green.
		Frames(52);
		Assert.Equal((1, 1), (boss.bossState, state.State));
		Assert.Equal(new Color(0.2f, 1f, 0.2f, 1f), state.LightOne.GetComponent<SpriteRenderer>().color);
		Assert.NotNull(Find("BossShot(Clone)"));
		Assert.Equal(Color.green, bar.MainHealthBar.color);
		// A WallBall must appear within 160 more frames, and the boss must be in state 2 within
		// 240 after that.
		Frames(160);
		Assert.NotNull(Find("WallBall(Clone)"));
		Frames(240);
		Assert.Equal(2, boss.bossState);
		// The bar width follows health: 10 of 20 is half, and half of the full 1.6 width (see the
		// titles test) is 0.8.
		state.health = 10;
		Frames(1);
		Assert.Equal(0.8f, bar.MainHealthBar.rectTransform.localScale.x, 3);
		// At health 1 the boss dies within two frames, and all six helpers must be destroyed with
		// it.
		state.health = 1;
		Frames(2);
		Assert.All(helpers, h => Assert.False(h));
		// The epic explosion clone is removed by hand. Even so, TriggerEnd must stay off at first,
		// come on within 150 frames, and the boss must by then be destroyed.
		Object.Destroy(Find("EpicExplosion(Clone)"));
		Frames(1);
		Assert.Null(Find("EpicExplosion(Clone)"));
		Assert.False(boss.TriggerEnd.activeInHierarchy);
		Frames(150);
		Assert.True(boss.TriggerEnd.activeInHierarchy);
		Assert.False(bossObject);
	}

	[Fact]
	public void HudFollowsHealthFormsAndCharge()
	{
		Level level = Started();
		HealthBar bar = level.Hud.GetComponent<HealthBar>();
		SuperChargeView charge = level.Hud.GetComponent<SuperChargeView>();
		level.Control.PlayerHealth = 50;
		level.Control.Supercharge = 1.5f;
		Frames(1);
		// Health 50 gives 0.8, half of the full width of 1.6. Supercharge 1.5 out of 3 gives the
		// charge image an alpha of 0.5, and the particle appears only at a full 3.
		Assert.Equal(0.8f, bar.MainHealthBar.rectTransform.localScale.x, 3);
		Assert.Equal((Color.green, Color.green, Color.red), (bar.MainHealthBar.color, bar.HealthBarBCG.color, bar.SecondaryColoBcg.color));
		Assert.Equal(0.5f, charge.image.color.a);
		Assert.False(charge.Theparticle.activeInHierarchy);
		level.Control.Supercharge = 3;
		Frames(1);
		Assert.True(charge.Theparticle.activeInHierarchy);
		// Each right click swaps the main and secondary bar colours, so two clicks bring back
		// green over red.
		Host.Click(1);
		Frames(1);
		Assert.Equal((Color.red, Color.green), (bar.MainHealthBar.color, bar.SecondaryColoBcg.color));
		Host.Click(1);
		Frames(1);
		Assert.Equal((Color.green, Color.red), (bar.MainHealthBar.color, bar.SecondaryColoBcg.color));
	}

	[Fact]
	public void TitlesGiveControlAndTheEndLoadsTheNextScene()
	{
		Level level = Fresh();
		// During the opening titles control stays off and the bar is at its full 1.6. Control and
		// the camera's music must be on by frame 102.
		Frames(98);
		Assert.False(level.Control.enabled);
		Assert.Equal(1.6f, level.Hud.GetComponent<HealthBar>().MainHealthBar.rectTransform.localScale.x);
		Frames(4);
		Assert.True(level.Control.enabled);
		Assert.True(level.Camera.GetComponent<AudioSource>().enabled);
		level.Camera.GetComponent<AudioSource>().Play();
		// The end trigger must stop the level music and play its own sound. After 110 frames
		// titles one and three are found but two is not. The fade animation starts within 100 more
		// frames and LevelTwo loads 91 frames later.
		Touch(level.End, level.Player);
		Assert.False(level.Camera.GetComponent<AudioSource>().isPlaying);
		Assert.True(level.End.GetComponent<AudioSource>().isPlaying);
		Frames(110);
		Assert.True(Find("EndTitleOne") && Find("EndTitleThree"));
		Assert.Null(Find("EndTitleTwo"));
		Frames(100);
		Assert.True(Find("FadeOut").GetComponent<Animator>().GetBool("activated"));
		Frames(91);
		Assert.Equal("LevelTwo", ActiveScene);

		Level two = Fresh();
		endleveltwo end = new GameObject("EndTwo", typeof(Collider2D), typeof(AudioSource)).AddComponent<endleveltwo>();
		(end.titleOne, end.TitleTwo, end.TitleThre, end.LevelMusic, end.fadeOut) = (new GameObject("T1"), new GameObject("T2"), new GameObject("T3"), two.Camera, Find("FadeOut"));
		end.PlatformOne = end.PlatformTwo = end.PlatformThree = end.PlatformFour = end.PlatformFive = new GameObject("Platform");
		StartAnimation anim = new GameObject("Anim", typeof(Collider2D)).AddComponent<StartAnimation>();
		anim.AnimatedObject = Find("FadeOut");
		// The level-two end must remove the platform object in the same frame as the touch.
		// StartAnimation must set the enabled bool on the fade, and Main Menu must load within 301
		// frames.
		Touch(end.gameObject, two.Player);
		Touch(anim.gameObject, two.Player);
		Assert.Null(Find("Platform"));
		Assert.True(anim.AnimatedObject.GetComponent<Animator>().GetBool("enabled"));
		Frames(301);
		Assert.Equal("Main Menu", ActiveScene);
	}

	[Fact]
	public void EffectsFollowExpireShakeAndSpin()
	{
		Level level = Fresh();
		// CameraShake for 0.5 must move the camera off (0, 0, -10) within two frames and put it
		// back by frame 51.
		level.Control.PlayerActiveState = 1;
		GameObject basic = new GameObject("Basic", typeof(BasicParticleScript)), death = new GameObject("Death", typeof(particledeath));
		GameObject jump = new GameObject("Jump", typeof(JumpParticleSystem)), swap = new GameObject("Swap", typeof(ParticleSystem), typeof(particleScript));
		FastSpawnPoint spawn = Add<FastSpawnPoint>("Spawn");
		spawn.TheSpawnPoint = level.Enemy.transform;
		Transform[] spinners = { Add<rotate>("Rotate").transform, Add<rotatee>("Rotatee").transform, Add<rotationCenter>("Center").transform };
		spinners[0].GetComponent<rotate>().speed = 3;
		level.Camera.GetComponent<CameraShake>().shakeDuration = 0.5f;
		Frames(2);
		Assert.NotEqual(new Vector3(0, 0, -10), level.Camera.transform.position);
		// The jump and swap effects must parent themselves to the player. In form 1 the swap
		// effect takes the colour (0.8, 1, 0.8). FastSpawnPoint must move to the enemy's x of 8,
		// and every spinner must turn about z.
		Assert.Same(level.Player.transform, jump.transform.parent);
		Assert.Same(level.Player.transform, swap.transform.parent);
		Assert.Equal(new Color(0.8f, 1f, 0.8f, 1f), swap.GetComponent<ParticleSystem>().startColor);
		Assert.Equal(8, spawn.transform.position.x);
		Assert.All(spinners, s => Assert.NotEqual(0, s.rotation.z));
		// By frame 51 the death effect is gone while the basic one remains. By frame 101 basic,
		// jump and swap must all be destroyed.
		Frames(49);
		Assert.Null(Find("Death"));
		Assert.NotNull(Find("Basic"));
		Assert.Equal(new Vector3(0, 0, -10), level.Camera.transform.position);
		Frames(50);
		Assert.False(basic || jump || swap);
	}

	[Fact]
	public void ClickOnTheGroundSpawnsASpellAndTheSpellKitMoves()
	{
		Host.Reset();
		// The camera sits at (3, 10, 2), turned 90° about x so it looks straight down. A click at
		// the mouse position (640, 360) must spawn the spell at (3, 1, 2), keeping the template's
		// height of 1, as a child of the spawner.
		GameObject camera = new GameObject("Camera", typeof(Camera)) { tag = "MainCamera" };
		camera.transform.position = new Vector3(3, 10, 2);
		camera.transform.rotation = Quaternion.AngleAxis(90, new Vector3(1, 0, 0));
		new GameObject("Ground", typeof(MeshCollider)) { tag = "Ground" };
		SC_SpawnSpellLocationGround spawner = Add<SC_SpawnSpellLocationGround>("Spawner");
		spawner.spellPrefab = Template("Spell");
		spawner.spellPrefab.transform.position = new Vector3(0, 1, 0);
		spawner.spellPrefab.AddComponent<SC_SpellDuration>().spellDuration = 1;
		SC_OnClickGround click = Add<SC_OnClickGround>("Click");
		(click.callbackReceiver, click.callbackName) = (spawner.gameObject, "SpawnSpell");
		SC_Projectile bolt = Add<SC_Projectile>("Bolt");
		SC_Billboard board = Add<SC_Billboard>("Board");
		SC_Translate drift = Add<SC_Translate>("Drift");
		SC_Siny pulse = Add<SC_Siny>("Pulse");
		(pulse.rate, pulse.midScale, pulse.ratio) = (1, 2, 2);
		Add<SC_RandomDirection>("Random");
		Host.Mouse = new Vector3(640, 360, 0);
		Host.Click(0);
		Frames(1);
		GameObject spell = Find("Spell(Clone)");
		Assert.Equal(new Vector3(3, 1, 2), spell.transform.position);
		Assert.Same(spawner.transform, spell.transform.parent);
		// After 50 frames the bolt must be near z = 5 and the drifting object near z = 30.6, both
		// to 1 decimal.
		bolt.FireProjectile(board.transform);
		Frames(50);
		Assert.Equal(5, bolt.transform.position.z, 1);
		Assert.Equal(30.6f, drift.transform.position.z, 1);
		// Board sits at the origin, so facing the camera means forward = (3, 10, 2) / sqrt(113),
		// about 10.63. Only x and y are compared, within a squared distance of 1e-6.
		float length = Mathf.Pow(3 * 3 + 10 * 10 + 2 * 2, 0.5f);
		Assert.Equal((3 / length, 10 / length), (board.transform.forward.x, board.transform.forward.y), (a, b) => Mathf.Pow(a.Item1 - b.Item1, 2) + Mathf.Pow(a.Item2 - b.Item2, 2) < 1e-6);
		// The pulse scale must stay between 1 and 4. The random rotation may turn only about z,
		// and the one-second spell must be gone two frames later.
		Assert.InRange(pulse.transform.localScale.x, 1, 4);
		Assert.Equal((0f, 0f), (Find("Random").transform.rotation.x, Find("Random").transform.rotation.y));
		Frames(2);
		Assert.Null(Find("Spell(Clone)"));

		// The tag helpers must find the tagged parent from the child and the tagged child from the
		// parent.
		GameObject parent = new GameObject("Parent") { tag = "Finish" }, child = new GameObject("Child") { tag = "Respawn" };
		child.transform.parent = parent.transform;
		Assert.Same(parent, SC_Helper.FindParentWithTag(child, "Finish"));
		Assert.Same(child, SC_Helper.FindChildWithTag(parent, "Respawn"));
	}

	[Fact]
	public void ReverseNormalsTurnsTheMeshInsideOut()
	{
		Host.Reset();
		var mesh = new Mesh { normals = new[] { new Vector3(0, 1, 0), new Vector3(1, 0, 0), new Vector3(0, 0, 1) } };
		mesh.SetTriangles(new[] { 0, 1, 2 }, 0);
		GameObject inside = new GameObject("Inside", typeof(MeshFilter), typeof(MeshCollider));
		inside.GetComponent<MeshFilter>().mesh = mesh;
		inside.AddComponent<ReverseNormals>();
		Frames(1);
		// Every normal must be negated and each triangle's first two indices swapped, so (0, 1, 2)
		// becomes (1, 0, 2). The collider must take the same mesh instance.
		Assert.Equal(new[] { new Vector3(0, -1, 0), new Vector3(-1, 0, 0), new Vector3(0, 0, -1) }, mesh.normals);
		Assert.Equal(new[] { 1, 0, 2 }, mesh.GetTriangles(0));
		Assert.Same(mesh, inside.GetComponent<MeshCollider>().sharedMesh);
	}
}
