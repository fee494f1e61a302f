namespace CalneLia.MireVan.Forms.Network
{
    /// <summary>The pages of the network activation wizard.</summary>
    public enum NetworkActivationWizardPage
    {
        WelcomePage,
        BusinessPage,
        ThanksPage
    }
}
