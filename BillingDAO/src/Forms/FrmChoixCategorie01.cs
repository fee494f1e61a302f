/*
 * Category picker. On Load the grid is filled from gClsChoixCategorie03Frm's query over a
 * short-lived SqlConnection. Valider, from the button or a double-click, resets
 * gClsChoixCategorie01Frm, gives it the selected row's cafCodeCategorie and loads the full record
 * through the ADO GI base before closing, so the list and the record lookup use two separate
 * connections. Annuler only clears gbValiderResFrm and closes.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picks one category among those gClsChoixCategorie03Frm selects; the category record is loaded into
    /// gClsChoixCategorie01Frm.strCaf.
    /// </summary>
    public partial class FrmChoixCategorie01 : Form
    {
        public ProduitsCategorie.ClsChoixCategorie01 gClsChoixCategorie01Frm;
        public ProduitsCategorie.clsChoixCategorie03 gClsChoixCategorie03Frm;

        public bool gbValiderResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly DataGridView dtgListe = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixCategorie01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Both helpers exist from construction, so the caller can set gClsChoixCategorie03Frm,
            // including gbCategorieObligatoireVpdFrm, before showing the window; the query is read
            // only at Load.
            gClsChoixCategorie01Frm = new ProduitsCategorie.ClsChoixCategorie01(ArgumentsDAO, ClassesDAO);
            gClsChoixCategorie03Frm = new ProduitsCategorie.clsChoixCategorie03(ArgumentsDAO, ClassesDAO);
            Text = "Choix d'une catégorie";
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
            // The connection is closed right after loading, and the rows stay in the DataTable the
            // grid is bound to.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref objetConnection, 3);
            clsForDataCombo.LoadDatas(objetConnection, gClsChoixCategorie03Frm.szQryCtrlCategorie(), "Liste");
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(objetConnection);
            dtgListe.DataSource = clsForDataCombo.ObjetDataTableDbCombo;
        }

        private object ValueOfCurrentRow(string szFieldArg)
        {
            // The "<Aucun>" row some queries add holds nulls.
            object objValue = dtgListe.CurrentRow == null ? null : ((DataRowView)dtgListe.CurrentRow.DataBoundItem)[szFieldArg];
            // DBNull is turned into null, so callers see null both for no selected row and for an
            // empty column. A column name missing from the query makes the row indexer throw.
            return objValue is System.DBNull ? null : objValue;
        }

        private void Valider()
        {
            // With no selected row and an optional choice, validation goes on with a null code.
            if (dtgListe.CurrentRow == null && gClsChoixCategorie03Frm.gbCategorieObligatoireVpdFrm) return;
            gClsChoixCategorie01Frm.RazElementsForResultat();
            gClsChoixCategorie01Frm.strCaf.vszCafCodeCategorie = ValueOfCurrentRow("cafCodeCategorie") as string;
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // Runs between the open and close of the GI base, after the code has been set in
            // strCaf.
            gClsChoixCategorie01Frm.LoadElementsResFrm();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            gbValiderResFrm = true;
            Close();
        }
    }
}
