namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the available gender targeting options when requesting an ad.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Male gender.
        /// </summary>
        Male,

        /// <summary>
        /// Female gender.
        /// </summary>
        Female
    } 
}
