namespace CalneLia.SfaConnector.Models
{
    /// <summary>A French postal address as the SFA forms take it.</summary>
    public class Address
    {
        public string HouseNumber { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
    }
}
