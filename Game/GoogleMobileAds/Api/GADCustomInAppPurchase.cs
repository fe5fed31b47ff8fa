namespace GoogleMobileAds.Api
{
    // Implement this interface to process a custom in-App purchase.
    public interface ICustomInAppPurchaseProcessor
    {
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    };

    // Interface to describe a custom in-App purchase.
    public interface ICustomInAppPurchase
    {
        string ProductId { get; }

        /// <summary>
        /// Reports how the purchase for this ProductId ended.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
