// Stand-in for the Soomla store (billing, namespace Soomla.Store). No purchase can be paid here:
// BuyItem buys nothing and every balance stays 0; only a test's own call, invoking
// StoreEvents.OnItemPurchased, may stand for a purchase.
using System;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets { }

	public class PurchasableVirtualItem
	{
		public string ItemId { get; }
		public PurchasableVirtualItem(string itemId) { ItemId = itemId; }
	}

	public static class StoreEvents
	{
		public static Action OnSoomlaStoreInitialized = delegate { };
		public static Action<PurchasableVirtualItem, string> OnItemPurchased = delegate { };
	}

	public static class SoomlaStore
	{
		public static bool Initialized { get; private set; }

		public static void Initialize(IStoreAssets storeAssets)
		{
			Initialized = true;
			Console.WriteLine("Soomla: store initialized");
			StoreEvents.OnSoomlaStoreInitialized();
		}
	}

	public static class StoreInventory
	{
		public static int GetItemBalance(string itemId) => 0;
		public static void BuyItem(string itemId) => Console.WriteLine("Soomla: " + itemId + " is not paid; nothing bought");
	}
}

namespace Soomla.Store.Example
{
	public static class ExampleWindow
	{
		public static void OpenWindow()
		{
			new GameObject("ExampleWindow");
			Console.WriteLine("Soomla: example window opened");
		}
	}
}
