using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Correction grid of the SEPA mandates, opened by FrmPrelvtSEPA08: the files of the entity it hands whose two banks
    /// share an IBAN but not their mandate, loaded by PrelvtSEPA10; each row's button copies one bank's mandate onto the
    /// other (PrelvtSEPA10.CorrigerDatasMandatSepaCorrMandatSepa, no confirmation), and gbDatasMandatsSepaModifiedFrm
    /// tells its caller that a mandate was changed. Quitter closes it.
    /// </summary>
    public partial class FrmPrelvtSEPA09 : Form
    {
        public string gszCodeEntiteFrm;
        public int? gvlNoEnregDosEntiteFrm;
        public DateTime? gvDateDebutMoisDbComboFrm;
        public DateTime? gvDateFinMoisDbComboFrm;
        public DateTime? gvDateDebutMoisSelEcheanceFrm;
        public DateTime? gvDateFinMoisSelEcheanceFrm;
        public int? gvlYearPrlvtFrm;
        public bool gbDatasMandatsSepaModifiedFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private StruPrlvtSepa strPrlvtSepaFrm;
        private readonly CustomDataGridView dtgCorrMandatsSepa;
        private readonly Button cmdQuitter = new Button { Name = "cmdQuitter", Text = "&Quitter", Dock = DockStyle.Bottom };

        public FrmPrelvtSEPA09(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            dtgCorrMandatsSepa = new CustomDataGridView(myArgumentsDAO, myClassesDAO) { Name = "dtgCorrMandatsSepa", Dock = DockStyle.Fill };
            Text = "Corriger les mandats SEPA";
            Icon = EnumResources.copieTableSqlSvr;
            ClientSize = new System.Drawing.Size(1100, 450);
            Controls.Add(dtgCorrMandatsSepa);
            Controls.Add(cmdQuitter);
            Load += FrmPrelvtSEPA09_Load;
            dtgCorrMandatsSepa.CellContentClick += dtgCorrMandatsSepa_CellContentClick;
            cmdQuitter.Click += (s, e) => Close();
        }

        private void FrmPrelvtSEPA09_Load(object sender, EventArgs e)
        {
            gbDatasMandatsSepaModifiedFrm = false;
            strPrlvtSepaFrm = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
            strPrlvtSepaFrm.Initialize();
            strPrlvtSepaFrm.strArg = ArgumentsDAO.strArg;
            strPrlvtSepaFrm.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            strPrlvtSepaFrm.szCodeEntitePrlvt = gszCodeEntiteFrm;
            strPrlvtSepaFrm.strDosEntite.vlDosNoEnreg = gvlNoEnregDosEntiteFrm;
            strPrlvtSepaFrm.vDateDebutPrlvtFromDbComboMonth = gvDateDebutMoisDbComboFrm;
            strPrlvtSepaFrm.vDateFinPrlvtFromDbComboMonth = gvDateFinMoisDbComboFrm;
            strPrlvtSepaFrm.vDateDebutPrlvtSelEcheance = gvDateDebutMoisSelEcheanceFrm;
            strPrlvtSepaFrm.vDateFinPrlvtSelEcheance = gvDateFinMoisSelEcheanceFrm;
            strPrlvtSepaFrm.vlYearPrlvt = gvlYearPrlvtFrm;
            strPrlvtSepaFrm.grdDataGridCorr = dtgCorrMandatsSepa;
            ClassesDAO.PrelvtSEPA10.ChargerTableauGeneriqueCorrMandatSepa(ref strPrlvtSepaFrm);
        }

        /// <summary>Columns 9 and 14 are the buttons "Modifier bq vrt paye" and "Modifier bq gest cab".</summary>
        private void dtgCorrMandatsSepa_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || (e.ColumnIndex != 9 && e.ColumnIndex != 14))
            {
                return;
            }
            strPrlvtSepaFrm.lNoLineCorrMandatSepa = e.RowIndex;
            strPrlvtSepaFrm.lNoColCorrMandatSepa = e.ColumnIndex;
            ClassesDAO.PrelvtSEPA10.CorrigerDatasMandatSepaCorrMandatSepa(ref strPrlvtSepaFrm);
            gbDatasMandatsSepaModifiedFrm = strPrlvtSepaFrm.bDatasMandatsSepaModified;
        }
    }
}
