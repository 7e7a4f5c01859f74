/*
 * Each frame, a bomb casts four rays along the edges of its box collider and reacts to the first
 * hit whose tag it recognizes, then switches off the object in bomenemy. Update calls
 * CheckBomEnemy, which tries the bottom, left, top and right rays in that order. A ray that hits
 * nothing, or hits a tag none of its tests accept, hands control to the next ray. A hit on
 * "NRY4LVNA" lowers the shared static GameCt.heathplayer by heathminus unless GameCt.hoisinh is
 * set. Depending on the hit tag and the bomb's own tag, it takes an explosion from the shared
 * NewObjectPoolerScript.current pool chosen by mabom, puts it at this transform, activates it and
 * plays the shared explosion sound.
 */
using UnityEngine;

/// <summary>
/// Component whose only per-frame work is the edge-ray test. The only value it keeps between frames
/// is the last hit in rayCast, and each cast overwrites that before it is read.
/// </summary>
public class BomEnemyScript1 : MonoBehaviour
{
	/// <summary>
	/// Picks the explosion pool: 1 to 4 select the four GetPooledObjectExp getters tested in every
	/// branch. Any other value matches none of the ifs, so no explosion is spawned, but the damage,
	/// sound and deactivation in the branch still run.
	/// </summary>
	public int mabom;

	/// <summary>
	/// Object switched off when the bomb reacts to a hit. Explosions are placed from this
	/// component's transform, not from bomenemy, so the two can be different objects.
	/// </summary>
	public GameObject bomenemy;

	/// <summary>
	/// Amount taken from GameCt.heathplayer for each "NRY4LVNA" hit that happens while
	/// GameCt.hoisinh is false. Nothing in this code sets a lower bound on the result.
	/// </summary>
	public int heathminus;

	/// <summary>
	/// Layer mask passed to all four casts. Colliders on other layers are never reported, whatever
	/// their tag.
	/// </summary>
	public LayerMask layerTrigger;

	/// <summary>
	/// Result of the most recent cast. It is reassigned before each test, so a hit never carries
	/// over from one cast or frame to the next.
	/// </summary>
	private RaycastHit2D rayCast;

	/// <summary>
	/// Empty; all the work is driven from Update.
	/// </summary>
	private void Start()
	{
	}

	/// <summary>
	/// Runs the check once per frame while this component is enabled and its GameObject is active.
	/// The rays use the collider's position at that moment.
	/// </summary>
	private void Update()
	{
		// Every outcome of the check ends in a return or at the end of the method, so at most one
		// reaction happens per frame.
		CheckBomEnemy();
	}

