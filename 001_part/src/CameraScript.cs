/*
 * While PlayerPrefs PlatformNo is 2, each physics step activates both platform objects and lifts
 * the camera toward y 475 at 25 units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraScript : MonoBehaviour
{
	public virtual void Start()
	{
		PlayerPrefs.SetInt("Stage", 0);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void FixedUpdate()
	{
		if (PlayerPrefs.GetInt("PlatformNo") == 2)
		{
			DisablePlatform.active = true;
			DisablePlatformS.active = true;
			var position = transform.position;
			position.y = Mathf.MoveTowards(transform.position.y, 475, 25.0f * Time.deltaTime);
			transform.position = position;
		}
		// MoveTowards lands exactly on 475, so this exact equality can hold and Stage becomes 2.
		if (transform.position.y == 475)
		{
			PlayerPrefs.SetInt("Stage", 2);
		}
	}
	
	public bool Stage1 = false;

	public GameObject DisablePlatform;

	public GameObject DisablePlatformS;
}
