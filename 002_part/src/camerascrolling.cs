/*
 * In scene 0, while camerascrollenable is true, slides the camera up to y 374 at 90 units per
 * second. It activates scrolledpaths once and clears the flag on arrival.
 */
using UnityEngine;

public class camerascrolling : MonoBehaviour {
public GameObject scrolledpaths;
public bool pathenable;
public bool camerascrollenable;
public bool fireballsactive;
// Use this for initialization


void Start () {
	// The paths stay hidden until the first scroll frame.
	scrolledpaths.SetActive(false);
	pathenable = false;
	}
	

	void Update () 
	{
		if(Application.loadedLevel == 0)
		{
			if(camerascrollenable)
			{
				if(transform.position.y!=374)
				{
					transform.position = new Vector3(transform.position.x,Mathf.MoveTowards(transform.position.y,374f,90*Time.deltaTime),transform.position.z);
				}
			}
			
			if(pathenable==false && camerascrollenable)
			{
			scrolledpaths.SetActive(true);
				pathenable = true;
			}
			
			if(camerascrollenable)
			{
				if(transform.position.y==374f)
				{
					camerascrollenable = false;
				}
			}
		}
	
	}
}
