/*
 * Runs three batch regroupings of billing missions: moving missions between dossiers listed as
 * tab-separated pairs in a file, moving dossiers to billing groups listed as entity, dossier and
 * group triples, and regrouping missions copied from TempMissions into TempMissionPrevi by two
 * fallback rules. Each public launcher opens the SQL Server connection, sets the application code
 * that scopes the error and TempMisModif tables, runs its worker and closes the connection.
 * Accepted missions go to TransfertMissions02.ChangerGroupeFacturationMission, while skips and
 * rule outcomes go to the error table, which TranfErrToTjoAndAffJournalWithStruChgtMis copies into
 * the journal and displays. Checks exchange recordsets and flags through the shared StruChgtMis,
 * so their call order matters.
 */
using System;
using ADODB;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.Database;
using microsoftVisualBasic = Microsoft.VisualBasic;
using microsoftVisualBasicLegacyFileSystem = Microsoft.VisualBasic.FileSystem;

using BillingDAO.ConstantsTypes;
using static Microsoft.VisualBasic.Constants;
using CalneLia.BillingCore.ConstantsTypes;
using static CalneLia.BillingCore.Database.EnumAffDialogException;
using static CalneLia.BillingCore.Database.EnumEndPrgException;
using static CalneLia.BillingCore.Database.EnumFileNameLog;
using static CalneLia.BillingCore.Database.EnumWithArgLineCmde;

namespace BillingDAO.Missions
{
    /// <summary>
    /// Apart from the helper references set in the constructor, keeps no state between calls.
    /// Everything a run needs, from the connection arguments to the recordsets and flags the checks
    /// exchange, travels in the StruChgtMis the caller passes by reference. The caller must
    /// therefore fill that struct, including the file paths and choice values in
    /// strFiltrePrcp01.strWhChgtMis, before calling a launcher.
    /// </summary>
    public class TransfertMissions01
    {
        /// <summary>
        /// Gives access to the main window: the status-line preparation, the progress counter
        /// updated inside every loop, and hiding the window before the journal report.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Entry point to the database helpers and sibling classes used throughout. These include
        /// LibraryBdd for ADODB recordsets, the SupprTablesTemp01 cleanup routines, and
        /// TransfertMissions02, which performs the group change and writes the anomaly rows.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Keeps the two shared instances given by the caller and builds the three helper objects
        /// from those same instances.
        /// </summary>
        public TransfertMissions01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        #region LancerChangerCodeDossierMissionWithFileWithStruChgtMis

        /// <summary>
        /// Makes sure a dossier code exists in Dossiers before missions are moved to or from it.
        /// When the search finds no dossier, a minimal row is inserted and a note saying the
        /// dossier was created is written to the error table, so creations appear in the journal
        /// alongside real anomalies. The code argument is passed by reference to the search, so
        /// whatever the search leaves in it is what gets inserted and logged.
        /// </summary>
        private void TestAjoutCodeDossierChgtMissFile(ref StruChgtMis strChgtMisArg, ref string szCodeDossierArg)
        {
            // Opened before the search and closed at the end in both outcomes, so the recordset
            // exists even when no row is added.
            Recordset rcdTmpPoint = new RecordsetClass();
            string szCodeProspect = null;
            string szLibelleMission, szTmp;
            string szCodeSite = null;
            int? vlNoEnregProspect;

            vlNoEnregProspect = null;

            // The recordset only serves as a vehicle for AddNew; the filter on a negative record
            // number keeps rows with a non-negative number out of it, so existing dossiers are not
            // loaded.
            szTmp = "Select * From Dossiers Where dosNoEnreg < 0";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTmpPoint, szTmp, strChgtMisArg.strArg);

            /* Rechercher existence du dossier */
            if (!ClassesDAO.RechEnregTables.bRechDossierClientWithCode(strChgtMisArg.strArg,
                ref szCodeDossierArg, ref szCodeSite, ref szCodeProspect, ref vlNoEnregProspect))
            {
                // With only a code available from the file, the code is reused as the dossier name
                // and the company name, and the GUID column receives a fresh value from
                // szCreateGUID.
                rcdTmpPoint.AddNew();
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdTmpPoint, "dosCodeDossier", szCodeDossierArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdTmpPoint, "dosNomDossier", szCodeDossierArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdTmpPoint, "dosRaisonSociale", szCodeDossierArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdTmpPoint, "dosGuid",
                    ClassesDAO.CopyLibrary.szCreateGUID(true));
                // Commits the new row before the creation note is logged.
                rcdTmpPoint.Update();

