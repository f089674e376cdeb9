/*
 * Drives a player character on a CharacterController with phone tilt for walking and a touch swipe
 * for jumping, while animating a tk2d sprite and playing walk and jump sounds. Update reads the
 * accelerometer to set facing, speed and the translationleft/translationright flags; on the
 * ground, a touch that ends turns the swipe length into jumpSpeed; then gravity is applied and the
 * controller is moved. Much of the state is shared through PlayerPrefs keys ("gameover", "sound",
 * "hitscrolltriger", "crossballscoreanim", "Firehit", "hitfruit"), which FixedUpdate polls and the
 * collision handler writes. Fruit pickups counted in hitfruit gate camera scrolling and the level
 * change at "home", and OnGUI draws floating score labels whose offsets the fade coroutines
 * advance.
 */
using UnityEngine;
using System.Collections;

public class bunnycontroller : MonoBehaviour {
	public float speed = 6.0F;
	public float jumpSpeed = 8.0F;
	public float gravity = 20.0F;
	public float startingPitch = 4;
	private Vector3 moveDirection = Vector3.zero;
	public tk2dAnimatedSprite bunny;
	public bool Onladder,gravityapply,Faceleft,Faceright,Onjumpingpad,Onjumpingpadlast,ballcrossanimscore;
	/// <summary>
	/// translationleft and translationright act as 0/1 flags set by tilt; the airborne branch reads
	/// them to keep steering during a jump.
	/// </summary>
	public int translationleft,upsidecubenumber,translationright,translationUp,translationDown;
	public Vector3 dummyposition;
	public bool leftidle,rightidle,leftwalk,rightwalk,leftjump,rightjump;
	/// <summary>
	/// Holds the squared pixel length of the last swipe, which is later divided by 500 to pick a
	/// jumpSpeed band.
	/// </summary>
	private float swipelenght;
	private bool SW;
	public Vector2 finaldistance,touchstartpos,touchendpos;
	public bool hitmax,gameover,audioplaying;
	public AudioSource walksound ;
	public bool sound;
	public AudioSource jumpsound ;
	public MainMenu mainmenu;
	public bool st1scroll1done,st2scroll1done;
 	public GameObject gameovertext;
	public bool gameoverRoutine;
	public float originalWidth = 320; // define here the original resolution
	public float originalHeight = 480; // you can also get this data from other scripts
	public Vector3 scale;
	/// <summary>
	/// Count of fruits collected; 5 lets the scroll trigger start scrolling, and 10 lets the "home"
	/// collision load level 2.
	/// </summary>
	public int hitfruit;
	/// <summary>
	/// Set to 1 while a fruit score label is floating up; every fruit branch requires 0, so pickups
	/// are ignored until fade resets it.
	/// </summary>
	public int fruitscore;
	public int g = 195;
	/// <summary>
	/// Time.time before which further "roof" contacts are ignored.
	/// </summary>
	private float nexthit;
	public float hitrate = 0.5f;
	public GUIStyle Pointstyle,Pointstyle2;
	public bool hithome;
	public camerascrolling camerascript;
	public AudioSource scrollingsound;
	public AudioSource pointsound;
	public AudioSource alertsound;
	public Enemyplatformscrolling enemyplatformscript;
	/// <summary>
	/// Vertical pixel offsets of the two floating score labels, advanced by fade2 (ys) and fade
	/// (ys2).
	/// </summary>
	public float ys,ys2;
	public int x1,y1,points;


	void Start() {
		Onjumpingpad = false;
		Onjumpingpadlast = false;
		gameoverRoutine = false;
		Faceleft = false;
		Faceright = true;
		bunny = GetComponent<tk2dAnimatedSprite> ();
		gravityapply = true;
		hitmax = true;
		leftidle = true;
		rightidle = false;
		leftjump = false;
		rightjump = false;
		leftwalk = false;
		rightwalk = false;
		audioplaying = false;
		// Overwrites the inspector value with the walk sound's own pitch, so every pitch ramp can
		// be reset to it.
		startingPitch = walksound.pitch;
		mainmenu = GameObject.Find ("Camera").GetComponent<MainMenu>();
 		PlayerPrefs.SetInt ("Scrollingenable",0);
		st1scroll1done = false;
		st2scroll1done = false;
		// Starts the self-repeating interstitial ad timer once for the lifetime of this component.
		StartCoroutine (Adsroutine ());
	}

