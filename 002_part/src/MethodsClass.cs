using UnityEngine;

public class MethodsClass : MonoBehaviour {
	
	iMove iScript;        
    public int speed = 50;
	// Use this for initialization
	void Start () 
    {
		iScript = GetComponent<iMove>();
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
    
    /// <summary>
    /// SpeedUp, SpeedDown and SpeedDown2 have no callers here. They can be called by name with
    /// SendMessage.
    /// </summary>
    void SpeedUp()
    {
        iScript.speed = 40;
    }
    
    void SpeedDown()
    {
        iScript.speed = 25;
    }
    
    void SpeedDown2()
    {
        iScript.speed = 18;
    }
    
}
