/*
 * Moves a player character from on-screen hold buttons: OnGUI sets direction flags on each GUI
 * pass, Update reads them to translate and turn the transform, and FixedUpdate pins x to one of
 * two values depending on ladder state. Collision callbacks set the ladder, ground and platform
 * state, spawn effects, lower a ball count mirrored into PlayerPrefs, and start a fruit pop-up.
 * The pop-up runs as two chained coroutines that share y, hitfruit and Pointstyle's alpha with
 * OnGUI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class PlayerSc : MonoBehaviour
{
	public bool sound;

	public Vector3 colliderposition;

	public int Jumpspeeds = 3250;

	public float forceVal = 100f;

	/// <summary>
	/// Only read in Start, where it becomes the global Physics.gravity, so changing it later has no
	/// effect.
	/// </summary>
	public int gravity = -100;

	public float speed = 40f;

	public int x1;

	public int y1;

	public int x2;

	public int y2;

	public int x3;

	public int y3;

	public int z;

	/// <summary>
	/// Vertical offset of the fruit pop-up: reset to 0 before each fade and raised by 2 per fade
	/// frame.
	/// </summary>
	public int y;

	public int Noofballs;

	public float rotationSpeed = 1f;

	public bool isGrounded;

	public bool Onladder;

	public bool moveup;

	public bool movedown;

	public bool Faceleft;

	public bool Faceright;

	public bool Faceback;

	public int translationleft;

	public int translationright;

	public int translationUp;

	public int translationDown;

	public GUIStyle Styleup;

	public GUIStyle Styledown;

	public GUIStyle Styleleft;

	public GUIStyle Styleright;

	public int PlaformNo = 1;

	public bool isplayinganimatoin;

	public int hitfruit;

	public GUIHuD HudScript;

	public GUIStyle Pointstyle;

	public Texture2D tenplustexture;

	public int levelselected = 1;

	public CameraScript camScript;

	public EnemyPlatfrom enemyPlatformScript;

	public GameObject explosionEffect;

	public GameObject BloodEffect;

	public bool exitcollision;

	/// <summary>
	/// Game time before which a hurdle hit leaves exitcollision unchanged; each accepted hit pushes
	/// it hitrate seconds ahead.
	/// </summary>
	private float nexthit;

	public float hitrate = 0.5f;

	public bool showwintexture;

	/// <summary>
	/// Design resolution that all OnGUI rectangles are laid out in before scaling to the real
	/// screen.
	/// </summary>
	public float originalWidth = 320f;

	public float originalHeight = 480f;

	private Vector3 scale;

	public int g = 195;

	public Texture2D wintexture;

	public virtual void Awake()
	{
		Application.targetFrameRate = -1;
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			sound = true;
		}
		else
		{
			sound = false;
		}
	}

	public virtual void Start()
	{
		levelselected = 2;
		isGrounded = true;
		translationleft = translationright = 0;
		translationUp = translationDown = 0;
		// Physics.gravity is scene-wide, so this affects every rigidbody, not only the player's.
		Physics.gravity = new Vector3(0f, gravity, 0f);
		// Color is a struct, so the alpha is copied out, changed and written back; restoring it to
		// 1 also undoes a fade left unfinished earlier.
		Color textColor = Pointstyle.normal.textColor;
		textColor.a = 1f;
		Pointstyle.normal.textColor = textColor;
		Faceleft = false;
		Faceright = true;
		Faceback = false;
		PlaformNo = 1;
		PlayerPrefs.SetInt("PlatformNo", 1);
		exitcollision = true;
		isplayinganimatoin = false;
		Noofballs = 5;
		PlayerPrefs.SetInt("Noofballs", Noofballs);
	}

	public virtual void Update()
	{
		if (translationleft != 0)
		{
			// Both directions translate by a negative local x. The 180 degree flip about the up
			// axis when facing changes is what turns the same sign into the opposite world
			// direction.
			transform.Translate(-translationleft * speed * Time.deltaTime, 0f, 0f);
			if (!Faceleft && !Faceback)
			{
				Faceleft = true;
				Faceright = false;
				Faceback = false;
				transform.rotation = transform.rotation * Quaternion.AngleAxis(180f, transform.up);
			}
			// Coming from the back-facing ladder pose needs only a quarter turn, not a half turn.
			if (!Faceleft && Faceback)
			{
				Faceleft = true;
				Faceright = false;
				Faceback = false;
				transform.rotation = transform.rotation * Quaternion.AngleAxis(90f, transform.up);
				Debug.Log("faceback call");
			}
		}
		else if (translationright != 0)
		{
			transform.Translate(-translationright * speed * Time.deltaTime, 0f, 0f);
			if (!Faceright && !Faceback)
			{
				Faceright = true;
				Faceleft = false;
				Faceback = false;
				transform.rotation = transform.rotation * Quaternion.AngleAxis(180f, transform.up);
			}
			if (!Faceright && Faceback)
			{
				Faceright = true;
				Faceleft = false;
				Faceback = false;
				transform.rotation = transform.rotation * Quaternion.AngleAxis(-90f, transform.up);
			}
		}
		// Off the ladder this moves along local -z at forceVal * 20 units per second, 2000 with
		// the default forceVal of 100.
		if (translationUp != 0 && !Onladder)
		{
			transform.Translate(0f, 0f, forceVal * -20f * Time.deltaTime);
		}
		if (Onladder && moveup)
		{
			transform.Translate(0f, 0f, -30f * Time.deltaTime);
			// The Faceback flag makes this -90 degree tilt about the right axis happen only on the
			// first climbing frame.
			if (Faceleft && !Faceback)
			{
				Faceback = true;
				Faceleft = false;
				Faceright = false;
				transform.rotation = transform.rotation * Quaternion.AngleAxis(-90f, transform.right);
			}
			if (Faceright && !Faceback)
			{
				Faceback = true;
				Faceleft = false;
				Faceright = false;
				transform.rotation = transform.rotation * Quaternion.AngleAxis(-90f, transform.right);
			}
		}
		if (Onladder && movedown)
		{
			transform.Translate(0f, 0f, 30f * Time.deltaTime);
		}
		// Clears the animation flag once no button is held.
		if (translationleft == 0 && translationright == 0 && translationUp == 0 && translationDown == 0)
		{
			isplayinganimatoin = false;
		}
	}

	public virtual void FixedUpdate()
	{
		// Exact float comparison: any drift, such as x = 408.3 off the ladder, is snapped back to
		// 408 on the next physics step.
		if (transform.position.x != 409 && Onladder)
		{
			Vector3 position = transform.position;
			position.x = 409;
			transform.position = position;
		}
		else if (transform.position.x != 408 && !Onladder)
		{
			Vector3 position = transform.position;
			position.x = 408;
			transform.position = position;
		}
	}

	/// <summary>
	/// Returning IEnumerator makes Unity run this as a coroutine, so the yield at its end can wait
	/// on the fruit fade.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "ladder")
		{
			Debug.Log("HitLadder");
			gameObject.rigidbody.useGravity = false;
			Onladder = true;
		}
		if (collision.gameObject.name == "Hurdles")
		{
			Instantiate(BloodEffect, new Vector3(transform.position.x, transform.position.y + 12f, transform.position.z - 1f), transform.rotation);
			// The gate only updates nexthit and exitcollision; the blood effect and sound run on
			// every hurdle hit.
			if (exitcollision && Time.time > nexthit)
			{
				nexthit = Time.time + hitrate;
				exitcollision = false;
			}
			if (sound)
			{
				audio.Play();
			}
		}
		if (collision.gameObject.tag == "Platform1")
		{
			isGrounded = true;
			PlaformNo = 1;
			PlayerPrefs.SetInt("PlatformNo", 1);
		}
		else if (collision.gameObject.tag == "Platform2")
		{
			isGrounded = true;
			PlaformNo = 2;
			PlayerPrefs.SetInt("PlatformNo", 2);
		}
		if (collision.gameObject.tag == "Fireball")
		{
			Instantiate(explosionEffect, new Vector3(transform.position.x, transform.position.y - 8f, transform.position.z - 1f), transform.rotation);
			// Destroys the fireball before the count drops, so one fireball is counted once.
			Destroy(collision.collider.gameObject);
			Noofballs--;
			PlayerPrefs.SetInt("Noofballs", Noofballs);
			if (sound)
			{
				audio.Play();
			}
		}
		if (collision.gameObject.tag == "Fruits")
		{
			hitfruit = 1;
			// Waits for the whole delay and fade before this coroutine ends.
			yield return StartCoroutine(FadeOutAfterTime(0.1f));
		}
	}

	public virtual void OnCollisionExit(Collision collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "Platform1" || collisionInfo.gameObject.tag == "Platform2")
		{
			isGrounded = false;
		}
		if (collisionInfo.gameObject.name == "ladder")
		{
			Debug.Log("LadderExit");
			gameObject.rigidbody.useGravity = true;
			Onladder = false;
		}
		// Runs on every exit, whatever was left, so the next hurdle hit can pass the gate again.
		exitcollision = true;
	}

	public virtual void OnGUI()
	{
		// Example: a 640x960 screen gives a scale of 2 on both axes, so a 40x25 button draws as
		// 80x50 pixels.
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1f;
		Matrix4x4 matrix = GUI.matrix;
		// The previous matrix is saved here and restored at the end so other GUI code is not
		// scaled.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		if (showwintexture)
		{
			GUI.DrawTexture(new Rect(originalWidth / 2f, originalHeight / 2f, 100f, 100f), wintexture);
			// Freezes game time and loads level 1 on the same GUI pass that draws the win texture.
			Time.timeScale = 0f;
			Application.LoadLevel(1);
		}
		if (hitfruit == 1)
		{
			// The pop-up's top edge is at 480 - y - 300 in design units. y restarts at 0 for each
			// fruit and grows during the fade, so the texture rises as it fades.
			GUI.DrawTexture(new Rect(originalWidth / 2f - 100f, originalHeight - y - 300f, 25f, 25f), tenplustexture);
		}
		// RepeatButton is true only while held, so releasing clears the flag on the next pass.
		// Update checks left first, so holding both buttons moves left.
		if (GUI.RepeatButton(new Rect(originalWidth - 216f, originalHeight - 38f, 40f, 25f), string.Empty, Styleleft))
		{
			translationleft = 1;
		}
		else
		{
			translationleft = 0;
		}
		if (GUI.RepeatButton(new Rect(originalWidth - 138f, originalHeight - 38f, 40f, 25f), string.Empty, Styleright))
		{
			translationright = 1;
		}
		else
		{
			translationright = 0;
		}
		// The up button sets moveup only while on the ladder; off the ladder it drives the forward
		// move in Update.
		if (Onladder)
		{
			if (GUI.RepeatButton(new Rect(originalWidth - 170f, originalHeight - 55f, 30f, 30f), string.Empty, Styleup))
			{
				translationUp = 1;
				moveup = true;
			}
			else
			{
				translationUp = 0;
				moveup = false;
			}
		}
		else if (GUI.RepeatButton(new Rect(originalWidth - 170f, originalHeight - 55f, 30f, 30f), string.Empty, Styleup))
		{
			translationUp = 1;
		}
		else
		{
			translationUp = 0;
		}
		if (GUI.RepeatButton(new Rect(originalWidth - 170f, originalHeight - 20f, 30f, 25f), string.Empty, Styledown))
		{
			translationDown = -1;
			movedown = true;
		}
		else
		{
			translationDown = 0;
			movedown = false;
		}
		GUI.matrix = matrix;
	}

	public virtual IEnumerator FadeOutAfterTime(float time)
	{
		// Also delays the reset of y, so a pop-up still shown keeps its old offset for the first
		// 0.1 seconds.
		yield return new WaitForSeconds(time);
		y = 0;
		yield return StartCoroutine(fade());
	}

	public virtual IEnumerator fade()
	{
		// Alpha falls by 0.05 per frame, so from 1 the loop runs about 20 frames and y ends near
		// 40.
		while (Pointstyle.normal.textColor.a > 0)
		{
			Color textColor = Pointstyle.normal.textColor;
			textColor.a = Pointstyle.normal.textColor.a - 0.05f;
			Pointstyle.normal.textColor = textColor;
			y += 2;
			yield return null;
		}
		// Hides the pop-up and restores full alpha so the next fruit starts visible.
		hitfruit = 0;
		Color restored = Pointstyle.normal.textColor;
		restored.a = 1f;
		Pointstyle.normal.textColor = restored;
	}
}
