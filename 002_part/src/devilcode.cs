/*
 * Drives an enemy sprite that throws fireballs while pacing between two x positions. Update plays
 * the throw clip, and when the clip finishes SpawnFireball creates a fireball. It also copies a
 * path prefab, chosen by scene index and Myplatform's height, registers the copy with
 * WaypointManager and hands it to the fireball's iMove. The parity of x then starts Delay or
 * Delay2, which after two seconds walk the sprite to the other side, where arriving replays the
 * throw. balldestroyed, fed by a PlayerPrefs flag, raises both walk speed and the clip argument.
 */
using UnityEngine;
using System.Collections;

public class devilcode : MonoBehaviour {
	/// <summary>
	/// Overwritten in Start with the tk2dAnimatedSprite on this same GameObject, so that component
	/// must exist there.
	/// </summary>
	public tk2dAnimatedSprite devil;
	/// <summary>
	/// Fireball prefab; each spawn places a copy at devilposition, and the copy needs an iMove
	/// component.
	/// </summary>
	public GameObject walkerPrefab;
	public GameObject pathPrefab;
	/// <summary>
	/// pathPrefableft is copied for throws made at Rightposition and pathPrefabright for throws at
	/// leftposition, in the lowest height band (up to 500, or 700 in scene 3).
	/// </summary>
	public GameObject pathPrefableft;
	public GameObject pathPrefabright;
	/// <summary>
	/// Second band copies, for platforms up to 1000; scenes 0 and 2 place them at the scrolled
	/// anchors, scene 3 at leftpos/rightpos with offsets.
	/// </summary>
	public GameObject pathPrefableftscrolled;
	public GameObject pathPrefabrightscrolled;
	/// <summary>
	/// Third band: 1000 to 1300 in scene 3 and the highest band in scene 2; scene 0 does not use
	/// them.
	/// </summary>
	public GameObject thirdscrollpathleft;
	public GameObject thirdscrollpathright;
	public GameObject fourthscrollpathleft;
	public GameObject fourthscrollpathright;
	
	/// <summary>
	/// Latest fireball and path copies; every spawn overwrites them, so only the newest is held.
	/// </summary>
	private GameObject walkerObj1;
	private GameObject newPath1;
	
	/// <summary>
	/// Throw counter whose parity picks the next walk after a spawn: odd starts Delay, even starts
	/// Delay2. Start sets it to 1 and every spawn adds 1.
	/// </summary>
	public int x;
	
	private GameObject walkerObj2;
	private GameObject newPath2;
	
	
	private iMove walkeriM1;
	
	/// <summary>
	/// Spawn anchors for path copies, kept apart from the walk targets leftposition and
	/// Rightposition; the Scrolled pair serves the second band in scene 0 and every band above 500
	/// in scene 2.
	/// </summary>
	public Transform leftpos;
	public Transform rightpos;
	public Transform leftposScrolled;
	public Transform rightposScrolled;
	public Transform devilposition;
	
	
	
	//variables to call
	public bool Initiate;
	/// <summary>
	/// Walk target for the left side. Spawning and arrival compare x with exact float equality,
	/// which works because MoveTowards lands exactly on its target.
	/// </summary>
	public Transform leftposition;
	
	
	public Transform Rightposition;
	
	public bool launch;
	
	/// <summary>
	/// Set by Delay and cleared by Update on arrival, where Update also replays the throw clip.
	/// </summary>
	public bool moveleft;
	
	public bool moveright;
	
	/// <summary>
	/// Keeps the opening throw at Rightposition from restarting each frame; in this class only
	/// Start clears it.
	/// </summary>
	public bool animationplaying;
	
	
	/// <summary>
	/// Speed bonus: the walk speed is 18+balldestroyed units per second and the clip argument is
	/// 30+balldestroyed. It grows by 2 per signal, up to 18 in scene 0 and 22 in scene 2.
	/// </summary>
	public int balldestroyed;
	
	
	//for adding additional paths and not reusing waypoints and creating issues.
	public int pathint;
	
	
	/// <summary>
	/// Located in Start on the object named Camera; Update does nothing until its startgame is
	/// true.
	/// </summary>
	public MainMenu mainmenu;
	
	//who so ever the platform knows by these variables, we need to make the bot to somehow claculate the path
	public Transform Myplatform;
	
	public Enemyplatformscrolling platformscript;
	
	//load the enemy ball according to each level.
	
