/*
 * Builds report data for one collaborator's planning screens and opens the matching report viewer.
 * Most form entry points take a StruPlannCollPriberel and use szOrigDatasArg to choose which part
 * of it supplies the collaborator code and the start and end dates. They check that all three are
 * present, copy them into a filter structure, and ask a ClassesDAO helper to fill temporary
 * tables. They then build a subtitle and period line through RechSousTitresEtatPriberelPlanning
 * and open ClsReportViewer01. The absence report is filled here instead:
 * LancerRemplirTfmWithAbsencesAllCollabos walks the selected collaborators and, for each one, runs
 * the absence join and appends one destination row per absence. Those rows are numbered through
 * lNoEnregTfm in the shared StruEtatBudget, and the per-collaborator query runs inside the
 * connection its caller opened.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using System;



namespace BillingDAO.Budgets
{
    /// <summary>
    /// Apart from the two injected contexts and the helpers built from them, it keeps no working
    /// data. Callers pass all data by ref inside structures, so results come back through those
    /// structures rather than through return values.
    /// </summary>
    public class BudgetsActivites04
    {
        /// <summary>
        /// Shared application context, used here to show progress text in the main window and to
        /// hide that window before reports open.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Gateway to the library, database and table helpers used throughout this class. It is
        /// also handed to each structure and viewer created here.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables;
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01;
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01;
        private DataGridView01 DataGridView01;

        /// <summary>
        /// Keeps both contexts and builds four helper objects from them. Each helper receives the
        /// same two references, so it works against the same context as this class.
        /// </summary>
        public BudgetsActivites04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Returns only the Select and From part of the absence query. It joins each non-worked
        /// time slot to its calendar day, the collaborator calendar, the product and the
        /// collaborator. Callers append their own Where clause, as szRenvQryForAbsencesOneCollabo
        /// does.
        /// </summary>
        public string szRenvQryForAbsencesPriberelCollaboDebutSelect()
        {
            string szRenvQryForAbsencesPriberelCollaboDebutSelectRet = "";

            // RemplirTfmWithAbsencesOneCollabo reads the selected columns by name (prdCodeProduit,
            // colCodeCollabo, colNomCollabo, prdLibelleProduit, ptcDateCalendrier,
            // ptnNombreMinutesNonTravaillees), so renaming one here needs the same change there.
            szRenvQryForAbsencesPriberelCollaboDebutSelectRet =
                 "Select Col01.colCodeCollabo, Ptc01.ptcDateCalendrier, " +
                 "Ptn01.ptnNombreMinutesNonTravaillees, Prd01.prdCodeProduit, " +
                 "Prd01.prdLibelleProduit, Col01.colCodeCollabo, Col01.colNomCollabo " +
                 "From PlageTpsCalendCollNoTrav As Ptn01 " +
                 "Inner Join PlageTpsCalendColl As Ptc01 On (Ptc01.ptcNoEnreg = Ptn01.ptnNoEnregPtc) " +
                 "Inner Join CalendrierCollaborateur As Cao01 On (Cao01.caoNoEnreg = Ptc01.ptcNoEnregCao) " +
                 "Inner Join Produits As Prd01 On (Prd01.prdNoEnreg = Ptn01.ptnNoEnregPrd)" +
                 "Inner Join Collaborateurs As Col01 On (Cao01.caoNoEnregCol = Col01.colNoEnreg) ";

            return szRenvQryForAbsencesPriberelCollaboDebutSelectRet;
        }

        /// <summary>
        /// Builds the full absence query for the collaborator currently loaded in
        /// strEtatBudgetArg.strCol, using its code and the header date filter. The struct is passed
        /// by ref but is only read.
        /// </summary>
        private string szRenvQryForAbsencesOneCollabo(ref StruEtatBudget strEtatBudgetArg)
        {
            string szRenvQryForAbsencesOneCollaboRet = "";
            string szIsWhereSqlOneCollab = "";

            szRenvQryForAbsencesOneCollaboRet = szRenvQryForAbsencesPriberelCollaboDebutSelect();

            // AjoutAndSqlWhereFrm is called before each condition is appended to the clause. The
            // collaborator condition is always added, so the clause is never empty by the time the
            // Where test runs.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szIsWhereSqlOneCollab);
            szIsWhereSqlOneCollab = szIsWhereSqlOneCollab + " Col01.colCodeCollabo = ";
            szIsWhereSqlOneCollab = szIsWhereSqlOneCollab + ClassesDAO.Library.szRenvChaineSQL(strEtatBudgetArg.strCol.vszColCodeCollabo);

            // Dates restrict ptcDateCalendrier only when both bounds are set. If either is
            // missing, every absence of the collaborator is returned. When applied, both bounds
            // are inclusive.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut)
               && !ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin))
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szIsWhereSqlOneCollab);
                szIsWhereSqlOneCollab = szIsWhereSqlOneCollab + " Ptc01.ptcDateCalendrier >= ";
                szIsWhereSqlOneCollab = szIsWhereSqlOneCollab + ClassesDAO.Library.szRenvDateSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);

                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szIsWhereSqlOneCollab);
                szIsWhereSqlOneCollab = szIsWhereSqlOneCollab + " Ptc01.ptcDateCalendrier <= ";
                szIsWhereSqlOneCollab = szIsWhereSqlOneCollab + ClassesDAO.Library.szRenvDateSQL(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
            }

            // Because the collaborator condition is always present, this test always passes here.
            // The result is the base Select text, then " Where ", then the joined conditions.
            if (Strings.Len(szIsWhereSqlOneCollab) > 0)
            {
                szIsWhereSqlOneCollab = Strings.Space(1) + "Where" + Strings.Space(1) + szIsWhereSqlOneCollab;
            }

            szRenvQryForAbsencesOneCollaboRet = szRenvQryForAbsencesOneCollaboRet + szIsWhereSqlOneCollab;

            return szRenvQryForAbsencesOneCollaboRet;
        }

        /// <summary>
        /// Runs the absence query for the collaborator in strCol and appends one destination row
        /// per result to strRcdDestTfm, which the caller has set up beforehand. The row counter
        /// lNoEnregTfm lives in the struct, so numbering continues from one collaborator to the
        /// next.
        /// </summary>
        private void RemplirTfmWithAbsencesOneCollabo(ref StruEtatBudget strEtatBudgetArg)
        {
            string szQrySql;
            ADODB.Recordset Tb01SqlSrvr = new ADODB.Recordset();

            szQrySql = szRenvQryForAbsencesOneCollabo(ref strEtatBudgetArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(Tb01SqlSrvr, szQrySql, strEtatBudgetArg.strArg);

            // RecordCount is checked before MoveFirst so an empty result skips the loop entirely.
            // The flag-driven for loop then behaves as a while loop that stops once EOF sets
            // bBoucleRecordSetBdd.
            if (Tb01SqlSrvr.RecordCount > 0)
            {
                Tb01SqlSrvr.MoveFirst();

                for (bool bBoucleRecordSetBdd = false; !bBoucleRecordSetBdd;)
                {
                    if (!Tb01SqlSrvr.EOF)
                    {
                        // The counter is incremented before the row is written, so after the
                        // caller resets it to 0 the first row gets tfmNoEnreg 1. Example: two
                        // collaborators with 3 and 2 absences produce rows numbered 1 to 3, then 4
                        // to 5.
                        strEtatBudgetArg.lNoEnregTfm = strEtatBudgetArg.lNoEnregTfm + 1;

                        // The fields are assigned between AddNewRecordSetRcdDest and
                        // UpdateAfterAddNewRecordSetRcdDest, so they all belong to the row just
                        // added.
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTfm, strEtatBudgetArg.strArg);
                        // tfmNoPoste and tfmCodeApplication tag each row with the user id and the
                        // fixed code IMPR_ABS_COLL_TFM_VB. The caller passes that same code to
                        // SupprTempFraisMission to clear earlier rows.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTfm.rcdDest, "tfmNoPoste", strEtatBudgetArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTfm.rcdDest, "tfmCodeApplication", "IMPR_ABS_COLL_TFM_VB");
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strEtatBudgetArg.strRcdDestTfm.rcdDest, "tfmNoEnreg", strEtatBudgetArg.lNoEnregTfm);
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTfm.rcdDest, "tfmCodeProduit", Tb01SqlSrvr, "prdCodeProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTfm.rcdDest, "tfmCodeCollabo", Tb01SqlSrvr, "colCodeCollabo");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTfm.rcdDest, "tfmLibelleCollabo", Tb01SqlSrvr, "colNomCollabo");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTfm.rcdDest, "tfmLibelleProduit", Tb01SqlSrvr, "prdLibelleProduit");
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTfm.rcdDest, "tfmDateProduction", Tb01SqlSrvr, "ptcDateCalendrier");
                        // Minutes are stored twice. First as text from
                        // szCalcTotMinuteInStringHeureMin, with a null source value turned into
                        // zero by lNullZero. Then, on the next line, as the value copied straight
                        // from the source column.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strEtatBudgetArg.strRcdDestTfm.rcdDest, "tfmDureeMinutesCh", ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(Tb01SqlSrvr, "ptnNombreMinutesNonTravaillees")), true));
                        ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strEtatBudgetArg.strRcdDestTfm.rcdDest, "tfmDureeMinutesNb", Tb01SqlSrvr, "ptnNombreMinutesNonTravaillees");
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strEtatBudgetArg.strRcdDestTfm, strEtatBudgetArg.strArg);

                        Tb01SqlSrvr.MoveNext();
                    }
                    else
                    {
                        bBoucleRecordSetBdd = true;
                    }
                }
            }

            // Reached on every path, including when no row matched.
            Tb01SqlSrvr.Close();
        }

        /// <summary>
        /// Fills the temporary absence rows for every collaborator selected by the filter in
        /// strEtatBudgetArg. It opens its own database connection at the start and closes it at the
        /// end, whether or not any work was done.
        /// </summary>
        public void LancerRemplirTfmWithAbsencesAllCollabos(ref StruEtatBudget strEtatBudgetArg)
        {
            string szQrySql;
            string szIsWhereSqlRechCol01;
            ADODB.Recordset Tb01SqlSrvr = new ADODB.Recordset();

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);

            // Without both dates nothing is deleted or written, so rows from an earlier run stay
            // in place. With both dates set, earlier IMPR_ABS_COLL_TFM_VB rows are removed and
            // numbering restarts at 0.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut)
               && !ClassesDAO.CopyLibrary.bTesteIsNull(strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin))
            {
                ClassesDAO.SupprTablesTemp01.SupprTempFraisMission(strEtatBudgetArg.strArg, "IMPR_ABS_COLL_TFM_VB");
                strEtatBudgetArg.lNoEnregTfm = 0;
                // Called on strRcdDestTfm before the loop. RemplirTfmWithAbsencesOneCollabo adds
                // rows to it, and CloseRecordSetRcdDest is called on it after the loop.
                ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strEtatBudgetArg.strRcdDestTfm, strEtatBudgetArg.strArg);

                szQrySql = "Select * From Collaborateurs " ;
                // The collaborator Where clause comes from Tgi03 and is built from the same
                // struct. When that clause is empty, every collaborator row is read.
                szIsWhereSqlRechCol01 = ClassesDAO.Tgi03.szRenvQryWhereRemplirTag(ref strEtatBudgetArg);
                if (Strings.Len(szIsWhereSqlRechCol01) > 0)
                {
                    szQrySql = szQrySql + Strings.Space(1) + "Where" + Strings.Space(1) + szIsWhereSqlRechCol01;
                }

                ClassesDAO.LibraryBdd.OpenRecordSetADODB(Tb01SqlSrvr, szQrySql, strEtatBudgetArg.strArg);
                if (Tb01SqlSrvr.RecordCount > 0)
                {
                    Tb01SqlSrvr.MoveFirst();

                    for (bool bBoucleRecordSetBdd = false; !bBoucleRecordSetBdd;)
                    {
                        if (!Tb01SqlSrvr.EOF)
                        {
                            // Loads the current collaborator into strEtatBudgetArg.strCol before
                            // the per-collaborator fill, because that fill builds its query from
                            // strCol's code. Reversing these calls would query the previous
                            // collaborator, or none on the first pass.
                            ClassesDAO.RensStructTables.RensStruTableCollaborateurs(Tb01SqlSrvr, strEtatBudgetArg.strCol);
                            // Progress text in the main window shows the code of the collaborator
                            // being processed, with a null code shown as empty.
                            ArgumentsDAO.AffCompteurInFrmMain01("Rechercher les absences " + ClassesDAO.CopyLibrary.szNullVide(strEtatBudgetArg.strCol.vszColCodeCollabo));
                            RemplirTfmWithAbsencesOneCollabo(ref strEtatBudgetArg);

                            Tb01SqlSrvr.MoveNext();
                        }
                        else
                        {
                            bBoucleRecordSetBdd = true;
                        }
                    }
                }

                Tb01SqlSrvr.Close();
                // Done only inside the date branch, matching the setup call made at the start of
                // that branch.
                ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strEtatBudgetArg.strRcdDestTfm, strEtatBudgetArg.strArg);
            }

            // Called outside the date check because the open at the top of the method is
            // unconditional.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Prints the absence report for one collaborator over the civil-year bounds derived from
        /// the chosen dates. The code and dates come from the part of strPlannCollPriberelArg named
        /// by szOrigDatasArg. If the code or either date is missing, nothing is filled and no
        /// message is shown.
        /// </summary>
        public void LancerEditerAbsencesCollaboPriberelPlanning(ref StruPlannCollPriberel strPlannCollPriberelArg, string szOrigDatasArg)
        {
            // A new StruEtatBudget, initialized and then filled from the caller's arguments,
            // carries the filter for this report only. Its collaborator group is then forced to
            // individual.
            StruEtatBudget strEtatBudgetWhere = new StruEtatBudget(ArgumentsDAO, ClassesDAO);
            strEtatBudgetWhere.Initialize();

            bool bDataFinalParamOk = true;
            string szPeriodeDateDebutFin = "";
            string szSousTitreEtat = "";
            strEtatBudgetWhere.RensStruFiltrePrcp01(ref strPlannCollPriberelArg.strArg, true, true);
            strEtatBudgetWhere.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi = (int)ModuleExpertSAGE.EnumGrpCollaborateur.Ind;

            // An origin code not listed here leaves the check true with no employee or dates set
            // from strPlannCollPriberelArg.
            switch (szOrigDatasArg)
            {
                // Each case applies the same rule: the code must be non-empty after null-to-empty
                // conversion and both dates must be non-null. On success, the start is widened
                // with vRechDateDebAnneeCivile and the end with vRechDateFinAnneeCivile, each from
                // its own date.
                case "PTC_PTN":
                    {
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannAbsences.vszCodeCollaboAbs)) == 0
                        || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannAbsences.vDateDebutMonthFrm)
                        || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannAbsences.vDateFinMonthFrm))
                        {
                            bDataFinalParamOk = false;
                        }
                        else
                        {
                            strEtatBudgetWhere.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur = strPlannCollPriberelArg.strPlannAbsences.vszCodeCollaboAbs;
                            strEtatBudgetWhere.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberelArg.strPlannAbsences.vDateDebutMonthFrm);
                            strEtatBudgetWhere.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberelArg.strPlannAbsences.vDateFinMonthFrm);
                        }

                        break;
                    }
                case "ANP":
                    {
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannAlertes.vszCodeCollaboPar)) == 0
                        || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannAlertes.vDateDebutMonthFrm)
                        || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannAlertes.vDateFinMonthFrm))
                        {
                            bDataFinalParamOk = false;
                        }
                        else
                        {
                            strEtatBudgetWhere.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur = strPlannCollPriberelArg.strPlannAlertes.vszCodeCollaboPar;
                            strEtatBudgetWhere.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberelArg.strPlannAlertes.vDateDebutMonthFrm);
                            strEtatBudgetWhere.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberelArg.strPlannAlertes.vDateFinMonthFrm);
                        }

                        break;
                    }
                case "BUA":
                    {
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.szCodeCollaboBua)) == 0
                        || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateDebutBua)
                        || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateFinBua))
                        {
                            bDataFinalParamOk = false;
                        }
                        else
                        {
                            strEtatBudgetWhere.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur = strPlannCollPriberelArg.szCodeCollaboBua;
                            strEtatBudgetWhere.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberelArg.vDateDebutBua);
                            strEtatBudgetWhere.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberelArg.vDateFinBua);
                        }

                        break;
                    }
                case "TAC_TAG":
                    {
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter)) == 0
                        || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter)
                        || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter))
                        {
                            bDataFinalParamOk = false;
                        }
                        else
                        {
                            strEtatBudgetWhere.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur = strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter;
                            strEtatBudgetWhere.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter);
                            strEtatBudgetWhere.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter);
                        }

                        break;
                    }
            }

            // The order matters here. Rows are filled first and the main window is hidden. The
            // subtitle is then computed from the filter's code and dates, and the viewer opens on
            // the already filled data.
            if (bDataFinalParamOk)
            {
                LancerRemplirTfmWithAbsencesAllCollabos(ref strEtatBudgetWhere);
                ArgumentsDAO.CacherFenFrmMain01();
                // The filter's own code field is passed by ref. RechSousTitresEtatPriberelPlanning
                // only reads it, so the filter is left unchanged.
                RechSousTitresEtatPriberelPlanning(ref strPlannCollPriberelArg, ref szPeriodeDateDebutFin, ref szSousTitreEtat, ref strEtatBudgetWhere.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur,
                                              strEtatBudgetWhere.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, strEtatBudgetWhere.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);

                ClsReportViewer01 ClsReportViewer01Local = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);
                // Output choice "E" is the value given to every viewer opened in this class, and
                // it is also passed to EtatPriberel02 below.
                ClsReportViewer01Local.gszChoixSortieFrm = "E";
                ClsReportViewer01Local.gszTypeEtat = "PriberelPlannCollabAbsences";
                ClsReportViewer01Local.gszSousTitreEtat = szSousTitreEtat;
                ClsReportViewer01Local.gszPeriodeDateDebutFin = szPeriodeDateDebutFin;

                ClsReportViewer01Local.OpenReportViewer();
            }
        }

        /// <summary>
        /// Stores the requested report type in the filter, then runs the matching fill: Planning
        /// goes to Tgi11, and ActivitesRestantPlanification goes to Tgi03. A null or any other
        /// value fills nothing, but the type is still stored and the main window is still hidden.
        /// </summary>
        public void LancerRemplirEtatsTablesTucTncWithStruEtatBudget(ref StruEtatBudget strEtatBudgetArg, int? viGrpEtatSortieArg)
        {
            strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm = viGrpEtatSortieArg;

            if (viGrpEtatSortieArg != null)
            {
                switch (viGrpEtatSortieArg)
                {
                    case (int)ModuleExpertSAGE.EnumTypeEtat.Planning:
                        {
                            ClassesDAO.Tgi11.LancerRemplirEtatsTempPlannColl01WithStruEtatBudget(ref strEtatBudgetArg);
                            break;
                        }
                    case (int)ModuleExpertSAGE.EnumTypeEtat.ActivitesRestantPlanification:
                        {
                            ClassesDAO.Tgi03.LancerRemplirEtatsTempBudgAct12WithStruEtatBudget(ref strEtatBudgetArg);
                            break;
                        }
                }
            }

            ArgumentsDAO.CacherFenFrmMain01();
        }

        /// <summary>
        /// Sets the budget-table fill options, then the collaborator and period from the chosen
        /// origin, and asks Tgi03 to fill the tables. Dates are used as given, except for BUA with
        /// bForBuaAnneeCivileArg set. An origin other than ANP, BUA or TAC_TAG leaves the filter's
        /// code and dates as they already were.
        /// </summary>
        public void LancerRemplirTableTbaWithBuaAndTagWithStruPlannCollPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg, ref StruEtatBudget strEtatBudgetArg, string szOrigDatasArg, bool bForBuaAnneeCivileArg, bool bCacherFenFrmMain01Arg)
        {
            // These twelve options receive the same values on every call, whatever the origin.
            strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesGlobauxFrm = true;
            strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.bRechInBudgetsActivitesDetaillesFrm = true;
            strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.bCalcValorisationFrm = true;
            strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.bSupprTbaFrm = true;
            strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.bSupprTcoFrm = true;
            strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetGlobalFrm = false;
            strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetDetailleFrm = false;
            strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.bWithoutMissionsBudgetSansFrm = true;
            strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.bRemplirTcoFrm = true;
            strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.bRemplirMteFrm = true;
            strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.bRemplirTbaFrm = true;
            strEtatBudgetArg.strFiltrePrcp01.strRemplirTba.iTypeRuptureTbaFrm = 1;

            switch (szOrigDatasArg)
            {
                case "ANP":
                    {
                        strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = strPlannCollPriberelArg.strPlannAlertes.vDateDebutMonthFrm;
                        strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = strPlannCollPriberelArg.strPlannAlertes.vDateFinMonthFrm;
                        strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur = strPlannCollPriberelArg.strPlannAlertes.vszCodeCollaboPar;

                        break;
                    }
                case "BUA":
                    {
                        if (bForBuaAnneeCivileArg)
                        {
                            // Both civil-year bounds are derived from vDateDebutBua, so
                            // vDateFinBua is ignored in this branch. Without the flag, the raw BUA
                            // start and end dates are used.
                            strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberelArg.vDateDebutBua);
                            strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberelArg.vDateDebutBua);
                        }
                        else
                        {
                            strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = strPlannCollPriberelArg.vDateDebutBua;
                            strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = strPlannCollPriberelArg.vDateFinBua;
                        }

                        strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur = strPlannCollPriberelArg.szCodeCollaboBua;

                        break;
                    }
                case "TAC_TAG":
                    {
                        strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter;
                        strEtatBudgetArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter;
                        strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur = strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter;

                        break;
                    }
            }

            // Applied after the switch for every origin: one individual collaborator, plus the
            // archive settings for collaborators and dossiers.
            strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi = (int)ModuleExpertSAGE.EnumGrpCollaborateur.Ind;
            strEtatBudgetArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive = (int)ModuleExpertSAGE.EnumCollaborateursNonMembres.Archive;
            strEtatBudgetArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive = (int)ModuleExpertSAGE.EnumDossiersNonMembres.Archive;

            // Tgi03 reads everything set above from strEtatBudgetArg, so these assignments must
            // come first.
            ClassesDAO.Tgi03.LancerRemplirTableTbaWithBuaAndTagWithStruEtatBudget(ref strEtatBudgetArg);

            // LancerEditerEtatsForActRestPlanTempsPriberel01ForForm passes false here. The window
            // is then hidden by LancerRemplirEtatsTablesTucTncWithStruEtatBudget, which that
            // method calls next.
            if (bCacherFenFrmMain01Arg)
            {
                ArgumentsDAO.CacherFenFrmMain01();
            }
        }

        /// <summary>
        /// Builds the two header strings for a report. The subtitle combines the collaborator's
        /// name and code, found by a lookup on the code. The period line is the two dates formatted
        /// by szRenvoieDatePourExportCoala. The lookup runs on a connection opened and closed
        /// inside this method.
        /// </summary>
        private void RechSousTitresEtatPriberelPlanning(ref StruPlannCollPriberel strPlannCollPriberelArg, ref string szPeriodeDebutFinArg, ref string szSousTitreEtatArg, ref string szCodeCollaboArg, DateTime? vDateDebutArg, DateTime? vDateFinArg)
        {
            TableCollaborateurs Col01 = new TableCollaborateurs();

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI);

            // Only the code is set before the lookup, and the name used below is taken from the
            // looked-up record. The boolean returned by the lookup is not examined.
            Col01.vszColCodeCollabo = szCodeCollaboArg;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strPlannCollPriberelArg.strArg, Col01);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

            szSousTitreEtatArg = "Collaborateur : " + ClassesDAO.Library.szRenvChaineWith2Chaines(Col01.vszColNomCollabo, Col01.vszColCodeCollabo);
            // Produces "Période du " followed by the formatted start, then " au " and the
            // formatted end.
            szPeriodeDebutFinArg = "Période du " + ClassesDAO.Library.szRenvoieDatePourExportCoala(vDateDebutArg) + " au " + ClassesDAO.Library.szRenvoieDatePourExportCoala(vDateFinArg);
        }

        /// <summary>
        /// Opens the report of carried-over activities for the BUA collaborator over the civil-year
        /// bounds of vDateDebutBua. Unlike the other form entry points, it checks neither the code
        /// nor the dates before building the query.
        /// </summary>
        public void EditerActReportOnCollForAffecterTempsPriberel01ForForm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szQry, szPeriodeDateDebutFin, szSousTitreEtat;
            // Both bounds come from vDateDebutBua; vDateFinBua is not read in this method.
            DateTime? vDateDebut = ClassesDAO.CopyLibrary.vRechDateDebAnneeCivile(strPlannCollPriberelArg.vDateDebutBua);
            DateTime? vDateFin = ClassesDAO.CopyLibrary.vRechDateFinAnneeCivile(strPlannCollPriberelArg.vDateDebutBua);

            // The query goes to the viewer as gszQry instead of filling a temporary table. It
            // keeps rows of viewPlanningActiviteModif01 for the collaborator, with pamEtat R and
            // pamDateReport inside the inclusive bounds.
            szQry = "Select * From viewPlanningActiviteModif01 Where ";
            szQry = szQry + "pamDateReport >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebut);
            szQry = szQry + " And pamDateReport <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFin);
            szQry = szQry + " And pamCodeCollaboReport = " + ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.szCodeCollaboBua);
            szQry = szQry + " And pamEtat = " + ClassesDAO.Library.szRenvChaineSQL("R");

            szPeriodeDateDebutFin = "";
            szSousTitreEtat = "";
            // The BUA code field itself is passed by ref and is only read.
            RechSousTitresEtatPriberelPlanning(ref strPlannCollPriberelArg, ref szPeriodeDateDebutFin, ref szSousTitreEtat, ref strPlannCollPriberelArg.szCodeCollaboBua, vDateDebut, vDateFin);

            ClsReportViewer01 ClsReportViewer01Local = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);
            ClsReportViewer01Local.gszChoixSortieFrm = "E";
            ClsReportViewer01Local.gszTypeEtat = "PriberelPlannActivitesReporteesOnCollab";
            ClsReportViewer01Local.gszSousTitreEtat = szSousTitreEtat;
            ClsReportViewer01Local.gszPeriodeDateDebutFin = szPeriodeDateDebutFin;

            ClsReportViewer01Local.gszQry = szQry;

            ClsReportViewer01Local.OpenReportViewer();
        }

        /// <summary>
        /// Fills, and optionally shows, the activities-still-to-plan report for one collaborator,
        /// with szOrigDatasArg picking the part of strPlannCollPriberelArg that supplies code and
        /// dates. A message on missing data appears only when bDialogMessArg is true.
        /// bOpenEtatReportViewerArg lets a caller fill the tables without opening the viewer.
        /// </summary>
        public void LancerEditerEtatsForActRestPlanTempsPriberel01ForForm(ref StruPlannCollPriberel strPlannCollPriberelArg, string szOrigDatasArg, bool bForBuaAnneeCivileArg, bool bDialogMessArg, bool bOpenEtatReportViewerArg)
        {
            string szMessage, szPeriodeDateDebutFin, szSousTitreEtat;

            StruEtatBudget strEtatBudgetWhere = new StruEtatBudget(ArgumentsDAO, ClassesDAO);
            strEtatBudgetWhere.Initialize();

            bool bDataFinalParamOk = true;
            strEtatBudgetWhere.RensStruFiltrePrcp01(ref strPlannCollPriberelArg.strArg, true, true);
            string szCodeCollabo;
            szCodeCollabo = "";

            // The code is captured even when validation fails, but it is used only on the success
            // path. An origin other than ANP, BUA or TAC_TAG keeps the check true with an empty
            // code. The following fill then sets no code or dates for it.
            switch (szOrigDatasArg)
            {
                case "ANP":
                    {
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannAlertes.vszCodeCollaboPar)) == 0
                        || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannAlertes.vDateDebutMonthFrm)
                        || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannAlertes.vDateFinMonthFrm))
                        {
                            bDataFinalParamOk = false;
                        }

                        szCodeCollabo = strPlannCollPriberelArg.strPlannAlertes.vszCodeCollaboPar;
                        break;
                    }
                case "BUA":
                    {
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.szCodeCollaboBua)) == 0
                        || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateDebutBua)
                        || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateFinBua))
                        {
                            bDataFinalParamOk = false;
                        }

                        szCodeCollabo = strPlannCollPriberelArg.szCodeCollaboBua;
                        break;
                    }
                case "TAC_TAG":
                    {
                        if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter)) == 0
                        || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter)
                        || ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter))
                        {
                            bDataFinalParamOk = false;
                        }

                        szCodeCollabo = strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter;
                        break;
                    }
            }

            if (bDataFinalParamOk)
            {
                // Two-step fill: first the TBA tables with the window left visible, then the
                // activities-remaining tables. The second step works on the same
                // strEtatBudgetWhere and hides the window.
                LancerRemplirTableTbaWithBuaAndTagWithStruPlannCollPriberel(ref strPlannCollPriberelArg, ref strEtatBudgetWhere, szOrigDatasArg, bForBuaAnneeCivileArg, false);

                LancerRemplirEtatsTablesTucTncWithStruEtatBudget(ref strEtatBudgetWhere, (int)ModuleExpertSAGE.EnumTypeEtat.ActivitesRestantPlanification);

                szPeriodeDateDebutFin = "";
                szSousTitreEtat = "";
                // The period is read from the filter after the fill. For BUA with
                // bForBuaAnneeCivileArg set, it is therefore the civil-year bounds rather than the
                // raw BUA dates.
                RechSousTitresEtatPriberelPlanning(ref strPlannCollPriberelArg, ref szPeriodeDateDebutFin, ref szSousTitreEtat, ref szCodeCollabo, strEtatBudgetWhere.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut,
                                              strEtatBudgetWhere.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);

                if (bOpenEtatReportViewerArg)
                {
                    ClsReportViewer01 ClsReportViewer01Local = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);
                    ClsReportViewer01Local.gszChoixSortieFrm = "E";
                    // Tells the viewer which application code the rows were written under, read
                    // from strEtatBudgetWhere.vszCodeApplicationForTbt.
                    ClsReportViewer01Local.gszCodeAppliForTbaTbqTbuTbd = strEtatBudgetWhere.vszCodeApplicationForTbt;
                    ClsReportViewer01Local.gszTypeEtat = "ActivitesRestantPlanifBrut";
                    ClsReportViewer01Local.gszTitreEtat = "Activités restant à planifier";
                    ClsReportViewer01Local.gszTitreWindowsForm = ClsReportViewer01Local.gszTitreEtat;
                    ClsReportViewer01Local.gszSousTitreEtat = szSousTitreEtat;
                    ClsReportViewer01Local.gszPeriodeDateDebutFin = szPeriodeDateDebutFin;
                    ClsReportViewer01Local.gszDescrSelectionFiltreEtat = "";
                    ClsReportViewer01Local.OpenReportViewer();
                }
            }
            else
            {
                szMessage = "Sélectionner un collaborateur et un mois.";
                ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessage);
            }
        }

        /// <summary>
        /// Prints the month planning for the TAC_TAG collaborator through EtatPriberel02, using the
        /// month dates as given and the file name PlanningDuMois. A missing code or date always
        /// shows the message here.
        /// </summary>
        public void LancerImprimerPlanningMoisSemaineTempsPriberel05ForForm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szMessage;

            // The StruTbaTbq is initialized, filled from the caller's arguments and given its
            // application code before any filter field below is overwritten.
            StruTbaTbq strTbaTbqForTag = new StruTbaTbq(ArgumentsDAO, ClassesDAO);
            strTbaTbqForTag.Initialize("");
            strTbaTbqForTag.RensStruFiltrePrcp01(ref strPlannCollPriberelArg.strArg);
            strTbaTbqForTag.SetCodeAppliEleFactAndStruArg();

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter)) > 0
               && !ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter)
               && !ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter))
            {
                strTbaTbqForTag.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter;
                strTbaTbqForTag.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter;
                strTbaTbqForTag.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL = "PlanningDuMois";
                strTbaTbqForTag.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi = (int)ModuleExpertSAGE.EnumGrpCollaborateur.Ind;
                strTbaTbqForTag.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur = strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter;
                strTbaTbqForTag.strFiltrePrcp01.strRemplirTba.vlNoPeriodeTbaFrm = 1;
                // The saved copy in strFiltrePrcp01Sau is taken after every filter field is set
                // and before the fill. Moving it earlier would save a filter lacking the
                // collaborator and dates.
                strTbaTbqForTag.strFiltrePrcp01Sau = strTbaTbqForTag.strFiltrePrcp01.Clone();
                ClassesDAO.EtatPriberel02.LancerRemplirTablesSqlEtatBudgetCalcEtatsPriberelAndCalcForTagWithStruTbaTbq(ref strTbaTbqForTag, strTbaTbqForTag.strFiltrePrcp01.strRemplirTba.szNameForFilePdfEtatPRIBEREL, "E");
            }
            else
            {
                szMessage = "Sélectionner un collaborateur et un mois.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage);
            }
        }

        /// <summary>
        /// Shows the expert-space report of events and activities for the TAC_TAG collaborator over
        /// the month dates as given. The fill runs through Tgi29, then a selection description is
        /// built for the report header.
        /// </summary>
        public void LancerEditerActEvtEEOneCollOneMonthForForm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szMessage, szPeriodeDateDebutFin, szSousTitreEtat;

            StruEspaceExpert strEspaceExpert = new StruEspaceExpert(ArgumentsDAO, ClassesDAO);
            strEspaceExpert.Initialize();
            // strArg is copied from the caller before RensStruFiltrePrcp01 reads it by ref. The
            // TEE application code comes from the caller's constants, and the viewer later
            // receives that same code.
            strEspaceExpert.strArg = strPlannCollPriberelArg.strArg;
            strEspaceExpert.szCodeAppliForTee = strPlannCollPriberelArg.strArg.strArgConst.vszCodeApplicationTbtFrm;
            strEspaceExpert.RensStruFiltrePrcp01(ref strEspaceExpert.strArg);
            
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide (strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter)) > 0
               && !ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter) 
               && !ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter))
            {
                strEspaceExpert.strFiltrePrcp01.strWhEE.vszCodeCollaborateurConcerneFrm = strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter;
                strEspaceExpert.strFiltrePrcp01.strWhEE.viGrpCollaboConcerneFrm = (int)ModuleExpertSAGE.EnumGrpCollaborateur.Ind;
                // Here the collaborator archive setting is Coalite, whereas the budget fill in
                // this class uses Archive.
                strEspaceExpert.strFiltrePrcp01.strWhEE.viGrpColArchiveConcerneFrm = (int)ModuleExpertSAGE.EnumCollaborateursNonMembres.Coalite;
                strEspaceExpert.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut = strPlannCollPriberelArg.strPlannForAffecter.vDateDebutMonthForAffecter;
                strEspaceExpert.strFiltrePrcp01.strFiltreDatasEntete.vDateFin = strPlannCollPriberelArg.strPlannForAffecter.vDateFinMonthForAffecter;
                strEspaceExpert.strFiltrePrcp01.strFiltreDatasEntete.viGrpEtatSortieFrm = (int)ModuleExpertSAGE.EnumTypeEtat.EspaceExpert;
                strEspaceExpert.strFiltrePrcp01.strWhEE.bSelEvenementFrm = true;
                strEspaceExpert.strFiltrePrcp01.strWhEE.bSelActivitesFrm = true;

                ClassesDAO.Tgi29.LancerRemplirEtatsEspaceExpertWithStruEspaceExpert(ref strEspaceExpert);

                // The description flags are set after the fill and before
                // szRenvFiltreSelectionPourRptWithArg runs. The text passed to
                // gszDescrSelectionFiltreEtat is then read from
                // strDescrSelectionForRpt.szFiltreSelectionPourRpt.
                strEspaceExpert.strFiltrePrcp01.strDescrSelectionForRpt.bCollaboEE = true;
                strEspaceExpert.strFiltrePrcp01.strDescrSelectionForRpt.bDateDebutFin = true;
                strEspaceExpert.strFiltrePrcp01.strDescrSelectionForRpt.bDossier = true;
                strEspaceExpert.strFiltrePrcp01.strDescrSelectionForRpt.bMission = true;

                ClassesDAO.EtatPriberel01.szRenvFiltreSelectionPourRptWithArg(ref strEspaceExpert.strArg, ref strEspaceExpert.strFiltrePrcp01, true);

                szPeriodeDateDebutFin = "";
                szSousTitreEtat = "";
                // The subtitle dates are read back from the expert-space filter after the Tgi29
                // fill, not from strPlannForAffecter.
                RechSousTitresEtatPriberelPlanning(ref strPlannCollPriberelArg, ref szPeriodeDateDebutFin, ref szSousTitreEtat, ref strPlannCollPriberelArg.strPlannForAffecter.szCodeCollaboForAffecter,
                                              strEspaceExpert.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, strEspaceExpert.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);

                ClsReportViewer01 ClsReportViewer01Local = new ClsReportViewer01(ArgumentsDAO, ClassesDAO);
                ClsReportViewer01Local.gszChoixSortieFrm = "E";
                ClsReportViewer01Local.gszCodeAppliForTbaTbqTbuTbd = strEspaceExpert.szCodeAppliForTee;
                ClsReportViewer01Local.gszTypeEtat = "RptEEDetailHeuresCollabActDoss";
                ClsReportViewer01Local.gszSousTitreEtat = szSousTitreEtat;
                ClsReportViewer01Local.gszPeriodeDateDebutFin = szPeriodeDateDebutFin;
                ClsReportViewer01Local.gszDescrSelectionFiltreEtat = strEspaceExpert.strFiltrePrcp01.strDescrSelectionForRpt.szFiltreSelectionPourRpt;
                ClsReportViewer01Local.OpenReportViewer();
            }
            else
            {
                szMessage = "Sélectionner un collaborateur et un mois.";
                // Always shows the message, since no flag is taken to suppress it.
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage);
            }
        }
    }
}
