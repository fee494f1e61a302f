/*
 * Edits the settings of a fee schedule increase through public fields that serve as both input and
 * output. The caller fills them, Load copies them into the controls, and Valider copies the
 * controls back, sets gbValider and closes. Annuler sets gbValider to false and leaves the other
 * fields as the caller gave them. A caller that keeps the fields between uses therefore reopens
 * the window with the last validated choices. Numbers are held as nullable doubles, where null
 * means an empty or unreadable box.
 */
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Asks for the increase of the fee schedule amounts: a fixed amount or a rate, with its
    /// rounding and rule flags. The caller fills the fields, shows the window and reads them back
    /// when gbValider is true.
    /// </summary>
    public partial class FrmFixerTxAugment01 : Form
    {
        /// <summary>
        /// None, the default, leaves both radio buttons unchecked when the window opens.
        /// </summary>
        public EnumTypeAugmHonorMiss gEnumTypeAugmHonorMiss = EnumTypeAugmHonorMiss.None;
        public double? gvlfMontantPlanFact;
        public double? gvlfTauxAugmentationPlanFact;
        public double? gvlfArrondiPlanFact;
        public bool gbAppliquerReglesCO_Pourcentage;
        public bool gbAppliquerOnLignesSelectionneesOnly;
        /// <summary>
        /// The caller sets this to show or hide the selected-lines-only box. Valider still reads
        /// that box's checked state when it is hidden.
        /// </summary>
        public bool gbChkBoxAppliquerOnLignesSelectionneesOnlyVisible;
        public bool gbValider;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// The two radio buttons share pnlSaisie, so checking one clears the other. Neither is
        /// checked until Load sets them.
        /// </summary>
        private readonly RadioButton optMontant = new RadioButton { Text = "Montant", AutoSize = true };
        private readonly TextBox txtMontant = new TextBox();
        private readonly RadioButton optTauxAugmentation = new RadioButton { Text = "Taux d'augmentation (%)", AutoSize = true };
        private readonly TextBox txtTauxAugmentation = new TextBox();
        private readonly TextBox txtArrondi = new TextBox();
        private readonly CheckBox chkAppliquerReglesCO_Pourcentage = new CheckBox { Text = "Appliquer les règles CO / pourcentage", AutoSize = true };
        private readonly CheckBox chkAppliquerOnLignesSelectionneesOnly = new CheckBox { Text = "Appliquer aux lignes sélectionnées uniquement", AutoSize = true };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmFixerTxAugment01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Fixer l'augmentation du plan de facturation";
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            pnlSaisie.Controls.Add(optMontant);
            pnlSaisie.Controls.Add(txtMontant);
            pnlSaisie.Controls.Add(optTauxAugmentation);
            pnlSaisie.Controls.Add(txtTauxAugmentation);
            pnlSaisie.Controls.Add(new Label { Text = "Arrondi", AutoSize = true });
            pnlSaisie.Controls.Add(txtArrondi);
            pnlSaisie.Controls.Add(chkAppliquerReglesCO_Pourcentage);
            pnlSaisie.Controls.Add(chkAppliquerOnLignesSelectionneesOnly);
            // Filling the controls waits for Load because the caller sets the public fields after
            // the constructor has run.
            Load += FrmFixerTxAugment01_Load;
            cmdValider.Click += (s, e) => Valider();
            cmdAnnuler.Click += (s, e) => { gbValider = false; Close(); };
        }

        // The window reopens with the choices the caller kept from its last validated use.
        private void FrmFixerTxAugment01_Load(object sender, EventArgs e)
        {
            optMontant.Checked = gEnumTypeAugmHonorMiss == EnumTypeAugmHonorMiss.Montant;
            optTauxAugmentation.Checked = gEnumTypeAugmHonorMiss == EnumTypeAugmHonorMiss.TauxAugmentation;
            // A null value shows an empty box. ToString uses the current culture, as the parse in
            // vlfLireNombre does, so a value such as 12.5 round-trips.
            txtMontant.Text = gvlfMontantPlanFact?.ToString() ?? string.Empty;
            txtTauxAugmentation.Text = gvlfTauxAugmentationPlanFact?.ToString() ?? string.Empty;
            txtArrondi.Text = gvlfArrondiPlanFact?.ToString() ?? string.Empty;
            chkAppliquerReglesCO_Pourcentage.Checked = gbAppliquerReglesCO_Pourcentage;
            chkAppliquerOnLignesSelectionneesOnly.Checked = gbAppliquerOnLignesSelectionneesOnly;
            chkAppliquerOnLignesSelectionneesOnly.Visible = gbChkBoxAppliquerOnLignesSelectionneesOnlyVisible;
        }

        private void Valider()
        {
            // If neither radio button is checked the result is None, so the caller can tell that
            // no mode was chosen.
            gEnumTypeAugmHonorMiss = optMontant.Checked ? EnumTypeAugmHonorMiss.Montant
                : optTauxAugmentation.Checked ? EnumTypeAugmHonorMiss.TauxAugmentation
                : EnumTypeAugmHonorMiss.None;
            // All three boxes are read whatever mode is chosen, so a rate left in its box still
            // goes to gvlfTauxAugmentationPlanFact when Montant is picked.
            gvlfMontantPlanFact = vlfLireNombre(txtMontant.Text);
            gvlfTauxAugmentationPlanFact = vlfLireNombre(txtTauxAugmentation.Text);
            gvlfArrondiPlanFact = vlfLireNombre(txtArrondi.Text);
            gbAppliquerReglesCO_Pourcentage = chkAppliquerReglesCO_Pourcentage.Checked;
            gbAppliquerOnLignesSelectionneesOnly = chkAppliquerOnLignesSelectionneesOnly.Checked;
            gbValider = true;
            Close();
        }

        // An empty or unreadable entry leaves the value unset.
        private static double? vlfLireNombre(string szTexteArg)
        {
            // TryParse uses the current culture: under a French culture '2,5' gives 2.5, while ''
            // or 'abc' give null.
            return double.TryParse(szTexteArg, out double vlfValeur) ? vlfValeur : (double?)null;
        }
    }
}
