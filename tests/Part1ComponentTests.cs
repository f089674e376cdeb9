/*
 * Build single first-part components on bare objects, wire their fields by hand, and drive them
 * with held buttons, taps, tilt, collisions and trigger entries. Each test then checks positions,
 * facing flags, rotations, saved preferences, spawned clones and drawn textures. The helpers build
 * an object, attach its script and run one frame before the test acts, so the component's start-up
 * has already run.
 */
extern alias part1;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The first part's components, each on an object of its own.</summary>
public class Part1ComponentTests : GameTest
{
	/// <summary>
	/// Builds a player at x 408 with the rigidbody, audio source and effect objects PlayerSc uses,
	/// then runs one frame.
	/// </summary>
	static PlayerSc Player()
	{
		var player = Levels.Make("Player", 408, 100);
		player.AddComponent<Rigidbody>();
		player.AddComponent<AudioSource>();
		var script = Levels.Add<PlayerSc>(player);
		script.explosionEffect = Levels.Make("explosion", 0, 0);
		script.BloodEffect = Levels.Make("blood", 0, 0);
		Engine.Frame();
		return script;
	}

	/// <summary>
	/// Holds a point for two frames, so the held button acts before the next assert.
	/// </summary>
	static void Hold(float x, float y)
	{
		Engine.Hold(x, y);
		Engine.Frame();
		Engine.Frame();
	}

	[Fact]
	public void PlayerScButtonsTurnAndMoveTheFigureOnItsLane()
	{
		var player = Player();
		// Holding (120, 450) faces the figure left, which is a half turn about y (rotation y of
		// magnitude 1).
		Hold(120, 450);
		Assert.True(player.Faceleft);
		Assert.Equal(1, System.Math.Abs(player.transform.rotation.y), 3);
		Engine.Frame();
		// One more frame moves it left; the offset is kept so the right move can be compared
		// against it.
		float left = player.transform.position.x - 408;
		Engine.Release();
		Engine.Run(0.05f);
		// After release the figure is back on its lane at x 408.
		Assert.Equal(408, player.transform.position.x);
		Hold(200, 450);
		Assert.True(player.Faceright);
		Assert.Equal(1, System.Math.Abs(player.transform.rotation.w), 3);
		Engine.Frame();
		// Moving right shifts the figure by the same amount as the left move, in the other
		// direction.
		Assert.Equal(-left, player.transform.position.x - 408, 3);
		Assert.NotEqual(0, left);
		Engine.Release();
		float z = player.transform.position.z;
		// Holding (165, 440) pulls z down by more than 30 over two frames.
		Hold(165, 440);
		Assert.True(player.transform.position.z < z - 30);
	}

