// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editors
{
    /// <summary>The editors' class object: product name, version, copyright, and the pending error shown to the user.</summary>
    public class EditeurGOOClass : CalneLia.Kernel.Core.CoalaType.CoalaClass
    {
        public static string _copyright;
        public static string _nomProduit;
        public static string _version;

        /// <summary>Shows the error text gathered in ErrorHelper.Erreur, if any, and clears it.</summary>
        /// <summary>The framework's image of that name at that size: no image library ships here, so a blank image.</summary>
        public Bitmap _ImageDeNom_(string name, int size)
        {
            return new Bitmap(size, size);
        }

        /// <summary>The framework's image of that name at its own size (16): a blank image here.</summary>
        public Bitmap _ImageDeNom_(string name)
        {
            return _ImageDeNom_(name, 16);
        }

        /// <summary>The framework's image of that name, size (16 when none) and background: a blank image here.</summary>
        public Bitmap _ImageDeNom_(string name, int? size, object background)
        {
            var image = new Bitmap(size ?? 16, size ?? 16);
            if (background is Color color)
            {
                using (var g = Graphics.FromImage(image)) g.Clear(color);
            }
            return image;
        }

        public void _CheckError()
        {
            var text = CalneLia.Kernel.Core.Common.ErrorHelper.Erreur.ToString();
            if (text.Length > 0)
            {
                CalneLia.Kernel.Core.Common.ErrorHelper.Erreur.Clear();
                MessageBox.Show(text, _nomProduit ?? "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The open editor of the object: the stand-in host keeps no list of open editors, so null (none open).</summary>
        public Editor _EditeurDe_(object objet)
        {
            return null;
        }
        /// <summary>The open editor that matches: the stand-in host keeps no list of open editors, so null (none open).</summary>
        public EditeurGOO ChercherEditeur(params object[] args)
        {
            return null;
        }
    }
}
