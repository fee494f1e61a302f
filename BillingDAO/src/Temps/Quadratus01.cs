/*
 * Copies data from a second database, opened through strXmlReadCmiArg.cnnMdbXml, into the SQL
 * Server billing database: missions, closure flags and dates, dossier names, closing-month date
 * ranges, collaborators, task products and time entries, with optional deletion of missions and
 * dossiers left empty afterwards. LancerRecupererDonneesQuadratus is the entry point; it opens
 * both databases, runs each phase in a fixed order and closes them. Each phase reads source rows
 * through the shared cursor strXmlReadCmiArg.rcdAmiMdb03, and the helpers it calls read the row
 * that cursor is on, so they must run inside that loop. Time entries and new missions are staged
 * as temporary production rows and then handed to stored procedures.
 */
using ADODB;
using System;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;


namespace BillingDAO.Temps
{
    /// <summary>
    /// Keeps no run state of its own besides the two injected helpers; every value that changes
    /// during an import lives in the StruXmlReadCmi passed by ref from method to method.
    /// </summary>
    public class Quadratus01
    {
        /// <summary>
        /// Used only for progress text in the main window, through PreparerAffMsgLigneStatusCoala
        /// and AffCompteurInFrmMain01.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to every shared helper used here: database access (LibraryBdd), value
        /// conversion (CopyLibrary, Library), error dialogs and logging (CopyLibraries), temporary
        /// production staging (RecupXmlTP01), lookups (RechEnregTables) and the final GUID pass
        /// (CorrigerGUID01).
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Stores both helpers as given; neither is checked for null here, so both must be supplied
        /// before any method is called.
        /// </summary>
        public Quadratus01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Restarts the progress counter used by AffCpteurRecupZentera with a step of 25.
        /// LancerRecupererDonneesQuadratus calls it before most phases and changes lEcartCpteur
        /// afterwards for some of them, so a different step must be set after this call or it is
        /// overwritten.
        /// </summary>
        public void SetCpteurAffRecupZenteraToZero(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            strXmlReadCmiArg.lCpteurBis = 0;
            strXmlReadCmiArg.lCpteur = 0;
            strXmlReadCmiArg.lEcartCpteur = 25;
        } // SetCpteurAffRecupZenteraToZero

        /// <summary>
        /// Counts one processed row and refreshes the status text only when the count has passed
        /// the last shown value by more than lEcartCpteur. After a reset with step 25 the text
        /// appears at rows 26, 52, 78 and so on; with step 7 it appears at 8, 16, 24. Rows in
        /// between only raise the count, which keeps screen refreshes rare on large tables.
        /// </summary>
        public void AffCpteurRecupZentera(ref StruXmlReadCmi strXmlReadCmiArg, string szMessSupplArg)
        {
            strXmlReadCmiArg.lCpteur += 1;
            if (strXmlReadCmiArg.lCpteur > strXmlReadCmiArg.lCpteurBis + strXmlReadCmiArg.lEcartCpteur)
            {
                ArgumentsDAO.AffCompteurInFrmMain01("Transferer les données " + System.Convert.ToString(strXmlReadCmiArg.lCpteur)
                    + Strings.Space(1) + szMessSupplArg);
                // Remembering the shown count is what spaces out the next refresh; without it
                // every row after the first display would refresh the text again.
                strXmlReadCmiArg.lCpteurBis = strXmlReadCmiArg.lCpteur;
            }
        } // AffCpteurRecupZentera

        /// <summary>
        /// Builds the source query used by both mission phases: every source Missions row with a
        /// non-empty CodeClient. CodeClient becomes the dossier code of the staged row and of the
        /// mission lookup, so rows without one are left out.
        /// </summary>
        private string szQryMissionsZentera()
        {
            string szQryMissionsZenteraRenv = string.Empty;

            szQryMissionsZenteraRenv = "SELECT * From Missions " +
                Strings.Space(1) + "Where" + Strings.Space(1) +
                "CodeClient Is Not NULL And CodeClient <> ''";

            return szQryMissionsZenteraRenv;

        } // szQryMissionsZentera


        /// <summary>
        /// Splits the current source row's mission code into a mission code, a year and a label,
        /// and stores them in strZentera. It returns false when the year filter rejects the row, or
        /// when an exception is shown to the user.
        /// </summary>
        private bool bRechCodeLibelleMillesimeMission(ref StruXmlReadCmi strXmlReadCmiArg, bool bWithLibelleMissionArg)
        {
            string szCodeMissionChaine;
            string szCodeMillesimeChaine;
            int iLength;
            bool bCodeOk;

            try
            {
                // The raw code may end with a four-digit year, split off below. The label is read
                // from the source only on request: the two mission phases pass true, while the
                // time-entry transfer passes false, which makes the label fall back to the mission
                // code further down.
                szCodeMissionChaine = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "CodeMission");
                if (bWithLibelleMissionArg)
                {
                    strXmlReadCmiArg.strZentera.szLibelleMissionRech = ClassesDAO.CopyLibrary.szNullVide(
                        ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "Libelle"));
                }
                else
                {
                    strXmlReadCmiArg.strZentera.szLibelleMissionRech = "";
                }

                // Cleared for every row so that a numeric year left from the previous row can
                // never reach the year filter when this row has no numeric suffix.
                strXmlReadCmiArg.strZentera.lCodeMillesimeRech = null;

                if (!ClassesDAO.CopyLibrary.bTesteIsNull(szCodeMissionChaine))
                {
                    iLength = szCodeMissionChaine.Length;

                    // Example: CodeMission ABC2023 has length 7 and a numeric last four
                    // characters, so the mission code becomes ABC, the year text 2023 and the
                    // numeric year 2023. AB12 has length 4, is not split, and keeps the year from
                    // szMillesimeParDefautFrm with a null numeric year. An empty or null code
                    // takes both form defaults.
                    if (iLength > 0)
                    {
                        strXmlReadCmiArg.strZentera.szCodeMissionRech = szCodeMissionChaine;
                        strXmlReadCmiArg.strZentera.szCodeMillesimeRech = strXmlReadCmiArg.strZentera.szMillesimeParDefautFrm;

                        if (iLength > 4)
                        {
                            szCodeMillesimeChaine = Strings.Right(szCodeMissionChaine, 4);
                            if (Information.IsNumeric(szCodeMillesimeChaine))
                            {
                                strXmlReadCmiArg.strZentera.szCodeMillesimeRech = szCodeMillesimeChaine;
                                strXmlReadCmiArg.strZentera.szCodeMissionRech = Strings.Mid(szCodeMissionChaine, 1, iLength - 4);

                                strXmlReadCmiArg.strZentera.lCodeMillesimeRech = System.Convert.ToInt32(strXmlReadCmiArg.strZentera.szCodeMillesimeRech);
                            }
                        }
                    }
                    else
                    {
                        strXmlReadCmiArg.strZentera.szCodeMissionRech = strXmlReadCmiArg.strZentera.szCodeMissionParDefautFrm;
                        strXmlReadCmiArg.strZentera.szCodeMillesimeRech = strXmlReadCmiArg.strZentera.szMillesimeParDefautFrm;
                    }
                }
                else
                {
                    strXmlReadCmiArg.strZentera.szCodeMissionRech = strXmlReadCmiArg.strZentera.szCodeMissionParDefautFrm;
                    strXmlReadCmiArg.strZentera.szCodeMillesimeRech = strXmlReadCmiArg.strZentera.szMillesimeParDefautFrm;
                }

                // With no label, the mission code after the split is used, so ABC2023 read without
                // a label gets the label ABC.
                if (Strings.Len(strXmlReadCmiArg.strZentera.szLibelleMissionRech) == 0)
                {
                    strXmlReadCmiArg.strZentera.szLibelleMissionRech = strXmlReadCmiArg.strZentera.szCodeMissionRech;
                }

