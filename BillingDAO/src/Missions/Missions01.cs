/*
 * Runs five batch checks over the filtered TempMissions list of the current user and application:
 * renewal into the next vintage, transferred files that still have unlocked missions, rules
 * without matching automatic invoices, budget dates, and mission dates. Each public Lancer method
 * opens the SQL Server base, runs one loop over rcdTmi01, and closes the base; the StruMouli
 * variants first build and fill a StruTstRecMiss and then hand it to the matching Lancer method.
 * Every loop clears the report rows for its application code, reopens the strRcdDestTrm
 * destination, writes numbered report rows through it, then closes it and fills the report labels.
 * All run state (recordsets, counters and the running row number) travels in that structure,
 * passed by ref through every helper.
 */
using BillingDAO.ConstantsTypes;
using System;
using ADODB;
using Microsoft.VisualBasic;

namespace BillingDAO.Missions
{
    /// <summary>
    /// Keeps only references to its helpers, and no method here writes those properties after
    /// construction. All per-run values live in the StruTstRecMiss or StruArg the caller passes in,
    /// so successive runs share nothing through the instance.
    /// </summary>
    public class Missions01
    {
        #region "Propriétés privées"

        /// <summary>
        /// Used for the main form status line and, after the two date-correction runs, for hiding
        /// the main form.
        /// </summary>
        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Entry point to every database, SQL-formatting, date and report helper called in this
        /// class. Both this and ArgumentsDAO are handed on to each StruTstRecMiss built by the
        /// StruMouli entry points.
        /// </summary>
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        #endregion


        /// <summary>
        /// Both arguments are stored as given and also passed to the helper objects built here, so
        /// those helpers share the same argument and class sets as this instance.
        /// </summary>
        public Missions01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }


        #region "Paramètrage des fonctions"

        /// <summary>
        /// Clears every field so that a failed lookup leaves no data from an earlier mission.
        /// </summary>
        private void RazStruMissAllFields(ref StruMissAllFields strMissAllFieldsArg)
        {
            // The key fields are cleared along with the data. A caller that reuses the structure
            // must therefore write entity, group, file, mission and vintage again before the next
            // lookup, as TesterRecondUneMission does for each mission.
            strMissAllFieldsArg.vlMisNoEnreg = null;
            strMissAllFieldsArg.vszMisCodeEntite = null;
            strMissAllFieldsArg.vszMisCodeGroupe = null;
            strMissAllFieldsArg.vszMisCodeDossier = null;
            strMissAllFieldsArg.vszMisCodeMission = null;
            strMissAllFieldsArg.vszMisCodeMillesime = null;
            strMissAllFieldsArg.vszMisLibelle = null;
            strMissAllFieldsArg.vMisDateDebut = null;
            strMissAllFieldsArg.vMisDateFin = null;
            strMissAllFieldsArg.vlMisJourFacturation = null;
            strMissAllFieldsArg.viMisVerrouillee = null;
            strMissAllFieldsArg.vszMisModeReglement = null;
            strMissAllFieldsArg.vlMisDelaiReglement = null;
            strMissAllFieldsArg.vlMisDateReglement = null;
            strMissAllFieldsArg.viMisLimiterFraisComplAuxFO_AC = null;
            strMissAllFieldsArg.vlfMisTauxTVA = null;
            strMissAllFieldsArg.vszMisExpertMission = null;
            strMissAllFieldsArg.vszMisResponsableMission = null;
            strMissAllFieldsArg.vszMisCollaborateurMission = null;
            strMissAllFieldsArg.vszMisCollaborateur2Mission = null;
            strMissAllFieldsArg.vlMisNoEnregAdr = null;
            strMissAllFieldsArg.viMisInclureActiviteDansAdresse = null;
            strMissAllFieldsArg.viMisCloture = null;
            strMissAllFieldsArg.viMisAvecTVAIntra = null;
        }


        /// <summary>
        /// Looks up the mission by entity, group, file, mission code, label and vintage, and copies
        /// its fields into the structure. On failure every field is reset to null, so later code
        /// must not rely on the values from a previous mission.
        /// </summary>
        private bool bRechMissionEntGrpDosMisMilWithStru(ref StruArg strArgArg, ref StruMissAllFields strMissAllFieldsArg)
        {
            // New search objects are built on each call, so a lookup never sees fields from an
            // earlier one. The entity is searched through a TableDossiers instance, the same type
            // used for the file.
            BillingDAO.Tables.TableMissions tableMissions01 = new BillingDAO.Tables.TableMissions();
            BillingDAO.Tables.TableMissionAutre tableMissionAutre01 = new BillingDAO.Tables.TableMissionAutre();
            BillingDAO.Tables.TableGroupes tableGroupe01 = new BillingDAO.Tables.TableGroupes();
            BillingDAO.Tables.TableMissionCode tableMissionCode01 = new BillingDAO.Tables.TableMissionCode();
            BillingDAO.Tables.TableMissionMillesime tableMissionMillesime01 = new BillingDAO.Tables.TableMissionMillesime();
            BillingDAO.Tables.TableDossiers tableEntite01 = new BillingDAO.Tables.TableDossiers();
            BillingDAO.Tables.TableDossiers tableDossier01 = new BillingDAO.Tables.TableDossiers();

            bool bFunRechMissionEntGrpDosMisMilWithStruRet;

            // Only the key values travel from the structure into the search objects. The lookup
            // then fills the mission and mission-extra objects, which are read back below only
            // when it succeeds.
            tableEntite01.vszDosCodeDossier = strMissAllFieldsArg.vszMisCodeEntite;
            tableGroupe01.vszGrpCodeGroupe = strMissAllFieldsArg.vszMisCodeGroupe;
            tableDossier01.vszDosCodeDossier = strMissAllFieldsArg.vszMisCodeDossier;
            tableMissionCode01.vszMicCodeMission = strMissAllFieldsArg.vszMisCodeMission;
            // The input label is passed together with the mission code, so the main lookup
            // receives both code and label.
            tableMissionCode01.vszMicLibelleMission = strMissAllFieldsArg.vszMisLibelle;
            tableMissionMillesime01.vszMimCodeMillesime = strMissAllFieldsArg.vszMisCodeMillesime;

            // Main lookup. Its result decides success; the two lookups that follow only complete
            // the code and vintage tables, and their results are ignored.
            if (ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithCodeAndLibelle(strArgArg, tableMissions01, tableMissionAutre01, tableGroupe01, tableMissionCode01, tableMissionMillesime01, tableEntite01, tableDossier01))
            {
                bFunRechMissionEntGrpDosMisMilWithStruRet = true;
                ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithCode(strArgArg, tableMissionCode01);
                ClassesDAO.RechEnregTables.bRechEnregTableMissionMillesimeWithCode(strArgArg, tableMissionMillesime01);
                // The mission-extra object supplies the billing day, payment mode, delay and date,
                // the fees limit flag, the VAT rate, the address record and the two address and
                // VAT flags; the rest comes from the mission object. The key fields are not
                // written back, so they keep the caller's values.
                strMissAllFieldsArg.vlMisNoEnreg = tableMissions01.vlMisNoEnreg;
                // This is read after the code lookup just above, so the stored label is whatever
                // tableMissionCode01 holds at that point, not necessarily the label the caller
                // supplied.
                strMissAllFieldsArg.vszMisLibelle = tableMissionCode01.vszMicLibelleMission;
                strMissAllFieldsArg.vMisDateDebut = tableMissions01.vMisDateDebut;
                strMissAllFieldsArg.vMisDateFin = tableMissions01.vMisDateFin;
                strMissAllFieldsArg.vlMisJourFacturation = tableMissionAutre01.vlMiaJourFacturation;
                strMissAllFieldsArg.viMisVerrouillee = tableMissions01.viMisVerrouillee;
                strMissAllFieldsArg.vszMisModeReglement = tableMissionAutre01.vszMiaModeReglement;
                strMissAllFieldsArg.vlMisDelaiReglement = tableMissionAutre01.vlMiaDelaiReglement;
                strMissAllFieldsArg.vlMisDateReglement = tableMissionAutre01.vlMiaDateReglement;
                strMissAllFieldsArg.viMisLimiterFraisComplAuxFO_AC = tableMissionAutre01.viMiaLimiterFraisComplAuxFO_AC;
                strMissAllFieldsArg.vlfMisTauxTVA = tableMissionAutre01.vlfMiaTauxTVA;
                strMissAllFieldsArg.vszMisExpertMission = tableMissions01.vszMisExpertMission;
                strMissAllFieldsArg.vszMisResponsableMission = tableMissions01.vszMisResponsableMission;
                strMissAllFieldsArg.vszMisCollaborateurMission = tableMissions01.vszMisCollaborateurMission;
                strMissAllFieldsArg.vszMisCollaborateur2Mission = tableMissions01.vszMisCollaborateur2Mission;
                strMissAllFieldsArg.vlMisNoEnregAdr = tableMissionAutre01.vlMiaNoEnregAdr;
                strMissAllFieldsArg.viMisInclureActiviteDansAdresse = tableMissionAutre01.viMiaInclureActiviteDansAdresse;
                strMissAllFieldsArg.viMisCloture = tableMissions01.viMisCloture;
                strMissAllFieldsArg.viMisAvecTVAIntra = tableMissionAutre01.viMiaAvecTVAIntra;
            }
            else
            {
                bFunRechMissionEntGrpDosMisMilWithStruRet = false;
                RazStruMissAllFields(ref strMissAllFieldsArg);
            }

            return bFunRechMissionEntGrpDosMisMilWithStruRet;
        }

