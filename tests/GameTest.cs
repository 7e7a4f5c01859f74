using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new game: an empty scene at time 0, GameCt back to its defaults with three
/// lives and full health, nothing saved, and a fixed random seed.
/// </summary>
public abstract class GameTest : IDisposable
{
    static readonly (FieldInfo field, object value)[] Defaults =
        typeof(GameCt).GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => (f, f.GetValue(null))).ToArray();

    protected GameTest()
    {
        Host.Reset();
        foreach (var (field, value) in Defaults) field.SetValue(null, value);
        GameCt.player = 3;
        GameCt.heathplayer = 5;
        GameCt.sttplayer = true;
        PlayerPrefs.DeleteAll();
        UnityEngine.Random.InitState(7);
    }

    public void Dispose() => Host.Reset();

    protected static string Decode(string text) => Scenes.Decode(text);

    protected static T[] Active<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectsOfType<T>();

    /// <summary>
    /// The player standing on ground at x 0, with sound, a camera that follows or stays, and the
    /// pooler; an empty pool (size 0) may not grow.
    /// </summary>
    protected static GameObject Level(bool follow = true, int pool = 5)
    {
        Scenes.Sound();
        Scenes.Pooler(pool).willGrow = pool > 0;
        Scenes.Ground(20, -1, 60);
        GameObject player = Scenes.Player(0, 0.1f);
        if (follow) Scenes.Camera(player);
        else
        {
            Scenes.On(Scenes.Thing("Main Camera", 2.5f, 2.1f)).AddComponent<Camera>();
            GameCt.leftcam = 2.5f - 5 * 16f / 9f;
            GameCt.rightcam = 2.5f + 5 * 16f / 9f;
        }
        Host.Step(5);
        return player;
    }

    /// <summary>A tagged object on a layer, switched on, with a box centred at (x, y).</summary>
    protected static GameObject Tagged(string tag, int layer, float x, float y, float size = 0.2f) =>
        Scenes.On(Scenes.Thing("Tagged", x, y, size, size, layer, tag));

    /// <summary>Does what is given and returns the one shot it set flying.</summary>
    protected static GameObject Spawned(Action act)
    {
        var before = Active<MoveScript>();
        act();
        return Active<MoveScript>().Select(m => m.gameObject).Single(g => !before.Any(b => b.gameObject == g));
    }

    protected static Animator Anim(Component c) => c.GetComponent<Animator>();
}
