// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
namespace CalneLia.Kernel.Business.Impl
{
    /// <summary>The look of the user interface.</summary>
    public class UserInterfaceBusiness
    {
        private static readonly UserInterfaceBusiness instance = new UserInterfaceBusiness();

        public static UserInterfaceBusiness GetInstance()
        {
            return instance;
        }

        /// <summary>Draws the widgets with the maker's look.</summary>
        public void EnableSageRendering()
        {
            CalneLia.Kernel.Core.Gui.Widgets.WManager.Default.SetActiveRenderer(new CalneLia.Kernel.Core.Gui.Renderer.SageRendererEx());
        }
    }
}