	/// <summary>
	/// Tests up to four rays and acts on the first recognized tag. Because every reacting branch
	/// ends the method, later tags and rays are not examined in that call. If all four rays miss or
	/// meet only unlisted tags, nothing changes and the bomb is checked again on the next frame.
	/// </summary>
	private void CheckBomEnemy()
	{
		// Read fresh each frame in world space, so moving or scaling the object moves the rays
		// with it. GetComponent needs a BoxCollider2D on this GameObject; without one it returns
		// null and reading bounds throws.
		Bounds bounds = GetComponent<BoxCollider2D>().bounds;
		// Bottom-left corner, dropped 0.2 units below the collider so the bottom ray runs just
		// under the bomb and not along its own edge. Example: bounds min (0,0) and max (2,1) give
		// (0,-0.2).
		Vector2 origin = new Vector2(bounds.min.x, bounds.min.y - 0.2f);
		// Bottom-right corner with the same 0.2 drop. It is used only to measure distance2. In the
		// example it is (2,-0.2).
		Vector2 origin2 = new Vector2(bounds.max.x, bounds.min.y - 0.2f);
		// Top-left corner, used only to measure distance. In the example it is (0,1).
		Vector2 origin3 = new Vector2(bounds.min.x, bounds.max.y);
		// Top-right corner, where the third and fourth rays start. In the example it is (2,1).
		Vector2 origin4 = new Vector2(bounds.max.x, bounds.max.y);
		// Width of the collider, used as the length of both horizontal rays. From (2,1) to (0,1)
		// this gives 2.
		float distance = Vector2.Distance(origin4, origin3);
		// Height plus the 0.2 drop, used as the length of both vertical rays. From (2,1) to
		// (2,-0.2) this gives 1.2. The upward ray from (0,-0.2) therefore ends at the top edge, y
		// = 1, and the downward ray from (2,1) ends 0.2 below the bottom.
		float distance2 = Vector2.Distance(origin4, origin2);
		// First cast runs rightward under the bottom edge, from (0,-0.2) to (2,-0.2) in the
		// example. Raycast reports only the nearest collider on layerTrigger, so a closer hit with
		// an unlisted tag hides anything beyond it on this ray.
		rayCast = Physics2D.Raycast(origin, Vector2.right, distance, layerTrigger);
		// RaycastHit2D converts to true only when a collider was hit. A tag that matches none of
		// the tests below drops out of this block to the second ray.
		if (rayCast)
		{
			// On this tag the bomb damages and is always removed, whatever its own tag. If a pool
			// lookup below returns null, it is removed without an explosion.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("NRY4LVNA"))
			{
				// While GameCt.hoisinh is true no health is taken, but the rest of the branch
				// still runs, so the bomb is used up without doing damage.
				if (!GameCt.hoisinh)
				{
					// Static health shared by every bomb that reaches this branch. Example:
					// heathplayer 10 and heathminus 3 leave 7.
					GameCt.heathplayer -= heathminus;
				}
				// Only a bomb tagged "BxU0" or "BxU0OFdc" spawns an explosion and plays the sound
				// on this branch. Under any other own tag it is removed silently after the damage.
				if (base.gameObject.tag == EncryptManager.getInstance().decode("BxU0") || base.gameObject.tag == EncryptManager.getInstance().decode("BxU0OFdc"))
				{
					// The four mabom tests are separate ifs, not an else chain, but mabom holds a
					// single value, so at most one pool is asked.
					if (mabom == 1)
					{
						// Asks the shared pooler for an explosion object of this kind. A null
						// result is handled just below.
						GameObject pooledObjectExpBomEnemy = NewObjectPoolerScript.current.GetPooledObjectExpBomEnemy();
						// An empty pool ends the method before the sound, but the bomb is still
						// deactivated, so the damage above is applied once.
						if (pooledObjectExpBomEnemy == null)
						{
							bomenemy.SetActive(false);
							return;
						}
						// Position and rotation are copied before SetActive, so the explosion is
						// already in place when it becomes active.
						pooledObjectExpBomEnemy.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomEnemy.transform.rotation = base.transform.rotation;
						pooledObjectExpBomEnemy.SetActive(true);
					}
					// mabom 2 follows the same steps as mabom 1, using the
					// GetPooledObjectExpBomPlaneEnemy getter.
					if (mabom == 2)
					{
						GameObject pooledObjectExpBomPlaneEnemy = NewObjectPoolerScript.current.GetPooledObjectExpBomPlaneEnemy();
						if (pooledObjectExpBomPlaneEnemy == null)
						{
							bomenemy.SetActive(false);
							return;
						}
						pooledObjectExpBomPlaneEnemy.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomPlaneEnemy.transform.rotation = base.transform.rotation;
						pooledObjectExpBomPlaneEnemy.SetActive(true);
					}
					// mabom 3 uses the GetPooledObjectExpBomTankEnemy getter, with the same
					// empty-pool handling as above.
					if (mabom == 3)
					{
						GameObject pooledObjectExpBomTankEnemy = NewObjectPoolerScript.current.GetPooledObjectExpBomTankEnemy();
						if (pooledObjectExpBomTankEnemy == null)
						{
							bomenemy.SetActive(false);
							return;
						}
						pooledObjectExpBomTankEnemy.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTankEnemy.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTankEnemy.SetActive(true);
					}
					// mabom 4 uses the GetPooledObjectExpBomTreeEnemy getter. It is the last of
					// the four mabom values that spawn anything.
					if (mabom == 4)
					{
						GameObject pooledObjectExpBomTreeEnemy = NewObjectPoolerScript.current.GetPooledObjectExpBomTreeEnemy();
						if (pooledObjectExpBomTreeEnemy == null)
						{
							bomenemy.SetActive(false);
							return;
						}
						pooledObjectExpBomTreeEnemy.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTreeEnemy.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTreeEnemy.SetActive(true);
					}
					// Played after a successful spawn, or when mabom is outside 1 to 4. The
					// empty-pool returns above skip it.
					SoundEffectHelper.Instance.MakesoundExpbom();
				}
				// Runs whatever the own tag is, so every "NRY4LVNA" hit on this ray removes the
				// bomb. The return keeps the later tag tests and rays from running this frame.
				bomenemy.SetActive(false);
				return;
			}
			// For "Bx0=", only own tag "BxU0" spawns an explosion. "BxU0OFdc" is not accepted
			// here, unlike in the branch above.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("Bx0="))
			{
				if (base.gameObject.tag == EncryptManager.getInstance().decode("BxU0"))
				{
					if (mabom == 1)
					{
						GameObject pooledObjectExpBomEnemy2 = NewObjectPoolerScript.current.GetPooledObjectExpBomEnemy();
						// Unlike the "NRY4LVNA" branch, an empty pool here returns with the bomb
						// still active and without a sound. The whole check then runs again next
						// frame and asks the pool again.
						if (pooledObjectExpBomEnemy2 == null)
						{
							return;
						}
						pooledObjectExpBomEnemy2.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomEnemy2.transform.rotation = base.transform.rotation;
						pooledObjectExpBomEnemy2.SetActive(true);
					}
					if (mabom == 2)
					{
						GameObject pooledObjectExpBomPlaneEnemy2 = NewObjectPoolerScript.current.GetPooledObjectExpBomPlaneEnemy();
						if (pooledObjectExpBomPlaneEnemy2 == null)
						{
							return;
						}
						pooledObjectExpBomPlaneEnemy2.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomPlaneEnemy2.transform.rotation = base.transform.rotation;
						pooledObjectExpBomPlaneEnemy2.SetActive(true);
					}
					if (mabom == 3)
					{
						GameObject pooledObjectExpBomTankEnemy2 = NewObjectPoolerScript.current.GetPooledObjectExpBomTankEnemy();
						if (pooledObjectExpBomTankEnemy2 == null)
						{
							return;
						}
						pooledObjectExpBomTankEnemy2.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTankEnemy2.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTankEnemy2.SetActive(true);
					}
					if (mabom == 4)
					{
						GameObject pooledObjectExpBomTreeEnemy2 = NewObjectPoolerScript.current.GetPooledObjectExpBomTreeEnemy();
						if (pooledObjectExpBomTreeEnemy2 == null)
						{
							return;
						}
						pooledObjectExpBomTreeEnemy2.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTreeEnemy2.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTreeEnemy2.SetActive(true);
					}
				}
				// Sits outside the own-tag test, so on this ray a "Bx0=" hit plays the sound even
				// when no explosion was spawned.
				SoundEffectHelper.Instance.MakesoundExpbom();
				// The bomb is removed for every own tag that reaches this line.
				bomenemy.SetActive(false);
				return;
			}
			// Matches when the hit tag equals the decoded "ARs3" or the decoded "ARs3N1lb". These
			// share one branch with identical handling.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3") || rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3N1lb") || rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3N1lb"))
			{
				// Explosion and sound happen only for own tag "BxU0". Bombs with other own tags
				// are removed silently below.
				if (base.gameObject.tag == EncryptManager.getInstance().decode("BxU0"))
				{
					if (mabom == 1)
					{
						GameObject pooledObjectExpBomEnemy3 = NewObjectPoolerScript.current.GetPooledObjectExpBomEnemy();
						// An empty pool returns with the bomb still active, so this hit is retried
						// on the next frame.
						if (pooledObjectExpBomEnemy3 == null)
						{
							return;
						}
						pooledObjectExpBomEnemy3.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomEnemy3.transform.rotation = base.transform.rotation;
						pooledObjectExpBomEnemy3.SetActive(true);
					}
					if (mabom == 2)
					{
						GameObject pooledObjectExpBomPlaneEnemy3 = NewObjectPoolerScript.current.GetPooledObjectExpBomPlaneEnemy();
						if (pooledObjectExpBomPlaneEnemy3 == null)
						{
							return;
						}
						pooledObjectExpBomPlaneEnemy3.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomPlaneEnemy3.transform.rotation = base.transform.rotation;
						pooledObjectExpBomPlaneEnemy3.SetActive(true);
					}
					if (mabom == 3)
					{
						GameObject pooledObjectExpBomTankEnemy3 = NewObjectPoolerScript.current.GetPooledObjectExpBomTankEnemy();
						if (pooledObjectExpBomTankEnemy3 == null)
						{
							return;
						}
						pooledObjectExpBomTankEnemy3.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTankEnemy3.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTankEnemy3.SetActive(true);
					}
					if (mabom == 4)
					{
						GameObject pooledObjectExpBomTreeEnemy3 = NewObjectPoolerScript.current.GetPooledObjectExpBomTreeEnemy();
						if (pooledObjectExpBomTreeEnemy3 == null)
						{
							return;
						}
						pooledObjectExpBomTreeEnemy3.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTreeEnemy3.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTreeEnemy3.SetActive(true);
					}
					// Sits inside the own-tag test, so bombs not tagged "BxU0" make no sound on
					// this branch.
					SoundEffectHelper.Instance.MakesoundExpbom();
				}
				// Deactivation runs for every own tag, ending this bomb's checks.
				bomenemy.SetActive(false);
				return;
			}
			// On this ray "EQ82OlE=" follows the same rules as the group above: explosion and
			// sound for own tag "BxU0", and removal for any own tag.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("EQ82OlE="))
			{
				if (base.gameObject.tag == EncryptManager.getInstance().decode("BxU0"))
				{
					if (mabom == 1)
					{
						GameObject pooledObjectExpBomEnemy4 = NewObjectPoolerScript.current.GetPooledObjectExpBomEnemy();
						if (pooledObjectExpBomEnemy4 == null)
						{
							return;
						}
						pooledObjectExpBomEnemy4.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomEnemy4.transform.rotation = base.transform.rotation;
						pooledObjectExpBomEnemy4.SetActive(true);
					}
					if (mabom == 2)
					{
						GameObject pooledObjectExpBomPlaneEnemy4 = NewObjectPoolerScript.current.GetPooledObjectExpBomPlaneEnemy();
						if (pooledObjectExpBomPlaneEnemy4 == null)
						{
							return;
						}
						pooledObjectExpBomPlaneEnemy4.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomPlaneEnemy4.transform.rotation = base.transform.rotation;
						pooledObjectExpBomPlaneEnemy4.SetActive(true);
					}
					if (mabom == 3)
					{
						GameObject pooledObjectExpBomTankEnemy4 = NewObjectPoolerScript.current.GetPooledObjectExpBomTankEnemy();
						if (pooledObjectExpBomTankEnemy4 == null)
						{
							return;
						}
						pooledObjectExpBomTankEnemy4.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTankEnemy4.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTankEnemy4.SetActive(true);
					}
					if (mabom == 4)
					{
						GameObject pooledObjectExpBomTreeEnemy4 = NewObjectPoolerScript.current.GetPooledObjectExpBomTreeEnemy();
						if (pooledObjectExpBomTreeEnemy4 == null)
						{
							return;
						}
						pooledObjectExpBomTreeEnemy4.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTreeEnemy4.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTreeEnemy4.SetActive(true);
					}
					// Inside the own-tag test, so a mismatched own tag gives a silent removal.
					SoundEffectHelper.Instance.MakesoundExpbom();
				}
				bomenemy.SetActive(false);
				return;
			}
			// "CRM3PA==" removes the bomb with no damage, explosion or sound, whatever mabom or
			// the own tag is.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("CRM3PA=="))
			{
				bomenemy.SetActive(false);
				return;
			}
		}
		// Second cast runs upward along the left edge, from under the bottom to the top, with
		// length distance2. In the example it goes from (0,-0.2) to (0,1). It is reached only when
		// the first ray hit nothing or an unlisted tag.
		rayCast = Physics2D.Raycast(origin, Vector2.up, distance2, layerTrigger);
		if (rayCast)
		{
			// Same player rule as on the first ray: damage unless hoisinh, explosion and sound for
			// own tag "BxU0" or "BxU0OFdc", and removal in every case.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("NRY4LVNA"))
			{
				if (!GameCt.hoisinh)
				{
					GameCt.heathplayer -= heathminus;
				}
				if (base.gameObject.tag == EncryptManager.getInstance().decode("BxU0") || base.gameObject.tag == EncryptManager.getInstance().decode("BxU0OFdc"))
				{
					if (mabom == 1)
					{
						GameObject pooledObjectExpBomEnemy5 = NewObjectPoolerScript.current.GetPooledObjectExpBomEnemy();
						if (pooledObjectExpBomEnemy5 == null)
						{
							// An empty pool removes the bomb, but the return skips the sound
							// below.
							bomenemy.SetActive(false);
							return;
						}
						pooledObjectExpBomEnemy5.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomEnemy5.transform.rotation = base.transform.rotation;
						pooledObjectExpBomEnemy5.SetActive(true);
					}
					if (mabom == 2)
					{
						GameObject pooledObjectExpBomPlaneEnemy5 = NewObjectPoolerScript.current.GetPooledObjectExpBomPlaneEnemy();
						if (pooledObjectExpBomPlaneEnemy5 == null)
						{
							bomenemy.SetActive(false);
							return;
						}
						pooledObjectExpBomPlaneEnemy5.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomPlaneEnemy5.transform.rotation = base.transform.rotation;
						pooledObjectExpBomPlaneEnemy5.SetActive(true);
					}
					if (mabom == 3)
					{
						GameObject pooledObjectExpBomTankEnemy5 = NewObjectPoolerScript.current.GetPooledObjectExpBomTankEnemy();
						if (pooledObjectExpBomTankEnemy5 == null)
						{
							bomenemy.SetActive(false);
							return;
						}
						pooledObjectExpBomTankEnemy5.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTankEnemy5.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTankEnemy5.SetActive(true);
					}
					if (mabom == 4)
					{
						GameObject pooledObjectExpBomTreeEnemy5 = NewObjectPoolerScript.current.GetPooledObjectExpBomTreeEnemy();
						if (pooledObjectExpBomTreeEnemy5 == null)
						{
							bomenemy.SetActive(false);
							return;
						}
						pooledObjectExpBomTreeEnemy5.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTreeEnemy5.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTreeEnemy5.SetActive(true);
					}
					// Inside the own-tag test, matching the first ray's handling of this tag.
					SoundEffectHelper.Instance.MakesoundExpbom();
				}
				bomenemy.SetActive(false);
				return;
			}
			// On this ray the "Bx0=" sound sits inside the own-tag test. A bomb not tagged "BxU0"
			// is removed without sound here, while on the first ray it makes one.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("Bx0="))
			{
				if (base.gameObject.tag == EncryptManager.getInstance().decode("BxU0"))
				{
					if (mabom == 1)
					{
						GameObject pooledObjectExpBomEnemy6 = NewObjectPoolerScript.current.GetPooledObjectExpBomEnemy();
						// An empty pool returns with the bomb still active, so the check repeats
						// next frame.
						if (pooledObjectExpBomEnemy6 == null)
						{
							return;
						}
						pooledObjectExpBomEnemy6.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomEnemy6.transform.rotation = base.transform.rotation;
						pooledObjectExpBomEnemy6.SetActive(true);
					}
					if (mabom == 2)
					{
						GameObject pooledObjectExpBomPlaneEnemy6 = NewObjectPoolerScript.current.GetPooledObjectExpBomPlaneEnemy();
						if (pooledObjectExpBomPlaneEnemy6 == null)
						{
							return;
						}
						pooledObjectExpBomPlaneEnemy6.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomPlaneEnemy6.transform.rotation = base.transform.rotation;
						pooledObjectExpBomPlaneEnemy6.SetActive(true);
					}
					if (mabom == 3)
					{
						GameObject pooledObjectExpBomTankEnemy6 = NewObjectPoolerScript.current.GetPooledObjectExpBomTankEnemy();
						if (pooledObjectExpBomTankEnemy6 == null)
						{
							return;
						}
						pooledObjectExpBomTankEnemy6.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTankEnemy6.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTankEnemy6.SetActive(true);
					}
					if (mabom == 4)
					{
						GameObject pooledObjectExpBomTreeEnemy6 = NewObjectPoolerScript.current.GetPooledObjectExpBomTreeEnemy();
						if (pooledObjectExpBomTreeEnemy6 == null)
						{
							return;
						}
						pooledObjectExpBomTreeEnemy6.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTreeEnemy6.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTreeEnemy6.SetActive(true);
					}
					SoundEffectHelper.Instance.MakesoundExpbom();
				}
				bomenemy.SetActive(false);
				return;
			}
			// "EQ82OlE=" comes before "CRM3PA==" and the "ARs3" group on this ray, but a collider
			// has a single tag, so the test order never changes which branch runs.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("EQ82OlE="))
			{
				if (base.gameObject.tag == EncryptManager.getInstance().decode("BxU0"))
				{
					if (mabom == 1)
					{
						GameObject pooledObjectExpBomEnemy7 = NewObjectPoolerScript.current.GetPooledObjectExpBomEnemy();
						if (pooledObjectExpBomEnemy7 == null)
						{
							return;
						}
						pooledObjectExpBomEnemy7.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomEnemy7.transform.rotation = base.transform.rotation;
						pooledObjectExpBomEnemy7.SetActive(true);
					}
					if (mabom == 2)
					{
						GameObject pooledObjectExpBomPlaneEnemy7 = NewObjectPoolerScript.current.GetPooledObjectExpBomPlaneEnemy();
						if (pooledObjectExpBomPlaneEnemy7 == null)
						{
							return;
						}
						pooledObjectExpBomPlaneEnemy7.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomPlaneEnemy7.transform.rotation = base.transform.rotation;
						pooledObjectExpBomPlaneEnemy7.SetActive(true);
					}
					if (mabom == 3)
					{
						GameObject pooledObjectExpBomTankEnemy7 = NewObjectPoolerScript.current.GetPooledObjectExpBomTankEnemy();
						if (pooledObjectExpBomTankEnemy7 == null)
						{
							return;
						}
						pooledObjectExpBomTankEnemy7.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTankEnemy7.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTankEnemy7.SetActive(true);
					}
					if (mabom == 4)
					{
						GameObject pooledObjectExpBomTreeEnemy7 = NewObjectPoolerScript.current.GetPooledObjectExpBomTreeEnemy();
						if (pooledObjectExpBomTreeEnemy7 == null)
						{
							return;
						}
						pooledObjectExpBomTreeEnemy7.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTreeEnemy7.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTreeEnemy7.SetActive(true);
					}
					// Inside the own-tag test, so a mismatched own tag gives a silent removal.
					SoundEffectHelper.Instance.MakesoundExpbom();
				}
				bomenemy.SetActive(false);
				return;
			}
			// Same plain removal as on the first ray, with no damage or sound.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("CRM3PA=="))
			{
				bomenemy.SetActive(false);
				return;
			}
			// Here the group's sound comes after the own-tag test, so every hit on this group
			// plays it, unlike the same group on the first ray.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3") || rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3N1lb") || rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3N1lb"))
			{
				if (base.gameObject.tag == EncryptManager.getInstance().decode("BxU0"))
				{
					if (mabom == 1)
					{
						GameObject pooledObjectExpBomEnemy8 = NewObjectPoolerScript.current.GetPooledObjectExpBomEnemy();
						// An empty pool returns before the sound and before deactivation, leaving
						// the bomb active for another try.
						if (pooledObjectExpBomEnemy8 == null)
						{
							return;
						}
						pooledObjectExpBomEnemy8.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomEnemy8.transform.rotation = base.transform.rotation;
						pooledObjectExpBomEnemy8.SetActive(true);
					}
					if (mabom == 2)
					{
						GameObject pooledObjectExpBomPlaneEnemy8 = NewObjectPoolerScript.current.GetPooledObjectExpBomPlaneEnemy();
						if (pooledObjectExpBomPlaneEnemy8 == null)
						{
							return;
						}
						pooledObjectExpBomPlaneEnemy8.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomPlaneEnemy8.transform.rotation = base.transform.rotation;
						pooledObjectExpBomPlaneEnemy8.SetActive(true);
					}
					if (mabom == 3)
					{
						GameObject pooledObjectExpBomTankEnemy8 = NewObjectPoolerScript.current.GetPooledObjectExpBomTankEnemy();
						if (pooledObjectExpBomTankEnemy8 == null)
						{
							return;
						}
						pooledObjectExpBomTankEnemy8.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTankEnemy8.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTankEnemy8.SetActive(true);
					}
					if (mabom == 4)
					{
						GameObject pooledObjectExpBomTreeEnemy8 = NewObjectPoolerScript.current.GetPooledObjectExpBomTreeEnemy();
						if (pooledObjectExpBomTreeEnemy8 == null)
						{
							return;
						}
						pooledObjectExpBomTreeEnemy8.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTreeEnemy8.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTreeEnemy8.SetActive(true);
					}
				}
				// Runs for every own tag, even when no explosion was spawned.
				SoundEffectHelper.Instance.MakesoundExpbom();
				bomenemy.SetActive(false);
				return;
			}
		}
		// Third cast runs leftward along the top edge from the top-right corner, with length
		// distance. In the example it goes from (2,1) to (0,1). Unlike the bottom ray, it lies on
		// the collider's own edge with no offset.
		rayCast = Physics2D.Raycast(origin4, Vector2.left, distance, layerTrigger);
		if (rayCast)
		{
			// The player test comes first on every ray, so a player hit is never handled by the
			// later branches.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("NRY4LVNA"))
			{
				if (!GameCt.hoisinh)
				{
					// Same damage step as on the other rays. It happens before any pool lookup, so
					// an empty pool does not cancel the damage.
					GameCt.heathplayer -= heathminus;
				}
				// The explosion still needs own tag "BxU0" or "BxU0OFdc". The sound call after it
				// does not.
				if (base.gameObject.tag == EncryptManager.getInstance().decode("BxU0") || base.gameObject.tag == EncryptManager.getInstance().decode("BxU0OFdc"))
				{
					if (mabom == 1)
					{
						GameObject pooledObjectExpBomEnemy9 = NewObjectPoolerScript.current.GetPooledObjectExpBomEnemy();
						if (pooledObjectExpBomEnemy9 == null)
						{
							// An empty pool still removes the bomb, but the return skips the
							// sound, so a hit with no explosion object is silent.
							bomenemy.SetActive(false);
							return;
						}
						pooledObjectExpBomEnemy9.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomEnemy9.transform.rotation = base.transform.rotation;
						pooledObjectExpBomEnemy9.SetActive(true);
					}
					if (mabom == 2)
					{
						GameObject pooledObjectExpBomPlaneEnemy9 = NewObjectPoolerScript.current.GetPooledObjectExpBomPlaneEnemy();
						if (pooledObjectExpBomPlaneEnemy9 == null)
						{
							bomenemy.SetActive(false);
							return;
						}
						pooledObjectExpBomPlaneEnemy9.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomPlaneEnemy9.transform.rotation = base.transform.rotation;
						pooledObjectExpBomPlaneEnemy9.SetActive(true);
					}
					if (mabom == 3)
					{
						GameObject pooledObjectExpBomTankEnemy9 = NewObjectPoolerScript.current.GetPooledObjectExpBomTankEnemy();
						if (pooledObjectExpBomTankEnemy9 == null)
						{
							bomenemy.SetActive(false);
							return;
						}
						pooledObjectExpBomTankEnemy9.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTankEnemy9.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTankEnemy9.SetActive(true);
					}
					if (mabom == 4)
					{
						GameObject pooledObjectExpBomTreeEnemy9 = NewObjectPoolerScript.current.GetPooledObjectExpBomTreeEnemy();
						if (pooledObjectExpBomTreeEnemy9 == null)
						{
							bomenemy.SetActive(false);
							return;
						}
						pooledObjectExpBomTreeEnemy9.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTreeEnemy9.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTreeEnemy9.SetActive(true);
					}
				}
				// Played once for this hit. The return below stops the remaining tests, so the
				// sound cannot repeat in the same call.
				SoundEffectHelper.Instance.MakesoundExpbom();
				bomenemy.SetActive(false);
				return;
			}
			// On this ray "EQ82OlE=" is tested before "Bx0=". Its sound sits outside the own-tag
			// test, so every hit on it plays the sound.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("EQ82OlE="))
			{
				if (base.gameObject.tag == EncryptManager.getInstance().decode("BxU0"))
				{
					if (mabom == 1)
					{
						GameObject pooledObjectExpBomEnemy10 = NewObjectPoolerScript.current.GetPooledObjectExpBomEnemy();
						// An empty pool returns with the bomb still active and no sound.
						if (pooledObjectExpBomEnemy10 == null)
						{
							return;
						}
						pooledObjectExpBomEnemy10.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomEnemy10.transform.rotation = base.transform.rotation;
						pooledObjectExpBomEnemy10.SetActive(true);
					}
					if (mabom == 2)
					{
						GameObject pooledObjectExpBomPlaneEnemy10 = NewObjectPoolerScript.current.GetPooledObjectExpBomPlaneEnemy();
						if (pooledObjectExpBomPlaneEnemy10 == null)
						{
							return;
						}
						pooledObjectExpBomPlaneEnemy10.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomPlaneEnemy10.transform.rotation = base.transform.rotation;
						pooledObjectExpBomPlaneEnemy10.SetActive(true);
					}
					if (mabom == 3)
					{
						GameObject pooledObjectExpBomTankEnemy10 = NewObjectPoolerScript.current.GetPooledObjectExpBomTankEnemy();
						if (pooledObjectExpBomTankEnemy10 == null)
						{
							return;
						}
						pooledObjectExpBomTankEnemy10.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTankEnemy10.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTankEnemy10.SetActive(true);
					}
					if (mabom == 4)
					{
						GameObject pooledObjectExpBomTreeEnemy10 = NewObjectPoolerScript.current.GetPooledObjectExpBomTreeEnemy();
						if (pooledObjectExpBomTreeEnemy10 == null)
						{
							return;
						}
						pooledObjectExpBomTreeEnemy10.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTreeEnemy10.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTreeEnemy10.SetActive(true);
					}
				}
				// Reached for every own tag after the optional explosion.
				SoundEffectHelper.Instance.MakesoundExpbom();
				bomenemy.SetActive(false);
				return;
			}
			// "Bx0=" on this ray also plays the sound outside the own-tag test, unlike on the
			// second ray.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("Bx0="))
			{
				if (base.gameObject.tag == EncryptManager.getInstance().decode("BxU0"))
				{
					if (mabom == 1)
					{
						GameObject pooledObjectExpBomEnemy11 = NewObjectPoolerScript.current.GetPooledObjectExpBomEnemy();
						if (pooledObjectExpBomEnemy11 == null)
						{
							return;
						}
						pooledObjectExpBomEnemy11.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomEnemy11.transform.rotation = base.transform.rotation;
						pooledObjectExpBomEnemy11.SetActive(true);
					}
					if (mabom == 2)
					{
						GameObject pooledObjectExpBomPlaneEnemy11 = NewObjectPoolerScript.current.GetPooledObjectExpBomPlaneEnemy();
						if (pooledObjectExpBomPlaneEnemy11 == null)
						{
							return;
						}
						pooledObjectExpBomPlaneEnemy11.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomPlaneEnemy11.transform.rotation = base.transform.rotation;
						pooledObjectExpBomPlaneEnemy11.SetActive(true);
					}
					if (mabom == 3)
					{
						GameObject pooledObjectExpBomTankEnemy11 = NewObjectPoolerScript.current.GetPooledObjectExpBomTankEnemy();
						if (pooledObjectExpBomTankEnemy11 == null)
						{
							return;
						}
						pooledObjectExpBomTankEnemy11.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTankEnemy11.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTankEnemy11.SetActive(true);
					}
					if (mabom == 4)
					{
						GameObject pooledObjectExpBomTreeEnemy11 = NewObjectPoolerScript.current.GetPooledObjectExpBomTreeEnemy();
						if (pooledObjectExpBomTreeEnemy11 == null)
						{
							return;
						}
						pooledObjectExpBomTreeEnemy11.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTreeEnemy11.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTreeEnemy11.SetActive(true);
					}
				}
				SoundEffectHelper.Instance.MakesoundExpbom();
				bomenemy.SetActive(false);
				return;
			}
			// Plain removal, with no damage, explosion or sound.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("CRM3PA=="))
			{
				bomenemy.SetActive(false);
				return;
			}
			// Same "ARs3" group as on the earlier rays. Here, as on the second ray, the sound
			// comes after the own-tag test.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3") || rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3N1lb") || rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3N1lb"))
			{
				if (base.gameObject.tag == EncryptManager.getInstance().decode("BxU0"))
				{
					if (mabom == 1)
					{
						GameObject pooledObjectExpBomEnemy12 = NewObjectPoolerScript.current.GetPooledObjectExpBomEnemy();
						if (pooledObjectExpBomEnemy12 == null)
						{
							return;
						}
						pooledObjectExpBomEnemy12.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomEnemy12.transform.rotation = base.transform.rotation;
						pooledObjectExpBomEnemy12.SetActive(true);
					}
					if (mabom == 2)
					{
						GameObject pooledObjectExpBomPlaneEnemy12 = NewObjectPoolerScript.current.GetPooledObjectExpBomPlaneEnemy();
						if (pooledObjectExpBomPlaneEnemy12 == null)
						{
							return;
						}
						pooledObjectExpBomPlaneEnemy12.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomPlaneEnemy12.transform.rotation = base.transform.rotation;
						pooledObjectExpBomPlaneEnemy12.SetActive(true);
					}
					if (mabom == 3)
					{
						GameObject pooledObjectExpBomTankEnemy12 = NewObjectPoolerScript.current.GetPooledObjectExpBomTankEnemy();
						if (pooledObjectExpBomTankEnemy12 == null)
						{
							return;
						}
						pooledObjectExpBomTankEnemy12.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTankEnemy12.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTankEnemy12.SetActive(true);
					}
					if (mabom == 4)
					{
						GameObject pooledObjectExpBomTreeEnemy12 = NewObjectPoolerScript.current.GetPooledObjectExpBomTreeEnemy();
						if (pooledObjectExpBomTreeEnemy12 == null)
						{
							return;
						}
						pooledObjectExpBomTreeEnemy12.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTreeEnemy12.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTreeEnemy12.SetActive(true);
					}
				}
				// Runs for every own tag, even when mabom spawned nothing.
				SoundEffectHelper.Instance.MakesoundExpbom();
				bomenemy.SetActive(false);
				return;
			}
		}
		// Fourth and last cast runs downward along the right edge from the top-right corner, with
		// length distance2. In the example it goes from (2,1) to (2,-0.2). If it also misses or
		// meets only unlisted tags, the method ends with no effect and the bomb stays active.
		rayCast = Physics2D.Raycast(origin4, Vector2.down, distance2, layerTrigger);
		if (rayCast)
		{
			// Player branch for the last ray, with the same rules as the third ray: damage unless
			// hoisinh, explosion only for the two own tags, and sound for every own tag.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("NRY4LVNA"))
			{
				if (!GameCt.hoisinh)
				{
					GameCt.heathplayer -= heathminus;
				}
				if (base.gameObject.tag == EncryptManager.getInstance().decode("BxU0") || base.gameObject.tag == EncryptManager.getInstance().decode("BxU0OFdc"))
				{
					if (mabom == 1)
					{
						GameObject pooledObjectExpBomEnemy13 = NewObjectPoolerScript.current.GetPooledObjectExpBomEnemy();
						if (pooledObjectExpBomEnemy13 == null)
						{
							// An empty pool removes the bomb but skips the sound.
							bomenemy.SetActive(false);
							return;
						}
						pooledObjectExpBomEnemy13.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomEnemy13.transform.rotation = base.transform.rotation;
						pooledObjectExpBomEnemy13.SetActive(true);
					}
					if (mabom == 2)
					{
						GameObject pooledObjectExpBomPlaneEnemy13 = NewObjectPoolerScript.current.GetPooledObjectExpBomPlaneEnemy();
						if (pooledObjectExpBomPlaneEnemy13 == null)
						{
							bomenemy.SetActive(false);
							return;
						}
						pooledObjectExpBomPlaneEnemy13.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomPlaneEnemy13.transform.rotation = base.transform.rotation;
						pooledObjectExpBomPlaneEnemy13.SetActive(true);
					}
					if (mabom == 3)
					{
						GameObject pooledObjectExpBomTankEnemy13 = NewObjectPoolerScript.current.GetPooledObjectExpBomTankEnemy();
						if (pooledObjectExpBomTankEnemy13 == null)
						{
							bomenemy.SetActive(false);
							return;
						}
						pooledObjectExpBomTankEnemy13.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTankEnemy13.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTankEnemy13.SetActive(true);
					}
					if (mabom == 4)
					{
						GameObject pooledObjectExpBomTreeEnemy13 = NewObjectPoolerScript.current.GetPooledObjectExpBomTreeEnemy();
						if (pooledObjectExpBomTreeEnemy13 == null)
						{
							bomenemy.SetActive(false);
							return;
						}
						pooledObjectExpBomTreeEnemy13.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTreeEnemy13.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTreeEnemy13.SetActive(true);
					}
				}
				// Outside the own-tag test, so every player hit reaching this line plays the
				// sound.
				SoundEffectHelper.Instance.MakesoundExpbom();
				bomenemy.SetActive(false);
				return;
			}
			// "Bx0=" on this ray plays the sound for every own tag.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("Bx0="))
			{
				if (base.gameObject.tag == EncryptManager.getInstance().decode("BxU0"))
				{
					if (mabom == 1)
					{
						GameObject pooledObjectExpBomEnemy14 = NewObjectPoolerScript.current.GetPooledObjectExpBomEnemy();
						// An empty pool returns with the bomb still active, so the check repeats
						// next frame.
						if (pooledObjectExpBomEnemy14 == null)
						{
							return;
						}
						pooledObjectExpBomEnemy14.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomEnemy14.transform.rotation = base.transform.rotation;
						pooledObjectExpBomEnemy14.SetActive(true);
					}
					if (mabom == 2)
					{
						GameObject pooledObjectExpBomPlaneEnemy14 = NewObjectPoolerScript.current.GetPooledObjectExpBomPlaneEnemy();
						if (pooledObjectExpBomPlaneEnemy14 == null)
						{
							return;
						}
						pooledObjectExpBomPlaneEnemy14.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomPlaneEnemy14.transform.rotation = base.transform.rotation;
						pooledObjectExpBomPlaneEnemy14.SetActive(true);
					}
					if (mabom == 3)
					{
						GameObject pooledObjectExpBomTankEnemy14 = NewObjectPoolerScript.current.GetPooledObjectExpBomTankEnemy();
						if (pooledObjectExpBomTankEnemy14 == null)
						{
							return;
						}
						pooledObjectExpBomTankEnemy14.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTankEnemy14.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTankEnemy14.SetActive(true);
					}
					if (mabom == 4)
					{
						GameObject pooledObjectExpBomTreeEnemy14 = NewObjectPoolerScript.current.GetPooledObjectExpBomTreeEnemy();
						if (pooledObjectExpBomTreeEnemy14 == null)
						{
							return;
						}
						pooledObjectExpBomTreeEnemy14.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTreeEnemy14.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTreeEnemy14.SetActive(true);
					}
				}
				SoundEffectHelper.Instance.MakesoundExpbom();
				bomenemy.SetActive(false);
				return;
			}
			// "EQ82OlE=" on this ray has the same handling as "Bx0=" above.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("EQ82OlE="))
			{
				if (base.gameObject.tag == EncryptManager.getInstance().decode("BxU0"))
				{
					if (mabom == 1)
					{
						GameObject pooledObjectExpBomEnemy15 = NewObjectPoolerScript.current.GetPooledObjectExpBomEnemy();
						if (pooledObjectExpBomEnemy15 == null)
						{
							return;
						}
						pooledObjectExpBomEnemy15.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomEnemy15.transform.rotation = base.transform.rotation;
						pooledObjectExpBomEnemy15.SetActive(true);
					}
					if (mabom == 2)
					{
						GameObject pooledObjectExpBomPlaneEnemy15 = NewObjectPoolerScript.current.GetPooledObjectExpBomPlaneEnemy();
						if (pooledObjectExpBomPlaneEnemy15 == null)
						{
							return;
						}
						pooledObjectExpBomPlaneEnemy15.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomPlaneEnemy15.transform.rotation = base.transform.rotation;
						pooledObjectExpBomPlaneEnemy15.SetActive(true);
					}
					if (mabom == 3)
					{
						GameObject pooledObjectExpBomTankEnemy15 = NewObjectPoolerScript.current.GetPooledObjectExpBomTankEnemy();
						if (pooledObjectExpBomTankEnemy15 == null)
						{
							return;
						}
						pooledObjectExpBomTankEnemy15.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTankEnemy15.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTankEnemy15.SetActive(true);
					}
					if (mabom == 4)
					{
						GameObject pooledObjectExpBomTreeEnemy15 = NewObjectPoolerScript.current.GetPooledObjectExpBomTreeEnemy();
						if (pooledObjectExpBomTreeEnemy15 == null)
						{
							return;
						}
						pooledObjectExpBomTreeEnemy15.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTreeEnemy15.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTreeEnemy15.SetActive(true);
					}
				}
				// Outside the own-tag test, so bombs with any own tag make the sound.
				SoundEffectHelper.Instance.MakesoundExpbom();
				bomenemy.SetActive(false);
				return;
			}
			// Plain removal, with no damage, explosion or sound.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("CRM3PA=="))
			{
				bomenemy.SetActive(false);
				return;
			}
			// Last tag group of the last ray. An unlisted tag falls past it to the end of the
			// method with no effect.
			if (rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3") || rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3N1lb") || rayCast.collider.gameObject.tag == EncryptManager.getInstance().decode("ARs3N1lb"))
			{
				if (base.gameObject.tag == EncryptManager.getInstance().decode("BxU0"))
				{
					if (mabom == 1)
					{
						GameObject pooledObjectExpBomEnemy16 = NewObjectPoolerScript.current.GetPooledObjectExpBomEnemy();
						// As elsewhere, an empty pool leaves the bomb active and silent for this
						// frame.
						if (pooledObjectExpBomEnemy16 == null)
						{
							return;
						}
						pooledObjectExpBomEnemy16.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomEnemy16.transform.rotation = base.transform.rotation;
						pooledObjectExpBomEnemy16.SetActive(true);
					}
					if (mabom == 2)
					{
						GameObject pooledObjectExpBomPlaneEnemy16 = NewObjectPoolerScript.current.GetPooledObjectExpBomPlaneEnemy();
						if (pooledObjectExpBomPlaneEnemy16 == null)
						{
							return;
						}
						pooledObjectExpBomPlaneEnemy16.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomPlaneEnemy16.transform.rotation = base.transform.rotation;
						pooledObjectExpBomPlaneEnemy16.SetActive(true);
					}
					if (mabom == 3)
					{
						GameObject pooledObjectExpBomTankEnemy16 = NewObjectPoolerScript.current.GetPooledObjectExpBomTankEnemy();
						if (pooledObjectExpBomTankEnemy16 == null)
						{
							return;
						}
						pooledObjectExpBomTankEnemy16.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTankEnemy16.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTankEnemy16.SetActive(true);
					}
					if (mabom == 4)
					{
						GameObject pooledObjectExpBomTreeEnemy16 = NewObjectPoolerScript.current.GetPooledObjectExpBomTreeEnemy();
						if (pooledObjectExpBomTreeEnemy16 == null)
						{
							return;
						}
						pooledObjectExpBomTreeEnemy16.transform.position = base.gameObject.transform.position;
						pooledObjectExpBomTreeEnemy16.transform.rotation = base.transform.rotation;
						pooledObjectExpBomTreeEnemy16.SetActive(true);
					}
				}
				// Outside the own-tag test, so every hit on this group plays it.
				SoundEffectHelper.Instance.MakesoundExpbom();
				// The method's final statement, so the method ends after this without a return.
				bomenemy.SetActive(false);
			}
		}
	}
}
