/*
 * Dialog for choosing which quotes to show: an entity, a folder and a millésime from three combo
 * boxes, plus a status filter, two invalidated/expired filters and a "show all data" box. The
 * caller fills the *AffFrm fields before the form loads, and the Load handler uses them to
 * preselect the controls. The combos are filled from the database over one SQL connection, which
 * is closed before the selections are restored. Valider copies the choices into the *Frm fields,
 * writes the two filter groups back into their *AffFrm fields and sets gbValiderFrm. Annuler and
 * any other way of closing leave gbValiderFrm false.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using BillingDAO.Dossiers;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

using BillingDAO.ConstantsTypes;


namespace BillingDAO.Forms
{
    public partial class FrmValidationDevisLM02 : Form
    {
        /// <summary>
        /// Shared library objects passed in by the caller. The query builder is created from them,
        /// and the combo helpers reuse them.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// One helper per combo box, each holding the rows loaded for its own combo.
        /// </summary>
        private ClsForDataCombo clsForDataComboEntOld;
        private ClsForDataCombo clsForDataComboDosOld;
        private ClsForDataCombo clsForDataComboMilOld;


        /// <summary>
        /// Becomes true only in cmdValider_Click, so the caller can tell whether the *Frm outputs
        /// below hold a confirmed choice.
        /// </summary>
        public bool gbValiderFrm;
        public int? gvlNoEnregDosEntiteFrm;
        public int? gvlNoEnregDosDossierFrm;
        public int? gvlNoEnregMimFrm;
        public int? gviStatutDevisPMFrm;
        public bool gbAfficherAllDatasDevisPMFrm;
        /// <summary>
        /// Inputs read only during Load to preselect the controls. Setting them after the form has
        /// loaded has no effect on what is shown.
        /// </summary>
        public int? gvlNoEnregDosEntiteAffFrm;
        public int? gvlNoEnregDosDossierAffFrm;
        public int? gvlNoEnregMimAffFrm;
        public int? gviStatutDevisPMAffFrm;
        public bool gbAfficherAllDatasDevisPMAffFrm;
        /// <summary>
        /// In Load, 1 selects the "Oui" option, 2 "Non" and 3 "Tous". cmdValider_Click stores the
        /// matching ConstantsDAO values in these same fields.
        /// </summary>
        public int? gviGrpDevisInvalidesPMAffFrm;
        public int? gviGrpDevisExpiresPMAffFrm;


        /// <summary>
        /// The helpers do not touch controls, so they can be built before InitializeComponent. The
        /// button handlers must be attached after it, because the buttons do not exist until then.
        /// </summary>
        public FrmValidationDevisLM02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            clsForDataComboEntOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMilOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            InitializeComponent();

            this.Icon = EnumResources.copieTableSqlSvr;

            this.Load += FrmValidationDevisLM02_Load; ;

            this.cmdValider.Click += cmdValider_Click;
            this.cmdAnnuler.Click += cmdAnnuler_Click;

        }


        private void FrmValidationDevisLM02_Load(object sender, EventArgs e)
        {
            ClsChoixDossier03 clsChoixDossier = new ClsChoixDossier03(ArgumentsDAO, ClassesDAO);

            clsChoixDossier.RazElementsForResultat();
            // Reset on each load, so closing the window with its title-bar button reports no
            // choice.
            gbValiderFrm = false;

            SqlConnection clsConnexion = default(SqlConnection);
            // A single connection serves all three loads below and is closed once they are done.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref clsConnexion, 3);

            clsForDataComboEntOld.LoadDatas(clsConnexion, RenvQrySelectCtrl01.szQryCtrlEntites(false, EnumChoixDossierWithMission.Autre), "Dossiers");
            // Each combo shows the first column and exposes the second as SelectedValue, so its
            // value is a record number and not the displayed text.
            clsForDataComboEntOld.ConnectDbComboToDatas(dbcCodeEntiteOld, "dosNomCodeDossier001", "dosNoEnreg", null);

            clsForDataComboDosOld.LoadDatas(clsConnexion, clsChoixDossier.szQryCtrlDossiers(), "Dossiers");
            clsForDataComboDosOld.ConnectDbComboToDatas(dbcDossierClientOld, "dosNomCodeDossier001", "dosNoEnreg", null);
            // Caps the dropdown list at 15 visible rows.
            this.dbcDossierClientOld.MaxDropDownItems = 15;

            clsForDataComboMilOld.LoadDatas(clsConnexion, RenvQrySelectCtrl01.szQryCtrlMissionMillesime(false), "MissionMillesime");
            clsForDataComboMilOld.ConnectDbComboToDatas(dbcMillesimeOld, "mimCodeMillesime", "mimNoEnreg", null);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(clsConnexion);

            // Runs after the combos are bound, because SelectedValue can match only against loaded
            // data. A null input leaves that combo as it was bound.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(gvlNoEnregDosEntiteAffFrm)) { dbcCodeEntiteOld.SelectedValue = gvlNoEnregDosEntiteAffFrm; }
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(gvlNoEnregDosDossierAffFrm)) { dbcDossierClientOld.SelectedValue = gvlNoEnregDosDossierAffFrm; }
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(gvlNoEnregMimAffFrm)) { dbcMillesimeOld.SelectedValue = gvlNoEnregMimAffFrm; }

            // If the value is null or matches no constant, none of the six status options is
            // checked.
            switch (gviStatutDevisPMAffFrm)
            {
                case ConstantsDAO.ciStatutDevisPMAfficherDevisNonValides: optAfficherDevisNonValides.Checked = true; break;
                case ConstantsDAO.ciStatutDevisPMAfficherDevisValidesEtSignes: optAfficherDevisValidesEtSignes.Checked = true; break;
                case ConstantsDAO.ciStatutDevisPMAfficherDevisValides: optAfficherDevisValides.Checked = true; break;
                case ConstantsDAO.ciStatutDevisPMAfficherDevisAllDevis: optAfficherDevisAllDevis.Checked = true; break;
                case ConstantsDAO.ciStatutDevisPMAfficherDevisWithMissionNonCreeFrm: optAfficherDevisWithMissionNonCreeFrm.Checked = true; break;
                case ConstantsDAO.ciStatutDevisPMAfficherDevisWithPRIBERELNonCreeFrm: optAfficherDevisWithPRIBERELNonCreeFrm.Checked = true; break;
            }
            this.chkAfficherAllDatasDevisPM.CheckState = ClassesDAO.Library.bChkNullFalse(gbAfficherAllDatasDevisPMAffFrm);

            // All three are cleared first, so a null or unknown value leaves the group with
            // nothing selected. For example, a value of 2 checks only "Non invalidés".
            this.optStatutDevisInvalidesOui.Checked = false;
            this.optStatutDevisInvalidesNon.Checked = false;
            this.optStatutDevisInvalidesTous.Checked = false;
            switch (gviGrpDevisInvalidesPMAffFrm)
            {
                case 1: this.optStatutDevisInvalidesOui.Checked = true; break;
                case 2: this.optStatutDevisInvalidesNon.Checked = true; break;
                case 3: this.optStatutDevisInvalidesTous.Checked = true; break;
            }

            this.optStatutDevisExpiresOui.Checked = false;
            this.optStatutDevisExpiresNon.Checked = false;
            this.optStatutDevisExpiresTous.Checked = false;
            switch (gviGrpDevisExpiresPMAffFrm)
            {
                case 1: this.optStatutDevisExpiresOui.Checked = true; break;
                case 2: this.optStatutDevisExpiresNon.Checked = true; break;
                case 3: this.optStatutDevisExpiresTous.Checked = true; break;
            }
        }


        private void cmdValider_Click(object sender, EventArgs e)
        {
            this.gbValiderFrm = true;
            // Each combo's selected value is read back as text and converted to an int?, producing
            // the record numbers the caller uses.
            this.gvlNoEnregDosEntiteFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcCodeEntiteOld), true, true);
            this.gvlNoEnregDosDossierFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcDossierClientOld), true, true);
            this.gvlNoEnregMimFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(this.dbcMillesimeOld), true, true);

            // Starts as null, so it stays null if no status option is checked. Radio buttons in
            // one group box exclude each other, so at most one of the tests below assigns a value.
            this.gviStatutDevisPMFrm = null;
            if (this.optAfficherDevisNonValides.Checked) { this.gviStatutDevisPMFrm = ConstantsDAO.ciStatutDevisPMAfficherDevisNonValides; }
            if (this.optAfficherDevisValidesEtSignes.Checked) { this.gviStatutDevisPMFrm = ConstantsDAO.ciStatutDevisPMAfficherDevisValidesEtSignes; }
            if (this.optAfficherDevisValides.Checked) { this.gviStatutDevisPMFrm = ConstantsDAO.ciStatutDevisPMAfficherDevisValides; }
            if (this.optAfficherDevisWithMissionNonCreeFrm.Checked) { this.gviStatutDevisPMFrm = ConstantsDAO.ciStatutDevisPMAfficherDevisWithMissionNonCreeFrm; }
            if (this.optAfficherDevisWithPRIBERELNonCreeFrm.Checked) { this.gviStatutDevisPMFrm = ConstantsDAO.ciStatutDevisPMAfficherDevisWithPRIBERELNonCreeFrm; }
            if (this.optAfficherDevisAllDevis.Checked) { this.gviStatutDevisPMFrm = ConstantsDAO.ciStatutDevisPMAfficherDevisAllDevis; }

            this.gbAfficherAllDatasDevisPMFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkAfficherAllDatasDevisPM, false));

            // If no option in the group is checked, the field keeps the value the caller passed
            // in.
            if (this.optStatutDevisInvalidesNon.Checked) { this.gviGrpDevisInvalidesPMAffFrm = ConstantsDAO.ciGrpDevisInvalidesNon; }
            if (this.optStatutDevisInvalidesOui.Checked) { this.gviGrpDevisInvalidesPMAffFrm = ConstantsDAO.ciGrpDevisInvalidesOui; }
            if (this.optStatutDevisInvalidesTous.Checked) { this.gviGrpDevisInvalidesPMAffFrm = ConstantsDAO.ciGrpDevisInvalidesTous; }

            if (this.optStatutDevisExpiresNon.Checked) { this.gviGrpDevisExpiresPMAffFrm = ConstantsDAO.ciGrpDevisExpiresNon; }
            if (this.optStatutDevisExpiresOui.Checked) { this.gviGrpDevisExpiresPMAffFrm = ConstantsDAO.ciGrpDevisExpiresOui; }
            if (this.optStatutDevisExpiresTous.Checked) { this.gviGrpDevisExpiresPMAffFrm = ConstantsDAO.ciGrpDevisExpiresTous; }

            // Closing hands control back to the caller, which then reads the public fields.
            Close();
        }


        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            // Only the flag is reset, so the *Frm fields keep whatever values they already had.
            this.gbValiderFrm = false;
            Close();
        }
    }
}
