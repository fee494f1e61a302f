namespace CalneLia.BusinessCloud.Erm.Models
{
    /// <summary>
    /// AuthorityDelegated code
    /// </summary>
    public enum AuthorityDelegated
    {
        /// <summary>
        /// Members have no explicit values, so they number 0 to 5 in this order, matching the
        /// generated V2 AuthorityDelegated enums; reordering breaks any integer cast between them.
        /// </summary>
        NotAuthorised,
        InviteRequested,
        Authorised,
        InviteExpired,
        InviteDeclined,
        Unknown
    }
    /// <summary>
    /// EntityType code
    /// </summary>
    public enum EntityType
    {
        /// <summary>
        /// Person is 0, the default for an unset field.
        /// </summary>
        Person,
        Business
    }

    /// <summary>
    /// RegistrationNumberVerification code
    /// </summary>
    public enum RegistrationNumberVerification
    {
        NotVerified,
        Verified
    }

    /// <summary>
    /// RelationshipDirection code
    /// </summary>
    public enum RelationshipDirection
    {
        LeftToRight,
        RightToLeft
    }
}
