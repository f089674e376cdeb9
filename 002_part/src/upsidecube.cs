using UnityEngine;

public class upsidecube : MonoBehaviour {
	
	
	public bunnycontroller playerscript;

	// Use this for initialization
	void Start () {
		
	}
	
	//To access the player controller to carry out tasks when the cube is activated
	void OnCollisionStay(Collision collisionInfo)
	{
		
		if(collisionInfo.gameObject.tag=="Enemy")
		{
		playerscript.hitmax=true;
		playerscript.Onladder=true;
		
		}
		
	}
	
}
