/*
 * Awake stores the instance in the static current, through which other scripts reach it. Start
 * then fills a list of pooledAmount switched-off clones for each prefab field that is set, keyed
 * by the prefab itself. Each public getter hands its prefab field to GetFrom, which returns the
 * first clone not active in the hierarchy, or appends a new one when willGrow allows. A clone
 * counts as taken only while it is active, so the caller switches it on to claim it and switches
 * it off to give it back. Getters called before Start return null, because no pool exists yet.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps inactive clones of each shot, flash, bomb and explosion prefab so scripts take one and
/// switch it on instead of instantiating. A getter returns a free clone, a new one when the pool
/// may grow, else null.
/// </summary>
public class NewObjectPoolerScript : MonoBehaviour
{
    /// <summary>
    /// Set by Awake; if more than one pooler wakes, the last one wins, and the field stays null
    /// until one wakes.
    /// </summary>
    public static NewObjectPoolerScript current;

    /// <summary>
    /// Clones made per distinct prefab in Start; with 0 the pools start empty and fill only through
    /// growth.
    /// </summary>
    public int pooledAmount = 20;
    /// <summary>
    /// When false, a getter gives null once every clone of its prefab is active.
    /// </summary>
    public bool willGrow = true;

    public GameObject pooledObject;
    public GameObject pooledObjectLight;
    public GameObject pooledObjectAka;
    public GameObject pooledObjectLightAka;
    public GameObject pooledObjectCoi;
    public GameObject pooledObjectFire;
    public GameObject pooledObjectBom;
    public GameObject pooledObjectKnife;
    public GameObject pooledObjectWater;
    public GameObject pooledObjectExpbulletEnemy;
    public GameObject pooledObjectExpBom;
    public GameObject pooledObjectBomPlane;
    public GameObject pooledObjectCoiEnemy;
    public GameObject pooledObjectBulletEnemy;
    public GameObject pooledObjectBomEnemy;
    public GameObject pooledObjectBulletCoiEnemy;
    public GameObject pooledObjectBomLan;
    public GameObject pooledObjectExpBomEnemy;
    public GameObject pooledObjectExpBomPlaneEnemy;
    public GameObject pooledObjectExpBomTankEnemy;
    public GameObject pooledObjectExpBomTreeEnemy;

    /// <summary>
    /// Keyed by prefab reference, so fields that hold the same prefab share one list; a field left
    /// null gets no entry.
    /// </summary>
    Dictionary<GameObject, List<GameObject>> pools = new Dictionary<GameObject, List<GameObject>>();

    void Awake()
    {
        current = this;
    }

    void Start()
    {
        GameObject[] prefabs = { pooledObject, pooledObjectLight, pooledObjectAka, pooledObjectLightAka, pooledObjectCoi,
            pooledObjectFire, pooledObjectBom, pooledObjectKnife, pooledObjectWater, pooledObjectExpbulletEnemy,
            pooledObjectExpBom, pooledObjectBomPlane, pooledObjectCoiEnemy, pooledObjectBulletEnemy, pooledObjectBomEnemy,
            pooledObjectBulletCoiEnemy, pooledObjectBomLan, pooledObjectExpBomEnemy, pooledObjectExpBomPlaneEnemy,
            pooledObjectExpBomTankEnemy, pooledObjectExpBomTreeEnemy };
        foreach (GameObject prefab in prefabs)
        {
            // Skipping a prefab already seen keeps a shared pool single: if five fields hold one
            // prefab and pooledAmount is 5, that prefab gets 5 clones, not 25.
            if (prefab == null || pools.ContainsKey(prefab)) continue;
            pools[prefab] = new List<GameObject>();
            for (int i = 0; i < pooledAmount; i++)
            {
                pools[prefab].Add(NewClone(prefab));
            }
        }
    }

    GameObject NewClone(GameObject prefab)
    {
        GameObject obj = Instantiate(prefab);
        // Switched off so the new clone counts as free in GetFrom, whatever state Instantiate left
        // it in.
        obj.SetActive(false);
        return obj;
    }

    GameObject GetFrom(GameObject prefab)
    {
        // A null prefab, or one that Start has not pooled, yields null, so callers must check.
        if (prefab == null || !pools.ContainsKey(prefab)) return null;
        // The scan goes in list order, so a clone handed out but not yet switched on is handed out
        // again by the next call.
        foreach (GameObject obj in pools[prefab])
        {
            // A clone that a script destroyed is skipped.
            if (obj != null && !obj.activeInHierarchy) return obj;
        }
        if (!willGrow) return null;
        GameObject grown = NewClone(prefab);
        // The list keeps the grown clone for good; pools never shrink.
        pools[prefab].Add(grown);
        return grown;
    }

    /// <summary>
    /// Each getter reads its field at call time, so setting a field later to a prefab Start never
    /// pooled makes that getter return null.
    /// </summary>
    public GameObject GetPooledObject() { return GetFrom(pooledObject); }
    public GameObject GetPooledObjectLight() { return GetFrom(pooledObjectLight); }
    public GameObject GetPooledObjectAka() { return GetFrom(pooledObjectAka); }
    public GameObject GetPooledObjectLightAka() { return GetFrom(pooledObjectLightAka); }
    public GameObject GetPooledObjectCoi() { return GetFrom(pooledObjectCoi); }
    public GameObject GetPooledObjectFire() { return GetFrom(pooledObjectFire); }
    public GameObject GetPooledObjectBom() { return GetFrom(pooledObjectBom); }
    public GameObject GetPooledObjectKnife() { return GetFrom(pooledObjectKnife); }
    public GameObject GetPooledObjectWater() { return GetFrom(pooledObjectWater); }
    public GameObject GetPooledObjectExpbulletEnemy() { return GetFrom(pooledObjectExpbulletEnemy); }
    public GameObject GetPooledObjectExpBom() { return GetFrom(pooledObjectExpBom); }
    public GameObject GetPooledObjectBomPlane() { return GetFrom(pooledObjectBomPlane); }
    public GameObject GetPooledObjectCoiEnemy() { return GetFrom(pooledObjectCoiEnemy); }
    public GameObject GetPooledObjectBulletEnemy() { return GetFrom(pooledObjectBulletEnemy); }
    public GameObject GetPooledObjectBomEnemy() { return GetFrom(pooledObjectBomEnemy); }
    public GameObject GetPooledObjectBulletCoiEnemy() { return GetFrom(pooledObjectBulletCoiEnemy); }
    public GameObject GetPooledObjectBomLan() { return GetFrom(pooledObjectBomLan); }
    public GameObject GetPooledObjectExpBomEnemy() { return GetFrom(pooledObjectExpBomEnemy); }
    public GameObject GetPooledObjectExpBomPlaneEnemy() { return GetFrom(pooledObjectExpBomPlaneEnemy); }
    public GameObject GetPooledObjectExpBomTankEnemy() { return GetFrom(pooledObjectExpBomTankEnemy); }
    public GameObject GetPooledObjectExpBomTreeEnemy() { return GetFrom(pooledObjectExpBomTreeEnemy); }
}
