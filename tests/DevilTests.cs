using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The devil's throws, the ball's path and spin, crossing a ball and the ball's end.</summary>
public class DevilTests : GameTest
{
	static devilcode Devil => Script<devilcode>("Devil");

	[Fact]
	public void DevilThrowsWalksAcrossAndThrowsAgain()
	{
		Play();
		Assert.True(Find("Devil").GetComponent<tk2dAnimatedSprite>().IsPlaying("throwball"));
		Engine.Run(0.5f);
		Assert.NotNull(Find("Fireball2"));
		Assert.True(WaypointManager.Paths.ContainsKey("RuntimePath1"));
		Engine.Run(1.9f);
		Assert.Equal(260, Find("Devil").transform.position.x);
		Engine.Run(1);
		Assert.Equal(260 - 18 * 0.95f, Find("Devil").transform.position.x, 0);
		Engine.Run(11);
		Assert.Equal(60, Find("Devil").transform.position.x);
		Assert.NotNull(Find("Fireball1"));
		Assert.True(WaypointManager.Paths.ContainsKey("RuntimePath2"));
	}

	[Fact]
	public void DestroyedBallsSpeedTheDevilUpToTheLevelCap()
	{
		foreach (var (level, cap) in new[] { (0, 18), (2, 22) })
		{
			if (level == 0) Play();
			else Load(level);
			for (int ball = 0; ball < 12; ball++)
			{
				PlayerPrefs.SetInt("balldestroyed", 1);
				Engine.Frame();
			}
			Assert.Equal(cap, Devil.balldestroyed);
		}
	}

	[Fact]
	public void DevilRestsWhileAScrollFlagIsSet()
	{
		Load(0);
		PlayerPrefs.SetInt("Scrollingenablecam", 1);
		Engine.Tap(90, 110);
		Engine.Run(1);
		Assert.False(Find("Devil").GetComponent<tk2dAnimatedSprite>().IsPlaying("throwball"));
		Assert.Null(Find("Fireball2"));
	}

	[Fact]
	public void BallNameFollowsLevelSideAndPlatformHeight()
	{
		foreach (var (level, height, ball) in new[] { (0, 755f, "Fireball4"), (0, 1200f, null), (2, 799f, "Fireball4"), (2, 1099f, "Fireball6"), (3, 933f, "Fireball4"), (3, 1241f, "Fireball6"), (3, 1532f, "Fireball8") })
		{
			if (level == 0) Play();
			else Load(level);
			Find("Platform").transform.position = new Vector3(160, height, 0);
			Engine.Run(1);
			Assert.Equal(ball, Engine.TopLevel.Select(o => o.name).SingleOrDefault(n => n.StartsWith("Fireball")));
		}
	}

	/// <summary>Degrees a second about z, measured over one frame.</summary>
	static float Spin(GameObject ball)
	{
		float Angle() => 2 * MathF.Atan2(ball.transform.rotation.z, ball.transform.rotation.w) * 180 / MathF.PI;
		float before = Angle();
		Engine.Frame();
		return ((Angle() - before + 540) % 360 - 180) * 60;
	}

	[Fact]
	public void BallWalksItsPathAndSpinsEachWayTheWaypointsSay()
	{
		Play();
		Engine.Run(2.2f);
		var ball = Find("Fireball2");
		Assert.Equal(-150, Spin(ball), 0);
		Assert.True(ball.transform.position.y < 430);
		Engine.Run(3.2f);
		Assert.Equal(150, Spin(ball), 0);
		Engine.Run(3);
		Assert.Equal(-150, Spin(ball), 0);
	}

	[Fact]
	public void EveryFourthBallOnLevelThreeIsFaster()
	{
		Load(3);
		Engine.Run(0.6f);
		Assert.Equal(30, Find("Fireball2").GetComponent<iMove>().speed);
		Devil.ballsgenerated = 3;
		Engine.Run(14.5f);
		Assert.Equal(55, Find("Fireball1").GetComponent<iMove>().speed);
	}

	static GameObject CrossingSetUp()
	{
		Play();
		Engine.Run(0.6f);
		var ball = Find("Fireball2");
		ball.GetComponent<iMove>().enabled = false;
		Engine.Enter(Find("Playerbunny"), Find("collidingbox1"));
		Engine.Enter(ball, Find("collidingbox1"));
		return ball;
	}

	static void PassBy(GameObject ball)
	{
		ball.transform.position = new Vector3(100, 110, -40);
		Engine.Frame();
		ball.transform.position = new Vector3(100, 200, -40);
		Engine.Frame();
		Engine.Frame();
	}

	static void Walk(float tilt, float seconds)
	{
		Input.acceleration = new Vector3(tilt, 0, 0);
		Engine.Run(seconds);
		Input.acceleration = Vector3.zero;
	}

	[Fact]
	public void CrossingABallScoresTenWithAPopup()
	{
		Play();
		Walk(-0.3f, 1.55f);
		Engine.Enter(Find("Playerbunny"), Find("collidingbox1"));
		Engine.Enter(Find("Fireball2"), Find("collidingbox1"));
		Engine.Run(14);
		Assert.Equal(0, Script<GUIHuD>("HUD").Score);
		Walk(0.3f, 0.6f);
		Assert.Equal(10, Script<GUIHuD>("HUD").Score);
		Assert.Equal(2, Engine.Drawn.Count(d => d.text == "10"));
		Walk(-0.3f, 0.2f);
		Walk(0.3f, 0.2f);
		Assert.Equal(10, Script<GUIHuD>("HUD").Score);
		Engine.Run(1);
		Assert.Equal(20, Script<GUIHuD>("HUD").Score);
	}

	[Fact]
	public void CrossingNeedsTheSameBoxAndNoHitPending()
	{
		var ball = CrossingSetUp();
		Find("HUD").SetActive(false);
		PlayerPrefs.SetInt("lifehit", 1);
		PassBy(ball);
		Assert.Equal(0, PlayerPrefs.GetInt("crossball"));
		PlayerPrefs.SetInt("lifehit", 0);
		Engine.Exit(ball, Find("collidingbox1"));
		Engine.Enter(ball, Find("collidingbox2"));
		PassBy(ball);
		Assert.Equal(0, PlayerPrefs.GetInt("crossball"));
		Engine.Enter(ball, Find("collidingbox1"));
		PassBy(ball);
		Assert.Equal(1, PlayerPrefs.GetInt("crossball"));
	}

	[Fact]
	public void BallEnteringTheEndIsDestroyedAndCounted()
	{
		Play();
		Engine.Run(0.6f);
		Engine.Enter(Find("Fireball2"), Find("endwaypoint"));
		Engine.Frame();
		Assert.Null(Find("Fireball2"));
		Assert.Equal(2, Devil.balldestroyed);
	}

	[Fact]
	public void EndScriptsDestroyAnObjectNamedFireball()
	{
		var end = Levels.Make("end", 0, 0);
		end.AddComponent<EndWaypointScript>();
		var ball = Levels.Make("Fireball", 0, 0);
		Engine.Frame();
		Engine.Collide(ball, end);
		Engine.Frame();
		Assert.Null(Find("Fireball"));
		end = Levels.Make("end2", 0, 0);
		end.AddComponent<DestroyBall>();
		ball = Levels.Make("Fireball", 0, 0);
		Engine.Collide(ball, end);
		Engine.Frame();
		Assert.Null(Find("Fireball"));
	}
}
