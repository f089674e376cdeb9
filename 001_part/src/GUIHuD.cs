/*
 * Keeps the score and power bar and draws the HUD and pause menu, scaled from a 320x480 layout.
 * Other scripts reach it through PlayerPrefs flags: each physics step it handles lifehit, Firehit,
 * hitfruit, crossball and level3end, clearing each so it counts once, and all but crossball copy
 * the score to playerscore. A life or fire hit plays the hit sound when sound is on and starts
 * decreasepower, which fills the bar and sets gameover once the bar is already above 0.95. Start
 * resets pause, time scale and bar and, in some scenes, reloads the score.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class GUIHuD : MonoBehaviour
{
	public virtual void Start()
	{
		storegameoverlevel();
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			sound = true;
		}
		else
		{
			sound = false;
		}
		pause = false;
		// timeScale is static and survives scene loads, so a scene left through the pause menu
		// would otherwise start frozen.
		Time.timeScale = 1;
		powercontroll = 0;
		PlayerPrefs.SetInt("gameover", 0);
		// Only scenes 2 and 3 carry the saved score over; other scenes keep the field's value.
		if (Application.loadedLevel == 2 || Application.loadedLevel == 3)
		{
			Score = PlayerPrefs.GetInt("playerscore");
		}
	}
	
	public virtual void FixedUpdate()
	{
		// FixedUpdate does not run while timeScale is 0, so flags raised during pause wait until
		// resume.
		if (PlayerPrefs.GetInt("lifehit") == 1)
		{
			PlayerPrefs.SetInt("playerscore", Score);
			StartCoroutine(decreasepower());
			if (sound)
			{
				firehitsound.Play();
			}
			PlayerPrefs.SetInt("lifehit", 0);
		}
		if (PlayerPrefs.GetInt("Firehit") == 1)
		{
			StartCoroutine(decreasepower());
			PlayerPrefs.SetInt("playerscore", Score);
			if (sound)
			{
				firehitsound.Play();
			}
			PlayerPrefs.SetInt("Firehit", 0);
			PlayerPrefs.SetInt("playerscore", Score);
		}
		// Values 1 to 9 add a fruit bonus of 10 per step. The flag is then cleared so the bonus
		// counts once.
		if (PlayerPrefs.GetInt("hitfruit") == 1)
		{
			Score += 10;
			PlayerPrefs.SetInt("hitfruit", 0);
			PlayerPrefs.SetInt("playerscore", Score);
		}
		else
		{
			if (PlayerPrefs.GetInt("hitfruit") == 2)
			{
				Score += 20;
				PlayerPrefs.SetInt("hitfruit", 0);
				PlayerPrefs.SetInt("playerscore", Score);
			}
			else
			{
				if (PlayerPrefs.GetInt("hitfruit") == 3)
				{
					Score += 30;
					PlayerPrefs.SetInt("hitfruit", 0);
					PlayerPrefs.SetInt("playerscore", Score);
				}
				else
				{
					if (PlayerPrefs.GetInt("hitfruit") == 4)
					{
						Score += 40;
						PlayerPrefs.SetInt("hitfruit", 0);
						PlayerPrefs.SetInt("playerscore", Score);
					}
					else
					{
						if (PlayerPrefs.GetInt("hitfruit") == 5)
						{
							Score += 50;
							PlayerPrefs.SetInt("hitfruit", 0);
							PlayerPrefs.SetInt("playerscore", Score);
						}
						else
						{
							if (PlayerPrefs.GetInt("hitfruit") == 6)
							{
								Score += 60;
								PlayerPrefs.SetInt("hitfruit", 0);
								PlayerPrefs.SetInt("playerscore", Score);
							}
							else
							{
								if (PlayerPrefs.GetInt("hitfruit") == 7)
								{
									Score += 70;
									PlayerPrefs.SetInt("hitfruit", 0);
									PlayerPrefs.SetInt("playerscore", Score);
								}
								else
								{
									if (PlayerPrefs.GetInt("hitfruit") == 8)
									{
										Score += 80;
										PlayerPrefs.SetInt("hitfruit", 0);
										PlayerPrefs.SetInt("playerscore", Score);
									}
									else
									{
										if (PlayerPrefs.GetInt("hitfruit") == 9)
										{
											Score += 90;
											PlayerPrefs.SetInt("hitfruit", 0);
											PlayerPrefs.SetInt("playerscore", Score);
										}
									}
								}
							}
						}
					}
				}
			}
		}
		if (PlayerPrefs.GetInt("crossball") == 1)
		{
			Score += 10;
			PlayerPrefs.SetInt("crossball", 0);
		}
		if (PlayerPrefs.GetInt("level3end") == 1)
		{
			PlayerPrefs.SetInt("level3end", 0);
			level3complete();
		}
	}
	
	public virtual void OnGUI()
	{
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1;
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.skin = pausemenu;
		if (pause)
		{
			GUI.Box(new Rect(originalWidth - 310, originalHeight - 400, 300, 300), string.Empty);
			// The group origin is (10, 80) and rects inside it are relative: Resume at (100, 110)
			// lands at (110, 190) in layout units.
			GUI.BeginGroup(new Rect(originalWidth - 310, originalHeight - 400, 300, 300));
			if (GUI.Button(new Rect(originalWidth - 220, originalHeight - 370, 120, 30), "Resume"))
			{
				Time.timeScale = 1;
				pause = false;
			}
			if (GUI.Button(new Rect(originalWidth - 220, originalHeight - 295, 120, 30), "Quit"))
			{
				Application.Quit();
			}
			if (GUI.Button(new Rect(originalWidth - 220, originalHeight - 333, 120, 30), "MainMenu"))
			{
				Application.LoadLevel(0);
			}
			GUI.Label(new Rect(originalWidth - 270, originalHeight - 425, 200, 30), "Pause Menu");
			if (sound)
			{
				// The sound button shows one of two styles and flips both the field and the sound
				// key together.
				if (GUI.Button(new Rect(originalWidth - 297, originalHeight - 249, 40, 33), string.Empty, soundstyle))
				{
					sound = false;
					PlayerPrefs.SetInt("sound", 0);
				}
			}
			else
			{
				if (GUI.Button(new Rect(originalWidth - 297, originalHeight - 249, 40, 33), string.Empty, soundstyle2))
				{
					sound = true;
					PlayerPrefs.SetInt("sound", 1);
				}
			}
			GUI.EndGroup();
		}
		GUI.Label(new Rect(originalWidth - 316, originalHeight - 410, 70, 20), "Score:", ScoreStyle);
		GUI.Label(new Rect(originalWidth - 316, originalHeight - 389, 70, 20), Score.ToString(), ScoreStyle);
		GUI.DrawTexture(new Rect(originalWidth - 60, originalHeight - 408, 58, 8), powerbarBackground);
		// The filled width is 58 times powercontroll, so 0.5 draws 29 layout pixels over the
		// background.
		GUI.DrawTexture(new Rect(originalWidth - 60, originalHeight - 408, 58 * powercontroll, 8), powerbar);
		if (GUI.Button(new Rect(originalWidth - 322, originalHeight - 20, 28, 22), string.Empty, pausestyle))
		{
			if (!pause)
			{
				Time.timeScale = 0;
				pause = true;
			}
			else
			{
				Time.timeScale = 1;
				pause = false;
			}
		}
		// Restoring the saved matrix keeps this scaling from affecting other OnGUI code.
		GUI.matrix = svMat;
	}
	
	public virtual void level3complete()
	{
		PlayerPrefs.SetInt("playerscore", Score);
	}
	
	public virtual IEnumerator decreasepower()
	{
		// Checked before filling, so game over comes on the hit after the bar has passed 0.95.
		if (powercontroll > 0.95f)
		{
			if (sound)
			{
				gameoversound.Play();
			}
			PlayerPrefs.SetInt("gameover", 1);
			// gameoversound must have a clip even with sound off, and this wait counts scaled
			// time.
			yield return new WaitForSeconds(gameoversound.clip.length);
			PlayerPrefs.SetInt("playerscore", Score);
			PlayerPrefs.SetInt("gameoverlevel", Application.loadedLevel);
		}
		// The loop has no yield, so each call adds about 500 × 0.00025 = 0.125 at once: from 0,
		// eight hits reach about 1.0 and the ninth raises gameover.
		for (int i = 0; i < 500; i++)
		{
			if (!(powercontroll > 1))
			{
				powercontroll += 0.00025f;
			}
		}
	}
	
	public virtual void storegameoverlevel()
	{
		// Adds keys gol0 to gol4 with value 1 only when missing, so values already stored stay.
		for (int i = 0; i < 5; i++)
		{
			if (PlayerPrefs.HasKey("gol" + i))
			{
				continue;
			}
			PlayerPrefs.SetInt("gol" + i, 1);
			Debug.Log("gameoverlevel");
		}
	}
	
	public Texture2D powerbar;

	public Texture2D powerbarBackground;

	public Texture2D scoretexture;

	public int Score = 0;

	public GUIStyle ScoreStyle;

	public GUIStyle ScoreStyleMain;

	public float powercontroll = 0;

	public GUIStyle pausestyle;

	public GUIStyle soundstyle;

	public GUIStyle soundstyle2;

	public float originalWidth = 320f;

	public float originalHeight = 480f;

	private Vector3 scale;

	public bool pause = false;

	public GUISkin pausemenu;

	public AudioSource firehitsound;

	public AudioSource gameoversound;

	public bool sound = false;

	public int x1 = 0;

	public int y1 = 0;

	public int x2 = 0;

	public int y2 = 0;
}
