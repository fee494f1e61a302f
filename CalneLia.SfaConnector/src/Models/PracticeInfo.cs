namespace CalneLia.SfaConnector.Models
{
    /// <summary>The accounting practice as the SFA forms take it: its name and postal address.</summary>
    public class PracticeInfo
    {
        public string Name { get; set; }
        public Address Address { get; set; }
    }
}
