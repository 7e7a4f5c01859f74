/*
 * On start, springs its own object toward scale (1, 1, 1) with iTween over 1 s and uses Invoke to
 * call a method by name 2 s later. ShowDialog applies the same scale-up, with linear easing, to
 * any object passed to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowObj : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{
		iTween.ScaleTo(gameObject, iTween.Hash ( EncryptManager.getInstance().decode("Fhk4OFM="), new Vector3( 1,1,1 ), EncryptManager.getInstance().decode("ERM0MQ=="), 1f,EncryptManager.getInstance().decode("ABsqMWJLHiY="), iTween.EaseType.spring  ));
		Invoke(EncryptManager.getInstance().decode("LRM9MXtbHTAMFTc="), 2f);
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void ShowDialog(GameObject obj)
	{
		iTween.ScaleTo(obj, iTween.Hash(EncryptManager.getInstance().decode("Fhk4OFM="), new Vector3(1, 1, 1), EncryptManager.getInstance().decode("ERM0MQ=="), 1f, EncryptManager.getInstance().decode("ABsqMWJLHiY="), iTween.EaseType.linear));
	}

}
