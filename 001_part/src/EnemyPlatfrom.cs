using System;
using Boo.Lang;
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
			var _v0 = transform.position;
			var _v1 = (float) Mathf.MoveTowards(transform.position.y, 537.5f, 25.0f * Time.deltaTime);
			var _v2 = _v0.y = _v1;
			var _v3 = transform.position = _v0;
		}
	}
	
	public virtual void Main()
	{
	}
	
	public EnemyPlatfrom()
	{
	}
}
