/*
 * Shows the account, analytic section code and label received in the Vpd fields in editable boxes,
 * with a list of where to apply them. Valider copies the three boxes and the list position into
 * the Retour fields and sets gbValiderResFrm to true; Annuler sets it to false. The caller must
 * fill the Vpd fields before first display, since the Load handler reads them.
 */
using System;
using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Asks for the account and analytic section of a billing rule and where to apply them (glOptionChoisieRetour: 1 all accounts and sections on the other rules, 2 this account and section on the other rules, 0 this rule only).
    /// </summary>
    public partial class FrmValidationDevisLM04 : Form
    {
        /// <summary>
        /// True after Valider and false after Annuler. Closing from the title bar leaves it at its
        /// previous value.
        /// </summary>
        public bool gbValiderResFrm;
        public Libraries.ClsDatasExeCpt01 gClsDatasExeCpt01;
        public ConstantsTypes.EnumCodeSectionAnalytiqueSaisie gEnumCodeSectionAnalytiqueSaisieVpdFrm;
        public int giTypeChoixCompteVpdFrm;
        public string gszCodeEntiteVpdFrm;
        public string gszCompteVpdFrm;
        public string gszCodeSectionAnalytiqueVpdFrm;
        public string gszCodeCompteVpdFrm;
        public string gszLibelleSectionAnalytiqueVpdFrm;
        /// <summary>
        /// The zero-based position chosen in cboOption, taken directly from SelectedIndex.
        /// </summary>
        public int glOptionChoisieRetour;
        public string gszCodeCompteRetour;
        public string gszCodeSectionAnalytiqueRetour;
        public string gszLibelleSectionAnalytiqueRetour;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly TextBox txtCompte = new TextBox { Width = 200 };
        private readonly TextBox txtCodeSectionAnalytique = new TextBox { Width = 200 };
        private readonly TextBox txtLibelleSectionAnalytique = new TextBox { Width = 200 };
        /// <summary>
        /// The order of these three strings sets the codes returned in glOptionChoisieRetour, so
        /// reordering them changes what the caller receives.
        /// </summary>
        private readonly ComboBox cboOption = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DataSource = new[] { "Cette règle seulement", "Tous les comptes et sections sur les autres règles", "Ce compte et cette section sur les autres règles" } };
        private readonly FlowLayoutPanel pnlSaisie = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmValidationDevisLM04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Compte et section analytique";
            Controls.Add(pnlSaisie);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            AjouterLigne("Compte", txtCompte);
            AjouterLigne("Section analytique", txtCodeSectionAnalytique);
            AjouterLigne("Libellé de la section", txtLibelleSectionAnalytique);
            AjouterLigne("Appliquer à", cboOption);
            // The account box is filled from gszCodeCompteVpdFrm, not gszCompteVpdFrm. A null
            // source leaves a box empty.
            Load += (s, e) => { txtCompte.Text = gszCodeCompteVpdFrm; txtCodeSectionAnalytique.Text = gszCodeSectionAnalytiqueVpdFrm; txtLibelleSectionAnalytique.Text = gszLibelleSectionAnalytiqueVpdFrm; };
            cmdValider.Click += (s, e) => Valider();
            cmdAnnuler.Click += (s, e) => { gbValiderResFrm = false; Close(); };
        }

        private void AjouterLigne(string szLibelleArg, Control ctlArg)
        {
            pnlSaisie.Controls.Add(new Label { Text = szLibelleArg, AutoSize = true });
            pnlSaisie.Controls.Add(ctlArg);
        }

        private void Valider()
        {
            // The boxes are returned as edited, even if unchanged or empty, with no lookup of the
            // account or section.
            gszCodeCompteRetour = txtCompte.Text;
            gszCodeSectionAnalytiqueRetour = txtCodeSectionAnalytique.Text;
            gszLibelleSectionAnalytiqueRetour = txtLibelleSectionAnalytique.Text;
            // Example: choosing "Ce compte et cette section sur les autres règles", the third
            // entry, gives 2.
            glOptionChoisieRetour = cboOption.SelectedIndex;
            // The flag is set after all four results, so a caller that sees true also finds every
            // Retour field filled.
            gbValiderResFrm = true;
            Close();
        }
    }
}
