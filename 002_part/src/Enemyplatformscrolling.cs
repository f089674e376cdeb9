/*
 * Raises this object toward fixed heights at 90 units per second. The target comes from its public
 * flag or from integer PlayerPrefs keys, with a separate set of keys for scene 3. Each key works
 * as a one-shot request: while it holds 1 the object climbs toward that key's height, and on
 * arrival the code writes the key back to 0 and clears the flag.
 */
using UnityEngine;

public class Enemyplatformscrolling : MonoBehaviour {

	public bool platformscrollenable;
	
	
	
	void Update () {



		// Scene 3 uses only its three ST3 keys; every other scene uses the flag and the two
		// remaining keys.
		if(Application.loadedLevel !=3)
		{
			if(platformscrollenable)
			{
				if(transform.position.y!=755f)
				{
					// MoveTowards never overshoots: from y 700 with a 0.02 s frame it climbs 1.8
					// per frame and lands on exactly 755 after 31 frames, which is why the
					// equality check below can end the move.
					transform.position = new Vector3(transform.position.x,Mathf.MoveTowards(transform.position.y,755f,90*Time.deltaTime),transform.position.z);
				}
			}
			if(platformscrollenable)
			{
				if(transform.position.y==755f)
				{
					platformscrollenable = false;
				}
			}
			
			// level 2
			
			
			
			if(PlayerPrefs.GetInt("Scrollingenableplatform")==1)
			{
				if(transform.position.y!=799f)
				{
					transform.position = new Vector3(transform.position.x,Mathf.MoveTowards(transform.position.y,799f,90*Time.deltaTime),transform.position.z);
				}
			}
			// Reaching 799 clears both the flag and the pref, so the move is not restarted on the
			// next frame.
			if(platformscrollenable || PlayerPrefs.GetInt("Scrollingenableplatform")==1)
			{
				if(transform.position.y==799f)
				{
					platformscrollenable = false;
					PlayerPrefs.SetInt("Scrollingenableplatform",0);
				}
			}
			
			if(PlayerPrefs.GetInt("ST2secondtrigger")==1)
			{
				if(transform.position.y!=1099f)
				{
					transform.position = new Vector3(transform.position.x,Mathf.MoveTowards(transform.position.y,1099f,90*Time.deltaTime),transform.position.z);
				}
			}
			if(PlayerPrefs.GetInt("ST2secondtrigger")==1)
			{
				if(transform.position.y==1099f)
				{
					platformscrollenable = false;
					PlayerPrefs.SetInt("ST2secondtrigger",0);
				}
			}
		}
		
		
		
		
		// Level 3
		if(Application.loadedLevel ==3)
		{
			
			if(PlayerPrefs.GetInt("ST3trigger1path")==1)
			{
				if(transform.position.y!=933f)
				{
					transform.position = new Vector3(transform.position.x,Mathf.MoveTowards(transform.position.y,933f,90*Time.deltaTime),transform.position.z);
				}
			}
			if(PlayerPrefs.GetInt("ST3trigger1path")==1)
			{
				if(transform.position.y==933f)
				{
					platformscrollenable = false;
					PlayerPrefs.SetInt("ST3trigger1path",0);
				}
			}
			
			
			
			if(PlayerPrefs.GetInt("ST3trigger2path")==1)
			{
				if(transform.position.y!=1241f)
				{
					transform.position = new Vector3(transform.position.x,Mathf.MoveTowards(transform.position.y,1241f,90*Time.deltaTime),transform.position.z);
				}
			}
			if(PlayerPrefs.GetInt("ST3trigger2path")==1)
			{
				if(transform.position.y==1241f)
				{
					platformscrollenable = false;
					PlayerPrefs.SetInt("ST3trigger2path",0);
				}
			}
			
			
			if(PlayerPrefs.GetInt("ST3trigger3path")==1)
			{
				if(transform.position.y!=1532f)
				{
					transform.position = new Vector3(transform.position.x,Mathf.MoveTowards(transform.position.y,1532f,90*Time.deltaTime),transform.position.z);
				}
			}
			if(PlayerPrefs.GetInt("ST3trigger3path")==1)
			{
				if(transform.position.y==1532f)
				{
					platformscrollenable = false;
					PlayerPrefs.SetInt("ST3trigger3path",0);
				}
			}
		}
	
	}
}
