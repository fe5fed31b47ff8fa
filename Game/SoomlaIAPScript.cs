using Soomla.Store;

/// <summary>
/// The game's store assets, handed to SoomlaStore.Initialize.
/// </summary>
public class SoomlaIAPScript : IStoreAssets {

	// The unlock-all purchase.
	public const string NO_ADS_LIFETIME_PRODUCT_ID = "no_ads_lifetime";
}
