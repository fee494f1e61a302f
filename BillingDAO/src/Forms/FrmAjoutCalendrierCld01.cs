/*
 * Creates a calendar for the year given in gvlYearSelectionFrm from a typed name and a chosen week
 * template, and returns the new record number in gvlNoEnregCalNewResFrm. On Load it opens a SQL
 * Server connection, fills the week-template combo and closes the connection again. Validation
 * packs name, template number and year into a StruPlannCollPriberel and passes it by reference to
 * Calendriers01; only when that call succeeds is the new number stored and the form closed. Cancel
 * or Escape leaves the result null, so the caller sets the year first and reads the result after
 * the form closes.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmAjoutCalendrierCld01 : Form
    {
        // ---------------------------------------------------------------------------
        // Description des variables pour la fenetre :
        // ---------------------------------------------------------------------------
        // gvlYearSelectionFrm     ==> Année pour laquelle le calendrier est créé ...
        // gvlNoEnregCalNewResFrm  ==> Numéro d'enregistrement du calendrier créé (null si abandon) ...


        public FrmAjoutCalendrierCld01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            clsForDataComboSemType = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr; ;

            Load += FrmAjoutCalendrierCld01_Load;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            dbcSemaineType.KeyDown += dbcSemaineType_KeyDown;
            txtNomCalendrierToAdd.KeyDown += txtNomCalendrierToAdd_KeyDown;
        }

        private ClsForDataCombo clsForDataComboSemType;
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Set by the caller before showing; copied unchanged into the request at validation.
        /// </summary>
        public int? gvlYearSelectionFrm;
        /// <summary>
        /// Null after Load and after cancelling; holds a value only after a successful add.
        /// </summary>
        public int? gvlNoEnregCalNewResFrm;

        private void FrmAjoutCalendrierCld01_Load(object sender, EventArgs e)
        {
            gvlNoEnregCalNewResFrm = null;
            System.Data.SqlClient.SqlConnection cnn = null;
            // The connection object is created by this call through the ref parameter.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref cnn, 3);

            // Les semaines types sont chargées dans la combo dbcSemaineType
            clsForDataComboSemType.LoadDatas(cnn, RenvQrySelectCtrl01.szQryCtrlSemaineTypeCalendrier(false), "PlageTempsSemType");
            // The combo shows pttNomCodeSemaineType0001 and keeps pttNoEnreg as its value, which
            // OnValidateFrm reads back as the template number.
            clsForDataComboSemType.ConnectDbComboToDatas(dbcSemaineType, "pttNomCodeSemaineType0001", "pttNoEnreg", null);

            // Fermeture de la connexion SqlServer
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(cnn);
        }

        // ======================================================================================================

        private void AbortAndCloseForm()
        {
            gvlNoEnregCalNewResFrm = null;
            this.Close();
        }

        private void OnValidateFrm()
        {
            StruPlannCollPriberel strPlannAddOneCldFrm = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            // The structure is initialized before the shared arguments and application code are
            // attached and the request fields filled in.
            strPlannAddOneCldFrm.Initialize();

            strPlannAddOneCldFrm.strArg = ArgumentsDAO.strArg;
            strPlannAddOneCldFrm.vszCodeApplicationForTba = strPlannAddOneCldFrm.strArg.GetCodeApplicationTbaFrm();

            strPlannAddOneCldFrm.strPlannAddOneCld.szLibelleCalSaisiFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNomCalendrierToAdd.Text, true);
            // The selected combo value is read as text and converted to an integer record number.
            strPlannAddOneCldFrm.strPlannAddOneCld.vlNoEnregPttFrm = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcSemaineType), true, true);
            strPlannAddOneCldFrm.strPlannAddOneCld.vlYearSelectionFrm = gvlYearSelectionFrm;

            // Passed by reference so the add routine can write back vlNoEnregCalNew; on failure
            // the form stays open and the result stays null.
            if (ClassesDAO.Calendriers01.bAddOneCalendarCldPriberelFrmAjoutCalendrierCld01(ref strPlannAddOneCldFrm))
            {
                gvlNoEnregCalNewResFrm = strPlannAddOneCldFrm.strPlannAddOneCld.vlNoEnregCalNew;
                this.Close();
            }
        }

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            // Shared by the Validate button, the combo and the name text box: Return validates,
            // Escape cancels.
            if (e.KeyCode == Keys.Return) { OnValidateFrm(); }
            if (e.KeyCode == Keys.Escape) { AbortAndCloseForm(); }
        }

        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            // Closes without a result when the library's key test on e succeeds.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e)) { AbortAndCloseForm(); }
        }

        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcSemaineType_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void txtNomCalendrierToAdd_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
    }
}
