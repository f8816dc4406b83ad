/*
 * Drives the stage and menu ad scripts by adding one to an empty scene, advancing game time with
 * RunTo and reading the MobileAds counters just before and after each expected moment. Offline is
 * set only around the first load.
 */
using GoogleMobileAds.Api;
using Xunit;

public class AdsTests : SceneTest
{
    [Fact]
    public void StageAds_ShowAt6sThenEvery61s_AClosedAdLoadsTheNext()
    {
        Add<AdmobManager>();
        Assert.True(MobileAds.Initialized);
        RunTo(5.9f);
        Assert.Equal(0, MobileAds.InterstitialsShown);
        RunTo(6.1f);
        Assert.Equal(1, MobileAds.InterstitialsShown);
        RunTo(66.9f);
        Assert.Equal(1, MobileAds.InterstitialsShown);
        RunTo(67.1f);
        Assert.Equal(2, MobileAds.InterstitialsShown);
    }

    [Fact]
    public void StageAds_AFailedFirstLoadIsRequestedAgainAtTheNextTry()
    {
        // Offline is on only while the script is added, so any load made then fails; nothing is
        // shown at 6 s, and the next try, at 67 s, succeeds.
        MobileAds.Offline = true;
        Add<AdmobManager>();
        MobileAds.Offline = false;
        RunTo(6.1f);
        Assert.Equal(0, MobileAds.InterstitialsShown);
        RunTo(67.1f);
        Assert.Equal(1, MobileAds.InterstitialsShown);
    }

    [Fact]
    public void MenuAds_BannersAt0And6And21s_InterstitialEvery3s()
    {
        Add<UnityAdsAwal>();
        RunTo(0.01f);
        Assert.True(MobileAds.Initialized);
        (float time, int banners, int shown)[] steps =
        {
            (0.01f, 1, 0), (2.9f, 1, 0), (3.1f, 1, 1), (5.9f, 1, 1), (6.1f, 2, 2), (20.9f, 2, 6), (21.1f, 3, 7),
        };
        // Each step gives a moment and the banner loads and interstitials expected by then; with a
        // showing every 3 s, 20.9 s gives 6 (3, 6 … 18) and 21.1 s a 7th.
        foreach ((float time, int banners, int shown) in steps)
        {
            RunTo(time);
            Assert.Equal((time, banners), (time, MobileAds.BannersLoaded));
            Assert.Equal((time, shown), (time, MobileAds.InterstitialsShown));
        }
        // Each new banner takes the place of the one before.
        Assert.Equal(1, MobileAds.BannersOnScreen);
    }

    [Fact]
    public void MenuAds_AFailedFirstLoadIsRequestedAgainAtTheNextTry()
    {
        MobileAds.Offline = true;
        Add<UnityAdsAwal>();
        RunTo(0.01f);
        MobileAds.Offline = false;
        RunTo(3.1f);
        Assert.Equal(0, MobileAds.InterstitialsShown);
        RunTo(6.1f);
        Assert.Equal(1, MobileAds.InterstitialsShown);
    }
}
