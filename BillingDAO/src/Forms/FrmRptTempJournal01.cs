/*
 * Shows the processing journal report. When the form loads, the rows returned by the TempJournal
 * query are read into a table. That table is bound to an RDLC definition taken from embedded
 * resources. The constructor wires Load and FormClosed: the load handler docks the viewer and
 * calls setRDLCREport, which opens the connection held in clsConn, and the close handler closes
 * it.
 */
using BillingDAO.DataSets;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.Reporting.WinForms;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmRptTempJournal01 : System.Windows.Forms.Form
    {
        public FrmRptTempJournal01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            InitializeComponent();
            clsConn = new ClsADONET(myArgumentsDAO, myClassesDAO);

            FormClosed += FrmRptTempJournal01_FormClosed;
            Load += FrmRptTempMissions01_Load;
        }

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Holds the connection, command, reader and ds_TempJournal01 dataset that setRDLCREport
        /// fills and the FormClosed handler later closes.
        /// </summary>
        private ClsADONET clsConn;

        private void setRDLCREport()
        {
            var withBlock = new Microsoft.Reporting.WinForms.ReportDataSource();
            // The connection string is built from the SQL server name in ArgumentsDAO.strArg, and
            // the connection stays open until the form is closed.
            clsConn.setConnection(ClassesDAO.LibraryBdd.GetSqlOldbConnectionString(ArgumentsDAO.strArg, ArgumentsDAO.strArg.strTbaSql.strSqlSvr, 3));
            clsConn.sConnection.Open();
            clsConn.sCommand.Connection = clsConn.sConnection;
            clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempJournal(ArgumentsDAO.strArg));
            clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
            clsConn.ds_TempJournal01.Tables[0].Load(clsConn.sDataReader);
            ReportViewer1.ProcessingMode = ProcessingMode.Local;
            ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempJournal01.rdlc")));
            // Index 0 is the data source added in InitializeComponent, bound to the designer
            // dataset. It is replaced by the freshly loaded table under the same name, which the
            // report's dataset is matched against.
            ReportViewer1.LocalReport.DataSources.RemoveAt(0);
            withBlock.Name = "dsTempJournal01_TempJournal";
            withBlock.Value = clsConn.ds_TempJournal01.Tables[0];
            ReportViewer1.LocalReport.DataSources.Add(withBlock);
            ReportViewer1.LocalReport.EnableExternalImages = true;
            ReportViewer1.RefreshReport();
        }

        private void FrmRptTempJournal01_FormClosed(object sender, FormClosedEventArgs e)
        {
            clsConn.sConnection.Close();
        }

        private void FrmRptTempMissions01_Load(object sender, EventArgs e)
        {
            ReportViewer1.Dock = DockStyle.Fill;
            ReportViewer1.Visible = true;
            setRDLCREport();
        }
    }
}
