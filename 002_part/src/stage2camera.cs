/*
 * Scrolls the camera upward in steps during scenes 2 and 3 when PlayerPrefs flags are raised, for
 * example by the tripplejump triggers. Each flag drives the camera's y toward a fixed height at 90
 * units per second, activating the matching scrolled path object on the first frame it moves. The
 * flag is reset to 0 once y reaches the height. Scene 2 uses heights 415 and 707; scene 3 uses
 * 543, 851 and 1145. Start hides the path objects that will be revealed later in the current
 * scene.
 */
using UnityEngine;

public class stage2camera : MonoBehaviour
{
    public GameObject scrolledpath1;
    public GameObject scrolledpath2;
    public GameObject scrolledpath3;

    /// <summary>
    /// Each flag makes the matching SetActive(true) happen once per scroll; they are reset in Start
    /// only outside scene 3, so in scene 3 they begin at their serialized values.
    /// </summary>
    public bool pathenable1;
    public bool pathenable2;
    public bool pathenable3;

    // Use this for initialization
    void Start ()
    {

        // Outside scene 3, paths 1 and 2 start hidden; scene 3 hides only path 3, so paths 1 and 2
        // keep whatever active state the scene saved.
        if (Application.loadedLevel != 3)
        {
            scrolledpath1.SetActive(false);
            scrolledpath2.SetActive(false);
            pathenable1 = false;
            pathenable2 = false;
            pathenable3 = false;
        }

        if (Application.loadedLevel == 3)
        {
            scrolledpath3.SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
	    if (Application.loadedLevel == 2)    
        if ((PlayerPrefs.GetInt("Scrollingenablecam") == 1))
        {
            if (transform.position.y != 415f)
            {
                // MoveTowards never overshoots, so y lands exactly on 415 and the exact float
                // comparison below can succeed; starting from y 0, the climb takes about 4.6
                // seconds.
                transform.position = new Vector3(transform.position.x, Mathf.MoveTowards(transform.position.y, 415f, 90 * Time.deltaTime), transform.position.z);
                if (pathenable1==false)
                {
                    scrolledpath1.SetActive(true);
                    pathenable1 = true;
                }
            }
        }

        // Runs after the move in the same frame, so the flag clears on the frame the camera
        // arrives, and later frames leave the camera in place.
        if (Application.loadedLevel == 2)
            if ((PlayerPrefs.GetInt("Scrollingenablecam") == 1))
            {
                if (transform.position.y == 415f)
                {
                    PlayerPrefs.SetInt("Scrollingenablecam", 0);
                }
            }

        if (Application.loadedLevel == 2)
            if ((PlayerPrefs.GetInt("ST2secondtriggercamera") == 1))
            {
                if (transform.position.y != 707f)
                {
                    transform.position = new Vector3(transform.position.x, Mathf.MoveTowards(transform.position.y, 707f, 90 * Time.deltaTime), transform.position.z);
                    if (pathenable2 == false)
                    {
                        scrolledpath2.SetActive(true);
                        pathenable2 = true;
                    }
                }
            }

        if (Application.loadedLevel == 2)
            if ((PlayerPrefs.GetInt("ST2secondtriggercamera") == 1))
            {
                // Second scene 2 stop; ST2secondtriggercamera is raised by the 2ndscrollTrigger
                // object in tripplejump.
                if (transform.position.y == 707)
                {
                    PlayerPrefs.SetInt("ST2secondtriggercamera", 0);
                }
            }

        if (Application.loadedLevel == 3)
            if ((PlayerPrefs.GetInt("ST3trigger1camera") == 1))
            {
                if (transform.position.y != 543f)
                {
                    transform.position = new Vector3(transform.position.x, Mathf.MoveTowards(transform.position.y, 543, 90 * Time.deltaTime), transform.position.z);

                    if (pathenable1 == false)
                    {
                        scrolledpath1.SetActive(true);
                        pathenable1 = true;
                    }
                }
            }

        if (Application.loadedLevel == 3)
            if ((PlayerPrefs.GetInt("ST3trigger1camera") == 1))
            {
                if (transform.position.y == 543)
                {
                    PlayerPrefs.SetInt("ST3trigger1camera", 0);
                }
            }

        if (Application.loadedLevel == 3)
            if ((PlayerPrefs.GetInt("ST3trigger2camera") == 1))
            {
                if (transform.position.y != 851)
                {
                    transform.position = new Vector3(transform.position.x, Mathf.MoveTowards(transform.position.y, 851, 90 * Time.deltaTime), transform.position.z);
                    if (pathenable2 == false)
                    {
                        scrolledpath2.SetActive(true);
                        pathenable2 = true;
                    }
                }
            }

        if (Application.loadedLevel == 3)
            if ((PlayerPrefs.GetInt("ST3trigger2camera") == 1))
            {
                if (transform.position.y == 851)
                {
                    PlayerPrefs.SetInt("ST3trigger2camera", 0);
                }
            }

        // The third scroll in scene 3 is the only one that reveals scrolledpath3, the object Start
        // hid in that scene.
        if (Application.loadedLevel == 3)
            if ((PlayerPrefs.GetInt("ST3trigger3camera") == 1))
            {
                if (transform.position.y != 1145)
                {
                    transform.position = new Vector3(transform.position.x, Mathf.MoveTowards(transform.position.y, 1145, 90 * Time.deltaTime), transform.position.z);
                    if (pathenable3 == false)
                    {
                        scrolledpath3.SetActive(true);
                        pathenable3 = true;
                    }
                }
            }
        if (Application.loadedLevel == 3)
            if ((PlayerPrefs.GetInt("ST3trigger3camera") == 1))
            {
                if (transform.position.y == 1145)
                {
                    PlayerPrefs.SetInt("ST3trigger3camera", 0);
                }
            }

    }
}
