/*
 * Spawns fireballs at position1, each following its own runtime waypoint path. Start schedules
 * four spawns at 4, 7, 10 and 13 seconds. Whenever the "Noofballs" pref differs from 5, one more
 * spawn is scheduled three seconds later.
 */
using UnityEngine;
using System.Collections;
using System;

public class FireBallGenerator : MonoBehaviour {
    
    public GameObject walkerPrefab, pathPrefab;
    
    GameObject walkerObj1, newPath1;
    
    iMove walkeriM1;
    
    
    public Transform position1;
    
    public bool Initiate;
	// Use this for initialization
	void Start () {
	    
        StartCoroutine(Delay());
        Initiate = false;        
	}
	
	void FixedUpdate () 
    {
		
        // Writing 5 back right away means one change to the pref schedules a single extra spawn
        // rather than one per physics step.
        if(PlayerPrefs.GetInt("Noofballs")!=5)
        {
            StartCoroutine(Delay2());
            PlayerPrefs.SetInt("Noofballs",5);
        }
    }
    
    void SpawnFireball()
    {
        
        walkerObj1 = (GameObject)Instantiate(walkerPrefab, position1.position, Quaternion.identity);
        // The name "Fireball" is what DestroyBall matches on collision.
        walkerObj1.name ="Fireball";
        
        newPath1 = (GameObject)Instantiate(pathPrefab, new Vector3(position1.position.x,position1.position.y,position1.position.z), Quaternion.identity);
        newPath1.name = "RuntimePath@" + System.DateTime.Now.TimeOfDay;
        // The path must be registered before the lookup by the same name below.
        WaypointManager.AddPath(newPath1);

        
        walkeriM1 = walkerObj1.GetComponent<iMove>();
        walkeriM1.SetPath(WaypointManager.Paths[newPath1.name]);
    }
    
    IEnumerator Delay()
    {
        yield return new WaitForSeconds(4);
        SpawnFireball();
        yield return new WaitForSeconds(3);
        
        SpawnFireball();
        yield return new WaitForSeconds(3);
        
        SpawnFireball();
        yield return new WaitForSeconds(3);
        
        SpawnFireball();
    }
    
    IEnumerator Delay2()
    {
        yield return new WaitForSeconds(3);
        SpawnFireball();
    }
    
}