	public int ballsgenerated;
	
	/// <summary>
	/// Added to leftpos x and subtracted from leftpos y for the scene 3 fourth-band left path.
	/// </summary>
	public int x1;
	public int y1;
	
	/// <summary>
	/// Both are subtracted from leftpos for the scene 2 lowest-band left path.
	/// </summary>
	public int x5;
	public int y5;
	
	
	
	public int z1;
	

	/// <summary>
	/// Resets per-run state. With x at 1 the first spawn starts Delay, walking left, and with
	/// pathint at 1 the first copy is named RuntimePath1.
	/// </summary>
	void Start () {
	
	
		devil=this.GetComponent<tk2dAnimatedSprite>();
		
		animationplaying=false;
		
		
		moveleft=false;
		
		moveright=false;
		
	 	x=1;
		
		
		balldestroyed=0;
	
		
		// Needs an active object named Camera with a MainMenu; GameObject.Find returns null
		// otherwise, and this line throws.
		mainmenu = GameObject.Find("Camera").GetComponent<MainMenu>();
		
		pathint=1;
		
		//makeing sure the bot is active
		PlayerPrefs.SetInt("gameover", 0);
		
		// Counts fireballs spawned in scenes 2 and 3.
		ballsgenerated=0;
		

	
	}
	
	
	// Update is called once per frame
	void Update () {
		
		
		//changing the design of the game.
			if(mainmenu.startgame && PlayerPrefs.GetInt("gameover")==0  && !platformscript.platformscrollenable && PlayerPrefs.GetInt("Scrollingenableplatform")==0 && PlayerPrefs.GetInt("Scrollingenablecam")==0 && PlayerPrefs.GetInt("ST2secondtrigger")==0 && PlayerPrefs.GetInt("ST2secondtriggercamera")==0 && PlayerPrefs.GetInt("ST3trigger1camera")==0 && PlayerPrefs.GetInt("ST3trigger1path")==0 && PlayerPrefs.GetInt("ST3trigger2camera")==0 && PlayerPrefs.GetInt("ST3trigger2path")==0 && PlayerPrefs.GetInt("ST3trigger3camera")==0 && PlayerPrefs.GetInt("ST3trigger3path")==0)
			{
			// The PlayerPrefs key balldestroyed acts as a one-shot signal from other code: when it
			// reads 1, it raises the bonus once and is reset.
			if(PlayerPrefs.GetInt("balldestroyed")==1)
			{
				
				// Each cap test runs before adding, so scene 0 stops at 18 after nine signals
				// (16+2) and scene 2 stops at 22; other scenes only clear the key.
				if(Application.loadedLevel==0 && balldestroyed<=16)
				balldestroyed=balldestroyed+2;
					
				if(Application.loadedLevel==2 && balldestroyed<=20)
					balldestroyed=balldestroyed+2;
				
				// Reset outside the scene tests so that one signal is never counted again on later
				// frames.
				PlayerPrefs.SetInt("balldestroyed", 0);
				
			}
		
			
			// Opening throw, started when the sprite stands exactly at Rightposition and no throw
			// has been started yet.
			if(transform.position.x == Rightposition.position.x && !animationplaying)
			{
			 
			 // Plays the throwball clip from time 0 with 30+balldestroyed, e.g. 30 before any
			 // signal and 48 at the scene 0 cap.
			 devil.Play(devil.anim.clips[devil.GetClipIdByName("throwball")],0, 30+balldestroyed);
			 animationplaying=true;
			}
			
			// launch is set while the throw clip plays and consumed on the first frame it has
			// stopped, so SpawnFireball runs once per finished throw.
			if(devil.IsPlaying("throwball")==true)
			{
				launch=true;
				
			}
			else if(launch)
			{
				// This whole block is skipped while the gate is closed, so a throw that ends
				// during a pause leaves launch set and spawns once play resumes.
				SpawnFireball();
				launch=false;
			}
			
			if(moveleft)
			{
				 
				 // Moves only along x at 18+balldestroyed units per second, e.g. 18 at first and
				 // 40 at the scene 2 cap; MoveTowards never passes the target, so this test ends
				 // exactly at leftposition.
				 if(transform.position.x != leftposition.position.x)
                        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,leftposition.position.x, (18+balldestroyed)* Time.deltaTime), transform.position.y,transform.position.z);
                    else
				 {
					  // Arrival ends the walk and replays the throw; the end of that clip then
					  // spawns the next fireball through launch.
					  moveleft=false;
					 devil.Play(devil.anim.clips[devil.GetClipIdByName("throwball")],0, 30+balldestroyed);
				 }
				
			}
			
			
			if(moveright)
			{

				
				 if(transform.position.x != Rightposition.position.x)
                        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,Rightposition.position.x, (18+balldestroyed)* Time.deltaTime), transform.position.y,transform.position.z);
                    else
				 {
					  // The opening-throw check does not fire again here because animationplaying
					  // stays true after the first throw, so only this call plays the clip.
					  moveright=false;
					 devil.Play(devil.anim.clips[devil.GetClipIdByName("throwball")],0, 30+balldestroyed);
				 }
				
			}
		}
			
	}
	
	/// <summary>
	/// Waits two seconds after a spawn, then starts the left walk with the left clip; if the sprite
	/// is already at leftposition it does nothing.
	/// </summary>
	IEnumerator Delay()
	{
		yield return new WaitForSeconds(2);
		
		if(transform.position.x != leftposition.position.x)
		{
		
		
		moveleft=true;
		
		devil.Play(devil.anim.clips[devil.GetClipIdByName("left")],0, 30+balldestroyed);
		}
		
	}
	
	
	/// <summary>
	/// Mirror of Delay: after two seconds it walks toward Rightposition with the right clip, unless
	/// the sprite is already there.
	/// </summary>
	IEnumerator Delay2()
	{
		yield return new WaitForSeconds(2);
		
		if(transform.position.x != Rightposition.position.x)
		{
		moveright=true;
		
		devil.Play(devil.anim.clips[devil.GetClipIdByName("right")],0, 30+balldestroyed);
		}
		
	}

	
	/// <summary>
	/// Runs once per finished throw. It chooses by scene index (0, 2 or 3; other scenes spawn
	/// nothing), then by Myplatform's y band, then by which side the sprite stands on. Each branch
	/// spawns a named fireball and a path copy, then advances pathint and x.
	/// </summary>
	void SpawnFireball() {
		
		
		//level 1 placements 4
		
		if(Application.loadedLevel==0)
 		{			
		// Scene 0 bands: up to 500 uses the base paths at leftpos/rightpos, and up to 1000 uses
		// the scrolled paths at the scrolled anchors; higher platforms spawn nothing.
		if(Myplatform.position.y<=500)
		{
			
			// Only the side the sprite stands on spawns, so with distinct walk targets one call
			// makes at most one fireball.
			if(transform.position.x == leftposition.position.x)
			{
			
	        // Fireball names mark band and side: odd numbers come from leftposition and even ones
	        // from Rightposition, rising with the band.
	        walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        	walkerObj1.name="Fireball1";
			
			if(Application.loadedLevel!=0)
			ballsgenerated=ballsgenerated+1;
			
			newPath1 =(GameObject)Instantiate(pathPrefabright,new Vector3(leftpos.position.x, leftpos.position.y , leftpos.position.z-5),Quaternion.identity);
			// SetPath below looks the path up in WaypointManager.Paths by this name, so the name
			// is set before AddPath and pathint keeps every name distinct, e.g. RuntimePath1,
			// RuntimePath2.
			newPath1.name="RuntimePath"+pathint;
			pathint=pathint+1;
			
			
			WaypointManager.AddPath(newPath1);

  
   			 walkeriM1 = walkerObj1.GetComponent<iMove>();
			 walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
  			

			
			// Alternation trace: the first spawn at x=1 starts Delay (walk left), the next at x=2
			// starts Delay2 (walk right), then x=3 goes left again.
			if(x%2!=0)
         	{
				   StartCoroutine(Delay());
			}
			else
			{
				 StartCoroutine(Delay2());
			}
			
			
			// Advanced after the coroutine is chosen, so the next spawn takes the other walk.
			x=x+1;
			
			
			}
			
		}
		else if(Myplatform.position.y<1000)
		{
			
			if(transform.position.x == leftposition.position.x)
			{
			
	        walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        	walkerObj1.name="Fireball3";
			
			if(Application.loadedLevel!=0)
			ballsgenerated=ballsgenerated+1;
			
			newPath1 =(GameObject)Instantiate(pathPrefabrightscrolled,new Vector3(leftposScrolled.position.x, leftposScrolled.position.y , leftposScrolled.position.z-5),Quaternion.identity);
			newPath1.name="RuntimePath"+pathint;
			pathint=pathint+1;
			
			WaypointManager.AddPath(newPath1);

  
   			 walkeriM1 = walkerObj1.GetComponent<iMove>();
			 walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
			
			if(x%2!=0)
         	{
				  StartCoroutine(Delay());
			}
			else
			{
				 StartCoroutine(Delay2());
			}
			
			
			
			x=x+1;
			
			
			}
		}
		
		
		
		
		// The right side tests its bands separately; for y above 500 and up to 1000 inclusive it
		// copies pathPrefableftscrolled at rightposScrolled.
		if(Myplatform.position.y<=500 )
		{
			if(transform.position.x == Rightposition.position.x)
			{
		    walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        	walkerObj1.name="Fireball2";
			
			if(Application.loadedLevel!=0)
			ballsgenerated=ballsgenerated+1;
			
			newPath1 =(GameObject)Instantiate(pathPrefableft,new Vector3(rightpos.position.x, rightpos.position.y , rightpos.position.z-5),Quaternion.identity);
			newPath1.name="RuntimePath"+pathint;
			pathint=pathint+1;
			
			WaypointManager.AddPath(newPath1);

  
   			 walkeriM1 = walkerObj1.GetComponent<iMove>();
			 walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
			
			if(x%2!=0)
         	{
				 StartCoroutine(Delay());
			}
			else
			{
				 StartCoroutine(Delay2());
			}
			
			
			x=x+1;
			
			
			}
		
		}
		else if(Myplatform.position.y<=1000 )
		{
			if(transform.position.x == Rightposition.position.x)
			{
		    walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        	walkerObj1.name="Fireball4";
			
			if(Application.loadedLevel!=0)
			ballsgenerated=ballsgenerated+1;
			
			newPath1 =(GameObject)Instantiate(pathPrefableftscrolled,new Vector3(rightposScrolled.position.x, rightposScrolled.position.y , rightposScrolled.position.z-5),Quaternion.identity);
			newPath1.name="RuntimePath"+pathint;
			pathint=pathint+1;
			
			WaypointManager.AddPath(newPath1);

  
   			 walkeriM1 = walkerObj1.GetComponent<iMove>();
			 walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
			
			if(x%2!=0)
         	{
				 StartCoroutine(Delay());
			}
			else
			{
				 StartCoroutine(Delay2());
			}
			
			
			x=x+1;
			
			
			}
		
		}
 		}
		
		
		
		else
		{
			//fixing the bot for level 3 stage 1 and 2
		if(Application.loadedLevel==3 )
 		{			
		// Scene 3 bands are separate ifs over disjoint ranges: up to 700, 700-1000, 1000-1300 and
		// 1300-1600; above 1600 nothing spawns. For example, y=1150 with the sprite at
		// leftposition gives Fireball5 on thirdscrollpathright at leftpos+(85,-34,45).
		if(Myplatform.position.y<=700)
		{
			
			if(transform.position.x == leftposition.position.x)
			{
			
	        walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        	walkerObj1.name="Fireball1";
			
			if(Application.loadedLevel!=0)
			ballsgenerated=ballsgenerated+1;
			
			// Left x/y offsets by band are (+83,-26), (+85,-28), (+85,-34), then (+x1,-y1); z is
			// +45 in all of them.
			newPath1 =(GameObject)Instantiate(pathPrefabright,new Vector3(leftpos.position.x+83, leftpos.position.y-26 , leftpos.position.z+45),Quaternion.identity);
			newPath1.name="RuntimePath"+pathint;
			pathint=pathint+1;
			
			WaypointManager.AddPath(newPath1);

  
   			 walkeriM1 = walkerObj1.GetComponent<iMove>();
			 walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
			
			if(x%2!=0)
         	{
				 StartCoroutine(Delay());
			}
			else
			{
				 StartCoroutine(Delay2());
			}
			
			
			x=x+1;
			
			
			}
			
			
			if(transform.position.x == Rightposition.position.x)
			{
		    walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        	walkerObj1.name="Fireball2";
			
			if(Application.loadedLevel!=0)
			ballsgenerated=ballsgenerated+1;
			
			// Right copies use +172 on x in every band, with y offsets of -27, -30, -30 and -26.
			newPath1 =(GameObject)Instantiate(pathPrefableft,new Vector3(rightpos.position.x+172, rightpos.position.y-27 , rightpos.position.z+45),Quaternion.identity);
			newPath1.name="RuntimePath"+pathint;
			pathint=pathint+1;
			
			WaypointManager.AddPath(newPath1);

  
   			 walkeriM1 = walkerObj1.GetComponent<iMove>();
			 walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
			
			if(x%2!=0)
         	{
				 StartCoroutine(Delay());
			}
			else
			{
				 StartCoroutine(Delay2());
			}
			
			
			x=x+1;
			
			
			}
		
		}
		
		
		
		
		if(Myplatform.position.y<=1000 )
		{
			// The nested test makes this the 700 < y <= 1000 band; the outer test alone would also
			// catch the lowest band and spawn a second fireball.
			if(Myplatform.position.y>700)
			{
				if(transform.position.x == leftposition.position.x)
				{
		    	walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        		walkerObj1.name="Fireball3";
			
				if(Application.loadedLevel!=0)
				ballsgenerated=ballsgenerated+1;
			
				newPath1 =(GameObject)Instantiate(pathPrefabrightscrolled,new Vector3(leftpos.position.x+85, leftpos.position.y-28 , leftpos.position.z+45),Quaternion.identity);
				newPath1.name="RuntimePath"+pathint;
				pathint=pathint+1;
			
				WaypointManager.AddPath(newPath1);

  
   			 	walkeriM1 = walkerObj1.GetComponent<iMove>();
			 	walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
			
				if(x%2!=0)
         		{
				 StartCoroutine(Delay());
				}
				else
				{
				 StartCoroutine(Delay2());
				}
			
			
				x=x+1;
			
			
				}
				
				
				if(transform.position.x == Rightposition.position.x)
				{
		    	walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        		walkerObj1.name="Fireball4";
				
				if(Application.loadedLevel!=0)
				ballsgenerated=ballsgenerated+1;
			
				newPath1 =(GameObject)Instantiate(pathPrefableftscrolled,new Vector3(rightpos.position.x+172, rightpos.position.y-30 , rightpos.position.z+45),Quaternion.identity);
				newPath1.name="RuntimePath"+pathint;
				pathint=pathint+1;
			
				WaypointManager.AddPath(newPath1);

   				 walkeriM1 = walkerObj1.GetComponent<iMove>();
			 	walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
			
				if(x%2!=0)
         		{
				 StartCoroutine(Delay());
				}
				else
				{
				 StartCoroutine(Delay2());
				}
			
			
				x=x+1;
			
			
				}
			}
			
		}
		
		
		//sixth pair of bots****
		
		if(Myplatform.position.y<=1300 )
		{
				// Same nesting for 1000 < y <= 1300.
				if(Myplatform.position.y>1000)
				{
					if(transform.position.x == leftposition.position.x)
					{
		    		walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        			walkerObj1.name="Fireball5";
					
					if(Application.loadedLevel!=0)
					ballsgenerated=ballsgenerated+1;
			
					newPath1 =(GameObject)Instantiate(thirdscrollpathright,new Vector3(leftpos.position.x+85, leftpos.position.y-34 , leftpos.position.z+45),Quaternion.identity);
					newPath1.name="RuntimePath"+pathint;
					pathint=pathint+1;
			
					WaypointManager.AddPath(newPath1);

  
   					 walkeriM1 = walkerObj1.GetComponent<iMove>();
			 		walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
			
					if(x%2!=0)
         			{
				 	StartCoroutine(Delay());
					}
					else
					{
				 	StartCoroutine(Delay2());
					}
			
			
					x=x+1;
			
			
					}
					
					
					
					
					if(transform.position.x == Rightposition.position.x)
					{
		    		walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        			walkerObj1.name="Fireball6";
					
					if(Application.loadedLevel!=0)
					ballsgenerated=ballsgenerated+1;
			
					newPath1 =(GameObject)Instantiate(thirdscrollpathleft,new Vector3(rightpos.position.x+172, rightpos.position.y-30 , rightpos.position.z+45),Quaternion.identity);
					newPath1.name="RuntimePath"+pathint;
					pathint=pathint+1;
			
					WaypointManager.AddPath(newPath1);

   					 walkeriM1 = walkerObj1.GetComponent<iMove>();
			 		walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
			
					if(x%2!=0)
         			{
				 	StartCoroutine(Delay());
					}
					else
					{
				 	StartCoroutine(Delay2());
					}
			
			
					x=x+1;
			
			
					}
			}
				
		}
		
		//2 pairs ****************** 7th 8th
		
		if(Myplatform.position.y<=1600)
		{
			// Last scene 3 band, 1300 < y <= 1600.
			if(Myplatform.position.y>1300)
			{
				if(transform.position.x == leftposition.position.x)
				{
		    	walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        		walkerObj1.name="Fireball7";
				
				if(Application.loadedLevel!=0)
				ballsgenerated=ballsgenerated+1;
			
				// Offsets come from x1 and y1 set in the inspector; e.g. x1=85 and y1=34 reproduce
				// the placement of the band below.
				newPath1 =(GameObject)Instantiate(fourthscrollpathright,new Vector3(leftpos.position.x+x1, leftpos.position.y-y1 , leftpos.position.z+45),Quaternion.identity);
				newPath1.name="RuntimePath"+pathint;
				pathint=pathint+1;
			
				WaypointManager.AddPath(newPath1);

  
   			 	walkeriM1 = walkerObj1.GetComponent<iMove>();
			 	walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
			
				if(x%2!=0)
         		{
				 StartCoroutine(Delay());
				}
				else
				{
				 StartCoroutine(Delay2());
				}
			
			
				x=x+1;
			
			
				}
				
				
				
				
				if(transform.position.x == Rightposition.position.x)
				{
		    	walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        		walkerObj1.name="Fireball8";
				
				if(Application.loadedLevel!=0)
				ballsgenerated=ballsgenerated+1;
			
				newPath1 =(GameObject)Instantiate(fourthscrollpathleft,new Vector3(rightpos.position.x+172, rightpos.position.y-26 , rightpos.position.z+45),Quaternion.identity);
				newPath1.name="RuntimePath"+pathint;
				pathint=pathint+1;
			
				WaypointManager.AddPath(newPath1);

   				 walkeriM1 = walkerObj1.GetComponent<iMove>();
			 	walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
			
				if(x%2!=0)
         		{
				 StartCoroutine(Delay());
				}
				else
				{
				 StartCoroutine(Delay2());
				}
			
			
				x=x+1;
			
			
				}
			}
			
		}
		}
		
		
		//stage 2 bot fixing********************
		
		if(Application.loadedLevel==2)
 		{		
		// Scene 2 uses if/else-if/else chains, so every height spawns: up to 500 the base paths,
		// then the scrolled paths (left below 1000, right up to 1000), then the third-scroll paths
		// with no upper limit.
		if(Myplatform.position.y<=500)
		{
			
			if(transform.position.x == leftposition.position.x)
			{
			
	        walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        	walkerObj1.name="Fireball1";
			
			if(Application.loadedLevel!=0)
			ballsgenerated=ballsgenerated+1;
			
			// x5 and y5 are subtracted from leftpos and z shifts by -3.8, unlike the plain z-5 of
			// the right base copy.
			newPath1 =(GameObject)Instantiate(pathPrefabright,new Vector3(leftpos.position.x-x5, leftpos.position.y-y5 , leftpos.position.z-3.8f),Quaternion.identity);
			newPath1.name="RuntimePath"+pathint;
			pathint=pathint+1;
			
			WaypointManager.AddPath(newPath1);

  
   			 walkeriM1 = walkerObj1.GetComponent<iMove>();
			 walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
			
			if(x%2!=0)
         	{
				 StartCoroutine(Delay());
			}
			else
			{
				 StartCoroutine(Delay2());
			}
			
			x=x+1;
			
			
			}
		
		}
		else if(Myplatform.position.y<1000)
		{
			
			if(transform.position.x == leftposition.position.x)
			{
			
	        walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        	walkerObj1.name="Fireball3";
			
			if(Application.loadedLevel!=0)
			ballsgenerated=ballsgenerated+1;
			
			// Scrolled anchors shifted by y-3 and z+44 in the second band.
			newPath1 =(GameObject)Instantiate(pathPrefabrightscrolled,new Vector3(leftposScrolled.position.x , leftposScrolled.position.y-3 , leftposScrolled.position.z+44),Quaternion.identity);
			newPath1.name="RuntimePath"+pathint;
			pathint=pathint+1;
			
			WaypointManager.AddPath(newPath1);

  
   			 walkeriM1 = walkerObj1.GetComponent<iMove>();
			 walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
			
			if(x%2!=0)
         	{
				  StartCoroutine(Delay());
			}
			else
			{
				 StartCoroutine(Delay2());
			}
			
			x=x+1;
			
			
			}
		}
		else 
		{
				if(transform.position.x == leftposition.position.x)
				{
			
	        	walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        		walkerObj1.name="Fireball5";
			
				if(Application.loadedLevel!=0)
				ballsgenerated=ballsgenerated+1;
			
				newPath1 =(GameObject)Instantiate(thirdscrollpathright,new Vector3(leftposScrolled.position.x, leftposScrolled.position.y-2 , leftposScrolled.position.z+44),Quaternion.identity);
				newPath1.name="RuntimePath"+pathint;
				pathint=pathint+1;
			
				WaypointManager.AddPath(newPath1);

  
   			 	walkeriM1 = walkerObj1.GetComponent<iMove>();
			 	walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
			
				if(x%2!=0)
         		{
				  StartCoroutine(Delay());
				}
				else
				{
				 StartCoroutine(Delay2());
				}
			
				x=x+1;
				}
		}
		
		
		
		
		// The right side follows the same three bands; at y exactly 1000 it still takes the
		// scrolled path, while the left side has moved to the third-scroll one.
		if(Myplatform.position.y<=500 )
		{
			if(transform.position.x == Rightposition.position.x)
			{
		    walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        	walkerObj1.name="Fireball2";
			
			if(Application.loadedLevel!=0)
			ballsgenerated=ballsgenerated+1;
			
			newPath1 =(GameObject)Instantiate(pathPrefableft,new Vector3(rightpos.position.x, rightpos.position.y , rightpos.position.z-5),Quaternion.identity);
			newPath1.name="RuntimePath"+pathint;
			pathint=pathint+1;
			
			WaypointManager.AddPath(newPath1);

  
   			 walkeriM1 = walkerObj1.GetComponent<iMove>();
			 walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
			
			if(x%2!=0)
         	{
				 StartCoroutine(Delay());
			}
			else
			{
				 StartCoroutine(Delay2());
			}
			
			x=x+1;
			
			
			}
		
		}
		else if(Myplatform.position.y<=1000 )
		{
			if(transform.position.x == Rightposition.position.x)
			{
		    walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        	walkerObj1.name="Fireball4";
			
			if(Application.loadedLevel!=0)
			ballsgenerated=ballsgenerated+1;
			
			newPath1 =(GameObject)Instantiate(pathPrefableftscrolled,new Vector3(rightposScrolled.position.x, rightposScrolled.position.y-3 , rightposScrolled.position.z+44),Quaternion.identity);
			newPath1.name="RuntimePath"+pathint;
			pathint=pathint+1;
			
			WaypointManager.AddPath(newPath1);

  
   			 walkeriM1 = walkerObj1.GetComponent<iMove>();
			 walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
			
			if(x%2!=0)
         	{
				  StartCoroutine(Delay());
			}
			else
			{
				 StartCoroutine(Delay2());
			}
			
			x=x+1;
			
			
			
			}
		}
		else 
		{
				if(transform.position.x == Rightposition.position.x)
				{
		    	walkerObj1 = (GameObject)Instantiate(walkerPrefab,devilposition.position, Quaternion.identity);
        		walkerObj1.name="Fireball6";
				
				if(Application.loadedLevel!=0)
				ballsgenerated=ballsgenerated+1;
			
				// Mirrors the left highest band: rightposScrolled with y-2 and z+44.
				newPath1 =(GameObject)Instantiate(thirdscrollpathleft,new Vector3(rightposScrolled.position.x, rightposScrolled.position.y-2 , rightposScrolled.position.z+44),Quaternion.identity);
				newPath1.name="RuntimePath"+pathint;
				pathint=pathint+1;
			
				WaypointManager.AddPath(newPath1);

  
   			 	walkeriM1 = walkerObj1.GetComponent<iMove>();
			 	walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
			
				if(x%2!=0)
         		{
				  StartCoroutine(Delay());
				}
				else
				{
				 StartCoroutine(Delay2());
				}
			
				// Advanced as in every branch, keeping the walk alternation.
				x=x+1;
				
				}
				
		}
		}
		
		
		}
		
		
	
	}
	
}
