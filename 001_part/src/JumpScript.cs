/*
 * Moves a rigidbody player using on-screen arrow buttons. OnGUI turns the presses into direction
 * flags. Update handles sideways moves, and FixedUpdate handles the jump impulse and the downward
 * moves. Collision callbacks track whether the player is grounded and turn gravity off while it
 * touches a ladder.
 */
using System;
using UnityEngine;

[Serializable]
public class JumpScript : MonoBehaviour
{
	public int Jumpspeeds;
	
	public float forceVal;
	
	public int gravity;
	
	public float speed;
	
	public int x1;
	
	public int y1;
	
	public int x2;
	
	public int y2;
	
	public int x3;
	
	public int y3;
	
	public int z;
	
	public float rotationSpeed;
	
	public bool isGrounded;
	
	public int translationleft;
	
	public int translationright;
	
	public int translationUp;
	
	public int translationDown;
	
	public GUIStyle Styleup;
	
	public GUIStyle Styledown;
	
	public GUIStyle Styleleft;
	
	public GUIStyle Styleright;
	
	public float originalWidth;
	
	public float originalHeight;
	
	private Vector3 scale;
	
	public JumpScript()
	{
		this.Jumpspeeds = 3250;
		this.forceVal = 100f;
		this.gravity = -100;
		this.speed = 40f;
		this.rotationSpeed = 1f;
		this.originalWidth = 320f;
		this.originalHeight = 480f;
	}
	
	public virtual void Start()
	{
		this.isGrounded = true;
		this.translationleft = 0;
		this.translationright = 0;
		this.translationUp = 0;
		this.translationDown = 0;
		// Sets the global physics gravity, which affects every rigidbody in the scene.
		Physics.gravity = new Vector3(0, gravity, 0);
	}
	
	public virtual void Update()
	{
		// Left wins when both buttons are held; at speed 40 and deltaTime 0.02, one frame moves
		// 0.8 units along local z.
		if (this.translationleft != 0)
		{
			this.transform.Translate(0, 0, this.translationleft * this.speed * Time.deltaTime);
		}
		else
		{
			if (this.translationright != 0)
			{
				this.transform.Translate(0, 0, this.translationright * this.speed * Time.deltaTime);
			}
		}
	}
	
	public virtual void FixedUpdate()
	{
		if (this.translationUp != 0)
		{
			// The flag is cleared before the grounded check, so a press while airborne is dropped
			// rather than queued.
			this.translationUp = 0;
			if (this.isGrounded)
			{
				this.rigidbody.AddForce(this.transform.up * this.Jumpspeeds, ForceMode.Impulse);
			}
		}
		else
		{
			if (this.translationDown != 0)
			{
				// The down move is applied only when no jump is pending, at 30 units per second
				// along local y.
				this.transform.Translate(0, this.translationDown * 30 * Time.deltaTime, 0);
				Debug.Log("Down is calling");
			}
		}
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "ladder")
		{
			Debug.Log("HitLadder");
			this.gameObject.rigidbody.useGravity = false;
		}
		if (collision.gameObject.tag == "Platform")
		{
			Debug.Log("Player is on ground");
			this.isGrounded = true;
		}
	}
	
	public virtual void OnCollisionExit(Collision collisionInfo)
	{
		if (collisionInfo.gameObject.name == "ladder")
		{
			Debug.Log("HitLadder");
			this.gameObject.rigidbody.useGravity = true;
		}
		// Any contact ending clears the grounded flag, not only a platform contact.
		this.isGrounded = false;
		Debug.Log("Player is in air now");
	}
	
	public virtual void OnGUI()
	{
		this.scale.x = Screen.width / this.originalWidth;
		this.scale.y = Screen.height / this.originalHeight;
		this.scale.z = 1;
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, this.scale);
		// RepeatButton reports true while held, so each flag falls back to 0 once its button is
		// released.
		if (GUI.RepeatButton(new Rect(this.originalWidth - 205, this.originalHeight - 30, 35, 20), string.Empty, this.Styleleft))
		{
			this.translationleft = -1;
		}
		else
		{
			this.translationleft = 0;
		}
		if (GUI.RepeatButton(new Rect(this.originalWidth - 150, this.originalHeight - 30, 35, 20), string.Empty, this.Styleright))
		{
			this.translationright = 1;
		}
		else
		{
			this.translationright = 0;
		}
		// Jump uses Button, so one press sets the flag once.
		if (GUI.Button(new Rect(this.originalWidth - 170, this.originalHeight - 41, 20, 20), string.Empty, this.Styleup))
		{
			this.translationUp = 1;
		}
		if (GUI.RepeatButton(new Rect(this.originalWidth - 170, this.originalHeight - 20, 20, 20), string.Empty, this.Styledown))
		{
			this.translationDown = -1;
		}
		else
		{
			this.translationDown = 0;
		}
		GUI.matrix = svMat;
	}
}
