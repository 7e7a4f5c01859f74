using UnityEngine;

public class DeleteObj : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// This runs every frame while the object is active, so a new Invoke is queued each frame;
		// the first one to fire deactivates the object and cancels the rest.
		if (gameObject.tag == EncryptManager.getInstance ().decode ("EhstMUQ=") && gameObject.activeInHierarchy) {
			Invoke (EncryptManager.getInstance ().decode ("IR8qIERdFyQEFzw="), 0.5f);			
		}
		if (gameObject.tag == EncryptManager.getInstance ().decode ("VUs=") && gameObject.activeInHierarchy) {
			Invoke (EncryptManager.getInstance ().decode ("IR8qIERdFyQEFzw="), 0.1f);			
		}
		if (gameObject.tag == EncryptManager.getInstance ().decode ("VUg=")) {
			if (gameObject.activeInHierarchy) {
				Invoke (EncryptManager.getInstance ().decode ("IR8qIERdFyQEFzw="), 0.5f);			
			}
		} else {
			if (gameObject.activeInHierarchy) {
				Invoke (EncryptManager.getInstance ().decode ("IR8qIERdFyQEFzw="), 1.5f);			
			}
		}
	}

	void Destroygame() {
		CancelInvoke ();
		gameObject.SetActive (false);
	}
}
