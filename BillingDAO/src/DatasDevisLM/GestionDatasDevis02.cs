/*
 * Turns the mission lines of a validated quote into billing missions. For each mission line not
 * yet marked as created, it fills a mission record from the quote, inserts it and builds its
 * invoicing plan through a temporary rules table. When asked, it also builds the mission's time
 * budget from the quote's service sale lines. Three structures pass by reference through every
 * step: strDatasValidDevisArg holds the current line, a shared recordset, counters and flags;
 * strGestionDevisArg holds the quote and copies of the created mission's tables;
 * strRecondMissionArg holds the mission being built and the database arguments. Small predicates
 * test whether a quote is signed, validated and not invalidated, whether its lines are free for
 * creation, and which VAT rate applies.
 */
namespace BillingDAO.DatasDevisLM
{
    using Microsoft.VisualBasic;
    using ConstantsTypes = BillingDAO.ConstantsTypes;
    using Databases = CalneLia.BillingCore.Database;

    /// <summary>
    /// Keeps the caller's argument and class objects and builds helpers from them; the methods work
    /// on the structures passed in by reference and reach the database and other quote helpers
    /// through ClassesDAO.
    /// </summary>
    public class GestionDatasDevis02
    {
        #region Declaration

        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Entry point for lookups, copy helpers, SQL text builders and the other quote and budget
        /// classes used throughout this class.
        /// </summary>
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Inserts the mission record in CreationMissionsFromDevisBoucle; a false result there
        /// stops the loop.
        /// </summary>
        private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Libraries.DataGridView01 DataGridView01 { get; set; }

        #endregion

        #region Constructeur

        public GestionDatasDevis02(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            // Every helper created below gets the same two objects, so they all work with the
            // caller's arguments and class set.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        #endregion

        /// <summary>
        /// Indique si une mission a déjà été créée à partir du devis PM
        /// </summary>
        /// <param name="strMisArg"></param>
        /// <returns></returns>
        public bool bMissionCreeeForDevisPM(ref Tables.TableMissions strMisArg) // 260221_02
        {
            // A null record number counts as 0, so a mission with no saved record (null or 0)
            // gives false, and any other number, e.g. 1542, gives true.
            return (ClassesDAO.CopyLibrary.lNullZero(strMisArg.vlMisNoEnreg) == 0 ? false : true);
        }

        /// <summary>
        /// Indique si la mission est validée ou non (champ DDL_DATE_VALIDATION)
        /// </summary>
        /// <param name="strDdlArg"></param>
        /// <returns></returns>
        public bool bMissionValideeAndSigneeAndNonInvalideeForDevisPM(ref Tables.TableDevisDateLM strDdlArg) // 260221_02
        {
            // Both the signature and validation dates must be present before the invalidation date
            // is checked. For example, signed and validated with no invalidation date gives true,
            // while a filled invalidation date gives false even when the other two are set.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strDdlArg.vDdlDateSignature)
                || ClassesDAO.CopyLibrary.bTesteIsNull(strDdlArg.vDdlDateValidation))
            {
                // Non signée ou non validée
                return false;
            }
            else if (ClassesDAO.CopyLibrary.bTesteIsNull(strDdlArg.vDdlDateInvalidation))
            {
                // Valide et signée et non invalidée
                return true;
            }
            else
            {
                // Validée et signée mais invalidée
                return false;
            }
        }

