/*
 * Play the stage scenes and check how fruit counts decide scrolling and level ends, along with the
 * fruit display's shake, the ladder triggers and the jump pad. Tests steer the bunny by setting
 * its fruit count directly and entering named triggers. They then read camera and platform
 * heights, scene indexes and the bunny's flags.
 */
using UnityEngine;
using Xunit;

/// <summary>Scroll points, level ends, the fruit shake, ladders and the jump pad.</summary>
public class StageTests : GameTest
{
	static float Height(string name) => Find(name).transform.position.y;

	/// <summary>
	/// Enters the named trigger as the bunny and runs one frame so the trigger's effect shows.
	/// </summary>
	static void Enter(string trigger)
	{
		Engine.Enter(Find("Playerbunny"), Find(trigger));
		Engine.Frame();
	}

	[Fact]
	public void FiveFruitScrollTheFirstStage()
	{
		Play();
		Collect(5);
		Enter("scrolltrigger");
		Assert.NotNull(Find("scrolledpaths"));
		Assert.True(Bunny.scrollingsound.isPlaying);
		Engine.Run(5);
		Assert.Equal(374, Height("tk2dCamera"));
		Assert.Equal(755, Height("Platform"));
	}

	[Fact]
	public void ScrollPointsOfLevelsTwoAndThree()
	{
		// Each row gives a level, its trigger, the fruit count it wants, and the camera height,
		// platform height and revealed path after five seconds. Level 2 is loaded once for both of
		// its triggers.
		foreach (var (level, trigger, fruit, camera, platform, path) in new[] {
			(2, "scrolltrigger", 5, 415f, 799f, "scrolledpath1"), (2, "2ndscrollTrigger", 10, 707f, 1099f, "scrolledpath2"),
			(3, "ST3trigger1", 7, 543f, 933f, "scrolledpath1"), (3, "ST3trigger2", 10, 851f, 1241f, "scrolledpath2"), (3, "ST3trigger3", 15, 1145f, 1532f, "scrolledpath3") })
		{
			if (Application.loadedLevel != level) Load(level);
			Assert.Null(Find(path));
			Bunny.hitfruit = fruit;
			Enter(trigger);
			Engine.Run(5);
			Assert.Equal(camera, Height("tk2dCamera"));
			Assert.Equal(platform, Height("Platform"));
			Assert.NotNull(Find(path));
			Assert.False(Bunny.hithome);
		}
		// Back at an already passed trigger with 15 fruit, no alert is raised.
		Enter("ST3trigger1");
		Assert.False(Bunny.hithome);
		Assert.False(Script<tripplejump>("ST3trigger1").alertsound.isPlaying);
	}

	[Fact]
	public void TooFewFruitRaisesTheAlertInsteadOfScrolling()
	{
		// Counts both below and above the wanted one (6 at a trigger wanting 5, 16 at one wanting
		// 15) raise the alert, and the camera stays at 240.
		foreach (var (level, trigger, fruit) in new[] { (0, "scrolltrigger", 4), (2, "scrolltrigger", 6), (2, "2ndscrollTrigger", 9), (3, "ST3trigger1", 4), (3, "ST3trigger2", 9), (3, "ST3trigger3", 16) })
		{
			if (level == 0) Play();
			else Load(level);
			Bunny.hitfruit = fruit;
			Enter(trigger);
			Engine.Frame();
			Assert.True(Bunny.hithome);
			Assert.True(Bunny.alertsound.isPlaying || Script<tripplejump>(trigger).alertsound.isPlaying);
			Engine.Run(1);
			Assert.Equal(240, Height("tk2dCamera"));
		}
	}

