/*
 * Each test builds a scene with the Scenes helpers or Level, advances it with Host.Step or
 * Host.Run, then reads the static GameCt fields, component state and what the animators recorded.
 * Input arrives as EasyJoystick move events and Input.Press keys. Pickups and hazards are tagged
 * boxes placed against the player's collider, so the next step finds the overlap. Shots are picked
 * out by Spawned, which compares the active MoveScript set before and after a firing call, and
 * Flight measures their travel over two steps. Animator parameter names and tags are passed
 * through Decode rather than written out.
 */
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 6: level select, control, pickups, weapons, death and respawn, camera.</summary>
public class PlayerTests : GameTest
{
    [Fact]
    public void SavedMapOpensMapsRefillsLivesAndLoadsTheChosenMap()
    {
        // A saved value of 3 should open sttmap2 and sttmap3 and nothing above. Lives, health and
        // sttplayer are zeroed first, so the refill to 3, 5 and true can be seen.
        PlayerPrefs.SetInt(GameCt.strMap, 3);
        GameCt.player = 0;
        GameCt.heathplayer = 0;
        GameCt.sttplayer = false;
        SelectLevel select = Scenes.SelectScreen();
        Host.Step();

        Assert.True(GameCt.sttmap2 && GameCt.sttmap3);
        Assert.False(GameCt.sttmap4 || GameCt.sttmap5 || GameCt.sttmap6);
        Assert.Same(select.openmap3, select.map3.sprite);
        Assert.Same(select.lockmap4, select.map4.sprite);
        Assert.Equal((3, 5, true), (GameCt.player, GameCt.heathplayer, GameCt.sttplayer));

        // Choosing map 3 records level 3 and loads scene 1. Back, on a fresh select screen, loads
        // scene 0.
        select.Map3();
        Assert.Equal((3, 1), (GameCt.level, Application.loadedLevel));
        // A destroyed Unity object compares false, so this checks that the select screen went away
        // with the load.
        Assert.False(select);
        SelectLevel again = Scenes.SelectScreen();
        again.Back();
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void LockedMapDoesNotLoadButMap1Always()
    {
        SelectLevel select = Scenes.SelectScreen();
        Host.Step();

        // With nothing saved, map2 and map6 stay locked, so neither call changes the level or the
        // scene.
        select.Map2();
        select.Map6();
        Assert.Equal((0, 0), (GameCt.level, Application.loadedLevel));
        Assert.Same(select.lockmap2, select.map2.sprite);
        select.Map1();
        Assert.Equal((1, 1), (GameCt.level, Application.loadedLevel));
    }

    [Fact]
    public void JoystickAndKeysDriveThePlayerInsideTheCamera()
    {
        GameObject player = Level();
        Animator body = Anim(player.GetComponent<PlayerScript>().body.transform);
        Assert.True(player.GetComponent<CharacterController2D>().isGrounded);
        float startY = player.transform.position.y;

        // Fifty steps of a full right push carry the player about two units, and the ground keeps
        // y at its start to two places.
        for (int i = 0; i < 50; i++) { EasyJoystick.RaiseMove(new Vector2(1, 0)); Host.Step(); }
        Assert.InRange(player.transform.position.x, 1.5f, 2.5f);
        Assert.Equal(1, body.GetFloat(Decode("Fgo8MVI=")));
        Assert.Equal(startY, player.transform.position.y, 2);

        // An up-right push sets one body bool. A mostly downward push sets another and cuts the
        // collider height from 0.7 to 0.3.
        EasyJoystick.RaiseMove(new Vector2(1, 1));
        Host.Step();
        Assert.True(body.GetBool(Decode("FhM+PEI=")));

        EasyJoystick.RaiseMove(new Vector2(0.1f, -1));
        Host.Step();
        Assert.True(body.GetBool(Decode("FhI8MUI=")));
        Assert.Equal(0.3f, player.GetComponent<BoxCollider2D>().size.y, 3);

        EasyJoystick.RaiseMove(new Vector2(-1, 0));
        Host.Step();
        // A left push flips localScale.x to -1, and ending the move gives the collider back its
        // 0.7 height.
        Assert.Equal(-1, player.transform.localScale.x);
        EasyJoystick.RaiseMoveEnd();
        Assert.Equal(0.7f, player.GetComponent<BoxCollider2D>().size.y, 3);

        // Within three steps the up arrow sets the bool and lifts the player more than 0.2. After
        // 1.5 s the player is back at startY and the bool is clear.
        Input.Press(KeyCode.UpArrow);
        Host.Step(3);
        Assert.True(body.GetBool(Decode("Dw80JA==")));
        Assert.True(player.transform.position.y > startY + 0.2f);
        Host.Run(1.5f);
        Assert.Equal(startY, player.transform.position.y, 2);
        Assert.False(body.GetBool(Decode("Dw80JA==")));

        // H and K each fire their own body trigger, and K also sets GameCt.stbom.
        Input.Press(KeyCode.H);
        Host.Step(2);
        Assert.Contains(Decode("BA4tNVVZ"), body.triggers);
        Input.Press(KeyCode.K);
        Host.Step(2);
        Assert.Contains(Decode("BxU0"), body.triggers);
        Assert.True(GameCt.stbom);

        // Three hundred steps of pushing left leave the player pinned at leftcam, within -0.1 to
        // +0.2 of it.
        for (int i = 0; i < 300; i++) { EasyJoystick.RaiseMove(new Vector2(-1, 0)); Host.Step(); }
        Assert.InRange(player.transform.position.x, GameCt.leftcam - 0.1f, GameCt.leftcam + 0.2f);
    }

    /// <summary>
    /// Centres the tagged item 0.05 left of the player at the bottom edge of the player's collider,
    /// so the two boxes overlap on the next step.
    /// </summary>
    GameObject Pickup(GameObject player, string tag) =>
        Tagged(Decode(tag), Scenes.ItemLayer, player.transform.position.x - 0.05f, player.GetComponent<BoxCollider2D>().bounds.min.y);

    [Fact]
    public void PickupsFillAmmoAndHazardsHurt()
    {
        GameObject player = Level();

        // The first pickup gives 200 rounds, sets attackak and switches the pickup itself off.
        GameObject rifle = Pickup(player, "DA48OVdZDw==");
        Host.Step();
        Assert.Equal(200, GameCt.numbulletaka);
        Assert.True(GameCt.attackak);
        Assert.False(rifle.activeSelf);

        // This pickup replaces the count with 25 and sets coi, fire and attackcoi together.
        Pickup(player, "DA48OVBbHCY=");
        Host.Step();
        Assert.Equal(25, GameCt.numbulletaka);
        Assert.True(GameCt.coi && GameCt.fire && GameCt.attackcoi);

        Pickup(player, "DA48OVRdAw==");
        Host.Step();
        Assert.Equal(15, GameCt.numbom);

        // The hazard takes heathplayer straight to 0 with loaichet 4 and brings out a pooled water
        // effect.
        Pickup(player, "EhstMUQ=");
        Host.Step();
        Assert.Equal((0, 4), (GameCt.heathplayer, GameCt.loaichet));
        Assert.Contains(Active<DeleteObj>(), e => e.name.StartsWith("pooledObjectWater"));

        // With the player restored, an item 0.2 beyond the right edge of its box is still reached
        // and sets vuc.
        Bounds box = player.GetComponent<BoxCollider2D>().bounds;
        GameCt.heathplayer = 5;
        GameCt.sttplayer = true;
        Tagged(Decode("BBggJ0U="), Scenes.ItemLayer, box.max.x + 0.2f, box.center.y);
        Host.Step();
        Assert.True(GameCt.vuc);
    }

    [Fact]
    public void SameAmmoAddsWhileASwitchResets()
    {
        GameObject player = Level();
        // The same tag adds to the count (200 then 400). A different tag resets it to that
        // pickup's amount (25, then 50 on a repeat), and switching back gives 200 again.
        foreach (var (tag, expected) in new[] { ("DA48OVdZDw==", 200), ("DA48OVdZDw==", 400), ("DA48OVVdBw==", 25), ("DA48OVVdBw==", 50), ("DA48OVdZDw==", 200) })
        {
            Pickup(player, tag);
            Host.Step();
            Assert.Equal(expected, GameCt.numbulletaka);
        }
    }

    /// <summary>
    /// Moves the muzzle to the given offset from the player, which chooses the shot's direction,
    /// then returns the single shot the call set flying.
    /// </summary>
    static GameObject Fire(GameObject player, float dx, float dy, System.Action<SpawBulletPlayerScript> shoot)
    {
        var weapons = player.GetComponent<SpawBulletPlayerScript>();
        weapons.posBullet.transform.position = player.transform.position + new Vector3(dx, dy, 0);
        return Spawned(() => shoot(weapons));
    }

    /// <summary>
    /// Two steps of movement give the shot's direction as a displacement vector.
    /// </summary>
    static Vector3 Flight(GameObject shot)
    {
        Vector3 start = shot.transform.position;
        Host.Step(2);
        return shot.transform.position - start;
    }

    [Fact]
    public void WeaponsFirePooledShotsInTheAimedDirection()
    {
        GameObject player = Level();
        // The reset defaults leave shortgun on, so SpawBullet uses it.
        Assert.True(GameCt.shortgun);

        // Right and left muzzles sit 0.4 out and 0.1 up, and up and down muzzles sit just left of
        // centre. Each shot must move more than 0.3 along its own axis in two steps.
        Vector3 right = Flight(Fire(player, 0.4f, 0.1f, w => w.SpawBullet()));
        Vector3 up = Flight(Fire(player, -0.05f, 0.5f, w => w.SpawBullet()));
        Vector3 left = Flight(Fire(player, -0.4f, 0.1f, w => w.SpawBullet()));
        Vector3 down = Flight(Fire(player, -0.05f, -0.3f, w => w.SpawBullet()));
        Assert.True(right.x > 0.3f && up.y > 0.3f && left.x < -0.3f && down.y < -0.3f);
        Assert.Contains(Active<DeleteObj>(), e => e.name.StartsWith("pooledObjectLight"));

        GameCt.attackak = true;
        GameCt.numbulletaka = 2;
        // One rifle shot spends one round (2 to 1) and comes out at x scale 0.7.
        GameObject rifleShot = Fire(player, 0.4f, 0.1f, w => w.SpawBulletaka());
        Assert.Equal((1, 0.7f), (GameCt.numbulletaka, rifleShot.transform.localScale.x));

        GameCt.coi = true;
        Assert.True(Flight(Fire(player, 0.4f, 0.1f, w => w.SpawBulletcoi())).x > 0);
        GameCt.coi = true;
        GameCt.fire = true;
        // After the two coi shots the count reads -1. With fire set, the flame shot is switched
        // off within 0.6 s.
        GameObject flame = Fire(player, 0.4f, 0.1f, w => w.SpawBulletcoi());
        Assert.Equal(-1, GameCt.numbulletaka);
        Host.Run(0.6f);
        Assert.False(flame.activeSelf);

        // With one bomb, the thrown body leaves up and to the right, and numbom and stbom drop to
        // 0 and false. A second call then adds no body.
        GameCt.numbom = 1;
        GameCt.stbom = true;
        player.GetComponent<SpawBulletPlayerScript>().SpawBom();
        Rigidbody2D thrown = Active<Rigidbody2D>().Single();
        Assert.True(thrown.velocity.x > 0 && thrown.velocity.y > 0);
        Assert.Equal((0, false), (GameCt.numbom, GameCt.stbom));
        player.GetComponent<SpawBulletPlayerScript>().SpawBom();
        Assert.Single(Active<Rigidbody2D>());

        // Spawned's Single throws unless SpawBulletDao sets exactly one new shot flying.
        Fire(player, 0.4f, 0.1f, w => w.SpawBulletDao());

        // Turned left on the joystick, the muzzle on its right is mirrored to its left.
        for (int i = 0; i < 2; i++) { EasyJoystick.RaiseMove(new Vector2(-1, 0)); Host.Step(); }
        EasyJoystick.RaiseMoveEnd();
        // Turning left sets huong to 2, and the shot starts left of the player and flies left.
        GameObject leftShot = Spawned(player.GetComponent<SpawBulletPlayerScript>().SpawBullet);
        Assert.Equal(2, GameCt.huong);
        Assert.True(leftShot.transform.position.x < player.transform.position.x && Flight(leftShot).x < 0);
    }

    [Fact]
    public void EmptyPoolFiresNothingAndSpendsNoRound()
    {
        // A pool of size 0 that may not grow fires neither shot, and the rifle keeps its 3 rounds.
        GameObject player = Level(pool: 0);
        GameCt.attackak = true;
        GameCt.numbulletaka = 3;
        var weapons = player.GetComponent<SpawBulletPlayerScript>();
        weapons.SpawBulletaka();
        weapons.SpawBullet();
        Assert.Equal(3, GameCt.numbulletaka);
        Assert.Empty(Active<MoveScript>());
    }

    [Fact]
    public void DeathEndsTheLifeAndPauseRespawnsWithAGrace()
    {
        GameObject player = Level();
        // The soldier's trigger count is taken before the death, so the check three seconds later
        // shows it made no new moves while the player was down.
        EnemyShort soldier = Scenes.Soldier(4, 0.1f);
        Host.Step(2);
        var hand = player.GetComponent<PlayerScript>().hand;
        int soldierMoves = Anim(soldier).triggers.Count;

        // The hazard ends the life: sttplayer goes false, the hand is hidden, and the body has
        // played the state whose hash matches the decoded name.
        Pickup(player, "EhstMUQ=");
        Host.Step(2);
        Assert.False(GameCt.sttplayer);
        Assert.False(hand.activeSelf);
        Assert.Contains(Animator.StringToHash(Decode("ARM8CwI=")), Anim(player.GetComponent<PlayerScript>().body.transform).played);
        Host.Run(3);
        Assert.Equal(soldierMoves, Anim(soldier).triggers.Count);

        float y = player.transform.position.y;
        // Pause spends a life (3 to 2), restores health 5, sets hoisinh and places the player at
        // leftcam + 1 and 4 higher, with a Shield clone.
        player.GetComponent<PauseAnimationScript>().Pause();
        Assert.Equal((2, 5, true, true), (GameCt.player, GameCt.heathplayer, GameCt.sttplayer, GameCt.hoisinh));
        Assert.Equal(GameCt.leftcam + 1, player.transform.position.x, 3);
        Assert.Equal(y + 4, player.transform.position.y, 3);
        Assert.NotNull(GameObject.Find("Shield(Clone)"));
        // The grace lasts between 2.4 and 2.6 s. When it ends the hand shows again.
        Host.Run(2.4f);
        Assert.True(GameCt.hoisinh);
        Host.Run(0.2f);
        Assert.False(GameCt.hoisinh);
        Assert.True(hand.activeSelf);
    }

    [Fact]
    public void NoLivesLeftNoRespawn()
    {
        GameObject player = Level();
        // With no lives left, Pause changes neither the counts nor sttplayer.
        GameCt.player = 0;
        GameCt.heathplayer = -3;
        Host.Step();
        player.GetComponent<PauseAnimationScript>().Pause();
        Assert.Equal((0, -3, false), (GameCt.player, GameCt.heathplayer, GameCt.sttplayer));
    }

    [Fact]
    public void SoldierBesideThePlayerTurnsTheAttackIntoAKnife()
    {
        GameObject player = Level();
        Animator body = Anim(player.GetComponent<PlayerScript>().body.transform);
        // A tagged enemy 0.4 ahead and 0.2 lower sets kclinh, and H then fires a different trigger
        // than with no one near.
        Tagged(Decode("CRM3PA=="), Scenes.EnemyLayer, player.transform.position.x + 0.4f, player.transform.position.y - 0.2f);
        Input.Press(KeyCode.H);
        Host.Step(2);
        Assert.True(GameCt.kclinh);
        Assert.Contains(Decode("BA4tNVVZDSsEFQ=="), body.triggers);
    }

    [Fact]
    public void CameraFollowsRightClimbsDescendsAndRaisesTheWin()
    {
        GameObject player = Level();
        SmoothFollow camera = Object.FindObjectOfType<SmoothFollow>();
        // The camera starts at x 2.5, and leftcam sits 5 * 16 / 9 ≈ 8.89 left of it, about -6.39.
        Assert.Equal(2.5f, camera.transform.position.x, 3);
        Assert.Equal(2.5f - 5 * 16f / 9f, GameCt.leftcam, 3);

        // With tangxy set and vitribatdaulen at 5, sixty steps of 0.05 walk the player from 11 to
        // 14 on the raised ground. The camera rises above 4, and leftcam keeps its offset from the
        // camera.
        Scenes.Ground(15, 2, 10);
        GameCt.tangxy = true;
        GameCt.vitribatdaulen = 5;
        player.transform.position = new Vector3(11, 3.5f, 0);
        Host.Run(1);
        for (int i = 0; i < 60; i++) { player.transform.position += new Vector3(0.05f, 0, 0); Host.Step(); }
        float climbed = camera.transform.position.y;
        Assert.True(climbed > 4, "camera y " + climbed);
        Assert.Equal(camera.transform.position.x - 5 * 16f / 9f, GameCt.leftcam, 1);

        float x = camera.transform.position.x;
        // Sending the player back to x 5 never pulls the camera left.
        player.transform.position = new Vector3(5, 0.1f, 0);
        Host.Run(1);
        Assert.True(camera.transform.position.x >= x);

        // With giamxy set and vitribatdauxuong at 20, walking on from 21 brings the camera down
        // more than 1, to about 2 above the player.
        GameCt.giamxy = true;
        GameCt.vitribatdauxuong = 20;
        player.transform.position = new Vector3(21, 0.1f, 0);
        for (int i = 0; i < 60; i++) { player.transform.position += new Vector3(0.05f, 0, 0); Host.Step(); }
        Assert.True(camera.transform.position.y < climbed - 1, "camera y " + camera.transform.position.y);
        Assert.Equal(player.transform.position.y + 2, camera.transform.position.y, 1);

        // With dung and tangcam set, the camera moves right by exactly 0.5 over three steps while
        // the player stands still.
        GameCt.dung = true;
        GameCt.tangcam = true;
        x = camera.transform.position.x;
        Host.Step(3);
        Assert.Equal(x + 0.5f, camera.transform.position.x, 3);

        // With winmap set and vitriwin at 30, nextlevel stays false until the player's x reaches
        // 30.
        GameCt.winmap = true;
        GameCt.vitriwin = 30;
        Host.Step();
        Assert.False(GameCt.nextlevel);
        player.transform.position = new Vector3(30, 0.1f, 0);
        Host.Step();
        Assert.True(GameCt.nextlevel);
    }
}
