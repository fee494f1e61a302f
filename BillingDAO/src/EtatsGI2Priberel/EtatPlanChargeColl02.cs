using CalneLia.BillingCore.FileCopier;
using System;
using System.Linq;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using ADODB;
using System.Text.RegularExpressions;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// Builds the workload-plan temporary table TempBudgAct04 for each selected employee, derives
    /// theoretical attendance and the activity gap, fills formatted totals and opens the report.
    /// </summary>
    public class EtatPlanChargeColl02
    {
        ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Every helper library and sibling report class that the methods below call is reached
        /// through this object: CopyLibrary, LibraryBdd, Library, EtatPriberelMois01,
        /// EtatPriberelAbsencesCollEqu01, EtatPlanChargeColl03 and the others. So every database
        /// call in this class goes through it.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Stores both dependencies. It also builds a RenvQrySelectCtrl01 from the same two
        /// references, so that object is handed exactly the arguments and helpers this instance
        /// holds.
        /// </summary>
        public EtatPlanChargeColl02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }






        /// <summary>
        /// True only for rows from the BUA source; every other row, including null or empty
        /// OrigDonnee, is handled as PAM.
        /// </summary>
        bool bTestOrigDataIsFromBuaBagForTempsBudgets(ref StruTbaTbq strTbaTbqArg)
        {
            bool functionReturnValue = false;

            // The test uses the ordinal C# == on the text returned by szNullVide. It is true only
            // when that text is exactly BUA, so any other spelling or case falls into the PAM
            // branch of RensStruTbaTbqForBuaBagPam.
            if ((ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "OrigDonnee")) == "BUA"))
            {
                functionReturnValue = true;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// A group break happens when the engagement number changes; both sides treat null as zero,
        /// so rows with no engagement group together under 0.
        /// </summary>
        bool bTestAjoutHeureDebFinFromTbqRegroupeForTempsBudgets(ref StruTbaTbq strTbaTbqArg)
        {
            bool functionReturnValue = false;

            // The left side is the engagement number saved when the current group started, in
            // InitCpteursFromTbqRegroupeForTempsBudgetsBuaBagPam. The right side is the number on
            // the row just reached by MoveNext. The budget query is ordered by misNoEnreg, so all
            // rows of one engagement arrive together and this single comparison finds the end of
            // each group. Example: numbers 7, 7, 9 give no break on the second row and a break on
            // the third.
            if ((ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.vlNoEnregMission) != ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "misNoEnreg"))))
            {
                functionReturnValue = true;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Adds the current row's minutes and hours into the engagement totals and into its month
        /// slot. It does nothing when there is no date or the minutes are 0, so a row outside the
        /// months mapped by iRenvNoMoisPourTsd still adds to the annual total but to no month.
        /// </summary>
        void CumulNbrHeuresFromTbqRegroupeForTempsBudgetsBuaBagPam(ref StruTbaTbq strTbaTbqArg)
        {
            // Both guards matter. Without a date there is no month to look up, and a row of 0
            // minutes would change nothing anyway. Negative minutes from PAM rows pass this test
            // and lower the totals, which is how transfers take time away from a group.
            if (((ClassesDAO.CopyLibrary.bTesteIsNull(strTbaTbqArg.vDateBuaBagPam) == false) && ((double)strTbaTbqArg.lfNbreMinutesBuaBagPam != 0)))
            {
                // The annual totals are updated before the month is looked up, so they include
                // rows whose month maps to no slot. Example: a group at 120 minutes receiving a
                // BUA row of 90 minutes goes to 210 minutes, and its hours go from 2 to 3.5.
                strTbaTbqArg.strRuptTbq.vlfSomPxMinutes = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.vlfSomPxMinutes) + strTbaTbqArg.lfNbreMinutesBuaBagPam;
                strTbaTbqArg.strRuptTbq.vlfSomPxHeures = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.vlfSomPxHeures) + strTbaTbqArg.lfNbreHeuresBuaBagPam;

                // lMoisDate yields the calendar month of the row date. iRenvNoMoisPourTsd turns it
                // into a report column through strNameMois, which the entry method fills from the
                // form date range before any fill step runs. Only results 1 to 12 have a case, so
                // any other value leaves the twelve slots as they were.
                switch (ClassesDAO.EtatPriberelMois01.iRenvNoMoisPourTsd(ref strTbaTbqArg.strNameMois, ClassesDAO.CopyLibrary.lMoisDate(strTbaTbqArg.vDateBuaBagPam)))
                {
                    case 1:
                        // Each case adds to the minute slot and the hour slot of the same month
                        // from the same row, so within a month the hour slot stays equal to the
                        // minute slot divided by 60. The same pattern repeats unchanged for slots
                        // 2 to 12.
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01) + strTbaTbqArg.lfNbreMinutesBuaBagPam;
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01) + strTbaTbqArg.lfNbreHeuresBuaBagPam;
                        break;
                    case 2:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02) + strTbaTbqArg.lfNbreMinutesBuaBagPam;
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02) + strTbaTbqArg.lfNbreHeuresBuaBagPam;
                        break;
                    case 3:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03) + strTbaTbqArg.lfNbreMinutesBuaBagPam;
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03) + strTbaTbqArg.lfNbreHeuresBuaBagPam;
                        break;
                    case 4:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04) + strTbaTbqArg.lfNbreMinutesBuaBagPam;
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04) + strTbaTbqArg.lfNbreHeuresBuaBagPam;
                        break;
                    case 5:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05) + strTbaTbqArg.lfNbreMinutesBuaBagPam;
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05) + strTbaTbqArg.lfNbreHeuresBuaBagPam;
                        break;
                    case 6:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06) + strTbaTbqArg.lfNbreMinutesBuaBagPam;
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06) + strTbaTbqArg.lfNbreHeuresBuaBagPam;
                        break;
                    case 7:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07) + strTbaTbqArg.lfNbreMinutesBuaBagPam;
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07) + strTbaTbqArg.lfNbreHeuresBuaBagPam;
                        break;
                    case 8:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08) + strTbaTbqArg.lfNbreMinutesBuaBagPam;
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08) + strTbaTbqArg.lfNbreHeuresBuaBagPam;
                        break;
                    case 9:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09) + strTbaTbqArg.lfNbreMinutesBuaBagPam;
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09) + strTbaTbqArg.lfNbreHeuresBuaBagPam;
                        break;
                    case 10:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10) + strTbaTbqArg.lfNbreMinutesBuaBagPam;
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10) + strTbaTbqArg.lfNbreHeuresBuaBagPam;
                        break;
                    case 11:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11) + strTbaTbqArg.lfNbreMinutesBuaBagPam;
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11) + strTbaTbqArg.lfNbreHeuresBuaBagPam;
                        break;
                    case 12:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12) + strTbaTbqArg.lfNbreMinutesBuaBagPam;
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12) + strTbaTbqArg.lfNbreHeuresBuaBagPam;
                        break;
                }
            }
        }

        /// <summary>
        /// Starts a new engagement group with its codes and labels, then adds the current row's
        /// minutes through the same path used for later rows.
        /// </summary>
        void InitCpteursFromTbqRegroupeForTempsBudgetsBuaBagPam(ref StruTbaTbq strTbaTbqArg)
        {
            // Codes and labels are copied only when a group starts. Later rows of the same
            // engagement only add minutes, so the values read from the group's first row describe
            // the whole group when AddEnregRegroupeInTempBudgAct04 writes it.
            strTbaTbqArg.strRuptTbq.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "grpCodeEntite");
            strTbaTbqArg.strRuptTbq.vszCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "grpCodeGroupe");
            strTbaTbqArg.strRuptTbq.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "misCodeDossier");
            strTbaTbqArg.strRuptTbq.vszCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "micCodeMission");
            strTbaTbqArg.strRuptTbq.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "misCodeMillesime");
            strTbaTbqArg.strRuptTbq.szLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "micLibelleMission");
            strTbaTbqArg.strRuptTbq.szLibelleEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "NomEntite0001");
            strTbaTbqArg.strRuptTbq.szLibelleGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "grpLibelle");
            strTbaTbqArg.strRuptTbq.szLibelleDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "nomDossier0001");
            // Label is the engagement label and the vintage code separated by " - "; a null part
            // shows as empty text.
            strTbaTbqArg.strRuptTbq.vszLibelleMissionMillesime = (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "micLibelleMission")) + " - ") + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "misCodeMillesime"));
            // The engagement number saved here is what
            // bTestAjoutHeureDebFinFromTbqRegroupeForTempsBudgets compares against each following
            // row, so it must be set before the loop calls MoveNext again.
            strTbaTbqArg.strRuptTbq.vlNoEnregMission = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "misNoEnreg");

            // For a state R row where the selected employee is both origin and target, this
            // initialiser runs twice on the first row with the same codes. Because this step adds
            // rather than assigns, the second run puts the positive amount on top of the negative
            // one instead of replacing it.
            CumulNbrHeuresFromTbqRegroupeForTempsBudgetsBuaBagPam(ref strTbaTbqArg);
        }

        /// <summary>
        /// Routes one reading of the current row. True starts a group, setting codes, labels and
        /// the engagement number and then adding minutes; false only adds minutes.
        /// RensStruTbaTbqForBuaBagPam calls it once per matched case, so a single PAM row can pass
        /// through it twice with the same flag.
        /// </summary>
        void InitOrCumulNbrHeuresFromTbqRegroupeForTempsBudgets(ref StruTbaTbq strTbaTbqArg, bool bInitArg)
        {
            if (bInitArg == true)
            {
                InitCpteursFromTbqRegroupeForTempsBudgetsBuaBagPam(ref strTbaTbqArg);
            }
            else
            {
                CumulNbrHeuresFromTbqRegroupeForTempsBudgetsBuaBagPam(ref strTbaTbqArg);
            }
        }

        /// <summary>
        /// Reads the minutes, date and employee of the current row according to its source. The
        /// values are reset first so that a PAM row matching no case adds nothing: it has no date
        /// and 0 minutes.
        /// </summary>
        void RensStruTbaTbqForBuaBagPam(ref StruTbaTbq strTbaTbqArg, bool bInitArg)
        {
            // The source is worked out again for every row, because BUA and PAM rows can be mixed
            // inside one engagement group and each source reads different columns.
            strTbaTbqArg.bDatasFromBuaBag = bTestOrigDataIsFromBuaBagForTempsBudgets(ref strTbaTbqArg);

            strTbaTbqArg.vDateBuaBagPam = null;
            // lTypeDataBuBagPam is set below to 1 for BUA, 2 for state C, 3 for the origin side of
            // state R and 4 for the target side. A row that matches no branch keeps 0.
            strTbaTbqArg.lTypeDataBuBagPam = 0;
            strTbaTbqArg.lfNbreHeuresBuaBagPam = 0;
            strTbaTbqArg.lfNbreMinutesBuaBagPam = 0;
            // The employee code and name are cleared for each row and then taken from the column
            // that fits the branch: colCodeCollabo, pamCodeCollaboOrigine or pamCodeCollaboReport.
            // So the group holds the employee read from the latest matching row.
            strTbaTbqArg.strRuptTbq.vszCodeCollabo = null;
            strTbaTbqArg.strRuptTbq.szLibelleCollabo = null;

            if ((strTbaTbqArg.bDatasFromBuaBag == true))
            {
                // BUA rows take their month from bagDateActivite and their employee from
                // colCodeCollabo. The query already restricts these rows to the selected employee,
                // so no further employee test is needed in this branch.
                strTbaTbqArg.vDateBuaBagPam = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "bagDateActivite");
                // Hours are minutes / 60 in floating point. Example: 150 minutes gives 2.5 hours.
                strTbaTbqArg.lfNbreHeuresBuaBagPam = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "bagNombreMinutes")) / 60;
                // Minutes are read again here rather than rebuilt from the hours. The minute
                // totals therefore stay exact, while the hours may carry a repeating fraction: 50
                // minutes give 0.8333 hours.
                strTbaTbqArg.lfNbreMinutesBuaBagPam = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "bagNombreMinutes"));
                strTbaTbqArg.strRuptTbq.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "colCodeCollabo");
                strTbaTbqArg.strRuptTbq.szLibelleCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "colNomCollabo");
                // Type 1 marks a BUA row. The PAM branches below use 2, 3 and 4, so the value
                // shows which branch read the row last.
                strTbaTbqArg.lTypeDataBuBagPam = 1;

                InitOrCumulNbrHeuresFromTbqRegroupeForTempsBudgets(ref strTbaTbqArg, bInitArg);
            }
            else
            {
                //Cas des PAM :
                switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "pamEtat")))
                {
                    // State C takes the minutes away at pamDate and books them to the origin
                    // employee. Example: 120 minutes give -120 minutes and -2 hours. This case
                    // does not compare the selected employee with either code, because the query
                    // has already limited PAM rows to those where that employee is origin or
                    // target.
                    case "C":
                        strTbaTbqArg.vDateBuaBagPam = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "pamDate");
                        strTbaTbqArg.lfNbreHeuresBuaBagPam = 0 - ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "pamNombreMinutes")) / 60;
                        strTbaTbqArg.lfNbreMinutesBuaBagPam = 0 - ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "pamNombreMinutes"));
                        strTbaTbqArg.strRuptTbq.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "pamCodeCollaboOrigine");
                        strTbaTbqArg.strRuptTbq.szLibelleCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "colNomCollaboOrigine");
                        // Type 2 marks a state C row. Its minutes are always negative here,
                        // whatever the stored value, because of the 0 - expression above.
                        strTbaTbqArg.lTypeDataBuBagPam = 2;

                        InitOrCumulNbrHeuresFromTbqRegroupeForTempsBudgets(ref strTbaTbqArg, bInitArg);
                        break;
                    // For state R one row can count twice: negative at pamDate when the employee
                    // is the origin, and positive at pamDateReport when the employee is the
                    // target. When the employee is both, the two amounts cancel.
                    case "R":
                        // Both sides go through szNullVide before the comparison. The selected
                        // employee code comes from vszCodeCollaboTbaTbqFrm, which
                        // RemplirTempBudgAct04ForPlanChargeCollabos sets for each employee before
                        // this fill runs.
                        if ((ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.vszCodeCollaboTbaTbqFrm) == ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "pamCodeCollaboOrigine"))))
                        {
                            strTbaTbqArg.vDateBuaBagPam = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "pamDate");
                            strTbaTbqArg.lfNbreHeuresBuaBagPam = 0 - ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "pamNombreMinutes")) / 60;
                            strTbaTbqArg.lfNbreMinutesBuaBagPam = 0 - ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "pamNombreMinutes"));
                            strTbaTbqArg.strRuptTbq.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "pamCodeCollaboOrigine");
                            strTbaTbqArg.strRuptTbq.szLibelleCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "colNomCollaboOrigine");
                            // Type 3 marks the origin side of a state R row. If the target test
                            // below also matches, it overwrites this with 4.
                            strTbaTbqArg.lTypeDataBuBagPam = 3;

                            InitOrCumulNbrHeuresFromTbqRegroupeForTempsBudgets(ref strTbaTbqArg, bInitArg);
                        }

                        // This test is not an else, so it runs after the origin case has already
                        // added its negative amount to the group.
                        if ((ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.vszCodeCollaboTbaTbqFrm) == ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "pamCodeCollaboReport"))))
                        {
                            // The target side is dated by pamDateReport, so the same minutes can
                            // land in another month slot. Example: when the employee is both
                            // origin and target, 60 minutes moved from one month to the next give
                            // -60 in the first slot and +60 in the second, with an annual total of
                            // 0. When the employee is only the target, only the +60 is added.
                            strTbaTbqArg.vDateBuaBagPam = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "pamDateReport");
                            strTbaTbqArg.lfNbreHeuresBuaBagPam = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "pamNombreMinutes")) / 60;
                            strTbaTbqArg.lfNbreMinutesBuaBagPam = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "pamNombreMinutes"));
                            strTbaTbqArg.strRuptTbq.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "pamCodeCollaboReport");
                            strTbaTbqArg.strRuptTbq.szLibelleCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "colNomCollaboReport");
                            // Type 4 marks the target side. When both R tests match, the value
                            // left is 4 because this branch runs last.
                            strTbaTbqArg.lTypeDataBuBagPam = 4;

                            InitOrCumulNbrHeuresFromTbqRegroupeForTempsBudgets(ref strTbaTbqArg, bInitArg);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Clears the group before reading the first row, because InitCpteurs for BUA/PAM adds into
        /// the totals rather than assigning them.
        /// </summary>
        void InitCpteursFromTbqRegroupeForTempsBudgets(ref StruTbaTbq strTbaTbqArg)
        {
            ClassesDAO.EtatPriberelMois01.RazElementsGroupByTbaStruRuptTbq01(ref strTbaTbqArg);

            RensStruTbaTbqForBuaBagPam(ref strTbaTbqArg, true);
        }

        /// <summary>
        /// This is the adding path for a row of the same engagement. The source and values are read
        /// again with bInitArg false, and the group is not reset, so codes and labels stay as the
        /// group's first row set them.
        /// </summary>
        void CumulNbrHeuresFromTbqRegroupeForTempsBudgets(ref StruTbaTbq strTbaTbqArg)
        {
            RensStruTbaTbqForBuaBagPam(ref strTbaTbqArg, false);
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : RemplirTempBudgAct04WithTempsBudgets
        //'
        //' Description : Remplit la table TempBudgAct04 avec les temps budgets
        //'---------------------------------------------------------------------------
        void RemplirTempBudgAct04WithTempsBudgets(ref StruTbaTbq strTbaTbqArg)
        {
            // Fills the budget rows for one employee from two sources in viewPamBua01: BUA rows
            // for that employee, and PAM rows where the employee is either the origin or the
            // target of a transfer.
            bool bExitDo;
            bool bInitMoment;
            string szSql;
            string szSql01;

            szSql01 = "";

            // One view supplies the BUA columns (bag...), the engagement and file columns, the PAM
            // columns (pam...) and OrigDonnee. The reading code decides which columns to use from
            // OrigDonnee, so every column read by RensStruTbaTbqForBuaBagPam and
            // InitCpteursFromTbqRegroupeForTempsBudgetsBuaBagPam must stay in this list.
            szSql = "Select bagNoEnreg, bagDateActivite, bagNombreMinutes, ";
            szSql = szSql + "colCodeCollabo, colNomCollabo, ";
            szSql = szSql + "misCodeMillesime, micCodeMission, ";
            szSql = szSql + "micLibelleMission, misNoEnreg, grpLibelle, ";
            szSql = szSql + "grpCodeEntite, grpCodeGroupe, misCodeDossier, ";
            szSql = szSql + "NomDossier0001, NomEntite0001, ";
            szSql = szSql + "pamNombreMinutes, pamNoEnregPam, ";
            szSql = szSql + "pamDateReport, pamDate, pamEtat, ";
            szSql = szSql + "pamCodeCollaboOrigine, colNomCollaboOrigine, ";
            szSql = szSql + "pamCodeCollaboReport, colNomCollaboReport, ";
            szSql = szSql + "pamNoEnreg, OrigDonnee ";
            szSql = szSql + "From viewPamBua01 ";

            szSql01 = szSql01 + "(";
            szSql01 = szSql01 + "(";
            // The clause takes the form ((colCodeCollabo = code, BUA) or ((origin = code or target
            // = code), PAM)). The connectives come from AjoutAndSqlWhereFrm and
            // AjoutOrSqlWhereFrm, while each parenthesis is written by hand around those calls, so
            // any edit must keep them balanced.
            szSql01 = szSql01 + "colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeCollaboTbaTbqFrm, false);
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql01);
            szSql01 = szSql01 + "OrigDonnee = 'BUA'";
            szSql01 = szSql01 + ")";
            szSql01 = szSql01 + Strings.Space(1) + "Or" + Strings.Space(1);
            szSql01 = szSql01 + "(";
            szSql01 = szSql01 + "(";
            szSql01 = szSql01 + "pamCodeCollaboOrigine = " + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeCollaboTbaTbqFrm, false);
            ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szSql01);
            szSql01 = szSql01 + "pamCodeCollaboReport = " + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeCollaboTbaTbqFrm, false);
            szSql01 = szSql01 + ")";
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql01);
            szSql01 = szSql01 + "OrigDonnee = 'PAM'";
            szSql01 = szSql01 + ")";
            szSql01 = szSql01 + ")";


            // With a date range, BUA rows are filtered on bagDateActivite, while PAM rows are kept
            // if either the transfer date or the original date falls in the range.
            if (((ClassesDAO.CopyLibrary.bTesteIsNull(strTbaTbqArg.vDateDebFrm) == false) & (ClassesDAO.CopyLibrary.bTesteIsNull(strTbaTbqArg.vDateFinFrm) == false)))
            {
                //=> Condition de date pour limiter la sélection.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql01);
                // The date block is joined to the whole employee block by the helper call above
                // it. The result has the form (employee block) and ((BUA dates, BUA) or ((report
                // date in range or pamDate in range), PAM)). Both bounds of each range use >= and
                // <=, so they are inclusive.
                szSql01 = szSql01 + "(";
                szSql01 = szSql01 + "(";
                szSql01 = szSql01 + "bagDateActivite >= " + ClassesDAO.Library.szRenvDateSQL(strTbaTbqArg.vDateDebFrm, true, false);
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql01);
                szSql01 = szSql01 + "bagDateActivite <= " + ClassesDAO.Library.szRenvDateSQL(strTbaTbqArg.vDateFinFrm, true, false);
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql01);
                szSql01 = szSql01 + "OrigDonnee = 'BUA'";
                szSql01 = szSql01 + ")";
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szSql01);
                szSql01 = szSql01 + "(";
                szSql01 = szSql01 + "(";
                szSql01 = szSql01 + "(";
                // Rows are not filtered again after they are read. When a PAM row is kept because
                // only one of its two dates is in range, the side dated outside the range still
                // goes into the annual group total, and it reaches a month slot only if
                // iRenvNoMoisPourTsd maps that month.
                szSql01 = szSql01 + "pamDateReport >= " + ClassesDAO.Library.szRenvDateSQL(strTbaTbqArg.vDateDebFrm, true, false);
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql01);
                szSql01 = szSql01 + "pamDateReport <= " + ClassesDAO.Library.szRenvDateSQL(strTbaTbqArg.vDateFinFrm, true, false);
                szSql01 = szSql01 + ")";
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szSql01);
                szSql01 = szSql01 + "(";
                szSql01 = szSql01 + "pamDate >= " + ClassesDAO.Library.szRenvDateSQL(strTbaTbqArg.vDateDebFrm, true, false);
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql01);
                szSql01 = szSql01 + "pamDate <= " + ClassesDAO.Library.szRenvDateSQL(strTbaTbqArg.vDateFinFrm, true, false);
                szSql01 = szSql01 + ")";
                szSql01 = szSql01 + ")";
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql01);
                szSql01 = szSql01 + "OrigDonnee = 'PAM'";
                szSql01 = szSql01 + ")";
                szSql01 = szSql01 + ")";
            }

            // szSql01 is never empty at this point, because the employee block is always added
            // above, so the Where keyword is always written.
            if ((Strings.Len(szSql01) > 0))
            {
                szSql01 = Strings.Space(1) + "Where" + Strings.Space(1) + szSql01;
            }

            szSql = szSql + szSql01;

            //=> Tri :

            szSql = szSql + " Order By misNoEnreg";
            // The recordset is opened into JeuCmaOrigADO, the same object that every fill and
            // every later pass uses in turn. Each method closes it at its end before the next
            // method opens it again.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, szSql, strTbaTbqArg.strArg);

            // With no rows the loop is skipped, so nothing is written for this employee and data
            // type. The recordset is still closed below.
            if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).RecordCount > 0))
            {
                ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveFirst();
                // bExitDo ends the loop only after the pass that finds EOF. The group write for
                // the last group happens one pass earlier, in the else branch after MoveNext.
                bExitDo = false;
                // bInitMoment makes the first row start the group inside the loop, so the loop
                // body is the same for the first row and for every later one.
                bInitMoment = true;
                // The group is cleared here and again by InitCpteursFromTbqRegroupeForTempsBudgets
                // on the first row. The clear inside that initialiser is the one that matters for
                // later groups, since it is the only reset between engagements.
                ClassesDAO.EtatPriberelMois01.RazElementsGroupByTbaStruRuptTbq01(ref strTbaTbqArg);

                // Trace for engagement numbers 7, 7, 9. Row one starts group 7. After MoveNext,
                // row two matches and is added. After the next MoveNext, row three breaks, so
                // group 7 is written and group 9 starts from that row. The last MoveNext reaches
                // EOF and group 9 is written; the next pass sees EOF and exits. Each row is read
                // once, before the MoveNext that leaves it.
                while (bExitDo == false)
                {
                    //=> Tant que l'on n'a pas atteint la fin du recordset.

                    if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).EOF == false))
                    {
                        //=> A partir du premier enreg.
                        if (bInitMoment == true)
                        {
                            bInitMoment = false;
                            InitCpteursFromTbqRegroupeForTempsBudgets(ref strTbaTbqArg);
                        }

                        ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveNext();

                        // The break test reads the new current row, so it must run after MoveNext
                        // and only when not at EOF.
                        if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).EOF == false))
                        {
                            // => On va sauvegarder ou cumuler uniquement si l'on n'a pas atteint la fin du recordset.
                            if ((bTestAjoutHeureDebFinFromTbqRegroupeForTempsBudgets(ref strTbaTbqArg) == true))
                            {
                                // => Pour les blocs, lignes qui vont sauter.
                                ClassesDAO.EtatPriberelMois01.AddEnregRegroupeInTempBudgAct04(ref strTbaTbqArg);
                                // The break test has just read the new row, and this initialiser
                                // now reads that same row. So the row that caused the break
                                // becomes the first row of the new group rather than being
                                // skipped.
                                InitCpteursFromTbqRegroupeForTempsBudgets(ref strTbaTbqArg);
                            }
                            else
                            {
                                // => Pour les blocs, lignes qui NE vont PAS sauter.
                                CumulNbrHeuresFromTbqRegroupeForTempsBudgets(ref strTbaTbqArg);
                            }
                        }
                        else
                        {
                            // => Cas particulier de fin de recordset et de saut (bloc, ligne) avant la fin du recordset.
                            ClassesDAO.EtatPriberelMois01.AddEnregRegroupeInTempBudgAct04(ref strTbaTbqArg);
                        }
                    }
                    else
                    {
                        bExitDo = true;
                    }
                }
            }

            ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).Close();
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : CumulNbrHeuresFromTbqRegroupeForTempsPresence
        //'
        //' Description : Cumul des nombres d'heures depuis regroupement des 
        //' temps de présence.
        //'---------------------------------------------------------------------------
        void CumulNbrHeuresFromTbqRegroupeForTempsPresence(ref StruTbaTbq strTbaTbqArg)
        {
            // Adds one attendance row into the employee totals. The month slot is updated only
            // when ptcDateCalendrier is not null.
            double lfNbreHeures;

            lfNbreHeures = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees")) / 60;

            // The annual totals take every row, dated or not; only the month slot needs
            // ptcDateCalendrier. Example: a group at 420 minutes and 7 hours plus a row of 480
            // minutes becomes 900 minutes and 15 hours.
            strTbaTbqArg.strRuptTbq.vlfSomPxMinutes = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.vlfSomPxMinutes) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees"));
            strTbaTbqArg.strRuptTbq.vlfSomPxHeures = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.vlfSomPxHeures) + lfNbreHeures;

            if ((ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcDateCalendrier") == false))
            {
                // The month comes straight from ptcDateCalendrier on the current recordset row,
                // through lMoisDate and the same strNameMois mapping used by the budget fill.
                switch (ClassesDAO.EtatPriberelMois01.iRenvNoMoisPourTsd(ref strTbaTbqArg.strNameMois, ClassesDAO.CopyLibrary.lMoisDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcDateCalendrier"))))
                {
                    case 1:
                        // Minutes and hours for the slot come from the same row value, and the
                        // hours are that value divided by 60, so each month's hour slot stays in
                        // step with its minute slot.
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01) + lfNbreHeures;
                        break;
                    case 2:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02) + lfNbreHeures;
                        break;
                    case 3:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03) + lfNbreHeures;
                        break;
                    case 4:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04) + lfNbreHeures;
                        break;
                    case 5:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05) + lfNbreHeures;
                        break;
                    case 6:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06) + lfNbreHeures;
                        break;
                    case 7:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07) + lfNbreHeures;
                        break;
                    case 8:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08) + lfNbreHeures;
                        break;
                    case 9:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09) + lfNbreHeures;
                        break;
                    case 10:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10) + lfNbreHeures;
                        break;
                    case 11:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11) + lfNbreHeures;
                        break;
                    case 12:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12) + lfNbreHeures;
                        break;
                }
            }
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : InitCpteursFromTbqRegroupeForTempsPresence
        //'
        //' Description : Initialise les compteurs depuis regroupement 
        //' des temps de présence.
        //'---------------------------------------------------------------------------
        void InitCpteursFromTbqRegroupeForTempsPresence(ref StruTbaTbq strTbaTbqArg)
        {
            // Starts the attendance group from the current row by assignment, so no earlier totals
            // are kept.
            double lfNbreHeures;

            // This reset clears whatever the previous fill step or the previous employee left in
            // the group. That matters because this initialiser assigns only the employee, the
            // annual totals and at most one month slot.
            ClassesDAO.EtatPriberelMois01.RazElementsGroupByTbaStruRuptTbq01(ref strTbaTbqArg);

            // Hours are computed once through lfNullZero and reused both for the annual total and
            // for the month slot below.
            lfNbreHeures = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees")) / 60;

            // Code and name come from the joined Collaborateurs row, which the Where restricts to
            // the selected employee, so every row in this recordset carries the same employee.
            strTbaTbqArg.strRuptTbq.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "colCodeCollabo");
            strTbaTbqArg.strRuptTbq.szLibelleCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "colNomCollabo");
            // Unlike the administrative version, the minutes here are taken without lfNullZero, so
            // a null minute value is stored as it comes from the recordset.
            strTbaTbqArg.strRuptTbq.vlfSomPxMinutes = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees");
            strTbaTbqArg.strRuptTbq.vlfSomPxHeures = lfNbreHeures;

            // A row with a null ptcDateCalendrier still sets the annual totals but leaves all
            // twelve month slots as the reset left them.
            if ((ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcDateCalendrier") == false))
            {
                switch (ClassesDAO.EtatPriberelMois01.iRenvNoMoisPourTsd(ref strTbaTbqArg.strNameMois, ClassesDAO.CopyLibrary.lMoisDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcDateCalendrier"))))
                {
                    case 1:
                        // Month slots are assigned rather than added because, right after the
                        // reset, this row is the only one in the group.
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01 = lfNbreHeures;
                        break;
                    case 2:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02 = lfNbreHeures;
                        break;
                    case 3:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03 = lfNbreHeures;
                        break;
                    case 4:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04 = lfNbreHeures;
                        break;
                    case 5:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05 = lfNbreHeures;
                        break;
                    case 6:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06 = lfNbreHeures;
                        break;
                    case 7:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07 = lfNbreHeures;
                        break;
                    case 8:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08 = lfNbreHeures;
                        break;
                    case 9:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09 = lfNbreHeures;
                        break;
                    case 10:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10 = lfNbreHeures;
                        break;
                    case 11:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11 = lfNbreHeures;
                        break;
                    case 12:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcNombreMinutesTravaillees");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12 = lfNbreHeures;
                        break;
                }
            }
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : RemplirTempBudgAct04WithTempsPresence
        //'
        //' Description : Remplit la table TempBudgAct04 avec les temps 
        //' des temps de présence réel.
        //'---------------------------------------------------------------------------
        void RemplirTempBudgAct04WithTempsPresence(ref StruTbaTbq strTbaTbqArg)
        {
            bool bExitDo;
            bool bInitMoment;
            string szSql;
            string szSql01;

            szSql01 = "";

            // The attendance query has no Order By. This is harmless only because the break test
            // used below always returns false, so all rows fall into one group.
            szSql = "Select Col01.colCodeCollabo, Ptc01.ptcDateCalendrier, ";
            szSql = szSql + "Ptc01.ptcNombreMinutesTravaillees, ";
            szSql = szSql + "Col01.colCodeCollabo, Col01.colNomCollabo ";
            szSql = szSql + "From PlageTpsCalendColl As Ptc01 ";
            // Attendance rows reach the employee through two joins: each ptcNoEnregCao points to a
            // CalendrierCollaborateur record, and that record's caoNoEnregCol points to a
            // Collaborateurs row.
            szSql = szSql + "Inner Join CalendrierCollaborateur As Cao01 On (Cao01.caoNoEnreg = Ptc01.ptcNoEnregCao) ";
            szSql = szSql + "Inner Join Collaborateurs As Col01 On (Cao01.caoNoEnregCol = Col01.colNoEnreg) ";

            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql01);
            // The employee condition is always appended, so szSql01 is not empty when the Where
            // keyword is added below. This holds even if the helper call just before it adds
            // nothing to an empty string.
            szSql01 = szSql01 + " Col01.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeCollaboTbaTbqFrm, false);

            if (((ClassesDAO.CopyLibrary.bTesteIsNull(strTbaTbqArg.vDateDebFrm) == false) & (ClassesDAO.CopyLibrary.bTesteIsNull(strTbaTbqArg.vDateFinFrm) == false)))
            {
                //=> Condition de date pour limiter la sélection.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql01);
                // Both bounds apply to ptcDateCalendrier and are inclusive. If either form date is
                // null, this block is skipped and every date for the employee is selected.
                szSql01 = szSql01 + " Ptc01.ptcDateCalendrier >= " + ClassesDAO.Library.szRenvDateSQL(strTbaTbqArg.vDateDebFrm, true, false);
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql01);
                szSql01 = szSql01 + " Ptc01.ptcDateCalendrier <= " + ClassesDAO.Library.szRenvDateSQL(strTbaTbqArg.vDateFinFrm, true, false);
            }

            if ((Strings.Len(szSql01) > 0))
            {
                szSql01 = Strings.Space(1) + "Where" + Strings.Space(1) + szSql01;
            }

            szSql = szSql + szSql01;

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, szSql, strTbaTbqArg.strArg);

            // bTestAjoutHeureDebFinFromTbqRegroupeForAbsences always returns false. So this loop
            // starts one group on the first row, adds every later row, and writes exactly one
            // attendance row for the employee when EOF is reached, or none when the query returns
            // nothing.
            if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).RecordCount > 0))
            {
                ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveFirst();
                bExitDo = false;
                bInitMoment = true;
                ClassesDAO.EtatPriberelMois01.RazElementsGroupByTbaStruRuptTbq01(ref strTbaTbqArg);

                while (bExitDo == false)
                {
                    //=> Tant que l'on n'a pas atteint la fin du recordset.

                    if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).EOF == false))
                    {
                        //=> A partir du premier enreg.
                        if (bInitMoment == true)
                        {
                            bInitMoment = false;
                            InitCpteursFromTbqRegroupeForTempsPresence(ref strTbaTbqArg);
                        }

                        ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveNext();

                        if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).EOF == false))
                        {
                            // => On va sauvegarder ou cumuler uniquement si l'on n'a pas atteint la fin du recordset.
                            if ((bTestAjoutHeureDebFinFromTbqRegroupeForAbsences(ref strTbaTbqArg) == true))
                            {
                                // => Pour les blocs, lignes qui vont sauter.
                                ClassesDAO.EtatPriberelMois01.AddEnregRegroupeInTempBudgAct04(ref strTbaTbqArg);
                                InitCpteursFromTbqRegroupeForTempsPresence(ref strTbaTbqArg);
                            }
                            else
                            {
                                // => Pour les blocs, lignes qui NE vont PAS sauter.
                                CumulNbrHeuresFromTbqRegroupeForTempsPresence(ref strTbaTbqArg);
                            }
                        }
                        else
                        {
                            // => Cas particulier de fin de recordset et de saut (bloc, ligne) avant la fin du recordset.
                            ClassesDAO.EtatPriberelMois01.AddEnregRegroupeInTempBudgAct04(ref strTbaTbqArg);
                        }
                    }
                    else
                    {
                        bExitDo = true;
                    }
                }
            }

            ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).Close();
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : CumulNbrHeuresFromTbqRegroupeForTempsAdministratif
        //'
        //' Description : Cumul des nombres d'heures depuis regroupement des 
        //' temps administratif.
        //'---------------------------------------------------------------------------
        void CumulNbrHeuresFromTbqRegroupeForTempsAdministratif(ref StruTbaTbq strTbaTbqArg)
        {
            // Administrative rows are placed in a month by ptdDateFin, the end of the period, not
            // its start.
            double lfNbreHeures;

            // Example: 150 administrative minutes give 2.5 hours. lfNullZero is applied before the
            // division, so the same expression is used for the minutes added below.
            lfNbreHeures = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif")) / 60;

            // As in the attendance version, the annual totals take every row, and only the month
            // slot needs a non-null ptdDateFin.
            strTbaTbqArg.strRuptTbq.vlfSomPxMinutes = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.vlfSomPxMinutes) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
            strTbaTbqArg.strRuptTbq.vlfSomPxHeures = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.vlfSomPxHeures) + lfNbreHeures;

            if ((ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdDateFin") == false))
            {
                // The month comes from ptdDateFin, so a period that starts in one month and ends
                // in the next is counted entirely in the later month's slot.
                switch (ClassesDAO.EtatPriberelMois01.iRenvNoMoisPourTsd(ref strTbaTbqArg.strNameMois, ClassesDAO.CopyLibrary.lMoisDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdDateFin"))))
                {
                    case 1:
                        // Minutes and hours for the slot come from the same row, so for each month
                        // the hour slot stays equal to the minute slot divided by 60.
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01) + lfNbreHeures;
                        break;
                    case 2:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02) + lfNbreHeures;
                        break;
                    case 3:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03) + lfNbreHeures;
                        break;
                    case 4:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04) + lfNbreHeures;
                        break;
                    case 5:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05) + lfNbreHeures;
                        break;
                    case 6:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06) + lfNbreHeures;
                        break;
                    case 7:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07) + lfNbreHeures;
                        break;
                    case 8:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08) + lfNbreHeures;
                        break;
                    case 9:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09) + lfNbreHeures;
                        break;
                    case 10:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10) + lfNbreHeures;
                        break;
                    case 11:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11) + lfNbreHeures;
                        break;
                    case 12:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12) + lfNbreHeures;
                        break;
                }
            }
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : InitCpteursFromTbqRegroupeForTempsAdministratif
        //'
        //' Description : Initialise les compteurs depuis regroupement 
        //' des temps administratif.
        //'---------------------------------------------------------------------------
        void InitCpteursFromTbqRegroupeForTempsAdministratif(ref StruTbaTbq strTbaTbqArg)
        {
            double lfNbreHeures;

            // Clears values left by the previous fill step or employee before the assignments
            // below, which set only the employee, the annual totals and at most one month slot.
            ClassesDAO.EtatPriberelMois01.RazElementsGroupByTbaStruRuptTbq01(ref strTbaTbqArg);

            lfNbreHeures = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif")) / 60;

            strTbaTbqArg.strRuptTbq.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "colCodeCollabo");
            strTbaTbqArg.strRuptTbq.szLibelleCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "colNomCollabo");
            // Unlike the attendance initialiser, the minutes here pass through lfNullZero before
            // they are stored in the group's minute total.
            strTbaTbqArg.strRuptTbq.vlfSomPxMinutes = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
            strTbaTbqArg.strRuptTbq.vlfSomPxHeures = lfNbreHeures;

            // A null ptdDateFin leaves all month slots as the reset left them, while the annual
            // totals above are still set.
            if ((ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdDateFin") == false))
            {
                switch (ClassesDAO.EtatPriberelMois01.iRenvNoMoisPourTsd(ref strTbaTbqArg.strNameMois, ClassesDAO.CopyLibrary.lMoisDate(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdDateFin"))))
                {
                    case 1:
                        // Assigned because this is the first row of the group. Later rows of the
                        // same employee go through
                        // CumulNbrHeuresFromTbqRegroupeForTempsAdministratif, which adds.
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01 = lfNbreHeures;
                        break;
                    case 2:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02 = lfNbreHeures;
                        break;
                    case 3:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03 = lfNbreHeures;
                        break;
                    case 4:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04 = lfNbreHeures;
                        break;
                    case 5:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05 = lfNbreHeures;
                        break;
                    case 6:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06 = lfNbreHeures;
                        break;
                    case 7:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07 = lfNbreHeures;
                        break;
                    case 8:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08 = lfNbreHeures;
                        break;
                    case 9:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09 = lfNbreHeures;
                        break;
                    case 10:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10 = lfNbreHeures;
                        break;
                    case 11:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11 = lfNbreHeures;
                        break;
                    case 12:
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12 = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptdNombreMinutesTempsAdministratif"));
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12 = lfNbreHeures;
                        break;
                }
            }
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : RemplirTempBudgAct04WithTempsAdministratif
        //'
        //' Description : Remplit la table TempBudgAct04 avec les temps 
        //' administratifs.
        //'---------------------------------------------------------------------------
        void RemplirTempBudgAct04WithTempsAdministratif(ref StruTbaTbq strTbaTbqArg)
        {
            bool bExitDo;
            bool bInitMoment;
            string szSql;
            string szSql01;

            szSql01 = "";

            szSql = "Select Col01.colCodeCollabo, Ptd01.ptdDateDebut, Ptd01.ptdDateFin, ";
            szSql = szSql + "Ptd01.ptdNombreMinutesTempsAdministratif, ";
            szSql = szSql + "Col01.colCodeCollabo, Col01.colNomCollabo ";
            szSql = szSql + "From PlageTpsCalendCollTpsAdm As Ptd01 ";
            // The same two-step join as the attendance query: CalendrierCollaborateur through
            // ptdNoEnregCao, then Collaborateurs through caoNoEnregCol, so the employee filter can
            // use colCodeCollabo.
            szSql = szSql + "Inner Join CalendrierCollaborateur As Cao01 On (Cao01.caoNoEnreg = Ptd01.ptdNoEnregCao) ";
            szSql = szSql + "Inner Join Collaborateurs As Col01 On (Cao01.caoNoEnregCol = Col01.colNoEnreg) ";

            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql01);
            // The employee condition is always present, so szSql01 is never empty when Where is
            // prefixed below.
            szSql01 = szSql01 + " Col01.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeCollaboTbaTbqFrm, false);

            // Only periods lying wholly inside the date range are selected: the start on or after
            // the first date and the end on or before the last.
            if (((ClassesDAO.CopyLibrary.bTesteIsNull(strTbaTbqArg.vDateDebFrm) == false) & (ClassesDAO.CopyLibrary.bTesteIsNull(strTbaTbqArg.vDateFinFrm) == false)))
            {
                //=> Condition de date pour limiter la sélection.
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql01);
                // Example: a period that starts before the first form date and ends inside the
                // range fails the start test. It is left out entirely, so none of its minutes are
                // counted for that range.
                szSql01 = szSql01 + " Ptd01.ptdDateDebut >= " + ClassesDAO.Library.szRenvDateSQL(strTbaTbqArg.vDateDebFrm, true, false);
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql01);
                szSql01 = szSql01 + " Ptd01.ptdDateFin <= " + ClassesDAO.Library.szRenvDateSQL(strTbaTbqArg.vDateFinFrm, true, false);
            }

            if ((Strings.Len(szSql01) > 0))
            {
                szSql01 = Strings.Space(1) + "Where" + Strings.Space(1) + szSql01;
            }

            szSql = szSql + szSql01;

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, szSql, strTbaTbqArg.strArg);

            // As with attendance, the break test never fires, so this loop writes a single
            // administrative row per employee, or none when no period matches.
            if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).RecordCount > 0))
            {
                ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveFirst();
                bExitDo = false;
                bInitMoment = true;
                ClassesDAO.EtatPriberelMois01.RazElementsGroupByTbaStruRuptTbq01(ref strTbaTbqArg);

                while (bExitDo == false)
                {
                    //=> Tant que l'on n'a pas atteint la fin du recordset.

                    if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).EOF == false))
                    {
                        //=> A partir du premier enreg.
                        if (bInitMoment == true)
                        {
                            bInitMoment = false;
                            InitCpteursFromTbqRegroupeForTempsAdministratif(ref strTbaTbqArg);
                        }

                        ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveNext();

                        if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).EOF == false))
                        {
                            // => On va sauvegarder ou cumuler uniquement si l'on n'a pas atteint la fin du recordset.
                            if ((bTestAjoutHeureDebFinFromTbqRegroupeForAbsences(ref strTbaTbqArg) == true))
                            {
                                // => Pour les blocs, lignes qui vont sauter.
                                ClassesDAO.EtatPriberelMois01.AddEnregRegroupeInTempBudgAct04(ref strTbaTbqArg);
                                InitCpteursFromTbqRegroupeForTempsAdministratif(ref strTbaTbqArg);
                            }
                            else
                            {
                                // => Pour les blocs, lignes qui NE vont PAS sauter.
                                CumulNbrHeuresFromTbqRegroupeForTempsAdministratif(ref strTbaTbqArg);
                            }
                        }
                        else
                        {
                            // => Cas particulier de fin de recordset et de saut (bloc, ligne) avant la fin du recordset.
                            ClassesDAO.EtatPriberelMois01.AddEnregRegroupeInTempBudgAct04(ref strTbaTbqArg);
                        }
                    }
                    else
                    {
                        bExitDo = true;
                    }
                }
            }

            ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).Close();
        }

        /// <summary>
        /// Always returns false, so the loops that use it never break into groups and write one row
        /// per employee.
        /// </summary>
        bool bTestAjoutHeureDebFinFromTbqRegroupeForAbsences(ref StruTbaTbq strTbaTbqArg)
        {
            bool functionReturnValue = false;

            functionReturnValue = false;

            return functionReturnValue;
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : RemplirTempBudgAct04WithAbsences
        //'
        //' Description : Remplit la table TempBudgAct04 avec les temps articulés
        //' sur des absences, des congés, des RTT (Temps de présence à déduire).
        //'---------------------------------------------------------------------------
        void RemplirTempBudgAct04WithAbsences(ref StruTbaTbq strTbaTbqArg)
        {
            // Absences for one employee, every day except public holidays; the query comes from
            // EtatPriberelAbsencesCollEqu01 and depends on the flags set just below.
            bool bExitDo;
            bool bInitMoment;
            string szSql;

            //=> Pour avoir les institutions cumulées avec les collaborateurs, comme la table temporaire avec l'ordre du tri.
            strTbaTbqArg.strOrderByTbaTbq.bExisteNomEquipe = false;
            // These flags and the two absence options below are held in strTbaTbqArg and stay as
            // set here for the rest of the run, until another step changes them.
            strTbaTbqArg.strOrderByTbaTbq.bExisteCodeCollabo = true;
            //Prendre tous les jours, sauf les jours fériés.
            strTbaTbqArg.bCongesPayesRttSeuls = false;
            strTbaTbqArg.strRuptTbq.bAllAbsencesSaufJoursFeries = true;

            // The query text comes from EtatPriberelAbsencesCollEqu01 and depends on the employee
            // code and the flags above. Its rows are then read through that class's
            // InitCpteursFromTbqRegroupeForAbsences and CumulNbrHeuresFromTbqRegroupeForAbsences,
            // which this loop calls instead of its own.
            szSql = ClassesDAO.EtatPriberelAbsencesCollEqu01.szRenvQryForAbsencesTbaTbq(ref strTbaTbqArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, szSql, strTbaTbqArg.strArg);

            // As the break test never fires, at most one absence row per employee is written.
            if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).RecordCount > 0))
            {
                ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveFirst();
                bExitDo = false;
                bInitMoment = true;
                ClassesDAO.EtatPriberelMois01.RazElementsGroupByTbaStruRuptTbq01(ref strTbaTbqArg);

                while (bExitDo == false)
                {
                    //=> Tant que l'on n'a pas atteint la fin du recordset.

                    if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).EOF == false))
                    {
                        //=> A partir du premier enreg.
                        if (bInitMoment == true)
                        {
                            bInitMoment = false;
                            // The absence initialiser belongs to EtatPriberelAbsencesCollEqu01.
                            // Whatever it assigns replaces the group state that the reset above
                            // left.
                            ClassesDAO.EtatPriberelAbsencesCollEqu01.InitCpteursFromTbqRegroupeForAbsences(ref strTbaTbqArg);
                        }

                        ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveNext();

                        if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).EOF == false))
                        {
                            // => On va sauvegarder ou cumuler uniquement si l'on n'a pas atteint la fin du recordset.
                            if ((bTestAjoutHeureDebFinFromTbqRegroupeForAbsences(ref strTbaTbqArg) == true))
                            {
                                // => Pour les blocs, lignes qui vont sauter.
                                ClassesDAO.EtatPriberelMois01.AddEnregRegroupeInTempBudgAct04(ref strTbaTbqArg);
                                ClassesDAO.EtatPriberelAbsencesCollEqu01.InitCpteursFromTbqRegroupeForAbsences(ref strTbaTbqArg);
                            }
                            else
                            {
                                // => Pour les blocs, lignes qui NE vont PAS sauter.
                                ClassesDAO.EtatPriberelAbsencesCollEqu01.CumulNbrHeuresFromTbqRegroupeForAbsences(ref strTbaTbqArg);
                            }
                        }
                        else
                        {
                            // => Cas particulier de fin de recordset et de saut (bloc, ligne) avant la fin du recordset.
                            ClassesDAO.EtatPriberelMois01.AddEnregRegroupeInTempBudgAct04(ref strTbaTbqArg);
                        }
                    }
                    else
                    {
                        bExitDo = true;
                    }
                }
            }

            ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).Close();
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : RemplirTempBudgAct04ForPlanChargeCollabos
        //'
        //' Description : Remplit la table TempBudgAct04 pour Plan de charge 
        //' Collaborateur. 
        //'---------------------------------------------------------------------------
        void RemplirTempBudgAct04ForPlanChargeCollabos(ref StruTbaTbq strTbaTbqArg)
        {
            // Loops over the employees selected for this workstation under the PLAN_CHARGE_COLL
            // application code and adds, for each one, the four data types in the order absences,
            // administrative, real attendance, budgets.
            bool bExitDo;
            string szSql;

            //=> Ici on ignore le rédacteur ==> Tous les collaborateurs apparaissent.
            szSql = "Select tcoCodeCollabo From TempCollabo";
            szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1);
            szSql = szSql + "tcoNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
            szSql = szSql + " And tcoCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL("PLAN_CHARGE_COLL", false);
            // Sorted by code, so employees are processed, and their rows appended, in code order.
            szSql = szSql + " Order By tcoCodeCollabo";

            // Uses JeuTcoOrigADO, separate from JeuCmaOrigADO. Each fill step opens and closes
            // JeuCmaOrigADO, while this employee recordset must stay open and positioned across
            // all four steps.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuTcoOrigADO, szSql, strTbaTbqArg.strArg);

            if ((((ADODB._Recordset)strTbaTbqArg.JeuTcoOrigADO).RecordCount > 0))
            {
                ((ADODB._Recordset)strTbaTbqArg.JeuTcoOrigADO).MoveFirst();
                bExitDo = false;

                // The loop ends only at EOF of the employee recordset. Each pass runs four
                // complete fills, each with its own query, for one employee.
                while (bExitDo == false)
                {
                    //=> Tant que l'on n'a pas atteint la fin du recordset.

                    if ((((ADODB._Recordset)strTbaTbqArg.JeuTcoOrigADO).EOF == false))
                    {
                        // The current employee code drives every fill step below, so it must be
                        // set before them.
                        strTbaTbqArg.vszCodeCollaboTbaTbqFrm = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuTcoOrigADO, "tcoCodeCollabo");

                        //=> absences :
                        strTbaTbqArg.strRuptTbq.vszTypeData = "4TPS_ABS_RTT_CP";
                        // Absences, administrative time, theoretical attendance and the gap are
                        // flagged as totals; budgets is the only type flagged as detail and real
                        // attendance is neither.
                        strTbaTbqArg.strConstTbq.viTotalPlanDeChargeCollabo = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strTbaTbqArg.strConstTbq.viDetailPlanDeChargeCollabo = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        // The label is written with the rows of this type. The number in brackets
                        // matches the gap label (2)-(1+3+4) used by
                        // InitCpteursFromTbqEcartActivite.
                        strTbaTbqArg.strConstTbq.szLibelleForTotalPlanDeChargeCollabo = "Absences - congés (4)";
                        RemplirTempBudgAct04WithAbsences(ref strTbaTbqArg);

                        //=> temps administratif :
                        strTbaTbqArg.strRuptTbq.vszTypeData = "3TPS_ADM";
                        strTbaTbqArg.strConstTbq.viTotalPlanDeChargeCollabo = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strTbaTbqArg.strConstTbq.viDetailPlanDeChargeCollabo = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        strTbaTbqArg.strConstTbq.szLibelleForTotalPlanDeChargeCollabo = "Temps administratif (3)";
                        RemplirTempBudgAct04WithTempsAdministratif(ref strTbaTbqArg);

                        //=> temps réel :
                        strTbaTbqArg.strRuptTbq.vszTypeData = "2TPS_PRESENCE_REEL";
                        // Real attendance is flagged neither as total nor as detail.
                        // CalculerTempsTheorique later reads these rows together with the absences
                        // to build the theoretical total row.
                        strTbaTbqArg.strConstTbq.viTotalPlanDeChargeCollabo = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        strTbaTbqArg.strConstTbq.viDetailPlanDeChargeCollabo = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        strTbaTbqArg.strConstTbq.szLibelleForTotalPlanDeChargeCollabo = "Temps présence réel";
                        RemplirTempBudgAct04WithTempsPresence(ref strTbaTbqArg);

                        //=> budgets :
                        strTbaTbqArg.strRuptTbq.vszTypeData = "1TPS_BUDGET";
                        strTbaTbqArg.strConstTbq.viTotalPlanDeChargeCollabo = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        strTbaTbqArg.strConstTbq.viDetailPlanDeChargeCollabo = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strTbaTbqArg.strConstTbq.szLibelleForTotalPlanDeChargeCollabo = "Temps budgétés";
                        // Budgets are filled last for each employee. This is the only fill whose
                        // break test can fire, so it can write several rows per employee, one per
                        // engagement number.
                        RemplirTempBudgAct04WithTempsBudgets(ref strTbaTbqArg);

                        ((ADODB._Recordset)strTbaTbqArg.JeuTcoOrigADO).MoveNext();
                    }
                    else
                    {
                        bExitDo = true;
                    }
                }
            }

            // This recordset is released here, whereas the per-step recordsets are closed with
            // Close and reused for the next employee.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strTbaTbqArg.JeuTcoOrigADO);
        }









        //'---------------------------------------------------------------------------
        //' Nom de la fonction : CalculerTempsTheorique
        //'
        //' Description : Modifier les temps 'réels' de présence, absences en 
        //' calculant les temps théoriques
        //'---------------------------------------------------------------------------
        void CalculerTempsTheorique(ref StruTbaTbq strTbaTbqArg)
        {
            bool bExitDo;
            string szSql;
            // Annual total in whole minutes, rebuilt from zero for each employee group and used
            // both for the numeric total and for the annual text in the UPDATE.
            int lSomMinute;
            //=> Le temps d'absences, de congés, de RTT théorique
            ADODB.Recordset JeuAbsenceConges01ADO = new ADODB.Recordset();

            // Adds attendance (type 2 real) and absences (type 4) per employee and month; the
            // result is written as the theoretical attendance row.
            szSql = "Select tbqCodeCollabo, tbqLibelleCollabo, ";
            szSql = szSql + "Sum(tbqMois01DureeMinutesTotal) As SomMois01DureeMinutesTotalPlanNb, ";
            szSql = szSql + "Sum(tbqMois02DureeMinutesTotal) As SomMois02DureeMinutesTotalPlanNb, ";
            szSql = szSql + "Sum(tbqMois03DureeMinutesTotal) As SomMois03DureeMinutesTotalPlanNb, ";
            szSql = szSql + "Sum(tbqMois04DureeMinutesTotal) As SomMois04DureeMinutesTotalPlanNb, ";
            szSql = szSql + "Sum(tbqMois05DureeMinutesTotal) As SomMois05DureeMinutesTotalPlanNb, ";
            szSql = szSql + "Sum(tbqMois06DureeMinutesTotal) As SomMois06DureeMinutesTotalPlanNb, ";
            szSql = szSql + "Sum(tbqMois07DureeMinutesTotal) As SomMois07DureeMinutesTotalPlanNb, ";
            szSql = szSql + "Sum(tbqMois08DureeMinutesTotal) As SomMois08DureeMinutesTotalPlanNb, ";
            szSql = szSql + "Sum(tbqMois09DureeMinutesTotal) As SomMois09DureeMinutesTotalPlanNb, ";
            szSql = szSql + "Sum(tbqMois10DureeMinutesTotal) As SomMois10DureeMinutesTotalPlanNb, ";
            szSql = szSql + "Sum(tbqMois11DureeMinutesTotal) As SomMois11DureeMinutesTotalPlanNb, ";
            szSql = szSql + "Sum(tbqMois12DureeMinutesTotal) As SomMois12DureeMinutesTotalPlanNb ";
            szSql = szSql + "From TempBudgAct04 ";
            // Wherever this helper opens the Where clause it is given true as its first argument,
            // as here and in szRenvFieldsSumTbqAndClausesFromWhere. The UPDATE further down writes
            // Where itself and passes false.
            szSql = szSql + ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            szSql = szSql + " And tbqTypeData In (" + ClassesDAO.Library.szRenvChaineSQL("2TPS_PRESENCE_REEL", true);
            szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("4TPS_ABS_RTT_CP", false);
            // An employee with no attendance and no absences has no group here and so gets no
            // theoretical row.
            szSql = szSql + ") Group by tbqCodeCollabo, tbqLibelleCollabo";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(JeuAbsenceConges01ADO, szSql, strTbaTbqArg.strArg);

            // One loop pass per employee group. No control break is needed here, because the SQL
            // Group By has already combined the attendance and absence rows.
            if ((((ADODB._Recordset)JeuAbsenceConges01ADO).RecordCount > 0))
            {
                ((ADODB._Recordset)JeuAbsenceConges01ADO).MoveFirst();
                bExitDo = false;

                while (bExitDo == false)
                {
                    //=> Tant que l'on n'a pas atteint la fin du recordset.

                    if ((((ADODB._Recordset)JeuAbsenceConges01ADO).EOF == false))
                    {
                        //=> Calcul du temps de présence réel - les absences, congés, RTT.
                        lSomMinute = 0;
                        // Each monthly sum is rounded to an integer before adding, so the annual
                        // total matches the hour-minute text written below, which uses the same
                        // rounded values.
                        lSomMinute = lSomMinute + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois01DureeMinutesTotalPlanNb")));
                        lSomMinute = lSomMinute + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois02DureeMinutesTotalPlanNb")));
                        lSomMinute = lSomMinute + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois03DureeMinutesTotalPlanNb")));
                        lSomMinute = lSomMinute + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois04DureeMinutesTotalPlanNb")));
                        lSomMinute = lSomMinute + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois05DureeMinutesTotalPlanNb")));
                        lSomMinute = lSomMinute + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois06DureeMinutesTotalPlanNb")));
                        lSomMinute = lSomMinute + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois07DureeMinutesTotalPlanNb")));
                        lSomMinute = lSomMinute + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois08DureeMinutesTotalPlanNb")));
                        lSomMinute = lSomMinute + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois09DureeMinutesTotalPlanNb")));
                        lSomMinute = lSomMinute + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois10DureeMinutesTotalPlanNb")));
                        lSomMinute = lSomMinute + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois11DureeMinutesTotalPlanNb")));
                        lSomMinute = lSomMinute + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois12DureeMinutesTotalPlanNb")));

                        // The group structure is cleared before each employee, so values from the
                        // previous employee or earlier fill steps cannot leak into this row.
                        ClassesDAO.EtatPriberelMois01.RazElementsGroupByTbaStruRuptTbq01(ref strTbaTbqArg);

                        //=> Type d'enreg. que l'on va ajouter dans la table.
                        strTbaTbqArg.strRuptTbq.vszTypeData = "2TPS_PRESENCE_THEO";
                        strTbaTbqArg.strConstTbq.viTotalPlanDeChargeCollabo = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strTbaTbqArg.strConstTbq.viDetailPlanDeChargeCollabo = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                        strTbaTbqArg.strConstTbq.szLibelleForTotalPlanDeChargeCollabo = "Temps de présence théorique (2)";

                        strTbaTbqArg.strRuptTbq.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(JeuAbsenceConges01ADO, "tbqCodeCollabo");
                        strTbaTbqArg.strRuptTbq.szLibelleCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(JeuAbsenceConges01ADO, "tbqLibelleCollabo");
                        // Example: monthly sums of 9000 and 8400 minutes give lSomMinute 17400,
                        // and the line below turns that into 290 hours.
                        strTbaTbqArg.strRuptTbq.vlfSomPxMinutes = lSomMinute;
                        // Divides by 60d so the hours keep their fraction. Example: 90 minutes
                        // gives 1.5 hours.
                        strTbaTbqArg.strRuptTbq.vlfSomPxHeures = lSomMinute / 60d;

                        // Month slots take the raw sums, without lNombreDoubleToInt or lfNullZero.
                        // A month with fractional minutes keeps its fraction here, while the
                        // annual total and the text columns use the integer value.
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois01DureeMinutesTotalPlanNb");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois01DureeMinutesTotalPlanNb") / 60;
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois02DureeMinutesTotalPlanNb");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois02DureeMinutesTotalPlanNb") / 60;
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois03DureeMinutesTotalPlanNb");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois03DureeMinutesTotalPlanNb") / 60;
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois04DureeMinutesTotalPlanNb");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois04DureeMinutesTotalPlanNb") / 60;
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois05DureeMinutesTotalPlanNb");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois05DureeMinutesTotalPlanNb") / 60;
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois06DureeMinutesTotalPlanNb");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois06DureeMinutesTotalPlanNb") / 60;
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois07DureeMinutesTotalPlanNb");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois07DureeMinutesTotalPlanNb") / 60;
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois08DureeMinutesTotalPlanNb");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois08DureeMinutesTotalPlanNb") / 60;
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois09DureeMinutesTotalPlanNb");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois09DureeMinutesTotalPlanNb") / 60;
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois10DureeMinutesTotalPlanNb");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois10DureeMinutesTotalPlanNb") / 60;
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois11DureeMinutesTotalPlanNb");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois11DureeMinutesTotalPlanNb") / 60;
                        strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois12DureeMinutesTotalPlanNb");
                        strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois12DureeMinutesTotalPlanNb") / 60;

                        // The row must be written first, because the UPDATE below finds it by
                        // employee and type 2TPS_PRESENCE_THEO.
                        ClassesDAO.EtatPriberelMois01.AddEnregRegroupeInTempBudgAct04(ref strTbaTbqArg);

                        // Writes each month as hour-minute text on the theoretical row just added;
                        // only the last assignment passes false to szRenvChaineSQL, so that flag
                        // is what keeps a separator off the final column.
                        szSql = "UPDATE TempBudgAct04 SET ";
                        szSql = szSql + "tbqMois01HourMinChaineTotal = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois01DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql + "tbqMois02HourMinChaineTotal = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois02DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql + "tbqMois03HourMinChaineTotal = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois03DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql + "tbqMois04HourMinChaineTotal = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois04DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql + "tbqMois05HourMinChaineTotal = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois05DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql + "tbqMois06HourMinChaineTotal = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois06DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql + "tbqMois07HourMinChaineTotal = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois07DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql + "tbqMois08HourMinChaineTotal = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois08DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql + "tbqMois09HourMinChaineTotal = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois09DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql + "tbqMois10HourMinChaineTotal = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois10DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql + "tbqMois11HourMinChaineTotal = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois11DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql + "tbqMois12HourMinChaineTotal = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(JeuAbsenceConges01ADO, "SomMois12DureeMinutesTotalPlanNb"))), false, null), true);
                        szSql = szSql + "tbqTotalGenHourMinChaineTotal = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(lSomMinute, false, null), false);
                        szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1);
                        szSql = szSql + "tbqCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(JeuAbsenceConges01ADO, "tbqCodeCollabo"), false);
                        szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
                        // Limits the update to this workstation's and this application's rows, so
                        // other sessions sharing TempBudgAct04 are left untouched.
                        szSql = szSql + ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, false, true);
                        szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
                        szSql = szSql + "TempBudgAct04.tbqTypeData = " + ClassesDAO.Library.szRenvChaineSQL("2TPS_PRESENCE_THEO", false);

                        // The statement runs once for each employee, right after that employee's
                        // row is added. Every statement this class executes is passed
                        // EnumAffDialogException.Yes and EnumEndPrgException.Yes.
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

                        ((ADODB._Recordset)JeuAbsenceConges01ADO).MoveNext();
                    }
                    else
                    {
                        bExitDo = true;
                    }
                }
            }

            // Released here because this recordset was created locally for this method, unlike
            // JeuCmaOrigADO, which the shared structure keeps and reuses.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(JeuAbsenceConges01ADO);
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : RenvTotalMinutesAnEcartActiviteWithSens
        //'
        //' Description : Renvoie le total des minutes en cumulé sur l'année pour
        //' les regroupements sur Tbq.
        //'---------------------------------------------------------------------------
        void RenvTotalMinutesAnEcartActiviteWithSens(ref StruTbaTbq strTbaTbqArg)
        {
            // Annual total for one row, with each month rounded to an integer before the sign is
            // applied. Example: months of 600 and 300 minutes with sign -1 give lTotAn = -900.
            strTbaTbqArg.lTotAn = 0;
            // lSens must already have been set for this same row by
            // RechSensForAdditionEcartActivite. With a sign of 0 every term is 0, so lTotAn stays
            // 0.
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + (strTbaTbqArg.lSens * ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois01DureeMinutesTotal"))));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + (strTbaTbqArg.lSens * ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois02DureeMinutesTotal"))));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + (strTbaTbqArg.lSens * ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois03DureeMinutesTotal"))));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + (strTbaTbqArg.lSens * ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois04DureeMinutesTotal"))));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + (strTbaTbqArg.lSens * ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois05DureeMinutesTotal"))));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + (strTbaTbqArg.lSens * ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois06DureeMinutesTotal"))));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + (strTbaTbqArg.lSens * ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois07DureeMinutesTotal"))));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + (strTbaTbqArg.lSens * ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois08DureeMinutesTotal"))));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + (strTbaTbqArg.lSens * ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois09DureeMinutesTotal"))));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + (strTbaTbqArg.lSens * ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois10DureeMinutesTotal"))));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + (strTbaTbqArg.lSens * ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois11DureeMinutesTotal"))));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + (strTbaTbqArg.lSens * ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois12DureeMinutesTotal"))));
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : RechSensForAdditionEcartActivite
        //'
        //' Description : Recherche du sens d'addition pour Ecart d'activité.
        //'---------------------------------------------------------------------------
        void RechSensForAdditionEcartActivite(ref StruTbaTbq strTbaTbqArg)
        {
            // Sign used by the activity gap: theoretical attendance counts +1, budget,
            // administrative time and absences count -1, giving (2)-(1+3+4). Any other type keeps
            // 0, so it adds nothing.
            strTbaTbqArg.lSens = 0;

            // The type is read from the current TempBudgAct04 row. CalculerEcartActivite's query
            // selects only types 1 to 4, so in this report the default sign of 0 is never reached.
            switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqTypeData")))
            {
                //=> Budget - total pour ce collabo
                case "1TPS_BUDGET":
                    strTbaTbqArg.lSens = -1;
                    break;
                //=> Présence théorique - total pour ce collabo
                case "2TPS_PRESENCE_THEO":
                    strTbaTbqArg.lSens = 1;
                    break;
                //=> Temps administratif - total pour ce collabo
                case "3TPS_ADM":
                    strTbaTbqArg.lSens = -1;
                    break;
                //=> Congés - total pour ce collabo
                case "4TPS_ABS_RTT_CP":
                    strTbaTbqArg.lSens = -1;
                    break;
            }
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : AddEnregRegroupeEcartActivite
        //'
        //' Description : Ajout de l'enreg suivant regroupement pour écart d'activité.
        //'---------------------------------------------------------------------------
        void AddEnregRegroupeEcartActivite(ref StruTbaTbq strTbaTbqArg)
        {
            // Writes the gap group through the same shared writer used by every fill step, so the
            // flags and label set in InitCpteursFromTbqEcartActivite go with it.
            ClassesDAO.EtatPriberelMois01.AddEnregRegroupeInTempBudgAct04(ref strTbaTbqArg);
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : InitCpteursFromTbqEcartActivite
        //'
        //' Description : Initialiser les compteurs de regroupement pour Ecart activité.
        //'---------------------------------------------------------------------------
        void InitCpteursFromTbqEcartActivite(ref StruTbaTbq strTbaTbqArg)
        {
            //=> Le sens dépend du type de donnée : Déjà traité.
            RechSensForAdditionEcartActivite(ref strTbaTbqArg);

            //=> Le total pour ce collabo.
            RenvTotalMinutesAnEcartActiviteWithSens(ref strTbaTbqArg);

            //=> Type d'enreg. que l'on va ajouter dans la table.
            strTbaTbqArg.strRuptTbq.vszTypeData = "5TPS_ECART_ACTI";
            // The gap row is flagged as a total and not a detail, the same as theoretical
            // attendance, administrative time and absences.
            strTbaTbqArg.strConstTbq.viTotalPlanDeChargeCollabo = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
            strTbaTbqArg.strConstTbq.viDetailPlanDeChargeCollabo = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
            strTbaTbqArg.strConstTbq.szLibelleForTotalPlanDeChargeCollabo = "Ecart d'activité (2)-(1+3+4)";

            // The employee code set here is what bTestAjoutHeureDebFinFromTbqEcartActivite
            // compares against each following row to find the next employee.
            strTbaTbqArg.strRuptTbq.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqCodeCollabo");
            strTbaTbqArg.strRuptTbq.szLibelleCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqLibelleCollabo");
            // Starts the group from the current row only; this overwrites any totals from the
            // previous employee rather than relying on an earlier reset.
            strTbaTbqArg.strRuptTbq.vlfSomPxMinutes = strTbaTbqArg.lTotAn;
            // Example: a first budget row with lTotAn of -6000 starts the group at -6000 minutes
            // and -100 hours.
            strTbaTbqArg.strRuptTbq.vlfSomPxHeures = strTbaTbqArg.lTotAn / 60d;

            // Monthly values here are not rounded, unlike lTotAn, so the sum of the twelve months
            // can differ slightly from the annual total when minutes are fractional.
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois01DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois01DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois02DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois02DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois03DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois03DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois04DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois04DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois05DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois05DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois06DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois06DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois07DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois07DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois08DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois08DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois09DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois09DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois10DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois10DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois11DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11 = (strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois11DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12 = strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois12DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12 = strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois12DureeMinutesTotal") / 60;
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : CumulNbrHeuresFromTbqEcartActivite
        //'
        //' Description : Cumuler les nombres d'heures sur regroupement pour Ecart
        //' activité.
        //'---------------------------------------------------------------------------
        void CumulNbrHeuresFromTbqEcartActivite(ref StruTbaTbq strTbaTbqArg)
        {
            //=> Le sens dépend du type de donnée : Déjà traité.
            RechSensForAdditionEcartActivite(ref strTbaTbqArg);

            //=> Le total pour ce collabo ou ce dossier.
            RenvTotalMinutesAnEcartActiviteWithSens(ref strTbaTbqArg);

            // Adds the current row's signed total to the group. Example: theoretical 9000 minutes
            // then budget 6000 minutes gives 9000 - 6000 = 3000.
            strTbaTbqArg.strRuptTbq.vlfSomPxMinutes = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.vlfSomPxMinutes) + strTbaTbqArg.lTotAn;
            // Dividing by 60d keeps the fraction: a signed total of 30 minutes adds 0.5 hours.
            strTbaTbqArg.strRuptTbq.vlfSomPxHeures = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.vlfSomPxHeures) + strTbaTbqArg.lTotAn / 60d;

            // The signed monthly value passes through lfNullZero before it is added, whereas the
            // initialiser assigns the signed value as read.
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois01DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois01DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois02DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois02DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois03DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois03DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois04DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois04DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois05DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois05DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois06DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois06DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois07DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois07DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois08DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois08DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois09DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois09DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois10DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois10DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois11DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois11DureeMinutesTotal") / 60);
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois12DureeMinutesTotal"));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12 = ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12) + ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.lSens * ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqMois12DureeMinutesTotal") / 60);
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : bTestAjoutHeureDebFinFromTbqEcartActivite
        //'
        //' Description : Tester si l'on ajoute un enreg. pour regroupement 
        //' pour Ecart d'activité.
        //'
        //' Retour: True si c'est ok pour ajouter un nouvel enreg.
        //'---------------------------------------------------------------------------
        bool bTestAjoutHeureDebFinFromTbqEcartActivite(ref StruTbaTbq strTbaTbqArg)
        {
            bool functionReturnValue = false;

            // A group break happens only when the employee code changes; null codes compare as
            // empty strings, so two consecutive null codes stay in one group.
            if ((ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTbq.vszCodeCollabo) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqCodeCollabo"))))
            {
                functionReturnValue = true;
            }

            return functionReturnValue;
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : CalculerEcartActivite
        //'
        //' Description : Calculer l'écart d'activité de chaque collaborateur
        //' sur une période donnée.
        //'
        //' Remarque : Les deux calculs (temps théoriques et écart d'activité) ne 
        //' peuvent pas être regroupés.
        //'---------------------------------------------------------------------------
        void CalculerEcartActivite(ref StruTbaTbq strTbaTbqArg)
        {
            // Must run after CalculerTempsTheorique, because it reads the 2TPS_PRESENCE_THEO rows
            // that step writes.
            bool bExitDo;
            // Set true before the loop so that the first row goes through
            // InitCpteursFromTbqEcartActivite, and false right after.
            bool bInitMoment;
            string szSql;

            strTbaTbqArg.strOrderByTbaTbq.bExisteNomEquipe = false;
            strTbaTbqArg.strOrderByTbaTbq.bExisteCodeCollabo = true;
            //Prendre tous les jours, sauf les jours fériés.
            strTbaTbqArg.bCongesPayesRttSeuls = false;
            strTbaTbqArg.strRuptTbq.bAllAbsencesSaufJoursFeries = true;

            // Rows are sorted by employee so that CalculerEcartActivite can detect a change of
            // employee with a single comparison on tbqCodeCollabo.
            szSql = "Select tbqCodeCollabo, tbqLibelleCollabo, tbqTypeData, ";
            szSql = szSql + "tbqMois01DureeMinutesTotal, ";
            szSql = szSql + "tbqMois02DureeMinutesTotal, ";
            szSql = szSql + "tbqMois03DureeMinutesTotal, ";
            szSql = szSql + "tbqMois04DureeMinutesTotal, ";
            szSql = szSql + "tbqMois05DureeMinutesTotal, ";
            szSql = szSql + "tbqMois06DureeMinutesTotal, ";
            szSql = szSql + "tbqMois07DureeMinutesTotal, ";
            szSql = szSql + "tbqMois08DureeMinutesTotal, ";
            szSql = szSql + "tbqMois09DureeMinutesTotal, ";
            szSql = szSql + "tbqMois10DureeMinutesTotal, ";
            szSql = szSql + "tbqMois11DureeMinutesTotal, ";
            szSql = szSql + "tbqMois12DureeMinutesTotal ";
            szSql = szSql + "From TempBudgAct04 ";
            // Limits the rows to this workstation and application, with the first argument true
            // because this call opens the Where clause.
            szSql = szSql + ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            szSql = szSql + " And tbqTypeData In (" + ClassesDAO.Library.szRenvChaineSQL("1TPS_BUDGET", true);
            szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("2TPS_PRESENCE_THEO", true);
            szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("3TPS_ADM", true);
            szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("4TPS_ABS_RTT_CP", false);
            // The sort on tbqTypeData is not needed by the grouping itself, since every type is
            // only added or subtracted into one running total.
            szSql = szSql + ") Order by tbqCodeCollabo, tbqLibelleCollabo, tbqTypeData";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, szSql, strTbaTbqArg.strArg);

            if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).RecordCount > 0))
            {
                ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveFirst();
                bExitDo = false;
                bInitMoment = true;
                // Cleared once before the loop. Every group after the first starts through
                // InitCpteursFromTbqEcartActivite, which assigns the employee, the annual totals
                // and all twelve months.
                ClassesDAO.EtatPriberelMois01.RazElementsGroupByTbaStruRuptTbq01(ref strTbaTbqArg);

                // Control-break loop: the first row starts the counters, each later row either
                // starts a new group (after writing the previous one) or adds into it, and the
                // last row of the recordset triggers a final write.
                while (bExitDo == false)
                {
                    //=> Tant que l'on n'a pas atteint la fin du recordset.

                    if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).EOF == false))
                    {
                        //=> A partir du premier enreg.
                        if (bInitMoment == true)
                        {
                            bInitMoment = false;
                            // Trace for one employee with budget 6000, theoretical 9000,
                            // administrative 1000 and absences 500 minutes, read in type order.
                            // The init gives -6000; adding +9000 gives 3000, -1000 gives 2000 and
                            // -500 gives 1500. The gap row is then written with 1500 minutes and
                            // 25 hours.
                            InitCpteursFromTbqEcartActivite(ref strTbaTbqArg);
                        }

                        ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveNext();

                        // At end of recordset the pending group has not been written yet; the else
                        // branch writes it, so the last employee is never lost.
                        if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).EOF == false))
                        {
                            // => On va sauvegarder ou cumuler uniquement si l'on n'a pas atteint la fin du recordset.
                            if ((bTestAjoutHeureDebFinFromTbqEcartActivite(ref strTbaTbqArg) == true))
                            {
                                // => Pour les blocs, lignes qui vont sauter.
                                AddEnregRegroupeEcartActivite(ref strTbaTbqArg);
                                // Writes the previous employee's gap first, then starts the next
                                // employee from the row that caused the break, so that row is
                                // counted once.
                                InitCpteursFromTbqEcartActivite(ref strTbaTbqArg);
                            }
                            else
                            {
                                // => Pour les blocs, lignes qui NE vont PAS sauter.
                                CumulNbrHeuresFromTbqEcartActivite(ref strTbaTbqArg);
                            }
                        }
                        else
                        {
                            // => Cas particulier de fin de recordset et de saut (bloc, ligne) avant la fin du recordset.
                            AddEnregRegroupeEcartActivite(ref strTbaTbqArg);
                        }
                    }
                    else
                    {
                        // The group write for the last employee has already happened in the EOF
                        // branch, so only the loop flag changes here.
                        bExitDo = true;
                    }
                }
            }

            ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).Close();
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : szRenvFieldsSumTbqAndClausesFromWhere
        //'
        //' Description : Renvoyer les champs pour calcul de temps en minutes
        //' et les clauses de champ from et where de la requête.
        //'---------------------------------------------------------------------------
        string szRenvFieldsSumTbqAndClausesFromWhere(ref StruTbaTbq strTbaTbqArg)
        {
            // Returns the twelve monthly budget sums with the From and Where clauses. The Where
            // limits rows to this workstation and application and to type 1TPS_BUDGET, so these
            // totals cover budgets only.
            string c1, c2;
            string c3;
            string functionReturnValue = null;

            // The aliases ending in PlanNb must match the names read by RechCalcSommeTotAnTbq and
            // szRenvDebutUpdateForSumTbq, so all three must change together.
            c1 = "Sum(tbqMois01DureeMinutesTotal) As SomMois01DureeMinutesTotalPlanNb, ";
            c1 = c1 + "Sum(tbqMois02DureeMinutesTotal) As SomMois02DureeMinutesTotalPlanNb, ";
            c1 = c1 + "Sum(tbqMois03DureeMinutesTotal) As SomMois03DureeMinutesTotalPlanNb, ";
            c1 = c1 + "Sum(tbqMois04DureeMinutesTotal) As SomMois04DureeMinutesTotalPlanNb, ";
            c1 = c1 + "Sum(tbqMois05DureeMinutesTotal) As SomMois05DureeMinutesTotalPlanNb, ";
            c1 = c1 + "Sum(tbqMois06DureeMinutesTotal) As SomMois06DureeMinutesTotalPlanNb, ";
            c1 = c1 + "Sum(tbqMois07DureeMinutesTotal) As SomMois07DureeMinutesTotalPlanNb, ";
            c1 = c1 + "Sum(tbqMois08DureeMinutesTotal) As SomMois08DureeMinutesTotalPlanNb, ";
            c1 = c1 + "Sum(tbqMois09DureeMinutesTotal) As SomMois09DureeMinutesTotalPlanNb, ";
            c1 = c1 + "Sum(tbqMois10DureeMinutesTotal) As SomMois10DureeMinutesTotalPlanNb, ";
            c1 = c1 + "Sum(tbqMois11DureeMinutesTotal) As SomMois11DureeMinutesTotalPlanNb, ";
            c1 = c1 + "Sum(tbqMois12DureeMinutesTotal) As SomMois12DureeMinutesTotalPlanNb ";
            c2 = "From TempBudgAct04 ";
            // Opens the Where clause because its first argument is true. Callers add the Group By
            // after the returned text.
            c3 = ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            c3 = c3 + Strings.Space(1) + "And" + Strings.Space(1);
            // Callers also group by tbqTypeData, but with this filter that column always holds
            // 1TPS_BUDGET.
            c3 = c3 + "tbqTypeData = " + ClassesDAO.Library.szRenvChaineSQL("1TPS_BUDGET", false);

            functionReturnValue = c1 + c2 + c3;

            return functionReturnValue;
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : RechCalcSommeTotAnTbq
        //'
        //' Description : Rechercher et calculer la somme pour cumul des mois pour
        //' une année.
        //'---------------------------------------------------------------------------
        void RechCalcSommeTotAnTbq(ref StruTbaTbq strTbaTbqArg)
        {
            // Annual total is the sum of the twelve monthly sums, each rounded to an integer.
            // Example: 90.4 and 30.6 minutes give 90 + 31 = 121.
            strTbaTbqArg.lTotAn = 0;

            // All twelve aliases must exist on the current recordset row. The three text passes
            // open queries built from szRenvFieldsSumTbqAndClausesFromWhere, which provides them.
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois01DureeMinutesTotalPlanNb")));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois02DureeMinutesTotalPlanNb")));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois03DureeMinutesTotalPlanNb")));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois04DureeMinutesTotalPlanNb")));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois05DureeMinutesTotalPlanNb")));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois06DureeMinutesTotalPlanNb")));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois07DureeMinutesTotalPlanNb")));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois08DureeMinutesTotalPlanNb")));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois09DureeMinutesTotalPlanNb")));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois10DureeMinutesTotalPlanNb")));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois11DureeMinutesTotalPlanNb")));
            strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois12DureeMinutesTotalPlanNb")));
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : szRenvDebutUpdateForSumTbq
        //'
        //' Description : Renvoyer le début d'une requête de mise aujour de la table
        //' Tba pour Tbq.
        //'---------------------------------------------------------------------------
        string szRenvDebutUpdateForSumTbq(ref StruTbaTbq strTbaTbqArg, string szSuffixeArg)
        {
            // Builds an UPDATE that writes the twelve monthly texts and the annual text into the
            // columns with the given suffix, limited to the current row's type. Callers must
            // append the extra key conditions, or every row of that type is updated.
            string functionReturnValue = null;

            string szSql;

            // The statement has the form UPDATE, SET twelve month texts and one annual text, then
            // the workstation and application condition and tbqTypeData. The caller appends the
            // remaining key conditions with And.
            szSql = "UPDATE TempBudgAct04 SET ";
            // Column names are built by adding szSuffixeArg to tbqMoisNNHourMinChaine. The
            // suffixes DosColl, Coll and MisMilDosColl therefore select three separate sets of
            // text columns in TempBudgAct04.
            szSql = szSql + "tbqMois01HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois01DureeMinutesTotalPlanNb"))), false, null), true);
            szSql = szSql + "tbqMois02HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois02DureeMinutesTotalPlanNb"))), false, null), true);
            szSql = szSql + "tbqMois03HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois03DureeMinutesTotalPlanNb"))), false, null), true);
            szSql = szSql + "tbqMois04HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois04DureeMinutesTotalPlanNb"))), false, null), true);
            szSql = szSql + "tbqMois05HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois05DureeMinutesTotalPlanNb"))), false, null), true);
            szSql = szSql + "tbqMois06HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois06DureeMinutesTotalPlanNb"))), false, null), true);
            szSql = szSql + "tbqMois07HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois07DureeMinutesTotalPlanNb"))), false, null), true);
            szSql = szSql + "tbqMois08HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois08DureeMinutesTotalPlanNb"))), false, null), true);
            szSql = szSql + "tbqMois09HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois09DureeMinutesTotalPlanNb"))), false, null), true);
            szSql = szSql + "tbqMois10HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois10DureeMinutesTotalPlanNb"))), false, null), true);
            szSql = szSql + "tbqMois11HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois11DureeMinutesTotalPlanNb"))), false, null), true);
            szSql = szSql + "tbqMois12HourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "SomMois12DureeMinutesTotalPlanNb"))), false, null), true);
            // lTotAn must have been computed by RechCalcSommeTotAnTbq for the same recordset row
            // just before this call.
            szSql = szSql + "tbqTotalGenHourMinChaine" + szSuffixeArg + " = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(strTbaTbqArg.lTotAn, false, null), false);
            // Both flags true. This call opens the Where clause, unlike the call in
            // CalculerTempsTheorique, which writes Where itself and passes false first.
            szSql = szSql + ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, true);
            szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
            // The type comes from the current grouped row. With the filter from
            // szRenvFieldsSumTbqAndClausesFromWhere it is always 1TPS_BUDGET, so only budget rows
            // are updated.
            szSql = szSql + "tbqTypeData = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqTypeData"), false);

            functionReturnValue = szSql;

            return functionReturnValue;
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : RensFieldTbtHourMinChaineTotalDossier
        //'
        //' Description : Renseigner le champ TbtHourMinChaineTotal pour les tempsbudgetsdossier
        //' dans TempBudgAct04.
        //'---------------------------------------------------------------------------
        void RensFieldTbtHourMinChaineTotalDossier(ref StruTbaTbq strTbaTbqArg)
        {
            bool bExitDo;
            string szSql;

            // Per file and employee, the budget totals are written into the DosColl columns of
            // every matching row.
            szSql = "Select tbqTypeData, tbqCodeDossier, tbqCodeCollabo, ";
            // The grouping key is type, file and employee. Every non-summed column in the select
            // must also appear in the Group By below.
            szSql = szSql + szRenvFieldsSumTbqAndClausesFromWhere(ref strTbaTbqArg);
            szSql = szSql + " Group By tbqTypeData, tbqCodeDossier, tbqCodeCollabo";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, szSql, strTbaTbqArg.strArg);

            if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).RecordCount > 0))
            {
                ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveFirst();
                bExitDo = false;

                while (bExitDo == false)
                {
                    //=> Tant que l'on n'a pas atteint la fin du recordset.

                    if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).EOF == false))
                    {
                        // lTotAn must be computed before the UPDATE text is built, because
                        // szRenvDebutUpdateForSumTbq reads it for the annual text.
                        RechCalcSommeTotAnTbq(ref strTbaTbqArg);

                        // Example: an employee with two budget rows in one file, 600 and 300
                        // minutes in the same month, forms one group of 900 minutes. Both rows
                        // receive the same DosColl texts.
                        szSql = szRenvDebutUpdateForSumTbq(ref strTbaTbqArg, "DosColl");
                        szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
                        szSql = szSql + "tbqCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqCodeDossier"), false);
                        szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
                        szSql = szSql + "tbqCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqCodeCollabo"), false);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

                        ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveNext();
                    }
                    else
                    {
                        bExitDo = true;
                    }
                }
            }

            ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).Close();
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : RensFieldTbtHourMinChaineTotalMission
        //'
        //' Description : Renseigner le champ TbtHourMinChaineTotal pour le dossier et la mission
        //' budgetés.
        //'---------------------------------------------------------------------------
        void RensFieldTbtHourMinChaineTotalMission(ref StruTbaTbq strTbaTbqArg)
        {
            bool bExitDo;
            string szSql;

            // The grouping key includes the engagement label and vintage, so two engagements with
            // the same label and vintage in one file share one total.
            szSql = "Select tbqTypeData, tbqLibelleMission, tbqCodeMillesime, tbqCodeDossier, tbqCodeCollabo, ";
            // The select adds the engagement label and vintage to the file and employee key. All
            // five must also appear in the Group By below.
            szSql = szSql + szRenvFieldsSumTbqAndClausesFromWhere(ref strTbaTbqArg);
            szSql = szSql + " Group By tbqTypeData, tbqLibelleMission, tbqCodeMillesime, tbqCodeDossier, tbqCodeCollabo";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, szSql, strTbaTbqArg.strArg);

            if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).RecordCount > 0))
            {
                ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveFirst();
                bExitDo = false;

                while (bExitDo == false)
                {
                    //=> Tant que l'on n'a pas atteint la fin du recordset.

                    if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).EOF == false))
                    {
                        RechCalcSommeTotAnTbq(ref strTbaTbqArg);

                        // MisMilDosColl columns receive one total per engagement label, vintage,
                        // file and employee. Every budget row sharing those four values gets the
                        // same texts.
                        szSql = szRenvDebutUpdateForSumTbq(ref strTbaTbqArg, "MisMilDosColl");
                        szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
                        szSql = szSql + "tbqCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqCodeDossier"), false);
                        szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
                        szSql = szSql + "tbqCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqCodeCollabo"), false);
                        szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
                        // These two conditions match on label and vintage, not on the engagement
                        // number, which keeps the UPDATE keyed the same way as the Group By above.
                        szSql = szSql + "tbqLibelleMission = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqLibelleMission"), false);
                        szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
                        szSql = szSql + "tbqCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqCodeMillesime"), false);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

                        ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveNext();
                    }
                    else
                    {
                        bExitDo = true;
                    }
                }
            }

            ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).Close();
        }

        //'---------------------------------------------------------------------------
        //' Nom de la fonction : RensFieldTbtHourMinChaineTotalCollabo
        //'
        //' Description : Renseigner le champ TbtHourMinChaineTotal pour les tempsbudgetscollabo
        //' dans TempBudgAct04.
        //'---------------------------------------------------------------------------
        void RensFieldTbtHourMinChaineTotalCollabo(ref StruTbaTbq strTbaTbqArg)
        {
            bool bExitDo;
            string szSql;

            // Per-employee budget totals are written into the Coll columns of the matching rows.
            szSql = "Select tbqTypeData, tbqCodeCollabo, ";
            // The select adds only the employee to the type, so this pass totals an employee's
            // budgets across all files and engagements.
            szSql = szSql + szRenvFieldsSumTbqAndClausesFromWhere(ref strTbaTbqArg);
            szSql = szSql + " Group By tbqTypeData, tbqCodeCollabo";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, szSql, strTbaTbqArg.strArg);

            if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).RecordCount > 0))
            {
                ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveFirst();
                bExitDo = false;

                while (bExitDo == false)
                {
                    //=> Tant que l'on n'a pas atteint la fin du recordset.

                    if ((((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).EOF == false))
                    {
                        RechCalcSommeTotAnTbq(ref strTbaTbqArg);

                        // The Coll columns of every budget row of the employee receive the same
                        // annual and monthly texts.
                        szSql = szRenvDebutUpdateForSumTbq(ref strTbaTbqArg, "Coll");
                        szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
                        szSql = szSql + "tbqCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqCodeCollabo"), false);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

                        ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).MoveNext();
                    }
                    else
                    {
                        bExitDo = true;
                    }
                }
            }

            ((ADODB._Recordset)strTbaTbqArg.JeuCmaOrigADO).Close();
        }









        //'---------------------------------------------------------------------------
        //' Nom de la fonction : LancerRemplirTempBudgAct04ForPlanChargeCollabos
        //'
        //' Description : Remplir la table: TempBudgAct04 pour plan de charge
        //' collaborateur.
        //'---------------------------------------------------------------------------
        public void LancerRemplirTempBudgAct04ForPlanChargeCollabos(ref StruTbaTbq strTbaTbqArg)
        {
            // The base is opened here and closed at the end of this method, so every step between
            // runs on the same connection held in strArg.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTbaTbqArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            // Resets the order-by flags that later steps such as RemplirTempBudgAct04WithAbsences
            // and CalculerEcartActivite set, so each run starts from the same state.
            ClassesDAO.EtatPriberelMois01.SetFalseRuptureTbaTbqWithStruOrderByTbaTbq(ref strTbaTbqArg.strOrderByTbaTbq);

            // Both dates must be present for any fill query to filter by date; if either is null,
            // the budget, attendance and administrative queries select every date.
            strTbaTbqArg.vDateDebFrm = strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut;
            // Both dates are then passed by reference to RensStruNameMois, so that call may change
            // them before the fill queries read them.
            strTbaTbqArg.vDateFinFrm = strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;

            // The month mapping built from the date range is what iRenvNoMoisPourTsd later uses to
            // turn a date into slot 1 to 12; it must be set before any fill step runs.
            ClassesDAO.EtatPriberelMois01.RensStruNameMois(ref strTbaTbqArg.strNameMois, ref strTbaTbqArg.vDateDebFrm, ref strTbaTbqArg.vDateFinFrm);

            //=> Supprimer les enregistrements dans la table temp.
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct04(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);

            //=> Ouvrir le recordset de destination.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTbaTbqArg.strRcdDestTbq, strTbaTbqArg.strArg);

            // Order matters: the four data types must be in TempBudgAct04 before
            // CalculerTempsTheorique reads types 2 and 4, and the theoretical rows must exist
            // before CalculerEcartActivite reads types 1 to 4.
            RemplirTempBudgAct04ForPlanChargeCollabos(ref strTbaTbqArg);

            //=> Calculer le temps théorique - réel.

            CalculerTempsTheorique(ref strTbaTbqArg);

            //=> Calculer l'écart d'activité.
            CalculerEcartActivite(ref strTbaTbqArg);

            //=> MJ les pourcentages d'écart pour Ecart d'activité.
            ClassesDAO.EtatPlanChargeColl03.CalculerPourcentageEcartActiviteForPlanChargeCollabo(ref strTbaTbqArg);

            //=> Fermer le recordset..
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTbaTbqArg.strRcdDestTbq, strTbaTbqArg.strArg);

            // These three passes run after the destination recordset is closed and only rewrite
            // text columns of rows already written, so their order among themselves does not
            // change the result.
            RensFieldTbtHourMinChaineTotalDossier(ref strTbaTbqArg);
            // Employee-level budget texts go into the Coll columns. This pass does not depend on
            // the DosColl pass just before it.
            RensFieldTbtHourMinChaineTotalCollabo(ref strTbaTbqArg);
            // Engagement-level texts go into the MisMilDosColl columns. This is the last write to
            // TempBudgAct04 before TempBudgAct03 is filled from it.
            RensFieldTbtHourMinChaineTotalMission(ref strTbaTbqArg);

            //=> Remplir enfin TempBudgAct03 à partir de TempBudgAct04 :
            ClassesDAO.EtatPlanChargeColl03.RensTbfForPlanChargeCollabo(ref strTbaTbqArg);

            //=> Ouvrir l'état.
            ClassesDAO.EtatPriberel01.OpenReportViewerForTbqEtatsPriberel(ref strTbaTbqArg);

            // Closes the connection opened at the start of this method. It runs only after the
            // report viewer call returns, so any step that needs the database must come before it.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTbaTbqArg.strArg.strTbaSql);
        }
    }
}
