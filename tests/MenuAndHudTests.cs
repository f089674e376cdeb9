/*
 * Drive the main menu scene, the HUD and the pause menu through taps at fixed screen points. Each
 * test then checks what the taps leave behind in saved preferences, the log, drawn items, cameras
 * and time scale.
 */
using UnityEngine;
using Xunit;

/// <summary>The main menu, the HUD and the pause menu.</summary>
public class MenuAndHudTests : GameTest
{
	[Fact]
	public void PlayShowsTheGameCameraAndHidesTheMenu()
	{
		// The stored 80 shows that loading the menu scene resets the saved score to 0 and turns
		// sound on.
		PlayerPrefs.SetInt("playerscore", 80);
		Load(0);
		Assert.Null(Find("tk2dCamera"));
		Assert.Equal(0, PlayerPrefs.GetInt("playerscore"));
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Contains("authentication failed", Log);
		Assert.Contains("Ad: init", Log);
		// The tap at (90, 110) starts play: the game camera replaces the menu camera, the start
		// flag is saved as 1, and an interstitial and a banner come up.
		Engine.Tap(90, 110);
		Engine.Run(0.1f);
		Assert.NotNull(Find("tk2dCamera"));
		Assert.Null(Find("Camera"));
		Assert.Equal(1, PlayerPrefs.GetInt("startgame"));
		Assert.Contains("Ad: interstitial shown", Log);
		Assert.True(AdMobAndroid.bannerUp);
	}

	[Fact]
	public void MenuButtonsOpenAndCloseTheirPages()
	{
		PlayerPrefs.SetInt("S0", 345);
		Load(0);
		Press(90, 170);
		Assert.True(Drawn("awardstexture"));
		Press(150, 450);
		Assert.False(Drawn("awardstexture"));
		Press(90, 240);
		Assert.Contains("OpenURL http://help.example/FireWorks/help.php?device=Android&w=320&h=480", Log);
		Press(90, 300);
		Assert.Contains(Engine.Drawn, d => d.kind == "Box");
		Assert.False(Drawn("highscorestyle"));
		// Closes the box again; the next tap opens the high score page, which draws the saved S0
		// value of 345.
		Press(150, 355);
		Assert.DoesNotContain(Engine.Drawn, d => d.kind == "Box");
		Press(90, 350);
		Assert.True(Drawn("345"));
		Press(260, 410);
		Assert.False(Drawn("345"));
		Press(280, 440);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Press(280, 440);
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Press(20, 450);
		Assert.True(Engine.QuitAsked);
	}

	[Fact]
	public void LaterStagesStartAtOnceFromTheSavedScore()
	{
		PlayerPrefs.SetInt("playerscore", 70);
		// Level 2 starts play after one frame without a tap, and carries the saved 70 into the HUD
		// score.
		Load(2);
		Engine.Frame();
		Assert.True(Script<MainMenu>("Camera").startgame);
		Assert.NotNull(Find("tk2dCamera"));
		Assert.Contains("Ad: interstitial shown", Log);
		Assert.Equal(70, Script<GUIHuD>("HUD").Score);
		Assert.True(Drawn("70"));
	}

	[Fact]
	public void HudDrawsScoreAndPowerBar()
	{
		Play();
		Assert.True(Drawn("Score:"));
		Assert.True(Drawn("0"));
		Script<GUIHuD>("HUD").powercontroll = 0.5f;
		Engine.Frame();
		Assert.Equal(29, Engine.Drawn.Find(d => d.text == "powerbar").rect.width, 3);
	}

	[Fact]
	public void PauseMenuStopsTimeAndOffersResumeSoundMainMenuAndQuit()
	{
		Play();
		Press(5, 470);
		Assert.Equal(0, Time.timeScale);
		var frozen = Time.time;
		// With the time scale at 0, a full second of running leaves Time.time unchanged.
		Engine.Run(1);
		Assert.Equal(frozen, Time.time);
		Assert.True(Drawn("Resume"));
		Press(170, 205);
		Assert.Equal(1, Time.timeScale);
		Press(5, 470);
		Press(50, 325);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.False(Script<GUIHuD>("HUD").sound);
		// Only the quit request is recorded, so the test goes on to the main menu button, which
		// reloads level 0 and its menu camera.
		Press(170, 280);
		Assert.True(Engine.QuitAsked);
		Press(170, 240);
		Assert.Equal(0, Application.loadedLevel);
		Assert.NotNull(Find("Camera"));
	}
}
