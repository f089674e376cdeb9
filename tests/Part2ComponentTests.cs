/*
 * Build second-part components on bare objects and check their timing and outputs. This covers the
 * fireball generator's spawns, tweened motion, speed messages sent to a walker, and the equipping
 * of database items on the first frame.
 */
extern alias part2;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The second part's components, each on an object of its own.</summary>
public class Part2ComponentTests : GameTest
{
	[Fact]
	public void FireBallGeneratorSpawnsFourThenOneForEachLostBall()
	{
		PlayerPrefs.SetInt("Noofballs", 5);
		var generator = Levels.Make("generator", 10, 20).AddComponent<FireBallGenerator>();
		generator.position1 = generator.transform;
		// The walker prefab carries iMove, so each spawned walker moves; the path prefab holds one
		// waypoint 50 below it.
		generator.walkerPrefab = Engine.Prefab(Levels.Make("walker", 0, 0));
		generator.walkerPrefab.AddComponent<iMove>();
		generator.pathPrefab = Levels.Make("path", 0, 0);
		Levels.Make("waypoint", 0, -50, 0, null, generator.pathPrefab);
		Engine.Prefab(generator.pathPrefab);
		int Balls() => Engine.TopLevel.Count(o => o.name == "Fireball");
		Engine.Run(3.9f);
		Assert.Equal(0, Balls());
		// No ball exists by 3.9 s; by 13.1 s there are four, and a runtime path has been
		// registered.
		Engine.Run(9.2f);
		Assert.Equal(4, Balls());
		Assert.Contains(WaypointManager.Paths.Keys, k => k.StartsWith("RuntimePath@"));
		// Lowering the stored count from 5 to 4 makes the generator add one replacement, which
		// appears between 16.0 and 16.2 s.
		PlayerPrefs.SetInt("Noofballs", 4);
		Engine.Run(2.9f);
		Assert.Equal(4, Balls());
		Engine.Run(0.2f);
		Assert.Equal(5, Balls());
	}

	[Fact]
	public void TweenedPlatformAndSample()
	{
		var platform = Levels.Make("platform", 0, 0);
		platform.AddComponent<part2::platformmovement>();
		var sample = Levels.Make("sample", 0, 0);
		sample.AddComponent<MoveSample>();
		Engine.Run(1.2f);
		Assert.Equal(166, sample.transform.position.x, 3);
		Engine.Run(1.7f);
		Assert.Equal(0, platform.transform.position.z);
		Engine.Run(0.6f);
		Assert.InRange(platform.transform.position.z, 8, 14);
		Engine.Run(0.75f);
		Assert.InRange(platform.transform.position.z, 2, 8);
	}

	[Fact]
	public void MethodsClassSetsTheWalkerSpeedByMessage()
	{
		var walker = Levels.Make("walker", 0, 0);
		var move = walker.AddComponent<iMove>();
		walker.AddComponent<MethodsClass>();
		Engine.Frame();
		// The three messages set the walker speed to 40, 25 and 18.
		walker.SendMessage("SpeedUp");
		Assert.Equal(40, move.speed);
		walker.SendMessage("SpeedDown");
		Assert.Equal(25, move.speed);
		walker.SendMessage("SpeedDown2");
		Assert.Equal(18, move.speed);
	}

	[Fact]
	public void EquipItemsEquipsResolvableIdsThenRemovesItself()
	{
		var hero = Levels.Make("hero", 0, 0);
		hero.AddComponent<InvDatabase>().items.AddRange(new[] { new InvBaseItem { id = 1, minItemLevel = 2, maxItemLevel = 5 }, new InvBaseItem { id = 2, minItemLevel = 7, maxItemLevel = 7 } });
		// Id 99 is not in the database, so it is logged and skipped. Each equipped item's level
		// falls within its item's range, and the component removes itself after the first frame.
		hero.AddComponent<EquipItems>().itemIDs = new[] { 1, 2, 99 };
		Engine.Frame();
		var items = hero.GetComponent<InvEquipment>().equippedItems;
		Assert.Equal(new[] { 1, 2 }, items.Select(i => i.id));
		Assert.InRange(items[0].itemLevel, 2, 5);
		Assert.Equal(7, items[1].itemLevel);
		Assert.All(items, i => Assert.InRange((int)i.quality, 0, 11));
		Assert.Contains("Can't resolve the item ID of 99", Log);
		Assert.Null(hero.GetComponent<EquipItems>());
	}
}
