/*
 * Spins the menu object 50 degrees per second about y and draws a title plus a sound toggle; each
 * toggle stops or plays the audio and saves 0 or 1 under "sound".
 */
using UnityEngine;

public class menufireball : MonoBehaviour {

	public GUIStyle sonundstyle1;
	public GUIStyle sonundstyle2;
	public GUIStyle Labelstyle;
	public bool sound ;
	public int x1;
	public int y1;
	public int x2;
	public int y2;
	public int x3;
	public int y3;
	public int x4;
	public int y4;

	
		
		void Start () {
			// A missing key counts as sound on, so a first launch plays audio.
			sound = !PlayerPrefs.HasKey("sound") || PlayerPrefs.GetInt("sound") == 1 ;
			if(sound) audio.Play();
		}
		
		void Update () {
		transform.Rotate(0,50 * Time.deltaTime,0) ;		
		}
		
		void OnGUI(){
			
			GUI.Label(new Rect(89,49,169,33),"**FireBall**",Labelstyle) ;
			if(sound){
				if (GUI.Button (new Rect (2 , 446, 30, 30), string.Empty, sonundstyle1)) {
					sound = false ;
					audio.Stop();
					PlayerPrefs.SetInt("sound" , 0);
				}
			}
			else{
				
				if (GUI.Button (new Rect (2, 446, 30, 30) , string.Empty, sonundstyle2)) { 
					sound = true ;
					audio.Play();
					PlayerPrefs.SetInt("sound" , 1);
				
				} 
			}
		
				
		}
		
	}
