// Stand-in for the Unibill in-app billing plugin: the inventory comes from
// Resources/unibillInventory.json ({"currency":"EUR","items":[{"id":"...","name":"...","price":"1.99"}]}),
// purchases go to Unibiller.Store, which by default refuses them (nothing is paid here); a store that
// pays calls Unibiller.CompletePurchase.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.Json;
using UnityEngine;

namespace Unibill
{
    public enum UnibillState
    {
        SUCCESS,
        SUCCESS_WITH_ERRORS,
        CRITICAL_ERROR
    }

    public enum UnibillError
    {
        INVENTORY_MISSING,
        INVENTORY_INVALID
    }

    public class PurchasableItem
    {
        public string Id { get; private set; }
        public string name { get; private set; }
        public decimal priceInLocalCurrency { get; private set; }
        public string isoCurrencySymbol { get; private set; }
        public string localizedPriceString { get; private set; }

        internal PurchasableItem(string id, string name, decimal price, string currency)
        {
            Id = id;
            this.name = name;
            priceInLocalCurrency = price;
            isoCurrencySymbol = currency;
            // The price text is built here from a fixed symbol table and an invariant two-decimal
            // format: EUR 1.99 gives "€1.99", and CHF 1.99 gives "CHF 1.99". Unibill takes this
            // text from the store, localised.
            localizedPriceString = Symbol(currency) + price.ToString("0.00", CultureInfo.InvariantCulture);
        }

        static string Symbol(string currency)
        {
            switch (currency) {
                case "EUR": return "€";
                case "USD": return "$";
                case "GBP": return "£";
                default: return currency + " ";
            }
        }
    }

    public class PurchaseEvent
    {
        public PurchasableItem PurchasedItem { get; private set; }
        public string Receipt { get; private set; }

        public PurchaseEvent(PurchasableItem item, string receipt)
        {
            PurchasedItem = item;
            Receipt = receipt;
        }
    }

    public class PurchaseFailedEvent
    {
        public PurchasableItem PurchasedItem { get; private set; }
        public object Reason { get; private set; }

        public PurchaseFailedEvent(PurchasableItem item, object reason)
        {
            PurchasedItem = item;
            Reason = reason;
        }
    }

    // Where purchases go: it ends each one with Unibiller.CompletePurchase or Unibiller.FailPurchase.
    public interface IStore
    {
        void Purchase(PurchasableItem item);
    }

    // The default store: nothing can be paid, so every purchase is refused.
    public class UnpaidStore : IStore
    {
        public void Purchase(PurchasableItem item)
        {
            Device.Print("store", "purchase refused: " + item.Id);
            Unibiller.FailPurchase(item, "unpaid");
        }
    }

    public static class Unibiller
    {
        static readonly Dictionary<string, PurchasableItem> items = new Dictionary<string, PurchasableItem>();
        static readonly Dictionary<string, int> purchaseCounts = new Dictionary<string, int>();
        static bool ready;

        public static IStore Store = new UnpaidStore();

        public static UnibillError[] Errors { get; private set; } = new UnibillError[0];

        public static event Action<UnibillState> onBillerReady;
        public static event Action<PurchaseEvent> onPurchaseCompleteEvent;
        public static event Action<PurchaseFailedEvent> onPurchaseFailed;
        public static event Action<bool> onTransactionsRestored;

        public static void Initialise()
        {
            items.Clear();
            UnibillState state = Load();
            ready = state != UnibillState.CRITICAL_ERROR;
            // onBillerReady fires synchronously inside Initialise, so only handlers added before
            // the call see it; Unibill reports readiness later, once the platform store answers.
            // SUCCESS_WITH_ERRORS is never produced here.
            if (onBillerReady != null)
                onBillerReady(state);
        }

        static UnibillState Load()
        {
            TextAsset inventory = Resources.Load("unibillInventory") as TextAsset;
            if (inventory == null) {
                Errors = new[] { UnibillError.INVENTORY_MISSING };
                return UnibillState.CRITICAL_ERROR;
            }
            try {
                using (JsonDocument doc = JsonDocument.Parse(Encoding.UTF8.GetString(inventory.bytes))) {
                    string currency = doc.RootElement.GetProperty("currency").GetString();
                    foreach (JsonElement e in doc.RootElement.GetProperty("items").EnumerateArray()) {
                        JsonElement price = e.GetProperty("price");
                        decimal amount = price.ValueKind == JsonValueKind.Number ? price.GetDecimal()
                            : decimal.Parse(price.GetString(), CultureInfo.InvariantCulture);
                        string id = e.GetProperty("id").GetString();
                        JsonElement name;
                        items[id] = new PurchasableItem(id, e.TryGetProperty("name", out name) ? name.GetString() : id, amount, currency);
                    }
                }
            } catch (Exception ex) {
                Debug.LogError("unibillInventory.json: " + ex.Message);
                items.Clear();
                Errors = new[] { UnibillError.INVENTORY_INVALID };
                return UnibillState.CRITICAL_ERROR;
            }
            Errors = new UnibillError[0];
            return UnibillState.SUCCESS;
        }

        public static PurchasableItem GetPurchasableItemById(string id)
        {
            PurchasableItem item;
            return id != null && items.TryGetValue(id, out item) ? item : null;
        }

        public static void initiatePurchase(string id)
        {
            PurchasableItem item = GetPurchasableItemById(id);
            if (!ready || item == null) {
                Debug.LogError("Unibill: unknown product " + id);
                return;
            }
            Store.Purchase(item);
        }

        public static void restoreTransactions()
        {
            // Reports success at once without asking any store, so nothing is restored and no
            // purchase count changes.
            if (onTransactionsRestored != null)
                onTransactionsRestored(true);
        }

        public static int GetPurchaseCount(PurchasableItem item)
        {
            return item == null ? 0 : GetPurchaseCount(item.Id);
        }

        public static int GetPurchaseCount(string id)
        {
            int n;
            return id != null && purchaseCounts.TryGetValue(id, out n) ? n : 0;
        }

        // Called by a store when the user has paid.
        public static void CompletePurchase(PurchasableItem item, string receipt)
        {
            purchaseCounts[item.Id] = GetPurchaseCount(item) + 1;
            if (onPurchaseCompleteEvent != null)
                onPurchaseCompleteEvent(new PurchaseEvent(item, receipt));
        }

        // Called by a store when a purchase does not go through.
        public static void FailPurchase(PurchasableItem item, object reason)
        {
            if (onPurchaseFailed != null)
                onPurchaseFailed(new PurchaseFailedEvent(item, reason));
        }

        internal static void Reset()
        {
            items.Clear();
            purchaseCounts.Clear();
            ready = false;
            Store = new UnpaidStore();
            Errors = new UnibillError[0];
            onBillerReady = null;
            onPurchaseCompleteEvent = null;
            onPurchaseFailed = null;
            onTransactionsRestored = null;
        }
    }
}
