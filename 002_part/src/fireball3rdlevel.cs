/*
 * Gives each named fireball its path events and a spinning motion. Start matches gameObject.name
 * against Fireball1 to Fireball8, may raise that ball's iMove path speed, and writes
 * rolling-method names into chosen message slots of its iMove; then every ball starts spinning
 * right at 150. Update turns the object about its z axis in the current direction, and the two
 * rolling methods switch that direction. A name matching none of the eight cases gets no message
 * setup but still spins.
 */
using UnityEngine;

public class fireball3rdlevel : MonoBehaviour {

	public bool left, right;
	public int speed;
	public devilcode devilscript;
	// Use this for initialization
	void Start () 
	{
		// Every ball needs an object named Devil with a devilcode component; without it
		// GetComponent is called on null and Start stops with an exception.
		devilscript = GameObject.Find("Devil").GetComponent<devilcode>();
		
		if(gameObject.name == "Fireball1")
			{
				iMove piMove = gameObject.GetComponent<iMove>();
				
				// Outside scene 0 the boost depends on the devil's ballsgenerated count: with 8, 8
				// % 4 is 0 and this ball moves at 55; with 9 it keeps its current speed. A count
				// of 0 also passes.
				if(Application.loadedLevel !=0)
				{
					if(devilscript.ballsgenerated % 4 == 0)
					{
						piMove.speed = 55;
					}
				}
				
				// GetMessageOption returns a MessageOptions object whose first message entry is
				// overwritten in place; the strings name this class's two rolling methods, so the
				// chosen slots alternate left and right.
				MessageOptions argh = piMove.GetMessageOption(5, 0);
        		argh.message[0] = "startleftrolling";
        	
				argh = piMove.GetMessageOption(14, 0);
        		argh.message[0] = "startrightrolling";
					        	
				argh = piMove.GetMessageOption(23, 0);
        		argh.message[0] = "startleftrolling";
			
				argh = piMove.GetMessageOption(30, 0);
        		argh.message[0] = "startrightrolling";
				
				argh = piMove.GetMessageOption(38, 0);
        		argh.message[0] = "startleftrolling";
				
			}
		
		
		// Fireball3, 5 and 7 repeat the same pattern with speeds of 60, 65 and 65 and their own
		// slot indices.
		if(gameObject.name == "Fireball3")
		{
				iMove p2iMove = gameObject.GetComponent<iMove>();
			
				if(Application.loadedLevel !=0)
				{
					if(devilscript.ballsgenerated % 4 == 0)
					{
						p2iMove.speed = 60;
					}
				}
				
				MessageOptions argh = p2iMove.GetMessageOption(2, 0);
        		argh.message[0] = "startrightrolling";
			
				
				argh = p2iMove.GetMessageOption(4, 0);
        		argh.message[0] = "startleftrolling";
			
				
				argh = p2iMove.GetMessageOption(9, 0);
        		argh.message[0] = "startrightrolling";
				
				argh = p2iMove.GetMessageOption(13, 0);
        		argh.message[0] = "startleftrolling";
				
				argh = p2iMove.GetMessageOption(25, 0);
        		argh.message[0] = "startrightrolling";
				
		}
		
		if(gameObject.name == "Fireball5")
		{
				iMove p3iMove = gameObject.GetComponent<iMove>();
				
				if(Application.loadedLevel !=0)
				{
					if(devilscript.ballsgenerated % 4 == 0)
					{
						p3iMove.speed = 65;
					}
				}
				
				MessageOptions argh = p3iMove.GetMessageOption(6, 0);
        		argh.message[0] = "startleftrolling";
				
				
				argh = p3iMove.GetMessageOption(12, 0);
        		argh.message[0] = "startrightrolling";
				
				argh = p3iMove.GetMessageOption(18, 0);
        		argh.message[0] = "startleftrolling";
				
				argh = p3iMove.GetMessageOption(24, 0);
        		argh.message[0] = "startrightrolling";
				
				argh = p3iMove.GetMessageOption(29, 0);
        		argh.message[0] = "startleftrolling";
				
		}
		
		if(gameObject.name == "Fireball6")
		{
				iMove p4iMove = gameObject.GetComponent<iMove>();
				
				if(Application.loadedLevel !=0)
				{
					// Fireball6 and Fireball8 test modulo 5 instead: a count of 10 gives 70, while
					// 8 leaves the speed unchanged.
					if(devilscript.ballsgenerated % 5 == 0)
					{
						p4iMove.speed = 70;
					}
				}
				
				MessageOptions argh = p4iMove.GetMessageOption(4, 0);
        		argh.message[0] = "startleftrolling";       	
				
				argh = p4iMove.GetMessageOption(7, 0);
        		argh.message[0] = "startrightrolling";
				
				argh = p4iMove.GetMessageOption(22, 0);
        		argh.message[0] = "startleftrolling";
				
				argh = p4iMove.GetMessageOption(25, 0);
        		argh.message[0] = "startrightrolling";
				
		}
		
		if(gameObject.name == "Fireball7")
		{
				iMove p5iMove = gameObject.GetComponent<iMove>();
				
				if(Application.loadedLevel !=0)
				{
					if(devilscript.ballsgenerated % 4 == 0)
					{
						p5iMove.speed = 65;
					}
				}
				
				MessageOptions argh = p5iMove.GetMessageOption(2, 0);
        		argh.message[0] = "startleftrolling";
        	
				argh = p5iMove.GetMessageOption(6, 0);
        		argh.message[0] = "startrightrolling";
					        	
				argh = p5iMove.GetMessageOption(14, 0);
        		argh.message[0] = "startleftrolling";
			
				argh = p5iMove.GetMessageOption(22, 0);
        		argh.message[0] = "startrightrolling";
				
				argh = p5iMove.GetMessageOption(30, 0);
        		argh.message[0] = "startleftrolling";
				
				argh = p5iMove.GetMessageOption(36, 0);
        		argh.message[0] = "startrightrolling";
				
		}
		if(gameObject.name == "Fireball8")
		{
				iMove p6iMove = gameObject.GetComponent<iMove>();
				
				if(Application.loadedLevel !=0)
				{
					if(devilscript.ballsgenerated % 5 == 0)
					{
						p6iMove.speed = 70;
					}
				}
				
				MessageOptions argh = p6iMove.GetMessageOption(2, 0);
        		argh.message[0] = "startleftrolling";
        	
				argh = p6iMove.GetMessageOption(4, 0);
        		argh.message[0] = "startrightrolling";
					        	
				argh = p6iMove.GetMessageOption(12, 0);
        		argh.message[0] = "startleftrolling";
			
				argh = p6iMove.GetMessageOption(14, 0);
        		argh.message[0] = "startrightrolling";
				
				argh = p6iMove.GetMessageOption(23, 0);
        		argh.message[0] = "startleftrolling";
				
				argh = p6iMove.GetMessageOption(25, 0);
        		argh.message[0] = "startrightrolling";
				
		}
		
		
		// Fireball2 and Fireball4 never get a speed boost; only their message slots are set.
		if(gameObject.name == "Fireball2")
			{
				iMove p7iMove = gameObject.GetComponent<iMove>();
				MessageOptions argh = p7iMove.GetMessageOption(14, 0);
        		argh.message[0] = "startleftrolling";
				
				argh = p7iMove.GetMessageOption(27, 0);
        		argh.message[0] = "startrightrolling";
					        	
				argh = p7iMove.GetMessageOption(36, 0);
        		argh.message[0] = "startleftrolling";
			
				argh = p7iMove.GetMessageOption(38, 0);
        		argh.message[0] = "startrightrolling";
				
				
				
			}
		
		if(gameObject.name == "Fireball4")
		{
				iMove p8iMove = gameObject.GetComponent<iMove>();
				MessageOptions argh = p8iMove.GetMessageOption(2, 0);
        		argh.message[0] = "startrightrolling";
				
				argh = p8iMove.GetMessageOption(4, 0);
        		argh.message[0] = "startleftrolling";
					        	
				argh = p8iMove.GetMessageOption(8, 0);
        		argh.message[0] = "startrightrolling";
			
				argh = p8iMove.GetMessageOption(10, 0);
        		argh.message[0] = "startleftrolling";
				
				argh = p8iMove.GetMessageOption(23, 0);
        		argh.message[0] = "startrightrolling";
			
		}
		
		
		
		
		
		
		// Runs for every ball after the name checks, so each starts turning right; this speed is
		// the spin rate in degrees per second, separate from iMove.speed.
		right = true;
		left = false;
		speed = 150;
	}
	
	// Update is called once per frame
	void Update () {
		
		// At speed 150 and 60 frames per second the object turns 2.5 degrees a frame, positive
		// about z when left and negative when right.
		if(left)
		{
			transform.Rotate(0,0,speed * Time.deltaTime);
		}
		if(right)
		{
			transform.Rotate(0,0,-speed * Time.deltaTime);
		}
		
	}
	
	/// <summary>
	/// Start and both rolling methods write the two flags together, keeping exactly one true so
	/// only one rotation runs per frame.
	/// </summary>
	void startleftrolling()
	{
		left= true;
		right = false;
		
	}
		
	void startrightrolling()
	{
		left = false;
		right = true;
	}
}
