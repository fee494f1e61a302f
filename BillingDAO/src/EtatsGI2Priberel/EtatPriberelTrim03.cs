/*
 * Computes, for each break level, the difference between two temporary budget tables and writes it
 * into TempBudgAct23: every quarterly and general total there becomes the TempBudgAct21 value
 * minus the TempBudgAct22 value. LancerRensFieldsNombreTgjAndTggEcartAndTgtAff is the entry point
 * and walks the levels in order. At each level it runs six SQL UPDATE strings against
 * TempBudgAct23 and, above level 0, one more against TempBudgAct14. Every statement is sent
 * through ClassesDAO.LibraryBdd and is limited to rows for the current user's poste id and the
 * application code held in StruTbaTbq.
 */
using System;
using Microsoft.VisualBasic;
using System.Data.SqlClient;
using System.Windows.Forms;
using CalneLia.BillingCore;
using BillingCore = CalneLia.BillingCore.Database;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using static BillingDAO.Libraries.ClassesDAO;
using BillingDAO.ConstantsTypes;
namespace BillingDAO.EtatsGI2Priberel
{
    /************************/
    /* Classe EtatPriberelTrim03 */
    /************************/
    public class EtatPriberelTrim03
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Supplies the SQL quoting and formatting helpers (Library, CopyLibrary) and the executor
        /// (LibraryBdd) that every method below depends on.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Only stores the injected helpers. No query runs here, so the instance can be built
        /// before the temporary tables are filled.
        /// </summary>
        public EtatPriberelTrim03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

