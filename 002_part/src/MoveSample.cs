using UnityEngine;

public class MoveSample : MonoBehaviour {
    
    // Use this for initialization
	void Start () 
    {
	}
	
	/// <summary>
	/// MoveTo is called again every physics step, each time with a 0.1 s delay.
	/// </summary>
	void FixedUpdate () 
    {
        iTween.MoveTo(gameObject,iTween.Hash("x",166, "easeType", "easeInOutBack", "loopType", iTween.LoopType.none,"delay",.1));
	}
}
