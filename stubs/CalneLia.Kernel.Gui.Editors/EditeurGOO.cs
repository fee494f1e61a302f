// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>A framework editor: an object with a window.</summary>
    public class EditeurGOO : CalneLia.Kernel.Model.Common.ObjetGOO
    {
        public static readonly EditeurGOOClass editeurGOOClass = new EditeurGOOClass();

        public virtual CalneLia.Kernel.Core.Gui.Widgets.WWindow Window { get; set; }

        public static void _CheckError()
        {
            editeurGOOClass._CheckError();
        }

        public virtual void MenuEnregistrer()
        {
        }

        public virtual void Fermer()
        {
            Window?.Close();
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic Cr(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic Show_(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic OpenEditorFrom_(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic CloseEditor(params object[] args)
        {
            return null;
        }
        /// <summary>The object the editor shows.</summary>
        public object ObjetCourant { get; set; }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic SetInfos_(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic Surgir(params object[] args)
        {
            return null;
        }

        /// <summary>Framework member this project calls; it has nothing to do here.</summary>
        public dynamic OpenEditorGOOFromWithForRoot(params object[] args)
        {
            return null;
        }

        /// <summary>Adds a status bar to the window.</summary>
        public void InitStatusBarOn_(CalneLia.Kernel.Core.Gui.Widgets.WWindow window)
        {
            window.Controls.Add(new System.Windows.Forms.StatusStrip());
        }
    }
}
