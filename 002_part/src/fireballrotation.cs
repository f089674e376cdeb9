/*
 * Spins a fireball about its z axis in one of two directions. At Start it also rewrites selected
 * iMove message options so that the movement script carries the strings startleftrolling or
 * startrightrolling, which are the names of this class's two direction-switching methods. Which
 * option indices get rewritten depends on both the object's name (Fireball1 to Fireball6) and the
 * loaded scene index, with separate lists for scenes 0 and 2 and none for other scenes. Start
 * finishes by forcing the right-hand spin at 150, and Update then turns the object each frame
 * according to the left and right flags.
 */
using UnityEngine;

public class fireballrotation : MonoBehaviour
{
    /// <summary>
    /// left and right are kept mutually exclusive by the two rolling methods and by Start; if both
    /// were false, Update would leave the object still.
    /// </summary>
    public bool left;
    public bool right;
    /// <summary>
    /// Rotation rate in degrees per second; it is overwritten to 150 at the end of Start, so an
    /// inspector value does not survive.
    /// </summary>
    public int speed;
    /// <summary>
    /// Found by object name in Start, so a scene without an object named Devil carrying devilcode
    /// makes Start throw before any option is rewritten.
    /// </summary>
    public devilcode devilscript;
    
    void Start()
    {
        devilscript = GameObject.Find("Devil").GetComponent<devilcode>(); 
        // Scene 0, Fireball1: seven options, starting at index 5, alternate left, right, left and
        // so on, ending on left at index 31.
        if ((gameObject.name == "Fireball1")&&(Application.loadedLevel == 0))
        {
            iMove iMovescript = gameObject.GetComponent<iMove>();
            MessageOptions messageoption =iMovescript.GetMessageOption(5,0);
            messageoption.message[0] = "startleftrolling";
            
            MessageOptions messageoption2 = iMovescript.GetMessageOption(14,0);
            messageoption2.message[0] = "startrightrolling";
            
            MessageOptions messageoption3 = iMovescript.GetMessageOption(16,0);
            messageoption3.message[0] = "startleftrolling";
            
            MessageOptions messageoption4 = iMovescript.GetMessageOption(20, 0);
            messageoption4.message[0] = "startrightrolling";

            MessageOptions messageoption5 = iMovescript.GetMessageOption(23,0);
            messageoption5.message[0] = "startleftrolling";

            MessageOptions messageoption6 = iMovescript.GetMessageOption(26,0);
            messageoption6.message[0] = "startrightrolling";

            MessageOptions messageoption7 = iMovescript.GetMessageOption(31,0);
            messageoption7.message[0] = "startleftrolling";
        }

		// Scene 2, Fireball1 uses the same seven-step alternation as in scene 0, but at different
		// indices, 5 through 38.
		if ((gameObject.name == "Fireball1") && Application.loadedLevel == 2)
		{
			iMove iMovescript = gameObject.GetComponent<iMove>();
			MessageOptions messageoption = iMovescript.GetMessageOption(5, 0);
			messageoption.message[0] = "startleftrolling";

			MessageOptions messageoption2 = iMovescript.GetMessageOption(11, 0);
			messageoption2.message[0] = "startrightrolling";

			MessageOptions messageoption3 = iMovescript.GetMessageOption(18, 0);
			messageoption3.message[0] = "startleftrolling";

			MessageOptions messageoption4 = iMovescript.GetMessageOption(24, 0);
			messageoption4.message[0] = "startrightrolling";

			MessageOptions messageoption5 = iMovescript.GetMessageOption(27, 0);
			messageoption5.message[0] = "startleftrolling";

			MessageOptions messageoption6 = iMovescript.GetMessageOption(32, 0);
			messageoption6.message[0] = "startrightrolling";

            MessageOptions messageoption7 = iMovescript.GetMessageOption(38, 0);
            messageoption7.message[0] = "startleftrolling";
        }

        // Scene 0, Fireball3: four switches alternating from left, at indices 4, 9, 13 and 25.
        if ((gameObject.name == "Fireball3") && (Application.loadedLevel == 0))
        {
            iMove iMovescript = gameObject.GetComponent<iMove>();
            MessageOptions messageoption = iMovescript.GetMessageOption(4,0);
            messageoption.message[0] = "startleftrolling";

            MessageOptions messageoption2 = iMovescript.GetMessageOption(9,0);
            messageoption2.message[0] = "startrightrolling";

            MessageOptions messageoption3 = iMovescript.GetMessageOption(13, 0);
            messageoption3.message[0] = "startleftrolling";

            MessageOptions messageoption4 = iMovescript.GetMessageOption(25, 0);
            messageoption4.message[0] = "startrightrolling";
        }

        
		// Unlike the others, this Fireball5 block runs in every scene; it only adjusts the iMove
		// speed and leaves the message options alone.
		if ((gameObject.name == "Fireball5"))
		{
            iMove iMovescript = gameObject.GetComponent<iMove>();
			// The speed override applies outside scene 0 when the devil's ballsgenerated count is
			// a multiple of four: with counts 4 or 8 the ball is set to 65, while with 5 it keeps
			// its configured iMove speed. A count of 0 also qualifies.
			if(Application.loadedLevel!=0)
            if (devilscript.ballsgenerated%4==0)
			{
                iMovescript.speed = 65;
			}
		}
		// Scene 2, Fireball3: five switches, left first, ending on left at index 33.
		if ((gameObject.name == "Fireball3") && Application.loadedLevel == 2)
		{
			iMove iMovescript = gameObject.GetComponent<iMove>();
			MessageOptions messageoption = iMovescript.GetMessageOption(5, 0);
			messageoption.message[0] = "startleftrolling";

			MessageOptions messageoption2 = iMovescript.GetMessageOption(10, 0);
			messageoption2.message[0] = "startrightrolling";

			MessageOptions messageoption3 = iMovescript.GetMessageOption(18, 0);
			messageoption3.message[0] = "startleftrolling";

			MessageOptions messageoption4 = iMovescript.GetMessageOption(27, 0);
			messageoption4.message[0] = "startrightrolling";

            MessageOptions messageoption5 = iMovescript.GetMessageOption(33, 0);
            messageoption5.message[0] = "startleftrolling";
        }

        // Scene 0, Fireball2: six switches from left to right, ending on right; the scene 2 block
        // below uses the identical indices 9, 18, 20, 23, 26 and 29.
        if ((gameObject.name == "Fireball2") && (Application.loadedLevel == 0))
        {
            iMove iMovescript = gameObject.GetComponent<iMove>();
            MessageOptions messageoption = iMovescript.GetMessageOption(9,0);
            messageoption.message[0] = "startleftrolling";

            MessageOptions messageoption2 = iMovescript.GetMessageOption(18, 0);
            messageoption2.message[0] = "startrightrolling";

            MessageOptions messageoption3 = iMovescript.GetMessageOption(20,0);
            messageoption3.message[0] = "startleftrolling";

            MessageOptions messageoption4 = iMovescript.GetMessageOption(23,0);
            messageoption4.message[0] = "startrightrolling";

            MessageOptions messageoption5 = iMovescript.GetMessageOption(26,0);
            messageoption5.message[0] = "startleftrolling";

            MessageOptions messageoption6 = iMovescript.GetMessageOption(29,0);
            messageoption6.message[0] = "startrightrolling";
        }

		if ((gameObject.name == "Fireball2") && Application.loadedLevel == 2)
		{
			iMove iMovescript = gameObject.GetComponent<iMove>();
			MessageOptions messageoption = iMovescript.GetMessageOption(9, 0);
			messageoption.message[0] = "startleftrolling";

			MessageOptions messageoption2 = iMovescript.GetMessageOption(18, 0);
			messageoption2.message[0] = "startrightrolling";

			MessageOptions messageoption3 = iMovescript.GetMessageOption(20, 0);
			messageoption3.message[0] = "startleftrolling";

			MessageOptions messageoption4 = iMovescript.GetMessageOption(23, 0);
			messageoption4.message[0] = "startrightrolling";

			MessageOptions messageoption5 = iMovescript.GetMessageOption(26, 0);
			messageoption5.message[0] = "startleftrolling";

			MessageOptions messageoption6 = iMovescript.GetMessageOption(29, 0);
			messageoption6.message[0] = "startrightrolling";
		}
        
        // Scene 0, Fireball4 is the one list that begins with a right switch, at index 2, before
        // alternating.
        if ((gameObject.name == "Fireball4") && (Application.loadedLevel == 0))
        {
            iMove iMovescript = gameObject.GetComponent<iMove>();
            MessageOptions messageoption = iMovescript.GetMessageOption(2,0);
            messageoption.message[0] = "startrightrolling";

            MessageOptions messageoption2 = iMovescript.GetMessageOption(4,0);
            messageoption2.message[0] = "startleftrolling";

            MessageOptions messageoption3 = iMovescript.GetMessageOption(8, 0);
            messageoption3.message[0] = "startrightrolling";

            MessageOptions messageoption4 = iMovescript.GetMessageOption(10, 0);
            messageoption4.message[0] = "startleftrolling";

            MessageOptions messageoption5 = iMovescript.GetMessageOption(23, 0);
            messageoption5.message[0] = "startrightrolling";
        }

		// Scene 2, Fireball4: four switches, starting left at index 4.
		if ((gameObject.name == "Fireball4") && Application.loadedLevel == 2)
		{
			iMove iMovescript = gameObject.GetComponent<iMove>();
			MessageOptions messageoption = iMovescript.GetMessageOption(4, 0);
			messageoption.message[0] = "startleftrolling";

			MessageOptions messageoption2 = iMovescript.GetMessageOption(7, 0);
			messageoption2.message[0] = "startrightrolling";

			MessageOptions messageoption3 = iMovescript.GetMessageOption(9, 0);
			messageoption3.message[0] = "startleftrolling";

			MessageOptions messageoption4 = iMovescript.GetMessageOption(22, 0);
			messageoption4.message[0] = "startrightrolling";
		}
		// In scene 2, Fireball5 also gets message switches, on top of any speed change made above.
		if ((gameObject.name == "Fireball5") && Application.loadedLevel == 2)
		{
			iMove iMovescript = gameObject.GetComponent<iMove>();
			MessageOptions messageoption = iMovescript.GetMessageOption(4, 0);
			messageoption.message[0] = "startleftrolling";

			MessageOptions messageoption2 = iMovescript.GetMessageOption(11, 0);
			messageoption2.message[0] = "startrightrolling";

			MessageOptions messageoption3 = iMovescript.GetMessageOption(15, 0);
			messageoption3.message[0] = "startleftrolling";

			MessageOptions messageoption4 = iMovescript.GetMessageOption(20, 0);
			messageoption4.message[0] = "startrightrolling";
		}

        

        // Fireball6 only gets message switches in scene 2; in other scenes it just spins with the
        // defaults set below.
        if ((gameObject.name == "Fireball6") && Application.loadedLevel == 2)
        {
            iMove iMovescript = gameObject.GetComponent<iMove>();
            MessageOptions messageoption = iMovescript.GetMessageOption(4, 0);
            messageoption.message[0] = "startleftrolling";

            MessageOptions messageoption2 = iMovescript.GetMessageOption(8, 0);
            messageoption2.message[0] = "startrightrolling";

            MessageOptions messageoption3 = iMovescript.GetMessageOption(14, 0);
            messageoption3.message[0] = "startleftrolling";

            MessageOptions messageoption4 = iMovescript.GetMessageOption(19, 0);
            messageoption4.message[0] = "startrightrolling";
        }
        // These defaults run after every name and scene branch, so each fireball starts spinning
        // toward negative z at 150 degrees per second until a startleftrolling message arrives.
        right = true;
        left = false;
        speed = 150;
    }

    // Update is called once per frame
    void Update()
    {

        if (left)
        {
            // Scaling by deltaTime makes the turn independent of frame rate: at speed 150 and 60
            // frames per second, each frame turns 2.5 degrees.
            transform.Rotate(0, 0, speed * Time.deltaTime);
        }


        if (right)
        {
            transform.Rotate(0, 0, -speed * Time.deltaTime);
        }

    }

    /// <summary>
    /// Not called inside this class; its name matches the strings written into the iMove options in
    /// Start.
    /// </summary>
    void startleftrolling()
    {
        left = true;
        right = false;
    }

    /// <summary>
    /// Counterpart of startleftrolling; it restores the same state that Start sets by default.
    /// </summary>
    void startrightrolling()
    {
        left = false;
        right = true;
    }
}
