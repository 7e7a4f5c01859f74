/*
 * Builds a breakable barrier that three edge raycasts check every frame for tagged shots, taking a
 * set amount of health for each kind of hit and switching the shot off. Update runs CheckLife
 * before Checkheath, so damage from this frame's hit is judged in the same frame. Once health
 * reaches zero, a one-time block plays the death trigger, drops a pickup chosen in Start, can
 * spawn bomno, and disables the collider, and the object is then destroyed after 1.5 seconds. The
 * item roll in Start must happen before the first death check reads it.
 */
using UnityEngine;

public class BarrierScript : MonoBehaviour {
	/// <summary>
	/// Starting health of 2 takes two 1-point hits or one 2-point hit; a 5-point hit drives it to
	/// -3, which the &lt;= 0 check still treats as dead.
	/// </summary>
	public int heathenemy = 2;
	private GameObject targetPosition;
	private Animator _animator;
	public int die;
	/// <summary>
	/// One-shot guard for the death block: 1 means it has not run yet.
	/// </summary>
	private int kt = 1;
	public bool sttdie;
	public GameObject boss;
	public GameObject itemdiem1;
	public GameObject itemdiem2;
	public GameObject itemdiem3;
	public GameObject itemdiem4;
	public GameObject itemdiem5;
	public GameObject itemdiem6;
	public GameObject itemdiem7;
	public GameObject itemdiem8;
	public GameObject itemdiem9;
	public GameObject itemdiem10;
	public GameObject itemdiem11;
	public GameObject itemdiem12;

