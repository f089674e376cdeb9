/*
 * Destroys any colliding object named Fireball and logs each removal, while trigger entries are
 * only logged; Start looks up a Fireball object into fireBall.
 */
using System;
using UnityEngine;

[Serializable]
public class EndWaypointScript : MonoBehaviour
{
	public virtual void Start()
	{
		fireBall = GameObject.Find("Fireball");
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.collider.gameObject.name == "Fireball")
		{
			Debug.Log("BallDestroyed");
			Destroy(collision.collider.gameObject);
		}
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		Debug.Log("end way poiny hit something ");
	}
	
	public GameObject fireBall;
}
