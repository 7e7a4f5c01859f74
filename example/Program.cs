using System;
using UnityEngine;

/// <summary>
/// One short play: the level-select screen opens maps from the saved progress, Map1 loads scene 1,
/// then the player runs right on the joystick and fires at a soldier ahead.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // Scene 0: the level-select screen, with a highest open map of 2 saved.
        PlayerPrefs.SetInt(GameCt.strMap, 2);
        Scenes.Sound();
        Scenes.Ads("banner-unit", "interstitial-unit");
        SelectLevel select = Scenes.SelectScreen();
        Host.Step(3);
        Console.WriteLine($"Open maps: 2 {GameCt.sttmap2}, 3 {GameCt.sttmap3}, 4 {GameCt.sttmap4}, 5 {GameCt.sttmap5}, 6 {GameCt.sttmap6}");
        select.Map1();
        Console.WriteLine($"Map1 chosen: level {GameCt.level}, scene {Application.loadedLevel} loaded");

        // Scene 1: ground, player, camera, pooler and one soldier ahead.
        Scenes.Sound();
        Scenes.Pooler();
        Scenes.Ground(20, -1, 60);
        GameObject player = Scenes.Player(0, 0.1f);
        SmoothFollow camera = Scenes.Camera(player);
        EnemyShort soldier = Scenes.Soldier(9, 0.1f);
        var weapons = player.GetComponent<SpawBulletPlayerScript>();
        Animator soldierAnimator = soldier.GetComponent<Animator>();
        int soldierAttacks = 0;

        for (int frame = 1; frame <= 300; frame++)
        {
            // Joystick right for 2.5 s, then released; then fire twice a second.
            if (frame <= 125) EasyJoystick.RaiseMove(new Vector2(1, 0));
            else if (frame == 126) EasyJoystick.RaiseMoveEnd();
            else if (frame % 25 == 0) Input.Press(KeyCode.H);
            Host.Step();
            // The attack clips would call their SpawBullet events.
            if (frame > 126 && frame % 25 == 1) weapons.SpawBullet();
            if (soldier && soldierAnimator.triggers.Count > soldierAttacks)
            {
                soldierAttacks = soldierAnimator.triggers.Count;
                if (!soldier.sttdie) soldier.SpawBullet();
            }
            if (frame % 50 == 0)
                Console.WriteLine($"{Time.time:F0} s: player x {player.transform.position.x:F2}, camera x {camera.transform.position.x:F2}, " +
                                  $"health {GameCt.heathplayer}, shots in flight {UnityEngine.Object.FindObjectsOfType<MoveScript>().Length}, " +
                                  $"soldier health {soldier.heathenemy}");
        }
        Console.WriteLine(soldier.sttdie ? "The soldier died." : "The soldier lives.");
    }
}
