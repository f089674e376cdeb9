/*
 * Clears playerscript.Onladder whenever any collider, whatever its tag, leaves this trigger.
 */
using UnityEngine;

public class ladderexit : MonoBehaviour {
	
	public bunnycontroller playerscript;
	

	void Start () {
	
	}

void OnTriggerExit(Collider other)
{
		playerscript.Onladder=false;

}

}
