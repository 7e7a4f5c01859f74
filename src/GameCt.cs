using UnityEngine;

/// <summary>
/// The game's shared state: every script reads and writes these statics, so scenes pass flags,
/// counters and camera edges to each other without references.
/// </summary>
public class GameCt
{
    // Player and weapon state
    public static bool sttplayer, hoisinh, pause, kclinh, jump, attack, bom, stbom;
    public static bool shortgun, attackak, attackcoi, coi, fire;
    public static int heathplayer, player, numbulletaka, numbulletcoi, loaichet, numbom, huong;

    // Where a respawn lands
    public static bool boat1, boat2, vuc, dung;

    // Maps and levels
    public static bool sttmap2, sttmap3, sttmap4, sttmap5, sttmap6, loaded, winmap, nextlevel;
    public static int level;

    // Camera edges, climbs and descents
    public static bool tangxy, kttangxy, giamxy, ktgiamxy, tangcam;
    public static float leftcam, rightcam, vitribatdaulen, vitribatdauxuong, vitriwin;
    public static Vector2 vitriketthuclen, vitriketthucxuong;

    // MoveScript moves pooled shots along their own rotation, so the shared direction is plain right.
    public static Vector2 direction = new Vector2(1, 0);

    // PlayerPrefs keys of the highest open map and of the sound setting (2 is off).
    public static string strMap = "HighestMap";
    public static string strSound = "SoundState";
}
