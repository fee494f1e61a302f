namespace CalneLia.MireVan.Services
{
    /// <summary>Whether the program runs on a laptop of the portable mode, connected to the site or not.</summary>
    public interface IPortableModeService
    {
        bool IsInConnectedPortableMode();
        bool IsInDeconnectedPortableMode();
    }
}
