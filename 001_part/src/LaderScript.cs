/*
 * Sets flags on a linked controller while a collider tagged "Enemy" is inside this trigger. Start
 * resets the local state, stores 0 under "ladder" and deactivates upsidecude2. OnGUI sets its
 * speed and scale fields and restores the GUI matrix, drawing nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class LaderScript : MonoBehaviour
{
	public bool hitmax;
	
	public int translationDown;
	
	public GameObject upsidecude2;
	
	public int stepup;
	
	public int stepdown;
	
	public bool onladder;
	
	public Transform player;
	
	public int translationUp;
	
	public bool upmax;
	
	public charcontrll playerscript;
	
	public float originalWidth;
	
	public float originalHeight;
	
	private Vector3 scale;
	
	public float startTime;
	
	public float speedfast;
	
	public int speedmedium;
	
	public GUIStyle btnstyle;
	
	public LaderScript()
	{
		this.originalWidth = 320f;
		this.originalHeight = 480f;
		this.speedfast = 1f;
		this.speedmedium = 1;
	}
	
	public virtual void Start()
	{
		this.onladder = false;
		this.hitmax = true;
		PlayerPrefs.SetInt("ladder", 0);
		this.upsidecude2.active = false;
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Enemy")
		{
			this.playerscript.gravityapply = false;
			this.playerscript.Onladder = true;
		}
	}
	
	public virtual void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Enemy")
		{
			this.playerscript.Onladder = true;
			this.playerscript.hitmax = true;
		}
	}
	
	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Enemy")
		{
			Debug.Log("player ecit from herere");
			// hitmax is cleared only when tilt exceeds 0.25; for example, 0.3 clears it and 0.25
			// keeps it.
			if (!(Input.acceleration.x <= 0.25f))
			{
				this.playerscript.hitmax = false;
			}
		}
	}
	
	public virtual void OnGUI()
	{
		this.startTime = Time.time;
		// speedfast ends at 60 on every call.
		this.speedfast = 40;
		this.speedfast = 60;
		this.scale.x = Screen.width / this.originalWidth;
		this.scale.y = Screen.height / this.originalHeight;
		this.scale.z = 1;
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
		GUI.matrix = svMat;
	}
}