        /// <summary>
        /// Indique si les missions sont ok : validées et signées et non invalidées
        /// </summary>
        /// <param name="strDatasValidDevisArg"></param>
        /// <param name="strGestionDevisArg"></param>
        /// <returns></returns>
        public bool bMissionsValideesAndSigneesAndNonInvalideesForDevisPM(ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref ConstantsTypes.StruGestionDevis strGestionDevisArg) // 260221_02
        {
            // Returns true when no mission line of the quote blocks creation; the count query
            // below finds the blocking lines.
            ADODB.Recordset rcdDdmArg = new ADODB.RecordsetClass();
            string szQrySqlArg;
            bool bRechArg = true;

            // Counts this quote's mission lines whose quote is unsigned, unvalidated or
            // invalidated, or that already have a MissionAutre row pointing at them. For example,
            // three lines on a signed and validated quote, one of which already has a
            // MissionAutre, give a count of 1 and so false.
            szQrySqlArg = "Select Count(*) As Nbre002 From DevisDateLM As Ddl01 ";
            szQrySqlArg += "Inner Join DevisLMMission As Dmm01 On (Dmm01.dmmNoEnregDdl = Ddl01.ddlNoEnreg) ";
            szQrySqlArg += " " + "Where" + " ";
            szQrySqlArg += "(Ddl01.ddlDateSignature Is NULL Or Ddl01.ddlDateValidation Is NULL Or ";
            szQrySqlArg += "Ddl01.ddlDateInvalidation Is Not NULL Or ";
            // IsNull turns MissionAutre rows with no line reference into 0, so the IN list holds
            // no NULL values.
            szQrySqlArg += "Dmm01.dmmNoEnreg In (Select IsNull(Mia01.miaNoEnregDmm, 0) From MissionAutre As Mia01)) And ";
            // The parenthesis closed above groups all the OR conditions, so the quote filter
            // applies to each of them.
            szQrySqlArg += "Ddl01.ddlNoEnreg = ";
            szQrySqlArg += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strDdl.vlDdlNoEnreg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDdmArg, szQrySqlArg, strDatasValidDevisArg.strArg);

