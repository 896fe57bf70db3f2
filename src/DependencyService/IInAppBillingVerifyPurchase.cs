/*
 * Platform contract that asynchronously checks signed purchase data against its signature and
 * returns a boolean.
 */
using System.Threading.Tasks;

namespace InstaTemplate.DependencyService
{
    public interface IInAppBillingVerifyPurchase
    {
        Task<bool> VerifyPurchase(string signedData, string signature);
    }
}
