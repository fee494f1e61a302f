namespace CalneLia.SfaConnector.Models
{
    /// <summary>The steps of the link, in order: a later step counts as having passed the earlier ones.</summary>
    public enum SfaActivationStatus
    {
        None = 0,
        Registered = 1,
        Activated = 2
    }
}
