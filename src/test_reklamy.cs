/*
 * A test screen for Google Mobile Ads. Start requests a bottom banner and an interstitial, both
 * with a request built by createAdRequest. OnGUI shows the system language and a status line, plus
 * buttons to show the interstitial and to hide or show the banner. OnDestroy destroys the banner.
 * Showing the interstitial when it has not loaded sets a status message and starts a new load.
 */
using UnityEngine;
using System;

using GoogleMobileAds;
using GoogleMobileAds.Api;

public class test_reklamy : MonoBehaviour {

    BannerView bannerView;
    InterstitialAd interstitial;
   	public GUISkin guiSkun;
    string ss;
    void Start()
    {
        RequestBanner();
        RequestInterstitial();
        ss = string.Empty;
    }
    void OnGUI()
    {
        float wd3 = 200;
        float wd4 = 550;
        float hth = 50;
        GUI.skin = guiSkun; 
        // These labels are right-aligned: they start wd4 pixels from the right edge.
        GUI.Label(new Rect(Screen.width - wd4, 0, wd4, hth), "App.sys:Lang = " + Application.systemLanguage);
        GUI.Label(new Rect(Screen.width - wd4, hth * 1, wd4, hth), "ss = " + ss);
        if (GUI.Button(new Rect(0, Screen.height / 2, 200, 50), "pokaz inter"))
        {
            ShowInterstitial();
        }
       
        if (GUI.Button(new Rect(Screen.width - wd3, Screen.height / 2, wd3, hth), "sprjat bann"))
        {
            bannerView.Hide();
        }
        if (GUI.Button(new Rect(wd3, 0,  wd3, hth), "pokaz bann"))
        {
            bannerView.Show();
        }
    }
    void OnDestroy()
    {
        // Destroying the banner view releases the ad when this object is destroyed. The
        // interstitial is not destroyed here.
        bannerView.Destroy();
    }
    private void RequestBanner()
    {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID";
        // Create a 320x50 banner at the bottom of the screen.
        
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        // LoadAd is asynchronous, so the banner is not filled when RequestBanner returns.
        bannerView.LoadAd(createAdRequest());
    }
    private void RequestInterstitial()
    { 
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID";
        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(adUnitId);
        // Load the interstitial with the request.
        interstitial.LoadAd(createAdRequest());
    }
    // Returns an ad request with custom ad targeting.
    private AdRequest createAdRequest()
    {
        // The banner and the interstitial both use a request with the same fixed targeting: one
        // keyword, gender, birthday and a child-directed flag set to false.
        return new AdRequest.Builder()
            .AddKeyword("Banner auf Verlorseite")
            .SetGender(Gender.Male)
            .SetBirthday(new DateTime(1994, 8, 8))
            .TagForChildDirectedTreatment(false)
            .Build();
    }

    private void ShowInterstitial()
    {
        // The message is cleared first, so a successful show removes an earlier "not ready"
        // message.
        ss = string.Empty;
        if ( interstitial. IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            ss = "Interstitial is not ready yet.";
            // A new request is started so that a later press can find the ad loaded.
            interstitial.LoadAd(createAdRequest());
        }
    }
}
