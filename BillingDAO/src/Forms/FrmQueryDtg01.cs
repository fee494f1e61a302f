/*
 * Window that runs one SQL query taken from ArgumentsDAO.StruFrmQueryDtg01 and shows its rows in a
 * grid, with a menu entry to export to Excel. Load opens a SqlConnection and binds a SqlCommand
 * and a SqlDataAdapter to it. It then fills a named table of ObjetDataSet, which becomes the
 * grid's data source. The connection field lives as long as the form and is handed to the library
 * for closing in FormClosed. The export does not read the grid: it rebuilds a filter structure
 * from the query parts stored in StruFrmQueryDtg01.strQryForDtg.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Data.Odbc;
using System.Data;
using System.Data.SqlClient;


using BillingDAO.Others;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using LanvaFen.Tools;

using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using EnumResources = BillingDAO.EnumResources;
using ClassesDAO = BillingDAO.Libraries.ClassesDAO;

namespace BillingDAO.Forms
{
    public partial class FrmQueryDtg01 : Form
    {
        #region "liaisons et variables classes - module - frm"

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        private AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }
        #endregion

        #region "variables privées"

        /// <summary>
        /// Created in Load and kept in fields until FormClosed, so the connection object stays
        /// referenced while the form is open.
        /// </summary>
        private SqlConnection ObjetConnection = null;
        private SqlCommand ObjetCommand = null;
        private SqlDataAdapter ObjetDataAdapter = null;

        /// <summary>
        /// The DataSet is created once per form. The empty table given to ObjetDataTable here is
        /// replaced in Load by the filled table taken from that DataSet.
        /// </summary>
        private DataSet ObjetDataSet = new DataSet();
        private DataTable ObjetDataTable = new DataTable();

        #endregion

        #region "Constructeurs"
        public FrmQueryDtg01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            // Only the Excel export uses this helper, to reset the filter structure before it is
            // filled.
            AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;

            FormClosed += FrmQueryDtg01_FormClosed;
            Load += FrmQueryDtg01_Load;

            ExporterVersExcelToolStripMenuItem.Click += ExporterVersExcelToolStripMenuItem_Click;
        }


        #endregion

        #region "gestion des évènements sur la frm"

        private void FrmQueryDtg01_FormClosed(object sender, FormClosedEventArgs e)
        {
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetConnection);
        }

        /// <summary>
        /// The order matters. The command must get its Connection before Fill, because
        /// SqlDataAdapter.Fill throws InvalidOperationException when the select command has no
        /// connection. Fill stores the rows under szNameDataSet, and the same name is then used to
        /// look the table up. A mismatched name would make Tables[...] return null and leave the
        /// grid empty.
        /// </summary>
        private void FrmQueryDtg01_Load(object sender, EventArgs e)
        {
            Text = ArgumentsDAO.StruFrmQueryDtg01.szTitleFenetre;

            // crée objet SqlConnection,   ouverture Connexion, ...
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjetConnection, 3);

            // création de l'objet commande
            ObjetCommand = new SqlCommand(ArgumentsDAO.StruFrmQueryDtg01.szQrySql);
            // création de l'objet adapter
            ObjetDataAdapter = new SqlDataAdapter(ObjetCommand);

            // association connexion à la commande de selection
            ObjetCommand.Connection = ObjetConnection;

            // chargement du dataAdapter dans le Dataset
            ObjetDataAdapter.Fill(ObjetDataSet, ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet);
            // Chargement du dataset dans le dataTable
            ObjetDataTable = ObjetDataSet.Tables[ArgumentsDAO.StruFrmQueryDtg01.szNameDataSet];

            // chargement du dataTable dans le dataGrid
            dataGrid02.DataSource = ObjetDataTable;
        }

        #endregion

        #region "gestion des actions sur la frm"

        #endregion

        #region "gestion des boutons de la frm - clic souris"

        /// <summary>
        /// Builds a fresh StruFiltrePrcp01: Initialize, then RazStruFiltreFrmPrincip01 through the
        /// helper. After that, the field list, WHERE clause, GROUP BY and table name of the
        /// configured query are copied into its export part.
        /// </summary>
        private void ExporterVersExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var aFiltrePrcp = new StruFiltrePrcp01();
            aFiltrePrcp.Initialize();

            AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref aFiltrePrcp);
            aFiltrePrcp.strFiltreExportXls.vszExportXlsListeFieldsSql = ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg.szListeFields;
            aFiltrePrcp.strFiltreExportXls.vszExportXlsClauseWhereSql = ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg.szClauseWhere;
            aFiltrePrcp.strFiltreExportXls.vszExportXlsClauseGroupBySql = ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg.szGroupBy;
            aFiltrePrcp.strFiltreExportXls.vszExportXlsTableNameSql = ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg.szTableName;
            aFiltrePrcp.strFiltreExportXls.vszExportXlsPathFileNameXls = ArgumentsDAO.StruFrmQueryDtg01.strQryForDtg.szTableName;

            // objet AttacherTable01
            var objAttacherTable01 = new AttacherTable01(ArgumentsDAO, ClassesDAO);
            // A new AttacherTable01 is built on each click. It receives the filled structure and
            // ArgumentsDAO.strArg, not dataGrid02 or its DataTable.
            objAttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(ArgumentsDAO.strArg, aFiltrePrcp, true);
        }

        #endregion

        #region "gestion des clics (touches enter et escape) sur les boutons et les grids"

        #endregion

    }
}
