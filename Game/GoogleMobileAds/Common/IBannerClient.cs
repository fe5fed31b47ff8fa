/*
 * Declares operations to create a banner view from a unit id, size and position, load a request
 * into it, and show, hide or destroy it, plus events for load results and lifecycle changes.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // A biew for banner ads.
    internal interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
