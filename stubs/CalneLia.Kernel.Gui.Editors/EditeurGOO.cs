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

        /// <summary>Starts a new line in the message window: the stand-in editor keeps no text.</summary>
        public void Cr()
        {
        }

        /// <summary>Adds the text to the message window: the stand-in editor keeps no text.</summary>
        public void Show_(string text)
        {
        }

        /// <summary>Opens the editor from the one given: the stand-in host opens no framework editor window.</summary>
        public void OpenEditorFrom_(object from)
        {
        }

        /// <summary>Closes the editor's window.</summary>
        public void CloseEditor()
        {
            Fermer();
        }
        /// <summary>The object the editor shows.</summary>
        public object ObjetCourant { get; set; }

        /// <summary>Shows the text in the editor's information bar: the stand-in editor has none.</summary>
        public void SetInfos_(string info)
        {
        }

        /// <summary>Brings the editor's window to the front.</summary>
        public void Surgir()
        {
            Window?.Activate();
        }

        /// <summary>Opens the editor on the object inside the root control: the stand-in host opens no framework editor window.</summary>
        public void OpenEditorGOOFromWithForRoot(Editor from, System.Windows.Forms.Control root, CalneLia.Kernel.Model.Common.ObjetGOO objet)
        {
        }

        /// <summary>Adds a status bar to the window.</summary>
        public void InitStatusBarOn_(CalneLia.Kernel.Core.Gui.Widgets.WWindow window)
        {
            window.Controls.Add(new System.Windows.Forms.StatusStrip());
        }
    }
}
