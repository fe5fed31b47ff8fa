using UnityEngine;

namespace GoogleMobileAds.Api
{
    // The resolution of an in-App purchase.
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failure is 0, so an unset resolution reads as a failure.
        /// </summary>
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    };
}