	void Update() {
		// Fetched every frame; the controller's isGrounded result from the previous Move decides
		// which branch runs below.
		CharacterController controller = GetComponent<CharacterController>();

		// All movement and input is skipped until the main menu starts the game, and again once
		// the "gameover" pref becomes 1.
		if (mainmenu.startgame && PlayerPrefs.GetInt ("gameover") == 0) {
			if (PlayerPrefs.GetInt ("sound") == 0) 
				sound = false;
			else 
				sound = true;
			
			//code for tilting left
			if (Input.acceleration.x < -0.18) {
				leftjump = rightjump = false;
				if (hitmax) {
					gravityapply = true;
					Onladder = false;
					if (Faceright) {
						Faceleft = true;
						Faceright = false;
					}
 					// Speed is picked in tilt bands and not changed during a jump clip; for
 					// example x = -0.65 gives speed 58 and raises the walk pitch by deltaTime each
 					// frame until it passes 1.4.
 					if (bunny.IsPlaying ("leftjump1") == false && bunny.IsPlaying ("rightjump1") == false) {
						if (Input.acceleration.x < -0.7) {
							speed = 65;
							if (walksound.pitch <= 1.4f) {
 								walksound.pitch = walksound.pitch + Time.deltaTime;
							}
						} else if (Input.acceleration.x < -0.6) {
							speed = 58;
							if (walksound.pitch <= 1.4f) {
 								walksound.pitch = walksound.pitch + Time.deltaTime;
							}
						} else if (Input.acceleration.x < -0.5) {
							speed = 48;
						} else if (Input.acceleration.x < -0.18) {
							speed = 42;
						}
						if (bunny.IsPlaying ("rightwalk1") == false) {
							bunny.Play (bunny.anim.clips [bunny.GetClipIdByName ("rightwalk1")], 0, speed);
							// audioplaying makes the walk sound start once per walking spell, and
							// only on the ground; it is cleared when both translation flags return
							// to 0.
							if (!audioplaying && controller.isGrounded) {
								if (sound)
									walksound.Play ();
								walksound.pitch = startingPitch;
								audioplaying = true;
							}
						}
					}
					translationleft = 1;
					moveDirection.x = -1;
				}
			} else {
				translationleft = 0;
			}
			//code for tilting right
			if (Input.acceleration.x > 0.18) {
				leftjump = rightjump = false;
				if (hitmax) {
					if (Faceleft) {
						Faceleft = false;
						Faceright = true;
					}
					if (bunny.IsPlaying ("leftjump1") == false && bunny.IsPlaying ("rightjump1") == false) {
						if (Input.acceleration.x > 0.7) {
							speed = 65;
							if (walksound.pitch <= 1.4f) {
								walksound.pitch = walksound.pitch + Time.deltaTime;
							}
						} else if (Input.acceleration.x > 0.6) {
							speed = 58;
							if (walksound.pitch <= 1.4f) {
								walksound.pitch = walksound.pitch + Time.deltaTime;
							}
						} else if (Input.acceleration.x > 0.5) {
							speed = 48;
						} else if (Input.acceleration.x > 0.18) {
							speed = 42;
						}
						if (bunny.IsPlaying ("leftwalk1") == false) {
 							if (!audioplaying && controller.isGrounded) {
								if (sound)
									walksound.Play ();
								walksound.pitch=startingPitch;
								audioplaying = true;
							}
							bunny.Play (bunny.anim.clips [bunny.GetClipIdByName ("leftwalk1")], 0, speed);
						}
					}
					translationright = 1;
					moveDirection.x = 1;
					gravityapply = true;
					Onladder = false;
				}
			} else {
				translationright = 0;
			}

			// Within the ±0.18 dead zone, speed and pitch return to their base values, and
			// jumpSpeed is set to 10. Because jumpSpeed also scales gravity below, this sets the
			// fall rate while idle.
			if (Input.acceleration.x < 0.18 && Input.acceleration.x > -0.18) {
					translationleft = 0;
					translationright = 0;
					speed = 42;
					walksound.pitch = startingPitch;
					if (hitmax) {
					if (Faceleft && Input.touchCount == 0 && bunny.IsPlaying ("leftjump1") == false && bunny.IsPlaying ("rightjump1") == false) {
							jumpSpeed =10;
							bunny.Stop ();
							bunny.Play ("idleright1");
						}
					if (Faceright && Input.touchCount == 0 && bunny.IsPlaying ("leftjump1") == false && bunny.IsPlaying ("rightjump1") == false) {
							jumpSpeed = 10;
							bunny.Stop ();
							bunny.Play ("idleleft1");
						}
					}
 						
				}
			

			// With no tilt in either direction, the walk sound stops and horizontal motion is
			// zeroed before the grounded scaling.
			if (translationleft == 0 && translationright == 0) {
				walksound.Stop ();
				audioplaying = false;
				moveDirection.x = 0;
			}

			// Switches to the ladder idle clip when on a ladder with no vertical motion and hitmax
			// false.
			if (Onladder == true && hitmax == false && moveDirection.y == 0) {
				bunny.Stop ();
				bunny.Play ("climbidle1");
			}

			if (controller.isGrounded) {
				// Scaling by speed happens only on the ground. In the air, x is rebuilt from the
				// translation flags further down, so tilting keeps steering mid-jump. On the ground
				// y restarts at 0, so gravity builds up only in the air.
				moveDirection.x *= speed;
				moveDirection.y = 0;
 				// Only the first touch is read; the Began phase records the swipe start and clears
 				// the previous swipe length.
 				if (Input.touchCount > 0)
					if (Input.GetTouch (0).phase == TouchPhase.Began) {
						finaldistance=Vector2.zero;
						swipelenght = 0;
						SW = false;
						touchstartpos = Input.GetTouch (0).position;

					}
				if (Input.touchCount > 0)
					if (Input.GetTouch (0).phase == TouchPhase.Stationary) {
						SW = true;

					}
				if (Input.touchCount > 0)
					if (Input.GetTouch (0).phase == TouchPhase.Moved) {
						SW = false;

					}
				if (Input.touchCount > 0)
					if (Input.GetTouch (0).phase == TouchPhase.Canceled) {
						SW = false;

					}
				if (Input.touchCount > 0)
					if (Input.GetTouch (0).phase == TouchPhase.Ended) {
						// A finished touch is the jump trigger: its vector from the start point
						// gives the swipe length, and the facing flags pick the jump clip.
						touchendpos = Input.GetTouch (0).position;
 						finaldistance = touchendpos - touchstartpos;
 						swipelenght = finaldistance.sqrMagnitude;
						if (Faceleft) {
 							bunny.Stop ();
							rightjump = true;
							bunny.Play ("rightjump1");
							if (sound) {
								walksound.Stop ();
								jumpsound.Play ();
							}
						}

						if (Faceright) {
 							bunny.Stop ();
							leftjump = true;
							bunny.Play ("leftjump1");
							if (sound) {
								walksound.Stop ();
								jumpsound.Play ();
							}
						}
						// The swipe length is the squared pixel distance divided by 500. For
						// example, a 60 px swipe gives 3600 / 500 = 7.2, which sets jumpSpeed to
						// 27. Values that fall exactly on a band edge keep the previous jumpSpeed.
						swipelenght = swipelenght / 500;
						if (swipelenght < 3) {
							jumpSpeed = 9;
						} else if (swipelenght > 3 && swipelenght < 6) {
							jumpSpeed = 18;
						} else if (swipelenght > 6 && swipelenght < 10) {
							jumpSpeed = 27;
						} else if (swipelenght > 10 && swipelenght < 15) {
							jumpSpeed = 36;
						} else if (swipelenght > 15 && swipelenght < 20) {
							jumpSpeed = 45;
						} else if (swipelenght > 20 && swipelenght < 30) {
							jumpSpeed = 54;
						} else if (swipelenght > 30 && swipelenght < 33) {
							jumpSpeed = 63;
						} else if (swipelenght > 33 && swipelenght < 36) {
							jumpSpeed = 72;
						} else if (swipelenght > 36 && swipelenght < 39) {
							jumpSpeed = 81;
						} else if (swipelenght > 39 && swipelenght < 45) {
							jumpSpeed = 90;
						} else if (swipelenght > 45 && swipelenght < 50) {
							jumpSpeed = 99;
						} else if (swipelenght > 50 && swipelenght < 58) {
							jumpSpeed = 108;
						} else if (swipelenght > 58 && swipelenght < 61) {
							jumpSpeed = 117;
						} else if (swipelenght > 61) {
							jumpSpeed = 155;
						}
						// Gravity below removes 1.2 × jumpSpeed per second, so while jumpSpeed is
						// unchanged, every jump rises for about 1 / 1.2 ≈ 0.83 s. For example, 27
						// falls to 0 after 27 / 32.4 s.
						moveDirection.y = jumpSpeed;
					}
			}
 			// In the air, x is rebuilt each frame from the translation flags, so a tilt held in
 			// the dead zone leaves the grounded x unchanged.
 			if (!controller.isGrounded) {
				if (translationleft != 0) {
					moveDirection.x = -1;
					moveDirection.x *= speed;
				}
				if (translationright != 0) {
					moveDirection.x = 1;
					moveDirection.x *= speed;
				}
			}
			if (gravityapply) { 
 				moveDirection.y -= jumpSpeed * Time.deltaTime*1.2f;
			}
			// moveDirection is in units per second, so it is scaled by the frame time before
			// moving.
			controller.Move (moveDirection * Time.deltaTime);
			// Pins depth per level: level 0 keeps z at -40, and levels 2 and 3 keep it at -45.
			if (transform.position.z != -40 && Application.loadedLevel == 0) {
				transform.position = new Vector3(transform.position.x, transform.position.y,-40);
			}
			else if(transform.position.z != -45 && Application.loadedLevel == 2)
				transform.position = new Vector3(transform.position.x, transform.position.y,-45);
			if(transform.position.z != -45 && Application.loadedLevel == 3)
				transform.position = new Vector3(transform.position.x, transform.position.y,-45);
		}
	}

