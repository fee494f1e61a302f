using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picks one file among those clsChoixDossier03VpdFrm selects; its code is returned in gszCodeDossier.
    /// </summary>
    public partial class FrmChoixDossier01 : Form
    {
        public Dossiers.ClsChoixDossier03 clsChoixDossier03VpdFrm;
        public bool gbValider;
        public string gszCodeDossier;

        public bool gbValiderResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly DataGridView dtgListe = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixDossier01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            clsChoixDossier03VpdFrm = new Dossiers.ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
            Text = "Choix d'un dossier";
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
            clsForDataCombo.LoadDatas(objetConnection, clsChoixDossier03VpdFrm.szQryCtrlDossiers(), "Liste");
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(objetConnection);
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
            if (dtgListe.CurrentRow == null && clsChoixDossier03VpdFrm.gbDossierObligatoireVpdFrm) return;
            gszCodeDossier = ValueOfCurrentRow("dosCodeDossier") as string;
            gbValider = true;
            gbValiderResFrm = true;
            Close();
        }
    }
}
