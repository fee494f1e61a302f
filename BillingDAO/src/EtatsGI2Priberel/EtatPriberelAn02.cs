/*
 * Rolls up the billing amounts, costs, sale prices, decimal hours and durations that the current
 * user and application code hold in TempBudgAct06 into per-level total columns of TempBudgAct19,
 * after copying the same rows into TempBudgAct14 and TempBudgAct18. The public launcher runs the
 * two copies, points the shared StruTbaTbq at table TempBudgAct19 with column prefix "tgf",
 * inserts one key row per source row and then walks the grouping levels. For each level it runs
 * five measure passes, and each pass opens a Sum query on TempBudgAct06, grouped by that level's
 * fields above level 0, and issues one UPDATE per result row. All helpers pass the same StruTbaTbq
 * by ref and share its state: target table and prefix, group-by list, subquery filter, running
 * totals vlfTotAn and lTotAn, and the recordset rcdTpi. Inside a pass the order is fixed: the
 * totals and the filter for the current record must be computed before the UPDATE text that reads
 * them is built.
 */
using System;
using Microsoft.VisualBasic;
using System.Data.Common;
using ADODB;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.EtatsGI2Priberel
{
	/// <summary>
	/// Holds no per-report state of its own; everything that varies between calls travels in the
	/// StruTbaTbq argument, and the fields below only give access to shared helper objects.
	/// </summary>
	public class EtatPriberelAn02
	{
		/// <summary>
		/// Argument helper supplied at construction; the shown methods read arguments through
		/// strTbaTbqArg.strArg instead.
		/// </summary>
		private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		/// <summary>
		/// Entry point to the helper libraries used throughout (Library, CopyLibrary, LibraryBdd)
		/// and to the sibling report classes EtatPriberelAn03 and EtatPriberel01 called at the end
		/// of the launcher.
		/// </summary>
		private Libraries.ClassesDAO ClassesDAO { get; set; }
		/// <summary>
		/// Built from the same two constructor arguments as this class.
		/// </summary>
		private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		/// <summary>
		/// Stores both helpers before building RenvQrySelectCtrl01, which takes the same pair.
		/// </summary>
		public EtatPriberelAn02(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
		}

		//***************************************************************************
		// DescriFunction       : Renvoyer where sur table tempbudg PosteCodeApplication
		// DateCreation         : le 14/02/2013
		// DateLastModif        : 
		//
		//***************************************************************************
		public string szRenvWhereTbdNoPosteCodeApplication(ref StruTbaTbq strTbaTbqArg, bool bWithWhereArg, bool bWithAliasTableNameArg)
		{
			// Builds the filter that limits TempBudgAct06 to the current user and application
			// code. With both flags true the result reads " Where TempBudgAct06.tbdNoPoste = <user
			// id> And TempBudgAct06.tbdCodeApplication = <code>", where each value is formatted by
			// szRenvChaineSQL. Every call in this class passes true and false, giving " Where
			// tbdNoPoste = ... And tbdCodeApplication = ...", which is then used both as a full
			// Where and as the text after "From TempBudgAct06 " in subqueries.
			string szRenvWhereTbdNoPosteCodeApplicationRet = default;
			string szAliasTableName = default;

			if (bWithAliasTableNameArg)
			{
				// The prefix ends in a dot so it can be glued directly in front of each column
				// name; the empty alternative leaves plain column names.
				szAliasTableName = "TempBudgAct06.";
			}
			else
			{
				szAliasTableName = "";
			}

			szRenvWhereTbdNoPosteCodeApplicationRet = "";

			// Without the Where keyword the text begins directly with the column comparison and
			// has no leading space, so a caller asking for that form must supply its own
			// separator.
			if (bWithWhereArg)
			{
				szRenvWhereTbdNoPosteCodeApplicationRet = szRenvWhereTbdNoPosteCodeApplicationRet + Strings.Space(1) + "Where" + Strings.Space(1);
			}
			// The user value comes from strArg.GetUserIdCoalaFrm() and the code from
			// vszCodeApplicationTbaTbqFrm; both go through szRenvChaineSQL with false as second
			// argument.
			szRenvWhereTbdNoPosteCodeApplicationRet = szRenvWhereTbdNoPosteCodeApplicationRet + szAliasTableName + "tbdNoPoste" + " = " + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
			szRenvWhereTbdNoPosteCodeApplicationRet = szRenvWhereTbdNoPosteCodeApplicationRet + Strings.Space(1) + "And" + Strings.Space(1);
			szRenvWhereTbdNoPosteCodeApplicationRet = szRenvWhereTbdNoPosteCodeApplicationRet + szAliasTableName + "tbdCodeApplication" + " = ";
			szRenvWhereTbdNoPosteCodeApplicationRet = szRenvWhereTbdNoPosteCodeApplicationRet + (ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false));
			return szRenvWhereTbdNoPosteCodeApplicationRet;
		}

		//***************************************************************************
		// DescriFunction       : Renvoyer la requête
		// DateCreation         : le 22/03/2016
		// DateLastModif        : le 22/03/2016
		//***************************************************************************
		private string szQryUpdateFieldsMonthMontantFactureOnTgf(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
		{
			string szQryUpdateFieldsMonthMontantFactureOnTgfRet = default;

			// Column suffix for the level being filled: "Niv" followed by the level number run
			// through szCompleteJMASMH with 2 as second argument. With prefix "tgf", the first
			// target column is tgfAn01MontantFactureTotal plus this suffix, so each grouping level
			// writes to its own set of columns.
			string szComplementFieldName = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(System.Convert.ToString(lNoLevelArg), 2);

			// Builds the SET part of the UPDATE for billed amounts. The three yearly values are
			// read from the current record of rcdTpi under the aliases
			// SomAn01/02/03MontantFactureTotalPlanNb produced by
			// szRenvQrySumFieldsMontantFactureTotalTbd, and the grand-total column takes vlfTotAn,
			// so RechSommeTotAnMontantFactureTotalOnTbd must have run on the same record first.
			// All four values use the currency decimal count from lRenvNbreDecimalesForMonnaie;
			// the total alone passes false as third argument to szRenvNbreSQLDouble.
			szQryUpdateFieldsMonthMontantFactureOnTgfRet = ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An01MontantFactureTotal" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn01MontantFactureTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An02MontantFactureTotal" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn02MontantFactureTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An03MontantFactureTotal" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn03MontantFactureTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "TotalGenMontantFacture" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(strTbaTbqArg.vlfTotAn, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

			return szQryUpdateFieldsMonthMontantFactureOnTgfRet;
		}

		//***************************************************************************
		// DescriFunction       : Rechercher la somme du fusionnement an1 et an2
		// DateCreation         : le 22/03/2016
		// DateLastModif        : 
		//***************************************************************************
		private void RechSommeTotAnMontantFactureTotalOnTbd(ref StruTbaTbq strTbaTbqArg)
		{
			// Recomputes the billed-amount grand total for the record rcdTpi currently points at;
			// resetting to zero first keeps the previous record's total from carrying over.
			// Example: yearly sums 100.5, 200 and a value that lfNullZero turns into 0 give
			// vlfTotAn = 300.5, which szQryUpdateFieldsMonthMontantFactureOnTgf then writes to
			// TotalGenMontantFacture.
			strTbaTbqArg.vlfTotAn = 0.0;

			strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn01MontantFactureTotalPlanNb"));
			strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn02MontantFactureTotalPlanNb"));
			strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn03MontantFactureTotalPlanNb"));
		}

		//***************************************************************************
		// DescriFunction       : Renvoyer la requête
		// DateCreation         : le 22/03/2016
		// DateLastModif        : le 22/03/2016
		//***************************************************************************
		private string szQryUpdateFieldsMonthPrixRevientOnTgf(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
		{
			string szQryUpdateFieldsMonthPrixRevientOnTgfRet = default;

			// Same suffix rule as the billed-amount builder: "Niv" plus the level through
			// szCompleteJMASMH, so level-specific columns are addressed.
			string szComplementFieldName = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(System.Convert.ToString(lNoLevelArg), 2);

			// SET part for cost totals, mirroring the billed-amount builder but reading the
			// SomAnNNPrixRevientTotalPlanNb aliases and writing the PrixRevientTotal columns.
			// TotalGenPrixRevient takes vlfTotAn, which is only correct after
			// RechSommeTotAnPrixRevientTotalOnTbd has run on the same record, because vlfTotAn is
			// shared with the other measures.
			szQryUpdateFieldsMonthPrixRevientOnTgfRet = ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An01PrixRevientTotal" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn01PrixRevientTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An02PrixRevientTotal" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn02PrixRevientTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An03PrixRevientTotal" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn03PrixRevientTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "TotalGenPrixRevient" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(strTbaTbqArg.vlfTotAn, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

			return szQryUpdateFieldsMonthPrixRevientOnTgfRet;
		}

		//***************************************************************************
		// DescriFunction       : Rechercher la somme du fusionnement an1 et an2
		// DateCreation         : le 22/03/2016
		// DateLastModif        : le 
		//***************************************************************************
		private void RechSommeTotAnPrixRevientTotalOnTbd(ref StruTbaTbq strTbaTbqArg)
		{
			// Same reset-and-add pattern as the billed-amount total, over the three cost aliases
			// of the current record; it overwrites whatever total the previous measure pass left
			// in vlfTotAn.
			strTbaTbqArg.vlfTotAn = 0.0;

			strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn01PrixRevientTotalPlanNb"));
			strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn02PrixRevientTotalPlanNb"));
			strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn03PrixRevientTotalPlanNb"));
		}

		//***************************************************************************
		// DescriFunction       : Renvoyer le where pour les requêtes Sum dans Budg
		// DateCreation         : le 06/02/2011
		// DateLastModif        : le 22/03/2016
		//***************************************************************************
		private string szRenvQryWhereForSumInTbd(ref StruTbaTbq strTbaTbqArg)
		{
			string szRenvQryWhereForSumInTbdRet = default;
			// Always starts from the user and application filter, with the Where keyword and no
			// table alias.
			szRenvQryWhereForSumInTbdRet = szRenvWhereTbdNoPosteCodeApplication(ref strTbaTbqArg, true, false);
			// The search type picks extra conditions on the source rows. Type 1 adds tbdOrigData =
			// the value formatted from "BUA". Type 2 adds tbdOrigData = the value formatted from
			// "PRO" and requires IsNull(tbdActiviteNonPrevue, 0) to equal the integer that
			// iRenvIntegerWithBoolean returns for false. Type 3, which the launcher sets, and any
			// value outside 1 to 3 add nothing, leaving just the user and application filter.
			// AjoutAndSqlWhereFrm is called on the text before each extra condition to join it to
			// what is already there.
			switch (strTbaTbqArg.lTypeRechInTbqActivites)
			{
				case 1:
					//Activité adhoc
					ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereForSumInTbdRet);
					szRenvQryWhereForSumInTbdRet = szRenvQryWhereForSumInTbdRet + "tbdOrigData" + " = " + ClassesDAO.Library.szRenvChaineSQL("BUA", false);
					break;
				case 2:
					//Activité prévues
					ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereForSumInTbdRet);
					szRenvQryWhereForSumInTbdRet = szRenvQryWhereForSumInTbdRet + "tbdOrigData" + " = " + ClassesDAO.Library.szRenvChaineSQL("PRO", false);
					ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereForSumInTbdRet);
					szRenvQryWhereForSumInTbdRet = szRenvQryWhereForSumInTbdRet + "IsNull(tbdActiviteNonPrevue, 0) = ";
					szRenvQryWhereForSumInTbdRet = szRenvQryWhereForSumInTbdRet + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
					break;
				case 3:
					// Toutes les trois dans la base tempbudg
					break;
			}
			return szRenvQryWhereForSumInTbdRet;
		}

		//***************************************************************************
		// DescriFunction       : Renvoyer la requête
		// DateCreation         : le 14/02/2013
		// DateLastModif        : le 22/03/2016
		//***************************************************************************
		private string szRenvQrySumFieldsHourMinChaineTbd(ref StruTbaTbq strTbaTbqArg)
		{
			string szRenvQrySumFieldsHourMinChaineTbdRet = default;

			// Body of the duration Sum query, placed between the Select prefix and the optional
			// Group By suffix. At level 0 the full text is "Select Sum(tbdAn01DureeMinutesTotal)
			// As SomAn01DureeMinutesTotalPlanNb, ... From TempBudgAct06  Where tbdNoPoste = ...
			// And tbdCodeApplication = ...". The aliases must match the names that
			// RechSommeTotAnHourMinChaineOnTbd and szQryUpdateFieldsMonthHourMinOnTgf read back
			// from rcdTpi.
			szRenvQrySumFieldsHourMinChaineTbdRet = ""
				+ "" + "Sum(" + "tbdAn01DureeMinutesTotal" + ") As SomAn01DureeMinutesTotalPlanNb" + ", "
				+ "" + "Sum(" + "tbdAn02DureeMinutesTotal" + ") As SomAn02DureeMinutesTotalPlanNb" + ", "
				+ "" + "Sum(" + "tbdAn03DureeMinutesTotal" + ") As SomAn03DureeMinutesTotalPlanNb" + " "
				+ "From TempBudgAct06 "
				+ szRenvQryWhereForSumInTbd(ref strTbaTbqArg)
				;

			return szRenvQrySumFieldsHourMinChaineTbdRet;
		}

		//***************************************************************************
		// DescriFunction       : Renvoyer la requête
		// DateCreation         : le 22/03/2016
		// DateLastModif        : le 22/03/2016
		//***************************************************************************
		private string szRenvQrySumFieldsMontantFactureTotalTbd(ref StruTbaTbq strTbaTbqArg)
		{
			string szRenvQrySumFieldsMontantFactureTotalTbdRet = default;

			// Billed-amount Sum body; its three aliases are the ones read by
			// RechSommeTotAnMontantFactureTotalOnTbd and
			// szQryUpdateFieldsMonthMontantFactureOnTgf, so renaming one side breaks the other.
			szRenvQrySumFieldsMontantFactureTotalTbdRet = ""
				+ "" + "Sum(" + "tbdAn01MontantFactureTotal" + ") As SomAn01MontantFactureTotalPlanNb" + ", "
				+ "" + "Sum(" + "tbdAn02MontantFactureTotal" + ") As SomAn02MontantFactureTotalPlanNb" + ", "
				+ "" + "Sum(" + "tbdAn03MontantFactureTotal" + ") As SomAn03MontantFactureTotalPlanNb" + " "
				+ "From TempBudgAct06 "
				+ szRenvQryWhereForSumInTbd(ref strTbaTbqArg)
				;

			return szRenvQrySumFieldsMontantFactureTotalTbdRet;
		}

		//***************************************************************************
		// DescriFunction       : Renvoyer la requête
		// DateCreation         : le 22/03/2016
		// DateLastModif        : le 22/03/2016
		//***************************************************************************
		private string szRenvQrySumFieldsPrixRevientTotalTbd(ref StruTbaTbq strTbaTbqArg)
		{
			string szRenvQrySumFieldsPrixRevientTotalTbdRet = default;

			// Cost Sum body over the three yearly PrixRevientTotal source columns, using the same
			// filter as every other measure, so each pass groups exactly the same source rows.
			szRenvQrySumFieldsPrixRevientTotalTbdRet = ""
				+ "" + "Sum(" + "tbdAn01PrixRevientTotal" + ") As SomAn01PrixRevientTotalPlanNb" + ", "
				+ "" + "Sum(" + "tbdAn02PrixRevientTotal" + ") As SomAn02PrixRevientTotalPlanNb" + ", "
				+ "" + "Sum(" + "tbdAn03PrixRevientTotal" + ") As SomAn03PrixRevientTotalPlanNb" + " "
				+ "From TempBudgAct06 "
				+ szRenvQryWhereForSumInTbd(ref strTbaTbqArg)
				;

			return szRenvQrySumFieldsPrixRevientTotalTbdRet;
		}

		//***************************************************************************
		// DescriFunction       : Renvoyer la requête
		// DateCreation         : le 22/03/2016
		// DateLastModif        : le 22/03/2016
		//***************************************************************************
		private string szQryUpdateFieldsMonthPrixVenteOnTgf(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
		{
			string szQryUpdateFieldsMonthPrixVenteOnTgfRet = default;

			// Level-specific suffix again, so the sale-price totals of each level land in their
			// own columns.
			string szComplementFieldName = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(System.Convert.ToString(lNoLevelArg), 2);

			// SET part for sale-price totals, reading the SomAnNNPrixVenteTotalPlanNb aliases with
			// currency decimals; the TotalGenPrixVente value is the vlfTotAn left by
			// RechSommeTotAnPrixVenteTotalOnTbd for the same record.
			szQryUpdateFieldsMonthPrixVenteOnTgfRet = ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An01PrixVenteTotal" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn01PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An02PrixVenteTotal" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn02PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An03PrixVenteTotal" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn03PrixVenteTotalPlanNb")), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true, true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "TotalGenPrixVente" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(strTbaTbqArg.vlfTotAn, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

			return szQryUpdateFieldsMonthPrixVenteOnTgfRet;
		}

		//***************************************************************************
		// DescriFunction       : Rechercher la somme du fusionnement an1 et an2
		// DateCreation         : le 22/03/2016
		// DateLastModif        : 
		//***************************************************************************
		private void RechSommeTotAnPrixVenteTotalOnTbd(ref StruTbaTbq strTbaTbqArg)
		{

			// Sale-price grand total for the current record, rebuilt from zero as the sum of the
			// three yearly aliases.
			strTbaTbqArg.vlfTotAn = 0.0;
			strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn01PrixVenteTotalPlanNb"));
			strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn02PrixVenteTotalPlanNb"));
			strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn03PrixVenteTotalPlanNb"));

		}

		//***************************************************************************
		// DescriFunction       : Renvoyer la requête
		// DateCreation         : le 22/03/2016
		// DateLastModif        : le 22/03/2016
		//***************************************************************************
		private string szRenvQrySumFieldsPrixVenteTotalTbd(ref StruTbaTbq strTbaTbqArg)
		{
			string szRenvQrySumFieldsPrixVenteTotalTbdRet = default;

			// Sale-price Sum body; like the others it ends with the Where text from
			// szRenvQryWhereForSumInTbd, so any Group By suffix follows directly after it.
			szRenvQrySumFieldsPrixVenteTotalTbdRet = ""
				+ "" + "Sum(" + "tbdAn01PrixVenteTotal" + ") As SomAn01PrixVenteTotalPlanNb" + ", "
				+ "" + "Sum(" + "tbdAn02PrixVenteTotal" + ") As SomAn02PrixVenteTotalPlanNb" + ", "
				+ "" + "Sum(" + "tbdAn03PrixVenteTotal" + ") As SomAn03PrixVenteTotalPlanNb" + " "
				+ "From TempBudgAct06 "
				+ szRenvQryWhereForSumInTbd(ref strTbaTbqArg)
				;

			return szRenvQrySumFieldsPrixVenteTotalTbdRet;
		}

		//***************************************************************************
		// DescriFunction       : Renvoyer la requête
		// DateCreation         : le 06/02/2011
		// DateLastModif        : le 22/03/2016
		//***************************************************************************
		private string szQryUpdateFieldsMonthHeureDecimaleOnTgf(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
		{
			string szQryUpdateFieldsMonthHeureDecimaleOnTgfRet = default;

			// Suffix built the same way as the currency measures; only the decimal count differs
			// below.
			string szComplementFieldName = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(System.Convert.ToString(lNoLevelArg), 2);

			// SET part for decimal hours. Unlike the money measures, all four values are formatted
			// with a fixed 2 decimals rather than the currency setting, so the value 7.125 would
			// be passed to szRenvNbreSQLDouble with 2 decimals.
			szQryUpdateFieldsMonthHeureDecimaleOnTgfRet = ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An01HeureDecimaleTotal" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn01HeureDecimaleTotalPlanNb")), 2, true, true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An02HeureDecimaleTotal" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn02HeureDecimaleTotalPlanNb")), 2, true, true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An03HeureDecimaleTotal" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn03HeureDecimaleTotalPlanNb")), 2, true, true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "TotalGenHeureDecimale" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(strTbaTbqArg.vlfTotAn, 2, false, true);

			return szQryUpdateFieldsMonthHeureDecimaleOnTgfRet;
		}

		//***************************************************************************
		// DescriFunction       : Rechercher la somme du fusionnement an1 et an2
		// DateCreation         : le 14/02/2013
		// DateLastModif        : le 
		//***************************************************************************
		private void RechSommeTotAnHeureDecimaleTotalOnTbd(ref StruTbaTbq strTbaTbqArg)
		{

			// Decimal-hour grand total for the current record: zero plus the three yearly hour
			// aliases.
			strTbaTbqArg.vlfTotAn = 0.0;
			strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn01HeureDecimaleTotalPlanNb"));
			strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn02HeureDecimaleTotalPlanNb"));
			strTbaTbqArg.vlfTotAn = strTbaTbqArg.vlfTotAn + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn03HeureDecimaleTotalPlanNb"));
		}

		//***************************************************************************
		// DescriFunction       : Renvoyer la requête
		// DateCreation         : le 14/02/2013
		// DateLastModif        : le 22/03/2016
		//***************************************************************************
		private string szRenvQrySumFieldsHeureDecimaleTotalTbd(ref StruTbaTbq strTbaTbqArg)
		{
			string szRenvQrySumFieldsHeureDecimaleTotalTbdRet = default;

			// Decimal-hour Sum body; its aliases feed RechSommeTotAnHeureDecimaleTotalOnTbd and
			// the matching SET builder.
			szRenvQrySumFieldsHeureDecimaleTotalTbdRet = ""
				+ "" + "Sum(" + "tbdAn01HeureDecimaleTotal" + ") As SomAn01HeureDecimaleTotalPlanNb" + ", "
				+ "" + "Sum(" + "tbdAn02HeureDecimaleTotal" + ") As SomAn02HeureDecimaleTotalPlanNb" + ", "
				+ "" + "Sum(" + "tbdAn03HeureDecimaleTotal" + ") As SomAn03HeureDecimaleTotalPlanNb" + " "
				+ "From TempBudgAct06 "
				+ szRenvQryWhereForSumInTbd(ref strTbaTbqArg);

			return szRenvQrySumFieldsHeureDecimaleTotalTbdRet;
		}

		//***************************************************************************
		// DescriFunction       : Renvoyer la requête
		// DateCreation         : le 06/02/2011
		// DateLastModif        : le 22/03/2016
		//***************************************************************************
		private string szQryUpdateFieldsMonthHourMinOnTgf(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
		{
			string szQryUpdateFieldsMonthHourMinOnTgfRet = default;

			// Level suffix for the duration columns, built like the others.
			string szComplementFieldName = "Niv" + ClassesDAO.CopyLibrary.szCompleteJMASMH(System.Convert.ToString(lNoLevelArg), 2);

			// Writes each duration twice: as text from szCalcTotMinuteInStringHeureMin, fed with
			// the yearly minute sum after lNombreDoubleToInt, and as the raw minute number with 2
			// decimals. Both grand-total columns come from the integer lTotAn, converted back to a
			// double with vlfNombreIntToDouble for the numeric one, so
			// RechSommeTotAnHourMinChaineOnTbd must have filled lTotAn from the same record.
			szQryUpdateFieldsMonthHourMinOnTgfRet = ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An01HourMinChaine" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn01DureeMinutesTotalPlanNb"))), false, null), true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An02HourMinChaine" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn02DureeMinutesTotalPlanNb"))), false, null), true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An03HourMinChaine" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn03DureeMinutesTotalPlanNb"))), false, null), true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "TotalGenHourMinChaine" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(strTbaTbqArg.lTotAn, false, null), true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An01DureeMinutesTotal" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn01DureeMinutesTotalPlanNb")), 2, true, true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An02DureeMinutesTotal" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn02DureeMinutesTotalPlanNb")), 2, true, true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "An03DureeMinutesTotal" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn03DureeMinutesTotalPlanNb")), 2, true, true)
				+ ""
				+ strTbaTbqArg.szRadicTgaTgbTgrTgd + "TotalGenDureeMinutes" + szComplementFieldName
				+ " = "
				+ ClassesDAO.Library.szRenvNbreSQLDouble(ClassesDAO.Library.vlfNombreIntToDouble(strTbaTbqArg.lTotAn), 2, false, true);

			return szQryUpdateFieldsMonthHourMinOnTgfRet;
		}

		//***************************************************************************
		// DescriFunction       : Renvoyer le where pour les requêtes Update de Tgf
		// DateCreation         : le 24/06/2008
		// DateLastModif        : le 
		//***************************************************************************
		private string szRenvQryWhereForTgf(ref StruTbaTbq strTbaTbqArg)
		{
			string szRenvQryWhereForTgfRet = default;

			// Builds the WHERE of every UPDATE on the target table. Example with prefix "tgf" at
			// level 0: " Where TempBudgAct19.tgfNoPoste = <user> And
			// TempBudgAct19.tgfCodeApplication = <code> And TempBudgAct19.tgfNoEnreg In (Select
			// tbdNoEnreg From TempBudgAct06  Where tbdNoPoste = ... And tbdCodeApplication =
			// ...)". Because szSubQryWhTbq is appended straight after the table name, it must
			// carry its own Where keyword.
			szRenvQryWhereForTgfRet = "";
			szRenvQryWhereForTgfRet = szRenvQryWhereForTgfRet + Strings.Space(1) + "Where" + Strings.Space(1);
			szRenvQryWhereForTgfRet = szRenvQryWhereForTgfRet + strTbaTbqArg.szTableNameTgaTgbTgrTgd + ".";
			szRenvQryWhereForTgfRet = szRenvQryWhereForTgfRet + strTbaTbqArg.szRadicTgaTgbTgrTgd + "NoPoste" + " = ";
			szRenvQryWhereForTgfRet = szRenvQryWhereForTgfRet + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.strArg.GetUserIdCoalaFrm(), false);
			ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereForTgfRet);
			szRenvQryWhereForTgfRet = szRenvQryWhereForTgfRet + strTbaTbqArg.szTableNameTgaTgbTgrTgd + ".";
			szRenvQryWhereForTgfRet = szRenvQryWhereForTgfRet + strTbaTbqArg.szRadicTgaTgbTgrTgd + "CodeApplication" + " = ";
			szRenvQryWhereForTgfRet = szRenvQryWhereForTgfRet + ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeApplicationTbaTbqFrm, false);
			ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereForTgfRet);
			szRenvQryWhereForTgfRet = szRenvQryWhereForTgfRet + strTbaTbqArg.szTableNameTgaTgbTgrTgd + ".";
			szRenvQryWhereForTgfRet = szRenvQryWhereForTgfRet + strTbaTbqArg.szRadicTgaTgbTgrTgd + "NoEnreg" + " " + "In" + " " + "(Select tbdNoEnreg From TempBudgAct06 ";
			// szSubQryWhTbq is set by RenvQryWhereForUpdateSumInTbd for the current record just
			// before this method runs; it decides which target rows receive the record's totals.
			szRenvQryWhereForTgfRet = szRenvQryWhereForTgfRet + strTbaTbqArg.szSubQryWhTbq;
			szRenvQryWhereForTgfRet = szRenvQryWhereForTgfRet + ")";

			return szRenvQryWhereForTgfRet;
		}

		//***************************************************************************
		// DescriFunction       : Renvoyer le Debut d'une requête Sum dans Tbq
		// DateCreation         : le 28/12/2010
		// DateLastModif        : le 
		//***************************************************************************
		private string szRenvDebutQrySelectForSumOnTbd(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
		{
			string szRenvDebutQrySelectForSumOnTbdRet = default;
			// Opens the Sum query. Above level 0 the group-by field list is also selected, so each
			// result row carries the values that identify its group.
			szRenvDebutQrySelectForSumOnTbdRet = "Select ";

			if (lNoLevelArg > 0)
			{
				// The same szListeFieldsTbqGroupBy text is reused by
				// szRenvEndQrySelectForSumOnTbd, which keeps the selected fields and the Group By
				// list identical as SQL requires.
				szRenvDebutQrySelectForSumOnTbdRet = szRenvDebutQrySelectForSumOnTbdRet + strTbaTbqArg.szListeFieldsTbqGroupBy + ",";
				szRenvDebutQrySelectForSumOnTbdRet = szRenvDebutQrySelectForSumOnTbdRet + Strings.Space(1);
			}
			return szRenvDebutQrySelectForSumOnTbdRet;
		}

		//***************************************************************************
		// DescriFunction       : Renvoyer la fin d'un Select d'une requête Sum
		// DateCreation         : le 06/02/2011
		// DateLastModif        : le 
		//***************************************************************************
		private string szRenvEndQrySelectForSumOnTbd(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
		{
			string szRenvEndQrySelectForSumOnTbdRet = default;
			szRenvEndQrySelectForSumOnTbdRet = "";
			// At level 0 nothing is appended, so the query returns a single row of overall sums.
			if (lNoLevelArg > 0)
			{
				szRenvEndQrySelectForSumOnTbdRet = szRenvEndQrySelectForSumOnTbdRet + " " + "Group By" + " " + strTbaTbqArg.szListeFieldsTbqGroupBy;
			}
			return szRenvEndQrySelectForSumOnTbdRet;
		}

		//***************************************************************************
		// DescriFunction       : Renvoyer le Where de Requetes sur Tgf
		// DateCreation         : le 06/02/2011
		// DateLastModif        : le 
		//***************************************************************************
		private void RenvQryWhereForUpdateSumInTbd(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
		{
			// Chooses the subquery filter for the record rcdTpi points at. Above level 0,
			// ParcourtFieldsForDistinctRuptTpi receives the rupture struct, which also holds
			// rcdTpi, and the filter is taken from its szQryWhereRupt afterwards. At level 0 it
			// reuses szQryWhereAll, which each RensFieldTgf method sets to the user and
			// application filter before opening its query, so every target row of the user gets
			// the overall total.
			if (lNoLevelArg > 0)
			{
				ClassesDAO.LibraryBdd.ParcourtFieldsForDistinctRuptTpi(ref strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq, lNoLevelArg);
				strTbaTbqArg.szSubQryWhTbq = strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereRupt;
			}
			else
			{
				strTbaTbqArg.szSubQryWhTbq = strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereAll;
			}
		}

		//***************************************************************************
		// DescriFunction       : Rech la somme des deux champs en vue de lui en passer un
		// DateCreation         : le 06/02/2011
		// DateLastModif        : le 24/06/2008
		//***************************************************************************
		private void RechSommeTotAnHourMinChaineOnTbd(ref StruTbaTbq strTbaTbqArg)
		{

			// Integer counterpart of the other total helpers: each yearly minute sum goes through
			// lfNullZero and lNombreDoubleToInt before being added. Example: 90, 45 and 30 minutes
			// give lTotAn = 165, which the duration SET builder writes both as text and as a
			// number.
			strTbaTbqArg.lTotAn = 0;
			strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn01DureeMinutesTotalPlanNb")));
			strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn02DureeMinutesTotalPlanNb")));
			strTbaTbqArg.lTotAn = strTbaTbqArg.lTotAn + ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, "SomAn03DureeMinutesTotalPlanNb")));

		}

		//***************************************************************************
		// DescriFunction       : Renseignement d'un champ Tgf pour Hour Min chaine totaux
		// DateCreation         : le 14/02/2013
		// DateLastModif        : le 23/12/2014
		//***************************************************************************
		private void RensFieldTgfHourMinChaineTotal(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
		{
			bool bExitFunctionBool = default;
			string szRqt = default;
			// Storing the user and application filter in szQryWhereAll before anything else is
			// what lets the level-0 path of RenvQryWhereForUpdateSumInTbd find a filter.
			szRqt = szRenvWhereTbdNoPosteCodeApplication(ref strTbaTbqArg, true, false);
			strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereAll = szRqt;
			// Prefix, Sum body and suffix must be joined in this order; szListeFieldsTbqGroupBy
			// must already be set for this level, which RensFieldTgfHourMinChaineTotalForOneLevel
			// does.
			szRqt = szRenvDebutQrySelectForSumOnTbd(ref strTbaTbqArg, lNoLevelArg) + szRenvQrySumFieldsHourMinChaineTbd(ref strTbaTbqArg) + szRenvEndQrySelectForSumOnTbd(ref strTbaTbqArg, lNoLevelArg);
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szRqt, strTbaTbqArg.strArg);
			// An empty result issues no UPDATE and leaves the duration columns of this level
			// untouched.
			if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.RecordCount > 0)
			{
				strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveFirst();
				bExitFunctionBool = false;
				while (!bExitFunctionBool)
				{
					if (!strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.EOF)
					{
						// Per record the order is fixed: totals first, then the subquery filter,
						// then the SET and WHERE texts that read both.
						RechSommeTotAnHourMinChaineOnTbd(ref strTbaTbqArg);
						RenvQryWhereForUpdateSumInTbd(ref strTbaTbqArg, lNoLevelArg);
						szRqt = "UPDATE " + strTbaTbqArg.szTableNameTgaTgbTgrTgd + " Set ";
						szRqt = szRqt + szQryUpdateFieldsMonthHourMinOnTgf(ref strTbaTbqArg, lNoLevelArg);
						szRqt = szRqt + szRenvQryWhereForTgf(ref strTbaTbqArg);
						// One UPDATE per grouped result row, each limited by the WHERE built for
						// that row.
						ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqt, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
						strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveNext();
					}
					else
					{
						bExitFunctionBool = true;
					}
				}
			}
			// Closed after every pass, even one that found no rows, because the next measure pass
			// opens its own query into the same rcdTpi.
			strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.Close();
		}

		//***************************************************************************
		// DescriFunction       : Renseignement d'un champ Tgf pour Montant Facture Total
		// DateCreation         : le 22/03/2016
		// DateLastModif        : le 22/03/2016
		//***************************************************************************
		private void RensFieldTgfMontantFactureTotal(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
		{
			bool bExitFunctionBool = default;
			string szRqt = default;
			// Same flow as the duration pass, with the billed-amount Sum body, total and SET
			// builder.
			szRqt = szRenvWhereTbdNoPosteCodeApplication(ref strTbaTbqArg, true, false);
			strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereAll = szRqt;
			szRqt = szRenvDebutQrySelectForSumOnTbd(ref strTbaTbqArg, lNoLevelArg) + szRenvQrySumFieldsMontantFactureTotalTbd(ref strTbaTbqArg) + szRenvEndQrySelectForSumOnTbd(ref strTbaTbqArg, lNoLevelArg);
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szRqt, strTbaTbqArg.strArg);
			if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.RecordCount > 0)
			{
				strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveFirst();
				bExitFunctionBool = false;
				while (!bExitFunctionBool)
				{
					if (!strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.EOF)
					{
						// vlfTotAn is recomputed here for each record, since the preceding pass
						// left its own total in the shared field.
						RechSommeTotAnMontantFactureTotalOnTbd(ref strTbaTbqArg);
						RenvQryWhereForUpdateSumInTbd(ref strTbaTbqArg, lNoLevelArg);
						szRqt = "UPDATE " + strTbaTbqArg.szTableNameTgaTgbTgrTgd + " Set ";
						szRqt = szRqt + szQryUpdateFieldsMonthMontantFactureOnTgf(ref strTbaTbqArg, lNoLevelArg);
						szRqt = szRqt + szRenvQryWhereForTgf(ref strTbaTbqArg);
						ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqt, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
						strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveNext();
					}
					else
					{
						bExitFunctionBool = true;
					}
				}
			}
			// Frees the shared recordset for the cost pass that follows.
			strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.Close();
		}

		//***************************************************************************
		// DescriFunction       : Renseignement d'un champ Tgf pour Prix Revient Total
		// DateCreation         : le 22/03/2016
		// DateLastModif        : le 22/03/2016
		//***************************************************************************
		private void RensFieldTgfPrixRevientTotal(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
		{
			bool bExitFunctionBool = default;
			string szRqt = default;
			// Cost pass: identical structure to the billed-amount pass; only the Sum body, total
			// helper and SET builder differ.
			szRqt = szRenvWhereTbdNoPosteCodeApplication(ref strTbaTbqArg, true, false);
			strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereAll = szRqt;
			szRqt = szRenvDebutQrySelectForSumOnTbd(ref strTbaTbqArg, lNoLevelArg) + szRenvQrySumFieldsPrixRevientTotalTbd(ref strTbaTbqArg) + szRenvEndQrySelectForSumOnTbd(ref strTbaTbqArg, lNoLevelArg);
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szRqt, strTbaTbqArg.strArg);
			if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.RecordCount > 0)
			{
				strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveFirst();
				bExitFunctionBool = false;
				while (!bExitFunctionBool)
				{
					if (!strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.EOF)
					{
						// Refreshes vlfTotAn from this record's three cost sums before
						// szQryUpdateFieldsMonthPrixRevientOnTgf reads it.
						RechSommeTotAnPrixRevientTotalOnTbd(ref strTbaTbqArg);
						RenvQryWhereForUpdateSumInTbd(ref strTbaTbqArg, lNoLevelArg);
						szRqt = "UPDATE " + strTbaTbqArg.szTableNameTgaTgbTgrTgd + " Set ";
						szRqt = szRqt + szQryUpdateFieldsMonthPrixRevientOnTgf(ref strTbaTbqArg, lNoLevelArg);
						szRqt = szRqt + szRenvQryWhereForTgf(ref strTbaTbqArg);
						ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqt, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
						strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveNext();
					}
					else
					{
						bExitFunctionBool = true;
					}
				}
			}
			// Closed whether or not any row was processed, leaving rcdTpi ready for the sale-price
			// pass.
			strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.Close();
		}

		//***************************************************************************
		// DescriFunction       : Renseignement d'un champ Tgf pour Prix Vente Total
		// DateCreation         : le 22/03/2016
		// DateLastModif        : le 22/03/2016
		//***************************************************************************
		private void RensFieldTgfPrixVenteTotal(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
		{
			bool bExitFunctionBool = default;
			string szRqt = default;
			// Sale-price pass following the same open, loop, update and close sequence.
			szRqt = szRenvWhereTbdNoPosteCodeApplication(ref strTbaTbqArg, true, false);
			strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereAll = szRqt;
			szRqt = szRenvDebutQrySelectForSumOnTbd(ref strTbaTbqArg, lNoLevelArg) + szRenvQrySumFieldsPrixVenteTotalTbd(ref strTbaTbqArg) + szRenvEndQrySelectForSumOnTbd(ref strTbaTbqArg, lNoLevelArg);
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szRqt, strTbaTbqArg.strArg);
			if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.RecordCount > 0)
			{
				strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveFirst();
				bExitFunctionBool = false;
				while (!bExitFunctionBool)
				{
					if (!strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.EOF)
					{
						// Total first, then the filter for this record, as the SET and WHERE
						// builders below depend on both.
						RechSommeTotAnPrixVenteTotalOnTbd(ref strTbaTbqArg);
						RenvQryWhereForUpdateSumInTbd(ref strTbaTbqArg, lNoLevelArg);
						szRqt = "UPDATE " + strTbaTbqArg.szTableNameTgaTgbTgrTgd + " Set ";
						szRqt = szRqt + szQryUpdateFieldsMonthPrixVenteOnTgf(ref strTbaTbqArg, lNoLevelArg);
						szRqt = szRqt + szRenvQryWhereForTgf(ref strTbaTbqArg);
						ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqt, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
						strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveNext();
					}
					else
					{
						bExitFunctionBool = true;
					}
				}
			}
			// Closing here leaves rcdTpi ready for the decimal-hour pass.
			strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.Close();
		}

		//***************************************************************************
		// DescriFunction       : Renseignement d'un champ Tgf pour Heure Decimale Total
		// DateCreation         : le 14/02/2013
		// DateLastModif        : le 
		//***************************************************************************
		private void RensFieldTgfHeureDecimaleTotal(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
		{
			bool bExitFunctionBool = default;
			string szRqt = default;
			// Decimal-hour pass, last of the five for a level, following the same structure.
			szRqt = szRenvWhereTbdNoPosteCodeApplication(ref strTbaTbqArg, true, false);
			strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.szQryWhereAll = szRqt;
			szRqt = szRenvDebutQrySelectForSumOnTbd(ref strTbaTbqArg, lNoLevelArg) + szRenvQrySumFieldsHeureDecimaleTotalTbd(ref strTbaTbqArg) + szRenvEndQrySelectForSumOnTbd(ref strTbaTbqArg, lNoLevelArg);
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi, szRqt, strTbaTbqArg.strArg);
			if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.RecordCount > 0)
			{
				strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveFirst();
				bExitFunctionBool = false;
				while (!bExitFunctionBool)
				{
					if (!strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.EOF)
					{
						// The fixed 2-decimal formatting of this measure lives in the SET builder;
						// the loop itself matches the money passes.
						RechSommeTotAnHeureDecimaleTotalOnTbd(ref strTbaTbqArg);
						RenvQryWhereForUpdateSumInTbd(ref strTbaTbqArg, lNoLevelArg);
						szRqt = "UPDATE " + strTbaTbqArg.szTableNameTgaTgbTgrTgd + " Set ";
						szRqt = szRqt + szQryUpdateFieldsMonthHeureDecimaleOnTgf(ref strTbaTbqArg, lNoLevelArg);
						szRqt = szRqt + szRenvQryWhereForTgf(ref strTbaTbqArg);
						ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqt, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
						strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.MoveNext();
					}
					else
					{
						bExitFunctionBool = true;
					}
				}
			}
			// Final close for this level; the next level reopens rcdTpi from the first pass again.
			strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.rcdTpi.Close();
		}

		//***************************************************************************
		// DescriFunction       : Renseignement d'un champ Tgf pour Duree min en cours de calcul totaux
		// DateCreation         : le 06/02/2011
		// DateLastModif        : le 
		//***************************************************************************
		private void RensFieldTgfHourMinChaineTotalForOneLevel(ref StruTbaTbq strTbaTbqArg, int lNoLevelArg)
		{

			// Computes the group-by field list once per level and shares it with all five passes
			// through szListeFieldsTbqGroupBy. Level 0 gets an empty list, so the Select has no
			// prefix and no Group By and one overall row is produced. The five passes write
			// disjoint columns but reuse vlfTotAn, szSubQryWhTbq and rcdTpi, so they must run one
			// after another rather than interleaved.
			if (lNoLevelArg > 0)
			{
				strTbaTbqArg.szListeFieldsTbqGroupBy = ClassesDAO.LibraryBdd.szListeFieldsForDistinctRuptTpi(ref strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq, lNoLevelArg);
			}
			else
			{
				strTbaTbqArg.szListeFieldsTbqGroupBy = "";
			}
			RensFieldTgfHourMinChaineTotal(ref strTbaTbqArg, lNoLevelArg);
			RensFieldTgfMontantFactureTotal(ref strTbaTbqArg, lNoLevelArg);
			RensFieldTgfPrixRevientTotal(ref strTbaTbqArg, lNoLevelArg);
			RensFieldTgfPrixVenteTotal(ref strTbaTbqArg, lNoLevelArg);
			RensFieldTgfHeureDecimaleTotal(ref strTbaTbqArg, lNoLevelArg);
		}

		//***************************************************************************
		// DescriFunction       : Faire un Copy des Activités saisies sur la requete en cours de calcul
		// DateCreation         : le 14/02/2013
		// DateLastModif        : le 
		//***************************************************************************
		private void RemplirEnregInTgaTgbTgrTgd(ref StruTbaTbq strTbaTbqArg)
		{
			// Copies the key of every matching source row into the target table. The later UPDATE
			// statements only change existing rows, so without this insert they would match
			// nothing. Example with prefix "tgf": "Insert Into TempBudgAct19 (tgfNoPoste,
			// tgfNoEnreg, tgfCodeApplication) (Select tbdNoPoste, tbdNoEnreg, tbdCodeApplication
			// From TempBudgAct06  Where tbdNoPoste = ... And tbdCodeApplication = ...)".
			string szQrySelectAction = "(Select tbdNoPoste, tbdNoEnreg, tbdCodeApplication ";
			szQrySelectAction = szQrySelectAction + "From TempBudgAct06 " + szRenvWhereTbdNoPosteCodeApplication(ref strTbaTbqArg, true, false) + ")";
			string szRqt = "Insert Into " + strTbaTbqArg.szTableNameTgaTgbTgrTgd;
			szRqt = szRqt + Strings.Space(1) + "(";
			szRqt = szRqt + strTbaTbqArg.szRadicTgaTgbTgrTgd + "NoPoste" + ", ";
			szRqt = szRqt + strTbaTbqArg.szRadicTgaTgbTgrTgd + "NoEnreg" + ", ";
			szRqt = szRqt + strTbaTbqArg.szRadicTgaTgbTgrTgd + "CodeApplication" + ") ";
			szRqt = szRqt + szQrySelectAction;

			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRqt, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
		}

		//***************************************************************************
		// DescriFunction       : Renseignement d'un champ Tgf pour Duree min Chaine
		// DateCreation         : le 06/02/2011
		// DateLastModif        : le 
		//***************************************************************************
		private void RensFieldTgfHourMinChaineTotalForAllLevels(ref StruTbaTbq strTbaTbqArg)
		{
			bool bExitWhileBool = default;
			int lIndex = default;

			// The key rows must exist before any level is processed.
			RemplirEnregInTgaTgbTgrTgd(ref strTbaTbqArg);

			// When there are no grouping levels, only level 0, the overall total, is filled.
			if (strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.lNbreTpiRupt >= 0)
			{
				// lIndex starts at -1 so the first increment yields level 0. Level 0 is always
				// filled; a level from 1 to lNbreTpiRupt is filled only if its strTpiRuptTab entry
				// has bRupture set. Example: lNbreTpiRupt = 2 with only entry 2 flagged gives
				// levels 0 and 2, and the loop ends when lIndex reaches 3. A negative count skips
				// the loop entirely.
				bExitWhileBool = false;
				lIndex = -1;
				while (bExitWhileBool == false)
				{
					// Attention le 1er changement (par exemple personne) est après un Ecrire
					lIndex = lIndex + 1;
					// Attention si lIndex = 0
					// On fait le Where en cour mais pas le retour Ecriture
					if (lIndex <= strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.lNbreTpiRupt)
					{
						if (lIndex == 0 || strTbaTbqArg.strOrderByTbaTbq.strTpiRuptTbq.strTpiRuptTab[lIndex].bRupture == true)
						{
							RensFieldTgfHourMinChaineTotalForOneLevel(ref strTbaTbqArg, lIndex);
						}
					}
					else
					{
						bExitWhileBool = true;
					}
				}
			}
		}

		//***************************************************************************
		// DescriFunction       : Lancer les calculs des dates limites
		// DateCreation         : le 06/02/2011
		// DateLastModif        : le 21/08/2012
		//***************************************************************************
		public void LancerRenseignerTempBudgAct19WithTempBudgAct06(ref StruTbaTbq strTbaTbqArg)
		{
			// Copies the user's source rows into TempBudgAct14: three fixed key columns plus the
			// caller's column list szFieldsInsertTgt, fed by the matching list
			// szFieldsInsertTbqForTgt from TempBudgAct06. The two lists must agree in count and
			// order, since the insert maps by position.
			string szInsertAction = ""
				+ "Insert Into TempBudgAct14 ("
				+ "tgtNoPoste, "
				+ "tgtNoEnreg, "
				+ "tgtCodeApplication, "
				+ strTbaTbqArg.strOrderByTbaTbq.szFieldsInsertTgt
				+ ")"
				;
			szInsertAction = szInsertAction
				+ "(Select tbdNoPoste, tbdNoEnreg, tbdCodeApplication, "
				+ strTbaTbqArg.strOrderByTbaTbq.szFieldsInsertTbqForTgt
				+ " From TempBudgAct06 "
				+ szRenvWhereTbdNoPosteCodeApplication(ref strTbaTbqArg, true, false)
				+ ")"
				;
			// Runs with the same No flags as every statement here, so failures are not shown in a
			// dialog or used to end the program by this call's settings.
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szInsertAction, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

			// Same copy into TempBudgAct18, with the tge key columns and the Tge column lists from
			// strOrderByTbaTbq, filtered by the same user and application code.
			szInsertAction = ""
				+ "Insert Into TempBudgAct18 ("
				+ "tgeNoPoste, "
				+ "tgeNoEnreg, "
				+ "tgeCodeApplication, "
				+ strTbaTbqArg.strOrderByTbaTbq.szFieldsInsertTge
				+ ")"
				;
			szInsertAction = szInsertAction
				+ "(Select tbdNoPoste, tbdNoEnreg, tbdCodeApplication, "
				+ strTbaTbqArg.strOrderByTbaTbq.szFieldsInsertTbqForTge
				+ " From TempBudgAct06 "
				+ szRenvWhereTbdNoPosteCodeApplication(ref strTbaTbqArg, true, false)
				+ ")"
				;
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szInsertAction, strTbaTbqArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

			// On prépare les requêtes sur la table TempBudgAct19
			strTbaTbqArg.szRadicTgaTgbTgrTgd = "tgf";
			// These three settings steer all later helpers: the target table and column prefix
			// used by the insert, SET and WHERE builders, and search type 3, which adds no origin
			// filter in szRenvQryWhereForSumInTbd. They stay in strTbaTbqArg for the calls that
			// follow.
			strTbaTbqArg.szTableNameTgaTgbTgrTgd = "TempBudgAct19";
			strTbaTbqArg.lTypeRechInTbqActivites = 3;
			RensFieldTgfHourMinChaineTotalForAllLevels(ref strTbaTbqArg);

			// Runs only after all level totals are written; EtatPriberelAn03 then receives the
			// same argument, and EtatPriberel01 opens the report viewer last.
			ClassesDAO.EtatPriberelAn03.LancerRensFieldsEcartDiffTgf(ref strTbaTbqArg); 

			//Lancer l'édition
			ClassesDAO.EtatPriberel01.OpenReportViewerForTbqEtatsPriberel(ref strTbaTbqArg);
		}

	}

}
