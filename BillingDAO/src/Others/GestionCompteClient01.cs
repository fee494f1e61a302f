/*
 * Shows and processes the accounting lines of one client account, selected by entity code, client
 * account and a consultation date. It builds a nine-column read-only grid and fills it with a
 * running balance, exports the same selection to an Excel file, and opens the archived PDF of one
 * invoice. It also reports when the fiscal year's entries were last exported, and runs statements
 * or reminders for that single account, either as output or by mail. Each public method takes the
 * shared StruVoirCompteClient by ref and opens the database itself, closing it when its reads are
 * done. The statement methods both go through RensStruRelevesRelancesFromStruVoirCompteClient,
 * whose bOkRechExe result decides whether anything further runs.
 */
using System.Drawing;
using Microsoft.Win32;
using ADODB;
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.Windows.Forms;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Others;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Others
{
    public class GestionCompteClient01
    {
        #region Properties
        /// <summary>
        /// Context objects received by the constructor; they are passed on to every helper created
        /// here and in the methods, so all of them work against the same arguments.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Grid helper used to read the colour settings and to colour the Pièce column when the
        /// grid columns are built.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public GestionCompteClient01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // The helpers are built once per instance from the same two arguments and reused by
            // every call.
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        #endregion

        #region Functions&Procedures

        /// <summary>
        /// Rebuilds the grid from nothing: it clears rows and columns, then adds nine columns in a
        /// fixed order. ChargerTableauHistoriqueVoirCompteClient writes cells by column index 0 to
        /// 8, so this order and that index use must stay in step. Colours come from
        /// RensStruColorGridWithTableCollaborateurs for the current arguments.
        /// </summary>
        private void CreeColonnesTableauVoirCompteClient(ref StruVoirCompteClient strVoirCompteClientArg)
        {
            #region Variables

            DataGridViewColumn colonne;
            StruColorGrid strColorGridVar = new StruColorGrid();

            #endregion

            // The colour structure is initialised before it is filled, so fields the lookup leaves
            // untouched keep their initial values.
            strColorGridVar.Initialize();
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strVoirCompteClientArg.strArg, ref strColorGridVar, true);

            // On efface les anciens datas du DataGridView
            strVoirCompteClientArg.grdDataGrid.Rows.Clear();

            // On efface la structure des colonnes
            strVoirCompteClientArg.grdDataGrid.Columns.Clear();

            // Propriétés du grid
            strVoirCompteClientArg.grdDataGrid.MultiSelect = false;
            // Users cannot add, delete or reorder columns or rows. The loader addresses cells by
            // fixed column index and by row counter, so a moved column or an extra row would put
            // values in the wrong place.
            strVoirCompteClientArg.grdDataGrid.AllowUserToAddRows = false;
            strVoirCompteClientArg.grdDataGrid.AllowUserToDeleteRows = false;
            strVoirCompteClientArg.grdDataGrid.AllowUserToOrderColumns = false;
            strVoirCompteClientArg.grdDataGrid.AllowUserToResizeRows = false;
            strVoirCompteClientArg.grdDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // On crée les nouvelles colonnes
            strVoirCompteClientArg.grdDataGrid.Columns.Add("coloCptCliDateEcriture", "Date");
            // Columns were cleared just above, so index 0 is the column added on the previous
            // line. Each later index equals the number of Add calls made before it.
            colonne = strVoirCompteClientArg.grdDataGrid.Columns[0];
            colonne.Visible = true;
            colonne.ReadOnly = true;
            // The "d" short-date format only takes effect on cell values that are formattable
            // dates. A string value is shown as it is.
            colonne.DefaultCellStyle.Format = "d";
            colonne.Width = 80;

            strVoirCompteClientArg.grdDataGrid.Columns.Add("coloCptCliCodeJournal", "Jnl");
            colonne = strVoirCompteClientArg.grdDataGrid.Columns[1];
            colonne.Visible = true;
            colonne.ReadOnly = true;
            colonne.Width = 70;

            strVoirCompteClientArg.grdDataGrid.Columns.Add("coloCptCliNumeroPiece", "Pièce");
            colonne = strVoirCompteClientArg.grdDataGrid.Columns[2];
            colonne.Visible = true;
            colonne.ReadOnly = true;
            colonne.Width = 110;
            // Only the Pièce column gets the back colour colorZoneWithClickDroitSeul from the
            // colour structure, which sets it apart from the other columns.
            DataGridView01.SetBackColorToColumnGrid(ref colonne, strColorGridVar.colorZoneWithClickDroitSeul, false);

            strVoirCompteClientArg.grdDataGrid.Columns.Add("coloCptCliLibelleEcriture", "Libellé");
            colonne = strVoirCompteClientArg.grdDataGrid.Columns[3];
            colonne.Visible = true;
            colonne.ReadOnly = true;
            colonne.Width = 250;

            strVoirCompteClientArg.grdDataGrid.Columns.Add("coloCptCliDebit", "Débit");
            colonne = strVoirCompteClientArg.grdDataGrid.Columns[4];
            colonne.Visible = true;
            colonne.ReadOnly = true;
            // "c" is the .NET currency format and applies to numeric cell values. Debit, credit
            // and balance are all right-aligned so that amounts line up.
            colonne.DefaultCellStyle.Format = "c";
            colonne.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colonne.Width = 80;

            strVoirCompteClientArg.grdDataGrid.Columns.Add("coloCptCliCredit", "Crédit");
            colonne = strVoirCompteClientArg.grdDataGrid.Columns[5];
            colonne.Visible = true;
            colonne.ReadOnly = true;
            colonne.DefaultCellStyle.Format = "c";
            colonne.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colonne.Width = 80;

            strVoirCompteClientArg.grdDataGrid.Columns.Add("coloCptCliSolde", "Solde");
            colonne = strVoirCompteClientArg.grdDataGrid.Columns[6];
            colonne.Visible = true;
            colonne.ReadOnly = true;
            colonne.DefaultCellStyle.Format = "c";
            colonne.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colonne.Width = 80;

            // Column with no header. The loader puts "D" or "C" here to give the side of the
            // running balance shown in Solde.
            strVoirCompteClientArg.grdDataGrid.Columns.Add("coloCptCliLettreDC", "");
            colonne = strVoirCompteClientArg.grdDataGrid.Columns[7];
            colonne.Visible = true;
            colonne.ReadOnly = true;
            colonne.Width = 20;

            // Holds the lettering code of each accounting line. With the unlettered-only filter
            // this column is always empty.
            strVoirCompteClientArg.grdDataGrid.Columns.Add("coloCptCliLettrage", "Lettrage");
            colonne = strVoirCompteClientArg.grdDataGrid.Columns[8];
            colonne.Visible = true;
            colonne.ReadOnly = true;
            colonne.Width = 50;
        
        }
        /// <summary>
        /// Builds the grid's SQL. It joins fiscal years to their journals and journals to their
        /// accounting lines. It keeps only lines of account szCompteClientFrm, in fiscal years of
        /// the dossier coded szCodeEntiteFrm whose date range contains the consultation date.
        /// Values go through szRenvChaineSQL and szRenvDateSQLSqlSrvr before being concatenated
        /// into the text.
        /// </summary>
        private string szRenvQryForTableauVoirCompteClient(ref StruVoirCompteClient strVoirCompteClientArg)
        {
            string szRenvQryForTableauVoirCompteClientVar = "SELECT * From Exercices As Exe01 ";
            szRenvQryForTableauVoirCompteClientVar = szRenvQryForTableauVoirCompteClientVar + "Inner Join Journaux As Jou01 On (Jou01.jouNoEnregExe = Exe01.exeNoEnreg) ";
            szRenvQryForTableauVoirCompteClientVar = szRenvQryForTableauVoirCompteClientVar + "Inner Join LignesComptables As Lig01 On (Lig01.ligNoEnregJou = Jou01.jouNoEnreg) ";
            // The dossier is matched through an In subquery, so every Dossiers row carrying that
            // code is accepted, not just one.
            szRenvQryForTableauVoirCompteClientVar = szRenvQryForTableauVoirCompteClientVar + "Where Exe01.exeNoEnregDos In (Select dosNoEnreg From Dossiers Where dosCodeDossier = ";
            szRenvQryForTableauVoirCompteClientVar = szRenvQryForTableauVoirCompteClientVar + ClassesDAO.Library.szRenvChaineSQL(strVoirCompteClientArg.szCodeEntiteFrm, false) + ") ";
            // Both bounds use the same consultation date, so only the year that contains it
            // matches. For example, a date of 15 March selects a year running from 1 January to 31
            // December, and no other.
            szRenvQryForTableauVoirCompteClientVar = szRenvQryForTableauVoirCompteClientVar + " And Exe01.exeDateDebut <= ";
            szRenvQryForTableauVoirCompteClientVar = szRenvQryForTableauVoirCompteClientVar + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strVoirCompteClientArg.vDateConsultationFrm, false);
            szRenvQryForTableauVoirCompteClientVar = szRenvQryForTableauVoirCompteClientVar + " And Exe01.exeDateFin >= ";
            szRenvQryForTableauVoirCompteClientVar = szRenvQryForTableauVoirCompteClientVar + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strVoirCompteClientArg.vDateConsultationFrm, false);
            szRenvQryForTableauVoirCompteClientVar = szRenvQryForTableauVoirCompteClientVar + " And Lig01.ligCompte = ";
            szRenvQryForTableauVoirCompteClientVar = szRenvQryForTableauVoirCompteClientVar + ClassesDAO.Library.szRenvChaineSQL(strVoirCompteClientArg.szCompteClientFrm, false);
            // When bAfficherAllEcritures is false, only unlettered lines are kept. IsNull turns a
            // NULL lettering into '', so NULL and empty lettering both count as unlettered.
            if (!strVoirCompteClientArg.bAfficherAllEcritures)
            {
                szRenvQryForTableauVoirCompteClientVar = szRenvQryForTableauVoirCompteClientVar + " And IsNull(Lig01.ligLettrage, '') = ''";
            }
            // The running balance in the loader is added up in this row order: by date, then
            // journal code, then line record number.
            szRenvQryForTableauVoirCompteClientVar = szRenvQryForTableauVoirCompteClientVar + " Order By Lig01.ligDate, Jou01.jouCodeJournal, lig01.ligNoEnreg";

            return szRenvQryForTableauVoirCompteClientVar;

        }
        /// <summary>
        /// Fills the grid. It rebuilds the columns, opens the database, runs the query from
        /// szRenvQryForTableauVoirCompteClient, and adds one grid row per record with a running
        /// balance. It then closes the recordset and the database.
        /// </summary>
        public void ChargerTableauHistoriqueVoirCompteClient(ref StruVoirCompteClient strVoirCompteClientArg)
        {
            #region Variables

            Recordset rsHistoriqueVoirCompteClient = new Recordset(); // Record set avec un certain curseur
            string szQuery;

            bool EOF_Statue;
            int iNumeroLigne;
            // Running balance, kept as credit minus debit. It starts at zero and is never reset
            // inside the loop.
            double lfCalculCreditDebitPourSolde = 0;

            // One table object is reused for every record. RensStruTableLignesComptables
            // overwrites its fields on each pass.
            TableLignesComptables tlcLignesComptablesVar = new TableLignesComptables();

            #endregion

            // On crée toutes les colonnes nécessaires
            CreeColonnesTableauVoirCompteClient(ref strVoirCompteClientArg);

            // On ouvre la base de donnée
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strVoirCompteClientArg.strArg, 3,
                                                         EnumBaseOpened.BaseGI, EnumAffDialogException.No,
                                                         EnumEndPrgException.No);


            // The query is built from the same structure, so the grid reflects the current entity,
            // account, date and filter flag.
            szQuery = szRenvQryForTableauVoirCompteClient(ref strVoirCompteClientArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsHistoriqueVoirCompteClient, szQuery, strVoirCompteClientArg.strArg);

            // Row index into the grid. Rows were cleared in CreeColonnesTableauVoirCompteClient,
            // so it always points at the row just added by Rows.Add.
            iNumeroLigne = 0;

            // An empty result leaves the grid with its headers only, and the recordset and
            // database are still closed below.
            if (rsHistoriqueVoirCompteClient.RecordCount > 0)
            {
                rsHistoriqueVoirCompteClient.MoveFirst();

                #region Déclaration Loop
                EOF_Statue = false;
                // The loop ends only when the recordset reports EOF, at which point the flag is
                // set.
                while (!(EOF_Statue))
                {
                    if (!(rsHistoriqueVoirCompteClient.EOF))
                    {

                        // On récupère les valeurs des champs de ce passage dans le while
                        ClassesDAO.RensStructTables.RensStruTableLignesComptables(rsHistoriqueVoirCompteClient, tlcLignesComptablesVar);

                        #region Datas
                        // On ajoute une ligne à la grille.
                        strVoirCompteClientArg.grdDataGrid.Rows.Add();
                        string szDC;
                        double lfSolde;
                        // A new style object is made for each row because each balance cell gets
                        // its own colour. Sharing one object would recolour every row at once.
                        var ssS_DataGridViewCellStyle1 = new DataGridViewCellStyle();

                        // On calcul le solde.
                        lfCalculCreditDebitPourSolde = lfCalculCreditDebitPourSolde + ClassesDAO.CopyLibrary.lfNullZero(tlcLignesComptablesVar.vlfLigCredit) - ClassesDAO.CopyLibrary.lfNullZero(tlcLignesComptablesVar.vlfLigDebit);
                        // A negative balance is shown as a positive amount marked "D" in blue. A
                        // zero or positive balance is marked "C" in red. For example, -150 shows
                        // as 150 D, and 0 shows as 0 C.
                        if (lfCalculCreditDebitPourSolde < 0)
                        {
                            szDC = "D";
                            // Sign is removed because the side is carried by szDC in column 7.
                            lfSolde = lfCalculCreditDebitPourSolde * -1;
                            ssS_DataGridViewCellStyle1.ForeColor = Color.Blue;
                        }
                        else
                        {
                            szDC = "C";
                            lfSolde = lfCalculCreditDebitPourSolde;
                            ssS_DataGridViewCellStyle1.ForeColor = Color.Red;
                        }

                        // On remplie les données dans la ligne courante.
                        strVoirCompteClientArg.grdDataGrid[0, iNumeroLigne].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(tlcLignesComptablesVar.vLigDate);
                        // Journal code comes straight from the recordset field, because it belongs
                        // to the Journaux table and not to the accounting-line structure.
                        strVoirCompteClientArg.grdDataGrid[1, iNumeroLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsHistoriqueVoirCompteClient, "jouCodeJournal");
                        strVoirCompteClientArg.grdDataGrid[2, iNumeroLigne].Value = tlcLignesComptablesVar.vszLigPiece;
                        strVoirCompteClientArg.grdDataGrid[3, iNumeroLigne].Value = tlcLignesComptablesVar.vszLigLibelle;
                        // Debit and credit are formatted with the currency's decimal count from
                        // lRenvNbreDecimalesForMonnaie, then passed through szNullVide.
                        strVoirCompteClientArg.grdDataGrid[4, iNumeroLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(tlcLignesComptablesVar.vlfLigDebit, (ClassesDAO.Library.lRenvNbreDecimalesForMonnaie()), true));
                        strVoirCompteClientArg.grdDataGrid[5, iNumeroLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(tlcLignesComptablesVar.vlfLigCredit, (ClassesDAO.Library.lRenvNbreDecimalesForMonnaie()), true));
                        // The balance shown is the absolute value lfSolde, not the signed running
                        // total.
                        strVoirCompteClientArg.grdDataGrid[6, iNumeroLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.Library.vlfNombreTo(lfSolde), (ClassesDAO.Library.lRenvNbreDecimalesForMonnaie()), true));
                        strVoirCompteClientArg.grdDataGrid[7, iNumeroLigne].Value = szDC;
                        strVoirCompteClientArg.grdDataGrid[8, iNumeroLigne].Value = tlcLignesComptablesVar.vszLigLettrage;
                        // The colour style is attached only to the Solde cell of this row.
                        strVoirCompteClientArg.grdDataGrid.Rows[iNumeroLigne].Cells[6].Style = ssS_DataGridViewCellStyle1;

                        // Moves to the next record before the row counter goes up. Without
                        // MoveNext the loop would keep reading the same record and never reach
                        // EOF.
                        rsHistoriqueVoirCompteClient.MoveNext();
                        iNumeroLigne = iNumeroLigne + 1;

                        #endregion

                    }
                    else
                    {
                        EOF_Statue = true;
                    }
                }

                #endregion

            }

            // The recordset is closed before the database, and this happens whether or not any
            // rows were read.
            rsHistoriqueVoirCompteClient.Close();

            // On ferme la base de donnée
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strVoirCompteClientArg.strArg.strTbaSql);

        }
        /// <summary>
        /// Exports the current selection to Excel. It writes a WHERE clause against the view
        /// viewLignesComptablesXls01 using the same criteria as the grid query, but with
        /// unqualified column names and dates from szRenvDateSQL. That clause and a file name go
        /// into a filter structure, which AttacherTable01 uses to run the export.
        /// </summary>
        public void LancerExportExcelVoirCompteClient(ref StruVoirCompteClient strVoirCompteClientArg)
        {
            #region Variables

            // This helper is built from ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR, and is used here
            // only to reset the filter structure.
            AppliFiltrePrcp01 AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            StruFiltrePrcp01 strFiltrePrcp01Var = new StruFiltrePrcp01();

            string szPathFileNameXlsVar;
            string szClauseWhereSql;
            string szCompteClientToutesEcritures;

            #endregion

            strFiltrePrcp01Var.Initialize();

            // The reset runs after Initialize, so the export fields set below are written into a
            // cleared structure.
            AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref strFiltrePrcp01Var);


            // Unlike the grid query, dosCodeDossier is compared directly instead of through a
            // subquery, and no ordering is added.
            szClauseWhereSql = "Where dosCodeDossier = ";
            szClauseWhereSql += ClassesDAO.Library.szRenvChaineSQL(strVoirCompteClientArg.szCodeEntiteFrm, false);
            szClauseWhereSql += " And exeDateDebut <= ";
            szClauseWhereSql += ClassesDAO.Library.szRenvDateSQL(strVoirCompteClientArg.vDateConsultationFrm, true, false);
            szClauseWhereSql += " And exeDateFin >= ";
            szClauseWhereSql += ClassesDAO.Library.szRenvDateSQL(strVoirCompteClientArg.vDateConsultationFrm, true, false);
            szClauseWhereSql += " And ligCompte = ";
            szClauseWhereSql += ClassesDAO.Library.szRenvChaineSQL(strVoirCompteClientArg.szCompteClientFrm, false);

            // The unlettered filter matches the grid's filter. The same flag also sets the
            // file-name suffix, so the two kinds of export get different file names.
            if (!strVoirCompteClientArg.bAfficherAllEcritures)
            {
                szClauseWhereSql += " And IsNull(ligLettrage, '') = ''";
                szCompteClientToutesEcritures = "EcritureNonLettrees";
            }
            else
            {
                szCompteClientToutesEcritures = "ToutesEcritures";
            }

            // Example: entity "E1", dossier "D7", account "411X" with only unlettered lines gives
            // "CompteClient.E1.D7.411X.EcritureNonLettrees.Xlsx".
            szPathFileNameXlsVar = "CompteClient." + strVoirCompteClientArg.szCodeEntiteFrm + "." + strVoirCompteClientArg.szCodeDossierFrm + "." + strVoirCompteClientArg.szCompteClientFrm + "." + szCompteClientToutesEcritures + ".Xlsx";

            // On rempli la structure pour lancer l'export Excel

            strFiltrePrcp01Var.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
            // The field list and group-by clause are set to empty strings; only the WHERE clause,
            // view name and file name carry values.
            strFiltrePrcp01Var.strFiltreExportXls.vszExportXlsClauseWhereSql = szClauseWhereSql;
            strFiltrePrcp01Var.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
            strFiltrePrcp01Var.strFiltreExportXls.vszExportXlsTableNameSql = "viewLignesComptablesXls01";
            strFiltrePrcp01Var.strFiltreExportXls.vszExportXlsPathFileNameXls = szPathFileNameXlsVar;

            AttacherTable01 AttacherTable01 = new AttacherTable01(ArgumentsDAO, ClassesDAO);
            AttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01(strVoirCompteClientArg.strArg, strFiltrePrcp01Var, true);

        }
        /// <summary>
        /// Opens the archived PDF of one invoice. It finds the entity dossier by code, then the
        /// invoice by entity, date vDatePiece and number szNoPiece. For a found invoice it builds
        /// the PDF name and the legal archive path under "Factures" for the entity code, and starts
        /// the file through a shell command if the file exists. The database is closed at the end
        /// whether or not the invoice was found.
        /// </summary>
        public void LancerVoirPieceVoirCompteClient(ref StruVoirCompteClient strVoirCompteClientArg)
        {
            #region Variables

            TableDossiers tdosEntiteVar = new TableDossiers();
            TableFactures tFactureVar = new TableFactures();

            #endregion

            // On ouvre la base de donnée
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strVoirCompteClientArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            tdosEntiteVar.vszDosCodeDossier = strVoirCompteClientArg.szCodeEntiteFrm;
            // Result is not checked. The dossier structure filled here is passed to the invoice
            // search on the next step.
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strVoirCompteClientArg.strArg, tdosEntiteVar);

            tFactureVar.vFacDate = strVoirCompteClientArg.vDatePiece;
            tFactureVar.vszFacNumeroPiece = strVoirCompteClientArg.szNoPiece;

            // A missing invoice skips all PDF work, with no message from this method.
            if (ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithEntiteDatePiece(strVoirCompteClientArg.strArg, tFactureVar, tdosEntiteVar))
            {
                #region RechEnregPdf
                EtatsPdf01 EtatsPdf01 = new EtatsPdf01(ArgumentsDAO, ClassesDAO);

                // On calcul le nom du fichier pdf pour cet enreg Facture
                string szNameFilePDFVar = EtatsPdf01.szRenvNameFilePDFForOneFacture(ref tFactureVar, EnumImprFactElectro.None);

                // On calcul le path pdf.
                string szPathFilePDFVar = EtatsPdf01.szRenvPathArchivageLegalPdf(ref strVoirCompteClientArg.strArg, tFactureVar.vFacDate, "Factures", ClassesDAO.CopyLibrary.szNullVide(tdosEntiteVar.vszDosCodeDossier));
	
                // Both the path and the file name must be non-empty after szNullVide; otherwise
                // nothing is opened.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szPathFilePDFVar)) > 0 && Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szNameFilePDFVar)) > 0)
                {
                    // Full file name is the archive path, passed through szRajouteAntiBarre,
                    // followed by the PDF name.
                    string szNomFichierPdfToSend = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathFilePDFVar) + szNameFilePDFVar;

                    // Exceptions during the existence check are shown in a dialog and logged to
                    // LocalBaseErreursLog.
                    if (ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(szNomFichierPdfToSend,
                                                                                 EnumAffDialogException.Yes,
                                                                                 EnumFileNameLog.LocalBaseErreursLog) == true)
                    {
                        // The file is opened through a shell command built by
                        // szRenvCommandeBatExeWithGuillemets around the full path.
                        ClassesDAO.CopyLibraries.ShellProcessusExecute(ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(szNomFichierPdfToSend));
                    }
                }

                #endregion

            }

            // On ferme la base de donnée
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strVoirCompteClientArg.strArg.strTbaSql);

        }
        /// <summary>
        /// Shows in a dialog the date and time of the last export of accounting entries, taken from
        /// the entity's fiscal year that contains the consultation date. If the year is not found
        /// or the value is null, a fixed "not available" text is shown instead.
        /// </summary>
        public void LancerDateMiseAJourExoComptableCompteClient(ref StruVoirCompteClient strVoirCompteClientArg)
        {
            #region Variables

            TableDossiers tdosEntiteVar = new TableDossiers();
            TableExercices texeExerciceEntiteVar = new TableExercices();
            string szTxtDateHeureVar = "";
            bool datasFoundVar = false;

            #endregion

            // On ouvre la base de donnée
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strVoirCompteClientArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            tdosEntiteVar.vszDosCodeDossier = strVoirCompteClientArg.szCodeEntiteFrm;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strVoirCompteClientArg.strArg, tdosEntiteVar);

            // Both conditions must hold: the fiscal year must be found, and its export date-time
            // must not be null.
            if(ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strVoirCompteClientArg.strArg, ref texeExerciceEntiteVar, tdosEntiteVar, strVoirCompteClientArg.vDateConsultationFrm) && !ClassesDAO.CopyLibrary.bTesteIsNull(texeExerciceEntiteVar.vExeDateHeureExportEcritures))
            {
                szTxtDateHeureVar = "Dernière mise à jour des données \r\n";
                szTxtDateHeureVar = szTxtDateHeureVar + "comptables : ";

                szTxtDateHeureVar = szTxtDateHeureVar + ClassesDAO.Library.szRenvoieDateHeurePourExportCoala(texeExerciceEntiteVar.vExeDateHeureExportEcritures);
                datasFoundVar = true;
            }

        // On ferme la base de donnée
        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strVoirCompteClientArg.strArg.strTbaSql);

            // The fallback text is set only after the database is closed, and is used for either
            // failure case.
            if(!(datasFoundVar))
            {
                szTxtDateHeureVar = "Information non disponible dans la base SQL";
            }
            ClassesDAO.CopyLibrary.DialogMess(true, szTxtDateHeureVar, "Sage Gestion Cabinet Experts");

        }
        /// <summary>
        /// Fills the statement structures for one client account. It looks up the entity dossier
        /// and the client dossier by their codes. It searches for the entity's fiscal year
        /// containing the consultation date and stores the outcome in bOkRechExe, with a message
        /// when there is none. Only when a year was found does it fill the mail settings and the
        /// statement options.
        /// </summary>
        private void RensStruRelevesRelancesFromStruVoirCompteClient(ref StruVoirCompteClient strVoirCompteClientArg, ref StruRelevesRelances strRelevesRelancesArg)
        {
            // On ouvre la base de donnée
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strVoirCompteClientArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // recherche le dossier courant
            strVoirCompteClientArg.strDosEntite.vszDosCodeDossier = strVoirCompteClientArg.szCodeEntiteFrm;
            // The two dossier lookups ignore their results. The entity record is still used for
            // the fiscal-year search, and the client record supplies vlDosNoEnreg below.
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strVoirCompteClientArg.strArg, strVoirCompteClientArg.strDosEntite);

            // recherche le dossier client
            strVoirCompteClientArg.strDosDossier.vszDosCodeDossier = strVoirCompteClientArg.szCodeDossierFrm;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strVoirCompteClientArg.strArg, strVoirCompteClientArg.strDosDossier);

            // The fiscal year found is stored in strExe, and its end date becomes
            // vDateExerciceEntite below.
            if (!ClassesDAO.RechEnregTables.bRechEnregTableExercicesWithOneDate(strVoirCompteClientArg.strArg, ref strVoirCompteClientArg.strExe, strVoirCompteClientArg.strDosEntite, strVoirCompteClientArg.vDateConsultationFrm))
            {
                strVoirCompteClientArg.bOkRechExe = false;
                string szMsgDateMiseAjourExoWtAlerteFevrier = "Il n'y a pas d'exercice comptable pour l'entité courante.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMsgDateMiseAjourExoWtAlerteFevrier, "Sage Gestion Cabinet Experts");
            }
            else
            {
                strVoirCompteClientArg.bOkRechExe = true;
            }

            // On ferme la base de donnée
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strVoirCompteClientArg.strArg.strTbaSql);

            // The database is already closed at this point, so the structure filling below runs
            // without an open connection from this method.
            if (strVoirCompteClientArg.bOkRechExe)
            {
                // on remplie la structure strRelRelParMail si elle n'existe pas encore
                ClassesDAO.RelevesRelances03.AvantLancerEnvoyerParMailRelRel(ref strRelevesRelancesArg);

                // The mail structure is prepared first; its fields are then set from the view's
                // mail flag, account and client dossier record number.
                strRelevesRelancesArg.strRelRelParMail.bEnvoiParMailFrm = strVoirCompteClientArg.bEnvoiParMailRelRel;
                strRelevesRelancesArg.strRelRelParMail.szCompteClient = strVoirCompteClientArg.szCompteClientFrm;
                strRelevesRelancesArg.strRelRelParMail.vlNoEnregDosDossier = strVoirCompteClientArg.strDosDossier.vlDosNoEnreg;
	

                // on doit remplir quand même la structure strRelevesRelancesXml
                strRelevesRelancesArg.strRelevesRelancesXml.vszCodeEntite = strVoirCompteClientArg.szCodeEntiteFrm;
				
                // Start and end account are the same, so the run covers this single client
                // account.
                strRelevesRelancesArg.strRelevesRelancesXml.vszNoCompteClientDebut = strVoirCompteClientArg.szCompteClientFrm;
                strRelevesRelancesArg.strRelevesRelancesXml.vszNoCompteClientFin = strVoirCompteClientArg.szCompteClientFrm;
				
                // Fixed choices for a single-account run: the statement type, debit-net selection,
                // PDF report output, and the title and name options taken from form input.
                strRelevesRelancesArg.strRelevesRelancesXml.viChoixEtatReleveRelance = (int)EnumEtatReleveRelance.TousLesComptesMouvementesSansReleveMaisAvecLignesRelancer;
                strRelevesRelancesArg.strRelevesRelancesXml.viChoixRechClientDebiteurCrediteur = (int)EnumRechClientDebiteurCrediteur.DebitNet;
                strRelevesRelancesArg.strRelevesRelancesXml.enumTypeSortieReleveRelanceFrm = EnumTypeSortieReleveRelance.ReportPdf;

                strRelevesRelancesArg.strRelevesRelancesXml.viChoixEditionTitreCiviliteClient = (int)EnumEditionTitreCiviliteClient.TitreCiviliteSaisiSurFormulaire;
                strRelevesRelancesArg.strRelevesRelancesXml.viChoixEditionTitreCiviliteRspCab = (int)EnumEditionTitreCiviliteRspCab.TitreCiviliteSaisiSurFormulaire;
                strRelevesRelancesArg.strRelevesRelancesXml.viChoixEditionNomRspCab = (int)EnumEditionNomRspCab.NomRspCabSaisiSurFormulaire;
                strRelevesRelancesArg.strRelevesRelancesXml.viChoixEntetePiedRelevesRelances = (int)EnumEntetePiedRelevesRelances.TjoExclusif;
                strRelevesRelancesArg.strRelevesRelancesXml.viChoixLigNePasRelancer = (int)EnumLigNePasRelancer.Cocher;

                // These optional filters and form texts are set explicitly to null, whatever
                // Initialize put in them.
                strRelevesRelancesArg.strRelevesRelancesXml.vszCodeGroupeFacturation = null;

                strRelevesRelancesArg.strRelevesRelancesXml.vszTitreCiviliteClientSaisiFormulaire = null;
                strRelevesRelancesArg.strRelevesRelancesXml.vszTitreCiviliteRspCabSaisiFormulaire = null;
                strRelevesRelancesArg.strRelevesRelancesXml.vszNomRspCabSaisiFormulaire = null;

                // Edition date is the current day. The fiscal-year date is the end date of the
                // year found above.
                strRelevesRelancesArg.strRelevesRelancesXml.vDateEdition = ClassesDAO.CopyLibrary.vDateJour();
                strRelevesRelancesArg.strRelevesRelancesXml.vDateLimiteEcheance = null;
                strRelevesRelancesArg.strRelevesRelancesXml.vDateExerciceEntite = strVoirCompteClientArg.strExe.vExeDateFin;
                strRelevesRelancesArg.strRelevesRelancesXml.vDateFactureMaximum = null;
                strRelevesRelancesArg.strRelevesRelancesXml.vDateLigneComptableMaximum = null;

                strRelevesRelancesArg.strRelevesRelancesXml.vszCodeResponsableDossier = null;
                strRelevesRelancesArg.strRelevesRelancesXml.vszCodeExpertComptable = null;
                strRelevesRelancesArg.strRelevesRelancesXml.vlfMontantMinimum = null;
                strRelevesRelancesArg.strRelevesRelancesXml.vlfMontantMaximum = null;

                // Fixed behaviour flags: the last reminder date is not updated, clients without
                // activity are still produced, payment delay is not taken into account, and line
                // detail and entity address are printed.
                strRelevesRelancesArg.strRelevesRelancesXml.bRegrpSansNoPiece = false;
                strRelevesRelancesArg.strRelevesRelancesXml.bEditionSansActiviteClient = true;
                strRelevesRelancesArg.strRelevesRelancesXml.bExclureClientsSansFactureDansGroupe = false;
                strRelevesRelancesArg.strRelevesRelancesXml.bPriseEnCompteSeulsClientsSansNoPiece = false;
                strRelevesRelancesArg.strRelevesRelancesXml.bSansPrendreEnCompteDelaiReglement = true;
                strRelevesRelancesArg.strRelevesRelancesXml.bMajDateDerniereRelance = false;
                strRelevesRelancesArg.strRelevesRelancesXml.bEditionAvecAdresseMission = false;
                strRelevesRelancesArg.strRelevesRelancesXml.bUnCompteClientPlusieursDossiers = false;
                strRelevesRelancesArg.strRelevesRelancesXml.bAfficherAllErrors = false;

                strRelevesRelancesArg.strRelevesRelancesXml.bImprimerAdresseNomEntite = true;

                strRelevesRelancesArg.strRelevesRelancesXml.bImprimerDetailLignesComptables = true;
            }

        }
        /// <summary>
        /// Runs a statement or reminder for the current account. It builds and fills a new
        /// StruRelevesRelances, reads one boolean parameter, and, when a fiscal year was found,
        /// prepares the data and counts what can be produced. If records exist it either mails or
        /// produces the output. bOkRechExe is reused as the gate for each stage.
        /// </summary>
        public void LancerRelevesRelancesCompteClient(ref StruVoirCompteClient strVoirCompteClientArg)
        {
            // crée la structure strRelevesRelancesArg
            StruRelevesRelances strRelevesRelancesArg = new StruRelevesRelances(ArgumentsDAO, ClassesDAO);
            strRelevesRelancesArg.Initialize();

            // Arguments are copied first, because the later RelevesRelances01 calls and the
            // database open below use strRelevesRelancesArg.strArg.
            strRelevesRelancesArg.strArg = strVoirCompteClientArg.strArg;

            // on remplie la structure strRelevesRelancesArg à partir des données de la structure strVoirCompteClientArg
            RensStruRelevesRelancesFromStruVoirCompteClient(ref strVoirCompteClientArg, ref strRelevesRelancesArg);

            // rensignement interne au structure
            strRelevesRelancesArg.strCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet =
                ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet, EnumCloseDatabase.Yes);

            // on lance les relevés - relances - appel du modèle
            if(strVoirCompteClientArg.bOkRechExe)
            {
                // Preparation must run before
                // LancerAvantEditerRelevesRelancesWithStruRelevesRelances, and both must run
                // before the count, which reads what they produced.
                ClassesDAO.RelevesRelances01.LancerRelevesRelancesPreparerWithStruRelevesRelances(ref strRelevesRelancesArg);

                ClassesDAO.RelevesRelances01.LancerAvantEditerRelevesRelancesWithStruRelevesRelances(ref strRelevesRelancesArg); // appel du modèle

                // on vérifie s'il y a des enregistrements à éditer pour ce compte clients
                // on ouvre la base de donnée
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRelevesRelancesArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                // bOkRechExe is overwritten with the count result. Once false, whether from a
                // missing fiscal year or an empty count, the output block below is skipped.
                strVoirCompteClientArg.bOkRechExe = ClassesDAO.RelevesRelances01.bCountEnregInViewTempEditRelance02(ref strRelevesRelancesArg);

                // On ferme la base de donnée
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRelevesRelancesArg.strArg.strTbaSql);

                if (!strVoirCompteClientArg.bOkRechExe )
                {
                    string szMsgDateMiseAjourExoWtAlerteFevrier = "Il n'y a pas d'écritures à éditer dans le relevé pour ce compte client.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMsgDateMiseAjourExoWtAlerteFevrier, "Sage Gestion Cabinet Experts");
                }
            }
			
            if (strVoirCompteClientArg.bOkRechExe)
            {
                // Mail path: it prepares the mail structure again, prepares one mailing, then
                // moves errors to the journal and shows the report for szCodeAppliRelRel. The
                // print path below produces the output directly.
                if(strVoirCompteClientArg.bEnvoiParMailRelRel)
                {
                    ClassesDAO.RelevesRelances03.AvantLancerEnvoyerParMailRelRel(ref strRelevesRelancesArg);  // on remplie la structure strRelRelParMail si elle n'existe pas encore

                    ClassesDAO.RelevesRelances03.BeforeEnvoyerOneRelRelParMail(ref strRelevesRelancesArg);

                    TempJournal01 TempJournal01 = new TempJournal01(this.ArgumentsDAO, this.ClassesDAO);

                    TempJournal01.TransfertErrVersTjoAndAfficheReport(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strRelRelParMail.szCodeAppliRelRel, true, true);
                }
                else
                {
                    ClassesDAO.RelevesRelances01.LancerEditerRelevesRelancesWithStruRelevesRelances(ref strRelevesRelancesArg);    // on lance la génération de sortie pour un relevé ou relance

                }
            }
        }
        /// <summary>
        /// Prints or mails statements for the current account. Preparation is the same as in
        /// LancerRelevesRelancesCompteClient, but no record count is made and no parameter is read
        /// before the call. It runs only when a fiscal year was found, and passes the client
        /// dossier code to LancerImprimerEnvoisMailRelRel.
        /// </summary>
        public void LancerImprimerEnvoisMailRelRelWithStruVoirCompteClient(ref StruVoirCompteClient strVoirCompteClientArg)
        {
            // crée la structure strRelevesRelancesArg
            StruRelevesRelances strRelevesRelancesArg = new StruRelevesRelances(ArgumentsDAO, ClassesDAO);
            strRelevesRelancesArg.Initialize();

            strRelevesRelancesArg.strArg = strVoirCompteClientArg.strArg;

            // on remplie la structure strRelevesRelancesArg à partir des données de la structure strVoirCompteClientArg
            RensStruRelevesRelancesFromStruVoirCompteClient(ref strVoirCompteClientArg, ref strRelevesRelancesArg);

            // on lance les relevés - relances - appel du modèle
            if (strVoirCompteClientArg.bOkRechExe)
            {
                ClassesDAO.RelevesRelances03.LancerImprimerEnvoisMailRelRel(ref strRelevesRelancesArg, false, strVoirCompteClientArg.szCodeDossierFrm);
            }
        }
        #endregion

    }
}