		/// <summary>
		/// Shared FROM/WHERE tail for the difference updates, using SQL Server's UPDATE ... FROM
		/// form. Rows of the three tables are matched on poste, record number and application code,
		/// so a TempBudgAct23 row with no matching row in both TempBudgAct21 and TempBudgAct22 is
		/// left unchanged. The text starts with a space so it can follow the SET list directly.
		/// </summary>
		private string szRenvQryEndOfUpdateTgj(ref StruTbaTbq strTbaTbqArg)   
		{
            return 	" From TempBudgAct23"
            +", TempBudgAct22"
            +", TempBudgAct21 "
            + "Where TempBudgAct23.tgjNoPoste = "
            + this.ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false)
            + " And TempBudgAct23.tgjCodeApplication = "
            + this.ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false)
            + " And TempBudgAct23.tgjNoPoste  = TempBudgAct22.tgiNoPoste "
            + " And TempBudgAct23.tgjNoEnreg  = TempBudgAct22.tgiNoEnreg "
            + " And TempBudgAct23.tgjCodeApplication = TempBudgAct22.tgiCodeApplication "
            + " And TempBudgAct23.tgjNoPoste  = TempBudgAct21.tghNoPoste "
            + " And TempBudgAct23.tgjNoEnreg  = TempBudgAct21.tghNoEnreg "
            + " And TempBudgAct23.tgjCodeApplication = TempBudgAct21.tghCodeApplication";
        }

		/// <summary>
		/// Builds one UPDATE that fills five columns for a given level and measure. For example,
		/// level 1 with "PrixVente" sets tgjTrim01PrixVenteTotalNiv… to
		/// IsNull(tghTrim01PrixVenteTotalNiv…, 0) - IsNull(tgiTrim01PrixVenteTotalNiv…, 0), and
		/// does the same for the other quarters and the general total.
		/// </summary>
		private string szRenvQryUpdateTgj(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg, string szMiddleNameFieldArg)   
		{
			var szRenvQryUpdateTgj = default(string);
			string szNameOfField = "";

			// The level suffix is "Niv" followed by the level passed through szCompleteJMASMH with
			// width 2. It must match the column names exactly, or the statement refers to columns
			// that do not exist.
			szNameOfField = "Niv" + this.ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);

            szRenvQryUpdateTgj = "Update TempBudgAct23 Set ";

            // IsNull turns a missing value on either side into 0, so a quarter present in only one
            // table still gives a number. When both sides are NULL the result is 0 rather than
            // NULL.
            szRenvQryUpdateTgj = szRenvQryUpdateTgj
            + "tgjTrim01" + szMiddleNameFieldArg + "Total" + szNameOfField
            + " = IsNull(tghTrim01"+szMiddleNameFieldArg+"Total" + szNameOfField
            + ", 0) - IsNull(tgiTrim01"+szMiddleNameFieldArg+"Total" + szNameOfField + ", 0)"
                + ", ";

            szRenvQryUpdateTgj = szRenvQryUpdateTgj
            + "tgjTrim02" + szMiddleNameFieldArg + "Total" + szNameOfField
            + " = IsNull(tghTrim02" + szMiddleNameFieldArg + "Total" + szNameOfField
            + ", 0) - IsNull(tgiTrim02" + szMiddleNameFieldArg + "Total" + szNameOfField + ", 0)"
                + ", ";

            szRenvQryUpdateTgj = szRenvQryUpdateTgj
            + "tgjTrim03" + szMiddleNameFieldArg + "Total" + szNameOfField
            + " = IsNull(tghTrim03" + szMiddleNameFieldArg + "Total" + szNameOfField
            + ", 0) - IsNull(tgiTrim03" + szMiddleNameFieldArg + "Total" + szNameOfField + ", 0)"
                + ", ";

            szRenvQryUpdateTgj = szRenvQryUpdateTgj
            + "tgjTrim04" + szMiddleNameFieldArg + "Total" + szNameOfField
            + " = IsNull(tghTrim04" + szMiddleNameFieldArg + "Total" + szNameOfField
            + ", 0) - IsNull(tgiTrim04" + szMiddleNameFieldArg + "Total" + szNameOfField + ", 0)"
                + ", ";

            // The general-total column is named without "Total" before the level suffix
            // (tgjTotalGen + measure + Niv…). As the last assignment it has no trailing comma.
            szRenvQryUpdateTgj = szRenvQryUpdateTgj
            + "tgjTotalGen" + szMiddleNameFieldArg + szNameOfField
            + " = IsNull(tghTotalGen" + szMiddleNameFieldArg + szNameOfField
            + ", 0) - IsNull(tgiTotalGen" + szMiddleNameFieldArg + szNameOfField + ", 0) ";


            szRenvQryUpdateTgj = szRenvQryUpdateTgj
            + this.szRenvQryEndOfUpdateTgj(ref strTbaTbqArg);

            return szRenvQryUpdateTgj;
        }

        /// <summary>
        /// Converts each duration in minutes into a text column by calling the database function
        /// dbo.szGIRenvHHMMWithNbreMinutes. It reads tgj columns of the same row, so it needs no
        /// join but must run after the "DureeMinutes" difference update has filled them.
        /// </summary>
        private string szRenvQryUpdateTgjHourMinChaine(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)   
		{
			var szRenvQryUpdateTgjHourMinChaine = default(string);
			string szNameOfField = "";

			szNameOfField = "Niv" + this.ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);

			szRenvQryUpdateTgjHourMinChaine = "Update TempBudgAct23 Set ";

			szRenvQryUpdateTgjHourMinChaine = szRenvQryUpdateTgjHourMinChaine
			+ "tgjTrim01HourMinChaine" + szNameOfField
			+ " = dbo.szGIRenvHHMMWithNbreMinutes(tgjTrim01DureeMinutesTotal" + szNameOfField + ")"
				+ ", ";

			szRenvQryUpdateTgjHourMinChaine = szRenvQryUpdateTgjHourMinChaine
			+ "tgjTrim02HourMinChaine" + szNameOfField
			+ " = dbo.szGIRenvHHMMWithNbreMinutes(tgjTrim02DureeMinutesTotal" + szNameOfField + ")"
				+ ", ";

			szRenvQryUpdateTgjHourMinChaine = szRenvQryUpdateTgjHourMinChaine
			+ "tgjTrim03HourMinChaine" + szNameOfField
			+ " = dbo.szGIRenvHHMMWithNbreMinutes(tgjTrim03DureeMinutesTotal" + szNameOfField + ")"
				+ ", ";

			szRenvQryUpdateTgjHourMinChaine = szRenvQryUpdateTgjHourMinChaine
			+ "tgjTrim04HourMinChaine" + szNameOfField
			+ " = dbo.szGIRenvHHMMWithNbreMinutes(tgjTrim04DureeMinutesTotal" + szNameOfField + ")"
				+ ", ";

			// The source column here is tgjTotalGenDureeMinutesNiv…, which is the name the
			// general-total assignment produces for the "DureeMinutes" measure.
			szRenvQryUpdateTgjHourMinChaine = szRenvQryUpdateTgjHourMinChaine
			+ "tgjTotalGenHourMinChaine" + szNameOfField
			+ " = dbo.szGIRenvHHMMWithNbreMinutes(tgjTotalGenDureeMinutes" + szNameOfField + ") ";

			szRenvQryUpdateTgjHourMinChaine = szRenvQryUpdateTgjHourMinChaine+"Where TempBudgAct23.tgjNoPoste = ";

			szRenvQryUpdateTgjHourMinChaine = szRenvQryUpdateTgjHourMinChaine
			+ this.ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false)
			+ " And TempBudgAct23.tgjCodeApplication = "
			+ this.ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);

			return szRenvQryUpdateTgjHourMinChaine;
		}

		/// <summary>
		/// Runs the five difference updates, one for each measure, then the hour/minute text
		/// update. The DureeMinutes update must come before the text update, because the text is
		/// computed from the minute columns it writes.
		/// </summary>
		private void RensFieldsNombreTgjOneLevel(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)   
		{
			var szRenvQryUpdateTgj = default(string);

			szRenvQryUpdateTgj = this.szRenvQryUpdateTgj(ref strTbaTbqArg, lNoLevelArg, "PrixVente");
			this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryUpdateTgj, strTbaTbqArg.strArg.strTbaSql, BillingCore.EnumAffDialogException.No, BillingCore.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			szRenvQryUpdateTgj = this.szRenvQryUpdateTgj(ref strTbaTbqArg, lNoLevelArg, "PrixRevient");
			this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryUpdateTgj, strTbaTbqArg.strArg.strTbaSql, BillingCore.EnumAffDialogException.No, BillingCore.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			szRenvQryUpdateTgj = this.szRenvQryUpdateTgj(ref strTbaTbqArg, lNoLevelArg, "EcartPrixVentePrixRevient");
			this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryUpdateTgj, strTbaTbqArg.strArg.strTbaSql, BillingCore.EnumAffDialogException.No, BillingCore.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			szRenvQryUpdateTgj = this.szRenvQryUpdateTgj(ref strTbaTbqArg, lNoLevelArg, "DureeMinutes");
			this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryUpdateTgj, strTbaTbqArg.strArg.strTbaSql, BillingCore.EnumAffDialogException.No, BillingCore.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			szRenvQryUpdateTgj = this.szRenvQryUpdateTgj(ref strTbaTbqArg, lNoLevelArg, "HeureDecimale");
			this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryUpdateTgj, strTbaTbqArg.strArg.strTbaSql, BillingCore.EnumAffDialogException.No, BillingCore.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

			szRenvQryUpdateTgj = this.szRenvQryUpdateTgjHourMinChaine(ref strTbaTbqArg, lNoLevelArg);
			this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryUpdateTgj, strTbaTbqArg.strArg.strTbaSql, BillingCore.EnumAffDialogException.No, BillingCore.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

		}

		/// <summary>
		/// Resets the display flags in TempBudgAct14 on rows whose break label at this level is the
		/// literal "Activités non prévues". Both flag columns get the integer form of false.
		/// </summary>
		private void RensFieldTgtAffTotalBugdRealDiffNiv(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)   
		{
			string szRenvQryUpdateTgj;

			// Level 0 issues no statement, so this table is only touched from level 1 upward.
			if (lNoLevelArg > 0) {
				string szNameOfField = "Niv" + this.ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoLevelArg), 2);

				szRenvQryUpdateTgj = "Update TempBudgAct14 Set tgtAffTotalBugdRealDiff" + szNameOfField;

				szRenvQryUpdateTgj = szRenvQryUpdateTgj + Strings.Space(1) + "=" + Strings.Space(1);

				// The two values differ only in the final flag passed to szRenvNbreSQLInteger.
				// This method itself writes no comma between the two assignments.
				szRenvQryUpdateTgj = szRenvQryUpdateTgj
				+ this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);

				szRenvQryUpdateTgj = szRenvQryUpdateTgj + "tgtAffTotalBugdReal" + szNameOfField;

				szRenvQryUpdateTgj = szRenvQryUpdateTgj + Strings.Space(1) + "=" + Strings.Space(1);

				szRenvQryUpdateTgj = szRenvQryUpdateTgj
				+ this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);



				szRenvQryUpdateTgj = szRenvQryUpdateTgj + " Where tgtNoPoste = "
				+ this.ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);

				szRenvQryUpdateTgj = szRenvQryUpdateTgj
				+ " And tgtCodeApplication = "
				+ this.ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);

				szRenvQryUpdateTgj = szRenvQryUpdateTgj + " And tgtLibelleRupture" + szNameOfField;

				szRenvQryUpdateTgj = szRenvQryUpdateTgj + Strings.Space(1) + "=" + Strings.Space(1);

				// Only rows whose break label exactly equals this literal are updated. A different
				// spelling or accent leaves every row unchanged.
				szRenvQryUpdateTgj = szRenvQryUpdateTgj
				+ this.ClassesDAO.Library.szRenvChaineSQL("Activités non prévues", false);

				this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRenvQryUpdateTgj, strTbaTbqArg.strArg.strTbaSql, BillingCore.EnumAffDialogException.No, BillingCore.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
			}
		}

		/// <summary>
		/// Runs levels 0 to lNbreTpiRupt inclusive, so with two break levels it processes 0, 1 and
		/// 2. With no break level only level 0 is processed.
		/// </summary>
		public void LancerRensFieldsNombreTgjAndTggEcartAndTgtAff(ref StruTbaTbq strTbaTbqArg)   
		{
            // A negative break count skips all work, including level 0.
            if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.lNbreTpiRupt >= 0)
            {
                bool bFirstCall = false;
                int lNoLevel = -1;
                // bFirstCall only serves as the stop flag. It turns true once the level goes past
                // the break count, which ends the loop.
                while (!bFirstCall)
                {
                    lNoLevel = lNoLevel + 1;
                    // Both updates run for the same level before moving to the next level, so
                    // levels are filled in ascending order starting at 0.
                    if (lNoLevel == 0 || lNoLevel <= strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.lNbreTpiRupt)
                    {
                        this.RensFieldsNombreTgjOneLevel(ref strTbaTbqArg, lNoLevel);
                        this.RensFieldTgtAffTotalBugdRealDiffNiv(ref strTbaTbqArg, lNoLevel);
                    }
                    else
                    {
                        bFirstCall = true;
                    }
                }
            }
		}
	}
}
