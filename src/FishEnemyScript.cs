/*
 * SetFishRun moves the object up 1.5 units at once; FishMove passes iTween.MoveTo a hash holding
 * the current x plus 10, lobTime (3 by default) and linear easing.
 */
using UnityEngine;

public class FishEnemyScript : MonoBehaviour {
	public float lobTime = 3f;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void SetFishRun() {
		gameObject.transform.position = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 1.5f, gameObject.transform.position.z);
	}
	public void FishMove() {
		iTween.MoveTo (gameObject, iTween.Hash (EncryptManager.getInstance ().decode ("HQ=="), gameObject.transform.position.x + 10f, EncryptManager.getInstance ().decode ("ERM0MQ=="), lobTime, EncryptManager.getInstance ().decode ("ABsqMWJLHiY="), iTween.EaseType.linear));	
	}
}
