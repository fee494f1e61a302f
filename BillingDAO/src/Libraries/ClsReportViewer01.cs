/*
 * Builds one locally processed RDLC report in a ReportViewer, then either shows it in a modal form
 * or writes it to a PDF file. A caller fills the public g* fields and calls OpenReportViewer,
 * which runs setRDLCREport for the chosen output and closes the connection last. setRDLCREport
 * opens clsConn and picks a case by gszTypeEtat. The case fills a typed DataTable from a query
 * helper or from gszQry, loads the embedded RDLC, sets parameters (mostly from the shared gParam_6
 * array) and binds sReportDataSource after the switch. Two reports also hook SubreportProcessing,
 * whose handlers load extra tables on separate connections and cache them.
 */
using BillingDAO.LibrariesBdd;
using Microsoft.Reporting.WinForms;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.IO;

namespace BillingDAO.Libraries {
    /// <summary>
    /// Builds and shows one RDLC report, chosen by gszTypeEtat, through a single ReportViewer. The
    /// caller fills the public g* fields first, then calls OpenReportViewer. Each report gets one
    /// main data source, and only two reports add subreport data.
    /// </summary>
    public class ClsReportViewer01 {
        /// <summary>
        /// Kept for its strArg member, which every query builder, the connection-string call and
        /// the subreport WHERE helpers receive. It is also passed on to the report form and to
        /// EtatsPdf01, so they work in the same argument context as this class.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO {
            get;
            set;
        }

        /// <summary>
        /// Every helper this class calls is reached through this object. Library supplies the RDLC
        /// streams, resource names and number or boolean formatting. CopyLibrary and CopyLibraries
        /// supply string, file and dialog helpers. LibraryBdd gives the connection string, and
        /// RenvQryTablesTempo01 builds most of the SQL.
        /// </summary>
        private ClassesDAO ClassesDAO {
            get;
            set;
        }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 {
            get;
            set;
        }

        /// <summary>
        /// Builds the SQL for three cases only: the invoice mail list, the patch class list and the
        /// bookmark list. The first two take their inputs from g* fields set by the caller rather
        /// than from strArg, so those fields must be filled before OpenReportViewer for those
        /// reports.
        /// </summary>
        private RenvQryForRpt01 RenvQryForRpt01 {
            get;
            set;
        }

        /// <summary>
        /// Used only by the three subreport loaders. There, szRenvListeFieldsForSelectRdlc turns
        /// the column collection of a typed table into the field list of a SELECT statement.
        /// </summary>
        private ReportViewer01 ReportViewer01 {
            get;
            set;
        }

        /// <summary>
        /// This one viewer instance is built, shown by the form and rendered to PDF. The report
        /// definition, parameters and data source loaded into it in setRDLCREport are what every
        /// output mode uses.
        /// </summary>
        public ReportViewer ReportViewer1 = new ReportViewer();

        /// <summary>
        /// Created once in the constructor and reused by every setRDLCREport call on this instance.
        /// Its command is bound to its connection inside setRDLCREport, and every case and helper
        /// that reads rows for the main report goes through it. Only the subreport loaders build
        /// their own ClsADONET.
        /// </summary>
        private ClsADONET clsConn;

        /// <summary>
        /// This is shared by every report case. Each case sets its Name and Value, and it is added
        /// to the viewer only once, after the switch. The Name must match the dataset name declared
        /// inside the RDLC file, or the report finds no data.
        /// </summary>
        private ReportDataSource sReportDataSource = new ReportDataSource();

        /// <summary>
        /// This key selects the case in setRDLCREport. It must match one of the case labels
        /// exactly, because the switch compares strings case-sensitively.
        /// </summary>
        public string gszTypeEtat;
        /// <summary>
        /// Read only by EnvoiFacturesParMail. That case passes this field, gszCodeGroupeArg,
        /// gvDateMoisArg and gbFacturePHFFrmArg, in that order, to
        /// szQryRptViewListeFacturesEntiteGroupe05. Every other case ignores these four fields.
        /// </summary>
        public string gszCodeEntiteArg;
        public string gszCodeGroupeArg;
        public DateTime? gvDateMoisArg;
        public bool gbFacturePHFFrmArg;
        /// <summary>
        /// These four nullable values are read only by ListeFileClassPatch. It hands them to
        /// szQryRptClassesAppli in the order Dev, PlusUn, Parc, Client, so swapping two of these
        /// fields changes which argument each one fills.
        /// </summary>
        public int? gviClaInclureDansPatchDev;
        public int? gviClaInclureDansPatchPlusUn;
        public int? gviClaInclureDansPatchParc;
        public int? gviClaInclureDansPatchClient;
        /// <summary>
        /// Read only by ListeSignetsNam, which sends it to the report as paramPathFileNameDocWord.
        /// No other case reads it.
        /// </summary>
        public string gszPathFileNameDocWord;
        /// <summary>
        /// Feeds paramTitreEtat in SetParam6 and paramTitreEtatRdlc in ListeSignetsNam. Several
        /// cases also copy it into gszTitreWindowsForm, so for those reports one value titles both
        /// the printed page and the window.
        /// </summary>
        public string gszTitreEtat;
        /// <summary>
        /// Read by SetParam6 and by three cases that build their own short parameter arrays:
        /// RptTempRptProdUser_02, RptTempRptProdUser_03 and RptViewExportForImprMandatSepa02_01. In
        /// each of them it becomes paramSousTitreEtat.
        /// </summary>
        public string gszSousTitreEtat;
        /// <summary>
        /// This is passed to the report as paramPeriodeDateDebutFin by SetParam6 and by some
        /// reports that build their own parameter arrays.
        /// </summary>
        public string gszPeriodeDateDebutFin;
        /// <summary>
        /// This is the SQL run directly for every case that uses gszQry instead of a query builder.
        /// The caller must set it before OpenReportViewer for those reports.
        /// </summary>
        public string gszQry;
        /// <summary>
        /// Becomes paramDescrSelectionTitre. It fills slot 0 both in SetParam6 and in the four-slot
        /// array of RptViewTempImportMP100_0301, so it must be set before OpenReportViewer for any
        /// report that prints the selection text.
        /// </summary>
        public string gszDescrSelectionFiltreEtat;
        /// <summary>
        /// This is the RDLC file name with extension. szRenvReportEmbeddedResource prefixes it with
        /// the resource namespace. It must be set for every case that calls
        /// szRenvReportEmbeddedResource() with no argument.
        /// </summary>
        public string gszNameFileRdlcWithExtension;
        /// <summary>
        /// "E" builds the report and can switch to print layout before showing it. "I" shows it as
        /// built. "P" renders to a PDF file. The match ignores case.
        /// </summary>
        public string gszChoixSortieFrm;
        /// <summary>
        /// Some cases overwrite this with a fixed title. Cases that leave it alone keep whatever
        /// the caller set.
        /// </summary>
        public string gszTitreWindowsForm;
        /// <summary>
        /// When true, the PDF path comes from a save dialog. When false, it is gszPathDefaultForPdf
        /// joined with gszFileNameDefaultForPdf without asking.
        /// </summary>
        public bool gbOpenSaveFileDialogForFilePdf;
        /// <summary>
        /// Used twice in szRenvPathFileNameForPdf: as the folder created before saving, and as the
        /// start folder passed to the save dialog. When the dialog is off, it is also the folder
        /// part of the final path.
        /// </summary>
        public string gszPathDefaultForPdf;
        /// <summary>
        /// Serves as the suggested name in the save dialog. With the dialog off, it is the name
        /// appended after gszPathDefaultForPdf, and nothing in this class adds an extension, so it
        /// must carry its own.
        /// </summary>
        public string gszFileNameDefaultForPdf;
        /// <summary>
        /// Checked only in the "P" branch, after the PDF has been written and its stream closed.
        /// The "E" and "I" outputs ignore it.
        /// </summary>
        public bool gbQuestionForOpenFilePDF;
        /// <summary>
        /// This application code is passed with strArg to the RenvQryTablesTempo01 builders in the
        /// budget, planning, Espace Expert and MP100 cases. Cases that run gszQry do not read it.
        /// Neither do the mission builders, PriberelPlannCollabAbsences, the control-time builders
        /// or PrestationsIneligibles, which pass other codes.
        /// </summary>
        public string gszCodeAppliForTbaTbqTbuTbd;
        /// <summary>
        /// Together with the two flags below, this becomes paramImprEnDetail, paramImprTotalEntite
        /// and paramImprTotalGeneral in slots 1 to 3. Each flag is turned into text before it
        /// reaches the report, because the ReportParameter values built here are strings.
        /// </summary>
        public bool gbImprimerEnDetailFrm;
        public bool gbImprimerTotalEntiteFrm;
        public bool gbImprimerTotalGeneralFrm;
        /// <summary>
        /// Read only by RptTempRptProdUser_02 and RptTempRptProdUser_03, where it becomes
        /// ParamFraisEtDebours. That parameter name starts with an upper-case P, and it has to be
        /// spelled exactly as the RDLC declares it.
        /// </summary>
        public bool gbFraisEtDeboursFrm;
        /// <summary>
        /// Read only by SetParamPxVteRev. PrixVente gives paramPrixVenteAff the text for true, and
        /// PrixRevient gives it the text for false.
        /// </summary>
        public BillingDAO.ConstantsTypes.EnumPrixVenteRevient gEnumPrixVenteRevient;
        /// <summary>
        /// Read only by SetParamDiviseurEuros, where Euros sends 1 and KiloEuros sends 1000 as
        /// paramDiviseurEuros. It matters only for the four ComparCADetailMois cases, which are the
        /// only callers of that method.
        /// </summary>
        public BillingDAO.ConstantsTypes.EnumDiviseurEuros gEnumDiviseurEuros;
        /// <summary>
        /// Passed to szRenvQryTempMissions in the five mission-list cases and to
        /// szRenvQryTempBudgAct27 in PriberelLstActMissOneDoss. No other query reads it.
        /// </summary>
        public string gvszCodeApplicationForTmi;
        /// <summary>
        /// Read only by the TempBudgAct02 and TempSvTempsColl subreport loaders. It therefore
        /// matters only for EtatPortefClientSynthesePriberelProdCADossier, the one report that
        /// hooks their handler.
        /// </summary>
        public string gvszCodeApplicationForTscTbc;
        /// <summary>
        /// Read only by dtLoadTempLigneFacture. It therefore affects only the detailed invoice
        /// list, whose subreport loads invoice lines through that method.
        /// </summary>
        public string gvszCodeApplicationForTfl;
        /// <summary>
        /// This holds the index of the last filled slot in gParam_6, not its length. After
        /// SetParam6 it is 6 for seven parameters. AddParamNbreDecimalesMonnaie relies on this to
        /// size the next array.
        /// </summary>
        private int glDernIndiceParam_6;
        /// <summary>
        /// These three tables cache subreport data after the first load. A later subreport event
        /// for the same instance reuses the table instead of querying again.
        /// </summary>
        private DataTable dtTempBudgAct02;
        private DataTable dtTempSvTempsColl;
        private DataTable dtTempLigneFacture;
        /// <summary>
        /// Read only by SetApercuAvantImpression. The "E" and "P" branches call that method after
        /// building the report, while the "I" branch skips it whatever this field holds.
        /// </summary>
        public bool gbApercuAvantImpression;
        /// <summary>
        /// These are the shared report parameters. SetParam6 fills slots 0 to 6. SetParamPxVteRev,
        /// SetParamDiviseurEuros and AddParamNbreDecimalesMonnaie replace the array with a longer
        /// copy. Because of this, the array length differs between reports.
        /// </summary>
        private ReportParameter[] gParam_6 = new ReportParameter[7];

