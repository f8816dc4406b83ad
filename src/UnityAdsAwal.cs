using GoogleMobileAds.Api;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Initializes Mobile Ads, then requests banners and tries interstitials on repeating timers.
/// </summary>
public class UnityAdsAwal : MonoBehaviour
{
    private BannerView bannerView;
    [SerializeField]
    private string appID;
    [SerializeField]
    private string bannerID;
    [SerializeField]
    private string bannerInterstisialID;

    private InterstitialAd interstisial;

    // Set when the interstitial fails to load, so the next timed try requests a new one.
    private bool interstisialGagal;

    // mengulang iklan ineterstisial ad
    public int timer = 3;

    // mengulang banner ad
    public int timerBanner = 6;

    void Start()
    {
        // Initialization runs before the first interstitial and banner requests below.
        MobileAds.Initialize(appID);
        RequestInterstisial();
        OnClickShowBanner();
        StartCoroutine(MulaiIklanAwal());
        StartCoroutine(MulaiIklanInterstisial());
    }

    void Update()
    {

    }

    // memanngil iklan interstisial ad
    IEnumerator MulaiIklanInterstisial()
    {
        // Every timer seconds (3 by default) an interstitial is shown, but only if one has
        // finished loading.
        yield return new WaitForSeconds(timer);
        ShowInterstisialAD();
        StartCoroutine(MulaiIklanInterstisial());
    }

    // menampilkan ad interastisial
    public void ShowInterstisialAD()
    {
        if (interstisial.IsLoaded())
        {
            interstisial.Show();
        }
        // One that failed to load is requested again, to be ready for the next try.
        else if (interstisialGagal)
        {
            RequestInterstisial();
        }
    }

    // merequest iklan interstisial
    private void RequestInterstisial()
    {
        // The old ad is released before a new one takes its place.
        if (interstisial != null)
        {
            interstisial.Destroy();
        }

        // mengisi iklan interstisial dengan id nya
        interstisial = new InterstitialAd(bannerInterstisialID);

        // When an ad closes, a fresh interstitial is created and loaded, so the next timed show
        // has one ready.
        interstisial.OnAdClosed += Interstitial_onAdClosed;
        interstisial.OnAdFailedToLoad += Interstitial_onAdFailedToLoad;
        interstisialGagal = false;

        AdRequest requestInterstisial = new AdRequest.Builder().Build();
        interstisial.LoadAd(requestInterstisial);
    }

    // merequest ulang iklan interstisial saat iklan ditutup
    private void Interstitial_onAdClosed(object sender, EventArgs e)
    {
        RequestInterstisial();
    }

    private void Interstitial_onAdFailedToLoad(object sender, AdFailedToLoadEventArgs e)
    {
        interstisialGagal = true;
    }

    // memulai iklan pertama banner ad
    IEnumerator MulaiIklanAwal()
    {
        // The first repeat waits timerBanner (6 by default), and later ones wait 15. Counting the
        // Start request, banners are requested at 0, 6, 21, 36 seconds and so on.
        yield return new WaitForSeconds(timerBanner);

        // memanggil iklan banner ad
        OnClickShowBanner();

        // mengatur jeda banner berikutnya menjadi 15 detik
        timerBanner = 15;
        StartCoroutine(MulaiIklanAwal());
    }

    // memanggil request banner
    public void OnClickShowBanner()
    {
        RequestBanner();
    }

    // mereqwuest banner dalam game
    private void RequestBanner()
    {
        // The old banner is released, so banners don't stack on screen.
        if (bannerView != null)
        {
            bannerView.Destroy();
        }
        bannerView = new BannerView(bannerID, AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }
}
