namespace GoogleMobileAds.Api
{
    // Describes the gender of a user.
    public enum Gender
    {
        /// <summary>
        /// Unknown is the first member, so it is the default value.
        /// </summary>
        Unknown,
        Male,
        Female,
    }
}
