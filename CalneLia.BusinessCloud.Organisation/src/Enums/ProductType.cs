namespace CalneLia.BusinessCloud.Organisation.Enums
{
    /// <summary>
    /// Whether a product instance serves the business itself or one of its clients.
    /// </summary>
    public enum ProductType
    {
        Business = 0,
        Client = 1
    }
}
