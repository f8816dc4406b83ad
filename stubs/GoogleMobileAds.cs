// Stand-in for Google's mobile ads SDK, not the SDK itself: no network and no real ads. It keeps
// the state the scripts rely on and counts the interstitials shown, banners loaded and banner views
// left on screen, for the host to read. With no screen here, a shown interstitial closes at once.
// The host sets Offline to stand for a device with no network: every interstitial load then fails.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static bool Initialized;
        public static int InterstitialsShown;
        public static int BannersLoaded;
        public static int BannersOnScreen;
        public static bool Offline;

        public static void Initialize(string appId)
        {
            Initialized = true;
        }
    }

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
        Top
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            MobileAds.BannersOnScreen++;
        }

        public void LoadAd(AdRequest request)
        {
            MobileAds.BannersLoaded++;
        }

        public void Destroy()
        {
            MobileAds.BannersOnScreen--;
        }
    }

    public class InterstitialAd
    {
        bool loaded;

        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            loaded = !MobileAds.Offline;
            if (!loaded)
            {
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs());
            }
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            loaded = false;
            MobileAds.InterstitialsShown++;
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy()
        {
            loaded = false;
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }
}
