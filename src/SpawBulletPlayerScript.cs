/*
 * Spawns the player's projectiles at posBullet by taking inactive objects from the
 * NewObjectPoolerScript.current pools, then placing, rotating and activating them. It covers
 * pistol bullets, rifle bullets with a round count, coi shots or flames, a thrown bomb and a
 * knife. The pistol, rifle and coi methods first work out a direction from where posBullet lies
 * against rambo's BoxCollider2D bounds and store it in GameCt.huong. That value becomes a z
 * rotation: 1 gives 0°, 2 gives 180°, 3 gives 90° and 4 gives -90°. Fire methods that reach their
 * end clear GameCt.attack.
 */
using UnityEngine;
public class SpawBulletPlayerScript : MonoBehaviour {
	/// <summary>
	/// Muzzle point: the spawn position for every projectile, and the point whose place against the
	/// collider picks the direction.
	/// </summary>
	public GameObject posBullet;
	public GameObject rambo;
	public GameObject expbom;
	public GameObject bulletfire;
	/// <summary>
	/// Newest flame spawned in flame mode; it stays null until one is.
	/// </summary>
	GameObject dong;
	// Use this for initialization
	void Start () {
		
		
	}
		/// <summary>
		/// The pistol shot is aimed by where posBullet sits relative to the player's collider: 1
		/// right, 2 left, 3 up, 4 down.
		/// </summary>
		public void SpawBullet()
	{

		if (GameCt.shortgun)
		{
			// The tests run in order and the first match wins, so right beats up, and up needs x
			// strictly inside the bounds. With bounds x 0..1 and y 0..2, posBullet (1.5, 1) gives
			// 1, (0.5, 2.5) gives 3 and (-0.2, 2.5) gives 2. The down test compares against this
			// object's y, not the bounds. If nothing matches, huong keeps its last value.
			Bounds bounds=rambo.GetComponent<BoxCollider2D>().bounds;
		//huongphai
		if (posBullet.transform.position.x > bounds.max.x)
		{
			GameCt.huong=1;
		}
		else if ((posBullet.transform.position.y > bounds.max.y && posBullet.transform.position.x < bounds.max.x) &&
		posBullet.transform.position.x > bounds.min.x)
		{
			GameCt.huong=3;
		}
		else if (posBullet.transform.position.x < bounds.min.x)
		{
			GameCt.huong=2;
		}			
		else if(posBullet.transform.position.y < transform.position.y && posBullet.transform.position.x < bounds.max.x &&
		posBullet.transform.position.x > bounds.min.x)
		{
			GameCt.huong=4;
		}
		// The sound plays before the pool is asked, so it is heard even when no bullet is free.
		SoundEffectHelper.Instance.MakesoundAttackgun();
		if(GameCt.huong==3)
		{
			GameObject bulletPooled= NewObjectPoolerScript.current.GetPooledObject();
			// An empty pool ends the call here, before GameCt.attack is cleared.
			if(bulletPooled==null)
			{
				return;
			}
			bulletPooled.transform.position= posBullet.transform.position;
			bulletPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,90f));
			// Scale is set on every shot because a reused pooled object keeps whatever scale it
			// was last given.
			bulletPooled.transform.localScale= new Vector3(1f,1f,1f);
			bulletPooled.SetActive(true);
			// The flash comes from its own pool. If none is free, the bullet already activated
			// stays out and the method returns without clearing GameCt.attack.
			GameObject lightPooled= NewObjectPoolerScript.current.GetPooledObjectLight();
			if(lightPooled==null)
			{
				return;
			}
			lightPooled.transform.position= posBullet.transform.position;
			lightPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,90f));
			lightPooled.SetActive(true);
			
			
		}
		if(GameCt.huong==4)
		
		{
			GameObject bulletPooled= NewObjectPoolerScript.current.GetPooledObject();
			if(bulletPooled==null)
			{
				return;
			}
			bulletPooled.transform.position= posBullet.transform.position;
			bulletPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,-90f));
			bulletPooled.transform.localScale= new Vector3(1f,1f,1f);
			bulletPooled.SetActive(true);
			GameObject lightPooled= NewObjectPoolerScript.current.GetPooledObjectLight();
			if(lightPooled==null)
			{
				return;
			}
			lightPooled.transform.position= posBullet.transform.position;
			lightPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,-90f));
			lightPooled.SetActive(true);
		}
		
		if(GameCt.huong==2)
		
		{
			GameObject bulletPooled= NewObjectPoolerScript.current.GetPooledObject();
			if(bulletPooled==null)
			{
				return;
			}
			bulletPooled.transform.position= posBullet.transform.position;
			bulletPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,180f));
			bulletPooled.transform.localScale= new Vector3(1f,1f,1f);
			
			bulletPooled.SetActive(true);
			GameObject lightPooled= NewObjectPoolerScript.current.GetPooledObjectLight();
			if(lightPooled==null)
			{
				return;
			}
			lightPooled.transform.position= posBullet.transform.position;
			lightPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,180f));
			lightPooled.SetActive(true);
			
		}
		if(GameCt.huong==1)
		{
			GameObject bulletPooled= NewObjectPoolerScript.current.GetPooledObject();
			if(bulletPooled==null)
			{
				return;
			}
			bulletPooled.transform.position= posBullet.transform.position;
			bulletPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,0f));
			bulletPooled.transform.localScale= new Vector3(1f,1f,1f);
			
			bulletPooled.SetActive(true);
			GameObject lightPooled= NewObjectPoolerScript.current.GetPooledObjectLight();
			if(lightPooled==null)
			{
				return;
			}
			lightPooled.transform.position= posBullet.transform.position;
			lightPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,0f));
			lightPooled.SetActive(true);
			
			
		}
		GameCt.attack=false;
		}
		
	}
	public void SpawBulletaka()
	{
		// Rifle fire needs both the weapon flag and at least one round. With zero rounds nothing
		// happens, not even the sound.
		if(GameCt.attackak)
		{
			if(GameCt.numbulletaka>0)
			{
				Bounds bounds=rambo.GetComponent<BoxCollider2D>().bounds;
			//huongphai
			if (posBullet.transform.position.x > bounds.max.x)
			{
				GameCt.huong=1;
			}
			else if ((posBullet.transform.position.y > bounds.max.y && posBullet.transform.position.x < bounds.max.x) &&
			posBullet.transform.position.x > bounds.min.x)
			{
				GameCt.huong=3;
			}
			else if (posBullet.transform.position.x < bounds.min.x)
			{
				GameCt.huong=2;
			}			
			else if(posBullet.transform.position.y < transform.position.y && posBullet.transform.position.x < bounds.max.x &&
			posBullet.transform.position.x > bounds.min.x)
			{
				GameCt.huong=4;
			}
			SoundEffectHelper.Instance.MakesoundAttackaka();
			Vector3 posx=new Vector3( Random.Range(posBullet.transform.position.x-0.1f, posBullet.transform.position.x+0.1f), posBullet.transform.position.y,posBullet.transform.position.z);
			Vector3 posy=new Vector3(  posBullet.transform.position.x,Random.Range(posBullet.transform.position.y-0.1f,posBullet.transform.position.y+0.1f),posBullet.transform.position.z);
			if(GameCt.huong==3)
			{
				// Rifle bullets and flashes come from their own pools. An early return here also
				// skips the round count below.
				GameObject bulletPooled= NewObjectPoolerScript.current.GetPooledObjectAka();
				if(bulletPooled==null)
				{
					return;
				}
				bulletPooled.transform.position= posBullet.transform.position;
				bulletPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,90f));
				// Rifle bullets are drawn at 0.7 scale, while pistol bullets use full scale.
				bulletPooled.transform.localScale= new Vector3(0.7f,0.7f,0.7f);
				bulletPooled.SetActive(true);
				GameObject lightPooled= NewObjectPoolerScript.current.GetPooledObjectLightAka();
				if(lightPooled==null)
				{
					return;
				}
				lightPooled.transform.position= posBullet.transform.position;
				lightPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,90f));
				lightPooled.SetActive(true);
			}

			if(GameCt.huong==4)
			{
				GameObject bulletPooled= NewObjectPoolerScript.current.GetPooledObjectAka();
				if(bulletPooled==null)
				{
					return;
				}
				bulletPooled.transform.position= posBullet.transform.position;
				bulletPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,-90f));
				bulletPooled.transform.localScale= new Vector3(0.7f,0.7f,0.7f);
				bulletPooled.SetActive(true);
				GameObject lightPooled= NewObjectPoolerScript.current.GetPooledObjectLightAka();
				if(lightPooled==null)
				{
					return;
				}
				lightPooled.transform.position= posBullet.transform.position;
				lightPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,-90f));
				lightPooled.SetActive(true);
			}
			
			if(GameCt.huong==2)
			
			{
				GameObject bulletPooled= NewObjectPoolerScript.current.GetPooledObjectAka();
				if(bulletPooled==null)
				{
					return;
				}
				bulletPooled.transform.position= posBullet.transform.position;
				bulletPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,180f));
				bulletPooled.transform.localScale= new Vector3(0.7f,0.7f,0.7f);
				
				bulletPooled.SetActive(true);
				GameObject lightPooled= NewObjectPoolerScript.current.GetPooledObjectLightAka();
				if(lightPooled==null)
				{
					return;
				}
				lightPooled.transform.position= posBullet.transform.position;
				lightPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,180f));
				lightPooled.SetActive(true);
				
			}
			if(GameCt.huong==1)
			{
				GameObject bulletPooled= NewObjectPoolerScript.current.GetPooledObjectAka();
				if(bulletPooled==null)
				{
					return;
				}
				bulletPooled.transform.position= posBullet.transform.position;
				bulletPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,0f));
				bulletPooled.transform.localScale= new Vector3(0.7f,0.7f,0.7f);
				
				bulletPooled.SetActive(true);
				GameObject lightPooled= NewObjectPoolerScript.current.GetPooledObjectLightAka();
				if(lightPooled==null)
				{
					return;
				}
				lightPooled.transform.position= posBullet.transform.position;
				lightPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,0f));
				lightPooled.SetActive(true);
				
				
			}
			
			// One round is spent per shot that reaches this point, so 30 rounds allow 30 such
			// shots before the guard above stops fire.
			GameCt.numbulletaka--;
			GameCt.attack=false;
			}
		}
		
	}
	public void SpawBulletcoi()
	{
		if(GameCt.coi)
		{
			Bounds bounds=rambo.GetComponent<BoxCollider2D>().bounds;
		//huongphai
		if (posBullet.transform.position.x > bounds.max.x)
		{
			GameCt.huong=1;
		}
		else if ((posBullet.transform.position.y > bounds.max.y && posBullet.transform.position.x < bounds.max.x) &&
		posBullet.transform.position.x > bounds.min.x)
		{
			GameCt.huong=3;
		}
		else if (posBullet.transform.position.x < bounds.min.x)
		{
			GameCt.huong=2;
		}			
		else if(posBullet.transform.position.y < transform.position.y && posBullet.transform.position.x < bounds.max.x &&
		posBullet.transform.position.x > bounds.min.x)
		{
			GameCt.huong=4;
		}
		// GameCt.fire chooses between pooled coi shots and pooled flames. Both paths use the
		// direction just found and play the same sound.
		if(GameCt.fire==false)
		{
			SoundEffectHelper.Instance.MakesoundAttackCoi();
			if(GameCt.huong==3)
			{
				GameObject coiPooled= NewObjectPoolerScript.current.GetPooledObjectCoi();
				if(coiPooled==null)
				{
					return;
				}
				coiPooled.transform.position= posBullet.transform.position;
				coiPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,90f));
				coiPooled.transform.localScale= new Vector3(0.7f,0.7f,0.7f);
				coiPooled.SetActive(true);
			}
			else if(GameCt.huong==4)
			{
				GameObject coiPooled= NewObjectPoolerScript.current.GetPooledObjectCoi();
				if(coiPooled==null)
				{
					return;
				}
				coiPooled.transform.position= posBullet.transform.position;
				coiPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,-90f));
				coiPooled.transform.localScale= new Vector3(0.7f,0.7f,0.7f);
				
				coiPooled.SetActive(true);
			}
			else if(GameCt.huong==2)
			{
				GameObject coiPooled= NewObjectPoolerScript.current.GetPooledObjectCoi();
				if(coiPooled==null)
				{
					return;
				}
				coiPooled.transform.position= posBullet.transform.position;
				coiPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,180f));
				coiPooled.transform.localScale= new Vector3(0.7f,0.7f,0.7f);
				
				coiPooled.SetActive(true);
			}
			else
			{
				GameObject coiPooled= NewObjectPoolerScript.current.GetPooledObjectCoi();
				if(coiPooled==null)
				{
					return;
				}
				coiPooled.transform.position= posBullet.transform.position;
				coiPooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,0f));
				coiPooled.transform.localScale= new Vector3(0.7f,0.7f,0.7f);
				coiPooled.SetActive(true);
			}
		}
		else
		{
			SoundEffectHelper.Instance.MakesoundAttackCoi();
			if(GameCt.huong==3)
			{
				GameObject firePooled= NewObjectPoolerScript.current.GetPooledObjectFire();
				if(firePooled==null)
				{
					return;
				}
				firePooled.transform.position= posBullet.transform.position;
				firePooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,90f));
				firePooled.SetActive(true);
				// The flame is remembered in dong, and a method on this object named by a string
				// decoded at run time is invoked 0.5 seconds later.
				dong=firePooled;
				Invoke(EncryptManager.getInstance().decode("IR8qIERdFyQEFzw="),0.5f);
				
			}
			else if(GameCt.huong==4)
			{
				GameObject firePooled= NewObjectPoolerScript.current.GetPooledObjectFire();
				if(firePooled==null)
				{
					return;
				}
				firePooled.transform.position= posBullet.transform.position;
				firePooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,-90f));
				firePooled.SetActive(true);
				dong=firePooled;
				Invoke(EncryptManager.getInstance().decode("IR8qIERdFyQEFzw="),0.5f);
			}
			else if(GameCt.huong==2)
			{
				GameObject firePooled= NewObjectPoolerScript.current.GetPooledObjectFire();
				if(firePooled==null)
				{
					return;
				}
				firePooled.transform.position= posBullet.transform.position;
				firePooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,180f));
				firePooled.SetActive(true);
				dong=firePooled;
				Invoke(EncryptManager.getInstance().decode("IR8qIERdFyQEFzw="),0.5f);
			}
			else
			{
				GameObject firePooled= NewObjectPoolerScript.current.GetPooledObjectFire();
				if(firePooled==null)
				{
					return;
				}
				firePooled.transform.position= posBullet.transform.position;
				firePooled.transform.rotation= Quaternion.Euler(new Vector3(0f,0f,0f));
				firePooled.SetActive(true);
				dong=firePooled;
				Invoke(EncryptManager.getInstance().decode("IR8qIERdFyQEFzw="),0.5f);
			}
		}
		
		
		GameCt.numbulletaka--;
		GameCt.attack=false;
		}
	}
	public void SpawBom()
	{
		// A bomb is thrown only when one is left and stbom is set. The throw clears stbom, so the
		// next throw waits until it is set true again.
		if(GameCt.numbom>0&&GameCt.stbom==true)
		{
			GameObject bombPooled= NewObjectPoolerScript.current.GetPooledObjectBom();
			if(bombPooled==null)
			{
				// With an empty pool, neither the bomb count nor stbom changes.
				return;
			}
			bombPooled.transform.position= posBullet.transform.position;
			bombPooled.transform.rotation= transform.rotation;
			bombPooled.SetActive(true);
			
			GameCt.numbom--;
			GameCt.stbom=false;
			// The throw direction follows the sign of the player's x scale.
			if(rambo.transform.localScale.x<0)
			{
				bombPooled.GetComponent<Rigidbody2D>().AddForce(new Vector2(- 110 , 230 ));
			}
			if(rambo.transform.localScale.x>0)
			{
				bombPooled.GetComponent<Rigidbody2D>().AddForce(new Vector2( 110 , 230));
			}
			// Added in every case, so when the player's x scale is exactly 0 the bomb spins but
			// gets no push from the two checks above.
			bombPooled.GetComponent<Rigidbody2D>().AddTorque( 10 );
		}
	}

	public void SpawBulletDao()
	{
		// The knife has no ammo or flag check. It spawns on every call where the pool has one
		// free, and only then is the sound played.
		GameObject knifePooled= NewObjectPoolerScript.current.GetPooledObjectKnife();
		if(knifePooled==null)
		{
			return;
		}
		knifePooled.transform.position= posBullet.transform.position;
		knifePooled.transform.rotation= transform.rotation;
		knifePooled.SetActive(true);
		SoundEffectHelper.Instance.Makesoundattackchao();
		
	}
	void Destroygame(){
		// Deactivates whichever flame dong holds when this runs; dong must hold a flame by then.
		dong.SetActive(false);
	}
	
}
