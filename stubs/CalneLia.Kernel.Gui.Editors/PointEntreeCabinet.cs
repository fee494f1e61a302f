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

        public bool _avecPortable;

        public virtual CalneLia.Kernel.Model.Common.NoeudArbre NoeudCourant { get { return null; } }

        public object ObjetCourant { get; set; }

        public virtual CalneLia.Kernel.Core.CoalaType.CoalaAssociation McMenu()
        {
            return new CalneLia.Kernel.Core.CoalaType.CoalaAssociation(new CalneLia.Kernel.Core.CoalaType.CoalaCollection(), new CalneLia.Kernel.Core.CoalaType.CoalaCollection());
        }

        /// <summary>Builds the firm's view (tree, list, menus) in the window: the window shows the main page here.</summary>
        public void McmCreateView()
        {
        }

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

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic InitStatusBarOn_(params object[] args)
        {
            return null;
        }
        public dynamic EtatCoala { get; set; }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic MenuConfiguration(params object[] args)
        {
            return null;
        }

        public dynamic TitreCourant { get; set; }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic CreateTitles_(params object[] args)
        {
            return null;
        }
        public dynamic WidgetSelector { get; set; }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic CreateList_top_(params object[] args)
        {
            return null;
        }
        public dynamic WidgetList { get; set; }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic CreateTree_top_(params object[] args)
        {
            return null;
        }
        public dynamic WidgetTree { get; set; }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic CreateToolBar_(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic MenuFileQuit(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic SetCurrentNode(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic ArbreGetMenu(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic ExecMenuItem_(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic BasicInstallCallback_onItem_(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic ExecuterMenu_(params object[] args)
        {
            return null;
        }
        public dynamic ServeurOle { get; set; }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic NbTabulations_(params object[] args)
        {
            return null;
        }
    }
}
