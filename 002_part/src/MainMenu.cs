/*
 * Runs the title screen in scene 0 and handles sign-in and ad calls in every scene it sits in.
 * Awake and Start set up the social sign-in, ads and starting PlayerPrefs. OnGUI then draws, in
 * scene 0 only, a 320x480 layout scaled to the screen, where each button sets a flag that later in
 * the same pass draws an overlay and its close button.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
public GameObject Level1Camera;


public Vector3 scale;

/// <summary>
/// Design resolution; every rect in OnGUI is given in these units and stretched by the scale
/// matrix.
/// </summary>
public float originalWidth = 320f;
public float originalHeight = 480f;
public Texture2D BackGround;

public Texture2D awardstexture;
public Texture2D hightscoretexutre;	

	public	bool awards;	
	
public bool startgame;
	public int	x1,y1,x2,y2;
	public GUIStyle playbtnstyle;
	public bool sound;
	public bool awardsbackbutton;
	
public GUIStyle ScoreStyle;
	public GUIStyle 	soundstyle,okbuttonstyle,soundstyle2,helpstyle,awardsstyle,creditsstyle,Quitstyle,highscorestyle,backbtnstyle,gamecenterbutton;
	
	bool showhighscore,showcredits,showokbutton;
	public GUISkin creditsskin;
	
	void Awake()
	{
		if(Application.loadedLevel == 0)
		{
			// Sign-in is attempted only when scene 0 loads; the result arrives later in
			// callbackfunction, which only logs it.
			Social.localUser.Authenticate(callbackfunction);
		}
		

		
		AdMobAndroid.init("YOUR_ADMOB_PUBLISHER_ID");	
		// Removes any banner left from an earlier scene; banners are created only by the play and
		// high-score buttons.
		AdMobAndroid.destroyBanner();

	}
	
	void callbackfunction(bool success)
	{
		if(success)
		{
			Debug.Log("authenticate successfully");
			
			
			
			
		}
		else
		{
			Debug.Log("authentication failed");
		}
	}
void Start()
{
	if(Application.loadedLevel == 0)
	{
		// Entering scene 0 zeroes the saved score and the startgame pref, and turns sound on.
		PlayerPrefs.SetInt("playerscore",0);
		PlayerPrefs.SetInt("startgame",0);
		// Requires an object named tk2dCamera in scene 0; it stays inactive until Play is pressed.
		Level1Camera = GameObject.Find("tk2dCamera");
		Level1Camera.SetActive(false);
		startgame = false;
		sound = true;
		PlayerPrefs.SetInt("sound",1);
	
	}
	else
	{
		startgame = true;
	}
	
	if(!PlayerPrefs.HasKey("gameoverlevel"))
	{
	}
	
	if(Application.loadedLevel == 0 || Application.loadedLevel == 1)
	{
		// Scenes 0 and 1 request an interstitial, and scenes 2 and 3 show one on load.
		AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_ID");
	}
	
	
	if(Application.loadedLevel == 2 || Application.loadedLevel == 3)
	{
	AdMobAndroid.displayInterstital();
	}
	
	
}




void OnGUI()
{
	if(Application.loadedLevel == 0)
	{
		// Example: a 640x960 screen gives scale (2, 2, 1), so the 320x480 background fills it
		// exactly.
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z =1;
		
    	var svMat = GUI.matrix;
    	GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
    	
    	
    	GUI.DrawTexture(new Rect(0,0, originalWidth, originalHeight),BackGround);
    	
		// Play sits at (11, 93) in design space with size 167x47; on a 640x960 screen it covers
		// (22, 186) with size 334x94.
		if(GUI.Button(new Rect(originalWidth - 309,originalHeight-387,167,47),"",playbtnstyle))
		{
			 Level1Camera.SetActive(true);
			PlayerPrefs.SetInt("startgame",1);
			// Deactivating this object stops further OnGUI calls, so the menu disappears once Play
			// is pressed.
			gameObject.SetActive(false);
			startgame = true;
			
			AdMobAndroid.displayInterstital();
		AdMobAndroid.createBanner(AdMobAndroidAd.smartBanner,AdMobAdPlacement.BottomCenter);
		}
		
		
				if(GUI.Button(new Rect(originalWidth - 309,originalHeight-325,167,47),"",awardsstyle))
		{
			awards = true;
			AdMobAndroid.displayInterstital();
		}
				
				if(GUI.Button(new Rect(originalWidth - 309,originalHeight-261,167,47),"",helpstyle))
		{
			Application.OpenURL("http://help.example/FireWorks/help.php?device=Android&w="+Screen.width+"&h="+Screen.height);
			AdMobAndroid.displayInterstital();
		}
				
				if(GUI.Button(new Rect(originalWidth - 309,originalHeight-201,167,47),"",creditsstyle))
		{
			AdMobAndroid.displayInterstital();
			showcredits = true;
			showokbutton = true;
		}
		
				if(GUI.Button(new Rect(originalWidth - 310,originalHeight-47,38,32),"",Quitstyle))
		{
			AdMobAndroid.displayInterstital();
			Application.Quit();
		}


				// The high-score button is hidden while the credits box and its OK button are
				// showing.
				if(!showokbutton)
				{
					if(GUI.Button(new Rect(originalWidth - 297,originalHeight-150,140,55),"",highscorestyle))
			{
				showhighscore = true;
				AdMobAndroid.displayInterstital();
				AdMobAndroid.createBanner(AdMobAndroidAd.smartBanner,AdMobAdPlacement.BottomCenter);
			}
		
				}
		
				// Exactly one of the two sound buttons is drawn, and pressing it flips sound and
				// stores 1 or 0 under the sound pref.
				if(sound)
				{if(GUI.Button(new Rect(originalWidth -63,originalHeight-58,50,48),"",soundstyle))
			{
				sound = false;
				PlayerPrefs.SetInt("sound",0);
			}}
				else
				{if(GUI.Button(new Rect(originalWidth -63,originalHeight-58,50,48),"",soundstyle2))
			{
				sound = true;
				PlayerPrefs.SetInt("sound",1);;
			}}
		
		
				
				// The awards texture covers the full design area and enables a back button that
				// stays until pressed.
				if(awards)
				{
					GUI.DrawTexture(new Rect(0,0,originalWidth,originalHeight),awardstexture);
					awardsbackbutton = true;
				}
		if(awardsbackbutton)
		{if(GUI.Button(new Rect(originalWidth -187,originalHeight-41,61,38),"",backbtnstyle))
			{
				awards = false;
				AdMobAndroid.destroyBanner();
				awardsbackbutton = false;
			}}
			
			
			
		
		
		
		
			if(showhighscore)
		{
			GUI.DrawTexture(new Rect(0,0,originalWidth,originalHeight),hightscoretexutre);
			
			
			// Five rows, 40 units apart from y 136 down to y 296, show the S, N and gol values
			// that share the same row index 0 to 4.
			GUI.Label(new Rect(originalWidth-69,originalHeight-344,50,20),PlayerPrefs.GetInt("S0").ToString(),ScoreStyle);
			GUI.Label(new Rect(originalWidth-69,originalHeight-304,50,20),PlayerPrefs.GetInt("S1").ToString(),ScoreStyle);
			GUI.Label(new Rect(originalWidth-69,originalHeight-264,50,20),PlayerPrefs.GetInt("S2").ToString(),ScoreStyle);
			GUI.Label(new Rect(originalWidth-69,originalHeight-224,50,20),PlayerPrefs.GetInt("S3").ToString(),ScoreStyle);
			GUI.Label(new Rect(originalWidth-69,originalHeight-184,50,20),PlayerPrefs.GetInt("S4").ToString(),ScoreStyle);
		
			GUI.Label(new Rect(originalWidth-194,originalHeight-344,100,20),PlayerPrefs.GetString("N0"),ScoreStyle);
			GUI.Label(new Rect(originalWidth-194,originalHeight-304,100,20),PlayerPrefs.GetString("N1"),ScoreStyle);
			GUI.Label(new Rect(originalWidth-194,originalHeight-264,100,20),PlayerPrefs.GetString("N2"),ScoreStyle);
			GUI.Label(new Rect(originalWidth-194,originalHeight-224,100,20),PlayerPrefs.GetString("N3"),ScoreStyle);
			GUI.Label(new Rect(originalWidth-194,originalHeight-184,100,20),PlayerPrefs.GetString("N4"),ScoreStyle);
		
			GUI.Label(new Rect(originalWidth-272,originalHeight-344,100,20),PlayerPrefs.GetInt("gol0").ToString(),ScoreStyle);
			GUI.Label(new Rect(originalWidth-272,originalHeight-304,100,20),PlayerPrefs.GetInt("gol1").ToString(),ScoreStyle);
			GUI.Label(new Rect(originalWidth-272,originalHeight-264,100,20),PlayerPrefs.GetInt("gol2").ToString(),ScoreStyle);
			GUI.Label(new Rect(originalWidth-272,originalHeight-224,100,20),PlayerPrefs.GetInt("gol3").ToString(),ScoreStyle);
			GUI.Label(new Rect(originalWidth-272,originalHeight-184,100,20),PlayerPrefs.GetInt("gol4").ToString(),ScoreStyle);
			
			if(GUI.Button(new Rect(originalWidth - 80,originalHeight-87,61,38),"",backbtnstyle))
			{
				showhighscore = false;
				AdMobAndroid.destroyBanner();
			}
		}
		
		if(showokbutton)
		{if(GUI.Button(new Rect(originalWidth-212  ,originalHeight-136,105,30),"OK",okbuttonstyle))
		{
			showcredits = false;
				showokbutton = false;
			AdMobAndroid.destroyBanner();
		}}
			
			
			// Set just before the credits box so the box and label use this skin; the buttons
			// above pass their own styles.
			GUI.skin = creditsskin;
			if(showcredits)
			{
				
				GUI.Box(new Rect(originalWidth - 299,originalHeight-363,277,250),"");
				GUI.BeginGroup(new Rect(originalWidth-299,originalHeight-363,277,250));
				
				GUI.Label(new Rect(originalWidth-294,originalHeight - 371,227,36),"Velriren . com  (2013)");
				GUI.EndGroup();
				
			}	
	
	GUI.matrix = svMat;
	}
}


}
