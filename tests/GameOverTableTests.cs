using UnityEngine;
using Xunit;

/// <summary>The game-over table, level 1.</summary>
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

	static void Rows()
	{
		for (int i = 0; i < 5; i++)
		{
			PlayerPrefs.SetString("N" + i, "P" + i);
			PlayerPrefs.SetInt("S" + i, 100 - i);
			PlayerPrefs.SetInt("gol" + i, 1);
		}
	}

	[Fact]
	public void NewRowShiftsTheOthersDownAndDropsTheFifth()
	{
		Rows();
		PlayerPrefs.SetInt("playerscore", 500);
		PlayerPrefs.SetInt("gameoverlevel", 3);
		Load(1);
		Engine.Type("ABCDEFGHIJKLMNOP");
		Engine.Frame();
		Press(160, 240);
		Assert.Equal("ABCDEFGHIJKL", PlayerPrefs.GetString("N0"));
		Assert.Equal(500, PlayerPrefs.GetInt("S0"));
		Assert.Equal(3, PlayerPrefs.GetInt("gol0"));
		for (int i = 1; i < 5; i++)
		{
			Assert.Equal("P" + (i - 1), PlayerPrefs.GetString("N" + i));
			Assert.Equal(101 - i, PlayerPrefs.GetInt("S" + i));
		}
	}

	[Fact]
	public void EmptyNameSavesNothing()
	{
		Rows();
		PlayerPrefs.SetInt("playerscore", 500);
		Load(1);
		Press(160, 240);
		Assert.False(Drawn("Ok"));
		Assert.Equal("P0", PlayerPrefs.GetString("N0"));
		Assert.Equal(100, PlayerPrefs.GetInt("S0"));
	}

	[Fact]
	public void FirstLevelRunAndBackToTheMenu()
	{
		PlayerPrefs.SetInt("gameoverlevel", 0);
		Load(1);
		Assert.Contains("Ad: interstitial requested", Log);
		AdMobAndroid.bannerUp = true;
		Engine.Type("Bo");
		Engine.Frame();
		Press(160, 240);
		Assert.Equal(1, PlayerPrefs.GetInt("gol0"));
		Press(250, 430);
		Assert.False(AdMobAndroid.bannerUp);
		Assert.Equal(0, Application.loadedLevel);
	}
}
