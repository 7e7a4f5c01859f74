/*
 * Deactivates its object on leaving view, but only after appearing.
 */
using UnityEngine;

public class DeleteBulletScript : MonoBehaviour {
	bool start = false;
	void OnBecameVisible() {
		start = true;
	}
	void OnBecameInvisible() {
		if (start)
			gameObject.SetActive(false);
	}
}
