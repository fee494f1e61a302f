namespace CalneLia.SfaConnector
{
    /// <summary>The connector's sign-in: the cloud clients sign in through the token resolver, so it holds nothing.</summary>
    internal class SfaAuthenticator : ISfaAuthenticator
    {
    }
}
