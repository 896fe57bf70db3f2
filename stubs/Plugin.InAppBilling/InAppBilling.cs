// Stand-in for Plugin.InAppBilling, the phone's store. It answers unpaid: nothing is owned and
// every purchase fails. Only a test's own call (RecordOwned) may record a product as owned.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Plugin.InAppBilling
{
    public enum ItemType
    {
        InAppPurchase,
        Subscription
    }

    public class InAppBillingPurchase
    {
        public string ProductId { get; set; }

        public string OriginalJson { get; set; }

        public string Signature { get; set; }
    }

    public static class CrossInAppBilling
    {
        public static InAppBilling Current { get; } = new InAppBilling();
    }

    public class InAppBilling
    {
        readonly List<KeyValuePair<ItemType, InAppBillingPurchase>> owned = new List<KeyValuePair<ItemType, InAppBillingPurchase>>();

        public bool IsConnected { get; private set; }

        /// <summary>
        /// The product of every purchase the app asked for, in order.
        /// </summary>
        public List<string> PurchaseRequests { get; } = new List<string>();

        public Task<bool> ConnectAsync()
        {
            IsConnected = true;
            return Task.FromResult(true);
        }

        public Task DisconnectAsync()
        {
            IsConnected = false;
            return Task.CompletedTask;
        }

        public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType)
        {
            return Task.FromResult(owned.Where(x => x.Key == itemType).Select(x => x.Value).ToList().AsEnumerable());
        }

        /// <summary>
        /// The stand-in store never takes a payment, so no purchase completes.
        /// </summary>
        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string payload = null)
        {
            PurchaseRequests.Add(productId);
            return Task.FromResult<InAppBillingPurchase>(null);
        }

        /// <summary>
        /// For tests only: records a product as owned, as if it had been bought earlier.
        /// </summary>
        public void RecordOwned(string productId, ItemType itemType)
        {
            owned.Add(new KeyValuePair<ItemType, InAppBillingPurchase>(itemType, new InAppBillingPurchase { ProductId = productId }));
        }

        /// <summary>
        /// Forgets every product recorded as owned and every purchase asked for.
        /// </summary>
        public void ForgetOwned()
        {
            owned.Clear();
            PurchaseRequests.Clear();
        }
    }
}