            // With an empty recordset or a count of 0, bRechArg keeps its starting value of true.
            if (rcdDdmArg.RecordCount > 0)
            {
                rcdDdmArg.MoveFirst();
                if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdDdmArg, "Nbre002")) > 0)
                {
                    bRechArg = false;
                }
            }

            // The recordset is closed on both paths before the result is returned.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdDdmArg);

            return bRechArg;
        }

        /// <summary>
        /// Indique pour la création de la MIsssionAutre (MiaTvaIntra) si l'on veut la TVA Intra de la VPD, puis sera remplacée ensuite si nécessaire par celle du groupe. Vrai pour les missions automatiques (annuel et occasionnelle)
        /// </summary>
        public bool bVpdForMiaAvecTVAIntraForCreationMissionDevisPM() // 260221_02
        {
            // Always true, so LoadDatasOneMissionFromDmmAndDdl always stores the integer form of
            // true in the MissionAutre VAT-intra flag.
            return true;
        }

        /// <summary>
        /// Retourne le taux de TVA à utiliser pour alimenter dans MissionAutre.MIA dans la création de mission globale à partir d'un devis PM<br></br>
        /// Le taux est renvoyé à rien dans deux cas :<br></br>
        /// - Si option de groupe GRP.GRA_FACTURE_SANS_TVA fonctionne pour ne pas facturer de la TVA<br></br>
        /// - Si le taux de TVA est >= 100%<br></br>
        /// </summary>
        public double? lfRenvTauxTVAForAffOrCreationMissionDevisPM(ref Tables.TableGroupeAutre strGraArg, ref Tables.TableHistoDossier strHdoArg) // 260221_02
        {
            double? lfRenvArg;

            // The group option not to invoice VAT wins over the file rate: when it is set, the
            // result is null whatever the rate.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGraArg.viGraFactureSansTVA))
            {
                lfRenvArg = null;
            }
            else
            {
                lfRenvArg = strHdoArg.vlfHdoTauxTVANormal;
            }

            // A null rate counts as 0 in this test and stays null. For example, a rate of 20
            // returns 20, and a rate of 100 or 150 returns null.
            if ((lfRenvArg ?? 0) >= 100)
            {
                lfRenvArg = null;
            }

            return lfRenvArg;
        }

        /// <summary>
        /// Chargement des données du devis du devis (pour une mission)
        /// </summary>
        /// <param name="strDatasValidDevisArg"></param>
        /// <param name="strGestionDevisArg"></param>
        /// <param name="strRecondMissionArg"></param>
        private void LoadDatasOneMissionFromDmmAndDdl(ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref ConstantsTypes.StruGestionDevis strGestionDevisArg, ref ConstantsTypes.StruRecondMission strRecondMissionArg) // 260221_02
        {
            // Working records: the product lookup receives the three product structures, and the
            // file history supplies the VAT rate read at the end.
            var strPteArg = new Tables.TableProduits();
            var strPteRegltArg = new Tables.TableProduitTer();
            var strPTteReglt2Arg = new Tables.TableProduitAutre();
            var strHdoArg = new Tables.TableHistoDossier();

            // The file history of the mission's entity is looked up at the end date of the current
            // processing period.
            ClassesDAO.RechEnregTables.bRechEnregTableHistoDossier(strDatasValidDevisArg.strArg, strHdoArg, strGestionDevisArg.strTablesMission.strDosEntite, ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strDatasValidDevisArg.strArg.strArgConst));
            // The responsible person and the collaborator are found by record number from the
            // current mission line, and their codes are written into the mission.
            strDatasValidDevisArg.strColRspMiss.vlColNoEnreg = strDatasValidDevisArg.strGestionDevis.strDmm.vlDmmNoEnregColResponsable;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strRecondMissionArg.strArg, strDatasValidDevisArg.strColRspMiss);
            strRecondMissionArg.strTablesMission.strMis.vszMisResponsableMission = strDatasValidDevisArg.strColRspMiss.vszColCodeCollabo;
            strDatasValidDevisArg.strColCollMiss.vlColNoEnreg = strDatasValidDevisArg.strGestionDevis.strDmm.vlDmmNoEnregColCollaborateur;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strRecondMissionArg.strArg, strDatasValidDevisArg.strColCollMiss);
            strRecondMissionArg.strTablesMission.strMis.vszMisCollaborateurMission = strDatasValidDevisArg.strColCollMiss.vszColCodeCollabo;
            // The mission code and millesime come from the loop's current row, held in
            // strDatasValidDevisArg.strGestionDevis; their numbers and GUIDs are copied into the
            // mission as references.
            strRecondMissionArg.strTablesMission.strMic = strDatasValidDevisArg.strGestionDevis.strTablesMission.strMic;
            strRecondMissionArg.strTablesMission.strMis.vlMisNoEnregMic = strDatasValidDevisArg.strGestionDevis.strTablesMission.strMic.vlMicNoEnreg;
            strRecondMissionArg.strTablesMission.strMis.vszMisRefGuidMic = strDatasValidDevisArg.strGestionDevis.strTablesMission.strMic.vszMicGuid;
            strRecondMissionArg.strTablesMission.strMim = strDatasValidDevisArg.strGestionDevis.strTablesMission.strMim;
            strRecondMissionArg.strTablesMission.strMis.vlMisNoEnregMim = strDatasValidDevisArg.strGestionDevis.strTablesMission.strMim.vlMimNoEnreg;
            strRecondMissionArg.strTablesMission.strMis.vszMisRefGuidMim = strDatasValidDevisArg.strGestionDevis.strTablesMission.strMim.vszMimGuid;
            strRecondMissionArg.strTablesMission.strMis.vszMisNomSite = null;
            strRecondMissionArg.strTablesMission.strMis.viMisProductionFacturation = ClassesDAO.Library.iRenvIntegerWithBoolean(true); // 070223
            // Linking MissionAutre to the mission line means that, once the row is stored, the
            // count query in bMissionsValideesAndSigneesAndNonInvalideesForDevisPM treats this
            // line as already used.
            strRecondMissionArg.strTablesMission.strMia.vlMiaNoEnregDmm = strDatasValidDevisArg.strGestionDevis.strDmm.vlDmmNoEnreg; // 230223_02
            strRecondMissionArg.strTablesMission.strMia.vszMiaRefGuidDmm = strDatasValidDevisArg.strGestionDevis.strDmm.vszDmmGuid; // 070223
            ClassesDAO.Missions05.RensStruTableMissionAutreWithModeValorisationCollaborateur(ref strRecondMissionArg.strArg, ref strRecondMissionArg.strTablesMission.strMia); // 280723
            // Mission dates are the quote's dates; they must be set before the next two lines,
            // which copy them into the budget dates.
            strRecondMissionArg.strTablesMission.strMis.vMisDateDebut = strGestionDevisArg.strDdl.vDdlDateDebutDevis; // 010123
            strRecondMissionArg.strTablesMission.strMis.vMisDateFin = strGestionDevisArg.strDdl.vDdlDateFinDevis;    // 010123
            strRecondMissionArg.strTablesMission.strMia.vMiaDateDebutBudget = strRecondMissionArg.strTablesMission.strMis.vMisDateDebut; // 170123
            strRecondMissionArg.strTablesMission.strMia.vMiaDateFinBudget = strRecondMissionArg.strTablesMission.strMis.vMisDateFin; // 170123
            strRecondMissionArg.strTablesMission.strMia.viMiaAvecTVAIntra = ClassesDAO.Library.iRenvIntegerWithBoolean(bVpdForMiaAvecTVAIntraForCreationMissionDevisPM()); // 160523_02
            strRecondMissionArg.strTablesMission.strMia.viMiaBudgetRecondDecalerOneYear = ClassesDAO.Library.iRenvIntegerWithBoolean(true); // 070223
            strRecondMissionArg.strTablesMission.strMia.viMiaInclureActiviteDansAdresse = strGestionDevisArg.strTablesMission.strDopDossier.viDopAvecActiviteDansAdresseFacture; // 260823
            strRecondMissionArg.strTablesMission.strMis.vszMisTypeGestionBudgetMission = "PRIBEREL_DETAILLE"; // 170123
            // Payment terms come from the product referenced by the quote's payment mode; its
            // payment structure feeds the fields below.
            strPteArg.vlPrdNoEnreg = strGestionDevisArg.strDdl.vlDdlNoEnregPrdModeRegltNam;
            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strRecondMissionArg.strArg, strPteArg, strPteRegltArg, strPTteReglt2Arg);
            // Bank information that is null or has length 0 falls back to the literal PAYE.
            if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPteRegltArg.vszPteRegltInformationsBancaires)) > 0)
            {
                strRecondMissionArg.strTablesMission.strMia.vszMiaInformationsBancaires = strPteRegltArg.vszPteRegltInformationsBancaires;
            }
            else
            {
                strRecondMissionArg.strTablesMission.strMia.vszMiaInformationsBancaires = "PAYE"; // 081223_01
            }

            strRecondMissionArg.strTablesMission.strMia.vszMiaModeReglement = ClassesDAO.CopyLibrary.szNullVide(strPteRegltArg.vszPteRegltModeReglement);
            strRecondMissionArg.strTablesMission.strMia.vlMiaDelaiReglement = strPteRegltArg.vlPteRegltDelaiReglement;
            strRecondMissionArg.strTablesMission.strMia.vlMiaDateReglement = strPteRegltArg.vlPteRegltDateReglement;
            strRecondMissionArg.strTablesMission.strMia.viMiaDeCeMois = strPteRegltArg.viPteRegltDeCeMois;
            strRecondMissionArg.strTablesMission.strMia.viMiaEchJourDateFacture = strPteRegltArg.viPteRegltEchJourDateFacture;
            strRecondMissionArg.strTablesMission.strMia.vlMiaJourFacturation = strPteRegltArg.vlPteRegltJourFacturation;
            strRecondMissionArg.strTablesMission.strMia.vszMiaTypeEcheance = strPteRegltArg.vszPteRegltTypeEcheance;
            strRecondMissionArg.strTablesMission.strMia.vlMiaNombreEcheance = strPteRegltArg.vlPteRegltNombreEcheance;
            strRecondMissionArg.strTablesMission.strMia.vlMiaNbreJoursMoisSemEcheance = strPteRegltArg.vlPteRegltNbreJoursMoisSemEcheance; // 190723
            // Uses the group options held in strRecondMissionArg and the file history looked up at
            // the start of this method.
            strRecondMissionArg.strTablesMission.strMia.vlfMiaTauxTVA = lfRenvTauxTVAForAffOrCreationMissionDevisPM(ref strRecondMissionArg.strTablesMission.strGra, ref strHdoArg); // 090423
        }

        /// <summary>
        /// Création du plan de facturation de la mission à partir des infos de règlement si elles existent dans le devis PM
        /// </summary>
        /// <param name="strDatasValidDevisArg"></param>
        /// <param name="strGestionDevisArg"></param>
        /// <param name="strRecondMissionArg"></param>
        private void CreerPlanFacturationMissionFromDmm(ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref ConstantsTypes.StruGestionDevis strGestionDevisArg, ref ConstantsTypes.StruRecondMission strRecondMissionArg) // 260221_02
        {
            // TempRegles is filled from the mission line first; the update below points those
            // temporary rows at the new mission before they are transferred.
            ClassesDAO.GestionDatasDevis06.RemplirTempReglesFactuWithDmmForPlanFacturation(ref strRecondMissionArg.strArg, ref strDatasValidDevisArg, ref strGestionDevisArg, false); // 270223_02
            string szQrySqlArg = "Update TempRegles Set trgRegNoEnregMis = ";
            // The number and GUID are read from strGestionDevisArg, so
            // CopySomeEltsStruGestionDevisFromStruRecondMission must have run after the mission
            // was added. The true argument appears only here, where a second assignment follows
            // with no comma written.
            szQrySqlArg += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strTablesMission.strMis.vlMisNoEnreg, true);
            szQrySqlArg += "trgRegRefGuidMis = ";// 270223_02
            szQrySqlArg += ClassesDAO.Library.szRenvChaineSQL(strGestionDevisArg.strTablesMission.strMis.vszMisGuid, false);
            // Only rows for the current user's workstation and this application code are updated,
            // so other sessions' temporary rows are not touched.
            szQrySqlArg += " Where trgNoPoste = ";
            szQrySqlArg += ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strArg.GetUserIdCoalaFrm(), false);
            szQrySqlArg += " And trgCodeApplication = ";
            szQrySqlArg += ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.szCodeApplicationTrgForCreer, false);
            // Both the dialog option and the end-of-program option are passed as No for errors
            // from this update.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySqlArg, strRecondMissionArg.strArg.strTbaSql, Databases.EnumAffDialogException.No, Databases.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // The transfer uses the same application code as the update, so it picks up the rows
            // just pointed at the mission.
            ClassesDAO.GestionDatasDevis06.TransfererTrgToRegForPlanFacturation(ref strRecondMissionArg.strArg, ref strDatasValidDevisArg, ref strGestionDevisArg, strDatasValidDevisArg.szCodeApplicationTrgForCreer);
        }

        /// <summary>
        /// Test saisie ou non d'un enreg dans Act.PriberelDataGrid d'après DlmDmt ou DlmDlm
        /// </summary>
        /// <param name="strDatasValidDevisArg"></param>
        /// <param name="strGestionDevisArg"></param>
        /// <param name="strRecondMissionArg"></param>
        private void TesterEnregOneLineFromDmtAndDlmForActPriberel(ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref ConstantsTypes.StruGestionDevis strGestionDevisArg, ref ConstantsTypes.StruRecondMission strRecondMissionArg) // 260221_02
        {
            // Acts only on a line that the budget helper reports as modified and whose change in
            // the activity budgets is allowed; any other line is skipped without a message.
            if (ClassesDAO.GestionBudgets01.bLigneModifieeForModifPriberel01DataGrid(ref strDatasValidDevisArg.strOneLineModifLigPriberelDet)) // 280223
            {
                // Renseigner Act.UpdateOnly
                if (ClassesDAO.BudgetsActivites00.bModifOneEnregInBudgetsActivitesPossible(ref strRecondMissionArg.strArg, null, null, ref strDatasValidDevisArg.strOneLineModifLigPriberelDet, ConstantsTypes.EnumModifEnregInBua.ModifGenerique, ConstantsTypes.EnumSortieMess.None, false)) // 170123
                {
                    // Modifier Act
                    strDatasValidDevisArg.bUpdateOnDmm = true;
                    // Saves the line held in strOneLineModifLigPriberelDet; the flag set just
                    // above later lets the loop stamp the mission line's creation date.
                    ClassesDAO.GestionDatasDevis07.EnregOneLineForActPriberelDataGridForForm(ref strRecondMissionArg.strArg, ref strDatasValidDevisArg, ref strGestionDevisArg); // 270223_02
                }
            }
        }

        /// <summary>
        /// Création du budget temps en fonction des infos saisies dans la vente de prestations d'un devis PM
        /// </summary>
        /// <param name="strDatasValidDevisArg"></param>
        /// <param name="strGestionDevisArg"></param>
        /// <param name="strRecondMissionArg"></param>
        private void CreerBudgetTempsMissionFromDlmAndDmm(ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref ConstantsTypes.StruGestionDevis strGestionDevisArg, ref ConstantsTypes.StruRecondMission strRecondMissionArg) // 260221_02
        {
            // Runs the query for the quote's service sale lines (Dlm) into the recordset shared
            // through strDatasValidDevisArg, which the Dmt variant reopens afterwards.
            string szQrySqlArg = ClassesDAO.GestionDatasDevis04.szRenvQryForTableauPrestationDevisMissionFromDlmForPRIBEREL(ref strGestionDevisArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDatasValidDevisArg.rcdDlmDmt, szQrySqlArg, strRecondMissionArg.strArg);

            // datDlmDmt (For)
            if (strDatasValidDevisArg.rcdDlmDmt.RecordCount > 0)
            {
                // MoveFirst is only reached when rows exist; the loop then ends on EOF rather than
                // on a counter.
                strDatasValidDevisArg.rcdDlmDmt.MoveFirst();
                bool bEOF = false;
                while (!(bEOF))
                {
                    if (!strDatasValidDevisArg.rcdDlmDmt.EOF)
                    {
                        // Common fields are copied first and the Dlm-specific fields second, into
                        // the same line structure that
                        // TesterEnregOneLineFromDmtAndDlmForActPriberel reads.
                        ClassesDAO.GestionDatasDevis07.TransfertOneEnregRcdDlmDmtOnStruActPriberelDataGrid(ref strDatasValidDevisArg.rcdDlmDmt, ref strDatasValidDevisArg.strOneLineModifLigPriberelDet, ref strGestionDevisArg);
                        ClassesDAO.GestionDatasDevis07.TransfertOneEnregRcdDlmOnStruActPriberelDataGrid(ref strDatasValidDevisArg.rcdDlmDmt, ref strDatasValidDevisArg.strOneLineModifLigPriberelDet, ref strGestionDevisArg);
                        TesterEnregOneLineFromDmtAndDlmForActPriberel(ref strDatasValidDevisArg, ref strGestionDevisArg, ref strRecondMissionArg);
                        strDatasValidDevisArg.rcdDlmDmt.MoveNext();
                    }
                    else
                    {
                        bEOF = true;
                    }
                }
            }

            // The count is stored even when it is 0, because the loop uses both counts to decide
            // whether to stamp the mission line. The recordset is closed so the Dmt variant can
            // reopen it.
            strDatasValidDevisArg.lNbreEnregFromDlm = strDatasValidDevisArg.rcdDlmDmt.RecordCount;
            strDatasValidDevisArg.rcdDlmDmt.Close();
        }

        /// <summary>
        /// Création du budget temps en fonction des infos saisies dans la vente de prestations d'un devis PM (Rec à partir de DMT)
        /// </summary>
        /// <param name="strDatasValidDevisArg"></param>
        /// <param name="strGestionDevisArg"></param>
        /// <param name="strRecondMissionArg"></param>
        private void CreerBudgetTempsMissionFromDmtAndDmm(ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref ConstantsTypes.StruGestionDevis strGestionDevisArg, ref ConstantsTypes.StruRecondMission strRecondMissionArg) // 260221_02
        {
            // Same flow as the Dlm variant, except that rows come from the Dmt query and the
            // second transfer fills the Dmt-specific fields.
            string szQrySqlArg = ClassesDAO.GestionDatasDevis04.szRenvQryForTableauPrestationDevisMissionFromDmtForPRIBEREL(ref strGestionDevisArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDatasValidDevisArg.rcdDlmDmt, szQrySqlArg, strRecondMissionArg.strArg);

            // datDlmDmt (For)
            if (strDatasValidDevisArg.rcdDlmDmt.RecordCount > 0)
            {
                strDatasValidDevisArg.rcdDlmDmt.MoveFirst();
                bool bEOF = false;
                while (!(bEOF))
                {
                    if (!strDatasValidDevisArg.rcdDlmDmt.EOF)
                    {
                        ClassesDAO.GestionDatasDevis07.TransfertOneEnregRcdDlmDmtOnStruActPriberelDataGrid(ref strDatasValidDevisArg.rcdDlmDmt, ref strDatasValidDevisArg.strOneLineModifLigPriberelDet, ref strGestionDevisArg);
                        ClassesDAO.GestionDatasDevis07.TransfertOneEnregRcdDmtOnStruActPriberelDataGrid(ref strDatasValidDevisArg.rcdDlmDmt, ref strDatasValidDevisArg.strOneLineModifLigPriberelDet, ref strGestionDevisArg);
                        TesterEnregOneLineFromDmtAndDlmForActPriberel(ref strDatasValidDevisArg, ref strGestionDevisArg, ref strRecondMissionArg);
                        strDatasValidDevisArg.rcdDlmDmt.MoveNext();
                    }
                    else
                    {
                        bEOF = true;
                    }
                }
            }

            // Stored as lNbreEnregFromDmt; together with lNbreEnregFromDlm, it tells the loop
            // whether either source had rows.
            strDatasValidDevisArg.lNbreEnregFromDmt = strDatasValidDevisArg.rcdDlmDmt.RecordCount;
            strDatasValidDevisArg.rcdDlmDmt.Close();
        }

        /// <summary>
        /// Copier quelques éléments de strRecondMissionArg vers strGestionDevisArg
        /// </summary>
        /// <param name="strGestionDevisArg"></param>
        /// <param name="strRecondMissionArg"></param>
        public void CopySomeEltsStruGestionDevisFromStruRecondMission(ref ConstantsTypes.StruGestionDevis strGestionDevisArg, ref ConstantsTypes.StruRecondMission strRecondMissionArg) // 260221_02
        {
            // Each of the eight tables is replaced by its Clone() result;
            // CreerPlanFacturationMissionFromDmm then reads the new mission's number and GUID from
            // strGestionDevisArg.
            strGestionDevisArg.strTablesMission.strGrp = strRecondMissionArg.strTablesMission.strGrp.Clone();
            strGestionDevisArg.strTablesMission.strGra = strRecondMissionArg.strTablesMission.strGra.Clone();
            strGestionDevisArg.strTablesMission.strMis = strRecondMissionArg.strTablesMission.strMis.Clone();
            strGestionDevisArg.strTablesMission.strMia = strRecondMissionArg.strTablesMission.strMia.Clone();
            strGestionDevisArg.strTablesMission.strMic = strRecondMissionArg.strTablesMission.strMic.Clone();
            strGestionDevisArg.strTablesMission.strMim = strRecondMissionArg.strTablesMission.strMim.Clone();
            strGestionDevisArg.strTablesMission.strMil = strRecondMissionArg.strTablesMission.strMil.Clone();
            strGestionDevisArg.strTablesMission.strAdr = strRecondMissionArg.strTablesMission.strAdr.Clone();
            return;
        }

        /// <summary>
        /// Création des missions (mission, plan de facturation et budget temps)<br></br>
        /// en fonction de la vente de prestations du devis PM<br></br>
        /// Boucle pour plusieurs lignes dans Libre Migration Devis Mission
        /// </summary>
        /// <param name="strDatasValidDevisArg"></param>
        /// <param name="strGestionDevisArg"></param>
        /// <param name="strRecondMissionArg"></param>
        public void CreationMissionsFromDevisBoucle(ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg, ref ConstantsTypes.StruGestionDevis strGestionDevisArg, ref ConstantsTypes.StruRecondMission strRecondMissionArg) // 260221_02
        {
            string vszMessageMissionNonCreee;
            string szSqlArg;
            bool bEOF;

            // Reads every mission line of the quote with its mission code and, through the quote,
            // its millesime; a line whose code or millesime row is missing drops out of the inner
            // joins.
            ADODB.Recordset rcdDmmArg = new ADODB.RecordsetClass();
            szSqlArg = "Select Dmm01.*, Mic01.*, Mim01.* From DevisLMMission As Dmm01 ";
            szSqlArg += " Inner Join DevisDateLM As Ddl01 On (Ddl01.ddlNoEnreg = Dmm01.dmmNoEnregDdl) ";
            szSqlArg += " Inner Join MissionCode As Mic01 On (Mic01.micNoEnreg = Dmm01.dmmNoEnregMic) ";
            szSqlArg += " Inner Join MissionMillesime As Mim01 On (Mim01.mimNoEnreg = Ddl01.ddlNoEnregMim) ";
            szSqlArg += " Where Dmm01.dmmNoEnregDdl = ";
            szSqlArg += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strDdl.vlDdlNoEnreg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDmmArg, szSqlArg, strRecondMissionArg.strArg);

            // With no rows, nothing is created and the recordset is only closed.
            if (rcdDmmArg.RecordCount > 0)
            {
                rcdDmmArg.MoveFirst();
                bEOF = false;
                while (!(bEOF))
                {
                    if (!rcdDmmArg.EOF)
                    {
                        // The row fills the current line, code and millesime in
                        // strDatasValidDevisArg.strGestionDevis, which
                        // LoadDatasOneMissionFromDmmAndDdl reads; the line is also cloned into
                        // strGestionDevisArg.
                        ClassesDAO.RensStructTables.RensStruTableDevisLMMission(rcdDmmArg, strDatasValidDevisArg.strGestionDevis.strDmm);
                        ClassesDAO.RensStructTables.RensStruTableMissionCode(rcdDmmArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strMic);
                        ClassesDAO.RensStructTables.RensStruTableMissionMillesime(rcdDmmArg, strDatasValidDevisArg.strGestionDevis.strTablesMission.strMim);
                        strGestionDevisArg.strDmm = strDatasValidDevisArg.strGestionDevis.strDmm.Clone();
                        // Lines that already carry a creation date are skipped, so running the
                        // loop again does not create a second mission for them.
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strDatasValidDevisArg.strGestionDevis.strDmm.vDmmDateCreationMissionInFacturation))
                        {
                            // Charger les données du devis pour cette ligne dans la Migration (280723)
                            LoadDatasOneMissionFromDmmAndDdl(ref strDatasValidDevisArg, ref strGestionDevisArg, ref strRecondMissionArg);
                            // On failure the loop stops after this row: the message is shown,
                            // MoveNext still runs, and the remaining lines are left unprocessed.
                            if (!ReecritAjoutEnreg01.bAddRechEnregInTableMissions(ref strRecondMissionArg.strArg, 
                                                                                  ref strRecondMissionArg.strTablesMission.strMis, 
                                                                                  ref strRecondMissionArg.strTablesMission.strMia, 
                                                                                  ref strRecondMissionArg.strTablesMission.strGrp, 
                                                                                  ref strRecondMissionArg.strTablesMission.strMic, 
                                                                                  ref strRecondMissionArg.strTablesMission.strMim, 
                                                                                  ref strRecondMissionArg.strTablesMission.strDosEntite, 
                                                                                  ref strRecondMissionArg.strTablesMission.strDosDossier))
                            {
                                bEOF = true;
                                vszMessageMissionNonCreee = "Erreur. Une mission n'a pas pu être créée.\r\n";
                                vszMessageMissionNonCreee += "Abandon du traitement.";
                                ClassesDAO.CopyLibrary.DialogMess(true, vszMessageMissionNonCreee, "Logiciel de Facturation");
                            }
                            else
                            {
                                // This copy must come before the invoicing plan, which reads the
                                // added mission from strGestionDevisArg.
                                CopySomeEltsStruGestionDevisFromStruRecondMission(ref strGestionDevisArg, ref strRecondMissionArg);

                                // Plan de facturation
                                CreerPlanFacturationMissionFromDmm(ref strDatasValidDevisArg, ref strGestionDevisArg, ref strRecondMissionArg);
                                // Without this flag, the budget is not built and the line's
                                // creation date is not updated by this method.
                                if (strDatasValidDevisArg.bCreerPriberelOnCreationMission)
                                {
                                    // Budget
                                    CreerBudgetTempsMissionFromDlmAndDmm(ref strDatasValidDevisArg, ref strGestionDevisArg, ref strRecondMissionArg);
                                    CreerBudgetTempsMissionFromDmtAndDmm(ref strDatasValidDevisArg, ref strGestionDevisArg, ref strRecondMissionArg);
                                    // When neither source had rows, e.g. a line with no sale
                                    // lines, the flag is forced so the date is still written;
                                    // otherwise it depends on whether a budget line was saved.
                                    if (strDatasValidDevisArg.lNbreEnregFromDmt == 0 && strDatasValidDevisArg.lNbreEnregFromDlm == 0)
                                    {
                                        strDatasValidDevisArg.bUpdateOnDmm = true;
                                    }

                                    // Writes the creation date for the mission line, using the
                                    // MissionAutre just built.
                                    if (strDatasValidDevisArg.bUpdateOnDmm)
                                    {
                                        // Mettre la date dans DMM (envoi au PRIBEREL aussi si besion) 280723
                                        ClassesDAO.GestionDatasDevis07.UpdateDmmDateCreationMissionInPRIBEREL(ref strDatasValidDevisArg.strArg, ref strGestionDevisArg.strTablesMission.strMia);
                                    }
                                }
                            }
                        }

                        rcdDmmArg.MoveNext();
                    }

                    else
                    {
                        bEOF = true;
                    }
                }
            }

            // Closed once, whether the loop ended at EOF or after a failed creation.
            rcdDmmArg.Close();
        }
    }
}
