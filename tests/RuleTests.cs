// The rules that the jobs rest on, grouped by script.
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Player-control rules, each run on a level from Started, where 104 frames have passed and the
/// opening dash has been cut short.
/// </summary>
public class MyPlayerControlRules
{
	[Fact]
	public void ManagerStatesPickTheirCheckpointAndOtherValuesKeepTheLast()
	{
		Level level = Started();
		MyPlayerControl p = level.Control;
		// Index n holds the checkpoint expected for manager state n. States 0 to 3 and 4 to 7 both
		// map to One through Four, 8 to Five, and 9 to Six. Index 10 repeats Six, so state 10 must
		// leave LastCheckPoint where state 9 put it.
		Transform[] points = { p.CheckPointOne, p.CheckPointTwo, p.CheckPointThree, p.CheckPointFour, p.CheckPointOne,
			p.CheckPointTwo, p.CheckPointThree, p.CheckPointFour, p.CheckPointFive, p.CheckPointSix, p.CheckPointSix };
		// Each pass needs one frame so the new state is read before LastCheckPoint is checked.
		for (int state = 0; state <= 10; state++)
		{
			level.Manager.GetComponent<CheckPointState>().CheckpointState = state;
			Frames(1);
			Assert.Same(points[state], p.LastCheckPoint);
		}
	}

	[Fact]
	public void EDuringTheDashCooldownStartsNoDash()
	{
		Level level = Started();
		level.Control.PlayerActiveState = 2;
		Host.Press(KeyCode.E);
		// At 0.02 seconds a frame, 53 frames is 1.06 seconds, and the dash timer must still be
		// above zero then.
		Frames(53);
		Assert.True(level.Control.timerdash > 0);
		Host.Press(KeyCode.E);
		Frames(2);
		Assert.False(level.Control.dashOn);
	}

	[Fact]
	public void GravityFlipsOnlyOnTheGround()
	{
		Level level = Started();
		level.Control.PlayerActiveState = 3;
		// Lowering the ground to y -50 and running a frame takes the player off it before E is
		// pressed.
		Find("Ground").transform.position = new Vector3(0, -50, 0);
		Frames(1);
		Host.Press(KeyCode.E);
		Frames(2);
		Assert.False(level.Control.gravityreverse);
		Assert.Equal(1, level.Player.GetComponent<Rigidbody2D>().gravityScale);
	}

	[Fact]
	public void HealingComesOnlyInTheLastTwoSecondsOfADeath()
	{
		Level level = Started();
		level.Control.PlayerHealth = 0;
		// Fifty frames is one second, and health must still sit at exactly 0.01. Ten more frames,
		// 1.2 seconds in all, must bring it above 5.
		Frames(50);
		Assert.Equal(0.01f, level.Control.PlayerHealth);
		Frames(10);
		Assert.True(level.Control.PlayerHealth > 5);
	}

	[Fact]
	public void OnlyAMatchingFormIsSafeAndLeavingEndsIt()
	{
		Level level = Started();
		// Touch sends enter and stay both ways. SafeField2 must leave the default form on layer 0,
		// while SafeField1 must move it to layer 14 until the exit message.
		Touch(Find("SafeField2"), level.Player);
		Frames(1);
		Assert.Equal(0, level.Player.layer);
		Touch(Find("SafeField1"), level.Player);
		Frames(1);
		Assert.Equal(14, level.Player.layer);
		Leave(Find("SafeField1"), level.Player);
		Frames(1);
		Assert.Equal(0, level.Player.layer);
	}
}

public class ShotRules
{
	[Fact]
	public void ShotPassesThePlayerAndStopsAtAnythingElse()
	{
		Level level = Started();
		Host.Click(0);
		Frames(2);
		GameObject shot = Find("GreenProj(Clone)");
		Touch(shot, level.Player);
		Frames(1);
		// A destroyed Unity object converts to false, so these asserts check whether the shot
		// still exists.
		Assert.True(shot);
		Touch(shot, Find("Ground"));
		Frames(1);
		Assert.False(shot);
	}

