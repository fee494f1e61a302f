/*
 * Shows the rows of a query set by the caller in a read-only grid and returns the misNoEnreg of
 * the row that is validated. The caller sets gszQryForMissionsVpdFrm, and
 * gbChoixMissionObligatoireVpdFrm if needed, before showing the dialog, because the Load handler
 * runs the query. Afterwards the caller reads gbValiderResFrm and gvlNoEnregMisResFrm. Valider, by
 * button or double-click, fills the result and closes; Annuler only clears gbValiderResFrm.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picks one mission year among the rows of the query given in gszQryForMissionsVpdFrm; the chosen mission record number is returned in gvlNoEnregMisResFrm.
    /// </summary>
    public partial class FrmChoixMillesime01 : Form
    {
        public bool gbChoixMissionObligatoireVpdFrm;
        public string gszQryForMissionsVpdFrm;
        public int? gvlNoEnregMisResFrm;

        public bool gbValiderResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly DataGridView dtgListe = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixMillesime01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Choix d'un millésime";
            // The Fill grid is added before the bottom-docked buttons because docking lays out the
            // last-added control first. The buttons therefore take their strips and the grid gets
            // the space left over.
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
            // The connection lives only for this one load; the grid is bound to the filled table
            // after the connection is closed.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref objetConnection, 3);
            clsForDataCombo.LoadDatas(objetConnection, gszQryForMissionsVpdFrm, "Liste");
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(objetConnection);
            dtgListe.DataSource = clsForDataCombo.ObjetDataTableDbCombo;
        }

        private object ValueOfCurrentRow(string szFieldArg)
        {
            // The "<Aucun>" row some queries add holds nulls.
            object objValue = dtgListe.CurrentRow == null ? null : ((DataRowView)dtgListe.CurrentRow.DataBoundItem)[szFieldArg];
            // DBNull becomes null, so Valider tests a single value both for no current row and for
            // an empty field.
            return objValue is System.DBNull ? null : objValue;
        }

        private void Valider()
        {
            // With no current row and a mandatory choice, the click does nothing: no message is
            // shown and the dialog stays open. Without the flag, no row still validates, with a
            // null result.
            if (dtgListe.CurrentRow == null && gbChoixMissionObligatoireVpdFrm) return;
            // The query must return a misNoEnreg column. Convert.ToInt32 accepts any numeric type,
            // so a stored 42, whether int or decimal, gives 42.
            gvlNoEnregMisResFrm = ValueOfCurrentRow("misNoEnreg") == null ? null : (int?)System.Convert.ToInt32(ValueOfCurrentRow("misNoEnreg"));

            gbValiderResFrm = true;
            Close();
        }
    }
}
