/*
 * Gates camera scrolls on the player's fruit count. A collider tagged Enemy may enter a trigger
 * named 2ndscrollTrigger (scenes other than 3) or ST3trigger1 to ST3trigger3 (scene 3). If the
 * count meets that trigger's rule, it raises the PlayerPrefs camera and path flags that
 * stage2camera watches, clears the player's hithome and plays a scroll sound. Failing the rule
 * sets hithome and plays an alert instead. A per-instance done flag makes each trigger fire its
 * scroll once.
 */
using UnityEngine;

public class tripplejump : MonoBehaviour
{
    public bunnycontroller bunnyscript;

    public bool st2scroll2done;

    public bool st3scroll1done;
    public bool st3scroll2done;
    public bool st3scroll3done;

	public AudioSource scrollsound;

    public AudioSource alertsound;
    // Use this for initialization
    void Start ()
    {
        bunnyscript = GameObject.Find("Playerbunny").GetComponent<bunnycontroller>();

        // Every instance zeroes all the shared keys at Start, so a flag left at 1 from an earlier
        // run cannot start a scroll when the scene loads.
        PlayerPrefs.SetInt("ST2secondtrigger", 0);
        PlayerPrefs.SetInt("ST2secondtriggercamera", 0);

        PlayerPrefs.SetInt("ST3trigger3camera", 0);
        PlayerPrefs.SetInt("ST3trigger3path", 0);

        PlayerPrefs.SetInt("ST3trigger2camera", 0);
        PlayerPrefs.SetInt("ST3trigger2path", 0);

        PlayerPrefs.SetInt("ST3trigger1camera", 0);
        PlayerPrefs.SetInt("ST3trigger1path", 0);

        st2scroll2done = false;

        st3scroll1done = false;
        st3scroll2done = false;
        st3scroll3done = false;
    }

    void OnTriggerEnter(Collider other)
    {
        if((Application.loadedLevel!=3))
        {
            if (other.gameObject.tag == "Enemy")
            {
               // Set for any Enemy entry on any trigger outside scene 3, whether or not this
               // object is the scroll trigger.
               PlayerPrefs.SetInt("hitscrolltriger", 1);
            }

            if ((other.gameObject.tag == "Enemy") && (gameObject.name == "2ndscrollTrigger"))
            {
                // Exact count: 10 fruit opens the scene 2 scroll, while 9 or 11 falls through to
                // the alert.
                if ((bunnyscript.hitfruit == 10) && (st2scroll2done==false))
                {
                    PlayerPrefs.SetInt("ST2secondtrigger", 1);
                    PlayerPrefs.SetInt("ST2secondtriggercamera", 1);
                    bunnyscript.hithome = false;
                    st2scroll2done=true;

					if (PlayerPrefs.GetInt("sound")==1){
						scrollsound.Play();
					}
					
					
                }
                else if (st2scroll2done==false)
                {
                    // Reached only before this trigger's scroll has fired; afterwards, re-entry
                    // neither alerts nor touches hithome.
                    bunnyscript.hithome = true;
                    if (PlayerPrefs.GetInt("sound") == 1)
                    {
                        alertsound.Play();
                    }
                }
                
            }
        }
        if (Application.loadedLevel == 3)
        {
            if ((other.gameObject.tag == "Enemy") && (gameObject.name == "ST3trigger1"))
            {
                // In scene 3 the first two triggers use minimums, so 12 fruit passes both
                // ST3trigger1 and ST3trigger2.
                if ((bunnyscript.hitfruit >= 5) && (st3scroll1done==false))
                {
                    PlayerPrefs.SetInt("ST3trigger1camera", 1);
                    PlayerPrefs.SetInt("ST3trigger1path", 1);
                    bunnyscript.hithome = false;
                    st3scroll1done = true;
					if (PlayerPrefs.GetInt("sound")==1){
						scrollsound.Play();
					}
				}
                else if (st3scroll1done==false)
                {
                    bunnyscript.hithome = true;
                    if (PlayerPrefs.GetInt("sound") == 1)
                    {
                        alertsound.Play();
                    }
                }

            }

            if ((other.gameObject.tag == "Enemy") && (gameObject.name == "ST3trigger2"))
            {
                if ((bunnyscript.hitfruit >= 10) && (st3scroll2done==false))
                {
                   
                    PlayerPrefs.SetInt("ST3trigger2camera", 1);
                    PlayerPrefs.SetInt("ST3trigger2path", 1);
                    bunnyscript.hithome = false;
                    st3scroll2done = true;
					if (PlayerPrefs.GetInt("sound")==1){
						scrollsound.Play();
					}
				}
                else if (st3scroll2done==false)
                {
                    bunnyscript.hithome = true;
                    if (PlayerPrefs.GetInt("sound") == 1)
                    {
                        alertsound.Play();
                    }
                }

            }

            if ((other.gameObject.tag == "Enemy") && (gameObject.name == "ST3trigger3"))
            {
                // The last trigger needs exactly 15: 12 or 16 fruit both give the alert and leave
                // the scroll unfired.
                if ((bunnyscript.hitfruit == 15) && (st3scroll3done==false))
                {
                   
                    PlayerPrefs.SetInt("ST3trigger3camera", 1);
                    PlayerPrefs.SetInt("ST3trigger3path", 1);
                    bunnyscript.hithome = false;
                    st3scroll3done = true;
					if (PlayerPrefs.GetInt("sound")==1){
						scrollsound.Play();
					}
				}
                else if (st3scroll3done==false)
                {
                    bunnyscript.hithome = true;
                    if (PlayerPrefs.GetInt("sound") == 1)
                    {
                        alertsound.Play();
                    }
                }

            }
        }
        
    }
}