        /// <summary>
        /// The helpers and the ADO.NET wrapper all share the same argument and class context. The
        /// connection itself is opened later in setRDLCREport, not here.
        /// </summary>
        public ClsReportViewer01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Each helper receives the same two context objects that this class stores, so query
            // building and formatting all work from one argument set.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            RenvQryForRpt01 = new RenvQryForRpt01(myArgumentsDAO, myClassesDAO);
            ReportViewer01 = new ReportViewer01(myArgumentsDAO, myClassesDAO);
            // clsConn receives its connection string only inside setRDLCREport, so nothing in the
            // constructor touches the database.
            clsConn = new ClsADONET(ArgumentsDAO, ClassesDAO);
            // Print-layout preview is off unless the caller sets it after construction.
            gbApercuAvantImpression = false;
        }

        /// <summary>
        /// These are the seven common parameters most RDLC files declare. Every name here must
        /// exist in the loaded report, because SetParameters fails when a report does not define
        /// one of the names passed. The boolean flags go in as text produced by
        /// szRenvTrueFalseWithBoolean.
        /// </summary>
        private void SetParam6() {
            // SetParam6 writes only slots 0 to 6. If an earlier call left a longer array, slots 7
            // and up keep their old values.
            gParam_6[0] = new ReportParameter("paramDescrSelectionTitre", gszDescrSelectionFiltreEtat);
            // Convert.ToString wraps the result of szRenvTrueFalseWithBoolean, so each print flag
            // reaches the report as a string value, whatever type that helper returns.
            gParam_6[1] = new ReportParameter("paramImprEnDetail", Convert.ToString(ClassesDAO.Library.szRenvTrueFalseWithBoolean(gbImprimerEnDetailFrm)));
            gParam_6[2] = new ReportParameter("paramImprTotalEntite", Convert.ToString(ClassesDAO.Library.szRenvTrueFalseWithBoolean(gbImprimerTotalEntiteFrm)));
            gParam_6[3] = new ReportParameter("paramImprTotalGeneral", Convert.ToString(ClassesDAO.Library.szRenvTrueFalseWithBoolean(gbImprimerTotalGeneralFrm)));
            // Slots 4 to 6 carry the caller's title, subtitle and period text unchanged. A field
            // not reset between reports on the same instance reaches the next report with the
            // value it held before.
            gParam_6[4] = new ReportParameter("paramTitreEtat", gszTitreEtat);
            gParam_6[5] = new ReportParameter("paramSousTitreEtat", gszSousTitreEtat);
            gParam_6[6] = new ReportParameter("paramPeriodeDateDebutFin", gszPeriodeDateDebutFin);
            // 6 is the index of the last slot written, so the array holds 7 parameters.
            glDernIndiceParam_6 = 6;
        }

        /// <summary>
        /// This adds paramPrixVenteAff in slot 7 after the common seven, giving 8 parameters in
        /// all. Only the grand-ledger and PRD time reports that expect this parameter call it.
        /// </summary>
        private void SetParamPxVteRev() {
            // SetParam6 runs first, which resets slots 0 to 6 and the last index to 6. The copy
            // below therefore starts from common values that reflect the current g* fields.
            SetParam6();
            // The array is copied rather than refilled because the seven common parameters were
            // just built by SetParam6. Math.Min caps the copy at 8, so an older 9-slot array does
            // not overflow the new one.
            var param = gParam_6;
            gParam_6 = new ReportParameter[8];
            // Traced: after SetParam6 on the original 7-slot array, param.Length is 7, so
            // Math.Min(8, 7) copies 7 slots and leaves slot 7 for the switch. If an earlier call
            // had left 8 slots, Math.Min(8, 8) copies all 8 and the switch then overwrites slot 7.
            Array.Copy(param, gParam_6, Math.Min(8, param.Length));
            // If gEnumPrixVenteRevient matches neither case, slot 7 is left null.
            switch (gEnumPrixVenteRevient) {
                case BillingDAO.ConstantsTypes.EnumPrixVenteRevient.PrixVente:
                    // The boolean goes through the same formatting as the print flags in
                    // SetParam6, so paramPrixVenteAff carries the same text form of true or false
                    // that paramImprEnDetail does.
                    gParam_6[7] = new ReportParameter("paramPrixVenteAff", Convert.ToString(ClassesDAO.Library.szRenvTrueFalseWithBoolean(true)));
                    break;
                case BillingDAO.ConstantsTypes.EnumPrixVenteRevient.PrixRevient:
                    gParam_6[7] = new ReportParameter("paramPrixVenteAff", Convert.ToString(ClassesDAO.Library.szRenvTrueFalseWithBoolean(false)));
                    break;
            }
            // The last index is now 7, so AddParamNbreDecimalesMonnaie would append at slot 8.
            glDernIndiceParam_6 = 7;
        }

        /// <summary>
        /// This adds paramDiviseurEuros in slot 7: "1" for euros, "1000" for thousands of euros, as
        /// formatted by szFixWithInteger. The RDLC uses it to scale amounts. For example, 12500
        /// shown in k€ would be divided by 1000 in the report to 12.5.
        /// </summary>
        private void SetParamDiviseurEuros() {
            // Rebuilding the common seven first means slots 0 to 6 reflect the current g* fields
            // before they are copied into the 8-slot array.
            SetParam6();
            var param = gParam_6;
            gParam_6 = new ReportParameter[8];
            // As in SetParamPxVteRev, the copy length is capped: a 7-slot array copies 7 entries,
            // an 8-slot one copies 8, and the switch below then sets slot 7.
            Array.Copy(param, gParam_6, Math.Min(8, param.Length));
            // If gEnumDiviseurEuros matches neither case, slot 7 is left null.
            switch (gEnumDiviseurEuros) {
                case BillingDAO.ConstantsTypes.EnumDiviseurEuros.Euros:
                    // szFixWithInteger turns the divisor into the text value a ReportParameter
                    // takes. With a divisor of 1, a figure such as 12500 stays 12500 once the
                    // report divides by it.
                    gParam_6[7] = new ReportParameter("paramDiviseurEuros", ClassesDAO.Library.szFixWithInteger(1));
                    break;
                case BillingDAO.ConstantsTypes.EnumDiviseurEuros.KiloEuros:
                    gParam_6[7] = new ReportParameter("paramDiviseurEuros", ClassesDAO.Library.szFixWithInteger(1000));
                    break;
            }
            // With the last index at 7, a later AddParamNbreDecimalesMonnaie would build a 9-slot
            // array (7 + 1 + 1) and write the decimal count into slot 8.
            glDernIndiceParam_6 = 7;
        }

        /// <summary>
        /// This appends paramNbreDecimalesMonnaie after whatever is already in gParam_6. The new
        /// length is last index + 2: after SetParam6 (last index 6) the array grows to 8 and the
        /// value goes into slot 7. It must run after SetParam6 or a similar setter, since it reads
        /// glDernIndiceParam_6 from them.
        /// </summary>
        private void AddParamNbreDecimalesMonnaie() {
            // The current array is held in param because gParam_6 is about to point at a new,
            // longer array, and its entries still have to be copied across.
            var param = gParam_6;
            gParam_6 = new ReportParameter[glDernIndiceParam_6 + 1 + 1];
            // The copy is capped at the new length. This covers a previous array longer than the
            // slots still in use.
            Array.Copy(param, gParam_6, Math.Min(glDernIndiceParam_6 + 1 + 1, param.Length));
            // lRenvNbreDecimalesForMonnaie gives the decimal count and szFixWithInteger formats it
            // as text. It is then placed at last index + 1, the first slot past the copied ones.
            gParam_6[glDernIndiceParam_6 + 1] = new ReportParameter("paramNbreDecimalesMonnaie", ClassesDAO.Library.szFixWithInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie()));
            // This keeps the last index in step, so a second append would go to the next slot.
            glDernIndiceParam_6 += 1;
        }

        /// <summary>
        /// This is shared by the five RptTempRelevesRelances cases, which differ only in the RDLC
        /// resource. The argument is passed to szRenvReportEmbeddedResource as a full resource
        /// name, unlike the plain file names used elsewhere. The only parameter sent is the
        /// currency decimal count, so these RDLC files must declare only that parameter, or give
        /// defaults for the rest.
        /// </summary>
        private void ImprimeRelevesRelances(ref ReportDataSource sReportDataSourceArg, string szReportEmbeddedResourceArg) {
            // A local one-slot array is used instead of gParam_6, so this helper leaves gParam_6
            // and glDernIndiceParam_6 exactly as earlier calls left them.
            var gParam_10 = new ReportParameter[1];
            gParam_10[0] = new ReportParameter("paramNbreDecimalesMonnaie", ClassesDAO.Library.szFixWithInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie()));
            // This expects the caller to have set gszQry. The connection must already be open,
            // which setRDLCREport does before dispatching here.
            clsConn.SetCommandText(gszQry);
            // ExecuteReader runs on clsConn.sCommand, which setRDLCREport bound to the open
            // connection before the switch, so this helper opens nothing itself.
            clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
            // With constraints off, Load accepts rows that break the typed dataset's keys or
            // non-null columns instead of throwing. The same applies in every case below that sets
            // EnforceConstraints false.
            clsConn.ds_ViewTempEditRelance02_01.EnforceConstraints = false;
            // Load reads the rows from the reader into the first table of the relance dataset, and
            // no other case fills that dataset.
            clsConn.ds_ViewTempEditRelance02_01.Tables[0].Load(clsConn.sDataReader);
            ReportViewer1.ProcessingMode = ProcessingMode.Local;
            // The full resource name passed in goes to
            // ClassesDAO.Library.szRenvReportEmbeddedResource. The private
            // szRenvReportEmbeddedResource at the end of this class instead prefixes
            // gszNameFileRdlcWithExtension, which this helper does not read.
            ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource(szReportEmbeddedResourceArg)));
            // Parameters can only be set after LoadReportDefinition, because they are checked
            // against the definition just loaded.
            ReportViewer1.LocalReport.SetParameters(gParam_10);
            // Only Name and Value are set here. The source is added to the viewer by setRDLCREport
            // after this returns, which is why it is passed by ref.
            sReportDataSourceArg.Name = "dsViewTempEditRelance02_01_viewTempEditRelance02";
            sReportDataSourceArg.Value = clsConn.ds_ViewTempEditRelance02_01.Tables[0];
            // All five relevés-relances layouts get this same fixed window title, which replaces
            // anything the caller put in gszTitreWindowsForm.
            gszTitreWindowsForm = "Relevés-relances";
        }

        /// <summary>
        /// This opens the connection, runs the query for gszTypeEtat, loads the typed table, loads
        /// the matching embedded RDLC, sets its parameters, and binds the data source. The
        /// connection is left open and closed by OpenReportViewer. Any exception is shown in a
        /// dialog and not rethrown, so the caller still goes on to show or render whatever was
        /// loaded.
        /// </summary>
        private void setRDLCREport() {
            // One try covers opening the connection, the whole switch and the binding after it.
            // The first exception stops the build at that step, and the catch handles every case
            // in the same way.
            try {
                // The last argument 3 is passed on to GetSqlOldbConnectionString as is. The same
                // call is used for the subreport loaders below.
                clsConn.setConnection(ClassesDAO.LibraryBdd.GetSqlOldbConnectionString(ArgumentsDAO.strArg, ArgumentsDAO.strArg.strTbaSql.strSqlSvr, 3));
                // Opening here, before the switch, lets every case and helper call ExecuteReader
                // without an Open of its own. OpenReportViewer closes this connection once the
                // output is done.
                clsConn.sConnection.Open();
                // Binding the shared command once here is what lets each case change only its
                // CommandText through SetCommandText.
                clsConn.sCommand.Connection = clsConn.sConnection;
                // In each case the order is: command text, reader, table load, report definition,
                // parameters, data source. Parameters must follow LoadReportDefinition. The data
                // source Name must match the dataset name declared inside the RDLC.
                switch (gszTypeEtat) {
                    // This case and the four mission cases after it set no report parameters, so
                    // their RDLC files must not require any.
                    case "ListeMissions01":
                        // The five mission list cases share one query and one table. They differ
                        // only in RDLC layout and window title.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissions(ArgumentsDAO.strArg, gvszCodeApplicationForTmi));
                        // ExecuteReader returns a forward-only reader that Load drains straight
                        // away, so the rows are in memory before the report definition is loaded.
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempMissions01.Tables[0].Load(clsConn.sDataReader);
                        // Local mode makes the viewer process the RDLC inside this program, using
                        // the DataTables supplied here, instead of asking a report server for
                        // data.
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        // GetStreamReportRdlc reads the embedded RDLC whose resource name
                        // szRenvReportEmbeddedResource builds from this file name. The name is a
                        // plain string, so a misspelt file is not caught when the program
                        // compiles.
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempMissions01.rdlc")));
                        // The other four mission-list cases and the two MIL cases reuse this exact
                        // name, so all of those RDLC files must declare their dataset as
                        // dsTempMissions01_TempMissions.
                        sReportDataSource.Name = "dsTempMissions01_TempMissions";
                        // Value is the DataTable itself, so the report reads the rows that Load
                        // has just placed in it.
                        sReportDataSource.Value = clsConn.ds_TempMissions01.Tables[0];
                        // Four of the five mission lists share this window title.
                        // PriberelLstMissOneDoss, which reads the same table, sets its own.
                        gszTitreWindowsForm = "Missions sélectionnées";
                        break;
                    // The layout is RptTempMissions04 even though the case name ends in 02.
                    case "ListeMissions02":
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissions(ArgumentsDAO.strArg, gvszCodeApplicationForTmi));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempMissions01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempMissions04.rdlc")));
                        sReportDataSource.Name = "dsTempMissions01_TempMissions";
                        sReportDataSource.Value = clsConn.ds_TempMissions01.Tables[0];
                        gszTitreWindowsForm = "Missions sélectionnées";
                        break;
                    // This case and RecondMissSansPlan load the same mission rows as
                    // ListeMissions01. Only the layouts RptTempMissions02 and RptTempMissions03
                    // set them apart.
                    case "RecondMissAvecPlan":
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissions(ArgumentsDAO.strArg, gvszCodeApplicationForTmi));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempMissions01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempMissions02.rdlc")));
                        sReportDataSource.Name = "dsTempMissions01_TempMissions";
                        sReportDataSource.Value = clsConn.ds_TempMissions01.Tables[0];
                        gszTitreWindowsForm = "Missions sélectionnées";
                        break;
                    case "RecondMissSansPlan":
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissions(ArgumentsDAO.strArg, gvszCodeApplicationForTmi));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempMissions01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempMissions03.rdlc")));
                        sReportDataSource.Name = "dsTempMissions01_TempMissions";
                        sReportDataSource.Value = clsConn.ds_TempMissions01.Tables[0];
                        gszTitreWindowsForm = "Missions sélectionnées";
                        break;
                    // This case binds the same TempMissions table under the same name as the four
                    // cases above. It differs from them only in layout RptTempMissions05 and in
                    // its window title.
                    case "PriberelLstMissOneDoss":
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissions(ArgumentsDAO.strArg, gvszCodeApplicationForTmi));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempMissions01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempMissions05.rdlc")));
                        sReportDataSource.Name = "dsTempMissions01_TempMissions";
                        sReportDataSource.Value = clsConn.ds_TempMissions01.Tables[0];
                        gszTitreWindowsForm = "Budgets des temps : liste des missions";
                        break;
                    case "PriberelLstActMissOneDoss":
                        // This uses a separate builder and table (TempBudgAct27) from the other
                        // mission lists.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct27(ArgumentsDAO.strArg, gvszCodeApplicationForTmi));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        // The rows go into ds_TempBudgAct27, which only this case fills, and the
                        // data source name below is the name of that dataset.
                        clsConn.ds_TempBudgAct27.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct27_01.rdlc")));
                        sReportDataSource.Name = "dsTempBudgAct27_TempBudgAct27";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct27.Tables[0];
                        gszTitreWindowsForm = "Budgets des temps : liste des activités";
                        break;
                    case "EnvoiFacturesParMail":
                        // The query is built from entity, group, month and the PHF flag.
                        // gvDateMoisArg may be null; handling that is left to the query builder.
                        clsConn.SetCommandText(RenvQryForRpt01.szQryRptViewListeFacturesEntiteGroupe05(gszCodeEntiteArg, gszCodeGroupeArg, gvDateMoisArg, gbFacturePHFFrmArg));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        // The invoice mail list loads ds_ViewListeFacturesEntiteGroupe05, which no
                        // other case uses, and sends no report parameters.
                        clsConn.ds_ViewListeFacturesEntiteGroupe05.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptViewListeFacturesEntiteGroupe05.rdlc")));
                        sReportDataSource.Name = "dsViewListeFacturesEntiteGroupe05_viewListeFacturesEntiteGroupe05";
                        sReportDataSource.Value = clsConn.ds_ViewListeFacturesEntiteGroupe05.Tables[0];
                        gszTitreWindowsForm = "Liste des envois de facture par mail";
                        break;
                    case "ListeFileClassPatch":
                        // The four nullable patch flags are passed through as is to the query
                        // builder.
                        clsConn.SetCommandText(RenvQryForRpt01.szQryRptClassesAppli(gviClaInclureDansPatchDev, gviClaInclureDansPatchPlusUn, gviClaInclureDansPatchParc, gviClaInclureDansPatchClient));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        // ds_ClassesAppli01 is filled only here. Like the mission lists, the patch
                        // content report sets no parameters.
                        clsConn.ds_ClassesAppli01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptClassesAppli01.rdlc")));
                        sReportDataSource.Name = "dsClassesAppli01_ClassesAppli";
                        sReportDataSource.Value = clsConn.ds_ClassesAppli01.Tables[0];
                        gszTitreWindowsForm = "Contenu du patch";
                        break;
                    // This uses caller-supplied SQL in gszQry. No report parameters are set, so
                    // the RDLC must work without them.
                    case "ListeRelevesRelances01":
                        // The rows come from gszQry exactly as the caller wrote it, so that SQL
                        // must return the columns of TempRelevesRelances01.
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempRelevesRelances01.EnforceConstraints = false;
                        clsConn.ds_TempRelevesRelances01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempRelevesRelances01.rdlc")));
                        sReportDataSource.Name = "dsTempRelevesRelances01_TempRelevesRelances";
                        sReportDataSource.Value = clsConn.ds_TempRelevesRelances01.Tables[0];
                        gszTitreWindowsForm = "Liste des relevés-relances";
                        break;
                    // From here on, most cases call SetParam6 first and pass all seven common
                    // parameters. Those RDLC files must declare every one of those names.
                    case "ActivitesRestantPlanifBrut":
                        // SetParam6 runs before the query so gParam_6 is ready when SetParameters
                        // is called after the definition loads.
                        SetParam6();
                        // This passes gszCodeAppliForTbaTbqTbuTbd, while the TempBudgAct02
                        // subreport loader calls the same builder with
                        // gvszCodeApplicationForTscTbc.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct02(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct02_01.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct02_01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        // The four TempBudgAct02 cases share the query and table and differ only
                        // in layout (0201 to 0204). None of them sets a window title.
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct0201.rdlc")));
                        // The seven values sent are the ones SetParam6 wrote at the start of this
                        // case, and no other parameter setter runs here.
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        // All four TempBudgAct02 cases bind under this name. The dossier CA
                        // summary's subreport handler also gives its own TempBudgAct02 table this
                        // same name.
                        sReportDataSource.Name = "dsTempBudgAct02_01_TempBudgAct02";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct02_01.Tables[0];
                        break;
                    case "ActivitesTotalementPlanifieesBrut":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct02(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct02_01.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct02_01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct0202.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct02_01_TempBudgAct02";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct02_01.Tables[0];
                        break;
                    case "ActivitesRestantPlanifValo":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct02(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct02_01.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct02_01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct0203.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct02_01_TempBudgAct02";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct02_01.Tables[0];
                        break;
                    case "ActivitesTotalementPlanifieesValo":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct02(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct02_01.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct02_01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct0204.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct02_01_TempBudgAct02";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct02_01.Tables[0];
                        break;
                    // Monthly (TempBudgAct04) and quarterly (TempBudgAct05) variants load
                    // different tables, each with its own data source name.
                    case "ActivitesPlanifieesDossierParMoisValo":
                        SetParam6();
                        // szRenvQryTempBudgAct04 also builds the query for RptTempBudgAct04_00 and
                        // its EquiAbs01 and CollAbs01 variants, so five cases read the same rows
                        // into ds_TempBudgAct04_00.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct04(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct04_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct04_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        // RptTempBudgAct04_10 is loaded here and RptTempBudgAct04_11 in the next
                        // case. Both bind the table under dsTempBudgAct04_00_TempBudgAct04.
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct04_10.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct04_00_TempBudgAct04";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct04_00.Tables[0];
                        break;
                    case "ActivitesPlanifieesMisActParMoisValo":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct04(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct04_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct04_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct04_11.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct04_00_TempBudgAct04";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct04_00.Tables[0];
                        break;
                    case "ActivitesPlanifieesDossierParTrimValo":
                        SetParam6();
                        // The quarterly pair mirrors the monthly pair above. It swaps in
                        // szRenvQryTempBudgAct05, ds_TempBudgAct05_00 and the 05_10 and 05_11
                        // layouts.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct05(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct05_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct05_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct05_10.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct05_00_TempBudgAct05";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct05_00.Tables[0];
                        break;
                    case "ActivitesPlanifieesMisActParTrimValo":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct05(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct05_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct05_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct05_11.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct05_00_TempBudgAct05";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct05_00.Tables[0];
                        break;
                    case "PriberelPlannActivitesReporteesOnCollab":
                        SetParam6();
                        // This reads caller-supplied SQL from gszQry into the planning-change view
                        // dataset, then loads layout RptTempBudgAct0401.
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_ViewPlanningActiviteModif01.EnforceConstraints = false;
                        clsConn.ds_ViewPlanningActiviteModif01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct0401.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        // This data source name matches the view dataset, not a TempBudgAct table,
                        // even though the layout file loaded above is named RptTempBudgAct0401.
                        sReportDataSource.Name = "dsViewPlanningActiviteModif01_viewPlanningActiviteModif01";
                        sReportDataSource.Value = clsConn.ds_ViewPlanningActiviteModif01.Tables[0];
                        gszTitreWindowsForm = "Activités reportées sur le collaborateur";
                        break;
                    case "EcartActivitesParCollaboParMois":
                        SetParam6();
                        // The third argument is true here and false in the two following cases.
                        // Only this gap report requests that variant of the TempBudgAct03 query.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct03(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd, true));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct03.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct03.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct0301.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct03_TempBudgAct03";
                        // The gap report and the two Brut cases below all bind
                        // dsTempBudgAct03_TempBudgAct03, so one dataset definition serves layouts
                        // RptTempBudgAct0301 to 0303.
                        sReportDataSource.Value = clsConn.ds_TempBudgAct03.Tables[0];
                        break;
                    case "ActivitesPlanifieesDossierParMoisBrut":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct03(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd, false));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct03.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct03.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct0302.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct03_TempBudgAct03";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct03.Tables[0];
                        break;
                    case "ActivitesPlanifieesMisActParMoisBrut":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct03(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd, false));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct03.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct03.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct0303.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct03_TempBudgAct03";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct03.Tables[0];
                        break;
                    case "TpsCollaboWithOutAdrCumul":
                        SetParam6();
                        // Three planning layouts (0101, 0106, 0107) share the TempPlannColl01
                        // query and table.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPlannColl01(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempPlannColl01.EnforceConstraints = false;
                        // ds_TempPlannColl01 is filled by five cases in all: this one,
                        // TpsCollaboWithAdrCumul, TpsDossierWithoutAdr, RptTempPlannColl01_02 and
                        // RptTempPlannColl01_03.
                        clsConn.ds_TempPlannColl01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempPlannColl0101.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempPlannColl01_TempPlannColl01";
                        sReportDataSource.Value = clsConn.ds_TempPlannColl01.Tables[0];
                        break;
                    case "TpsCollaboWithAdrCumul":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPlannColl01(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempPlannColl01.EnforceConstraints = false;
                        clsConn.ds_TempPlannColl01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempPlannColl0106.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempPlannColl01_TempPlannColl01";
                        sReportDataSource.Value = clsConn.ds_TempPlannColl01.Tables[0];
                        break;
                    case "TpsCollaboRecapHebdomadaire":
                        SetParam6();
                        // This weekly recap uses the TempPlannColl02 query and its own dataset.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPlannColl02(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempPlannColl02.EnforceConstraints = false;
                        // ds_TempPlannColl02 is filled by this case alone.
                        clsConn.ds_TempPlannColl02.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempPlannColl0201.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempPlannColl02_TempPlannColl02";
                        sReportDataSource.Value = clsConn.ds_TempPlannColl02.Tables[0];
                        break;
                    case "TpsDossierWithoutAdr":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPlannColl01(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempPlannColl01.EnforceConstraints = false;
                        clsConn.ds_TempPlannColl01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempPlannColl0107.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempPlannColl01_TempPlannColl01";
                        sReportDataSource.Value = clsConn.ds_TempPlannColl01.Tables[0];
                        break;
                    // The SQL comes from gszQry, so the caller must build it for TempEnCours. Its
                    // columns have to fit ds_TempEnCours, which only this case fills.
                    case "EtatsCabinetPRDListeEnCoursRepriseAN":
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempEnCours.EnforceConstraints = false;
                        clsConn.ds_TempEnCours.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempEnCours_01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempEnCours_TempEnCours";
                        sReportDataSource.Value = clsConn.ds_TempEnCours.Tables[0];
                        break;
                    // Mission expenses come from gszQry into ds_TempFraisMission01 and are shown
                    // with layout RptTempFraisMission02. PriberelPlannCollabAbsences fills the
                    // same table from a builder and shows it with RptTempFraisMission01.
                    case "EtatsCabinetPRDFraisDeMission":
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempFraisMission01.EnforceConstraints = false;
                        clsConn.ds_TempFraisMission01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempFraisMission02.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempFraisMission01_TempFraisMission";
                        sReportDataSource.Value = clsConn.ds_TempFraisMission01.Tables[0];
                        break;
                    case "PriberelPlannCollabAbsences":
                        SetParam6();
                        // The fixed code string selects which rows of TempFraisMission the query
                        // builder returns.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempFraisMission(ArgumentsDAO.strArg, "IMPR_ABS_COLL_TFM_VB"));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempFraisMission01.EnforceConstraints = false;
                        clsConn.ds_TempFraisMission01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempFraisMission01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempFraisMission01_TempFraisMission";
                        sReportDataSource.Value = clsConn.ds_TempFraisMission01.Tables[0];
                        gszTitreWindowsForm = "Absences collaborateur";
                        break;
                    case "PriberelPlannCollabWithPlanningGlobal":
                        SetParam6();
                        // The third argument is the sort order passed to the query builder:
                        // collaborator, then start date. Both planning cases use the same data and
                        // layout, so they differ only in what the caller put in the g* fields.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempCtrlTemps(ArgumentsDAO.strArg, "TCR_COLL_PLANN", "tcrCodeCollabo, tcrDateDebut"));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempCtrlTemps01.EnforceConstraints = false;
                        // ds_TempCtrlTemps01 is filled by this case and the detailed one below,
                        // using the same query text each time.
                        clsConn.ds_TempCtrlTemps01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempCtrlTemps01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempCtrlTemps01_TempCtrlTemps";
                        sReportDataSource.Value = clsConn.ds_TempCtrlTemps01.Tables[0];
                        // The window title is the report title, so the caller's gszTitreEtat
                        // controls both.
                        gszTitreWindowsForm = gszTitreEtat;
                        break;
                    case "PriberelPlannCollabWithPlanningDetaille":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempCtrlTemps(ArgumentsDAO.strArg, "TCR_COLL_PLANN", "tcrCodeCollabo, tcrDateDebut"));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempCtrlTemps01.EnforceConstraints = false;
                        clsConn.ds_TempCtrlTemps01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempCtrlTemps01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempCtrlTemps01_TempCtrlTemps";
                        sReportDataSource.Value = clsConn.ds_TempCtrlTemps01.Tables[0];
                        gszTitreWindowsForm = gszTitreEtat;
                        break;
                    case "RptTempBudgAct04_00":
                        SetParam6();
                        // The query comes from the builder, not from gszQry, so gszQry is not read
                        // here even though the layout comes from a g* field.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct04(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct04_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct04_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        // The layout comes from gszNameFileRdlcWithExtension, not a fixed name, so
                        // the caller picks the RDLC for this case.
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct04_00_TempBudgAct04";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct04_00.Tables[0];
                        break;
                    case "RptTempBudgAct04_00EquiAbs01":
                        // EquiAbs01 and CollAbs01 differ only in their fixed RDLC. Both read the
                        // TempBudgAct04 rows and take the window title from gszTitreEtat.
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct04(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct04_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct04_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct04_00_EquiAbs01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct04_00_TempBudgAct04";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct04_00.Tables[0];
                        gszTitreWindowsForm = gszTitreEtat;
                        break;
                    case "RptTempBudgAct04_00CollAbs01":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct04(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct04_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct04_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct04_00_CollAbs01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct04_00_TempBudgAct04";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct04_00.Tables[0];
                        gszTitreWindowsForm = gszTitreEtat;
                        break;
                    // The eight RptTempBudgAct25 cases load the same query and table and differ
                    // only in chart layout and title.
                    case "RptTempBudgAct25_00":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct25(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct25_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct25_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        // RptGraphPlanCharges01 is the first of eight layouts over
                        // ds_TempBudgAct25_00, and only the RptTempBudgAct25 cases fill that
                        // dataset.
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptGraphPlanCharges01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct25_00_TempBudgAct25";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct25_00.Tables[0];
                        gszTitreWindowsForm = "Plan de charge par collaborateur : graphique";
                        break;
                    case "RptTempBudgAct25_01":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct25(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct25_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct25_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptGraphRepartDayMonth01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct25_00_TempBudgAct25";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct25_00.Tables[0];
                        gszTitreWindowsForm = "Répartition des heures par jour";
                        break;
                    case "RptTempBudgAct25_02":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct25(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct25_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct25_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptGraphRepartDayMonth02.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct25_00_TempBudgAct25";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct25_00.Tables[0];
                        gszTitreWindowsForm = "Répartition des heures par jour";
                        break;
                    case "RptTempBudgAct25_03":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct25(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct25_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct25_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptGraphRepartHeureMoisMof01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct25_00_TempBudgAct25";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct25_00.Tables[0];
                        // From _03 to _08, the window title comes from gszTitreEtat, while _00 to
                        // _02 set fixed text. The caller's title therefore shows only for these
                        // six cases.
                        gszTitreWindowsForm = gszTitreEtat;
                        break;
                    case "RptTempBudgAct25_04":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct25(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct25_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct25_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptGraphRepartHeureActMof01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct25_00_TempBudgAct25";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct25_00.Tables[0];
                        gszTitreWindowsForm = gszTitreEtat;
                        break;
                    case "RptTempBudgAct25_05":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct25(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct25_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct25_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptGraphRepartHeureActMis01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct25_00_TempBudgAct25";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct25_00.Tables[0];
                        gszTitreWindowsForm = gszTitreEtat;
                        break;
                    case "RptTempBudgAct25_06":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct25(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct25_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct25_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptGraphRepartHeureActDos01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct25_00_TempBudgAct25";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct25_00.Tables[0];
                        gszTitreWindowsForm = gszTitreEtat;
                        break;
                    case "RptTempBudgAct25_07":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct25(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct25_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct25_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptGraphRepartHeureMoisMis01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct25_00_TempBudgAct25";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct25_00.Tables[0];
                        gszTitreWindowsForm = gszTitreEtat;
                        break;
                    case "RptTempBudgAct25_08":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct25(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct25_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct25_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptGraphRepartHeureMoisDos01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct25_00_TempBudgAct25";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct25_00.Tables[0];
                        gszTitreWindowsForm = gszTitreEtat;
                        break;
                    case "RptTempBudgAct26_00":
                        SetParam6();
                        // The two TempBudgAct26 cases share their table and name with
                        // EtatsCabinetPRDTotauxHebdomadaires, which fills that table from gszQry
                        // instead of from this builder.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct26(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct26_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct26_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct26_00.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct26_00_TempBudgAct26";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct26_00.Tables[0];
                        gszTitreWindowsForm = "Plannings collaborateurs";
                        break;
                    case "RptTempBudgAct26_01":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct26(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct26_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct26_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct26_01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct26_00_TempBudgAct26";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct26_00.Tables[0];
                        gszTitreWindowsForm = "Absences collaborateurs";
                        break;
                    case "RptTempBudgAct28_00":
                        SetParam6();
                        // ds_TempBudgAct28 is filled by this case alone.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct28(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct28.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct28.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct28_00.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct28_TempBudgAct28";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct28.Tables[0];
                        gszTitreWindowsForm = "Plan de charge synthétique";
                        break;
                    case "RptTempBudgAct04_01":
                        SetParam6();
                        // The _01 to _04 cases each read a different view builder into a dataset
                        // of their own. Each of their data source names ends in the view name,
                        // viewTempBudgAct04_0n.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryviewTempBudgAct04_01(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct04_01.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct04_01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct04_01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct04_01_viewTempBudgAct04_01";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct04_01.Tables[0];
                        gszTitreWindowsForm = "Budgets des temps";
                        break;
                    case "RptTempBudgAct04_02":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryviewTempBudgAct04_02(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct04_02.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct04_02.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct04_02.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct04_02_viewTempBudgAct04_02";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct04_02.Tables[0];
                        gszTitreWindowsForm = "Ecart budgets des temps / temps réalisés";
                        break;
                    case "RptTempBudgAct04_03":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryviewTempBudgAct04_03(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct04_03.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct04_03.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct04_03.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct04_03_viewTempBudgAct04_03";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct04_03.Tables[0];
                        gszTitreWindowsForm = "Budgets des temps valorisés";
                        break;
                    case "RptTempBudgAct04_04":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryviewTempBudgAct04_04(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct04_04.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct04_04.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct04_04.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct04_04_viewTempBudgAct04_04";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct04_04.Tables[0];
                        gszTitreWindowsForm = "Ecarts valorisés budgets des temps / temps réalisés";
                        break;
                    case "RptTempBudgAct04_05":
                        SetParam6();
                        // This case and RptTempBudgAct04_06 reuse the 04_01 view builder and
                        // dataset, so their layouts read the same columns as RptTempBudgAct04_01.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryviewTempBudgAct04_01(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct04_01.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct04_01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct04_05.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct04_01_viewTempBudgAct04_01";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct04_01.Tables[0];
                        gszTitreWindowsForm = "Budgets des temps - graphiques";
                        break;
                    case "RptTempBudgAct04_06":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryviewTempBudgAct04_01(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct04_01.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct04_01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct04_06.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct04_01_viewTempBudgAct04_01";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct04_01.Tables[0];
                        gszTitreWindowsForm = "Budgets des temps - graphiques par dossier";
                        break;
                    case "RptTempBudgAct05_01":
                        SetParam6();
                        // Each TempBudgAct05 view case, _01 and _02, uses its own builder and
                        // dataset, so their RDLC files cannot be swapped.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryviewTempBudgAct05_01(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct05_01.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct05_01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct05_01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct05_01_viewTempBudgAct05_01";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct05_01.Tables[0];
                        gszTitreWindowsForm = "Budgets synthétiques des temps valorisés";
                        break;
                    case "RptTempBudgAct05_02":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryviewTempBudgAct05_02(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct05_02.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct05_02.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct05_02.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct05_02_viewTempBudgAct05_02";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct05_02.Tables[0];
                        gszTitreWindowsForm = "Ecarts synthétiques valorisés budgets des temps / temps réalisés";
                        break;
                    case "RptTempBudgAct06_01":
                        SetParam6();
                        // The plain and Valor01 cases read the same 06_01 view, and only the RDLC
                        // file and the window title differ between them.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryviewTempBudgAct06_01(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct06_01.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct06_01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct06_01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct06_01_viewTempBudgAct06_01";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct06_01.Tables[0];
                        gszTitreWindowsForm = "Comparatif budgétaire sur 3 ans (heures)";
                        break;
                    case "RptTempBudgAct06_01Valor01":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryviewTempBudgAct06_01(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct06_01.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct06_01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct06_01Valor01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct06_01_viewTempBudgAct06_01";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct06_01.Tables[0];
                        gszTitreWindowsForm = "Comparatif budgétaire sur 3 ans valorisé";
                        break;
                    case "RptTempBudgAct06_02":
                        SetParam6();
                        // ds_TempBudgAct06_02 is filled by this case alone.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryviewTempBudgAct06_02(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct06_02.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct06_02.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct06_02.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct06_02_viewTempBudgAct06_02";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct06_02.Tables[0];
                        // The title is shown exactly as written.
                        gszTitreWindowsForm = "Comparatif CA facturé / budget valorisé sur 2 exercices)";
                        break;
                    case "RptTempBudgAct01_07":
                        SetParam6();
                        // The plain and Valor01 budget ledgers share the 01_07 view builder, the
                        // dataset and the data source name.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryviewTempBudgAct01_07(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct01_07.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct01_07.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct01_07.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct01_07_viewTempBudgAct01_07";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct01_07.Tables[0];
                        gszTitreWindowsForm = "Grand livre budgétaire";
                        break;
                    case "RptTempBudgAct01_07Valor01":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryviewTempBudgAct01_07(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct01_07.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct01_07.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct01_07Valor01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct01_07_viewTempBudgAct01_07";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct01_07.Tables[0];
                        gszTitreWindowsForm = "Grand livre budgétaire valorisé";
                        break;
                    case "RptTempBudgAct01_00":
                        SetParam6();
                        // The empty third argument is passed on as is to the query builder. The
                        // same holds for the TempBudgAct12 cases below.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct01(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd, ""));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct01_00.EnforceConstraints = false;
                        // ds_TempBudgAct01_00 is filled by this case alone.
                        clsConn.ds_TempBudgAct01_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct01_01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct01_00_TempBudgAct01";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct01_00.Tables[0];
                        gszTitreWindowsForm = "Activités budgétées non réalisées";
                        break;
                    case "ActivitesAPlanifierParDossierValo":
                        SetParam6();
                        // The four TempBudgAct12 builder cases pass an empty third argument and
                        // set no window title. EtatAvancementMissions and the dossier CA summary
                        // fill the same table from gszQry and bind it under the same name.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct12(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd, ""));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct12_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct12_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        // The layout numbers do not follow the case order: this case loads _02,
                        // and the next three load _04, _05 and _03.
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct12_02.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct12_00_TempBudgAct12";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct12_00.Tables[0];
                        break;
                    case "ActivitesAPlanifierParDossierBrut":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct12(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd, ""));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct12_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct12_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct12_04.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct12_00_TempBudgAct12";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct12_00.Tables[0];
                        break;
                    case "ActivitesBudgeteesparCollaborateurBrut":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct12(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd, ""));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct12_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct12_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct12_05.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct12_00_TempBudgAct12";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct12_00.Tables[0];
                        break;
                    case "ActivitesBudgeteesparCollaborateurValo":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct12(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd, ""));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct12_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct12_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct12_03.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct12_00_TempBudgAct12";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct12_00.Tables[0];
                        break;
                    // These three reports share one case. The RDLC is taken from
                    // gszNameFileRdlcWithExtension, so the caller picks the layout.
                    case "SyntheseBudgetRealiseFacture":
                    case "SyntheseBudgetRealiseFactureValor":
                    case "SyntheseBudgetRealiseActivite":
                        SetParam6();
                        // This must follow SetParam6. It appends the currency decimal count as
                        // slot 7, giving 8 parameters.
                        AddParamNbreDecimalesMonnaie();
                        // The SQL is the caller's gszQry, which must return the columns of
                        // TempBudgAct24. No query for this group is built in this class.
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct24_01.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct24_01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        // gParam_6 has 8 slots at this point, so each of the three RDLC files must
                        // declare paramNbreDecimalesMonnaie as well as the common seven.
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct24_01_TempBudgAct24";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct24_01.Tables[0];
                        break;
                    case "RptTempBudgAct07_01":
                        SetParam6();
                        // The RDLC gets 8 parameters here: the common seven plus the decimal
                        // count.
                        AddParamNbreDecimalesMonnaie();
                        // true is the third argument to szRenvQryTempBudgAct07, and no other case
                        // calls that builder.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct07(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd, true));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct07_01.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct07_01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempBudgAct07_01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct07_01_TempBudgAct07";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct07_01.Tables[0];
                        gszTitreWindowsForm = "Performance par collaborateur";
                        break;
                    case "RptTempPlannColl01_02":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPlannColl01(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempPlannColl01.EnforceConstraints = false;
                        clsConn.ds_TempPlannColl01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        // RptTempPlannColl01_02 and _03 set no window title, so the form keeps
                        // whatever the caller put in gszTitreWindowsForm.
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempPlannColl0102.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempPlannColl01_TempPlannColl01";
                        sReportDataSource.Value = clsConn.ds_TempPlannColl01.Tables[0];
                        break;
                    case "RptTempPlannColl01_03":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempPlannColl01(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempPlannColl01.EnforceConstraints = false;
                        clsConn.ds_TempPlannColl01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempPlannColl0103.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempPlannColl01_TempPlannColl01";
                        sReportDataSource.Value = clsConn.ds_TempPlannColl01.Tables[0];
                        break;
                    case "RptTempPlannColl01_04":
                        SetParam6();
                        // The _04 and _05 cases read a separate view builder into
                        // ds_TempPlannColl01_01, whose data source name ends in the view name.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryviewTempPlannColl01_01(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempPlannColl01_01.EnforceConstraints = false;
                        clsConn.ds_TempPlannColl01_01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempPlannColl0104.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempPlannColl01_01_viewTempPlannColl01_01";
                        sReportDataSource.Value = clsConn.ds_TempPlannColl01_01.Tables[0];
                        break;
                    case "RptTempPlannColl01_05":
                        SetParam6();
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryviewTempPlannColl01_01(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempPlannColl01_01.EnforceConstraints = false;
                        clsConn.ds_TempPlannColl01_01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempPlannColl0105.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempPlannColl01_01_viewTempPlannColl01_01";
                        sReportDataSource.Value = clsConn.ds_TempPlannColl01_01.Tables[0];
                        break;
                    case "PrestationsIneligibles":
                        // No parameters are set for this report. The fixed code string selects the
                        // rows.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempDevisLM(ArgumentsDAO.strArg, "MAJ_DATAS_CAC"));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempDevisLM01.EnforceConstraints = false;
                        // ds_TempDevisLM01 is filled by this case alone.
                        clsConn.ds_TempDevisLM01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempDevisLM01.rdlc")));
                        sReportDataSource.Name = "dsTempDevisLM01_TempDevisLM";
                        sReportDataSource.Value = clsConn.ds_TempDevisLM01.Tables[0];
                        gszTitreWindowsForm = "Prestations inéligibles";
                        break;
                    case "ListeSignetsNam":
                        // This report takes its own three parameters, not the common set. The
                        // second one is a fixed message the RDLC shows for an unknown bookmark.
                        var gParam_40 = new ReportParameter[3];
                        gParam_40[0] = new ReportParameter("paramPathFileNameDocWord", gszPathFileNameDocWord);
                        gParam_40[1] = new ReportParameter("paramSignetNonReconnu", "Signet non reconnu par l'application");
                        gParam_40[2] = new ReportParameter("paramTitreEtatRdlc", gszTitreEtat);
                        clsConn.SetCommandText(RenvQryForRpt01.szQryRptViewTempDevisDocumentFiliere01(ArgumentsDAO.strArg, "SIGNETS_TEST"));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_ViewTempDevisDocumentFiliere01.EnforceConstraints = false;
                        clsConn.ds_ViewTempDevisDocumentFiliere01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        // The layout comes from gszNameFileRdlcWithExtension.
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        // Only these three values are sent, so this RDLC must not require any of
                        // the common seven parameters.
                        ReportViewer1.LocalReport.SetParameters(gParam_40);
                        sReportDataSource.Name = "dsViewTempDevisDocumentFiliere01_viewTempDevisDocumentFiliere01";
                        sReportDataSource.Value = clsConn.ds_ViewTempDevisDocumentFiliere01.Tables[0];
                        break;
                    // The next few cases set no parameters, so their RDLC files must declare none
                    // or give them defaults.
                    case "RptViewReglesForTgi02_01":
                        // The rows come from gszQry into ds_viewReglesForTgi02, which no other
                        // case uses.
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_viewReglesForTgi02.EnforceConstraints = false;
                        clsConn.ds_viewReglesForTgi02.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptViewReglesForTgi02_01.rdlc")));
                        sReportDataSource.Name = "dsViewReglesForTgi02_viewReglesForTgi02";
                        sReportDataSource.Value = clsConn.ds_viewReglesForTgi02.Tables[0];
                        gszTitreWindowsForm = "Plan de facturation";
                        break;
                    case "RptBoViewFacturesImpr02_01":
                        // This case reads gszQry into ds_boViewFacturesImpr02, which is used only
                        // here, and sends no parameters.
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_boViewFacturesImpr02.EnforceConstraints = false;
                        clsConn.ds_boViewFacturesImpr02.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptBoViewFacturesImpr02_01.rdlc")));
                        sReportDataSource.Name = "dsboViewFacturesImpr02_boViewFacturesImpr02";
                        sReportDataSource.Value = clsConn.ds_boViewFacturesImpr02.Tables[0];
                        gszTitreWindowsForm = "Liste des factures";
                        break;
                    case "RptTempRptProdUser_01":
                        // ds_TempRptProdUser is shared by this case, _02 and _03, the GES analysis
                        // pair and the eleven EtatsCabinetPRD cases further down. Each of them
                        // brings its own RDLC and SQL.
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempRptProdUser.EnforceConstraints = false;
                        clsConn.ds_TempRptProdUser.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempRptProdUser_01.rdlc")));
                        sReportDataSource.Name = "dsTempRptProdUser_TempRptProdUser";
                        sReportDataSource.Value = clsConn.ds_TempRptProdUser.Tables[0];
                        gszTitreWindowsForm = "Eléments de facturation";
                        break;
                    case "RptTempRptProdUser_02":
                        // This report takes only three parameters: the fees-and-disbursements flag
                        // as text, the subtitle and the period. They are passed to SetParameters
                        // once the definition is loaded.
                        var gParam_32 = new ReportParameter[3];
                        // The flag is sent as text, like the print flags in SetParam6.
                        gParam_32[0] = new ReportParameter("ParamFraisEtDebours", Convert.ToString(ClassesDAO.Library.szRenvTrueFalseWithBoolean(gbFraisEtDeboursFrm)));
                        gParam_32[1] = new ReportParameter("paramSousTitreEtat", gszSousTitreEtat);
                        gParam_32[2] = new ReportParameter("paramPeriodeDateDebutFin", gszPeriodeDateDebutFin);
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempRptProdUser.EnforceConstraints = false;
                        clsConn.ds_TempRptProdUser.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempRptProdUser_02.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_32);
                        sReportDataSource.Name = "dsTempRptProdUser_TempRptProdUser";
                        sReportDataSource.Value = clsConn.ds_TempRptProdUser.Tables[0];
                        gszTitreWindowsForm = "Saisie des temps";
                        break;
                    case "RptTempRptProdUser_03":
                        // This is the same three-parameter set as in RptTempRptProdUser_02, and it
                        // is passed to SetParameters the same way.
                        var gParam_33 = new ReportParameter[3];
                        gParam_33[0] = new ReportParameter("ParamFraisEtDebours", Convert.ToString(ClassesDAO.Library.szRenvTrueFalseWithBoolean(gbFraisEtDeboursFrm)));
                        gParam_33[1] = new ReportParameter("paramSousTitreEtat", gszSousTitreEtat);
                        gParam_33[2] = new ReportParameter("paramPeriodeDateDebutFin", gszPeriodeDateDebutFin);
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempRptProdUser.EnforceConstraints = false;
                        clsConn.ds_TempRptProdUser.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempRptProdUser_03.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_33);
                        sReportDataSource.Name = "dsTempRptProdUser_TempRptProdUser";
                        sReportDataSource.Value = clsConn.ds_TempRptProdUser.Tables[0];
                        gszTitreWindowsForm = "Saisie des temps";
                        break;
                    case "RptViewReleveRelanceMailForRdlc01_01":
                        // No parameters are sent, so anything the layout prints must come from the
                        // rows of ds_ReleveRelanceMail01_01 or from defaults inside the RDLC.
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_ReleveRelanceMail01_01.EnforceConstraints = false;
                        clsConn.ds_ReleveRelanceMail01_01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptViewReleveRelanceMailForRdlc01_01.rdlc")));
                        sReportDataSource.Name = "dsReleveRelanceMail01_01_viewReleveRelanceMailForRdlc01";
                        sReportDataSource.Value = clsConn.ds_ReleveRelanceMail01_01.Tables[0];
                        gszTitreWindowsForm = "Envoi des relevés-relances par mail";
                        break;
                    case "RptViewExportForImprMandatSepa02_01":
                        // This report takes only subtitle and period, which are set on the report
                        // below.
                        var gParam_42 = new ReportParameter[2];
                        gParam_42[0] = new ReportParameter("paramSousTitreEtat", gszSousTitreEtat);
                        gParam_42[1] = new ReportParameter("paramPeriodeDateDebutFin", gszPeriodeDateDebutFin);
                        // The rows come from gszQry into a dataset that only this case fills.
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_ViewExportForImprMandatSepa02.EnforceConstraints = false;
                        clsConn.ds_ViewExportForImprMandatSepa02.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptViewExportForImprMandatSepa02_01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_42);
                        sReportDataSource.Name = "dsViewExportForImprMandatSepa02_viewExportForImprMandatSepa02";
                        sReportDataSource.Value = clsConn.ds_ViewExportForImprMandatSepa02.Tables[0];
                        gszTitreWindowsForm = "Prélèvements SEPA : référence unique de mandat";
                        break;
                    case "RptViewTempImportMP100_0301":
                        // This report takes only the first four common parameters (selection text
                        // and the three print flags), without title, subtitle or period.
                        var gParam_45 = new ReportParameter[4];
                        gParam_45[0] = new ReportParameter("paramDescrSelectionTitre", gszDescrSelectionFiltreEtat);
                        gParam_45[1] = new ReportParameter("paramImprEnDetail", Convert.ToString(ClassesDAO.Library.szRenvTrueFalseWithBoolean(gbImprimerEnDetailFrm)));
                        gParam_45[2] = new ReportParameter("paramImprTotalEntite", Convert.ToString(ClassesDAO.Library.szRenvTrueFalseWithBoolean(gbImprimerTotalEntiteFrm)));
                        gParam_45[3] = new ReportParameter("paramImprTotalGeneral", Convert.ToString(ClassesDAO.Library.szRenvTrueFalseWithBoolean(gbImprimerTotalGeneralFrm)));
                        // Unlike RptViewExportForImprMandatSepa02_01 above, this case builds its
                        // query with szRenvQryViewTempImportMP100_03, so gszQry is not read.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryViewTempImportMP100_03(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_ViewTempImportMP100_03.EnforceConstraints = false;
                        clsConn.ds_ViewTempImportMP100_03.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptViewTempImportMP100_0301.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_45);
                        sReportDataSource.Name = "dsViewTempImportMP100_03_viewTempImportMP100_03";
                        sReportDataSource.Value = clsConn.ds_ViewTempImportMP100_03.Tables[0];
                        gszTitreWindowsForm = "Prélèvements SEPA";
                        break;
                    // The full resource names are passed here. The helper loads the
                    // viewTempEditRelance02 data and sets only the decimal-count parameter.
                    case "RptTempRelevesRelances01":
                        ImprimeRelevesRelances(ref sReportDataSource, "BillingDAO.RptRdlc.RptRelevesRelances01.rdlc");
                        break;
                    case "RptTempRelevesRelances02":
                        ImprimeRelevesRelances(ref sReportDataSource, "BillingDAO.RptRdlc.RptRelevesRelances02.rdlc");
                        break;
                    case "RptTempRelevesRelances03":
                        ImprimeRelevesRelances(ref sReportDataSource, "BillingDAO.RptRdlc.RptRelevesRelances03.rdlc");
                        break;
                    case "RptTempRelevesRelances04":
                        ImprimeRelevesRelances(ref sReportDataSource, "BillingDAO.RptRdlc.RptRelevesRelances04.rdlc");
                        break;
                    case "RptTempRelevesRelances05":
                        ImprimeRelevesRelances(ref sReportDataSource, "BillingDAO.RptRdlc.RptRelevesRelances05.rdlc");
                        break;
                    // From here on, every grouped case takes its RDLC from
                    // gszNameFileRdlcWithExtension and its SQL from gszQry. Both must be set for
                    // the specific report.
                    case "GESAnalyseDossierDetailCollAct":
                    case "GESAnalyseDossierSyntheseCollAct":
                        // Each case from here to the end of the switch calls a parameter setter
                        // first. The caller must therefore fill the SetParam6 inputs as well as
                        // gszQry and the RDLC name.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempRptProdUser.EnforceConstraints = false;
                        // The GES analysis pair loads the same ds_TempRptProdUser table as the
                        // EtatsCabinetPRD cases, and gszNameFileRdlcWithExtension decides which of
                        // the two layouts shows it.
                        clsConn.ds_TempRptProdUser.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempRptProdUser_TempRptProdUser";
                        sReportDataSource.Value = clsConn.ds_TempRptProdUser.Tables[0];
                        break;
                    case "GESEtatEnCoursParDossierDetail":
                    case "GESEtatEnCoursParDossierSynthese":
                        // The in-progress pair binds ds_TempPortefClient. The ComparHonor,
                        // ComparGestCab, EtatPortefClient and PRD activity-declaration groups use
                        // the same dataset, so all their RDLC files name it
                        // dsTempPortefClient_TempPortefClient.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempPortefClient.EnforceConstraints = false;
                        clsConn.ds_TempPortefClient.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempPortefClient_TempPortefClient";
                        sReportDataSource.Value = clsConn.ds_TempPortefClient.Tables[0];
                        break;
                    case "GESEtatTravauxCoursDetail":
                        // The detailed work-in-progress report uses ds_TempTravEnCours, while the
                        // synthesis below uses ds_TempTrvEnCoursSimp, so each layout must name its
                        // own dataset.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempTravEnCours.EnforceConstraints = false;
                        clsConn.ds_TempTravEnCours.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempTravEnCours_TempTravEnCours";
                        sReportDataSource.Value = clsConn.ds_TempTravEnCours.Tables[0];
                        break;
                    case "GESEtatTravauxCoursSynthese":
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempTrvEnCoursSimp.EnforceConstraints = false;
                        clsConn.ds_TempTrvEnCoursSimp.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempTrvEnCoursSimp_TempTrvEnCoursSimp";
                        sReportDataSource.Value = clsConn.ds_TempTrvEnCoursSimp.Tables[0];
                        break;
                    case "GESPerformances":
                    case "GESPerformancesParInterlocuteurDossier":
                    case "GESPerformancesParResponsableDossier":
                        // The three performance labels differ only in the RDLC the caller names.
                        // The label itself just routes to this shared ds_TempPerfColl binding.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempPerfColl.EnforceConstraints = false;
                        clsConn.ds_TempPerfColl.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempPerfColl_TempPerfColl";
                        sReportDataSource.Value = clsConn.ds_TempPerfColl.Tables[0];
                        break;
                    case "GESSyntheseActivite":
                        // ds_TempSynthese is filled by this case alone.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempSynthese.EnforceConstraints = false;
                        clsConn.ds_TempSynthese.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempSynthese_TempSynthese";
                        sReportDataSource.Value = clsConn.ds_TempSynthese.Tables[0];
                        break;
                    case "GESBULIEntGrpDossSansTotal":
                    case "GESBUEntGrpDossAvecTotal":
                    case "GESLIEntGrpDossAvecTotal":
                    case "GESBULIDossSansTotalGeneral":
                    case "GESBUDossAvecTotalGeneral":
                    case "GESLIDossAvecTotalGeneral":
                    case "GESBULIRecapitulatif":
                        // Seven labels share this branch. Which report prints is decided by
                        // gszNameFileRdlcWithExtension and the SQL in gszQry, not by the label.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        // This grouped case shares the TempSvTempsColl dataset with the
                        // time-tracking and CA-comparison cases below.
                        clsConn.ds_TempSvTempsColl.EnforceConstraints = false;
                        clsConn.ds_TempSvTempsColl.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempSvTempsColl_TempSvTempsColl";
                        sReportDataSource.Value = clsConn.ds_TempSvTempsColl.Tables[0];
                        break;
                    case "PerformFactuEtatDetail":
                    case "PerformFactuEtatSyntheseDossier":
                        // Both billing performance layouts bind ds_TempPerfFact under one data
                        // source name.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempPerfFact.EnforceConstraints = false;
                        clsConn.ds_TempPerfFact.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempPerfFact_TempPerfFact";
                        sReportDataSource.Value = clsConn.ds_TempPerfFact.Tables[0];
                        break;
                    case "SuiviCoutFactEntGrpDosMisMil":
                    case "SuiviCoutFactExpCompSignDos":
                    case "SuiviCoutFactRspDosDos":
                    case "SuiviCoutFactRspMisDos":
                    case "SuiviCoutFactCollabDos":
                    case "SuiviCoutFactRspMisCollDos":
                    case "SuiviCoutFactRspDosRspMisCollDos":
                    case "SuiviCoutFactExpCompSignRspDosRspMisCollDos":
                        // Eight labels share ds_TempSvFact. Because the caller chooses the RDLC
                        // and the SQL, the label only routes to this binding.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempSvFact.EnforceConstraints = false;
                        clsConn.ds_TempSvFact.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempSvFact_TempSvFact";
                        sReportDataSource.Value = clsConn.ds_TempSvFact.Tables[0];
                        break;
                    case "SuiviDesTempsDetailCollDosMisMil":
                    case "SuiviDesTempsDetailDosCollGrp":
                    case "SuiviDesTempsDetailDosGrpColl":
                    case "SuiviDesTempsSyntheseColl":
                    case "SuiviDesTempsDetailActColl":
                    case "SuiviDesTempsSyntheseAct":
                    case "SuiviDesTempsSyntheseDos":
                        // These seven labels send the seven common parameters, like the GESBU
                        // group. The ComparCADetail cases load the same table but send eight.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempSvTempsColl.EnforceConstraints = false;
                        clsConn.ds_TempSvTempsColl.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempSvTempsColl_TempSvTempsColl";
                        sReportDataSource.Value = clsConn.ds_TempSvTempsColl.Tables[0];
                        break;
                    case "BalanceControleDetail":
                        // The detail balance binds ds_TempBalAlerte. The three total and recap
                        // labels below bind ds_TempBalAlertGrpe, a different dataset with a
                        // different name.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBalAlerte.EnforceConstraints = false;
                        clsConn.ds_TempBalAlerte.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBalAlerte_TempBalAlerte";
                        sReportDataSource.Value = clsConn.ds_TempBalAlerte.Tables[0];
                        break;
                    case "BalanceControleTotalDossMissMill":
                    case "BalanceControleTotalGrpDossMissMill":
                    case "BalanceControleRecapGrpFact":
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBalAlertGrpe.EnforceConstraints = false;
                        clsConn.ds_TempBalAlertGrpe.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBalAlertGrpe_TempBalAlertGrpe";
                        sReportDataSource.Value = clsConn.ds_TempBalAlertGrpe.Tables[0];
                        break;
                    case "GrandLivreGrdLivOrientationPortrait":
                    case "GrandLivreGrdLivOrientationPaysage":
                    case "GrandLivreTotalCollab":
                    case "GrandLivreTotalMission":
                        // The four ledger labels share ds_TempGrdLivre, and any difference between
                        // them comes from the RDLC the caller names.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempGrdLivre.EnforceConstraints = false;
                        clsConn.ds_TempGrdLivre.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempGrdLivre_TempGrdLivre";
                        sReportDataSource.Value = clsConn.ds_TempGrdLivre.Tables[0];
                        break;
                    case "GrandLivreGrdLivDossierTempsFactures":
                    case "GrandLivreGrdLivDossierTPFDFMKMFactures":
                        // These two share ds_TempGrdLivColSyn with the synthesis pair further
                        // down, which also sends paramPrixVenteAff as an eighth parameter.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempGrdLivColSyn.EnforceConstraints = false;
                        clsConn.ds_TempGrdLivColSyn.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempGrdLivColSyn_TempGrdLivColSyn";
                        sReportDataSource.Value = clsConn.ds_TempGrdLivColSyn.Tables[0];
                        break;
                    case "GrandLivrePxRevTpsFraisFactAvecPptaire":
                    case "GrandLivrePxVteTpsFraisFactAvecPptaire":
                    case "GrandLivrePxRevTpsFraisFactSansPptaire":
                    case "GrandLivrePxVteTpsFraisFactSansPptaire":
                        // Grand-ledger reports that show sale or cost price need
                        // paramPrixVenteAff, so they use the 8-parameter set.
                        SetParamPxVteRev();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempGrandLivCollMois.EnforceConstraints = false;
                        clsConn.ds_TempGrandLivCollMois.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempGrandLivCollMois_TempGrandLivCollMois";
                        sReportDataSource.Value = clsConn.ds_TempGrandLivCollMois.Tables[0];
                        break;
                    case "GrandLivrePxRevTpsFraisFactSynthese":
                    case "GrandLivrePxVteTpsFraisFactSynthese":
                        // The synthesis pair sends the same 8-parameter set as the four ledger
                        // labels above, but binds ds_TempGrdLivColSyn instead of
                        // ds_TempGrandLivCollMois.
                        SetParamPxVteRev();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempGrdLivColSyn.EnforceConstraints = false;
                        clsConn.ds_TempGrdLivColSyn.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempGrdLivColSyn_TempGrdLivColSyn";
                        sReportDataSource.Value = clsConn.ds_TempGrdLivColSyn.Tables[0];
                        break;
                    case "ComparHonorTpsPriberelExpComptSign":
                    case "ComparHonorTpsPriberelRspDossier":
                    case "ComparHonorTpsPriberelRspMission":
                    case "ComparHonorTpsPriberelCollabMission":
                    case "ComparHonorTpsPriberelRspMissColl":
                    case "ComparHonorTpsPriberelRspDosRspMisColl":
                    case "ComparHonorTpsPriberelExpComptSignRspDosRspMisColl":
                        // Seven comparison labels reuse ds_TempPortefClient with the common seven
                        // parameters.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempPortefClient.EnforceConstraints = false;
                        clsConn.ds_TempPortefClient.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempPortefClient_TempPortefClient";
                        sReportDataSource.Value = clsConn.ds_TempPortefClient.Tables[0];
                        break;
                    case "ComparGestCabPriberelEtatDetailleProduction":
                    case "ComparGestCabPriberelEtatRecapProduction":
                        // This pair has the same binding and parameters as the ComparHonor group
                        // above. gszQry and the RDLC name are what tell them apart.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempPortefClient.EnforceConstraints = false;
                        clsConn.ds_TempPortefClient.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempPortefClient_TempPortefClient";
                        sReportDataSource.Value = clsConn.ds_TempPortefClient.Tables[0];
                        break;
                    case "EtatPortefClientExpComptSign":
                    case "EtatPortefClientRspDoss":
                    case "EtatPortefClientRspMiss":
                    case "EtatPortefClientCollMiss":
                    case "EtatPortefClientRspMissCollMiss":
                    case "EtatPortefClientRspDosRspMisCollMis":
                    case "EtatPortefClientExpComptSignRspDosRspMisCollMis":
                        // Seven portfolio labels, again over ds_TempPortefClient with the common
                        // seven parameters.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempPortefClient.EnforceConstraints = false;
                        clsConn.ds_TempPortefClient.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempPortefClient_TempPortefClient";
                        sReportDataSource.Value = clsConn.ds_TempPortefClient.Tables[0];
                        break;
                    case "EtatPortefClientSynthesePriberelProdCADossier":
                        // This report also needs subreport data, so it is handled in its own
                        // method that hooks SubreportProcessing.
                        EtatFactuEtatPortefClientSynthesePriberelProdCADossier();
                        break;
                    case "EtatAvancementMissions":
                        // The query must return the columns of TempBudgAct12. The TempBudgAct12
                        // builder cases and the dossier CA summary fill the same table.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct12_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct12_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct12_00_TempBudgAct12";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct12_00.Tables[0];
                        break;
                    case "EtatPortefClientPlanFactDossMiss":
                        // This case shares ds_TempRptMisRegles with the two
                        // EtatsCabinetMISFicheMission cases further down.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempRptMisRegles.EnforceConstraints = false;
                        clsConn.ds_TempRptMisRegles.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempRptMisRegles_TempRptMisRegles";
                        sReportDataSource.Value = clsConn.ds_TempRptMisRegles.Tables[0];
                        break;
                    case "ComparCAEntreEntite":
                        // ds_TempCompCA is filled by this case alone.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempCompCA.EnforceConstraints = false;
                        clsConn.ds_TempCompCA.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempCompCA_TempCompCA";
                        sReportDataSource.Value = clsConn.ds_TempCompCA.Tables[0];
                        break;
                    case "ComparCADetailMoisExpCompSignEntRspDosDossEuros":
                    case "ComparCADetailMoisExpCompSignEntRspDosDossKEuros":
                    case "ComparCADetailMoisCabinetGrpRspDossEuros":
                    case "ComparCADetailMoisCabinetGrpRspDossKEuros":
                        // The CA comparison reports get 8 parameters, the common seven plus
                        // paramDiviseurEuros. The euro or kilo-euro choice comes from
                        // gEnumDiviseurEuros, not from the case label.
                        SetParamDiviseurEuros();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempSvTempsColl.EnforceConstraints = false;
                        clsConn.ds_TempSvTempsColl.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        // The CA comparisons bind under the same name as the time-tracking labels,
                        // so their RDLC files declare dsTempSvTempsColl_TempSvTempsColl. The
                        // subreport handler also gives its TempSvTempsColl table this name.
                        sReportDataSource.Name = "dsTempSvTempsColl_TempSvTempsColl";
                        sReportDataSource.Value = clsConn.ds_TempSvTempsColl.Tables[0];
                        break;
                    case "DossiersCarnetAdresse":
                    case "DossiersSansMission":
                    case "DossiersSansCompteClient":
                    case "DossiersTriesParCommune":
                    case "DossiersTriesParDateCloture":
                    case "DossiersEntreeSortieClients":
                    case "DossiersTriParCategFiscale":
                    case "DossiersEtiquette105x37":
                    case "DossiersEtiquette610x270":
                    case "DossiersEtiquette991x339":
                    case "DossiersEtiquette889x270":
                        // Eleven labels share viewTempDossiersRdlc01. The sizes in some of the
                        // case names are handled by the caller's RDLC, not here.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_ViewTempDossiersRdlc01.EnforceConstraints = false;
                        clsConn.ds_ViewTempDossiersRdlc01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsViewTempDossiersRdlc01_viewTempDossiersRdlc01";
                        sReportDataSource.Value = clsConn.ds_ViewTempDossiersRdlc01.Tables[0];
                        break;
                    case "DossiersMissionsProspect":
                    case "DossiersMissionsProduction":
                    case "DossiersListeGenerale":
                        // These three dossier lists load ds_TempLettreMission rather than the
                        // dossier view used just above.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempLettreMission.EnforceConstraints = false;
                        clsConn.ds_TempLettreMission.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempLettreMission_TempLettreMission";
                        sReportDataSource.Value = clsConn.ds_TempLettreMission.Tables[0];
                        break;
                    case "EvtActCumulCollActDoss":
                    case "EvtActCumulCollDoss":
                    case "EvtActCumulActColl":
                    case "EvtActCumulActDoss":
                    case "EvtActDetailCollActDoss":
                    case "EvtActDetailCollDoss":
                    case "EvtActDetailActColl":
                    case "EvtActDetailActDoss":
                    case "EvtActSommeRegrptDossAct":
                        // Nine labels bind ds_TempEspaceExpert01 from gszQry.
                        // RptEEDetailHeuresCollabActDoss below fills the same table from a builder
                        // instead.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempEspaceExpert01.EnforceConstraints = false;
                        clsConn.ds_TempEspaceExpert01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempEspaceExpert01_TempEspaceExpert01";
                        sReportDataSource.Value = clsConn.ds_TempEspaceExpert01.Tables[0];
                        break;
                    case "RptEEDetailHeuresCollabActDoss":
                        SetParam6();
                        // Unlike the other Espace Expert cases, this one builds its own query with
                        // the WithValueTrue filter and uses a fixed layout.
                        clsConn.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempEspaceExpert01(ArgumentsDAO.strArg, gszCodeAppliForTbaTbqTbuTbd, BillingDAO.ConstantsTypes.EnumValueFieldTeeAfficher.WithValueTrue));
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempEspaceExpert01.EnforceConstraints = false;
                        clsConn.ds_TempEspaceExpert01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(ClassesDAO.Library.szRenvReportEmbeddedResource("RptTempEspaceExpert01_01.rdlc")));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempEspaceExpert01_TempEspaceExpert01";
                        sReportDataSource.Value = clsConn.ds_TempEspaceExpert01.Tables[0];
                        gszTitreWindowsForm = "Activités - évènements : Espace Expert";
                        break;
                    case "OlgLstSynthetiqueDoss":
                    case "OlgLstDetailleeDoss":
                    case "OlgLstSynthetiqueColl":
                    case "OlgLstDetailleeColl":
                    case "OlgLstTypeOlg":
                    case "OlgLstOlgParLibelle":
                        // Six labels share ds_TempObligationLegale.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempObligationLegale.EnforceConstraints = false;
                        clsConn.ds_TempObligationLegale.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempObligationLegale_TempObligationLegale";
                        sReportDataSource.Value = clsConn.ds_TempObligationLegale.Tables[0];
                        break;
                    case "ContactsLstSynthDoss":
                    case "ContactsLstDetailleeDoss":
                    case "ContactsLstParNom":
                    case "ContactsLstParCategorie":
                    case "ContactsAnnuaireTelephonique":
                        // Five contact lists bind ds_TempDossiers, a different dataset from the
                        // viewTempDossiersRdlc01 used by the Dossiers cases.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempDossiers.EnforceConstraints = false;
                        clsConn.ds_TempDossiers.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempDossiers_TempDossiers";
                        sReportDataSource.Value = clsConn.ds_TempDossiers.Tables[0];
                        break;
                    case "EtatsCabinetMILListeMissions":
                    case "MILListeMissionsEntGrp":
                        // These two reuse the TempMissions01 table and name. Unlike the mission
                        // lists at the top, they read gszQry and send the seven common parameters.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempMissions01.EnforceConstraints = false;
                        clsConn.ds_TempMissions01.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempMissions01_TempMissions";
                        sReportDataSource.Value = clsConn.ds_TempMissions01.Tables[0];
                        break;
                    case "EtatsCabinetMISFicheMission":
                    case "EtatsCabinetMISFicheMission2":
                        // Both cases share ds_TempRptMisRegles with
                        // EtatPortefClientPlanFactDossMiss.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempRptMisRegles.EnforceConstraints = false;
                        clsConn.ds_TempRptMisRegles.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempRptMisRegles_TempRptMisRegles";
                        sReportDataSource.Value = clsConn.ds_TempRptMisRegles.Tables[0];
                        break;
                    case "EtatsCabinetCPTABalanceAgeeClient":
                        // Each of the three CPTA cases fills a dataset that no other case uses:
                        // TempBalanceAgee, TempGrandLivre and TempFactuCompta.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBalanceAgee.EnforceConstraints = false;
                        clsConn.ds_TempBalanceAgee.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBalanceAgee_TempBalanceAgee";
                        sReportDataSource.Value = clsConn.ds_TempBalanceAgee.Tables[0];
                        break;
                    case "EtatsCabinetCPTAGrandLivreClient":
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempGrandLivre.EnforceConstraints = false;
                        clsConn.ds_TempGrandLivre.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempGrandLivre_TempGrandLivre";
                        sReportDataSource.Value = clsConn.ds_TempGrandLivre.Tables[0];
                        break;
                    case "EtatsCabinetCPTAComparaisonFacturationComptabilite":
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempFactuCompta.EnforceConstraints = false;
                        clsConn.ds_TempFactuCompta.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempFactuCompta_TempFactuCompta";
                        sReportDataSource.Value = clsConn.ds_TempFactuCompta.Tables[0];
                        break;
                    case "EtatsCabinetFACTListeFacturesSynthetique":
                        // The synthetic list has no subreport handler. Only the detailed list
                        // hooks one.
                        EtatListeFactureSynthetiqueDetaillee(false);
                        break;
                    case "EtatsCabinetFACTListeFacturesDetaille":
                        EtatListeFactureSynthetiqueDetaillee(true);
                        break;
                    case "EtatsCabinetCOLLPrixCollaborateurs":
                        // ds_TempPrixColl is filled by this case alone.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempPrixColl.EnforceConstraints = false;
                        clsConn.ds_TempPrixColl.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempPrixColl_TempPrixColl";
                        sReportDataSource.Value = clsConn.ds_TempPrixColl.Tables[0];
                        break;
                    case "EtatsCabinetPRDANouveaux":
                    case "EtatsCabinetPRDActivitesSaisieDesTemps":
                    case "EtatsCabinetPRDCAPxVtebudgeteSurDossiers":
                    case "EtatsCabinetPRDCAParDossier":
                    case "EtatsCabinetPRDElementsFacturationDossier":
                    case "EtatsCabinetPRDElementsFacturationMission":
                    case "EtatsCabinetPRDElementsNonFacturesDossier":
                    case "EtatsCabinetPRDElementsNonFacturesMission":
                    case "EtatsCabinetPRDTempsDossierNbreHeures":
                        // Nine PRD labels share ds_TempRptProdUser and the common seven
                        // parameters. The two PRDTempsDossier price cases below load the same
                        // table with eight.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempRptProdUser.EnforceConstraints = false;
                        clsConn.ds_TempRptProdUser.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempRptProdUser_TempRptProdUser";
                        sReportDataSource.Value = clsConn.ds_TempRptProdUser.Tables[0];
                        break;
                    case "EtatsCabinetPRDTempsDossierPxRevient":
                    case "EtatsCabinetPRDTempsDossierPxVente":
                        // These two reports need paramPrixVenteAff, and gEnumPrixVenteRevient
                        // decides its value.
                        SetParamPxVteRev();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempRptProdUser.EnforceConstraints = false;
                        clsConn.ds_TempRptProdUser.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempRptProdUser_TempRptProdUser";
                        sReportDataSource.Value = clsConn.ds_TempRptProdUser.Tables[0];
                        break;
                    case "EtatsCabinetPRDDeclarationActiviteCAC":
                    case "EtatsCabinetPRDDeclarationActiviteCAC2":
                        // The two declaration layouts bind ds_TempPortefClient with the common
                        // seven parameters.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempPortefClient.EnforceConstraints = false;
                        clsConn.ds_TempPortefClient.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempPortefClient_TempPortefClient";
                        sReportDataSource.Value = clsConn.ds_TempPortefClient.Tables[0];
                        break;
                    case "EtatsCabinetPRDTotauxHebdomadaires":
                        // The weekly totals reuse the TempBudgAct26 table and name, filled from
                        // gszQry instead of from szRenvQryTempBudgAct26.
                        SetParam6();
                        clsConn.SetCommandText(gszQry);
                        clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
                        clsConn.ds_TempBudgAct26_00.EnforceConstraints = false;
                        clsConn.ds_TempBudgAct26_00.Tables[0].Load(clsConn.sDataReader);
                        ReportViewer1.ProcessingMode = ProcessingMode.Local;
                        ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
                        ReportViewer1.LocalReport.SetParameters(gParam_6);
                        sReportDataSource.Name = "dsTempBudgAct26_00_TempBudgAct26";
                        sReportDataSource.Value = clsConn.ds_TempBudgAct26_00.Tables[0];
                        break;
                }
                // The data source is added once, after the switch, for every case that was
                // matched. Because this sits inside the try, an exception in a case skips both
                // this line and EnableExternalImages.
                ReportViewer1.LocalReport.DataSources.Add(sReportDataSource);
                // This lets the RDLC show images given by external path or URL.
                ReportViewer1.LocalReport.EnableExternalImages = true;
            } catch (Exception ex) {
                // The error is logged and shown in a dialog, and the program keeps running.
                // setRDLCREport does not rethrow, so OpenReportViewer still opens the form or
                // renders.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "setRDLCREport", "",
                    CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No,
                    CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                    CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// This closes only the connection opened in setRDLCREport. The subreport loaders open
        /// their own connections.
        /// </summary>
        private void CloseConnectionSql() {
            // OpenReportViewer calls this only at its end, after ShowDialog has returned or the
            // PDF file has been written, so closing here does not cut off data the viewer is still
            // reading.
            clsConn.sConnection.Close();
        }

        /// <summary>
        /// This returns the full PDF path, or the value from the save dialog. OpenReportViewer
        /// treats an empty result as "do not render".
        /// </summary>
        private string szRenvPathFileNameForPdf() {
            // The folder is created only when a default path is given. An empty path is left
            // alone, so the save dialog or the file name decides where the file goes.
            if (ClassesDAO.CopyLibrary.szNullVide(gszPathDefaultForPdf) != "") {
                // CreerRepertoire runs before both the dialog and the path join, so the folder
                // exists by the time either of them uses it.
                ClassesDAO.CopyLibraries.CreerRepertoire(gszPathDefaultForPdf);
            }
            string szRenvPathFileNameForPdfRet;
            if (gbOpenSaveFileDialogForFilePdf) {
                // The arguments are, in order, the dialog title, the start folder, the suggested
                // name, the filter label and the extension. The path it returns is passed back
                // unchanged.
                szRenvPathFileNameForPdfRet = ClassesDAO.Library.szGetCSharpSaveFileName("Enregistrer sous", gszPathDefaultForPdf, gszFileNameDefaultForPdf, "Fichier Adobe PDF", "pdf");
            } else {
                // szRajouteAntiBarre adds the separator between folder and file name. For example,
                // "C:\Pdf" and "a.pdf" give "C:\Pdf\a.pdf".
                szRenvPathFileNameForPdfRet = ClassesDAO.CopyLibrary.szRajouteAntiBarre(gszPathDefaultForPdf) + gszFileNameDefaultForPdf;
            }
            return szRenvPathFileNameForPdfRet;
        }

        /// <summary>
        /// The switch to print layout only happens when gbApercuAvantImpression is true. When it is
        /// false, the viewer keeps its current display mode.
        /// </summary>
        private void SetApercuAvantImpression() {
            if (gbApercuAvantImpression) {
                // Print layout shows page breaks as they will print.
                ReportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
            }
        }

        /// <summary>
        /// This is the single entry point. It builds the report for the chosen output, shows or
        /// writes it, then closes the SQL connection in every branch, including an unrecognised
        /// choice.
        /// </summary>
        public void OpenReportViewer() {
            // Strings.UCase makes "e", "i" and "p" match, and it turns null into an empty string,
            // which matches no case.
            switch (Strings.UCase(gszChoixSortieFrm)) {
                // The form receives this instance, whose ReportViewer1 setRDLCREport has just
                // filled.
                case "E":
                    // setRDLCREport runs before the form is created, so the definition, parameters
                    // and data are already in ReportViewer1 when ShowDialog opens it.
                    setRDLCREport();
                    SetApercuAvantImpression();
                    BillingDAO.Forms.FrmRptTempMissions01 myFrmRpt = new BillingDAO.Forms.FrmRptTempMissions01(ArgumentsDAO, ClassesDAO, this);
                    // ShowDialog blocks until the form closes, so the connection stays open while
                    // the report is on screen.
                    myFrmRpt.ShowDialog();
                    break;
                case "I":
                    setRDLCREport();
                    // "I" skips SetApercuAvantImpression, so the viewer keeps its current display
                    // mode.
                    BillingDAO.Forms.FrmRptTempMissions01 myFrmRpt1 = new BillingDAO.Forms.FrmRptTempMissions01(ArgumentsDAO, ClassesDAO, this);
                    myFrmRpt1.ShowDialog();
                    break;
                case "P":
                    Warning[] warnings = null;
                    string[] streamIds = null;
                    string mimeType = null;
                    string encoding = null;
                    string extension = null;
                    // The path is resolved before the report is built, so cancelling the save
                    // dialog avoids running the query at all.
                    var szPathFileNameForPdf = szRenvPathFileNameForPdf();
                    if (ClassesDAO.CopyLibrary.szNullVide(szPathFileNameForPdf) != "") {
                        // setRDLCREport opens the connection here too. If it fails, Render still
                        // runs on whatever definition is loaded.
                        setRDLCREport();
                        // SetApercuAvantImpression runs here too, before Render, and applies the
                        // same display setting as the "E" branch.
                        SetApercuAvantImpression();
                        // "PDF" is the Report Viewer render format name. The whole document comes
                        // back as one byte array in memory.
                        var byteViewer = ReportViewer1.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streamIds, out warnings);
                        // Any existing file is deleted before it is recreated. FileMode.Create
                        // would also truncate it.
                        ClassesDAO.CopyLibraries.DetruireFichierWithTest(szPathFileNameForPdf);
                        var mYStream = new FileStream(szPathFileNameForPdf, FileMode.Create, FileAccess.Write);
                        // The whole array is written in one call, starting at offset 0 and running
                        // for byteViewer.Length bytes.
                        mYStream.Write(byteViewer, 0, byteViewer.Length);
                        // The stream is closed only after a successful Write. An exception during
                        // Write leaves it open.
                        mYStream.Close();
                        // The PDF is handed to EtatsPdf01 for viewing only when this flag is set.
                        if (gbQuestionForOpenFilePDF) {
                            EtatsPdf01 myEtatsPdf01 = new EtatsPdf01(ArgumentsDAO, ClassesDAO);
                            // The viewer is given the path that was just written, so it opens the
                            // new file.
                            myEtatsPdf01.OuvertureFilePdfForVisualisation(szPathFileNameForPdf);
                        }
                    }
                    break;
            }
            // This runs for every choice. For an unmatched choice, or a cancelled PDF path, the
            // connection was never opened.
            CloseConnectionSql();
        }

        /// <summary>
        /// This loads TempLigneFacture for the invoice-detail subreport through its own connection,
        /// separate from clsConn. The table belongs to that new ClsADONET instance.
        /// </summary>
        private DataTable dtLoadTempLigneFacture() {
            var clsConnArg = new ClsADONET(ArgumentsDAO, ClassesDAO);
            var szRequeteRenvQryListeFieldsForSelect = ReportViewer01.szRenvListeFieldsForSelectRdlc(clsConnArg.ds_TempLigneFacture.Tables[0].Columns);
            var gszQry = "SELECT " + szRequeteRenvQryListeFieldsForSelect + " FROM dbo.TempLigneFacture" + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempLigneFacture(ArgumentsDAO.strArg, "", gvszCodeApplicationForTfl);
            // The connection string is built with the same arguments as in setRDLCREport, so the
            // subreport reads from the same server, but through its own connection object.
            clsConnArg.setConnection(ClassesDAO.LibraryBdd.GetSqlOldbConnectionString(ArgumentsDAO.strArg, ArgumentsDAO.strArg.strTbaSql.strSqlSvr, 3));
            clsConnArg.sConnection.Open();
            clsConnArg.sCommand.Connection = clsConnArg.sConnection;
            // The command run is szRenvQryTempLigneFacture with gvszCodeApplicationForTfl, and its
            // rows fill the typed TempLigneFacture table of clsConnArg.
            clsConnArg.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempLigneFacture(ArgumentsDAO.strArg, gvszCodeApplicationForTfl));
            clsConnArg.sDataReader = clsConnArg.sCommand.ExecuteReader();
            clsConnArg.ds_TempLigneFacture.EnforceConstraints = false;
            clsConnArg.ds_TempLigneFacture.Tables[0].Load(clsConnArg.sDataReader);
            // The handler stores this table in dtTempLigneFacture, so later subreport events reuse
            // it without running this loader again.
            return clsConnArg.ds_TempLigneFacture.Tables[0];
        }

        /// <summary>
        /// This loads TempBudgAct02 for the budget and production subreport through its own
        /// connection.
        /// </summary>
        private DataTable dtLoadTempBudgAct02() {
            var clsConnArg = new ClsADONET(ArgumentsDAO, ClassesDAO);
            var szRequeteRenvQryListeFieldsForSelect = ReportViewer01.szRenvListeFieldsForSelectRdlc(clsConnArg.ds_TempBudgAct02_01.Tables[0].Columns);
            var gszQry = "SELECT " + szRequeteRenvQryListeFieldsForSelect + " FROM dbo.TempBudgAct02" + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempBudgAct02(ArgumentsDAO.strArg, gvszCodeApplicationForTscTbc, "");
            clsConnArg.setConnection(ClassesDAO.LibraryBdd.GetSqlOldbConnectionString(ArgumentsDAO.strArg, ArgumentsDAO.strArg.strTbaSql.strSqlSvr, 3));
            clsConnArg.sConnection.Open();
            clsConnArg.sCommand.Connection = clsConnArg.sConnection;
            // The command run is the TempBudgAct02 builder with gvszCodeApplicationForTscTbc. The
            // four TempBudgAct02 report cases call the same builder with
            // gszCodeAppliForTbaTbqTbuTbd.
            clsConnArg.SetCommandText(ClassesDAO.RenvQryTablesTempo01.szRenvQryTempBudgAct02(ArgumentsDAO.strArg, gvszCodeApplicationForTscTbc));
            clsConnArg.sDataReader = clsConnArg.sCommand.ExecuteReader();
            clsConnArg.ds_TempBudgAct02_01.EnforceConstraints = false;
            clsConnArg.ds_TempBudgAct02_01.Tables[0].Load(clsConnArg.sDataReader);
            // The handler caches the returned table in dtTempBudgAct02, so this loader runs at
            // most once per instance.
            return clsConnArg.ds_TempBudgAct02_01.Tables[0];
        }

        /// <summary>
        /// This loads TempSvTempsColl for the same subreport. The select list is built from the
        /// typed table's columns, so every column of that table must exist in dbo.TempSvTempsColl.
        /// </summary>
        private DataTable dtLoadTempSvTempsColl() {
            var clsConnArg = new ClsADONET(ArgumentsDAO, ClassesDAO);
            string szQry;
            // The field list comes from the typed dataset's columns, so adding a column to the
            // dataset also adds it to the SELECT.
            var szRequeteRenvQryListeFieldsForSelect = ReportViewer01.szRenvListeFieldsForSelectRdlc(clsConnArg.ds_TempSvTempsColl.Tables[0].Columns);
            szQry = "SELECT " + szRequeteRenvQryListeFieldsForSelect + " FROM dbo.TempSvTempsColl";
            szQry += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempSvTempsColl(ArgumentsDAO.strArg, gvszCodeApplicationForTscTbc, "");
            clsConnArg.setConnection(ClassesDAO.LibraryBdd.GetSqlOldbConnectionString(ArgumentsDAO.strArg, ArgumentsDAO.strArg.strTbaSql.strSqlSvr, 3));
            clsConnArg.sConnection.Open();
            clsConnArg.sCommand.Connection = clsConnArg.sConnection;
            // The SELECT built above, the field list plus the text from the WHERE helper, is the
            // command run here.
            clsConnArg.SetCommandText(szQry);
            clsConnArg.sDataReader = clsConnArg.sCommand.ExecuteReader();
            clsConnArg.ds_TempSvTempsColl.EnforceConstraints = false;
            clsConnArg.ds_TempSvTempsColl.Tables[0].Load(clsConnArg.sDataReader);
            return clsConnArg.ds_TempSvTempsColl.Tables[0];
        }

        /// <summary>
        /// The viewer raises this once for each subreport instance it renders. Both tables are
        /// loaded on the first call and reused afterwards, so every subreport gets the same full
        /// table. Any row filtering is left to the subreport's own parameters.
        /// </summary>
        private void DemoSubreportProcessingEventHandlerSynthPriberelProdCADossier(object sender, SubreportProcessingEventArgs e) {
            // A null field means the table has not been loaded yet. The three cache fields are
            // assigned only in these handlers, so each loader runs at most once per instance.
            if (dtTempBudgAct02 == null) {
                dtTempBudgAct02 = dtLoadTempBudgAct02();
            }
            if (dtTempSvTempsColl == null) {
                dtTempSvTempsColl = dtLoadTempSvTempsColl();
            }
            // These names must match the dataset names declared in the subreport RDLC.
            e.DataSources.Add(new ReportDataSource("dsTempBudgAct02_01_TempBudgAct02", dtTempBudgAct02));
            e.DataSources.Add(new ReportDataSource("dsTempSvTempsColl_TempSvTempsColl", dtTempSvTempsColl));
        }
        /// <summary>
        /// The invoice-line table is loaded once and given to every detailed-invoice subreport
        /// instance.
        /// </summary>
        private void DemoSubreportProcessingEventHandlerLstFactSynthDet(object sender, SubreportProcessingEventArgs e) {
            if (dtTempLigneFacture == null) {
                dtTempLigneFacture = dtLoadTempLigneFacture();
            }
            e.DataSources.Add(new ReportDataSource("dsTempLigneFacture_TempLigneFacture", dtTempLigneFacture));
        }

        /// <summary>
        /// This loads the invoice list shown in both the synthetic and the detailed layouts. The
        /// layout is chosen by gszNameFileRdlcWithExtension. Only the detailed layout gets invoice
        /// lines through the subreport handler.
        /// </summary>
        private void EtatListeFactureSynthetiqueDetaillee(bool bDetailleeArg) {
            // The invoice list sends the seven common parameters and reads gszQry, like the
            // grouped cases in setRDLCREport.
            SetParam6();
            clsConn.SetCommandText(gszQry);
            clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
            clsConn.ds_ViewTempFacture01.EnforceConstraints = false;
            clsConn.ds_ViewTempFacture01.Tables[0].Load(clsConn.sDataReader);
            ReportViewer1.ProcessingMode = ProcessingMode.Local;
            // The layout comes from gszNameFileRdlcWithExtension, so the synthetic and detailed
            // cases differ only by the RDLC the caller names and by the flag.
            ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
            ReportViewer1.LocalReport.SetParameters(gParam_6);
            sReportDataSource.Name = "dsViewTempFacture01_viewTempFacture01";
            // Only Name and Value are set here. setRDLCREport adds sReportDataSource to the viewer
            // after this method returns.
            sReportDataSource.Value = clsConn.ds_ViewTempFacture01.Tables[0];
            if (bDetailleeArg) {
                // The handler is subscribed on each call. A second call on the same instance adds
                // another subscription, and each one adds the data source again.
                ReportViewer1.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(DemoSubreportProcessingEventHandlerLstFactSynthDet);
            }
        }

        /// <summary>
        /// This loads the budget, production and CA summary by dossier. The main data comes from
        /// gszQry. The subreports get TempBudgAct02 and TempSvTempsColl through the handler.
        /// </summary>
        private void EtatFactuEtatPortefClientSynthesePriberelProdCADossier() {
            // The main data follows the same steps as EtatAvancementMissions: the seven common
            // parameters, gszQry loaded into TempBudgAct12, and a layout chosen by the caller.
            SetParam6();
            clsConn.SetCommandText(gszQry);
            clsConn.sDataReader = clsConn.sCommand.ExecuteReader();
            clsConn.ds_TempBudgAct12_00.EnforceConstraints = false;
            clsConn.ds_TempBudgAct12_00.Tables[0].Load(clsConn.sDataReader);
            ReportViewer1.ProcessingMode = ProcessingMode.Local;
            ReportViewer1.LocalReport.LoadReportDefinition(ClassesDAO.Library.GetStreamReportRdlc(szRenvReportEmbeddedResource()));
            ReportViewer1.LocalReport.SetParameters(gParam_6);
            sReportDataSource.Name = "dsTempBudgAct12_00_TempBudgAct12";
            sReportDataSource.Value = clsConn.ds_TempBudgAct12_00.Tables[0];
            // The handler must be subscribed before rendering, because the viewer raises
            // SubreportProcessing during processing.
            ReportViewer1.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(DemoSubreportProcessingEventHandlerSynthPriberelProdCADossier);
        }

        /// <summary>
        /// This builds the resource name from the file name. For example, "RptX.rdlc" becomes
        /// "BillingDAO.RptRdlc.RptX.rdlc". If gszNameFileRdlcWithExtension is null, only the prefix
        /// is returned.
        /// </summary>
        private string szRenvReportEmbeddedResource() {
            // Cases that call this ignore their own label when picking the layout, so
            // gszNameFileRdlcWithExtension must be set for each report before OpenReportViewer.
            return "BillingDAO.RptRdlc." + gszNameFileRdlcWithExtension;
        }
    }
}
