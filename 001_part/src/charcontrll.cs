/*
 * Moves a tilt-controlled character with a CharacterController. Each Update reads the
 * accelerometer: y tilt sets left or right running and the yaw turns that keep the three facing
 * flags true to the model, x tilt drives climbing while Onladder is set, and the accumulated
 * moveDirection is passed to Move. Ladder state comes from colliding with objects tagged "ldr" and
 * from the shared PlayerPrefs key "onladder", whose non-zero value stops all of Update's movement.
 * A fruit hit starts a coroutine chain that OnGUI follows to draw a rising texture until fade
 * clears hitfruit.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class charcontrll : MonoBehaviour
{
    /// <summary>
    /// Raised by a ladder collision or by FixedUpdate, and cleared when horizontal tilt moves the
    /// character; while it is set, Update replaces vertical motion with climbing.
    /// </summary>
    public bool Onladder;
    public float speed = 6f;
    public float jumpSpeed = 8f;
    public float gravity = 20f;
    public bool gravityapply;
    public bool moveup;
    public bool movedown;
    /// <summary>
    /// After Start exactly one facing flag is true, and every turn in Update sets one and clears
    /// the other two, so each turn fires only once per change of side.
    /// </summary>
    public bool Faceleft;
    public bool Faceright;
    public bool Faceback;
    /// <summary>
    /// translationleft and translationright act as 0/1 flags; a tilt while hitmax is false leaves
    /// the previous value.
    /// </summary>
    public int translationleft;
    public int upsidecubenumber;
    public int translationright;
    public int translationUp;
    public int translationDown;
    public GUIStyle Styleup;
    public GUIStyle Styledown;
    public GUIStyle Styleleft;
    public GUIStyle Styleright;
    public Rect leftrect;
    public Rect rightrect;
    public Rect uprect;
    public Rect downrect;
    public int x1;
    public int y1;
    public int x2;
    public int y2;
    public int x3;
    public int y3;
    public int x4;
    public int y4;
    public LaderScript ladderscritp;
    public bool ldrsconldr;
    public bool hitmax;
    /// <summary>
    /// Velocity in units per second that persists across frames, so vertical speed builds up under
    /// gravity.
    /// </summary>
    private Vector3 moveDirection = Vector3.zero;
    public float originalWidth = 320f;
    public float originalHeight = 480f;
    public Vector3 scale;
    public int g = 195;
    public int hitfruit;
    public Texture2D tenplustexture;
    float nexthit;
    public float hitrate = 0.5f;
    public GUIStyle Pointstyle;
    public GameObject upsidecube;
    public GameObject upsidecube2;
    /// <summary>
    /// Upward offset of the pickup texture in OnGUI, reset by FadeOutAfterTime and raised by fade.
    /// </summary>
    public int y;
    public float LowPassKernelWidthInSeconds = 1f;
    private float AccelerometerUpdateInterval = 1f / 60;
    private float LowPassFilterFactor;
    private Vector3 lowPassValue = Vector3.zero;
    Vector3 IphoneAcc;
    Vector3 IphoneDeltaAcc;

    public charcontrll()
    {
        // Computed once here: (1/60)/1 ≈ 0.0167. Changing LowPassKernelWidthInSeconds later does
        // not update it.
        LowPassFilterFactor = AccelerometerUpdateInterval / LowPassKernelWidthInSeconds;
    }

    public virtual void Start()
    {
        Faceleft = false;
        Faceright = true;
        Faceback = false;
        Color c = Pointstyle.normal.textColor;
        c.a = 1;
        Pointstyle.normal.textColor = c;
        gravityapply = true;
        upsidecube.active = false;
        upsidecube2.active = false;
        // Overrides the default of 20: airborne vertical speed falls by 59 units per second each
        // second.
        gravity = 59;
        hitmax = true;
        // Clears shared keys, since PlayerPrefs persist between sessions and a stored 1 for
        // onladder would freeze Update.
        PlayerPrefs.SetInt("onladder", 0);
        PlayerPrefs.SetInt("label5", 0);
        upsidecubenumber = 1;
    }

    public virtual void Update()
    {
        CharacterController controller = GetComponent<CharacterController>();
        ldrsconldr = ladderscritp.onladder;
        // Any value other than 0 skips all movement this frame.
        if (PlayerPrefs.GetInt("onladder") == 0)
        {
            // Both positive bands act the same, so a y of 0.15 or more runs left: 0.3 sets x to -1
            // and speed to 45, while 0.1 clears translationleft.
            if (Input.acceleration.y >= 0.15f && Input.acceleration.y < 0.25f)
            {
                if (hitmax == true)
                {
                    translationleft = 1;
                    moveDirection.x = -1;
                    speed = 45;
                    gravityapply = true;
                    Onladder = false;
                }
            }
            else
            {
                if (Input.acceleration.y >= 0.25f)
                {
                    if (hitmax == true)
                    {
                        translationleft = 1;
                        moveDirection.x = -1;
                        speed = 45;
                        gravityapply = true;
                        Onladder = false;
                    }
                }
                else
                {
                    translationleft = 0;
                }
            }
            // Mirror of the left case: a y of -0.15 or less runs right.
            if (Input.acceleration.y <= -0.15f && Input.acceleration.y > -0.25f)
            {
                if (hitmax == true)
                {
                    translationright = 1;
                    moveDirection.x = 1;
                    speed = 45;
                    gravityapply = true;
                    Onladder = false;
                }
            }
            else
            {
                if (Input.acceleration.y <= -0.25f)
                {
                    if (hitmax == true)
                    {
                        translationright = 1;
                        moveDirection.x = 1;
                        speed = 45;
                        gravityapply = true;
                        Onladder = false;
                    }
                }
                else
                {
                    translationright = 0;
                }
            }
            if (translationleft == 0 && translationright == 0)
            {
                moveDirection.x = 0;
            }
            if (controller.isGrounded)
            {
                // Turns the direction into a velocity, e.g. -1 × 45 = -45 units per second; y
                // restarts at 0 on the ground, and any touch jumps at jumpSpeed.
                moveDirection.x = moveDirection.x * speed;
                moveDirection.y = 0;
                if (Input.touchCount > 0)
                {
                    moveDirection.y = jumpSpeed;
                }
            }
            // From facing right the turn is a half turn; from the ladder pose it is a quarter
            // turn. The first if sets Faceleft, so the second cannot also fire.
            if (translationleft != 0)
            {
                if (!Faceleft && !Faceback)
                {
                    Debug.Log("left is calling again");
                    Faceleft = true;
                    Faceright = false;
                    Faceback = false;
                    transform.rotation = transform.rotation * Quaternion.AngleAxis(180, transform.up);
                }
                if (!Faceleft && Faceback == true)
                {
                    Faceleft = true;
                    Faceright = false;
                    Faceback = false;
                    transform.rotation = transform.rotation * Quaternion.AngleAxis(90, transform.up);
                }
            }
            else
            {
                if (translationright != 0)
                {
                    if (!Faceright && !Faceback)
                    {
                        Debug.Log(moveDirection.x);
                        Faceright = true;
                        Faceleft = false;
                        Faceback = false;
                        transform.rotation = transform.rotation * Quaternion.AngleAxis(180, transform.up);
                    }
                    if (!Faceright && Faceback == true)
                    {
                        Faceright = true;
                        Faceleft = false;
                        Faceback = false;
                        transform.rotation = transform.rotation * Quaternion.AngleAxis(-90, transform.up);
                    }
                }
            }
            // Climbing turns the character to face back: -90 from the left side and +90 from the
            // right. The turns out of the back pose undo this: +90 when going left and -90 when
            // going right.
            if (Onladder == true && moveup == true)
            {
                if (Faceleft == true && !Faceback)
                {
                    Faceback = true;
                    Faceleft = false;
                    Faceright = false;
                    transform.rotation = transform.rotation * Quaternion.AngleAxis(-90, transform.up);
                }
                if (Faceright == true && !Faceback)
                {
                    Faceback = true;
                    Faceleft = false;
                    Faceright = false;
                    transform.rotation = transform.rotation * Quaternion.AngleAxis(90, transform.up);
                }
            }
            // In the air, horizontal speed ignores speed: 60 units per second left, 50 right.
            if (!controller.isGrounded)
            {
                if (translationleft != 0)
                {
                    moveDirection.x = -1;
                    moveDirection.x = moveDirection.x * 60;
                }
                if (translationright != 0)
                {
                    moveDirection.x = 1;
                    moveDirection.x = moveDirection.x * 50;
                }
            }
            if (gravityapply == true)
            {
                // Gravity accumulates into y across airborne frames (y restarts at 0 on the ground)
                // and is skipped while climbing, so the character does not slide down the ladder.
                moveDirection.y = moveDirection.y - gravity * Time.deltaTime;
            }
            // An x tilt above 0.25 climbs up, below -0.25 climbs down and hides the selected
            // upside cube, and anything between holds still; the y set here discards the gravity
            // and jump values computed above.
            if (Onladder == true)
            {
                if (Input.acceleration.x > 0.25f)
                {
                    if (Onladder == true)
                    {
                        // Stays false until a horizontal tilt sets it back.
                        gravityapply = false;
                    }
                    moveDirection.y = 1;
                }
                else
                {
                    if (Input.acceleration.x < -0.25f)
                    {
                        if (Onladder == true)
                        {
                            gravityapply = false;
                            if (upsidecubenumber == 1)
                            {
                                upsidecube.active = false;
                            }
                            if (upsidecubenumber == 2)
                            {
                                upsidecube2.active = false;
                            }
                        }
                        moveDirection.y = -1;
                    }
                    else
                    {
                        moveDirection.y = 0;
                    }
                }
                // Frame-time scaling: at 60 frames per second y = 1 becomes 1 + 900/60 = 16 units
                // per second, about 0.27 units this frame; at 30 frames per second it becomes 31.
                moveDirection.y = moveDirection.y + moveDirection.y * 900 * Time.deltaTime;
            }
            controller.Move(moveDirection * Time.deltaTime);
        }
    }

    public virtual void FixedUpdate()
    {
        if (PlayerPrefs.GetInt("onladder") == 1)
        {
            Onladder = true;
        }
    }

    /// <summary>
    /// Ladder contact re-enables tilt running through hitmax and enters climbing mode; a fruit is
    /// destroyed and drives the pickup display; an object named ball is destroyed.
    /// </summary>
    public virtual IEnumerator OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.collider.gameObject.tag == "ldr")
        {
            hitmax = true;
            Onladder = true;
            Debug.Log("hit the ldr");
            Debug.Log(gravityapply);
        }
        if (hit.collider.gameObject.tag == "Fruits")
        {
            hitfruit = 1;
            Debug.Log("hit fruit");
            Debug.Log("hit fruit");
            Destroy(hit.collider.gameObject);
            yield return StartCoroutine(FadeOutAfterTime(0.1f));
            if (hitfruit == 1)
            {
                Debug.Log("fruit hitted");
            }
        }
        if (hit.collider.gameObject.name == "ball")
        {
            Destroy(hit.collider.gameObject);
            Debug.Log("player hit the ball");
        }
    }

    public virtual void OnGUI()
    {
        // A 640 by 960 screen gives a scale of 2 on both axes, so drawing uses 320 by 480
        // reference units; the saved matrix is restored afterwards.
        scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
        Matrix4x4 svMat = GUI.matrix;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        if (hitfruit == 1)
        {
            // Drawn at x = 160 - 100 = 60 and y = 480 - 300 - y = 180 - y reference units, so it
            // rises as y grows.
            GUI.DrawTexture(new Rect(originalWidth / 2 - 100, originalHeight - y - 300, 25, 25), tenplustexture);
        }
        GUI.matrix = svMat;
    }

    public virtual IEnumerator FadeOutAfterTime(float time)
    {
        yield return new WaitForSeconds(time);
        y = 0;
        yield return StartCoroutine(fade());
    }

    public virtual IEnumerator fade()
    {
        // Lowers alpha by 0.05 and lifts the texture by 2 per frame: starting from alpha 1, this
        // takes about 20 frames and 40 units.
        while (Pointstyle.normal.textColor.a > 0)
        {
            Color c = Pointstyle.normal.textColor;
            c.a = Pointstyle.normal.textColor.a - 0.05f;
            Pointstyle.normal.textColor = c;
            y += 2;
            yield return null;
        }
        // Hides the texture and restores full alpha, so the next pickup starts from the same
        // state.
        hitfruit = 0;
        Color restored = Pointstyle.normal.textColor;
        restored.a = 1;
        Pointstyle.normal.textColor = restored;
    }

    public virtual Vector3 LowPassFilter(Vector3 newSample)
    {
        // Exponential smoothing: each call moves about 1.7% of the way to the sample, e.g. from 0
        // toward 1 gives about 0.0167.
        lowPassValue = Vector3.Lerp(lowPassValue, newSample, LowPassFilterFactor);
        return lowPassValue;
    }
}
