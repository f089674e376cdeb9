using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test from a clean engine; levels come from the example.</summary>
public abstract class GameTest : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Levels.Register();
		Engine.Reset();
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Assert.Empty(Engine.Errors);
	}

	/// <summary>What the game logged so far.</summary>
	protected string Log => output.ToString();

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static T Script<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	/// <summary>Loads the level and runs its first frame.</summary>
	protected static void Load(int level)
	{
		Engine.Load(level);
		Engine.Frame();
	}

	/// <summary>Level 0 with Play pressed.</summary>
	protected static void Play()
	{
		Load(0);
		Engine.Tap(90, 110);
		Engine.Run(0.1f);
	}

	/// <summary>A tap, and two frames for the GUI to take it and show what follows.</summary>
	protected static void Press(float x, float y)
	{
		Engine.Tap(x, y);
		Engine.Frame();
		Engine.Frame();
	}

	protected static bool Drawn(string text) => Engine.Drawn.Exists(d => d.text == text);

	protected static bunnycontroller Bunny => Script<bunnycontroller>("Playerbunny");

	/// <summary>The bunny runs into Fruit1 to FruitN, waiting out each score popup.</summary>
	protected static void Collect(int count)
	{
		for (int i = 1; i <= count; i++)
		{
			Engine.Hit(Find("Playerbunny"), Find("Fruit" + i));
			Engine.Run(3);
		}
	}

	protected static int Count(string text, string log) => log.Split(text).Length - 1;
}
