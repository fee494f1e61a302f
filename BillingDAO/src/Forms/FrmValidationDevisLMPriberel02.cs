/*
 * Shows a modal selection dialog where the user picks an entity, a dossier, a vintage and one of
 * two quote-status options, and returns the choice through public fields. The caller may set the
 * fields ending in AffFrm before showing the form to preselect values. Load fills the three combos
 * from SQL and then applies those preselections. Valider copies the selections into the fields
 * ending in Frm and sets gbValiderFrm to true, while Annuler only closes. The caller reads
 * gbValiderFrm after the form closes to tell a confirmed choice from a cancel.
 */
#region
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Dossiers;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
#endregion
namespace BillingDAO.Forms
{
    public partial class FrmValidationDevisLMPriberel02 : Form
    {
        #region propriétés ArgumentsDAO et ClassesDAO

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        #endregion
        #region CLASSE ClsForDataCombo + DCLARATION2

        private ClsForDataCombo clsForDataComboEntOld;

        private ClsForDataCombo clsForDataComboDosOld;
        private ClsForDataCombo clsForDataComboMilOld;
        #endregion
        /// <summary>
        /// Set to true only by Valider, so a caller can trust the Frm outputs only when this flag
        /// is true.
        /// </summary>
        public bool gbValiderFrm;
        /// <summary>
        /// These four Frm fields are outputs written by Valider, while the four AffFrm fields below
        /// are inputs read during Load to preselect the controls.
        /// </summary>
        public int? gvlNoEnregDosEntiteFrm;
        public int? gvlNoEnregDosDossierFrm;
        public int? gvlNoEnregMimFrm;
        public int? gviStatutDevisPMFrm;
        public int? gvlNoEnregDosEntiteAffFrm;
        public int? gvlNoEnregDosDossierAffFrm;
        public int? gvlNoEnregMimAffFrm;
        public int? gviStatutDevisPMAffFrm;
        #region CONSTRUCTEUR FrmValidationDevisLMPriberel02
        public FrmValidationDevisLMPriberel02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            // The combo helpers are created before InitializeComponent, and handlers are attached
            // after it so the controls they reference already exist.
            clsForDataComboEntOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboMilOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;
            Load += FrmValidationDevisLMPriberel02_Load;
            cmdValider.Click += cmdValider_Click;
            cmdAnnuler.Click += cmdAnnuler_Click;
        }

        #endregion
        #region SUB Form_Load

        private void FrmValidationDevisLMPriberel02_Load(object sender, EventArgs e)
        {
            ClsChoixDossier03 v03ClsChoixDossier03 = new ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
            v03ClsChoixDossier03.RazElementsForResultat();

            // Reset on every load, so closing the window any way other than Valider, including the
            // title-bar close, reads as a cancel.
            gbValiderFrm = false;
            // Charger les données des combos
            System.Data.SqlClient.SqlConnection cn = null;
            const int iMdbOuSqlSvr = 3;
            // One connection, filled in through ref, is shared by all three LoadDatas calls and
            // closed only after the last combo is loaded.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref cn, iMdbOuSqlSvr);
            clsForDataComboEntOld.LoadDatas(cn, RenvQrySelectCtrl01.szQryCtrlEntites(false,
                    EnumChoixDossierWithMission.Autre), "Dossiers");
            clsForDataComboEntOld.ConnectDbComboToDatas(dbcCodeEntiteOld, "dosNomCodeDossier001", "dosNoEnreg", null);
            // The dossier list comes from the ClsChoixDossier03 instance created above, not from
            // RenvQrySelectCtrl01 like the other two combos.
            clsForDataComboDosOld.LoadDatas(cn, v03ClsChoixDossier03.szQryCtrlDossiers(), "Dossiers");
            clsForDataComboDosOld.ConnectDbComboToDatas(dbcDossierClientOld, "dosNomCodeDossier001", "dosNoEnreg", null);
            dbcDossierClientOld.MaxDropDownItems = 15;
            clsForDataComboMilOld.LoadDatas(cn, RenvQrySelectCtrl01.szQryCtrlMissionMillesime(false), "MissionMillesime");
            clsForDataComboMilOld.ConnectDbComboToDatas(dbcMillesimeOld, "mimCodeMillesime", "mimNoEnreg", null);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(cn);

            // Affectation du contenu des dbcombos aux enregistrements sélectionnés
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(gvlNoEnregDosEntiteAffFrm))
            {
                // Preselection happens only after the combos are bound, because SelectedValue can
                // only match an item in the loaded data.
                dbcCodeEntiteOld.SelectedValue = gvlNoEnregDosEntiteAffFrm;
            }
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(gvlNoEnregDosDossierAffFrm))
            {
                dbcDossierClientOld.SelectedValue = gvlNoEnregDosDossierAffFrm;
            }
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(gvlNoEnregMimAffFrm))
            {
                dbcMillesimeOld.SelectedValue = gvlNoEnregMimAffFrm;
            }

            // A status of 7 checks the first option and 8 checks the second. A null or any other
            // value leaves both options unchecked.
            if (gviStatutDevisPMAffFrm.HasValue)
                switch (gviStatutDevisPMAffFrm.Value)
                {
                    case 7:
                        optAfficherDevisWithPriberelToCreate.Checked = true;
                        break;
                    case 8:
                        optAfficherDevisValidesSignesNonInvalides.Checked = true;
                        break;
                }
        }
        #endregion
        #region SUB cmdValider_Click
        private void cmdValider_Click(object sender, EventArgs e)
        {
            gbValiderFrm = true;
            // Each combo's selected value is read back as a string and converted to int?, so the
            // outputs hold the same keys the combos were bound with.
            gvlNoEnregDosEntiteFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteOld), true, true);
            gvlNoEnregDosDossierFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierClientOld), true, true);
            gvlNoEnregMimFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcMillesimeOld), true, true);
            // Starts as null, so if neither option is checked, no status is returned. The 7 and 8
            // mirror the mapping in Load, so passing a result back as gviStatutDevisPMAffFrm
            // reselects the same option.
            gviStatutDevisPMFrm = null;
            if (optAfficherDevisWithPriberelToCreate.Checked)
            {
                gviStatutDevisPMFrm = 7;
            }
            if (optAfficherDevisValidesSignesNonInvalides.Checked)
            {
                gviStatutDevisPMFrm = 8;
            }
            Close();
        }
        #endregion

        #region SUB cmdAnnuler_Click
        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            // The Frm output fields are left untouched, so after a cancel they keep whatever
            // values they held before.
            gbValiderFrm = false;
            Close();
        }
        #endregion
    }
}
