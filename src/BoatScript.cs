/*
 * Runs a boat that starts moving when the player stands on it, carrying the player as a child
 * transform, and stops when its top ray finds a second tag. While it moves, it spawns up to
 * numfish fish, one per timeRate seconds, and sets its shared GameCt flag, which it clears on
 * leaving the camera. Update runs the fire timer first, then the player check, then movement and
 * spawning.
 */
using UnityEngine;

public class BoatScript : MonoBehaviour {
	private float timeFire; 
	public Vector2 speed = new Vector2(1,1);
	public Vector2 direction = new Vector2(1,0);
	/// <summary>
	/// Starts stopped; once cleared by the player it stays moving until the stopping tag is seen.
	/// </summary>
	private bool stopmove = true;
	public GameObject player;
	public GameObject olderman;
	private Animator _anim;
	public GameObject fish;
	public GameObject posBullet;
	public int demFish;
	public int numfish = 5;
	private bool isFire = true;
	public float timeRate = 2;
	private float valueCheck = 0.1f;
	public int maboat;
	void OnBecameVisible(){
	}
	void OnBecameInvisible() {
		// maboat picks which shared boat flag this instance controls; values other than 1 or 2
		// touch neither.
		if (maboat == 1) {
			print (EncryptManager.getInstance ().decode ("Axs1J1M="));
			GameCt.boat1 = false;
		}
		if (maboat == 2) {
			print (EncryptManager.getInstance ().decode ("Axs1J1MD"));
			GameCt.boat2 = false;
		}
	}
	// Use this for initialization
	void Start () {
		_anim = olderman.GetComponent<Animator> ();
		_anim.enabled = false;
	}
	public LayerMask layerTrigger;
	private RaycastHit2D rayCast;

	// Update is called once per frame
	void Update () {
		SetStateEnm ();
		CheckPlayer ();
		MoveBoat ();
		if (stopmove == false) {
			SpawFish ();
		}
	}
	void CheckPlayer(){
		Bounds bounds = GetComponent<BoxCollider2D>().bounds;
		Vector2 bottomLeft = new Vector2(bounds.min.x, bounds.min.y); 
		Vector2 bottomRight = new Vector2(bounds.max.x, bounds.min.y);
		// The top ray is raised 0.2 above the collider so it can catch something standing on the
		// deck.
		Vector2 topLeft = new Vector2(bounds.min.x, bounds.max.y + 0.2f); 
		Vector2 topRight = new Vector2(bounds.max.x, bounds.max.y + 0.2f);
		float distance = Vector2.Distance(topRight, topLeft);
		float distanceCheckPlayerAndEnemey = Vector2.Distance(topRight, bottomRight); 
		//Cast a ray
		rayCast = Physics2D.Raycast(topRight, Vector2.left, distance, layerTrigger);
		Debug.DrawRay(topRight, Vector2.left * distance, Color.red);
		if (rayCast) {
			//if collider is player
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("NRY4LVNA")) {
				if (maboat == 1) {
					GameCt.boat1 = true;
				}
				if (maboat == 2) {
					GameCt.boat2 = true;
				}
				stopmove = false;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("Bx0=")) {
				stopmove = true;
			}
		}
	}
	void MoveBoat(){
		if (stopmove == false) {
			// Parenting makes the player move with the boat's Translate.
			player.transform.SetParent (transform);
			_anim.enabled = true;
			Vector3 movement = new Vector3 (speed.x * direction.x, speed.y * direction.y, 0);
			movement *= Time.deltaTime;
			transform.Translate (movement);
		} else {
			_anim.enabled = false;

		}
	}
	private void SpawFish(){
		// The timer can rearm isFire before the boat moves, so the first fish comes the frame
		// movement starts; with timeRate 2 and numfish 5, the rest follow about every 2 seconds.
		if (isFire == true && demFish < numfish) {
			SoundEffectHelper.Instance.Makesoundwater ();
			isFire = false;
			Instantiate (fish, posBullet.transform.position, Quaternion.Euler(new Vector3 (0, 180, 0)));
			demFish = demFish + 1;
		}
	}
	private void SetStateEnm(){
		// Rearms isFire at most once per timeRate seconds, whether or not a fish was spawned.
		if (Time.time > timeFire) {
			isFire = true;
			timeFire = Time.time + timeRate;
		}
	}
}
