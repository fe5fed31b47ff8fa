/*
 * Declares a native express ad client: create a view from a unit id, size and position, load a
 * request, then show, hide or destroy it, with events for load and lifecycle outcomes.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // A native express ad.
    internal interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Takes the same unit id, size and position triple as the banner client's creation call.
        /// </summary>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowNativeExpressAdView();

        void HideNativeExpressAdView();

        void DestroyNativeExpressAdView();
    }
}