	/// <summary>
	/// Reacts to flags that other code sets in PlayerPrefs, so each check here runs at fixed-step
	/// rate rather than per frame.
	/// </summary>
	void FixedUpdate() {
		if (PlayerPrefs.GetInt ("gameover") == 1) {
 			// The tween is requested on every fixed step while "gameover" is 1, whereas the
 			// game-over coroutine is guarded by gameoverRoutine so it starts only once.
 			iTween.MoveTo (gameovertext, iTween.Hash ("y", gameObject.transform.position.y + 10, "easeType", iTween.EaseType.easeInOutSine, "loopType", iTween.LoopType.none,"delay",0.4));
			if (!gameoverRoutine) {
				StartCoroutine (Gameoverroutine ());
				gameoverRoutine = true;
			}
		}
		//for wordl1 hit home Activation of scrolling
		if (PlayerPrefs.GetInt ("hitscrolltriger") == 1) {
			// In level 0, five fruits enable scrolling directly on the camera and platform
			// scripts; with fewer, hithome is raised and the alert plays instead.
			if(Application.loadedLevel==0){
				if(hitfruit==5&&!st1scroll1done){
					if (sound) {
 						scrollingsound.Play ();
						Debug.Log ("scroll sound");
					}
					camerascript.camerascrollenable = true;
					enemyplatformscript.platformscrollenable = true;
					hithome = false;
					st1scroll1done = true;
				}else if(!st1scroll1done){
					hithome = true;
					if(PlayerPrefs.GetInt ("sound") == 1)
						alertsound.Play ();
				}
			}
			// Level 2 enables scrolling through PlayerPrefs keys rather than direct references;
			// st2scroll1done stops it from firing twice.
			if(Application.loadedLevel==2){
				if(hitfruit==5&&!st2scroll1done){
					if (sound) {
						scrollingsound.Play ();
					}
					PlayerPrefs.SetInt ("Scrollingenablecam", 1);
					PlayerPrefs.SetInt ("Scrollingenableplatform", 1);
					hithome = false;
					st2scroll1done = true;
				}else if(!st2scroll1done){
					hithome = true;
					if(PlayerPrefs.GetInt ("sound") == 1)
						alertsound.Play ();
				}
			}
			// Clears the trigger so each setting of "hitscrolltriger" is handled exactly once.
			PlayerPrefs.SetInt ("hitscrolltriger",0);
		}
		//for score animation
		if (PlayerPrefs.GetInt ("crossballscoreanim") == 1 && !ballcrossanimscore) {
			dummyposition = transform.position;
			ballcrossanimscore = true;
			StartCoroutine (fade2());
 		}
	}
	/// <summary>
	/// Dispatches on the hit object's name or tag; several branches can apply to one hit.
	/// </summary>
	void OnControllerColliderHit (ControllerColliderHit hit)
	{
		// The home object only matters in level 0; it needs exactly 10 fruits to advance,
		// otherwise it raises the alert.
		if (hit.collider.gameObject.name == "home"&&Application.loadedLevel==0) {
			if (hitfruit == 10) {
				Application.LoadLevel (2);
			} else {
				hithome = true;
				if(PlayerPrefs.GetInt ("sound") == 1)
					alertsound.Play ();
			}
		}
		if (hit.collider.gameObject.name == "FXFire") {
			PlayerPrefs.SetInt ("Firehit", 1);
		}
		if (hit.collider.gameObject.name == "Chilli") {
			PlayerPrefs.SetInt ("Firehit", 1);
			Destroy (hit.collider.gameObject);
		}
	// Roof contacts repeat every frame while touching, so a cooldown is used; with the default
	// hitrate of 0.5, the next hit counts 2.5 s later.
	if (hit.collider.gameObject.tag == "roof") {
			if (Time.time > nexthit) {
					PlayerPrefs.SetInt ("Firehit", 1);
					nexthit = Time.time + hitrate + 2;
			}
		}
		// Fruit tiers L1 to L9 award 10 to 90 points and store the tier number in the "hitfruit"
		// pref; a fruit touched while fruitscore is 1 is neither destroyed nor counted.
		if (hit.collider.gameObject.tag == "FruitsL1" && fruitscore == 0) {
			if (sound)
				pointsound.Play();
			Destroy (hit.collider.gameObject);
			hitfruit += 1;
			fruitscore = 1;
			points = 10;
			StartCoroutine (fade ());
			PlayerPrefs.SetInt ("hitfruit", 1);

		} else if (hit.collider.gameObject.tag == "FruitsL2" && fruitscore == 0) {
			if (sound)
				pointsound.Play();
			Destroy (hit.collider.gameObject);
			hitfruit += 1;
			fruitscore = 1;
			points = 20;
			StartCoroutine (fade ());
			PlayerPrefs.SetInt ("hitfruit", 2);
		} else if (hit.collider.gameObject.tag == "FruitsL3" && fruitscore == 0) {
			if (sound)
				pointsound.Play();
			Destroy (hit.collider.gameObject);
			hitfruit += 1;
			fruitscore = 1;
			points = 30;
			StartCoroutine (fade ());
			PlayerPrefs.SetInt ("hitfruit", 3);
		} else if (hit.collider.gameObject.tag == "FruitsL4" && fruitscore == 0) {
			if (sound)
				pointsound.Play();
 			Destroy (hit.collider.gameObject);
			hitfruit += 1;
			fruitscore = 1;
			points = 40;
			StartCoroutine (fade ());
			PlayerPrefs.SetInt ("hitfruit", 4);
		} else if (hit.collider.gameObject.tag == "FruitsL5" && fruitscore == 0) {
			Destroy (hit.collider.gameObject);
			hitfruit += 1;
			if (sound)
				pointsound.Play();
			fruitscore = 1;
			points = 50;
			StartCoroutine (fade ());
			PlayerPrefs.SetInt ("hitfruit", 5);
		} else if (hit.collider.gameObject.tag == "FruitsL6" && fruitscore == 0) {
			Destroy (hit.collider.gameObject);
			hitfruit += 1;
			if (sound)
				pointsound.Play();
			fruitscore = 1;
			points = 60;
			StartCoroutine (fade ());
			PlayerPrefs.SetInt ("hitfruit", 6);
		} else if (hit.collider.gameObject.tag == "FruitsL7" && fruitscore == 0) {
			Destroy (hit.collider.gameObject);
			hitfruit += 1;
			if (sound)
				pointsound.Play();
			fruitscore = 1;
			points = 70;
			StartCoroutine (fade ());
			PlayerPrefs.SetInt ("hitfruit", 7);
		} else if (hit.collider.gameObject.tag == "FruitsL8" && fruitscore == 0) {
			Destroy (hit.collider.gameObject);
			hitfruit += 1;
			if (sound)
				pointsound.Play();
			fruitscore = 1;
			points = 80;
			StartCoroutine (fade ());
			PlayerPrefs.SetInt ("hitfruit", 8);
		} else if (hit.collider.gameObject.tag == "FruitsL9" && fruitscore == 0) {
			Destroy (hit.collider.gameObject);
			if (sound)
				pointsound.Play();
			hitfruit += 1;
			fruitscore = 1;
			points = 90;
			StartCoroutine (fade ());
			PlayerPrefs.SetInt ("hitfruit", 9);
		}
	}
	/// <summary>
	/// Scales the GUI to a 320×480 reference layout; for example, a 640×960 screen gives scale (2,
	/// 2, 1).
	/// </summary>
	void OnGUI() {
		scale.x = Screen.width / originalWidth; // calculate hor scale
		scale.y = Screen.height / originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity,scale);
		if (fruitscore == 1) {
			// In reference units, the label starts at (196, 225) and moves down by ys2 as fade
			// runs.
			GUI.Label (new Rect (originalWidth-124, originalHeight-255+ys2, 200, 100), "" + points, Pointstyle2); 
		}
		GUI.matrix = svMat; // restore matrix

