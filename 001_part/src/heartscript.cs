/*
 * Shows a heart after an Enemy-tagged collider enters this object's trigger, then destroys the
 * object once a fade ends. OnTriggerEnter sets hitHeart so OnGUI draws the heart. The fade lowers
 * pointstyle's text alpha by 0.05 per frame and adds 2 to HeartOffset each step. It then clears
 * hitHeart and resets alpha to 1.
 */
using UnityEngine;
using System.Collections;

public class heartscript : MonoBehaviour
{
    public GUIStyle style;
	public int hit;
	public GUIHuD    HudScript;//the instantiated obj
	public GameObject Player;
	public Texture2D Hearttexture;
	public int hitHeart;
	public float originalWidth = 320;  // define here the original resolution
	public float originalHeight = 480; // you can use values like 320/480 or 768/1024 for iPad...
	private Vector3 scale;
	public  GUIStyle pointstyle;
	public int HeartOffset ;
	
	 void Start () 
	{

       
	}

	// Update is called once per frame
	 void Update () 
	{
	
	}
	
	void OnGUI () 
	{  
		
		
		    scale.x = Screen.width / originalWidth; // calculate hor scale
    	    scale.y = Screen.height / originalHeight; // calculate vert scale
    	    scale.z = 1;
    	    var svMat = GUI.matrix; // save current matrix
    	    // GUI is laid out in 320x480 units and stretched to the screen; a 640x960 screen gives
    	    // scale 2 on both axes.
    	    GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
    	    
    	    
    		 if(hitHeart == 1)
    		 GUI.DrawTexture(new Rect( originalWidth/2 , originalHeight - HeartOffset - 300,25,25) , Hearttexture);
		GUI.matrix = svMat;
		
	}
	IEnumerator OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Enemy")
		{
		hit = 1 ;
		hitHeart = 1 ;
		yield return StartCoroutine(FadeOutAfterTime(0.1f));
		Destroy(gameObject);
		}
	}
	IEnumerator FadeOutAfterTime(float time)
	{
        yield return new WaitForSeconds(time);
        yield return StartCoroutine(fade());
	}
		
	 IEnumerator  fade() {
	        // Starting from alpha 1, this takes about 20 frames, so HeartOffset grows by about 40
	        // and the heart rises that far.
	        while (pointstyle.normal.textColor.a > 0) {
		 	  var pointColor = pointstyle.normal.textColor;
	            float f = pointstyle.normal.textColor.a -0.05f;
	            pointColor.a = f;
	            pointstyle.normal.textColor = pointColor;
	            
	            HeartOffset += 2 ; 
	            
	            yield return null;
	        }
	    hitHeart = 0 ;
        var color = pointstyle.normal.textColor;
        color.a = 1;
        pointstyle.normal.textColor = color;
	    }
}
