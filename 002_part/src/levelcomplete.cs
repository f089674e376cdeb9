/*
 * Ends a level when a collider tagged Enemy enters this trigger while the player's fruit count is
 * exactly the scene's target: 10 in scene 0, 15 in scene 2, 20 in scene 3. A match starts a
 * coroutine that records levelend in PlayerPrefs, waits, then loads the next scene (2, 3, then
 * back to 1); any other count sets the player's hithome flag instead. Both outcomes play a sound
 * only when the sound preference is 1.
 */
using UnityEngine;
using System.Collections;

public class levelcomplete : MonoBehaviour
{
    public bunnycontroller bunnyscript;

	public AudioSource levelcompletesound;

    public AudioSource alertsound;
    
    // Use this for initialization
    void Start ()
    {
        bunnyscript = GameObject.Find("Playerbunny").GetComponent<bunnycontroller>();
        // Cleared on each scene load, so only finishing scene 3 leaves level3end at 1.
        PlayerPrefs.SetInt("level3end", 0);
    }

    void OnTriggerEnter(Collider other)
    {
        if ((Application.loadedLevel == 0)&&(other.gameObject.tag == "Enemy"))
        {
            
            // Equality, not a minimum: with hitfruit 9 or 11 the player gets the alert and hithome
            // instead of finishing.
            if (bunnyscript.hitfruit == 10)
            {
                StartCoroutine(level1finish());
				if (PlayerPrefs.GetInt("sound")==1){
					levelcompletesound.Play();
				}
			}

            else 
            {
                bunnyscript.hithome = true;
                if (PlayerPrefs.GetInt("sound") == 1)
                {
                    alertsound.Play();
                }
            }
            

        }

        if ((other.gameObject.tag == "Enemy")&&(Application.loadedLevel==2))
        {
			if (bunnyscript.hitfruit ==15) {
				StartCoroutine(level2finish ());
				if (PlayerPrefs.GetInt("sound")==1){
					levelcompletesound.Play();
				}
			}

			else{
				bunnyscript.hithome=true;
				if (PlayerPrefs.GetInt("sound")==1){
					alertsound.Play();
				}
			}
        }

        if ((other.gameObject.tag == "Enemy") && (Application.loadedLevel == 3))
        {
            if (bunnyscript.hitfruit == 20)
            {
                StartCoroutine(level3finish());
                PlayerPrefs.SetInt("level3end", 1);
				if (PlayerPrefs.GetInt("sound")==1){
					levelcompletesound.Play();
				}
			}
            else
            {
                bunnyscript.hithome = true;
                if (PlayerPrefs.GetInt("sound") == 1)
                {
                    alertsound.Play();
                }
            }

        }
    }

    IEnumerator level1finish()
    {
        PlayerPrefs.SetInt("levelend", 1);
        yield return new WaitForSeconds(4);
        Application.LoadLevel(2);
    }

    IEnumerator level2finish()
    {
        PlayerPrefs.SetInt("levelend", 2);
        yield return new WaitForSeconds(4);
        Application.LoadLevel(3);
    }

    IEnumerator level3finish()
    {
        // Stores the same levelend value as level2finish, and waits five seconds rather than four
        // before loading scene 1.
        PlayerPrefs.SetInt("levelend", 2);
        yield return new WaitForSeconds(5.0f);
        Application.LoadLevel(1);
    }
}
