using System.Linq;
using System.Threading.Tasks;
using InstaTemplate.DependencyService;
using Plugin.InAppBilling;

namespace InstaTemplate.Helpers.PurchaseHelpers
{
    /// <summary>
    /// The premium subscriptions, through the phone's store.
    /// </summary>
    public static class InAppPurchaseHelper
    {
        /// <summary>
        /// True when one of the products is among the subscriptions the store says are owned.
        /// </summary>
        public static async Task<bool> PremiumAccountPurchased(string[] productIds)
        {
            var billing = CrossInAppBilling.Current;
            try
            {
                if (!await billing.ConnectAsync())
                    return false;

                var purchases = await billing.GetPurchasesAsync(ItemType.Subscription);
                return purchases.Any(x => productIds.Contains(x.ProductId));
            }
            finally
            {
                await billing.DisconnectAsync();
            }
        }

        /// <summary>
        /// True when the store completes the purchase and the platform's verifier accepts its
        /// signature.
        /// </summary>
        public static async Task<bool> PurchaseItem(string productId)
        {
            var billing = CrossInAppBilling.Current;
            try
            {
                if (!await billing.ConnectAsync())
                    return false;

                var purchase = await billing.PurchaseAsync(productId, ItemType.Subscription);
                if (purchase == null)
                    return false;

                var verifier = Xamarin.Forms.DependencyService.Get<IInAppBillingVerifyPurchase>();
                return await verifier.VerifyPurchase(purchase.OriginalJson, purchase.Signature);
            }
            finally
            {
                await billing.DisconnectAsync();
            }
        }
    }
}