        #endregion


        #region "Paramètrage des procédures"

        /// <summary>
        /// Increments the rules counter and shows "Missions rules/missions/total label file" in the
        /// main form status.
        /// </summary>
        private void AffCompteur01WithRegles(ref StruTstRecMiss strTstRecMissArg)
        {
            // The structure is passed by ref, so the caller keeps the increment. Every call both
            // advances lCpteurRegles and redraws the status, which is why the loops call it once
            // per processed row or group.
            strTstRecMissArg.lCpteurRegles = strTstRecMissArg.lCpteurRegles + 1;

            string szLocCompteurStatus;

            // Example: 5 rules processed and 2 missions done out of 40 give "Missions 5/2/40 "
            // followed by the mission label and file code of the current rcdTmi01 row. Each of the
            // two columns goes through szNullVide before it is joined.
            szLocCompteurStatus = "Missions " + Convert.ToString(strTstRecMissArg.lCpteurRegles) + "/" + Convert.ToString(strTstRecMissArg.lCpteurMis) + "/" + Convert.ToString(strTstRecMissArg.lCpteurMisMax) + " " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "micLibelleMission")) + " " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misCodeDossier"));

            ArgumentsDAO.AffCompteurInFrmMain01(szLocCompteurStatus);
        }


        /// <summary>
        /// Same status line, with the months-loop counter added in front.
        /// </summary>
        private void AffCompteur01WithAutre(ref StruTstRecMiss strTstRecMissArg)
        {
            strTstRecMissArg.lCpteurAutre = strTstRecMissArg.lCpteurAutre + 1;

            string szLocCompteurStatus;

            // With lCpteurAutre at 3, the same example reads "Missions 3/5/2/40 ...": the months
            // counter comes first, then rules, missions done and total. Only
            // TesterGenerFactuUneMissionUneMission calls this, and lCpteurAutre is reset for each
            // mission.
            szLocCompteurStatus = "Missions " + Convert.ToString(strTstRecMissArg.lCpteurAutre) + "/" + Convert.ToString(strTstRecMissArg.lCpteurRegles) + "/" + Convert.ToString(strTstRecMissArg.lCpteurMis) + "/" + Convert.ToString(strTstRecMissArg.lCpteurMisMax) + " " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "micLibelleMission")) + " " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misCodeDossier"));

            ArgumentsDAO.AffCompteurInFrmMain01(szLocCompteurStatus);
        }


        /// <summary>
        /// Returns true when the next vintage's mission (vlMisNoEnreg, filled by
        /// bRechMissionEntGrpDosMisMilWithStru) has at least as many rules for this month and
        /// category as the current row of rcdReg01. Returns false if the count query gives no row.
        /// </summary>
        private bool bCompteRegleMissionSuivante(ref StruTstRecMiss strTstRecMissArg)
        {
            string szLocSql;
            bool bFunCompteRegleMissionSuivanteRet;

            // This local recordset is opened once by the count query and closed before the method
            // returns, whatever the result.
            Recordset rcdReg02 = new Recordset();


            // Called before the query, so the rules counter advances for each group checked,
            // whether or not the caller later writes rows for it.
            AffCompteur01WithRegles(ref strTstRecMissArg);

            szLocSql = "Select count(*) As Nbre01 ";
            szLocSql = szLocSql + "From Regles ";
            szLocSql = szLocSql + "LEFT JOIN CategorieFamille As Caf01 " + "ON (Regles.regNoEnregCaf = Caf01.cafNoEnreg) ";
            szLocSql = szLocSql + "Where regNoEnregMis = ";
            // This id is the next-vintage mission found by bRechMissionEntGrpDosMisMilWithStru,
            // not misNoEnreg of the current rcdTmi01 row. The method is only meaningful after that
            // lookup has succeeded for the current mission.
            szLocSql = szLocSql + ClassesDAO.Library.szRenvNbreSQLInteger(strTstRecMissArg.strMissAllFields.vlMisNoEnreg, false);
            szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);
            // Matches on the month number only, so a rule in any year of the next vintage with the
            // same month and category counts.
            szLocSql = szLocSql + "month(regMois) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTstRecMissArg.rcdReg01, "Mois01"), false);
            szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);
            // Month and category come from the current row of rcdReg01. The caller must not move
            // that recordset between this call and its own use of the same row.
            szLocSql = szLocSql + "Caf01.cafCodeCategorie = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdReg01, "cafCodeCategorie"), false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdReg02, szLocSql, strTstRecMissArg.strArg);
            // A count(*) without Group By yields one row even when nothing matches, so this branch
            // normally runs. The false branch below covers only an empty result from the open.
            if (rcdReg02.RecordCount > 0)
            {
                // Example: the current vintage has Nbre01 = 3 rules for March in category A. If
                // the next vintage has 2, then 3 > 2 gives false and the caller copies the three
                // rules to the report; with 3 or more it gives true and nothing is written.
                int? vlLocNbre01Yy = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTstRecMissArg.rcdReg01, "Nbre01");
                int? vlLocNbre02Yy = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdReg02, "Nbre01");
                // A missing rule set is flagged only when both counts are non-null and the current
                // vintage has more rules for this month and category than the next vintage. A null
                // count on either side counts as present.
                if (vlLocNbre01Yy > vlLocNbre02Yy)
                {
                    bFunCompteRegleMissionSuivanteRet = false;
                }
                else
                {
                    bFunCompteRegleMissionSuivanteRet = true;
                }
            }
            else
            {
                bFunCompteRegleMissionSuivanteRet = false;
            }

            rcdReg02.Close();
            return bFunCompteRegleMissionSuivanteRet;
        }


        /// <summary>
        /// Groups the current mission's rules by category and month. For each group the next
        /// vintage lacks, every rule of that group is copied to the report.
        /// </summary>
        private void ParcourirReglesMissionCourante(ref StruTstRecMiss strTstRecMissArg)
        {
            // Here rcdReg01 holds one row per category and month of the current mission. rcdReg02
            // is reused for the detail rows of each group that the next vintage lacks.
            string szLocSql;
            bool bLocExitDo;
            bool bLocExitDo02;

            Recordset rcdReg02 = new Recordset();
            // Month(regMois) drops the year, so rules from different years with the same month and
            // category fall into one group. Its count Nbre01 is what bCompteRegleMissionSuivante
            // compares.
            szLocSql = "Select Caf01.cafCodeCategorie, Caf01.cafNoEnreg, Month(regMois) as Mois01, count(*) As Nbre01 ";
            szLocSql = szLocSql + "From Regles ";
            szLocSql = szLocSql + "LEFT JOIN CategorieFamille As Caf01 " + "ON (Regles.regNoEnregCaf = Caf01.cafNoEnreg) ";
            szLocSql = szLocSql + "Where regNoEnregMis = ";
            // This is the current mission's own id from rcdTmi01; the comparison side uses the
            // next-vintage id held in strMissAllFields.
            szLocSql = szLocSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misNoEnreg"), false);
            szLocSql = szLocSql + " Group By Caf01.cafCodeCategorie, Caf01.cafNoEnreg, Month(regMois) ";

            // rcdReg01 is shared through the structure. It is opened here and closed at the end of
            // the method even when empty, so no other user of rcdReg01 may run while this loop is
            // active.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTstRecMissArg.rcdReg01, szLocSql, strTstRecMissArg.strArg);
            if (strTstRecMissArg.rcdReg01.RecordCount > 0)
            {
                strTstRecMissArg.rcdReg01.MoveFirst();
                bLocExitDo = false;
                while (!bLocExitDo)

                {
                    if (!strTstRecMissArg.rcdReg01.EOF)
                    {
                        // bCompteRegleMissionSuivante also advances the rules counter, so the
                        // status line moves even when no rows are written.
                        if (!bCompteRegleMissionSuivante(ref strTstRecMissArg))
                        {
                            // The detail query repeats the group's mission, month and category
                            // filter, so it returns the rules behind this group's count.
                            szLocSql = "Select * From Regles ";
                            szLocSql = szLocSql + "LEFT JOIN CategorieFamille As Caf01 " + "ON (Regles.regNoEnregCaf = Caf01.cafNoEnreg) ";
                            szLocSql = szLocSql + "Where regNoEnregMis = ";
                            szLocSql = szLocSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misNoEnreg"), false);
                            szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);

                            szLocSql = szLocSql + "month(regMois) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTstRecMissArg.rcdReg01, "Mois01"), false);
                            szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);

                            szLocSql = szLocSql + "Caf01.cafCodeCategorie = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdReg01, "cafCodeCategorie"), false);

                            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdReg02, szLocSql, strTstRecMissArg.strArg);
                            if (rcdReg02.RecordCount > 0)
                            {
                                bLocExitDo02 = false;

                                while (!bLocExitDo02)

                                {
                                    if (!rcdReg02.EOF)
                                    {
                                        // lNoEnregTrm is shared by all report writers of the run
                                        // and only grows. Each report row therefore gets the
                                        // number after the previous one, across missions.
                                        strTstRecMissArg.lNoEnregTrm = strTstRecMissArg.lNoEnregTrm + 1;
                                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);
                                        // Each report row is tagged with the user id and the
                                        // application code. SupprTempRptMisRegles, called at the
                                        // start of every run, receives the same application code.
                                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmNoPoste", strTstRecMissArg.strArg.GetUserIdCoalaFrm());
                                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmCodeApplication", strTstRecMissArg.vszCodeApplicationForTrmTmi);
                                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmNoEnreg", strTstRecMissArg.lNoEnregTrm);

                                        // Mission columns are filled from the current rcdTmi01 row
                                        // before the rule columns, which come from the current
                                        // detail row of rcdReg02.
                                        ClassesDAO.Missions04.RensFieldsTrmWithFieldsMission(ref strTstRecMissArg.strRcdDestTrm.rcdDest, ref strTstRecMissArg.rcdTmi01);

                                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmRegNoEnreg", rcdReg02, "regNoEnreg");
                                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmRegRegroupement", rcdReg02, "regRegroupement");
                                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmRegRang", rcdReg02, "regRang");
                                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmRegMois", rcdReg02, "regMois");
                                        // The category code and category record come from the
                                        // left-joined CategorieFamille columns, so they are null
                                        // for a rule without a category.
                                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmRegCategorie", rcdReg02, "cafCodeCategorie");
                                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmNoEnregCaf", rcdReg02, "cafNoEnreg");
                                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmRegCodeStatistique", rcdReg02, "regCodeStatistique");
                                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmRegNumeroOrdre", rcdReg02, "regNumeroOrdre");
                                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmRegLibelle", rcdReg02, "regLibelle");
                                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmRegPourcentage", rcdReg02, "regPourcentage");
                                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmRegMontant", rcdReg02, "regMontant");
                                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmRegCompte", rcdReg02, "regCompte");
                                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmRegCodeCommentaire", rcdReg02, "regCodeCommentaire");

                                        // Commits the new row. It must follow
                                        // AddNewRecordSetRcdDest and the field writes, as in every
                                        // report-writing block of this class.
                                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);

                                        // Advances the status counter once per report row, on top
                                        // of the advance per group.
                                        AffCompteur01WithRegles(ref strTstRecMissArg);

                                        rcdReg02.MoveNext();
                                    }
                                    else
                                    {
                                        bLocExitDo02 = true;
                                    }
                                }
                            }

                            // rcdReg02 is opened only in this branch, so it is closed here and
                            // reopened for the next group the next vintage lacks.
                            rcdReg02.Close();
                        }

                        // This is the last advance for the group: one in
                        // bCompteRegleMissionSuivante, one per written row, and this one.
                        // lCpteurRegles therefore counts steps rather than rules.
                        AffCompteur01WithRegles(ref strTstRecMissArg);

                        strTstRecMissArg.rcdReg01.MoveNext();
                    }
                    else
                    {
                        bLocExitDo = true;
                    }
                }
            }

            strTstRecMissArg.rcdReg01.Close();
        }


        /// <summary>
        /// Processes the current rcdTmi01 row without moving it; only the caller advances the
        /// mission list.
        /// </summary>
        private void TesterRecondUneMission(ref StruTstRecMiss strTstRecMissArg)
        {
            // Only vintage codes that pass bTesteMilNumYYYY can be renewed. Other missions are
            // skipped and produce no report row.
            if (ClassesDAO.Library.bTesteMilNumYYYY(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misCodeMillesime"))))
            {
                // The next vintage is the numeric year plus one. For example, 2023 gives the code
                // "2023" + 1 = "2024".
                strTstRecMissArg.lNoMillSvt = Convert.ToInt32(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misCodeMillesime")) + 1;
                strTstRecMissArg.szCodeMillSvt = Convert.ToString(strTstRecMissArg.lNoMillSvt);
                // The key fields are rewritten for every mission, so values left by the previous
                // mission, or cleared by a failed lookup, never reach this lookup.
                strTstRecMissArg.strMissAllFields.vszMisCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "grpCodeEntite");
                strTstRecMissArg.strMissAllFields.vszMisCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "grpCodeGroupe");
                strTstRecMissArg.strMissAllFields.vszMisCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misCodeDossier");
                strTstRecMissArg.strMissAllFields.vszMisCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "micCodeMission");
                strTstRecMissArg.strMissAllFields.vszMisLibelle = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "micLibelleMission");
                // Only the vintage differs from the current mission, so the lookup targets the
                // same entity, group, file, mission code and label in the following year.
                strTstRecMissArg.strMissAllFields.vszMisCodeMillesime = strTstRecMissArg.szCodeMillSvt;

                // No next-vintage mission means the whole mission is reported as not renewed.
                // Otherwise the rules are compared group by group.
                if (!bRechMissionEntGrpDosMisMilWithStru(ref strTstRecMissArg.strArg, ref strTstRecMissArg.strMissAllFields))
                {
                    // The report row for a mission without a next vintage carries mission columns
                    // only, with no rule columns.
                    strTstRecMissArg.lNoEnregTrm = strTstRecMissArg.lNoEnregTrm + 1;
                    ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmNoPoste", strTstRecMissArg.strArg.GetUserIdCoalaFrm());
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmCodeApplication", strTstRecMissArg.vszCodeApplicationForTrmTmi);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmNoEnreg", strTstRecMissArg.lNoEnregTrm);

                    ClassesDAO.Missions04.RensFieldsTrmWithFieldsMission(ref strTstRecMissArg.strRcdDestTrm.rcdDest, ref strTstRecMissArg.rcdTmi01);

                    ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);
                }
                else
                {
                    ParcourirReglesMissionCourante(ref strTstRecMissArg);
                }
            }
        }


        /// <summary>
        /// Clears old report rows, opens the filtered mission list, reopens the report destination
        /// and checks each mission. It then closes everything, drops the temporary list and fills
        /// the report labels.
        /// </summary>
        private void TesterReconductionMission(ref StruTstRecMiss strTstRecMissArg)
        {
            string szLocSql;

            // The report row numbering restarts at zero each run, and the report rows for this
            // application are deleted first, so numbers are unique within one run.
            strTstRecMissArg.lNoEnregTrm = 0;
            ClassesDAO.SupprTablesTemp01.SupprTempRptMisRegles(strTstRecMissArg.strArg, strTstRecMissArg.vszCodeApplicationForTrmTmi);

            // The query text comes from the temporary-missions query builder, called with a null
            // second argument. rcdTmi01 then holds the filtered list in the order that builder
            // sets.
            szLocSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissionsWithAliasesAndOrderBy(strTstRecMissArg.strArg, null);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTstRecMissArg.rcdTmi01, szLocSql, strTstRecMissArg.strArg);
            // The destination is prepared after the mission list is open and before any row is
            // written. CloseRecordSetRcdDest after the loop is its counterpart.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);

            if (strTstRecMissArg.rcdTmi01.RecordCount > 0)
            {
                // MoveLast before reading RecordCount helps providers that report the count only
                // after a full pass. The cursor is then reset to the first row.
                strTstRecMissArg.rcdTmi01.MoveLast();
                strTstRecMissArg.lCpteurMisMax = strTstRecMissArg.rcdTmi01.RecordCount;
                strTstRecMissArg.rcdTmi01.MoveFirst();
                // The counters start at zero for each run, so the status shows only this run's
                // progress.
                strTstRecMissArg.lCpteurMis = 0;
                strTstRecMissArg.lCpteurRegles = 0;
                while (!strTstRecMissArg.rcdTmi01.EOF)
                {
                    // This may open and close rcdReg01 and write report rows, but it does not move
                    // rcdTmi01. The MoveNext below is the only step that advances the mission
                    // list.
                    TesterRecondUneMission(ref strTstRecMissArg);
                    strTstRecMissArg.lCpteurMis = strTstRecMissArg.lCpteurMis + 1;

                    // The status refresh comes after lCpteurMis is incremented, so the middle
                    // number shows finished missions.
                    AffCompteur01WithRegles(ref strTstRecMissArg);

                    strTstRecMissArg.rcdTmi01.MoveNext();
                }
            }

            // Closed before the label pass, so every report row has been written when
            // RensLibelleTempRptMisRegles runs.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);

            strTstRecMissArg.rcdTmi01.Close();

            // The temporary mission list is removed once the loop has closed rcdTmi01.
            ClassesDAO.SupprTablesTemp01.SupprTempMissions(strTstRecMissArg.strArg, strTstRecMissArg.vszCodeApplicationForTrmTmi);

            // Runs last, after the destination and the mission list are closed, and receives this
            // run's application code. Every run in this class passes true here.
            ClassesDAO.Missions04.RensLibelleTempRptMisRegles(ref strTstRecMissArg.strArg, strTstRecMissArg.vszCodeApplicationForTrmTmi, true);
        }


        /// <summary>
        /// Public entry for a caller that has already filled StruTstRecMiss. The base opened here
        /// is closed through strArg.strTbaSql after the run returns.
        /// </summary>
        public void LancerTesterReconductionMissionWithStruTstRecMiss(ref StruTstRecMiss strTstRecMissArg)
        {
            // The status is prepared and its text set before the base opens, so the message is
            // visible during the cleanup that starts the run.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            // The base is opened before the run and closed after it. Nested helpers assume the
            // connection in strArg.strTbaSql is open.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTstRecMissArg.strArg, 3, EnumBaseOpened.BaseGI);
            TesterReconductionMission(ref strTstRecMissArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTstRecMissArg.strArg.strTbaSql);
        }


        /// <summary>
        /// Entry point for callers holding a StruMouli; it builds its own StruTstRecMiss, so the
        /// caller's structure is not used for run state.
        /// </summary>
        public void LancerTesterReconductionMissionWithStruMouli(ref StruMouli strMouliArg)
        {
            // The structure is built from this instance's helpers, initialised, then filled with
            // the filter and the arguments from strMouliArg.strArg. These calls come before the
            // run because the run reads strArg, the filter and the application code from it.
            StruTstRecMiss strLocTstRecMiss = new StruTstRecMiss(this.ArgumentsDAO, this.ClassesDAO);
            strLocTstRecMiss.Initialize();
            strLocTstRecMiss.RensStruFiltrePrcp01(ref strMouliArg.strArg);
            strLocTstRecMiss.SetCodeAppliEleFactAndStruArg(strMouliArg.strArg);

            LancerTesterReconductionMissionWithStruTstRecMiss(ref strLocTstRecMiss);
        }

        #endregion


        #region "Paramètrage des fonctions secondaires"

        /// <summary>
        /// True only when misTransferee equals 1. A null value counts as 0, and a missing mission
        /// counts as not transferred.
        /// </summary>
        private bool bRechMissionVerrouillage(ref StruArg strArgArg, int? vlNoEnregMisArg)
        {
            // Example: misTransferee values 1, 0, 2 and null give true, false, false and false.
            // The recordset is local and is closed on every path before the result is returned.
            Recordset rcdLocVerrouillage = new Recordset();
            string szLocSql;
            bool bLocVerrouillage = false;

            szLocSql = "Select misTransferee FROM Missions ";
            szLocSql = szLocSql + "WHERE misNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMisArg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdLocVerrouillage, szLocSql, strArgArg);
            if (rcdLocVerrouillage.RecordCount > 0)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdLocVerrouillage, "misTransferee")) == 1)
                {
                    bLocVerrouillage = true;
                }
            }

            rcdLocVerrouillage.Close();
            return bLocVerrouillage;
        }


        /// <summary>
        /// For a transferred mission, reports every mission of the same entity, group and file
        /// whose misVerrouillee is null or 0. The transferred mission itself is reported too if it
        /// is unlocked.
        /// </summary>
        private void TesterTransfNonVerUneMission(ref StruTstRecMiss strTstRecMissArg)
        {
            string szLocSql;

            Recordset rcdMisPrd01 = new Recordset();


            // misNoEnreg of the current row passes through lNullZero first, so a null id is looked
            // up as 0. Only a mission with misTransferee equal to 1 goes on to the family query.
            if (bRechMissionVerrouillage(ref strTstRecMissArg.strArg, ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misNoEnreg"))))
            {
                // The product code is exposed under the alias tmiMisModeValorisation. Each row of
                // this set is later passed to RensFieldsTrmWithFieldsMission in place of rcdTmi01.
                szLocSql = "Select Mis01.*, Prd01.prdCodeProduit As tmiMisModeValorisation ";
                szLocSql = szLocSql + "From viewMissions03 As Mis01 ";
                szLocSql = szLocSql + "Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Mis01.miaNoEnregPrdModeValorisation) ";
                szLocSql = szLocSql + Strings.Space(1) + "Where" + Strings.Space(1);
                // Entity, group and file come from the current row, so the query covers every
                // unlocked mission of that file, whatever its mission code or vintage.
                szLocSql = szLocSql + "grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "grpCodeEntite"), false);
                szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);
                szLocSql = szLocSql + "grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "grpCodeGroupe"), false);
                szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);
                szLocSql = szLocSql + "misCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misCodeDossier"), false);
                szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);
                // IsNull treats a null lock flag as unlocked.
                szLocSql = szLocSql + "IsNull(misVerrouillee, 0) = 0";

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdMisPrd01, szLocSql, strTstRecMissArg.strArg);
                if (rcdMisPrd01.RecordCount > 0)
                {
                    bool bLocExitDo = false;

                    while (!bLocExitDo)
                    {
                        if (!rcdMisPrd01.EOF)
                        {
                            // Numbers continue from lNoEnregTrm, so rows from successive
                            // transferred missions form one sequence for the run.
                            strTstRecMissArg.lNoEnregTrm = strTstRecMissArg.lNoEnregTrm + 1;
                            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmNoPoste", strTstRecMissArg.strArg.GetUserIdCoalaFrm());
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmCodeApplication", strTstRecMissArg.vszCodeApplicationForTrmTmi);
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmNoEnreg", strTstRecMissArg.lNoEnregTrm);

                            // The family row rcdMisPrd01 supplies the mission columns in place of
                            // rcdTmi01, so the report shows the unlocked mission rather than the
                            // transferred one.
                            ClassesDAO.Missions04.RensFieldsTrmWithFieldsMission(ref strTstRecMissArg.strRcdDestTrm.rcdDest, ref rcdMisPrd01);

                            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);

                            AffCompteur01WithRegles(ref strTstRecMissArg);

                            rcdMisPrd01.MoveNext();
                        }
                        else
                        {
                            bLocExitDo = true;
                        }
                    }
                }

                // rcdMisPrd01 is opened only in this branch and closed here; a mission that is not
                // transferred never touches it.
                rcdMisPrd01.Close();
            }
        }


        /// <summary>
        /// Same loop as TesterReconductionMission, with TesterTransfNonVerUneMission as the
        /// per-mission step; this run does not use rcdReg01.
        /// </summary>
        private void TesterMissionsTransfNonVer(ref StruTstRecMiss strTstRecMissArg)
        {

            string szLocSql;


            strTstRecMissArg.lNoEnregTrm = 0;

            ClassesDAO.SupprTablesTemp01.SupprTempRptMisRegles(strTstRecMissArg.strArg, strTstRecMissArg.vszCodeApplicationForTrmTmi);

            szLocSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissionsWithAliasesAndOrderBy(strTstRecMissArg.strArg, null);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTstRecMissArg.rcdTmi01, szLocSql, strTstRecMissArg.strArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);

            if (strTstRecMissArg.rcdTmi01.RecordCount > 0)
            {
                strTstRecMissArg.rcdTmi01.MoveLast();
                strTstRecMissArg.lCpteurMisMax = strTstRecMissArg.rcdTmi01.RecordCount;
                strTstRecMissArg.rcdTmi01.MoveFirst();
                strTstRecMissArg.lCpteurMis = 0;
                strTstRecMissArg.lCpteurRegles = 0;
                while (!strTstRecMissArg.rcdTmi01.EOF)
                {
                    TesterTransfNonVerUneMission(ref strTstRecMissArg);
                    strTstRecMissArg.lCpteurMis = strTstRecMissArg.lCpteurMis + 1;

                    AffCompteur01WithRegles(ref strTstRecMissArg);

                    strTstRecMissArg.rcdTmi01.MoveNext();
                }
            }

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);

            strTstRecMissArg.rcdTmi01.Close();

            ClassesDAO.SupprTablesTemp01.SupprTempMissions(strTstRecMissArg.strArg, strTstRecMissArg.vszCodeApplicationForTrmTmi);

            ClassesDAO.Missions04.RensLibelleTempRptMisRegles(ref strTstRecMissArg.strArg, strTstRecMissArg.vszCodeApplicationForTrmTmi, true);
        }


        /// <summary>
        /// Opens the base around TesterMissionsTransfNonVer and closes it through strArg.strTbaSql
        /// afterwards, like the other Lancer methods.
        /// </summary>
        public void LancerTesterMissionsTransfNonVerWithStruTstRecMiss(ref StruTstRecMiss strTstRecMissArg)
        {
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTstRecMissArg.strArg, 3, EnumBaseOpened.BaseGI);
            TesterMissionsTransfNonVer(ref strTstRecMissArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTstRecMissArg.strArg.strTbaSql);
        }


        /// <summary>
        /// Builds a StruTstRecMiss from strMouliArg.strArg in the same order as the other StruMouli
        /// entry points before handing it on.
        /// </summary>
        public void LancerTesterMissionsTransfNonVerWithStruMouli(ref StruMouli strMouliArg)
        {
            StruTstRecMiss strLocTstRecMiss = new StruTstRecMiss(this.ArgumentsDAO, this.ClassesDAO);
            strLocTstRecMiss.Initialize();
            strLocTstRecMiss.RensStruFiltrePrcp01(ref strMouliArg.strArg);
            strLocTstRecMiss.SetCodeAppliEleFactAndStruArg(strMouliArg.strArg);

            // The status line is prepared again inside the called method. This call only shows the
            // message earlier.
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            LancerTesterMissionsTransfNonVerWithStruTstRecMiss(ref strLocTstRecMiss);
        }


        /// <summary>
        /// Counts non-manual invoice lines for the same mission key and rule category, dated within
        /// the calendar month of the current rule's regMois. A null facManuelle counts as
        /// automatic.
        /// </summary>
        private bool bRechLigneFactureWithRegle(ref StruTstRecMiss strTstRecMissArg)
        {
            // Returns true only when at least one invoice line matches. It reads the mission key
            // from the current rcdTmi01 row and the month and category from the current rcdReg01
            // row, so the caller must position both.
            string szLocSql;
            Recordset rcdLocFacReg = new Recordset();

            bool bLocFonctionWithRegle = false;

            // Factures and viewMissions03 are inner joined, so an invoice line whose invoice or
            // mission is absent from them is never counted.
            szLocSql = "Select count(*) As Nbre001 From LignesFactures ";
            szLocSql = szLocSql + " Inner Join Factures On (LignesFactures.lfaNoEnregFac = Factures.facNoEnreg) ";
            szLocSql = szLocSql + " Inner Join viewMissions03 As Missions On (Missions.misNoEnreg = LignesFactures.lfaNoEnregMis) ";
            szLocSql = szLocSql + " Left Join CategorieFamille On (CategorieFamille.cafNoEnreg = LignesFactures.lfaNoEnregCaf) ";
            szLocSql = szLocSql + Strings.Space(1) + "Where" + Strings.Space(1);
            // The mission is matched on entity, group, file, mission code and vintage rather than
            // on its record id, so lines billed to any mission record with the same key are
            // counted.
            szLocSql = szLocSql + "Missions.grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "grpCodeEntite"), false);
            szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);
            szLocSql = szLocSql + "Missions.grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "grpCodeGroupe"), false);
            szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);
            szLocSql = szLocSql + "Missions.misCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misCodeDossier"), false);
            szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);
            szLocSql = szLocSql + "Missions.micCodeMission = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "micCodeMission"), false);
            szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);
            szLocSql = szLocSql + "Missions.misCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misCodeMillesime"), false);
            szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);
            // The invoice date range spans from the first to the last day of the rule's month,
            // both ends included.
            szLocSql = szLocSql + "Factures.facDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTstRecMissArg.rcdReg01, "regMois")), false);
            szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);
            szLocSql = szLocSql + "Factures.facDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.CopyLibrary.vRechDateDebMois(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTstRecMissArg.rcdReg01, "regMois")), false);
            szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);
            // The inner joins and the category equality exclude lines without a category, so they
            // never match.
            szLocSql = szLocSql + "CategorieFamille.cafCodeCategorie = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdReg01, "cafCodeCategorie"), false);
            szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);
            szLocSql = szLocSql + "IsNull(Factures.facManuelle, 0) = 0";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdLocFacReg, szLocSql, strTstRecMissArg.strArg);

            bLocFonctionWithRegle = false;
            // count(*) returns one row, and its value passes through lNullZero, so a null count
            // reads as 0 and gives false.
            if (rcdLocFacReg.RecordCount > 0 && ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdLocFacReg, "Nbre001")) > 0)
            {
                bLocFonctionWithRegle = true;
            }
            rcdLocFacReg.Close();

            return bLocFonctionWithRegle;
        }


        /// <summary>
        /// Reports each rule of the mission, within the optional header date filter, that has no
        /// matching automatic invoice line in its month.
        /// </summary>
        private void TesterGenerFactuUneMissionToutesRegles(ref StruTstRecMiss strTstRecMissArg)
        {
            // Uses rcdReg01 for the mission's rules; each row is checked against the invoices of
            // its own month through bRechLigneFactureWithRegle.
            string szLocSql;

            szLocSql = "Select * From Regles ";
            szLocSql = szLocSql + "LEFT JOIN CategorieFamille As Caf01 " + "ON (Regles.regNoEnregCaf = Caf01.cafNoEnreg) ";
            szLocSql = szLocSql + Strings.Space(1) + "Where" + Strings.Space(1);
            szLocSql = szLocSql + "regNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misNoEnreg"), false);

            // Each header date bound is added only when it is set, and both bounds are inclusive
            // on regMois. With neither set, every rule of the mission is checked.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTstRecMissArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut))
            {
                szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);
                szLocSql = szLocSql + "regMois >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTstRecMissArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTstRecMissArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin))
            {
                szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);
                szLocSql = szLocSql + "regMois <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTstRecMissArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
            }

            // This order fixes the sequence of report rows within a mission, since lNoEnregTrm
            // follows the reading order.
            szLocSql = szLocSql + " Order By regNumeroOrdre, regCodeStatistique, regRang, Caf01.cafCodeCategorie";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTstRecMissArg.rcdReg01, szLocSql, strTstRecMissArg.strArg);
            if (strTstRecMissArg.rcdReg01.RecordCount > 0)
            {
                bool bLocExitDo = false;

                while (!bLocExitDo)
                {
                    if (!strTstRecMissArg.rcdReg01.EOF)
                    {
                        // Each rule without a matching automatic invoice line gets its own report
                        // row, so one mission can produce several rows.
                        if (!bRechLigneFactureWithRegle(ref strTstRecMissArg))
                        {
                            strTstRecMissArg.lNoEnregTrm = strTstRecMissArg.lNoEnregTrm + 1;
                            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmNoPoste", strTstRecMissArg.strArg.GetUserIdCoalaFrm());
                            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmCodeApplication", strTstRecMissArg.vszCodeApplicationForTrmTmi);
                            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmNoEnreg", strTstRecMissArg.lNoEnregTrm);

                            ClassesDAO.Missions04.RensFieldsTrmWithFieldsMission(ref strTstRecMissArg.strRcdDestTrm.rcdDest, ref strTstRecMissArg.rcdTmi01);
                            // Rule columns are filled from the current rcdReg01 row after the
                            // mission columns.
                            ClassesDAO.Missions04.RensFieldsTrmWithFieldsRegles(ref strTstRecMissArg.strRcdDestTrm.rcdDest, ref strTstRecMissArg.rcdReg01);

                            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);
                        }

                        // The rules counter advances for every rule read, whether or not it was
                        // reported.
                        AffCompteur01WithRegles(ref strTstRecMissArg);

                        strTstRecMissArg.rcdReg01.MoveNext();
                    }
                    else
                    {
                        bLocExitDo = true;
                    }
                }
            }

            // Closed whether or not rows were found, so rcdReg01 is free for the next mission.
            strTstRecMissArg.rcdReg01.Close();
        }


        /// <summary>
        /// Reports the mission once for the month vDateDebMois..vDateFinMois when none of its rules
        /// in that month has an invoice. A month with no rules is reported too, because the flag
        /// starts true only to be cleared when rules exist.
        /// </summary>
        private void TesterGenerFactuUneMissionUnMois(ref StruTstRecMiss strTstRecMissArg)
        {
            // Works on the slice vDateDebMois..vDateFinMois set by
            // TesterGenerFactuUneMissionUneMission, reusing rcdReg01 and closing it at the end.
            string szLocSql;
            bool bLocExitDo;
            // Starts true so that an empty rule set does not count as found. It is reset to false
            // once rules are present.
            bool bLocFoundFacture = true;

            szLocSql = "Select * From Regles ";
            // The inner join to viewMissions03 keeps only rules whose mission appears in that
            // view.
            szLocSql = szLocSql + " Inner Join viewMissions03 As Missions On (Missions.misNoEnreg = Regles.regNoEnregMis) ";
            szLocSql = szLocSql + "LEFT JOIN CategorieFamille As Caf01 " + "ON (Regles.regNoEnregCaf = Caf01.cafNoEnreg) ";
            szLocSql = szLocSql + Strings.Space(1) + "Where" + Strings.Space(1);
            szLocSql = szLocSql + "regNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misNoEnreg"), false);

            // Both bounds are inclusive; a null bound drops that side of the range.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTstRecMissArg.vDateDebMois))
            {
                szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);
                szLocSql = szLocSql + "regMois >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTstRecMissArg.vDateDebMois, false);
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strTstRecMissArg.vDateFinMois))
            {
                szLocSql = szLocSql + Strings.Space(1) + "And" + Strings.Space(1);
                szLocSql = szLocSql + "regMois <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strTstRecMissArg.vDateFinMois, false);
            }

            szLocSql = szLocSql + " Order By regNumeroOrdre, regCodeStatistique, regRang, Caf01.cafCodeCategorie";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTstRecMissArg.rcdReg01, szLocSql, strTstRecMissArg.strArg);
            if (strTstRecMissArg.rcdReg01.RecordCount > 0)
            {
                bLocExitDo = false;

                // From here on, the month is reported unless at least one of its rules has an
                // invoice line; a single match is enough.
                bLocFoundFacture = false;
                while (!bLocExitDo)
                {
                    if (!strTstRecMissArg.rcdReg01.EOF)
                    {
                        // The loop goes on after a match so that every rule still advances the
                        // status counter.
                        if (bRechLigneFactureWithRegle(ref strTstRecMissArg))
                        {
                            bLocFoundFacture = true;
                        }

                        AffCompteur01WithRegles(ref strTstRecMissArg);

                        strTstRecMissArg.rcdReg01.MoveNext();
                    }
                    else
                    {
                        bLocExitDo = true;
                    }
                }
            }

            // Example: three rules in the month, none with an invoice, give one report row for the
            // mission and month, not three.
            if (!bLocFoundFacture)
            {
                strTstRecMissArg.lNoEnregTrm = strTstRecMissArg.lNoEnregTrm + 1;
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmNoPoste", strTstRecMissArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmCodeApplication", strTstRecMissArg.vszCodeApplicationForTrmTmi);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmNoEnreg", strTstRecMissArg.lNoEnregTrm);

                // The report month stores the last day of the month being checked.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmRegMois", ClassesDAO.CopyLibrary.vRechDateFinMois(strTstRecMissArg.vDateDebMois));

                ClassesDAO.Missions04.RensFieldsTrmWithFieldsMission(ref strTstRecMissArg.strRcdDestTrm.rcdDest, ref strTstRecMissArg.rcdTmi01);

                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);
            }

            strTstRecMissArg.rcdReg01.Close();
        }


        /// <summary>
        /// Walks month by month from the filter start, or from 1990-01-01 when there is none, up to
        /// the filter end or the end of the current month, checking each month.
        /// </summary>
        private void TesterGenerFactuUneMissionUneMission(ref StruTstRecMiss strTstRecMissArg)
        {
            // The months counter restarts for each mission. vDateDebMois and vDateFinMois are kept
            // in the structure because TesterGenerFactuUneMissionUnMois reads them from there.
            strTstRecMissArg.lCpteurAutre = 0;

            bool bLocExitDo;
            int iLocCompDate;
            DateTime? vLocDateFin;
            int iLocDat = 0;

            bLocExitDo = false;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strTstRecMissArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut))
            {
                // With no start filter, the walk begins on 1 January 1990, built with DateSerial,
                // so the first slice is January 1990.
                strTstRecMissArg.vDateDebMois = DateAndTime.DateSerial(1990, 1, 1);
            }
            else
            {
                strTstRecMissArg.vDateDebMois = strTstRecMissArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut;
            }

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strTstRecMissArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin))
            {
                // With no end filter, the walk stops at the month end that vRechDateFinMois
                // returns for the date from vDateJour.
                vLocDateFin = ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.CopyLibrary.vDateJour());
            }
            else
            {
                vLocDateFin = strTstRecMissArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;
            }

            while (!bLocExitDo)

            {
                // Each slice ends at the month end of its own start date. A filter start on the
                // 15th gives a first slice from the 15th to the end of that month.
                strTstRecMissArg.vDateFinMois = ClassesDAO.CopyLibrary.vRechDateFinMois(strTstRecMissArg.vDateDebMois);
                // A positive result means the range end falls inside this month. The last slice is
                // then cut to vLocDateFin.
                iLocCompDate = ClassesDAO.CopyLibrary.iCompDate(vLocDateFin, strTstRecMissArg.vDateFinMois);
                // iCompDate compares the overall end with this slice's end. Equality means this is
                // the last slice, which is checked whole before the loop stops.
                if (iLocCompDate == 0)
                {
                    bLocExitDo = true;

                    TesterGenerFactuUneMissionUnMois(ref strTstRecMissArg);
                }
                else
                {
                    if (iLocCompDate > 0)
                    {
                        bLocExitDo = true;
                        strTstRecMissArg.vDateFinMois = vLocDateFin;
                        TesterGenerFactuUneMissionUnMois(ref strTstRecMissArg);
                    }
                    else
                    {
                        // Neither last-slice case applies, so the whole month is checked and the
                        // next slice starts the day after.
                        TesterGenerFactuUneMissionUnMois(ref strTstRecMissArg);

                        // The interval "y" is day of year, so this adds one day. The day after the
                        // month end is the first day of the next month; for example, 31/01 gives
                        // 01/02.
                        strTstRecMissArg.vDateDebMois = DateAndTime.DateAdd("y", 1, strTstRecMissArg.vDateFinMois);
                    }
                }

                iLocDat = iLocDat + 1;
                // The status line is refreshed only every 21 months to limit UI updates.
                if (iLocDat > 20)
                {
                    iLocDat = 0;
                    AffCompteur01WithAutre(ref strTstRecMissArg);
                }
            }
        }


        /// <summary>
        /// Same framing as the other runs; the per-mission step depends on the
        /// bComparerToutesReglesFrm option below.
        /// </summary>
        private void TesterGenerationFactures(ref StruTstRecMiss strTstRecMissArg)
        {
            strTstRecMissArg.lNoEnregTrm = 0;

            ClassesDAO.SupprTablesTemp01.SupprTempRptMisRegles(strTstRecMissArg.strArg, strTstRecMissArg.vszCodeApplicationForTrmTmi);

            string szLocSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissionsWithAliasesAndOrderBy(strTstRecMissArg.strArg, null);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTstRecMissArg.rcdTmi01, szLocSql, strTstRecMissArg.strArg);

            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);

            if (strTstRecMissArg.rcdTmi01.RecordCount > 0)
            {
                strTstRecMissArg.rcdTmi01.MoveLast();

                strTstRecMissArg.lCpteurMisMax = strTstRecMissArg.rcdTmi01.RecordCount;
                strTstRecMissArg.rcdTmi01.MoveFirst();
                strTstRecMissArg.lCpteurMis = 0;
                strTstRecMissArg.lCpteurRegles = 0;
                // lCpteurAutre is also reset here, since the month-by-month path shows it in the
                // status line.
                strTstRecMissArg.lCpteurAutre = 0;
                bool bLocExitDo = false;

                while (!bLocExitDo)
                {
                    if (!strTstRecMissArg.rcdTmi01.EOF)
                    {
                        // The form option picks between checking every rule for invoices or
                        // checking month by month for any invoice.
                        if (strTstRecMissArg.strFiltrePrcp01.strWhSof.bComparerToutesReglesFrm)
                        {
                            TesterGenerFactuUneMissionToutesRegles(ref strTstRecMissArg);
                        }
                        else
                        {
                            TesterGenerFactuUneMissionUneMission(ref strTstRecMissArg);
                        }

                        // Incremented after either path, so lCpteurMis counts completed missions.
                        strTstRecMissArg.lCpteurMis = strTstRecMissArg.lCpteurMis + 1;

                        AffCompteur01WithRegles(ref strTstRecMissArg);

                        strTstRecMissArg.rcdTmi01.MoveNext();
                    }
                    else
                    {
                        bLocExitDo = true;
                    }
                }

            }

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);

            strTstRecMissArg.rcdTmi01.Close();

            ClassesDAO.SupprTablesTemp01.SupprTempMissions(strTstRecMissArg.strArg, strTstRecMissArg.vszCodeApplicationForTrmTmi);

            ClassesDAO.Missions04.RensLibelleTempRptMisRegles(ref strTstRecMissArg.strArg, strTstRecMissArg.vszCodeApplicationForTrmTmi, true);
        }


        /// <summary>
        /// Opens the base, runs the invoice check and closes the base. Unlike the two
        /// date-correction runs, it does not hide the main form afterwards.
        /// </summary>
        public void LancerTesterGenerationFacturesWithStruTstRecMiss(ref StruTstRecMiss strTstRecMissArg)
        {
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTstRecMissArg.strArg, 3, EnumBaseOpened.BaseGI);
            TesterGenerationFactures(ref strTstRecMissArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTstRecMissArg.strArg.strTbaSql);
        }


        /// <summary>
        /// Builds and fills a StruTstRecMiss from strMouliArg.strArg, then runs the invoice check
        /// through the method above.
        /// </summary>
        public void LancerTesterGenerationFacturesWithStruMouli(ref StruMouli strMouliArg)
        {
            StruTstRecMiss strLocTstRecMiss = new StruTstRecMiss(this.ArgumentsDAO, this.ClassesDAO);
            strLocTstRecMiss.Initialize();
            strLocTstRecMiss.RensStruFiltrePrcp01(ref strMouliArg.strArg);
            strLocTstRecMiss.SetCodeAppliEleFactAndStruArg(strMouliArg.strArg);

            LancerTesterGenerationFacturesWithStruTstRecMiss(ref strLocTstRecMiss);
        }
        #endregion


        #region "Paramètrage des fonctions secondaires de CorrigerDateBudgetsMission"

        /// <summary>
        /// Computes the expected budget range from the mission dates and compares it with the
        /// stored budget dates. Mismatches are reported and optionally corrected; matching rows are
        /// flagged tmiDelete.
        /// </summary>
        private void CorrigerDateBudgetsUneMission(ref StruTstRecMiss strTstRecMissArg)
        {
            DateTime? vLocDateDebutMission;
            DateTime? vLocDateDebutBudget;
            DateTime? vLocDateFinMission;
            DateTime? vLocDateFinBudget;
            DateTime? vLocDateFinBudgetCalc;
            DateTime? vLocDateDebBudgetCalc;

            string szLocSql;

            bool bLocLocalActionDone = false;

            // Mission dates come from misDateDebut and misDateFin, and the stored budget dates
            // from the tmi-prefixed budget columns of the same temporary row.
            vLocDateDebutMission = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misDateDebut");
            vLocDateDebutBudget = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTstRecMissArg.rcdTmi01, "tmiMisDateDebutBudget");
            vLocDateFinMission = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misDateFin");
            vLocDateFinBudget = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTstRecMissArg.rcdTmi01, "tmiMisDateFinBudget");

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vLocDateFinMission))
            {
                vLocDateFinBudgetCalc = ClassesDAO.CopyLibrary.vRechDateFinMois(vLocDateFinMission);

                // A non-zero month count replaces the end-of-month default. The end date becomes
                // the mission end plus that many months, via vAddMonthDate with a day argument of
                // 31.
                if (ClassesDAO.CopyLibrary.lNullZero(strTstRecMissArg.vlNbreMoisApresDateFinMissionFrm) != 0)
                {
                    // The two month options pass through lNullZero, so a null option behaves as 0
                    // and keeps the month-boundary default.
                    vLocDateFinBudgetCalc = ClassesDAO.CopyLibrary.vAddMonthDate(vLocDateFinMission, 31, ClassesDAO.CopyLibrary.lNullZero(strTstRecMissArg.vlNbreMoisApresDateFinMissionFrm), true);
                }
            }
            else
            {
                vLocDateFinBudgetCalc = default(DateTime?);
            }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vLocDateDebutMission))
            {
                vLocDateDebBudgetCalc = ClassesDAO.CopyLibrary.vRechDateDebMois(vLocDateDebutMission);

                // Likewise, a non-zero count moves the budget start back that many months from the
                // mission start instead of using the first day of the start month.
                if (ClassesDAO.CopyLibrary.lNullZero(strTstRecMissArg.vlNbreMoisAvantDateDebutMissionFrm) != 0)
                {
                    // vRemoveMonthDate receives the mission start itself, not the first day of its
                    // month, together with the month count.
                    vLocDateDebBudgetCalc = ClassesDAO.CopyLibrary.vRemoveMonthDate(vLocDateDebutMission, ClassesDAO.CopyLibrary.lNullZero(strTstRecMissArg.vlNbreMoisAvantDateDebutMissionFrm), true);
                }
            }
            else
            {
                vLocDateDebBudgetCalc = default(DateTime?);
            }

            // The comparison is made only when both mission dates exist. A mission missing either
            // date is never corrected and is flagged tmiDelete below.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(vLocDateDebBudgetCalc) && !ClassesDAO.CopyLibrary.bTesteIsNull(vLocDateFinBudgetCalc))
            {
                // iCompDateNull is used because the stored budget dates may be null. A null stored
                // date is compared against a computed non-null date.
                if (ClassesDAO.CopyLibrary.iCompDateNull(vLocDateDebBudgetCalc, vLocDateDebutBudget) != 0 || ClassesDAO.CopyLibrary.iCompDateNull(vLocDateFinBudgetCalc, vLocDateFinBudget) != 0)
                {
                    // Budget dates in MissionAutre are only rewritten when the correction option
                    // is on. The report row is added either way.
                    if (strTstRecMissArg.bCorrigerDatesBudgetsFrm)
                    {
                        // The update targets every MissionAutre row linked to the mission by
                        // miaNoEnregMis. It writes both computed dates, even when only one of them
                        // differed.
                        szLocSql = "Update MissionAutre Set miaDateDebutBudget = ";
                        szLocSql = szLocSql + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vLocDateDebBudgetCalc, false);
                        szLocSql = szLocSql + ", miaDateFinBudget = ";
                        szLocSql = szLocSql + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vLocDateFinBudgetCalc, false);
                        szLocSql = szLocSql + Strings.Space(1) + "Where" + Strings.Space(1);
                        szLocSql = szLocSql + "miaNoEnregMis = ";
                        szLocSql = szLocSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misNoEnreg"), false);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szLocSql, strTstRecMissArg.strArg.strTbaSql);
                    }

                    // The report row is added whether or not the update ran, with mission columns
                    // from the current rcdTmi01 row.
                    strTstRecMissArg.lNoEnregTrm = strTstRecMissArg.lNoEnregTrm + 1;
                    ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmNoPoste", strTstRecMissArg.strArg.GetUserIdCoalaFrm());
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmCodeApplication", strTstRecMissArg.vszCodeApplicationForTrmTmi);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmNoEnreg", strTstRecMissArg.lNoEnregTrm);

                    ClassesDAO.Missions04.RensFieldsTrmWithFieldsMission(ref strTstRecMissArg.strRcdDestTrm.rcdDest, ref strTstRecMissArg.rcdTmi01);

                    ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);

                    // Marks the mission as reported, so it is not flagged tmiDelete and stays in
                    // TempMissions after the run.
                    bLocLocalActionDone = true;

                }
            }

            // Unreported rows are flagged for deletion on the open rcdTmi01 record. This needs
            // rcdTmi01 to be updatable and positioned on the current mission.
            if (!bLocLocalActionDone)
            {
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTstRecMissArg.rcdTmi01, "tmiDelete", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                strTstRecMissArg.rcdTmi01.Update();
            }

        }

        #endregion


        #region "Paramètrage des procédures de CorrigerDateBudgetsMission"

        /// <summary>
        /// The shared loop pattern: clear this user's report rows, open the filtered TempMissions
        /// list, reopen the report destination, process each mission, then close and finish the
        /// labels.
        /// </summary>
        private void CorrigerDateBudgetsMission(ref StruTstRecMiss strTstRecMissArg)
        {
            strTstRecMissArg.lNoEnregTrm = 0;

            ClassesDAO.SupprTablesTemp01.SupprTempRptMisRegles(strTstRecMissArg.strArg, strTstRecMissArg.vszCodeApplicationForTrmTmi);

            string szLocSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissionsWithAliasesAndOrderBy(strTstRecMissArg.strArg, null);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTstRecMissArg.rcdTmi01, szLocSql, strTstRecMissArg.strArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);

            if (strTstRecMissArg.rcdTmi01.RecordCount > 0)
            {
                strTstRecMissArg.rcdTmi01.MoveLast();
                strTstRecMissArg.lCpteurMisMax = strTstRecMissArg.rcdTmi01.RecordCount;
                strTstRecMissArg.rcdTmi01.MoveFirst();
                strTstRecMissArg.lCpteurMis = 0;
                strTstRecMissArg.lCpteurRegles = 0;
                bool bLocExitDo = false;

                while (!bLocExitDo)
                {
                    if (!strTstRecMissArg.rcdTmi01.EOF)
                    {
                        CorrigerDateBudgetsUneMission(ref strTstRecMissArg);
                        strTstRecMissArg.lCpteurMis = strTstRecMissArg.lCpteurMis + 1;

                        AffCompteur01WithRegles(ref strTstRecMissArg);

                        strTstRecMissArg.rcdTmi01.MoveNext();
                    }
                    else
                    {
                        bLocExitDo = true;
                    }
                }

            }

            // The report destination is closed before the labels are filled and before the flagged
            // rows are deleted.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);

            strTstRecMissArg.rcdTmi01.Close();

            ClassesDAO.Missions04.RensLibelleTempRptMisRegles(ref strTstRecMissArg.strArg, strTstRecMissArg.vszCodeApplicationForTrmTmi, true);

            // This runs after the report labels are filled, and it purges only this user's and
            // application's rows flagged during the loop, leaving reported missions in
            // TempMissions.
            szLocSql = "Delete From TempMissions";
            szLocSql = szLocSql + Strings.Space(1) + "Where" + Strings.Space(1);
            szLocSql = szLocSql + "tmiNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strTstRecMissArg.strArg.GetUserIdCoalaFrm(), false);
            szLocSql = szLocSql + " And tmiCodeApplication = ";
            szLocSql = szLocSql + ClassesDAO.Library.szRenvChaineSQL(strTstRecMissArg.vszCodeApplicationForTrmTmi, false);
            // iRenvIntegerWithBoolean(true) gives the same value that
            // CorrigerDateBudgetsUneMission writes into tmiDelete. The delete therefore matches
            // the rows flagged in this loop.
            szLocSql = szLocSql + " And tmiDelete = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szLocSql, strTstRecMissArg.strArg.strTbaSql);
        }

        public void LancerTesterCorrigerDateBudgetsMissionWithStruTstRecMiss(ref StruTstRecMiss strTstRecMissArg)
        {
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Recherche ou correction des dates de budget");
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTstRecMissArg.strArg, 3, EnumBaseOpened.BaseGI);
            CorrigerDateBudgetsMission(ref strTstRecMissArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTstRecMissArg.strArg.strTbaSql);

            // Only the two date-correction launchers hide the main form, and they do so after
            // closing the base.
            this.ArgumentsDAO.CacherFenFrmMain01();
        }

        #endregion


        #region "Paramètrage des fonctions secondaires de CorrigerDatesMissions"

        /// <summary>
        /// Checks one TempMissions row against its vintage year and, if needed, reports it and
        /// optionally resets its dates to that year. Rows needing no change are flagged for
        /// deletion on the current temporary record.
        /// </summary>
        private void CorrigerDatesMissionUneMission(ref StruTstRecMiss strTstRecMissArg)
        {
            DateTime? vLocDateDebutMission;
            DateTime? vLocDateFinMission;
            DateTime? vLocDateDebutMissionNew;
            DateTime? vLocDateFinMissionNew;
            bool bLocModifRequired;
            string szLocCodeMillesime;
            int iLocYear;
            int iLocBegining;
            int iLocEnding;

            string szLocSql;

            bool bLocLocalActionDone = false;
            // Fallback year used when the vintage code is not a numeric year; it is only read when
            // bLocModifRequired is true.
            iLocYear = 1990;


            bLocModifRequired = false;
            // Vintage and mission dates come from the current rcdTmi01 row; the vintage drives
            // both the check and the replacement year.
            szLocCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misCodeMillesime");
            vLocDateDebutMission = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misDateDebut");
            vLocDateFinMission = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misDateFin");
            // Convert.ToInt32 runs only after bTesteMilNumYYYY accepts the code. A vintage it
            // rejects leaves bLocModifRequired false, and the row is flagged tmiDelete.
            if (ClassesDAO.Library.bTesteMilNumYYYY(ClassesDAO.CopyLibrary.szNullVide(szLocCodeMillesime)))
            {
                bLocModifRequired = true;
                iLocYear = Convert.ToInt32(szLocCodeMillesime);
            }

            // Range checks run only when misCodeMillesime is a four-digit year and the start date
            // is later than the end date (iCompDate > 0 here). In every other case
            // bLocModifRequired stays as set above, so any mission with a numeric vintage is reset
            // to that calendar year.
            if (bLocModifRequired && !ClassesDAO.CopyLibrary.bTesteIsNull(vLocDateFinMission) && !ClassesDAO.CopyLibrary.bTesteIsNull(vLocDateDebutMission) && ClassesDAO.CopyLibrary.iCompDate(vLocDateDebutMission, vLocDateFinMission) > 0)
            {
                // Example: vintage 2020, start 2019-07-01 and end 2021-06-30 give iLocBegining = 1
                // and iLocEnding = 1. When this branch is reached, limits of 1 and 1 keep the
                // dates; a limit of 0 on either side hands the decision to the day-span test.
                iLocBegining = iLocYear - ClassesDAO.CopyLibrary.lAnneeDate(vLocDateDebutMission);
                iLocEnding = ClassesDAO.CopyLibrary.lAnneeDate(vLocDateFinMission) - iLocYear;
                // A negative offset means the mission starts after its vintage year or ends before
                // it. For example, vintage 2020 with a start in 2021 gives iLocBegining = -1.
                if (iLocBegining < 0 || iLocEnding < 0)
                {
                    bLocModifRequired = true;
                }
                else
                {
                    // Both limits pass through lNullZero, so a null limit counts as zero. With
                    // zero limits only offsets of exactly 0 keep the dates unchanged.
                    if (iLocBegining <= ClassesDAO.CopyLibrary.lNullZero(strTstRecMissArg.vlDateDebMissNbreAnneesMaxAvantMillFrm) && iLocEnding <= ClassesDAO.CopyLibrary.lNullZero(strTstRecMissArg.vlDateFinMissNbreAnneesMaxApresMillFrm))
                    {
                        bLocModifRequired = false;
                    }
                    else
                    {
                        // Reached only when the mission starts after it ends and both year offsets
                        // are within the allowed limits; then it is rewritten only if its span in
                        // days exceeds the maximum duration. A zero maximum flags any span longer
                        // than zero days.
                        if (ClassesDAO.Library.DateDiff(CalneLia.BillingCore.ConstantsTypes.Enums.EnumIntervalDate.Days, vLocDateDebutMission, vLocDateFinMission) > ClassesDAO.CopyLibrary.lNullZero(strTstRecMissArg.vlDureeMaxPeriodeMissionFrm))
                        {
                            bLocModifRequired = true;
                        }
                    }
                }
            }

            if (bLocModifRequired)
            {
                // The replacement range is always the full vintage year, 1 January to 31 December.
                // Vintage 2021 gives 2021-01-01 to 2021-12-31.
                vLocDateDebutMissionNew = DateAndTime.DateSerial(iLocYear, 1, 1);
                vLocDateFinMissionNew = DateAndTime.DateSerial(iLocYear, 12, 31);

                // The Missions table is only updated when the correction option is on. Otherwise
                // the mission is still written to the report, so the run behaves as a preview.
                if (strTstRecMissArg.bCorrigerDatesMissionFrm)
                {
                    // Rewrites both dates of the Missions row with the matching misNoEnreg. The
                    // report row below is filled from the rcdTmi01 row as it was already read.
                    szLocSql = "Update Missions Set misDateDebut = ";
                    szLocSql = szLocSql + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vLocDateDebutMissionNew, false);
                    szLocSql = szLocSql + ", misDateFin = ";
                    szLocSql = szLocSql + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vLocDateFinMissionNew, false);
                    szLocSql = szLocSql + Strings.Space(1) + "Where" + Strings.Space(1);
                    szLocSql = szLocSql + "misNoEnreg = ";
                    szLocSql = szLocSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTstRecMissArg.rcdTmi01, "misNoEnreg"), false);

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szLocSql, strTstRecMissArg.strArg.strTbaSql);
                }

                // The mission is reported whether or not the update ran, and numbering continues
                // from lNoEnregTrm.
                strTstRecMissArg.lNoEnregTrm = strTstRecMissArg.lNoEnregTrm + 1;
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmNoPoste", strTstRecMissArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmCodeApplication", strTstRecMissArg.vszCodeApplicationForTrmTmi);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTstRecMissArg.strRcdDestTrm.rcdDest, "trmNoEnreg", strTstRecMissArg.lNoEnregTrm);

                ClassesDAO.Missions04.RensFieldsTrmWithFieldsMission(ref strTstRecMissArg.strRcdDestTrm.rcdDest, ref strTstRecMissArg.rcdTmi01);

                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);

                bLocLocalActionDone = true;
            }

            // TempMissions rows left unchanged are marked tmiDelete. CorrigerDatesMissions then
            // removes them, so only reported missions remain in TempMissions.
            if (!bLocLocalActionDone)
            {
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTstRecMissArg.rcdTmi01, "tmiDelete", ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                strTstRecMissArg.rcdTmi01.Update();
            }

        }

        #endregion


        #region "Paramètrage des procédures de CorrigerDatesMissions"

        /// <summary>
        /// Same pattern as CorrigerDateBudgetsMission, with CorrigerDatesMissionUneMission as the
        /// per-mission step and the same final purge of rows flagged tmiDelete.
        /// </summary>
        private void CorrigerDatesMissions(ref StruTstRecMiss strTstRecMissArg)
        {
            strTstRecMissArg.lNoEnregTrm = 0;

            ClassesDAO.SupprTablesTemp01.SupprTempRptMisRegles(strTstRecMissArg.strArg, strTstRecMissArg.vszCodeApplicationForTrmTmi);

            string szLocSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempMissionsWithAliasesAndOrderBy(strTstRecMissArg.strArg, null);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTstRecMissArg.rcdTmi01, szLocSql, strTstRecMissArg.strArg);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);

            if (strTstRecMissArg.rcdTmi01.RecordCount > 0)
            {
                strTstRecMissArg.rcdTmi01.MoveLast();
                strTstRecMissArg.lCpteurMisMax = strTstRecMissArg.rcdTmi01.RecordCount;
                strTstRecMissArg.rcdTmi01.MoveFirst();
                strTstRecMissArg.lCpteurMis = 0;
                strTstRecMissArg.lCpteurRegles = 0;
                bool bLocExitDo = false;

                while (!bLocExitDo)
                {
                    if (!strTstRecMissArg.rcdTmi01.EOF)
                    {
                        CorrigerDatesMissionUneMission(ref strTstRecMissArg);
                        strTstRecMissArg.lCpteurMis = strTstRecMissArg.lCpteurMis + 1;

                        AffCompteur01WithRegles(ref strTstRecMissArg);

                        strTstRecMissArg.rcdTmi01.MoveNext();
                    }
                    else
                    {
                        bLocExitDo = true;
                    }
                }

            }

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTstRecMissArg.strRcdDestTrm, strTstRecMissArg.strArg);

            strTstRecMissArg.rcdTmi01.Close();

            ClassesDAO.Missions04.RensLibelleTempRptMisRegles(ref strTstRecMissArg.strArg, strTstRecMissArg.vszCodeApplicationForTrmTmi, true);

            // The purge runs after the report destination and rcdTmi01 are closed, limited by user
            // id, application code and the tmiDelete flag.
            szLocSql = "Delete From TempMissions";
            szLocSql = szLocSql + Strings.Space(1) + "Where" + Strings.Space(1);
            szLocSql = szLocSql + "tmiNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strTstRecMissArg.strArg.GetUserIdCoalaFrm(), false);
            szLocSql = szLocSql + " And tmiCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strTstRecMissArg.vszCodeApplicationForTrmTmi, false);
            szLocSql = szLocSql + " And tmiDelete = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szLocSql, strTstRecMissArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Same sequence as the budget launcher: status text, open the base, run, close the base,
        /// then hide the main form.
        /// </summary>
        public void LancerTesterCorrigerDateMissionWithStruTstRecMiss(ref StruTstRecMiss strTstRecMissArg)
        {
            ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
            ArgumentsDAO.AffCompteurInFrmMain01("Recherche ou correction des dates de mission");
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTstRecMissArg.strArg, 3, EnumBaseOpened.BaseGI);
            CorrigerDatesMissions(ref strTstRecMissArg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTstRecMissArg.strArg.strTbaSql);

            this.ArgumentsDAO.CacherFenFrmMain01();
        }

        #endregion
    }
}
