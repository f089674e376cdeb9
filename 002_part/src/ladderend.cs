/*
 * While an Enemy-tagged collider stays inside, sets gravityapply, clears Onladder and sets
 * upsidecubenumber to 2.
 */
using UnityEngine;

public class ladderend : MonoBehaviour {
	
	public bunnycontroller playerscript;
	

	void Start () {
	
	}

void OnTriggerStay(Collider other)
{
	 if (other.gameObject.tag == "Enemy")
	{
		
		playerscript.gravityapply=true;
		playerscript.Onladder=false;
		playerscript.upsidecubenumber=2;
		
	}
}

}
