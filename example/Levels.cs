/*
 * Builds each playable scene in code and registers the builders by level index in Engine.Levels,
 * which Engine.Load runs after clearing the scene. Make creates and places objects, Add attaches a
 * script and fills its still-null public art and sound fields with named placeholders, and Sprite
 * gives an object its animation clips. Fireball and Path build objects marked as prefabs, so the
 * engine leaves them out of the scene. Stage wires the scripts to each other through their public
 * fields, varying counts, heights and depths by level.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// The four levels the scripts load by index, built in code with only the objects the scripts
/// find by name or tag and the fields they bind: 0 the menu and the first stage, 1 the game-over
/// table, 2 and 3 the next stages. Art is a blank placeholder named after its field.
/// </summary>
public static class Levels
{
	public static void Register()
	{
		// Each lambda fixes its index, so the same Stage builder serves levels 0, 2 and 3.
		Engine.Levels[0] = () => Stage(0);
		Engine.Levels[1] = GameOverTable;
		Engine.Levels[2] = () => Stage(2);
		Engine.Levels[3] = () => Stage(3);
	}

	static void GameOverTable()
	{
		var camera = Make("Camera", 160, 240);
		Add<GameOver>(camera);
		Add<MainMenu>(camera);
	}

	static void Stage(int level)
	{
		// Only the tk2dCamera object is tagged MainCamera and has a Camera, so Camera.main finds
		// it and not this one.
		Add<MainMenu>(Make("Camera", 160, 240));
		var camera = Make("tk2dCamera", 160, 240, -100, "MainCamera");
		camera.AddComponent<Camera>();
		var hud = Add<GUIHuD>(Make("HUD", 160, 240, 0, null, camera));
		// Add gave this clip 0.5 s, so the sound now reports playing for 1 s after Play.
		hud.gameoversound.clip.length = 1;
		var platform = Add<Enemyplatformscrolling>(Make("Platform", 160, level == 3 ? 600 : 400));

		var bunny = Make("Playerbunny", 100, 100, -40, "Enemy");
		bunny.AddComponent<CharacterController>();
		Sprite(bunny, ("rightwalk1", 8, true), ("leftwalk1", 8, true), ("idleleft1", 4, true), ("idleright1", 4, true),
			("leftjump1", 12, false), ("rightjump1", 12, false), ("climbidle1", 4, true));
		var player = Add<bunnycontroller>(bunny);
		player.gameovertext = Make("gameovertext", 160, 50);
		player.enemyplatformscript = platform;
		// Level 0 scrolls one path; levels 2 and 3 get three paths instead.
		if (level == 0)
		{
			var scrolling = Add<camerascrolling>(camera);
			scrolling.scrolledpaths = Make("scrolledpaths", 160, 600);
			player.camerascript = scrolling;
		}
		else
		{
			var scrolling = Add<stage2camera>(camera);
			scrolling.scrolledpath1 = Make("scrolledpath1", 160, 600);
			scrolling.scrolledpath2 = Make("scrolledpath2", 160, 900);
			scrolling.scrolledpath3 = Make("scrolledpath3", 160, 1200);
			// In level 3 the first two paths are inactive, so GameObject.Find and the frame loop
			// skip them and only scrolledpath3 stays live.
			scrolling.scrolledpath1.SetActive(level != 3);
			scrolling.scrolledpath2.SetActive(level != 3);
		}

		var devil = Make("Devil", 260, 420);
		Sprite(devil, ("throwball", 15, false), ("left", 8, true), ("right", 8, true));
		var thrower = Add<devilcode>(devil);
		thrower.leftposition = Make("leftposition", 60, 420).transform;
		thrower.Rightposition = Make("Rightposition", 260, 420).transform;
		// Depths that put each level's paths, after the offsets devilcode adds, at the bunny's depth.
		thrower.leftpos = Make("leftpos", 60, 400, level == 0 ? -35 : level == 2 ? -41.2f : -90).transform;
		thrower.rightpos = Make("rightpos", 260, 400, level == 0 ? -35 : level == 2 ? -40 : -90).transform;
		thrower.leftposScrolled = Make("leftposScrolled", 60, 760, level == 0 ? -35 : -89).transform;
		thrower.rightposScrolled = Make("rightposScrolled", 260, 760, level == 0 ? -35 : -89).transform;
		// Parented to the devil, so the world point (260, 430, 0) is held as local (0, 10, 0) and
		// moves with it.
		thrower.devilposition = Make("devilposition", 260, 430, 0, null, devil).transform;
		thrower.Myplatform = platform.transform;
		thrower.platformscript = platform;
		thrower.walkerPrefab = Fireball(level);
		foreach (var field in typeof(devilcode).GetFields())
		{
			// Fills each GameObject field still null after the assignments above. A name
			// containing lowercase "left" gets a path leaning to negative x; any other name,
			// "Left…" included, leans positive.
			if (field.FieldType == typeof(GameObject) && field.GetValue(thrower) == null && field.Name != "pathPrefab")
			{
				field.SetValue(thrower, Path(field.Name, field.Name.Contains("left") ? -1 : 1));
			}
		}

		Make("FX", 0, 0);
		for (int i = 1; i <= 3; i++) Add<collidingbox>(Make("collidingbox" + i, 100 * i - 40, 100)).gameObject.AddComponent<Collider>();
		for (int i = 1; i <= (level == 0 ? 10 : level == 2 ? 15 : 20); i++)
		{
			// Tags cycle FruitsL1 to FruitsL9: Fruit10 gives (9 % 9) + 1 = 1, so it is tagged
			// FruitsL1 and sits at x = 20 + 140 = 160.
			Make("Fruit" + i, 20 + 14 * i, 150, -40, "FruitsL" + ((i - 1) % 9 + 1)).AddComponent<Collider>();
		}
		if (level == 0) Make("home", 300, 100, -40);
		Make("FXFire", 200, 100, -40);
		Make("Chilli", 220, 100, -40);
		Make("roof", 100, 130, -40, "roof");
		var end = Make("endwaypoint", 160, 60, 0, "endwaypoint");
		Add<EndWaypointScript>(end);
		Add<DestroyBall>(end);
		string[] scrollPoints = level == 3 ? new[] { "ST3trigger1", "ST3trigger2", "ST3trigger3" }
			: level == 2 ? new[] { "scrolltrigger", "2ndscrollTrigger" } : new[] { "scrolltrigger" };
		foreach (var name in scrollPoints) Add<tripplejump>(Make(name, 300, 200));
		Add<levelcomplete>(Make("levelend", 300, 300));
		Add<LadderscriptC>(Make("ladder", 140, 120)).playerscript = player;
		Add<ladderend>(Make("ladderend", 140, 200)).playerscript = player;
		Add<ladderend2>(Make("ladderend2", 140, 100)).playerscript = player;
		Add<ladderexit>(Make("ladderexit", 140, 210)).playerscript = player;
		Add<upsidecube>(Make("upsidecube", 140, 205)).playerscript = player;
		Add<doublejump>(Make("jumppad", 180, 100));
		Add<fruitsviberation>(Make("fruitdisplay", 40, 460));
	}

	/// <summary>The ball the devil throws: it walks its path, spins and hits.</summary>
	static GameObject Fireball(int level)
	{
		// Only the root is marked here, but the engine skips a prefab's scripts by checking their
		// object, so the components added below never run until copied.
		var ball = Engine.Prefab(Make("Fireball", 0, 0));
		ball.AddComponent<iMove>().speed = 30;
		if (level == 3) ball.AddComponent<fireball3rdlevel>();
		else ball.AddComponent<fireballrotation>();
		ball.AddComponent<FireBall>();
		ball.AddComponent<Collider>();
		return ball;
	}

	/// <summary>A path prefab of 40 waypoints going down and to one side.</summary>
	static GameObject Path(string name, int side)
	{
		var path = Make(name, 0, 0);
		// Waypoint 39 on side -1 lands at (-234, -312). The children exist before Engine.Prefab,
		// which marks them too by walking the children.
		for (int i = 0; i < 40; i++) Make("Waypoint" + i, side * 6 * i, -8 * i, 0, null, path);
		return Engine.Prefab(path);
	}

	public static GameObject Make(string name, float x, float y, float z = 0, string tag = null, GameObject parent = null)
	{
		var gameObject = new GameObject(name);
		if (tag != null) gameObject.tag = tag;
		// The parent is set before the position, so the position given is world space. For
		// example, the HUD at (160, 240, 0) under the camera at z = -100 is stored locally as (0,
		// 0, 100).
		gameObject.transform.parent = parent?.transform;
		gameObject.transform.position = new Vector3(x, y, z);
		return gameObject;
	}

	/// <summary>Adds the script with blank art and short sounds, each named after its field.</summary>
	public static T Add<T>(GameObject gameObject) where T : Component, new()
	{
		var script = gameObject.AddComponent<T>();
		foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// Fields the script already set are kept. A field is matched by its exact declared
			// type only.
			if (field.GetValue(script) != null) continue;
			if (field.FieldType == typeof(GUIStyle)) field.SetValue(script, new GUIStyle(field.Name));
			if (field.FieldType == typeof(Texture2D)) field.SetValue(script, new Texture2D(field.Name));
			if (field.FieldType == typeof(GUISkin)) field.SetValue(script, new GUISkin(field.Name));
			if (field.FieldType == typeof(AudioSource))
			{
				var sound = Make(field.Name, 0, 0, 0, null, gameObject).AddComponent<AudioSource>();
				// Each sound gets its own child object named after the field, and its isPlaying
				// turns false 0.5 s after Play.
				sound.clip = new AudioClip { name = field.Name, length = 0.5f };
				field.SetValue(script, sound);
			}
		}
		return script;
	}

	static void Sprite(GameObject gameObject, params (string name, int frames, bool loop)[] clips)
	{
		var sprite = gameObject.AddComponent<tk2dAnimatedSprite>();
		// Every clip runs at 30 fps, so a once clip of 12 frames reports playing for 0.4 s, and
		// the 15-frame throwball for 0.5 s.
		sprite.anim.clips = System.Array.ConvertAll(clips, c => new tk2dSpriteAnimationClip { name = c.name, frames = c.frames, fps = 30, loop = c.loop });
	}
}