	[Fact]
	public void SuperShotSparesAnEnemyOfItsOwnState()
	{
		Level level = Started();
		level.Enemy.GetComponent<EnnemyState>().State = 1;
		level.Control.Supercharge = 3;
		Host.Click(0);
		Frames(2);
		Touch(Find("SuperGreenProj(Clone)"), level.Enemy);
		// The super shot must leave the enemy's health at 6 and start its sound.
		Assert.Equal(6, level.Enemy.GetComponent<EnnemyState>().health);
		Assert.True(level.Enemy.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void SuperShotFacingLeftIsMirrored()
	{
		Level level = Started();
		level.Control.Supercharge = 3;
		Host.Horizontal = -1;
		Frames(1);
		Host.Click(0);
		Frames(2);
		GameObject shot = Find("SuperGreenProj(Clone)");
		// Facing left must give the super shot a velocity of -15 and an x scale of -0.1.
		Assert.Equal(-15, shot.GetComponent<Rigidbody2D>().velocity.x);
		Assert.Equal(-0.1f, shot.transform.localScale.x);
	}

	[Fact]
	public void EnemyBallChargesNoFurtherThanTheRequirement()
	{
		Level level = Started();
		level.Control.PlayerActiveState = 3;
		level.Control.Supercharge = 3;
		Frames(30);
		Touch(Find("EnemyBall(Clone)"), level.Player);
		// Both values are compared as one tuple, so health must stay 100 and Supercharge must stay
		// 3.
		Assert.Equal((100f, 3f), (level.Control.PlayerHealth, level.Control.Supercharge));
	}
}

public class PaintRules
{
	[Fact]
	public void PaintsRefuseTheInactiveForm()
	{
		Level level = Started();
		GameObject paint = new GameObject("Paint", typeof(Collider2D), typeof(PaintBehaviour));
		GameObject stand = new GameObject("Stand", typeof(Collider2D), typeof(SpriteRenderer), typeof(paintsetnactive));
		// The chained assignment gives both objects state 2, while the player's form stays 1.
		paint.GetComponent<PaintBehaviour>().changeState = stand.GetComponent<paintsetnactive>().changeState = 2;
		Touch(paint, level.Player);
		Touch(stand, level.Player);
		Frames(1);
		Assert.Equal(1, level.Control.PlayerActiveState);
		Assert.False(paint);
		Assert.True(stand.GetComponent<SpriteRenderer>().enabled);
	}
}

public class CheckPointChangeRules
{
	[Fact]
	public void OnlyThePlayerSetsTheCheckpoint()
	{
		Level level = Started();
		// A touch from the enemy, not the player, must leave CheckpointState at 0.
		Touch(Find("checkpoint2"), level.Enemy);
		Assert.Equal(0, level.Manager.GetComponent<CheckPointState>().CheckpointState);
	}
}

public class LaserRules
{
	[Fact]
	public void ATouchedLaserStopsGrowing()
	{
		Level level = Fresh();
		laserBehaviour laser = Add<laserBehaviour>("Laser");
		(laser.warningLaser, laser.timerExpend, laser.DelayBetweenExpend) = (true, 5, 0.1f);
		// Laser and cube point to the same beam object.
		laser.Laser = laser.cube = new GameObject("Beam", typeof(Collider2D), typeof(stopExpend));
		Frames(10);
		Touch(laser.Laser, new GameObject("Wall", typeof(Collider2D)) { tag = "bloque" });
		// Width is read after the contact and must not change over ten more frames.
		float width = laser.transform.localScale.x;
		Frames(10);
		Assert.Equal(width, laser.transform.localScale.x);
	}
}

public class SC_HelperRules
{
	[Fact]
	public void AChildNamedLikeTheTagIsNotFound()
	{
		Host.Reset();
		GameObject parent = new GameObject("Parent");
		// The child has the name Respawn but no tag, so the lookup must return null.
		new GameObject("Respawn").transform.parent = parent.transform;
		Assert.Null(SC_Helper.FindChildWithTag(parent, "Respawn"));
	}
}

public class RotatingTurretDestroyRules
{
	[Fact]
	public void TurretsStayOffUntilTheEnemyReturns()
	{
		Level level = Fresh();
		RotatingTurretDestroy turrets = level.Enemy.AddComponent<RotatingTurretDestroy>();
		// One object fills all four turret fields, so checking TurretOne covers them all.
		turrets.TurretOne = turrets.TurretTwo = turrets.TurretThree = turrets.TurretFour = new GameObject("Turret");
		Frames(1);
		level.Enemy.GetComponent<EnnemyState>().health = 0;
		Frames(5);
		Assert.False(turrets.TurretOne.activeInHierarchy);
		level.Enemy.GetComponent<EnnemyState>().EnnemyReturn();
		Frames(1);
		Assert.True(turrets.TurretOne.activeInHierarchy);
	}
}
