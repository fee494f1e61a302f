// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>The entry point's class object: Start signs the collaborator in and opens the entry point.</summary>
    public class PointEntreeCabinetClass : CalneLia.Kernel.Core.CoalaType.CoalaClass
    {
        public override object NewInstance()
        {
            return new PointEntreeCabinet();
        }

        /// <summary>
        /// Signs in (the -login/-password arguments, else the login window), then makes the entry
        /// point with the main window and runs the two callbacks. False when the sign-in fails or is cancelled.
        /// </summary>
        public bool Start(CalneLia.Kernel.Core.Gui.Widgets.WWindow loginWindow, CalneLia.Kernel.Core.Gui.Widgets.WWindow mainWindow, Action afterLogin = null, Action afterServices = null)
        {
            var login = CalneLia.Kernel.Core.Common.CommandLineArgsHelper.GetArgValue("-login");
            var password = CalneLia.Kernel.Core.Common.CommandLineArgsHelper.GetArgValue("-password");
            if (login == null || !CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass.Connecter(login, password ?? ""))
            {
                if (loginWindow == null || loginWindow.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
            }
            if (CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte() == null)
            {
                return false;
            }
            var entry = (PointEntreeCabinet)NewInstance();
            entry.Window = mainWindow;
            PointEntreeCabinetInstance.LePointEntreeCabinet = entry;
            afterLogin?.Invoke();
            afterServices?.Invoke();
            return true;
        }
    }
}
