// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): a loaded ad is ready at once; showing
// prints it, and a full-screen ad is spent until it is loaded again.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Bottom
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request)
        {
            Show();
        }

        public void Show()
        {
            Console.WriteLine("AdMob banner shown");
        }

        public void Hide()
        {
            Console.WriteLine("AdMob banner hidden");
        }
    }

    public class InterstitialAd
    {
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            // Loaded at once in this stub; the real SDK loads over the network, and IsLoaded stays
            // false until an ad arrives.
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            Console.WriteLine("AdMob interstitial shown");
            loaded = false;
        }
    }

    public class RewardBasedVideoAd
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
        bool loaded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            Console.WriteLine("AdMob rewarded video shown");
            loaded = false;
        }
    }
}
