namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the available options for <see
    /// cref="ICustomInAppPurchase.RecordResolution"/>.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Purchase resulted in a failure, e.g. payment declined.
        /// </summary>
        Failure = 0,

        /// <summary>
        /// Purchase occurred and was processed successfully.
        /// </summary>
        Success,

        /// <summary>
        /// Ad purchase was cancelled by the user.
        /// </summary>
        Cancelled,
        
        /// <summary>
        /// Product is invalid, e.g. no such product ID in invetory.
        /// </summary>
        InvalidProduct
    }
}
