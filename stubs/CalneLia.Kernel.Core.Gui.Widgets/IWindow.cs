// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>A framework window.</summary>
    public interface IWindow
    {
        string GetName();
        bool IsDisposed { get; }
        void Restore();
        void BringToFront();
        void Destroy();
    }
}
