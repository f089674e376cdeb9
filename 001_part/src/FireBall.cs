/*
 * Handles one ball's collisions and scores the player for passing it, sharing state with other
 * scripts only through PlayerPrefs keys. Touching an Enemy-tagged trigger spawns a copy of the FX
 * object, raises lifehit and balldestroyed and destroys the ball, while an endwaypoint-tagged
 * trigger raises only balldestroyed before destroying it. The collidingbox triggers set
 * containerno while the ball is inside one, and Update uses it to decide whether the player's
 * approach and departure around 32 units raise the crossball flag.
 */
using System;
using UnityEngine;

[Serializable]
public class FireBall : MonoBehaviour
{
	public virtual void Start()
	{
		// PlayerPrefs keys are global, so each ball's Start clears lifehit, crossball and
		// crossballscoreanim for every script that reads them.
		PlayerPrefs.SetInt("lifehit", 0);
		explosionEffect = GameObject.Find("FX");
		pathint = 1;
		// Find returns null when no object is named exactly Playerbunny, and reading transform on
		// that then throws here.
		playerbuny = GameObject.Find("Playerbunny").transform;
		samebox = false;
		PlayerPrefs.SetInt("crossball", 0);
		PlayerPrefs.SetInt("crossballscoreanim", 0);
		playerapproached = false;
		// -2 means in no box; it cannot equal the 0 that GetInt returns for a missing containerno
		// key, so a ball outside every box is never checked.
		containerno = -2;
		nextballdetectiontime = 0;
		balldetectionrate = 1;
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Enemy")
		{
			// The effect appears 3 units below and 1 unit nearer on z than the ball, with the
			// ball's rotation.
			Instantiate(explosionEffect, new Vector3(transform.position.x, transform.position.y - 3, transform.position.z - 1), transform.rotation);
			PlayerPrefs.SetInt("lifehit", 1);
			PlayerPrefs.SetInt("balldestroyed", 1);
			Destroy(gameObject);
		}
		if (other.gameObject.tag == "endwaypoint")
		{
			PlayerPrefs.SetInt("balldestroyed", 1);
			Destroy(gameObject);
		}
		// Names are compared exactly, so collidingbox1 does not match collidingbox10 to 19, and
		// the last box entered sets the number.
		if (other.gameObject.name == "collidingbox1")
		{
			containerno = 1;
		}
		if (other.gameObject.name == "collidingbox2")
		{
			containerno = 2;
		}
		if (other.gameObject.name == "collidingbox3")
		{
			containerno = 3;
		}
		if (other.gameObject.name == "collidingbox4")
		{
			containerno = 4;
		}
		if (other.gameObject.name == "collidingbox5")
		{
			containerno = 5;
		}
		if (other.gameObject.name == "collidingbox6")
		{
			containerno = 6;
		}
		if (other.gameObject.name == "collidingbox7")
		{
			containerno = 7;
		}
		if (other.gameObject.name == "collidingbox8")
		{
			containerno = 8;
		}
		if (other.gameObject.name == "collidingbox9")
		{
			containerno = 9;
		}
		if (other.gameObject.name == "collidingbox10")
		{
			containerno = 10;
		}
		if (other.gameObject.name == "collidingbox11")
		{
			containerno = 11;
		}
		if (other.gameObject.name == "collidingbox12")
		{
			containerno = 12;
		}
		if (other.gameObject.name == "collidingbox13")
		{
			containerno = 13;
		}
		if (other.gameObject.name == "collidingbox14")
		{
			containerno = 14;
		}
		if (other.gameObject.name == "collidingbox15")
		{
			containerno = 15;
		}
		if (other.gameObject.name == "collidingbox16")
		{
			containerno = 16;
		}
		if (other.gameObject.name == "collidingbox17")
		{
			containerno = 17;
		}
		if (other.gameObject.name == "collidingbox18")
		{
			containerno = 18;
		}
		if (other.gameObject.name == "collidingbox19")
		{
			containerno = 19;
		}
		if (other.gameObject.name == "collidingbox20")
		{
			containerno = 20;
		}
		if (other.gameObject.name == "collidingbox21")
		{
			containerno = 21;
		}
		if (other.gameObject.name == "collidingbox22")
		{
			containerno = 22;
		}
	}
	
	public virtual void OnTriggerExit(Collider other)
	{
		// Leaving any box clears the number, even one other than the last entered: enter box 3,
		// enter box 4, leave box 3, and containerno is -2 while still inside box 4.
		if (other.gameObject.name == "collidingbox1")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox2")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox3")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox4")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox5")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox6")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox7")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox8")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox9")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox10")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox11")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox12")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox13")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox14")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox15")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox16")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox17")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox18")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox19")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox20")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox21")
		{
			containerno = -2;
		}
		if (other.gameObject.name == "collidingbox22")
		{
			containerno = -2;
		}
	}
	
	public virtual void Update()
	{
		if (PlayerPrefs.GetInt("containerno") == containerno)
		{
			float distance = Vector3.Distance(transform.position, playerbuny.position);
			if (distance < 32)
			{
				playerapproached = true;
			}
			// Scores only when the player came close and is now farther than 32, no life hit is
			// pending and the cooldown has run out; at exactly 32 neither branch fires.
			if (playerapproached && distance > 32 && PlayerPrefs.GetInt("lifehit") == 0 && Time.time > nextballdetectiontime)
			{
				playerapproached = false;
				PlayerPrefs.SetInt("crossball", 1);
				PlayerPrefs.SetInt("crossballscoreanim", 1);
				// The name check is case-sensitive. With balldetectionrate 1 and Time.time 10, a
				// ball named fireball waits until 13, any other name until 11.
				if (gameObject.name == "fireball")
				{
					nextballdetectiontime = Time.time + 3 * balldetectionrate;
				}
				else
				{
					nextballdetectiontime = Time.time + balldetectionrate;
				}
			}
		}
	}

	public int pathint = 0;

	public GameObject explosionEffect;

	public Transform playerbuny;

	public bool samebox = false;

	public bool playerapproached = false;

	public int containerno = 0;

	public float nextballdetectiontime = 0;

	public float balldetectionrate = 0;
}
