/*
 * Shows a dialog that collects a date range, an entity code and a dossier code, then turns both
 * codes into dossier record numbers for the caller. The caller sets the public input fields before
 * the form loads and reads the result fields after it closes. On load, the dates default to the
 * civil year of the given year, or of today when no year is given. Both combos are filled from the
 * BaseGI database over one connection, and the caller's codes are preselected. Validating fills
 * the result fields and sets gbValiderResFrm to true, while every cancel path leaves it false.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using BillingDAO.LibrariesBdd;
using BillingDAO.Dossiers;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using BillingDAO.Libraries;


namespace BillingDAO.Forms
{
    public partial class FrmRelevesRelances04 : Form
    {
        #region Constructor 
        /// <summary>
        /// The helpers are built before InitializeComponent, but the handlers are wired after it,
        /// because the buttons only exist once InitializeComponent has run.
        /// </summary>
        public FrmRelevesRelances04(ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            clsForDataComboEntiteSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosOld = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            InitializeComponent();
            this.Icon = EnumResources.copieTableSqlSvr;
            this.Load += FrmRelevesRelances04_Load;
            cmdAnnuler.Click += new System.EventHandler(this.cmdAnnuler_Click);
            cmdAnnuler.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdAnnuler_KeyDown);
            cmdValider.Click += new System.EventHandler(this.cmdValider_Click);
            cmdValider.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdValider_KeyDown);
        }
        #endregion

        #region Récup des paramètres de la forme appelante 
        /// <summary>
        /// FrmRelevesRelances04_Load reads these inputs, so they must be set before the form is
        /// shown. A null or zero year falls back to the current date's civil year.
        /// </summary>
        public Nullable<int> gvlYearCurrentVpdFrm; // année de début des traitements

        public string gvszCodeEntiteVpdFrm; // code entité choisie en entrée
        public string gvszCodeDossierVpdFrm; // code dossier choisi en entrée

        /// <summary>
        /// Copied to dbcDossierClientOld.Enabled at load, so the default false locks the dossier
        /// combo.
        /// </summary>
        public bool gbDbDossierClientEnableVpdFrm;// true if dossier client can be changed
        #endregion

        #region Valeurs de retour 
        public Nullable<DateTime> gvDateFinResFrm;
        public Nullable<DateTime> gvDateDebutResFrm;

        public Nullable<int> gvlNoEnregEntResFrm;
        public string gszCodeEntiteResFrm;
        public Nullable<int> gvlNoEnregDosResFrm;
        public string gszCodeDossierResFrm;

        /// <summary>
        /// Reset to false at load and by AbortAndCloseForm; only OnValidateFrm sets it to true.
        /// </summary>
        public bool gbValiderResFrm; // true if validated
        #endregion

        #region private objects 
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        ClsForDataCombo clsForDataComboEntiteSelMis;
        ClsForDataCombo clsForDataComboDosOld;
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        #endregion



        private void FrmRelevesRelances04_Load(object sender, EventArgs e)
        {
            Nullable<DateTime> vRechDateDebAnneeCivile;
            Nullable<DateTime> vRechDateFinAnneeCivile;
            // Used here only to build the dossier query loaded into dbcDossierClientOld.
            // RazElementsForResultat runs first, then the three settings are applied before
            // szQryCtrlDossiers is called.
            ClsChoixDossier03 ClsChoixDossier03 = new ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
            ClsChoixDossier03.RazElementsForResultat();
            ClsChoixDossier03.gviGrpDosArchiveVpdFrm = 1;
            ClsChoixDossier03.gviGrpDosProspProdChoixVpdFrm = 1;
            ClsChoixDossier03.gbWithDossierNullVpdFrm = true;
            gbValiderResFrm = false;
            // lNullZero maps null to 0, so both null and 0 take the today branch. For a year Y,
            // the other branch gives January 1 and December 31 of Y through DateSerial.
            if (ClassesDAO.CopyLibrary.lNullZero(gvlYearCurrentVpdFrm) == 0)
            {
                vRechDateDebAnneeCivile = ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(ClassesDAO.CopyLibrary.vDateJour());
                vRechDateFinAnneeCivile = ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(ClassesDAO.CopyLibrary.vDateJour());
            }
            else
            {
                vRechDateDebAnneeCivile = (Nullable<DateTime>)DateAndTime.DateSerial((int)ClassesDAO.CopyLibrary.lNullZero(gvlYearCurrentVpdFrm), 1, 1);
                vRechDateFinAnneeCivile = (Nullable<DateTime>)DateAndTime.DateSerial((int)ClassesDAO.CopyLibrary.lNullZero(gvlYearCurrentVpdFrm), 12, 31);
            }
            txtDateDebut.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(vRechDateDebAnneeCivile);
            txtDateFin.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(vRechDateFinAnneeCivile);
            SqlConnection cnnSqlCtrl = null;
            // The connection is passed by ref and shared by both LoadDatas calls. It is closed
            // only after both combos are filled and preselected.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref cnnSqlCtrl, (int)EnumBaseOpened.BaseGI);
            clsForDataComboEntiteSelMis.LoadDatas(cnnSqlCtrl, RenvQrySelectCtrl01.szQryCtrlEntites(true, EnumChoixDossierWithMission.Autre), "Dossiers");
            // Both combos display dosNomCodeDossier001 and return dosCodeDossier as their value,
            // which OnValidateFrm later reads back as the code.
            clsForDataComboEntiteSelMis.ConnectDbComboToDatas(dbcCodeEntiteSelMis, "dosNomCodeDossier001", "dosCodeDossier", null);
            // Preselection is skipped for an empty or null code, so the combo keeps whatever
            // default selection the binding gives it.
            if (ClassesDAO.CopyLibrary.szNullVide(gvszCodeEntiteVpdFrm) != "")
            {
                dbcCodeEntiteSelMis.SelectedValue = gvszCodeEntiteVpdFrm;
            }
            clsForDataComboDosOld.LoadDatas(cnnSqlCtrl, ClsChoixDossier03.szQryCtrlDossiers(), "Dossiers");
            clsForDataComboDosOld.ConnectDbComboToDatas(dbcDossierClientOld, "dosNomCodeDossier001", "dosCodeDossier", null);
            dbcDossierClientOld.MaxDropDownItems = 15;
            if (ClassesDAO.CopyLibrary.szNullVide(gvszCodeDossierVpdFrm) != "")
            {
                dbcDossierClientOld.SelectedValue = gvszCodeDossierVpdFrm;
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(cnnSqlCtrl);
            // Applied after preselection, so a locked combo still shows the caller's dossier.
            dbcDossierClientOld.Enabled = gbDbDossierClientEnableVpdFrm;
            //************
            //* walking keys
            //************
            txtDateFin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbcCodeEntiteSelMis_KeyDown);
            // Both date boxes and both combos share one handler. Enter validates from any input
            // field and Escape cancels.
            txtDateDebut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbcCodeEntiteSelMis_KeyDown);
            dbcCodeEntiteSelMis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbcCodeEntiteSelMis_KeyDown);
            dbcDossierClientOld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbcCodeEntiteSelMis_KeyDown);
        }

        /// <summary>
        /// Closes without touching the result fields, so the caller must check gbValiderResFrm
        /// before using them.
        /// </summary>
        private void AbortAndCloseForm()
        {
            gbValiderResFrm = false;
            Close();
        }



        /// <summary>
        /// The masked date text is parsed as day/month/year, and the codes are read from the
        /// combos. BaseGI is opened through ADO for the two dossier lookups and closed before the
        /// success flag is set.
        /// </summary>
        private void OnValidateFrm()
        {
            TableDossiers TableDossiers = new TableDossiers();
            gvDateDebutResFrm = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebut.Text, true));
            gvDateFinResFrm = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFin.Text, true));
            gszCodeEntiteResFrm = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteSelMis);
            gszCodeDossierResFrm = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierClientOld);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, (int)EnumBaseOpened.BaseGI, EnumBaseOpened.BaseGI, default(CalneLia.BillingCore.Database.EnumAffDialogException), default(CalneLia.BillingCore.Database.EnumEndPrgException));
            // * entité dossier
            TableDossiers.vszDosCodeDossier = gszCodeEntiteResFrm;
            // The lookup finds the record by vszDosCodeDossier and fills vlDosNoEnreg on the same
            // TableDossiers object.
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, TableDossiers);
            gvlNoEnregEntResFrm = TableDossiers.vlDosNoEnreg;
            // * entité dossier anciennement tiers
            TableDossiers.vszDosCodeDossier = gszCodeDossierResFrm;
            // The same TableDossiers instance is reused, so the entity number must be read before
            // this second lookup overwrites it.
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, TableDossiers);
            gvlNoEnregDosResFrm = TableDossiers.vlDosNoEnreg;
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            // true all valid
            gbValiderResFrm = true;
            Close();
        }



        #region Job with cmdAnnuler 
        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            // On the Cancel button, both Enter and Escape abort, unlike the shared handler, where
            // Enter validates.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e) == true)
            {
                AbortAndCloseForm();
            }
        }
        #endregion



        #region Job with cmdValider 
        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        /// <summary>
        /// Only Return and Escape are acted on; any other key is ignored and passes through to the
        /// control.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            //**************
            //* VALIDATE KEY
            //**************
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }
            //**************
            //* ABORT KEY
            //**************
            if (e.KeyCode == Keys.Escape)
            {
                //* we don't want realize validation
                AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        /// <summary>
        /// Despite its name, this handler is attached to both date boxes and both combos at load,
        /// not only to the entity combo.
        /// </summary>
        private void dbcCodeEntiteSelMis_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        #endregion
    }
}
