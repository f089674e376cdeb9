/*
 * Shows the game-over screen: a five-row table of saved names, scores and levels, plus a
 * name-entry window. Start loads the saved rows from PlayerPrefs into three five-slot arrays. When
 * Ok is pressed with a non-empty name, updatenames pushes the new entry into slot 0 of all three
 * arrays. Each shift writes every slot back to PlayerPrefs. OnGUI draws the table straight from
 * PlayerPrefs, so rows written after Ok show up on the next GUI pass.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GameOver : MonoBehaviour
{
	public System.Type lastloadedlevel;
	
	public bool shownamewindow;
	
	public GUISkin nameskin;
	
	public Texture2D gameoverBG;
	
	public int playerscore;
	
	public int playerlevel;
	
	public GUIStyle ScoreStyle;
	
	public GUIStyle GOPlyBTN;
	
	public GUIStyle GOMainMenuBTN;
	
	public GUIStyle backbtnstyle;
	
	public int highscore;
	
	public int dummylevel;
	
	public int x1;
	
	public int y1;
	
	public float originalWidth;
	
	public float originalHeight;
	
	private Vector3 scale;
	
	public string playername;
	
	/// <summary>
	/// Parallel five-slot tables with slot 0 newest, mirrored to the PlayerPrefs keys S0–S4, N0–N4
	/// and gol0–gol4.
	/// </summary>
	public UnityScript.Lang.Array scorearray;
	
	public UnityScript.Lang.Array namearray;
	
	public UnityScript.Lang.Array levelarray;
	
	public GameOver()
	{
		this.lastloadedlevel = typeof(int);
		this.originalWidth = 320f;
		this.originalHeight = 480f;
		this.playername = string.Empty;
		this.scorearray = new UnityScript.Lang.Array();
		this.namearray = new UnityScript.Lang.Array();
		this.levelarray = new UnityScript.Lang.Array();
	}
	
	public virtual void Start()
	{
		this.playerscore = PlayerPrefs.GetInt("playerscore");
		this.dummylevel = PlayerPrefs.GetInt("gameoverlevel");
		// The stored value maps 0 to level 1 and 2 to level 2; any other value, such as 1, gives
		// level 3.
		if (this.dummylevel == 0)
		{
			this.playerlevel = 1;
		}
		else
		{
			if (this.dummylevel == 2)
			{
				this.playerlevel = 2;
			}
			else
			{
				this.playerlevel = 3;
			}
		}
		this.highscore = 0;
		this.shownamewindow = true;
		// The arrays are sized to five before score() and name() assign indexes 0 to 4.
		this.scorearray.length = 5;
		this.namearray.length = 5;
		this.levelarray.length = 5;
		this.score();
		this.name();
	}
	
	/// <summary>
	/// Only logs the outcome of a score report, given as a success flag.
	/// </summary>
	public virtual void backfunctioncall(bool success)
	{
		if (success)
		{
			Debug.Log("scorereported successfully");
		}
		else
		{
			Debug.Log("scorereporting failed");
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = this.nameskin;
		// Layout is written for a 320×480 canvas and scaled to the real screen; on a 640×960
		// screen the scale is (2, 2), so x = 251 draws at 502.
		this.scale.x = Screen.width / this.originalWidth;
		this.scale.y = Screen.height / this.originalHeight;
		this.scale.z = 1;
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
		GUI.DrawTexture(new Rect(0, 0, this.originalWidth, this.originalHeight), this.gameoverBG);
		// Destroys the AdMob banner, then loads scene index 0.
		if (GUI.Button(new Rect(this.originalWidth - 95, this.originalHeight - 66, 61, 38), string.Empty, this.backbtnstyle))
		{
			AdMobAndroid.destroyBanner();
			Application.LoadLevel(0);
		}
		// Rows sit 40 units apart, from y = 136 to y = 296; the score column is at x = 251, names
		// at x = 126 and levels at x = 48.
		GUI.Label(new Rect(this.originalWidth - 69, this.originalHeight - 344, 50, 20), PlayerPrefs.GetInt("S0").ToString(), this.ScoreStyle);
		GUI.Label(new Rect(this.originalWidth - 69, this.originalHeight - 304, 50, 20), PlayerPrefs.GetInt("S1").ToString(), this.ScoreStyle);
		GUI.Label(new Rect(this.originalWidth - 69, this.originalHeight - 264, 50, 20), PlayerPrefs.GetInt("S2").ToString(), this.ScoreStyle);
		GUI.Label(new Rect(this.originalWidth - 69, this.originalHeight - 224, 50, 20), PlayerPrefs.GetInt("S3").ToString(), this.ScoreStyle);
		GUI.Label(new Rect(this.originalWidth - 69, this.originalHeight - 184, 50, 20), PlayerPrefs.GetInt("S4").ToString(), this.ScoreStyle);
		GUI.Label(new Rect(this.originalWidth - 194, this.originalHeight - 344, 100, 20), PlayerPrefs.GetString("N0"), this.ScoreStyle);
		GUI.Label(new Rect(this.originalWidth - 194, this.originalHeight - 304, 100, 20), PlayerPrefs.GetString("N1"), this.ScoreStyle);
		GUI.Label(new Rect(this.originalWidth - 194, this.originalHeight - 264, 100, 20), PlayerPrefs.GetString("N2"), this.ScoreStyle);
		GUI.Label(new Rect(this.originalWidth - 194, this.originalHeight - 224, 100, 20), PlayerPrefs.GetString("N3"), this.ScoreStyle);
		GUI.Label(new Rect(this.originalWidth - 194, this.originalHeight - 184, 100, 20), PlayerPrefs.GetString("N4"), this.ScoreStyle);
		GUI.Label(new Rect(this.originalWidth - 272, this.originalHeight - 344, 100, 20), PlayerPrefs.GetInt("gol0").ToString(), this.ScoreStyle);
		GUI.Label(new Rect(this.originalWidth - 272, this.originalHeight - 304, 100, 20), PlayerPrefs.GetInt("gol1").ToString(), this.ScoreStyle);
		GUI.Label(new Rect(this.originalWidth - 272, this.originalHeight - 264, 100, 20), PlayerPrefs.GetInt("gol2").ToString(), this.ScoreStyle);
		GUI.Label(new Rect(this.originalWidth - 272, this.originalHeight - 224, 100, 20), PlayerPrefs.GetInt("gol3").ToString(), this.ScoreStyle);
		GUI.Label(new Rect(this.originalWidth - 272, this.originalHeight - 184, 100, 20), PlayerPrefs.GetInt("gol4").ToString(), this.ScoreStyle);
		if (this.shownamewindow)
		{
			// Rects inside the group are relative to its corner at (6, 26) on the design canvas.
			GUI.BeginGroup(new Rect(this.originalWidth - 314, this.originalHeight - 454, 296, 316));
			GUI.Box(new Rect(this.originalWidth - 314, this.originalHeight - 454, 296, 316), "Enter Name");
			GUI.Label(new Rect(this.originalWidth - 192, this.originalHeight - 365, 100, 20), "Enter Name");
			// Input is capped at 12 characters.
			this.playername = GUI.TextField(new Rect(this.originalWidth - 238, this.originalHeight - 331, 148, 30), this.playername, 12);
			// The window hides even when the name is empty, and in that case nothing is saved.
			if (GUI.Button(new Rect(this.originalWidth - 202, this.originalHeight - 276, 80, 25), "Ok"))
			{
				this.shownamewindow = false;
				this.updatenames();
			}
			GUI.EndGroup();
		}
	}
	
	/// <summary>
	/// Inserts the new entry at the top, not at a rank by score; scores and levels shift only when
	/// a name was entered.
	/// </summary>
	public virtual void updatenames()
	{
		if (this.playername != string.Empty)
		{
			// Each pass swaps the carried value into slot i; with names [a,b,c,d,e] and "p", the
			// result is [p,a,b,c,d] and "e" is dropped.
			for (int i = 0; i < 5; i++)
			{
				string displaced = (string)this.namearray[i];
				this.namearray[i] = this.playername;
				this.playername = displaced;
				PlayerPrefs.SetString("N" + i, (string)this.namearray[i]);
			}
			this.updatescores();
			this.updatelevel();
		}
	}
	
	public virtual void updatelevel()
	{
		// Shifts levels the same way as names, starting from the level derived in Start.
		for (int i = 0; i < 5; i++)
		{
			int displaced = (int)this.levelarray[i];
			this.levelarray[i] = this.playerlevel;
			this.playerlevel = displaced;
			PlayerPrefs.SetInt("gol" + i, (int)this.levelarray[i]);
		}
	}
	
	public virtual void updatescores()
	{
		// The score is read again from PlayerPrefs because the same field is overwritten while
		// shifting.
		this.playerscore = PlayerPrefs.GetInt("playerscore");
		for (int i = 0; i < 5; i++)
		{
			int displaced = (int)this.scorearray[i];
			this.scorearray[i] = this.playerscore;
			this.playerscore = displaced;
			PlayerPrefs.SetInt("S" + i, (int)this.scorearray[i]);
		}
	}
	
	/// <summary>
	/// Loads the saved names. A missing key gets the default "xyz" in PlayerPrefs and in the array
	/// slot.
	/// </summary>
	public virtual void name()
	{
		for (int i = 0; i < 5; i++)
		{
			if (PlayerPrefs.HasKey("N" + i))
			{
				this.namearray[i] = PlayerPrefs.GetString("N" + i);
			}
			else
			{
				PlayerPrefs.SetString("N" + i, "xyz");
				this.namearray[i] = "xyz";
			}
		}
	}
	
	public virtual void score()
	{
		for (int i = 0; i < 5; i++)
		{
			// A level is read only when the score key exists; when it is missing, S is written as
			// 0 and the level slot is set to 0 in memory only.
			if (PlayerPrefs.HasKey("S" + i))
			{
				this.scorearray[i] = PlayerPrefs.GetInt("S" + i);
				this.levelarray[i] = PlayerPrefs.GetInt("gol" + i);
			}
			else
			{
				PlayerPrefs.SetInt("S" + i, 0);
				this.scorearray[i] = 0;
				this.levelarray[i] = 0;
				Debug.Log("sos");
			}
		}
	}
}
