/*
 * Renames collaborator codes from a tab-separated text file, one old/new pair per line. The public
 * entry point clears earlier journal and error records through Collabo02, opens the SQL Server GI
 * base, and then runs the private file loop. That loop hands each valid pair to Collabo02 through
 * the shared StruChgtMis. Bad lines and a missing file become messages, shown as a dialog or
 * written to the error table. The base is closed and the error records are moved to the journal
 * and displayed as a report.
 */
using CalneLia.BillingCore;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;
using static BillingDAO.Libraries.ArgumentsDAO;
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.Common;
using System.Runtime;

namespace BillingDAO.Collab
{
    /// <summary>
    /// Changement des codes collaborateurs avec fichier texte.
    /// </summary>
    public class Collabo03
    {
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Libraries.DataGridView01 DataGridView01 { get; set; }
        /// <summary>
        /// Keeps the caller's ArgumentsDAO and ClassesDAO and builds the helper objects from that
        /// same pair, so all of them share one context.
        /// </summary>
        public Collabo03(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new LibrariesBdd.RazStructTables();
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        /// <summary>
        /// Reads the file named in strWhChgtMis line by line and expects the GI base to be already
        /// open, since the entry point opens it before calling here and closes it afterwards.
        /// </summary>
        private void ChangementMultiCodesCollaborateurWithFile(ref StruChgtMis strChgtMisArg)
        {
            CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01Loc = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
            strFiltrePrcp01Loc.Initialize();

            /*******************************
             *******************************
             * Traitement du fichier
             *******************************
             *******************************/
            int iNumFreeFile = -1;
            // Only a file that exists and is not empty is opened; otherwise the else branch
            // reports the problem and no line is read.
            if (ClassesDAO.Library.bTesteExisteFichierTaille(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeCollaboWithFileFrm), EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog) == true)
            { 
                iNumFreeFile = FileSystem.FreeFile();
                // FreeFile provides an unused VB file number, and OpenShare.LockRead stops other
                // processes from reading the file while it is open.
                FileSystem.FileOpen(iNumFreeFile, strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeCollaboWithFileFrm, OpenMode.Input, OpenAccess.Read, OpenShare.LockRead);

                bool bEof = false;
                int iNumLigne = 0;

                while (bEof == false)
                {
                    iNumLigne += 1;
                    ArgumentsDAO.AffCompteurInFrmMain01("Collaborateurs du fichier " + Convert.ToString(iNumLigne));

                    string szSourceLigneLu = FileSystem.LineInput(iNumFreeFile);

                    // EOF is tested after LineInput, so the line just read is still processed
                    // before the loop stops; a file with three lines runs the body three times.
                    if (FileSystem.EOF(iNumFreeFile) == true)
                    {
                        bEof = true;
                    }

                    if (Microsoft.VisualBasic.Strings.Len(szSourceLigneLu) > 0)
                    {
                        // InStr is 1-based and returns 0 when no tab exists; for "A12<TAB>B34" it
                        // returns 4, giving old "A12" (Mid 1..3) and new "B34" (from position 5).
                        int iNumPosTab = Microsoft.VisualBasic.Strings.InStr(1, szSourceLigneLu, Strings.Chr(9) + "", CompareMethod.Binary);

                        string szSourceOldCodeCollaborateur = iNumPosTab > 0 ? Microsoft.VisualBasic.Strings.Mid(szSourceLigneLu, 1, iNumPosTab - 1) : szSourceLigneLu;
                        // A line with no tab keeps the whole text as the old code and an empty new
                        // code, which the check below rejects.
                        string szSourceNewCodeCollaborateur = iNumPosTab > 0 ? Microsoft.VisualBasic.Strings.Mid(szSourceLigneLu, iNumPosTab + 1) : "";

                        // The raw, untrimmed values are written into the shared struct because the
                        // Collabo02 call reads them from there; each line overwrites the previous
                        // pair.
                        strChgtMisArg.strMaintSql.vszCodeCollaboNew02 = szSourceNewCodeCollaborateur;
                        strChgtMisArg.strMaintSql.vszCodeCollaboOld02 = szSourceOldCodeCollaborateur;

                        // Both codes must contain more than blanks; a line of spaces passes the
                        // empty-line test above but fails here as "not filled".
                        if (Microsoft.VisualBasic.Strings.Len(Microsoft.VisualBasic.Strings.Trim(szSourceNewCodeCollaborateur)) > 0 & Microsoft.VisualBasic.Strings.Len(Microsoft.VisualBasic.Strings.Trim(szSourceOldCodeCollaborateur)) > 0)
                        {
                            ClassesDAO.Collabo02.ChangerOneCodeCollaboWithStruChgtMis(ref strChgtMisArg, true);
                        }
                        else
                        {
                            string szMsgFctSelf1Loc;
                            szMsgFctSelf1Loc = "Fichier " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeCollaboWithFileFrm) + "" + Microsoft.VisualBasic.Constants.vbCrLf + "";
                            szMsgFctSelf1Loc = szMsgFctSelf1Loc + "Ligne " + Convert.ToString(iNumLigne) + "";
                            szMsgFctSelf1Loc = szMsgFctSelf1Loc + ". Le nouveau et/ou l'ancien code ne sont pas renseignés.";

                            // bDialogBoxForSuppr decides every error branch here: false writes the
                            // message to the error table for the final report, true shows it at
                            // once in a dialog.
                            if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
                            {
                                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMsgFctSelf1Loc);
                            }
                            else
                            {
                                ClassesDAO.CopyLibrary.DialogMess(true, szMsgFctSelf1Loc, "Changement collaborateur");
                            }
                        }

                        } // Fin If Len(szSourceLigneLu) != 0;
                    else
                    {
                        string szMsgFctSelf2Loc;
                        szMsgFctSelf2Loc = "Fichier " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeCollaboWithFileFrm) + "" + Microsoft.VisualBasic.Constants.vbCrLf + "";
                        szMsgFctSelf2Loc = szMsgFctSelf2Loc + "La ligne " + Convert.ToString(iNumLigne) + " est vide.";

                        if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
                        {
                            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMsgFctSelf2Loc);
                        }
                        else
                        {
                            ClassesDAO.CopyLibrary.DialogMess(true, szMsgFctSelf2Loc, "Changement collaborateur");
                        }
                    }
                }

                FileSystem.FileClose(iNumFreeFile);
                // Setting the number to -1 stops the final guard from closing the file a second
                // time.
                iNumFreeFile = -1;
            }
            else
            {
                string szMsgFctSelf4Loc;
                szMsgFctSelf4Loc = "Le fichier " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeCollaboWithFileFrm) + "" + Microsoft.VisualBasic.Constants.vbCrLf + "";
                szMsgFctSelf4Loc += " n'existe pas ou a une taille nulle.";

                if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr == false)
                {
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, szMsgFctSelf4Loc);
                }
                else
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, szMsgFctSelf4Loc, "Changement collaborateur");
                }
            }

            // Closes the file only if it is still marked open after the branches above.
            if (iNumFreeFile > 0)
            {
                FileSystem.FileClose(iNumFreeFile);
            }
        }

        /// <summary>
        /// Changement dans toutes les bases des codes collaborateurs avec un fichier texte : 2 colonnes séparées par une tabulation.
        /// </summary>
        /// <param name="strChgtMisArg"></param>
        public void LancerChangementMultiCodesCollaborateurWithFile(ref StruChgtMis strChgtMisArg)
        {
            // The order is: clear old records, open the base, apply the file, close the base, then
            // transfer the errors and show the report.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Changement de code collaborateur en cours");

            // Suppr. anciens enreg. dans TjoAndErr d'abord.
            ClassesDAO.Collabo02.SupprTjoAndErrForSupprCollabosProduits(ref strChgtMisArg);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            ChangementMultiCodesCollaborateurWithFile(ref strChgtMisArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);

            LibrariesBdd.TempJournal01 TempJournal01Loc = new LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
            // Moves the error records collected during the run into the journal and displays the
            // report built from them.
            TempJournal01Loc.TransfertErrVersTjoAndAfficheReport(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliForErreur, true, true);
        }
    }
}
