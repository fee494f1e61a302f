/*
 * Fills the temporary TempLettreMission table for the current code application. Depending on a
 * flag, it writes either one row per source file record or one row per mission that has fees or
 * hours. It then completes those rows with set-based SQL updates. The public entry point builds a
 * fresh StruTempsDuSite from the caller's arguments and filter, opens the database, and passes
 * that structure by ref to the fill routine. The fill routine walks a source recordset and adds
 * rows one at a time through a destination recordset, while counting missions and distinct files.
 * Those counts are written back as totals on every row before the database is closed.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;

namespace BillingDAO.TgiEtats
{
    public class Tgi38
    {

        #region === Properties ===
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Holds the codes of the files already written during the current fill, so each file is
        /// counted once in vlNbreDossiers even when several mission rows share it. It lives on the
        /// instance rather than on the per-run structure, so it is emptied at the start of the
        /// record walk in RemplitTableTempLettreMission.
        /// </summary>
        private System.Collections.Generic.HashSet<string> hsCodeDossiersTlm = new System.Collections.Generic.HashSet<string>();
        #endregion

        #region === Constructeurs ===

        /// <summary>
        /// Stores the two shared objects used by every later call; all other per-run state sits in
        /// the StruTempsDuSite that the public method creates on each call.
        /// </summary>
        public Tgi38(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        #endregion

        #region === Methods ===

        //// Routine qui renseigne les valeurs pour la facturation du ou des comptes clients d'un enreg de la table temporaire TempLettreMission
        //// par rapport au dossier présent dans le champ tlmCodeEntite
        private void RensFieldTlmNoCompte(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // Déclarations des variables
            StruCompteClient strCompteClientCcc     = new StruCompteClient();
            string           szUpdateRequest;


            // Initialisations des variables
            strCompteClientCcc.Initialize();


            // Renseigner le compte client
            ArgumentsDAO.AffCompteurInFrmMain01("Mise à jour des libellés");
            // These table and column names point the shared account routine at TempLettreMission:
            // which columns hold the post number, the code application, the account, the entity
            // code and the file code, so the account number lands in tlmNoCompte.
            strCompteClientCcc.szTableNameCcc           = "TempLettreMission";
            strCompteClientCcc.szFieldNoPosteCcc        = "tlmNoPoste";
            strCompteClientCcc.szFieldCodeApplicationCcc= "tlmCodeApplication";
            strCompteClientCcc.szFieldCompteClientCcc   = "tlmNoCompte";
            strCompteClientCcc.szFieldCodeEntiteCcc     = "tlmCodeEntite";
            strCompteClientCcc.szFieldCodeDossierCcc    = "tlmCodeDossier";
            strCompteClientCcc.vszCodeEntiteCcc         = "";
            // This is the same code application that AddOneEnregOnTempLettreMission stamps into
            // tlmCodeApplication on each row.
            strCompteClientCcc.vszCodeApplicationCcc    = strTempsDuSiteArg.vszCodeApplicationForTlm;

            // Both structures are passed by ref, so the routine can change the shared arguments
            // that the UPDATE statements below read their connection and WHERE fragment from.
            ClassesDAO.ElementsFacturation01.RenseignerCompteClientWithCodeEntite(ref strTempsDuSiteArg.strArg, ref strCompteClientCcc);


            // Renseigner tlmLibelleEntite
            string szRenvWhereTlmCodeApplication = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempLettreMission(strTempsDuSiteArg.strArg, "TempLettreMission", strTempsDuSiteArg.vszCodeApplicationForTlm);

            // The WHERE fragment built just above is reused by all four UPDATE statements, so each
            // one touches only the rows of this code application. This one joins Dossiers on the
            // entity code to copy the matching file name into tlmLibelleEntite. A row whose entity
            // code matches no file is not touched by the join and keeps its label.
            szUpdateRequest = "UPDATE TempLettreMission ";
            szUpdateRequest = szUpdateRequest + "Set TempLettreMission.tlmLibelleEntite = Dossiers.dosNomDossier ";
            szUpdateRequest = szUpdateRequest + " From TempLettreMission, Dossiers ";
            szUpdateRequest = szUpdateRequest + szRenvWhereTlmCodeApplication + Strings.Space(1);
            szUpdateRequest = szUpdateRequest + " And (TempLettreMission.tlmCodeEntite = Dossiers.dosCodeDossier)";

            // The four statements run one after another on the connection held in
            // strArg.strTbaSql, in the order written here.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szUpdateRequest
                                                        , strTempsDuSiteArg.strArg.strTbaSql
                                                        , EnumAffDialogException.No
                                                        , EnumEndPrgException.No
                                                        , EnumQUOTED_IDENTIFIER.No);


            // Renseigner tlmNombreTotalMissions
            szUpdateRequest = "UPDATE TempLettreMission "
                            + "Set TempLettreMission.tlmNombreTotalMissions = "
                            + ClassesDAO.Library.szRenvNbreSQLInteger(strTempsDuSiteArg.strRuptTempsDuSite.vlNbreMissions, false)
                            + szRenvWhereTlmCodeApplication;

            // The counter was built up in AddOneEnregOnTempLettreMission, and szRenvNbreSQLInteger
            // turns it into the literal on the right of the assignment. With three mission rows,
            // every row of the code application gets tlmNombreTotalMissions = 3.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szUpdateRequest
                                                        , strTempsDuSiteArg.strArg.strTbaSql
                                                        , EnumAffDialogException.No
                                                        , EnumEndPrgException.No
                                                        , EnumQUOTED_IDENTIFIER.No);


            // Renseigner tlmNombreTotalDossiers
            szUpdateRequest = "UPDATE TempLettreMission "
                            + "Set TempLettreMission.tlmNombreTotalDossiers = "
                            + ClassesDAO.Library.szRenvNbreSQLInteger(strTempsDuSiteArg.strRuptTempsDuSite.vlNbreDossiers, false)
                            + szRenvWhereTlmCodeApplication;

            // Same shape for the distinct file count. Three mission rows over files A, A and B
            // leave vlNbreDossiers at 2, which is written as 2 on all three rows.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szUpdateRequest
                                                        , strTempsDuSiteArg.strArg.strTbaSql
                                                        , EnumAffDialogException.No
                                                        , EnumEndPrgException.No
                                                        , EnumQUOTED_IDENTIFIER.No);


            // Mise à 0 de tlmDosArchive lorsqu'il est NULL
            szUpdateRequest = "UPDATE TempLettreMission "
                            + "Set TempLettreMission.tlmDosArchive = 0"
                            + szRenvWhereTlmCodeApplication
                            + " And tlmDosArchive Is Null";

            // Only rows whose tlmDosArchive is still null after the copy from dosArchive are set
            // to 0; rows that already hold a value keep it.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szUpdateRequest
                                                        , strTempsDuSiteArg.strArg.strTbaSql
                                                        , EnumAffDialogException.No
                                                        , EnumEndPrgException.No
                                                        , EnumQUOTED_IDENTIFIER.No);
        }


        //// Routine qui ajoute 1 enreg dans la table temporaire TempLettreMission
        private void AddOneEnregOnTempLettreMission(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // Enregistrer une ligne vide dans la base Detail
            strTempsDuSiteArg.lNoEnregTlm = strTempsDuSiteArg.lNoEnregTlm + 1;
            // lNoEnregTlm was raised just before this call, so rows are numbered 1, 2, 3 in the
            // order they are added. This call runs before the field writes because several of them
            // read values held on the structure rather than on the recordset, such as the company
            // name, the employee count and the closing date.
            ClassesDAO.TempsDuSite06.RechDatasForRptDossierWithStruTempsDuSite(ref strTempsDuSiteArg);

            // Opens a new pending row on the destination recordset. Every field write until
            // UpdateAfterAddNewRecordSetRcdDest at the end of this method goes into that one row,
            // so each added row needs this pair of calls.
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTlm, strTempsDuSiteArg.strArg);
            // tlmNoPoste receives the user id from the arguments and tlmCodeApplication the run's
            // code application; RensFieldTlmNoCompte names these same two columns as post and code
            // application to the account routine.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmNoPoste",               strTempsDuSiteArg.strArg.GetUserIdCoalaFrm());
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmCodeApplication",       strTempsDuSiteArg.vszCodeApplicationForTlm);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmNoEnreg",             strTempsDuSiteArg.lNoEnregTlm);
            // From here on, columns are copied from the current source record, with the tlm column
            // given first and the source column second.
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmCodeDossier",               strTempsDuSiteArg.rcdTempsADO, "dosCodeDossier");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmGroupeDossier",             strTempsDuSiteArg.rcdTempsADO, "dosGroupeDossier");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmLibelleDossier",            strTempsDuSiteArg.rcdTempsADO, "dosNomDossier");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmTypeDossier",               strTempsDuSiteArg.rcdTempsADO, "dosType");
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmRaisonSociale",        strTempsDuSiteArg.szRaisonSocialeDossier);
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmRaisonSociale",             strTempsDuSiteArg.rcdTempsADO, "dosRaisonSociale");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmDosArchive",                strTempsDuSiteArg.rcdTempsADO, "dosArchive");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmSiret",                     strTempsDuSiteArg.rcdTempsADO, "dosSiret");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmResponsableDossier",        strTempsDuSiteArg.rcdTempsADO, "dosResponsableDossier");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmAdresse1",                   strTempsDuSiteArg.rcdTempsADO, "dosAdresse1");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmAdresse2",                   strTempsDuSiteArg.rcdTempsADO, "dosAdresse2");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmAdresse3",                   strTempsDuSiteArg.rcdTempsADO, "dosAdresse3");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmCodePostal",                 strTempsDuSiteArg.rcdTempsADO, "dosCodePostal");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmVille",                      strTempsDuSiteArg.rcdTempsADO, "dosVille");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmTelephoneFixe",              strTempsDuSiteArg.rcdTempsADO, "dosTelephone");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmEmail",                       strTempsDuSiteArg.rcdTempsADO, "dosEmail");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmTelephonePortable",          strTempsDuSiteArg.rcdTempsADO, "doqTelephonePortable");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmFax",                        strTempsDuSiteArg.rcdTempsADO, "dosFax");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmDosStatutFiscal",           strTempsDuSiteArg.rcdTempsADO, "dosStatutFiscal");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmDosRegimeFiscal",           strTempsDuSiteArg.rcdTempsADO, "dosRegimeFiscal");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmDosFormeJuridique",          strTempsDuSiteArg.rcdTempsADO, "dosFormeJuridique");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmDosResponsableEntrepriseDossier", strTempsDuSiteArg.rcdTempsADO, "dosResponsableEntrepriseDossier");
            ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmNoEnregDos",                  strTempsDuSiteArg.rcdTempsADO, "dosNoEnreg");
            // The employee count and the closing date come from the structure, not from a
            // recordset column.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmNombreSalariesDossier", strTempsDuSiteArg.lNbreSalaries);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmDateCloture",          strTempsDuSiteArg.vDateClotureDosExe);

            // The same flag chose the SELECT in RemplitTableTempLettreMission, so in file-only
            // mode the mission, group and budget columns are neither read nor written on the row.
            if (!strTempsDuSiteArg.bOnlyListeDossiers)
            {
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmNoEnregMis",                     strTempsDuSiteArg.rcdTempsADO, "misNoEnreg");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmCodeEntite",                     strTempsDuSiteArg.rcdTempsADO, "grpCodeEntite");

                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmCodeGroupeFacturation",          strTempsDuSiteArg.rcdTempsADO, "grpCodeGroupe");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmLibelleGroupeFacturation",       strTempsDuSiteArg.rcdTempsADO, "grpLibelle");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmCodeMission",                    strTempsDuSiteArg.rcdTempsADO, "micCodeMission");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmLibelleMission",                 strTempsDuSiteArg.rcdTempsADO, "micLibelleMission");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmCodeMillesime",                  strTempsDuSiteArg.rcdTempsADO, "misCodeMillesime");
                // The fee amount and the hours come from the per-mission totals on
                // strRuptTempsDuSite, not from the recordset. In mission mode a row is only added
                // after the TempsDuSite11 check on this same structure has returned true.
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmMontantHonorairesLettreMission",         strTempsDuSiteArg.strRuptTempsDuSite.lfTotOneMisMontantCATot);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmNombreHeuresLettreMission",           strTempsDuSiteArg.strRuptTempsDuSite.lfTotOneMisNbreHeuresTot);
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmMissionDateDebut",                 strTempsDuSiteArg.rcdTempsADO, "misDateDebut");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmMissionDateFin",                   strTempsDuSiteArg.rcdTempsADO, "misDateFin");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmBudgetDateDebut",                  strTempsDuSiteArg.rcdTempsADO, "miaDateDebutBudget");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmBudgetDateFin",                    strTempsDuSiteArg.rcdTempsADO, "miaDateFinBudget");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmMisProductionFacturation",          strTempsDuSiteArg.rcdTempsADO, "misProductionFacturation");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmMiaLettreDeMission",                strTempsDuSiteArg.rcdTempsADO, "miaLettreDeMission");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmMiaVerrouLettreDeMission",          strTempsDuSiteArg.rcdTempsADO, "miaVerrouLettreDeMission");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmMiaLettreMissionSigneeParClient",   strTempsDuSiteArg.rcdTempsADO, "miaLettreMissionSigneeParClient");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmMiaDateSignatureLettreMissionParClient",   strTempsDuSiteArg.rcdTempsADO, "miaDateSignatureLettreMissionParClient");
                ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTempsDuSiteArg.strRcdDestTlm.rcdDest, "tlmMiaDatePropositionLettreMission",    strTempsDuSiteArg.rcdTempsADO, "miaDatePropositionLettreMission");
            }


            // The mission counter rises once for every row added, the file counter once per
            // distinct file; RensFieldTlmNoCompte later copies them onto every row of this code
            // application as the mission and file totals.
            strTempsDuSiteArg.strRuptTempsDuSite.vlNbreMissions = strTempsDuSiteArg.strRuptTempsDuSite.vlNbreMissions + 1;
            // HashSet.Add returns true only the first time a code is seen, so the file counter
            // rises once per distinct code. For example, rows for files A, A and B raise it twice
            // while the mission counter rises three times.
            if (hsCodeDossiersTlm.Add(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "dosCodeDossier"))))
                strTempsDuSiteArg.strRuptTempsDuSite.vlNbreDossiers = strTempsDuSiteArg.strRuptTempsDuSite.vlNbreDossiers + 1;

            // Commits the row opened by AddNewRecordSetRcdDest above, which makes it visible to
            // the set-based updates run after the walk.
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTlm, strTempsDuSiteArg.strArg);
        }


        //// Routine qui remplit la table temporaire TempLettreMission
        private void RemplitTableTempLettreMission(ref StruTempsDuSite strTempsDuSiteArg)
        {
            // Déclarations des variables
            string           szSELECT;


            // Suppression table temporaire
            ClassesDAO.SupprTablesTemp01.SupprTempLettreMission(strTempsDuSiteArg.strArg, strTempsDuSiteArg.vszCodeApplicationForTlm);


            // Requête du select en fonction de la base sélectionnée
            szSELECT = ClassesDAO.Tgi01.szRenvQryForRptDossiersAndTdoTlm(ref strTempsDuSiteArg.strArg, ref strTempsDuSiteArg.strFiltrePrcp01, strTempsDuSiteArg.bOnlyListeDossiers);
            // The SELECT came from Tgi01 with the file-only flag, so mission columns are expected
            // only in mission mode. The query is opened after SupprTempLettreMission has run for
            // this code application, so the walk refills that application's rows.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTempsDuSiteArg.rcdTempsADO, szSELECT, strTempsDuSiteArg.strArg);

            // Readies the destination recordset that AddOneEnregOnTempLettreMission adds rows to;
            // it is closed again after the walk, before the account and label updates.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTlm, strTempsDuSiteArg.strArg);


            // Si présence d'enreg dossiers, alors
            if (strTempsDuSiteArg.rcdTempsADO.RecordCount > 0)
            {
                // Positionner curseur au 1er enreg
                strTempsDuSiteArg.rcdTempsADO.MoveFirst();


                // Pour chaque enreg dossiers faire
                bool bEnregEOF = false;
                // Row numbers restart for each fill, so the first added row gets tlmNoEnreg 1.
                // These resets sit inside the RecordCount test, so they only happen when the
                // source returned records.
                strTempsDuSiteArg.lNoEnregTlm = 0;
                // The totals start at 0: a null total plus 1 would stay null.
                strTempsDuSiteArg.strRuptTempsDuSite.vlNbreMissions = 0;
                strTempsDuSiteArg.strRuptTempsDuSite.vlNbreDossiers = 0;
                // Emptying the set lets files written in an earlier fill on this instance be
                // counted again in this one.
                hsCodeDossiersTlm.Clear();

                // The loop ends only through the EOF branch. Every record moves on with MoveNext
                // whether or not a row was added, so a skipped mission does not stall the walk.
                while (!bEnregEOF)
                {
                    if (!strTempsDuSiteArg.rcdTempsADO.EOF)
                    {
                        // Si on récupère aussi les mission, alors
                        if (!strTempsDuSiteArg.bOnlyListeDossiers)
                        {
                            // The mission number is stored on the structure before the test below.
                            // A record whose mission number comes back as 0 is skipped, and
                            // because && short-circuits, the TempsDuSite11 check is evaluated only
                            // for a nonzero number.
                            strTempsDuSiteArg.vlNoEnregMis = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "misNoEnreg");

                            // Enregistrer 1 enreg dans la base Detail uniquement si les 2 conditions suivantes sont vérifiées
                            // 1) la mission exite
                            // 2) il y a au moins un montant de honoraire ou un nombre d'heure pour la mission
                            if (ClassesDAO.CopyLibrary.lNullZero(strTempsDuSiteArg.vlNoEnregMis) != 0
                              && ClassesDAO.TempsDuSite11.bRechRechPxVteTotalAndNbreHeuresFromMpiOrMiaWithStruTempsDuSite(ref strTempsDuSiteArg))
                            {
                                AddOneEnregOnTempLettreMission(ref strTempsDuSiteArg);
                            }
                        }
                        else
                        {
                            // Il n'y a que la récupération des dossiers
                            AddOneEnregOnTempLettreMission(ref strTempsDuSiteArg);
                        }


                        // Passer au dossier suivant
                        strTempsDuSiteArg.rcdTempsADO.MoveNext();
                    }
                    else
                    {
                        bEnregEOF = true;
                    }
                }
            }

            // Both recordsets are closed before the set-based updates, which act on the rows
            // inserted by the loop above and so must run last.
            strTempsDuSiteArg.rcdTempsADO.Close();
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTlm, strTempsDuSiteArg.strArg);
            RensFieldTlmNoCompte(ref strTempsDuSiteArg);
        }


        /// <summary>
        /// strTbaTbqArg supplies the shared arguments and the main filter. bOnlyListeDossiersArg
        /// set to true writes one row per file record without mission columns; set to false, it
        /// writes only missions that have fees or hours. A new structure is built on each call, so
        /// only the file-code set carries over between calls.
        /// </summary>
        public void LancerRemplitTableTempLettreMissionWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg, bool bOnlyListeDossiersArg)
        {
            // Déclarations des variables
            StruTempsDuSite  strTempsDuSiteTmp        = new StruTempsDuSite(ArgumentsDAO, ClassesDAO);


            // Initialisations des variables
            strTempsDuSiteTmp.Initialize();


            // Renseigner le struArg
            strTempsDuSiteTmp.SetCodeAppliEleFactAndStruArg(strTbaTbqArg.strArg);


            // Initialiser les champs
            strTempsDuSiteTmp.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;


            // Renseigner les variables concernant les décimales du pays de la société pas celui du compte client
            strTempsDuSiteTmp.SetCodePaysAndDecimalesForMonnaie();


            // Ouvrir la base si besoin
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSiteTmp.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);


            // Renseigner les variables du filtrage
            strTempsDuSiteTmp.vszCodeApplicationForTlm                      = strTempsDuSiteTmp.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForTdoFrm;


            // Renseigner les paramètres concernant la civilité du dossier
            strTempsDuSiteTmp.strCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet   = ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet, EnumCloseDatabase.Yes);


            // Renseigner les variables contenant les dates pour rechercher les datas
            strTempsDuSiteTmp.vDateForRechDataDossier                       = ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.CopyLibrary.vDateJour());


            // Renseigner les variables concernant la récupération des missions (true) ou seulement les dossiers (false)
            strTempsDuSiteTmp.bOnlyListeDossiers                            = bOnlyListeDossiersArg;


            // Remplir la table temporaire
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            // The status counter shows the deletion step first; RensFieldTlmNoCompte later
            // switches it to the label-update message.
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            RemplitTableTempLettreMission(ref strTempsDuSiteTmp);


            // Fermer la base du parc
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSiteTmp.strArg.strTbaSql);
        }
        #endregion

    }

}
