using UnityEngine;

/// <summary>
/// Shakes the fruit display around its starting point while the player bunny's hithome flag is set.
/// </summary>
public class fruitsviberation : MonoBehaviour
{
    public bunnycontroller bunnyscript;
    private float xShake;
    private float yShake;
    public Vector2 startpostion;
    // Use this for initialization
    void Start ()
    {
        startpostion = new Vector2(transform.position.x, transform.position.y);
        // Requires an object named "Playerbunny" with bunnycontroller.
        bunnyscript= GameObject.Find("Playerbunny").GetComponent<bunnycontroller>(); 
    }

    /// <summary>
    /// OnGUI can run several times per frame, so the shake rate follows GUI events rather than
    /// frame rate.
    /// </summary>
    void OnGUI()
    {
        if (bunnyscript.hithome)
        {
            // Offsets fall in [0, 2) to the upper right only, so the fruit drifts within that
            // square rather than around the start point; it is not restored when hithome clears.
            xShake = Random.Range(startpostion.x, startpostion.x + 2f);
            yShake = Random.Range(startpostion.y, startpostion.y + 2f);
            transform.position = new Vector3(xShake, yShake, transform.position.z);
        }
    }
}
