/*
 * Staff picker over a query the caller supplies. The grid is filled on Load through a short-lived
 * SqlConnection, and Valider, from the button or a double-click, returns the selected row's
 * colCodeCollabo without any further database read. Annuler clears gbValiderResFrm and closes.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picks one staff member among the rows of the query given in gszQryForCollabosVpdFrm; the chosen code is returned in gvszCodeCollaboResFrm.
    /// </summary>
    public partial class FrmChoixCollabo03 : Form
    {
        public bool gbCollaboObligatoireVpdFrm;
        /// <summary>
        /// Must be set before the window loads and must return a colCodeCollabo column, or reading
        /// the selection throws.
        /// </summary>
        public string gszQryForCollabosVpdFrm;
        /// <summary>
        /// Null when validation happens with no row selected or with a DBNull code.
        /// </summary>
        public string gvszCodeCollaboResFrm;

        public bool gbValiderResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly DataGridView dtgListe = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixCollabo03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            Text = "Choix d'un collaborateur";
            // The grid is added before the bottom-docked buttons, so docking in reverse z-order
            // lets the buttons claim their strips and the grid fill the rest.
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
            clsForDataCombo.LoadDatas(objetConnection, gszQryForCollabosVpdFrm, "Liste");
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(objetConnection);
            // The DataTable outlives the closed connection and is what ValueOfCurrentRow casts
            // each row back from.
            dtgListe.DataSource = clsForDataCombo.ObjetDataTableDbCombo;
        }

        private object ValueOfCurrentRow(string szFieldArg)
        {
            // The "<Aucun>" row some queries add holds nulls.
            object objValue = dtgListe.CurrentRow == null ? null : ((DataRowView)dtgListe.CurrentRow.DataBoundItem)[szFieldArg];
            return objValue is System.DBNull ? null : objValue;
        }

        private void Valider()
        {
            // A mandatory choice keeps the window open until a row is selected.
            if (dtgListe.CurrentRow == null && gbCollaboObligatoireVpdFrm) return;
            gvszCodeCollaboResFrm = ValueOfCurrentRow("colCodeCollabo") as string;

            // Stays false if the window is closed any other way, such as from its title bar.
            gbValiderResFrm = true;
            Close();
        }
    }
}
