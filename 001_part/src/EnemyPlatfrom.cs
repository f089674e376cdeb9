/*
 * While PlayerPrefs PlatformNo is 2, each physics step moves this object's y toward 537.5 at 25
 * units per second, stopping exactly there.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyPlatfrom : MonoBehaviour
{
	public bool Stage1 = false;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void FixedUpdate()
	{
		if (PlayerPrefs.GetInt("PlatformNo") == 2)
		{
			var position = transform.position;
			position.y = Mathf.MoveTowards(transform.position.y, 537.5f, 25.0f * Time.deltaTime);
			transform.position = position;
		}
	}
}
