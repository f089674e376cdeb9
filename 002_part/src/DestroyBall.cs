/*
 * Destroys any object named "Fireball" that collides with this one, logging HitBall first.
 */
using UnityEngine;

public class DestroyBall : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	}
	
	private void OnCollisionEnter(Collision collision)
	{
		if(collision.collider.gameObject.name == "Fireball")
		{
			Debug.Log ("HitBall");
			Destroy(collision.collider.gameObject);
		}
	}
}
