/*
 * Renames dossier codes and clears "dossier extrait" marks in the BaseGI SQL Server base. Renames
 * are done either for one dossier through dialog boxes or for a batch of old/new code pairs read
 * from a tab-separated file. Each public Lancer method opens the base, does its work and closes it
 * again, so the private helpers rely on the connection held in strChgtMisArg.strArg. Both rename
 * paths call bTesterChangerCodeDossierOldToNew before ChangerCodeDossierOldToNew. The flag
 * bAffDialogArg decides whether problems appear in message boxes or are appended as error records.
 * In batch mode those records become a journal report once the base is closed.
 */
using System;
using Microsoft.VisualBasic;

using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.ConstantsTypes;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Dossiers
{
    public class DossiersCoala03
    {
        /// <summary>
        /// ArgumentsDAO drives the progress text on the main form; ClassesDAO gives access to the
        /// shared library, lookup, logging and temporary-table helpers used throughout.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO   ClassesDAO   { get; set; }

        public DossiersCoala03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Asks the user to confirm renaming the dossier whose name was loaded by the lookup on the
        /// old code. No is the default button, and the method returns true only when bDialogMess
        /// does.
        /// </summary>
        private bool bConfirmationChangementCodeDossier(ref StruChgtMis strChgtMisArg)
        {
            bool Confirmer;
            string szMess;

            szMess = "Confirmez-vous le changement du code pour le dossier\r\n";
            szMess += ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strDos.vszDosNomDossier);
            szMess += " (" + strChgtMisArg.strMaintSql.vszCodeDossierOldChange + ") ?\r\n";
            szMess += "Nouveau code dossier : " + strChgtMisArg.strMaintSql.vszCodeDossierNewChange;
            if (ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts",
                    EnumDefaultButtonMsgBoxYesNo.No))
            {
                Confirmer = true;
            }
            else
            {
                Confirmer = false;
            }
            return Confirmer;
        }

        /// <summary>
        /// Checks that a rename can proceed: the old code must exist, and the new code must not
        /// already be held by any dossier, archived or not. In dialog mode the user must also
        /// confirm, a second time when the dossier is flagged as an entity. Returns false at the
        /// first failed check. A missing old code or a taken new code is shown in a box in dialog
        /// mode and logged through AjoutEnregInErreurWithStruChgtMis otherwise; a refused
        /// confirmation adds no message.
        /// </summary>
        private bool bTesterChangerCodeDossierOldToNew(ref StruChgtMis strChgtMisArg, bool bAffDialogArg)
        {
            bool bResult;
            string Mess;

            bResult = true;
            if (bResult)
            {
                // The lookup is keyed on vszDosCodeDossier, so the old code is placed there first;
                // the name and entity flag read below are taken from strDos after this lookup.
                strChgtMisArg.strMaintSql.strDos.vszDosCodeDossier = strChgtMisArg.strMaintSql.vszCodeDossierOldChange;
                if (ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strDos))
                {
                    if (bAffDialogArg)
                    {
                        bResult = bConfirmationChangementCodeDossier(ref strChgtMisArg);
                    }
                    if (bResult)
                    {
                        // The entity warning is only given in dialog mode; a null entity flag goes
                        // through lNullZero before being converted to a boolean.
                        if (bAffDialogArg && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.CopyLibrary.lNullZero(strChgtMisArg.strMaintSql.strDos.viDosCabinetEntite)))
                        {
                            Mess = "Attention ! Le dossier sélectionné est une entité.\r\n";
                            Mess += "Confirmez-vous le changement de code ?";
                            if (!ClassesDAO.Library.bDialogMess(true, Mess,
                                    "Changement code dossier",
                                    EnumDefaultButtonMsgBoxYesNo.No))
                            {
                                bResult = false;
                            }
                        }
                    }
                }
                else
                {
                    bResult = false;
                    if (bAffDialogArg)
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, "Ce dossier n'existe pas", "Changement code dossier");
                    }
                    else
                    {
                        // In batch mode the message quotes the old code, so the report shows which
                        // pair of the file failed.
                        Mess = "L'ancien code dossier (" + strChgtMisArg.strMaintSql.vszCodeDossierOldChange;
                        Mess += ") n'existe pas dans la base.";
                        ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg, Mess);
                    }
                }
            }
            // Reached only when the old code exists and every requested confirmation was given. A
            // hit on the new code means it is taken, whatever the archive state of its holder.
            if (bResult)
            {
                strChgtMisArg.strMaintSql.strDos.vszDosCodeDossier = strChgtMisArg.strMaintSql.vszCodeDossierNewChange;
                if (ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strDos))
                {
                    // The message describes the dossier found by the second lookup, i.e. the
                    // current holder of the new code, and says whether that dossier is archived.
                    Mess = "Le nouveau code dossier (" + strChgtMisArg.strMaintSql.vszCodeDossierNewChange;
                    Mess += ") est déjà attribué au dossier : \r\n";
                    Mess += ClassesDAO.Library.szRenvChaineWith3Chaines(
                            ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strDos.vszDosNomDossier),
                            ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strDos.vszDosRaisonSociale),
                            strChgtMisArg.strMaintSql.vszCodeDossierNewChange) + "\r\n";
                    Mess += "Dossier ";
                    if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strChgtMisArg.strMaintSql.strDos.viDosArchive))
                    {
                        Mess += "non ";
                    }
                    Mess += "archivé.";
                    if (bAffDialogArg)
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, Mess, "Changement code dossier");
                    }
                    else
                    {
                        ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg, Mess);
                    }
                    bResult = false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Runs procGIChangerCodeDossier with the old code, the new code and an integer built from
        /// true. Because the result of ExecuteRequeteSqlSvrADO is not examined, it checks the
        /// outcome itself by looking up the old code again. If the old code is still found, the
        /// change is reported as not done. Otherwise only batch mode writes a line, so the final
        /// report lists completed renames as well as failures.
        /// </summary>
        private void ChangerCodeDossierOldToNew(ref StruChgtMis strChgtMisArg, bool bAffDialogArg)
        {
            string Mess;
            string szSql;

            szSql = "EXECUTE procGIChangerCodeDossier ";
            szSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.vszCodeDossierOldChange, true);
            szSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strMaintSql.vszCodeDossierNewChange, true);
            szSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strChgtMisArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            // bTesterChangerCodeDossierOldToNew left the new code in the lookup key, so it is set
            // back to the old code before the check.
            strChgtMisArg.strMaintSql.strDos.vszDosCodeDossier = strChgtMisArg.strMaintSql.vszCodeDossierOldChange;
            if (ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strDos))
            {
                Mess = "L'ancien code dossier (" + strChgtMisArg.strMaintSql.vszCodeDossierOldChange;
                Mess += ") existe toujours dans la base de données.\r\n";
                Mess += "Changement de code dossier non effectué.\r\n";
                Mess += "Le nouveau code dossier aurait du être : " + strChgtMisArg.strMaintSql.vszCodeDossierNewChange;
                if (bAffDialogArg)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, Mess, "Changement code dossier");
                }
                else
                {
                    ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg, Mess);
                }
            }
            else
            {
                // In dialog mode a successful rename is silent.
                if (!bAffDialogArg)
                {
                    Mess = "Ancien code dossier (" + strChgtMisArg.strMaintSql.vszCodeDossierOldChange;
                    Mess += "). Nouveau code dossier (";
                    Mess += strChgtMisArg.strMaintSql.vszCodeDossierNewChange + ").\r\n";
                    Mess += "Changement effectué.";
                    ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg, Mess);
                }
            }
        }

        /// <summary>
        /// Interactive rename of one dossier; vszCodeDossierOldChange and vszCodeDossierNewChange
        /// must already be filled. The base is closed whether or not the test passed.
        /// </summary>
        public void LancerChangementOneCodeDossierWithStruChgtMis(ref StruChgtMis strChgtMisArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI,
                EnumAffDialogException.No, EnumEndPrgException.No);

            if (bTesterChangerCodeDossierOldToNew(ref strChgtMisArg, true))
            {
                ChangerCodeDossierOldToNew(ref strChgtMisArg, true);
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Reads the file named in strWhChgtMis line by line, each line holding an old code, a tab
        /// and a new code. Every line with both codes non-blank goes through the test and the
        /// change in batch mode. Empty lines, lines lacking a code, and a file rejected by
        /// bTesteExisteFichierTaille each add an error record instead. Nothing breaks the loop, so
        /// a bad line does not stop the lines after it.
        /// </summary>
        private void ChangementMultiCodesDossierWithFile(ref StruChgtMis strChgtMisArg)
        {
            StruFiltrePrcp01 strFiltrePrcp01 = new StruFiltrePrcp01();
            strFiltrePrcp01.Initialize();
            int iFichier = -1;
            // Clears the temporary journal and the error table for this application code first, so
            // the report built after the run holds only this file's results; szCodeAppliChgtMiss
            // must be set before the call.
            ClassesDAO.SupprTablesTemp01.SupprTempJournal(strChgtMisArg.strArg);
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss);

            if (ClassesDAO.Library.bTesteExisteFichierTaille(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeDossierWithFileFrm),
                    EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
            {
                iFichier = Microsoft.VisualBasic.FileSystem.FreeFile();
                Microsoft.VisualBasic.FileSystem.FileOpen(iFichier,
                    strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeDossierWithFileFrm,
                    Microsoft.VisualBasic.OpenMode.Input,
                    Microsoft.VisualBasic.OpenAccess.Read,
                    Microsoft.VisualBasic.OpenShare.LockRead, -1);

                bool bEOF = false;
                int iNumLigneAff = 0;
                while (!bEOF)
                {
                    iNumLigneAff++;
                    ArgumentsDAO.AffCompteurInFrmMain01("Dossiers du fichier " + Convert.ToString(iNumLigneAff));
                    string szLigne = Microsoft.VisualBasic.FileSystem.LineInput(iFichier);
                    if (Microsoft.VisualBasic.FileSystem.EOF(iFichier))
                    {
                        bEOF = true;
                    }

                    // A line of only spaces passes this test; without a tab it gets empty codes
                    // and is logged as a missing code rather than as an empty line.
                    if (Microsoft.VisualBasic.Strings.Len(szLigne) > 0)
                    {
                        int iPosTab;
                        string Ancien;
                        string Nouveau;
                        // InStr is 1-based and gives 0 when there is no tab; such a line gets empty
                        // codes and is logged below. Example "A12\tB34": tab at
                        // 4, old "A12", new "B34".
                        iPosTab = Microsoft.VisualBasic.Strings.InStr(1, szLigne, "\t", Microsoft.VisualBasic.CompareMethod.Binary);
                        if (iPosTab > 0)
                        {
                            // Mid is 1-based: the old code is everything before the first tab and
                            // the new code everything after it, further tabs included, so
                            // "A12\tB34\tX" gives new code "B34\tX".
                            Ancien = Microsoft.VisualBasic.Strings.Mid(szLigne, 1, iPosTab - 1);
                            Nouveau = Microsoft.VisualBasic.Strings.Mid(szLigne, iPosTab + 1);
                        }
                        else
                        {
                            Ancien = "";
                            Nouveau = "";
                        }
                        // Both codes are stored even when the line is rejected, so the test, the
                        // change and their messages all read this line's pair.
                        strChgtMisArg.strMaintSql.vszCodeDossierNewChange = Nouveau;
                        strChgtMisArg.strMaintSql.vszCodeDossierOldChange = Ancien;
                        // Trim is used only for this check; the codes themselves are passed on
                        // untrimmed, so surrounding spaces reach the lookup and the procedure.
                        if (Microsoft.VisualBasic.Strings.Len(Microsoft.VisualBasic.Strings.Trim(Nouveau)) > 0 &&
                            Microsoft.VisualBasic.Strings.Len(Microsoft.VisualBasic.Strings.Trim(Ancien)) > 0)
                        {
                            if (bTesterChangerCodeDossierOldToNew(ref strChgtMisArg, false))
                            {
                                ChangerCodeDossierOldToNew(ref strChgtMisArg, false);
                            }
                        }
                        else
                        {
                            string Mess;
                            Mess = "Fichier " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeDossierWithFileFrm) + "\r\n";
                            Mess += "Ligne " + Convert.ToString(iNumLigneAff) + ". Le nouveau et/ou l'ancien code ne sont pas renseignés.";
                            ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg, Mess);
                        }
                    }
                    else
                    {
                        string Mess;
                        Mess = "Fichier " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeDossierWithFileFrm) + "\r\n";
                        Mess += "La ligne " + Convert.ToString(iNumLigneAff) + " est vide.";
                        ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg, Mess);
                    }
                }
                Microsoft.VisualBasic.FileSystem.FileClose(iFichier);
                // Marks the handle as closed so the check after the if block does not close it a
                // second time.
                iFichier = -1;
            }
            else
            {
                string Mess;
                Mess = "Le fichier " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeDossierWithFileFrm) + "\r\n";
                Mess += " n'existe pas ou a une taille nulle.";
                ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg, Mess);
            }

            if (iFichier > 0)
            {
                Microsoft.VisualBasic.FileSystem.FileClose(iFichier);
            }
        }

        /// <summary>
        /// Batch entry point. It shows progress on the status line, opens the base, sets the
        /// application code that keys the error records and processes the file. It then closes the
        /// base before turning the collected records into journal entries and showing the report.
        /// </summary>
        public void LancerChangementMultiCodesDossierWithFile(ref StruChgtMis strChgtMisArg)
        {
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Changement de code dossier en cours");

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI,
                EnumAffDialogException.No, EnumEndPrgException.No);

            // Must come before ChangementMultiCodesDossierWithFile, which clears and then fills
            // the error table under this code.
            strChgtMisArg.szCodeAppliChgtMiss = strChgtMisArg.strArg.strArgConst.vszCodeApplicationChgtMisFrm;
            ChangementMultiCodesDossierWithFile(ref strChgtMisArg);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);

            TempJournal01 clTempJournal01 = new TempJournal01(ArgumentsDAO, ClassesDAO);
            clTempJournal01.TransfertErrVersTjoAndAfficheReport(
                strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss,
                true, true);
        }

        /// <summary>
        /// Confirms clearing the extraction mark for the dossier loaded by the lookup; No is the
        /// default button.
        /// </summary>
        private bool bConfirmationEffacerOneDossierExtrait(ref StruChgtMis strChgtMisArg)
        {
            bool Confirmer;
            string szMess;

            szMess = "Confirmez-vous l'effacement de l'information 'dossier extrait'\r\n";
            szMess += "pour ce dossier ? \r\n";
            szMess += ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strDos.vszDosNomDossier);
            szMess += " (" + strChgtMisArg.strMaintSql.vszCodeDossierEffacerExtrait + ")" ;
            if (ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts",
                    EnumDefaultButtonMsgBoxYesNo.No))
            {
                Confirmer = true;
            }
            else
            {
                Confirmer = false;
            }
            return Confirmer;
        }

        /// <summary>
        /// Looks up the dossier by vszCodeDossierEffacerExtrait. After confirmation, it sets the
        /// dossier's DossierSuppl extraction date and extracting collaborator to NULL. An unknown
        /// code shows a message and changes nothing; the base is closed on every path.
        /// </summary>
        public void LancerEffacerOneDossierExtraitWithStruChgtMis(ref StruChgtMis strChgtMisArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI,
                EnumAffDialogException.No, EnumEndPrgException.No);

            strChgtMisArg.strMaintSql.strDos.vszDosCodeDossier = strChgtMisArg.strMaintSql.vszCodeDossierEffacerExtrait;
            if (ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strChgtMisArg.strArg, strChgtMisArg.strMaintSql.strDos))
            {
                bool bChgt = bConfirmationEffacerOneDossierExtrait(ref strChgtMisArg);

                if (bChgt)
                {
                    string szSql;
                    szSql = "UPDATE DossierSuppl SET dopDateExtraction = NULL, ";
                    szSql += "dopCodeCollaboExtracteur = NULL ";
                    szSql += "Where dopNoEnregDos = ";
                    // The row is matched on vlDosNoEnreg, which comes from strDos as filled by the
                    // lookup above rather than from the code typed in.
                    szSql += ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.strMaintSql.strDos.vlDosNoEnreg, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strChgtMisArg.strArg.strTbaSql,
                        EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                }
            }
            else
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Ce dossier n'existe pas" ,"Sage Gestion Cabinet Experts");
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Same confirmation for all dossiers at once, with No as the default.
        /// </summary>
        private bool bConfirmationEffacerAllDossierExtrait(ref StruChgtMis strChgtMisArg)
        {
            bool Confirmer;
            string szMess;

            szMess = "Confirmez-vous l'effacement de l'information 'dossier extrait'\r\n";
            szMess += "pour tous les dossiers ? ";
            if (ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts",
                    EnumDefaultButtonMsgBoxYesNo.No))
            {
                Confirmer = true;
            }
            else
            {
                Confirmer = false;
            }
            return Confirmer;
        }

        /// <summary>
        /// The base is opened before the question is asked and closed afterwards whatever the
        /// answer.
        /// </summary>
        public void LancerEffacerAllDossierExtraitWithStruChgtMis(ref StruChgtMis strChgtMisArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, EnumBaseOpened.BaseGI,
                EnumAffDialogException.No, EnumEndPrgException.No);

            bool bChgt = bConfirmationEffacerAllDossierExtrait(ref strChgtMisArg);

            if (bChgt)
            {
                string szSql;
                // No WHERE clause follows, so every row of DossierSuppl loses its extraction date
                // and collaborator.
                szSql = "UPDATE DossierSuppl SET dopDateExtraction = NULL, ";
                szSql += "dopCodeCollaboExtracteur = NULL ";
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strChgtMisArg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
        }
    }
}
