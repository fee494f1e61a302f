/*
 * Builds an accounting export for a SEPA direct-debit run and writes it to an Excel file. Scoped
 * rows are copied from TempImportMP100 into TempExportMP100 with debit and credit swapped. The
 * method then fills the label and piece number, turns zero amounts into NULL, adds one balancing
 * line on account 413000 and stamps date, currency and journal on every row. Each SQL step reuses
 * the same where clause from RenvQryTablesTempo01, so they all touch only the rows of the caller's
 * code application. The steps must run in the order of LancerProduireFileComptaXlsFromSepa, and
 * the file is written only after the database has been closed.
 */
using System;
using System.Windows.Forms;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using BillingDAO.LibrariesBdd;
using BillingDAO.Others;

namespace BillingDAO.PrelvtSEPA
{
    public class PrelvtSEPA11
    {
        //Constructeurs
        public PrelvtSEPA11(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Every method reads its helpers and connection arguments through these two stored
            // context objects.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        #region"Routines privées de traitement"

        /// <summary>
        /// Puts the column list, where clause, table name and target path into
        /// strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls, then hands that structure to
        /// AttacherTable01, which writes the file.
        /// </summary>
        private void ExporterVersExcelComptaPrlvtSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            string szSelectSql;
            string szWhereSql;
            string szOrderBySql;
            string szTableNameSql = "TempExportMP100";

            // This is the same where clause the writing steps used, so the export reads exactly
            // the rows built for this code application.
            szWhereSql = ClassesDAO.RenvQryTablesTempo01
                .szRenvQryWhereViewTempExportMP100(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationForTim);
            // This list sets which columns the file gets and their order; the temporary field
            // names temLibelleLigne and temMontant* with raw values are not exported.
            szSelectSql = "temDatePieceCompta01, temDatePieceFacture, temCodeJournalCompta01, ";
            szSelectSql += "temCompteGeneral, ";
            szSelectSql += "temNumeroPieceCompta01, temLibelleLigneCompta01, ";
            szSelectSql += "temMontantDebit, temMontantCredit, ";
            szSelectSql += "temMonnaieCompta";
            // Attention : a reporter a chaque changement de Vsi.
            szOrderBySql = "PrlvtSepaCompta01";
            szOrderBySql += ".";
            szOrderBySql += strPrlvtSepaArg.szCodeEntitePrlvt;
            szOrderBySql += ".";
            szOrderBySql += strPrlvtSepaArg.vszFileNamePrlvtToGenereWithoutExtension;
            szOrderBySql += ".";
            szOrderBySql += ClassesDAO.Library.szRenvAAAAMMJJWithPoint(
                strPrlvtSepaArg.vDateFinPrlvtFromDbComboMonth);
            szOrderBySql += ".Xlsx";
            // Despite its name, szOrderBySql holds the output path. Entity "E1" and file "F" give
            // "PrlvtSepaCompta01.E1.F.", then the szRenvAAAAMMJJWithPoint date and ".Xlsx". That
            // name is put after the local temporary folder, which szRajouteAntiBarre ends with a
            // backslash.
            szOrderBySql = ClassesDAO.CopyLibrary.szRajouteAntiBarre
                           (ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()) + szOrderBySql;
            strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = szSelectSql;
            strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = szWhereSql;
            // An empty group-by exports the rows one by one, without aggregation.
            strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
            strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = szTableNameSql;
            strPrlvtSepaArg.strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szOrderBySql;
            var AttacherTable01C = new AttacherTable01(ArgumentsDAO, ClassesDAO);
            AttacherTable01C.LancerExportVersExcelDAOWithStruFiltrePrcp01(strPrlvtSepaArg.strArg,
                strPrlvtSepaArg.strFiltrePrcp01, false);

        }

