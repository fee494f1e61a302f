// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Gui.Forms.CloudConnector.Activation
{
    /// <summary>The outcome of loading the applications activated on the site.</summary>
    public enum EnumLoadListApplications
    {
        LoadListApplicationsOk,
        NoApplications,
        ErrorLoadListApplications,
    }
}
