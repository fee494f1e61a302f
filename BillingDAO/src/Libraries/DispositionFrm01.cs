using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BillingDAO.Libraries
{
    /// <summary>
    /// The plain layout of the forms whose designer layout is not in the first commit
    /// (FrmGestionCodeProduits01, FrmMaintenanceSQL02, FrmPriberelLettMiss01): the controls stacked
    /// in rows from the top of their container, a label with its field beside it, a help button "?"
    /// or a choice button "..." beside what it serves, and the buttons of a grid in a column at its
    /// left, with the images the sibling forms give them.
    /// </summary>
    internal static class DispositionFrm01
    {
        private const int xChamp = 300;

        /// <summary>Names each control and menu item of the form after its field, as a designer does.</summary>
        internal static void Nommer(Form form)
        {
            foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (field.GetValue(form) is Control control)
                {
                    control.Name = field.Name;
                }
                else if (field.GetValue(form) is ToolStripItem item)
                {
                    item.Name = field.Name;
                }
            }
        }

        /// <summary>
        /// Adds the controls to the container in rows from y; a group box or panel takes the size
        /// of its rows. Returns the y below the last row.
        /// </summary>
        internal static int Empiler(Control conteneur, int y, params Control[] controls)
        {
            Control precedent = null;
            int yLigne = y;
            int xDroite = 0;
            foreach (Control control in controls)
            {
                bool bAide = control.Name.StartsWith("cmdAide");
                bool bChoix = control.Text == "...";
                if (bAide || bChoix)
                {
                    control.Size = new Size(24, 22);
                    control.Text = bAide ? "?" : control.Text;
                }
                else if (control is CheckBox || control is RadioButton)
                {
                    control.Size = new Size(TextRenderer.MeasureText(control.Text, control.Font).Width + 24, 24);
                }
                else if (control is Button)
                {
                    control.Size = new Size(Math.Max(115, TextRenderer.MeasureText(control.Text, control.Font).Width + 16), 25);
                }
                else if (control is Label)
                {
                    control.Size = new Size(xChamp - 12, 20);
                }

                if (precedent is Label || bAide || bChoix)
                {
                    control.Location = new Point(precedent is Label ? xChamp : precedent.Right + 4, yLigne);
                }
                else
                {
                    yLigne = y;
                    control.Location = new Point(8, yLigne);
                }
                conteneur.Controls.Add(control);
                y = Math.Max(y, control.Bottom + 6);
                xDroite = Math.Max(xDroite, control.Right);
                precedent = control;
            }
            if ((conteneur is GroupBox || conteneur is Panel) && !(conteneur is TabPage))
            {
                conteneur.Size = new Size(Math.Max(conteneur.Width, xDroite + 8), y + 2);
            }
            return y;
        }

        /// <summary>The buttons of a grid, in a column left of it from y.</summary>
        internal static void Colonne(Control conteneur, int y, params Button[] boutons)
        {
            foreach (Button bouton in boutons)
            {
                bouton.Size = new Size(19, 19);
                bouton.Location = new Point(4, y);
                bouton.Image = Image(bouton.Name);
                conteneur.Controls.Add(bouton);
                y += 22;
            }
        }

        /// <summary>The buttons of a grid, in a row above it from x.</summary>
        internal static void Rangee(Control conteneur, int x, int y, params Button[] boutons)
        {
            foreach (Button bouton in boutons)
            {
                bouton.Size = new Size(19, 19);
                bouton.Location = new Point(x, y);
                bouton.Image = Image(bouton.Name);
                conteneur.Controls.Add(bouton);
                x += 22;
            }
        }

        private static Image Image(string szNomBoutonArg)
        {
            if (szNomBoutonArg.StartsWith("cmdAjout")) return EnumResources.Ajouter;
            if (szNomBoutonArg.StartsWith("cmdSuppr") || szNomBoutonArg.StartsWith("cmdDelOneLine")) return EnumResources.Supprimer;
            if (szNomBoutonArg.StartsWith("cmdExportExcel")) return EnumResources.ExcelSmall;
            if (szNomBoutonArg.StartsWith("cmdImprimer")) return EnumResources.imprimante;
            if (szNomBoutonArg.StartsWith("cmdCalcValor")) return EnumResources.Monnaie;
            if (szNomBoutonArg.StartsWith("cmdVerrou")) return EnumResources.Cadena;
            if (szNomBoutonArg.StartsWith("cmdDeverrou")) return EnumResources.CadenaOuvert;
            if (szNomBoutonArg.StartsWith("cmdAide")) return null;
            if (szNomBoutonArg.StartsWith("cmdSauver")) return EnumResources.save;
            if (szNomBoutonArg.StartsWith("cmdReafficher")) return EnumResources.ReinialiserCalendar;
            if (szNomBoutonArg.StartsWith("cmdRaz")) return EnumResources.SupprCroixRouge;
            if (szNomBoutonArg.StartsWith("cmdUncheck")) return EnumResources.UnSelectRadio;
            return EnumResources.SelectRadio;
        }
    }
}
