/*
 * When the assigned Player collides with this fruit, adds 10 to the GUIHuD score, spawns
 * catheffect and shows a +10 label that rises and fades before the fruit is destroyed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Fruitcollection : MonoBehaviour
{
	public virtual void Start()
	{
		var color = style.normal.textColor;
		color.a = 1;
		style.normal.textColor = color;
	}
	
	public virtual void Update()
	{
	}
	
	/// <summary>
	/// Unity runs a collision message that returns IEnumerator as a coroutine, which lets it wait
	/// on the fade.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter(Collision hiter)
	{
		if (hiter.collider == Player.collider)
		{
			hit = 1;
			HudScript.Score = HudScript.Score + 10;
			Instantiate(catheffect, transform.position, transform.rotation);
			if (PlayerPrefs.GetInt("sound") == 1)
			{
			}
			yield return StartCoroutine(FadeOutAfterTime(0.1f));
		}
	}
	
	public virtual void OnGUI()
	{
		// Scales the 320x480 layout to the screen: a 640x960 screen gives scale 2 on both axes.
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1;
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		if (hit == 1)
		{
			GUI.Label(new Rect(originalWidth / 2 - 100, originalHeight - y, 50, 30), "+10", style);
		}
		GUI.matrix = svMat;
	}
	
	public virtual IEnumerator FadeOutAfterTime(float time)
	{
		// The object is destroyed only after the fade, since destroying it also stops this coroutine
		// and OnGUI.
		yield return new WaitForSeconds(time);
		yield return StartCoroutine(fade());
		Destroy(gameObject);
	}
	
	public virtual IEnumerator fade()
	{
		// Alpha drops 0.01 per frame, about 100 frames, while y grows by one each frame, so the
		// label starts at height 180 and climbs about 100 layout pixels.
		while (style.normal.textColor.a > 0)
		{
			var color = style.normal.textColor;
			color.a = style.normal.textColor.a - 0.01f;
			style.normal.textColor = color;
			y++;
			yield return null;
		}
		hit = 0;
		var restored = style.normal.textColor;
		restored.a = 1;
		style.normal.textColor = restored;
	}
	
	public GUIStyle style = null;

	public int hit = 0;

	public int y = 300;

	public GUIHuD HudScript = null;

	public GameObject Player = null;

	public GameObject catheffect = null;

	public float originalWidth = 320f;

	public float originalHeight = 480f;

	private Vector3 scale = default(Vector3);
}
