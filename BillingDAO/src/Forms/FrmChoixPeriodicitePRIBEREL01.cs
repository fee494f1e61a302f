/*
 * Lists budget periodicities from a RenvQrySelectCtrl01 query in a read-only grid and returns the
 * mbuNoEnreg of the validated row. The list is loaded on Load. Valider (button or double-click)
 * always validates, and Annuler clears gbValiderResFrm.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picks one budget periodicity; its record number is returned in gvlMbuNoEnregResFrm (null when nothing is chosen).
    /// </summary>
    public partial class FrmChoixPeriodicitePRIBEREL01 : Form
    {
        public int? gvlMbuNoEnregResFrm;

        public bool gbValiderResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly DataGridView dtgListe = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixPeriodicitePRIBEREL01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Choix d'une périodicité";
            // The grid goes in first so that the two bottom buttons take their strips and it fills
            // the rest.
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
            // The query must return an mbuNoEnreg column, because Valider reads the value by that
            // name.
            clsForDataCombo.LoadDatas(objetConnection, new RenvQrySelectCtrl01(ArgumentsDAO, ClassesDAO).szQryCtrlPeriodicitePriberelOrFacturation(1, null, false), "Liste");
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(objetConnection);
            dtgListe.DataSource = clsForDataCombo.ObjetDataTableDbCombo;
        }

        private object ValueOfCurrentRow(string szFieldArg)
        {
            // The "<Aucun>" row some queries add holds nulls.
            object objValue = dtgListe.CurrentRow == null ? null : ((DataRowView)dtgListe.CurrentRow.DataBoundItem)[szFieldArg];
            // DBNull becomes null, so the result is null both for an empty field and for no
            // current row.
            return objValue is System.DBNull ? null : objValue;
        }

        private void Valider()
        {
            // There is no mandatory check here: with no row the dialog still validates, with a
            // null result. A stored 7 becomes 7.
            gvlMbuNoEnregResFrm = ValueOfCurrentRow("mbuNoEnreg") == null ? null : (int?)System.Convert.ToInt32(ValueOfCurrentRow("mbuNoEnreg"));
            gbValiderResFrm = true;
            Close();
        }
    }
}
