/*
 * Dialog that asks how billing rules are propagated: monthly up to one of three end dates, at the
 * start or end of each calendar quarter, or monthly up to the mission end date. The caller sets
 * the public category code, the end dates and gbAffTexteExplicatif before the form loads. Load
 * uses them to build the option labels, show the numbering checkbox for some categories and hide
 * the explanatory label. Validating stores the option number and both checkbox values, sets
 * gbValider and closes; cancelling closes with gbValider false.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	public partial class FrmValidationDevisLM06 : Form
	{
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        // *** Déclaration des variables
        public int glOptionChoisie;
        /// <summary>
        /// Set true only by validation; Load and cancel set it false.
        /// </summary>
        public bool gbValider;

        /// <summary>
        /// Filled only on validation, from chkMettreNumeroLibelleRegles; keeps its previous value
        /// on cancel.
        /// </summary>
        public bool gbMettreNumeroLibelleRegle;
        public bool gbPrendreEnCompteLibelleRegle;

        /// <summary>
        /// Read by Load: false hides lblExplicatif and shrinks the form.
        /// </summary>
        public bool gbAffTexteExplicatif;

        /// <summary>
        /// Category code read by Load to decide whether the numbering checkbox is shown.
        /// </summary>
        public string gszCodeCategorieFrm;

        /// <summary>
        /// End dates shown in the option labels; they must be set before Load, which formats each
        /// one through szRenvoieDatePourExportCoala.
        /// </summary>
        public DateTime? gvDateFin12MoisFrm;
        public DateTime? gvDateFin18MoisFrm;
        public DateTime? gvDateFin24MoisFrm;
        public DateTime? gvDateFinMissionFrm;
        /// <summary>
        /// One date serves both calendar quarter options.
        /// </summary>
        public DateTime? gvDateFinDebutFinTrimFrm;


		/// <summary>
		/// Handlers are attached after InitializeComponent, so the designer's initial values raise
		/// none of them.
		/// </summary>
		public FrmValidationDevisLM06(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            //This call is required by the Windows Form Designer.
			InitializeComponent ();

            //Add any initialization after the InitializeComponent() call
            this.Icon = EnumResources.copieTableSqlSvr;
			this.Load += new System.EventHandler(this.FrmValidationDevisLM06_Load);
            this.cmdAnnuler.Click += new System.EventHandler(this.cmdAnnuler_Click);
            this.cmdValider.Click += new System.EventHandler(this.cmdValider_Click);
            this.cmdAideChkPrendreEnCompteLibelleRegle.Click += new System.EventHandler(this.cmdAideChkPrendreEnCompteLibelleRegle_Click);
        }

        private void FrmValidationDevisLM06_Load(object sender, System.EventArgs e)
		{
            string lszTmp;
            System.Drawing.Size lSizeFrm = this.Size;

            gbValider = false;

            // The numbering checkbox is shown only for ACFO, FO, AC, ACBU, ACLI and RA. The
            // comparison is exact and case sensitive, so a null or other category hides it.
            if (gszCodeCategorieFrm == "ACFO" || gszCodeCategorieFrm == "FO" || gszCodeCategorieFrm == "AC" || gszCodeCategorieFrm == "ACBU" || gszCodeCategorieFrm == "ACLI" || gszCodeCategorieFrm == "RA")
            {
                chkMettreNumeroLibelleRegles.Visible = true;
            }
            else
            {
                chkMettreNumeroLibelleRegles.Visible = false;
            }
            // The label checkbox is checked on every load, overriding the designer's unchecked
            // state.
            chkPrendreEnCompteLibelleRegle.Checked = true;

            // The designer labels are replaced: the 12, 18 and 24 month options all read this
            // prefix followed by their own formatted end date.
            lszTmp = "Propager mensuellement jusqu'au ";
            optPropagerSur12mois.Text = lszTmp + ClassesDAO.Library.szRenvoieDatePourExportCoala(gvDateFin12MoisFrm);
            optPropagerSur18Mois.Text = lszTmp + ClassesDAO.Library.szRenvoieDatePourExportCoala(gvDateFin18MoisFrm);
            optPropagerSur24Mois.Text = lszTmp + ClassesDAO.Library.szRenvoieDatePourExportCoala(gvDateFin24MoisFrm);

            lszTmp = "Propager début de trimestre civil jusqu'au ";
            optPropagerDebutTrimCivil.Text = lszTmp + ClassesDAO.Library.szRenvoieDatePourExportCoala(gvDateFinDebutFinTrimFrm);

            lszTmp = "Propager fin de trimestre civil jusqu'au ";
            optPropagerFinTrimCivil.Text = lszTmp + ClassesDAO.Library.szRenvoieDatePourExportCoala(gvDateFinDebutFinTrimFrm);

            lszTmp = "Propager mensuellement jusqu'à la date fin de mission : ";
            optPropagerJusqueDateFinMission.Text = lszTmp + ClassesDAO.Library.szRenvoieDatePourExportCoala(gvDateFinMissionFrm);

            // Height 310 is applied only when the text is hidden; otherwise the designer size,
            // which includes the label at the bottom, stays.
            if (!gbAffTexteExplicatif)
            {
                this.lblExplicatif.Visible = gbAffTexteExplicatif;
                lSizeFrm.Height = 310;
                this.Size = lSizeFrm;
            }
        }
		
        /// <summary>
        /// Only gbValider is reset; the option and checkbox fields keep whatever they held.
        /// </summary>
        private void cmdAnnuler_Click(System.Object sender, System.EventArgs e)
        {
            gbValider = false;
            Close();
        }
        
        /// <summary>
        /// Option numbers don't follow screen order: 18 months 1, 24 months 2, 12 months 3, quarter
        /// start 4, quarter end 5, mission end 6. The grouped radio buttons allow one check at a
        /// time; with none, the form stays open.
        /// </summary>
        private void cmdValider_Click(System.Object sender, System.EventArgs e)
        {
            Boolean lbValider = false;

            if (optPropagerSur18Mois.Checked)
            {
                glOptionChoisie = 1;
                lbValider = true;
            }
            if (optPropagerSur24Mois.Checked)
            {
                glOptionChoisie = 2;
                lbValider = true;
            }
            if (optPropagerSur12mois.Checked)
            {
                glOptionChoisie = 3;
                lbValider = true;
            }
            if (optPropagerDebutTrimCivil.Checked)
            {
                glOptionChoisie = 4;
                lbValider = true;
            }
            if (optPropagerFinTrimCivil.Checked)
            {
                glOptionChoisie = 5;
                lbValider = true;
            }
            if (optPropagerJusqueDateFinMission.Checked)
            {
                glOptionChoisie = 6;
                lbValider = true;
            }
            if (lbValider)
            {
                // Checkbox states are converted with false as the default and passed through
                // bNullBoolean before being stored.
                gbMettreNumeroLibelleRegle = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMettreNumeroLibelleRegles, false));

                gbPrendreEnCompteLibelleRegle = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrendreEnCompteLibelleRegle, false));

                gbValider = true;
                Close();
            }
        }

        /// <summary>
        /// Passes the checkbox caption to the help routine in ModelesBudgets05.
        /// </summary>
        private void cmdAideChkPrendreEnCompteLibelleRegle_Click(System.Object sender, System.EventArgs e)
		{
			ClassesDAO.ModelesBudgets05.AideChkPrendreEnCompteLibelleRegle(chkPrendreEnCompteLibelleRegle.Text);
		}
    }
}
