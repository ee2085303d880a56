/*
 * Drives AdMob banner, interstitial and rewarded video ads, and turns ad callbacks into queued
 * analytics events and a reward flag on the current match. initializeAds creates all three ad
 * kinds once, after which the show and hide methods act on them; showBanner also initializes on
 * demand. The four ad callbacks only set fields or queue events under a lock, and Update flushes
 * that queue to the game manager and retries rewarded loads. Rewarded loads are limited to one
 * attempt per 10 seconds, and interstitials to a remote-configured interval.
 */
using GoogleMobileAds.Api;
using System;
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable 0067
/// <summary>
/// Start reads OneburgerGameManager.oneburgerGame, so that static must be set by then; most methods
/// here dereference the cached reference.
/// </summary>
public class OneburgerAdsManager : MonoBehaviour
{

    private OneburgerGameManager oneburgerGame;

    private bool lastAdsRemovedCached = false;
    private bool hasReadAdsRemovedFromDatabaseAtLeastOnce = false;

    private float lastRefreshBannerTime;
    /// <summary>
    /// Starts at 0, so with a 60 second interval no interstitial can show before Time.time reaches
    /// 60.
    /// </summary>
    private float lastShownInterstitialTime;
    private bool isAdsInitialized = false;
    private BannerView bannerView;
    private InterstitialAd interstitial;
    /// <summary>
    /// Holds the height of the last requested AdSize, for example 50 for Banner or 90 for
    /// Leaderboard; updateBannerSizeIfNeeded compares against it to decide on a rebuild.
    /// </summary>
    private float bannerHeight;
    private bool bannerVisibility = false; // True if we wanted to show the banner, before hiding it
    private RewardBasedVideoAd rewardBasedVideo;

    private string rewardedUnitId;
    /// <summary>
    /// Starts at -15 so the first load passes the 10 second gate even at Time.time 0, because -15 +
    /// 10 = -5 is not greater than 0.
    /// </summary>
    private float lastTriedStartLoadVideoTime = -15f;
    private bool hasFailedToLoadVideo;
    private bool rewardBasedEventHandlersSet = false;

    /// <summary>
    /// Filled by the ad callbacks and by game calls, and drained only by sendEventsIfNeeded from
    /// Update.
    /// </summary>
    private List<OneburgerAnalyticsEventType> eventList;

    private void Start()
    {
        oneburgerGame = OneburgerGameManager.oneburgerGame;
        eventList = new List<OneburgerAnalyticsEventType>();
    }

    /// <summary>
    /// Runs every frame: queued events are sent first, then a pending rewarded reload is attempted.
    /// </summary>
    void Update()
    {
        sendEventsIfNeeded();
        loadRewardedVideoIfNeeded();
    }

    private void RequestRewardBasedVideo()
    {

        rewardedUnitId = OneburgerConfigKeys.ADMOB_ANDROID_REWARDED_VIDEO;
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        // RewardBasedVideoAd.Instance is one shared object, so handlers are attached only once;
        // repeated calls would otherwise stack duplicate subscriptions and fire each handler
        // several times.
        if (!rewardBasedEventHandlersSet)
        {
            rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
            rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
            rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;

            rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
            rewardBasedEventHandlersSet = true;
        }

        startLoadingRewardedVideo();
    }

    /// <summary>
    /// Only raises isPendingGiveRewardFromVideo on the current match, and setRewardedVideoasViewed
    /// clears it. With no current match, the reward is dropped.
    /// </summary>
    private void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {

        if (oneburgerGame.currentMatch != null)
        {
            oneburgerGame.currentMatch.isPendingGiveRewardFromVideo = true;
        }
    }

