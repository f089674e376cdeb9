/*
 * Reports, through the shared PlayerPrefs key "containerno", which numbered box the object named
 * "Playerbunny" is inside. Each box maps its own object name, collidingbox1 to collidingbox22, to
 * that number on trigger enter and on every trigger stay, and writes -1 on exit; Start also writes
 * -1. Because every box writes the same key, the last write in a physics step wins, and
 * OnTriggerStay restores the number after another box's exit clears it.
 */
using System;
using UnityEngine;

[Serializable]
public class collidingbox : MonoBehaviour
{
    /// <summary>
    /// True while the player overlaps this box: set on enter and stay, cleared on exit.
    /// </summary>
    public bool containplayer;
    public int containerno;

    public virtual void Start()
    {
        containplayer = false;
        // -1 means no box. PlayerPrefs persist between sessions, so this keeps a number saved in
        // an earlier run from reading as current.
        PlayerPrefs.SetInt("containerno", -1);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // The player is recognised by object name alone; every other collider is ignored.
        if (other.gameObject.name == "Playerbunny")
        {
            containplayer = true;
            // Names are compared exactly, so collidingbox1 never matches collidingbox10 and at
            // most one branch fires; a box with any other name sets containplayer but leaves the
            // key as it was.
            if (gameObject.name == "collidingbox1")
            {
                PlayerPrefs.SetInt("containerno", 1);
            }
            if (gameObject.name == "collidingbox2")
            {
                PlayerPrefs.SetInt("containerno", 2);
            }
            if (gameObject.name == "collidingbox3")
            {
                PlayerPrefs.SetInt("containerno", 3);
            }
            if (gameObject.name == "collidingbox4")
            {
                PlayerPrefs.SetInt("containerno", 4);
            }
            if (gameObject.name == "collidingbox5")
            {
                PlayerPrefs.SetInt("containerno", 5);
            }
            if (gameObject.name == "collidingbox6")
            {
                PlayerPrefs.SetInt("containerno", 6);
            }
            if (gameObject.name == "collidingbox7")
            {
                PlayerPrefs.SetInt("containerno", 7);
            }
            if (gameObject.name == "collidingbox8")
            {
                PlayerPrefs.SetInt("containerno", 8);
            }
            if (gameObject.name == "collidingbox9")
            {
                PlayerPrefs.SetInt("containerno", 9);
            }
            // Two-digit names continue the same table up to 22; a new box needs a branch here and
            // in OnTriggerStay.
            if (gameObject.name == "collidingbox10")
            {
                PlayerPrefs.SetInt("containerno", 10);
            }
            if (gameObject.name == "collidingbox11")
            {
                PlayerPrefs.SetInt("containerno", 11);
            }
            if (gameObject.name == "collidingbox12")
            {
                PlayerPrefs.SetInt("containerno", 12);
            }
            if (gameObject.name == "collidingbox13")
            {
                PlayerPrefs.SetInt("containerno", 13);
            }
            if (gameObject.name == "collidingbox14")
            {
                PlayerPrefs.SetInt("containerno", 14);
            }
            if (gameObject.name == "collidingbox15")
            {
                PlayerPrefs.SetInt("containerno", 15);
            }
            if (gameObject.name == "collidingbox16")
            {
                PlayerPrefs.SetInt("containerno", 16);
            }
            if (gameObject.name == "collidingbox17")
            {
                PlayerPrefs.SetInt("containerno", 17);
            }
            if (gameObject.name == "collidingbox18")
            {
                PlayerPrefs.SetInt("containerno", 18);
            }
            if (gameObject.name == "collidingbox19")
            {
                PlayerPrefs.SetInt("containerno", 19);
            }
            if (gameObject.name == "collidingbox20")
            {
                PlayerPrefs.SetInt("containerno", 20);
            }
            if (gameObject.name == "collidingbox21")
            {
                PlayerPrefs.SetInt("containerno", 21);
            }
            if (gameObject.name == "collidingbox22")
            {
                PlayerPrefs.SetInt("containerno", 22);
            }
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "Playerbunny")
        {
            // Leaving any box writes -1, even if the player still overlaps another box.
            containplayer = false;
            // Crossing from box 3 into an overlapping box 4: whatever the order of box 4's enter
            // and box 3's exit, box 4's next OnTriggerStay writes 4 again, so -1 lasts only until
            // then.
            PlayerPrefs.SetInt("containerno", -1);
        }
    }

    /// <summary>
    /// Runs every physics step the player stays inside, repeating the enter logic so the key
    /// recovers after another box's exit.
    /// </summary>
    public virtual void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "Playerbunny")
        {
            containplayer = true;
            // Same name-to-number table as OnTriggerEnter; the two must match, or entering and
            // staying would publish different numbers.
            if (gameObject.name == "collidingbox1")
            {
                PlayerPrefs.SetInt("containerno", 1);
            }
            if (gameObject.name == "collidingbox2")
            {
                PlayerPrefs.SetInt("containerno", 2);
            }
            if (gameObject.name == "collidingbox3")
            {
                PlayerPrefs.SetInt("containerno", 3);
            }
            if (gameObject.name == "collidingbox4")
            {
                PlayerPrefs.SetInt("containerno", 4);
            }
            if (gameObject.name == "collidingbox5")
            {
                PlayerPrefs.SetInt("containerno", 5);
            }
            if (gameObject.name == "collidingbox6")
            {
                PlayerPrefs.SetInt("containerno", 6);
            }
            if (gameObject.name == "collidingbox7")
            {
                PlayerPrefs.SetInt("containerno", 7);
            }
            if (gameObject.name == "collidingbox8")
            {
                PlayerPrefs.SetInt("containerno", 8);
            }
            if (gameObject.name == "collidingbox9")
            {
                PlayerPrefs.SetInt("containerno", 9);
            }
            if (gameObject.name == "collidingbox10")
            {
                PlayerPrefs.SetInt("containerno", 10);
            }
            if (gameObject.name == "collidingbox11")
            {
                PlayerPrefs.SetInt("containerno", 11);
            }
            if (gameObject.name == "collidingbox12")
            {
                PlayerPrefs.SetInt("containerno", 12);
            }
            if (gameObject.name == "collidingbox13")
            {
                PlayerPrefs.SetInt("containerno", 13);
            }
            if (gameObject.name == "collidingbox14")
            {
                PlayerPrefs.SetInt("containerno", 14);
            }
            if (gameObject.name == "collidingbox15")
            {
                PlayerPrefs.SetInt("containerno", 15);
            }
            if (gameObject.name == "collidingbox16")
            {
                PlayerPrefs.SetInt("containerno", 16);
            }
            if (gameObject.name == "collidingbox17")
            {
                PlayerPrefs.SetInt("containerno", 17);
            }
            if (gameObject.name == "collidingbox18")
            {
                PlayerPrefs.SetInt("containerno", 18);
            }
            if (gameObject.name == "collidingbox19")
            {
                PlayerPrefs.SetInt("containerno", 19);
            }
            if (gameObject.name == "collidingbox20")
            {
                PlayerPrefs.SetInt("containerno", 20);
            }
            if (gameObject.name == "collidingbox21")
            {
                PlayerPrefs.SetInt("containerno", 21);
            }
            // collidingbox22 is the highest number written, so this class only ever leaves -1 or a
            // value from 1 to 22 in the key.
            if (gameObject.name == "collidingbox22")
            {
                PlayerPrefs.SetInt("containerno", 22);
            }
        }
    }
}
