// Stand-in for GoogleMobileAds.Api (Google Mobile Ads SDK, not rebuilt): a plain stand-in, not the SDK.
// Ads load at once and never fail; showing one prints to standard error.
using System;
#pragma warning disable 0067 // OnAdFailedToLoad: loads never fail here

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }
    public class Reward : EventArgs { }

    public enum AdPosition { Top }

    /// <summary>Sizes in dp.</summary>
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(50);      // 320x50
        public static readonly AdSize Leaderboard = new AdSize(90); // 728x90
        public int Height { get; }
        private AdSize(int height) { Height = height; }
    }

    public class AdRequest
    {
        public class Builder
        {
            public Builder AddTestDevice(string deviceId) { return this; }
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        private readonly AdSize size;
        private bool shown;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { size = adSize; }
        public void LoadAd(AdRequest request) { }
        public void Show() { SetShown(true); }
        public void Hide() { SetShown(false); }
        public void Destroy() { SetShown(false); }
        /// <summary>dp to px: px = dp * dpi / 160.</summary>
        public float GetHeightInPixels() { return size.Height * UnityEngine.Screen.dpi / 160f; }

        private void SetShown(bool value)
        {
            if (shown == value) return;
            shown = value;
            Console.Error.WriteLine(value ? "Ad: banner shown" : "Ad: banner hidden");
        }
    }

    public class InterstitialAd
    {
        private bool loaded;
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { loaded = true; }
        public bool IsLoaded() { return loaded; }
        /// <summary>An interstitial shows once; a new one must be loaded.</summary>
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.Error.WriteLine("Ad: interstitial shown and closed");
        }
    }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; private set; } = new RewardBasedVideoAd();
        /// <summary>Test hook: a fresh singleton without the handlers of earlier runs.</summary>
        public static void ResetForTests() { Instance = new RewardBasedVideoAd(); }

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        private bool loaded;
        private RewardBasedVideoAd() { }
        public void LoadAd(AdRequest request, string adUnitId) { loaded = true; }
        public bool IsLoaded() { return loaded; }

        /// <summary>Plays the video to its end: started, rewarded, closed.</summary>
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.Error.WriteLine("Ad: rewarded video shown");
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward());
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