        /// <summary>
        /// Returns the highest temNoEnreg among the scoped rows of TempExportMP100, or 0 when there
        /// are none.
        /// </summary>
        private int lRechNoDernEnregTempExportMP100(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            ADODB.Recordset rstQuery = new Recordset();
            string szSqlSrvr;
            int lRenvoieRechNoDernEnregTempExportMP100;

            // The where clause is appended with no separator, so it must supply its own leading
            // keyword and spacing.
            szSqlSrvr = "Select Max(temNoEnreg) As Nbre0001 From TempExportMP100";
            szSqlSrvr += ClassesDAO.RenvQryTablesTempo01
                         .szRenvQryWhereViewTempExportMP100(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationForTim);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstQuery, szSqlSrvr, strPrlvtSepaArg.strArg);
            // Max over no rows gives NULL, and lNullZero maps it to 0, so the caller's first
            // number becomes 1.
            lRenvoieRechNoDernEnregTempExportMP100 =
                ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB
                    (rstQuery, "Nbre0001"));
            rstQuery.Close();
            return lRenvoieRechNoDernEnregTempExportMP100;
        }
        /// <summary>
        /// Inserts the single balancing debit line; its amount is the total of the scoped credits,
        /// so it must run after the customer lines exist.
        /// </summary>
        private void InsertEcritureContrepartie(ref StruPrlvtSepa strPrlvtSepaArg,
                                                string szRadicalNoPieceArg)
        {
            string szSqlSrvr;
            int lNoEnreg;
            // Numbering continues after the existing rows; with a maximum of 12, this line gets
            // 13.
            lNoEnreg = lRechNoDernEnregTempExportMP100(ref strPrlvtSepaArg) + 1;
            szSqlSrvr = "Insert Into TempExportMP100 (temNoPoste, temNoEnreg, ";
            szSqlSrvr += "temCodeApplication, temLibelleLigneCompta01, ";
            szSqlSrvr += "temCompteGeneral, temNumeroPieceCompta01, temMontantDebit) ";
            // An Insert ... Select of constants plus one aggregate yields exactly one row even
            // when no credit rows match.
            szSqlSrvr += "(Select ";
            szSqlSrvr += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strArg.GetUserIdCoalaFrm(), true);
            szSqlSrvr += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.vlNombreTo(lNoEnreg), true);
            szSqlSrvr += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.vszCodeApplicationForTim, true);
            szSqlSrvr += ClassesDAO.Library.szRenvChaineSQL("Prélèvement à recevoir", true);
            // This line always posts to general account 413000 with the label "Prélèvement à
            // recevoir".
            szSqlSrvr += ClassesDAO.Library.szRenvChaineSQL("413000", true);
            // The radical is written without a trailing separator and followed by a SQL "+". The
            // piece number is therefore the radical joined to the end-of-run date in export
            // format.
            szSqlSrvr = szSqlSrvr + ClassesDAO.Library.szRenvChaineSQL(szRadicalNoPieceArg, false)
                                  + " + ";
            szSqlSrvr += ClassesDAO.Library.szRenvChaineSQL
                         (ClassesDAO.Library.szRenvoieDatePourExportVsi
                             (strPrlvtSepaArg.vDateFinPrlvtFromDbComboMonth), true);
            // Credits of 100 and 50 give a debit of 150. Credits already set to NULL are skipped
            // by Sum, and if all are NULL the debit is NULL.
            szSqlSrvr += "Sum(temMontantCredit) From TempExportMP100 ";
            szSqlSrvr += ClassesDAO.RenvQryTablesTempo01
                         .szRenvQryWhereViewTempExportMP100(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationForTim);
            szSqlSrvr += ")";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlSrvr, strPrlvtSepaArg.strArg.strTbaSql, 0, 0, EnumQUOTED_IDENTIFIER.No);
        }
