/*
 * Produces a PostScript listing of BU and LI counts per month, one detail line per row of the
 * TempSvTempsColl temporary table, with group and general totals. LancerImpressionListeBULI is the
 * public entry point: it fills that table, prepares a StruTempsDuSite, opens the base and the
 * recordset, and hands control to ImprimerListeBULI, which walks the rows in a control-break loop.
 * The private steps share that one StruTempsDuSite by ref: the current ADO row, the break flags
 * and last-seen keys in strRuptTempsDuSite, four BU/LI total records, the month labels captured
 * for totals, and the strImprPS buffer that each print step clears, fills and writes through a
 * template. Breaks are found by comparing each row with the keys stored from the previous row. The
 * query's ORDER BY must stay as it is, and so must the per-row sequence: test, print totals, print
 * headings, print the row, accumulate, store the keys.
 */
using System;

using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using ADODB;
using Microsoft.VisualBasic;

namespace BillingDAO.EtatsGI2Priberel
{
    public class TempsDuSite09
    {
        /// <summary>
        /// Argument holder given at construction; LancerImpressionListeBULI passes it into
        /// StruTempsDuSite and reads the ODBC data and the principal filter from it.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to most helpers the steps use: database access, value reading, number and
        /// date formatting, the temp-table filler Tgi05 and the PS writer ImprFact01.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Only keeps the dependencies; all per-report state lives in the StruTempsDuSite that each
        /// run of LancerImpressionListeBULI builds for itself.
        /// </summary>
        public TempsDuSite09(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }

		/// <summary>
		/// Column 1 text for a category code: BU and LI have their own labels, and any other code
		/// gives an empty string, so such a row still prints but without a label.
		/// </summary>
		private string szRenvIntituleLigneListeBULI(string szCategorieArg)
		{
			switch (ClassesDAO.CopyLibrary.szNullVide(szCategorieArg)) {
                case "BU":
                    return "Nombre de bulletins : ";
                case "LI":
                    return "Nombre de lignes : ";
                default:
                    return "";
			}
		}

		private string szRenvOrderByListeBULI(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Rows are only ever compared with the previous row, so this sort is what keeps each
			// entity/group block and each dossier within it contiguous. Category comes last, so a
			// dossier's BU row comes before its LI row under the usual string order.
			string sz = " Order by tscCodeEntite, tscCodeGroupe, ";
			sz += "tscLibelleDossier, tscCodeDossier, tscCodeCategorie";
			return sz;
		}

		/// <summary>
		/// Builds the row query on TempSvTempsColl and opens it into rcdTempsADO. The table must
		/// already have been filled by LancerRemplirLaTableTempSvTempsWithStruArg.
		/// </summary>
		private void OpenRecordSetListeBULI(ref StruTempsDuSite strTempsDuSiteArg)
		{
			string szQry = "Select * From TempSvTempsColl ";
			// The WHERE part comes from RenvQryTablesTempo01, restricted by the caller's arguments
			// and vszCodeApplicationForTbt.
			szQry += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempSvTempsColl(strTempsDuSiteArg.strArg,
				strTempsDuSiteArg.vszCodeApplicationForTbt, "TempSvTempsColl");

			// The explicit space keeps the WHERE text and the ORDER BY text apart whatever the
			// WHERE part ends with.
			szQry = szQry + Strings.Space(1) + szRenvOrderByListeBULI(ref strTempsDuSiteArg);
			// The connection comes from strArg, so the SQL Server base must already be open;
			// LancerImpressionListeBULI opens it just before this call.
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTempsDuSiteArg.rcdTempsADO, szQry, strTempsDuSiteArg.strArg);
		}

		/// <summary>
		/// Copies the twelve month names and their years from the current row into the given
		/// StruNameMois. InitCpteursFromListeBULI calls it on the first row of a group and on the
		/// first row of the listing, so each total table is headed with the months of that row.
		/// </summary>
		private void RensStruNameMoisListeBULI(ref StruNameMois strNameMoisArg, ref StruTempsDuSite strTempsDuSiteArg)
		{
			strNameMoisArg.szNameMois01 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameJanvier");
			strNameMoisArg.szNameMois02 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameFevrier");
			strNameMoisArg.szNameMois03 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameMars");
			strNameMoisArg.szNameMois04 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameAvril");
			strNameMoisArg.szNameMois05 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameMai");
			strNameMoisArg.szNameMois06 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameJuin");
			strNameMoisArg.szNameMois07 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameJuillet");
			strNameMoisArg.szNameMois08 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameAout");
			strNameMoisArg.szNameMois09 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameSeptembre");
			strNameMoisArg.szNameMois10 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameOctobre");
			strNameMoisArg.szNameMois11 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameNovembre");
			strNameMoisArg.szNameMois12 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameDecembre");

			// Years are kept apart from names; ImprimerDebutTableauForGrpEntGrpTotGen joins each
			// pair as month, slash, year.
			strNameMoisArg.vszAnneeMois01 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeJanvier");
			strNameMoisArg.vszAnneeMois02 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeFevrier");
			strNameMoisArg.vszAnneeMois03 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeMars");
			strNameMoisArg.vszAnneeMois04 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeAvril");
			strNameMoisArg.vszAnneeMois05 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeMai");
			strNameMoisArg.vszAnneeMois06 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeJuin");
			strNameMoisArg.vszAnneeMois07 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeJuillet");
			strNameMoisArg.vszAnneeMois08 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeAout");
			strNameMoisArg.vszAnneeMois09 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeSeptembre");
			strNameMoisArg.vszAnneeMois10 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeOctobre");
			strNameMoisArg.vszAnneeMois11 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeNovembre");
			strNameMoisArg.vszAnneeMois12 = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeDecembre");
		}

