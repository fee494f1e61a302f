/*
 * Builds a monthly absence report: absence minutes are read per collaborator and product,
 * consecutive rows with the same keys are summed into one group with twelve month slots, each
 * group is written to TempBudgAct04, and hour-minute total strings per collaborator and per team
 * are then stored before the report viewer opens. The public entry prepares a fresh StruTbaTbq and
 * passes it by ref through every step. Its strOrderByTbaTbq flags steer both the SQL and the break
 * test, JeuEquOrigADO and JeuCmaOrigADO hold the current team and absence rows, and strRuptTbq
 * holds the group being summed.
 */
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic;

namespace BillingDAO.EtatsGI2Priberel
{
	/// <summary>
	/// Holds only the ArgumentsDAO and ClassesDAO given to it plus one helper built from them.
	/// Every library, temp-table routine and sibling report class it calls is reached through
	/// ClassesDAO, so no report data is kept on the instance between calls.
	/// </summary>
	public class EtatPriberelAbsencesCollEqu01
	{
		/// <summary>
		/// Kept so the public entry can build a new StruTbaTbq with the same arguments object.
		/// </summary>
		BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		/// <summary>
		/// Gateway to every shared library and report helper used below; each method dereferences
		/// it, so it must be set.
		/// </summary>
		BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
		BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		/// <summary>
		/// Stores both dependencies and builds the RenvQrySelectCtrl01 helper from them; no
		/// database work happens here.
		/// </summary>
		public EtatPriberelAbsencesCollEqu01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
			this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
		}

		/// <summary>
		/// Starts a new group from the row under the JeuCmaOrigADO cursor. It copies the
		/// collaborator and product keys and names, and also the team name when bExisteNomEquipe is
		/// set. It then seeds the totals with this single row's minutes and hours. It is used for
		/// the first row of a pass and for the first row after each break, so the values written
		/// here replace, rather than add to, those of the previous group.
		/// </summary>
		public void InitCpteursFromTbqRegroupeForAbsences(ref StruTbaTbq strTbaTbqArg)
		{
			// Called first because the code below sets only one month slot. Every other slot keeps
			// whatever RazElementsGroupByTbaStruRuptTbq01 leaves there.
			this.ClassesDAO.EtatPriberelMois01.RazElementsGroupByTbaStruRuptTbq01(ref strTbaTbqArg);

			// Hours come from the minute column, with a null read as 0 by lfNullZero. For example,
			// 90 minutes gives 1.5 and 45 gives 0.75. The result is a double and is not rounded.
			double lfCalcDureeAjuste = ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((strTbaTbqArg.JeuCmaOrigADO), "ptnNombreMinutesNonTravaillees")) / 60;

