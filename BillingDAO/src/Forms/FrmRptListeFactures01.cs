/*
 * Shows a maximized local RDLC report listing invoices from boViewFacturesImpr02, filtered by a
 * clause built by the caller, with a subreport fed from the FactureEcheancier table. On Load,
 * setRDLCREport opens the shared clsConn connection, and ImprimerListeFactureFrm runs the main
 * query, loads one of two report definitions and fills the data source that is added before
 * RefreshReport. The subreport handler reads FactureEcheancier once through its own connection and
 * reuses that table afterwards. The shared connection is closed when the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace BillingDAO.Forms
{
    /// <summary>
    ///  Formulaire d'impression de la liste des factures
    /// </summary>
    public partial class FrmRptListeFactures01 : Form
    {
        /// <summary>
        /// Variables globales
        /// </summary>
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private LibrariesBdd.ReportViewer01 ReportViewer01 { get; set; }
        private LibrariesBdd.ClsADONET clsConn;
        /// <summary>
        /// Cached schedule table; it stays null until the first subreport request.
        /// </summary>
        private DataTable dtFactureEcheancier;

        /// <summary>
        /// Appended as it stands after the view name, so it must be empty or a complete clause
        /// starting with Where, and it must be set before the form loads.
        /// </summary>
        public string gszQryWhereFrm = "";
        /// <summary>
        /// false selects RptBoViewFacturesImpr02_02.rdlc and true selects
        /// RptBoViewFacturesImpr02_03.rdlc.
        /// </summary>
        public bool gbEditionCompleteVpdFrm = false;

        public FrmRptListeFactures01(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReportViewer01 = new LibrariesBdd.ReportViewer01(myArgumentsDAO, myClassesDAO);
            this.clsConn = new LibrariesBdd.ClsADONET(this.ArgumentsDAO, this.ClassesDAO);

            // Cet appel est requis par le concepteur.
            InitializeComponent();

            // Ajoutez une initialisation quelconque après l'appel InitializeComponent().
            this.Icon = EnumResources.copieTableSqlSvr;
            this.FormClosed += FrmRptListeFactures01_FormClosed;
            this.Load += FrmRptListeFactures01_Load;
        }
        /// <summary>
        /// Impression de la liste des factures
        /// </summary>
        /// <param name="sReportDataSourceArg"></param>
        private void ImprimerListeFactureFrm(ReportDataSource sReportDataSourceArg)
        {
            string sSQL;

            // Préparer la liste des champs pour le select
            string szListeFields = ReportViewer01.szRenvListeFieldsForSelectRdlc(clsConn.ds_boViewFacturesImpr02.Tables[0].Columns);

            // Example: with an empty gszQryWhereFrm the statement has no Where clause and every
            // row of the view is read.
            sSQL = "Select " + szListeFields + " From boViewFacturesImpr02 " + gszQryWhereFrm;

            // Selectionner la requête SQL à éxécuter
            clsConn.SetCommandText(sSQL);

            // Exécuter la requête SQL
            clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
            // With constraint checks off, Load can fill the typed table even when rows break rules
            // declared in the typed dataset.
            clsConn.ds_boViewFacturesImpr02.EnforceConstraints = false;
            clsConn.ds_boViewFacturesImpr02.Tables[0].Load(clsConn.sDataReader);

            // Chargement du rapport
            ReportViewer1.ProcessingMode = ProcessingMode.Local; //ce rapport va fonctionner en mode "Local"
            if (gbEditionCompleteVpdFrm == false)
            {
                ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptBoViewFacturesImpr02_02.rdlc")));
            }
            else
            {
                ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptBoViewFacturesImpr02_03.rdlc")));
            }
            // Removes the placeholder source that InitializeComponent put at index 0, so only the
            // invoice source added in setRDLCREport remains.
            ReportViewer1.LocalReport.DataSources.RemoveAt(0);
            sReportDataSourceArg.Name = "dsboViewFacturesImpr02_boViewFacturesImpr02";
            sReportDataSourceArg.Value = clsConn.ds_boViewFacturesImpr02.Tables[0];
        }

        /// <summary>
        /// Reads the whole FactureEcheancier table through a new ClsADONET whose connection is
        /// opened and closed here, independent of clsConn.
        /// </summary>
        private DataTable dtLoadFactureEcheancier()
        {
            LibrariesBdd.ClsADONET clsConnTemp = new LibrariesBdd.ClsADONET(this.ArgumentsDAO, this.ClassesDAO);

            // Préparer la liste des champs pour le select
            string szListeFields = ReportViewer01.szRenvListeFieldsForSelectRdlc(clsConnTemp.ds_FactureEcheancier01.Tables[0].Columns);

            // Configurer la connexion
            clsConnTemp.setConnection(ClassesDAO.LibraryBdd.GetSqlOldbConnectionString(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArg.strTbaSql.strSqlSvr, 3));
            clsConnTemp.sConnection.Open();
            clsConnTemp.sCommand.Connection = clsConnTemp.sConnection;

            // Selectionner la requête SQL à éxécuter
            clsConnTemp.SetCommandText("SELECT " + szListeFields + " FROM dbo.FactureEcheancier");

            // Exécuter la requête SQL
            clsConnTemp.sDataReader = clsConnTemp.sCommand.ExecuteReader();
            clsConnTemp.ds_FactureEcheancier01.EnforceConstraints = false;
            clsConnTemp.ds_FactureEcheancier01.Tables[0].Load(clsConnTemp.sDataReader);
            clsConnTemp.sDataReader.Close();
            clsConnTemp.sConnection.Close();

            return clsConnTemp.ds_FactureEcheancier01.Tables[0];
        }

        /// <summary>
        /// Queries the schedule table only while the field is null, then adds it under the dataset
        /// name the subreport expects.
        /// </summary>
        private void DemoSubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e)
        {
            if (this.dtFactureEcheancier == null)
            {
                this.dtFactureEcheancier = this.dtLoadFactureEcheancier();
            }
            e.DataSources.Add(new ReportDataSource("dsFactureEcheancier01_FactureEcheancier", dtFactureEcheancier));
        }

        /// <summary>
        /// Charger les données des rapports RDLC
        /// </summary>
        private void setRDLCREport()
        {
            ReportDataSource informationcopiemagasinBindingSource = new ReportDataSource();

            clsConn.setConnection(this.ClassesDAO.LibraryBdd.GetSqlOldbConnectionString(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArg.strTbaSql.strSqlSvr, 3));
            clsConn.sConnection.Open();
            clsConn.sCommand.Connection = clsConn.sConnection;

            this.ImprimerListeFactureFrm(informationcopiemagasinBindingSource);
            // Attached after the definition is loaded, for both report variants.
            ReportViewer1.LocalReport.SubreportProcessing += DemoSubreportProcessingEventHandler;

            ReportViewer1.LocalReport.DataSources.Add(informationcopiemagasinBindingSource);
            ReportViewer1.LocalReport.EnableExternalImages = true;
            ReportViewer1.RefreshReport();
        }

        private void FrmRptListeFactures01_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.clsConn.sConnection.Close();
        }
        private void FrmRptListeFactures01_Load(object sender, EventArgs e)
        {
            // Clearing the cache makes the first subreport request of this load read the schedule
            // table again.
            this.dtFactureEcheancier = null;
            ReportViewer1.Dock = DockStyle.Fill;
            ReportViewer1.Visible = true;
            this.setRDLCREport();
        }
    }
}