		/// <summary>
		/// Adds the current row's 12 monthly counters, its total and tscTempsTotalPerPcdte into one
		/// running total record. Both sides pass through lfNullZero before the sum, and the result
		/// is stored back as double?. Example: a total holding 3 for January plus a row with 2
		/// gives 5.
		/// </summary>
		private void AddCpteursOneSousTotalListeBULIOneCategorie(ref StruRuptTsc strRuptTscArg, ref StruTempsDuSite strTempsDuSiteArg)
		{
			strRuptTscArg.vlfTscTempsJanvier = (double?)(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsJanvier)
				+ ClassesDAO.CopyLibrary.lfNullZero( ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsJanvier")));
			strRuptTscArg.vlfTscTempsFevrier = (double?)(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsFevrier)
				+ ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsFevrier")));
			strRuptTscArg.vlfTscTempsMars = (double?)(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsMars)
				+ ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsMars")));

			strRuptTscArg.vlfTscTempsAvril = (double?)(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsAvril)
				+ ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsAvril")));
			strRuptTscArg.vlfTscTempsMai = (double?)(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsMai)
				+ ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsMai")));
			strRuptTscArg.vlfTscTempsJuin = (double?)(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsJuin)
				+ ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsJuin")));

			strRuptTscArg.vlfTscTempsJuillet = (double?)(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsJuillet)
				+ ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsJuillet")));
			strRuptTscArg.vlfTscTempsAout = (double?)(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsAout)
				+ ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsAout")));
			strRuptTscArg.vlfTscTempsSeptembre = (double?)(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsSeptembre)
				+ ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsSeptembre")));

			strRuptTscArg.vlfTscTempsOctobre = (double?)(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsOctobre)
				+ ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsOctobre")));
			strRuptTscArg.vlfTscTempsNovembre = (double?)(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsNovembre)
				+ ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsNovembre")));
			strRuptTscArg.vlfTscTempsDecembre = (double?)(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsDecembre)
				+ ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsDecembre")));

			strRuptTscArg.vlfTscTempsTotal = (double?)(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsTotal)
				+ ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsTotal")));
			strRuptTscArg.vlfTscTempsTotalPerPcdte = (double?)(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsTotalPerPcdte)
				+ ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsTotalPerPcdte")));
		}

		/// <summary>
		/// Routes the current row to the BU or the LI entity/group total according to
		/// tscCodeCategorie; a row of any other category enters neither.
		/// </summary>
		private void AddCpteursOneSousTotalListeBULIEntGrp(ref StruTempsDuSite strTempsDuSiteArg)
		{
			switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeCategorie"))) {
				case "BU":
					AddCpteursOneSousTotalListeBULIOneCategorie(ref strTempsDuSiteArg.strTotalEntGrpBURuptTsc, ref strTempsDuSiteArg);
                    break;
                case "LI":
					AddCpteursOneSousTotalListeBULIOneCategorie(ref strTempsDuSiteArg.strTotalEntGrpLIRuptTsc, ref strTempsDuSiteArg);
                    break;
            }
		}

		/// <summary>
		/// Same routing into the general totals. These are reset only when a run starts and on its
		/// first row, never at group breaks, so they cover the whole listing.
		/// </summary>
		private void AddCpteursOneSousTotalListeBULITotGen(ref StruTempsDuSite strTempsDuSiteArg)
		{
			switch (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeCategorie"))) {
				case "BU":
					AddCpteursOneSousTotalListeBULIOneCategorie(ref strTempsDuSiteArg.strTotalTotGenBURuptTsc, ref strTempsDuSiteArg);
                    break;
                case "LI":
					AddCpteursOneSousTotalListeBULIOneCategorie(ref strTempsDuSiteArg.strTotalTotGenLIRuptTsc, ref strTempsDuSiteArg);
                    break;
			}
		}