#endregion

        #region "Méthode Apellée par la Form pour Lancer le Prélèvement Sepa et Produire le Fichier Comptable"
        /// <summary>
        /// Entry point that rebuilds the export table for the run and produces the Excel file; the
        /// steps below depend on each other's order.
        /// </summary>
        public void LancerProduireFileComptaXlsFromSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            try
            {
                // Serves as the prefix of every piece number, both on customer lines and on the
                // balancing line.
                const string c_EtatJnlVenteImpayes01 = "PR";
                // Opens the BaseGI connection that all the following statements use through
                // strArg.strTbaSql.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO
                    (strPrlvtSepaArg.strArg, 3, EnumBaseOpened.BaseGI, 0, 0);
                // ## Suppression de la table Temporaire.
                ClassesDAO.SupprTablesTemp01.SupprTempExportMP100(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationForTim);
                // ## Insertion des écritures Client
                string szSqlSrvr = "Insert Into TempExportMP100 (";
                // Columns are matched by position with the Select list below, so both lists must
                // change together.
                szSqlSrvr += "temNoPoste, temNoEnreg, temCodeApplication, ";
                szSqlSrvr += "temLibelleLigne, ";
                szSqlSrvr += "temMontantDebit, temMontantCredit, ";
                szSqlSrvr += "temCompteAuxiliaire, temCompteGeneral, temCompteAnalytique, ";
                szSqlSrvr += "temNumeroPieceFacture, ";
                szSqlSrvr += "temDatePieceFacture, temDateEcheanceFacture, ";
                szSqlSrvr += "temMonnaieEUR) (Select ";
                szSqlSrvr += "timNoPoste, timNoEnreg, timCodeApplication, ";
                szSqlSrvr += "timLibelleLigne, ";
                // Import credit goes to export debit and import debit to export credit, mirroring
                // the customer lines for this journal.
                szSqlSrvr += "timMontantCredit, timMontantDebit, ";
                szSqlSrvr += "timCompteAuxiliaire, timCompteGeneral, timCompteAnalytique, ";
                szSqlSrvr += "timNumeroPiece, ";
                szSqlSrvr += "timDatePiece, timDateEcheance, ";
                szSqlSrvr += "timMonnaie From TempImportMP100 ";
                // The read side uses the _03 variant of the import where clause, not the export
                // one.
                szSqlSrvr += ClassesDAO.RenvQryTablesTempo01
                             .szRenvQryWhereViewTempImportMP100_03(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationForTim);
                szSqlSrvr += ")";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlSrvr, strPrlvtSepaArg.strArg.strTbaSql, 0, 0, EnumQUOTED_IDENTIFIER.No);
                // ## Update Mise à jour du Libelle Ecriture
                szSqlSrvr = "Update TempExportMP100 Set temLibelleLigneCompta01 = temLibelleLigne ";
                szSqlSrvr += ClassesDAO.RenvQryTablesTempo01
                             .szRenvQryWhereViewTempExportMP100(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationForTim);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlSrvr, strPrlvtSepaArg.strArg.strTbaSql, 0, 0, EnumQUOTED_IDENTIFIER.No);
                // ## Update Mise à jour du Numéro de Piece
                szSqlSrvr = "Update TempExportMP100 Set temNumeroPieceCompta01 = ";
                szSqlSrvr += ClassesDAO.Library.szRenvChaineSQL(c_EtatJnlVenteImpayes01, false);
                szSqlSrvr += " + dbo.szGIRenvDateJJMMAAWithoutDivision(temDateEcheanceFacture)";
                szSqlSrvr += ClassesDAO.RenvQryTablesTempo01
                             .szRenvQryWhereViewTempExportMP100(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationForTim);
                // Rows without a due date keep their piece number unchanged. The others get "PR"
                // followed by the due date without separators, as returned by the database
                // function.
                szSqlSrvr += " And temDateEcheanceFacture Is Not NULL";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlSrvr, strPrlvtSepaArg.strArg.strTbaSql, 0, 0, EnumQUOTED_IDENTIFIER.No);
                // ## Update pour eliminer les champs Numériques de Valeur "0"
                szSqlSrvr = "Update TempExportMP100 Set temMontantCredit = NULL ";
                szSqlSrvr += ClassesDAO.RenvQryTablesTempo01
                             .szRenvQryWhereViewTempExportMP100(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationForTim);
                // Both NULL and zero credits become NULL, so the export shows an empty cell rather
                // than 0.
                szSqlSrvr += " And IsNull(temMontantCredit, 0) = 0";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlSrvr, strPrlvtSepaArg.strArg.strTbaSql, 0, 0, EnumQUOTED_IDENTIFIER.No);
                // ## Update pour eliminer les champs Numériques de Valeur "0"
                szSqlSrvr = "Update TempExportMP100 Set temMontantDebit = NULL ";
                szSqlSrvr += ClassesDAO.RenvQryTablesTempo01
                             .szRenvQryWhereViewTempExportMP100(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationForTim);
                // The same rule applies to debits; it runs before the balancing insert, whose Sum
                // then ignores these rows.
                szSqlSrvr += " And IsNull(temMontantDebit, 0) = 0";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlSrvr, strPrlvtSepaArg.strArg.strTbaSql, 0, 0, EnumQUOTED_IDENTIFIER.No);
                // ## Insert Ecriture de Contrepartie
                InsertEcritureContrepartie(ref strPrlvtSepaArg, c_EtatJnlVenteImpayes01);
                // ## Update Header
                szSqlSrvr = "Update TempExportMP100 Set temDatePieceCompta01 = ";
                // The header update runs after the balancing insert so that line also gets the
                // date, the 'E' currency and the 'PR' journal code.
                szSqlSrvr += ClassesDAO.Library.szRenvDateSQLSqlSrvr
                             (strPrlvtSepaArg.vDateFinPrlvtFromDbComboMonth, true);
                szSqlSrvr += "temMonnaieCompta = 'E', temCodeJournalCompta01 = 'PR' ";
                szSqlSrvr += ClassesDAO.RenvQryTablesTempo01
                             .szRenvQryWhereViewTempExportMP100(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationForTim);
                // This is the last write. The base is then closed, and only after that does the
                // export read the table.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlSrvr, strPrlvtSepaArg.strArg.strTbaSql, 0, 0, EnumQUOTED_IDENTIFIER.No);
                // ## Close Base
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrlvtSepaArg.strArg.strTbaSql);
                // ## Production du Fichier
                ExporterVersExcelComptaPrlvtSepa(ref strPrlvtSepaArg);
            }
            catch (Exception excExceptionArg)
            {
                // Any failure in the steps is shown through this routine with the name
                // "LancerProduireFileComptaFromSepa" and the local error log target. It is not
                // rethrown, so the caller gets no exception.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(excExceptionArg, "LancerProduireFileComptaFromSepa",
                                                              "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes,
                                                              EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }
        #endregion

        //Propriétés privées
        private ArgumentsDAO ArgumentsDAO {get;set;}
        /// <summary>
        /// Gives access to the SQL helpers, the query builders and the ini paths used throughout.
        /// </summary>
        private ClassesDAO ClassesDAO {get;set;}
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
    }
}
