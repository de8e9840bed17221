/*
 * Keeps one ad controller that lasts across scenes and is shared through the static Instance,
 * combining AdMob banner, interstitial and rewarded ads with Unity Ads video. Start on the first
 * instance loads every ad type, and other scripts reach it only through Instance. Full-screen
 * requests switch their preferred network according to a static call counter. When the preferred
 * network is not ready, they fall back to the other one, and the interstitial is requested again
 * after each show attempt.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

public class SessionManager : MonoBehaviour
{
    bool WatchedFullVideoORNot;
    public static SessionManager Instance = null;
    public static int countForInitialAd;

    //admob
    private BannerView bannerView;
    private InterstitialAd interstitial;
    public RewardBasedVideoAd rewardBasedVideo;

    private void Start()
    {
        // Only the first instance to start becomes Instance and survives scene loads; any later
        // copy skips all ad setup.
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(this.gameObject);
            LoadUnityRewardedVideoAd();

            //admob
            RequestBanner();
            RequestInterstitial();
            rewardBasedVideo = RewardBasedVideoAd.Instance;
            rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), "YOUR_ADMOB_REWARDED_VIDEO_AD_UNIT_ID");
        }
    }

    /// <summary>
    /// Reports whether Unity Ads is ready. When it is not, it runs initialization again so a later
    /// call may succeed, but it still returns false this time.
    /// </summary>
    public bool VideoAdLoadedorNot()
    {
        bool IsReadyorNot = Advertisement.IsReady();
        if (IsReadyorNot)
        {
            return IsReadyorNot;
        }
        else
        {
            LoadUnityRewardedVideoAd();
            return IsReadyorNot;
        }

    }
    public void ShowRewardedVideo()
    {
        // The AdMob rewarded video is tried first. The Unity rewardedVideo placement is the
        // fallback, and its completion is recorded through HandleShowResult.
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            Advertisement.Show("rewardedVideo", options);
        }

    }
    // Unity load full Rewarded Video
    private void LoadUnityRewardedVideoAd()
    {
        String gameOrStoreid = "YOUR_UNITY_ADS_GAME_ID";
        Advertisement.Initialize(gameOrStoreid);
    }

    void HandleShowResult(ShowResult result)
    {
        // A skipped or failed view leaves the flag unchanged.
        if (result == ShowResult.Finished)
        {
            WatchedFullVideoORNot = true;
        }
    }

    // admob full banner
    public bool CheckShowInterstitialAd()
    {
        if (interstitial.IsLoaded())
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    public void showInterstitialAd()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        // This runs even when nothing was shown, replacing the interstitial object with a new load
        // request.
        RequestInterstitial();
    }

    // admob normal banner
    private void RequestBanner()
    {
        string adUnitId;

        adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";

        // Create a 320x50 banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

        // Load a banner ad.
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);

    }
    public void RemoveBanner()
    {
        bannerView.Hide();
    }
    public void ShowBanner()
    {
        bannerView.Show();
    }
    //admob interstitial Ad
    public void RequestInterstitial()
    {
        string adUnitId;

        adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
        interstitial = new InterstitialAd(adUnitId);

        // Load an interstitial ad
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }


    public void ShowFullScreenAD()
    {
        // The counter is static, so it keeps counting across scene loads. Call 1 is odd and tries
        // Unity first, call 2 is even and tries AdMob first. If neither network is ready on an odd
        // call, nothing is shown.
        countForInitialAd++;

        if (countForInitialAd % 2 == 0)
        {
            if (interstitial.IsLoaded())
            {
                showInterstitialAd();
            }
            else
            {
                ShowOptions options = new ShowOptions();
                options.resultCallback = HandleShowResult;
                Advertisement.Show("video", options);
            }
        }
        else if (Advertisement.IsReady())
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            Advertisement.Show("video", options);
        }
        else if (interstitial.IsLoaded())
        {
            showInterstitialAd();
        }
    }
}
