using UnityEngine;
using System.Collections;

public class doublejump : MonoBehaviour {

	public bunnycontroller playerscript;
	public bool injumpingpad;
	bool resetrunning;
	public int		x1 , y1;
	public Texture2D jumptexture;
public Vector3 scale;

public float originalWidth = 320f;
public float originalHeight = 480f;
	void Start () {
		injumpingpad = false;
		playerscript = GameObject.Find("Playerbunny").GetComponent<bunnycontroller>();
	}
	/// <summary>
	/// Colliders tagged "Enemy" count as a jumping pad, and the flag is set on the player.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag == "Enemy")
		{
			playerscript.Onjumpingpad = true;
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Enemy")
		{
			playerscript.Onjumpingpad = false;
		}
	}
	
	void OnGUI()
	{
		
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z =1;
		
    	var svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		
		if(injumpingpad)
		{
			
		// These rect values are in the 320x480 design space, drawn under the scale matrix.
		GUI.DrawTexture(new Rect(originalWidth -232,originalHeight -276,150,75),jumptexture);
		
		}
		
		
		// OnGUI can run several times a frame, so the 2 second reset coroutine starts only when
		// the flag is set and none is running.
		if(injumpingpad && !resetrunning)
		{
			resetrunning = true;
			StartCoroutine(Delay());
		}
		GUI.matrix = svMat;
	}
		
	void roolDice()
	{
		StartCoroutine(Delay());
	}
	
	/// <summary>
	/// Clears injumpingpad two seconds after it starts.
	/// </summary>
	IEnumerator Delay()
	{
		yield return new WaitForSeconds(2);
		injumpingpad =false;
		resetrunning = false;
	}
	
	
	}
