/*
 * Enemy firing step: Pause instantiates a fresh khoi object at posBullet, then takes an enemy coi
 * shot from its pool and activates it there with no rotation. If the pool is empty, only khoi
 * appears.
 */
using UnityEngine;

public class SpawCoiScript : MonoBehaviour {

	public GameObject coi;
		public GameObject posBullet;
		public GameObject khoi;
	public void Pause ()
	{

		Instantiate(khoi,posBullet.transform.position,Quaternion.identity);								
						
						GameObject coiPooled= NewObjectPoolerScript.current.GetPooledObjectCoiEnemy();
						if(coiPooled==null)
						{
							return;
						}
						coiPooled.transform.position= posBullet.transform.position;
						coiPooled.transform.rotation= Quaternion.identity;
						
						coiPooled.SetActive(true);
		
	}
	
}
