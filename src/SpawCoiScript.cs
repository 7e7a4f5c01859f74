using UnityEngine;

public class SpawCoiScript : MonoBehaviour {

	public GameObject coi;
		public GameObject posBullet;
		public GameObject khoi;
	/// <summary>
	/// Spawns a khoi effect at the muzzle and then fires one pooled enemy projectile; the effect
	/// appears even if the pool is empty.
	/// </summary>
	public void Pause ()
	{

		Instantiate(khoi,posBullet.transform.position,Quaternion.identity);								
						
						GameObject knifePooled= NewObjectPoolerScript.current.GetPooledObjectCoiEnemy();
						if(knifePooled==null)
						{
							return;
						}
						knifePooled.transform.position= posBullet.transform.position;
						knifePooled.transform.rotation= Quaternion.identity;
						
						knifePooled.SetActive(true);
		
	}
	
}
