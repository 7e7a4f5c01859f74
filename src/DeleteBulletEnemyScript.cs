/*
 * Deactivates the object when it leaves view after being seen.
 */
using UnityEngine;

public class DeleteBulletEnemyScript : MonoBehaviour {
	bool start = false;
	void OnBecameVisible() {
		start = true;
	}
	void OnBecameInvisible() {
		if (start)
			gameObject.SetActive(false);
	}
}
