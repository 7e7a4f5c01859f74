using System.Reflection;
using Prime31;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code the scenes that the engine would load: objects with their boxes, layers, tags
/// and scripts, fields set as the Inspector would set them. Tags and names that the scripts
/// compare with come from the scripts' own encoded literals. Objects are built inactive, so Awake
/// runs only once their fields are set; a prefab stays inactive and never runs.
/// </summary>
public static class Scenes
{
    public const int GroundLayer = 8, PlayerLayer = 9, ItemLayer = 10, EnemyLayer = 11, ShotLayer = 12;

    public static string Decode(string text) => EncryptManager.getInstance().decode(text);

    public static int Mask(params int[] layers)
    {
        int mask = 0;
        foreach (int layer in layers) mask |= 1 << layer;
        return mask;
    }

    /// <summary>An inactive object at (x, y), with a box when a size is given.</summary>
    public static GameObject Thing(string name, float x, float y, float width = 0, float height = 0, int layer = 0, string tag = "Untagged")
    {
        var go = new GameObject(name) { layer = layer, tag = tag };
        go.SetActive(false);
        go.transform.position = new Vector3(x, y, 0);
        if (width > 0) go.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        return go;
    }

    public static GameObject Child(GameObject parent, string name, float dx, float dy)
    {
        var go = new GameObject(name);
        go.transform.position = parent.transform.position + new Vector3(dx, dy, 0);
        go.transform.SetParent(parent.transform);
        return go;
    }

