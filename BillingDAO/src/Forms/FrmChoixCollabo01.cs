/*
 * Staff picker. On Load the grid is filled over a short-lived SqlConnection with a query that
 * szRenvQryForCollaborateur builds from the Vpd fields. Valider, from the button or a
 * double-click, resets clsChoixCollaborateur01Frm, gives it the selected colCodeCollabo and loads
 * the staff record through the ADO GI base before closing; Annuler clears gbValiderResFrm and
 * closes. The caller sets the Vpd fields and the rights object between construction and showing,
 * since they are read only at Load and validation.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picks one staff member; with budget rights on a folder only that folder's staff are listed. The chosen staff record is loaded into clsChoixCollaborateur01Frm.strCol.
    /// </summary>
    public partial class FrmChoixCollabo01 : Form
    {
        /// <summary>
        /// Passed unchanged to either query; per EnumChoixCollaboActifInactif, 3 lists active and
        /// inactive staff.
        /// </summary>
        public int? gviGrpColArchiveVpdFrm;
        public bool gbCollaboObligatoireVpdFrm;
        public bool gbAvecCollaboIndefiniVpdFrm;
        public Collab.ClsChoixCollaborateur01 clsChoixCollaborateur01Frm;
        public string gszCodeCollaboVpdFrm;
        /// <summary>
        /// Created at declaration, so callers only fill its fields before showing.
        /// </summary>
        public Dossiers.ClsDroitsPriberelFacturation clsDroitsPriberelFacturationVpdFrm = new Dossiers.ClsDroitsPriberelFacturation();

        public bool gbValiderResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly DataGridView dtgListe = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixCollabo01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            clsChoixCollaborateur01Frm = new Collab.ClsChoixCollaborateur01(ArgumentsDAO, ClassesDAO);
            Text = "Choix d'un collaborateur";
            Controls.Add(dtgListe);
            Controls.Add(cmdAnnuler);
            Controls.Add(cmdValider);
            Load += (s, e) => LoadListe();
            cmdValider.Click += (s, e) => Valider();
            dtgListe.CellDoubleClick += (s, e) => Valider();
            cmdAnnuler.Click += (s, e) => { gbValiderResFrm = false; Close(); };
        }

        private void LoadListe()
        {
            SqlConnection objetConnection = null;
            ClsForDataCombo clsForDataCombo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref objetConnection, 3);
            clsForDataCombo.LoadDatas(objetConnection, szRenvQryForCollaborateur(), "Liste");
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(objetConnection);
            dtgListe.DataSource = clsForDataCombo.ObjetDataTableDbCombo;
        }

        private object ValueOfCurrentRow(string szFieldArg)
        {
            // The "<Aucun>" row some queries add holds nulls.
            object objValue = dtgListe.CurrentRow == null ? null : ((DataRowView)dtgListe.CurrentRow.DataBoundItem)[szFieldArg];
            // DBNull from the query becomes null, matching the no-row case.
            return objValue is System.DBNull ? null : objValue;
        }

        private void Valider()
        {
            // Without a selected row, an optional choice continues with a null code.
            if (dtgListe.CurrentRow == null && gbCollaboObligatoireVpdFrm) return;
            clsChoixCollaborateur01Frm.RazElementsForResultat();
            clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo = ValueOfCurrentRow("colCodeCollabo") as string;
            // Passes No for both exception flags, and the record is loaded only while this base is
            // open.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            clsChoixCollaborateur01Frm.LoadElementsResFrm();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

            gbValiderResFrm = true;
            Close();
        }

        private string szRenvQryForCollaborateur()
        {
            RenvQrySelectCtrl01 renvQrySelectCtrl01 = new RenvQrySelectCtrl01(ArgumentsDAO, ClassesDAO);
            // Only BudgetTemps rights with a folder code that szNullVide does not reduce to an
            // empty string narrow the list to that folder's staff. Any other rights, or no folder
            // code, fall back to the general staff query.
            if (clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm == ConstantsTypes.EnumDroitsPriberelFacturation.BudgetTemps && ClassesDAO.CopyLibrary.szNullVide(clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm) != "")
            {
                // Same archive group and undefined-staff flag as the general query, plus the
                // folder code.
                return renvQrySelectCtrl01.szQryCtrlCollaborateurForPRIBERELWithCodeDossier(null, gviGrpColArchiveVpdFrm, gbAvecCollaboIndefiniVpdFrm, clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm, null);
            }
            return renvQrySelectCtrl01.szQryCtrlCollaborateur(null, gviGrpColArchiveVpdFrm, gbAvecCollaboIndefiniVpdFrm, null, null);
        }
    }
}
