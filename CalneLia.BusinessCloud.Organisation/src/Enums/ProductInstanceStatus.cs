namespace CalneLia.BusinessCloud.Organisation.Enums
{
    /// <summary>
    /// State of a product instance; only Active instances are in use.
    /// </summary>
    public enum ProductInstanceStatus
    {
        Pending = 0,
        Active = 1,
        Suspended = 2,
        Cancelled = 3
    }
}
