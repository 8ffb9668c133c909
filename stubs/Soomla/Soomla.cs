// Stand-in for the Soomla Store SDK (Soomla, Soomla.Store): the virtual item classes that the game's
// catalogue builds, SoomlaStore, StoreInventory and StoreEvents. A plain stand-in for a service that is not
// rebuilt: there is no billing here, so it answers UNPAID. BuyItem completes nothing: it logs and raises
// OnMarketPurchaseCancelled. StoreEvents are public static delegates, as in Soomla: only a caller that
// invokes one itself (a test) raises a purchase event.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla
{
    public static class SoomlaUtils
    {
        public static void LogError(string tag, string message) => Debug.LogError($"SOOMLA {tag} {message}");
    }
}

namespace Soomla.Store
{
    public abstract class PurchaseType { }

    public class PurchaseWithMarket : PurchaseType
    {
        public string ProductId { get; }
        public double Price { get; }
        public PurchaseWithMarket(string productId, double price) { ProductId = productId; Price = price; }
    }

    public abstract class VirtualItem
    {
        public string Name { get; }
        public string Description { get; }
        public string ID { get; }
        public string ItemId => ID;
        protected VirtualItem(string name, string description, string itemId) { Name = name; Description = description; ID = itemId; }
    }

    public abstract class PurchasableVirtualItem : VirtualItem
    {
        public PurchaseType PurchaseType { get; }
        protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId) { PurchaseType = purchaseType; }
    }

    public abstract class VirtualGood : PurchasableVirtualItem
    {
        protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
    }

    public class SingleUseVG : VirtualGood
    {
        public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
    }

    public class EquippableVG : VirtualGood
    {
        public EquippableVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
    }

    public class UpgradeVG : VirtualGood
    {
        public UpgradeVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
    }

    public class VirtualCurrency : VirtualItem
    {
        public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
    }

    public class VirtualCurrencyPack : PurchasableVirtualItem
    {
        public VirtualCurrencyPack(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
    }

    public class VirtualCategory { }

    public interface IStoreAssets
    {
        int GetVersion();
        VirtualCurrency[] GetCurrencies();
        VirtualGood[] GetGoods();
        VirtualCurrencyPack[] GetCurrencyPacks();
        VirtualCategory[] GetCategories();
    }

    public static class SoomlaStore
    {
        internal static IStoreAssets Assets;

        public static void Initialize(IStoreAssets storeAssets)
        {
            Assets = storeAssets;
            Debug.Log($"SOOMLA store initialized: {storeAssets.GetGoods().Length} goods, version {storeAssets.GetVersion()} (no billing here: nothing can be paid)");
            StoreEvents.OnSoomlaStoreInitialized();
        }
    }

    public static class StoreInventory
    {
        // No billing service: the market purchase never completes and is reported cancelled.
        public static void BuyItem(string itemId)
        {
            // Only goods are searched, so a currency pack's ID counts as missing here, although
            // Soomla's StoreInventory.BuyItem also buys currency packs; before Initialize the list
            // is empty.
            PurchasableVirtualItem item = Array.Find(SoomlaStore.Assets?.GetGoods() ?? new VirtualGood[0], g => g.ItemId == itemId);
            // An unknown ID is only logged and the call returns, where Soomla throws
            // VirtualItemNotFoundException.
            if (item == null) { SoomlaUtils.LogError("StoreInventory", "no such item to buy: " + itemId); return; }
            Debug.Log($"SOOMLA: purchase of '{itemId}' not completed (no billing here, unpaid)");
            StoreEvents.OnMarketPurchaseCancelled(item);
        }
    }

    // Public static delegates as in Soomla: the store raises only OnSoomlaStoreInitialized and OnMarketPurchaseCancelled.
    public static class StoreEvents
    {
        public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate { };
        public static Action<PurchasableVirtualItem> OnMarketRefund = delegate { };
        public static Action<PurchasableVirtualItem, string> OnItemPurchased = delegate { };
        public static Action<EquippableVG> OnGoodEquipped = delegate { };
        public static Action<EquippableVG> OnGoodUnEquipped = delegate { };
        public static Action<VirtualGood, UpgradeVG> OnGoodUpgrade = delegate { };
        public static Action OnBillingSupported = delegate { };
        public static Action OnBillingNotSupported = delegate { };
        public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted = delegate { };
        public static Action<PurchasableVirtualItem> OnItemPurchaseStarted = delegate { };
        public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged = delegate { };
        public static Action<VirtualGood, int, int> OnGoodBalanceChanged = delegate { };
        public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled = delegate { };
        public static Action<PurchasableVirtualItem, string> OnMarketPurchaseDeferred = delegate { };
        public static Action OnRestoreTransactionsStarted = delegate { };
        public static Action<bool> OnRestoreTransactionsFinished = delegate { };
        public static Action OnSoomlaStoreInitialized = delegate { };
        public static Action<int> OnUnexpectedStoreError = delegate { };
        public static Action<PurchasableVirtualItem> OnVerificationStarted = delegate { };
        public static Action OnIabServiceStarted = delegate { };
        public static Action OnIabServiceStopped = delegate { };
    }
}
