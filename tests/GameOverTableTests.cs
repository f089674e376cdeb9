using UnityEngine;
using Xunit;

/// <summary>Job 16: the game-over table, level 1.</summary>
public class GameOverTableTests : GameTest
{
	[Fact]
	public void TypedNameAndOkPutTheRunInRowOne()
	{
		PlayerPrefs.SetInt("playerscore", 120);
		PlayerPrefs.SetInt("gameoverlevel", 2);
		Load(1);
		Engine.Type("Ann");
		Engine.Run(0.1f);
		Engine.Tap(160, 240);
		Engine.Run(0.1f);
		Assert.Equal("Ann", PlayerPrefs.GetString("N0"));
		Assert.Equal(120, PlayerPrefs.GetInt("S0"));
		Assert.Equal(2, PlayerPrefs.GetInt("gol0"));
		Assert.True(Drawn("120"));
	}
}
