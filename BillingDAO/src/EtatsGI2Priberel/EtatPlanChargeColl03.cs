/*
 * Computes an activity-gap percentage for each employee from rows already staged in TempBudgAct04,
 * then builds one summary record per employee.
 * CalculerPourcentageEcartActiviteForPlanChargeCollabo walks the type 5 gap rows with the outer
 * cursor JeuCmaOrigADO. For each employee it totals the gap months, looks up the type 2 presence
 * row through rcdTbq, computes 100 × gap / presence per month and per year, and inserts a grouped
 * type 6 row. A single UPDATE then fills the text columns of those rows.
 * RensTbfForPlanChargeCollabo copies each type's total text into a destination record. All state
 * travels in the StruTbaTbq passed by ref, so helpers must run in loop order and must not move the
 * outer cursor.
 */
using ADODB;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.EtatsGI2Priberel
{
    /// <summary>
    /// The class keeps no working values of its own; counters, cursors and results all live in the
    /// StruTbaTbq handed to each method, so a run's state is whatever that structure holds.
    /// </summary>
    public class EtatPlanChargeColl03
    {
        //===============================================================
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Every database, conversion and report helper call in this class goes through this
        /// reference, so it must be set before any method runs.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }


        //===============================================================
        public EtatPlanChargeColl03(
            BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            //-------------------------------
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

        }

        //===============================================================================
        private void RenvTotalMinutesAnTpsPresenceTheorique(ref StruTbaTbq strTbaTbqArg)
        {
            // Reset before summing, because lTotAnBis lives in the shared struct and would
            // otherwise carry the previous employee's total.
            strTbaTbqArg.lTotAnBis = 0;

            // Each month goes through null-to-zero and then to an integer before it is added. A
            // missing month counts as 0, so the annual total stays defined when months are absent.
            strTbaTbqArg.lTotAnBis = strTbaTbqArg.lTotAnBis + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                    "tbqMois01DureeMinutesTotal")));
            // Example: if every month holds 750 minutes except month 7, which is null, the total
            // is 11 × 750 = 8250 minutes.
            strTbaTbqArg.lTotAnBis = strTbaTbqArg.lTotAnBis + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                    "tbqMois02DureeMinutesTotal")));
            strTbaTbqArg.lTotAnBis = strTbaTbqArg.lTotAnBis + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                    "tbqMois03DureeMinutesTotal")));
            strTbaTbqArg.lTotAnBis = strTbaTbqArg.lTotAnBis + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                    "tbqMois04DureeMinutesTotal")));
            strTbaTbqArg.lTotAnBis = strTbaTbqArg.lTotAnBis + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                    "tbqMois05DureeMinutesTotal")));
            strTbaTbqArg.lTotAnBis = strTbaTbqArg.lTotAnBis + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                    "tbqMois06DureeMinutesTotal")));
            strTbaTbqArg.lTotAnBis = strTbaTbqArg.lTotAnBis + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                    "tbqMois07DureeMinutesTotal")));
            strTbaTbqArg.lTotAnBis = strTbaTbqArg.lTotAnBis + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                    "tbqMois08DureeMinutesTotal")));
            strTbaTbqArg.lTotAnBis = strTbaTbqArg.lTotAnBis + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                    "tbqMois09DureeMinutesTotal")));
            strTbaTbqArg.lTotAnBis = strTbaTbqArg.lTotAnBis + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                    "tbqMois10DureeMinutesTotal")));
            strTbaTbqArg.lTotAnBis = strTbaTbqArg.lTotAnBis + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                    "tbqMois11DureeMinutesTotal")));
            // Every column read here must be in the SELECT of RechTpsPresenceTheorique, because
            // the value comes from the recordset that query opened.
            strTbaTbqArg.lTotAnBis = strTbaTbqArg.lTotAnBis + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                    "tbqMois12DureeMinutesTotal")));
        }

        //===============================================================================
        private void RenvTotalMinutesAnEcartActivite(ref StruTbaTbq strTbaTbqArg)
        {
            // Reset before summing the twelve gap months of the current JeuCmaOrigADO row. Stale
            // totals from the previous employee must not leak in.
            strTbaTbqArg.lTotAnTer = 0;

            // The gap row is read from the outer cursor JeuCmaOrigADO, not rcdTbq. That cursor
            // must be on the current employee when this runs.
            strTbaTbqArg.lTotAnTer = strTbaTbqArg.lTotAnTer + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                    "tbqMois01DureeMinutesTotal")));
            // Example: gap months of 600, 0, null and 450 with the rest at 0 add up to 1050
            // minutes.
            strTbaTbqArg.lTotAnTer = strTbaTbqArg.lTotAnTer + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                    "tbqMois02DureeMinutesTotal")));
            strTbaTbqArg.lTotAnTer = strTbaTbqArg.lTotAnTer + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                    "tbqMois03DureeMinutesTotal")));
            strTbaTbqArg.lTotAnTer = strTbaTbqArg.lTotAnTer + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                    "tbqMois04DureeMinutesTotal")));
            strTbaTbqArg.lTotAnTer = strTbaTbqArg.lTotAnTer + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                    "tbqMois05DureeMinutesTotal")));
            strTbaTbqArg.lTotAnTer = strTbaTbqArg.lTotAnTer + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                    "tbqMois06DureeMinutesTotal")));
            strTbaTbqArg.lTotAnTer = strTbaTbqArg.lTotAnTer + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                    "tbqMois07DureeMinutesTotal")));
            strTbaTbqArg.lTotAnTer = strTbaTbqArg.lTotAnTer + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                    "tbqMois08DureeMinutesTotal")));
            strTbaTbqArg.lTotAnTer = strTbaTbqArg.lTotAnTer + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                    "tbqMois09DureeMinutesTotal")));
            strTbaTbqArg.lTotAnTer = strTbaTbqArg.lTotAnTer + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                    "tbqMois10DureeMinutesTotal")));
            strTbaTbqArg.lTotAnTer = strTbaTbqArg.lTotAnTer + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                    "tbqMois11DureeMinutesTotal")));
            // The month columns read here come from the SELECT in
            // CalculerPourcentageEcartActiviteForPlanChargeCollabo, so a new month column must be
            // added to that query as well.
            strTbaTbqArg.lTotAnTer = strTbaTbqArg.lTotAnTer + ClassesDAO.Library.lNombreDoubleToInt(
                ClassesDAO.CopyLibrary.lfNullZero(
                    ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                    "tbqMois12DureeMinutesTotal")));
        }

        //===============================================================================
        private void RechCpteursForEcartActivite(ref StruTbaTbq strTbaTbqArg)
        {
            // The annual gap total comes from RenvTotalMinutesAnEcartActivite, so that method must
            // run first. Example: 90000 minutes become 1500 hours.
            strTbaTbqArg.strRuptTbq.vlfSomPxMinutesTer = (double)(strTbaTbqArg.lTotAnTer);
            // Both operands are doubles, so fractions are kept: 90 minutes give 1.5 hours, where
            // integer division would give 1.
            strTbaTbqArg.strRuptTbq.vlfSomPxHeuresTer = (double)(strTbaTbqArg.lTotAnTer) / (double)(60);

            // Monthly values are copied raw from the gap row without the null-to-zero conversion
            // used for the annual total. A null month stays null here.
            strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois01 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois01DureeMinutesTotal");
            // Dividing by 60 turns minutes into hours. Example: 450 minutes give 7.5.
            strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois01 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois01DureeMinutesTotal") / 60;

            // Each month fills two fields, minutes and hours, from the same column. The pair must
            // stay in step when a month field is added or renamed.
            strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois02 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois02DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois02 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois02DureeMinutesTotal") / 60;

            // The minutes fields keep the raw month values. CalcPourcentageEcartActivite later
            // divides each of them by the matching Bis month.
            strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois03 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois03DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois03 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois03DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois04 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois04DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois04 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois04DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois05 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois05DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois05 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois05DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois06 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois06DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois06 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois06DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois07 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois07DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois07 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois07DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois08 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois08DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois08 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois08DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois09 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois09DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois09 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois09DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois10 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois10DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois10 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois10DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois11 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois11DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois11 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois11DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois12 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois12DureeMinutesTotal");
            // After this line all twelve Ter months hold this employee's values, which is what the
            // percentage step reads next.
            strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois12 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO,
                "tbqMois12DureeMinutesTotal") / 60;
        }

        //==============================================================================
        private void RechCpteursForTpsPresenceTheorique(ref StruTbaTbq strTbaTbqArg)
        {
            // The annual presence total is filled by RenvTotalMinutesAnTpsPresenceTheorique, so
            // that method must run before this one.
            strTbaTbqArg.strRuptTbq.vlfSomPxMinutesBis = (double)(strTbaTbqArg.lTotAnBis);
            // Example: a presence total of 9000 minutes gives 150 hours.
            strTbaTbqArg.strRuptTbq.vlfSomPxHeuresBis = (double)(strTbaTbqArg.lTotAnBis) / (double)(60);

            // These are copied raw from the presence row, like the gap counters. A null month
            // therefore reaches the division as null.
            strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois01 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois01DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois01 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois01DureeMinutesTotal") / 60;

            // The same column feeds both the minutes and the hours field, so the two monthly
            // percentages computed later share one source value.
            strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois02 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois02DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois02 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois02DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois03 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois03DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois03 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois03DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois04 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois04DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois04 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois04DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois05 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois05DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois05 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois05DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois06 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois06DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois06 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois06DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois07 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois07DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois07 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois07DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois08 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois08DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois08 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois08DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois09 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois09DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois09 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois09DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois10 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois10DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois10 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois10DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois11 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois11DureeMinutesTotal");
            strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois11 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois11DureeMinutesTotal") / 60;

            strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois12 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois12DureeMinutesTotal");
            // These Bis months are also cleared by RechTpsPresenceTheorique before the lookup,
            // because this method is skipped when no presence row is found.
            strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois12 =
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.rcdTbq,
                "tbqMois12DureeMinutesTotal") / 60;
        }


        //============================================================================
        private void RechTpsPresenceTheorique(ref StruTbaTbq strTbaTbqArg)
        {
            // The presence counters are cleared first so that an employee with no presence row
            // gets zeros/empties. Otherwise that employee would inherit the previous one's
            // figures.
            strTbaTbqArg.lTotAnBis = 0;
            // RazElementsStruSommeMois is applied to both monthly Bis structures, minutes and
            // hours, so neither keeps month values from the previous employee's presence row.
            ClassesDAO.EtatPriberelMois01.RazElementsStruSommeMois(ref strTbaTbqArg.strRuptTbq.strSomPxMinutesBis);
            ClassesDAO.EtatPriberelMois01.RazElementsStruSommeMois(ref strTbaTbqArg.strRuptTbq.strSomPxHeuresBis);

            // The column list must include every field later read through rcdTbq: the employee
            // code and all twelve month totals.
            string szSqlArg = "Select tbqCodeCollabo, ";
            szSqlArg = szSqlArg + "tbqMois01DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois02DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois03DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois04DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois05DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois06DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois07DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois08DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois09DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois10DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois11DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois12DureeMinutesTotal ";
            // Each fragment ends with a space so the next one can be appended without running
            // words together.
            szSqlArg = szSqlArg + "From TempBudgAct04 ";
            // The filter limits rows to the current workstation and application context, as built
            // by the shared where clause.
            szSqlArg = szSqlArg + ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            // Only the theoretical presence rows (type 2) are the denominator of the gap
            // percentage.
            szSqlArg = szSqlArg + " And tbqTypeData = " +
                ClassesDAO.Library.szRenvChaineSQL("2TPS_PRESENCE_THEO", false);
            // The employee code is taken from the outer gap cursor. The row looked up therefore
            // belongs to the employee currently being processed.
            szSqlArg = szSqlArg + " And tbqCodeCollabo = ";
            szSqlArg = szSqlArg + ClassesDAO.Library.szRenvChaineSQL(
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqCodeCollabo"), false);
            // rcdTbq is opened with the shared arguments in strArg. The Close at the end of this
            // method leaves it free for the next employee's lookup.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.rcdTbq, szSqlArg, strTbaTbqArg.strArg);

            // When no presence row exists, the Bis counters keep the values cleared above. The
            // percentage is then computed against those.
            if (strTbaTbqArg.rcdTbq.RecordCount > 0)
            {
                // Only the first matching row is used. Any further rows for the same employee and
                // type are ignored.
                strTbaTbqArg.rcdTbq.MoveFirst();

                // Order matters: the annual total must exist before
                // RechCpteursForTpsPresenceTheorique copies it into vlfSomPxMinutesBis and
                // vlfSomPxHeuresBis.
                RenvTotalMinutesAnTpsPresenceTheorique(ref strTbaTbqArg);
                // This fills the Bis fields that the percentage step divides by. When it is
                // skipped, the monthly Bis fields keep the cleared values and the annual Bis
                // fields stay null from RazCompteursForOneCollabo.
                RechCpteursForTpsPresenceTheorique(ref strTbaTbqArg);
            }

            // rcdTbq is closed every time because it is reopened for the next employee.
            strTbaTbqArg.rcdTbq.Close();
        }

        //============================================================================
        private void CalcPourcentageEcartActivite(ref StruTbaTbq strTbaTbqArg)
        {
            // Gap percentage = 100 * gap minutes / theoretical presence minutes. Example: 1200 gap
            // minutes over 9000 presence minutes gives 13.33. Division and outlier handling are
            // left to the library calls, so a zero or missing presence total is not guarded here.
            strTbaTbqArg.strRuptTbq.vlfSomPxMinutes =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers
                        (((double)(100)) * strTbaTbqArg.strRuptTbq.vlfSomPxMinutesTer,
                        strTbaTbqArg.strRuptTbq.vlfSomPxMinutesBis,
                        true));
            // The hours ratio should equal the minutes ratio because both sides were divided by
            // 60. Example: 20 h over 150 h gives 13.33 as well. It is still computed separately
            // from its own fields.
            strTbaTbqArg.strRuptTbq.vlfSomPxHeures =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers
                        (((double)(100)) * strTbaTbqArg.strRuptTbq.vlfSomPxHeuresTer,
                        strTbaTbqArg.strRuptTbq.vlfSomPxHeuresBis,
                        true));

            // Each month is 100 * month gap / month presence, computed independently of the yearly
            // figure. A month's percentages therefore do not add up to the annual one.
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers
                        (((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois01,
                        strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois01,
                        true));
            // Example: month 2 with 90 gap minutes and 600 presence minutes gives 100 × 90 / 600 =
            // 15.
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois02,
                    strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois02,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois03,
                    strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois03,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois04,
                    strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois04,
                    true));
            // Each month pairs field N of the Ter structure with field N of the Bis structure.
            // Mixing the indices would divide one month's gap by another month's presence.
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois05,
                    strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois05,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois06,
                    strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois06,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois07,
                    strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois07,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois08,
                    strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois08,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois09,
                    strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois09,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois10,
                    strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois10,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois11,
                    strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois11,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxMinutesTer.vlfMois12,
                    strTbaTbqArg.strRuptTbq.strSomPxMinutesBis.vlfMois12,
                    true));

            // The hourly monthly percentages use the same formula on the hour fields filled by the
            // two RechCpteurs methods.
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois01,
                    strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois01,
                    true));
            // Example: 1.5 gap hours over 10 presence hours gives 15, the same as the minutes
            // figure for that month.
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois02,
                    strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois02,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois03,
                    strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois03,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois04,
                    strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois04,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois05,
                    strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois05,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois06,
                    strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois06,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois07,
                    strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois07,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois08,
                    strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois08,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois09,
                    strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois09,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois10,
                    strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois10,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois11,
                    strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois11,
                    true));
            strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12 =
                ClassesDAO.Library.vlfRenvTesteNbreAberrant(
                    ClassesDAO.Library.vlfRenvDivision2Numbers(
                    ((double)(100)) * strTbaTbqArg.strRuptTbq.strSomPxHeuresTer.vlfMois12,
                    strTbaTbqArg.strRuptTbq.strSomPxHeuresBis.vlfMois12,
                    true));

            // The grouped row is written only after every monthly and annual percentage is set. It
            // is stored with the 6POURC_ECART_ACTI type set by the caller.
            ClassesDAO.EtatPriberelMois01.AddEnregRegroupeInTempBudgAct04(ref strTbaTbqArg);
        }

        //=============================================================================
        private void CalcPourcentageEcartActiviteInHourMinChaineTotal(ref StruTbaTbq strTbaTbqArg)
        {
            // This runs after all percentage rows have been inserted. It fills their text columns
            // from the decimal columns. Example: 13.3333 becomes "13.33".
            string szSqlArg = "UPDATE TempBudgAct04 SET ";
            // Str with width 10 and 2 decimals pads on the left, and LTRIM removes that padding.
            szSqlArg = szSqlArg + "tbqMois01HourMinChaineTotal = LTRIM(Str(tbqMois01HeureDecimaleTotal, 10, 2)), ";
            // STR returns null for a null input, so a month with no decimal percentage gets a null
            // text value.
            szSqlArg = szSqlArg + "tbqMois02HourMinChaineTotal = LTRIM(Str(tbqMois02HeureDecimaleTotal, 10, 2)), ";
            szSqlArg = szSqlArg + "tbqMois03HourMinChaineTotal = LTRIM(Str(tbqMois03HeureDecimaleTotal, 10, 2)), ";
            // Example: a decimal of 7.5 gives the text 7.50, and 100 gives 100.00.
            szSqlArg = szSqlArg + "tbqMois04HourMinChaineTotal = LTRIM(Str(tbqMois04HeureDecimaleTotal, 10, 2)), ";
            szSqlArg = szSqlArg + "tbqMois05HourMinChaineTotal = LTRIM(Str(tbqMois05HeureDecimaleTotal, 10, 2)), ";
            // Each text column is paired with the decimal column of the same month. Keep that
            // pairing when a column is added.
            szSqlArg = szSqlArg + "tbqMois06HourMinChaineTotal = LTRIM(Str(tbqMois06HeureDecimaleTotal, 10, 2)), ";
            szSqlArg = szSqlArg + "tbqMois07HourMinChaineTotal = LTRIM(Str(tbqMois07HeureDecimaleTotal, 10, 2)), ";
            szSqlArg = szSqlArg + "tbqMois08HourMinChaineTotal = LTRIM(Str(tbqMois08HeureDecimaleTotal, 10, 2)), ";
            szSqlArg = szSqlArg + "tbqMois09HourMinChaineTotal = LTRIM(Str(tbqMois09HeureDecimaleTotal, 10, 2)), ";
            szSqlArg = szSqlArg + "tbqMois10HourMinChaineTotal = LTRIM(Str(tbqMois10HeureDecimaleTotal, 10, 2)), ";
            szSqlArg = szSqlArg + "tbqMois11HourMinChaineTotal = LTRIM(Str(tbqMois11HeureDecimaleTotal, 10, 2)), ";
            szSqlArg = szSqlArg + "tbqMois12HourMinChaineTotal = LTRIM(Str(tbqMois12HeureDecimaleTotal, 10, 2)), ";
            // The grand-total column ends the SET list without a trailing comma, because the WHERE
            // clause follows directly.
            szSqlArg = szSqlArg + "tbqTotalGenHourMinChaineTotal = LTRIM(Str(tbqTotalGenHeureDecimaleTotal, 10, 2)) ";

            // Unlike the SELECT queries in this class, this where clause is built with true as its
            // last flag.
            szSqlArg = szSqlArg +
                ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, true);
            // A space is inserted before And so the clause is not glued to the end of the where
            // string.
            szSqlArg = szSqlArg + Microsoft.VisualBasic.Strings.Space(1)
                + "And" + Microsoft.VisualBasic.Strings.Space(1);
            // Only the percentage rows are changed. The other data types keep their own text
            // formatting.
            szSqlArg = szSqlArg + "TempBudgAct04.tbqTypeData = " +
                ClassesDAO.Library.szRenvChaineSQL("6POURC_ECART_ACTI", false);

            // This runs as a direct SQL statement, outside the recordset used for inserting.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlArg, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        //=============================================================================
        private void RazCompteursForOneCollabo(ref StruTbaTbq strTbaTbqArg)
        {
            // The three families of totals are cleared for each employee: plain for the
            // percentage, Bis for presence, Ter for the gap. None of them may carry over from one
            // loop pass to the next.
            strTbaTbqArg.lTotAn = 0;
            // Null rather than zero, so that the fields hold no value until they are computed
            // again.
            strTbaTbqArg.strRuptTbq.vlfSomPxMinutes = null;
            // Example: after an employee with a 13.33 percentage, the next employee starts with
            // null percentages and zero totals until the new values are computed.
            strTbaTbqArg.strRuptTbq.vlfSomPxHeures = null;

            // lTotAnBis is cleared again inside RechTpsPresenceTheorique, so this value only
            // matters between this call and that one.
            strTbaTbqArg.lTotAnBis = 0;
            strTbaTbqArg.strRuptTbq.vlfSomPxMinutesBis = null;
            strTbaTbqArg.strRuptTbq.vlfSomPxHeuresBis = null;

            // The monthly structures are not cleared here. RechCpteursForEcartActivite overwrites
            // all twelve Ter months, and RechTpsPresenceTheorique clears the Bis months.
            strTbaTbqArg.lTotAnTer = 0;
            strTbaTbqArg.strRuptTbq.vlfSomPxMinutesTer = null;
            strTbaTbqArg.strRuptTbq.vlfSomPxHeuresTer = null;
        }

        //============================================================================
        public void CalculerPourcentageEcartActiviteForPlanChargeCollabo(ref StruTbaTbq strTbaTbqArg)
        {
            // Entry point for the percentage pass. It needs the gap rows (type 5) and presence
            // rows (type 2) to already be in TempBudgAct04.
            bool booFinRs;

            // Cost and sale sums are cleared so that the grouped row written for each employee
            // does not carry amounts from earlier processing.
            ClassesDAO.EtatPriberelMois01.RazElementsStruSommeMois(ref strTbaTbqArg.strRuptTbq.strSomPxRevient);
            ClassesDAO.EtatPriberelMois01.RazElementsStruSommeMois(ref strTbaTbqArg.strRuptTbq.strSomPxVente);
            // The label describes the ratio: gap line (1+3+4) over presence line (2).
            strTbaTbqArg.strConstTbq.szLibelleForTotalPlanDeChargeCollabo = "% Ecart activité (1+3+4)/(2)";
            // The type code set here is the one the inserted rows are stored under and the one the
            // later text update filters on.
            strTbaTbqArg.strRuptTbq.vszTypeData = "6POURC_ECART_ACTI";

            // tbqLibelleCollabo is selected here, unlike in the presence lookup, because the
            // grouped row needs the employee label as well as the code.
            string szSqlArg = "Select tbqCodeCollabo, tbqLibelleCollabo, ";
            szSqlArg = szSqlArg + "tbqMois01DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois02DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois03DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois04DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois05DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois06DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois07DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois08DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois09DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois10DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois11DureeMinutesTotal, ";
            szSqlArg = szSqlArg + "tbqMois12DureeMinutesTotal ";
            szSqlArg = szSqlArg + "From TempBudgAct04 ";
            szSqlArg = szSqlArg +
                ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            // The driving cursor holds one gap row per employee. Each one causes a lookup of that
            // employee's presence row.
            szSqlArg = szSqlArg + " And tbqTypeData = " +
                ClassesDAO.Library.szRenvChaineSQL("5TPS_ECART_ACTI", false);
            // Sorting by employee gives a stable insertion order for the report.
            szSqlArg = szSqlArg + "Order by tbqCodeCollabo, tbqLibelleCollabo";
            // JeuCmaOrigADO stays open for the whole loop and RechTpsPresenceTheorique reads the
            // employee code from it. No helper called inside the loop may reopen or move it.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, szSqlArg, strTbaTbqArg.strArg);

            // With no gap rows nothing is inserted, but the text update below still runs and
            // simply matches no rows.
            if (strTbaTbqArg.JeuCmaOrigADO.RecordCount > 0)
            {
                strTbaTbqArg.JeuCmaOrigADO.MoveFirst();
                // booFinRs is the only way out of the loop. It is set once EOF becomes true after
                // the last MoveNext.
                booFinRs = false;

                while (booFinRs == false)
                {
                    if ((strTbaTbqArg.JeuCmaOrigADO.EOF == false))
                    {
                        // Counters are cleared before each employee so that no partial totals
                        // carry over from the previous one.
                        RazCompteursForOneCollabo(ref strTbaTbqArg);

                        //-----------------------------------------------------------------------
                        strTbaTbqArg.strRuptTbq.vszCodeCollabo =
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqCodeCollabo");
                        // The code and label are stored in strRuptTbq so the grouped row inserted
                        // by CalcPourcentageEcartActivite carries both.
                        strTbaTbqArg.strRuptTbq.szLibelleCollabo =
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqLibelleCollabo");

                        //-----------------------------------------------------------------------
                        RenvTotalMinutesAnEcartActivite(ref strTbaTbqArg);
                        // RechCpteursForEcartActivite reads lTotAnTer, so it must follow
                        // RenvTotalMinutesAnEcartActivite.
                        RechCpteursForEcartActivite(ref strTbaTbqArg);

                        // The presence lookup reads the employee code from the current
                        // JeuCmaOrigADO row, so the cursor must not move before this call.
                        RechTpsPresenceTheorique(ref strTbaTbqArg);
                        // The percentage step needs both the Ter fields from the gap row and the
                        // Bis fields from the presence lookup, and it inserts the grouped row, so
                        // it must come last for each employee.
                        CalcPourcentageEcartActivite(ref strTbaTbqArg);

                        //---------------------
                        strTbaTbqArg.JeuCmaOrigADO.MoveNext();
                    }
                    else
                    {
                        booFinRs = true;
                    }
                }
            }

            // The destination recordset is closed before the SQL update, so the inserted rows are
            // flushed before they are updated in place.
            strTbaTbqArg.JeuCmaOrigADO.Close();
            //===================================
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTbaTbqArg.strRcdDestTbq, strTbaTbqArg.strArg);

            // The text columns can only be filled after all percentage rows exist.
            CalcPourcentageEcartActiviteInHourMinChaineTotal(ref strTbaTbqArg);
        }

        //=========================================================================================
        private void RechDataInTbqForTbfOneColl(ref StruTbaTbq strTbaTbqArg,
            string szFieldNameRechArg, string szTypeDataArg)
        {
            // Cleared first so that a missing row gives null instead of the previous field's
            // value.
            strTbaTbqArg.szContenuFieldOrigTbq = null;

            //=========================================================================================
            string szSqlArg = "Select " + szFieldNameRechArg;
            // szFieldNameRechArg is placed directly into the SQL text, so callers pass fixed
            // column names of TempBudgAct04.
            szSqlArg = szSqlArg + " From TempBudgAct04 ";
            szSqlArg = szSqlArg + ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            szSqlArg = szSqlArg + " And tbqTypeData = " +
                ClassesDAO.Library.szRenvChaineSQL(szTypeDataArg, false);
            szSqlArg = szSqlArg + " And tbqCodeCollabo = ";
            // The employee code comes from JeuCmaOrigADO, so the outer loop in
            // RensTbfForPlanChargeCollabo must be on the employee whose summary record is being
            // written.
            szSqlArg = szSqlArg + ClassesDAO.Library.szRenvChaineSQL(
                ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqCodeCollabo"), false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.rcdTbq, szSqlArg, strTbaTbqArg.strArg);
            //-------------------------------------------------------------------------------
            if (strTbaTbqArg.rcdTbq.RecordCount > 0)
            {
                strTbaTbqArg.rcdTbq.MoveFirst();

                // Only the first matching row is read. The text is kept in szContenuFieldOrigTbq,
                // which the caller must use before the next lookup overwrites it.
                strTbaTbqArg.szContenuFieldOrigTbq =
                    ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.rcdTbq, szFieldNameRechArg);
            }

            // Closing here lets the next of the six lookups reopen rcdTbq with its own query.
            strTbaTbqArg.rcdTbq.Close();
        }

        //=========================================================================================
        public void RensTbfForPlanChargeCollabo(ref StruTbaTbq strTbaTbqArg)
        {
            bool booFinRs;
            //--------------------------------------------
            string szTotalGenHourMinChaineTotalArg = "tbqTotalGenHourMinChaineTotal";

            //===============================================
            strTbaTbqArg.lNoEnregTbf = 0;

            // Earlier rows for this workstation and application are removed so that a new run does
            // not duplicate them.
            ClassesDAO.SupprTablesTemp01.SupprTempBudgAct28(
                strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);

            // strRcdDestTbf must be ready for AddNew before the loop. Each employee then adds one
            // record and commits it with UpdateAfterAddNewRecordSetRcdDest.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTbaTbqArg.strRcdDestTbf, strTbaTbqArg.strArg);

            //===============================================
            string szSqlArg = "Select Distinct tbqCodeCollabo, tbqLibelleCollabo ";
            // Distinct across every data type means an employee with any staged row gets one
            // summary record, even if some of the six types are missing.
            szSqlArg = szSqlArg + "From TempBudgAct04 ";
            szSqlArg = szSqlArg +
                ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false);
            // JeuCmaOrigADO is the shared outer cursor again. The percentage pass closes it before
            // returning, so it is free to be reopened here.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, szSqlArg, strTbaTbqArg.strArg);

            // With no staged rows at all, no summary record is added and only the cursors are
            // closed.
            if (strTbaTbqArg.JeuCmaOrigADO.RecordCount > 0)
            {
                strTbaTbqArg.JeuCmaOrigADO.MoveFirst();
                booFinRs = false;

                while (booFinRs == false)
                {
                    if ((strTbaTbqArg.JeuCmaOrigADO.EOF == false))
                    {
                        strTbaTbqArg.strRuptTbq.vszCodeCollabo =
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqCodeCollabo");
                        strTbaTbqArg.strRuptTbq.szLibelleCollabo =
                            ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "tbqLibelleCollabo");

                        //-----------------------------------------------------------------------
                        strTbaTbqArg.lNoEnregTbf = strTbaTbqArg.lNoEnregTbf + 1;

                        // Records are numbered in loop order: the first employee gets tbfNoEnreg 1
                        // and the second gets 2, because lNoEnregTbf starts at 0 and is
                        // incremented just before AddNew.
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTbaTbqArg.strRcdDestTbf, strTbaTbqArg.strArg);
                        // tbfNoPoste and tbfCodeApplication tie the record to the workstation and
                        // application context also used by the where clauses.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbf.rcdDest,
                            "tbfNoPoste", strTbaTbqArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbf.rcdDest,
                            "tbfCodeApplication", strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTbaTbqArg.strRcdDestTbf.rcdDest,
                            "tbfNoEnreg", strTbaTbqArg.lNoEnregTbf);

                        // Code and label are copied from the distinct row, so one code with two
                        // different labels gives two summary records.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbf.rcdDest,
                            "tbfCodeCollabo", strTbaTbqArg.strRuptTbq.vszCodeCollabo);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbf.rcdDest,
                            "tbfLibelleCollabo", strTbaTbqArg.strRuptTbq.szLibelleCollabo);

                        //--------------------------------------
                        RechDataInTbqForTbfOneColl(ref strTbaTbqArg,
                            "tbqTotalGenHourMinChaineColl", "1TPS_BUDGET");
                        // The budget line is read from tbqTotalGenHourMinChaineColl, while the
                        // other five lines use tbqTotalGenHourMinChaineTotal, held in
                        // szTotalGenHourMinChaineTotalArg.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbf.rcdDest,
                            "tbfDureeTotBudgetPdc", strTbaTbqArg.szContenuFieldOrigTbq);
                        //---
                        RechDataInTbqForTbfOneColl(ref strTbaTbqArg,
                            szTotalGenHourMinChaineTotalArg, "2TPS_PRESENCE_THEO");
                        // When no row of a type exists for the employee, szContenuFieldOrigTbq is
                        // null, and that null is what is written to the field.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbf.rcdDest,
                            "tbfDureeTotTpsPresenceTheoPdc", strTbaTbqArg.szContenuFieldOrigTbq);
                        //---
                        RechDataInTbqForTbfOneColl(ref strTbaTbqArg,
                            szTotalGenHourMinChaineTotalArg, "3TPS_ADM");
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbf.rcdDest,
                            "tbfDureeTotTpsAdminPdc", strTbaTbqArg.szContenuFieldOrigTbq);
                        //---
                        RechDataInTbqForTbfOneColl(ref strTbaTbqArg,
                            szTotalGenHourMinChaineTotalArg, "4TPS_ABS_RTT_CP");
                        // Types 3 and 4 are read the same way. Their text is whatever earlier
                        // passes wrote into tbqTotalGenHourMinChaineTotal.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbf.rcdDest,
                            "tbfDureeTotAbsencesPdc", strTbaTbqArg.szContenuFieldOrigTbq);
                        //---
                        RechDataInTbqForTbfOneColl(ref strTbaTbqArg,
                            szTotalGenHourMinChaineTotalArg, "5TPS_ECART_ACTI");
                        // Type 5 is the gap line that the percentage pass uses as its numerator.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbf.rcdDest,
                            "tbfDureeTotEcartPdc", strTbaTbqArg.szContenuFieldOrigTbq);
                        //---
                        RechDataInTbqForTbfOneColl(ref strTbaTbqArg,
                            szTotalGenHourMinChaineTotalArg, "6POURC_ECART_ACTI");
                        // This text is filled only by
                        // CalcPourcentageEcartActiviteInHourMinChaineTotal. The percentage pass
                        // must therefore run before this method for the column to hold a value.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTbaTbqArg.strRcdDestTbf.rcdDest,
                            "tbfPourcentageEcartPdc", strTbaTbqArg.szContenuFieldOrigTbq);

                        //--------------------------------------
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest
                        (strTbaTbqArg.strRcdDestTbf, strTbaTbqArg.strArg);

                        //-----------------------------------------------------------------------
                        strTbaTbqArg.JeuCmaOrigADO.MoveNext();
                    }
                    else
                    {
                        booFinRs = true;
                    }
                }
            }

            // The source cursor is closed before the destination so the shared JeuCmaOrigADO can
            // be reused.
            strTbaTbqArg.JeuCmaOrigADO.Close();
            //===================================
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTbaTbqArg.strRcdDestTbf, strTbaTbqArg.strArg);
        }
    }
}
