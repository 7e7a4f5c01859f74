/*
 * Both public methods only deactivate this object; neither destroys it.
 */
using UnityEngine;

public class DeleteScript : MonoBehaviour {

	public void DeleteOb(){
		gameObject.SetActive (false);
	}
	public void DesTroyGame() {
		gameObject.SetActive (false);
	}
}