	[Fact]
	public void TenFruitEndTheFirstStage()
	{
		Play();
		Collect(10);
		Enter("levelend");
		// The scene is still 0 at 3.9 s and has become 2 by 4.1 s.
		Engine.Run(3.9f);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Run(0.2f);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LevelEndsWantTheirExactFruitCount()
	{
		Play();
		Bunny.hitfruit = 9;
		// At level 0, home wants exactly 10: 9 raises the alert, while 10 loads level 2 after one
		// frame.
		Engine.Hit(Find("Playerbunny"), Find("home"));
		Assert.True(Bunny.hithome);
		Assert.True(Bunny.alertsound.isPlaying);
		Bunny.hitfruit = 10;
		Engine.Hit(Find("Playerbunny"), Find("home"));
		Engine.Frame();
		Assert.Equal(2, Application.loadedLevel);

		Engine.Frame();
		// At level 2 the level end wants 15, so 14 alerts and 15 loads level 3 within 4.1 s.
		Bunny.hitfruit = 14;
		Enter("levelend");
		Assert.True(Bunny.hithome);
		Bunny.hitfruit = 15;
		Enter("levelend");
		Engine.Run(4.1f);
		Assert.Equal(3, Application.loadedLevel);

		Engine.Frame();
		// At level 3, 20 fruit saves the HUD score of 500 and loads level 1 within 5.1 s.
		Script<GUIHuD>("HUD").Score = 500;
		Bunny.hitfruit = 20;
		Enter("levelend");
		Engine.Frame();
		Assert.Equal(500, PlayerPrefs.GetInt("playerscore"));
		Engine.Run(5.1f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void FruitDisplayShakesWhileHomeIsNotEarned()
	{
		Play();
		Enter("levelend");
		var position = Find("fruitdisplay").transform.position;
		// With too few fruit the display sits within 1 of (40, 460), but not exactly on it.
		Assert.NotEqual(new Vector2(40, 460), (Vector2)position);
		Assert.InRange(position.x, 39, 41);
		Assert.InRange(position.y, 459, 461);
	}

	[Fact]
	public void LaddersPutTheBunnyOnAndOff()
	{
		Play();
		var bunny = Bunny;
		var player = Find("Playerbunny");
		bunny.hitmax = false;
		Enter("ladder");
		Assert.True(bunny.Onladder);
		Assert.True(bunny.hitmax);
		// Leaving the ladder with a forward tilt of 0.4 clears hitmax.
		Input.acceleration = new Vector3(0, 0.4f, 0);
		Engine.Exit(player, Find("ladder"));
		Assert.False(bunny.hitmax);
		bunny.gravityapply = false;
		Enter("ladderend");
		Assert.True(bunny.gravityapply);
		Assert.False(bunny.Onladder);
		// The first ladder end sets the upside cube number to 2, the second sets it to 1.
		Assert.Equal(2, bunny.upsidecubenumber);
		Enter("ladderend2");
		Assert.Equal(1, bunny.upsidecubenumber);
		Engine.Hit(player, Find("upsidecube"));
		Assert.True(bunny.Onladder);
		Assert.True(bunny.hitmax);
		Engine.Exit(player, Find("ladderexit"));
		Assert.False(bunny.Onladder);
	}

	[Fact]
	public void JumpPadFlagsTheBunnyWhileInside()
	{
		Play();
		Enter("jumppad");
		Assert.True(Bunny.Onjumpingpad);
		Engine.Exit(Find("Playerbunny"), Find("jumppad"));
		Assert.False(Bunny.Onjumpingpad);
		Engine.Run(2);
		Screen.width = 640;
		Screen.height = 960;
		var pad = Script<doublejump>("jumppad");
		// At 640 by 960 the jump picture is drawn at (176, 408); the flag is still set after one
		// second and clear by 2.1 s.
		pad.injumpingpad = true;
		Engine.Run(1);
		Assert.True(pad.injumpingpad);
		var drawn = Engine.Drawn.Find(d => d.text == "jumptexture");
		Assert.Equal(176, drawn.rect.x, 3);
		Assert.Equal(408, drawn.rect.y, 3);
		Engine.Run(1.1f);
		Assert.False(pad.injumpingpad);
	}
}