    /// <summary>Gives every field of type T on the script a blank placeholder named after it.</summary>
    public static void FillBlanks<T>(object script, System.Func<string, T> make)
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            if (f.FieldType == typeof(T) && f.GetValue(script) == null) f.SetValue(script, make(f.Name));
    }

    public static SoundEffectHelper Sound()
    {
        var go = Thing("Sound", 0, 0);
        var sound = go.AddComponent<SoundEffectHelper>();
        sound.audioSource = go.AddComponent<AudioSource>();
        FillBlanks(sound, name => new AudioClip(name));
        go.SetActive(true);
        return sound;
    }

    public static ShowAdmob Ads(string bannerId, string interstitialId)
    {
        var go = Thing("Ads", 0, 0);
        var ads = go.AddComponent<ShowAdmob>();
        ads.adUnitID = bannerId;
        ads.interUnitID = interstitialId;
        go.SetActive(true);
        return ads;
    }

    /// <summary>Scene 0: the map buttons with their open and locked sprites.</summary>
    public static SelectLevel SelectScreen()
    {
        var go = Thing("SelectLevel", 0, 0);
        var select = go.AddComponent<SelectLevel>();
        FillBlanks(select, name => new Sprite(name));
        FillBlanks(select, name => Thing(name, 0, 0).AddComponent<Image>());
        go.SetActive(true);
        return select;
    }

    public static GameObject Ground(float x, float y, float width) =>
        On(Thing("Ground", x, y, width, 1, GroundLayer, Decode("Bx0=")));

    public static GameObject On(GameObject go)
    {
        go.SetActive(true);
        return go;
    }

    /// <summary>
    /// A pooled shot: it flies along its rotation and switches off once it leaves the view. Enemy
    /// shots fly left unless turned, and hurt the player on contact.
    /// </summary>
    public static GameObject Shot(string tag, bool enemy, float speed)
    {
        var go = Thing(enemy ? "EnemyShot" : "Shot", 0, 0, 0.3f, 0.1f, enemy ? 0 : ShotLayer, tag);
        if (speed != 0) go.AddComponent<MoveScript>().speed = new Vector2(speed, 0);
        if (!enemy)
        {
            go.AddComponent<DeleteBulletScript>();
            return go;
        }
        go.AddComponent<DeleteBulletEnemyScript>();
        var hurt = go.AddComponent<BomEnemyScript1>();
        hurt.bomenemy = go;
        hurt.heathminus = 1;
        hurt.layerTrigger = Mask(PlayerLayer);
        return go;
    }

    /// <summary>A flash, splash or explosion: it switches itself off after its tag's delay.</summary>
    public static GameObject Effect(string name)
    {
        var go = Thing(name, 0, 0);
        go.AddComponent<DeleteObj>();
        return go;
    }

    /// <summary>The pooler with a prefab for each of its getters.</summary>
    public static NewObjectPoolerScript Pooler(int amount = 5)
    {
        var go = Thing("Pooler", 0, 0);
        var pooler = go.AddComponent<NewObjectPoolerScript>();
        pooler.pooledAmount = amount;
        pooler.pooledObject = Shot(Decode("ARs3"), false, 10);
        pooler.pooledObjectAka = Shot(Decode("ARs3NV1T"), false, 10);
        pooler.pooledObjectCoi = Shot(Decode("ARs2"), false, 5);
        pooler.pooledObjectFire = Shot(Decode("ARs2"), false, 5);
        pooler.pooledObjectKnife = Shot(Decode("ARs2"), false, 5);
        var grenade = Thing("Grenade", 0, 0, 0.2f, 0.2f, ShotLayer, Decode("ARs3N1lb"));
        grenade.AddComponent<Rigidbody2D>();
        pooler.pooledObjectBom = grenade;
        pooler.pooledObjectBulletEnemy = pooler.pooledObjectBomEnemy = pooler.pooledObjectCoiEnemy =
            pooler.pooledObjectBulletCoiEnemy = pooler.pooledObjectBomLan = Shot("Untagged", true, -5);
        var planeBomb = Shot(Decode("BxU0"), true, 0);
        planeBomb.AddComponent<Rigidbody2D>();
        planeBomb.GetComponent<BomEnemyScript1>().mabom = 2;
        planeBomb.GetComponent<BomEnemyScript1>().layerTrigger = Mask(PlayerLayer, GroundLayer);
        pooler.pooledObjectBomPlane = planeBomb;
        FillBlanks(pooler, Effect);
        go.SetActive(true);
        return pooler;
    }

    /// <summary>
    /// The player: its box, animators, controller and scripts, with hand and body children and the
    /// muzzle (posBullet) on its right.
    /// </summary>
    public static GameObject Player(float x, float y)
    {
        var go = Thing(Decode("FRY4LVNA"), x, y, 0.3f, 0.7f, PlayerLayer, Decode("NRY4LVNA"));
        go.AddComponent<Animator>();
        go.AddComponent<CharacterController2D>().platformMask = Mask(GroundLayer);
        var hand = Child(go, "Hand", 0, 0);
        hand.AddComponent<Animator>();
        var body = Child(go, "Body", 0, 0);
        body.AddComponent<Animator>();
        var muzzle = Child(go, "PosBullet", 0.4f, 0.1f);
        var player = go.AddComponent<PlayerScript>();
        player.hand = hand;
        player.body = body;
        player.posBullet = muzzle;
        player.layerTrigger = Mask(ItemLayer);
        var respawn = go.AddComponent<PauseAnimationScript>();
        respawn.rambo = go;
        respawn.defend = Thing("Shield", 0, 0);
        respawn.layerTrigger1 = Mask(EnemyLayer);
        var weapons = go.AddComponent<SpawBulletPlayerScript>();
        weapons.rambo = go;
        weapons.posBullet = muzzle;
        return On(go);
    }

    public static SmoothFollow Camera(GameObject player)
    {
        var go = Thing("Main Camera", player.transform.position.x, player.transform.position.y + 2, 0, 0);
        go.AddComponent<Camera>();
        var follow = go.AddComponent<SmoothFollow>();
        follow.player = player.transform;
        follow.rambo = player;
        On(go);
        return follow;
    }

    /// <summary>A soldier that shoots pooled shots (maenemy 1) and takes the player's shots.</summary>
    public static EnemyShort Soldier(float x, float y)
    {
        var go = Thing("Soldier", x, y, 0.4f, 0.8f, EnemyLayer, Decode("CRM3PA=="));
        go.AddComponent<Animator>();
        var soldier = go.AddComponent<EnemyShort>();
        soldier.posBullet = Child(go, "PosBullet", -0.3f, 0.1f).transform;
        soldier.bulletenemy = NewObjectPoolerScript.current.pooledObjectBulletEnemy;
        soldier.numenemy = 1;
        soldier.maenemy = 1;
        soldier.speed = new Vector2(1, 1);
        soldier.layerTrigger = Mask(ShotLayer);
        On(go);
        return soldier;
    }
}
