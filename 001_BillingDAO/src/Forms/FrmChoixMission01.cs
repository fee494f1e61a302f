using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    /// <summary>
    /// Picks one mission of the file and group set in clsChoixMissionVpd01Frm; the chosen mission is loaded into clsChoixMission01Frm.
    /// </summary>
    public partial class FrmChoixMission01 : Form
    {
        public Missions.ClsChoixMission01 clsChoixMission01Frm;
        public Missions.ClsChoixMissionVpd01 clsChoixMissionVpd01Frm = new Missions.ClsChoixMissionVpd01();
        public Dossiers.ClsDroitsPriberelFacturation clsDroitsPriberelFacturationVpdFrm = new Dossiers.ClsDroitsPriberelFacturation();
        public bool gbCloseBaseADOResFrm;

        public bool gbValiderResFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private readonly DataGridView dtgListe = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        private readonly Button cmdValider = new Button { Text = "Valider", Dock = DockStyle.Bottom };
        private readonly Button cmdAnnuler = new Button { Text = "Annuler", Dock = DockStyle.Bottom };

        public FrmChoixMission01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            clsChoixMission01Frm = new Missions.ClsChoixMission01(ArgumentsDAO, ClassesDAO);
            Text = "Choix d'une mission";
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
            clsForDataCombo.LoadDatas(objetConnection, new RenvQrySelectCtrl01(ArgumentsDAO, ClassesDAO).szQryCtrlMillesimeWithNoEnregDosGrpMic(clsChoixMissionVpd01Frm.gbWithMissionNullVpdFrm, clsChoixMissionVpd01Frm.vlNoEnregGrpChoixMissVpdFrm, clsChoixMissionVpd01Frm.vlNoEnregDosChoixMissVpdFrm, clsChoixMissionVpd01Frm.vlNoEnregMicChoixMissVpdFrm, clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouFacturationVpdFrm, clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureFacturationVpdFrm, clsChoixMissionVpd01Frm.gviGrpStatutMissionVerrouBudgetVpdFrm, clsChoixMissionVpd01Frm.gviGrpStatutMissionClotureBudgetVpdFrm, clsChoixMissionVpd01Frm.gviGrpStatutMissionTransfertVpdFrm), "Liste");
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
            if (dtgListe.CurrentRow == null && clsChoixMissionVpd01Frm.gbChoixMissionObligatoireVpdFrm) return;
            clsChoixMission01Frm.RazElementsForResultat();
            clsChoixMission01Frm.strMis.vlMisNoEnreg = ValueOfCurrentRow("misNoEnreg") == null ? null : (int?)System.Convert.ToInt32(ValueOfCurrentRow("misNoEnreg"));
            // The database stays open after the load only when the caller asked not to close it.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            clsChoixMission01Frm.LoadElementsResFrmWithNoEnregMis();
            if (gbCloseBaseADOResFrm)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            }
            gbValiderResFrm = true;
            Close();
        }
    

        public void RazElementsForResultat()
        {
            clsChoixMission01Frm.RazElementsForResultat();
            gbValiderResFrm = false;
        }
    }
}
