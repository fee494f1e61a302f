namespace CalneLia.SfaConnector.Forms
{
    /// <summary>Opens the connector's settings for the administrator.</summary>
    internal interface ISfaParametersPresenter
    {
        void OpenSfaParameters();
    }
}
