/*
 * Drives one ground enemy that faces and walks toward a scene object found by name in Start. It
 * alternates ranged volleys with a melee trigger when that object is within 0.45 horizontally and
 * 0.7 vertically. Update runs only while GameCt.pause is false, the enemy has become visible and
 * GameCt.sttplayer is true. Each frame it runs fire timing, facing, the range check, melee, the
 * ranged attack, movement, raycast hit detection and the health check, in that order. SpawBullet,
 * which is public and not called within this class, spawns pooled projectiles and counts them in
 * demNumBullet, and walking resumes only once that count reaches numbullet.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EnemyShort : MonoBehaviour {
	/// <summary>
	/// Shots fired in the current volley; it starts at 0, so the enemy attacks before it ever
	/// walks, and only SpawBullet raises it.
	/// </summary>
	int demNumBullet = 0;	
	public GameObject bulletenemy;
	public Transform posBullet;
	/// <summary>
	/// Seconds between fire windows; with the default 2, Attack can start at most one trigger every
	/// 2 seconds.
	/// </summary>
	public float timeRate = 2f;
	public bool strun;
	/// <summary>
	/// Volley size; with 5, Attack keeps triggering until SpawBullet has counted 5 shots, and only
	/// then does Move let the enemy walk.
	/// </summary>
	public int numbullet = 5;
	public float lobTime = 2;
	/// <summary>
	/// Per-second multiplier applied to direction in Move, which overwrites it with 0.5 for
	/// numenemy 2.
	/// </summary>
	public Vector2 speed = new Vector2(10,10);
	public Vector2 direction = new Vector2(1,0);
	/// <summary>
	/// Hit points; raycast hits in CheckLife subtract 1, 2 or 5, and Checkheath starts the death at
	/// 0 or below.
	/// </summary>
	public int heathenemy = 2;
	int kt = 1;
	bool sttund = true;
	/// <summary>
	/// While true, SetKhoangCach never starts melee; Move clears it on every step that walks.
	/// </summary>
	public bool stt = false;
	public bool attackdao = false;
	/// <summary>
	/// Fire-window flag: SetStateEnm sets it and Attack clears it after one trigger.
	/// </summary>
	bool isFire = true;
	/// <summary>
	/// True from the first trigger of a volley until demNumBullet reaches numbullet; Move walks
	/// only while it is false.
	/// </summary>
	public bool attack = false;
	/// <summary>
	/// Picks which pooled projectile SpawBullet takes (1 to 4); any other value spawns nothing but
	/// still counts a shot.
	/// </summary>
	public int maenemy;
	private Animator _animator;
	private GameObject targetPosition;
	/// <summary>
	/// Death variant from Checkheath; Random.Range over ints excludes the upper bound 5, so it is 1
	/// to 4 and each trigger branch is reachable.
	/// </summary>
	public int die;
	/// <summary>
	/// When 1, the first death path spawns boss 2 units above the enemy and resets this to 0, so at
	/// most one boss appears.
	/// </summary>
	public int maquai = 0;
	/// <summary>
	/// When 1, becoming visible sets GameCt.dung and GameCt.tangcam.
	/// </summary>
	public int madung = 0;
	/// <summary>
	/// Set once dying; it blocks attacks, melee and movement and keeps Checkheath from triggering a
	/// second death.
	/// </summary>
	public bool sttdie = false;
	/// <summary>
	/// Selects the animation set: 1 and 2 use different attack triggers and walk bools.
	/// </summary>
	public int numenemy;
	private float valueCheck = 0.1f;
	/// <summary>
	/// Chooses the initial animator state in Start (1 to 4) and, for numenemy 2, which attack
	/// trigger plays.
	/// </summary>
	public int under = 0;
	public GameObject boss;
	/// <summary>
	/// Set on becoming visible; Update does nothing before it.
	/// </summary>
	public bool start = false;
	/// <summary>
	/// Next Time.time at which a fire window opens; it starts at 0, so the first active Update arms
	/// one.
	/// </summary>
	private float timeFire;
	/// <summary>
	/// Layers tested by the four edge raycasts in CheckLife.
	/// </summary>
	public LayerMask layerTrigger;
	private RaycastHit2D rayCast;
	/// <summary>
	/// Unity calls this each time a renderer comes into view, so the GameCt flags are set again on
	/// every reappearance.
	/// </summary>
	void OnBecameVisible() {
		Debug.Log (EncryptManager.getInstance ().decode ("Exs2MFdL"));
		start = true;
		if (madung == 1) {
			GameCt.dung = true;
			GameCt.tangcam = true;
		}
	}
	void Start () {

		_animator = GetComponent<Animator>();
		// The named object must exist when Start runs, since every active Update reads its
		// position.
		targetPosition = GameObject.Find(EncryptManager.getInstance ().decode ("FRY4LVNA"));
		// Values of under outside 1 to 4 leave the animator in its default state.
		if (under == 1) {
			_animator.Play (Animator.StringToHash (EncryptManager.getInstance ().decode ("ABQ8OU9tGy0BJQ==")));
		}
		if (under == 2) {
			_animator.Play (Animator.StringToHash (EncryptManager.getInstance ().decode ("ABQ8OU9tGy0B")));
		}
		if (under == 3) {
			_animator.Play (Animator.StringToHash (EncryptManager.getInstance ().decode ("ABQ8OU9tDSwMJTc1Ww==")));
		}
		if (under == 4) {
			_animator.Play (Animator.StringToHash (EncryptManager.getInstance ().decode ("ABQ8OU9tDSwMJSw6Ug==")));
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Range and facing are settled before Attack, so a target that enters melee range on this
		// frame suppresses the ranged trigger.
		if (GameCt.pause == false && start == true && GameCt.sttplayer == true) {
			SetStateEnm ();
			// An x scale of -1 mirrors the sprite toward a target on the right; an equal x keeps
			// scale 1.
			if (targetPosition.transform.position.x > gameObject.transform.position.x) {
				gameObject.transform.localScale = new Vector3 (-1, 1, 1);
			} else {
				gameObject.transform.localScale = new Vector3 (1, 1, 1);
			}
			SetKhoangCach ();
			Attackdao ();
			Attack ();
			// An equal x, or an active melee, skips Move entirely, so the walk bools keep whatever
			// values they last had.
			if (gameObject.transform.position.x < targetPosition.transform.position.x && attackdao == false) {
				direction = new Vector2 (1, 0);
				Move ();
			}
			if (gameObject.transform.position.x > targetPosition.transform.position.x && attackdao == false) {
				direction = new Vector2 (-1, 0);
				Move ();
			}
			CheckLife ();
			Checkheath ();
		}
	}
	void SetKhoangCach() {
		// Melee box with exclusive bounds: dx 0.3 and dy 0.5 set attackdao unless stt is true. It
		// is recomputed every frame, so leaving the box clears it.
		if (gameObject.transform.position.x - targetPosition.transform.position.x < 0.45f && gameObject.transform.position.x - targetPosition.transform.position.x > -0.45f && gameObject.transform.position.y - targetPosition.transform.position.y < 0.7f && gameObject.transform.position.y - targetPosition.transform.position.y > -0.7f && stt == false){
			attackdao = true;	
		} else {
			attackdao = false;
		}
		// When aligned horizontally but more than 0.7 away vertically, or when GameCt.hoisinh is
		// true or GameCt.sttplayer is false, the numenemy 1 walk bool is forced off; the numenemy
		// 2 bool is not touched here.
		if(gameObject.transform.position.x - targetPosition.transform.position.x < 0.45f && gameObject.transform.position.x - targetPosition.transform.position.x > -0.45f && (gameObject.transform.position.y - targetPosition.transform.position.y > 0.7f || gameObject.transform.position.y - targetPosition.transform.position.y < -0.7f || GameCt.hoisinh == true || GameCt.sttplayer == false)){
			_animator.SetBool (EncryptManager.getInstance ().decode ("Fw83"), false);
		}
	}
	void Attackdao() {
		// The melee trigger is set on every frame the target stays in range, not just once.
		if (attackdao == true && GameCt.sttplayer == true && sttdie == false) {
			_animator.SetTrigger (EncryptManager.getInstance ().decode ("BA4tNVVZCiIK"));
			// This sets the shot count one short of numbullet, so one ranged shot remains before
			// walking resumes.
			demNumBullet = numbullet - 1;
		}
	}
	void Attack() {
		// attack stays true across frames, so Move holds still between shots even while isFire is
		// false.
		if (isFire == true && demNumBullet < numbullet && attackdao == false && sttdie == false) {
			attack = true;
			if (numenemy == 1) {
				_animator.SetTrigger (EncryptManager.getInstance ().decode ("BA4tNVVZ"));
			}
			// numenemy 2 with an under value other than 1 or 2 sets no trigger, yet it still marks
			// attack and uses up isFire.
			if (numenemy == 2 && under == 1) {
				_animator.SetTrigger (EncryptManager.getInstance ().decode ("BxU0"));
			}
			if (numenemy == 2 && under == 2) {
				_animator.SetTrigger (EncryptManager.getInstance ().decode ("BA4tNVVZHSsAHy0="));
			}
			isFire = false;
		}
		// Ending the volley here lets Move walk on this same frame, because Attack runs before
		// Move.
		if (demNumBullet >= numbullet) {
			attack = false;
		}
	}
	void SetStateEnm() {
		// The next window is counted from the current time, not from the previous window, so a
		// late frame pushes every later window back.
		if (Time.time > timeFire) {
			isFire = true;
			timeFire = Time.time + timeRate;
		}
	}
	void Move() {
		if (sttdie == false) {
			// Walking happens only after a full volley; during a volley the else branch below sets
			// the walk bools false.
			if (demNumBullet >= numbullet && attackdao == false) {
				if (attack == false) {
					if (numenemy == 1) {
						_animator.SetBool (EncryptManager.getInstance ().decode ("Fw83"), true);
					}
					if (numenemy == 2) {
						_animator.SetBool (EncryptManager.getInstance ().decode ("Fw83N15TAw=="), true);
						// A numenemy 2 enemy switches to a speed of 0.5 the first time it walks
						// and keeps it.
						speed = new Vector2 (0.5f, 0.5f);
					}
					// direction is (1,0) or (-1,0), so only x moves; speed 10 at 60 fps gives
					// about 0.167 units per frame.
					Vector3 movement = new Vector3 (
						speed.x * direction.x,
						speed.y * direction.y,
						0);
					movement *= Time.deltaTime;
					transform.Translate (movement);
					stt = false;
				}
			} else {
				if (attackdao == false && attack == false) {
					if (numenemy == 1) {
						_animator.SetBool (EncryptManager.getInstance ().decode ("Fw83"), false);
					}
					if (numenemy == 2) {
						_animator.SetBool (EncryptManager.getInstance ().decode ("Fw83N15TAw=="), false);
					}
				}
			}
		}
	}
	/// <summary>
	/// Takes a pooled projectile by maenemy and places it at posBullet. If posBullet is left of the
	/// enemy, the projectile is unrotated. If it is right of the enemy, bulletenemy's tag decides
	/// the rotation. If the x values are equal, nothing spawns but a shot is still counted. An
	/// empty pool returns before the count, so the volley lasts longer.
	/// </summary>
	public void SpawBullet() {
		Debug.Log (EncryptManager.getInstance ().decode ("VA=="));
		if (posBullet.transform.position.x < transform.position.x) {
			if (maenemy == 1) {
				GameObject go = NewObjectPoolerScript.current.GetPooledObjectBulletEnemy();

				if (go == null) { return; }
				go.transform.position = posBullet.position;
				go.transform.rotation = Quaternion.identity;
				go.SetActive(true);
			}
			if (maenemy == 2) {
				GameObject go = NewObjectPoolerScript.current.GetPooledObjectBomEnemy ();
				Debug.Log (EncryptManager.getInstance ().decode ("Vw=="));
				if (go == null) { return; }
				go.transform.position = posBullet.position;
				go.transform.rotation = Quaternion.identity;
				go.SetActive(true);
			}
			if (maenemy == 3) {
				GameObject go = NewObjectPoolerScript.current.GetPooledObjectBulletCoiEnemy ();
				if (go == null) { return; }
				go.transform.position = posBullet.position;
				go.transform.rotation = Quaternion.identity;
				go.SetActive(true);
			}
			if (maenemy == 4) {
				GameObject go = NewObjectPoolerScript.current.GetPooledObjectBomLan ();
				if (go == null) { return; }
				go.transform.position = posBullet.position;
				go.transform.rotation = Quaternion.identity;
				go.SetActive(true);
			}
		}
		else if (posBullet.transform.position.x > transform.position.x) {
			// Only the side and this tag decide the rotation; each maenemy block here is otherwise
			// the same as the left-side blocks.
			if (bulletenemy.gameObject.tag == EncryptManager.getInstance ().decode ("BxU0")) {
				if (maenemy == 1) {
					GameObject go = NewObjectPoolerScript.current.GetPooledObjectBulletEnemy();
					if (go == null) { return; }
					go.transform.position = posBullet.position;
					go.transform.rotation = Quaternion.identity;
					go.SetActive(true);
				}
				if (maenemy == 2) {
					GameObject go = NewObjectPoolerScript.current.GetPooledObjectBomEnemy ();
					Debug.Log (EncryptManager.getInstance ().decode ("Vw=="));
					if (go == null) { return; }
					go.transform.position = posBullet.position;
					go.transform.rotation = Quaternion.identity;
					go.SetActive(true);
				}
				if (maenemy == 3) {
					GameObject go = NewObjectPoolerScript.current.GetPooledObjectBulletCoiEnemy ();
					if (go == null) { return; }
					go.transform.position = posBullet.position;
					go.transform.rotation = Quaternion.identity;
					go.SetActive(true);
				}
				if (maenemy == 4) {
					GameObject go = NewObjectPoolerScript.current.GetPooledObjectBomLan ();
					if (go == null) { return; }
					go.transform.position = posBullet.position;
					go.transform.rotation = Quaternion.identity;
					go.SetActive(true);
				}
			} else {
				if (maenemy == 1) {
					GameObject go = NewObjectPoolerScript.current.GetPooledObjectBulletEnemy();
					if (go == null) { return; }
					go.transform.position = posBullet.position;
					// A 180-degree turn about z flips the projectile's local x axis.
					go.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 180.0f);
					go.SetActive(true);
				}
				if (maenemy == 2) {
					GameObject go = NewObjectPoolerScript.current.GetPooledObjectBomEnemy ();
					Debug.Log (EncryptManager.getInstance ().decode ("Vw=="));
					if (go == null) { return; }
					go.transform.position = posBullet.position;
					go.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 180.0f);
					go.SetActive(true);
				}
				if (maenemy == 3) {
					GameObject go = NewObjectPoolerScript.current.GetPooledObjectBulletCoiEnemy ();
					if (go == null) { return; }
					go.transform.position = posBullet.position;
					go.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 180.0f);
					go.SetActive(true);
				}
				if (maenemy == 4) {
					GameObject go = NewObjectPoolerScript.current.GetPooledObjectBomLan ();
					if (go == null) { return; }
					go.transform.position = posBullet.position;
					go.transform.rotation = Quaternion.Euler(0.0f, 0.0f, 180.0f);
					go.SetActive(true);
				}
			}
		}
		demNumBullet = demNumBullet + 1;
	}
	/// <summary>
	/// Clears attackdao 0.1 seconds after it is started as a coroutine.
	/// </summary>
	IEnumerator SetAttackdao() {
		yield return new WaitForSeconds (0.1f);
		attackdao = false;
	}
	/// <summary>
	/// Uses a wider box than melee (dx below 0.5, dy below 1); each call inside it subtracts 3 from
	/// GameCt.heathplayer, so one call counts as one hit.
	/// </summary>
	void CheckKnife() {
		if (gameObject.transform.position.x - targetPosition.transform.position.x < 0.5f && gameObject.transform.position.x - targetPosition.transform.position.x > -0.5f && gameObject.transform.position.y - targetPosition.transform.position.y < 1f && gameObject.transform.position.y - targetPosition.transform.position.y > -1f) {
			GameCt.heathplayer = GameCt.heathplayer - 3;
		}
	}
	/// <summary>
	/// Casts four rays along the collider edges on layerTrigger: along the bottom to the right, up
	/// the left side, along the top to the left, and down the right side. The first ray that hits
	/// one of four tags handles it and returns, so at most one hit counts per frame; a hit on any
	/// other tag falls through to the next ray.
	/// </summary>
	void CheckLife () {
		Bounds bounds = GetComponent<BoxCollider2D> ().bounds;
		Vector2 leftCorner = new Vector2 (bounds.min.x, bounds.min.y);
		Vector2 rightCorner = new Vector2 (bounds.max.x, bounds.min.y);
		Vector2 topLeftCorner = new Vector2 (bounds.min.x, bounds.max.y);
		Vector2 topRightCorner = new Vector2 (bounds.max.x, bounds.max.y);
		// These are the bounds' width and height; bounds of 0.4 by 0.17 give rays 0.4 and 0.17
		// long.
		float widthRaycast = Vector2.Distance (topRightCorner, topLeftCorner);
		float heightRaycast = Vector2.Distance (topRightCorner, rightCorner);
		rayCast = Physics2D.Raycast (leftCorner, Vector2.right, widthRaycast, layerTrigger);
		if (rayCast) {
			// Three tags cost 1, 5 and 2 health. The 1- and 2-point branches first place a pooled
			// effect at the hitter, and an empty pool returns before any damage, so the hit is
			// checked again next frame. The hitter is deactivated so it counts only once.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode ("ARs3")) {
				GameObject go = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();
				if (go == null) { return; }
				go.transform.position = rayCast.collider.gameObject.transform.position;
				go.transform.rotation = transform.rotation;
				go.SetActive(true);
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 1;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode ("ARs2")) {
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 5;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode ("ARs3NV1T")) {
				GameObject go = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();
				if (go == null) { return; }
				go.transform.position = rayCast.collider.gameObject.transform.position;
				go.transform.rotation = transform.rotation;
				go.SetActive(true);
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 2;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode ("BxU0")) {
				// Only this first ray's kill branch plays the death sound; the other three kill
				// branches do not.
				_animator.SetTrigger (EncryptManager.getInstance ().decode ("ARM8Nllf"));
				SoundEffectHelper.Instance.Makesoundenemydie1 ();
				sttdie = true;
				if (maquai == 1) {
					Instantiate (boss, new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 2f, gameObject.transform.position.z), Quaternion.identity);
					maquai = 0;
				}
				Destroy (gameObject, 2f);
				return;
			}
		}
		// Up the left edge, with the same handling as the bottom ray.
		rayCast = Physics2D.Raycast (leftCorner, Vector2.up, heightRaycast, layerTrigger);
		if (rayCast) {
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode ("ARs3")) {
				GameObject go = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();
				if (go == null) { return; }
				go.transform.position = rayCast.collider.gameObject.transform.position;
				go.transform.rotation = transform.rotation;
				go.SetActive(true);
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 1;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode ("ARs2")) {
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 5;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode ("ARs3NV1T")) {
				GameObject go = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();
				if (go == null) { return; }
				go.transform.position = rayCast.collider.gameObject.transform.position;
				go.transform.rotation = transform.rotation;
				go.SetActive(true);
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 2;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode ("BxU0")) {
				_animator.SetTrigger (EncryptManager.getInstance ().decode ("ARM8Nllf"));
				sttdie = true;
				if (maquai == 1) {
					Instantiate (boss, new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 2f, gameObject.transform.position.z), Quaternion.identity);
					maquai = 0;
				}
				Destroy (gameObject, 2f);
				return;
			}
		}
		rayCast = Physics2D.Raycast (topRightCorner, Vector2.left, widthRaycast, layerTrigger);
		if (rayCast) {
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode ("ARs3")) {
				GameObject go = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();
				if (go == null) { return; }
				go.transform.position = rayCast.collider.gameObject.transform.position;
				go.transform.rotation = transform.rotation;
				go.SetActive(true);
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 1;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode ("ARs2")) {
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 5;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode ("ARs3NV1T")) {
				GameObject go = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();
				if (go == null) { return; }
				go.transform.position = rayCast.collider.gameObject.transform.position;
				go.transform.rotation = transform.rotation;
				go.SetActive(true);
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 2;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode ("BxU0")) {
				_animator.SetTrigger (EncryptManager.getInstance ().decode ("ARM8Nllf"));
				sttdie = true;
				if (maquai == 1) {
					Instantiate (boss, new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 2f, gameObject.transform.position.z), Quaternion.identity);
					maquai = 0;
				}
				Destroy (gameObject, 2f);
				return;
			}
		}
		rayCast = Physics2D.Raycast (topRightCorner, Vector2.down, heightRaycast, layerTrigger);
		if (rayCast) {
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode ("ARs3")) {
				GameObject go = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();
				if (go == null) { return; }
				go.transform.position = rayCast.collider.gameObject.transform.position;
				go.transform.rotation = transform.rotation;
				go.SetActive(true);
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 1;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode ("ARs2")) {
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 5;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode ("ARs3NV1T")) {
				GameObject go = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy();
				if (go == null) { return; }
				go.transform.position = rayCast.collider.gameObject.transform.position;
				go.transform.rotation = transform.rotation;
				go.SetActive(true);
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 2;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode ("BxU0")) {
				_animator.SetTrigger (EncryptManager.getInstance ().decode ("ARM8Nllf"));
				sttdie = true;
				if (maquai == 1) {
					Instantiate (boss, new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 2f, gameObject.transform.position.z), Quaternion.identity);
					maquai = 0;
				}
				Destroy (gameObject, 2f);
				return;
			}
		}
	}
	/// <summary>
	/// Runs after CheckLife in the same frame, so a hit that drops health to 0 starts the death at
	/// once.
	/// </summary>
	void Checkheath() {
		if (heathenemy <= 0 && sttdie == false) {
			sttdie = true;
			die = Random.Range (1, 5);
			// One death trigger is set, on the frame health runs out; removal is left to DelBox or
			// the kill branches.
			if (die == 1) {
				_animator.SetTrigger (EncryptManager.getInstance ().decode ("ARM8ZQ=="));
			} if (die == 2) {
				_animator.SetTrigger (EncryptManager.getInstance ().decode ("ARM8Zg=="));
			} if (die == 3) {
				_animator.SetTrigger (EncryptManager.getInstance ().decode ("ARM8Zw=="));
			} if (die == 4) {
				_animator.SetTrigger (EncryptManager.getInstance ().decode ("ARM8YA=="));
			}
			// Resetting maquai means the boss spawns only once, even if a raycast kill branch also
			// runs later.
			if (maquai == 1) {
				Instantiate (boss, new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 2f, gameObject.transform.position.z), Quaternion.identity);
				maquai = 0;
			}

		}
	}
	/// <summary>
	/// Public with no caller in this class; it shrinks the collider to 0.4 by 0.17 at offset
	/// (-0.09, 0.07) and removes the object after 2 seconds.
	/// </summary>
	public void DelBox() {
		gameObject.GetComponent<BoxCollider2D>().offset =  new Vector2(-0.09f,0.07f);
		gameObject.GetComponent<BoxCollider2D>().size =  new Vector2(0.4f,0.17f);
		Destroy (gameObject, 2f);
	}
	/// <summary>
	/// These four sound methods only forward to SoundEffectHelper; none of them is called inside
	/// this class.
	/// </summary>
	public void Sounddie1() {
		SoundEffectHelper.Instance.Makesoundenemydie1 ();
	}
	public void Sounddie2() {
		SoundEffectHelper.Instance.Makesoundenemydie2 ();
	}
	public void Sounddie3() {
		SoundEffectHelper.Instance.Makesoundenemydie3 ();
	}
	public void Sounddie4() {
		SoundEffectHelper.Instance.Makesoundenemydie4 ();
	}
}
