/*
 * Shows a maximized local RDLC report listing products for one category, optionally narrowed to
 * one family, and picks one of three report definitions from gszTypeEtat and gszCodeCategorie. On
 * Load, setRDLCREport opens the shared clsConn connection. ImprimerListeActivitesSimple then runs
 * the main query into a typed table, loads the report definition and fills the data source, which
 * is added to the viewer before RefreshReport. For the complete report, a subreport handler
 * supplies six lookup tables. Each table is read through its own short-lived connection and kept
 * in a field for later subreport requests, while the shared connection stays open until the form
 * closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace BillingDAO.Forms
{
    /// <summary>
    ///  Formulaire d'impression de la liste des activités
    /// </summary>
    public partial class FrmRptListeActivites01 : Form
    {
        /// <summary>
        /// Variables globales
        /// </summary>
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Within this form it only builds SELECT column lists from the columns of the typed table
        /// that will receive the rows, so the query and the table share one schema.
        /// </summary>
        private LibrariesBdd.ReportViewer01 ReportViewer01 { get; set; }
        /// <summary>
        /// Connection wrapper for the main query and owner of ds_ViewProduitsForRdlc01; its
        /// connection is opened in setRDLCREport and closed in the FormClosed handler.
        /// </summary>
        private LibrariesBdd.ClsADONET clsConn;
        /// <summary>
        /// Cached lookup tables for the subreports; null means not loaded yet, and
        /// DemoSubreportProcessingEventHandler fills each one on first need and reuses it
        /// afterwards.
        /// </summary>
        private DataTable dtValeursProduits;
        private DataTable dtViewVpeVpfVplForRdlc01;
        private DataTable dtViewVpeVpfVplForRdlc03;
        private DataTable dtViewVpeVpfVplForRdlc05;
        private DataTable dtViewVpeVpfVplForRdlc07;
        private DataTable dtViewVpeVpfVplForRdlc08;

        public bool gbNiveauSuperieurArbre = false;
        /// <summary>
        /// Selection inputs that the caller sets before the form is shown, because the Load handler
        /// reads them at once; an empty family lists every family of the category.
        /// </summary>
        public string gszCodeFamille = "";
        public string gszCodeCategorie = ""; // TP : Temps passé
        /// <summary>
        /// Only these two values are handled; with any other value setRDLCREport runs no query and
        /// no report definition is loaded.
        /// </summary>
        public string gszTypeEtat = ""; // RptListeActivitesSimple01 ou RptListeActivitesComplet01
        /// <summary>
        /// Sent as report parameter paramEntiteDossierCourant, and only for the complete report.
        /// </summary>
        public string gszParamEntiteDossierCourant = "";

        /// <summary>
        /// Stores the shared argument and class objects and builds the helpers from them before
        /// InitializeComponent; no database access happens until the Load event.
        /// </summary>
        public FrmRptListeActivites01(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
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
            // Closing the form releases clsConn's connection, and loading it builds the whole
            // report.
            this.FormClosed += FrmRptTempMissions01_FormClosed; ;
            this.Load += FrmRptTempMissions01_Load;
        }
        /// <summary>
        /// Impression de la liste des activités Simple
        /// </summary>
        /// <param name="sReportDataSourceArg"></param>
        private void ImprimerListeActivitesSimple(ReportDataSource sReportDataSourceArg)
        {
            string sSQL;

            // Préparer la liste des champs pour le select
            string szListeFields = ReportViewer01.szRenvListeFieldsForSelectRdlc(clsConn.ds_ViewProduitsForRdlc01.Tables[0].Columns);

            // Example: category TP with an empty family gives Select <fields> From
            // viewProduitsForRdlc01 Where cafCodeCategorie = <literal from szRenvChaineSQL> Order
            // By famCodeFamille, prdLibelleProduit.
            sSQL = "Select " + szListeFields + " From viewProduitsForRdlc01 Where cafCodeCategorie = ";
            sSQL += ClassesDAO.Library.szRenvChaineSQL(gszCodeCategorie, false);
            // The family condition is added only when szNullVide returns a non-empty value, so a
            // null family and an empty family both list the whole category.
            if (ClassesDAO.CopyLibrary.szNullVide(gszCodeFamille) != "")                 // Filtrer sur la famille choisie
            {
                // sSQL is passed by ref so the helper can extend the statement before the second
                // condition; appending famCodeFamille straight after the category literal would
                // not give a valid condition list.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref sSQL);
                sSQL += "famCodeFamille = ";
                sSQL += ClassesDAO.Library.szRenvChaineSQL(gszCodeFamille, false);
            }
            // Rows come back grouped by family, and sorted by product label within each family.
            sSQL += " Order By famCodeFamille, prdLibelleProduit";


            // Selectionner la requête SQL à éxécuter
            clsConn.SetCommandText(sSQL);

            // Exécuter la requête SQL
            clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
            // With constraint checks off, Load can fill the typed table even when the view's rows
            // break keys or rules declared in the typed dataset.
            clsConn.ds_ViewProduitsForRdlc01.EnforceConstraints = false;
            clsConn.ds_ViewProduitsForRdlc01.Tables[0].Load(clsConn.sDataReader);

            // Chargement du rapport
            ReportViewer1.ProcessingMode = ProcessingMode.Local; //ce rapport va fonctionner en mode "Local"
            // For the simple report, category TP uses RptListeActivites01.rdlc and every other
            // category uses RptListeFraisDebours01.rdlc; the complete report uses
            // RptListeActivites02.rdlc for any category.
            switch (gszTypeEtat)
            {
                case "RptListeActivitesSimple01":
                    if (gszCodeCategorie == "TP") // Activités Temps passé
                    {
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptListeActivites01.rdlc")));
                    }
                    else                                // Frais et Débours
                    {
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptListeFraisDebours01.rdlc")));
                    }
                    break;
                case "RptListeActivitesComplet01":
                    ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptListeActivites02.rdlc")));
                    break;
                default:
                    break;
            }
            // Removes the placeholder source dsTempJournal01_TempJournal that InitializeComponent
            // put at index 0, so the viewer is left with only the product source that
            // setRDLCREport adds after this method returns.
            ReportViewer1.LocalReport.DataSources.RemoveAt(0);
            // This name has to match the dataset name used in the RDLC definitions; the value is
            // the table loaded just above.
            sReportDataSourceArg.Name = "dsViewProduitsForRdlc01_viewProduitsForRdlc01";
            sReportDataSourceArg.Value = clsConn.ds_ViewProduitsForRdlc01.Tables[0];
        }

        /// <summary>
        /// Reads the whole ValeursProduits table into a typed table through a new ClsADONET whose
        /// connection is opened and closed here, independent of clsConn. The five view loaders
        /// below repeat these steps and differ only in the typed dataset and the source name.
        /// </summary>
        private DataTable dtLoadValeursProduits()
        {
            LibrariesBdd.ClsADONET clsConnTemp = new LibrariesBdd.ClsADONET(this.ArgumentsDAO, this.ClassesDAO);

            // Préparer la liste des champs pour le select
            string szListeFields = ReportViewer01.szRenvListeFieldsForSelectRdlc(clsConnTemp.ds_ValeursProduits01.Tables[0].Columns);

            // Configurer la connexion
            clsConnTemp.setConnection(ClassesDAO.LibraryBdd.GetSqlOldbConnectionString(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArg.strTbaSql.strSqlSvr, 3));
            clsConnTemp.sConnection.Open();
            clsConnTemp.sCommand.Connection = clsConnTemp.sConnection;

            // Selectionner la requête SQL à éxécuter
            clsConnTemp.SetCommandText("SELECT " + szListeFields + " FROM dbo.ValeursProduits");

            // Exécuter la requête SQL
            clsConnTemp.sDataReader = clsConnTemp.sCommand.ExecuteReader();
            clsConnTemp.ds_ValeursProduits01.EnforceConstraints = false;
            clsConnTemp.ds_ValeursProduits01.Tables[0].Load(clsConnTemp.sDataReader);
            // The reader is closed before its connection; the returned table stays usable
            // afterwards because its rows are held in memory.
            clsConnTemp.sDataReader.Close();
            clsConnTemp.sConnection.Close();

            return clsConnTemp.ds_ValeursProduits01.Tables[0];
        }

        /// <summary>
        /// Same steps as dtLoadValeursProduits, reading all of dbo.viewVpeVpfVplForRdlc01 with no
        /// filter.
        /// </summary>
        private DataTable dtLoadViewVpeVpfVplForRdlc01()
        {
            LibrariesBdd.ClsADONET clsConnTemp = new LibrariesBdd.ClsADONET(this.ArgumentsDAO, this.ClassesDAO);

            // Préparer la liste des champs pour le select
            string szListeFields = ReportViewer01.szRenvListeFieldsForSelectRdlc(clsConnTemp.ds_ViewVpeVpfVplForRdlc01.Tables[0].Columns);

            // Configurer la connexion
            clsConnTemp.setConnection(ClassesDAO.LibraryBdd.GetSqlOldbConnectionString(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArg.strTbaSql.strSqlSvr, 3));
            clsConnTemp.sConnection.Open();
            clsConnTemp.sCommand.Connection = clsConnTemp.sConnection;

            // Selectionner la requête SQL à éxécuter
            clsConnTemp.SetCommandText("SELECT " + szListeFields + " FROM dbo.viewVpeVpfVplForRdlc01");

            // Exécuter la requête SQL
            clsConnTemp.sDataReader = clsConnTemp.sCommand.ExecuteReader();
            clsConnTemp.ds_ViewVpeVpfVplForRdlc01.EnforceConstraints = false;
            clsConnTemp.ds_ViewVpeVpfVplForRdlc01.Tables[0].Load(clsConnTemp.sDataReader);
            clsConnTemp.sDataReader.Close();
            clsConnTemp.sConnection.Close();

            return clsConnTemp.ds_ViewVpeVpfVplForRdlc01.Tables[0];
        }

        /// <summary>
        /// Same steps, reading all of dbo.viewVpeVpfVplForRdlc03.
        /// </summary>
        private DataTable dtLoadViewVpeVpfVplForRdlc03()
        {

            LibrariesBdd.ClsADONET clsConnTemp = new LibrariesBdd.ClsADONET(this.ArgumentsDAO, this.ClassesDAO);

            // Préparer la liste des champs pour le select
            string szListeFields = ReportViewer01.szRenvListeFieldsForSelectRdlc(clsConnTemp.ds_ViewVpeVpfVplForRdlc03.Tables[0].Columns);

            // Configurer la connexion
            clsConnTemp.setConnection(ClassesDAO.LibraryBdd.GetSqlOldbConnectionString(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArg.strTbaSql.strSqlSvr, 3));
            clsConnTemp.sConnection.Open();
            clsConnTemp.sCommand.Connection = clsConnTemp.sConnection;

            // Selectionner la requête SQL à éxécuter
            clsConnTemp.SetCommandText("SELECT " + szListeFields + " FROM dbo.viewVpeVpfVplForRdlc03");

            // Exécuter la requête SQL
            clsConnTemp.sDataReader = clsConnTemp.sCommand.ExecuteReader();
            clsConnTemp.ds_ViewVpeVpfVplForRdlc03.EnforceConstraints = false;
            clsConnTemp.ds_ViewVpeVpfVplForRdlc03.Tables[0].Load(clsConnTemp.sDataReader);
            clsConnTemp.sDataReader.Close();
            clsConnTemp.sConnection.Close();

            return clsConnTemp.ds_ViewVpeVpfVplForRdlc03.Tables[0];
        }

        /// <summary>
        /// Same steps, reading all of dbo.viewVpeVpfVplForRdlc05.
        /// </summary>
        private DataTable dtLoadViewVpeVpfVplForRdlc05()
        {
            LibrariesBdd.ClsADONET clsConnTemp = new LibrariesBdd.ClsADONET(this.ArgumentsDAO, this.ClassesDAO);

            // Préparer la liste des champs pour le select
            string szListeFields = ReportViewer01.szRenvListeFieldsForSelectRdlc(clsConnTemp.ds_ViewVpeVpfVplForRdlc05.Tables[0].Columns);

            // Configurer la connexion
            clsConnTemp.setConnection(ClassesDAO.LibraryBdd.GetSqlOldbConnectionString(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArg.strTbaSql.strSqlSvr, 3));
            clsConnTemp.sConnection.Open();
            clsConnTemp.sCommand.Connection = clsConnTemp.sConnection;

            // Selectionner la requête SQL à éxécuter
            clsConnTemp.SetCommandText("SELECT " + szListeFields + " FROM dbo.viewVpeVpfVplForRdlc05");

            // Exécuter la requête SQL
            clsConnTemp.sDataReader = clsConnTemp.sCommand.ExecuteReader();
            clsConnTemp.ds_ViewVpeVpfVplForRdlc05.EnforceConstraints = false;
            clsConnTemp.ds_ViewVpeVpfVplForRdlc05.Tables[0].Load(clsConnTemp.sDataReader);
            clsConnTemp.sDataReader.Close();
            clsConnTemp.sConnection.Close();

            return clsConnTemp.ds_ViewVpeVpfVplForRdlc05.Tables[0];
        }

        /// <summary>
        /// Same steps, reading all of dbo.viewVpeVpfVplForRdlc07.
        /// </summary>
        private DataTable dtLoadViewVpeVpfVplForRdlc07()
        {
            LibrariesBdd.ClsADONET clsConnTemp = new LibrariesBdd.ClsADONET(this.ArgumentsDAO, this.ClassesDAO);

            // Préparer la liste des champs pour le select
            string szListeFields = ReportViewer01.szRenvListeFieldsForSelectRdlc(clsConnTemp.ds_ViewVpeVpfVplForRdlc07.Tables[0].Columns);

            // Configurer la connexion
            clsConnTemp.setConnection(ClassesDAO.LibraryBdd.GetSqlOldbConnectionString(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArg.strTbaSql.strSqlSvr, 3));
            clsConnTemp.sConnection.Open();
            clsConnTemp.sCommand.Connection = clsConnTemp.sConnection;

            // Selectionner la requête SQL à éxécuter
            clsConnTemp.SetCommandText("SELECT " + szListeFields + " FROM dbo.viewVpeVpfVplForRdlc07");

            // Exécuter la requête SQL
            clsConnTemp.sDataReader = clsConnTemp.sCommand.ExecuteReader();
            clsConnTemp.ds_ViewVpeVpfVplForRdlc07.EnforceConstraints = false;
            clsConnTemp.ds_ViewVpeVpfVplForRdlc07.Tables[0].Load(clsConnTemp.sDataReader);
            clsConnTemp.sDataReader.Close();
            clsConnTemp.sConnection.Close();

            return clsConnTemp.ds_ViewVpeVpfVplForRdlc07.Tables[0];
        }

        /// <summary>
        /// Same steps, reading all of dbo.viewVpeVpfVplForRdlc08.
        /// </summary>
        private DataTable dtLoadViewVpeVpfVplForRdlc08()
        {
            LibrariesBdd.ClsADONET clsConnTemp = new LibrariesBdd.ClsADONET(this.ArgumentsDAO, this.ClassesDAO);

            // Préparer la liste des champs pour le select
            string szListeFields = ReportViewer01.szRenvListeFieldsForSelectRdlc(clsConnTemp.ds_ViewVpeVpfVplForRdlc08.Tables[0].Columns);

            // Configurer la connexion
            clsConnTemp.setConnection(ClassesDAO.LibraryBdd.GetSqlOldbConnectionString(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArg.strTbaSql.strSqlSvr, 3));
            clsConnTemp.sConnection.Open();
            clsConnTemp.sCommand.Connection = clsConnTemp.sConnection;

            // Selectionner la requête SQL à éxécuter
            clsConnTemp.SetCommandText("SELECT " + szListeFields + " FROM dbo.viewVpeVpfVplForRdlc08");

            // Exécuter la requête SQL
            clsConnTemp.sDataReader = clsConnTemp.sCommand.ExecuteReader();
            clsConnTemp.ds_ViewVpeVpfVplForRdlc08.EnforceConstraints = false;
            clsConnTemp.ds_ViewVpeVpfVplForRdlc08.Tables[0].Load(clsConnTemp.sDataReader);
            clsConnTemp.sDataReader.Close();
            clsConnTemp.sConnection.Close();

            return clsConnTemp.ds_ViewVpeVpfVplForRdlc08.Tables[0];
        }

        /// <summary>
        /// Runs each time the complete report asks for subreport data. A table is queried only
        /// while its field is null, so later subreport instances reuse the rows in memory instead
        /// of opening new connections.
        /// </summary>
        private void DemoSubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e)
        {
            if (this.dtValeursProduits == null)
            {
                this.dtValeursProduits = this.dtLoadValeursProduits();
            }
            if (this.dtViewVpeVpfVplForRdlc01 == null)
            {
                this.dtViewVpeVpfVplForRdlc01 = this.dtLoadViewVpeVpfVplForRdlc01();
            }
            if (this.dtViewVpeVpfVplForRdlc03 == null)
            {
                this.dtViewVpeVpfVplForRdlc03 = this.dtLoadViewVpeVpfVplForRdlc03();
            }
            if (this.dtViewVpeVpfVplForRdlc05 == null)
            {
                this.dtViewVpeVpfVplForRdlc05 = this.dtLoadViewVpeVpfVplForRdlc05();
            }
            if (this.dtViewVpeVpfVplForRdlc07 == null)
            {
                this.dtViewVpeVpfVplForRdlc07 = this.dtLoadViewVpeVpfVplForRdlc07();
            }
            if (this.dtViewVpeVpfVplForRdlc08 == null)
            {
                this.dtViewVpeVpfVplForRdlc08 = this.dtLoadViewVpeVpfVplForRdlc08();
            }
            // All six sources are added on every call, whichever subreport asked, and their names
            // must match the datasets declared in the subreport definitions.
            e.DataSources.Add(new ReportDataSource("dsValeursProduits01_ValeursProduits", dtValeursProduits));
            e.DataSources.Add(new ReportDataSource("dsViewVpeVpfVplForRdlc01_viewVpeVpfVplForRdlc01", dtViewVpeVpfVplForRdlc01));
            e.DataSources.Add(new ReportDataSource("dsViewVpeVpfVplForRdlc03_viewVpeVpfVplForRdlc03", dtViewVpeVpfVplForRdlc03));
            e.DataSources.Add(new ReportDataSource("dsViewVpeVpfVplForRdlc05_viewVpeVpfVplForRdlc05", dtViewVpeVpfVplForRdlc05));
            e.DataSources.Add(new ReportDataSource("dsViewVpeVpfVplForRdlc07_viewVpeVpfVplForRdlc07", dtViewVpeVpfVplForRdlc07));
            e.DataSources.Add(new ReportDataSource("dsViewVpeVpfVplForRdlc08_viewVpeVpfVplForRdlc08", dtViewVpeVpfVplForRdlc08));

        }

        /// <summary>
        /// Charger les données des rapports RDLC
        /// </summary>
        private void setRDLCREport()
        {
            // Created empty here; ImprimerListeActivitesSimple gives it a name and a table, and it
            // is added to the viewer only after that.
            ReportDataSource informationcopiemagasinBindingSource = new ReportDataSource();

            // The main connection has to be open and bound to the command before
            // ImprimerListeActivitesSimple runs its reader, and it stays open until the form
            // closes.
            clsConn.setConnection(this.ClassesDAO.LibraryBdd.GetSqlOldbConnectionString(this.ArgumentsDAO.strArg, this.ArgumentsDAO.strArg.strTbaSql.strSqlSvr, 3));
            clsConn.sConnection.Open();
            clsConn.sCommand.Connection = clsConn.sConnection;

            switch (gszTypeEtat)
            {
                case "RptListeActivitesSimple01":
                    this.ImprimerListeActivitesSimple(informationcopiemagasinBindingSource);
                    break;
                case "RptListeActivitesComplet01":
                    this.ImprimerListeActivitesSimple(informationcopiemagasinBindingSource);
                    // The parameter is set after ImprimerListeActivitesSimple has loaded the
                    // definition, because parameters apply to the loaded report; the entity value
                    // goes through szNullVide first.
                    ReportViewer1.LocalReport.SetParameters(new ReportParameter[] { new ReportParameter("paramEntiteDossierCourant", ClassesDAO.CopyLibrary.szNullVide(this.gszParamEntiteDossierCourant)) });
                    // The subreport handler is attached only for the complete report, so the
                    // simple reports get no subreport data from this form.
                    ReportViewer1.LocalReport.SubreportProcessing += DemoSubreportProcessingEventHandler;
                    break;
            }


            // Added after the placeholder has been removed and this source has been named and
            // filled.
            ReportViewer1.LocalReport.DataSources.Add(informationcopiemagasinBindingSource);
            ReportViewer1.LocalReport.EnableExternalImages = true;
            // Starts report processing, and subreport data requests reach
            // DemoSubreportProcessingEventHandler while it runs.
            ReportViewer1.RefreshReport();
        }

        private void FrmRptTempMissions01_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes the main connection that setRDLCREport opened.
            this.clsConn.sConnection.Close();
        }
        private void FrmRptTempMissions01_Load(object sender, EventArgs e)
        {
            // Clears two of the cached tables so they are read again at the next subreport
            // request; the other four keep whatever value they already hold.
            this.dtValeursProduits = null; this.dtViewVpeVpfVplForRdlc01 = null;
            ReportViewer1.Dock = DockStyle.Fill;
            ReportViewer1.Visible = true;
            this.setRDLCREport();
        }
    }
}