		/// <summary>
		/// Runs once before the loop and then after each printed row. It stores the row's dossier,
		/// entity and group keys for the next break test, then acts on pending break flags. On the
		/// first call it clears bDeb and returns, leaving the other flags raised. On the next call,
		/// still on the first row, those flags reset the matching totals, capture month labels and
		/// add that row as the first amount of each block.
		/// </summary>
		private void InitCpteursFromListeBULI(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// The raw codes are kept for the comparison in bTestAjoutHeureDebFinFromListeBULI. The
			// libellé fields combine label and code through szRenvChaineWith2Chaines, and
			// ImprimerTotalListeBULI uses the group one in its title.
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeDossier");
			strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleDossier = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscLibelleDossier")),
                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeDossier")));
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeEntite");
			strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleEntite = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscLibelleEntite")),
                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeEntite")));
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeGroupe");
			strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleGroupe = ClassesDAO.Library.szRenvChaineWith2Chaines(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscLibelleGroupe")),
                ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeGroupe")));

			// Returning here leaves bRuptGroupeEntite and bRuptGeneral raised. That is why
			// CumulNbrHeuresFromListeBULI skips the first row and the next call of this method
			// adds it instead.
			if (strTempsDuSiteArg.strRuptTempsDuSite.bDeb) {
				//premier passage
				strTempsDuSiteArg.strRuptTempsDuSite.bDeb = false;
				return;
			}
			// A dossier break needs no reset because dossiers carry no totals of their own. The
			// flag only served ImprimerTotalListeBULI to close the dossier table.
			if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier) {
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = false;
			}
			// Reset comes first, then the add. The new group's totals therefore start from the
			// current row, the same row that CumulNbrHeuresFromListeBULI skipped because this flag
			// was still raised, so each row is counted once. Example: January rows BU 3, LI 4, BU
			// 2 in one group give BU 3 here, then BU 5 and LI 4 after the later rows are
			// cumulated.
			if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite) {
				ClassesDAO.Tgi05.RazStruRuptTsc(ref strTempsDuSiteArg.strTotalEntGrpBURuptTsc);
				ClassesDAO.Tgi05.RazStruRuptTsc(ref strTempsDuSiteArg.strTotalEntGrpLIRuptTsc);
				RensStruNameMoisListeBULI(ref strTempsDuSiteArg.strNameMoisEntGrp, ref strTempsDuSiteArg);
				AddCpteursOneSousTotalListeBULIEntGrp(ref strTempsDuSiteArg);
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite = false;
			}
			// The general totals go through the same reset-and-add path, but only on the first
			// row. bRuptGeneral is raised again only at EOF, and this method is no longer called
			// after that.
			if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral) {
				ClassesDAO.Tgi05.RazStruRuptTsc(ref strTempsDuSiteArg.strTotalTotGenBURuptTsc);
				ClassesDAO.Tgi05.RazStruRuptTsc(ref strTempsDuSiteArg.strTotalTotGenLIRuptTsc);
				RensStruNameMoisListeBULI(ref strTempsDuSiteArg.strNameMoisTotGen, ref strTempsDuSiteArg);
				AddCpteursOneSousTotalListeBULITotGen(ref strTempsDuSiteArg);
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral = false;
			}
		}

		/// <summary>
		/// Raises every break flag and both heading flags. At the start this makes the first row
		/// open all headings. At EOF it makes ImprimerTotalListeBULI close the dossier table and
		/// print both total tables. bDeb is raised too, so the next InitCpteursFromListeBULI takes
		/// the first-row path.
		/// </summary>
		private void SetTrueAllFlagsRuptListeBULI(ref StruTempsDuSite strTempsDuSiteArg)
		{
			strTempsDuSiteArg.strRuptTempsDuSite.bDeb = true;
			strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = true;
			strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite = true;
			strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral = true;
			strTempsDuSiteArg.strRuptTempsDuSite.bEnteteGroupeFacturation = true;
			strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier = true;
		}

		/// <summary>
		/// Prepares a run: the four BU/LI total records are zeroed and the stored keys are cleared
		/// before all flags are raised.
		/// </summary>
		private void RazElementsGroupByListeBULI(ref StruTempsDuSite strTempsDuSiteArg)
		{
			ClassesDAO.Tgi05.RazStruRuptTsc(ref strTempsDuSiteArg.strTotalTotGenBURuptTsc);
			ClassesDAO.Tgi05.RazStruRuptTsc(ref strTempsDuSiteArg.strTotalTotGenLIRuptTsc);
			ClassesDAO.Tgi05.RazStruRuptTsc(ref strTempsDuSiteArg.strTotalEntGrpBURuptTsc);
			ClassesDAO.Tgi05.RazStruRuptTsc(ref strTempsDuSiteArg.strTotalEntGrpLIRuptTsc);

			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier = null;
			strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleDossier = null;
			strTempsDuSiteArg.strRuptTempsDuSite.vszRaisonSocialeDossier = null;

			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeEntite = null;
			strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleEntite = null;
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe = null;
			strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleGroupe = null;

			SetTrueAllFlagsRuptListeBULI(ref strTempsDuSiteArg);
		}

		/// <summary>
		/// Compares the current row with the keys stored by InitCpteursFromListeBULI and returns
		/// true when a break must be printed before this row. Both sides pass through szNullVide,
		/// so they are compared in the same form.
		/// </summary>
		private bool bTestAjoutHeureDebFinFromListeBULI(ref StruTempsDuSite strTempsDuSiteArg)
		{
			bool bRes = false;

			//c'est un nouveau dossier ... d'où bye
			if (ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeDossier) 
                != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeDossier"))) {
				// A dossier change alone closes the dossier table and opens a new dossier heading,
				// without touching any totals.
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = true;
				bRes = true;
			}

			// On an entity or group change both flags are raised, because a new group also starts
			// a new dossier table. Example: previous row E1/G1/D1 and current row E1/G2/D1 give a
			// group break and a dossier break even though the dossier code is unchanged.
			if ((ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeEntite)
                != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeEntite")))
                || ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe)
                != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeGroupe"))) {
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite = true;
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier = true;
				bRes = true;
			}

			// On the first pass of the loop the keys were just taken from this same row, so the
			// result is false.
			return bRes;
		}

		/// <summary>
		/// Writes one detail line for the current row: the category label, then the 12 monthly
		/// counts and the total, filled in that order through the listeBul.lig template.
		/// </summary>
		private void ImprimerOneEnregListeBULI(ref StruTempsDuSite strTempsDuSiteArg)
		{
			//première passe et cas d'erreur
			strTempsDuSiteArg.strImprPS.RazTableauxImprPS();

			int iCpteurTemp = 0;

			// col 1
			string szValTemp = szRenvIntituleLigneListeBULI(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeCategorie"));
			// Each slot index comes from lRenvCpteurPlusUn advancing iCpteurTemp, so the order of
			// these blocks is the column order the template receives.
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 2
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsJanvier")), true, true, 0, null);
			// Counts are formatted with the same szMoneyRounded arguments as in
			// ImprimerOneLigneTotalEntGrpTotGenListeBULI, so detail lines and total lines print
			// alike.
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 3
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsFevrier")), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 4
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsMars")), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 5
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsAvril")), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 6
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsMai")), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 7
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsJuin")), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 8
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsJuillet")), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 9
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsAout")), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 10
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsSeptembre")), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 11
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsOctobre")), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 12
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsNovembre")), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 13
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsDecembre")), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 14
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscTempsTotal")), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// Line templates are read from the gestion2 folder under the print directory.
			// entete.ps and fin_lst are read from the print directory itself.
			strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
			strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "listeBul.lig";

			// Writes the filled template to szPathFileNamePSDestination. strImprPS is then reused,
			// and the next print step clears it.
			ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
		}

		/// <summary>
		/// Adds the current row to the entity/group and general totals, except for a level whose
		/// break flag is still raised. For such a level, InitCpteursFromListeBULI, called right
		/// after, resets the totals and adds the row itself.
		/// </summary>
		private void CumulNbrHeuresFromListeBULI(ref StruTempsDuSite strTempsDuSiteArg)
		{
			if (!strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite) {
				AddCpteursOneSousTotalListeBULIEntGrp(ref strTempsDuSiteArg);
			}
			if (!strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral) {
				AddCpteursOneSousTotalListeBULITotGen(ref strTempsDuSiteArg);
			}
		}

		/// <summary>
		/// Starts the document. It writes entete.ps with only the IMP variable, then listing.ps and
		/// listeBul with the full header set: title, dossier text, dates, currency and application
		/// name.
		/// </summary>
		private void ImprimerDebutDocumentListeBULI(ref StruTempsDuSite strTempsDuSiteArg)
		{
			string szIntitule = "";
			string szTitData = "";
			string szTitle = "";
			// Filled by the lookup below; used only to build the dossier heading text.
			Tables.TableDossiers rcdDossier = new Tables.TableDossiers();
			//variables IMP = si on doit imprimer
            szTitle = "Liste des bulletins et lignes";
            szTitData = "Par dossier";

			int iCpt;
			string szPrint;

			// IMP is the text of the integer form of a boolean. It is true unless
			// vszCodeChoixSortieFrm equals "E".
			szPrint = System.Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
			if (strTempsDuSiteArg.strArg.strArgTrait.vszCodeChoixSortieFrm != "E") {
				szPrint = System.Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
			}

			// The lookup key is the filter's vszCodeEntite1Frm value, written into the dossier
			// code field.
			rcdDossier.vszDosCodeDossier = strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
			// The heading text below is built from rcdDossier as it stands after this lookup, each
			// field passed through szNullVide.
			ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strTempsDuSiteArg.strArg, rcdDossier);
			// The same text is substituted for the dossier, auteur and dosRs variables.
			szIntitule = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(rcdDossier.vszDosNomDossier),
				ClassesDAO.CopyLibrary.szNullVide(rcdDossier.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm));

			//première passe et cas d'erreur
			strTempsDuSiteArg.strImprPS.RazTableauxImprPS();

			// Each variable takes two lines. The name line advances iCpt through
			// lRenvCpteurPlusUn, and the content line indexes with iCpt directly, so it lands in
			// the entry just named only if the helper returns the counter after advancing it.
			iCpt = 0;
			//IMP
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpt)].szNameVariable = "IMP";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpt].szContenuVariable = szPrint;
			// entete.ps is read from the print directory itself, without the gestion2 subfolder.
			strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
			strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "entete.ps";
			ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

			//première passe et cas d'erreur
			strTempsDuSiteArg.strImprPS.RazTableauxImprPS();

			// The arrays were cleared just above, so IMP has to be declared again for the listing
			// templates.
			iCpt = 0;
			//IMP
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpt)].szNameVariable = "IMP";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpt].szContenuVariable = szPrint;
			//COMMENTAIRE
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpt)].szNameVariable = "commentaire";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpt].szContenuVariable = szTitData;
			//etat
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpt)].szNameVariable = "etat";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpt].szContenuVariable = szTitle;
			//DOSSIER
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpt)].szNameVariable = "dossier";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpt].szContenuVariable = szIntitule;
			//auteur
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpt)].szNameVariable = "auteur";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpt].szContenuVariable = szIntitule;
			//dosRs
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpt)].szNameVariable = "dosRs";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpt].szContenuVariable = szIntitule;
			//dateDuJour
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpt)].szNameVariable = "dateDuJour";
			// dateDuJour, editeLe and dateEdition all receive today's date in the same export
			// format.
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpt].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
			//editele
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpt)].szNameVariable = "editeLe";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpt].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
			//dateedition
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpt)].szNameVariable = "dateEdition";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpt].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
			//datedebut
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpt)].szNameVariable = "dateDebut";
			// The period bounds come from the principal filter loaded in
			// LancerImpressionListeBULI, so strFiltrePrcp01 must be set before this method runs.
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpt].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
			//datefin
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpt)].szNameVariable = "dateFin";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpt].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
			//devise
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpt)].szNameVariable = "devise";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpt].szContenuVariable = ClassesDAO.Library.szRenvLibelleMonnaieForEtats();
            //deviseVALBEDOR
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpt)].szNameVariable = "deviseVALBEDOR";
			// Takes the same text as devise, with "s" added, inside parentheses after a leading
			// space.
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpt].szContenuVariable = Strings.Space(1) + "(en " + ClassesDAO.Library.szRenvLibelleMonnaieForEtats() + "s)";
			//nomApplication
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpt)].szNameVariable = "nomApplication";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpt].szContenuVariable = " (Gestion cabinet)";

			strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
			strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "listing.ps";
			// listing.ps and then listeBul are written with the same variables. There is no
			// RazTableauxImprPS between the two calls, so both templates receive every value
			// filled above.
			ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);

			strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
			strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "listeBul";
			ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
		}

		/// <summary>
		/// Writes the heading of a total table: the title in the first slot and 12 month/year
		/// labels after it, through listeBul.ligDos. That is the same template as the dossier
		/// heading, so total tables line up with dossier tables. The labels come from the
		/// StruNameMois captured on the first row of the group or of the listing, not from the
		/// current row.
		/// </summary>
		private void ImprimerDebutTableauForGrpEntGrpTotGen(ref StruNameMois strNameMoisArg, ref StruTempsDuSite strTempsDuSiteArg, string szTitreArg)
		{
			strTempsDuSiteArg.strImprPS.RazTableauxImprPS();

			string szMonthYear01;
			string szMonthYear02;
			string szMonthYear03;
			string szMonthYear04;
			string szMonthYear05;
			string szMonthYear06;
			string szMonthYear07;
			string szMonthYear08;
			string szMonthYear09;
			string szMonthYear10;
			string szMonthYear11;
			string szMonthYear12;

			int iCpteurLocal = 0;

			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocal)] = szTitreArg;

			// Each label is the helper's rendering of the month name, then a slash, then the year
			// text.
			szMonthYear01 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.szNameMois01));
			szMonthYear01 += "/" + ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.vszAnneeMois01);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocal)] = szMonthYear01;

			szMonthYear02 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.szNameMois02));
			szMonthYear02 += "/" + ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.vszAnneeMois02);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocal)] = szMonthYear02;

			szMonthYear03 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.szNameMois03));
			szMonthYear03 += "/" + ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.vszAnneeMois03);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocal)] = szMonthYear03;

			szMonthYear04 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.szNameMois04));
			szMonthYear04 += "/" + ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.vszAnneeMois04);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocal)] = szMonthYear04;

			szMonthYear05 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.szNameMois05));
			szMonthYear05 += "/" + ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.vszAnneeMois05);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocal)] = szMonthYear05;

			szMonthYear06 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.szNameMois06));
			szMonthYear06 += "/" + ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.vszAnneeMois06);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocal)] = szMonthYear06;

			szMonthYear07 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.szNameMois07));
			szMonthYear07 += "/" + ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.vszAnneeMois07);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocal)] = szMonthYear07;

			szMonthYear08 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.szNameMois08));
			szMonthYear08 += "/" + ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.vszAnneeMois08);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocal)] = szMonthYear08;

			szMonthYear09 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.szNameMois09));
			szMonthYear09 += "/" + ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.vszAnneeMois09);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocal)] = szMonthYear09;

			szMonthYear10 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.szNameMois10));
			szMonthYear10 += "/" + ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.vszAnneeMois10);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocal)] = szMonthYear10;

			szMonthYear11 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.szNameMois11));
			szMonthYear11 += "/" + ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.vszAnneeMois11);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocal)] = szMonthYear11;

			szMonthYear12 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.szNameMois12));
			szMonthYear12 += "/" + ClassesDAO.CopyLibrary.szNullVide(strNameMoisArg.vszAnneeMois12);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurLocal)] = szMonthYear12;

			strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
			strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "listeBul.ligDos";

			ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
		}

		/// <summary>
		/// Prints one total line from an accumulated StruRuptTsc in the same 14-column layout and
		/// listeBul.lig template as a detail line. The label is chosen from the category code
		/// passed in, not read from the row.
		/// </summary>
		private void ImprimerOneLigneTotalEntGrpTotGenListeBULI(ref StruRuptTsc strRuptTscArg, ref StruTempsDuSite strTempsDuSiteArg, string szCategorieArg)
		{
			//première passe et cas d'erreur
			strTempsDuSiteArg.strImprPS.RazTableauxImprPS();

			int iCpteurTemp = 0;

			// col 1
			string szValTemp = szRenvIntituleLigneListeBULI(szCategorieArg);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 2
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsJanvier), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 3
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsFevrier), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 4
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsMars), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 5
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsAvril), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 6
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsMai), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 7
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsJuin), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 8
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsJuillet), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 9
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsAout), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 10
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsSeptembre), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 11
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsOctobre), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 12
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsNovembre), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 13
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsDecembre), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			// col 14
			szValTemp = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRuptTscArg.vlfTscTempsTotal), true, true, 0, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurTemp)] = szValTemp;

			strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
			strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "listeBul.lig";

			ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
		}

		/// <summary>
		/// Closes a table by writing listeBul.totDos with cleared arrays. It is used after a
		/// dossier and after each total table.
		/// </summary>
		private void ImprimerFinTableauForDosEntGrpTotGen(ref StruTempsDuSite strTempsDuSiteArg)
		{
			strTempsDuSiteArg.strImprPS.RazTableauxImprPS();

			//première passe et cas d'erreur
			strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";

			strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "listeBul.totDos";

			ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
		}

		/// <summary>
		/// Prints what the raised flags call for, in a fixed order: close the dossier table, then
		/// the entity/group total table, then the general total table. It runs before
		/// InitCpteursFromListeBULI stores the new row's keys, so the group title still uses
		/// vszLibelleGroupe of the block that just ended.
		/// </summary>
		private void ImprimerTotalListeBULI(ref StruTempsDuSite strTempsDuSiteArg)
		{
			if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptDossier) {
				ImprimerFinTableauForDosEntGrpTotGen(ref strTempsDuSiteArg);
				// Makes ImprimerEntetesListeBULI print the next row's dossier heading.
				strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier = true;
			}

			string szLibGroupe;

			// bTestAjoutHeureDebFinFromListeBULI always raises bRuptDossier together with this
			// flag, so the dossier table has already been closed above.
			if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite) {
				szLibGroupe = "Groupe " + ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszLibelleGroupe);
				ImprimerDebutTableauForGrpEntGrpTotGen(ref strTempsDuSiteArg.strNameMoisEntGrp, ref strTempsDuSiteArg, szLibGroupe);
				// BU first, then LI. Each line is printed even if no row of that category was met
				// in the group.
				ImprimerOneLigneTotalEntGrpTotGenListeBULI(ref strTempsDuSiteArg.strTotalEntGrpBURuptTsc, ref strTempsDuSiteArg, "BU");
				ImprimerOneLigneTotalEntGrpTotGenListeBULI(ref strTempsDuSiteArg.strTotalEntGrpLIRuptTsc, ref strTempsDuSiteArg, "LI");
				ImprimerFinTableauForDosEntGrpTotGen(ref strTempsDuSiteArg);
				// Both headings are requested again, so the new group opens with its group line
				// followed by its first dossier heading.
				strTempsDuSiteArg.strRuptTempsDuSite.bEnteteGroupeFacturation = true;
				strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier = true;
			}

			// Raised here only at EOF by SetTrueAllFlagsRuptListeBULI, because
			// InitCpteursFromListeBULI clears it after the first row.
			if (strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral) {
				szLibGroupe = "Total général";
				ImprimerDebutTableauForGrpEntGrpTotGen(ref strTempsDuSiteArg.strNameMoisTotGen, ref strTempsDuSiteArg, szLibGroupe);
				ImprimerOneLigneTotalEntGrpTotGenListeBULI(ref strTempsDuSiteArg.strTotalTotGenBURuptTsc, ref strTempsDuSiteArg, "BU");
				ImprimerOneLigneTotalEntGrpTotGenListeBULI(ref strTempsDuSiteArg.strTotalTotGenLIRuptTsc, ref strTempsDuSiteArg, "LI");
				ImprimerFinTableauForDosEntGrpTotGen(ref strTempsDuSiteArg);
			}
		}

		/// <summary>
		/// Prints the headings the flags ask for, using the current row. It writes a group line
		/// from listeBul.debGrp, then a dossier line with 12 month/year labels from
		/// listeBul.ligDos. Each flag is cleared as its heading is written, so each heading prints
		/// once per block.
		/// </summary>
		private void ImprimerEntetesListeBULI(ref StruTempsDuSite strTempsDuSiteArg)
		{
			if (strTempsDuSiteArg.strRuptTempsDuSite.bEnteteGroupeFacturation) {
				strTempsDuSiteArg.strRuptTempsDuSite.bEnteteGroupeFacturation = false;
				// Code, label and the placeholder "Groupe non renseigné" go to
				// szRenvChaineWith3Chaines; a non-empty code is then appended in parentheses.
				string szLibGroupeMod = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeGroupe")), 
                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscLibelleGroupe")), 
                    "Groupe non renseigné");
				// Example: code G1 adds " (G1)" after the combined text, and an empty code adds
				// nothing.
				if(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeGroupe")) != "") {
                    szLibGroupeMod = szLibGroupeMod + Strings.Space(1) + "(";
                    szLibGroupeMod += ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeGroupe"));
                    szLibGroupeMod += ")";
				}

				strTempsDuSiteArg.strImprPS.RazTableauxImprPS();

				int iCpteurMod = 0;
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurMod)] = szLibGroupeMod;
				strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
				strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "listeBul.debGrp";

				ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
			}

			// Raised at the start, after a dossier break and after a group's total table.
			if (strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier) {
				strTempsDuSiteArg.strRuptTempsDuSite.bEnteteDossier = false;
				// Built like the group line, with label, code and "Dossier non renseigné" as the
				// third text; a non-empty code is again appended in parentheses.
				string szLibDossierMod = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscLibelleDossier")),
                    ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeDossier")), 
                    "Dossier non renseigné");
				if(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeDossier")) != "") {
                    szLibDossierMod = szLibDossierMod + Strings.Space(1) + "(";
                    szLibDossierMod += ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscCodeDossier"));
                    szLibDossierMod += ")";
				}

				strTempsDuSiteArg.strImprPS.RazTableauxImprPS();

				int iCpteurMod = 0;
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurMod)] = szLibDossierMod;

				// Month labels are read from the current row, so each dossier table is headed with
				// the months of its own first row. Total tables use the labels captured in
				// StruNameMois instead.
				string szMonthYear01 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameJanvier")));
				szMonthYear01 = szMonthYear01 + "/" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeJanvier"));
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurMod)] = szMonthYear01;
				string szMonthYear02 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameFevrier")));
				szMonthYear02 = szMonthYear02 + "/" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeFevrier"));
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurMod)] = szMonthYear02;
				string szMonthYear03 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameMars")));
				szMonthYear03 = szMonthYear03 + "/" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeMars"));
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurMod)] = szMonthYear03;
				string szMonthYear04 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameAvril")));
				szMonthYear04 = szMonthYear04 + "/" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeAvril"));
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurMod)] = szMonthYear04;
				string szMonthYear05 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameMai")));
				szMonthYear05 = szMonthYear05 + "/" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeMai"));
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurMod)] = szMonthYear05;
				string szMonthYear06 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameJuin")));
				szMonthYear06 = szMonthYear06 + "/" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeJuin"));
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurMod)] = szMonthYear06;
				string szMonthYear07 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameJuillet")));
				szMonthYear07 = szMonthYear07 + "/" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeJuillet"));
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurMod)] = szMonthYear07;
				string szMonthYear08 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameAout")));
				szMonthYear08 = szMonthYear08 + "/" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeAout"));
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurMod)] = szMonthYear08;
				string szMonthYear09 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameSeptembre")));
				szMonthYear09 = szMonthYear09 + "/" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeSeptembre"));
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurMod)] = szMonthYear09;
				string szMonthYear10 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameOctobre")));
				szMonthYear10 = szMonthYear10 + "/" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeOctobre"));
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurMod)] = szMonthYear10;
				string szMonthYear11 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameNovembre")));
				szMonthYear11 = szMonthYear11 + "/" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeNovembre"));
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurMod)] = szMonthYear11;
				string szMonthYear12 = ClassesDAO.Library.vszRenvNoMonthTwoDigitsWithNameMonth(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscNameDecembre")));
				szMonthYear12 = szMonthYear12 + "/" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "tscAnneeDecembre"));
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteurMod)] = szMonthYear12;

				strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
				strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "listeBul.ligDos";

				ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
			}
		}

		/// <summary>
		/// Ends the document with the fin_lst template from the print directory itself, after the
		/// last totals.
		/// </summary>
		private void ImpressionFinListeListeBULI(ref StruTempsDuSite strTempsDuSiteArg)
		{
			strTempsDuSiteArg.strImprPS.RazTableauxImprPS();

			//première passe et cas d'erreur
			strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
			strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "fin_lst";

			ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
		}

		/// <summary>
		/// Drives the whole listing. With no rows it writes nothing at all, not even the document
		/// heading.
		/// </summary>
		private void ImprimerListeBULI(ref StruTempsDuSite strTempsDuSiteArg)
		{
			if (strTempsDuSiteArg.rcdTempsADO.RecordCount > 0) {
				// The walk has to start on the first row, because the first keys and headings are
				// read from it before the loop.
				strTempsDuSiteArg.rcdTempsADO.MoveFirst();
				// Loop exit flag, set once the EOF branch has printed the final totals.
				bool bFirstLocal = false;

				// Totals are zeroed, keys cleared and every flag raised before any row is read.
				RazElementsGroupByListeBULI(ref strTempsDuSiteArg);

				ImprimerDebutDocumentListeBULI(ref strTempsDuSiteArg);

				// Stores the first row's keys and only clears bDeb. Because the stored keys equal
				// the row's own, the first pass of the loop finds no break.
				InitCpteursFromListeBULI(ref strTempsDuSiteArg);
				// Both heading flags are still raised, so the first group line and dossier heading
				// print before any detail line.
				ImprimerEntetesListeBULI(ref strTempsDuSiteArg);

				while (!bFirstLocal)
				{
					if (!strTempsDuSiteArg.rcdTempsADO.EOF) {
						// A break is handled before the row prints: the previous block's totals
						// close first, then the new block's headings open.
						if (bTestAjoutHeureDebFinFromListeBULI(ref strTempsDuSiteArg)) {
							ImprimerTotalListeBULI(ref strTempsDuSiteArg);
							ImprimerEntetesListeBULI(ref strTempsDuSiteArg);
						}
						// The detail line prints the row's own values, independent of the running
						// totals.
						ImprimerOneEnregListeBULI(ref strTempsDuSiteArg);
						// Cumulation must come before InitCpteursFromListeBULI. It skips levels
						// whose flag is still raised, and Init then resets those totals, adds this
						// row and clears the flags, so the row counts once.
						CumulNbrHeuresFromListeBULI(ref strTempsDuSiteArg);
						InitCpteursFromListeBULI(ref strTempsDuSiteArg);
						strTempsDuSiteArg.rcdTempsADO.MoveNext();
					}
					else {
						// At EOF every flag is raised, so ImprimerTotalListeBULI closes the last
						// dossier table and prints the last group totals and the general totals.
						SetTrueAllFlagsRuptListeBULI(ref strTempsDuSiteArg);
						ImprimerTotalListeBULI(ref strTempsDuSiteArg);
						bFirstLocal = true;
					}
				}

				// fin_lst is written only on this non-empty path.
				ImpressionFinListeListeBULI(ref strTempsDuSiteArg);
			}
		}

        /// <summary>
        /// Public entry. It fills the temporary table from the given arguments, prepares the run
        /// state and destination file, and prints the listing. It then closes the recordset, the
        /// base and the PS file, and shows a message if the destination file fails the existence
        /// and size test.
        /// </summary>
        public void LancerImpressionListeBULI(StruArg strArgArg)
        {
			// Per-run state. Every later step receives it by ref, so they all share and update
			// this one instance.
			StruTempsDuSite strTempsDuSiteLoc = new StruTempsDuSite(ArgumentsDAO, ClassesDAO);

			// Must run first, because OpenRecordSetListeBULI reads the rows this call puts into
			// TempSvTempsColl.
			ClassesDAO.Tgi05.LancerRemplirLaTableTempSvTempsWithStruArg(strArgArg);

            // Initialize comes before the setters. SetCodeAppliEleFactAndStruArg fills the strArg
            // that every later database call uses.
            strTempsDuSiteLoc.Initialize();
			strTempsDuSiteLoc.SetCodeAppliEleFactAndStruArg(strArgArg);
			strTempsDuSiteLoc.SetCodePaysAndDecimalesForMonnaie();

			// The destination is the temporary files directory followed by vszFileNamePSFrm, read
			// from the strArg set just above.
			string szFileDestination = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
			szFileDestination += strTempsDuSiteLoc.strArg.strArgTrait.vszFileNamePSFrm;

            // The directory is created before the first template is written to the destination
            // file.
            ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
			strTempsDuSiteLoc.strImprPS.szPathFileNamePSDestination = szFileDestination;

			CalneLia.BillingCore.Database.AppliFiltrePrcp01 appliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
			// Loads the principal filter that ImprimerDebutDocumentListeBULI reads for the dossier
			// lookup and the period bounds.
			strTempsDuSiteLoc.strFiltrePrcp01 = appliFiltrePrcp01.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);

			// Opens the GI base through strArg; OpenRecordSetListeBULI uses this connection next.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSiteLoc.strArg,
			   3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

			OpenRecordSetListeBULI(ref strTempsDuSiteLoc);
			ImprimerListeBULI(ref strTempsDuSiteLoc);

			// The recordset is closed before the base it was opened on.
			ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strTempsDuSiteLoc.rcdTempsADO);
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSiteLoc.strArg.strTbaSql);

			// The PS file is closed before its size is tested just below.
			ClassesDAO.ImprFact01.FermerFichierPSTransforme(ref strTempsDuSiteLoc.strImprPS);

			// An empty recordset writes nothing in ImprimerListeBULI, so this test on the
			// destination file is where such a run reaches the user.
			if (!ClassesDAO.Library.bTesteExisteFichierTaille(strTempsDuSiteLoc.strImprPS.szPathFileNamePSDestination,
                CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog))
            {
				string szMessErr = "Aucune donnée à afficher.";

				ClassesDAO.CopyLibrary.DialogMess(true, szMessErr, "Impression liste des bulletins et lignes");
			}

		}
	}
}
