// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Gui.Forms.CloudConnector.Activation
{
    /// <summary>Activating or deactivating companies on the cloud applications.</summary>
    public enum EnumCompaniesTypeActivation
    {
        ActivationCompanies,
        DesactivationCompanies,
    }
}
