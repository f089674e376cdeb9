using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class Fruitcollection : MonoBehaviour
{
	public virtual void Start()
	{
		// Resets the label alpha to fully opaque, so the first "+10" starts visible.
		int _local0 = 1;
		var _v0 = style.normal.textColor;
		var _v1 = (float) _local0;
		var _v2 = _v0.a = _v1;
		var _v3 = style.normal.textColor = _v0;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual IEnumerator OnCollisionEnter(Collision hiter)
	{
		// Only the assigned Player's collider picks up the fruit. This adds 10 points directly to
		// the HUD score.
		if (hiter.collider == Player.collider)
		{
			hit = 1;
			HudScript.Score = HudScript.Score + 10;
			GameObject _local0 = (GameObject) GameObject.Instantiate(catheffect, transform.position, transform.rotation);
			if (PlayerPrefs.GetInt("sound") == 1)
			{
			}
			yield return (Coroutine) StartCoroutine_Auto(FadeOutAfterTime(0.1f));
		}
	}
	
	public virtual void OnGUI()
	{
		// Scales the GUI from a 320x480 design layout. For example, an 640x960 screen gives a
		// scale of 2 in both directions.
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1;
		Matrix4x4 _local0 = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS((Vector3) Vector3.zero, (Quaternion) Quaternion.identity, (Vector3) scale);
		if (hit == 1)
		{
			// The label rises as y grows on each frame of the fade, starting 300 below the design
			// height.
			GUI.Label(new Rect(((float) (originalWidth / 2) - 100), originalHeight - y, ((float) 50), ((float) 30)), "+10", style);
		}
		GUI.matrix = _local0;
	}
	
	public virtual IEnumerator FadeOutAfterTime(float time)
	{
		// The object is destroyed only after the fade, since destroying it also stops this coroutine
		// and OnGUI.
		yield return (YieldInstruction) new WaitForSeconds(time);
		yield return (Coroutine) StartCoroutine_Auto(fade());
		Destroy(gameObject);
	}
	
	public virtual IEnumerator fade()
	{
		// Lowers alpha by 0.01 per frame, taking about 100 frames, then restores the label so it
		// is ready for the next pickup.
		while (style.normal.textColor.a > 0)
		{
			var _v0 = style.normal.textColor;
			var _v1 = (float) (style.normal.textColor.a - 0.01f);
			var _v2 = _v0.a = _v1;
			var _v3 = style.normal.textColor = _v0;
			y++;
			yield return (object) null;
		}
		hit = 0;
		int _local0 = 1;
		var _v4 = style.normal.textColor;
		var _v5 = (float) _local0;
		var _v6 = _v4.a = _v5;
		var _v7 = style.normal.textColor = _v4;
	}
	
	public virtual void Main()
	{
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
