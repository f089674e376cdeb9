/*
 * Marks the player controller as on a ladder while a collider tagged Enemy stays in this trigger,
 * also setting hitmax; on exit, hitmax clears only if accelerometer y exceeds 0.3.
 */
using UnityEngine;

public class LadderscriptC : MonoBehaviour
{
    public bunnycontroller playerscript;
    // Use this for initialization
    void Start ()
    {    
    }

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            playerscript.Onladder = true;
            playerscript.hitmax = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            if (Input.acceleration.y > 0.3)
            {
                playerscript.hitmax = false;
            }
        }
    }
}
