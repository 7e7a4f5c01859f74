using UnityEngine;

public class DestroyExpScript : MonoBehaviour {
	public bool inv = false;
	// Use this for initialization
	void Start () {
	}

	/// <summary>
	/// The object is deactivated, not destroyed, so it stays available for reactivation.
	/// </summary>
	public void Destroygame(){
		gameObject.SetActive (false);
	}
}
