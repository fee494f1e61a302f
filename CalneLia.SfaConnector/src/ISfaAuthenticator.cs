namespace CalneLia.SfaConnector
{
    /// <summary>The connector's sign-in to the cloud; SfaService only holds it.</summary>
    internal interface ISfaAuthenticator
    {
    }
}
