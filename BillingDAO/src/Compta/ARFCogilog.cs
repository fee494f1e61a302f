using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Text;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Compta
{
    //***********************************************************************************************************************
    //
    /// <summary>
    /// Permettra de gérer la lecture fichier ARF crée par Cogilog Ligne comptable. 
    /// </summary>
    //
    //***********************************************************************************************************************
    public class ARFCogilog
    {
        #region Public datas strings, strucures

        /// <summary>
        /// Section names are compared exactly, accents included, with the second tab column of a
        /// "**Compta" line. elementInconnu is the state before the first section header and after
        /// any header with an unknown name.
        /// </summary>
        private const string elementComptes = "Comptes";
        private const string elementJournaux = "Journaux";
        private const string elementSectionsAnalytiques = "Sections analytiques";
        private const string elementEcritures = "Ecritures";
        private const string elementTVACollectee = "TVA collectée";
        private const string elementTVADeductible = "TVA déductible";
        private const string elementInconnu = "Inconnu";

        /// <summary>
        /// Entry-line field names are matched against the text of the "#" header cells stored in
        /// DicoPosFieldLigARF. The match is exact, so spacing and accents must agree, for example
        /// "Date début CCA/ PCA" with its space after the slash.
        /// </summary>
        public const string fieldNameLigJournal = "Journal";
        public const string fieldNameLigDate = "Date";
        public const string fieldNameLigPiece = "Pièce";
        public const string fieldNameLigCompte = "Compte";
        public const string fieldNameLigSection = "Section";
        public const string fieldNameLigLibelle = "Libellé";
        public const string fieldNameLigEcheance = "Échéance";
        public const string fieldNameLigDebit = "Débit";
        public const string fieldNameLigCredit = "Crédit";
        public const string fieldNameLigIntituleJournal = "Intitulé journal";
        public const string fieldNameLigIntituleCompte = "Intitulé compte";
        public const string fieldNameLigIntituleSection = "Intitulé section";
        public const string fieldNameLigLettrage = "Lettrage";
        public const string fieldNameLigPointage = "Pointage";
        public const string fieldNameLigCodeFin = "Code fin";
        public const string fieldNameLigReference = "Référence";
        public const string fieldNameLigInformations = "Informations";
        public const string fieldNameLigVierge = "Vierge";
        public const string fieldNameLigLien = "Lien";
        public const string fieldNameLigDateLettrage = "Date lettrage";
        public const string fieldNameLigDatePrelettrage = "Date Prélettrage";
        public const string fieldNameLigDateDebutCCAPCA = "Date début CCA/ PCA";
        public const string fieldNameLigDateFinCCAPCA = "Date fin CCA/ PCA";
        public const string fieldNameLigEcritureAutomatiqueAutorisee = "Écriture automatique autorisée";

        #endregion Public datas strings, strucures

        #region Private datas strings, strucures

        /// <summary>
        /// Passed unchanged to every DAO object this class builds. It also supplies strArg, the
        /// database path and the folder code at the start of the run.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Built in the constructor from the same two arguments. It drives the per-line progress
        /// display and owns the separate connection used for fiscal-year numbering.
        /// </summary>
        private ARFComptaTRA ARFComptaTRA { get; set; }

        /// <summary>
        /// Created and opened in OuvrirBaseComptaMdb. Every ParametreARF, ExerciceARF, ErreurARF
        /// and line object built during the read shares it, so it must be open before
        /// ReadFilePathFileNameTxtARFFrm runs.
        /// </summary>
        private OleDbConnection MyConnection { get; set; }

        /// <summary>
        /// True only between a successful Open and the next close, and tested by
        /// CloseBaseComptaMdb.
        /// </summary>
        private bool IsOpenCnnComptaMdb01 { get; set; }

        /// <summary>
        /// Maps a tab column index to its field name. The entry point sets it to an empty map, so
        /// an entry line read before any "#" header finds no columns, gets no date and is rejected
        /// with the date error.
        /// </summary>
        private Dictionary<int, PosFieldLigARF> DicoPosFieldLigARF { get; set; }

        /// <summary>
        /// Loaded once per read for the folder code. Its size limits are read by every truncation
        /// step in the line handlers.
        /// </summary>
        private ParametreARF ParametreARF { get; set; }

        /// <summary>
        /// Only its existence is checked before reading. The line handlers never read it.
        /// </summary>
        private ExerciceARF ExerciceARF { get; set; }

        #endregion Private datas strings, strucures

        #region Public and Friend methods

        //=================================================================== CONSTRUCTORS ==============================================================

        public ARFCogilog(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // The constructor only stores references and opens nothing; the database is opened
            // later by OuvrirBaseComptaMdb.
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // ARFComptaTRA is created here so that the same instance serves both the fiscal-year
            // numbering and the progress display during the read.
            this.ARFComptaTRA = new ARFComptaTRA(this.ArgumentsDAO, this.ClassesDAO);

            // Starting false means a CloseBaseComptaMdb call made before any open does nothing and
            // still returns true.
            IsOpenCnnComptaMdb01 = false;
        }

        #endregion Public and Friend methods

        #region Private methods

        /// <summary>
        /// Any processing error ends the whole process right here, after closing the database, so
        /// callers never see the false value returned from a catch block and no result file is
        /// written on that path.
        /// </summary>
        private void AfterCatchTra(ref StruSynchroOlg strSynchroOlgArg)
        {
            // The database is closed before Application.Exit and Environment.Exit stop the
            // process, so the connection is released on the error path as well.
            CloseBaseComptaMdb(ref strSynchroOlgArg);
            //***Fermer l'application directement
            System.Windows.Forms.Application.Exit();
            // Exit code 0 is sent even though the process is stopping on an error.
            System.Environment.Exit(0);
        }

        //***********************************************************************************************************************
        //
        /// <summary>
        /// Closes the data base mdb.
        /// </summary>
        //
        //***********************************************************************************************************************
        private bool CloseBaseComptaMdb(ref StruSynchroOlg strSynchroOlgArg)
        {
            // Stays true when nothing was open; only an exception from Close makes it false.
            bool functionReturnValue = true;

            try
            {
                // The flag keeps a second close from running on a connection that was never opened
                // or is already closed; this method is called both on the normal path and from
                // AfterCatchTra.
                if (IsOpenCnnComptaMdb01)
                {
                    this.MyConnection.Close();
                    IsOpenCnnComptaMdb01 = false;
                }
            }
            catch (Exception ex)
            {
                // A close failure is reported with these flags and yields false. The entry point
                // then turns the overall result to false.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "CloseBaseComptaMdb", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                functionReturnValue = false;
            }
            return functionReturnValue;
        }

        //***********************************************************************************************************************
        //
        /// <summary>
        /// Opens the data base mdb.
        /// </summary>
        //
        //***********************************************************************************************************************
        private bool OuvrirBaseComptaMdb(ref StruSynchroOlg strSynchroOlgArg)
        {
            bool returnValue = true;
            // szMessage holds the "Access : " prefix plus the path once the path is known, so an
            // exception from Open reports which file failed. It is reset to "" after a successful
            // open.
            string szMessage = "";

            try
            {
                // An empty database path returns false without opening anything and without
                // showing an error.
                if ((Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.szPathFileNameComptaMdb)) > 0))
                {
                    szMessage = "Access : " + this.ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.szPathFileNameComptaMdb);

                    // The path is put into the Jet 4.0 OLE DB connection string as it stands,
                    // between "Data Source=" and the closing semicolon.
                    string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strSynchroOlgArg.szPathFileNameComptaMdb + ";";
                    this.MyConnection = new OleDbConnection();
                    this.MyConnection.ConnectionString = connectionString;
                    this.MyConnection.Open();

                    // The flag is set only after Open returns. An Open that throws leaves it
                    // false, and the later close attempt then skips Close.
                    IsOpenCnnComptaMdb01 = true;
                }
                else
                {
                    // An empty path yields false, so the entry point skips the file read but still
                    // calls CloseBaseComptaMdb, which finds nothing open.
                    returnValue = false;
                }

                szMessage = "";
            }
            catch(Exception ex)
            {
                // The error text joins szMessage with the path. The call to AfterCatchTra that
                // follows closes the database and ends the process.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "OuvrirBaseComptaMdb", szMessage + this.ClassesDAO.CopyLibrary.szNullVide(strSynchroOlgArg.szPathFileNameComptaMdb), EnumWithArgLineCmde.No, EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                AfterCatchTra(ref strSynchroOlgArg);
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// The separator is always added, so a first note on an empty comment begins with " ; ",
        /// e.g. " ; Ancien code ...".
        /// </summary>
        private string AddInCommentaire(string commentaireArg, string textToAdd)
        {
            return this.ClassesDAO.CopyLibrary.szNullVide(commentaireArg) + " ; " + textToAdd;
        }

        //***********************************************************************************************************************
        //
        /// <summary>
        /// Traiter une ligne de Code Section A.
        /// </summary>
        //
        //***********************************************************************************************************************
        private bool TraiterUneLigneSectionsAnalytiques(ref StruSynchroOlg strSynchroOlgArg, string lineRead)
        {
            // Column 0 is the section code and column 1 its label; any further columns are
            // ignored.
            bool functionReturnValue = true;

            try
            {
                // For example, "A100\tVentes export" splits into ["A100", "Ventes export"]. A line
                // with no tab gives one element and is skipped by the length test.
                var valueArray = Strings.Split(lineRead, "\t");
                // Lines with fewer than two columns or an empty first column are skipped silently,
                // with no error recorded.
                if (valueArray.Length > 1 && !string.IsNullOrWhiteSpace(valueArray[0]))
                {
                    // A new object is built for each line on the shared connection and tagged with
                    // the folder code, so the Exists test and the Insert apply to this folder.
                    SectAnaARF sectAnaARF = new SectAnaARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO);
                    sectAnaARF.vszSenCodeDossier = strSynchroOlgArg.szCodeDossierARF;

                    sectAnaARF.vszSenCode = valueArray[0];
                    sectAnaARF.vszSenLibelle = valueArray[1];

                    // lNullZero turns a missing limit into 0, and then any non-empty code is
                    // longer than the limit and gets truncated.
                    var tailleCodeSecAna = this.ClassesDAO.CopyLibrary.lNullZero(this.ParametreARF.vlPrfTailleCodeSectAna);
                    // The label limit follows the same lNullZero rule as the code limit above.
                    var tailleLibelleSecAna = this.ClassesDAO.CopyLibrary.lNullZero(this.ParametreARF.vlPrfTailleLibelleSectAna);

                    // With a code limit of 4 and the code "ABCDEF", the comment becomes " ; Ancien
                    // code de section analytique ABCDEF.", the code becomes "ABCD", and the error
                    // reads "...ABCD a été tronqué à 4 caractères."
                    if (sectAnaARF.vszSenCode.Length > tailleCodeSecAna)
                    {
                        // The old value is written to the comment before truncation so it is not
                        // lost; the error message that follows already holds the shortened code.
                        sectAnaARF.vszSenCommentaire = AddInCommentaire(sectAnaARF.vszSenCommentaire, "Ancien code de section analytique " + sectAnaARF.vszSenCode + ".");
                        sectAnaARF.vszSenCode = this.ClassesDAO.CopyLibrary.Mid(sectAnaARF.vszSenCode, 1, tailleCodeSecAna);

                        // Each error row records the current file line number from
                        // lLastNoEnregReadCogilog and the folder code, so the log can be traced
                        // back to the source line.
                        var erreurARF = new ErreurARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO)
                        {
                            vlEraNumeroLigneImport = strSynchroOlgArg.lLastNoEnregReadCogilog,
                            vszEraLibelle = string.Format("Le code section analytique {0} a été tronqué à {1} caractères.", sectAnaARF.vszSenCode, tailleCodeSecAna),
                            vszEraCodeDossier = strSynchroOlgArg.szCodeDossierARF,
                        };
                        erreurARF.Insert();
                    }
                    // The label is checked after the code may have been shortened, so the
                    // old-label comment and the error text pair the label with the shortened code.
                    if (sectAnaARF.vszSenLibelle.Length > tailleLibelleSecAna)
                    {
                        sectAnaARF.vszSenCommentaire = AddInCommentaire(sectAnaARF.vszSenCommentaire, "Ancien libellé de section analytique " + sectAnaARF.vszSenLibelle + " / " + sectAnaARF.vszSenCode + ".");
                        sectAnaARF.vszSenLibelle = this.ClassesDAO.CopyLibrary.Mid(sectAnaARF.vszSenLibelle, 1, tailleLibelleSecAna);

                        var erreurARF = new ErreurARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO)
                        {
                            vlEraNumeroLigneImport = strSynchroOlgArg.lLastNoEnregReadCogilog,
                            vszEraLibelle = string.Format("Le libellé de la section analytique {0} a été tronqué à {1} caractères / {2}.", sectAnaARF.vszSenLibelle, tailleLibelleSecAna, sectAnaARF.vszSenCode),
                            vszEraCodeDossier = strSynchroOlgArg.szCodeDossierARF,
                        };
                        erreurARF.Insert();
                    }

                    // Duplicates are not overwritten: the first row for a code is kept and each
                    // later one is only logged. Since the check runs after truncation, two long
                    // codes sharing a prefix count as duplicates.
                    if (!sectAnaARF.Exists())
                    {
                        // Only a section not yet found for this folder is inserted, together with
                        // any comment collected from truncation.
                        sectAnaARF.Insert();
                    }
                    else
                    {
                        var erreurARF = new ErreurARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO)
                        {
                            vlEraNumeroLigneImport = strSynchroOlgArg.lLastNoEnregReadCogilog,
                            vszEraLibelle = "Le code section analytique " + sectAnaARF.vszSenCode + " a été déjà été ajouté dans la table SectAnaARF.",
                            vszEraCodeDossier = strSynchroOlgArg.szCodeDossierARF,
                        };
                        erreurARF.Insert();
                    }
                }
            }
            catch (Exception ex)
            {
                // The false value is set first, and the dialog and AfterCatchTra then end the
                // process.
                functionReturnValue = false;

                // The raw line is passed as detail, so the log shows the exact text that caused
                // the exception.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TraiterUneLigneSectionsAnalytiques", lineRead, EnumWithArgLineCmde.No, EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);                

                AfterCatchTra(ref strSynchroOlgArg);
            }
            return functionReturnValue;
        }

        /// <summary>
        /// An account number made only of digits is a general account and uses the general code
        /// length; any other character selects the auxiliary account length.
        /// </summary>
        private int GetLimiteNumeroCompte(string numeroCompte)
        {
            // For example, "411000" contains only digits and takes vlPrfTailleCodeCompte, while
            // "CLI0042" contains letters and takes vlPrfTailleCodeCompteAux.
            if (ClassesDAO.Library.bChaineWithOnlyCaracterNum(numeroCompte))
            {
                return this.ClassesDAO.CopyLibrary.lNullZero(this.ParametreARF.vlPrfTailleCodeCompte);
            }
            return this.ClassesDAO.CopyLibrary.lNullZero(this.ParametreARF.vlPrfTailleCodeCompteAux);
        }

        //***********************************************************************************************************************
        //
        /// <summary>
        /// Traiter une ligne de comptes.
        /// </summary>
        //
        //***********************************************************************************************************************
        private bool TraiterUneLigneComptes(ref StruSynchroOlg strSynchroOlgArg, string lineRead)
        {
            // Same flow as the analytic-section handler, except that the number limit depends on
            // the account number itself.
            bool functionReturnValue = true;

            try
            {
                var valueArray = Strings.Split(lineRead, "\t");
                if (valueArray.Length > 1 && !string.IsNullOrWhiteSpace(valueArray[0]))
                {
                    // One CompteARF per line, bound to the shared connection and this folder's
                    // code.
                    CompteARF compteARF = new CompteARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO);
                    compteARF.vszCopCodeDossier = strSynchroOlgArg.szCodeDossierARF;

                    compteARF.vszCopNumero = valueArray[0];
                    compteARF.vszCopLibelle = valueArray[1];

                    // The limit is chosen from the untruncated number, so a letter anywhere in it
                    // selects the auxiliary length even when that letter falls past the cut.
                    var tailleCompte = this.GetLimiteNumeroCompte(compteARF.vszCopNumero);
                  
                    var tailleLibelleCompte = this.ClassesDAO.CopyLibrary.lNullZero(this.ParametreARF.vlPrfTailleLibelleCompte);

                    // With a general limit of 6, "4110000001" becomes "411000", the comment keeps
                    // the full number, and the error shows the shortened one.
                    if (compteARF.vszCopNumero.Length > tailleCompte)
                    {
                        compteARF.vszCopCommentaire = AddInCommentaire(compteARF.vszCopCommentaire, "Ancien numéro de compte " + compteARF.vszCopNumero + ".");
                        compteARF.vszCopNumero = this.ClassesDAO.CopyLibrary.Mid(compteARF.vszCopNumero, 1, tailleCompte);

                        var erreurARF = new ErreurARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO)
                        {
                           vlEraNumeroLigneImport = strSynchroOlgArg.lLastNoEnregReadCogilog,
                           vszEraLibelle = string.Format("Le numéro du compte {0} a été tronqué à {1} caractères.", compteARF.vszCopNumero, tailleCompte),
                           vszEraCodeDossier = strSynchroOlgArg.szCodeDossierARF,
                        };
                        erreurARF.Insert();
                    }

                    // The label limit is a single value for general and auxiliary accounts alike.
                    if (compteARF.vszCopLibelle.Length > tailleLibelleCompte)
                    {
                        compteARF.vszCopCommentaire = AddInCommentaire(compteARF.vszCopCommentaire, "Ancien libellé de compte " + compteARF.vszCopLibelle + " / " + compteARF.vszCopNumero + ".");
                        compteARF.vszCopLibelle = this.ClassesDAO.CopyLibrary.Mid(compteARF.vszCopLibelle, 1, tailleLibelleCompte);

                        var erreurARF = new ErreurARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO)
                        {
                            vlEraNumeroLigneImport = strSynchroOlgArg.lLastNoEnregReadCogilog,
                            vszEraLibelle = string.Format("Le libellé du compte {0} a été tronqué à {1} caractères / {2}.", compteARF.vszCopLibelle, tailleLibelleCompte, compteARF.vszCopNumero),
                            vszEraCodeDossier = strSynchroOlgArg.szCodeDossierARF,
                        };
                        erreurARF.Insert();
                    }

                    // The duplicate test runs on the shortened number, so two long numbers with
                    // the same first characters meet here and only the first is stored.
                    if (!compteARF.Exists())
                    {
                        compteARF.Insert();
                    }
                    else
                    {
                        // A duplicate adds only an error row; the existing account keeps its first
                        // label and comment.
                        var erreurARF = new ErreurARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO)
                        {
                           vlEraNumeroLigneImport = strSynchroOlgArg.lLastNoEnregReadCogilog,
                           vszEraLibelle = "Le numéro de compte " + compteARF.vszCopNumero + " a été déjà été ajouté dans la table CompteARF.",
                           vszEraCodeDossier = strSynchroOlgArg.szCodeDossierARF,
                        };
                        erreurARF.Insert();
                    }
                }
            }
            catch (Exception ex)
            {
                functionReturnValue = false;

                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TraiterUneLigneComptes", lineRead, EnumWithArgLineCmde.No, EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                
                AfterCatchTra(ref strSynchroOlgArg);
            }
            return functionReturnValue;
        }

        private string GetCodeJournal(string codeJour)
        {
            // Only the exact codes "AD" and "AN" gain the "NNN" suffix, e.g. "AN" becomes "ANNNN";
            // every other code, including empty, is returned unchanged. With a journal code limit
            // below 5, the truncation step cuts the suffix off again.
            if (codeJour == "AD" || codeJour == "AN")
            {
                return codeJour + "NNN";
            }
            return codeJour;
        }

        //***********************************************************************************************************************
        //
        /// <summary>
        /// Traiter une ligne de journaux.
        /// </summary>
        //
        //***********************************************************************************************************************
        private bool TraiterUneLigneJournaux(ref StruSynchroOlg strSynchroOlgArg, string lineRead)
        {
            // Journals follow the same pattern, except that both the code and the label first pass
            // through GetCodeJournal.
            bool functionReturnValue = true;

            try
            {
                var valueArray = Strings.Split(lineRead, "\t");
                if (valueArray.Length > 1 && !string.IsNullOrWhiteSpace(valueArray[0]))
                {
                    JournalARF journalARF = new JournalARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO);
                    journalARF.vszJonCodeDossier = strSynchroOlgArg.szCodeDossierARF;

                    // For example, "AN" becomes "ANNNN". With a journal code limit of 3, the
                    // truncation below then stores "ANN" and logs "Ancien code de journal ANNNN."
                    // in the comment.
                    journalARF.vszJonCode = GetCodeJournal(valueArray[0]);
                    // The label goes through the same mapping, so a label that is exactly "AD" or
                    // "AN" is widened too.
                    journalARF.vszJonLibelle = GetCodeJournal(valueArray[1]);

                    // The code limit read here is the same vlPrfTailleCodeJournal later applied to
                    // the journal column of entry lines, which keeps both tables' codes the same
                    // length.
                    var tailleCodeJournal = this.ClassesDAO.CopyLibrary.lNullZero(this.ParametreARF.vlPrfTailleCodeJournal);
                    var tailleLibelleJournal = this.ClassesDAO.CopyLibrary.lNullZero(this.ParametreARF.vlPrfTailleLibelleJournal);

                    if (journalARF.vszJonCode.Length > tailleCodeJournal)
                    {
                        journalARF.vszJonCommentaire = AddInCommentaire(journalARF.vszJonCommentaire, "Ancien code de journal " + journalARF.vszJonCode + ".");
                        journalARF.vszJonCode = this.ClassesDAO.CopyLibrary.Mid(journalARF.vszJonCode, 1, tailleCodeJournal);

                        var erreurARF = new ErreurARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO)
                        {
                           vlEraNumeroLigneImport = strSynchroOlgArg.lLastNoEnregReadCogilog,
                           vszEraLibelle = string.Format("Le code journal {0} a été tronqué à {1} caractères.", journalARF.vszJonCode, tailleCodeJournal),
                           vszEraCodeDossier = strSynchroOlgArg.szCodeDossierARF,
                        };
                        erreurARF.Insert();
                    }

                    if (journalARF.vszJonLibelle.Length > tailleLibelleJournal)
                    {
                        journalARF.vszJonCommentaire = AddInCommentaire(journalARF.vszJonCommentaire, "Ancien libellé de journal " + journalARF.vszJonLibelle + " / " + journalARF.vszJonCode + ".");
                        journalARF.vszJonLibelle = this.ClassesDAO.CopyLibrary.Mid(journalARF.vszJonLibelle, 1, tailleLibelleJournal);

                        var erreurARF = new ErreurARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO)
                        {
                           vlEraNumeroLigneImport = strSynchroOlgArg.lLastNoEnregReadCogilog,
                           vszEraLibelle = string.Format("Le libellé du journal {0} a été tronqué à {1} caractères / {2}.", journalARF.vszJonLibelle, tailleLibelleJournal, journalARF.vszJonCode),
                           vszEraCodeDossier = strSynchroOlgArg.szCodeDossierARF,
                        };
                        erreurARF.Insert();
                    }

                    // The existence test uses the mapped and shortened code, so a file journal
                    // "AN" and a file journal "ANNNN" end up as the same stored code.
                    if (!journalARF.Exists())
                    {
                        journalARF.Insert();
                    }
                    else
                    {
                        var erreurARF = new ErreurARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO)
                        {
                           vlEraNumeroLigneImport = strSynchroOlgArg.lLastNoEnregReadCogilog,
                           vszEraLibelle = "Le code de journal " + journalARF.vszJonCode + " a été déjà été ajouté dans la table JournalARF.",
                           vszEraCodeDossier = strSynchroOlgArg.szCodeDossierARF,
                        };
                        erreurARF.Insert();
                    }
                }
            }
            catch (Exception ex)
            {
                functionReturnValue = false;

                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TraiterUneLigneJournaux", lineRead, EnumWithArgLineCmde.No, EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                
                AfterCatchTra(ref strSynchroOlgArg);
            }
            return functionReturnValue;
        }

        //***********************************************************************************************************************
        //
        /// <summary>
        /// Traiter une ligne d'écritures.
        /// </summary>
        //
        //***********************************************************************************************************************
        private bool TraiterUneLigneEcritures(ref StruSynchroOlg strSynchroOlgArg, string lineRead)
        {
            // Entry lines are rejected by error rows rather than by exceptions; only an unexpected
            // exception returns false and ends the process.
            bool functionReturnValue = true;

            try
            {
                var valueArray = Strings.Split(lineRead, "\t");
                // Unlike the table sections, an empty first cell does not skip the line; the
                // column map alone decides which cells are read.
                if (valueArray.Length > 1)
                {
                    // A new line object is built for each physical line and receives the file line
                    // number, the folder code and 1 for vlArlLignePriseEnCompte.
                    LigneComptableTRA ligneComptableTRA = new LigneComptableTRA(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO);

                    ligneComptableTRA.vlArlNumeroLigneImport = strSynchroOlgArg.lLastNoEnregReadCogilog;
                    ligneComptableTRA.viArlLignePriseEnCompte = 1;
                    ligneComptableTRA.vszArlCodeDossier = strSynchroOlgArg.szCodeDossierARF;

                    // The loop stops before UBound, so the last tab-separated column is never
                    // mapped; a line split into n columns reads only columns 0 to n-2.
                    for (int i = 0; i < Information.UBound(valueArray); i++)
                    {
                        PosFieldLigARF posFieldLigARF;
                        // A column with no entry in the map is skipped, so an entry line with more
                        // columns than the last header simply ignores the extras.
                        if (this.DicoPosFieldLigARF.TryGetValue(i, out posFieldLigARF))
                        {
                            // Field names are matched exactly. Any header name not listed in the
                            // cases falls to default and its value is dropped.
                            switch (this.ClassesDAO.CopyLibrary.szNullVide(posFieldLigARF.FieldName))
                            {
                                case fieldNameLigJournal:
                                    // AD and AN codes are widened the same way as in the journal
                                    // table, so entry lines keep matching their journals.
                                    ligneComptableTRA.vszArlCodeJournal = GetCodeJournal(valueArray[i]);
                                    break;
                                case fieldNameLigDate:
                                    // The result is nullable, and the check after the loop rejects
                                    // the line when it has no value.
                                    ligneComptableTRA.vArlDate = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(valueArray[i]);
                                    break;
                                case fieldNameLigPiece:
                                    // The piece number is kept as read here; it is shortened only
                                    // after the line passes every check.
                                    ligneComptableTRA.vszArlNumeroPieceTra = valueArray[i];
                                    break;
                                case fieldNameLigCompte:
                                    ligneComptableTRA.vszArlNumeroCompte = valueArray[i];
                                    break;
                                case fieldNameLigSection:
                                    {
                                        // The section limit is the same one used for the
                                        // analytic-section table, so a shortened entry code
                                        // matches a shortened table code.
                                        var tailleSecAna = this.ClassesDAO.CopyLibrary.lNullZero(this.ParametreARF.vlPrfTailleCodeSectAna);

                                        var code = valueArray[i];
                                        if (string.IsNullOrWhiteSpace(code))
                                        {
                                            // An empty section cell skips only this column,
                                            // because continue goes to the next column of the for
                                            // loop and leaves the entry without a section.
                                            continue;
                                        }
                                        // Unlike in the section table, a long section code here
                                        // adds only a comment, with no error row.
                                        if (code.Length > tailleSecAna)
                                        {
                                            ligneComptableTRA.vszArlCommentaire = this.AddInCommentaire(ligneComptableTRA.vszArlCommentaire, "Code section analytique : " + code + ".");
                                            // Mid is 1-based. With a limit of 6, "ABCDEFGH"
                                            // becomes "ABCDEF", which gives
                                            // vszArlSectionAnalytiqueTra "axe1:ABCDEF".
                                            code = this.ClassesDAO.CopyLibrary.Mid(code, 1 , tailleSecAna);
                                        }
                                        // The section is stored twice: prefixed with "axe1:" for
                                        // the TRA form, and bare as the formatted section.
                                        ligneComptableTRA.vszArlSectionAnalytiqueTra = "axe1:" + code;
                                        ligneComptableTRA.vszArlSectionsFormatees = code;                                        
                                    }
                                    break;
                                case fieldNameLigLibelle:
                                    ligneComptableTRA.vszArlLibelleEcritureTra = valueArray[i];
                                    break;
                                case fieldNameLigEcheance:
                                    ligneComptableTRA.vArlDateEcheance = this.ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(valueArray[i]);
                                    break;
                                case fieldNameLigDebit:
                                    // Debit and credit are parsed separately with the same flags.
                                    // A missing cell leaves its amount unset, and lfNullZero
                                    // treats an unset amount as 0 in the checks below.
                                    ligneComptableTRA.vlfArlMontantDebitTra = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithStringAndFormateNombre(valueArray[i], true, false);
                                    break;
                                case fieldNameLigCredit:
                                    ligneComptableTRA.vlfArlMontantCreditTra = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithStringAndFormateNombre(valueArray[i], true, false);
                                    break;
                                case fieldNameLigIntituleJournal:
                                    // The journal label also goes through GetCodeJournal, as in
                                    // the journal table, so an "AD" or "AN" label is widened the
                                    // same way.
                                    ligneComptableTRA.vszArlLibelleJournal = GetCodeJournal(valueArray[i]);
                                    break;
                                case fieldNameLigIntituleCompte:
                                    ligneComptableTRA.vszArlLibelleCompte = valueArray[i];
                                    break;
                                case fieldNameLigIntituleSection:
                                    ligneComptableTRA.vszArlLibelleSectAna = valueArray[i];
                                    break;
                                case fieldNameLigLettrage:
                                    ligneComptableTRA.vszArlLettrageTra = valueArray[i];
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    // Checks run in a fixed order and only the first failing one is logged; a line
                    // with no date and no amount records only the date error. These rejections
                    // carry no folder code, unlike the truncation errors.
                    if (!ligneComptableTRA.vArlDate.HasValue)
                    {
                        var erreurARF = new ErreurARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO)
                        {
                           vlEraNumeroLigneImport = strSynchroOlgArg.lLastNoEnregReadCogilog,
                           vszEraLibelle = "Cette ligne a une date nulle ou une date mal formatée.",
                        };
                        erreurARF.Insert();
                    }
                    else if ((this.ClassesDAO.CopyLibrary.lfNullZero(ligneComptableTRA.vlfArlMontantCreditTra) == 0) && (this.ClassesDAO.CopyLibrary.lfNullZero(ligneComptableTRA.vlfArlMontantDebitTra) == 0))
                    {
                        var erreurARF = new ErreurARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO)
                        {
                           vlEraNumeroLigneImport = strSynchroOlgArg.lLastNoEnregReadCogilog, 
                           vszEraLibelle = "Ligne comptable non prise en compte, débit et crédit sont nuls.",
                        };
                        erreurARF.Insert();
                    }
                    else if (string.IsNullOrWhiteSpace(ligneComptableTRA.vszArlNumeroCompte))
                    {
                        var erreurARF = new ErreurARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO)
                       {
                           vlEraNumeroLigneImport = strSynchroOlgArg.lLastNoEnregReadCogilog, 
                           vszEraLibelle = "Ligne comptable non prise en compte, le numéro de compte n'est pas précisé.",
                        };
                        erreurARF.Insert();
                    }
                    else if (string.IsNullOrWhiteSpace(ligneComptableTRA.vszArlCodeJournal))
                    {
                        var erreurARF = new ErreurARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO)
                        {
                           vlEraNumeroLigneImport = strSynchroOlgArg.lLastNoEnregReadCogilog, 
                           vszEraLibelle = "Ligne comptable non prise en compte, le journal n'est pas précisé.",
                        };
                        erreurARF.Insert();
                    }
                    else
                    {
                        // Truncation happens only after the line has passed every check, and the
                        // full value goes into the comment first, so the original text can still
                        // be found after Mid shortens it.
                        var tmp = GetLimiteNumeroCompte(ligneComptableTRA.vszArlNumeroCompte);
                        // With a general limit of 6, "4110000001" is stored as "411000" and the
                        // comment gains " ; Numéro de compte : 4110000001."
                        if (ligneComptableTRA.vszArlNumeroCompte.Length > tmp)
                        {
                            ligneComptableTRA.vszArlCommentaire = AddInCommentaire(ligneComptableTRA.vszArlCommentaire, "Numéro de compte : " + ligneComptableTRA.vszArlNumeroCompte + ".");
                            ligneComptableTRA.vszArlNumeroCompte = this.ClassesDAO.CopyLibrary.Mid(ligneComptableTRA.vszArlNumeroCompte, 1, tmp);
                        }
                        // This compares with the raw parameter while Mid below uses lNullZero of
                        // it; both agree when the parameter holds a value.
                        if (ligneComptableTRA.vszArlCodeJournal.Length > this.ParametreARF.vlPrfTailleCodeJournal)
                        {
                            ligneComptableTRA.vszArlCommentaire = AddInCommentaire(ligneComptableTRA.vszArlCommentaire, "Code journal : " + ligneComptableTRA.vszArlCodeJournal + ".");
                            ligneComptableTRA.vszArlCodeJournal = this.ClassesDAO.CopyLibrary.Mid(ligneComptableTRA.vszArlCodeJournal, 1, this.ClassesDAO.CopyLibrary.lNullZero(this.ParametreARF.vlPrfTailleCodeJournal));
                        }
                        if (!string.IsNullOrWhiteSpace(ligneComptableTRA.vszArlLibelleEcritureTra))
                        {
                            // A blank label is left as it is; only a non-blank label longer than
                            // vlPrfTailleLibelleLigne is shortened, with its full text kept in the
                            // comment.
                            if (ligneComptableTRA.vszArlLibelleEcritureTra.Length > this.ParametreARF.vlPrfTailleLibelleLigne)
                            {
                                ligneComptableTRA.vszArlCommentaire = AddInCommentaire(ligneComptableTRA.vszArlCommentaire, "Libellé : " + ligneComptableTRA.vszArlLibelleEcritureTra + ".");
                                ligneComptableTRA.vszArlLibelleEcritureTra = this.ClassesDAO.CopyLibrary.Mid(ligneComptableTRA.vszArlLibelleEcritureTra, 1, this.ClassesDAO.CopyLibrary.lNullZero(this.ParametreARF.vlPrfTailleLibelleLigne));
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(ligneComptableTRA.vszArlNumeroPieceTra))
                        {
                            // The piece number follows the same rule as the label, using the
                            // vlPrfTailleNumeroPiece limit.
                            if (ligneComptableTRA.vszArlNumeroPieceTra.Length > this.ParametreARF.vlPrfTailleNumeroPiece)
                            {
                                ligneComptableTRA.vszArlCommentaire = AddInCommentaire(ligneComptableTRA.vszArlCommentaire, "NoPièce : " + ligneComptableTRA.vszArlNumeroPieceTra + ".");
                                ligneComptableTRA.vszArlNumeroPieceTra = this.ClassesDAO.CopyLibrary.Mid(ligneComptableTRA.vszArlNumeroPieceTra, 1, this.ClassesDAO.CopyLibrary.lNullZero(this.ParametreARF.vlPrfTailleNumeroPiece));
                            }
                        }

                        // Only lines that pass every check reach Insert; a rejected line leaves
                        // just its error row.
                        ligneComptableTRA.Insert();
                    }
                }
            }
            catch (Exception ex)
            {
                functionReturnValue = false;

                // The raw line goes to the log before AfterCatchTra closes the database and ends
                // the process.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TraiterUneLigneEcritures", lineRead, EnumWithArgLineCmde.No, EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                
                AfterCatchTra(ref strSynchroOlgArg);
            }

            return functionReturnValue;
        }
        //***********************************************************************************************************************
        //
        /// <summary>
        /// Traiter l'entete d'une ligne d'ecritures.
        /// </summary>
        //
        //***********************************************************************************************************************
        private bool TraiterEnteteUneLigneEcritures(ref StruSynchroOlg strSynchroOlgArg, string lineRead)
        {
            // Header lines only build the column map; they write nothing to the database.
            bool functionReturnValue = true;
            try
            {
                var valueArray = Strings.Split(lineRead, "\t");
                // A header with no tab gives one element and leaves the previous map in place.
                if (valueArray.Length > 1)
                {
                    // The map is rebuilt on every header line inside the entries section, so each
                    // new header replaces the column layout used by the entry lines that follow
                    // it.
                    this.DicoPosFieldLigARF = new Dictionary<int, PosFieldLigARF>();
                    // Same bound as the data lines: the last header column gets no entry, so
                    // header and data positions stay aligned on the same indexes.
                    for (int i = 0; i < Information.UBound(valueArray); i++)
                    {
                        PosFieldLigARF posFieldLigARF;
                        // The dictionary is new and each index is added once, so this lookup
                        // misses for every column and each index gets exactly one entry.
                        if (!this.DicoPosFieldLigARF.TryGetValue(i, out posFieldLigARF))
                        {
                            posFieldLigARF = new PosFieldLigARF();
                            // Pos repeats the dictionary key, so it equals the index of the column
                            // in the split line.
                            posFieldLigARF.Pos = i;
                            // We have a value like "ã.Journal" or "ê.Date" or "Vierge"
                            if (i > 0)
                            {
                                posFieldLigARF.FieldName = valueArray[i];
                            }
                            else if (!string.IsNullOrWhiteSpace(valueArray[i]))
                            {
                                // The first header cell carries a one-character prefix before the
                                // field name, which is dropped here so it matches constants such
                                // as "Journal"; later cells are used as they stand.
                                posFieldLigARF.FieldName = valueArray[i].Substring(1);
                            }
                            else
                            {
                                // A blank first cell keeps its blank name, which matches no field
                                // case, so column 0 is then ignored in the entry lines.
                                posFieldLigARF.FieldName = valueArray[i];
                            }
                            this.DicoPosFieldLigARF[i] = posFieldLigARF;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                functionReturnValue = false;

                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TraiterEnteteUneLigneEcritures", lineRead, EnumWithArgLineCmde.No, EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                
                AfterCatchTra(ref strSynchroOlgArg);
            }
            return functionReturnValue;
        }

        //***********************************************************************************************************************
        //
        /// <summary>
        /// Reads the file path file name txtARF frm.
        /// </summary>
        //
        //***********************************************************************************************************************
        private bool ReadFilePathFileNameTxtARFFrm(ref StruSynchroOlg strSynchroOlgArg)
        {
            // Both start null so the finally block closes only what was actually created.
            StreamReader srcStreamReader = null;
            FileStream fileStream = null;
            bool functionReturnValue = true;

            try
            {
                // Counters are reset before every read, so line numbers in the error log start
                // again at 1 for each file. The last counter starts at -10000, and it is only used
                // by the progress display.
                strSynchroOlgArg.lLastNoEnregReadCogilog = 0;
                strSynchroOlgArg.lCpteur = 0;
                strSynchroOlgArg.lCpteurBis = -10000;
                // FileMode.Open requires the file to exist; an exception here goes to the catch,
                // which ends the process through AfterCatchTra.
                fileStream = new FileStream(strSynchroOlgArg.szPathFileNameTxtARF, FileMode.Open);

                // Only these encoding names are handled by name; any other value, including empty,
                // reads the file as ISO-8859-1.
                switch (strSynchroOlgArg.szTypeEncodingARF)
                {
                    // The encoding name comes from the earlier encoding step, and case matters:
                    // "UTF-8" in capitals falls to the ISO-8859-1 default.
                    case "ucs-2":
                        {
                            // Pas souvent employé sur Windows. le caractère \0 est ajouté à la fin d''une ligne délimitée par des tabulations.
                            srcStreamReader = new StreamReader(fileStream, Encoding.GetEncoding(strSynchroOlgArg.szTypeEncodingARF));
                        }
                        break;
                    case "utf-16":
                        {
                            // The utf-16 name is resolved with Encoding.GetEncoding, the same as
                            // ucs-2.
                            srcStreamReader = new StreamReader(fileStream, Encoding.GetEncoding(strSynchroOlgArg.szTypeEncodingARF));
                        }
                        break;
                    case "utf-8":
                        {
                            // True = Control detection of bit order markers.
                            srcStreamReader = new StreamReader(fileStream, Encoding.UTF8, false);
                        }
                        break;
                    default:
                        {
                            // The default reads each byte as one character, so no input byte
                            // sequence is rejected as invalid.
                            srcStreamReader = new StreamReader(fileStream, Encoding.GetEncoding("iso-8859-1"));
                        }
                        break;
                }

                // The parameters are read for this folder code over the connection opened by
                // OuvrirBaseComptaMdb, which must already be open.
                this.ParametreARF = new ParametreARF(MyConnection, ArgumentsDAO, ClassesDAO);
                this.ParametreARF.vszPrfCodeDossier = strSynchroOlgArg.szCodeDossierARF;
                // Without the folder's size parameters every truncation limit would be unknown, so
                // the file is not read at all and the method fails.
                if (!this.ParametreARF.Exists())
                {
                    var erreurARF = new ErreurARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO)
                    {
                        vlEraNumeroLigneImport = -1,
                        vszEraLibelle = "Il n'est pas possible de rechercher les données paramètres dans la table 'ParametreARF'.",
                    };
                    erreurARF.Insert();

                    functionReturnValue = false;
                }
                if (functionReturnValue)
                {
                    // The fiscal year is looked up by folder code plus start and end dates derived
                    // from strArgTrait.
                    this.ExerciceARF = new ExerciceARF(MyConnection, ArgumentsDAO, ClassesDAO);
                    this.ExerciceARF.vszExaCodeDossier = strSynchroOlgArg.szCodeDossierARF;
                    this.ExerciceARF.vExaDateDebut = this.ClassesDAO.Library.vRenvDateDebWithStruArgTrait(strSynchroOlgArg.strArg.strArgTrait);
                    this.ExerciceARF.vExaDateFin = this.ClassesDAO.Library.vRenvDateFinWithStruArgTrait(strSynchroOlgArg.strArg.strArgTrait);
                    
                    // The current fiscal year must already exist for the dates from the arguments;
                    // otherwise nothing is imported.
                    if (!this.ExerciceARF.Exists())
                    {
                        var erreurARF = new ErreurARF(this.MyConnection, this.ArgumentsDAO, this.ClassesDAO)
                        {
                            vlEraNumeroLigneImport = -1,
                            vszEraLibelle = "Il n'est pas possible de rechercher l'exercice comptable courant dans la table 'ExerciceARF'.",
                        };
                        erreurARF.Insert();

                        functionReturnValue = false;
                    }
                }
                if (functionReturnValue)
                {
                    // Starting as Unknown means any data lines before the first "**Compta" header
                    // are ignored.
                    var elementResult = elementInconnu;

                    string lineRead;
                    // Reading stops at the first line whose handler returns false, although a
                    // handler that throws has already closed the process.
                    while (((lineRead = srcStreamReader.ReadLine()) != null) && functionReturnValue)
                    {
                        // The counter goes up for every physical line, blank ones included, so the
                        // number logged with an error matches the line in the file.
                        strSynchroOlgArg.lLastNoEnregReadCogilog++;
                        // The progress display is updated for every line, including blank and
                        // skipped ones.
                        this.ARFComptaTRA.AffCpteurForArfCompta(strSynchroOlgArg);

                        // Blank lines and lines only one character long are skipped, but they
                        // still advance the line counter.
                        if (!string.IsNullOrWhiteSpace(lineRead) && lineRead.Length > 1)
                        {
                            // A "**Compta" line opens a section named in its second column; an
                            // unknown name sets the section to Unknown, so its lines are ignored
                            // until the next known section.
                            if (lineRead.StartsWith("**Compta"))
                            {
                                var valueArray = Strings.Split(lineRead, "\t");
                                if (valueArray.Length > 1)
                                {
                                    // Each recognised case stores valueArray[1], which equals the
                                    // matching constant, so the later switch statements see the
                                    // same strings.
                                    switch (this.ClassesDAO.CopyLibrary.szNullVide(valueArray[1]))
                                    {
                                        case elementComptes:
                                            elementResult = valueArray[1];
                                            break;
                                        case elementJournaux:
                                            elementResult = valueArray[1];
                                            break;
                                        case elementSectionsAnalytiques:
                                            elementResult = valueArray[1];
                                            break;
                                        case elementEcritures:
                                            elementResult = valueArray[1];
                                            break;
                                        case elementTVACollectee:
                                            elementResult = valueArray[1];
                                            break;
                                        case elementTVADeductible:
                                            elementResult = valueArray[1];
                                            break;
                                        default:
                                            elementResult = elementInconnu;
                                            break;
                                    }
                                }
                                else
                                {
                                    // A "**Compta" line with no tab resets the section to Unknown,
                                    // so its following lines are ignored.
                                    elementResult = elementInconnu;
                                }
                            }
                            else if (!lineRead.StartsWith("#"))
                            {
                                // Data lines in the two VAT sections and in Unknown sections are
                                // read but not stored; each other section has its own handler.
                                switch (this.ClassesDAO.CopyLibrary.szNullVide(elementResult))
                                {
                                    case elementTVACollectee:
                                        break;
                                    case elementTVADeductible:
                                        break;
                                    case elementComptes:
                                        // A handler's result becomes the loop result, so a false
                                        // value ends reading after this line.
                                        functionReturnValue = this.TraiterUneLigneComptes(ref strSynchroOlgArg, lineRead);
                                        break;
                                    case elementJournaux:
                                        functionReturnValue = this.TraiterUneLigneJournaux(ref strSynchroOlgArg, lineRead);
                                        break;
                                    case elementSectionsAnalytiques:
                                        functionReturnValue = this.TraiterUneLigneSectionsAnalytiques(ref strSynchroOlgArg, lineRead);
                                        break;
                                    case elementEcritures:
                                        functionReturnValue = this.TraiterUneLigneEcritures(ref strSynchroOlgArg, lineRead);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                // Lines starting with "#" are headers. Only in the entries section
                                // do they rebuild the column map; in every other section they are
                                // ignored.
                                switch (this.ClassesDAO.CopyLibrary.szNullVide(elementResult))
                                {
                                    case elementComptes:
                                        break;
                                    case elementJournaux:
                                        break;
                                    case elementSectionsAnalytiques:
                                        break;
                                    case elementEcritures:
                                        functionReturnValue = this.TraiterEnteteUneLigneEcritures(ref strSynchroOlgArg, lineRead);
                                        break;
                                    case elementTVACollectee:
                                        break;
                                    case elementTVADeductible:
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                functionReturnValue = false;

                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ReadFilePathFileNameTxtARFFrm", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                AfterCatchTra(ref strSynchroOlgArg);
            }
            finally
            {
                // Closing the reader also closes the stream under it; the second close is
                // harmless.
                srcStreamReader?.Close();
                // The stream is closed here as well, in case creating the reader threw after the
                // stream had opened.
                fileStream?.Close();
            }
            return functionReturnValue;
        }

        //***********************************************************************************************************************
        //
        /// <summary>
        /// Renseigner dans la table ExerciceARF le numéro d'ordre par rapport à la date de début/fin d'exercice du dossier.
        /// </summary>
        //
        //***********************************************************************************************************************
        private bool RenseignerFieldExaNumeroOrdre(ref StruSynchroOlg strSynchroOlgArg)
        {
            // Writes a 1-based order number into each ExerciceARF row of the folder, sorted by
            // start date.
            bool functionReturnValue = true;

            try
            {
                // This step uses its own connection through ARFComptaTRA and an ADODB recordset,
                // not the OleDb connection of this class, and it is closed again before the import
                // opens that one.
                functionReturnValue = this.ARFComptaTRA.OuvrirBaseComptaMdb(ref strSynchroOlgArg);
                if (functionReturnValue)
                {
                    // lCpteur is reused as the running order number; the file read resets it again
                    // before reading.
                    strSynchroOlgArg.lCpteur = 0;
                    var sqlString = "Select * From ExerciceARF ";
                    sqlString += " Where exaCodeDossier = ";
                    sqlString += this.ClassesDAO.Library.szRenvChaineSQL(strSynchroOlgArg.szCodeDossierARF, false);
                    // Years are numbered 1, 2, 3... in start-date order for the folder, e.g. three
                    // years starting in 2019, 2020 and 2021 get 1, 2 and 3. This is done again on
                    // every run, before any lines are imported.
                    sqlString += " Order By exaDateDebut";
                    // The recordset and connection come from strSynchroOlgArg and are filled by
                    // ARFComptaTRA's open, not by this class's OleDb connection.
                    this.ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strSynchroOlgArg.strArg, strSynchroOlgArg.rcdADOMdb, sqlString, strSynchroOlgArg.cnnComptaMdb, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes);

                    // A folder with no fiscal years writes nothing here but still closes the
                    // recordset and returns true.
                    if (strSynchroOlgArg.rcdADOMdb.RecordCount > 0)
                    {
                        // Positioner le détail sur le premier enregistrement.
                        strSynchroOlgArg.rcdADOMdb.MoveFirst();

                        var quiter = false;
                        while (!quiter && functionReturnValue)
                        {
                            if (!strSynchroOlgArg.rcdADOMdb.EOF)
                            {
                                strSynchroOlgArg.lCpteur ++;
                                // Each row gets the next counter value, so the earliest year is 1
                                // and each later year is one higher.
                                this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strSynchroOlgArg.rcdADOMdb, "exaNumeroOrdre", strSynchroOlgArg.lCpteur);

                                strSynchroOlgArg.rcdADOMdb.MoveNext();
                            }
                            else
                            {
                                quiter = true;
                            }
                        }
                    }
                    strSynchroOlgArg.rcdADOMdb.Close();
                }
                // The ARFComptaTRA connection is closed on every normal path, whether or not its
                // open succeeded, and a failed close makes the result false.
                if (!this.ARFComptaTRA.CloseBaseComptaMdb(ref strSynchroOlgArg))
                {
                    functionReturnValue = false;
                }
            }
            catch (Exception ex)
            {                
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RenseignerFieldExaNumeroOrdre", "", EnumWithArgLineCmde.No, EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                // On an exception, the error handling of ARFComptaTRA runs instead of this class's
                // AfterCatchTra, because the open connection is the one ARFComptaTRA owns.
                this.ARFComptaTRA.AfterCatchTra(ref strSynchroOlgArg);
                functionReturnValue = false;
            }
            return functionReturnValue;
        }

        #endregion Private methods

        #region Public methods

        /// <summary>
        /// Public entry point. It takes no arguments and reads everything from the ArgumentsDAO and
        /// ClassesDAO given to the constructor.
        /// </summary>
        public void LancerLectureTableLigneComptableTRA_COGILOG()
        {
            // Each stage runs only while this stays true, and its final value is what gets written
            // to the result file.
            var continueProcessing = false;
            StruSynchroOlg strSynchroOlg = new StruSynchroOlg(this.ArgumentsDAO, this.ClassesDAO);
            // Initialize runs before any field is set, so the values assigned below are not reset
            // by it.
            strSynchroOlg.Initialize();

            strSynchroOlg.strArg = this.ArgumentsDAO.strArg;

            // determiner le fichier arf et son encodage
            WorkEncodingARF workEncodingARF = new WorkEncodingARF(this.ArgumentsDAO, this.ClassesDAO);
            // The file path and encoding name that the read uses are taken from strSynchroOlg
            // after this call; this class never sets them itself.
            continueProcessing = workEncodingARF.TreatEncodingFileImportARF(ref strSynchroOlg);

            if (continueProcessing)
            {
                // The database path and folder code are filled only when the encoding step
                // succeeded, and both are needed by every later stage.
                strSynchroOlg.szPathFileNameComptaMdb = this.ArgumentsDAO.strFiltrePrcp01.strGiTempsMdbXml.szPathNameBddComptaMdbFrm;
                strSynchroOlg.szCodeDossierARF = this.ArgumentsDAO.strFiltrePrcp01.strOthersDatasXml.szCodeDossierFrm;
                // The map is reset on each run, so a column layout from an earlier run is never
                // reused.
                this.DicoPosFieldLigARF = new Dictionary<int, PosFieldLigARF>();

                if (this.ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(strSynchroOlg.szPathFileNameTxtARF, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog))
                {
                    // Fiscal-year numbering runs only when the import file exists and is not
                    // empty; otherwise the import is skipped and false is written.
                    continueProcessing = RenseignerFieldExaNumeroOrdre(ref strSynchroOlg);
                }
                else
                {
                    continueProcessing = false;
                }
            }

            if (continueProcessing)
            {
                // This class's connection is opened only after the fiscal-year step has closed
                // ARFComptaTRA's connection.
                continueProcessing = OuvrirBaseComptaMdb(ref strSynchroOlg);
                if (continueProcessing)
                {
                    // The file is read only when the database opened, because the parameter and
                    // fiscal-year lookups need MyConnection.
                    continueProcessing = ReadFilePathFileNameTxtARFFrm(ref strSynchroOlg);
                }
                // The close runs even when opening failed, and a failed close turns the whole
                // result to false.
                if (!CloseBaseComptaMdb(ref strSynchroOlg))
                {
                    // A failed close makes the result false even when the import itself succeeded.
                    continueProcessing = false;
                }
            }

            // Ecrire le retour dans le fichier d'échange.
            this.ClassesDAO.ContenuRepertoire01.LanceEcrireResultTrueFalseInFileNameResultTest(strSynchroOlg.strArg, continueProcessing);

        }

        #endregion Public methods

    }

}