		// Drawn after the matrix is restored, so it uses raw screen pixels placed at the player's
		// screen position, with width and height scaled against 800×1280.
		if (ballcrossanimscore) {
			Vector3 tempPos = Camera.main.WorldToScreenPoint(transform.position);
 			Vector2 pt=GUIUtility.ScreenToGUIPoint(new Vector2(tempPos.x,-tempPos.y));
			GUI.Label (new Rect (pt.x, Screen.height- tempPos.y+ys, 200*Screen.width/800, 100*Screen.height/1280), "10", Pointstyle);
		
		}
	} 
	/// <summary>
	/// Moves ys2 from 0 to 406 in steps of 7, which takes 58 waits of 0.05 s, about 2.9 s, then
	/// frees fruitscore for the next pickup.
	/// </summary>
	IEnumerator fade() {
		while (ys2 < 400) {
			yield return new WaitForSeconds (0.05f);
			ys2 += 7;
		}
		fruitscore = 0;
		ys2 = 0;
 	}
	/// <summary>
	/// Moves ys from 0 to 400 in steps of 5, which takes 80 waits of 0.03 s, 2.4 s, then clears the
	/// pref and flag so another animation can start.
	/// </summary>
	IEnumerator fade2() {
 		if (PlayerPrefs.GetInt ("sound") == 1)
			pointsound.Play ();
		while (ys < 400) {
			yield return new WaitForSeconds (0.03f);
			ys += 5;
		}
 		PlayerPrefs.SetInt("crossballscoreanim",0);
		ys = 0;
 		ballcrossanimscore = false;
	}
	/// <summary>
	/// Shows an interstitial, then loads level 1 after 3 s.
	/// </summary>
	private IEnumerator Gameoverroutine() {
		AdMobAndroid.displayInterstital();
		yield return new WaitForSeconds (3);
		Application.LoadLevel (1);
 	}
	/// <summary>
	/// Repeats by starting a fresh copy of itself after each 350 s wait, showing an ad each cycle.
	/// </summary>
	private IEnumerator Adsroutine() {
		yield return new WaitForSeconds (350);
		AdMobAndroid.displayInterstital();
		StartCoroutine (Adsroutine ());
 	}
}
