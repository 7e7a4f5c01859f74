// Stand-in for the Google Mobile Ads API (an ad service, not rebuilt): no ads are fetched or shown.
// LoadAd loads at once when an ad unit id is set, else fails with a message; shows, loads and
// hides are counted for whoever drives the host.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { Top }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public abstract class Ad
    {
        readonly string adUnitId;
        protected bool loaded;

        protected Ad(string adUnitId) { this.adUnitId = adUnitId; }

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public void LoadAd(AdRequest request)
        {
            loaded = !string.IsNullOrEmpty(adUnitId);
            if (loaded) OnAdLoaded?.Invoke(this, EventArgs.Empty);
            else OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No ad unit id" });
        }

        public void Destroy() => loaded = false;
    }

    public class BannerView : Ad
    {
        public static int Loads, Hides;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId)
        {
            OnAdLoaded += (sender, args) => Loads++;
        }

        public void Hide() => Hides++;
    }

    public class InterstitialAd : Ad
    {
        public static int Shows;

        public InterstitialAd(string adUnitId) : base(adUnitId) { }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (loaded) Shows++;
        }
    }
}
