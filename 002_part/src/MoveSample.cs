/*
 * Tweens this object once to x = 166 using iTween, after a 0.1 second delay.
 */
using UnityEngine;

public class MoveSample : MonoBehaviour {
    
    // Use this for initialization
	void Start () 
    {
        iTween.MoveTo(gameObject,iTween.Hash("x",166, "easeType", "easeInOutBack", "loopType", iTween.LoopType.none,"delay",.1));
	}
	
	void FixedUpdate () 
    {
	}
}
