using System;
using UnityEngine;
using Xunit;

/// <summary>The bunny's tilt walk, swipe jump, fruit, hits, game over and timed ads.</summary>
public class BunnyTests : GameTest
{
	static Transform Player => Find("Playerbunny").transform;

	[Fact]
	public void TiltWalksAndTheDeadZoneIdles()
	{
		Play();
		float start = Player.position.x;
		Input.acceleration = new Vector3(-0.3f, 0, 0);
		Engine.Frame();
		Assert.True(Bunny.walksound.isPlaying);
		Engine.Run(59 / 60f);
		Assert.Equal(start - 42, Player.position.x, 0);
		Assert.Equal(-40, Player.position.z);
		var sprite = Find("Playerbunny").GetComponent<tk2dAnimatedSprite>();
		Assert.True(sprite.IsPlaying("rightwalk1"));
		Input.acceleration = Vector3.zero;
		Engine.Frame();
		Assert.Equal(42, Bunny.speed);
		Assert.Equal(10, Bunny.jumpSpeed);
		Assert.True(sprite.IsPlaying("idleright1"));
		Assert.False(Bunny.walksound.isPlaying);
	}

	[Fact]
	public void TiltSpeedBandsOnBothSides()
	{
		foreach (var (tilt, speed) in new[] { (-0.55f, 48f), (-0.65f, 58f), (-0.8f, 65f), (0.3f, 42f), (0.55f, 48f), (0.65f, 58f), (0.8f, 65f) })
		{
			Play();
			float start = Player.position.x;
			Input.acceleration = new Vector3(tilt, 0, 0);
			Engine.Run(1);
			Assert.Equal(start + Math.Sign(tilt) * speed, Player.position.x, 0);
			Input.acceleration = Vector3.zero;
		}
	}

	[Fact]
	public void NoWalkBeforePlayOrAfterGameOver()
	{
		Load(0);
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Engine.Run(0.5f);
		Assert.Equal(100, Player.position.x);
		Input.acceleration = Vector3.zero;
		Engine.Tap(90, 110);
		Engine.Run(0.1f);
		PlayerPrefs.SetInt("gameover", 1);
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Engine.Run(0.5f);
		Assert.Equal(100, Player.position.x);
	}

	static float Swipe(float length)
	{
		Play();
		Engine.Touch(TouchPhase.Began, 0, 0);
		Engine.Touch(TouchPhase.Ended, 0, (float)Math.Sqrt(length * 500));
		Engine.Frame();
		Engine.Frame();
		return Bunny.jumpSpeed;
	}

	[Fact]
	public void SwipeJumpsAndFallsBack()
	{
		Assert.Equal(27, Swipe(7.2f));
		Assert.True(Find("Playerbunny").GetComponent<tk2dAnimatedSprite>().IsPlaying("leftjump1"));
		Assert.True(Bunny.jumpsound.isPlaying);
		Engine.Run(0.4f);
		Assert.True(Player.position.y > 105);
		Assert.False(Find("Playerbunny").GetComponent<CharacterController>().isGrounded);
		Engine.Run(5);
		Assert.Equal(100, Player.position.y);
		Assert.True(Find("Playerbunny").GetComponent<CharacterController>().isGrounded);
		Find("Playerbunny").GetComponent<CharacterController>().floor = 0;
		Engine.Run(0.5f);
		Assert.InRange(Player.position.y, 95, 100);
	}

	[Fact]
	public void SwipeLengthBandsMeet()
	{
		Assert.Equal(9, Swipe(2));
		Assert.Equal(18, Swipe(4));
		Assert.Equal(45, Swipe(18));
		Assert.Equal(54, Swipe(22));
		Assert.Equal(54, Swipe(28));
		Assert.Equal(90, Swipe(40));
		Assert.Equal(155, Swipe(70));
	}

	[Fact]
	public void FruitScoresItsTierOnceAPopup()
	{
		Play();
		Engine.Hit(Find("Playerbunny"), Find("Fruit2"));
		Engine.Frame();
		Assert.Null(Find("Fruit2"));
		Assert.Equal(1, Bunny.hitfruit);
		Assert.True(Drawn("20"));
		Assert.Equal(20, Script<GUIHuD>("HUD").Score);
		Assert.Equal(20, PlayerPrefs.GetInt("playerscore"));
		Engine.Hit(Find("Playerbunny"), Find("Fruit3"));
		Engine.Run(2.5f);
		Assert.NotNull(Find("Fruit3"));
		Assert.Equal(1, Bunny.hitfruit);
		Engine.Run(0.5f);
		Engine.Hit(Find("Playerbunny"), Find("Fruit3"));
		Engine.Frame();
		Assert.Equal(2, Bunny.hitfruit);
	}

	[Fact]
	public void EveryFruitTierAddsTenAStep()
	{
		Play();
		var hud = Script<GUIHuD>("HUD");
		for (int tier = 1; tier <= 9; tier++)
		{
			int before = hud.Score;
			Engine.Hit(Find("Playerbunny"), Find("Fruit" + tier));
			Engine.Run(3);
			Assert.Equal(before + 10 * tier, hud.Score);
		}
	}

	[Fact]
	public void NinthHitIsGameOver()
	{
		Play();
		var hud = Script<GUIHuD>("HUD");
		for (int hit = 1; hit <= 8; hit++)
		{
			Engine.Hit(Find("Playerbunny"), Find("FXFire"));
			Engine.Frame();
			Assert.Equal(0.125f * hit, hud.powercontroll, 3);
		}
		Assert.Equal(0, PlayerPrefs.GetInt("gameover"));
		Engine.Hit(Find("Playerbunny"), Find("FXFire"));
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("gameover"));
		Engine.Run(2);
		Assert.Equal(110, Find("gameovertext").transform.position.y, 1);
		Assert.True(PlayerPrefs.HasKey("gameoverlevel"));
		Assert.Contains("Ad: interstitial shown", Log);
		Engine.Run(1.1f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void HitsFromChilliRoofAndFireball()
	{
		Play();
		var hud = Script<GUIHuD>("HUD");
		Engine.Hit(Find("Playerbunny"), Find("Chilli"));
		Engine.Frame();
		Assert.Null(Find("Chilli"));
		Assert.Equal(0.125f, hud.powercontroll, 3);
		Engine.Hit(Find("Playerbunny"), Find("roof"));
		Engine.Frame();
		Engine.Hit(Find("Playerbunny"), Find("roof"));
		Engine.Frame();
		Assert.Equal(0.25f, hud.powercontroll, 3);
		Engine.Run(2.5f);
		Engine.Hit(Find("Playerbunny"), Find("roof"));
		Engine.Frame();
		Assert.Equal(0.375f, hud.powercontroll, 3);
		Engine.Run(0.5f);
		Engine.Enter(Find("Fireball2"), Find("Playerbunny"));
		Engine.Frame();
		Assert.Null(Find("Fireball2"));
		Assert.NotNull(Find("FX(Clone)"));
		Assert.Equal(0.5f, hud.powercontroll, 3);
	}

	[Fact]
	public void AnInterstitialEvery350Seconds()
	{
		Load(0);
		Engine.Run(349);
		Assert.Equal(0, Count("Ad: interstitial shown", Log));
		Engine.Run(2);
		Assert.Equal(1, Count("Ad: interstitial shown", Log));
	}
}
