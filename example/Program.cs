using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: does the host's part. It loads level 0, runs it, and reads one command a line,
/// the device and the physics of the host: wait S, tilt X [Y], tap X Y, swipe X1 Y1 X2 Y2,
/// type TEXT, hit A B, enter A B, exit A B, show. It ends at the end of input or when the game
/// quits.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Levels.Register();
		Engine.Reset();
		Engine.Load(0);
		Engine.Frame();
		string line;
		while (!Engine.QuitAsked && (line = Console.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try
			{
				if (words.Length > 0) Command(words, line);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				Console.WriteLine("? " + line + ": " + e.Message);
			}
		}
	}

	static void Command(string[] words, string line)
	{
		float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
		switch (words[0])
		{
			case "wait":
				Engine.Run(Number(1));
				break;
			case "tilt":
				Input.acceleration = new Vector3(Number(1), words.Length > 2 ? Number(2) : 0, 0);
				break;
			case "tap":
				Engine.Tap(Number(1), Number(2));
				break;
			case "swipe":
				Engine.Touch(TouchPhase.Began, Number(1), Number(2));
				Engine.Touch(TouchPhase.Ended, Number(3), Number(4));
				break;
			case "type":
				Engine.Type(line.Substring(line.IndexOf("type", StringComparison.Ordinal) + 5));
				break;
			case "hit":
				Engine.Hit(Find(words[1]), Find(words[2]));
				break;
			case "enter":
				Engine.Enter(Find(words[1]), Find(words[2]));
				break;
			case "exit":
				Engine.Exit(Find(words[1]), Find(words[2]));
				break;
			case "show":
				Show();
				break;
			default:
				throw new ArgumentException("unknown command");
		}
	}

	static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);

	static void Show()
	{
		Console.WriteLine($"level {Application.loadedLevel}, time {Time.time:0.##}; the screen:");
		foreach (var drawn in Engine.Drawn) Console.WriteLine($"  {drawn.kind} {drawn.text} {drawn.rect}");
		Console.WriteLine("objects:");
		foreach (var gameObject in Engine.TopLevel) Console.WriteLine($"  {gameObject.name} {gameObject.transform.position}");
	}
}