	public GameObject bomno;
	public GameObject expbom;
	/// <summary>
	/// Only the value 1 makes death also spawn bomno.
	/// </summary>
	public int loaivc;
	/// <summary>
	/// Picked once in Start and read only in Checkheath to choose which pickup prefab drops.
	/// </summary>
	int item;
	// Use this for initialization
	void Start () {
		_animator = GetComponent<Animator> ();
		targetPosition = GameObject.Find (EncryptManager.getInstance ().decode("FRY4LVNA"));
		// With integer arguments the upper bound is exclusive, so item is 1 through 11.
		item = Random.Range (1, 12);
	}
	public LayerMask layerTrigger;
	private RaycastHit2D rayCast;
	// Update is called once per frame
	void Update () {
		CheckLife ();
		Checkheath ();
	}
	void CheckLife(){
		// All three rays start from corners of the collider's world-space box, so they follow its
		// edges wherever the barrier sits.
		Bounds bounds = GetComponent<BoxCollider2D>().bounds;
		Vector2 bottomLeft = new Vector2(bounds.min.x, bounds.min.y); 
		Vector2 bottomRight = new Vector2(bounds.max.x, bounds.min.y);
		//Gửi đoạn ray đi lên
		Vector2 topLeft = new Vector2(bounds.min.x, bounds.max.y); 
		Vector2 topRight = new Vector2(bounds.max.x, bounds.max.y);
		// distance is the box width (top edge); distanceCheckPlayerAndEnemey is its height (right
		// edge), used for both vertical rays.
		float distance = Vector2.Distance(topRight, topLeft);
		float distanceCheckPlayerAndEnemey = Vector2.Distance(topRight, bottomRight); 
		//Cast a ray
		rayCast = Physics2D.Raycast(bottomLeft, Vector2.up, distanceCheckPlayerAndEnemey, layerTrigger);
		if (rayCast) {
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("ARs3")) {
				GameObject eB = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy ();
				// With no free pooled effect the method returns before damage and before switching
				// the shot off, so the same shot can be found again next frame.
				if (eB == null) {
					return;
				}
				eB.transform.position = rayCast.collider.gameObject.transform.position;
				eB.transform.rotation = transform.rotation;
				eB.SetActive (true); 
				SoundEffectHelper.Instance.Makesoundattackgunwall();
				_animator.SetTrigger (EncryptManager.getInstance().decode("EQgsOlFWDy0=")); 
				rayCast.collider.gameObject.SetActive (false);
				// This tag costs 1 health and also shows a pooled effect at the shot's position.
				heathenemy = heathenemy - 1;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("ARs2")) {
				_animator.SetTrigger (EncryptManager.getInstance().decode("EQgsOlFWDy0="));
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 1;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("ARs3NV1T")) {
				GameObject eB = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy ();
				if (eB == null) {
					return;
				}
				eB.transform.position = rayCast.collider.gameObject.transform.position;
				eB.transform.rotation = transform.rotation;
				eB.SetActive (true); 
				SoundEffectHelper.Instance.Makesoundattackgunwall();
				_animator.SetTrigger (EncryptManager.getInstance().decode("EQgsOlFWDy0="));
				rayCast.collider.gameObject.SetActive (false);
				// This tag costs 2 health.
				heathenemy = heathenemy - 2;
				return;
			} else  if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("ARs3N1lb")) {
			
				// This tag spawns expbom at the barrier's own position rather than the shot's, and
				// does not use the pool, so it never bails out early.
				Instantiate (expbom, gameObject.transform.position, Quaternion.identity);
				SoundEffectHelper.Instance.Makesoundattackgunwall();
				_animator.SetTrigger (EncryptManager.getInstance().decode("EQgsOlFWDy0="));
				rayCast.collider.gameObject.SetActive (false);
				// This tag costs 5, more than the default starting health of 2.
				heathenemy = heathenemy - 5;
				return;
			}
		}
		// Second ray runs left along the top edge from the top-right corner; it is reached only
		// when the first ray hit nothing or hit an untracked tag.
		rayCast = Physics2D.Raycast(topRight, Vector2.left, distance, layerTrigger);
		if (rayCast) {
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("ARs3")) {
				GameObject eB = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy ();
				if (eB == null) {
					return;
				}
				eB.transform.position = rayCast.collider.gameObject.transform.position;
				eB.transform.rotation = transform.rotation;
				eB.SetActive (true);
				SoundEffectHelper.Instance.Makesoundattackgunwall();
				_animator.SetTrigger (EncryptManager.getInstance().decode("EQgsOlFWDy0="));
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 1;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("ARs2")) {
				_animator.SetTrigger (EncryptManager.getInstance().decode("EQgsOlFWDy0="));
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 1;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("ARs3NV1T")) {
				GameObject eB = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy ();
				if (eB == null) {
					return;
				}
				eB.transform.position = rayCast.collider.gameObject.transform.position;
				eB.transform.rotation = transform.rotation;
				eB.SetActive (true);
				_animator.SetTrigger (EncryptManager.getInstance().decode("EQgsOlFWDy0="));
				SoundEffectHelper.Instance.Makesoundattackgunwall();
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 2;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("ARs3N1lb")) {
				Instantiate (expbom, gameObject.transform.position, Quaternion.identity);
				SoundEffectHelper.Instance.Makesoundattackgunwall();
				_animator.SetTrigger (EncryptManager.getInstance().decode("EQgsOlFWDy0="));
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 5;
				return;
			}
		}
		// Third ray runs down the right edge; the three rays together cover the left, top and
		// right sides, but not the bottom.
		rayCast = Physics2D.Raycast(topRight, Vector2.down, distanceCheckPlayerAndEnemey, layerTrigger);
		if (rayCast) {
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("ARs3")) {
				GameObject eB = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy ();
				if (eB == null) {
					return;
				}
				eB.transform.position = rayCast.collider.gameObject.transform.position;
				eB.transform.rotation = transform.rotation;
				eB.SetActive (true);
				SoundEffectHelper.Instance.Makesoundattackgunwall();
				_animator.SetTrigger (EncryptManager.getInstance().decode("EQgsOlFWDy0="));
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 1;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("ARs2")) {
				_animator.SetTrigger (EncryptManager.getInstance().decode("EQgsOlFWDy0="));
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 1;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("ARs3NV1T")) {
				GameObject eB = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy ();
				if (eB == null) {
					return;
				}
				eB.transform.position = rayCast.collider.gameObject.transform.position;
				eB.transform.rotation = transform.rotation;
				eB.SetActive (true);
				SoundEffectHelper.Instance.Makesoundattackgunwall();
				_animator.SetTrigger (EncryptManager.getInstance().decode("EQgsOlFWDy0="));
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 2;
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("ARs3N1lb")) {
				Instantiate (expbom, gameObject.transform.position, Quaternion.identity);
				SoundEffectHelper.Instance.Makesoundattackgunwall();
				_animator.SetTrigger (EncryptManager.getInstance().decode("EQgsOlFWDy0="));
				rayCast.collider.gameObject.SetActive (false);
				heathenemy = heathenemy - 5;
				return;
			}
		}
	}
	void Checkheath(){

		if (heathenemy <= 0) {
			// kt changes from 1 to 2 after the first pass, so the pickup, the optional bomno and
			// the sound happen once, even though this runs every frame while health stays at or
			// below zero.
			if (kt == 1) {
				// Set once on death; the death trigger fires in the same step.
				sttdie = true;
				_animator.SetTrigger(EncryptManager.getInstance().decode("ARM8"));
				// The prefab index is offset: item 1 drops itemdiem12, and item n for n from 2
				// drops itemdiem(n-1), so item 5 drops itemdiem4.
				if (item == 1)
				{
					Instantiate (itemdiem12, gameObject.transform.position, Quaternion.identity);
				}
				if (item == 2)
				{
					Instantiate (itemdiem1, gameObject.transform.position, Quaternion.identity);
				}
				if (item == 3)
				{
					Instantiate (itemdiem2, gameObject.transform.position, Quaternion.identity);
				}
				if (item == 4)
				{
					Instantiate (itemdiem3, gameObject.transform.position, Quaternion.identity);
				}
				if (item == 5) 
				{
					Instantiate (itemdiem4, gameObject.transform.position, Quaternion.identity);
				}
				if (item == 6)
				{
					Instantiate (itemdiem5, gameObject.transform.position, Quaternion.identity);
				}
				if (item == 7)
				{
					Instantiate (itemdiem6, gameObject.transform.position, Quaternion.identity);
				}
				if (item == 8)
				{
					Instantiate (itemdiem7, gameObject.transform.position, Quaternion.identity);
				}
				if (item == 9)
				{
					Instantiate (itemdiem8, gameObject.transform.position, Quaternion.identity);
				}
				if (item == 10)
				{
					Instantiate (itemdiem9,gameObject.transform.position , Quaternion.identity);
				}
				if (item == 11)
				{
					Instantiate (itemdiem10, gameObject.transform.position, Quaternion.identity);
				}
				if (item == 12)
				{
					Instantiate (itemdiem11, gameObject.transform.position, Quaternion.identity);
				}
				if (loaivc == 1) {
					Instantiate (bomno, gameObject.transform.position, Quaternion.identity);
				}
				SoundEffectHelper.Instance.MakesoundExpbigbom ();
				// With the collider off, other objects' casts no longer hit the dying barrier
				// during its 1.5-second delay.
				gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				kt = 2;
			}
			// Outside the kt guard, this call is made on every frame while health stays at or
			// below zero.
			Destroy(gameObject,1.5f);
		}
	}
	/// <summary>
	/// Hides the barrier at once and schedules whatever bomno references for destruction after 0.5
	/// seconds.
	/// </summary>
	public void DesTroy() {         
		// deactivate the gameObject
		gameObject.SetActive(false);           
		Destroy(bomno, 0.5f);       
	}
}
