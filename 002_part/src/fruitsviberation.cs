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
            // Offsets fall in [-1, 1) around the start point; the fruit is not restored when
            // hithome clears.
            xShake = Random.Range(startpostion.x - 1f, startpostion.x + 1f);
            yShake = Random.Range(startpostion.y - 1f, startpostion.y + 1f);
            transform.position = new Vector3(xShake, yShake, transform.position.z);
        }
    }
}
