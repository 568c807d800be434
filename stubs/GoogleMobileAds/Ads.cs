// Stand-in for the Google Mobile Ads plugin: no network and no real ads. The banner hands each call
// to an IGoogleMobileAdsBannerClient, here one that prints it; the interstitial prints its showing.
using System;
using System.Collections.Generic;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        /// <summary>
        /// This banner size carries no width or height, unlike the plugin's 320 by 50 banner.
        /// </summary>
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public readonly List<string> Keywords = new List<string>();
        public Gender Gender;
        public DateTime Birthday;
        public bool ChildDirected;

        public class Builder
        {
            readonly AdRequest request = new AdRequest();

            public Builder AddKeyword(string keyword) { request.Keywords.Add(keyword); return this; }
            public Builder SetGender(Gender gender) { request.Gender = gender; return this; }
            public Builder SetBirthday(DateTime birthday) { request.Birthday = birthday; return this; }
            public Builder TagForChildDirectedTreatment(bool tag) { request.ChildDirected = tag; return this; }
            public AdRequest Build() => request;
        }
    }

    public class BannerView
    {
        readonly IGoogleMobileAdsBannerClient client = new PrintingBannerClient();

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) => client.CreateBannerView(adUnitId, adSize, position);

        public void LoadAd(AdRequest request) => client.LoadAd(request);
        public void Show() => client.ShowBannerView();
        public void Hide() => client.HideBannerView();
        public void Destroy() => client.DestroyBannerView();
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            // The ad counts as loaded at once. The plugin loads over the network and reports
            // loaded only once an ad arrives.
            loaded = true;
            Console.WriteLine("interstitial " + adUnitId + " loaded");
        }

        public bool IsLoaded() => loaded;

        // Uses the load up.
        public void Show()
        {
            loaded = false;
            Console.WriteLine("interstitial " + adUnitId + " shown");
        }
    }
}

namespace GoogleMobileAds.Common
{
    internal class PrintingBannerClient : IGoogleMobileAdsBannerClient
    {
        string adUnitId;
        GoogleMobileAds.Api.AdPosition position;

        public void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, GoogleMobileAds.Api.AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
            Console.WriteLine("banner " + adUnitId + " created");
        }

        public void LoadAd(GoogleMobileAds.Api.AdRequest request) => Console.WriteLine("banner " + adUnitId + " loaded");
        public void ShowBannerView() => Console.WriteLine("banner " + adUnitId + " shown at " + position);
        public void HideBannerView() => Console.WriteLine("banner " + adUnitId + " hidden");
        public void DestroyBannerView() => Console.WriteLine("banner " + adUnitId + " destroyed");
    }
}
