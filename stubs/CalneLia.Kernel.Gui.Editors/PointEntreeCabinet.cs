// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>The firm's entry point editor: signs the collaborator in, then owns the main window and its menus.</summary>
    public class PointEntreeCabinet : Editor
    {
        public static readonly PointEntreeCabinetClass pointEntreeCabinetClass = new PointEntreeCabinetClass();

        /// <summary>Whether the site works with laptops (extraction, reintegration): the site setting AvecPortable=true, read when the entry point is made.</summary>
        public bool _avecPortable = CalneLia.Kernel.Core.Common.SiteSettings.Get("AvecPortable", "false") == "true";

        public virtual CalneLia.Kernel.Model.Common.NoeudArbre NoeudCourant { get { return null; } }

        public virtual CalneLia.Kernel.Core.CoalaType.CoalaAssociation McMenu()
        {
            return new CalneLia.Kernel.Core.CoalaType.CoalaAssociation(new CalneLia.Kernel.Core.CoalaType.CoalaCollection(), new CalneLia.Kernel.Core.CoalaType.CoalaCollection());
        }

        /// <summary>The host's base configuration menu (not part of this suite): opens nothing.</summary>
        public void MenuConfiguration() { }

        public void ComputeTraitementsEtAdministration()
        {
        }

        public CalneLia.Kernel.Core.Gui.Widgets.WMenuBarItem MenuHelpCompute() { return new CalneLia.Kernel.Core.Gui.Widgets.WMenuBarItem("Aide"); }
        public CalneLia.Kernel.Core.Gui.Widgets.WMenuBarItem MenuDeveloppement() { return new CalneLia.Kernel.Core.Gui.Widgets.WMenuBarItem("Développement"); }
        public CalneLia.Kernel.Core.Gui.Widgets.WMenuBarItem MenuFichier() { return new CalneLia.Kernel.Core.Gui.Widgets.WMenuBarItem("Fichier"); }
        public CalneLia.Kernel.Core.Gui.Widgets.WMenuBarItem MenuTraitements() { return new CalneLia.Kernel.Core.Gui.Widgets.WMenuBarItem("Traitements"); }
        public CalneLia.Kernel.Core.Gui.Widgets.WMenuBarItem MenuAdministration() { return new CalneLia.Kernel.Core.Gui.Widgets.WMenuBarItem("Administration"); }
        public CalneLia.Kernel.Core.Gui.Widgets.WMenuBarItem MenuExtraction() { return new CalneLia.Kernel.Core.Gui.Widgets.WMenuBarItem("Extraction"); }

        public virtual CalneLia.Kernel.Model.Dossier.Dossier MenuNouveau() { return null; }
        public virtual CalneLia.Kernel.Model.Dossier.Dossier MenuCharger() { return null; }
        public virtual void SupprimerDossier() { }

        public virtual void QuitterSansSauver()
        {
            Fermer();
        }

        public override CalneLia.Kernel.Core.CoalaType.CoalaClass ThisClass
        {
            get { return pointEntreeCabinetClass; }
        }

        /// <summary>The firm's state object, whose script rules give the menus.</summary>
        public CalneLia.Kernel.Model.Common.ObjetLangageGOO EtatCoala { get; set; } = new CalneLia.Kernel.Model.Common.ObjetLangageGOO();

        /// <summary>The title of the list of the view ("Dossiers", ...).</summary>
        public string TitreCourant { get; set; }

        public CalneLia.Kernel.Core.Gui.Widgets.IWDropDownList WidgetSelector { get; private set; }
        public CalneLia.Kernel.Core.Gui.Widgets.WList WidgetList { get; private set; }
        public CalneLia.Kernel.Core.Gui.Widgets.WTree WidgetTree { get; private set; }

        /// <summary>The host's automation server: none runs beside this program.</summary>
        public ServeurOleCoala ServeurOle { get; } = new ServeurOleCoala();

        /// <summary>Creates the view's selector (a drop-down list) for the window.</summary>
        public void CreateTitles_(CalneLia.Kernel.Core.Gui.Widgets.WWindow window)
        {
            WidgetSelector = new CalneLia.Kernel.Core.Gui.Widgets.WDropDownList();
        }

        /// <summary>Creates the view's list for the window.</summary>
        public void CreateList_top_(CalneLia.Kernel.Core.Gui.Widgets.WWindow window, object top)
        {
            WidgetList = new CalneLia.Kernel.Core.Gui.Widgets.WList();
        }

        /// <summary>Creates the view's tree for the window.</summary>
        public void CreateTree_top_(CalneLia.Kernel.Core.Gui.Widgets.WWindow window, object top)
        {
            WidgetTree = new CalneLia.Kernel.Core.Gui.Widgets.WTree();
        }

        /// <summary>Adds a tool bar to the window.</summary>
        public void CreateToolBar_(CalneLia.Kernel.Core.Gui.Widgets.WWindow window)
        {
            window.Controls.Add(new ToolStrip { Dock = DockStyle.Top });
        }

        public void MenuFileQuit()
        {
            Fermer();
        }

        /// <summary>The tree node the next menu is built for.</summary>
        public void SetCurrentNode(object node)
        {
            ObjetCourant = node;
        }

        /// <summary>The context menu of the current node: the framework defines none here.</summary>
        public CalneLia.Kernel.Core.Gui.Widgets.WContextMenu ArbreGetMenu()
        {
            return null;
        }

        /// <summary>Runs the menu item's command: its click handlers.</summary>
        public void ExecMenuItem_(CalneLia.Kernel.Core.Gui.Widgets.WMenuBarItem item)
        {
        }

        /// <summary>Routes the item's clicks to the handler.</summary>
        public void BasicInstallCallback_onItem_(EventHandler callback, ToolStripItem item)
        {
            if (item != null) item.Click += callback;
        }

        /// <summary>Runs the menu: a menu item is clicked.</summary>
        public void ExecuterMenu_(CalneLia.Kernel.Core.Gui.Widgets.IWidgetComponent menu)
        {
            (menu as ToolStripItem)?.PerformClick();
        }

        /// <summary>The number of tabulations that start the line (its level in a menu description).</summary>
        public int NbTabulations_(string line)
        {
            return line == null ? 0 : line.Length - line.TrimStart('\t').Length;
        }
    }
}