                // The note is built from the code as formatted by szRenvChaineSQL. It goes through
                // the same routine as the anomalies, with the struct carrying the application code
                // that scopes the error table.
                szLibelleMission = "Dossier cree : ";
                szLibelleMission += ClassesDAO.Library.szRenvChaineSQL(szCodeDossierArg, false);

                ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg,
                    szLibelleMission);
            }
            // Reached whether or not a row was added, so the recordset is closed in both cases.
            rcdTmpPoint.Close();
        }

        /// <summary>
        /// Reads a file of dossier pairs, one per line as a source code, a tab, then a destination
        /// code, and moves the missions of each source dossier to the destination dossier. Both
        /// dossiers are created first when missing, and a source with no mission produces an
        /// anomaly instead of a change. Temporary tables are cleared before and after the run, and
        /// a missing file is reported as a single anomaly.
        /// </summary>
        private void ChangerCodeDossierMissionWithFile(ref StruChgtMis strChgtMisArg)
        {
            StruFiltrePrcp01 strFiltrePrcp01 = new StruFiltrePrcp01();
            strFiltrePrcp01.Initialize();

            int iFilno = -1;
            // Resets the struct's counter at the start of the run, before any TransfertMissions02
            // call receives the struct.
            strChgtMisArg.lNoEnregTmm = 0;

            /* Supprimer des tables temporaires */
            ClassesDAO.SupprTablesTemp01.SupprTempJournal(strChgtMisArg.strArg);
            // Both deletions are scoped by szCodeAppliChgtMiss, which the launcher sets just
            // before calling this method. Calling the worker without that step would clear rows
            // under whatever code the struct held before.
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss);
            ClassesDAO.SupprTablesTemp01.SupprTempMisModif(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss);

            // When this check fails, the whole file branch is skipped and one anomaly naming the
            // path is logged. The cleanup at the end still runs.
            if (ClassesDAO.Library.bTesteExisteFichierTaille
                    (ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeDossierWithFileFrm),
                        EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
            {
                /* Fichier test */
                iFilno = microsoftVisualBasicLegacyFileSystem.FreeFile();
                // The legacy Visual Basic file API works with numbered channels. FreeFile supplies
                // an unused number, and the file is opened read-only as text input.
                // OpenShare.LockRead stops other processes from reading it while it is open, and
                // -1 keeps the default record length.
                microsoftVisualBasicLegacyFileSystem.FileOpen(iFilno,
                    strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeDossierWithFileFrm,
                    microsoftVisualBasic.OpenMode.Input,
                    microsoftVisualBasic.OpenAccess.Read,
                    microsoftVisualBasic.OpenShare.LockRead, -1);

                // Loops one line per pass until the end-of-file flag is raised. There is no other
                // exit, so every path through the body must let the EOF test run first.
                bool bFin = false;
                int iIndFic = 0;
                while (!bFin)
                {
                    // Counts every line read, including empty or malformed ones that are skipped,
                    // so the progress number matches the line number in the file.
                    iIndFic++;

                    /* Afficher le message à l'utilisateur */
                    ArgumentsDAO.AffCompteurInFrmMain01("Missions du fichier " + Convert.ToString(iIndFic));

                    // EOF is tested right after the read, so the last line is still processed in
                    // the same pass before the loop ends. On a one-line file the loop runs exactly
                    // once.
                    string szCodeProsLu = microsoftVisualBasicLegacyFileSystem.LineInput(iFilno);
                    if (microsoftVisualBasicLegacyFileSystem.EOF(iFilno))
                    {
                        bFin = true;
                    }

                    // Empty lines produce no update and no anomaly.
                    if (szCodeProsLu.Length > 0)
                    {
                        // InStr is 1-based and returns 0 when no tab is found. For a line made of
                        // D001, a tab, then D002, it returns 5.
                        int iPosiIni = microsoftVisualBasic.Strings.InStr(1, szCodeProsLu, "\t", microsoftVisualBasic.CompareMethod.Binary);
                        if (iPosiIni < 1)
                        {
                            // Lines without a tab are skipped silently. Continuing here cannot
                            // loop forever on the last line, because the EOF flag has already been
                            // set for it.
                            continue;
                        }
                        // With the tab at 5, Mid(line, 1, 4) gives D001 as the source and
                        // Mid(line, 6) gives D002 as the destination; any further tabs stay inside
                        // the destination part.
                        var szTmpDosSrc = microsoftVisualBasic.Strings.Mid(szCodeProsLu, 1, iPosiIni - 1);
                        var szTmpDosDest = microsoftVisualBasic.Strings.Mid(szCodeProsLu, iPosiIni + 1);

                        // The filter struct is reused for every line, so all new-value fields are
                        // cleared and only the destination dossier is set. Otherwise values from
                        // the previous line would be carried into this line's change.
                        strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszEntNewFrm = null;
                        strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm = null;
                        strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszDosNewFrm = szTmpDosDest;
                        strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszCodeMisNewFrm = null;
                        strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszLibMisNewFrm = null;
                        strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszMilNewFrm = null;

                        // A separate variable goes to the reference parameter, so whatever the
                        // dossier check does to it leaves szTmpDosDest untouched.
                        string szCodeDossierSuppr = szTmpDosDest;

                        /* Test si code dossier recu contient une valeur */
                        if (microsoftVisualBasic.Strings.Len(microsoftVisualBasic.Strings.Trim(szCodeDossierSuppr)) > 0)
                        {
                            /* Créer code dossier dans table Dossiers si n'existe pas */
                            TestAjoutCodeDossierChgtMissFile(ref strChgtMisArg, ref szCodeDossierSuppr);

                            // A line with a destination but a blank source only ensures that the
                            // destination dossier exists; nothing is moved.
                            if (microsoftVisualBasic.Strings.Len(microsoftVisualBasic.Strings.Trim(szTmpDosSrc)) > 0)
                            {
                                /* Créer code dossier dans table Dossiers si n'existe pas */
                                TestAjoutCodeDossierChgtMissFile(ref strChgtMisArg, ref szTmpDosSrc);

                                /* Remplir table temporaire tables Missions / Dossiers */
                                string szWhereSql = "Missions.misCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(szTmpDosSrc, false);
                                // Selects the missions whose dossier is the source code into
                                // TempMissions. The existence test below works from that table.
                                ClassesDAO.Missions03.RemplirTableTempMissionsWithStruRemplirTmi(
                                    ref strChgtMisArg.strArg, ref szWhereSql, false);

                                /* Rechercher enregistrement dans table temporaire TempMissions */
                                if (!ClassesDAO.RechEnregTablesTemp01.bRechEnregTempMissions(strChgtMisArg.strArg))
                                {
                                    // A source dossier without missions is logged, and the file
                                    // continues with the next line.
                                    string szAnomalie = "Dossier " + ClassesDAO.Library.szRenvChaineSQL(szTmpDosSrc, false);
                                    szAnomalie += ". Pas d'enregistrement correspondant dans la table Missions. ";

                                    ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg,
                                        szAnomalie);
                                }
                                else
                                {
                                    /* ok dossier trouvé dans tables Missions / Dossiers */
                                    ClassesDAO.TransfertMissions02.ChangerGroupeFacturationMission(ref strChgtMisArg);
                                }
                            }
                        }
                    }
                } /* boucle While */

                /* Fermer fichier */
                microsoftVisualBasicLegacyFileSystem.FileClose(new int[] {iFilno});
                // Marks the channel as closed once FileClose has run.
                iFilno = -1;
            }
            else
            {
                // The anomaly reports the path as given, followed by a line break before the
                // closing words.
                string szAnomalie = "Le fichier " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeDossierWithFileFrm) + "\r\n";
                szAnomalie += " n'existe pas.";

                ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg, szAnomalie);
            } /* Fin test fichier existe */

            /* Supprimer dans tables temporaires */
            ClassesDAO.SupprTablesTemp01.SupprTempMissions(strChgtMisArg.strArg,
                strChgtMisArg.strArg.strArgConst.vszCodeApplicationTmiFrm);
            // TempMissions rows are deleted under the TempMissions application code, whereas
            // TempMisModif rows use this run's own code.
            ClassesDAO.SupprTablesTemp01.SupprTempMisModif(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss);

            /* fermer fichier */
            if (iFilno > 0)
            {
                microsoftVisualBasicLegacyFileSystem.FileClose(new int[] {iFilno});
            }
        }

        /// <summary>
        /// Public entry for the dossier-pair file. The connection is opened first, and
        /// szCodeAppliChgtMiss is set before the worker runs because the worker's deletions are
        /// keyed on it. The journal step later reads anomalies under the same code. The connection
        /// is closed through strTbaSql once the worker returns.
        /// </summary>
        public void LancerChangerCodeDossierMissionWithFileWithStruChgtMis(ref StruChgtMis strChgtMisArg)
        {
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            /* Afficher le message à l'utilisateur */
            ArgumentsDAO.AffCompteurInFrmMain01("Changement de mission en cours");

            /* Ouvrir base de donnees */
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            /* Code application */
            strChgtMisArg.szCodeAppliChgtMiss = strChgtMisArg.strArg.strArgConst.vszCodeApplicationChgtMisFrm;

            /* Changer code dossier mission avec fichier */
            ChangerCodeDossierMissionWithFile(ref strChgtMisArg);

            /* Fermer base de donnees */
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
        }

        #endregion LancerChangerCodeDossierMissionWithFileWithStruChgtMis

        #region LancerChangerCodeDossierGroupeMissionWithFile

        /// <summary>
        /// Checks one mission, the current row of rcdTmi01, against its counterparts in
        /// viewMissions03 that share its entity, dossier, mission code, label and millesime. It
        /// returns false when any counterpart is locked, transferred or closed while the current
        /// mission is not. The group side of the filter depends on bSuppNewGrp, which the caller
        /// sets before opening rcdTmi01.
        /// </summary>
        private bool bTesterOneMissionOneDossierChgtCodeDosGrpWithFile(ref StruChgtMis strChgtMisArg)
        {
            bool bRenvBoolean;
            bool bFinBoolean;
            string szSelectSql;
            Recordset rcdMissions = new RecordsetClass();

            // Starts true, so a mission with no counterpart, or whose counterparts carry none of
            // the three flags, passes.
            bRenvBoolean = true; /* Sortie positive */

            szSelectSql = "Select * From viewMissions03 ";
            szSelectSql = szSelectSql + microsoftVisualBasic.Strings.Space(1) + "Where" + microsoftVisualBasic.Strings.Space(1);

            szSelectSql = szSelectSql + "grpCodeEntite";
            szSelectSql = szSelectSql + " = ";
            szSelectSql += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisCodeEntite"), false);

            szSelectSql = szSelectSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

            szSelectSql = szSelectSql + "grpCodeGroupe";
            // This comparison is the reverse of the caller's. When the caller selected missions
            // already in the new group (bSuppNewGrp), counterparts are sought in other groups.
            // When it selected missions outside the new group, counterparts are sought in the new
            // group.
            if (!strChgtMisArg.bSuppNewGrp)
            {
                szSelectSql = szSelectSql + microsoftVisualBasic.Strings.Space(1) + "=" + microsoftVisualBasic.Strings.Space(1);
            }
            else
            {
                /* Code groupe différent du nouveau code groupe */
                szSelectSql = szSelectSql + microsoftVisualBasic.Strings.Space(1) + "<>" + microsoftVisualBasic.Strings.Space(1);
            }
            szSelectSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm, false);

            szSelectSql = szSelectSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

            szSelectSql = szSelectSql + "misCodeDossier";
            szSelectSql = szSelectSql + " = ";
            szSelectSql += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisCodeDossier"), false);

            szSelectSql = szSelectSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

            szSelectSql = szSelectSql + "micCodeMission";
            szSelectSql = szSelectSql + " = ";
            szSelectSql += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisCodeMission"), false);

            szSelectSql = szSelectSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

            szSelectSql = szSelectSql + "micLibelleMission";
            szSelectSql = szSelectSql + " = ";
            szSelectSql += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisLibelleMission"), false);

            szSelectSql = szSelectSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

            szSelectSql = szSelectSql + "misCodeMillesime";
            szSelectSql = szSelectSql + " = ";
            szSelectSql += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisCodeMillesime"), false);

            /* Ouvrir enregistrement fonction des paramètres */
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMissions, szSelectSql, strChgtMisArg.strArg);
            // With no counterpart the loop is skipped, and the result stays true.
            if (rcdMissions.RecordCount > 0)
            {
                rcdMissions.MoveFirst();
                bFinBoolean = false;
                while (!bFinBoolean)
                {
                    // The three tests below are independent, and any one of them clears the
                    // result. The loop then runs to the end without changing the outcome. For
                    // example, a source row with tmiMisVerrouillee 0 facing a counterpart with
                    // misVerrouillee 1 gives false, while 1 against 1 does not.
                    if (!rcdMissions.EOF)
                    {
                        /* Mission déjà existante */
                        /* Rechercher si enrg mission source pas verrouillée mais enrg mission grp cible verrouillée */
                        if ((!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisVerrouillee")))
                            && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdMissions, "misVerrouillee"))))
                        {
                            /* Enregistrement non traitable, 1 anomalie déjà enregistrée */
                            bRenvBoolean = false;
                        }

                        /* Rechercher si enrg mission source pas transférée mais enrg mission grp cible transférée */
                        if ((!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisTransferee")))
                            && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdMissions, "misTransferee"))))
                        {
                            /* Enregistrement non traitable, 1 anomalie déjà enregistrée */
                            bRenvBoolean = false;
                        }

                        /* Rechercher si enrg mission source pas clôturée mais enrg mission grp cible clôturée */
                        if ((!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisCloture")))
                            && (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdMissions, "misCloture"))))

                        {
                            /* Enregistrement non traitable, 1 anomalie déjà enregistrée */
                            bRenvBoolean = false;
                        }

                        rcdMissions.MoveNext();
                    }
                    else
                    {
                        bFinBoolean = true;
                    }
                }
            }
            // Closed whatever the count, including when no row matched.
            rcdMissions.Close();

            return (bRenvBoolean);
        }

        /// <summary>
        /// Used by file mode 4 before a group change. It turns viChoixSiMissionExisteFrm into one
        /// of two flags, selects the TempMissions rows on the side those flags designate, and
        /// checks each with the one-mission test. Every conflicting mission is logged. The result
        /// is false as soon as one conflicts, in which case the caller skips the group change for
        /// the whole file line.
        /// </summary>
        private bool bTesterMissionsOneDossierChgtCodeDosGrpWithFile(ref StruChgtMis strChgtMisArg)
        {
            bool bRenvBoolean = true;
            string szSelectSql, szMessage;

            /* Rechercher dossier dans missions avec old code entite / groupe mais pas new */

            strChgtMisArg.bSuppNewGrp = false;
            // Both flags are cleared first, so values left by a previous file line do not survive
            // when the choice value matches no case.
            strChgtMisArg.bSuppOldGrp = false;

            // Choices 1 and 5 set bSuppNewGrp, and choices 2 and 6 set bSuppOldGrp; any other
            // value leaves both false.
            switch (strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExisteFrm)
            {
                case 1:
                    {
                        strChgtMisArg.bSuppNewGrp = true;
                        strChgtMisArg.bSuppOldGrp = false;
                        break;
                    }

                case 2:
                    {
                        strChgtMisArg.bSuppNewGrp = false;
                        strChgtMisArg.bSuppOldGrp = true;
                        break;
                    }

                case 5:
                    {
                        strChgtMisArg.bSuppNewGrp = true;
                        strChgtMisArg.bSuppOldGrp = false;
                        break;
                    }

                case 6:
                    {
                        strChgtMisArg.bSuppNewGrp = false;
                        strChgtMisArg.bSuppOldGrp = true;
                        break;
                    }
            }

            // With neither flag set, no query is made and the method returns true, letting the
            // change go ahead unchecked.
            if (strChgtMisArg.bSuppNewGrp || strChgtMisArg.bSuppOldGrp)
            {
                /* ok faire traitement premier critère, second demandé */
                szSelectSql = "Select * From TempMissions ";
                szSelectSql = szSelectSql + "Where" + microsoftVisualBasic.Strings.Space(1);

                szSelectSql = szSelectSql + "tmiNoPoste";
                szSelectSql = szSelectSql + " = ";
                // TempMissions is shared, so rows are limited to the current user's post and the
                // TempMissions application code.
                szSelectSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strArg.GetUserIdCoalaFrm(), false);

                szSelectSql = szSelectSql + " And tmiCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strArg.strArgConst.vszCodeApplicationTmiFrm, false);

                szSelectSql = szSelectSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

                szSelectSql = szSelectSql + "tmiMisCodeGroupe";
                // With bSuppNewGrp, the rows kept are those already in the file's new group. With
                // bSuppOldGrp, the rows kept are those in any other group.
                if (strChgtMisArg.bSuppNewGrp)
                {
                    szSelectSql = szSelectSql + microsoftVisualBasic.Strings.Space(1) + "=" + microsoftVisualBasic.Strings.Space(1);
                }
                else
                {
                    /* Code groupe différent du nouveau code groupe */
                    szSelectSql = szSelectSql + microsoftVisualBasic.Strings.Space(1) + "<>" + microsoftVisualBasic.Strings.Space(1);
                }
                szSelectSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm, false);

                // The rows are opened into the struct's rcdTmi01 rather than a local recordset,
                // because the one-mission test reads its current row. The test must therefore be
                // called while the cursor stands on the row being checked.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(strChgtMisArg.rcdTmi01, szSelectSql,
                    strChgtMisArg.strArg);
                if (strChgtMisArg.rcdTmi01.RecordCount > 0)
                {
                    strChgtMisArg.rcdTmi01.MoveFirst();
                    bool bFinBoolean = false;
                    while (!bFinBoolean)
                    {
                        if (!strChgtMisArg.rcdTmi01.EOF)
                        {
                            // A failure does not stop the loop, so each conflicting mission in the
                            // dossier gets its own message.
                            if (bTesterOneMissionOneDossierChgtCodeDosGrpWithFile(ref strChgtMisArg) == false)
                            {
                                bRenvBoolean = false;

                                szMessage = "Mission ";
                                szMessage += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisCodeEntite"), false);
                                szMessage += "/";
                                szMessage += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisCodeGroupe"), false);
                                szMessage += "/";
                                szMessage += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisCodeDossier"), false);
                                szMessage += "/";
                                szMessage += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisCodeMission"), false);
                                szMessage += "/";
                                szMessage += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTmi01, "tmiMisCodeMillesime"), false);
                                szMessage = szMessage + "." + microsoftVisualBasic.Strings.Space(1);
                                szMessage += "Cette mission qui n'est pas cloturee/ verrouillee/ transferée ";
                                szMessage += "sera écrasée par une mission cloturee/ verrouillee/ transferée. ";
                                szMessage += "Aucune modification ne sera faite aux missions du dossier ";
                                // szCodeDossier is the dossier read from the current file line.
                                szMessage += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.szCodeDossier, false);

                                ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg,
                                     szMessage);
                            }
                            strChgtMisArg.rcdTmi01.MoveNext();
                        }
                        else
                        {
                            bFinBoolean = true;
                        }
                    }
                }
                // The recordset is closed only in the branch that opened it.
                strChgtMisArg.rcdTmi01.Close();
            }

            return bRenvBoolean;
        }

        /* Tester si mission existe dans le groupe mais pas le même que groupe de la table tempMissionsPrevi */
        private bool bTesterExisteMissionInGrpDifferent(ref StruChgtMis strChgtMisArg)
        {
            // Returns true when viewMissions03 holds the same entity, dossier, mission code,
            // millesime and label as the current TempMissionPrevi row, but in a group other than
            // that row's own group. Used by file mode 3, which only processes missions found in no
            // other group.
            bool bRenvBoolean;
            string szRequetSql;
            Recordset rcdTmp = new RecordsetClass();

            // Starts false, so an empty result means no other group holds the mission.
            bRenvBoolean = false;

            szRequetSql = "Select * From viewMissions03 ";
            szRequetSql = szRequetSql + microsoftVisualBasic.Strings.Space(1) + "Where" + microsoftVisualBasic.Strings.Space(1);

            szRequetSql = szRequetSql + "grpCodeEntite";
            szRequetSql = szRequetSql + " = ";
            szRequetSql += ClassesDAO.Library.szRenvChaineSQL(
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTpvOrig, "tpvCodeEntite"), false);

            szRequetSql = szRequetSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

            szRequetSql = szRequetSql + "grpCodeGroupe";
            /* Code groupe différent du code groupe de la mission dans table TempMissionsPrevi */
            szRequetSql = szRequetSql + " <> ";
            szRequetSql += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTpvOrig, "tpvCodeGroupe"), false);

            szRequetSql = szRequetSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);
            szRequetSql = szRequetSql + "misCodeDossier";
            szRequetSql = szRequetSql + " = ";
            szRequetSql += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTpvOrig, "tpvCodeDossier"), false);

            szRequetSql = szRequetSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);
            szRequetSql = szRequetSql + "micCodeMission";
            szRequetSql = szRequetSql + " = ";
            szRequetSql += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTpvOrig, "tpvCodeMission"), false);

            szRequetSql = szRequetSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);
            szRequetSql = szRequetSql + "misCodeMillesime";
            szRequetSql = szRequetSql + " = ";
            szRequetSql += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTpvOrig, "tpvCodeMillesime"), false);

            szRequetSql = szRequetSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);
            szRequetSql = szRequetSql + "micLibelleMission";
            szRequetSql = szRequetSql + " = ";
            szRequetSql += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTpvOrig, "tpvLibelleMission"), false);

            /* Ouvrir enregistrement fonction des paramètres */
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTmp, szRequetSql, strChgtMisArg.strArg);
            if (rcdTmp.RecordCount > 0)
            {
                /* Mission figure dans un autre groupe */
                bRenvBoolean = true;
            }

            rcdTmp.Close();

            return (bRenvBoolean);
        }

        /* Rechercher si groupe cible possède déjà la mission recherchée, 
         test si mission clôturée */
        private bool bTesterExisteMissionInNewGrpClotureeOrInexists(ref StruChgtMis strChgtMisArg)
        {
            // Looks in the target group from the file line for the same mission as the current
            // TempMissionPrevi row. Returns true when the target group lacks it, or when it is
            // there and closed. Returns false when it is there and open.
            bool bRenvBoolean;
            string szSelectSql;
            Recordset rcdTmp = new RecordsetClass();

            // Starts true, covering the case where the target group has no such mission.
            bRenvBoolean = true; /* Sortie positive */

            szSelectSql = "Select * From viewMissions03 ";
            szSelectSql = szSelectSql + microsoftVisualBasic.Strings.Space(1) + "Where" + microsoftVisualBasic.Strings.Space(1);

            szSelectSql = szSelectSql + "grpCodeEntite";
            szSelectSql = szSelectSql + " = ";
            szSelectSql += ClassesDAO.Library.szRenvChaineSQL(
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTpvOrig, "tpvCodeEntite"), false);

            szSelectSql = szSelectSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

            szSelectSql = szSelectSql + "grpCodeGroupe";
            szSelectSql = szSelectSql + " = ";
            // szCodeGroupe is the group read from the current file line.
            szSelectSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.szCodeGroupe, false);

            szSelectSql = szSelectSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

            szSelectSql = szSelectSql + "misCodeDossier";
            szSelectSql = szSelectSql + " = ";
            szSelectSql += ClassesDAO.Library.szRenvChaineSQL(
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTpvOrig, "tpvCodeDossier"), false);

            szSelectSql = szSelectSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

            szSelectSql = szSelectSql + "micCodeMission";
            szSelectSql = szSelectSql + " = ";
            szSelectSql += ClassesDAO.Library.szRenvChaineSQL(
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTpvOrig, "tpvCodeMission"), false);

            szSelectSql = szSelectSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

            szSelectSql = szSelectSql + "misCodeMillesime";
            szSelectSql = szSelectSql + " = ";
            szSelectSql += ClassesDAO.Library.szRenvChaineSQL(
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTpvOrig, "tpvCodeMillesime"), false);

            szSelectSql = szSelectSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

            szSelectSql = szSelectSql + "micLibelleMission";
            szSelectSql = szSelectSql + " = ";
            szSelectSql += ClassesDAO.Library.szRenvChaineSQL(
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTpvOrig, "tpvLibelleMission"), false);

            /* Ouvrir enregistrement fonction des paramètres */
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTmp, szSelectSql, strChgtMisArg.strArg);
            // Only the row the cursor stands on after opening is examined. For example, one
            // matching row with misCloture 1 gives true, and with 0 gives false.
            if (rcdTmp.RecordCount > 0)
            {
                /* Mission déjà existante, vérifier si clôturée */
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdTmp, "misCloture")))
                {
                    /* Ok car mission clôturée */
                    bRenvBoolean = true;
                }
                else
                {
                    bRenvBoolean = false;
                }
            }

            rcdTmp.Close();

            return (bRenvBoolean);
        }

        /// <summary>
        /// Walks the TempMissionPrevi rows built from TempMissions and, depending on the file mode,
        /// decides for each mission whether its group should change and which existing-mission
        /// choice the change uses. Each accepted mission is reloaded alone into TempMissions by its
        /// record number and handed to ChangerGroupeFacturationMission. Missions not accepted are
        /// skipped without any message.
        /// </summary>
        private void ParcourirTpvForChgtMiss(ref StruChgtMis strChgtMisArg)
        {
            // These choices are fixed for every mission walked here; only
            // viChoixSiMissionExisteFrm is chosen per row in the switch below.
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExistePasFrm = 2;
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiChgtEntiteSiFacturesFrm = 1;
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertHistoriqueFrm = 1;
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertBudgPlannFrm = 1;

            // The rows go into the struct's rcdTpvOrig because the existence checks called below
            // read the current row from it.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strChgtMisArg.rcdTpvOrig, ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissionPrevi(strChgtMisArg.strArg), strChgtMisArg.strArg);
            if (strChgtMisArg.rcdTpvOrig.RecordCount > 0)
            {
                // Moves to the last row before reading RecordCount, so the total used in the
                // progress text covers the full set, then returns to the first row.
                strChgtMisArg.rcdTpvOrig.MoveLast();

                /* Afficher le message à l'utilisateur */
                int iNbEnreg = strChgtMisArg.rcdTpvOrig.RecordCount;
                strChgtMisArg.rcdTpvOrig.MoveFirst();

                int iIndEnreg = 0;
                bool bFinBoolean = false;

                while (!bFinBoolean)
                {
                    if (!strChgtMisArg.rcdTpvOrig.EOF)
                    {
                        bool bTraitBoolean = false;

                        // The mode value that selected this method in the caller is read again
                        // here. Mode values other than 1, 2 and 3 leave bTraitBoolean false, so no
                        // row is changed.
                        switch (strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertFileDosGrpMissFrm)
                        {
                            // Mode 1 accepts only closed missions whose current group differs from
                            // the group on the file line. For example, a closed mission in group
                            // G1 with G2 on the line is accepted with choice 2, while the same
                            // mission already in G2 is left alone.
                            case 1:
                                {
                                    /* Mission cloturée et code groupe source différent avec code groupe courant */
                                    if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strChgtMisArg.rcdTpvOrig, "tpvMisCloture"))))
                                    {
                                        /* Mission pas cloturée, pas de traitement */
                                    }
                                    else if (ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.szCodeGroupe) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTpvOrig, "tpvCodeGroupe")))
                                    {
                                        /* Dossier a changé de groupe et la mission est cloturée, il faut mettre à jour les missions */
                                        strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExisteFrm = 2; /* Si déjà existant supprimer enregistrement missions ancien grp */
                                                                                                                 /* Ok traitement différent cas */
                                        bTraitBoolean = true;
                                    }

                                    break;
                                }

                            // Mode 2 mirrors mode 1 for open missions. The group must differ, and
                            // the target group must either lack the mission or hold it closed.
                            case 2:
                                {
                                    /* Mission pas cloturée, code groupe source différent avec code groupe courant */
                                    /* et rechercher si missions nouveau groupe existent déjà */
                                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strChgtMisArg.rcdTpvOrig, "tpvMisCloture"))))
                                        {
                                            /* Mission cloturée, pas de traitement */
                                        }
                                    else if (ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.szCodeGroupe) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTpvOrig, "tpvCodeGroupe")))
                                    {
                                        if (bTesterExisteMissionInNewGrpClotureeOrInexists(ref strChgtMisArg))
                                        {
                                            /* Ok car mission pas existante dans nouveau groupe ou clôturée */
                                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExisteFrm = 1; /* Si déjà existant remplacer enregistrement missions ancien grp */
                                                                                                                     /* Ok dois être traité */
                                            bTraitBoolean = true;
                                        }
                                    }

                                    break;
                                }

                            // Mode 3 ignores the closed flag. A mission is accepted only when no
                            // group other than its own holds it and its group differs from the
                            // file line's group.
                            case 3:
                                {
                                    /* Tester si mission existe dans un autre groupe */
                                    if (bTesterExisteMissionInGrpDifferent(ref strChgtMisArg) == false)
                                    {
                                        /* et code groupe source différent avec code groupe courant */
                                        if (ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.szCodeGroupe) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strChgtMisArg.rcdTpvOrig, "tpvCodeGroupe")))
                                        {
                                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExisteFrm = 4; /* Si déjà existant ecraser enregistrement missions ancien grp par nouveau */
                                                                                                                     /* Ok dois être traité */
                                            bTraitBoolean = true;
                                        }
                                    }

                                    break;
                                }

                        }

                        // For an accepted row, TempMissions is refilled with only this mission
                        // before the change. The group from the file line is still in
                        // vszGrpNewFrm.
                        if (bTraitBoolean)
                        {
                            /* Définir requête SQL filtrant enregistrement de la table Missions */
                            string szWhereSql = "Missions.misNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strChgtMisArg.rcdTpvOrig, "tpvNoEnregMis"), false);

                            /* Remplir table temporaire tables Missions / Dossiers */
                            ClassesDAO.Missions03.RemplirTableTempMissionsWithStruRemplirTmi(ref strChgtMisArg.strArg, ref szWhereSql, false);

                            /* Rechercher enregistrement dans table temporaire TempMissions */
                            if (!ClassesDAO.RechEnregTablesTemp01.bRechEnregTempMissions(strChgtMisArg.strArg))
                            {
                                string szAnomalie = "Dossier " + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.szCodeDossier, false);
                                szAnomalie += ". Pas d'enregistrement correspondant dans la table Missions. ";

                                ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg,
                                    szAnomalie);
                            }
                            else
                            {
                                /* ok dossier trouvé dans tables Missions / Dossiers */
                                ClassesDAO.TransfertMissions02.ChangerGroupeFacturationMission(ref strChgtMisArg);
                            }
                        }

                        // The counter advances for every row, accepted or not; with 12 rows the
                        // last message reads 12/12.
                        iIndEnreg++;
                        string szMessage;

                        /* Afficher le message à l'utilisateur */
                        szMessage = "Missions de la table TempMissionPrevi " + Convert.ToString(iIndEnreg) + "/"
                                    + Convert.ToString(iNbEnreg);
                        ArgumentsDAO.AffCompteurInFrmMain01(szMessage);

                        strChgtMisArg.rcdTpvOrig.MoveNext();
                    }
                    else
                    {
                        bFinBoolean = true;
                    }
                }
            }
            // Closed even when the table was empty.
            strChgtMisArg.rcdTpvOrig.Close();
        }

        /// <summary>
        /// Reads a file of entity, dossier and group triples separated by tabs and, for each valid
        /// line, moves the dossier's missions within that entity to the given billing group.
        /// Missions are loaded into TempMissions line by line. Modes 1 to 3 copy them to
        /// TempMissionPrevi and filter them one by one, mode 4 first checks for conflicting locked,
        /// transferred or closed missions, and mode 5 changes the group directly.
        /// </summary>
        private void ChangerCodeDossierGroupeMissionWithFile(ref StruChgtMis strChgtMisArg)
        {
            StruFiltrePrcp01 strFiltrePrcp01 = new StruFiltrePrcp01();
            strFiltrePrcp01.Initialize();
            int iFilno = -1;
            strChgtMisArg.lNoEnregTmm = 0;

            /* Supprimer des tables temporaires */
            ClassesDAO.SupprTablesTemp01.SupprTempJournal(strChgtMisArg.strArg);
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss);
            ClassesDAO.SupprTablesTemp01.SupprTempMisModif(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss);

            if (ClassesDAO.Library.bTesteExisteFichierTaille(ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeDossierGroupeWithFileFrm),
                        EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))
            {
                /* Fichier test */
                iFilno = microsoftVisualBasicLegacyFileSystem.FreeFile();
                microsoftVisualBasicLegacyFileSystem.FileOpen(iFilno,
strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeDossierGroupeWithFileFrm,
                        microsoftVisualBasic.OpenMode.Input,
                        microsoftVisualBasic.OpenAccess.Read,
                        microsoftVisualBasic.OpenShare.LockRead,
                        -1);

                bool bFin = false;
                int iIndFic = 0;
                while (!bFin)
                {
                    iIndFic++;

                    /* Afficher le message à l'utilisateur */
                    ArgumentsDAO.AffCompteurInFrmMain01("Missions du fichier " + Convert.ToString(iIndFic));

                    string szCodeProsLu = microsoftVisualBasicLegacyFileSystem.LineInput(iFilno);
                    if (microsoftVisualBasicLegacyFileSystem.EOF(iFilno))
                    {
                        bFin = true;
                    }

                    if (szCodeProsLu.Length > 0)
                    {
                        // Cleared on every line, so a line that fails to parse leaves empty codes
                        // and is rejected by the three-field test below instead of reusing the
                        // previous line's codes.
                        strChgtMisArg.szCodeEntite = "";
                        strChgtMisArg.szCodeDossier = "";
                        strChgtMisArg.szCodeGroupe = "";

                        // For a line of E1, tab, D9, tab, G2, the first tab is at 3, giving entity
                        // E1 and the remainder D9, tab, G2. The second tab is also at 3 in that
                        // remainder, giving dossier D9 and group G2.
                        int iPosiIni = microsoftVisualBasic.Strings.InStr(1, szCodeProsLu, "\t", microsoftVisualBasic.CompareMethod.Binary);
                        // The bounds require at least one character before the tab and at least
                        // one after it. A line starting with a tab, or ending right after the
                        // first tab, yields no codes.
                        if ((iPosiIni > 1) && (iPosiIni < microsoftVisualBasic.Strings.Len(szCodeProsLu)))
                        {
                            strChgtMisArg.szCodeEntite = microsoftVisualBasic.Strings.Mid(szCodeProsLu, 1, iPosiIni - 1);

                            /* Code entite trouvé, traiter le code dossier & code groupe */
                            string szTmpEntDosGrp;
                            szTmpEntDosGrp = microsoftVisualBasic.Strings.Mid(szCodeProsLu, iPosiIni + 1);

                            iPosiIni = microsoftVisualBasic.Strings.InStr(1, szTmpEntDosGrp, "\t", microsoftVisualBasic.CompareMethod.Binary);
                            if ((iPosiIni > 1) && (iPosiIni < microsoftVisualBasic.Strings.Len(szTmpEntDosGrp)))
                            {
                                strChgtMisArg.szCodeDossier = microsoftVisualBasic.Strings.Mid(szTmpEntDosGrp, 1, iPosiIni - 1);
                                // Everything after the second tab becomes the group, so a fourth
                                // column would remain part of the group code.
                                strChgtMisArg.szCodeGroupe = microsoftVisualBasic.Strings.Mid(szTmpEntDosGrp, iPosiIni + 1);
                            }
                        }

                        // All three codes must be non-blank after trimming; otherwise the line is
                        // skipped without an anomaly.
                        if ((microsoftVisualBasic.Strings.Len(microsoftVisualBasic.Strings.Trim(strChgtMisArg.szCodeEntite)) > 0)
                            && (microsoftVisualBasic.Strings.Len(microsoftVisualBasic.Strings.Trim(strChgtMisArg.szCodeDossier)) > 0)
                            && (microsoftVisualBasic.Strings.Len(microsoftVisualBasic.Strings.Trim(strChgtMisArg.szCodeGroupe)) > 0))
                        {
                            /* Si ok plusieurs code */
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszEntNewFrm = null;
                            // Only the new group is set in the filter, and the other new-value
                            // fields are cleared for this line. The dossier is then made to exist
                            // before its missions are loaded.
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm = strChgtMisArg.szCodeGroupe;
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszDosNewFrm = null;
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszCodeMisNewFrm = null;
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszLibMisNewFrm = null;
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszMilNewFrm = null;

                            /* Créer code dossier dans table Dossiers si n'existe pas */
                            TestAjoutCodeDossierChgtMissFile(ref strChgtMisArg, ref strChgtMisArg.szCodeDossier);

                            /* Remplir table temporaire tables Missions / Dossiers */
                            string szWhereSql = "Missions.misCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.szCodeDossier, false);
                            // The dossier condition and the entity condition are joined through
                            // AjoutAndSqlWhereFrm, so only missions of that dossier within the
                            // line's entity are loaded.
                            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szWhereSql);
                            szWhereSql = szWhereSql + "Missions.grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.szCodeEntite, false);
                            ClassesDAO.Missions03.RemplirTableTempMissionsWithStruRemplirTmi(ref strChgtMisArg.strArg, ref szWhereSql, false);

                            /* Rechercher enregistrement dans table temporaire TempMissions */
                            if (!ClassesDAO.RechEnregTablesTemp01.bRechEnregTempMissions(strChgtMisArg.strArg))
                            {
                                string szAnomalie = "Dossier " + ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.szCodeDossier, false);
                                szAnomalie += ". Pas d'enregistrement correspondant dans la table Missions. ";

                                ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg,
                                     szAnomalie);
                            }
                            else
                            {
                                /* ok dossier trouvé dans tables Missions / Dossiers */
                                /* Definir critère transfert missions */
                                switch (strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertFileDosGrpMissFrm)
                                {
                                    // Modes 1 to 3 share the same steps, and the mode-specific
                                    // filtering happens inside ParcourirTpvForChgtMiss, which
                                    // reads the mode again. TransfererTmiVersTpv must run first,
                                    // because the walk reads TempMissionPrevi, rebuilt from the
                                    // TempMissions just filled.
                                    case 1:
                                        {
                                            /* Mission cloturée et code groupe source différent avec code groupe courant */
                                            TransfererTmiVersTpv(ref strChgtMisArg.strArg);
                                            ParcourirTpvForChgtMiss(ref strChgtMisArg);
                                        }

                                        break;
                                    case 2:
                                        {
                                            /* Mission pas cloturée, code groupe source différent avec code groupe courant */
                                            /* et rechercher si missions nouveau groupe existent déjà */
                                            TransfererTmiVersTpv(ref strChgtMisArg.strArg);
                                            ParcourirTpvForChgtMiss(ref strChgtMisArg);

                                            break;
                                        }

                                    case 3:
                                        {
                                            /* Tester si mission existe dans un autre groupe */
                                            TransfererTmiVersTpv(ref strChgtMisArg.strArg);
                                            ParcourirTpvForChgtMiss(ref strChgtMisArg);
                                        }

                                        break;

                                    // Mode 4 changes the group only when no conflict is found. The
                                    // conflict test reopens TempMissions through rcdTmi01 and logs
                                    // each conflict itself.
                                    case 4:
                                        {
                                            /* Ok dossier recherché ne doit pas être dans autres groupes pas ceux spécifiés dans fichier */
                                            if (bTesterMissionsOneDossierChgtCodeDosGrpWithFile(ref strChgtMisArg))
                                            {
                                                ClassesDAO.TransfertMissions02.ChangerGroupeFacturationMission(
                                                    ref strChgtMisArg);
                                            }
                                            break;
                                        }

                                    // Mode 5 applies the change to the loaded missions with no
                                    // check. Any other mode value does nothing for the line.
                                    case 5:
                                        {
                                            ClassesDAO.TransfertMissions02.ChangerGroupeFacturationMission(ref strChgtMisArg);
                                            break;
                                        }
                                }
                            }
                        }
                    }
                } /* boucle While */

                /* Fermer fichier */
                microsoftVisualBasicLegacyFileSystem.FileClose(new int[] { iFilno });
                iFilno = -1;
            }
            else
            {
                string szAnomalie = "Le fichier " + ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszPathFileNameCodeDossierGroupeWithFileFrm) + "\r\n";
                szAnomalie += " n'existe pas.";

                ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg, szAnomalie);
            } /* Fin test fichier existe */

            /* Supprimer dans tables temporaires */
            ClassesDAO.SupprTablesTemp01.SupprTempMissions(strChgtMisArg.strArg, strChgtMisArg.strArg.strArgConst.vszCodeApplicationTmiFrm);
            ClassesDAO.SupprTablesTemp01.SupprTempMisModif(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss);

            /* fermer fichier */
            if (iFilno > 0)
            {
                microsoftVisualBasicLegacyFileSystem.FileClose(new int[] { iFilno });
            }
        }

        /// <summary>
        /// Public entry for the entity, dossier and group file. It follows the same order as the
        /// dossier-pair launcher: open the connection, set the application code, run the worker,
        /// close the connection. It also uses the same application code for the error and
        /// TempMisModif tables.
        /// </summary>
        public void LancerChangerCodeDossierGroupeMissionWithFileWithStruChgtMis(ref StruChgtMis strChgtMisArg)
        {
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            /* Afficher le message à l'utilisateur */
            ArgumentsDAO.AffCompteurInFrmMain01("Changement de mission en cours");

            /* Ouvrir base de donnees */
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            /* Code application */
            strChgtMisArg.szCodeAppliChgtMiss = strChgtMisArg.strArg.strArgConst.vszCodeApplicationChgtMisFrm;

            /* Changer code groupe dossier mission avec fichier */
            ChangerCodeDossierGroupeMissionWithFile(ref strChgtMisArg);

            /* Fermer base de donnees */
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
        }

        #endregion LancerChangerCodeDossierGroupeMissionWithFile

        #region LancerChangerMissionsTransfereesWithStruChgtMis

        /// <summary>
        /// Copies the TempMissions rows of the TempMissions application code into TempMissionPrevi
        /// after clearing that table. Each copy is stamped with the user's post and a sequence
        /// number. It keeps the mission record number in tpvNoEnregMis, so later steps can reload
        /// the original mission.
        /// </summary>
        private void TransfererTmiVersTpv(ref StruArg strArgArg)
        {
            bool bFinBoolean;
            int lIndEnreg, lIndice;
            Recordset rcdFactu = new RecordsetClass();
            StruRcdDest strRcdDestCpt = new StruRcdDest(ArgumentsDAO, ClassesDAO);
            // The destination helper is initialised with the tpv prefix, the prefix of every
            // column written below.
            strRcdDestCpt.Initialize("tpv");

            // Clears earlier rows first, so TempMissionPrevi only reflects the TempMissions
            // content read next.
            ClassesDAO.SupprTablesTemp01.SupprTempMissionPrevi(strArgArg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdFactu, ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissions(strArgArg, strArgArg.strArgConst.vszCodeApplicationTmiFrm), strArgArg);
            // Prepares the destination recordset that AddNewRecordSetRcdDest and
            // UpdateAfterAddNewRecordSetRcdDest work on for each copied row.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strRcdDestCpt, strArgArg);

            if (rcdFactu.RecordCount > 0)
            {
                rcdFactu.MoveFirst();
                lIndEnreg = 1;
                // lIndice starts far below any row number, so the first copied row always triggers
                // a progress message.
                lIndice = -100000;
                bFinBoolean = false;
                while (!bFinBoolean)
                {
                    if (!rcdFactu.EOF)
                    {
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strRcdDestCpt, strArgArg);

                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDestCpt.rcdDest, "tpvNoPoste", strArgArg.GetUserIdCoalaFrm());
                        // tpvNoEnreg is numbered 1, 2, 3 in reading order within this copy.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRcdDestCpt.rcdDest, "tpvNoEnreg", lIndEnreg);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDestCpt.rcdDest, "tpvCodeEntite", rcdFactu, "tmiMisCodeEntite");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDestCpt.rcdDest, "tpvCodeGroupe", rcdFactu, "tmiMisCodeGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDestCpt.rcdDest, "tpvCodeDossier", rcdFactu, "tmiMisCodeDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDestCpt.rcdDest, "tpvCodeMission", rcdFactu, "tmiMisCodeMission");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDestCpt.rcdDest, "tpvCodeMillesime", rcdFactu, "tmiMisCodeMillesime");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDestCpt.rcdDest, "tpvLibelleMission", rcdFactu, "tmiMisLibelle");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDestCpt.rcdDest, "tpvLibelleGroupe", rcdFactu, "tmiLibelleGroupe");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDestCpt.rcdDest, "tpvLibelleDossier", rcdFactu, "tmiLibelleDossier");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDestCpt.rcdDest, "tpvLibelleEntite", rcdFactu, "tmiLibelleEntite");
                        // The original Missions record number links each copy back to its source
                        // row; ParcourirTpvForChgtMiss and ChangerMissionsTransferees reload
                        // missions by it.
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strRcdDestCpt.rcdDest, "tpvNoEnregMis", rcdFactu, "tmiNoEnregMis");

                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strRcdDestCpt, strArgArg);

                        lIndEnreg++;
                        // After row 1, lIndEnreg is 2, which exceeds -100000 + 30, so 2 is shown
                        // and lIndice becomes 2. The next message comes when lIndEnreg reaches 33,
                        // then 64, one every 31 rows. The number shown is one more than the rows
                        // copied.
                        if (lIndEnreg > lIndice + 30)
                        {
                            string szMessage;

                            szMessage = "Transferer missions " + Convert.ToString(lIndEnreg);
                            ArgumentsDAO.AffCompteurInFrmMain01(szMessage);
                            lIndice = lIndEnreg;
                        }

                        rcdFactu.MoveNext();
                    }
                    else
                    {
                        bFinBoolean = true;
                    }
                }
            }

            // Both recordsets are closed whether or not any row was copied.
            rcdFactu.Close();
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strRcdDestCpt, strArgArg);
        }

        /// <summary>
        /// Builds the prefix for rule messages from the struct's old values, which
        /// ChangerMissionsTransferees sets for each row, so it must be called after those fields
        /// are loaded. Parts are formatted with szRenvChaineSQL and separated by a spaced slash.
        /// The order is entity, group, dossier, dossier label, mission code, mission label,
        /// millesime, and the text ends with a full stop and a space so the rule text can follow
        /// directly.
        /// </summary>
        private string szRenvEnteteMessageWithTempMissionPrevi(ref StruChgtMis strChgtMisArg)
        {
            string szRenvEnteteMessageWithTempMissionPrevi = "Mission de la table TempMissionPrevi ";
            szRenvEnteteMessageWithTempMissionPrevi += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszEntOld, false);
            szRenvEnteteMessageWithTempMissionPrevi += " "
                                                       + "/"
                                                       + " ";
            szRenvEnteteMessageWithTempMissionPrevi += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszGrpOld, false);
            szRenvEnteteMessageWithTempMissionPrevi += " "
                                                      + "/"
                                                      + " ";
            szRenvEnteteMessageWithTempMissionPrevi += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszCodeDosOld, false);
            szRenvEnteteMessageWithTempMissionPrevi += " "
                                                        + "/"
                                                        + " ";
            // The dossier label and its separator are included only when the label is not empty,
            // so a missing label leaves no doubled slash.
            if (ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.vszLibDosOld) != "")
            {
                szRenvEnteteMessageWithTempMissionPrevi += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszLibDosOld, false);
                szRenvEnteteMessageWithTempMissionPrevi += " "
                                                            + "/"
                                                            + " ";
            }

            szRenvEnteteMessageWithTempMissionPrevi += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszCodeMisOld, false);
            szRenvEnteteMessageWithTempMissionPrevi += " "
                                                        + "/"
                                                        + " ";
            szRenvEnteteMessageWithTempMissionPrevi += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszLibMisOld, false);
            szRenvEnteteMessageWithTempMissionPrevi += " "
                                                        + "/"
                                                        + " ";
            szRenvEnteteMessageWithTempMissionPrevi += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszMilOld, false);
            szRenvEnteteMessageWithTempMissionPrevi += "." + microsoftVisualBasic.Strings.Space(1);

            return szRenvEnteteMessageWithTempMissionPrevi;
        }

        /* Première règle */
        private void ChangerMissionsTransfereesFirstRegle(ref StruChgtMis strChgtMisArg)
        {
            // Rule 1 looks in viewMissions03 for the same entity, dossier, mission code, millesime
            // and label as the current TempMissionPrevi row, in a group other than the row's own,
            // among missions not transferred. Exactly one such row supplies the new group, while
            // none or several leave bOkRegle1 false. Each outcome is logged, so the journal shows
            // why a mission did or did not move.
            int lNb;
            string szLogMessage;
            string szRequetSql = string.Empty;
            Recordset rcdTmp = new RecordsetClass();

            try
            {
                szRequetSql = "Select * From viewMissions03 ";
                szRequetSql = szRequetSql + microsoftVisualBasic.Strings.Space(1) + "Where" + microsoftVisualBasic.Strings.Space(1);

                szRequetSql = szRequetSql + "grpCodeEntite";
                szRequetSql = szRequetSql + " = ";
                szRequetSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszEntOld, false);

                szRequetSql = szRequetSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

                szRequetSql = szRequetSql + "grpCodeGroupe <> ";
                szRequetSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszGrpOld, false);

                szRequetSql = szRequetSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

                szRequetSql = szRequetSql + "misCodeDossier";
                szRequetSql = szRequetSql + " = ";
                szRequetSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszCodeDosOld, false);

                szRequetSql = szRequetSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

                szRequetSql = szRequetSql + "micCodeMission";
                szRequetSql = szRequetSql + " = ";
                szRequetSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszCodeMisOld, false);

                szRequetSql = szRequetSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

                szRequetSql = szRequetSql + "misCodeMillesime";
                szRequetSql = szRequetSql + " = ";
                szRequetSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszMilOld, false);

                szRequetSql = szRequetSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

                szRequetSql = szRequetSql + "micLibelleMission";
                szRequetSql = szRequetSql + " = ";
                szRequetSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszLibMisOld, false);

                szRequetSql = szRequetSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

                // IsNull makes a missing transferred flag count as 0, so missions with a null flag
                // are treated as not transferred.
                szRequetSql = szRequetSql + "IsNull(misTransferee, 0)";
                szRequetSql = szRequetSql + " = ";
                szRequetSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);

                /* Ouvrir enregistrement fonction des paramètres */
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTmp, szRequetSql, strChgtMisArg.strArg);

                // With 0 matches, rule 1 is rejected and the caller tries rule 2. With 3 matches,
                // the message reports 3 and rule 1 is rejected as well.
                lNb = rcdTmp.RecordCount;
                if (lNb > 1)
                {
                    szLogMessage = szRenvEnteteMessageWithTempMissionPrevi(ref strChgtMisArg);
                    szLogMessage = szLogMessage + "Il existe " + Convert.ToString(lNb) + " enregistrements ayant le même ";
                    szLogMessage += "ent/dos/mis/lib/mil dans la table Missions. ";
                    szLogMessage += "La règle 1 ne peut être appliquée.";

                    ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg,
                        szLogMessage);

                    strChgtMisArg.bOkRegle1 = false;
                }

                if (lNb == 1)
                {
                    szLogMessage = szRenvEnteteMessageWithTempMissionPrevi(ref strChgtMisArg);
                    szLogMessage += "Il existe un enregistrement ayant le même ";
                    szLogMessage += "ent/dos/mis/lib/mil dans la table Missions. ";
                    szLogMessage += "La règle 1 sera appliquée.";

                    ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg,
                        szLogMessage);

                    // The group of the single match becomes the new group for the change.
                    strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                        ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmp, "grpCodeGroupe"), true);

                    strChgtMisArg.bOkRegle1 = true;
                }

                if (lNb == 0)
                {
                    szLogMessage = szRenvEnteteMessageWithTempMissionPrevi(ref strChgtMisArg);
                    szLogMessage += "Il n'existe pas d'enregistrement ayant le même ";
                    szLogMessage += "ent/dos/mis/lib/mil dans la table Missions. ";
                    szLogMessage += "La règle 1 ne peut être appliquée.";

                    ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg,
                        szLogMessage);

                    strChgtMisArg.bOkRegle1 = false;
                }

                rcdTmp.Close();
            }
            catch (Exception ex)
            {
                // Errors are reported through the dialog helper together with the query text.
                // bOkRegle1 keeps the false value the caller set, so the caller then falls through
                // to rule 2.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ChangerMissionsTransfereesFirstRegle",
                    szRequetSql, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Rule 2 counts the distinct groups in which the dossier, within the same entity, still
        /// has missions not transferred, whatever their mission code. One group becomes the new
        /// group, and several reject the rule. None rejects it and also stops all processing of the
        /// current mission by clearing bOkTrait.
        /// </summary>
        private void ChangerMissionsTransfereesSecondRegle(ref StruChgtMis strChgtMisArg)
        {
            int lNb;
            string szLogMessage;
            string szRequetSql = string.Empty;
            Recordset rcdTmp = new RecordsetClass();

            try
            {
                /* Rechercher nouveau groupe de facturation dans ce dossier */
                szRequetSql = "Select Distinct grpCodeGroupe From viewMissions03 ";
                szRequetSql = szRequetSql + microsoftVisualBasic.Strings.Space(1) + "Where" + microsoftVisualBasic.Strings.Space(1);

                szRequetSql = szRequetSql + "grpCodeEntite";
                szRequetSql = szRequetSql + " = ";
                szRequetSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszEntOld, false);

                szRequetSql = szRequetSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

                szRequetSql = szRequetSql + "misCodeDossier";
                szRequetSql = szRequetSql + " = ";
                szRequetSql += ClassesDAO.Library.szRenvChaineSQL(strChgtMisArg.vszCodeDosOld, false);

                szRequetSql = szRequetSql + microsoftVisualBasic.Strings.Space(1) + "And" + microsoftVisualBasic.Strings.Space(1);

                /* Ne pas inclure code groupe pour voir si groupe different, 
                 * dans cas contraire group trouve */

                /* On ne pourra plus intégrer des missions transferees */
                szRequetSql = szRequetSql + "IsNull(misTransferee, 0)";
                szRequetSql = szRequetSql + " = ";
                szRequetSql += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);

                /* Ouvrir enregistrement fonction des paramètres */
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTmp, szRequetSql, strChgtMisArg.strArg);

                // If the dossier's untransferred missions sit in G1 and G3, lNb is 2 and rule 2 is
                // rejected. If they all sit in G1, G1 becomes the new group even when it is the
                // mission's current group, a case the caller handles separately.
                lNb = rcdTmp.RecordCount;
                if (lNb > 1)
                {
                    szLogMessage = szRenvEnteteMessageWithTempMissionPrevi(ref strChgtMisArg);
                    szLogMessage = szLogMessage + "Le dossier a ses missions non transférées dans " + Convert.ToString(lNb);
                    szLogMessage += " groupes de facturation. ";
                    szLogMessage += "La règle 2 ne peut être appliquée.";

                    ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg,
                        szLogMessage);

                    strChgtMisArg.bOkRegle2 = false;
                }

                /* S'il recherche de code groupe a trouvé qu'il n'y a qu'un seul code groupe */
                if (lNb == 1)
                {
                    szLogMessage = szRenvEnteteMessageWithTempMissionPrevi(ref strChgtMisArg);
                    szLogMessage += "Le dossier a ses missions non transférées dans un seul ";
                    szLogMessage += "groupe de facturation. ";
                    szLogMessage += "La règle 2 sera appliquée.";

                    ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg,
                        szLogMessage);

                    strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(
                        ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTmp, "grpCodeGroupe"), true);

                    strChgtMisArg.bOkRegle2 = true;
                }

                if (lNb == 0)
                {
                    szLogMessage = szRenvEnteteMessageWithTempMissionPrevi(ref strChgtMisArg);
                    szLogMessage += "La recherche du groupe de facturation (règle 2) a échoué. ";
                    szLogMessage += "Aucune modification ne sera apportée à cette mission. ";

                    ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg,
                        szLogMessage);

                    // Clearing bOkTrait here is what stops every later step in the caller from
                    // touching this mission.
                    strChgtMisArg.bOkRegle2 = false;
                    strChgtMisArg.bOkTrait = false;
                }

                rcdTmp.Close();
            }
            catch (Exception ex)
            {
                // On an error, bOkRegle2 keeps the false value the caller set, so no group change
                // follows from this rule.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ChangerMissionsTransfereesSecondRegle",
                    szRequetSql, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Handles rule 2 returning the mission's own group. Rather than moving the mission, a
        /// stored procedure is run on its record number and the action is logged.
        /// </summary>
        private void ChangerMissionsTransfereesSecondRegleMemeGroupe(ref StruChgtMis strChgtMisArg)
        {
            string szLogMessage;
            string szRequetSql = string.Empty;

            try
            {
                // Cleared before anything else, so that even if the procedure call throws, the
                // caller does not go on to change the group.
                strChgtMisArg.bOkTrait = false;

                /* Problème de la règle 2: elle retourne le nouveau code groupe 
                  ce nouveau code grp peut être le même que l'ancien grp 
                  en standard on ne met pas à jour l'enreg */
                /* Traiter la mise à jour code groupe pour clôture/ foferm/ transfert */
                szRequetSql = "EXECUTE procGIChgtMisSetMisTransfereeFalseAndClotureVerrouTrue ";
                // The mission record number is the one read from tpvNoEnregMis, or 0 when that
                // column was null.
                szRequetSql += ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.vlNoEnregMisTpv, false);

                /* EXE 43 - CODE UTILISE POUR MODIFIER LES DONNEES */
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequetSql,
                    strChgtMisArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                // Logged only after the procedure call; an exception skips the message and goes to
                // the error dialog instead.
                szLogMessage = szRenvEnteteMessageWithTempMissionPrevi(ref strChgtMisArg);
                szLogMessage += "Le dossier a ses missions non transférées dans un seul ";
                szLogMessage += "groupe de facturation. Ce dernier est le même que la mission courante. ";
                szLogMessage += "L'attribut 'transférée' est mis à faux. Les attributs 'clôturée / verrouillée' ";
                szLogMessage += "sont mis à vrai.";

                ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg,
                    szLogMessage);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "ChangerMissionsTransfereesSecondRegleMemeGroupe", szRequetSql, EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Processes each TempMissionPrevi row. It loads the row's old values into the struct,
        /// reloads the mission into TempMissions by record number, applies rule 1, falls back to
        /// rule 2, and calls ChangerGroupeFacturationMission when a rule supplied a different
        /// group. Rule 2 returning the same group triggers the alternative update instead of a
        /// move. An exception stops the walk and shows the dialog with the last WHERE clause.
        /// </summary>
        private void ChangerMissionsTransferees(ref StruChgtMis strChgtMisArg)
        {
            int lNb, lIndEnreg;
            string szLogMessage;
            string szWhereSql = string.Empty;
            Recordset rcdTempMissionPrevi = new RecordsetClass();
            try
            {
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdTempMissionPrevi,
                    ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissionPrevi(strChgtMisArg.strArg), strChgtMisArg.strArg);

                if (rcdTempMissionPrevi.RecordCount > 0)
                {
                    // MoveLast before reading RecordCount gives the total for the progress text.
                    rcdTempMissionPrevi.MoveLast();
                    lNb = rcdTempMissionPrevi.RecordCount;
                    rcdTempMissionPrevi.MoveFirst();

                    lIndEnreg = 0;
                    bool bFinBoolean = false;
                    while (!bFinBoolean)
                    {
                        if (!rcdTempMissionPrevi.EOF)
                        {
                            // These old values feed the rule queries and the message prefix, so
                            // they are refreshed for every row.
                            strChgtMisArg.vszEntOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTempMissionPrevi, "tpvCodeEntite");
                            strChgtMisArg.vszGrpOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTempMissionPrevi, "tpvCodeGroupe");
                            strChgtMisArg.vszCodeDosOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTempMissionPrevi, "tpvCodeDossier");
                            strChgtMisArg.vszLibDosOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTempMissionPrevi, "tpvLibelleDossier");
                            strChgtMisArg.vszCodeMisOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTempMissionPrevi, "tpvCodeMission");
                            strChgtMisArg.vszMilOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTempMissionPrevi, "tpvCodeMillesime");
                            strChgtMisArg.vszLibMisOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdTempMissionPrevi, "tpvLibelleMission");
                            // lNullZero turns a null mission number into 0.
                            strChgtMisArg.vlNoEnregMisTpv = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdTempMissionPrevi, "tpvNoEnregMis"));

                            // The new-value filter copies the old entity, dossier, mission code,
                            // label and millesime, leaving only the group for a rule to set, so
                            // the change keeps everything but the group.
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszEntNewFrm = strChgtMisArg.vszEntOld;
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszDosNewFrm = strChgtMisArg.vszCodeDosOld;
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszCodeMisNewFrm = strChgtMisArg.vszCodeMisOld;
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszLibMisNewFrm = strChgtMisArg.vszLibMisOld;
                            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszMilNewFrm = strChgtMisArg.vszMilOld;

                            // Flags start fresh for each row: no rule applied yet and processing
                            // allowed.
                            strChgtMisArg.bOkRegle1 = false;
                            strChgtMisArg.bOkRegle2 = false;
                            strChgtMisArg.bOkTrait = true;

                            /* Définir requête SQL filtrant enregistrement de la table Missions */
                            szWhereSql = "Missions.misNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strChgtMisArg.vlNoEnregMisTpv, false);

                            /* EXE 44 - CODE UTILISE POUR RECHERCHER LES DONNEES */
                            /* Remplir table temporaire tables Missions / Dossiers */
                            ClassesDAO.Missions03.RemplirTableTempMissionsWithStruRemplirTmi(ref strChgtMisArg.strArg,
                                 ref szWhereSql, false);

                            /* Rechercher enregistrement dans table temporaire TempMissions */
                            if (!ClassesDAO.RechEnregTablesTemp01.bRechEnregTempMissions(strChgtMisArg.strArg))
                            {
                                szLogMessage = szRenvEnteteMessageWithTempMissionPrevi(ref strChgtMisArg);
                                szLogMessage += "Pas d'enregistrement correspondant dans la table Missions. ";
                                szLogMessage += "Aucune modification ne sera apportée à cette mission. ";

                                ClassesDAO.TransfertMissions02.AjoutEnregInErreurWithStruChgtMis(ref strChgtMisArg,
                                    szLogMessage);

                                // With bOkTrait false, none of the rule steps below runs for this
                                // mission.
                                strChgtMisArg.bOkTrait = false;
                            }

                            /* ok dossier trouvé dans tables Missions / Dossiers & mission dans tables TempMissionsPrevi */

                            if (strChgtMisArg.bOkTrait)
                            {
                                ChangerMissionsTransfereesFirstRegle(ref strChgtMisArg);
                            }

                            // Rule 2 is tried only when rule 1 did not find a single match.
                            if (strChgtMisArg.bOkTrait && !strChgtMisArg.bOkRegle1)
                            {
                                ChangerMissionsTransfereesSecondRegle(ref strChgtMisArg);
                            }

                            /* Problème de la règle 2: elle retourne le nouveau code groupe 
                              ce nouveau code grp peut être le même que l'ancien grp 
                              en standard on ne met pas à jour l'enreg */
                            if (strChgtMisArg.bOkTrait && strChgtMisArg.bOkRegle2 &&
                                microsoftVisualBasic.Strings.UCase(strChgtMisArg.strFiltrePrcp01.strWhChgtMis.vszGrpNewFrm) ==
                                microsoftVisualBasic.Strings.UCase(strChgtMisArg.vszGrpOld))
                            {
                                // The comparison goes through UCase, so a rule 2 result of g1
                                // against an old group G1 counts as the same group. This branch
                                // clears bOkTrait, which skips the change below.
                                ChangerMissionsTransfereesSecondRegleMemeGroupe(ref strChgtMisArg);
                            }

                            if (strChgtMisArg.bOkTrait)
                            {
                                // Reached only with a group different from the old one. Rule 1
                                // only matches other groups, and a rule 2 result equal to the old
                                // group has already cleared bOkTrait above.
                                if (strChgtMisArg.bOkRegle1 || strChgtMisArg.bOkRegle2)
                                {
                                    ClassesDAO.TransfertMissions02.ChangerGroupeFacturationMission(
                                        ref strChgtMisArg);
                                }
                            }

                            lIndEnreg++;
                            // The counter shows processed rows over the total, for example 5/40.
                            ArgumentsDAO.AffCompteurInFrmMain01("Missions de la table TempMissionPrevi " + Convert.ToString(lIndEnreg) + "/" + Convert.ToString(lNb));

                            rcdTempMissionPrevi.MoveNext();
                        }
                        else
                        {
                            bFinBoolean = true;
                        }
                    }
                }

                rcdTempMissionPrevi.Close();

                // This cleanup runs only when the walk completes; after an exception the temporary
                // tables are left as they are.
                ClassesDAO.SupprTablesTemp01.SupprTempMissions(strChgtMisArg.strArg, strChgtMisArg.strArg.strArgConst.vszCodeApplicationTmiFrm);
                ClassesDAO.SupprTablesTemp01.SupprTempMisModif(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "ChangerMissionsTransferees", szWhereSql,
                    EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No, EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Public entry for regrouping the missions currently in TempMissions. It opens the
        /// connection, fixes the change options, and clears the journal, error and TempMisModif
        /// tables. It then copies TempMissions into TempMissionPrevi and applies the two rules to
        /// each copied mission. TempMissions is not filled here, so it must already hold the
        /// missions for the TempMissions application code.
        /// </summary>
        public void LancerChangerMissionsTransfereesWithStruChgtMis(ref StruChgtMis strChgtMisArg)
        {
            /* Ouvrir base de donnees */
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            // Unlike the two file launchers, the connection here is opened before the status line
            // is prepared.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            /* Afficher le message à l'utilisateur */
            ArgumentsDAO.AffCompteurInFrmMain01("Changement de mission en cours");

            /* première partie */
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExisteFrm = 2;
            // These values stay fixed for the whole run, since ChangerMissionsTransferees sets no
            // choice of its own.
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiMissionExistePasFrm = 2;
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixSiChgtEntiteSiFacturesFrm = 1;
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertHistoriqueFrm = 1;
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.viChoixTransfertBudgPlannFrm = 1;

            /* Code application */
            strChgtMisArg.szCodeAppliChgtMiss = strChgtMisArg.strArg.strArgConst.vszCodeApplicationChgtMisFrm;

            /* Test si suppression des enregistrements existant de la table Tmm */
            strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bSupprTempJournalTempMisModifFrm = false;
            strChgtMisArg.lNoEnregTmm = 0;

            /* Supprimer des tables temporaires */
            ClassesDAO.SupprTablesTemp01.SupprTempJournal(strChgtMisArg.strArg);
            ClassesDAO.SupprTablesTemp01.SupprTableErreur(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss);
            ClassesDAO.SupprTablesTemp01.SupprTempMisModif(strChgtMisArg.strArg, strChgtMisArg.szCodeAppliChgtMiss);

            // Must come before the rule walk, which reads TempMissionPrevi rather than
            // TempMissions; the walk later refills TempMissions one mission at a time.
            TransfererTmiVersTpv(ref strChgtMisArg.strArg);

            ChangerMissionsTransferees(ref strChgtMisArg);

            /* Fermer base de donnees */
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
        }

        #endregion LancerChangerMissionsTransfereesWithStruChgtMis

        /// <summary>
        /// Hides the main window and, when the journal display is requested, copies the anomalies
        /// recorded under szCodeAppliChgtMiss into the journal table and shows them in a report. It
        /// relies on the application code set by a launcher, so it belongs after one of them. When
        /// the flag is off, it only hides the window.
        /// </summary>
        public void TranfErrToTjoAndAffJournalWithStruChgtMis(ref StruChgtMis strChgtMisArg)
        {
            ArgumentsDAO.CacherFenFrmMain01();

            /* Affichage 1 fois */
            /* Visualisation des anomalies */
            if (strChgtMisArg.strFiltrePrcp01.strWhChgtMis.bAffJournalTraitementFrm)
            {
                /* Transfert de table d'anomalie vers table temporaire du journal de traitement */
                TempJournal01 TempJournal01 = new TempJournal01(ArgumentsDAO, ClassesDAO);

                // The anomalies are selected by the application code stored in the struct during
                // the launcher run.
                TempJournal01.LancerTransfertErreurVersTempJournal(ref strChgtMisArg.strArg,
                    strChgtMisArg.szCodeAppliChgtMiss, true, true);

                /* cacher fenetre paramétrage        */
                ArgumentsDAO.CacherFenFrmMain01();

                /* Afficher le formulaire des anomalies */
                FrmRptTempJournal01 FrmRptTempJournal = new FrmRptTempJournal01(ArgumentsDAO, ClassesDAO);

                // ShowDialog is modal, so this method returns only after the report is closed.
                FrmRptTempJournal.ShowDialog();
            }
        }
    }
}
