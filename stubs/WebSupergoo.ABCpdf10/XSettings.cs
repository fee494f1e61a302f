// Stand-in for ABCpdf (WebSupergoo): a small working replacement, only the members this project calls.
namespace WebSupergoo.ABCpdf10
{
    /// <summary>Library-wide settings.</summary>
    public static class XSettings
    {
        /// <summary>Licence install: the stand-in accepts no licence key and installs nothing.</summary>
        public static void InstallRedistributionLicense(string license)
        {
        }
    }
}
