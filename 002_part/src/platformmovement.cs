using UnityEngine;

public class platformmovement : MonoBehaviour
{ 
    // Use this for initialization
    void Start ()
    {
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void FixedUpdate()
    {
        // Called every physics step, so a new looping tween toward z = 22 is issued each step.
        iTween.MoveTo(gameObject, iTween.Hash("z", 22, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop,"delay",3));
    }
}
