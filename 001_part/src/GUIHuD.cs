using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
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
		Time.timeScale = (float) 1;
		powercontroll = (float) 0;
		PlayerPrefs.SetInt("gameover", 0);
		// Levels 2 and 3 continue from the score saved in "playerscore"; other levels start at 0.
		if (Application.loadedLevel == 2 || Application.loadedLevel == 3)
		{
			Score = PlayerPrefs.GetInt("playerscore");
		}
	}
	
	public virtual void FixedUpdate()
	{
		bool _local0 = true;
		// "lifehit" and "Firehit" are one-shot flags. Each is cleared after its damage step is
		// started, so one hit counts once.
		if (PlayerPrefs.GetInt("lifehit") == 1)
		{
			PlayerPrefs.SetInt("playerscore", Score);
			StartCoroutine_Auto(decreasepower());
			if (sound == _local0)
			{
				firehitsound.Play();
			}
			PlayerPrefs.SetInt("lifehit", 0);
		}
		if (PlayerPrefs.GetInt("Firehit") == 1)
		{
			StartCoroutine_Auto(decreasepower());
			PlayerPrefs.SetInt("playerscore", Score);
			if (sound == _local0)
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
		// Set by FireBall when the player gets past a ball.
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
		bool _local0 = true;
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1;
		Matrix4x4 _local1 = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS((Vector3) Vector3.zero, (Quaternion) Quaternion.identity, (Vector3) scale);
		GUI.skin = pausemenu;
		if (pause == _local0)
		{
			GUI.Box(new Rect(originalWidth - 310, originalHeight - 400, ((float) 300), ((float) 300)), string.Empty);
			GUI.BeginGroup(new Rect(originalWidth - 310, originalHeight - 400, ((float) 300), ((float) 300)));
			if (GUI.Button(new Rect(originalWidth - 220, originalHeight - 370, ((float) 120), ((float) 30)), "Resume"))
			{
				Time.timeScale = (float) 1;
				pause = false;
			}
			if (GUI.Button(new Rect(originalWidth - 220, originalHeight - 295, ((float) 120), ((float) 30)), "Quit"))
			{
				Application.Quit();
			}
			if (GUI.Button(new Rect(originalWidth - 220, originalHeight - 333, ((float) 120), ((float) 30)), "MainMenu"))
			{
				Application.LoadLevel(0);
			}
			GUI.Label(new Rect(originalWidth - 270, originalHeight - 425, ((float) 200), ((float) 30)), "Pause Menu");
			if (sound == _local0)
			{
				if (GUI.Button(new Rect(originalWidth - 297, originalHeight - 249, ((float) 40), ((float) 33)), string.Empty, soundstyle))
				{
					sound = false;
					PlayerPrefs.SetInt("sound", 0);
				}
			}
			else
			{
				if (GUI.Button(new Rect(originalWidth - 297, originalHeight - 249, ((float) 40), ((float) 33)), string.Empty, soundstyle2))
				{
					sound = true;
					PlayerPrefs.SetInt("sound", 1);
				}
			}
			GUI.EndGroup();
		}
		GUI.Label(new Rect(originalWidth - 316, originalHeight - 410, ((float) 70), ((float) 20)), "Score:", ScoreStyle);
		GUI.Label(new Rect(originalWidth - 316, originalHeight - 389, ((float) 70), ((float) 20)), Score.ToString(), ScoreStyle);
		GUI.DrawTexture(new Rect(originalWidth - 60, originalHeight - 408, ((float) 58), ((float) 8)), powerbarBackground);
		// The fill width is 58 times powercontroll, so a value of 0.5 draws 29 units of the
		// 58-unit bar.
		GUI.DrawTexture(new Rect(originalWidth - 60, originalHeight - 408, (float) (58 * powercontroll), ((float) 8)), powerbar);
		if (GUI.Button(new Rect(originalWidth - 322, originalHeight - 20, ((float) 28), ((float) 22)), string.Empty, pausestyle))
		{
			if (!pause)
			{
				// A timeScale of 0 pauses physics and timed waits. OnGUI still runs, so the menu
				// stays usable.
				Time.timeScale = (float) 0;
				pause = true;
			}
			else
			{
				Time.timeScale = (float) 1;
				pause = false;
			}
		}
		GUI.matrix = _local1;
	}
	
	public virtual void level3complete()
	{
		PlayerPrefs.SetInt("playerscore", Score);
	}
	
	public virtual IEnumerator decreasepower()
	{
		bool _local0 = true;
		// Game over happens only on a hit that comes after the bar is already above 0.95.
		if (powercontroll > 0.95f)
		{
			if (sound == _local0)
			{
				gameoversound.Play();
			}
			PlayerPrefs.SetInt("gameover", 1);
			// WaitForSeconds runs on scaled time, so this step stalls while the game is paused.
			yield return (YieldInstruction) new WaitForSeconds(gameoversound.clip.length);
			PlayerPrefs.SetInt("playerscore", Score);
			PlayerPrefs.SetInt("gameoverlevel", Application.loadedLevel);
		}
		// 500 steps of 0.00025 add 0.125 per hit in one frame, so eight hits from empty reach 1.0.
		for (int _local1 = 0; _local1 < 500; _local1++)
		{
			if (!(powercontroll > 1))
			{
				powercontroll += 0.00025f;
			}
		}
	}
	
	public virtual void storegameoverlevel()
	{
		// Writes 1 only for the keys gol0 to gol4 that are not yet present; keys already set are
		// kept.
		for (int _local0 = 0; _local0 < 5; _local0++)
		{
			if (PlayerPrefs.HasKey("gol" + _local0))
			{
				continue;
			}
			PlayerPrefs.SetInt("gol" + _local0, 1);
			Debug.Log("gameoverlevel");
		}
	}
	
	public virtual void Main()
	{
	}
	
	public Texture2D powerbar;

	public Texture2D powerbarBackground;

	public Texture2D scoretexture;

	public int Score = 0;

	public GUIStyle ScoreStyle;

	public GUIStyle ScoreStyleMain;

	public float powercontroll = (float) 0;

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

	public GUIHuD()
	{
	}
}