			// The keys copied here are what bTestAjoutHeureDebFinFromTbqRegroupe later compares
			// with the next row to detect a break.
			strTbaTbqArg.strRuptTbq.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "colCodeCollabo");
			strTbaTbqArg.strRuptTbq.szLibelleCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "colNomCollabo");
			strTbaTbqArg.strRuptTbq.vszCodeProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "prdCodeProduit");
			strTbaTbqArg.strRuptTbq.szLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "prdLibelleProduit");
			// The team name comes from the team recordset, not from the absence row. On the
			// per-team path, JeuEquOrigADO must therefore be positioned on the team being
			// processed.
			if (strTbaTbqArg.strOrderByTbaTbq.bExisteNomEquipe == true)
			{
				strTbaTbqArg.strRuptTbq.szLibelleEquipe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuEquOrigADO, "equNomEquipe");
			}
			// Both overall totals are assigned, not added, because this row is the first of its
			// group.
			strTbaTbqArg.strRuptTbq.vlfSomPxMinutes = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptnNombreMinutesNonTravaillees");
			strTbaTbqArg.strRuptTbq.vlfSomPxHeures = lfCalcDureeAjuste;
			// A row without a calendar date still counts in the overall totals but fills no month
			// slot.
			if (ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcDateCalendrier") == false)
			{
				// iRenvNoMoisPourTsd maps the month number of the date to a report column. It uses
				// strNameMois, which RensStruNameMois filled earlier from the start and end dates.
				// A result outside 1 to 12 matches no case, so no month slot is written.
				switch (this.ClassesDAO.EtatPriberelMois01.iRenvNoMoisPourTsd(ref strTbaTbqArg.strNameMois, ClassesDAO.CopyLibrary.lMoisDate(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcDateCalendrier"))))
				{
					case 1:
						// Only the matching slot is set; the other eleven keep what the reset at
						// the top left in them.
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptnNombreMinutesNonTravaillees");
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01 = lfCalcDureeAjuste;
						break;

					case 2:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptnNombreMinutesNonTravaillees");
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02 = lfCalcDureeAjuste;
						break;

					case 3:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptnNombreMinutesNonTravaillees");
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03 = lfCalcDureeAjuste;
						break;

					case 4:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptnNombreMinutesNonTravaillees");
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04 = lfCalcDureeAjuste;
						break;

					case 5:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptnNombreMinutesNonTravaillees");
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05 = lfCalcDureeAjuste;
						break;

					case 6:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptnNombreMinutesNonTravaillees");
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06 = lfCalcDureeAjuste;
						break;

					case 7:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptnNombreMinutesNonTravaillees");
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07 = lfCalcDureeAjuste;
						break;

					case 8:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptnNombreMinutesNonTravaillees");
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08 = lfCalcDureeAjuste;
						break;

					case 9:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptnNombreMinutesNonTravaillees");
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09 = lfCalcDureeAjuste;
						break;

					case 10:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptnNombreMinutesNonTravaillees");
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10 = lfCalcDureeAjuste;
						break;

					case 11:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptnNombreMinutesNonTravaillees");
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11 = lfCalcDureeAjuste;
						break;

					case 12:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12 = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptnNombreMinutesNonTravaillees");
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12 = lfCalcDureeAjuste;
						break;
				}
			}
		}

		/// <summary>
		/// Returns true when the row now under the JeuCmaOrigADO cursor belongs to a different
		/// group from the one held in strRuptTbq. Each key (team name, collaborator code, product
		/// code) is checked only when its bRupt flag is set, and a single mismatch is enough. Both
		/// sides go through szNullVide before comparing. Example with collaborator and product
		/// breaks: going from A/P1 to A/P2 returns true, while A/P1 to A/P1 returns false.
		/// </summary>
		private bool bTestAjoutHeureDebFinFromTbqRegroupe(ref StruTbaTbq strTbaTbqArg)
		{
			bool bTestRetour = false;

			// The team name is read from JeuEquOrigADO, which is not moved during one pass of
			// RemplirTempBudgAct04WithCaoPtcPtn. Within a pass, it is therefore compared with the
			// name InitCpteurs copied from that same row.
			if (strTbaTbqArg.strOrderByTbaTbq.bRuptNomEquipe == true && ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTbq.szLibelleEquipe) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuEquOrigADO, "equNomEquipe")))
			{
				bTestRetour = true;
			}
			// The collaborator code is taken from the absence row itself, which MoveNext has just
			// advanced.
			if (strTbaTbqArg.strOrderByTbaTbq.bRuptCodeCollabo == true && ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTbq.vszCodeCollabo) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "colCodeCollabo")))
			{
				bTestRetour = true;
			}
			// szRenvClauseOrderByTbaTbq always sets bRuptCodeProduit, so a change of product alone
			// ends a group.
			if (strTbaTbqArg.strOrderByTbaTbq.bRuptCodeProduit == true && ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.strRuptTbq.vszCodeProduit) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "prdCodeProduit")))
			{
				bTestRetour = true;
			}

			return bTestRetour;
		}

		/// <summary>
		/// Adds the row under the JeuCmaOrigADO cursor to the current group. Its minutes and hours
		/// are added to the overall totals and to the one month slot its date selects. Each
		/// accumulator is read through lfNullZero, so a slot still null after the reset starts from
		/// 0. Example: a group started with 30 minutes in slot 1 that then gets a 90-minute row in
		/// slot 1 ends with 120 minutes and 2.0 hours there, and the same figures overall.
		/// </summary>
		public void CumulNbrHeuresFromTbqRegroupeForAbsences(ref StruTbaTbq strTbaTbqArg)
		{
			// The same minutes-to-hours step as in InitCpteurs, done per row, so hours are summed
			// from each row's own fraction.
			double lfCalcDureeAjuste = ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((strTbaTbqArg.JeuCmaOrigADO), "ptnNombreMinutesNonTravaillees")) / 60;

			strTbaTbqArg.strRuptTbq.vlfSomPxMinutes = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.vlfSomPxMinutes) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((strTbaTbqArg.JeuCmaOrigADO), "ptnNombreMinutesNonTravaillees"));
			strTbaTbqArg.strRuptTbq.vlfSomPxHeures = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.vlfSomPxHeures) + lfCalcDureeAjuste;
			// As in InitCpteurs, a row without a date adds to the overall totals only.
			if (ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcDateCalendrier") == false)
			{
				// The rows of one group may fall in different months, so successive calls may add
				// to different slots.
				switch (this.ClassesDAO.EtatPriberelMois01.iRenvNoMoisPourTsd(ref strTbaTbqArg.strNameMois, ClassesDAO.CopyLibrary.lMoisDate(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strTbaTbqArg.JeuCmaOrigADO, "ptcDateCalendrier"))))
				{
					case 1:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois01) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((strTbaTbqArg.JeuCmaOrigADO), "ptnNombreMinutesNonTravaillees"));
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois01) + lfCalcDureeAjuste;
						break;

					case 2:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois02) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((strTbaTbqArg.JeuCmaOrigADO), "ptnNombreMinutesNonTravaillees"));
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois02) + lfCalcDureeAjuste;
						break;
					case 3:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois03) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((strTbaTbqArg.JeuCmaOrigADO), "ptnNombreMinutesNonTravaillees"));
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois03) + lfCalcDureeAjuste;
						break;

					case 4:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois04) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((strTbaTbqArg.JeuCmaOrigADO), "ptnNombreMinutesNonTravaillees"));
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois04) + lfCalcDureeAjuste;
						break;

					case 5:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois05) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((strTbaTbqArg.JeuCmaOrigADO), "ptnNombreMinutesNonTravaillees"));
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois05) + lfCalcDureeAjuste;
						break;

					case 6:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois06) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((strTbaTbqArg.JeuCmaOrigADO), "ptnNombreMinutesNonTravaillees"));
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois06) + lfCalcDureeAjuste;
						break;

					case 7:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois07) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((strTbaTbqArg.JeuCmaOrigADO), "ptnNombreMinutesNonTravaillees"));
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois07) + lfCalcDureeAjuste;
						break;

					case 8:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois08) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((strTbaTbqArg.JeuCmaOrigADO), "ptnNombreMinutesNonTravaillees"));
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois08) + lfCalcDureeAjuste;
						break;

					case 9:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois09) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((strTbaTbqArg.JeuCmaOrigADO), "ptnNombreMinutesNonTravaillees"));
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois09) + lfCalcDureeAjuste;
						break;

					case 10:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois10) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((strTbaTbqArg.JeuCmaOrigADO), "ptnNombreMinutesNonTravaillees"));
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois10) + lfCalcDureeAjuste;
						break;

					case 11:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois11) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((strTbaTbqArg.JeuCmaOrigADO), "ptnNombreMinutesNonTravaillees"));
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois11) + lfCalcDureeAjuste;
						break;

					case 12:
						strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxMinutes.vlfMois12) + this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((strTbaTbqArg.JeuCmaOrigADO), "ptnNombreMinutesNonTravaillees"));
						strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12 = this.ClassesDAO.CopyLibrary.lfNullZero(strTbaTbqArg.strRuptTbq.strSomPxHeures.vlfMois12) + lfCalcDureeAjuste;
						break;
				}
			}
		}

		/// <summary>
		/// Sets the rupture and presence flags that drive the rest of the report, and returns the
		/// ORDER BY columns for the absence query. With no collaborator code, bExisteNomEquipe is
		/// set whatever the team filter is, and the collaborator code becomes a break key. With a
		/// code, only bExisteCodeCollabo is set, so the query filters on that collaborator. The
		/// method only ever sets flags to true, so calling it again with the same inputs changes
		/// nothing.
		/// </summary>
		private string szRenvClauseOrderByTbaTbq(ref StruTbaTbq strTbaTbqArg)
		{
			string szCalcRetour = "";
			// Example: an empty code with team filter 0 sets bRuptNomEquipe and bExisteNomEquipe,
			// while an empty code with team filter 12 sets only bExisteNomEquipe.
			if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.vszCodeCollaboTbaTbqFrm)) == 0)
			{
				//Ordre
				//Code Collabo, Produit, Date
				if (ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe) == 0)
				{
					strTbaTbqArg.strOrderByTbaTbq.bRuptNomEquipe = true;
					strTbaTbqArg.strOrderByTbaTbq.bExisteNomEquipe = true;
				}
				if (ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe) != 0)
				{
					strTbaTbqArg.strOrderByTbaTbq.bExisteNomEquipe = true;
				}
			}
			if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strTbaTbqArg.vszCodeCollaboTbaTbqFrm)) == 0)
			{
				//Rupture est toujours  true s'il y a 0 pour vszCodeCollaboTbaTbqFormuler  //Meme critere que Tba
				strTbaTbqArg.strOrderByTbaTbq.bRuptCodeCollabo = true;
			}
			else
			{
				// A single collaborator needs no collaborator break. Instead, this flag adds the
				// collaborator condition in szRenvQryForAbsencesTbaTbq.
				strTbaTbqArg.strOrderByTbaTbq.bExisteCodeCollabo = true;
			}

			strTbaTbqArg.strOrderByTbaTbq.bRuptCodeProduit = true;
			// The order must match the break keys: rows of one collaborator and product have to be
			// adjacent, or the control-break loop would write the same pair as several groups. The
			// date column only orders rows inside a group.
			szCalcRetour = szCalcRetour + "Col01.colCodeCollabo, Prd01.prdCodeProduit, Ptc01.ptcDateCalendrier";


			return szCalcRetour;
		}

		/// <summary>
		/// Returns the archive condition on colEstBloque chosen by iCollabosArchivesFrm, without a
		/// leading And or Where. Value 1 keeps rows whose flag is 0 or null, value 2 keeps only 1,
		/// and any other value returns an empty string, which the caller treats as no condition. It
		/// only reads the struct, so repeated calls give the same text.
		/// </summary>
		private string szRenvQryWhereColArchive(ref StruTbaTbq strTbaTbqArg)
		{
			string szCalcRetour = null;

			//En Archivage
			switch (strTbaTbqArg.strArg.strArgTrait.iCollabosArchivesFrm)
			{
				case 1:    //non
					szCalcRetour = "(colEstBloque = 0 Or ";
					szCalcRetour = szCalcRetour + "colEstBloque Is Null)" + Strings.Space(1);
					break;

				case 2:    //oui seul
					szCalcRetour = "colEstBloque = 1 ";
					break;

				default:    //Oui et non
				            //Ne rien ajouter
					szCalcRetour = "";
					break;
			}
			return szCalcRetour;

		}
		/// <summary>
		/// Builds the full absence SELECT: the fixed head from BudgetsActivites04, then a WHERE
		/// made of the conditions enabled on the struct. Where is prefixed only when at least one
		/// condition was added, so with none the head is returned alone. The team condition reads
		/// equNoEnreg from the current JeuEquOrigADO row, so on the team path the team recordset
		/// must be open and positioned before this is called.
		/// </summary>
		public string szRenvQryForAbsencesTbaTbq(ref StruTbaTbq strTbaTbqArg)
		{
			string szCalcRetour;
			string szCalcWhere = "";

			//Calcul de la premiere partie de la requete
			szCalcRetour = this.ClassesDAO.BudgetsActivites04.szRenvQryForAbsencesPriberelCollaboDebutSelect();

			//Filtre Table Equipe    //'~Tab ok
			if (strTbaTbqArg.strOrderByTbaTbq.bExisteNomEquipe == true)
			{
				// AjoutAndSqlWhereFrm runs on the running where text, passed by ref, before every
				// condition, including the first.
				this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szCalcWhere);
				// Keeps only collaborators linked to the current team through EquipeCollabo. A
				// collaborator linked to several teams is therefore read once in each of those
				// teams' passes.
				szCalcWhere = szCalcWhere + " Col01.colNoEnreg In (Select Eqc01.eqcNoEnregCol From EquipeCollabo As Eqc01 ";
				szCalcWhere = szCalcWhere + Strings.Space(1) + "Where" + Strings.Space(1) + "Eqc01.eqcNoEnregEqu = ";
				szCalcWhere = szCalcWhere + this.ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strTbaTbqArg.JeuEquOrigADO, "equNoEnreg"), false) + ")";
			}

			//CodeCollabo   //Filtre Table Collabo
			if (strTbaTbqArg.strOrderByTbaTbq.bExisteCodeCollabo == true)
			{
				this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szCalcWhere);
				szCalcWhere = szCalcWhere + " Col01.colCodeCollabo = ";
				// The collaborator code typed in the form is turned into SQL text by
				// szRenvChaineSQL.
				szCalcWhere = szCalcWhere + this.ClassesDAO.Library.szRenvChaineSQL(strTbaTbqArg.vszCodeCollaboTbaTbqFrm, false);
			}

			//Archivage   //Filtre Table Collabo
			if (Strings.Len(szRenvQryWhereColArchive(ref strTbaTbqArg)) > 0)
			{
				this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szCalcWhere);
				szCalcWhere = szCalcWhere + szRenvQryWhereColArchive(ref strTbaTbqArg);
			}

			//DateDeb et Fin/ '~tab ok
			if (ClassesDAO.CopyLibrary.bTesteIsNull(strTbaTbqArg.vDateDebFrm) == false && ClassesDAO.CopyLibrary.bTesteIsNull(strTbaTbqArg.vDateFinFrm) == false)
			{
				this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szCalcWhere);
				szCalcWhere = szCalcWhere + " Ptc01.ptcDateCalendrier >= ";
				// The start bound and the end bound are formatted by szRenvDateSQL with the same
				// flags.
				szCalcWhere = szCalcWhere + this.ClassesDAO.Library.szRenvDateSQL(strTbaTbqArg.vDateDebFrm, true, false);
				this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szCalcWhere);
				szCalcWhere = szCalcWhere + " Ptc01.ptcDateCalendrier <= ";
				szCalcWhere = szCalcWhere + this.ClassesDAO.Library.szRenvDateSQL(strTbaTbqArg.vDateFinFrm, true, false);
			}

			//Congés payés et RTT
			if (strTbaTbqArg.bCongesPayesRttSeuls == true)
			{
				// IsNull maps a null flag to 0, so when only paid leave and RTT are wanted,
				// products with neither flag set are excluded.
				this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szCalcWhere);
				szCalcWhere += " (IsNull(Prd01.prdMotifAbsenceCongePaye, 0) = 1 Or ";
				szCalcWhere += " IsNull(Prd01.prdMotifAbsenceRTT, 0) = 1) ";
			}

			//AllAbsencesSaufJoursFeries
			if (strTbaTbqArg.strRuptTbq.bAllAbsencesSaufJoursFeries == true)
			{
				// Keeps products whose prdMotifAbsenceJourFerie is 0 or null and drops any other
				// value.
				this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szCalcWhere);
				szCalcWhere += " IsNull(Prd01.prdMotifAbsenceJourFerie, 0) = 0 ";
			}

			//Conj Where
			if (Strings.Len(szCalcWhere) > 0)
			{
				szCalcWhere = Strings.Space(1) + "Where" + Strings.Space(1) + szCalcWhere;
			}

			szCalcRetour += szCalcWhere;

			return szCalcRetour;
		}

		/// <summary>
		/// Runs one control-break pass over the absence rows. It opens JeuCmaOrigADO on the ordered
		/// query and starts a group on the first row. After each MoveNext it either adds the new
		/// row to the group, or writes the group and starts a new one. The last group is written
		/// when MoveNext reaches EOF, so each group is written once and an empty result writes
		/// nothing. Example: A/P1, A/P1, A/P2 gives Init, Cumul, Add plus Init, then Add.
		/// </summary>
		private void RemplirTempBudgAct04WithCaoPtcPtn(ref StruTbaTbq strTbaTbqArg)
		{
			bool vbToutLu;
			bool vbDebTbq;

			string vszReqTbq = this.szRenvQryForAbsencesTbaTbq(ref strTbaTbqArg);
			//Clause Orderby    //'~tab ok
			vszReqTbq = vszReqTbq + " Order By " + szRenvClauseOrderByTbaTbq(ref strTbaTbqArg);

			// The absence recordset is kept on the struct so that Init, Cumul and the break test
			// can read the current row without it being passed around.
			this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuCmaOrigADO, vszReqTbq, strTbaTbqArg.strArg);
			//On vérifie qu'un enregistrement est correct
			if (strTbaTbqArg.JeuCmaOrigADO.RecordCount > 0)
			{
				//Un ou plusieurs enregistrement à lire
				strTbaTbqArg.JeuCmaOrigADO.MoveFirst();

				//Cpt et rupture
				vbToutLu = false;
				// vbDebTbq marks that the current group has not been started yet. It is local, so
				// each pass starts a fresh group from its own first row.
				vbDebTbq = true;

				//Rupture au début //'~tab ok
				if (strTbaTbqArg.strOrderByTbaTbq.bDebTbq == true)
				{
					// bDebTbq lives on the struct and is cleared here, so this reset happens at
					// most once per report even when the team path runs several passes.
					this.ClassesDAO.EtatPriberelMois01.RazElementsGroupByTbaStruRuptTbq01(ref strTbaTbqArg);
					strTbaTbqArg.strOrderByTbaTbq.bDebTbq = false;
				}
				while (vbToutLu == false)
				{
					//Boucle de lecture
					if ((!strTbaTbqArg.JeuCmaOrigADO.EOF))
					{
						//Dop Enreg dans TempBudgTsd4    //'~tab ok
						if (vbDebTbq == true)
						{
							vbDebTbq = false;
							// The first row seeds the group; the break test then compares each
							// following row with it.
							this.InitCpteursFromTbqRegroupeForAbsences(ref strTbaTbqArg);
						}
						//Lecture de la norme
						strTbaTbqArg.JeuCmaOrigADO.MoveNext();
						//On vérifie si fin fichier
						if (!strTbaTbqArg.JeuCmaOrigADO.EOF)
						{
							//Pas sur l'enregistrement suivant    //'~tab ok
							if (this.bTestAjoutHeureDebFinFromTbqRegroupe(ref strTbaTbqArg) == true)
							{
								// The group must be written before InitCpteurs overwrites
								// strRuptTbq with the new row. Swapping these two calls would lose
								// the finished group.
								this.ClassesDAO.EtatPriberelMois01.AddEnregRegroupeInTempBudgAct04(ref strTbaTbqArg);
								//Cpt et Rupture
								this.InitCpteursFromTbqRegroupeForAbsences(ref strTbaTbqArg);
							}
							else
							{
								//Rupture sur l'enregistrement suivant
								this.CumulNbrHeuresFromTbqRegroupeForAbsences(ref strTbaTbqArg);
							}
						}
						else
						{
							// MoveNext reaching EOF ends the final group. The outer loop then sees
							// EOF and stops.
							this.ClassesDAO.EtatPriberelMois01.AddEnregRegroupeInTempBudgAct04(ref strTbaTbqArg);
							//On a lu le dernier enregistrement du jeu
						}
					}
					else
					{
						//On a lu le dernier du jeu des normes on sortir de la boucle
						vbToutLu = true;
					}

				} //Bcl while enreg du jeu

			}

			// Closed whether or not any row was read, so the team path can reopen the same
			// recordset for the next team.
			strTbaTbqArg.JeuCmaOrigADO.Close();

		}
		/// <summary>
		/// Runs one absence pass per team. It opens JeuEquOrigADO on the team query built from the
		/// filter and the user's rights, and copies each row into strEqu, strEqc and strCol. It
		/// then calls RemplirTempBudgAct04WithCaoPtcPtn with that row still current, so the team
		/// condition and team name come from it. A row is skipped when a team filter names another
		/// team, or when its team number equals the previous row's.
		/// </summary>
		private void RemplirTempBudgAct04WithEqu(ref StruTbaTbq strTbaTbqArg)
		{
			//'Sur les critères provenant de l'interface on recherche dans TempBudg les projets correspondants
			string vszCalcReqTbt;
			bool vbToutLu, vbAjouterRecordCollaboAvecLesHeures;

			// Team number of the previous row. It is null at the start and compared through
			// lNullZero.
			int? viCalcNoEquPrcdTbq = null;

			//On recherche les équipes filtrées par les critères //~V260
			vszCalcReqTbt = this.ClassesDAO.EquipesPriberel01.szRenvQryForEquipesOrGraphiqueTreeView(ref strTbaTbqArg.strArg, ref strTbaTbqArg.strDroitsCollPriberel);
			// The team recordset is held on the struct because the absence query and InitCpteurs
			// read the current team from it.
			this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTbaTbqArg.JeuEquOrigADO, vszCalcReqTbt, strTbaTbqArg.strArg);

			//On vérifie qu'un enregistrement est correct
			if (strTbaTbqArg.JeuEquOrigADO.RecordCount > 0)
			{
				//Un ou plusieurs enregistrement à lire
				strTbaTbqArg.JeuEquOrigADO.MoveFirst();
				vbToutLu = false;

				while (vbToutLu == false)
				{
					//Boucle de lecture
					if ((!strTbaTbqArg.JeuEquOrigADO.EOF))
					{

						//Pour chaque équipe on recherche les collaborateurs
						this.ClassesDAO.RensStructTables.RensStruTableEquipe(strTbaTbqArg.JeuEquOrigADO, strTbaTbqArg.strPlannMultiColl.strEqu);
						this.ClassesDAO.RensStructTables.RensStruTableEquipeCollabo(strTbaTbqArg.JeuEquOrigADO, strTbaTbqArg.strPlannMultiColl.strEqc);
						this.ClassesDAO.RensStructTables.RensStruTableCollaborateurs(strTbaTbqArg.JeuEquOrigADO, strTbaTbqArg.strPlannMultiColl.strCol);

						//Filtre avec le cmb Nom Equipe
						vbAjouterRecordCollaboAvecLesHeures = true;

						// Example: with filter 7 and current team 5 the row is skipped; a filter
						// of 0 never skips a row here.
						if (ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe) != 0 && ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strFiltrePrcp01.strFiltreCollabos.vlNoEnreqEquipe) != ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strPlannMultiColl.strEqu.vlEquNoEnreg))
						{
							vbAjouterRecordCollaboAvecLesHeures = false;
						}
						//~V260
						if (vbAjouterRecordCollaboAvecLesHeures == true && ClassesDAO.CopyLibrary.lNullZero(viCalcNoEquPrcdTbq) == ClassesDAO.CopyLibrary.lNullZero(strTbaTbqArg.strPlannMultiColl.strEqu.vlEquNoEnreg))
						{
							vbAjouterRecordCollaboAvecLesHeures = false;
						}

						if (vbAjouterRecordCollaboAvecLesHeures == true)
						{
							// The pass does not move JeuEquOrigADO, so the MoveNext below steps to
							// the next team row.
							this.RemplirTempBudgAct04WithCaoPtcPtn(ref strTbaTbqArg);
						}

						// Updated for skipped rows too, so a team that was filtered out still
						// counts as the previous one.
						viCalcNoEquPrcdTbq = strTbaTbqArg.strPlannMultiColl.strEqu.vlEquNoEnreg;
						strTbaTbqArg.JeuEquOrigADO.MoveNext();
					}
					else
					{
						//On a lu le dernier enregistrement du fichier
						vbToutLu = true;
					}
				}//Bcl While Enreg

			}
			// Closed after the last team; each absence pass has already closed its own recordset.
			this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strTbaTbqArg.JeuEquOrigADO);

		}

		/// <summary>
		/// Reads TempBudgAct04 back summed per collaborator, and per team label when
		/// bExisteNomEquipe is set. It then issues one UPDATE per group, writing each month's total
		/// and the grand total as hour-minute strings on every row of that group. It must run after
		/// the fill, because the sums come from the table itself.
		/// szRenvWhereTbqNoPosteCodeApplication limits both the read and the update; its flags
		/// differ because here it follows From, and in the update it follows And.
		/// </summary>
		private void RensFieldTbtHourMinChaineTotalCollabo(ref StruTbaTbq strTbaTbqArg)
		{
			bool vbToutLu;
			string vszReqTbq;
			// Local recordset for the grouped read. It is closed at the end whether or not any
			// rows came back.
			ADODB.Recordset vJeuTbq = new ADODB.RecordsetClass();
			int viHedTotal;

			vszReqTbq = "Select ";
			if (strTbaTbqArg.strOrderByTbaTbq.bExisteNomEquipe == true)
			{
				// The team label is selected and grouped only when it was stored, which keeps the
				// SELECT and GROUP BY lists in step.
				vszReqTbq = vszReqTbq + "tbqLibelleEquipe, ";
			}
			vszReqTbq = vszReqTbq + "tbqCodeCollabo, ";

			vszReqTbq = vszReqTbq + "Sum(tbqMois01DureeMinutesTotal) As SomMois01DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois02DureeMinutesTotal) As SomMois02DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois03DureeMinutesTotal) As SomMois03DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois04DureeMinutesTotal) As SomMois04DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois05DureeMinutesTotal) As SomMois05DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois06DureeMinutesTotal) As SomMois06DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois07DureeMinutesTotal) As SomMois07DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois08DureeMinutesTotal) As SomMois08DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois09DureeMinutesTotal) As SomMois09DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois10DureeMinutesTotal) As SomMois10DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois11DureeMinutesTotal) As SomMois11DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois12DureeMinutesTotal) As SomMois12DureeMinutesTotalPlanNb ";
			vszReqTbq = vszReqTbq + "From TempBudgAct04 ";
			//'tbqCodeApplication
			vszReqTbq = vszReqTbq + this.ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false);
			vszReqTbq = vszReqTbq + " Group By ";
			if (strTbaTbqArg.strOrderByTbaTbq.bExisteNomEquipe == true)
			{
				vszReqTbq = vszReqTbq + "tbqLibelleEquipe, ";
			}
			vszReqTbq = vszReqTbq + "tbqCodeCollabo";

			//Ouverture du jeu de TempBudgAct04
			this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(vJeuTbq, vszReqTbq, strTbaTbqArg.strArg);
			// With no rows, no update is issued, but the recordset is still closed below.
			if (vJeuTbq.RecordCount > 0)
			{
				vJeuTbq.MoveFirst();
				vbToutLu = false;

				while (vbToutLu == false)
				{
					//Boucle de lecture
					if ((!vJeuTbq.EOF))
					{
						viHedTotal = 0;
						// Each month sum is null-guarded and converted by lNombreDoubleToInt
						// before it is added, so the grand total is a sum of converted months. For
						// example, sums of 90 and 45 with the rest null give 135.
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois01DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois02DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois03DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois04DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois05DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois06DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois07DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois08DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois09DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois10DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois11DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois12DureeMinutesTotalPlanNb")));

						//update
						vszReqTbq = "UPDATE TempBudgAct04 SET ";
						// Each month string is built from the same converted sum. The second
						// szRenvChaineSQL argument is true for the twelve month entries and false
						// for the grand total, which is the last item before Where.
						vszReqTbq = vszReqTbq + "tbqMois01HourMinChaineColl = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois01DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois02HourMinChaineColl = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois02DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois03HourMinChaineColl = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois03DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois04HourMinChaineColl = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois04DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois05HourMinChaineColl = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois05DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois06HourMinChaineColl = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois06DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois07HourMinChaineColl = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois07DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois08HourMinChaineColl = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois08DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois09HourMinChaineColl = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois09DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois10HourMinChaineColl = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois10DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois11HourMinChaineColl = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois11DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois12HourMinChaineColl = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois12DureeMinutesTotalPlanNb"))), false, null), true);

						//viHedTotal    //'Heures et minutes également un total par Collaborateur pour toutes les périodes
						vszReqTbq = vszReqTbq + "tbqTotalGenHourMinChaineColl = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(viHedTotal, false, null), false);

						vszReqTbq = vszReqTbq + Strings.Space(1) + "Where" + Strings.Space(1);
						// The update selects the same group as the read: the team label when it
						// was grouped on, then the collaborator code, then the same poste and
						// application condition.
						if (strTbaTbqArg.strOrderByTbaTbq.bExisteNomEquipe == true)
						{
							vszReqTbq = vszReqTbq + "tbqLibelleEquipe = " + this.ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(vJeuTbq, "tbqLibelleEquipe"), false) + Strings.Space(1) + "And" + Strings.Space(1);
						}
						vszReqTbq = vszReqTbq + "tbqCodeCollabo = " + this.ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(vJeuTbq, "tbqCodeCollabo"), false) + Strings.Space(1) + "And" + Strings.Space(1);
						vszReqTbq = vszReqTbq + this.ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, false, true);

						// The update is sent through ExecuteRequeteSqlSvrADO on the strTbaSql
						// connection, with both exception enums set to No.
						ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszReqTbq, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, global::BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
						vJeuTbq.MoveNext();
					}
					else
					{
						vbToutLu = true;
					}
				}//Bcl While Enreg
			}
			this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(vJeuTbq);
		}
		/// <summary>
		/// The same read-then-update pattern as RensFieldTbtHourMinChaineTotalCollabo, but grouped
		/// on the team label alone and writing the MisAct01 columns. It runs and groups on
		/// tbqLibelleEquipe whatever bExisteNomEquipe is.
		/// </summary>
		private void RensFieldTbtHourMinChaineTotalMisAct01(ref StruTbaTbq strTbaTbqArg)
		{
			bool vbToutLu;
			string vszReqTbq;
			ADODB.Recordset vJeuTbq = new ADODB.RecordsetClass();
			int viHedTotal;

			vszReqTbq = "Select tbqLibelleEquipe, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois01DureeMinutesTotal) As SomMois01DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois02DureeMinutesTotal) As SomMois02DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois03DureeMinutesTotal) As SomMois03DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois04DureeMinutesTotal) As SomMois04DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois05DureeMinutesTotal) As SomMois05DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois06DureeMinutesTotal) As SomMois06DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois07DureeMinutesTotal) As SomMois07DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois08DureeMinutesTotal) As SomMois08DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois09DureeMinutesTotal) As SomMois09DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois10DureeMinutesTotal) As SomMois10DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois11DureeMinutesTotal) As SomMois11DureeMinutesTotalPlanNb, ";
			vszReqTbq = vszReqTbq + "Sum(tbqMois12DureeMinutesTotal) As SomMois12DureeMinutesTotalPlanNb ";
			vszReqTbq = vszReqTbq + "From TempBudgAct04 ";
			//'tbqCodeApplication
			vszReqTbq = vszReqTbq + this.ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, true, false);
			vszReqTbq = vszReqTbq + " Group By tbqLibelleEquipe";

			//Ouverture du jeu de TempBudgAct04
			this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(vJeuTbq, vszReqTbq, strTbaTbqArg.strArg);
			if (vJeuTbq.RecordCount > 0)
			{
				vJeuTbq.MoveFirst();
				vbToutLu = false;

				while (vbToutLu == false)
				{
					//Boucle de lecture
					if ((!vJeuTbq.EOF))
					{
						// Example: a team with 300 minutes in one month and 60 in another gets 360
						// as its grand total.
						viHedTotal = 0;
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois01DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois02DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois03DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois04DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois05DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois06DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois07DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois08DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois09DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois10DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois11DureeMinutesTotalPlanNb")));
						viHedTotal += this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois12DureeMinutesTotalPlanNb")));

						//update
						vszReqTbq = "UPDATE TempBudgAct04 SET ";
						vszReqTbq = vszReqTbq + "tbqMois01HourMinChaineMisAct01 = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois01DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois02HourMinChaineMisAct01 = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois02DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois03HourMinChaineMisAct01 = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois03DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois04HourMinChaineMisAct01 = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois04DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois05HourMinChaineMisAct01 = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois05DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois06HourMinChaineMisAct01 = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois06DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois07HourMinChaineMisAct01 = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois07DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois08HourMinChaineMisAct01 = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois08DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois09HourMinChaineMisAct01 = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois09DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois10HourMinChaineMisAct01 = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois10DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois11HourMinChaineMisAct01 = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois11DureeMinutesTotalPlanNb"))), false, null), true);
						vszReqTbq = vszReqTbq + "tbqMois12HourMinChaineMisAct01 = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(this.ClassesDAO.Library.lNombreDoubleToInt(this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB((vJeuTbq), "SomMois12DureeMinutesTotalPlanNb"))), false, null), true);

						//viHedTotal    //'Heures et minutes également un total par équipe pour toutes les périodes
						vszReqTbq = vszReqTbq + "tbqTotalGenHourMinChaineMisAct01 = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(viHedTotal, false, null), false);

						vszReqTbq = vszReqTbq + Strings.Space(1) + "Where" + Strings.Space(1);
						// Only the team label and the poste and application condition select rows,
						// so every collaborator row of that team gets the same team strings.
						vszReqTbq = vszReqTbq + "tbqLibelleEquipe = " + this.ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(vJeuTbq, "tbqLibelleEquipe"), false) + Strings.Space(1) + "And" + Strings.Space(1);
						vszReqTbq = vszReqTbq + this.ClassesDAO.EtatPriberelMois01.szRenvWhereTbqNoPosteCodeApplication(ref strTbaTbqArg, false, true);

						ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszReqTbq, strTbaTbqArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, global::BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
						vJeuTbq.MoveNext();
					}
					else
					{
						vbToutLu = true;
					}
				}//Bcl While Enreg
			}
			this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(vJeuTbq);
		}
		/// <summary>
		/// Drives the whole report for one prepared struct. It sets grouping, type and filter
		/// values, checks team rights and opens the database. It then fixes the rupture flags and
		/// dates, clears the work table, fills it through the team path or the direct path, adds
		/// the total strings, shows the report and closes the database. The order matters: the
		/// flags must exist before the branch, the dates before RensStruNameMois and the queries,
		/// and the fill before the totals.
		/// </summary>
		private void RemplirTempBudgAct04WithCaoPtcPtnWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
		{
			// The regrouping order is computed from the main filter by EtatPriberel02.
			strTbaTbqArg.strOrderByTbaTbq.vszRegrptSqlFrm = this.ClassesDAO.EtatPriberel02.szRenvOrderRupture(ref strTbaTbqArg.strFiltrePrcp01);
			// Runs before szRenvClauseOrderByTbaTbq, which branches on vszCodeCollaboTbaTbqFrm.
			strTbaTbqArg.SetCodeCollaboTbaTbqFrmFromStruFiltrePrcp01();

			// The type tag is stored on strRuptTbq, the group structure carried through every
			// later step.
			strTbaTbqArg.strRuptTbq.vszTypeData = "4TPS_ABS_RTT_CP";

			//Pas de Détail dans les events
			strTbaTbqArg.strConstTbq.viTotalPlanDeChargeCollabo = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
			strTbaTbqArg.strConstTbq.viDetailPlanDeChargeCollabo = this.ClassesDAO.Library.iRenvIntegerWithBoolean(false);
			strTbaTbqArg.strConstTbq.szLibelleForTotalPlanDeChargeCollabo = null;

			//Congés payés et RTT
			strTbaTbqArg.bCongesPayesRttSeuls = strTbaTbqArg.strFiltrePrcp01.strRemplirTba.bCongesPayesRttSeulsFrm;

			// Team rights are looked up before the team query, which takes strDroitsCollPriberel
			// as an argument.
			this.ClassesDAO.EtatGraphPlanChargeColl01.RechDroitUtilisateurForEquipesWithStruTbaTbq(ref strTbaTbqArg);

			//On ouvre la base 1
			this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTbaTbqArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

			// The flags are reset first because szRenvClauseOrderByTbaTbq only ever sets them to
			// true. Without the reset, flags left from earlier use of the struct would survive.
			this.ClassesDAO.EtatPriberelMois01.SetFalseRuptureTbaTbqWithStruOrderByTbaTbq(ref strTbaTbqArg.strOrderByTbaTbq);
			// Called for its effect on the flags; the ORDER BY text it returns is built again in
			// each pass.
			szRenvClauseOrderByTbaTbq(ref strTbaTbqArg);
			// The form dates must be set before RensStruNameMois and before any query, since both
			// read vDateDebFrm and vDateFinFrm.
			strTbaTbqArg.vDateDebFrm = strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut;
			strTbaTbqArg.vDateFinFrm = strTbaTbqArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin;
			this.ClassesDAO.EtatPriberelMois01.RensStruNameMois(ref strTbaTbqArg.strNameMois, ref strTbaTbqArg.vDateDebFrm, ref strTbaTbqArg.vDateFinFrm);
			// The work table is cleared with this run's application code before the destination
			// recordset is opened and before any group is written.
			this.ClassesDAO.SupprTablesTemp01.SupprTempBudgAct04(strTbaTbqArg.strArg, strTbaTbqArg.vszCodeApplicationTbaTbqFrm);
			// The destination recordset is opened before either fill path runs. It is closed right
			// after, before the total queries read the table.
			this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTbaTbqArg.strRcdDestTbq, strTbaTbqArg.strArg);

			//Rupture 'sur le nom d'équipe
			if (strTbaTbqArg.strOrderByTbaTbq.bExisteNomEquipe == true)
			{
				// With a team name present, absences are read team by team; otherwise one pass
				// covers all matching rows.
				this.RemplirTempBudgAct04WithEqu(ref strTbaTbqArg);
			}
			else
			{
				this.RemplirTempBudgAct04WithCaoPtcPtn(ref strTbaTbqArg);
			}

			this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTbaTbqArg.strRcdDestTbq, strTbaTbqArg.strArg);

			//Important, il faut que TBT soit complet pour les calculs qui seront réalisés ensuite

			this.RensFieldTbtHourMinChaineTotalCollabo(ref strTbaTbqArg);
			// Collaborator totals run first, then team totals. Both sum the DureeMinutesTotal
			// columns and write only HourMinChaine columns, so their relative order does not
			// change the values.
			this.RensFieldTbtHourMinChaineTotalMisAct01(ref strTbaTbqArg);

			//Surtout ne pas afficher d'etatspoture si 0 enreg lu //ici pour avoir fermé le jeu
			this.ClassesDAO.EtatPriberel01.OpenReportViewerForTbqEtatsPriberel(ref strTbaTbqArg);

			// The database opened earlier is closed once the report viewer call returns.
			this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTbaTbqArg.strArg.strTbaSql);
		}
		/// <summary>
		/// Public entry. It builds a new StruTbaTbq from this instance's arguments and classes,
		/// initializes it with "tbq", and copies only strArg and the two filter structures from the
		/// caller. It then sets the application code and runs the driver on that local struct.
		/// Flags, recordsets and totals start as the constructor and Initialize leave them.
		/// </summary>
		public void LancerRemplirTempBudgAct04WithCaoPtcPtnWithStruTbaTbq(ref StruTbaTbq strTbaTbqArg)
		{
			var strTbaTbqArgLoc = new StruTbaTbq(ArgumentsDAO, ClassesDAO);
			strTbaTbqArgLoc.Initialize("tbq");

			strTbaTbqArgLoc.strArg = strTbaTbqArg.strArg;
			// Runs after strArg is assigned and before GetCodeApplicationTbtFrm reads strArg.
			strTbaTbqArgLoc.SetCodeAppliEleFactAndStruArg();

			strTbaTbqArgLoc.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
			strTbaTbqArgLoc.strFiltrePrcp01Sau = strTbaTbqArg.strFiltrePrcp01Sau;

			// This is the application code the driver passes to SupprTempBudgAct04 when it clears
			// the work table.
			strTbaTbqArgLoc.vszCodeApplicationTbaTbqFrm = strTbaTbqArgLoc.strArg.GetCodeApplicationTbtFrm();
			RemplirTempBudgAct04WithCaoPtcPtnWithStruTbaTbq(ref strTbaTbqArgLoc);
		}
	}
}
