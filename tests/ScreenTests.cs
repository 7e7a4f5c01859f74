/*
 * Tests cover sound gated by a saved setting, the ad holder and the helpers that end, reparent,
 * mirror or move objects. The ad holder's tests check when interstitials show and are requested
 * again, the banner calls, and that one instance is kept across scene loads. Further tests cover
 * the pop-in scaling and the encode/decode round trip. Ad behaviour is seen through the static
 * counters on InterstitialAd and BannerView, and through Debug.logs lines that exactly match a
 * decoded message. Helper components are put on small switched-on objects built by With.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>Jobs 17 to 21: sound, ads, lifetime helpers, pop-in and the text codec.</summary>
public class ScreenTests : GameTest
{
    [Fact]
    public void SoundsPlayUnlessTheSettingIsTwo()
    {
        SoundEffectHelper sound = Scenes.Sound();
        Host.Step(2);
        sound.MakesoundAttackgun();
        sound.MakesoundExpbom();
        Assert.Equal(new[] { sound.soundAttackgun, sound.soundExpbom }, sound.audioSource.played);

        // A saved sound setting of 2 mutes later calls, so the played list stays at two.
        PlayerPrefs.SetInt(GameCt.strSound, 2);
        Host.Step();
        sound.MakesoundAttackgun();
        Assert.Equal(2, sound.audioSource.played.Count);
    }

    /// <summary>
    /// Counts only log lines equal to the whole decoded message.
    /// </summary>
    static int Logged(string encoded) => Debug.logs.Count(l => l == Decode(encoded));

    const string InterstitialLoaded = "LRs3MFpXJy0RHysnQlsaKgQWFTtXVgsnRR8vMVhGTjEAGTw9QFcKbQ==";

    [Fact]
    public void InterstitialsShowAndAreRequestedAgainAndTheBannerComes()
    {
        ShowAdmob ads = Scenes.Ads("banner-unit", "interstitial-unit");
        Host.Step();
        // One load is logged at start. After a show, the next request comes between 39 and 40.1 s
        // later.
        Assert.Equal(1, Logged(InterstitialLoaded));
        Assert.Same(ads, ShowAdmob.Instance);

        int shows = InterstitialAd.Shows;
        ads.ShowInterstitial2();
        Assert.Equal(shows + 1, InterstitialAd.Shows);
        Host.Run(39);
        Assert.Equal(1, Logged(InterstitialLoaded));
        Host.Run(1.1f);
        Assert.Equal(2, Logged(InterstitialLoaded));

        shows = InterstitialAd.Shows;
        // With the fixed seed, thirty calls show at least once but not every time.
        for (int i = 0; i < 30; i++) ads.ShowInterstitial(0, 3);
        Assert.InRange(InterstitialAd.Shows - shows, 1, 29);

        // showBanner and SetTopBanner each load a banner, and hideBanner hides it.
        int loads = BannerView.Loads, hides = BannerView.Hides;
        ads.showBanner();
        Assert.Equal(loads + 1, BannerView.Loads);
        ads.hideBanner();
        Assert.Equal(hides + 1, BannerView.Hides);
        ads.SetTopBanner();
        Assert.Equal(loads + 2, BannerView.Loads);
    }

    [Fact]
    public void InterstitialThatDidNotLoadShowsNothing()
    {
        // With an empty interstitial unit, neither show call shows anything. Each call logs the
        // decoded message once.
        ShowAdmob ads = Scenes.Ads("banner-unit", "");
        Host.Step();
        int shows = InterstitialAd.Shows;
        ads.ShowInterstitial2();
        ads.ShowInterstitial(0, 0);
        Assert.Equal(shows, InterstitialAd.Shows);
        Assert.Equal(2, Logged("LBQtMURBGioREzg4FlsdYwsVLXREVw8nHFogMUIc"));
    }

    [Fact]
    public void SecondAdHolderFromAReloadGoes()
    {
        ShowAdmob first = Scenes.Ads("banner-unit", "interstitial-unit");
        // After a load, the second holder destroys itself, and the first stays as
        // ShowAdmob.Instance.
        Application.LoadLevel(1);
        ShowAdmob second = Scenes.Ads("banner-unit", "interstitial-unit");
        Host.Step();
        Assert.True(first);
        Assert.False(second);
        Assert.Same(first, ShowAdmob.Instance);
    }

    class EarlyCaller : MonoBehaviour
    {
        /// <summary>
        /// Added before ShowAdmob, this Awake checks that Instance is set even when asked before
        /// the holder's own Awake.
        /// </summary>
        void Awake() => Assert.NotNull(ShowAdmob.Instance);
    }

    [Fact]
    public void AdHolderReachedBeforeItsAwakeStays()
    {
        GameObject go = Scenes.Thing("Ads", 0, 0);
        go.AddComponent<EarlyCaller>();
        ShowAdmob ads = go.AddComponent<ShowAdmob>();
        Scenes.On(go);
        Host.Step();
        Assert.True(ads);
        Assert.Same(ads, ShowAdmob.Instance);
    }

    /// <summary>
    /// Builds a 0.2 box at (x, 0) on layer 0 named after T, adds T and switches the object on.
    /// </summary>
    static GameObject With<T>(float x, string tag = "Untagged") where T : MonoBehaviour, new()
    {
        GameObject go = Scenes.Thing(typeof(T).Name, x, 0, 0.2f, 0.2f, 0, tag);
        go.AddComponent<T>();
        return Scenes.On(go);
    }

    [Fact]
    public void LifetimeHelpersSwitchOffReparentMirrorAndMove()
    {
        GameObject player = Scenes.On(Scenes.Thing("Runner", 0, 0));
        Scenes.Camera(player);
        // Shots moved 40 units out of view switch off. One that starts 30 away stays on, so
        // starting out of view does not end it.
        GameObject seenShot = With<DeleteBulletScript>(0), farShot = With<DeleteBulletScript>(30), enemyShot = With<DeleteBulletEnemyScript>(1);
        Host.Step();
        seenShot.transform.position = new Vector3(40, 0, 0);
        enemyShot.transform.position = new Vector3(-40, 0, 0);
        Host.Step();
        Assert.False(seenShot.activeSelf || enemyShot.activeSelf);
        Assert.True(farShot.activeSelf);

        // Lifetime depends on the tag: the first ends within 0.2 s, the second between 0.2 and 0.6
        // s, and the untagged one between 0.6 and 1.6 s.
        GameObject fast = With<DeleteObj>(0, Decode("VUs=")), mid = With<DeleteObj>(0, Decode("VUg=")), slow = With<DeleteObj>(0);
        Host.Run(0.2f);
        Assert.Equal((false, true, true), (fast.activeSelf, mid.activeSelf, slow.activeSelf));
        Host.Run(0.4f);
        Assert.Equal((false, true), (mid.activeSelf, slow.activeSelf));
        Host.Run(1);
        Assert.False(slow.activeSelf);
        // Taken again from the pool, it gets its full time.
        slow.SetActive(true);
        // One second after switching back on, it is still active, so the timer restarted.
        Host.Run(1);
        Assert.True(slow.activeSelf);

        GameObject removable = With<DeleteScript>(0), explosion = With<DestroyExpScript>(0);
        // Both calls switch their object off.
        removable.GetComponent<DeleteScript>().DeleteOb();
        explosion.GetComponent<DestroyExpScript>().Destroygame();
        Assert.False(removable.activeSelf || explosion.activeSelf);

        GameObject map = Scenes.On(Scenes.Thing("Map", 0, 0));
        GameObject parenter = Scenes.Thing("Parenter", 1, 0, 0.2f, 0.2f);
        SetParent setParent = parenter.AddComponent<SetParent>();
        setParent.map = map;
        setParent.rambo = player;
        Scenes.On(parenter);
        // After two steps the player follows the map, so moving the map to x 2 puts the player at
        // x 2.
        Host.Step(2);
        map.transform.position = new Vector3(2, 0, 0);
        Assert.Equal(2, player.transform.position.x);

        // The wheel mirrors its x scale on every step.
        GameObject wheel = With<PinWheelScript>(0);
        Host.Step();
        float scale = wheel.transform.localScale.x;
        Host.Step();
        Assert.Equal(-scale, wheel.transform.localScale.x);

        GameObject mover = With<MoveScript>(0);
        // Turned 90°, the mover travels along world up and reaches (0, 1) after five steps.
        mover.transform.rotation = Quaternion.Euler(0, 0, 90);
        Host.Step(5);
        Assert.Equal(new Vector2(0, 1), (Vector2)mover.transform.position, new VectorEquality());
    }

    [Fact]
    public void PopInScalesUpToFullSize()
    {
        GameObject popup = Scenes.Thing("Popup", 0, 0);
        popup.transform.localScale = Vector3.zero;
        popup.AddComponent<ShowObj>();
        GameObject dialog = Scenes.On(Scenes.Thing("Dialog", 0, 0));
        dialog.transform.localScale = Vector3.zero;
        Scenes.On(popup);
        Host.Step();
        popup.GetComponent<ShowObj>().ShowDialog(dialog);

        var popupScales = new List<float>();
        var dialogScales = new List<float>();
        for (int i = 0; i < 50; i++)
        {
            Host.Step();
            popupScales.Add(popup.transform.localScale.x);
            dialogScales.Add(dialog.transform.localScale.x);
        }
        // The pop-in springs past full size and settles on it at 1 s; the dialog grows evenly.
        Assert.True(popupScales.Max() > 1.05f);
        Assert.Equal(1, popupScales[49]);
        // The dialog grows 0.02 per step, reaching exactly 1 on the fiftieth step.
        Assert.All(Enumerable.Range(0, 50), i => Assert.Equal(0.02f * (i + 1), dialogScales[i], 3));
    }

    [Fact]
    public void CodecGivesTheTextBackAndRejectsWhatIsNotBase64()
    {
        EncryptManager codec = EncryptManager.getInstance();
        string text = "Xin chào, level 3!";
        // Encoding changes the text, and decoding restores it, accents included. Input that is not
        // Base64 throws FormatException.
        Assert.NotEqual(text, codec.encode(text));
        Assert.Equal(text, codec.decode(codec.encode(text)));
        Assert.Throws<FormatException>(() => codec.decode("not base64!"));
    }

    class VectorEquality : System.Collections.Generic.IEqualityComparer<Vector2>
    {
        public bool Equals(Vector2 a, Vector2 b) => Vector2.Distance(a, b) < 1e-3f;
        /// <summary>
        /// A constant hash sends every pair to Equals, which accepts vectors less than 0.001 apart.
        /// </summary>
        public int GetHashCode(Vector2 v) => 0;
    }
}