	[Fact]
	public void PlayerScLadderPlatformsBallsHurdlesAndWin()
	{
		var player = Player();
		var ladder = Levels.Make("ladder", 0, 0);
		// Touching a ladder switches gravity off and sets x to 409.
		Engine.Collide(player.gameObject, ladder);
		Engine.Frame();
		Assert.False(player.rigidbody.useGravity);
		Assert.Equal(409, player.transform.position.x);
		float z = player.transform.position.z;
		Hold(165, 440);
		Assert.True(player.Faceback);
		Assert.True(player.transform.position.z < z);
		Engine.Release();
		Engine.Separate(player.gameObject, ladder);
		Assert.True(player.rigidbody.useGravity);
		Assert.False(player.Onladder);
		// A floor tagged Platform2 saves 2 as the platform number.
		Engine.Collide(player.gameObject, Levels.Make("floor", 0, 0, 0, "Platform2"));
		Assert.Equal(2, PlayerPrefs.GetInt("PlatformNo"));
		Engine.Collide(player.gameObject, Levels.Make("ball", 0, 0, 0, "Fireball"));
		Engine.Collide(player.gameObject, Levels.Make("Hurdles", 0, 0));
		Engine.Frame();
		Assert.Null(Find("ball"));
		Assert.NotNull(Find("explosion(Clone)"));
		Assert.NotNull(Find("blood(Clone)"));
		// After the ball hit, the stored ball count is 4.
		Assert.Equal(4, PlayerPrefs.GetInt("Noofballs"));
		// Showing the win texture freezes time and loads level 1.
		player.showwintexture = true;
		Engine.Frame();
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PlayerScFruitPictureStartsLowForEveryFruit()
	{
		var player = Player();
		float Top()
		{
			Engine.Collide(player.gameObject, Levels.Make("fruit", 0, 0, 0, "Fruits"));
			Engine.Run(0.15f);
			float top = Engine.Drawn.Find(d => d.text == "tenplustexture").rect.y;
			Engine.Run(1);
			Assert.DoesNotContain(Engine.Drawn, d => d.text == "tenplustexture");
			return top;
		}
		// Two catches in a row draw the picture at the same height 0.15 s in, so each fruit
		// restarts it from the same low point.
		Assert.Equal(Top(), Top());
	}

	[Fact]
	public void CameraAndEnemyPlatformRiseOnPlatformTwo()
	{
		var camera = Levels.Make("camera", 0, 400).AddComponent<CameraScript>();
		camera.DisablePlatform = Levels.Make("platformA", 0, 0);
		camera.DisablePlatformS = Levels.Make("platformB", 0, 0);
		camera.DisablePlatform.SetActive(false);
		camera.DisablePlatformS.SetActive(false);
		var platform = Levels.Make("enemyplatform", 0, 500).AddComponent<EnemyPlatfrom>();
		Engine.Frame();
		// Once the platform number becomes 2, 3.1 s moves the camera up 75, from 400 to 475, and
		// the enemy platform up 37.5, from 500 to 537.5. That is half the camera's rise. The stage
		// is saved as 2, and the inactive platform can be found again.
		PlayerPrefs.SetInt("PlatformNo", 2);
		Engine.Run(3.1f);
		Assert.Equal(475, camera.transform.position.y);
		Assert.Equal(537.5f, platform.transform.position.y);
		Assert.Equal(2, PlayerPrefs.GetInt("Stage"));
		Assert.NotNull(Find("platformA"));
	}

	[Fact]
	public void JumpScriptMovesJumpsAndHandlesLadders()
	{
		var jumper = Levels.Make("jumper", 0, 0);
		jumper.AddComponent<Rigidbody>();
		Levels.Add<JumpScript>(jumper);
		Engine.Frame();
		Engine.Hold(130, 455);
		Engine.Run(1);
		// One second of holding (130, 455) moves z by about 40.
		Assert.InRange(jumper.transform.position.z, -40.5f, -39);
		Engine.Hold(160, 470);
		Engine.Run(1);
		Assert.InRange(jumper.transform.position.y, -30.5f, -29);
		Engine.Release();
		Engine.Tap(160, 449);
		Engine.Run(0.1f);
		// A tap at (160, 449) sets an upward velocity of 3250.
		Assert.Equal(3250, jumper.rigidbody.velocity.y);
		var ladder = Levels.Make("ladder", 0, 0);
		Engine.Collide(jumper, ladder);
		Assert.False(jumper.rigidbody.useGravity);
		Engine.Separate(jumper, ladder);
		Assert.True(jumper.rigidbody.useGravity);
		Engine.Tap(160, 449);
		Engine.Run(0.1f);
		Assert.Equal(3250, jumper.rigidbody.velocity.y);
		Engine.Collide(jumper, Levels.Make("ground", 0, 0, 0, "Platform"));
		Engine.Tap(160, 449);
		Engine.Run(0.1f);
		// After touching ground tagged Platform, the same tap gives 6500, twice the earlier jump.
		Assert.Equal(6500, jumper.rigidbody.velocity.y);
	}

	/// <summary>
	/// Builds an Enemy-tagged hero with a CharacterController and a ladder zone tagged ldr, and
	/// wires the two scripts to each other.
	/// </summary>
	static charcontrll Hero()
	{
		var hero = Levels.Make("hero", 0, 100, 0, "Enemy");
		hero.AddComponent<CharacterController>();
		var script = Levels.Add<charcontrll>(hero);
		script.upsidecube = Levels.Make("cube1", 0, 0);
		script.upsidecube2 = Levels.Make("cube2", 0, 0);
		var ladder = Levels.Add<LaderScript>(Levels.Make("ladderzone", 0, 0, 0, "ldr"));
		ladder.upsidecude2 = Levels.Make("cube3", 0, 0);
		ladder.playerscript = script;
		script.ladderscritp = ladder;
		Engine.Frame();
		return script;
	}

	[Fact]
	public void CharcontrllWalksByTiltAndClimbsInTheLadderZone()
	{
		var hero = Hero();
		// A forward tilt of 0.2 walks the hero about 45 to the left in one second.
		Input.acceleration = new Vector3(0, 0.2f, 0);
		Engine.Run(1);
		Assert.InRange(hero.transform.position.x, -46.5f, -44);
		Assert.True(hero.Faceleft);
		Input.acceleration = Vector3.zero;
		Engine.Enter(hero.gameObject, Find("ladderzone"));
		Assert.True(hero.Onladder);
		Assert.False(hero.gravityapply);
		float y = hero.transform.position.y;
		Input.acceleration = new Vector3(0.3f, 0, 0);
		Engine.Run(1);
		// On the ladder, a sideways tilt of 0.3 climbs 16 in one second.
		Assert.Equal(y + 16, hero.transform.position.y, 0);
		Input.acceleration = new Vector3(0, -0.2f, 0);
		Engine.Frame();
		Assert.True(hero.Faceright);
		Input.acceleration = Vector3.zero;
		hero.moveup = true;
		Engine.Frame();
		Assert.True(hero.Faceback);
		hero.moveup = false;
		Input.acceleration = new Vector3(0, 0.2f, 0);
		Engine.Frame();
		Assert.True(hero.Faceleft);
		Assert.Equal(1, System.Math.Abs(hero.transform.rotation.y), 3);
	}

	[Fact]
	public void CharcontrllJumpsLaddersFruitAndBalls()
	{
		var hero = Hero();
		Engine.Run(0.1f);
		Engine.Touch(TouchPhase.Began, 0, 0);
		Engine.Run(0.1f);
		Assert.True(hero.transform.position.y > 100);
		Engine.Run(3);
		// With the floor at 0, half a second brings the hero back down to between 90 and 100.
		hero.GetComponent<CharacterController>().floor = 0;
		Engine.Run(0.5f);
		Assert.InRange(hero.transform.position.y, 90, 100);
		hero.hitmax = false;
		Engine.Hit(hero.gameObject, Find("ladderzone"));
		Assert.True(hero.hitmax);
		Assert.True(hero.Onladder);
		Engine.Hit(hero.gameObject, Levels.Make("fruit", 0, 0, 0, "Fruits"));
		Engine.Hit(hero.gameObject, Levels.Make("ball", 0, 0));
		Engine.Frame();
		Assert.Null(Find("fruit"));
		Assert.Null(Find("ball"));
		// Hitting a fruit removes it and draws the ten-plus picture; hitting a ball removes the
		// ball.
		Assert.True(Drawn("tenplustexture"));
	}

	[Fact]
	public void FruitAddsTenToTheHudAndAnEnemyTakesTheHeart()
	{
		var hud = Levels.Add<GUIHuD>(Levels.Make("hud", 0, 0));
		var player = Levels.Make("player", 0, 0);
		player.AddComponent<Collider>();
		var fruit = Levels.Add<Fruitcollection>(Levels.Make("fruit", 0, 0));
		fruit.HudScript = hud;
		fruit.Player = player;
		fruit.catheffect = Levels.Make("catch", 0, 0);
		var heart = Levels.Add<heartscript>(Levels.Make("heart", 0, 0));
		Engine.Frame();
		Screen.width = 640;
		Screen.height = 960;
		Engine.Collide(player, fruit.gameObject);
		Engine.Enter(Levels.Make("enemy", 0, 0, 0, "Enemy"), heart.gameObject);
		Engine.Run(0.2f);
		// A fruit touch adds 10 to the HUD score and spawns the catch effect.
		Assert.Equal(10, hud.Score);
		Assert.NotNull(Find("catch(Clone)"));
		var drawn = Engine.Drawn.Find(d => d.text == "Hearttexture");
		Assert.Equal(320, drawn.rect.x, 3);
		Assert.Equal(50, drawn.rect.width, 3);
		// Two more seconds pass, after which the fruit and the heart are both gone.
		Engine.Run(2);
		Assert.Null(Find("fruit"));
		Assert.Null(Find("heart"));
	}

	[Fact]
	public void MenuFireballTitleSoundToggleAndSpin()
	{
		var ball = Levels.Make("menuball", 0, 0);
		var music = ball.AddComponent<AudioSource>();
		Levels.Add<menufireball>(ball);
		Engine.Run(1);
		Assert.True(Drawn("**FireBall**"));
		Assert.True(music.isPlaying);
		// A y component of sin 25° means the ball has turned 50 degrees about y after one second.
		Assert.Equal(System.Math.Sin(25 * System.Math.PI / 180), ball.transform.rotation.y, 2);
		// The point (17, 461) toggles the music and the saved sound flag together.
		Press(17, 461);
		Assert.False(music.isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Press(17, 461);
		Assert.True(music.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		// With sound saved as 0, a new menu ball stays silent from its start.
		PlayerPrefs.SetInt("sound", 0);
		var muted = Levels.Make("menuball2", 0, 0);
		var mutedMusic = muted.AddComponent<AudioSource>();
		Levels.Add<menufireball>(muted);
		Engine.Frame();
		Assert.False(mutedMusic.isPlaying);
	}

	[Fact]
	public void FireballGeneratorSpawnsEverySixSeconds()
	{
		var generator = Levels.Make("generator", 5, 5).AddComponent<fireballGenerator>();
		generator.fireball = Engine.Prefab(Levels.Make("ball", 0, 0));
		// Thirteen seconds hold two six-second intervals, so two clones exist, each placed at the
		// generator's x of 5.
		Engine.Run(13);
		var balls = Engine.TopLevel.Where(o => o.name == "ball(Clone)").ToList();
		Assert.Equal(2, balls.Count);
		Assert.Equal(5, balls[0].transform.position.x);
	}

	[Fact]
	public void PlatformMovesForwardAndBack()
	{
		var platform = Levels.Make("platform", 0, 0, -13);
		platform.AddComponent<part1::platformmovement>();
		// The platform moves 35, from z -13 to 22, in 4.39 s, and is back at -13 4.4 s later.
		Engine.Run(4.39f);
		Assert.Equal(22, platform.transform.position.z);
		Engine.Run(4.4f);
		Assert.Equal(-13, platform.transform.position.z);
		Engine.Run(4.4f);
		Assert.Equal(22, platform.transform.position.z);
	}

	[Fact]
	public void ScreenInsetFollowsTheScreenSize()
	{
		var texture = Levels.Make("inset", 0, 0).AddComponent<GUITexture>();
		texture.gameObject.AddComponent<ScreenInsetScaler>().texture1 = texture;
		Engine.Frame();
		Assert.Equal(110, texture.pixelInset.y);
		// At the starting screen size the inset y is 110; at a width of 480 the inset width
		// becomes 100.
		Screen.width = 480;
		Engine.Frame();
		Assert.Equal(100, texture.pixelInset.width);
	}

	[Fact]
	public void LadderBlockerLogsWhatEntersIt()
	{
		var blocker = Levels.Make("blocker", 0, 0);
		blocker.AddComponent<ladderblocker>();
		Engine.Frame();
		Engine.Enter(Levels.Make("someone", 0, 0), blocker);
		Assert.Contains("collision hit", Log);
	}
}
