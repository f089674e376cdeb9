using UnityEngine;

public class platformmovement : MonoBehaviour
{ 
    // Use this for initialization
    void Start ()
    {
        iTween.MoveTo(gameObject, iTween.Hash("z", 22, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop,"delay",3));
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void FixedUpdate()
    {
    }
}