    /// <summary>
    /// This flag makes the next isRewardedAdLoaded call retry the load, subject to the 10 second
    /// gate.
    /// </summary>
    private void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        hasFailedToLoadVideo = true;
    }

    private void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        // Defers the reload to loadRewardedVideoIfNeeded, which Update calls on Unity's main
        // thread.
        pendingLoadNewRewardedVideo = true;
    }
    private void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {

        // Ad callbacks may come on the ad library's thread, so the list is locked.
        lock (eventList)
        {
            eventList.Add(OneburgerAnalyticsEventType.REWARDED_VIDEO_STARTED);
        }

    }

    private bool pendingLoadNewRewardedVideo;
    private void loadRewardedVideoIfNeeded()
    {
        // Kept pending while the 10 second gate would skip the load, so a video closed within 10
        // seconds of the last attempt is still reloaded once the gate passes.
        if (!pendingLoadNewRewardedVideo || lastTriedStartLoadVideoTime + 10f > Time.time)
        {
            return;
        }

        startLoadingRewardedVideo();

        pendingLoadNewRewardedVideo = false;
    }

    private void startLoadingRewardedVideo()
    {
        // Not attempt to do it more than once every 10 seconds
        if (lastTriedStartLoadVideoTime + 10f > Time.time)
        {
            return;
        }
        // The attempt time is stored before the request, so even a failed load blocks retries for
        // 10 seconds. Clearing the flag means only a failure of this attempt triggers the next
        // retry.
        lastTriedStartLoadVideoTime = Time.time;
        hasFailedToLoadVideo = false;


        AdRequest request = new AdRequest.Builder().Build();
        // Needs RequestRewardBasedVideo to have set rewardBasedVideo and rewardedUnitId first.
        rewardBasedVideo.LoadAd(request, rewardedUnitId);
    }
    public void showRewardedVideoNow()
    {
        // Does nothing when no video is ready; the check may start a reload as a side effect.
        if (!isRewardedAdLoaded())
        {
            return;
        }
        rewardBasedVideo.Show();
    }

    /// <summary>
    /// Not a pure query: when the video is not loaded and the last load failed, it starts a new
    /// load, which the 10 second gate may skip. It returns false before RequestRewardBasedVideo has
    /// run.
    /// </summary>
    public bool isRewardedAdLoaded()
    {
        if (rewardBasedVideo == null)
        {
            return false;
        }
        if (rewardBasedVideo.IsLoaded())
        {
            return true;
        }

        if (hasFailedToLoadVideo)
        {
            startLoadingRewardedVideo();
        }
        return false;
    }

    private void RequestBanner(AdSize bannerSize)
    {

        string adUnitId = OneburgerConfigKeys.ADMOB_ANDROID_BANNER_320x50;

        // The unit id must match the size: a Leaderboard request uses the 728x90 unit, and every
        // other size keeps the 320x50 unit.
        if (bannerSize == AdSize.Leaderboard)
        {
            adUnitId = OneburgerConfigKeys.ADMOB_ANDROID_BANNER_728x90;
        }

        bannerHeight = bannerSize.Height;

        bannerView = new BannerView(adUnitId, bannerSize, AdPosition.Top);

        AdRequest request;
        // Create an empty ad request.
        if (Debug.isDebugBuild)
        {
            // Debug builds register test device ids on the request, so ads served to those devices
            // are test ads.
            request = new AdRequest.Builder()
                    .AddTestDevice("SIMULATOR")
                    .AddTestDevice("TEST_DEVICE_ID_1")
                    .AddTestDevice("TEST_DEVICE_ID_2")
                    .AddTestDevice("TEST_DEVICE_ID_3")
                    .Build();
        }
        else
        {
            request = new AdRequest.Builder().Build();
        }

        // Load the banner with the request.
        bannerView.LoadAd(request);
    }
    /// <summary>
    /// Each call replaces the interstitial with a new object, which lets
    /// showInterstitialIfApplicable call it again to reload an ad that is not ready.
    /// </summary>
    private void RequestInterstitial()
    {

        // Initialize an InterstitialAd.
        this.interstitial = new InterstitialAd(OneburgerConfigKeys.ADMOB_ANDROID_INTERSTITIAL_KEY);
        // Create an empty ad request.
        AdRequest request;
        if (Debug.isDebugBuild)
        {
            request = new AdRequest.Builder()
                    .AddTestDevice("SIMULATOR")
                    .AddTestDevice("TEST_DEVICE_ID_1")
                    .AddTestDevice("TEST_DEVICE_ID_2")
                    .AddTestDevice("TEST_DEVICE_ID_3")
                    .Build();
        } else
        {
            request = new AdRequest.Builder().Build();
        }

        //Load the interstitial with the request.
        this.interstitial.LoadAd(request);
    }

    /// <summary>
    /// The force-show debug switch takes precedence over force-remove. With neither switch set, or
    /// before Start has cached the game manager, ads are not treated as removed.
    /// </summary>
    public bool isAdsRemoved()
    {

        if (oneburgerGame == null)
        {
            return false;
        }

        if (OneburgerConfigDebug.is_FORCE_SHOW_ADS())
        {
            return false;
        }

        if (OneburgerConfigDebug.is_FORCE_REMOVE_ADS())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Runs at most once, because the flag is set before the three kinds are created. The banner is
    /// hidden at the end, so it appears only after showBanner.
    /// </summary>
    public void initializeAds()
    {

        if (isAdsRemoved())
        {
            return;
        }
        
        if (isAdsInitialized)
        {
            return;
        }
        isAdsInitialized = true;
        initializeInterstitials();
        initializeBanners();
        initializeRewardedVideos();
        hideBanner();
    }

    private void initializeRewardedVideos()
    {
        RequestRewardBasedVideo();
    }

    /// <summary>
    /// Picks Leaderboard only when the screen is at least 728 dp wide and 12 percent of its height
    /// is at least 90 dp, with pixels converted by dpi / 160. At 320 dpi the factor is 2, so it
    /// needs a width of 1456 px and a height of 1500 px, since 1500 * 0.12 = 180. If Screen.dpi
    /// reports 0, both thresholds become 0 and Leaderboard is chosen.
    /// </summary>
    private void initializeBanners()
    {
        int maxHeight = (int)(Screen.height * 0.12f);
        int maxWidth = Screen.width;
        AdSize bannerSize = AdSize.Banner; // Sizing to 320x50 px, this matches the most installed android phone.

        if (maxWidth >= 728 * (Screen.dpi / 160) && maxHeight >= 90 * (Screen.dpi / 160))
        {
            bannerSize = AdSize.Leaderboard;
        }

        RequestBanner(bannerSize);
    }

    private void initializeInterstitials()
    {
        RequestInterstitial();
    }

    /// <summary>
    /// Does nothing before initializeAds has run. Otherwise it records the banner as not wanted,
    /// which updateBannerSizeIfNeeded uses to restore that state after a rebuild.
    /// </summary>
    public void hideBanner()
    {
        if (bannerView == null || !isAdsInitialized)
        {
            return;
        }
        bannerView.Hide();
        bannerVisibility = false;
       
    }
    /**
     * Shows the banner if the ads system is available
     */
    public void showBanner()
    {
        if (isAdsRemoved())
        {
            return;
        }
        if (bannerView == null || !isAdsInitialized)
        {
            // initializeAds ends by hiding the banner, and the Show call below then makes it
            // visible.
            initializeAds();
        }
        bannerView.Show();

        bannerVisibility = true;
    }

    /**
     * Returns the banner height as a fraction of the screen height, or 0 if there is no banner
     */
    public float GetBannerHeightPercent()
    {
        if (isAdsRemoved())
        {
            return 0;
        }
        if (bannerView == null || !isAdsInitialized)
        {
            return 0;
        }
        // GetHeightInPixels returns a float, so this is not integer division: a 100 px banner on a
        // 2000 px screen gives 0.05.
        return bannerView.GetHeightInPixels() / Screen.height;
    }

    /*
     * Shows an interstitial if applicable
     */
    public void showInterstitialIfApplicable()
    {

        if (isAdsRemoved())
        {
            return;
        }

        // Needs initializeAds to have created the interstitial. An ad that is not ready triggers a
        // fresh request, and this call shows nothing.
        if (!interstitial.IsLoaded())
        {
            RequestInterstitial();
            return;
        }

        float secondsToShowInterstitial = oneburgerGame.remoteConfigManager.GetSecondsBetweenInterstitial();
        int matchesFinished = oneburgerGame.prefsManager.getNumberOfMatchesFinished();

        // Until the player has finished the match count used for the rating prompt, the gap is
        // stretched: a 60 second setting with 3 of 5 matches done becomes 84 seconds.
        if (matchesFinished < oneburgerGame.remoteConfigManager.GetMatchCountToRating())
        {
            secondsToShowInterstitial = secondsToShowInterstitial * 1.4f;
        }

        if (lastShownInterstitialTime + secondsToShowInterstitial > Time.time)
        {
            return;
        }

        // The timer restarts only when an ad is actually shown; setRewardedVideoasViewed also
        // restarts it.
        lastShownInterstitialTime = Time.time;
        interstitial.Show();

        lock (eventList)
        {
            eventList.Add(OneburgerAnalyticsEventType.SHOW_INTERSTITIAL);
        }
    }

    /// <summary>
    /// Recomputes the size with the same rule as initializeBanners and rebuilds only when the
    /// height differs from the stored one. The old view is destroyed before the new request, and
    /// the previously wanted visibility is then restored.
    /// </summary>
    public void updateBannerSizeIfNeeded()
    {

        if (isAdsRemoved())
        {
            return;
        }

        if (!isAdsInitialized)
        {
            return;
        }

        // If it is threated as a tablet, can show the new banner
        int maxHeight = (int)(Screen.height * 0.12f);
        int maxWidth = Screen.width;
        AdSize bannerSize = AdSize.Banner;
        // This is the size if it is a tablet, change here if something is not working as expected
        if (maxWidth >= 728 * (Screen.dpi / 160) && maxHeight >= 90 * (Screen.dpi / 160))
        {
            bannerSize = AdSize.Leaderboard;
        }

        if (bannerSize.Height == bannerHeight)
        {
            return;
        }

        bannerView.Destroy();
        RequestBanner(bannerSize);
        if (!bannerVisibility)
        {
            hideBanner();
        } else
        {
            showBanner();
        }
    }

    /**
     * Starts reading if the ads are removed or not again
     */
    public void SetToReadRemoveAds()
    {
        hasReadAdsRemovedFromDatabaseAtLeastOnce = false;
    }

    /// <summary>
    /// Expects a current match, since it dereferences currentMatch.
    /// </summary>
    public void setRewardedVideoasViewed()
    {
        oneburgerGame.currentMatch.isPendingGiveRewardFromVideo = false;
        lastShownInterstitialTime = Time.time; // Reset the interstitial when the player saw this
        lock (eventList)
        {
            eventList.Add(OneburgerAnalyticsEventType.REWARDED_VIDEO_FINISHED_REWARD);
        }
    }

    /// <summary>
    /// Returns early when the list is empty. Otherwise it sends events in the order they were
    /// queued while holding the lock, then clears the list; callbacks that queue during the flush
    /// wait for the lock and are sent on a later frame.
    /// </summary>
    private void sendEventsIfNeeded()
    {
        if (eventList.Count <= 0)
        {
            return;
        }

        lock (eventList)
        {
            for (int i = 0; i < eventList.Count; i++)
            {
                oneburgerGame.SendEvent(eventList[i]);
            }
            eventList.Clear();
        }

    }

    /// <summary>
    /// Rebuilds the banner at a freshly chosen size and always leaves it shown, even if it was
    /// hidden before. It does nothing before initialization.
    /// </summary>
    public void RefreshBanner()
    {
        if (isAdsRemoved())
        {
            return;
        }
        if (bannerView == null || !isAdsInitialized)
        {
            return;
        }

        hideBanner();
        bannerView.Destroy();
        initializeBanners();
        showBanner();

        return;

    }

    /// <summary>
    /// Reports the last state requested through showBanner or hideBanner, not whether an ad is
    /// loaded on screen.
    /// </summary>
    public bool IsBannerVisible()
    {
        return bannerVisibility;
    }
}