                // Year filter: a row is compared only when the form gives a minimum year and the
                // row produced a numeric year; rows with no numeric year pass. With a minimum of
                // 2024, ABC2023 is rejected and ABC2024 accepted, since only a strictly smaller
                // year fails.
                bCodeOk = true;
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strZentera.vlMillesimeSupOuEgalFrm))
                {
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strZentera.lCodeMillesimeRech))
                    {
                        if (strXmlReadCmiArg.strZentera.lCodeMillesimeRech < ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strZentera.vlMillesimeSupOuEgalFrm))
                        {
                            bCodeOk = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while reading the row rejects it after the dialog, so callers skip
                // that row and go on with the next one.
                bCodeOk = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "bRechCodeLibelleMillesimeMission");
            }
            return bCodeOk;
        } // bRechCodeLibelleMillesimeMission

        /// <summary>
        /// Stages one temporary production row per accepted source mission, then lets stored
        /// procedures turn those rows into missions. Each staged row gets the next number, the user
        /// id as poste, the form's default entity and billing group, CodeClient as dossier, and the
        /// split mission code, label and year from bRechCodeLibelleMillesimeMission, with action I.
        /// Rows rejected by the year filter are skipped but still counted on screen.
        /// </summary>
        private void TransfertInMissionsAndMissionCode(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            string szQryChaine = string.Empty;

            try
            {
                // Numbering restarts at 0 so the first staged row of this phase gets 1;
                // OuvrirRecordSetPrt opens the destination that AddEnregInTempProd writes to, and
                // it must be open before the loop.
                strXmlReadCmiArg.strPrt.vlPrtNoEnreg = 0;
                ClassesDAO.RecupXmlTP01.OuvrirRecordSetPrt(strXmlReadCmiArg);

                szQryChaine = szQryMissionsZentera();
                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, strXmlReadCmiArg.rcdAmiMdb03, szQryChaine, strXmlReadCmiArg.cnnMdbXml);

                // RecordCount is tested before MoveFirst so an empty result skips the loop, and
                // the loop ends on EOF after a MoveNext; every recordset loop in this class
                // follows this same pattern.
                if (strXmlReadCmiArg.rcdAmiMdb03.RecordCount > 0)
                {
                    strXmlReadCmiArg.rcdAmiMdb03.MoveFirst();
                    bool exit = false;
                    while (!exit)
                    {
                        if (!strXmlReadCmiArg.rcdAmiMdb03.EOF)
                        {
                            AffCpteurRecupZentera(ref strXmlReadCmiArg, "Creation missions");
                            if (bRechCodeLibelleMillesimeMission(ref strXmlReadCmiArg, true))
                            {
                                strXmlReadCmiArg.strPrt.vlPrtNoEnreg = strXmlReadCmiArg.strPrt.vlPrtNoEnreg + 1;
                                strXmlReadCmiArg.strPrt.vszPrtNoPoste = strXmlReadCmiArg.strArg.GetUserIdCoalaFrm();
                                strXmlReadCmiArg.strPrt.vszPrtProCodeEntite = strXmlReadCmiArg.strZentera.szCodeEntiteParDefautFrm;
                                strXmlReadCmiArg.strPrt.vszPrtProCodeGroupe = strXmlReadCmiArg.strZentera.szGroupeFacturationParDefautFrm;
                                strXmlReadCmiArg.strPrt.vszPrtProCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "CodeClient");
                                strXmlReadCmiArg.strPrt.vszPrtProCodeMission = strXmlReadCmiArg.strZentera.szCodeMissionRech;
                                strXmlReadCmiArg.strPrt.vszPrtProLibelleMission = strXmlReadCmiArg.strZentera.szLibelleMissionRech;
                                strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime = strXmlReadCmiArg.strZentera.szCodeMillesimeRech;
                                strXmlReadCmiArg.strPrt.vszPrtAction_Maj = "I";
                                ClassesDAO.RecupXmlTP01.AddEnregInTempProd(strXmlReadCmiArg, strXmlReadCmiArg.strZentera.bNewVersionBaseSql);
                            }
                            strXmlReadCmiArg.rcdAmiMdb03.MoveNext();
                        }
                        else
                        {
                            exit = true;
                        }
                    }
                }

                // The source cursor and the staging destination are both closed before the
                // procedures run, which also frees rcdAmiMdb03 for the next phase.
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strXmlReadCmiArg.rcdAmiMdb03);
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiArg.strRcdDestPrt, strXmlReadCmiArg.strArg);

                // The procedure gets the user id, then the application code when
                // bNewVersionBaseSql is set (LancerRecupererDonneesQuadratus always sets it), then
                // a null string and the integer returned for false. The last value passes false as
                // its extra argument, like the final values of the other procedure calls in this
                // class.
                szQryChaine = "EXECUTE procGIImportTempsInsertIntoMissionCode ";
                szQryChaine = szQryChaine + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());

                if (strXmlReadCmiArg.strZentera.bNewVersionBaseSql)
                {
                    szQryChaine = szQryChaine + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strZentera.szCodeAppliForPrt);
                }

                szQryChaine = szQryChaine + ClassesDAO.Library.szRenvChaineSQL(null);
                szQryChaine = szQryChaine + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryChaine, strXmlReadCmiArg.strArg.strTbaSql);

                // Runs right after the missions procedure, with the user id as its only argument.
                szQryChaine = "EXECUTE procGIReparerTableMissions ";
                szQryChaine = szQryChaine + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strArg.GetUserIdCoalaFrm(), false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryChaine, strXmlReadCmiArg.strArg.strTbaSql);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfertInMissionsAndMissionCode", szQryChaine);
            }
        } // TransfertInMissionsAndMissionCode

        /// <summary>
        /// Copies closure state and dates onto missions that already exist in the destination. A
        /// source row is used only if its Cloture flag is set or it has a DateCreation or
        /// DtFermetureAuto, and only if it passes bRechCodeLibelleMillesimeMission. The destination
        /// id is looked up in viewMissions03 by default entity, default group, dossier, mission
        /// code, year and label together, so a mission whose label differs in the destination is
        /// not found and is left untouched.
        /// </summary>
        private void TransfertOtherDatasInMissions(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            string szQryChaine = string.Empty;
            Recordset rcdMissions;

            rcdMissions = new Recordset();

            try
            {
                szQryChaine = szQryMissionsZentera();
                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, strXmlReadCmiArg.rcdAmiMdb03, szQryChaine, strXmlReadCmiArg.cnnMdbXml);

                if (strXmlReadCmiArg.rcdAmiMdb03.RecordCount > 0)
                {
                    strXmlReadCmiArg.rcdAmiMdb03.MoveFirst();
                    bool exit = false;
                    while (!exit)
                    {
                        if (!strXmlReadCmiArg.rcdAmiMdb03.EOF)
                        {
                            AffCpteurRecupZentera(ref strXmlReadCmiArg, "Clôture missions");
                            DateTime? dtDateCreation = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "DateCreation");
                            DateTime? dtDateCloture = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "DtFermetureAuto");
                            // The Cloture flag goes from boolean to integer so that one value
                            // serves both the test below and the writes into misVerrouillee and
                            // misCloture.
                            int ilCloture = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.bNullBoolean(ClassesDAO.LibraryBdd.vbNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "Cloture"))));
                            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ilCloture) || !ClassesDAO.LibraryBdd.bTesteIsNull(dtDateCreation) || !ClassesDAO.LibraryBdd.bTesteIsNull(dtDateCloture))
                            {

                                if (bRechCodeLibelleMillesimeMission(ref strXmlReadCmiArg, true))
                                {
                                    szQryChaine = "Select misNoEnreg From viewMissions03 " +
                                        Strings.Space(1) + "Where" + Strings.Space(1);
                                    szQryChaine = szQryChaine + "grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strZentera.szCodeEntiteParDefautFrm, false) +
                                    Strings.Space(1) + "And" + Strings.Space(1);
                                    szQryChaine = szQryChaine + "grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strZentera.szGroupeFacturationParDefautFrm, false) +
                                    Strings.Space(1) + "And" + Strings.Space(1);
                                    szQryChaine = szQryChaine + "misCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "CodeClient"), false) +
                                    Strings.Space(1) + "And" + Strings.Space(1);
                                    szQryChaine = szQryChaine + "micCodeMission = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strZentera.szCodeMissionRech, false) +
                                    Strings.Space(1) + "And" + Strings.Space(1);
                                    szQryChaine = szQryChaine + "misCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strZentera.szCodeMillesimeRech, false) +
                                    Strings.Space(1) + "And" + Strings.Space(1);
                                    szQryChaine = szQryChaine + "micLibelleMission = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strZentera.szLibelleMissionRech, false);

                                    // A new Recordset is created before each open because the
                                    // previous one was closed after use; the same variable serves
                                    // the lookup and both updates.
                                    rcdMissions = new Recordset();
                                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMissions, szQryChaine, strXmlReadCmiArg.strArg);
                                    // lMisNoEnreg stays null when the view returns no row; only an
                                    // id that is non-zero after lNullZero leads to the updates
                                    // below.
                                    var lMisNoEnreg = rcdMissions.RecordCount > 0 ? ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdMissions, "misNoEnreg")) : default(int?);
                                    ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdMissions);

                                    if (ClassesDAO.CopyLibrary.lNullZero(lMisNoEnreg) != 0)
                                    {
                                        // Lock and closure flags are written only for closed
                                        // missions, both with the same integer ilCloture; missions
                                        // that are not closed keep their current flags.
                                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ilCloture))
                                        {
                                            szQryChaine = "Select * From Missions " +
                                            Strings.Space(1) + "Where" + Strings.Space(1);
                                            szQryChaine = szQryChaine + "misNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(lMisNoEnreg, false);

                                            rcdMissions = new Recordset();
                                            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMissions, szQryChaine, strXmlReadCmiArg.strArg);
                                            if (rcdMissions.RecordCount > 0)
                                            {
                                                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdMissions, "misVerrouillee", ilCloture);
                                                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdMissions, "misCloture", ilCloture);
                                                rcdMissions.Update();
                                            }
                                            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdMissions);
                                        }

                                        // The dates go to the mission's MissionAutre row whether
                                        // or not the mission is closed, and DtFermetureAuto fills
                                        // both the locking and the closing date. No MissionAutre
                                        // row is created when none exists.
                                        szQryChaine = "Select * From MissionAutre " +
                                            Strings.Space(1) + "Where" + Strings.Space(1);
                                        szQryChaine = szQryChaine + "miaNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(lMisNoEnreg, false);

                                        rcdMissions = new Recordset();
                                        ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMissions, szQryChaine, strXmlReadCmiArg.strArg);
                                        if (rcdMissions.RecordCount > 0)
                                        {
                                            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdMissions, "miaDateCreationMission", dtDateCreation);
                                            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdMissions, "miaDateVerrouillageMission", dtDateCloture);
                                            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(rcdMissions, "miaDateClotureMission", dtDateCloture);
                                            rcdMissions.Update();
                                        }

                                        ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdMissions);
                                    }
                                }
                            }
                            // end If
                            strXmlReadCmiArg.rcdAmiMdb03.MoveNext();
                        }
                        else
                        {
                            exit = true;
                        }
                    }
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strXmlReadCmiArg.rcdAmiMdb03);

            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfertOtherDatasInMissions", szQryChaine);
            }
        } // TransfertOtherDatasInMissions

        /// <summary>
        /// Sets dossier names from source client rows: for each Intervenants row with IsClient '1',
        /// civilite and Nom are joined by one space and trimmed, and the existing Dossiers row
        /// whose code equals the source Code gets that text as dosNomDossier. With an empty
        /// civilite and Nom ABC the name is ABC; when both are empty the row is skipped. Dossiers
        /// that do not exist are not created here.
        /// </summary>
        private void TransfertOtherDatasInDossiers(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            string szQryChaine = string.Empty;
            Recordset rcdDatas;
            rcdDatas = new Recordset();

            try
            {
                szQryChaine = "SELECT * From Intervenants Where IsClient = '1'";
                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, strXmlReadCmiArg.rcdAmiMdb03, szQryChaine, strXmlReadCmiArg.cnnMdbXml);

                if (strXmlReadCmiArg.rcdAmiMdb03.RecordCount > 0)
                {
                    strXmlReadCmiArg.rcdAmiMdb03.MoveFirst();
                    bool exit = false;
                    while (!exit)
                    {
                        if (!strXmlReadCmiArg.rcdAmiMdb03.EOF)
                        {

                            AffCpteurRecupZentera(ref strXmlReadCmiArg, "Nom dossier");

                            string szCiviliteNomClientChaine = Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "civilite")) +
                                Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "Nom")));

                            if (Strings.Len(szCiviliteNomClientChaine) > 0)
                            {
                                szQryChaine = "Select * From Dossiers " +
                                Strings.Space(1) + "Where" + Strings.Space(1);
                                szQryChaine = szQryChaine + "dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "Code"), false);
                                rcdDatas = new Recordset();
                                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDatas, szQryChaine, strXmlReadCmiArg.strArg);
                                if (rcdDatas.RecordCount > 0)
                                {
                                    // Mid keeps at most the first 50 characters; shorter names are
                                    // written whole.
                                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdDatas, "dosNomDossier", Strings.Mid(szCiviliteNomClientChaine, 1, 50));
                                    rcdDatas.Update();
                                }

                                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdDatas);
                            } // If szCiviliteNomClientChaine

                            strXmlReadCmiArg.rcdAmiMdb03.MoveNext();
                        }
                        else
                        {
                            exit = true;
                        }
                    }
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strXmlReadCmiArg.rcdAmiMdb03);

            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfertOtherDatasInDossiers", szQryChaine);
            }
        } // TransfertOtherDatasInDossiers

        /// <summary>
        /// Works on the client row the caller has left on rcdAmiMdb03 and sets the date range of
        /// every destination mission whose misCodeDossier equals that client's Code. It advances
        /// the same progress counter as the caller, so both client rows and mission rows move it.
        /// </summary>
        private void TransfertMoisClotureInOneMission(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            string szQryChaine = string.Empty;
            Recordset rcdMissions;
            rcdMissions = new Recordset();

            bool bOk;
            string szMillesimeRech;
            int iMillesimeRech;
            DateTime? dtDateDebut = default;
            DateTime? dtDateFin = default;

            try
            {
                szQryChaine = "SELECT * From viewMissions03 " + Strings.Space(1) + "Where" + Strings.Space(1);
                szQryChaine = szQryChaine + "misCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "Code"), false);

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMissions, szQryChaine, strXmlReadCmiArg.strArg);
                if (rcdMissions.RecordCount > 0)
                {
                    rcdMissions.MoveFirst();
                    bool exit = false;
                    while (!exit)
                    {
                        if (!rcdMissions.EOF)
                        {
                            AffCpteurRecupZentera(ref strXmlReadCmiArg, "Dates missions");

                            // Reset for each mission so that dates computed for an earlier mission
                            // are never written to one that fails the checks below.
                            bOk = false;

                            // The closing month comes from the client row and is the same for
                            // every mission of this loop; it is checked again here even though the
                            // caller's query already limits it to 1 to 12.
                            int iMoisCloture = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "MoisCloture"));
                            szMillesimeRech = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdMissions, "misCodeMillesime"));

                            // A mission gets dates only when its year text is numeric and strictly
                            // between 1950 and 2060 and the month is 1 to 12. Example: year 2023
                            // with month 6 starts from DateSerial(2023, 6, 1), the first day of
                            // that month; vRechDateFinMois derives dtDateFin from it and
                            // vRechDateDebAnnee derives dtDateDebut from dtDateFin. Year 1950 or
                            // text such as ABCD leaves the mission unchanged.
                            if (Strings.Len(szMillesimeRech) > 0 &&
                                iMoisCloture >= 1 && iMoisCloture <= 12 &&
                                Information.IsNumeric(szMillesimeRech))
                            {
                                // Convert.ToInt32 is reached only after the text has passed the
                                // length and IsNumeric checks.
                                iMillesimeRech = System.Convert.ToInt32(szMillesimeRech);

                                if (iMillesimeRech > 1950 && iMillesimeRech < 2060)
                                {
                                    dtDateFin = ClassesDAO.CopyLibrary.vRechDateFinMois(DateAndTime.DateSerial(iMillesimeRech, iMoisCloture, 1));
                                    dtDateDebut = ClassesDAO.CopyLibrary.vRechDateDebAnnee(dtDateFin);
                                    bOk = true;
                                }
                            }

                            if (bOk)
                            {
                                // The update is sent straight to the Missions table for the
                                // misNoEnreg of the current view row, not through the open
                                // recordset.
                                szQryChaine = "Update Missions Set misDateDebut = ";
                                szQryChaine += ClassesDAO.Library.szRenvDateSQLSqlSrvr(dtDateDebut);
                                szQryChaine += "misDateFin = ";
                                szQryChaine += ClassesDAO.Library.szRenvDateSQLSqlSrvr(dtDateFin, false);
                                szQryChaine = szQryChaine + Strings.Space(1) + "Where" + Strings.Space(1);
                                szQryChaine += "misNoEnreg = ";
                                szQryChaine += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdMissions, "misNoEnreg"), false);

                                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryChaine, strXmlReadCmiArg.strArg.strTbaSql);

                            }  // If bOk

                            rcdMissions.MoveNext();
                        }
                        else
                        {
                            exit = true;
                        }
                    }
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdMissions);

            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfertMoisClotureInOneMission", szQryChaine);
            }
        } // TransfertMoisClotureInOneMission

        /// <summary>
        /// Drives TransfertMoisClotureInOneMission: for each source Clients row with a MoisCloture
        /// from 1 to 12, the cursor stays on that row while the missions of its dossier are dated.
        /// MoveNext comes only after the call returns, since the helper reads Code and MoisCloture
        /// from the current row.
        /// </summary>
        private void TransfertMoisClotureInAllMissions(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            string szQryChaine = string.Empty;

            try
            {
                szQryChaine = "SELECT * From Clients ";
                szQryChaine += "Where MoisCloture is Not NULL And MoisCloture >= 1 And MoisCloture <= 12";

                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, strXmlReadCmiArg.rcdAmiMdb03, szQryChaine, strXmlReadCmiArg.cnnMdbXml);

                if (strXmlReadCmiArg.rcdAmiMdb03.RecordCount > 0)
                {
                    strXmlReadCmiArg.rcdAmiMdb03.MoveFirst();
                    bool exit = false;
                    while (!exit)
                    {
                        if (!strXmlReadCmiArg.rcdAmiMdb03.EOF)
                        {
                            AffCpteurRecupZentera(ref strXmlReadCmiArg, "Dates missions");
                            TransfertMoisClotureInOneMission(ref strXmlReadCmiArg);
                            strXmlReadCmiArg.rcdAmiMdb03.MoveNext();
                        }
                        else
                        {
                            exit = true;
                        }
                    }
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strXmlReadCmiArg.rcdAmiMdb03);

            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfertMoisClotureInAllMissions", szQryChaine);
            }
        } // TransfertMoisClotureInAllMissions

        /// <summary>
        /// Adds a destination collaborator only when none has the source code, so existing ones are
        /// left as they are and a second run adds no duplicates. Code and name are copied from the
        /// source fields whose names are passed in, which lets the same helper serve the source
        /// Collaborateurs rows (Code, Nom) and the time entries, where the code also becomes the
        /// name.
        /// </summary>
        private void TesteAjoutOneCollaborateur(ref StruXmlReadCmi strXmlReadCmiArg, string szFieldNameCodeArg, string szFieldNameNomArg)
        {
            string szQryChaine = string.Empty;
            Recordset rcdCollabo;
            rcdCollabo = new Recordset();

            try
            {
                szQryChaine = "Select * From Collaborateurs " +
                    Strings.Space(1) + "Where" + Strings.Space(1);
                szQryChaine = szQryChaine + "colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, szFieldNameCodeArg), false);

                // This lookup uses the destination connection in strArg, while the callers read
                // their rows from the source connection; the two Collaborateurs tables share a
                // name but not their column names.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdCollabo, szQryChaine, strXmlReadCmiArg.strArg);
                if (rcdCollabo.RecordCount == 0)
                {
                    // AddNew then Update writes exactly one row, and only in the branch where the
                    // lookup found nothing.
                    rcdCollabo.AddNew();
                    ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdCollabo, "colCodeCollabo", strXmlReadCmiArg.rcdAmiMdb03, szFieldNameCodeArg);
                    ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdCollabo, "colNomCollabo", strXmlReadCmiArg.rcdAmiMdb03, szFieldNameNomArg);
                    rcdCollabo.Update();
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdCollabo);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TesteAjoutOneCollaborateur", szQryChaine);
            }
        } // TesteAjoutOneCollaborateur

        /// <summary>
        /// First collaborator pass: source collaborators with a non-empty Code and a Fictif that is
        /// null or different from -1 are added with their Nom. It runs before
        /// TransfertCollaborateursWithTempsPasses, so collaborators known here get their real name
        /// and the second pass only adds codes found in time entries alone.
        /// </summary>
        private void TransfertCollaborateursWithCollaborateurs(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            string szQryChaine = string.Empty;

            try
            {
                szQryChaine = "SELECT * From Collaborateurs " + Strings.Space(1) + "Where" + Strings.Space(1) + "Code Is Not NULL And Code <> '' And (Fictif Is NUll Or Fictif <> -1)";

                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, strXmlReadCmiArg.rcdAmiMdb03, szQryChaine, strXmlReadCmiArg.cnnMdbXml);

                if (strXmlReadCmiArg.rcdAmiMdb03.RecordCount > 0)
                {
                    strXmlReadCmiArg.rcdAmiMdb03.MoveFirst();
                    bool exit = false;
                    while (!exit)
                    {
                        if (!strXmlReadCmiArg.rcdAmiMdb03.EOF)
                        {
                            AffCpteurRecupZentera(ref strXmlReadCmiArg, "Collaborateurs 1");
                            TesteAjoutOneCollaborateur(ref strXmlReadCmiArg, "Code", "Nom");
                            strXmlReadCmiArg.rcdAmiMdb03.MoveNext();
                        }
                        else
                        {
                            exit = true;
                        }
                    }
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strXmlReadCmiArg.rcdAmiMdb03);

            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfertCollaborateursWithCollaborateurs", szQryChaine);
            }
        } // TransfertCollaborateursWithCollaborateurs

        /// <summary>
        /// Second pass: every distinct non-empty CodeCollaborateur of the source time entries is
        /// added if still missing, with the code as name, so every collaborator referred to by a
        /// time entry exists before the entries are staged.
        /// </summary>
        private void TransfertCollaborateursWithTempsPasses(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            string szQryChaine = string.Empty;

            try
            {
                szQryChaine = "SELECT Distinct CodeCollaborateur From TempsPasses ";
                szQryChaine = szQryChaine + Strings.Space(1) + "Where" + Strings.Space(1) + "CodeCollaborateur Is Not NULL And CodeCollaborateur <> ''";

                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, strXmlReadCmiArg.rcdAmiMdb03, szQryChaine, strXmlReadCmiArg.cnnMdbXml);

                if (strXmlReadCmiArg.rcdAmiMdb03.RecordCount > 0)
                {
                    strXmlReadCmiArg.rcdAmiMdb03.MoveFirst();
                    bool exit = false;
                    while (!exit)
                    {
                        if (!strXmlReadCmiArg.rcdAmiMdb03.EOF)
                        {
                            AffCpteurRecupZentera(ref strXmlReadCmiArg, "Collaborateurs 2");
                            TesteAjoutOneCollaborateur(ref strXmlReadCmiArg, "CodeCollaborateur", "CodeCollaborateur");
                            strXmlReadCmiArg.rcdAmiMdb03.MoveNext();
                        }
                        else
                        {
                            exit = true;
                        }
                    }
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strXmlReadCmiArg.rcdAmiMdb03);

            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfertCollaborateursWithTempsPasses", szQryChaine);
            }
        } // TransfertCollaborateursWithTempsPasses

        /// <summary>
        /// Task product for the older schema: when no Produits row of type TP has the source code,
        /// one is inserted with type TP and with code and label from the given source fields. The
        /// lookup key is read from the source field Code whatever szFieldNameCodeArg holds;
        /// TransfertTaches passes Code for both.
        /// </summary>
        private void TesteAjoutOneTachev64(ref StruXmlReadCmi strXmlReadCmiArg, string szFieldNameCodeArg, string szFieldNameNomArg)
        {
            string szQryChaine = string.Empty;
            Recordset rcdProduit;
            rcdProduit = new Recordset();

            try
            {
                szQryChaine = "Select * From Produits " +
                    Strings.Space(1) + "Where" + Strings.Space(1);
                szQryChaine = szQryChaine + "prdTypeProduit = 'TP'" +
                    Strings.Space(1) + "And" + Strings.Space(1);
                szQryChaine = szQryChaine + "prdCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "Code"), false);

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdProduit, szQryChaine, strXmlReadCmiArg.strArg);
                // A count of 0 means the code is new; an existing product keeps its current label.
                if (rcdProduit.RecordCount == 0)
                {
                    rcdProduit.AddNew();
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdProduit, "prdTypeProduit", "TP");
                    ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdProduit, "prdCodeProduit", strXmlReadCmiArg.rcdAmiMdb03, szFieldNameCodeArg);
                    ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdProduit, "prdLibelleProduit", strXmlReadCmiArg.rcdAmiMdb03, szFieldNameNomArg);
                    rcdProduit.Update();
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdProduit);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TesteAjoutOneTachev64", szQryChaine);
            }

        } // TesteAjoutOneTachev64

        /// <summary>
        /// Task product for the newer schema: existence is checked in viewProduits01, and a new
        /// product is tied to the category-family with code TP through its record number and GUID
        /// instead of a type column. If that category-family is not found, nothing is inserted for
        /// this task.
        /// </summary>
        private void TesteAjoutOneTachev65(ref StruXmlReadCmi strXmlReadCmiArg, string szFieldNameCodeArg, string szFieldNameNomArg)
        {

            string szQryChaine = string.Empty;
            Recordset rcdProduit;
            rcdProduit = new Recordset();

            TableCategorieFamille tbaCategorieFamilleExec = new TableCategorieFamille();

            try
            {
                szQryChaine = "Select * From viewProduits01 " + Strings.Space(1) + "Where" + Strings.Space(1);
                szQryChaine = szQryChaine + "prdTypeProduit = 'TP'" + Strings.Space(1) + "And" + Strings.Space(1);
                szQryChaine = szQryChaine + "prdCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "Code"), false);

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdProduit, szQryChaine, strXmlReadCmiArg.strArg);
                if (rcdProduit.RecordCount == 0)
                {
                    tbaCategorieFamilleExec.vszCafCodeCategorie = "TP";
                    if (ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strXmlReadCmiArg.strArg, tbaCategorieFamilleExec))
                    {
                        rcdProduit.AddNew();
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdProduit, "prdNoEnregCaf", tbaCategorieFamilleExec.vlCafNoEnreg);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdProduit, "prdRefGuidCaf", tbaCategorieFamilleExec.vszCafGuid);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdProduit, "prdCodeProduit", strXmlReadCmiArg.rcdAmiMdb03, szFieldNameCodeArg);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(rcdProduit, "prdLibelleProduit", strXmlReadCmiArg.rcdAmiMdb03, szFieldNameNomArg);
                        rcdProduit.Update();
                    }
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdProduit);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TesteAjoutOneTachev65", szQryChaine);
            }
        } // TesteAjoutOneTachev65

        /// <summary>
        /// Prepares one expense code list from the form for bRechCodeInStruZenteraCodeFMKM. An
        /// empty list sets bCodeSaisi to false so nothing matches it. Otherwise the text is split
        /// with separator code 124; a single entry is kept in vszOneCodeSaisi for an exact
        /// comparison, while several entries keep the whole text wrapped with | at both ends,
        /// adding only the missing ones: A|B becomes |A|B| and |A|B| stays as it is.
        /// </summary>
        private void RensStruZenteraCodeFMKM(ref StruZenteraCodeFMKM strZenteraCodeFMKMArg)
        {
            StruListSites strListSiteExec = new StruListSites();

            try
            {
                strListSiteExec.Initialize();

                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strZenteraCodeFMKMArg.vszLstCodeFMKMFrm)) > 0)
                {
                    strZenteraCodeFMKMArg.bCodeSaisi = true;
                    strListSiteExec.iCarSep = 124;
                    ClassesDAO.Library.ChargeTableauByChainePipe(strZenteraCodeFMKMArg.vszLstCodeFMKMFrm, ref strListSiteExec);

                    if (strListSiteExec.lNbreSites > 1)
                    {
                        strZenteraCodeFMKMArg.bOneCodeSaisi = false;
                        string szLstCodeFMKMWithPipeDebutFinRenv = "";
                        // The wrapping is checked on the raw form text, not on the split entries.
                        if (Strings.Mid(strZenteraCodeFMKMArg.vszLstCodeFMKMFrm, 1, 1) != "|")
                        {
                            szLstCodeFMKMWithPipeDebutFinRenv = szLstCodeFMKMWithPipeDebutFinRenv + "|";
                        }
                        szLstCodeFMKMWithPipeDebutFinRenv = szLstCodeFMKMWithPipeDebutFinRenv + strZenteraCodeFMKMArg.vszLstCodeFMKMFrm;
                        if (Strings.Right(szLstCodeFMKMWithPipeDebutFinRenv, 1) != "|")
                        {
                            szLstCodeFMKMWithPipeDebutFinRenv = szLstCodeFMKMWithPipeDebutFinRenv + "|";
                        }
                        strZenteraCodeFMKMArg.vszLstCodeFMKMWithPipeDebutFin = szLstCodeFMKMWithPipeDebutFinRenv;
                    }
                    else
                    {
                        strZenteraCodeFMKMArg.bOneCodeSaisi = true;
                        // With one entry the wrapped text is not built; matching then uses
                        // vszOneCodeSaisi only.
                        strZenteraCodeFMKMArg.vszOneCodeSaisi = strListSiteExec.szTabNameSite[0];
                    }
                }
                else
                {
                    strZenteraCodeFMKMArg.bCodeSaisi = false;
                }
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RensStruZenteraCodeFMKM");
            }
        } // RensStruZenteraCodeFMKM

        /// <summary>
        /// Tells whether a code belongs to a list prepared by RensStruZenteraCodeFMKM. A single
        /// entry is compared after szNullVide on both sides; several entries are searched for
        /// |code| in the wrapped text with the default binary, case-sensitive InStr. With |A|B|, A
        /// matches while AB and a do not; an empty code matches only a list holding an empty entry
        /// (||).
        /// </summary>
        private bool bRechCodeInStruZenteraCodeFMKM(ref StruZenteraCodeFMKM strZenteraCodeFMKMArg, string vszCodeArg)
        {
            bool bWithThisCodeRenv = false;

            if (strZenteraCodeFMKMArg.bCodeSaisi)
            {
                if (strZenteraCodeFMKMArg.bOneCodeSaisi)
                {
                    if (ClassesDAO.CopyLibrary.szNullVide(strZenteraCodeFMKMArg.vszOneCodeSaisi) == ClassesDAO.CopyLibrary.szNullVide(vszCodeArg))
                    {
                        bWithThisCodeRenv = true;
                    }
                }
                else
                {
                    if (Strings.InStr(strZenteraCodeFMKMArg.vszLstCodeFMKMWithPipeDebutFin, "|" + vszCodeArg + "|") > 0)
                    {
                        bWithThisCodeRenv = true;
                    }
                }
            } // If bCodeSaisi

            return bWithThisCodeRenv;

        } // bRechCodeInStruZenteraCodeFMKM

        /// <summary>
        /// Checks the Code of the current source task against the five expense lists in a fixed
        /// order and stops at the first match; TransfertTaches uses a true result to keep expense
        /// codes out of the task products.
        /// </summary>
        private bool bRechCodeInStruZenteraCodeFMKMForTransfertTaches(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            bool bOkRenv;
            string szCodeChaine = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "Code");

            if (bRechCodeInStruZenteraCodeFMKM(ref
                strXmlReadCmiArg.strZentera.strZenteraCodeFMKMPeageFM,
                szCodeChaine))
            {
                bOkRenv = true;
            }
            else if (bRechCodeInStruZenteraCodeFMKM(ref
                strXmlReadCmiArg.strZentera.strZenteraCodeFMKMFraisKM,
                szCodeChaine))
            {
                bOkRenv = true;
            }
            else if (bRechCodeInStruZenteraCodeFMKM(ref
                strXmlReadCmiArg.strZentera.strZenteraCodeFMKMRestaurantFM,
                szCodeChaine))
            {
                bOkRenv = true;
            }
            else if (bRechCodeInStruZenteraCodeFMKM(ref
                strXmlReadCmiArg.strZentera.strZenteraCodeFMKMTransportFM,
                szCodeChaine))
            {
                bOkRenv = true;
            }
            else if (bRechCodeInStruZenteraCodeFMKM(ref
                strXmlReadCmiArg.strZentera.strZenteraCodeFMKMFraisDeplAutresFM,
                szCodeChaine))
            {
                bOkRenv = true;
            }
            else
            {
                bOkRenv = false;
            }

            return bOkRenv;

        } // bRechCodeInStruZenteraCodeFMKMForTransfertTaches

        /// <summary>
        /// Creates task products from source Taches rows with a non-empty Code, using Intitule as
        /// label. Codes in any expense list are skipped, because time entries with those codes
        /// become expense or kilometre lines instead. The schema flag picks the helper;
        /// LancerRecupererDonneesQuadratus sets it to true and prepares the expense lists before
        /// this phase runs.
        /// </summary>
        private void TransfertTaches(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            string szQryChaine = string.Empty;

            try
            {
                szQryChaine = "SELECT * From Taches " + Strings.Space(1) + "Where" + Strings.Space(1) + "Code Is Not NULL And Code <> ''";
                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, strXmlReadCmiArg.rcdAmiMdb03, szQryChaine, strXmlReadCmiArg.cnnMdbXml);

                if (strXmlReadCmiArg.rcdAmiMdb03.RecordCount > 0)
                {
                    strXmlReadCmiArg.rcdAmiMdb03.MoveFirst();
                    bool exit = false;
                    while (!exit)
                    {
                        if (!strXmlReadCmiArg.rcdAmiMdb03.EOF)
                        {
                            AffCpteurRecupZentera(ref strXmlReadCmiArg, "Taches");
                            if (!bRechCodeInStruZenteraCodeFMKMForTransfertTaches(ref strXmlReadCmiArg))
                            {
                                if (strXmlReadCmiArg.strZentera.bNewVersionBaseSql)
                                {
                                    TesteAjoutOneTachev65(ref strXmlReadCmiArg, "Code", "Intitule");
                                }
                                else
                                {
                                    TesteAjoutOneTachev64(ref strXmlReadCmiArg, "Code", "Intitule");
                                }
                            }
                            strXmlReadCmiArg.rcdAmiMdb03.MoveNext();
                        }
                        else
                        {
                            exit = true;
                        }
                    }
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strXmlReadCmiArg.rcdAmiMdb03);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfertTaches", szQryChaine);
            }

        } // TransfertTaches

        /// <summary>
        /// Stages one production row from the current time entry. Callers must first set the
        /// mission fields through bRechCodeLibelleMillesimeMission, the product code and type in
        /// strZentera, and the quantity, amount, label and place fields in strPrt; this method adds
        /// the common part and numbers the row with the next vlPrtNoEnreg. szFieldNameChaine
        /// follows the field being read so the error dialog names it together with the collaborator
        /// code.
        /// </summary>
        private void AddOneEnregTempsPassesInProduction(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            string szFieldNameChaine = string.Empty;

            try
            {
                strXmlReadCmiArg.strPrt.vlPrtNoEnreg = strXmlReadCmiArg.strPrt.vlPrtNoEnreg + 1;
                strXmlReadCmiArg.strPrt.vszPrtNoPoste = strXmlReadCmiArg.strArg.GetUserIdCoalaFrm();
                strXmlReadCmiArg.strPrt.vszPrtProCodeEntite = strXmlReadCmiArg.strZentera.szCodeEntiteParDefautFrm;
                strXmlReadCmiArg.strPrt.vszPrtProCodeGroupe = strXmlReadCmiArg.strZentera.szGroupeFacturationParDefautFrm;

                szFieldNameChaine = "CodeClient";
                strXmlReadCmiArg.strPrt.vszPrtProCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "CodeClient");
                strXmlReadCmiArg.strPrt.vszPrtProCodeMission = strXmlReadCmiArg.strZentera.szCodeMissionRech;
                strXmlReadCmiArg.strPrt.vszPrtProLibelleMission = strXmlReadCmiArg.strZentera.szLibelleMissionRech;
                strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime = strXmlReadCmiArg.strZentera.szCodeMillesimeRech;
                // The product type is written both as category and as type of the staged line.
                strXmlReadCmiArg.strPrt.vszPrtProCategorie = strXmlReadCmiArg.strZentera.szTypeProduitRech;
                strXmlReadCmiArg.strPrt.vszPrtProTypeProduit = strXmlReadCmiArg.strZentera.szTypeProduitRech;
                strXmlReadCmiArg.strPrt.vszPrtProCodeProduit = strXmlReadCmiArg.strZentera.szCodeProduitRech;

                szFieldNameChaine = "DateSaisie";
                // DateSaisie fills both the date and the month of the line.
                strXmlReadCmiArg.strPrt.vPrtProDate = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "DateSaisie");
                strXmlReadCmiArg.strPrt.vPrtMois = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "DateSaisie");

                szFieldNameChaine = "IDTps";
                // The source IDTps is kept in three reference fields of the staged row.
                strXmlReadCmiArg.strPrt.vlPrtProNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "IDTps");
                strXmlReadCmiArg.strPrt.vlPrtRef_lig_collabo = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "IDTps");
                strXmlReadCmiArg.strPrt.vlPrtProRefGiTemps = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "IDTps");


                szFieldNameChaine = "CodeCollaborateur";
                strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "CodeCollaborateur");
                // Every staged row gets a new GUID, and the batch tag built in
                // bTransfertTempsPassesInProductionForOneCollabo is copied to both the read
                // structure and the row; the same tag is later passed to procGILancerImportTemps.
                strXmlReadCmiArg.strPrt.vszPrtProGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);

                strXmlReadCmiArg.strXmlReadTP.szProCollaboDateHeureXML = strXmlReadCmiArg.strZentera.szCollaboDateHeureXML;
                strXmlReadCmiArg.strPrt.vszPrtProCollaboDateHeureXML = strXmlReadCmiArg.strZentera.szCollaboDateHeureXML;
                strXmlReadCmiArg.strPrt.vszPrtAction_Maj = "I";

                ClassesDAO.RecupXmlTP01.AddEnregInTempProd(strXmlReadCmiArg, strXmlReadCmiArg.strZentera.bNewVersionBaseSql);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex,
                    "AddOneEnregTempsPassesInProduction", szFieldNameChaine + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo));
            }

        } // AddOneEnregTempsPassesInProduction

        /// <summary>
        /// Adds a comment-only line after an expense line when the form asks for the associated
        /// label and the entry has one: code COMMENTAIRE, type FM, quantity 1, no amounts, with the
        /// entry label as text. It overwrites szCodeProduitRech and szTypeProduitRech, so it must
        /// run after the expense line has been staged. The place keeps the null set by the caller,
        /// and the line takes the next staging number.
        /// </summary>
        private void AddOneEnregTempsPassesInProductionCommentaire(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                if (strXmlReadCmiArg.strZentera.bRecupLibelleAssocieFMKMFrm && Strings.Len(strXmlReadCmiArg.strZentera.szLibelleTempsZentera) > 0)
                {
                    strXmlReadCmiArg.strZentera.szCodeProduitRech = "COMMENTAIRE";
                    strXmlReadCmiArg.strZentera.szTypeProduitRech = "FM";

                    strXmlReadCmiArg.strPrt.vlfPrtProNombre = 1;
                    strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = null;
                    strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = null;
                    strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = null;
                    strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = null;
                    strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = null;
                    strXmlReadCmiArg.strPrt.vszPrtProLibelle = strXmlReadCmiArg.strZentera.szLibelleTempsZentera;

                    AddOneEnregTempsPassesInProduction(ref strXmlReadCmiArg);
                }

            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "AddOneEnregTempsPassesInProductionCommentaire");
            }

        } // AddOneEnregTempsPassesInProductionCommentaire

        /// <summary>
        /// Turns the form's list of activity codes to exclude into an SQL list for a Not In test.
        /// The text is split with separator code 124, each entry goes through szRenvChaineSQL,
        /// AjoutVirguleChaineLstSql is called before every entry including the first, and the
        /// result becomes a space followed by the items in parentheses. An empty list returns an
        /// empty string, which tells the caller to add no task filter.
        /// </summary>
        private string szRenvListeCodeActivitesExclure(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            StruListSites strListSiteExec = new StruListSites();

            strListSiteExec.Initialize();

            strListSiteExec.iCarSep = 124;
            ClassesDAO.Library.ChargeTableauByChainePipe(strXmlReadCmiArg.strZentera.szLstCodeActivitesExclureZenteraFrm, ref strListSiteExec);
            int icpt = 0;
            bool exit;
            string szChaineRenv = "";

            // remplir chaine
            if (strListSiteExec.lNbreSites > 0)
            {
                exit = false;
                // The loop reads at least one entry and stops once icpt reaches lNbreSites, so
                // three entries are read at indexes 0, 1 and 2.
                while (!exit)
                {
                    ClassesDAO.Library.AjoutVirguleChaineLstSql(ref szChaineRenv, true);
                    szChaineRenv = szChaineRenv + ClassesDAO.Library.szRenvChaineSQL(strListSiteExec.szTabNameSite[icpt], false);

                    icpt += 1;
                    if (icpt >= strListSiteExec.lNbreSites)
                    {
                        exit = true;
                    }
                }
            }

            if (Strings.Len(szChaineRenv) > 0)
            {
                szChaineRenv = Strings.Space(1) + "(" + szChaineRenv + ")";
            }

            return szChaineRenv;
        } // szRenvListeCodeActivitesExclure

        /// <summary>
        /// Hands one collaborator's staged rows to procGILancerImportTemps and checks the outcome.
        /// The arguments are, in order: user id, application code, batch tag, the decimal count for
        /// currency, two false integers, bAddLettreAOnMisWithParentheseFrm as an integer, the fixed
        /// number 52 and the collaborator code. There is no try block, so an exception here reaches
        /// the catch of bTransfertTempsPassesInProductionForOneCollabo, which then returns false.
        /// </summary>
        public bool bTransfertProdTempInProductionForQuadratusExcel(ref StruXmlReadCmi strXmlReadCmiArg, string szCodeCollaboArg)
        {
            string szQryChaine = string.Empty;
            string szMessChaine;
            bool bCorrectTransfertRenv = true;

            szQryChaine = "EXECUTE procGILancerImportTemps ";
            szQryChaine = szQryChaine + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());
            szQryChaine = szQryChaine + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strZentera.szCodeAppliForPrt);
            szQryChaine = szQryChaine + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strZentera.szCollaboDateHeureXML);
            szQryChaine = szQryChaine + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
            szQryChaine = szQryChaine + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
            szQryChaine = szQryChaine + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
            szQryChaine = szQryChaine + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strXmlReadCmiArg.strZentera.bAddLettreAOnMisWithParentheseFrm));
            szQryChaine = szQryChaine + ClassesDAO.Library.szRenvNbreSQLInteger(52);
            szQryChaine = szQryChaine + ClassesDAO.Library.szRenvChaineSQL(szCodeCollaboArg, false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryChaine, strXmlReadCmiArg.strArg.strTbaSql);
            // When bTesterImportTempsReussi reports a failure for the application code, the
            // statement is logged, the user is told that some lines may already be imported and
            // that the import stops, and the false result makes the caller skip the remaining
            // collaborators.
            if (!ClassesDAO.RecupXmlTP01.bTesterImportTempsReussi(strXmlReadCmiArg.strArg, strXmlReadCmiArg.strZentera.szCodeAppliForPrt))
            {
                ClassesDAO.CopyLibraries.logErreur("Retour d'erreur récuperation temps Excel/Quadratus", szQryChaine);
                szMessChaine = "Une erreur est survenue lors de la récupération des temps.\r\n";
                szMessChaine = szMessChaine + "Il est possible que certaines lignes aient été importées.\r\n";
                szMessChaine = szMessChaine + "Arrêt de l'import des données.\r\n";
                szMessChaine = szMessChaine + "Veuillez appeler le service d'assistance Norvel Experts-Comptables.";

                ClassesDAO.CopyLibrary.DialogMess(true, szMessChaine);
                bCorrectTransfertRenv = false;
            }

            return bCorrectTransfertRenv;

        } // bTransfertProdTempInProductionForQuadratusExcel

        /// <summary>
        /// Builds the text of a kilometre line: the prefix, the place (szNullVide applied), then
        /// the count formatted with no decimals and followed by kms, in parentheses. A null count
        /// goes through lfNullZero first. For place Site A the text starts with Dép. Clients : Site
        /// A ( and ends with the formatted count and kms).
        /// </summary>
        public string szRenvLibelleLigneProductionForKM(string szLieuArg, double? vlfPrtProNombreArg)
        {
            return "Dép. Clients : " + ClassesDAO.CopyLibrary.szNullVide(szLieuArg) +
                " (" + ClassesDAO.Library.szFixWithDouble(ClassesDAO.CopyLibrary.lfNullZero(vlfPrtProNombreArg), 0, "", false) + " kms)";
        } // szRenvLibelleLigneProductionForKM

        /// <summary>
        /// Transfers the source time entries of one collaborator and launches their import. It
        /// builds a batch tag, opens the staging destination with numbering from 0, reads the
        /// entries, classifies each as an expense, kilometre or plain time line, closes both
        /// recordsets and calls bTransfertProdTempInProductionForQuadratusExcel. It returns that
        /// call's result, or false if anything throws.
        /// </summary>
        private bool bTransfertTempsPassesInProductionForOneCollabo(ref StruXmlReadCmi strXmlReadCmiArg, string szCodeCollaboArg)
        {
            string szQryChaine = string.Empty;
            bool exit;
            bool bCorrectTransfertRenv;

            try
            {
                // The tag is rebuilt for every collaborator from a fixed prefix, the collaborator
                // code, today's date and the current time, and every row staged below carries it.
                strXmlReadCmiArg.strZentera.szCollaboDateHeureXML = "RecupQuadratus." + szCodeCollaboArg + "." +
                    ClassesDAO.CopyLibrary.szRenvoieDateAAAAMMJJ(ClassesDAO.CopyLibrary.vDateJour()) + "." +
                    ClassesDAO.CopyLibrary.szRenvoieHeurePourExport02(ClassesDAO.CopyLibrary.vHeureCourante());

                // Built once per collaborator from the same form text; an empty result adds no
                // task filter to the query.
                string szLstCodeActivitesExclureSqlChaine = szRenvListeCodeActivitesExclure(ref strXmlReadCmiArg);

                // Numbering restarts at 0 for each collaborator, since each one gets its own
                // staging pass and import call.
                strXmlReadCmiArg.strPrt.vlPrtNoEnreg = 0;
                ClassesDAO.RecupXmlTP01.OuvrirRecordSetPrt(strXmlReadCmiArg);

                szQryChaine = "SELECT * From TempsPasses ";
                szQryChaine = szQryChaine + Strings.Space(1) + "Where" + Strings.Space(1) + "CodeCollaborateur = " + ClassesDAO.Library.szRenvChaineSQL(szCodeCollaboArg, false);
                // The Is NULL test is needed because in SQL a NULL CodeTache inside Not In gives
                // an unknown result and would drop entries with no task; with it, only entries
                // whose task is in the excluded list are left out.
                if (Strings.Len(szLstCodeActivitesExclureSqlChaine) > 0)
                {
                    szQryChaine = szQryChaine + " And (CodeTache Is NULL Or CodeTache Not In " + szLstCodeActivitesExclureSqlChaine + ")";
                }
                // Without a start date from the form, every entry of the collaborator is read.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strZentera.vDateDebutRecupDatasFrm))
                {
                    szQryChaine = szQryChaine + " And DateSaisie >= " + ClassesDAO.Library.szRenvDateSQL(strXmlReadCmiArg.strZentera.vDateDebutRecupDatasFrm, false, false);
                }

                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, strXmlReadCmiArg.rcdAmiMdb03, szQryChaine, strXmlReadCmiArg.cnnMdbXml);

                if (strXmlReadCmiArg.rcdAmiMdb03.RecordCount > 0)
                {
                    strXmlReadCmiArg.rcdAmiMdb03.MoveFirst();
                    exit = false;
                    while (!exit)
                    {
                        if (!strXmlReadCmiArg.rcdAmiMdb03.EOF)
                        {
                            AffCpteurRecupZentera(ref strXmlReadCmiArg, szCodeCollaboArg);

                            // Passing false makes the mission label equal to the mission code
                            // after the split; the source Libelle is read below as the entry's own
                            // text. Entries rejected by the year filter are skipped.
                            if (bRechCodeLibelleMillesimeMission(ref strXmlReadCmiArg, false))
                            {

                                strXmlReadCmiArg.strZentera.szCodeProduitZentera = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "CodeTache"));
                                strXmlReadCmiArg.strZentera.vlfNombreZentera = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "NbUO");
                                strXmlReadCmiArg.strZentera.szLibelleTempsZentera = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "Libelle"));

                                // An entry without a task code is billed under
                                // szCodeActiviteProduitParDefautFrm, and that default is then also
                                // checked against the expense lists.
                                if (Strings.Len(strXmlReadCmiArg.strZentera.szCodeProduitZentera) == 0)
                                {
                                    strXmlReadCmiArg.strZentera.szCodeProduitZentera = strXmlReadCmiArg.strZentera.szCodeActiviteProduitParDefautFrm;
                                }

                                // The five lists are tried in this order and the first match
                                // decides, so a code found in several lists is treated as the
                                // earliest one. Expense lines (PEAGE, REST, TRANSP, FRAIS DEP, all
                                // of type FM) get quantity 1, the source MontantTVA and NbUO as
                                // both sale and cost total: NbUO 35.5 gives one line of 35.5. Each
                                // may be followed by a comment line.
                                if (bRechCodeInStruZenteraCodeFMKM(ref strXmlReadCmiArg.strZentera.strZenteraCodeFMKMPeageFM, strXmlReadCmiArg.strZentera.szCodeProduitZentera))
                                {
                                    strXmlReadCmiArg.strZentera.szCodeProduitRech = "PEAGE";
                                    strXmlReadCmiArg.strZentera.szTypeProduitRech = "FM";

                                    // Every branch sets all of these strPrt fields, including
                                    // vszPrtProLieu, so no value from a previous entry carries
                                    // over into this one.
                                    strXmlReadCmiArg.strPrt.vlfPrtProNombre = 1;
                                    strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = null;
                                    strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = null;
                                    strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "MontantTVA");
                                    strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strZentera.vlfNombreZentera);
                                    strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strZentera.vlfNombreZentera);
                                    strXmlReadCmiArg.strPrt.vszPrtProLibelle = "Péage Clients";
                                    strXmlReadCmiArg.strPrt.vszPrtProLieu = null;

                                    AddOneEnregTempsPassesInProduction(ref strXmlReadCmiArg);
                                    AddOneEnregTempsPassesInProductionCommentaire(ref strXmlReadCmiArg);

                                }
                                else if (bRechCodeInStruZenteraCodeFMKM(ref strXmlReadCmiArg.strZentera.strZenteraCodeFMKMFraisKM, strXmlReadCmiArg.strZentera.szCodeProduitZentera))
                                {
                                    // Kilometre lines keep NbUO as quantity with no amounts; the
                                    // entry label is used as the place inside the text built by
                                    // szRenvLibelleLigneProductionForKM.
                                    strXmlReadCmiArg.strZentera.szCodeProduitRech = "KM";
                                    strXmlReadCmiArg.strZentera.szTypeProduitRech = "KM";

                                    strXmlReadCmiArg.strPrt.vlfPrtProNombre = strXmlReadCmiArg.strZentera.vlfNombreZentera;
                                    strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = null;
                                    strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = null;
                                    strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = null;
                                    strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = null;
                                    strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = null;
                                    strXmlReadCmiArg.strPrt.vszPrtProLibelle = szRenvLibelleLigneProductionForKM(strXmlReadCmiArg.strZentera.szLibelleTempsZentera, strXmlReadCmiArg.strPrt.vlfPrtProNombre);
                                    strXmlReadCmiArg.strPrt.vszPrtProLieu = null;

                                    AddOneEnregTempsPassesInProduction(ref strXmlReadCmiArg);
                                    AddOneEnregTempsPassesInProductionCommentaire(ref strXmlReadCmiArg);

                                }
                                else if (bRechCodeInStruZenteraCodeFMKM(ref strXmlReadCmiArg.strZentera.strZenteraCodeFMKMRestaurantFM, strXmlReadCmiArg.strZentera.szCodeProduitZentera))
                                {
                                    strXmlReadCmiArg.strZentera.szCodeProduitRech = "REST";
                                    strXmlReadCmiArg.strZentera.szTypeProduitRech = "FM";

                                    strXmlReadCmiArg.strPrt.vlfPrtProNombre = 1;
                                    strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = null;
                                    strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = null;
                                    strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "MontantTVA");
                                    strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strZentera.vlfNombreZentera);
                                    strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strZentera.vlfNombreZentera);
                                    strXmlReadCmiArg.strPrt.vszPrtProLibelle = "Restaurant Client";
                                    strXmlReadCmiArg.strPrt.vszPrtProLieu = null;

                                    AddOneEnregTempsPassesInProduction(ref strXmlReadCmiArg);
                                    AddOneEnregTempsPassesInProductionCommentaire(ref strXmlReadCmiArg);

                                }
                                else if (bRechCodeInStruZenteraCodeFMKM(ref strXmlReadCmiArg.strZentera.strZenteraCodeFMKMTransportFM, strXmlReadCmiArg.strZentera.szCodeProduitZentera))
                                {
                                    strXmlReadCmiArg.strZentera.szCodeProduitRech = "TRANSP";
                                    strXmlReadCmiArg.strZentera.szTypeProduitRech = "FM";

                                    strXmlReadCmiArg.strPrt.vlfPrtProNombre = 1;
                                    strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = null;
                                    strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = null;
                                    strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "MontantTVA");
                                    strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strZentera.vlfNombreZentera);
                                    strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strZentera.vlfNombreZentera);
                                    strXmlReadCmiArg.strPrt.vszPrtProLibelle = "Dép. Clients";
                                    strXmlReadCmiArg.strPrt.vszPrtProLieu = null;

                                    AddOneEnregTempsPassesInProduction(ref strXmlReadCmiArg);
                                    AddOneEnregTempsPassesInProductionCommentaire(ref strXmlReadCmiArg);

                                }
                                else if (bRechCodeInStruZenteraCodeFMKM(ref strXmlReadCmiArg.strZentera.strZenteraCodeFMKMFraisDeplAutresFM, strXmlReadCmiArg.strZentera.szCodeProduitZentera))
                                {
                                    strXmlReadCmiArg.strZentera.szCodeProduitRech = "FRAIS DEP";
                                    strXmlReadCmiArg.strZentera.szTypeProduitRech = "FM";

                                    strXmlReadCmiArg.strPrt.vlfPrtProNombre = 1;
                                    strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = null;
                                    strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = null;
                                    strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strXmlReadCmiArg.rcdAmiMdb03, "MontantTVA");
                                    strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strZentera.vlfNombreZentera);
                                    strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strZentera.vlfNombreZentera);
                                    strXmlReadCmiArg.strPrt.vszPrtProLibelle = "Autres clients";
                                    strXmlReadCmiArg.strPrt.vszPrtProLieu = null;

                                    AddOneEnregTempsPassesInProduction(ref strXmlReadCmiArg);
                                    AddOneEnregTempsPassesInProductionCommentaire(ref strXmlReadCmiArg);
                                }
                                else
                                {

                                    // Any other code becomes a plain time line of type TP under
                                    // its own task code, with NbUO as quantity, no amounts and the
                                    // entry label as text; it never gets a comment line.
                                    strXmlReadCmiArg.strZentera.szCodeProduitRech = strXmlReadCmiArg.strZentera.szCodeProduitZentera;
                                    strXmlReadCmiArg.strZentera.szTypeProduitRech = "TP";

                                    strXmlReadCmiArg.strPrt.vlfPrtProNombre = strXmlReadCmiArg.strZentera.vlfNombreZentera;
                                    strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = null;
                                    strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = null;
                                    strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = null;
                                    strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = null;
                                    strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = null;
                                    strXmlReadCmiArg.strPrt.vszPrtProLibelle = strXmlReadCmiArg.strZentera.szLibelleTempsZentera;
                                    strXmlReadCmiArg.strPrt.vszPrtProLieu = null;

                                    AddOneEnregTempsPassesInProduction(ref strXmlReadCmiArg);

                                } // If bRechCodeInStruZenteraCodeFMKM

                            } // If bRechCodeLibelleMillesimeMission

                            strXmlReadCmiArg.rcdAmiMdb03.MoveNext();
                        }
                        else
                        {
                            exit = true;
                        }
                    }
                }

                // The source cursor and the staging destination are closed before the import
                // procedure runs for this collaborator.
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strXmlReadCmiArg.rcdAmiMdb03);
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiArg.strRcdDestPrt, strXmlReadCmiArg.strArg);

                bCorrectTransfertRenv = bTransfertProdTempInProductionForQuadratusExcel(ref strXmlReadCmiArg, szCodeCollaboArg);
            }
            catch (Exception ex)
            {
                bCorrectTransfertRenv = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfertTempsPassesInProductionForOneCollabo", szQryChaine);
            }

            return bCorrectTransfertRenv;

        } // TransfertTempsPassesInProductionForOneCollabo

        /// <summary>
        /// Runs the per-collaborator transfer for each distinct non-empty CodeCollaborateur of the
        /// source time entries. The codes are read through a separate recordset because the
        /// per-collaborator method reopens and closes the shared cursor rcdAmiMdb03. The first
        /// failure sets the exit flag, so later collaborators are not transferred; the cursor still
        /// moves once before the loop ends.
        /// </summary>
        private void TransfertTempsPassesInProductionForAllCollabo(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            string szQryChaine = string.Empty;
            ADODB.Recordset rcdListeCodeCollabng;
            bool bCorrectTransfertRenv;

            rcdListeCodeCollabng = new Recordset();

            try
            {
                szQryChaine = "SELECT Distinct CodeCollaborateur From TempsPasses ";
                szQryChaine = szQryChaine + Strings.Space(1) + "Where" + Strings.Space(1) + "CodeCollaborateur Is Not NULL And CodeCollaborateur <> ''";

                ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, rcdListeCodeCollabng, szQryChaine, strXmlReadCmiArg.cnnMdbXml);
                if (rcdListeCodeCollabng.RecordCount > 0)
                {
                    rcdListeCodeCollabng.MoveFirst();
                    bool exit = false;
                    while (!exit)
                    {
                        if (!rcdListeCodeCollabng.EOF)
                        {
                            bCorrectTransfertRenv = bTransfertTempsPassesInProductionForOneCollabo(
                                ref strXmlReadCmiArg, ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdListeCodeCollabng, "CodeCollaborateur"));
                            if (!bCorrectTransfertRenv)
                            {
                                exit = true;
                            }
                            rcdListeCodeCollabng.MoveNext();
                        }
                        else
                        {
                            exit = true;
                        }
                    }
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdListeCodeCollabng);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "TransfertTempsPassesInProductionForAllCollabo", szQryChaine);
            }

        } // TransfertTempsPassesInProductionForAllCollabo

        /// <summary>
        /// Deletes, through procGISupprimerOneMission, each destination mission whose misNoEnreg is
        /// used by no Production row, passing the user id, the mission id and the integer for true.
        /// </summary>
        private void SupprimerMissionsWithoutTemps(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            string szQryChaine = string.Empty;
            Recordset rcdMissions;
            rcdMissions = new Recordset();

            bool exit;

            try
            {
                // This reads the destination Production table, so a mission used by any production
                // line, from this import or an earlier one, is kept.
                szQryChaine = "SELECT * From Missions Where misNoEnreg Not In (Select proNoEnregMis From Production)";

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMissions, szQryChaine, strXmlReadCmiArg.strArg);
                if (rcdMissions.RecordCount > 0)
                {
                    rcdMissions.MoveFirst();
                    exit = false;
                    while (!exit)
                    {
                        if (!rcdMissions.EOF)
                        {
                            AffCpteurRecupZentera(ref strXmlReadCmiArg, "Suppression missions");

                            szQryChaine = "EXECUTE procGISupprimerOneMission ";
                            szQryChaine = szQryChaine + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());
                            szQryChaine = szQryChaine + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdMissions, "misNoEnreg"));
                            szQryChaine = szQryChaine + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryChaine, strXmlReadCmiArg.strArg.strTbaSql);

                            rcdMissions.MoveNext();
                        }
                        else
                        {
                            exit = true;
                        }
                    }
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdMissions);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SupprimerMissionsWithoutTemps", szQryChaine);
            }
        } // SupprimerMissionsWithoutTemps

        /// <summary>
        /// Deletes, through procGISupprimerOneDossier, each destination dossier used by no mission
        /// and no group, identified by dossier code. LancerRecupererDonneesQuadratus runs it after
        /// SupprimerMissionsWithoutTemps, so dossiers emptied by that step are removed in the same
        /// run.
        /// </summary>
        private void SupprimerDossiersWithoutMissions(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            string szQryChaine = string.Empty;
            Recordset rcdMissions;
            rcdMissions = new Recordset();

            bool exit;

            try
            {
                szQryChaine = "SELECT * From Dossiers Where dosNoEnreg Not In (Select misNoEnregDos From Missions)";
                szQryChaine += " And dosNoEnreg Not In (Select grpNoEnregDos From Groupes)";

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMissions, szQryChaine, strXmlReadCmiArg.strArg);
                if (rcdMissions.RecordCount > 0)
                {
                    rcdMissions.MoveFirst();
                    exit = false;
                    while (!exit)
                    {
                        if (!rcdMissions.EOF)
                        {
                            AffCpteurRecupZentera(ref strXmlReadCmiArg, "Suppression dossiers");

                            szQryChaine = "EXECUTE procGISupprimerOneDossier ";
                            szQryChaine = szQryChaine + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());
                            szQryChaine = szQryChaine + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdMissions, "dosCodeDossier"));
                            szQryChaine = szQryChaine + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQryChaine, strXmlReadCmiArg.strArg.strTbaSql);

                            rcdMissions.MoveNext();
                        }
                        else
                        {
                            exit = true;
                        }
                    }
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdMissions);
            }
            catch (Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "SupprimerDossiersWithoutMissions", szQryChaine);
            }
        } // SupprimerDossiersWithoutMissions

        /// <summary>
        /// Entry point that runs the whole import on one StruXmlReadCmi. It sets the decimal
        /// separator, the newer schema, the application code IMPORT_TEMPS and the SQL Server flag,
        /// prepares the five expense lists, opens the billing database and the source file named by
        /// szPathBaseNameQuadratusMdbFrm, runs the phases in order, closes both databases and
        /// finally corrects production GUIDs.
        /// </summary>
        public void LancerRecupererDonneesQuadratus(ref StruXmlReadCmi strXmlReadCmiArg)
        {
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();

            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");

            // The separator is read once and kept in strReadXml for the rest of the run.
            strXmlReadCmiArg.strReadXml.szDecimalSeparator = ClassesDAO.CopyLibrary.szGetDecimalSeparator();
            strXmlReadCmiArg.strZentera.bNewVersionBaseSql = true;
            strXmlReadCmiArg.strZentera.szCodeAppliForPrt = "IMPORT_TEMPS";
            strXmlReadCmiArg.bSqlServer = true;

            // The lists must be ready before TransfertTaches and the time-entry transfer, which
            // both test codes against them.
            RensStruZenteraCodeFMKM(ref strXmlReadCmiArg.strZentera.strZenteraCodeFMKMPeageFM);
            RensStruZenteraCodeFMKM(ref strXmlReadCmiArg.strZentera.strZenteraCodeFMKMFraisKM);
            RensStruZenteraCodeFMKM(ref strXmlReadCmiArg.strZentera.strZenteraCodeFMKMRestaurantFM);
            RensStruZenteraCodeFMKM(ref strXmlReadCmiArg.strZentera.strZenteraCodeFMKMTransportFM);
            RensStruZenteraCodeFMKM(ref strXmlReadCmiArg.strZentera.strZenteraCodeFMKMFraisDeplAutresFM);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strXmlReadCmiArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);

            strXmlReadCmiArg.vszPathNameBddMdbSvr = strXmlReadCmiArg.strZentera.szPathBaseNameQuadratusMdbFrm;
            // The closure and date phases read destination missions, so they come after the phase
            // that stages source missions and runs the mission procedures; collaborators and task
            // products are added before the time entries that use their codes.
            ClassesDAO.LibraryBdd.OpenBaseGiTempsMdbCmi(strXmlReadCmiArg);

            SetCpteurAffRecupZenteraToZero(ref strXmlReadCmiArg);
            TransfertInMissionsAndMissionCode(ref strXmlReadCmiArg);

            SetCpteurAffRecupZenteraToZero(ref strXmlReadCmiArg);
            TransfertOtherDatasInMissions(ref strXmlReadCmiArg);

            SetCpteurAffRecupZenteraToZero(ref strXmlReadCmiArg);
            TransfertOtherDatasInDossiers(ref strXmlReadCmiArg);

            SetCpteurAffRecupZenteraToZero(ref strXmlReadCmiArg);
            // Set after the reset, which would otherwise put the step back to 25; the smaller step
            // refreshes progress more often in this phase, where each client row also loops over
            // its missions.
            strXmlReadCmiArg.lEcartCpteur = 7;
            TransfertMoisClotureInAllMissions(ref strXmlReadCmiArg);


            SetCpteurAffRecupZenteraToZero(ref strXmlReadCmiArg);
            TransfertCollaborateursWithCollaborateurs(ref strXmlReadCmiArg);
            // No reset between these three phases, so the counter keeps running across both
            // collaborator passes and the tasks.
            TransfertCollaborateursWithTempsPasses(ref strXmlReadCmiArg);

            TransfertTaches(ref strXmlReadCmiArg);

            SetCpteurAffRecupZenteraToZero(ref strXmlReadCmiArg);
            TransfertTempsPassesInProductionForAllCollabo(ref strXmlReadCmiArg);

            // Both deletions are optional and run after every transfer, so they see the missions
            // and production lines written by this import.
            if (strXmlReadCmiArg.strZentera.bSupprimerMissionsWithoutTempsFrm)
            {
                SetCpteurAffRecupZenteraToZero(ref strXmlReadCmiArg);
                strXmlReadCmiArg.lEcartCpteur = 5;
                SupprimerMissionsWithoutTemps(ref strXmlReadCmiArg);
            }

            if (strXmlReadCmiArg.strZentera.bSupprimerDossiersWithoutMissionsFrm)
            {
                SetCpteurAffRecupZenteraToZero(ref strXmlReadCmiArg);
                strXmlReadCmiArg.lEcartCpteur = 5;
                SupprimerDossiersWithoutMissions(ref strXmlReadCmiArg);
            }

            // Both databases are closed before the GUID correction, which receives strArg and
            // true.
            ClassesDAO.LibraryBdd.CloseBaseGiTempsMdbCmi(strXmlReadCmiArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strXmlReadCmiArg.strArg.strTbaSql);

            ClassesDAO.CorrigerGUID01.LancerCorrigerLignesProduction(strXmlReadCmiArg.strArg, true);
        } // LancerRecupererDonneesQuadratus



    } // public class Quadratus01
} // namespace BillingDAO.Temps
