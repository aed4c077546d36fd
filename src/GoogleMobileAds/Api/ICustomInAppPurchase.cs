#if UNITY_ANDROID || UNITY_IOS || UNITY_EDITOR
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents an in-app purchase on a native ad. Apps may choose to
    /// implement the methods in this interface to provide custom processing
    /// logic.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// The ProductID of the in-app purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Record the actual purchase result here.
        /// </summary>
        /// <param name="resolution">
        /// An enum representing the result of the purchase. See <see
        /// cref="PurchaseResolutionType"/> for more information.
        /// </param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
#endif
