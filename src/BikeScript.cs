/*
 * Moves an enemy bike to the left once it first becomes visible, and each frame casts one ray up
 * its left edge to check what it hits. Touching the player deals heathminus to the shared player
 * health one time; shots and bombs reduce the bike's own health. When health reaches zero it
 * spawns an explosion and deactivates.
 */
using UnityEngine;

public class BikeScript : MonoBehaviour {

	/// <summary>
	/// Five 1-point shots, or a single 5-point hit, bring this to zero.
	/// </summary>
	public int heath = 5;
	private GameObject rambo;
	public GameObject bomexp;
	public GameObject expbom;
	public GameObject expbullet;
	private bool right;
	public int heathminus;
	public Vector2 speed = new Vector2(1,1);
	public Vector2 direction = new Vector2(1,0);
	/// <summary>
	/// Latches after the first player contact so heathminus is taken from the player only once.
	/// </summary>
	private bool vacham;
	void OnBecameVisible(){
		start = true;
	}
	private bool start;

	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		if (start) {
			// Overrides the inspector direction every frame, so the bike always moves left at
			// speed.x units per second.
			direction = new Vector2 (-1, 0);
			Vector3 movement = new Vector3 (speed.x * direction.x, speed.y * direction.y, 0);
			movement *= Time.deltaTime;
			transform.Translate (movement);
			CheckBomEnemy ();
			CheckHEathEnemy ();
		}
	}
	public LayerMask layerTrigger;
	private RaycastHit2D rayCast;
	void CheckBomEnemy (){
		Bounds bounds = GetComponent<BoxCollider2D>().bounds;
		Vector2 bottomLeft = new Vector2(bounds.min.x, bounds.min.y); 
		Vector2 bottomRight = new Vector2(bounds.max.x, bounds.min.y);
		//Gửi đoạn ray đi lên
		Vector2 topLeft = new Vector2(bounds.min.x, bounds.max.y); 
		Vector2 topRight = new Vector2(bounds.max.x, bounds.max.y);
		float distance = Vector2.Distance(topRight, topLeft);
		float distanceCheckPlayerAndEnemey = Vector2.Distance(topRight, bottomRight); 
		//Cast a ray
		rayCast = Physics2D.Raycast(bottomLeft, Vector2.up, distanceCheckPlayerAndEnemey, layerTrigger);
		if (rayCast) {
			//if collider is player
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("NRY4LVNA") && vacham == false) {
				vacham = true;
				// Changes shared static player health.
				GameCt.heathplayer -= heathminus;
				// Only a bike carrying this tag blows itself up on contact; otherwise it keeps
				// moving through the player.
				if (gameObject.tag == EncryptManager.getInstance ().decode("BxU0")) {
					Instantiate (bomexp, gameObject.transform.position, Quaternion.identity);
					SoundEffectHelper.Instance.MakesoundExpbigbom ();
					gameObject.SetActive (false);
				}
				return;

			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("ARs3")) {
				// Health drops before the pool check, so a hit still counts when the pool is
				// empty; the shot is switched off either way.
				heath = heath - 1;
				GameObject eB = NewObjectPoolerScript.current.GetPooledObjectExpbulletEnemy ();
				if (eB == null) {
					rayCast.collider.gameObject.SetActive (false);
					return;
				}
				eB.transform.position = gameObject.transform.position;
				eB.transform.rotation = transform.rotation;
				eB.SetActive (true);
				SoundEffectHelper.Instance.Makesoundattackgunwall ();
				rayCast.collider.gameObject.SetActive (false);
				return;
			} else if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("ARs3N1lb") ||
				rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("BxU0")) {
				// Health drops before the pool check, so the 5 damage counts even when no pooled
				// effect is free.
				heath = heath - 5;
				GameObject eB = NewObjectPoolerScript.current.GetPooledObjectExpBom ();
				if (eB == null) {
					return;
				}
				eB.transform.position = gameObject.transform.position;
				eB.transform.rotation = transform.rotation;
				eB.SetActive (true);
				SoundEffectHelper.Instance.MakesoundExpbom ();
				// Only the first of the two tags is switched off, so an object with the second tag
				// can hit the bike again on the next frame.
				if (rayCast.collider.gameObject.tag == EncryptManager.getInstance ().decode("ARs3N1lb")) {
					rayCast.collider.gameObject.SetActive (false);
				}
				return;
			}

		}
		// Drawn only when no branch above returned, meaning no tracked object was hit.
		Debug.DrawRay(bottomLeft, Vector2.up * distanceCheckPlayerAndEnemey, Color.red);
	}
	void CheckHEathEnemy(){
		if (heath <= 0) {
			Instantiate (bomexp, gameObject.transform.position, Quaternion.identity);
			SoundEffectHelper.Instance.MakesoundExpbom ();
			gameObject.SetActive (false);

		}
	}
}
