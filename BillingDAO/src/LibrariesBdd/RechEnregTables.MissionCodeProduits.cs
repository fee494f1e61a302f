/*
 * Looks up single records in the billing database. It builds SQL text and reads the result through
 * an ADODB recordset, with one method per table and search key. Each method reads key fields from
 * the structure passed in, formats them with ClassesDAO.Library and concatenates them into a
 * Select. It then opens the recordset through ClassesDAO.LibraryBdd with the StruArg argument and
 * branches on RecordCount. On a hit, the open recordset and that same structure go to
 * ClassesDAO.RensStructTables, so the structure is both search key and result; on a miss, the
 * structure goes to this.RazStructTables. Both branches close the recordset before returning true
 * or false.
 */
using System;
using System.Windows.Forms;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;

namespace BillingDAO.LibrariesBdd
{
    public partial class RechEnregTables
    {
        #region Ouverture table Journaux

        /// <summary>
        /// Récuperation enregistrement du journal à partir du (No enreg + Code + Date)
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strJouArg"></param>
        public bool bRechEnregTableJournaux(StruArg strArgArg, TableJournaux strJouArg)
        {
            // The recordset starts empty here; OpenRecordSetADODB receives this object together
            // with the SQL text, so it is the same object that is read and closed further down.
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From Journaux ";
            // Strings.Space(1) returns one space, so the text becomes "Select * From Journaux
            // Where jouNoEnregExe = ..." with a doubled space, which SQL ignores.
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            // The keys are read from strJouArg before any query runs; the record number goes
            // through the integer formatter, the journal code through the string formatter and the
            // date through the date formatter.
            szChaine = szChaine + "jouNoEnregExe = " + ClassesDAO.Library.szRenvNbreSQLInteger(strJouArg.vlJouNoEnregExe, false);
            szChaine = szChaine + " And jouCodeJournal = " + ClassesDAO.Library.szRenvChaineSQL(strJouArg.vszJouCodeJournal, false);
            // The three conditions are joined by And, so a row must match the record number, the
            // journal code and the date together.
            szChaine = szChaine + " And jouDate = " + ClassesDAO.Library.szRenvDateSQL(strJouArg.vJouDate, true, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            // Only a positive RecordCount counts as found; if several rows match, strJouArg is
            // still the one structure handed to RensStructTables.
            if (RecRecordSet.RecordCount > 0)
            {
                // This call must come before the close below, because it is given the recordset
                // while that recordset is still open.
                ClassesDAO.RensStructTables.RensStruTableJournaux(RecRecordSet, strJouArg);
                // Retourner true (Journal existant)
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                // Each return has its own close in front of it, so the recordset created at the
                // top is closed on both the found and the not-found path.
                return true;
            }
            else
            {
                // On a miss the structure whose keys built the search is handed to
                // RazStructTables; those keys were already copied into szChaine, so this cannot
                // change the query that was run.
                this.RazStructTables.RazStruTableJournaux(strJouArg);
            }
            // Retourner false (Journal non existant)
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            // A false result means no row matched, and the caller then holds whatever
            // RazStruTableJournaux left in strJouArg.
            return false;
        }

        #endregion

        #region Ouverture table HistoDossier

        /// <summary>
        /// Récuperation enregistrement de l'histo d'un dossier à partir du Code+Date
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strHdoArg"></param>
        /// <param name="strDosArg"></param>
        public bool bRechEnregTableHistoDossier(StruArg strArgArg, TableHistoDossier strHdoArg, TableDossiers strDosArg, DateTime? vDateArg)
        {
            // Unlike the journal lookup, the key comes from a second structure, strDosArg, and the
            // date from vDateArg; strHdoArg only receives the result.
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From HistoDossier ";
            // The inner join ties each history row to its file through hdoNoEnregDos, so the
            // search can use the file code rather than the file record number; history rows whose
            // file row is absent never match.
            szChaine = szChaine + " Inner Join Dossiers On (Dossiers.dosNoEnreg = HistoDossier.hdoNoEnregDos)";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            // Select * over the join brings both HistoDossier and Dossiers columns into the
            // recordset.
            szChaine = szChaine + "Dossiers.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier, false);
            // The parenthesis opened here closes only at the very end, so the file-code condition
            // applies to all three Or branches; without it the And would bind to the first branch
            // alone.
            szChaine = szChaine + " And ((hdoDateDebut <= ";
            // szRenvDateSQL is called once per comparison with the same vDateArg, so every branch
            // tests the same date.
            szChaine = szChaine + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false);
            szChaine = szChaine + " And hdoDateFin >= ";
            szChaine = szChaine + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false);
            // First branch: a bounded period with hdoDateDebut <= date <= hdoDateFin, both ends
            // inclusive. With date 15/03, a period 01/03–15/03 matches and 01/03–14/03 does not.
            szChaine = szChaine + ") Or ";
            // s'il y a pas de date de fin
            szChaine = szChaine + "(hdoDateDebut <= ";
            szChaine = szChaine + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false);
            szChaine = szChaine + " And hdoDateFin Is Null) Or ";
            // s'il y a pas de date de début
            szChaine = szChaine + "(";
            szChaine = szChaine + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false);
            // The two closing parentheses end the third branch and then the outer group opened
            // before the first branch.
            szChaine = szChaine + " <= hdoDateFin And hdoDateDebut Is Null))";

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            // Overlapping periods can make several rows match the same date; only the single
            // structure strHdoArg is filled from the recordset.
            if (RecRecordSet.RecordCount > 0)
            {
                // Filled while the recordset is still open, hence before the close.
                ClassesDAO.RensStructTables.RensStruTableHistoDossier(RecRecordSet, strHdoArg);
                // Retourner true (Histo dossier existant)
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                // On a miss only strHdoArg goes to RazStructTables; strDosArg stays as the caller
                // gave it.
                this.RazStructTables.RazStruTableHistoDossier(strHdoArg);
            }
            // Retourner false (Histo dossier non existant)
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }
        #endregion

        #region Ouverture table DossierVerrou

        /// <summary>
        /// Récuperation enregistrement du verrou d'un dossier à partir du Code+Date
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strDvrArg"></param>
        /// <param name="strDosArg"></param>
        public bool bRechEnregTableDossierVerrou(StruArg strArgArg, TableDossierVerrou strDvrArg, TableDossiers strDosArg, DateTime? vDateArg)
        {
            // Same pattern as the file history lookup, applied to DossierVerrou through
            // dvrNoEnregDos, with strDvrArg as the destination.
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From DossierVerrou ";
            szChaine = szChaine + " Inner Join Dossiers On (Dossiers.dosNoEnreg = DossierVerrou.dvrNoEnregDos)";
            // The file code comes from strDosArg; the Where keyword and the code condition are
            // built in this one statement.
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1) + "Dossiers.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strDosArg.vszDosCodeDossier, false);
            // Inclusive bounded lock period: with date 15/03, a lock from 10/03 to 15/03 matches.
            szChaine = szChaine + " And ((dvrDateDebut <= ";
            szChaine = szChaine + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false);
            szChaine = szChaine + " And dvrDateFin >= ";
            szChaine = szChaine + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false);
            szChaine = szChaine + ") Or ";
            // s'il y a pas de date de fin
            szChaine = szChaine + "(dvrDateDebut <= ";
            szChaine = szChaine + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false);
            szChaine = szChaine + " And dvrDateFin Is Null) Or ";
            // s'il y a pas de date de début
            szChaine = szChaine + "(";
            szChaine = szChaine + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false);
            szChaine = szChaine + " <= dvrDateFin And dvrDateDebut Is Null))";

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            // A positive count is the only found case; overlapping locks still fill just the one
            // strDvrArg.
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableDossierVerrou(RecRecordSet, strDvrArg);
                // Retourner true (Verrou dossier existant)
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                // strDosArg is not touched on a miss; only the lock structure is handed to
                // RazStructTables.
                this.RazStructTables.RazStruTableDossierVerrou(strDvrArg);
            }
            // Retourner false (Verrou dossier non existant)
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }
        #endregion

        #region Ouverture table HistoCollaborateur

        /// <summary>
        /// Récuperation enregistrement de l'histo d'un collaborateur à partir du Code+Date
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strHcoArg"></param>
        /// <param name="strColArg"></param>
        public bool bRechEnregTableHistoCollaborateur(StruArg strArgArg, TableHistoCollaborateur strHcoArg, TableCollaborateurs strColArg, DateTime? vDateArg)
        {
            // The aliases let the Select list only Hco01.*, so the recordset carries history
            // columns alone, unlike the file lookups, where Select * also brings the joined
            // table's columns.
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select Hco01.* From HistoCollaborateur As Hco01 ";
            // The collaborator is searched by colCodeCollabo from strColArg through hcoNoEnregCol;
            // history rows with no matching collaborator are excluded by the inner join.
            szChaine = szChaine + "Inner Join Collaborateurs As Col01 On (Col01.colNoEnreg = Hco01.hcoNoEnregCol) ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            szChaine = szChaine + "Col01.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strColArg.vszColCodeCollabo, false);
            // The outer parenthesis groups the three period branches so that the code condition
            // covers each of them.
            szChaine = szChaine + " And ((Hco01.hcoDateDebut <= ";
            szChaine = szChaine + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false);
            // Bounded period, both ends inclusive: date 15/03 matches 01/03–31/03 and 15/03–15/03
            // but not 16/03–31/03.
            szChaine = szChaine + " And Hco01.hcoDateFin >= ";
            szChaine = szChaine + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false);
            szChaine = szChaine + ") Or ";
            // s'il y a pas de date de fin
            szChaine = szChaine + "(Hco01.hcoDateDebut <= ";
            szChaine = szChaine + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false);
            szChaine = szChaine + " And Hco01.hcoDateFin Is Null) Or ";
            // s'il y a pas de date de début
            szChaine = szChaine + "(";
            szChaine = szChaine + ClassesDAO.Library.szRenvDateSQL(vDateArg, true, false);
            szChaine = szChaine + " <= Hco01.hcoDateFin And Hco01.hcoDateDebut Is Null))";

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            // Only one strHcoArg is filled even if overlapping periods return several rows.
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableHistoCollaborateur(RecRecordSet, strHcoArg);
                // Retourner true (Histo collaborateur existant)
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                // strColArg is left as passed; only the history structure is handed to
                // RazStructTables.
                this.RazStructTables.RazStruTableHistoCollaborateur(strHcoArg);
            }
            // Retourner false (Histo collaborateur non existant)
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }
        #endregion

        #region Ouverture table MissionMillesime

        /// <summary>
        /// Récuperation enregistrement du code millesime d'une mission à partir du Code
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strMimArg"></param>
        public bool bRechEnregTableMissionMillesimeWithCode(StruArg strArgArg, TableMissionMillesime strMimArg)
        {
            // The code is read from strMimArg and the found row is written back into it, so a
            // caller sets vszMimCodeMillesime first and reads the other fields after a true
            // result.
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From MissionMillesime ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            // The code goes through the string formatter; the NoEnreg variant below uses the
            // integer formatter on vlMimNoEnreg instead.
            szChaine = szChaine + "mimCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(strMimArg.vszMimCodeMillesime, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            // A code shared by several rows still fills only one structure.
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableMissionMillesime(RecRecordSet, strMimArg);
                // Retourner true (Millesime existant)
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                // On a miss strMimArg goes to RazStructTables after its code has already been used
                // to build the query.
                this.RazStructTables.RazStruTableMissionMillesime(strMimArg);
            }
            // Retourner false (Millesime non existant)
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }

        /// <summary>
        /// Récuperation enregistrement du code millesime d'une mission à partir du NoEnreg
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strMimArg"></param>
        public bool bRechEnregTableMissionMillesimeWithNoEnreg(StruArg strArgArg, TableMissionMillesime strMimArg)
        {
            // Same lookup keyed on vlMimNoEnreg; both variants hand the result to
            // RensStruTableMissionMillesime, so the structure is filled the same way whichever key
            // was used.
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From MissionMillesime ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            szChaine = szChaine + "mimNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMimArg.vlMimNoEnreg, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            // Positive count means found; the recordset is then passed on before being closed.
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableMissionMillesime(RecRecordSet, strMimArg);
                // Retourner true (Millesime existant)
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                this.RazStructTables.RazStruTableMissionMillesime(strMimArg);
            }
            // Retourner false (Millesime non existant)
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }

        #endregion

        #region Ouverture table MissionCode

        /// <summary>
        /// Récuperation enregistrement du code mission à partir du Code
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strMicArg"></param>
        public bool bRechEnregTableMissionCodeWithCode(StruArg strArgArg, TableMissionCode strMicArg)
        {
            // Lookup by micCodeMission alone; strMicArg carries the code in and the found row out.
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From MissionCode ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            szChaine = szChaine + "micCodeMission = " + ClassesDAO.Library.szRenvChaineSQL(strMicArg.vszMicCodeMission, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            // Several rows with the same code still fill a single strMicArg.
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableMissionCode(RecRecordSet, strMicArg);
                // Retourner true (Code mission existant)
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                this.RazStructTables.RazStruTableMissionCode(strMicArg);
            }
            // Retourner false (Code mission non existant)
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }

        /// <summary>
        /// Récuperation enregistrement du code mission à partir du NoEnreg
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strMicArg"></param>
        public bool bRechEnregTableMissionCodeWithNoEnreg(StruArg strArgArg, TableMissionCode strMicArg)
        {
            // Keyed on micNoEnreg through the integer formatter; all three MissionCode lookups
            // share RensStruTableMissionCode and RazStruTableMissionCode.
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From MissionCode ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            szChaine = szChaine + "micNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strMicArg.vlMicNoEnreg, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableMissionCode(RecRecordSet, strMicArg);
                // Retourner true (Code mission existant)
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                this.RazStructTables.RazStruTableMissionCode(strMicArg);
            }
            // Retourner false (Code mission non existant)
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }
        #endregion

        #region Ouverture table MissionCode

        /// <summary>
        /// Récuperation enregistrement du code mission à partir du Code et du libellé
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strMicArg"></param>
        public bool bRechEnregTableMissionCodeWithCodeLibelle(StruArg strArgArg, TableMissionCode strMicArg)
        {
            // Narrower than the code-only lookup: both the code and the label from strMicArg must
            // match, so a code stored with a different label returns false.
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From MissionCode ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            szChaine = szChaine + "micCodeMission = " + ClassesDAO.Library.szRenvChaineSQL(strMicArg.vszMicCodeMission, false);
            // The label is compared for equality after going through the string formatter.
            szChaine = szChaine + " And micLibelleMission = " + ClassesDAO.Library.szRenvChaineSQL(strMicArg.vszMicLibelleMission, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableMissionCode(RecRecordSet, strMicArg);
                // Retourner true (Code mission existant)
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                // A miss can happen here even when the code exists, if the label differs; the
                // structure still goes to RazStructTables.
                this.RazStructTables.RazStruTableMissionCode(strMicArg);
            }
            // Retourner false (Code mission non existant)
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }

        #endregion

        #region Ouverture table CategorieComptable WithNoEnreg
        /// <summary>
        /// Récuperation enregistrement de la catégorie comptable à partir du NoEnreg
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strCacArg"></param>
        public bool bRechEnregTableCategorieComptableWithNoEnreg(StruArg strArgArg, TableCategorieComptable strCacArg)
        {
            // CategorieComptable by cacNoEnreg; the label variant further down fills the same
            // structure through the same RensStruTableCategorieComptable.
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From CategorieComptable ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            szChaine = szChaine + "cacNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strCacArg.vlCacNoEnreg, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            // A positive count means the category was found.
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableCategorieComptable(RecRecordSet, strCacArg);
                // Retourner true (Categorie comptable existante)
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                this.RazStructTables.RazStruTableCategorieComptable(strCacArg);
            }
            // Retourner false (Categorie comptable non existante)
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }

        #region Ouverture table SiteGeoDossier WithGuid

        /// <summary>
        /// SiteGeoDossier by sgcGuid; the Guid is taken as text from vszSgcGuid and formatted like
        /// any string value, so the comparison is on text.
        /// </summary>
        public bool bRechEnregTableSiteGeoDossierWithGuid(StruArg strArgArg, TableSiteGeoDossier strSgcArg)
        {
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From SiteGeoDossier ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            szChaine = szChaine + "sgcGuid = " + ClassesDAO.Library.szRenvChaineSQL(strSgcArg.vszSgcGuid, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            // On a hit the recordset is read before it is closed.
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableSiteGeoDossier(RecRecordSet, strSgcArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                // On a miss the structure is handed to RazStructTables, then the recordset is
                // closed.
                this.RazStructTables.RazStruTableSiteGeoDossier(strSgcArg);
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }
        #endregion

        #region Ouverture table ProdJustificatifFM
        /// <summary>
        /// ProdJustificatifFM by prjNoEnreg; hits and misses go through
        /// RensStruTableProdJustificatifFM and RazStruTableProdJustificatifFM, shared with the Guid
        /// variant.
        /// </summary>
        public bool bRechEnregTableProdJustificatifFMWithNoEnreg(StruArg strArgArg, TableProdJustificatifFM strPrjArg)
        {
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From ProdJustificatifFM ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            szChaine = szChaine + "prjNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPrjArg.vlPrjNoEnreg, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableProdJustificatifFM(RecRecordSet, strPrjArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                this.RazStructTables.RazStruTableProdJustificatifFM(strPrjArg);
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }

        /// <summary>
        /// Same table keyed on prjGuid, read from vszPrjGuid and formatted as a string.
        /// </summary>
        public bool bRechEnregTableProdJustificatifFMWithGuid(StruArg strArgArg, TableProdJustificatifFM strPrjArg)
        {
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From ProdJustificatifFM ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            szChaine = szChaine + "prjGuid = " + ClassesDAO.Library.szRenvChaineSQL(strPrjArg.vszPrjGuid, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableProdJustificatifFM(RecRecordSet, strPrjArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                this.RazStructTables.RazStruTableProdJustificatifFM(strPrjArg);
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }
        #endregion

        #region Ouverture table SiteGeoDossier WithNoEnregDosPrd

        /// <summary>
        /// Two keys, the file record number and the product record number, both read from strSgcArg
        /// and joined by And, so a row must match both.
        /// </summary>
        public bool bRechEnregTableSiteGeoDossierWithNoEnregDosPrd(StruArg strArgArg, TableSiteGeoDossier strSgcArg)
        {
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From SiteGeoDossier ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            szChaine = szChaine + "sgcNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(strSgcArg.vlSgcNoEnregDos, false);
            // Strings.Space(1) on both sides keeps the And apart from the formatted numbers.
            szChaine = szChaine + Strings.Space(1) + "And" + Strings.Space(1);
            szChaine = szChaine + "sgcNoEnregPrd = " + ClassesDAO.Library.szRenvNbreSQLInteger(strSgcArg.vlSgcNoEnregPrd, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableSiteGeoDossier(RecRecordSet, strSgcArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                this.RazStructTables.RazStruTableSiteGeoDossier(strSgcArg);
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }
        #endregion

        #region Ouverture table SiteGeoDossier WithNoEnreg

        /// <summary>
        /// SiteGeoDossier by its own sgcNoEnreg; the three SiteGeoDossier lookups differ only in
        /// their Where clause.
        /// </summary>
        public bool bRechEnregTableSiteGeoDossierWithNoEnreg(StruArg strArgArg, TableSiteGeoDossier strSgcArg)
        {
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From SiteGeoDossier ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            szChaine = szChaine + "sgcNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strSgcArg.vlSgcNoEnreg, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableSiteGeoDossier(RecRecordSet, strSgcArg);
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                this.RazStructTables.RazStruTableSiteGeoDossier(strSgcArg);
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }
        #endregion

        /// <summary>
        /// Récuperation enregistrement de la catégorie comptable à partir du Libellé
        /// </summary>
        /// <param name="strArgArg"></param>
        /// <param name="strCacArg"></param>
        public bool bRechEnregTableCategorieComptableWithLibelle(StruArg strArgArg, TableCategorieComptable strCacArg)
        {
            // Lookup by exact label in cacLibelleCategorieComptable; two categories with the same
            // label would still fill just one structure.
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From CategorieComptable ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            szChaine = szChaine + "cacLibelleCategorieComptable = " + ClassesDAO.Library.szRenvChaineSQL(strCacArg.vszCacLibelleCategorieComptable, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableCategorieComptable(RecRecordSet, strCacArg);
                // Retourner true (Categorie comptable existante)
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                this.RazStructTables.RazStruTableCategorieComptable(strCacArg);
            }
            // Retourner false (Categorie comptable non existante)
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }
        #endregion

        #region Ouverture table Produits

        /// <summary>
        /// Each product lookup fills three structures from one row: Produits, ProduitTer and
        /// ProduitAutre.
        /// </summary>
        public bool bRechEnregTableProduitsWithNoEnreg(StruArg strArgArg, TableProduits strPrdArg, TableProduitTer strPteArg, TableProduitAutre strPraArg)
        {
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From Produits ";
            // Left joins keep a product that has no ProduitTer or ProduitAutre row; the columns of
            // a missing side come back null, and that side's structure is still handed the row.
            szChaine = szChaine + "Left Join ProduitTer On (ProduitTer.pteNoEnregPrd = Produits.prdNoEnreg) ";
            szChaine = szChaine + "Left Join ProduitAutre On (ProduitAutre.praNoEnregPrd = Produits.prdNoEnreg) ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            // prdNoEnreg is not table-qualified, so the query depends on that column name being
            // unambiguous across the three joined tables.
            szChaine = szChaine + "prdNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.vlPrdNoEnreg, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            if (RecRecordSet.RecordCount > 0)
            {
                // The three Rens calls read the same open recordset, so all of them must run
                // before the close.
                ClassesDAO.RensStructTables.RensStruTableProduits(RecRecordSet, strPrdArg);
                ClassesDAO.RensStructTables.RensStruTableProduitTer(RecRecordSet, strPteArg);
                ClassesDAO.RensStructTables.RensStruTableProduitAutre(RecRecordSet, strPraArg);
                // Retourner true (Produit existant)
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                // On a miss all three structures are handed to RazStructTables, not only the
                // product one.
                this.RazStructTables.RazStruTableProduits(strPrdArg);
                this.RazStructTables.RazStruTableProduitTer(strPteArg);
                this.RazStructTables.RazStruTableProduitAutre(strPraArg);
            }
            // Retourner false (Produit non existant)
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }

        /// <summary>
        /// Search by prdCodeProduit alone, with the same two left joins as the record-number
        /// lookup.
        /// </summary>
        public bool bRechEnregTableProduitsWithoutCategorie(StruArg strArgArg, TableProduits strPrdArg, TableProduitTer strPteArg, TableProduitAutre strPraArg)
        {
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From Produits ";
            szChaine = szChaine + "Left Join ProduitTer On (ProduitTer.pteNoEnregPrd = Produits.prdNoEnreg) ";
            szChaine = szChaine + "Left Join ProduitAutre On (ProduitAutre.praNoEnregPrd = Produits.prdNoEnreg) ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            szChaine = szChaine + "prdCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL(strPrdArg.vszPrdCodeProduit, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            // Several products sharing a code still fill a single set of three structures.
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableProduits(RecRecordSet, strPrdArg);
                ClassesDAO.RensStructTables.RensStruTableProduitTer(RecRecordSet, strPteArg);
                ClassesDAO.RensStructTables.RensStruTableProduitAutre(RecRecordSet, strPraArg);
                // Retourner true (Produit existant)
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                this.RazStructTables.RazStruTableProduits(strPrdArg);
                this.RazStructTables.RazStruTableProduitTer(strPteArg);
                this.RazStructTables.RazStruTableProduitAutre(strPraArg);
            }
            // Retourner false (Produit non existant)
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }

        /// <summary>
        /// Unlike the other product lookups, ProduitAutre is inner-joined, so a product with no
        /// ProduitAutre row can never match here.
        /// </summary>
        public bool bRechEnregTableProduitsWithPraCodeFormeJuridiqueCoala(StruArg strArgArg, TableProduits strPrdArg, TableProduitTer strPteArg, TableProduitAutre strPraArg)
        {
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From Produits ";
            szChaine = szChaine + "Inner Join ProduitAutre On (ProduitAutre.praNoEnregPrd = Produits.prdNoEnreg) ";
            szChaine = szChaine + "Left Join ProduitTer On (ProduitTer.pteNoEnregPrd = Produits.prdNoEnreg) ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            // Keys come from two structures: prdNoEnregCaf from strPrdArg and
            // praCodeFormeJuridiqueCoala from strPraArg.
            szChaine = szChaine + "prdNoEnregCaf = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.vlPrdNoEnregCaf, false);
            szChaine = szChaine + " And ProduitAutre.praCodeFormeJuridiqueCoala = " + ClassesDAO.Library.szRenvChaineSQL(strPraArg.vszPraCodeFormeJuridiqueCoala, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            // A hit requires both keys; the three structures are then filled from the same row.
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableProduits(RecRecordSet, strPrdArg);
                ClassesDAO.RensStructTables.RensStruTableProduitTer(RecRecordSet, strPteArg);
                ClassesDAO.RensStructTables.RensStruTableProduitAutre(RecRecordSet, strPraArg);
                // Retourner true (Produit existant)
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                this.RazStructTables.RazStruTableProduits(strPrdArg);
                this.RazStructTables.RazStruTableProduitTer(strPteArg);
                this.RazStructTables.RazStruTableProduitAutre(strPraArg);
            }
            // Retourner false (Produit non existant)
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }

        /// <summary>
        /// Takes no key from the structures; it searches for products whose
        /// pteModeValorisationCollaborateur equals 1, and the three structures are output only.
        /// </summary>
        public bool bRechEnregTableProduitsModeValorisationCollaborateur(StruArg strArgArg, TableProduits strPrdArg, TableProduitTer strPteArg, TableProduitAutre strPraArg)
        {
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From Produits ";
            szChaine = szChaine + "Left Join ProduitTer On (ProduitTer.pteNoEnregPrd = Produits.prdNoEnreg) ";
            szChaine = szChaine + "Left Join ProduitAutre On (ProduitAutre.praNoEnregPrd = Produits.prdNoEnreg) ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            // IsNull turns a null flag into 0, and a product without a ProduitTer row gets a null
            // flag through the left join, so both are excluded. Example: three products with flags
            // 1, 0 and null give one matching row.
            szChaine = szChaine + "IsNull(pteModeValorisationCollaborateur, 0) = 1";

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            // When several products carry the flag, the structures are still filled only once; the
            // result says whether any such product exists.
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableProduits(RecRecordSet, strPrdArg);
                ClassesDAO.RensStructTables.RensStruTableProduitTer(RecRecordSet, strPteArg);
                ClassesDAO.RensStructTables.RensStruTableProduitAutre(RecRecordSet, strPraArg);
                // Retourner true (Produit existant)
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                this.RazStructTables.RazStruTableProduits(strPrdArg);
                this.RazStructTables.RazStruTableProduitTer(strPteArg);
                this.RazStructTables.RazStruTableProduitAutre(strPraArg);
            }
            // Retourner false (Produit non existant)
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }

        /// <summary>
        /// Both prdNoEnregCaf and prdCodeProduit must match, so the same code under a different
        /// prdNoEnregCaf is not found.
        /// </summary>
        public bool bRechEnregTableProduitsWithCodeAndNoEnregCaf(StruArg strArgArg, TableProduits strPrdArg, TableProduitTer strPteArg, TableProduitAutre strPraArg)
        {
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From Produits ";
            szChaine = szChaine + "Left Join ProduitTer On (ProduitTer.pteNoEnregPrd = Produits.prdNoEnreg) ";
            szChaine = szChaine + "Left Join ProduitAutre On (ProduitAutre.praNoEnregPrd = Produits.prdNoEnreg) ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1);
            szChaine = szChaine + "prdNoEnregCaf = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPrdArg.vlPrdNoEnregCaf, false);
            szChaine = szChaine + " And prdCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL(strPrdArg.vszPrdCodeProduit, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableProduits(RecRecordSet, strPrdArg);
                ClassesDAO.RensStructTables.RensStruTableProduitTer(RecRecordSet, strPteArg);
                ClassesDAO.RensStructTables.RensStruTableProduitAutre(RecRecordSet, strPraArg);
                // Retourner true (Produit existant)
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                this.RazStructTables.RazStruTableProduits(strPrdArg);
                this.RazStructTables.RazStruTableProduitTer(strPteArg);
                this.RazStructTables.RazStruTableProduitAutre(strPraArg);
            }
            // Retourner false (Produit non existant)
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }

        /// <summary>
        /// Search by prdGuid as text; the Where keyword and the column name are built in this
        /// statement, and the formatted value is appended on the next.
        /// </summary>
        public bool bRechEnregTableProduitsWithGuid(StruArg strArgArg, TableProduits strPrdArg, TableProduitTer strPteArg, TableProduitAutre strPraArg)
        {
            ADODB.Recordset RecRecordSet = new Recordset();
            string szChaine = "Select * From Produits ";
            szChaine = szChaine + "Left Join ProduitTer On (ProduitTer.pteNoEnregPrd = Produits.prdNoEnreg) ";
            szChaine = szChaine + "Left Join ProduitAutre On (ProduitAutre.praNoEnregPrd = Produits.prdNoEnreg) ";
            szChaine = szChaine + Strings.Space(1) + "Where" + Strings.Space(1) + "prdGuid = ";
            szChaine = szChaine + ClassesDAO.Library.szRenvChaineSQL(strPrdArg.vszPrdGuid, false);

            /*--------  Ouvrir RecordSet -----------*/
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RecRecordSet, szChaine, strArgArg);
            // A positive count means the product was found; all three structures are filled before
            // the close.
            if (RecRecordSet.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableProduits(RecRecordSet, strPrdArg);
                ClassesDAO.RensStructTables.RensStruTableProduitTer(RecRecordSet, strPteArg);
                ClassesDAO.RensStructTables.RensStruTableProduitAutre(RecRecordSet, strPraArg);
                // Retourner true (Produit existant)
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
                return true;
            }
            else
            {
                // On a miss all three structures go to RazStructTables before the recordset is
                // closed.
                this.RazStructTables.RazStruTableProduits(strPrdArg);
                this.RazStructTables.RazStruTableProduitTer(strPteArg);
                this.RazStructTables.RazStruTableProduitAutre(strPraArg);
            }

            // Retourner false (Produit non existant)
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(RecRecordSet);
            return false;
        }
        #endregion
    }
}
