namespace GoogleMobileAds.Api
{
    // Implement this interface to process a default in-App purchase.
    public interface IDefaultInAppPurchaseProcessor
    {
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Returns whether the given sku counts as a valid purchase.
        /// </summary>
        bool IsValidPurchase(string sku);

        string AndroidPublicKey
        {
            get;
        }
    }

    // Interface to describe an in-App purchase result.
    public interface IInAppPurchaseResult
    {
        string ProductId { get; }

        /// <summary>
        /// Completes the purchase for the product given by ProductId.
        /// </summary>
        void FinishPurchase();
    }
}
