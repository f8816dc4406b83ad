using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobManager : MonoBehaviour
{
    //variable
    private BannerView bannerView;
    [SerializeField] private string appID;
    [SerializeField] private string bannerID;
    [SerializeField] private string InterstisialID;
    private InterstitialAd interstisial;
    // Set when the interstitial fails to load, so the next timed try requests a new one.
    private bool interstisialGagal;
    int timer = 6;

    private void Awake()
    {
        MobileAds.Initialize(appID);
        RequestInterstisial();
        StartCoroutine(MulaiIklanInterstisial());

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator MulaiIklanInterstisial()
    {
        yield return new WaitForSeconds(timer);
        ShowInterstisialAD();
        // After the first ad at 6 seconds, every later wait is 61 seconds.
        timer = 61;
        // Restarts itself, so ads keep coming until this object is disabled or destroyed.
        StartCoroutine(MulaiIklanInterstisial());
    }
    public void ShowInterstisialAD()
    {
        // An unloaded ad is skipped; the next try comes one full wait later. One that failed to
        // load is requested again, to be ready by then.
        if (this.interstisial.IsLoaded())
        {
            this.interstisial.Show();
        }
        else if (this.interstisialGagal)
        {
            RequestInterstisial();
        }
    }
    private void RequestInterstisial()
    {
        // The old ad is released before a new one takes its place.
        if (this.interstisial != null)
        {
            this.interstisial.Destroy();
        }
        this.interstisial = new InterstitialAd(InterstisialID);
        this.interstisial.OnAdClosed += Interstitial_onAdClosed;
        this.interstisial.OnAdFailedToLoad += Interstitial_onAdFailedToLoad;
        this.interstisialGagal = false;
        AdRequest request = new AdRequest.Builder().Build();
        this.interstisial.LoadAd(request);
  
    }
    private void Interstitial_onAdClosed(object sender, System.EventArgs e)
    {
        RequestInterstisial();
    }
    private void Interstitial_onAdFailedToLoad(object sender, AdFailedToLoadEventArgs e)
    {
        this.interstisialGagal = true;
    }
}
