/*
 * Exercises each enemy and level-object script through scenes built with the Scenes helpers,
 * starting from Level(), which returns the player. Each test advances frame by frame with
 * Host.Step or over seconds with Host.Run, then asserts on transforms, health fields, static
 * GameCt state, the triggers, bools and state hashes the stub Animator records, and the clips
 * recorded by the sound helper's audio source. Most enemies are configured first and then switched
 * on with Scenes.On. Hits are simulated by tagged objects placed on an edge of the target's box.
 * Tags, triggers and state names stay encoded and pass through Decode before comparison.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 7 to 16: the enemies and the level's objects, against the player at x 0.</summary>
public class EnemyTests : GameTest
{
    /// <summary>An enemy with a box and an animator, not yet switched on.</summary>
    static T Enemy<T>(float x, float y = 0.1f, float width = 0.4f, float height = 0.8f) where T : MonoBehaviour, new()
    {
        // The Animator is added before the script component, so it already exists when the script
        // is attached.
        GameObject go = Scenes.Thing(typeof(T).Name, x, y, width, height, Scenes.EnemyLayer, Decode("CRM3PA=="));
        go.AddComponent<Animator>();
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Prefab instances are later found by this name plus the "(Clone)" suffix.
    /// </summary>
    static GameObject Prefab(string name) => Scenes.Thing(name, 0, 0);

    /// <summary>A tagged shot lying on the given edge of the object's box.</summary>
    static GameObject Hit(Component target, string tag, int side)
    {
        Bounds b = target.GetComponent<BoxCollider2D>().bounds;
        // side 0 puts the shot on the left edge at mid height, 2 on the right edge at mid height
        // and 1 on the top edge at mid width. Any other value, such as the 3 used for the plane,
        // puts it at the box centre.
        float x = side == 0 ? b.min.x : side == 2 ? b.max.x : b.center.x;
        // The shot goes on the shot layer, which the tests' layerTrigger masks include.
        return Tagged(Decode(tag), Scenes.ShotLayer, x, side == 1 ? b.max.y : b.center.y);
    }

    /// <summary>
    /// Counts only entries equal to the given clip, so other sounds recorded by the shared source
    /// do not disturb the count.
    /// </summary>
    static int Played(AudioClip clip) => SoundEffectHelper.Instance.audioSource.played.Count(c => c == clip);

    /// <summary>
    /// A death may be marked by any one of these encoded triggers; IsDeath decodes each one and
    /// compares it with the given trigger.
    /// </summary>
    static readonly string[] DeathTriggers = { "ARM8ZQ==", "ARM8Zg==", "ARM8Zw==", "ARM8YA==" };

    static bool IsDeath(string trigger) => DeathTriggers.Any(d => Decode(d) == trigger);

    [Fact]
    public void SoldierWaitsUntilSeenThenFiresWalksAndKnives()
    {
        GameObject player = Level();
        EnemyShort far = Scenes.Soldier(30, 0.1f);
        EnemyShort soldier = Scenes.Soldier(3, 0.1f);
        soldier.numbullet = 2;
        Host.Step(2);
        // Only the near soldier starts. The stub camera's default size 5 and aspect 16:9 give a
        // half-width of about 8.9 units, well short of x 30 while the view stays near the player
        // at 0.
        Assert.False(far.start);
        Assert.Equal(1, soldier.transform.localScale.x);
        Assert.Contains(Decode("BA4tNVVZ"), Anim(soldier).triggers);

        // Each SendMessage call runs the method by name; two calls match numbullet 2.
        soldier.SendMessage("SpawBullet");
        soldier.SendMessage("SpawBullet");
        float x = soldier.transform.position.x;
        Host.Step(10);
        // Both shots have flown left of x 2, starting from the soldier at x 3.
        Assert.Equal(2, Active<DeleteBulletEnemyScript>().Count(s => s.transform.position.x < 2));
        // The soldier has moved 0.2 left over the ten steps; precision 2 compares to two decimal
        // places.
        Assert.Equal(x - 0.2f, soldier.transform.position.x, 2);
        Assert.True(Anim(soldier).GetBool(Decode("Fw83")));

        // Putting the soldier 0.3 right of the player brings it to close range, where the longer
        // encoded trigger is expected.
        soldier.transform.position = player.transform.position + new Vector3(0.3f, 0, 0);
        Host.Step();
        Assert.Contains(Decode("BA4tNVVZCiIK"), Anim(soldier).triggers);
        int health = GameCt.heathplayer;
        // CheckKnife deals the close-range damage, which costs 3 health here.
        soldier.SendMessage("CheckKnife");
        Assert.Equal(health - 3, GameCt.heathplayer);

        // Left of the player, it turns to face it, its muzzle turns with it, and its shot flies right.
        EnemyShort left = Scenes.Soldier(-3, 0.1f);
        Host.Step(2);
        Transform shot = Spawned(() => left.SendMessage("SpawBullet")).transform;
        float start = shot.position.x;
        Host.Step(5);
        // The shot starts right of the soldier and keeps moving right, so both the muzzle and the
        // direction flipped.
        Assert.True(start > left.transform.position.x && shot.position.x > start);
    }

    [Fact]
    public void SoldierShotDownDropsItsBossAndIsRemoved()
    {
        GameObject player = Level();
        EnemyShort soldier = Scenes.Soldier(3, 0.1f);
        // With heathenemy 2, two player shots kill it. With maquai 1 and boss set, exactly one
        // Boss(Clone) is expected after death.
        soldier.heathenemy = 2;
        soldier.maquai = 1;
        soldier.boss = Prefab("Boss");
        var weapons = player.GetComponent<SpawBulletPlayerScript>();
        // Half a second of running lets each shot from the player's weapon reach the soldier at x
        // 3.
        weapons.SpawBullet();
        Host.Run(0.5f);
        Assert.Equal(1, soldier.heathenemy);
        Assert.Contains(Active<DeleteObj>(), e => e.name.StartsWith("pooledObjectExpbulletEnemy"));
        weapons.SpawBullet();
        Host.Run(0.5f);
        Assert.True(soldier.sttdie);
        Assert.Contains(Anim(soldier).triggers, IsDeath);
        Assert.Single(Active<Transform>(), t => t.name == "Boss(Clone)");
        // Even with the player pressed against it, a dead soldier gives no close-range trigger and
        // no second death trigger.
        player.transform.position = soldier.transform.position + new Vector3(0.3f, 0, 0);
        Host.Step(3);
        Assert.DoesNotContain(Decode("BA4tNVVZCiIK"), Anim(soldier).triggers);
        Assert.Single(Anim(soldier).triggers, IsDeath);

        // DelBox shrinks the box to 0.17 high, checked to three decimals. After 2.1 s,
        // Assert.False relies on the destroyed object's bool conversion reading false.
        soldier.DelBox();
        Assert.Equal(0.17f, soldier.GetComponent<BoxCollider2D>().size.y, 3);
        Host.Run(2.1f);
        Assert.False(soldier);
    }

    /// <summary>
    /// Each encoded tag costs its own damage, 1, 2 or 5, from a health of 20, leaving 19, 18 or 15.
    /// The three steps show that the shot is switched off after it is counted and is not counted
    /// again.
    /// </summary>
    [Theory]
    [InlineData("ARs3", 1)]
    [InlineData("ARs3NV1T", 2)]
    [InlineData("ARs2", 5)]
    public void HitTagsCostTheirDamageAndShotsAreCountedOnceAndSwitchedOff(string tag, int damage)
    {
        Level();
        EnemyShort soldier = Scenes.Soldier(3, 0.1f);
        soldier.heathenemy = 20;
        Host.Step();
        GameObject shot = Hit(soldier, tag, 0);
        Host.Step(3);
        Assert.Equal(20 - damage, soldier.heathenemy);
        Assert.False(shot.activeSelf);
    }

    [Fact]
    public void EmptyExplosionPoolLeavesTheHitForTheNextFrame()
    {
        // A pool of size 0 has no explosion to give. The hit therefore waits: health stays 2 and
        // the shot stays active.
        Level(pool: 0);
        EnemyShort soldier = Scenes.Soldier(3, 0.1f);
        Host.Step(2);
        GameObject shot = Hit(soldier, "ARs3", 0);
        Host.Step(2);
        Assert.Equal(2, soldier.heathenemy);
        Assert.True(shot.activeSelf);
        // Once the pool may grow, the waiting hit lands on the next step, taking health from 2 to
        // 1.
        NewObjectPoolerScript.current.willGrow = true;
        Host.Step();
        Assert.Equal(1, soldier.heathenemy);
        Assert.False(shot.activeSelf);
    }

    [Fact]
    public void KnifeSoldierWalksUpStabsAndDiesToHits()
    {
        Level();
        ShortEnemyScript knifer = Enemy<ShortEnemyScript>(2);
        knifer.speed = new Vector2(1, 1);
        knifer.layerTrigger = Scenes.Mask(Scenes.ShotLayer);
        // Speed and mask are set before Scenes.On switches the knifer on.
        Scenes.On(knifer.gameObject);
        Host.Step(2);
        Assert.True(knifer.start);
        // Animator.Play takes hashes, so the expected state is compared through StringToHash.
        Assert.Contains(Animator.StringToHash(Decode("ABQ8OU9tGy0BJQ==")), Anim(knifer).played);
        Host.Run(2);
        // Two seconds of walking bring it from x 2 to within half a unit of the player.
        Assert.InRange(knifer.transform.position.x, 0, 0.5f);
        Assert.Contains(Decode("BA4tNVVZCiIK"), Anim(knifer).triggers);
        knifer.SendMessage("CheckKnife");
        // From the level's starting health of 5 (the grace test asserts 5), one stab costs 3 and
        // leaves 2.
        Assert.Equal(2, GameCt.heathplayer);

        // The stab clip's event starts the SetAttackdao coroutine: 0.1 s on, it walks and stabs again.
        float stabbedAt = knifer.transform.position.x;
        knifer.SendMessage("SetAttackdao");
        Host.Run(0.2f);
        // After 0.2 s it is nearer the player than where it stabbed, and it has set the
        // close-range trigger a second time.
        Assert.True(Mathf.Abs(knifer.transform.position.x) < Mathf.Abs(stabbedAt));
        Assert.Equal(2, Anim(knifer).triggers.Count(t => t == Decode("BA4tNVVZCiIK")));

        // One hit from the left and one from the right each cost 1 of its 2 health, so it can be
        // hit from either side.
        Hit(knifer, "ARs3", 0);
        Host.Step();
        Assert.Equal(1, knifer.heathenemy);
        Hit(knifer, "ARs3", 2);
        Host.Step();
        Assert.True(knifer.sttdie);
        Assert.Contains(Anim(knifer).triggers, IsDeath);
    }

    [Fact]
    public void GunnerFiresAVolleyThenClosesInToMelee()
    {
        GameObject player = Level();
        ShotEnemyScript gunner = Enemy<ShotEnemyScript>(4);
        gunner.numbullet = 1;
        gunner.speed = new Vector2(1, 1);
        gunner.bulletenemy = Prefab("GunnerShot");
        // The muzzle child sits 0.3 left of the gunner, toward the player at x 0.
        gunner.posBullet = Scenes.Child(gunner.gameObject, "PosBullet", -0.3f, 0).transform;
        gunner.layerTrigger = Scenes.Mask(Scenes.PlayerLayer);
        Scenes.On(gunner.gameObject);
        Host.Step();
        // This hash is reused at the end to show the gunner has returned to the same state.
        int shoot = Animator.StringToHash(Decode("ABQ8OU9tHSsKDg=="));
        Assert.Contains(shoot, Anim(gunner).played);

        gunner.SendMessage("SpawBullet");
        gunner.SendMessage("SpawBullet");
        gunner.SendMessage("SetEnemy");
        // The two SpawBullet calls leave two GunnerShot clones active.
        Assert.Equal(2, Active<Transform>().Count(t => t.name == "GunnerShot(Clone)"));
        Host.Run(4);
        Assert.Contains(Animator.StringToHash(Decode("ABQ8OU9tHDYL")), Anim(gunner).played);
        // Four seconds later another encoded state has played, and the gunner has closed from x 4
        // to about 1.5.
        Assert.InRange(gunner.transform.position.x, 1.4f, 1.6f);

        // With the player 0.2 to its left, a third encoded state plays. Once the player moves off
        // to x -3, half a second passes with no new plays.
        player.transform.position = gunner.transform.position + new Vector3(-0.2f, 0, 0);
        Host.Step();
        Assert.Contains(Animator.StringToHash(Decode("ABQ8OU9tDzcRGzo/aVYPLA==")), Anim(gunner).played);
        player.transform.position = new Vector3(-3, 0.1f, 0);
        int plays = Anim(gunner).played.Count;
        Host.Run(0.5f);
        Assert.Equal(plays, Anim(gunner).played.Count);
        // After CheckKnife222, the last state played is again the first one.
        gunner.CheckKnife222();
        Host.Step(2);
        Assert.Equal(shoot, Anim(gunner).played.Last());
    }

    [Fact]
    public void BomberThrowsThenWalksKnivesAndDies()
    {
        Level();
        BomEnemyScript bomber = Enemy<BomEnemyScript>(2);
        bomber.numbullet = 1;
        bomber.heathenemy = 2;
        bomber.speed = new Vector2(1, 1);
        bomber.bulletenemy = Prefab("Bomb");
        bomber.expbullet = Prefab("Blast");
        bomber.posBullet = Scenes.Child(bomber.gameObject, "PosBullet", -0.3f, 0.3f).transform;
        bomber.layerTrigger = Scenes.Mask(Scenes.ShotLayer);
        Scenes.On(bomber.gameObject);
        Host.Step();
        // Starting sets an encoded trigger, and a SpawBullet call creates a Bomb clone that can be
        // found by name.
        Assert.Contains(Decode("BxU0"), Anim(bomber).triggers);
        bomber.SendMessage("SpawBullet");
        Assert.NotNull(GameObject.Find("Bomb(Clone)"));

        // After 2.5 s, the bool that the soldier test also checks is set, and the bomber has
        // reached close range.
        Host.Run(2.5f);
        Assert.True(Anim(bomber).GetBool(Decode("Fw83")));
        Assert.Contains(Decode("BA4tNVVZCiIK"), Anim(bomber).triggers);
        bomber.SendMessage("CheckKnife");
        Assert.Equal(2, GameCt.heathplayer);

        Hit(bomber, "ARs3", 0);
        Host.Step();
        Assert.Equal(1, bomber.heathenemy);
        // The first hit also spawns a Blast clone from expbullet.
        Assert.NotNull(GameObject.Find("Blast(Clone)"));
        Hit(bomber, "ARs3", 2);
        Host.Step(3);
        Assert.True(bomber.sttdie);
        // Three steps after the killing hit, only one death trigger has been set; 1.1 s later the
        // bomber is destroyed.
        Assert.Single(Anim(bomber).triggers, IsDeath);
        Host.Run(1.1f);
        Assert.False(bomber);
    }

    [Fact]
    public void PlaneHoversBombsInBurstsFallsAndLeavesAWreck()
    {
        GameObject player = Level();
        // The plane starts 4 above the player's x, 1 wide and 0.4 high.
        PlaneEnemyScript plane = Enemy<PlaneEnemyScript>(0, 4, 1, 0.4f);
        plane.numbullet = 1;
        plane.timeRate = 0.1f;
        plane.heathenemy = 11;
        plane.planeno = Prefab("Wreck");
        plane.posBullet = Scenes.Child(plane.gameObject, "PosBullet", 0, -0.3f);
        plane.layerTrigger = Scenes.Mask(Scenes.ShotLayer);
        plane.layerTrigger1 = Scenes.Mask(Scenes.GroundLayer);
        Scenes.On(plane.gameObject);
        AudioClip bombSound = SoundEffectHelper.Instance.soundBomPlane;
        Host.Run(0.5f);
        // In the first 0.5 s a burst plays the plane bomb sound 2 to 4 times. The next 1.2 s stay
        // quiet, and within 2 more seconds bombing resumes.
        int burst = Played(bombSound);
        Assert.InRange(burst, 2, 4);
        Host.Run(1.2f);
        Assert.Equal(burst, Played(bombSound));
        Host.Run(2);
        Assert.True(Played(bombSound) > burst);
        // By then it hovers 2 above the player's height, to one decimal.
        Assert.Equal(player.transform.position.y + 2, plane.transform.position.y, 1);

        // While GameCt.hoisinh is true, the plane stays exactly where it was even though the
        // player moves 1 unit.
        GameCt.hoisinh = true;
        Vector3 frozen = plane.transform.position;
        player.transform.position += new Vector3(1, 0, 0);
        Host.Run(0.5f);
        Assert.Equal(frozen, plane.transform.position);
        GameCt.hoisinh = false;

        // A shot at the box centre takes health from 11 to 10 and sets an encoded trigger; the
        // second, different tag kills it.
        Hit(plane, "ARs3", 3);
        Host.Step();
        Assert.Equal(10, plane.heathenemy);
        Assert.Contains(Decode("BBQ9NVg="), Anim(plane).triggers);
        Hit(plane, "ARs3N1lb", 3);
        Host.Step();
        Assert.True(plane.die);
        Bounds b = plane.GetComponent<BoxCollider2D>().bounds;
        // Ground is laid 1 beyond the plane's right edge at its bottom. The plane drifts right as
        // it falls, then switches off and leaves a Wreck clone.
        Scenes.Ground(b.max.x + 1, b.min.y, 1);
        float x = plane.transform.position.x;
        Host.Run(0.3f);
        Assert.True(plane.transform.position.x > x);
        Host.Run(1);
        Assert.False(plane.gameObject.activeSelf);
        Assert.NotNull(GameObject.Find("Wreck(Clone)"));
    }

    [Fact]
    public void BikeRidesLeftHurtsOnceAndExplodes()
    {
        Level();
        GameObject go = Scenes.Thing("Bike", 3, -0.3f, 0.6f, 0.4f, Scenes.EnemyLayer);
        BikeScript bike = go.AddComponent<BikeScript>();
        bike.heathminus = 2;
        bike.bomexp = Prefab("BikeBlast");
        // The bike's mask covers both the player and shot layers, so it reacts to either.
        bike.layerTrigger = Scenes.Mask(Scenes.PlayerLayer, Scenes.ShotLayer);
        Scenes.On(go);
        Host.Step();
        Hit(bike, "ARs3", 0);
        Host.Step();
        Assert.Equal(4, bike.heath);
        Host.Run(3.5f);
        Assert.True(go.transform.position.x < 0);
        // After 3.5 s the bike has ridden past the player to x < 0. The player has lost heathminus
        // 2 (5 to 3) just once over the whole ride.
        Assert.Equal(3, GameCt.heathplayer);

        Host.Run(1);
        // The other tag ends the bike: it is switched off and a BikeBlast clone appears.
        Hit(bike, "ARs3N1lb", 0);
        Host.Step();
        Assert.False(go.activeSelf);
        Assert.NotNull(GameObject.Find("BikeBlast(Clone)"));
    }

    [Fact]
    public void BarrierTakesHitsFromThreeSidesAndDiesOnce()
    {
        Level();
        BarrierScript barrier = Enemy<BarrierScript>(3, 0, 1, 1);
        barrier.heathenemy = 4;
        barrier.expbom = Prefab("BarrierBlast");
        Scenes.FillBlanks(barrier, name => Prefab("Pickup"));
        barrier.layerTrigger = Scenes.Mask(Scenes.ShotLayer);
        Scenes.On(barrier.gameObject);
        Host.Step();

        Hit(barrier, "ARs3", 0);
        Host.Step();
        // Hits from the left, the top and the right go 4 to 3, then 3 to 1 with the tag that costs
        // 2 in the theory test, then a kill.
        Assert.Equal(3, barrier.heathenemy);
        Hit(barrier, "ARs3NV1T", 1);
        Host.Step();
        Assert.Equal(1, barrier.heathenemy);
        Assert.Contains(Decode("EQgsOlFWDy0="), Anim(barrier).triggers);
        Hit(barrier, "ARs3N1lb", 2);
        Host.Step();
        Assert.True(barrier.sttdie);
        // On death the box is disabled, so further shots find nothing to hit.
        Assert.False(barrier.GetComponent<BoxCollider2D>().enabled);

        Host.Run(1.4f);
        // By 1.4 s exactly one pickup has dropped, the big explosion sound has played once and the
        // short encoded trigger has been set once. About 0.2 s later the barrier is gone.
        Assert.Single(Active<Transform>(), t => t.name == "Pickup(Clone)");
        Assert.Equal(1, Played(SoundEffectHelper.Instance.soundExpbigbom));
        Assert.Single(Anim(barrier).triggers, t => t == Decode("ARM8"));
        Host.Run(0.2f);
        Assert.False(barrier);
    }

    static BomEnemyScript1 Bomb(GameObject player, float dy)
    {
        // The bomb is placed at the player's x, dy above the player's y. It sits on layer 0 and
        // uses its own object as bomenemy.
        GameObject go = Scenes.Thing("EnemyBomb", player.transform.position.x, player.transform.position.y + dy, 0.2f, 0.2f, 0, Decode("BxU0"));
        BomEnemyScript1 bomb = go.AddComponent<BomEnemyScript1>();
        bomb.mabom = 1;
        bomb.heathminus = 2;
        bomb.bomenemy = go;
        bomb.layerTrigger = Scenes.Mask(Scenes.PlayerLayer, Scenes.GroundLayer);
        Scenes.On(go);
        return bomb;
    }

    [Fact]
    public void EnemyBombHurtsAndBurstsAndTheMortarFires()
    {
        GameObject player = Level();
        BomEnemyScript1 bomb = Bomb(player, 0.3f);
        // At 0.3 above, the bomb touches the player. It costs heathminus 2 (5 to 3), switches off,
        // takes an explosion from the pool and plays the sound once.
        Host.Step();
        Assert.Equal(3, GameCt.heathplayer);
        Assert.False(bomb.gameObject.activeSelf);
        Assert.Contains(Active<DeleteObj>(), e => e.name.StartsWith("pooledObjectExpBomEnemy"));
        Assert.Equal(1, Played(SoundEffectHelper.Instance.soundExpbom));

        BomEnemyScript1 grounded = Bomb(player, -0.7f);
        // Placed 0.7 below and 3 to the right, it meets only ground: it switches off without
        // hurting.
        grounded.transform.position += new Vector3(3, 0, 0);
        Host.Step();
        Assert.False(grounded.gameObject.activeSelf);
        Assert.Equal(3, GameCt.heathplayer);

        GameObject mortar = Scenes.Thing("Mortar", 4, 0);
        SpawCoiScript spawner = mortar.AddComponent<SpawCoiScript>();
        spawner.posBullet = Scenes.Child(mortar, "PosBullet", -0.3f, 0.2f);
        spawner.khoi = Prefab("Smoke");
        Scenes.On(mortar);
        int shots = Active<DeleteBulletEnemyScript>().Length;
        // Calling Pause on the mortar makes one Smoke clone and one more active enemy shot.
        spawner.Pause();
        Assert.NotNull(GameObject.Find("Smoke(Clone)"));
        Assert.Equal(shots + 1, Active<DeleteBulletEnemyScript>().Length);
    }

    [Fact]
    public void EnemyBombDoesNoHarmDuringTheGrace()
    {
        GameObject player = Level();
        GameCt.hoisinh = true;
        BomEnemyScript1 bomb = Bomb(player, 0.3f);
        Host.Step();
        // During hoisinh the bomb still switches off, but health stays at 5.
        Assert.Equal(5, GameCt.heathplayer);
        Assert.False(bomb.gameObject.activeSelf);
    }

    [Fact]
    public void EnemyBombWithNoBurstFreeHurtsOnce()
    {
        GameObject player = Level(pool: 0);
        BomEnemyScript1 bomb = Bomb(player, 0.3f);
        // With no pool explosion free, three steps still cost only one hit, 5 to 3.
        Host.Step(3);
        Assert.Equal(3, GameCt.heathplayer);
        Assert.False(bomb.gameObject.activeSelf);
    }

    static BoatScript Boat(GameObject player, int numfish)
    {
        // The boat is on the ground layer, 2 wide, and 4 to the right of the player. Each thrown
        // fish copies a prefab whose lobTime is 1.
        GameObject go = Scenes.Thing("Boat", 4, -0.7f, 2, 0.4f, Scenes.GroundLayer);
        BoatScript boat = go.AddComponent<BoatScript>();
        boat.player = player;
        boat.maboat = 1;
        boat.numfish = numfish;
        boat.timeRate = 0.5f;
        boat.speed = new Vector2(5, 5);
        boat.olderman = Scenes.Child(go, "Rower", 0, 0.5f);
        boat.olderman.AddComponent<Animator>();
        boat.posBullet = Scenes.Child(go, "PosBullet", 1, 0);
        boat.fish = Prefab("Fish");
        boat.fish.AddComponent<FishEnemyScript>().lobTime = 1;
        boat.layerTrigger = Scenes.Mask(Scenes.PlayerLayer);
        Scenes.On(go);
        return boat;
    }

    [Fact]
    public void BoatCarriesThePlayerThrowsFishAndClearsItsFlagOutOfView()
    {
        GameObject player = Level(follow: false);
        BoatScript boat = Boat(player, 5);
        player.GetComponent<PauseAnimationScript>().boat1 = boat.gameObject;
        Host.Step();
        // With the player off the boat, GameCt.boat1 is false and the rower's Animator is
        // disabled.
        Assert.False(GameCt.boat1);
        Assert.False(boat.olderman.GetComponent<Animator>().enabled);

        // With the player on the boat at x 4, boat1 is set, the rower animates and the player
        // moves with the boat.
        player.transform.position = new Vector3(4, 0.1f, 0);
        Host.Step(5);
        Assert.True(GameCt.boat1);
        Assert.True(boat.olderman.GetComponent<Animator>().enabled);
        Assert.Equal(boat.transform.position.x, player.transform.position.x, 1);
        FishEnemyScript fish = Active<FishEnemyScript>().First();
        // The fish's rotation maps local +x to world -x, so it faces left.
        Assert.Equal(-1, (fish.transform.rotation * new Vector3(1, 0, 0)).x, 3);

        Vector3 start = fish.transform.position;
        fish.SetFishRun();
        fish.FishMove();
        Host.Run(1.05f);
        Assert.Equal(start.y + 1.5f, fish.transform.position.y, 3);
        Assert.Equal(start.x + 10, fish.transform.position.x, 3);

        player.transform.position = new Vector3(0, 0.1f, 0);
        Host.Run(2);
        Assert.False(GameCt.boat1);
        // With the player's health at 0, Pause puts the player 1 right of GameCt.leftcam.
        GameCt.heathplayer = 0;
        Host.Step();
        player.GetComponent<PauseAnimationScript>().Pause();
        Assert.Equal(GameCt.leftcam + 1, player.transform.position.x, 3);
    }

    [Fact]
    public void BoatThrowsNoMoreThanItsFish()
    {
        GameObject player = Level(follow: false);
        Boat(player, 2).speed = Vector2.zero;
        player.transform.position = new Vector3(4, 0.1f, 0);
        // With the boat held still and numfish 2, three seconds of throwing still leave only 2
        // fish.
        Host.Run(3);
        Assert.Equal(2, Active<FishEnemyScript>().Length);
    }

    [Fact]
    public void CaptiveIsShotFreePacesFleesAndDropsItsItem()
    {
        Level();
        OlderManScript captive = Enemy<OlderManScript>(3);
        captive.stt = 1;
        captive.loaiitem = 1;
        captive.speed = new Vector2(1, 1);
        captive.itemaka = Prefab("RifleItem");
        captive.thung = Scenes.On(Scenes.Thing("Cage", 3, 0.1f));
        captive.gameObject.AddComponent<Rigidbody2D>().gravityScale = 0;
        captive.layerTrigger = Scenes.Mask(Scenes.ShotLayer);
        captive.layerTrigger1 = Scenes.Mask(Scenes.PlayerLayer);
        Scenes.On(captive.gameObject);
        Host.Step();
        // Starting plays an encoded state, compared by its hash.
        Assert.Contains(Animator.StringToHash(Decode("ChY9MURfDy06Ejg6UQ==")), Anim(captive).played);

        Hit(captive, "ARs3", 0);
        Host.Step();
        // The first hit takes heath to 1. The second frees the captive: thung is destroyed and an
        // encoded bool is set.
        Assert.Equal(1, captive.heath);
        Hit(captive, "ARs3", 0);
        Host.Step(2);
        Assert.False(captive.thung);
        Assert.True(Anim(captive).GetBool(Decode("BBYwM15GBy0C")));
        float y = captive.transform.position.y, minX = 3, maxX = 3;
        for (int i = 0; i < 125; i++)
        {
            // Over 125 steps it paces between about 2.45 and 3.55 around its start at x 3, and it
            // drops more than 1 unit.
            Host.Step();
            minX = System.Math.Min(minX, captive.transform.position.x);
            maxX = System.Math.Max(maxX, captive.transform.position.x);
        }
        Assert.True(captive.transform.position.y < y - 1);
        Assert.InRange(maxX, 3.45f, 3.6f);
        Assert.InRange(minX, 2.4f, 2.55f);

        // The player touches only its right side.
        captive.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        // The captive's velocity is zeroed first, so the box stays where the player contact is
        // placed on its right edge.
        Bounds box = captive.GetComponent<BoxCollider2D>().bounds;
        Tagged(Decode("NRY4LVNA"), Scenes.PlayerLayer, box.max.x, box.center.y);
        Host.Step(3);
        // That touch sets thoat, plays the captive sound once and sets another encoded bool.
        Assert.True(captive.thoat);
        Assert.Equal(1, Played(SoundEffectHelper.Instance.soundOlderman));
        Assert.True(Anim(captive).GetBool(Decode("ERI2NUI=")));

        // With loaiitem 1, InsItem drops itemaka. With 0, and prefabs supplied through FillBlanks,
        // it picks a type from 5 to 11.
        captive.InsItem();
        Assert.NotNull(GameObject.Find("RifleItem(Clone)"));
        captive.loaiitem = 0;
        Scenes.FillBlanks(captive, name => Prefab(name));
        captive.InsItem();
        Assert.InRange(captive.loaiitem, 5, 11);
        // Seven seconds later the captive object is destroyed.
        Host.Run(7);
        Assert.False(captive);
    }
}
