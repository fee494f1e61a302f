/*
 * Builds SQL SELECT statements as strings for lists of selectable values: products, collaborators,
 * missions, billing groups, accounts, analytic sections, calendars, periodicities, and distinct
 * values from Dossiers and C_PE_Activity. No method runs a query; each returns text for the caller
 * to execute. Many lists can start with a '<Aucun>' row joined by UNION, so each blank row must
 * give the same columns, in the same order, as its data branch. Private helpers build the start of
 * a query, a bare Where body and an ORDER BY, which public methods join in that order. The only
 * shared state is the two objects passed to the constructor, used for configuration reads and SQL
 * value formatting.
 */
using System;
#pragma warning disable CS0105
using Microsoft.VisualBasic;
#pragma warning restore CS0105
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Dossiers;
using BillingDAO.Libraries;

using CalneLia.BillingCore;


namespace BillingDAO.LibrariesBdd
{
	/// <summary>
	/// Keeps no per-query state, so one instance can build any number of statements in any order.
	/// Every method starts from a new local string, and no call depends on a previous one.
	/// </summary>
	public class RenvQrySelectCtrl01
	{
		/// <summary>
		/// Read in one place only: szQryCtrlEntites passes it, together with ClassesDAO, to the
		/// ClsChoixDossier03 it creates.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO { get; set; }
		/// <summary>
		/// Supplies every helper this class uses. CoalaIni reads configuration values, Library
		/// quotes values and appends Where conditions, CopyLibrary tests for null and handles dates
		/// and padding, and ElementsFacturation01 turns a category selection into an In list.
		/// </summary>
		private ClassesDAO ClassesDAO { get; set; }

		/// <summary>
		/// Both references are stored as given, with no null check. A null ClassesDAO shows up only
		/// when a method first dereferences it, as a NullReferenceException at that point.
		/// </summary>
		public RenvQrySelectCtrl01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Returns the name of a column alias built by szQryCtrlProduitsDebutSelect.
        /// prdNomCodeProduit0001 holds the label followed by the code in parentheses, and
        /// prdCodeNomProduit0001 holds the code followed by the label. Libelle picks label first.
        /// Every other mode, NonDefini included, picks code first.
        /// </summary>
        public string szRenvFieldNameForSelectActivite(ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg)
        {
            if (enumCodeProduitSaisieArg == ConstantsTypes.EnumCodeProduitSaisie.Libelle)
			{
				return "prdNomCodeProduit0001";
			}
			else
			{
				return "prdCodeNomProduit0001";
			}
		}
		/// <summary>
		/// Same choice as szRenvFieldNameForSelectActivite, but between the aliases that also add
		/// the product type in a second pair of parentheses. For example, 'Audit (AUD) (T)' is
		/// label first and 'AUD (Audit) (T)' is code first.
		/// </summary>
		public string szRenvFieldNameTypeForSelectActivite(ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg)
		{
			if (enumCodeProduitSaisieArg == ConstantsTypes.EnumCodeProduitSaisie.Libelle)
			{
				return "prdNomCodeTypeProduit0001";
			}
			else
			{
				return "prdCodeNomTypeProduit0001";
			}
		}
		/// <summary>
		/// strArgArg is never read. Only the screen enum decides which key of the GI section is
		/// consulted, and what the call returns for a missing key is decided by CoalaIni, not here.
		/// </summary>
		public bool bColumnCodeActInFirstPosition(ConstantsTypes.StruArg strArgArg, ConstantsTypes.EnumSaisieCodeActivite enumSaisieColumnCodeActiviteArg)
		{
			bool bTestRetour;

			bTestRetour = false;
			// Each entry screen reads its own GI setting. Other, or an enum value with no case,
			// gives false, which means label first.
			switch (enumSaisieColumnCodeActiviteArg)
			{
				case EnumSaisieCodeActivite.BudgetMission:
					bTestRetour = ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITEBUDGETMISSION");
					break;
				case EnumSaisieCodeActivite.FraisEtDebours:
					bTestRetour = ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITESAISIEFD");
					break;
				case EnumSaisieCodeActivite.LettreMission:
					bTestRetour = ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITELETTREMISSION");
					break;
				case EnumSaisieCodeActivite.ModeleMission:
					bTestRetour = ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITEMODELEMISSION");
					break;
				case EnumSaisieCodeActivite.SaisieTemps:
					bTestRetour = ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITESAISIETEMPS");
					break;
				case EnumSaisieCodeActivite.Other:
					bTestRetour = false;
					break;
			}
			return bTestRetour;
		}

		/// <summary>
		/// Returns a product-type alias name and writes the mode it used back through the ref
		/// argument. The caller can then pass that same mode to szQryOrderByForProduits, so the
		/// displayed alias and the sort order follow one setting.
		/// </summary>
		public string szRenvFieldNameForSelectActiviteNomCodeType(ConstantsTypes.StruArg strArgArg, ConstantsTypes.EnumSaisieCodeActivite enumSaisieColumnCodeActiviteArg, ref ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg)
		{
			ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieForProduit;

			// Unlike the method below, any incoming mode is overwritten by the setting for the
			// screen. The "Type" field variant is returned.
			if (bColumnCodeActInFirstPosition(strArgArg, enumSaisieColumnCodeActiviteArg))
			{
				enumCodeProduitSaisieForProduit = ConstantsTypes.EnumCodeProduitSaisie.CodeLibelle;
			}
			else
			{
				enumCodeProduitSaisieForProduit = ConstantsTypes.EnumCodeProduitSaisie.Libelle;
			}

			// The ref argument is assigned before the alias lookup, so the returned name and the
			// caller's variable always describe the same mode. After the call it holds either
			// CodeLibelle or Libelle.
			enumCodeProduitSaisieArg = enumCodeProduitSaisieForProduit;
			return szRenvFieldNameTypeForSelectActivite(enumCodeProduitSaisieArg);
		}

		/// <summary>
		/// Keeps an incoming CodeLibelle or Libelle and reads the screen setting only for other
		/// values. Example: Libelle in returns prdNomCodeProduit0001 without touching the
		/// configuration. NonDefini in, with the screen flag true, becomes CodeLibelle and returns
		/// prdCodeNomProduit0001.
		/// </summary>
		public string szRenvFieldNameForSelectActiviteNomCode(ConstantsTypes.StruArg strArgArg, ConstantsTypes.EnumSaisieCodeActivite enumSaisieColumnCodeActiviteArg, ref ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg)
		{
			ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieForProduit;

			switch (enumCodeProduitSaisieArg)
			{
				case ConstantsTypes.EnumCodeProduitSaisie.CodeLibelle:
				case ConstantsTypes.EnumCodeProduitSaisie.Libelle:
					enumCodeProduitSaisieForProduit = enumCodeProduitSaisieArg;
					break;
				default:
					// Every value other than the two display modes is reduced to NonDefini, and
					// that value is what triggers the configuration lookup below.
					enumCodeProduitSaisieForProduit = ConstantsTypes.EnumCodeProduitSaisie.NonDefini;
					break;
			}
			if (enumCodeProduitSaisieForProduit == ConstantsTypes.EnumCodeProduitSaisie.NonDefini)
			{
				if (bColumnCodeActInFirstPosition(strArgArg, enumSaisieColumnCodeActiviteArg))
				{
					enumCodeProduitSaisieForProduit = ConstantsTypes.EnumCodeProduitSaisie.CodeLibelle;
				}
				else
				{
					enumCodeProduitSaisieForProduit = ConstantsTypes.EnumCodeProduitSaisie.Libelle;
				}
			}

			// Written back even when the mode did not change, so the caller never keeps NonDefini
			// or another unexpected value after this call.
			enumCodeProduitSaisieArg = enumCodeProduitSaisieForProduit;
			return szRenvFieldNameForSelectActivite(enumCodeProduitSaisieArg);
		}

		/// <summary>
		/// Returns one column, CodeStatistique001, holding the statistics codes used by rules,
		/// invoice lines and rule models. IsNull(...,'') &lt;&gt; '' in each branch drops null and
		/// empty codes with a single comparison. No ORDER BY is added, so the row order is left to
		/// SQL Server.
		/// </summary>
		public string szQryCtrlCodeStatistiquesInRegLfaMod()
		{
            string szSql;

            // UNION, rather than UNION ALL, also removes codes shared across the three tables, so
            // each statistics code appears once.
            szSql = "SELECT DISTINCT Regles.regCodeStatistique As" + Strings.Space(1) + "CodeStatistique001" + Strings.Space(1);
			szSql = szSql + "FROM Regles";
			szSql = szSql + " WHERE IsNull(Regles.regCodeStatistique, '') <> ''" + " ";
			szSql = szSql + "Union ";
			szSql = szSql + "SELECT DISTINCT LignesFactures.lfaCodeStatistique As" + Strings.Space(1) + "CodeStatistique001" + Strings.Space(1);
			szSql = szSql + "FROM LignesFactures";
			szSql = szSql + " WHERE IsNull(LignesFactures.lfaCodeStatistique, '') <> ''" + " ";
			szSql = szSql + "Union ";
			szSql = szSql + "SELECT DISTINCT ModelesRegles.modCodeStatistique As" + Strings.Space(1) + "CodeStatistique001" + Strings.Space(1);
			szSql = szSql + "FROM ModelesRegles";
			szSql = szSql + " WHERE IsNull(ModelesRegles.modCodeStatistique, '') <> ''" + " ";

			return szSql;
		}

		/// <summary>
		/// The '&lt;Aucun&gt;' row carries NULL in buaQuantieme, so a caller reading the value
		/// column can tell the blank choice from a real day number. Its display column holds the
		/// literal text.
		/// </summary>
		public string szQryCtrlBuaQuantieme(bool bWithProduitNullArg)
		{
			string szSql;

			szSql = "";
			if (bWithProduitNullArg)
			{
				// The NULL row with the "<Aucun>" label sits first in the UNION. It gives a blank
				// choice, and it is also where SQL Server takes the column names from.
				szSql = "Select NULL As buaQuantieme, ";
				// szRenvChaineSQL is the helper used wherever a text value appears in these
				// statements, so its output stands in the SQL as a string literal, here the
				// display text of the blank row.
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As Quantieme001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "SELECT DISTINCT buaQuantieme, ";
			// The number is cast to text as Quantieme001, so both UNION branches return a text
			// display column next to the numeric one. Example: 15 gives '15'.
			szSql = szSql + "Cast(buaQuantieme As nVarChar(100)) As ";
			szSql = szSql + Strings.Space(1) + "Quantieme001" + Strings.Space(1);
			szSql = szSql + "FROM BudgetsActivites";
			// A zero or null day number is left out of the list.
			szSql = szSql + " WHERE IsNull(buaQuantieme, 0) <> 0 ";

			return szSql;
		}

		/// <summary>
		/// Lists the end dates of the fiscal years of the dossier with the given code, earliest
		/// first. The code is quoted by szRenvChaineSQL. An unknown code gives an empty result, not
		/// an error.
		/// </summary>
		public string szQryCtrlDatesFinExerciceOneDossier(string szCodeDossierArg)
		{
			string szSql;

			szSql = "Select exeDateFin From Exercices";
			szSql = szSql + " Where exeNoEnregDos In (Select dosNoEnreg ";
			szSql = szSql + " FROM Dossiers ";
			// The dossier is matched with In rather than "=", so if several Dossiers rows share
			// the code, fiscal years of all of them are listed.
			szSql = szSql + " Where dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(szCodeDossierArg) + ")";
			szSql = szSql + " Order By exeDateFin";

			return szSql;
		}

		/// <summary>
		/// Builds one display text per DevisDateLM row: entity name / dossier name / quote number /
		/// record number, for example 'Entity A / Client B / D12 / 45'. IsNull turns a missing name
		/// or number into an empty segment, so the slashes are always present.
		/// </summary>
		public string szQryCtrlForDevisPM()
		{
			string szSql;

			szSql = "Select Ddl01.ddlNoEnreg, ";
			szSql = szSql + "IsNull(Dos01.dosNomDossier, '') + ' / ' + ";
			szSql = szSql + "IsNull(Dos02.dosNomDossier, '') + ' / ' + ";
			szSql = szSql + "IsNull(Ddl01.ddlNumeroDevisPiece, '') + ' / ' + ";
			szSql = szSql + "Cast(Ddl01.ddlNoEnreg As nVarChar(100)) As ddlEntiteDossierLibelleNumero";
			szSql = szSql + " FROM DevisDateLM As Ddl01";
			// Inner joins mean that a row whose entity or dossier record cannot be found in
			// Dossiers is not listed.
			szSql = szSql + " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Ddl01.ddlNoEnregDosEntite)";
			szSql = szSql + " Inner Join Dossiers As Dos02 On (Dos02.dosNoEnreg = Ddl01.ddlNoEnregDosDossier)";
			// The sort repeats the display segments in order and ends on ddlNoEnreg, so rows with
			// identical names and numbers still come out in a fixed order.
			szSql = szSql + " Order By Dos01.dosNomDossier, Dos02.dosNomDossier,";
			szSql = szSql + " Ddl01.ddlNumeroDevisPiece, Ddl01.ddlNoEnreg";

			return szSql;
		}

		/// <summary>
		/// Lists the invoices of one dossier dated within an inclusive range. Each invoice reaches
		/// its dossier through its billing group, Groupes.grpNoEnregDos, not through a field on the
		/// invoice itself.
		/// </summary>
		public string szQryCtrlFacturesOneEntite(string szCodeDossierArg, DateTime? vDateDebArg, DateTime? vDateFinArg)
		{
			string szSql;

			szSql = "SELECT Fac01.facNoEnreg, Fac01.facDate, ";
			// Invoices in state 'I' or 'C' show their piece number. Any other state shows the
			// record number instead, followed by the date in both cases.
			szSql = szSql + "facNoPieceDate0001 = CASE IsNull(Fac01.facEtat, '') ";
			szSql = szSql + "WHEN 'I' THEN IsNull(Fac01.facNumeroPiece, '')+' ('+dbo.szGIRenvDateJJMMAAAA(Fac01.facDate)+')' ";
			szSql = szSql + "WHEN 'C' THEN IsNull(Fac01.facNumeroPiece, '')+' ('+dbo.szGIRenvDateJJMMAAAA(Fac01.facDate)+')' ";
			szSql = szSql + "ELSE Cast(Fac01.facNoEnreg As nVarChar(100))+' ('+dbo.szGIRenvDateJJMMAAAA(Fac01.facDate)+')' ";
			szSql = szSql + "END ";
			szSql = szSql + "FROM Factures As Fac01 ";
			// Because both joins are inner, an invoice whose group is missing, or whose group has
			// no matching dossier, is not listed.
			szSql = szSql + "Inner Join Groupes As Grp01 On (fac01.facNoEnregGrp = Grp01.grpNoEnreg) ";
			szSql = szSql + "Inner Join Dossiers As Dos01 On (Grp01.grpNoEnregDos = Dos01.dosNoEnreg) ";
			// Undated invoices are excluded before the range test. The bounds are passed to
			// szRenvDateSQL as given, so how a null bound is rendered is decided by that helper.
			szSql = szSql + "Where Fac01.facDate Is Not NULL";
			szSql = szSql + " And Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(szCodeDossierArg);
			szSql = szSql + " And Fac01.facDate >= " + ClassesDAO.Library.szRenvDateSQL(vDateDebArg);
			szSql = szSql + " And Fac01.facDate <= " + ClassesDAO.Library.szRenvDateSQL(vDateFinArg);
			// Sorting starts with facNumeroPiece. SQL Server puts NULL first in ascending order,
			// so invoices with a null piece number come before the numbered ones.
			szSql = szSql + " ORDER BY Fac01.facNumeroPiece, Fac01.facNoEnreg, Fac01.facDate";

			return szSql;
		}

		/// <summary>
		/// Each status argument works the same way: null or any other value adds nothing, 1
		/// requires the flag to be false or 0, and 2 requires it to be true or 1. The conditions
		/// are ANDed onto szQryArg, which must already hold a Where clause, or an empty one, for
		/// the helpers to extend.
		/// </summary>
		public string szRenvSubQryForMissionsVerrClotPriberel(string szQryArg, int? viGrpStatutMissionVerrouArg, int? viGrpStatutMissionClotureArg, int? viGrpStatutMissionVerrouBudgetArg, int? viGrpStatutMissionClotureBudgetArg, int? viGrpStatutMissionTransfertArg, string szNameTableArg)
		{
			string szSql;

			// The incoming text is extended step by step, in the order lock, closure, budget lock,
			// budget closure, transfer. With every status argument null, the input comes back
			// unchanged.
			szSql = szQryArg;
			if (viGrpStatutMissionVerrouArg.HasValue)
			{
				switch (viGrpStatutMissionVerrouArg.GetValueOrDefault())
				{
					case 1:
						// The two mission flags use szAjoutFieldBooleanClauseWhere. The budget and
						// transfer flags below are written by hand with IsNull(...,0), so their
						// null handling is visible here.
						szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, szNameTableArg + ".misVerrouillee", false);
						break;
					case 2:
						szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, szNameTableArg + ".misVerrouillee", true);
						break;
				}
			}
			if (viGrpStatutMissionClotureArg.HasValue)
			{
				switch (viGrpStatutMissionClotureArg.GetValueOrDefault())
				{
					case 1:
						szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, szNameTableArg + ".misCloture", false);
						break;
					case 2:
						szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, szNameTableArg + ".misCloture", true);
						break;
				}
			}
			if (viGrpStatutMissionVerrouBudgetArg.HasValue)
			{
				switch (viGrpStatutMissionVerrouBudgetArg.GetValueOrDefault())
				{
					case 1:
						// AjoutAndSqlWhereFrm is called before each hand-written condition, so
						// that condition is joined to the clause szSql already holds instead of
						// being glued directly onto it.
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
						// The budget flags are wrapped in IsNull(...,0), so a null flag counts as
						// "not locked" or "not closed".
						szSql = szSql + "IsNull(" + szNameTableArg + ".miaBudgetVerrouille, 0)" + Strings.Space(1) + "=" + ClassesDAO.Library.szRenvNbreSQLInteger(0);
						break;
					case 2:
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
						szSql = szSql + "IsNull(" + szNameTableArg + ".miaBudgetVerrouille, 0)" + Strings.Space(1) + "=" + ClassesDAO.Library.szRenvNbreSQLInteger(1);
						break;
				}
			}
			if (viGrpStatutMissionClotureBudgetArg.HasValue)
			{
				switch (viGrpStatutMissionClotureBudgetArg.GetValueOrDefault())
				{
					case 1:
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
						szSql = szSql + "IsNull(" + szNameTableArg + ".miaBudgetCloture, 0)" + Strings.Space(1) + "=" + ClassesDAO.Library.szRenvNbreSQLInteger(0);
						break;
					case 2:
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
						szSql = szSql + "IsNull(" + szNameTableArg + ".miaBudgetCloture, 0)" + Strings.Space(1) + "=" + ClassesDAO.Library.szRenvNbreSQLInteger(1);
						break;
				}
			}
			// Example: transfer choice 2 with szNameTableArg 'Mis01' appends
			// IsNull(Mis01.misTransferee, 0) = followed by 1 as rendered by szRenvNbreSQLInteger,
			// after the joining And.
			if (viGrpStatutMissionTransfertArg.HasValue)
			{
				switch (viGrpStatutMissionTransfertArg.GetValueOrDefault())
				{
					case 1:
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
						szSql = szSql + "IsNull(" + szNameTableArg + ".misTransferee, 0)" + Strings.Space(1) + "=" + ClassesDAO.Library.szRenvNbreSQLInteger(0);
						break;
					case 2:
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
						szSql = szSql + "IsNull(" + szNameTableArg + ".misTransferee, 0)" + Strings.Space(1) + "=" + ClassesDAO.Library.szRenvNbreSQLInteger(1);
						break;
				}
			}

			return szSql;
		}

		/// <summary>
		/// Writes no SQL of its own. The entity list is whatever
		/// ClsChoixDossier03.szQryCtrlDossiers builds from the fields set below, so changes to that
		/// class change this list as well.
		/// </summary>
		public string szQryCtrlEntites(bool bWithEntiteNullArg, ConstantsTypes.EnumChoixDossierWithMission enumChoixDossierWithMissionArg)
		{
			ClsChoixDossier03 clsChoixDossier03;

			// A fresh choice object is reset and set to list non-archived entities before the
			// given mission choice is applied.
			clsChoixDossier03 = new ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
			clsChoixDossier03.RazElementsForResultat();
			// The blank-row flag is passed through unchanged. Archive and entity choices are both
			// fixed at 1, so a caller cannot widen this list to archived dossiers through this
			// method.
			clsChoixDossier03.gbWithDossierNullVpdFrm = bWithEntiteNullArg;
			clsChoixDossier03.gviGrpDosArchiveVpdFrm = 1;
			clsChoixDossier03.gviGrpDosEntChoixVpdFrm = 1;
			clsChoixDossier03.gEnumChoixDossierWithMissionVpdFrm = enumChoixDossierWithMissionArg;
			return clsChoixDossier03.szQryCtrlDossiers();
		}

		/// <summary>
		/// Lists distinct, non-blank dossier group names, narrowed by archive state, entity flag
		/// and project type. Example: archive 1, entity null and project 2 keep non-archived
		/// dossiers of type 'Prospect'.
		/// </summary>
		public string szQryCtrlGroupeDossierDossEntArch(int? viGrpDosArchiveArg, int? viGrpDosEntChoixArg, int? viGrpDosProspProdChoixArg)
		{
			string szSql;

			szSql = "SELECT Distinct dosGroupeDossier FROM Dossiers ";
			szSql = szSql + " Where IsNull(dosGroupeDossier, '') <> ''";
			// Null counts as 0 here, which adds no filter. Note that for the entity choice, 1
			// means entity = true, the reverse of the archive choice.
			switch (ClassesDAO.CopyLibrary.lNullZero(viGrpDosArchiveArg))
			{
				case 1:
					// Archive choice 1 keeps dossiers whose dosArchive is false, and 2 those where
					// it is true. 0, null and other values add no archive condition.
					szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, "dosArchive", false);
					break;
				case 2:
					szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, "dosArchive", true);
					break;
			}
			switch (ClassesDAO.CopyLibrary.lNullZero(viGrpDosEntChoixArg))
			{
				case 1:
					szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, "dosCabinetEntite", true);
					break;
				case 2:
					szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, "dosCabinetEntite", false);
					break;
			}
			// For the project type, 1 keeps "Production", 2 "Prospect" and 4 "Devis". Other values
			// add nothing.
			if (viGrpDosProspProdChoixArg.HasValue)
			{
				switch (viGrpDosProspProdChoixArg.GetValueOrDefault())
				{
					case 1:
						szSql = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSql, "dosType", "Production");
						break;
					case 2:
						szSql = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSql, "dosType", "Prospect");
						break;
					case 4:
						szSql = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSql, "dosType", "Devis");
						break;
				}
			}
			// The base statement already holds a Where, so each helper call above joins its
			// condition to that clause. ORDER BY comes last, after every optional filter.
			szSql = szSql + " ORDER BY dosGroupeDossier";

			return szSql;
		}

		/// <summary>
		/// Skips null and empty class file names. The two code and category lists below apply no
		/// such filter, so they can return a NULL or empty value. None of the three is sorted.
		/// </summary>
		public string szQryCtrlClaNomClassFile()
		{
			string szSql;

			szSql = "SELECT Distinct claNomClassFile From ClassesAppli ";
			szSql = szSql + "Where IsNull(claNomClassFile, '') <> ''";

			return szSql;
		}

		public string szQryCtrlClaCodeClassFile()
		{
			string szSql;

			szSql = "SELECT Distinct claCodeClassFile From ClassesAppli ";

			return szSql;
		}

		public string szQryCtrlClaCategorieClassFile()
		{
			string szSql;

			szSql = "SELECT Distinct claCategorieClassFile From ClassesAppli ";

			return szSql;
		}

		/// <summary>
		/// The same group list as szQryCtrlGroupeDossierDossEntArch, without status filters. The
		/// optional exclusion compares against the exact text 'DOSSIERS INACTIFS'.
		/// </summary>
		public string szQryCtrlGroupeDossier(bool bWithoutDossiersInactifsArg)
		{
			string szSql;

			szSql = "SELECT Distinct dosGroupeDossier FROM Dossiers ";
			szSql = szSql + " Where IsNull(dosGroupeDossier, '') <> ''";
			if (bWithoutDossiersInactifsArg)
			{
				// The group named 'DOSSIERS INACTIFS' is hidden on request.
				szSql = szSql + " And IsNull(dosGroupeDossier, '') <> 'DOSSIERS INACTIFS'";
            }
			szSql = szSql + " ORDER BY dosGroupeDossier";

			return szSql;
		}

		/// <summary>
		/// Returns the mission codes used by missions of one dossier and one group that pass the
		/// status filters. The '&lt;Aucun&gt;' row matches the data branch column for column:
		/// micNoEnreg, micCodeMission, micLibelleMission, then the display micLibCodeMission001.
		/// </summary>
		public string szQryCtrlMissionWithNoEnregDosAndGrp(bool bWithProduitNullArg, int? vlNoEnregGrpArg, int? vlNoEnregDosArg, int? viGrpStatutMissionVerrouArg, int? viGrpStatutMissionClotureArg, int? viGrpStatutMissionVerrouBudgetArg, int? viGrpStatutMissionClotureBudgetArg, int? viGrpStatutMissionTransfertArg)
		{
			string szSql;

			szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As micNoEnreg, ";
				szSql = szSql + "NULL As micCodeMission, ";
				szSql = szSql + "NULL As micLibelleMission, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As micLibCodeMission001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "SELECT micNoEnreg, micCodeMission, micLibelleMission, ";
			szSql = szSql + "IsNull(micLibelleMission, '')+' ('+micCodeMission+')'";
			szSql = szSql + " As micLibCodeMission001" + Strings.Space(1);
			szSql = szSql + "FROM MissionCode Where micNoEnreg In (";
			// Mis01 is also the alias given to the status helper at the call below, so the alias
			// here and that argument must stay the same.
			szSql = szSql + "Select Mis01.misNoEnregMic From viewMissions03 As Mis01 Where ";
			// A null dossier or group id is matched with "Is Null" rather than "= NULL". That way
			// missions with no dossier or group can still be listed.
			if (ClassesDAO.CopyLibrary.bTesteIsNull(vlNoEnregDosArg))
			{
				szSql = szSql + " Mis01.misNoEnregDos Is Null";
			}
			else
			{
				szSql = szSql + " Mis01.misNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregDosArg);
			}
			// And is always written, because the dossier condition and the group condition are
			// both always present, as either Is Null or an equality.
			szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
			if (ClassesDAO.CopyLibrary.bTesteIsNull(vlNoEnregGrpArg))
			{
				szSql = szSql + " Mis01.misNoEnregGrp Is Null";
			}
			else
			{
				szSql = szSql + " Mis01.misNoEnregGrp = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregGrpArg);
			}
			// This runs before the closing parenthesis, so the status filters land inside the
			// MissionCode In (...) subquery on Mis01.
			szSql = szRenvSubQryForMissionsVerrClotPriberel(szSql, viGrpStatutMissionVerrouArg, viGrpStatutMissionClotureArg, viGrpStatutMissionVerrouBudgetArg, viGrpStatutMissionClotureBudgetArg, viGrpStatutMissionTransfertArg, "Mis01");
			szSql = szSql + ")";
			// The sort is outside the subquery and applies to the whole UNION, so it names the
			// output column micLibelleMission. The '<Aucun>' row has a NULL label, which SQL
			// Server sorts first.
			szSql = szSql + " Order By micLibelleMission";

			return szSql;
		}

		/// <summary>
		/// Lists every mission code, with no dossier, group or status filter. Unlike
		/// szQryCtrlCodeMission, it returns record number, code, label and the label (code)
		/// display.
		/// </summary>
		public string szQryCtrlCodeLibelleMission(bool bWithProduitNullArg)
		{
			string szSql;

			szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As micNoEnreg, ";
				szSql = szSql + "NULL As micCodeMission, ";
				szSql = szSql + "NULL As micLibelleMission, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As micLibCodeMission001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "SELECT micNoEnreg, micCodeMission, micLibelleMission, ";
			szSql = szSql + "IsNull(micLibelleMission, '')+' ('+micCodeMission+')'";
			szSql = szSql + " As micLibCodeMission001" + Strings.Space(1);
			szSql = szSql + "FROM MissionCode";
			szSql = szSql + " Order By micLibelleMission";

			return szSql;
		}

		/// <summary>
		/// A single column of distinct codes, sorted. It has no '&lt;Aucun&gt;' row and no
		/// blank-code filter.
		/// </summary>
		public string szQryCtrlCodeMission()
		{
			string szSql;

			szSql = "SELECT Distinct micCodeMission FROM MissionCode";
			szSql = szSql + " Order By micCodeMission";

			return szSql;
		}

		/// <summary>
		/// Lists misCodeMillesime values for one dossier, group and mission code, after the status
		/// filters. Each of the three ids is always tested, as Is Null when missing, so a null
		/// mission-code id lists only missions with no code.
		/// </summary>
		public string szQryCtrlMillesimeWithNoEnregDosGrpMic(bool bWithProduitNullArg, int? vlNoEnregGrpArg, int? vlNoEnregDosArg, int? vlNoEnregMicArg, int? viGrpStatutMissionVerrouArg, int? viGrpStatutMissionClotureArg, int? viGrpStatutMissionVerrouBudgetArg, int? viGrpStatutMissionClotureBudgetArg, int? viGrpStatutMissionTransfertArg)
		{
			string szSql;

			szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As misNoEnreg, ";
				szSql = szSql + "NULL As misCodeMillesime, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As mimCodeMillesime001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "SELECT Mis01.misNoEnreg, Mis01.misCodeMillesime, Mis01.misCodeMillesime";
			szSql = szSql + " As mimCodeMillesime001" + Strings.Space(1);
			szSql = szSql + " FROM viewMissions03 As Mis01 Where ";
			if (ClassesDAO.CopyLibrary.bTesteIsNull(vlNoEnregDosArg))
			{
				szSql = szSql + " Mis01.misNoEnregDos Is Null";
			}
			else
			{
				szSql = szSql + " Mis01.misNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregDosArg);
			}
			szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
			if (ClassesDAO.CopyLibrary.bTesteIsNull(vlNoEnregGrpArg))
			{
				szSql = szSql + " Mis01.misNoEnregGrp Is Null";
			}
			else
			{
				szSql = szSql + " Mis01.misNoEnregGrp = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregGrpArg);
			}
			// As with the dossier and group conditions, the mission-code condition is always
			// present, so this And never dangles.
			szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1);
			if (ClassesDAO.CopyLibrary.bTesteIsNull(vlNoEnregMicArg))
			{
				szSql = szSql + " Mis01.misNoEnregMic Is Null";
			}
			else
			{
				szSql = szSql + " Mis01.misNoEnregMic = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMicArg);
			}
			// There is no subquery here, so the status conditions extend the outer Where directly.
			// The text built above already holds a Where, as the helper requires.
			szSql = szRenvSubQryForMissionsVerrClotPriberel(szSql, viGrpStatutMissionVerrouArg, viGrpStatutMissionClotureArg, viGrpStatutMissionVerrouBudgetArg, viGrpStatutMissionClotureBudgetArg, viGrpStatutMissionTransfertArg, "Mis01");
			// ORDER BY names misCodeMillesime, an output column of both UNION branches, so the
			// sort holds with or without the blank row.
			szSql = szSql + " Order By misCodeMillesime";

			return szSql;
		}

		/// <summary>
		/// A two-column variant where the '&lt;Aucun&gt;' text sits in mimCodeMillesime itself. The
		/// blank row is therefore sorted by that text among the codes, whereas szQryCtrlMillesime
		/// gives it a NULL code and adds a separate display column.
		/// </summary>
		public string szQryCtrlMissionMillesime(bool bWithProduitNullArg)
		{
			string szSql;

			szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As mimNoEnreg, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As mimCodeMillesime ";
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "SELECT mimNoEnreg, mimCodeMillesime FROM MissionMillesime";
			szSql = szSql + " Order By mimCodeMillesime";

			return szSql;
		}

		/// <summary>
		/// Here the blank row's code is NULL, so ORDER BY mimCodeMillesime places it before every
		/// real code.
		/// </summary>
		public string szQryCtrlMillesime(bool bWithProduitNullArg)
		{
			string szSql;

			szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As mimNoEnreg, ";
				szSql = szSql + "NULL As mimCodeMillesime, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As mimCodeMillesime001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "SELECT mimNoEnreg, mimCodeMillesime, mimCodeMillesime";
			szSql = szSql + " As mimCodeMillesime001" + Strings.Space(1);
			szSql = szSql + "FROM MissionMillesime ";
			szSql = szSql + "Order By mimCodeMillesime";

			return szSql;
		}

		/// <summary>
		/// One column of distinct labels, sorted. Null or empty labels are not filtered out, and no
		/// blank row is offered.
		/// </summary>
		public string szQryCtrlLibelleMission()
		{
			string szSql;

			szSql = "SELECT DISTINCT micLibelleMission FROM MissionCode";
			szSql = szSql + " Order By micLibelleMission";

			return szSql;
		}

		/// <summary>
		/// Builds only SELECT and FROM for the mission-code lists, so callers can insert a Where
		/// between this start and the ORDER BY helper. micNoEnregnVarChar gives the record number
		/// as text next to the numeric column, and is NULL in the blank row.
		/// </summary>
		private string szQryCtrlMissionCodeDebutQry(bool bWithProduitNullArg)
		{
			string szSql;

			szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As micNoEnreg, ";
				szSql = szSql + "NULL As micNoEnregnVarChar, ";
				szSql = szSql + "NULL As micCodeMission, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As micLibelleMission, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As micNomCodeMission001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "SELECT micNoEnreg, ";
			szSql = szSql + "Cast(micNoEnreg As nVarChar(100)) As micNoEnregnVarChar, ";
			szSql = szSql + "micCodeMission, micLibelleMission, ";
			szSql = szSql + "IsNull(micLibelleMission, '')+' ('+micCodeMission+')'";
			szSql = szSql + " As micNomCodeMission001" + Strings.Space(1);
			szSql = szSql + "FROM MissionCode ";

			return szSql;
		}

		private string szQryCtrlMissionCodeDebutOrderBy()
		{
			string szSql;

			// Missions are sorted by label, and by code when labels are equal.
			szSql = " Order By micLibelleMission, micCodeMission";

			return szSql;
		}

		/// <summary>
		/// Choice 3, null or any other value yields an empty string, meaning no filter. 1 keeps
		/// lettre-de-mission codes and 2 keeps the others.
		/// </summary>
		public string szQryCtrlMissionCodeWhereLettreMission(int? viChoixLettreMissionArg)
		{
			string szSql;

			// Starting from an empty string makes the helper return a bare condition.
			// szQryCtrlMissionCode adds the Where keyword itself only when the result is not
			// empty.
			szSql = "";
			if (viChoixLettreMissionArg.HasValue)
			{
				switch (viChoixLettreMissionArg.GetValueOrDefault())
				{
					case 3:
						break;
					case 1:
						szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, "micLettreDeMission", true);
						break;
					case 2:
						szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, "micLettreDeMission", false);
						break;
				}
			}

			return szSql;
		}

		/// <summary>
		/// Joins the three mission-code pieces in the order start, optional Where, ORDER BY.
		/// Example: choice 1 with no blank row gives "... FROM MissionCode Where
		/// &lt;micLettreDeMission true&gt; Order By micLibelleMission, micCodeMission". Choice 3 or
		/// null gives no Where at all.
		/// </summary>
		public string szQryCtrlMissionCode(int? viChoixLettreMissionArg, bool bWithProduitNullArg)
		{
			string szSql;
			string szQryWhere;

			szSql = szQryCtrlMissionCodeDebutQry(bWithProduitNullArg);
			szQryWhere = szQryCtrlMissionCodeWhereLettreMission(viChoixLettreMissionArg);
			// "Where" is added only when a filter exists, because the start of the query carries
			// no Where of its own.
			if (Strings.Len(szQryWhere) > 0)
			{
				szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1) + szQryWhere;
			}
			szSql = szSql + szQryCtrlMissionCodeDebutOrderBy();

			return szSql;
		}

		/// <summary>
		/// Choice 1 is fixed, so szQryWhere always holds the lettre-de-mission condition, and the
		/// parentheses before the Or always contain a condition.
		/// </summary>
		public string szQryCtrlMissionCodeForDevisPM()
		{
			string szSql = szQryCtrlMissionCodeDebutQry(true);
			string szQryWhere;
			string szQryWhereInProduit;

			szQryWhere = szQryCtrlMissionCodeWhereLettreMission(1);
			// The ProduitTer subquery is not filtered, so any mission code referenced by at least
			// one ProduitTer row qualifies, whatever its own flag.
			szQryWhereInProduit = "micNoEnreg In (Select pteNoEnregMic From ProduitTer)";

			// Mission codes that are flagged lettre-de-mission, or referenced by any ProduitTer
			// row, are listed. The "<Aucun>" row is always included.
			szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1) +
				"(" + szQryWhere + ")" + Strings.Space(1) + "Or" + Strings.Space(1) + szQryWhereInProduit +
				szQryCtrlMissionCodeDebutOrderBy();
			return szSql;
		}

		/// <summary>
		/// Builds SELECT and FROM for billing groups. bWithFieldGrpNoEnregArg adds grpNoEnreg to
		/// both the blank row and the data branch together, which keeps the UNION column counts
		/// equal.
		/// </summary>
		private string szQryCtrlGroupeFacturationDebutQry(bool bWithProduitNullArg, bool bWithFieldGrpNoEnregArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select ";
				if (bWithFieldGrpNoEnregArg)
				{
					szSql = szSql + "NULL As grpNoEnreg, ";
				}
				szSql = szSql + "NULL As grpCodeGroupe, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As grpLibelle, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As grpLibCodeGroupe0001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			// DISTINCT matters when grpNoEnreg is left out: groups sharing the same code and label
			// then collapse into one row.
			szSql = szSql + "SELECT DISTINCT ";
			if (bWithFieldGrpNoEnregArg)
			{
				szSql = szSql + "grpNoEnreg, ";
			}
			szSql = szSql + "grpCodeGroupe, grpLibelle, ";
			szSql = szSql + "IsNull(grpLibelle, '')+' ('+grpCodeGroupe+')'";
			szSql = szSql + " As grpLibCodeGroupe0001" + Strings.Space(1);
			szSql = szSql + "FROM Groupes ";

			return szSql;
		}
		/// <summary>
		/// The plain list is sorted by group code, whereas the two filtered variants below sort by
		/// label.
		/// </summary>
		public string szQryCtrlGroupeFacturation(bool bWithProduitNullArg, bool bWithFieldGrpNoEnregArg)
		{
			string szSql;

			szSql = szQryCtrlGroupeFacturationDebutQry(bWithProduitNullArg, bWithFieldGrpNoEnregArg);
			szSql = szSql + " ORDER BY grpCodeGroupe";

			return szSql;
		}

		/// <summary>
		/// Always includes grpNoEnreg. A null entity id lists only groups with no owning dossier,
		/// through Is Null.
		/// </summary>
		public string szQryCtrlGroupeFacturationWithNoEnregEntite(int? vlNoEnregDosArg, bool bWithProduitNullArg)
		{
			string szSql;

			szSql = szQryCtrlGroupeFacturationDebutQry(bWithProduitNullArg, true);
			// The start ends with "FROM Groupes ", so Where follows after a single space and needs
			// no leading one.
			szSql = szSql + "Where ";
			if (ClassesDAO.CopyLibrary.bTesteIsNull(vlNoEnregDosArg))
			{
				szSql = szSql + " grpNoEnregDos Is Null";
			}
			else
			{
				szSql = szSql + " grpNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregDosArg);
			}
			szSql = szSql + " ORDER BY grpLibelle";

			return szSql;
		}

		/// <summary>
		/// Example: entity 12 and dossier 40 give grpNoEnregDos = 12, joined with And to grpNoEnreg
		/// In (Select misNoEnregGrp From Missions Where misNoEnregDos = 40). Numbers are rendered
		/// by szRenvNbreSQLInteger.
		/// </summary>
		public string szQryCtrlGroupeFacturationWithNoEnregEntiteAndNoEnregDossier(int? vlNoEnregDosEntiteArg, int? vlNoEnregDosDossierArg, bool bWithProduitNullArg)
		{
			string szSql;

			szSql = szQryCtrlGroupeFacturationDebutQry(bWithProduitNullArg, true);
			szSql = szSql + "Where ";
			if (ClassesDAO.CopyLibrary.bTesteIsNull(vlNoEnregDosEntiteArg))
			{
				szSql = szSql + " grpNoEnregDos Is Null";
			}
			else
			{
				szSql = szSql + " grpNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregDosEntiteArg);
			}
			// The group must belong to the entity and, when a dossier is given, carry one of that
			// dossier's missions. With no dossier, only groups whose own id is null can match.
			ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
			if (ClassesDAO.CopyLibrary.bTesteIsNull(vlNoEnregDosDossierArg))
			{
				szSql = szSql + " grpNoEnreg Is Null";
			}
			else
			{
				// The subquery links the billing group to the dossier through Missions, not
				// through grpNoEnregDos.
				szSql = szSql + " grpNoEnreg In (Select misNoEnregGrp From Missions Where misNoEnregDos = ";
				szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregDosDossierArg);
				szSql = szSql + ")";
			}
			szSql = szSql + " ORDER BY grpLibelle";

			return szSql;
		}

		/// <summary>
		/// Lists dossier responsibles as collaborator name (code). The left join keeps responsible
		/// codes that match no collaborator, and IsNull then leaves their name part empty. No ORDER
		/// BY is added.
		/// </summary>
		public string szQryCtrlResponsableDossier(bool bWithProduitNullArg)
		{
			string szSql;

			szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As colNomCollabo, ";
				szSql = szSql + "NULL As dosResponsableDossier, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As colNomCodeCollabo0001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "SELECT Distinct Col01.colNomCollabo, Dos01.dosResponsableDossier, ";
			szSql = szSql + "IsNull(Col01.colNomCollabo, '')+' ('+Dos01.dosResponsableDossier+')'";
			szSql = szSql + " As colNomCodeCollabo0001" + Strings.Space(1);
			szSql = szSql + "FROM Dossiers As Dos01 ";
			szSql = szSql + "LEFT JOIN Collaborateurs As Col01 ON (Dos01.dosResponsableDossier = Col01.colCodeCollabo)";
			szSql = szSql + "WHERE IsNull(Dos01.dosResponsableDossier, '') <> '' ";

			return szSql;
		}

		/// <summary>
		/// The same shape as the dossier responsible list, read from misResponsableMission.
		/// Distinct collapses a responsible who appears on many missions into a single row.
		/// </summary>
		public string szQryCtrlResponsableMission(bool bWithProduitNullArg)
		{
			string szSql;

			szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As colNomCollabo, ";
				szSql = szSql + "NULL As misResponsableMission, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As colNomCodeCollabo0001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Distinct Col01.colNomCollabo, Mis01.misResponsableMission, ";
			szSql = szSql + "IsNull(Col01.colNomCollabo, '')+' ('+Mis01.misResponsableMission+')'";
			szSql = szSql + " As colNomCodeCollabo0001" + Strings.Space(1);
			szSql = szSql + "From Missions As Mis01 ";
			szSql = szSql + "Left Join Collaborateurs As Col01 On (Col01.colCodeCollabo = Mis01.misResponsableMission) ";
			szSql = szSql + "Where IsNull(Mis01.misResponsableMission, '') <> '' ";

			return szSql;
		}

		/// <summary>
		/// Reads misCollaborateurMission. The '&lt;Aucun&gt;' row gives NULL for both the name and
		/// the code column, followed by its display text.
		/// </summary>
		public string szQryCtrlCollaborateurMission(bool bWithProduitNullArg)
		{
			string szSql;

			szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As colNomCollabo, ";
				szSql = szSql + "NULL As misCollaborateurMission, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As colNomCodeCollabo0001" + Strings.Space(1);
				// Collaborators are joined with a left join, so a mission code with no matching
				// colleague still shows, under a blank name.
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Distinct Col01.colNomCollabo, Mis01.misCollaborateurMission, ";
			szSql = szSql + "IsNull(Col01.colNomCollabo, '')+' ('+Mis01.misCollaborateurMission+')'";
			szSql = szSql + " As colNomCodeCollabo0001" + Strings.Space(1);
			szSql = szSql + "From Missions As Mis01 ";
			szSql = szSql + "Left Join Collaborateurs As Col01 On (Col01.colCodeCollabo = Mis01.misCollaborateurMission) ";
			szSql = szSql + "Where IsNull(Mis01.misCollaborateurMission, '') <> '' ";

			return szSql;
		}

		/// <summary>
		/// Lists collaborators named as signatories in DossierSuppl, with record number, name, code
		/// and name (code). Distinct keeps one row per collaborator, however many dossiers name
		/// them. No ORDER BY is added.
		/// </summary>
		public string szQryCtrlExpertComptableSignataire(bool bWithProduitNullArg)
		{
			string szSql;

			szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As colNoEnreg, NULL As colNomCollabo, ";
				szSql = szSql + "NULL As colCodeCollabo, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As colNomCodeCollabo0001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "SELECT Distinct Col01.colNoEnreg, Col01.colNomCollabo, Col01.colCodeCollabo, ";
			szSql = szSql + "IsNull(Col01.colNomCollabo, '')+' ('+Col01.colCodeCollabo+')'";
			szSql = szSql + " As colNomCodeCollabo0001" + Strings.Space(1);
			szSql = szSql + "FROM DossierSuppl As Dop01 ";
			// An inner join is used here, so only signatories that resolve to a collaborator are
			// listed.
			szSql = szSql + "INNER JOIN Collaborateurs As Col01 ON (Dop01.dopNoEnregColExpertComptableSignataire = Col01.colNoEnreg)";

			return szSql;
		}

		/// <summary>
		/// Lists week-type time ranges as label (code), sorted by code. The blank row's pttCode is
		/// NULL, so it sorts first.
		/// </summary>
		public string szQryCtrlSemaineTypeCalendrier(bool bWithCollaboNullArg)
		{
			string szSql;

			szSql = "";
			if (bWithCollaboNullArg)
			{
				szSql = "Select NULL As pttNoEnreg, NULL As pttCode, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As pttLibelle, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As pttNomCodeSemaineType0001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "SELECT Distinct Ptt01.pttNoEnreg, Ptt01.pttCode, Ptt01.pttLibelle, ";
			szSql = szSql + "IsNull(Ptt01.pttLibelle, '')+' ('+Ptt01.pttCode+')'";
			szSql = szSql + " As pttNomCodeSemaineType0001" + Strings.Space(1);
			szSql = szSql + "FROM PlageTempsSemType As Ptt01";
			szSql = szSql + " Order By pttCode";

			return szSql;
		}

		/// <summary>
		/// Lists every calendar as code, label and label (code), sorted by label, with no year
		/// filter and no '&lt;Aucun&gt;' row.
		/// </summary>
		public string szQryCtrlCalendrierForPriberelCodeLibelle()
		{
			string szSql;

			szSql = "SELECT Distinct Cal01.calCode, Cal01.calLibelle, ";
			szSql = szSql + "IsNull(Cal01.calLibelle, '')+' ('+Cal01.calCode+')'";
			szSql = szSql + " As calNomCodeCalendrier0001" + Strings.Space(1);
			szSql = szSql + "FROM Calendrier As Cal01 ";
			szSql = szSql + " Order By calLibelle";

			return szSql;
		}

		/// <summary>
		/// Works in three steps: choose the year, derive the two bounds, then build the SQL. The
		/// bounds exist only when vlYear is set, and the Where is added under the same test, so a
		/// null bound never reaches szRenvDateSQL.
		/// </summary>
		public string szQryCtrlCalendrierForPriberel(int? vlYearSelectionArg, bool bWithYearToDayIfYearIsNullArg = true, bool bWithCollaboNullArg = false)
		{
			string szSql;
			DateTime? vDateDeb, vDateFin;
			int? vlYear;

			// A year of zero or null means "no year". The current year is used only when the
			// caller asks for it. Otherwise every calendar is listed.
			if (ClassesDAO.CopyLibrary.lNullZero(vlYearSelectionArg) == 0)
			{
				if (bWithYearToDayIfYearIsNullArg)
				{
					vlYear = ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.CopyLibrary.vDateJour());
				}
				else
				{
					vlYear = null;
				}
			}
			else
			{
				vlYear = vlYearSelectionArg;
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(vlYear))
			{
				// For a given year, only calendars spanning exactly 1 January to 31 December are
				// matched. For 2024, that is 2024-01-01 to 2024-12-31.
				vDateDeb = Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(vlYear), 1, 1);
				vDateFin = Microsoft.VisualBasic.DateAndTime.DateSerial(ClassesDAO.CopyLibrary.lNullZero(vlYear), 12, 31);
			}
			else
			{
				vDateDeb = null;
				vDateFin = null;
            }

			szSql = "";
			if (bWithCollaboNullArg)
			{
				szSql = "Select NULL As calNoEnreg, NULL As calCode, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As calLibelle, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As calNomCodeCalendrier0001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "SELECT Distinct Cal01.calNoEnreg, Cal01.calCode, Cal01.calLibelle, ";
			szSql = szSql + "IsNull(Cal01.calLibelle, '')+' ('+Cal01.calCode+')'";
			szSql = szSql + " As calNomCodeCalendrier0001" + Strings.Space(1);
			szSql = szSql + "FROM Calendrier As Cal01 ";
			// Both dates are compared with equality, not a range. A calendar running, for example,
			// from 2024-01-01 to 2024-06-30 is therefore not listed for 2024.
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(vlYear))
			{
				szSql = szSql + " Where Cal01.calDateDebut = ";
				szSql = szSql + ClassesDAO.Library.szRenvDateSQL(vDateDeb);
				szSql = szSql + " And Cal01.calDateFin = ";
				szSql = szSql + ClassesDAO.Library.szRenvDateSQL(vDateFin);
			}
			// Order By calLibelle names an output column, so it stays valid when the '<Aucun>'
			// UNION is present.
			szSql = szSql + " Order By calLibelle";

			return szSql;
		}

		/// <summary>
		/// Lists plan model codes, optionally only those of one budget-management type. szNullVide
		/// treats null and empty alike, so both mean no filter.
		/// </summary>
		public string szQryCtrlModPlanFact(string szCodeTypeGestionBudgetMissionArg = null)
		{
			string szSql;

			szSql = "SELECT mofCodeModele FROM ModPlanFact";
			if (ClassesDAO.CopyLibrary.szNullVide(szCodeTypeGestionBudgetMissionArg) != "")
			{
				szSql = szSql + " Where mofTypeGestionBudgetMission = ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL(szCodeTypeGestionBudgetMissionArg);
			}
			szSql = szSql + " Order By mofCodeModele";

			return szSql;
		}

		/// <summary>
		/// When the "&lt;Aucun&gt;" row is included, the statement is a UNION, and SQL Server
		/// allows only output column names in its ORDER BY. The Col01 alias is dropped in that
		/// case.
		/// </summary>
		private string szQryOrderByForCollabo(bool bWithCollaboNullArg)
		{
			string szSql;
			string szTableAlias;

			szTableAlias = "Col01.";
			if (bWithCollaboNullArg)
			{
				szTableAlias = "";
			}
			// Example: true gives " Order By colNomCollabo, colCodeCollabo"; false gives " Order
			// By Col01.colNomCollabo, Col01.colCodeCollabo".
			szSql = Strings.Space(1) + "Order By " + szTableAlias + "colNomCollabo, ";
			szSql = szSql + szTableAlias + "colCodeCollabo";

			return szSql;
		}

		/// <summary>
		/// Builds SELECT and FROM for collaborator lists under the alias Col01, which every Where
		/// builder and join below refers to. Callers put their joins directly after this text,
		/// before any Where.
		/// </summary>
		private string szQryDebutSelectForCollabo(bool bWithCollaboNullArg)
		{
			string szSql;

            szSql = "";
			if (bWithCollaboNullArg)
			{
				szSql = "Select NULL As colNoEnreg, NULL As colCodeCollabo, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As colNomCollabo, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As colNomCodeCollabo0001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "SELECT Distinct Col01.colNoEnreg, Col01.colCodeCollabo, Col01.colNomCollabo, ";
			szSql = szSql + "IsNull(Col01.colNomCollabo, '')+' ('+Col01.colCodeCollabo+')'";
			szSql = szSql + " As colNomCodeCollabo0001" + Strings.Space(1);
			szSql = szSql + "FROM Collaborateurs As Col01 ";

			// The helpers below return a bare condition with no Where, so callers add "Where" only
			// when the result is not empty.
			return szSql;
		}

		/// <summary>
		/// Combines the optional code, archive (colEstBloque), "with Or" record-number and
		/// typed-name filters into one bare condition, in that order. Returns an empty string when
		/// none applies.
		/// </summary>
		private string szQryQryWhereCollaborateur01(string vszCodeCollaboArg, int? viGrpColArchiveArg, int? vlNoEnregColWithOrArg, string szLibelleCollaboSaisiArg)
		{
			string szSql;
			string szQryWhere;
			string szQryWhereWithOr;

			szSql = "";
			szQryWhereWithOr = "";
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(vszCodeCollaboArg))
			{
				// The code is an exact match through szAjoutFieldStringClauseWhere. The name
				// filter below is a contains search instead.
				szSql = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szSql, "Col01.colCodeCollabo", vszCodeCollaboArg);
			}
			if (viGrpColArchiveArg.HasValue)
			{
				switch (viGrpColArchiveArg.GetValueOrDefault())
				{
					case 1:
						// Archive choice 1 keeps collaborators whose colEstBloque is false, and 2
						// those where it is true. Any other value adds no archive condition.
						szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, "Col01.colEstBloque", false);
						break;
					case 2:
						szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, "Col01.colEstBloque", true);
						break;
				}
			}
			// A null or zero record number adds no Or alternative, because lNullZero maps null to
			// zero.
			if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregColWithOrArg) != 0)
			{
				// The "with Or" record number is added as an alternative to all the earlier
				// filters, which are grouped in parentheses. The chosen collaborator is therefore
				// listed even when archive or code filters would exclude it. The later name filter
				// is still ANDed onto the whole expression.
				// With no earlier filter every collaborator is listed already, so no Or is added.
				szQryWhere = "(" + szSql + ")" + Strings.Space(1);
				szQryWhereWithOr = ClassesDAO.Library.szAjoutFieldLongClauseWhere(szQryWhereWithOr, "Col01.colNoEnreg", vlNoEnregColWithOrArg);
				// Example: archive 1 and record 57 give "(<colEstBloque false>) Or <colNoEnreg
				// 57>". With no earlier filter, szSql is left empty and the record number is not
				// used.
				szSql = (Strings.Len(szSql) > 0) ? szQryWhere + "Or" + Strings.Space(1) + szQryWhereWithOr : szSql;
			}
			if (ClassesDAO.CopyLibrary.szNullVide(szLibelleCollaboSaisiArg) != "")
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
				// This is a contains search: the typed name is wrapped in % on both sides after it
				// goes through szFormateChaineSQL.
				szSql = szSql + " Col01.colNomCollabo like '%" + ClassesDAO.Library.szFormateChaineSQL(szLibelleCollaboSaisiArg) + "%' ";
			}

			return szSql;
		}

		/// <summary>
		/// The join and the dossier condition are added under the same test, because the condition
		/// names the Cab01 alias that only the join introduces.
		/// </summary>
		public string szQryCtrlCollaborateurForPRIBERELWithCodeDossier(string vszCodeCollaboArg, int? viGrpColArchiveArg, bool bWithCollaboNullArg, string vszCodeDossierArg, string szLibelleCollaboSaisiArg = null)
		{
			string szSql;
			string szQryWhere;

			szSql = szQryDebutSelectForCollabo(bWithCollaboNullArg);
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(vszCodeDossierArg))
			{
				// When a dossier code is given, only collaborators that the view links to that
				// dossier are kept.
				szSql = szSql + " Inner Join viewCollaborateursDossiersPRIBEREL01 As Cab01 ";
				szSql = szSql + " On (Cab01.colCodeCollabo = Col01.colCodeCollabo) ";
			}
			// No "with Or" record number is passed, so this list cannot bring back a collaborator
			// that the other filters exclude.
			szQryWhere = szQryQryWhereCollaborateur01(vszCodeCollaboArg, viGrpColArchiveArg, null, szLibelleCollaboSaisiArg);
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(vszCodeDossierArg))
			{
				szQryWhere = ClassesDAO.Library.szAjoutFieldStringClauseWhere(szQryWhere, "Cab01.dosCodeDossier", vszCodeDossierArg);
			}
			if (Strings.Len(szQryWhere) > 0)
			{
				szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1) + szQryWhere;
			}
			szSql = szSql + szQryOrderByForCollabo(bWithCollaboNullArg);

			return szSql;
		}

		/// <summary>
		/// Lists collaborators who share a team with the given responsible, optionally limited to
		/// one dossier through the Cab01 view.
		/// </summary>
		public string szQryCtrlCollaborateurForRspEquipe(int? viGrpColArchiveArg, bool bWithCollaboNullArg, string vszCodeCollaboRspEquArg, bool bWithDroitsDossierPriberelArg, string szCodeDossierForPriberelArg, string szLibelleCollaboSaisiArg)
		{
			string szSql;
			string szQryWhere;

			szSql = szQryDebutSelectForCollabo(bWithCollaboNullArg);
			// Because this join is inner, a collaborator with no EquipeCollabo row is never
			// listed, and one in several teams can match several rows before Distinct merges them.
			szSql = szSql + " INNER JOIN EquipeCollabo As Eqc01 ON (Col01.colNoEnreg = Eqc01.eqcNoEnregCol) ";
			if (bWithDroitsDossierPriberelArg)
			{
				szSql = szSql + " Inner Join viewCollaborateursDossiersPRIBEREL01 As Cab01 ";
				szSql = szSql + " On (Cab01.colCodeCollabo = Col01.colCodeCollabo) ";
			}
			// Only the archive and typed-name filters come from the shared builder. The code and
			// "with Or" arguments are passed as null.
			szQryWhere = szQryQryWhereCollaborateur01(null, viGrpColArchiveArg, null, szLibelleCollaboSaisiArg);
			// The team condition is always ANDed, so the Where below is always emitted. A null or
			// empty responsible code yields a comparison that matches no team.
			ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
			szQryWhere = szQryWhere + " Eqc01.eqcNoEnregEqu In (Select Eqc02.eqcNoEnregEqu ";
			szQryWhere = szQryWhere + " FROM EquipeCollabo As Eqc02";
			szQryWhere = szQryWhere + " LEFT JOIN Collaborateurs As Col02 ON (Col02.colNoEnreg = Eqc02.eqcNoEnregCol) ";
			// Only colleagues who are in a team where the given code has the "Responsable" role
			// are listed.
			szQryWhere = szQryWhere + " WHERE Col02.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeCollaboRspEquArg);
			szQryWhere = szQryWhere + " AND Eqc02.eqcRole = " + ClassesDAO.Library.szRenvChaineSQL("Responsable");
			szQryWhere = szQryWhere + ")";
			if (bWithDroitsDossierPriberelArg)
			{
				// Added under the same flag as the Cab01 join above, so the alias always exists
				// when this condition names it.
				szQryWhere = szQryWhere + " And Cab01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(szCodeDossierForPriberelArg);
			}

			if (Strings.Len(szQryWhere) > 0)
			{
				szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1) + szQryWhere;
			}
			szSql = szSql + szQryOrderByForCollabo(bWithCollaboNullArg);

			return szSql;
		}

		/// <summary>
		/// The general collaborator list. It is the only caller here that passes
		/// vlNoEnregColWithOrArg on to the shared Where builder.
		/// </summary>
		public string szQryCtrlCollaborateur(string vszCodeCollaboArg, int? viGrpColArchiveArg, bool bWithCollaboNullArg = false, int? vlNoEnregColWithOrArg = null, string szLibelleCollaboSaisiArg = null)
		{
			string szSql;
			// When the column-code flag for the screen is on, the field with the code first is
			// chosen. Only CodeLibelle or Libelle passed in is kept; anything else falls back to
			// this setting. The chosen mode is returned through the ref argument.
			string szQryWhere;

			szSql = szQryDebutSelectForCollabo(bWithCollaboNullArg);
			szQryWhere = szQryQryWhereCollaborateur01(vszCodeCollaboArg, viGrpColArchiveArg, vlNoEnregColWithOrArg, szLibelleCollaboSaisiArg);
			if (Strings.Len(szQryWhere) > 0)
			{
				szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1) + szQryWhere;
			}
			szSql = szSql + szQryOrderByForCollabo(bWithCollaboNullArg);

			return szSql;
		}

		/// <summary>
		/// Adds the selection screen's own rules to the shared filters: excluding the current user,
		/// profile, entity dossier, level, and one more excluded code. Each is appended through a
		/// WithAlias helper naming Col01.
		/// </summary>
		public string szQryCtrlCollaborateurForSel(ConstantsTypes.StruArg strArgArg, string vszCodeCollaboArg, int? viGrpColArchiveArg, bool bWithCollaboNullArg, bool bWithCurrentCollaboArg, string szProfilCollaboArg, int? vlNoEnregDosEntiteArg, int? vlNoEnregPrdNiveauArg, string szWithoutThisCodeCollaboArg, string szLibelleCollaboSaisiArg)
		{
			string szSql;
			string szQryWhere;

			szSql = szQryDebutSelectForCollabo(bWithCollaboNullArg);
			szQryWhere = szQryQryWhereCollaborateur01(vszCodeCollaboArg, viGrpColArchiveArg, null, szLibelleCollaboSaisiArg);
			if (!bWithCurrentCollaboArg)
			{
				// The current user is left out unless the caller asks for them.
				szQryWhere = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szQryWhere, "Col01", "colCodeCollabo", strArgArg.GetUserIdCoalaFrm(), "<>");
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(szProfilCollaboArg))
			{
				szQryWhere = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szQryWhere, "Col01", "colProfilCollaborateur", szProfilCollaboArg);
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(vlNoEnregDosEntiteArg))
			{
				// The "IntegerNull" helper is used for dossier and level ids, as opposed to the
				// plain field helpers.
				szQryWhere = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhereWithAlias(szQryWhere, "Col01", "colNoEnregDos", vlNoEnregDosEntiteArg);
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(vlNoEnregPrdNiveauArg))
			{
				szQryWhere = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhereWithAlias(szQryWhere, "Col01", "colNoEnregPrd", vlNoEnregPrdNiveauArg);
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(szWithoutThisCodeCollaboArg))
			{
				// A second "<>" on colCodeCollabo lets the caller drop one more collaborator, in
				// addition to the current user or instead of them.
				szQryWhere = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szQryWhere, "Col01", "colCodeCollabo", szWithoutThisCodeCollaboArg, "<>");
			}

			if (Strings.Len(szQryWhere) > 0)
			{
				szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1) + szQryWhere;
			}
			szSql = szSql + szQryOrderByForCollabo(bWithCollaboNullArg);

			return szSql;
		}

		/// <summary>
		/// Lists non-blank collaborator profiles, sorted. No Distinct is written, so repeated
		/// profiles are merged only when the '&lt;Aucun&gt;' UNION is present, since UNION discards
		/// duplicate rows.
		/// </summary>
		public string szQryCtrlProfilCollaborateur(bool bWithProfilNullArg)
		{
			string szSql;

			szSql = "";
			if (bWithProfilNullArg)
			{
				szSql = "Select NULL As colProfilCollaborateur, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As colProfilCollaborateur0001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "SELECT colProfilCollaborateur, colProfilCollaborateur";
			szSql = szSql + " As colProfilCollaborateur0001" + Strings.Space(1);
			szSql = szSql + "From Collaborateurs";
			szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1);
			szSql = szSql + "IsNull(colProfilCollaborateur, '') <> ''";
			szSql = szSql + " Order By colProfilCollaborateur";

			return szSql;
		}

		/// <summary>
		/// The result ends with "Where ", so every caller must append at least one condition.
		/// Otherwise the statement is left with a dangling Where.
		/// </summary>
		private string szQryCtrlProduitsDebutSelect(bool bWithProduitNullArg, bool bSaisieAssisteeTempsArg, string szViewNameForSaisieAssisteeArg)
		{
			string szSql;

			szSql = "";
			if (bWithProduitNullArg)
			{
				// The blank row gives text to all four display aliases. Whichever alias
				// szRenvFieldNameForSelectActivite or its type variant names, the blank choice
				// reads '<Aucun>'.
				szSql = "Select NULL As prdNoEnreg, NULL As prdTypeProduit, ";
				szSql = szSql + "NULL As prdCodeProduit, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As prdLibelleProduit, ";
				szSql = szSql + "NULL As prdNoEnregnVarChar";
				szSql = szSql + "," + Strings.Space(1);
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As prdNomCodeTypeProduit0001";
				szSql = szSql + "," + Strings.Space(1);
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As prdCodeNomTypeProduit0001";
				szSql = szSql + "," + Strings.Space(1);
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As prdNomCodeProduit0001";
				szSql = szSql + "," + Strings.Space(1);
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As prdCodeNomProduit0001";
				szSql = szSql + " UNION ";
			}

			szSql = szSql + "SELECT Prd01.prdNoEnreg, Prd01.prdTypeProduit, Prd01.prdCodeProduit, ";
			szSql = szSql + "Prd01.prdLibelleProduit, ";
			// The record number is cast to text as prdNoEnregnVarChar, in the same position as the
			// NULL placeholder of the blank row.
			szSql = szSql + "Cast(Prd01.prdNoEnreg As nVarChar(100)) As prdNoEnregnVarChar";
			szSql = szSql + "," + Strings.Space(1);
			// The four display columns combine label, code and type in two orders. Label 'Audit',
			// code 'AUD' and type 'T' give 'Audit (AUD) (T)', 'AUD (Audit) (T)', 'Audit (AUD)' and
			// 'AUD (Audit)'.
			szSql = szSql + "IsNull(Prd01.prdLibelleProduit, '')+' ('+Prd01.prdCodeProduit+')' ";
			szSql = szSql + "+' ('+Prd01.prdTypeProduit+')' As prdNomCodeTypeProduit0001";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "IsNull(Prd01.prdCodeProduit, '')+' ('+IsNull(Prd01.prdLibelleProduit, '')+')' ";
			szSql = szSql + "+' ('+Prd01.prdTypeProduit+')' As prdCodeNomTypeProduit0001";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "IsNull(Prd01.prdLibelleProduit, '')+' ('+Prd01.prdCodeProduit+')' ";
			szSql = szSql + "As prdNomCodeProduit0001";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "IsNull(Prd01.prdCodeProduit, '')+' ('+IsNull(Prd01.prdLibelleProduit, '')+')' ";
			szSql = szSql + "As prdCodeNomProduit0001";
			szSql = szSql + " FROM viewProduits03 As Prd01 ";
			// Assisted time entry joins the named view as Prd02. The where-builder then filters on
			// Prd02.NoEnregMis001, so that filter needs this join.
			if (bSaisieAssisteeTempsArg)
			{
				// The view name is put into the SQL unquoted, as an object name.
				szSql = szSql + " Inner Join " + szViewNameForSaisieAssisteeArg + " As Prd02";
				szSql = szSql + " On (Prd02.NoEnregPrd001 = Prd01.prdNoEnreg)";
			}
			szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1);

			return szSql;
		}

		/// <summary>
		/// The alias is dropped for the same reason as with collaborators: once the "&lt;Aucun&gt;"
		/// UNION is present, ORDER BY may name only output columns. Products are sorted by type
		/// first, then by name or code according to the entry mode.
		/// </summary>
		private string szQryOrderByForProduits(bool bWithCollaboNullArg, ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg)
		{
			string szSql;
			string szTableAlias;

			szTableAlias = "Prd01.";
			if (bWithCollaboNullArg)
			{
				szTableAlias = "";
			}
			szSql = Strings.Space(1) + "Order By " + szTableAlias + "prdTypeProduit, ";
			// Any mode other than Libelle, NonDefini included, sorts by code before label within
			// each type.
			if (enumCodeProduitSaisieArg == ConstantsTypes.EnumCodeProduitSaisie.Libelle)
			{
				szSql = szSql + szTableAlias + "prdLibelleProduit, ";
				szSql = szSql + szTableAlias + "prdCodeProduit";
			}
			else
			{
				szSql = szSql + szTableAlias + "prdCodeProduit, ";
				szSql = szSql + szTableAlias + "prdLibelleProduit";
			}

			return szSql;
		}

		public string szQryCtrlProduitsWithCodeCategorie(string vszCodeCategorieArg, bool bWithProduitNullArg, ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg, bool bSaisieAssisteeTempsArg, string szViewNameForSaisieAssisteeArg = null)
		{
			string szSql = szQryCtrlProduitsDebutSelect(bWithProduitNullArg, bSaisieAssisteeTempsArg, szViewNameForSaisieAssisteeArg);

			// A null category matches products with no type, through "Is Null".
			szSql = szSql + "Prd01.prdTypeProduit ";
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(vszCodeCategorieArg))
			{
				szSql = szSql + " = " + ClassesDAO.Library.szRenvChaineSQL(vszCodeCategorieArg);
			}
			else
			{
				szSql = szSql + "Is Null";
			}
			// The ORDER BY is appended straight after the condition. szQryOrderByForProduits
			// starts with a space, so nothing extra is needed between them.
			szSql = szSql + szQryOrderByForProduits(bWithProduitNullArg, enumCodeProduitSaisieArg);

			return szSql;
		}

		/// <summary>
		/// bEstActivityArg is turned into 0 or 1 by iRenvIntegerWithBoolean, then rendered as a
		/// number, so the subquery compares an integer with an integer.
		/// </summary>
		public string szQryCtrlProduitsWithCpaActivityAct(bool bWithProduitNullArg, ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg, bool bSaisieAssisteeTempsArg, string szViewNameForSaisieAssisteeArg, bool bEstActivityArg)
		{
			string szSql = szQryCtrlProduitsDebutSelect(bWithProduitNullArg, bSaisieAssisteeTempsArg, szViewNameForSaisieAssisteeArg);
			szSql = szSql + "Prd01.prdNoEnreg In (Select cpaNoEnregPrd";
			szSql = szSql + " From C_PE_Activity";
			// Products are limited to those linked to activities, or to events, depending on the
			// flag. A null activity flag counts as 0.
			szSql = szSql + " Where cpaNoEnregPrd Is Not Null And IsNull(cpaEstActivity, 0) = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bEstActivityArg)) + ")";
			szSql = szSql + Strings.Space(1);
			szSql = szSql + szQryOrderByForProduits(bWithProduitNullArg, enumCodeProduitSaisieArg);

			return szSql;
		}

		/// <summary>
		/// The fixed-type product lists below differ only in the type code they compare against.
		/// Each relies on the start query ending with "Where ".
		/// </summary>
		public string szQryCtrlProduitsModeValorisation(bool bWithProduitNullArg, ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg, bool bSaisieAssisteeTempsArg, string szViewNameForSaisieAssisteeArg = null)
		{
			string szSql = szQryCtrlProduitsDebutSelect(bWithProduitNullArg, bSaisieAssisteeTempsArg, szViewNameForSaisieAssisteeArg);

			szSql = szSql + "Prd01.prdTypeProduit = " + ClassesDAO.Library.szRenvChaineSQL("MODEVALORISATION");
			szSql = szSql + szQryOrderByForProduits(bWithProduitNullArg, enumCodeProduitSaisieArg);

			return szSql;
		}

		public string szQryCtrlProduitsValorProdRegrpt(bool bWithProduitNullArg, ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg, bool bSaisieAssisteeTempsArg, string szViewNameForSaisieAssisteeArg)
		{
			string szSql = szQryCtrlProduitsDebutSelect(bWithProduitNullArg, bSaisieAssisteeTempsArg, szViewNameForSaisieAssisteeArg);

			szSql = szSql + "Prd01.prdTypeProduit = " + ClassesDAO.Library.szRenvChaineSQL("VALORPRODREGRPT");
			szSql = szSql + szQryOrderByForProduits(bWithProduitNullArg, enumCodeProduitSaisieArg);

			return szSql;
		}

		public string szQryCtrlProduitsSiteNam(bool bWithProduitNullArg, ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg, bool bSaisieAssisteeTempsArg, string szViewNameForSaisieAssisteeArg)
		{
			string szSql = szQryCtrlProduitsDebutSelect(bWithProduitNullArg, bSaisieAssisteeTempsArg, szViewNameForSaisieAssisteeArg);

			szSql = szSql + "Prd01.prdTypeProduit = " + ClassesDAO.Library.szRenvChaineSQL("SITENAM");
			szSql = szSql + szQryOrderByForProduits(bWithProduitNullArg, enumCodeProduitSaisieArg);

			return szSql;
		}

		public string szQryCtrlProduitsTypeFactureNam(bool bWithProduitNullArg, ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg, bool bSaisieAssisteeTempsArg, string szViewNameForSaisieAssisteeArg)
		{
			string szSql = szQryCtrlProduitsDebutSelect(bWithProduitNullArg, bSaisieAssisteeTempsArg, szViewNameForSaisieAssisteeArg);

			szSql = szSql + "Prd01.prdTypeProduit = " + ClassesDAO.Library.szRenvChaineSQL("TYPEFACTURENAM");
			szSql = szSql + szQryOrderByForProduits(bWithProduitNullArg, enumCodeProduitSaisieArg);

			return szSql;
		}

		public string szQryCtrlProduitsTypeEcritureNam(bool bWithProduitNullArg, ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg, bool bSaisieAssisteeTempsArg, string szViewNameForSaisieAssisteeArg)
		{
			string szSql = szQryCtrlProduitsDebutSelect(bWithProduitNullArg, bSaisieAssisteeTempsArg, szViewNameForSaisieAssisteeArg);

			szSql = szSql + "Prd01.prdTypeProduit = " + ClassesDAO.Library.szRenvChaineSQL("TYPEECRITURENAM");
			szSql = szSql + szQryOrderByForProduits(bWithProduitNullArg, enumCodeProduitSaisieArg);

			return szSql;
		}

		public string szQryCtrlProduitsNiveauQualification(bool bWithProduitNullArg, ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg, bool bSaisieAssisteeTempsArg, string szViewNameForSaisieAssisteeArg)
		{
			string szSql = szQryCtrlProduitsDebutSelect(bWithProduitNullArg, bSaisieAssisteeTempsArg, szViewNameForSaisieAssisteeArg);

			// The niveau-qualification products are those of type "T".
			szSql = szSql + "Prd01.prdTypeProduit = " + ClassesDAO.Library.szRenvChaineSQL("T");
			szSql = szSql + szQryOrderByForProduits(bWithProduitNullArg, enumCodeProduitSaisieArg);

			return szSql;
		}

		/// <summary>
		/// Builds the Where body for category-based product lists. It starts from the type In list,
		/// then adds the lettre-de-mission, verrou, regroupement, typed-text and assisted-entry
		/// conditions with And.
		/// </summary>
		private string szQryCtrlProduitsWithStruSelProdCatQryWhere(CalneLia.BillingCore.ConstantsTypes.StruSelProdCat strSelProdCatArg, bool bPrestationProduitRegroupementArg, int? viChoixLettMissTravMissArg, int? viChoixVerrouProduitArg, string szCodeOrLibelleSaisiArg, ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg, bool bSaisieAssisteeTempsArg, int? vlNoEnregMisArg)
		{
			string szSql;
			string szSqlWhereCodeCateg;

			// The list of chosen categories is turned into an "In (...)" list. The structure is
			// passed by ref, so the helper may change this local copy.
			szSqlWhereCodeCateg = ClassesDAO.ElementsFacturation01.szQryWhereInLstSelProdCat(ref strSelProdCatArg, true);
			szSql = " Prd01.prdTypeProduit In " + szSqlWhereCodeCateg;
			// Choice 1 keeps products whose prdLettreDeMission is false, and 2 those where it is
			// true. The verrou switch below uses the same mapping on prdVerrou.
			switch (ClassesDAO.CopyLibrary.lNullZero(viChoixLettMissTravMissArg))
			{
				case 1:
					szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, "Prd01.prdLettreDeMission", false);
					break;
				case 2:
					szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, "Prd01.prdLettreDeMission", true);
					break;
			}
			switch (ClassesDAO.CopyLibrary.lNullZero(viChoixVerrouProduitArg))
			{
				case 1:
					szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, "Prd01.prdVerrou", false);
					break;
				case 2:
					szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, "Prd01.prdVerrou", true);
					break;
			}
			// The regroupement filter is added only when the flag is true, so a false argument
			// applies no filter rather than testing for 0.
			if (ClassesDAO.Library.bNullBoolean(bPrestationProduitRegroupementArg))
			{
				szSql = szSql + " And IsNull(Prd01.ptePrestationProduitRegroupement, 0) = ";
				szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bPrestationProduitRegroupementArg));
			}
			if (ClassesDAO.CopyLibrary.szNullVide(szCodeOrLibelleSaisiArg) != "")
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
				// The typed text is matched against the label when the entry mode is Libelle, and
				// against the code otherwise.
				if (enumCodeProduitSaisieArg == ConstantsTypes.EnumCodeProduitSaisie.Libelle)
				{
					szSql = szSql + "Prd01.prdlibelleProduit";
				}
				else
				{
					szSql = szSql + "Prd01.prdCodeProduit";
				}
				szSql = szSql + " like '%" + ClassesDAO.Library.szFormateChaineSQL(szCodeOrLibelleSaisiArg) + "%' ";
			}
			// The condition names Prd02, which exists only when szQryCtrlProduitsDebutSelect
			// received the same bSaisieAssisteeTempsArg. Callers must pass one value to both.
			if (bSaisieAssisteeTempsArg)
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
				szSql = szSql + "Prd02.NoEnregMis001 = ";
				szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMisArg);
			}

			return szSql;
		}

		/// <summary>
		/// Joins start, Where body and ORDER BY. The start already ends with "Where ", and the body
		/// begins with its own space before Prd01.prdTypeProduit.
		/// </summary>
		public string szQryCtrlProduitsWithStruSelProdCat(CalneLia.BillingCore.ConstantsTypes.StruSelProdCat strSelProdCatArg, bool bPrestationProduitRegroupementArg, int? viChoixLettMissTravMissArg, int? viChoixVerrouProduitArg, bool bWithProduitNullArg, string szCodeOrLibelleSaisiArg, ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg, bool bSaisieAssisteeTempsArg = false, string szViewNameForSaisieAssisteeArg = null, int? vlNoEnregMisArg = null)
		{
			string szSql;
			string szSqlWhere;

			szSql = szQryCtrlProduitsDebutSelect(bWithProduitNullArg, bSaisieAssisteeTempsArg, szViewNameForSaisieAssisteeArg);
			szSqlWhere = szQryCtrlProduitsWithStruSelProdCatQryWhere(strSelProdCatArg, bPrestationProduitRegroupementArg, viChoixLettMissTravMissArg, viChoixVerrouProduitArg, szCodeOrLibelleSaisiArg, enumCodeProduitSaisieArg, bSaisieAssisteeTempsArg, vlNoEnregMisArg);

			szSql = szSql + szSqlWhere + szQryOrderByForProduits(bWithProduitNullArg, enumCodeProduitSaisieArg);

			return szSql;
		}

		/// <summary>
		/// Lists products for regroupement quotes from six fixed categories. Depending on
		/// iTypeFieldPteArg, it also lists any product referenced in ProduitTer.
		/// </summary>
		public string szQryCtrlProduitsForProduitRegrptDevisPM(int iTypeFieldPteArg, string szLibelleSaisiArg, bool bWithProduitNullArg, ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg, bool bSaisieAssisteeTempsArg, string szViewNameForSaisieAssisteeArg, int? vlNoEnregMisArg)
		{
			string szSql;
			CalneLia.BillingCore.ConstantsTypes.StruSelProdCat strSelProdCat = new CalneLia.BillingCore.ConstantsTypes.StruSelProdCat();
			string szSqlWhere, szSqlWherePte;

			// Initialize is called before the six flags are set, so it cannot undo them. Flags not
			// set below keep whatever Initialize left.
			strSelProdCat.Initialize();
			strSelProdCat.bSelProdFD = true;
			strSelProdCat.bSelProdTP = true;
			strSelProdCat.bSelProdBU = true;
			strSelProdCat.bSelProdLI = true;
			strSelProdCat.bSelProdFACTURENAM = true;
			strSelProdCat.bSelProdECRITURENAM = true;

			// The fixed arguments are: prestation-regroupement filter on, choice 2 (lettre de
			// mission = true), and choice 3, which matches neither case of the verrou switch and
			// so adds no verrou filter.
			szSqlWhere = szQryCtrlProduitsWithStruSelProdCatQryWhere(strSelProdCat, true, 2, 3, szLibelleSaisiArg, enumCodeProduitSaisieArg, bSaisieAssisteeTempsArg, vlNoEnregMisArg);
			szSqlWherePte = "Prd01.prdNoEnreg In (Select ";
			// Choice 1 adds, as an OR alternative, any product used as a regroupement product in
			// ProduitTer. Choice 100 clears the subquery so that only the category filter applies.
			// Any other value leaves "Select " with no column, and the Or branch is still added.
			switch (iTypeFieldPteArg)
			{
				case 1:
					szSqlWherePte = szSqlWherePte + "pteNoEnregPrdRegrpt";
					break;
				case 100:
					szSqlWherePte = "";
					break;
			}
			if (Strings.Len(szSqlWherePte) > 0)
			{
				szSqlWherePte = szSqlWherePte + " From ProduitTer)";
				// The category filter is put in parentheses before the Or, so that its inner And
				// conditions stay together.
				szSqlWhere = "(" + szSqlWhere + ")";
				szSqlWhere = szSqlWhere + Strings.Space(1) + "Or" + Strings.Space(1);
				szSqlWhere = szSqlWhere + szSqlWherePte;
			}

			// Receives the same assisted-entry flag as the Where builder above, which keeps the
			// Prd02 join and the Prd02 condition together.
			szSql = szQryCtrlProduitsDebutSelect(bWithProduitNullArg, bSaisieAssisteeTempsArg, szViewNameForSaisieAssisteeArg);
			szSql = szSql + szSqlWhere + szQryOrderByForProduits(bWithProduitNullArg, enumCodeProduitSaisieArg);

			return szSql;
		}

		/// <summary>
		/// Lists products of one category-family id and, optionally, one family. A null category id
		/// matches products with no category through Is Null. A null family adds nothing.
		/// </summary>
		public string szQryCtrlProduitsWithNoEnregCafAndNoEnregFam(int? vlNoEnregCafArg, int? vlNoEnregFamArg, int? viChoixVerrouProduitArg, int? viChoixLettMissTravMissArg, bool bWithProduitNullArg, ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg, bool bSaisieAssisteeTempsArg = false, string szViewNameForSaisieAssisteeArg = null)
		{
			string szSql;

			szSql = szQryCtrlProduitsDebutSelect(bWithProduitNullArg, bSaisieAssisteeTempsArg, szViewNameForSaisieAssisteeArg);

			if (ClassesDAO.CopyLibrary.bTesteIsNull(vlNoEnregCafArg))
			{
				szSql = szSql + " Prd01.prdNoEnregCaf Is Null";
			}
			else
			{
				szSql = szSql + " Prd01.prdNoEnregCaf = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregCafArg);
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(vlNoEnregFamArg))
			{
				szSql = szSql + " And Prd01.prdNoEnregFam = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregFamArg);
			}
			// The same verrou and lettre-de-mission mappings as the category builder, applied in
			// the opposite order, verrou first. Null or 0 adds nothing.
			switch (ClassesDAO.CopyLibrary.lNullZero(viChoixVerrouProduitArg))
			{
				case 1:
					szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, "Prd01.prdVerrou", false);
					break;
				case 2:
					szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, "Prd01.prdVerrou", true);
					break;
			}
			switch (ClassesDAO.CopyLibrary.lNullZero(viChoixLettMissTravMissArg))
			{
				case 1:
					szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, "Prd01.prdLettreDeMission", false);
					break;
				case 2:
					szSql = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSql, "Prd01.prdLettreDeMission", true);
					break;
			}
			szSql = szSql + szQryOrderByForProduits(bWithProduitNullArg, enumCodeProduitSaisieArg);

			return szSql;
		}

		/// <summary>
		/// Returns a bare condition with no Where. The family list and the product list of the same
		/// screen both use it, so they apply the same filters.
		/// </summary>
		public string szRenvQryWhere01ForProduitsForFrmChoixProduit02(string szCodeCategorieArg, int? viChoixVerrouProduitArg, int? viChoixLettMissTravMissArg, int? viChoixInterneExterneArg, int? viChoixMotifAbsenceArg)
		{
			string szQryWhere;

			szQryWhere = "";
			// The category is always compared with "=", so a null category gives a condition that
			// matches no product.
			szQryWhere = " Prd01.prdTypeProduit = " + ClassesDAO.Library.szRenvChaineSQL(szCodeCategorieArg);
			switch (ClassesDAO.CopyLibrary.lNullZero(viChoixVerrouProduitArg))
			{
				case 1:
					szQryWhere = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szQryWhere, "Prd01.prdVerrou", false);
					break;
				case 2:
					szQryWhere = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szQryWhere, "Prd01.prdVerrou", true);
					break;
			}
			switch (ClassesDAO.CopyLibrary.lNullZero(viChoixLettMissTravMissArg))
			{
				case 1:
					szQryWhere = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szQryWhere, "Prd01.prdLettreDeMission", false);
					break;
				case 2:
					szQryWhere = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szQryWhere, "Prd01.prdLettreDeMission", true);
					break;
			}
			switch (ClassesDAO.CopyLibrary.lNullZero(viChoixInterneExterneArg))
			{
				case 1:
					// Choice 1 keeps products whose prdTypeExterne is false, and 2 those where it
					// is true. Other values add nothing.
					szQryWhere = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szQryWhere, "Prd01.prdTypeExterne", false);
					break;
				case 2:
					szQryWhere = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szQryWhere, "Prd01.prdTypeExterne", true);
					break;
			}
			switch (ClassesDAO.CopyLibrary.lNullZero(viChoixMotifAbsenceArg))
			{
				case 1:
					// Choosing absence reasons (2) also requires that they be flagged for display
					// in the list.
					szQryWhere = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szQryWhere, "Prd01.prdMotifAbsence", false);
					break;
				case 2:
					szQryWhere = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szQryWhere, "Prd01.prdMotifAbsence", true);
					szQryWhere = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szQryWhere, "Prd01.prdMotifAbsenceAfficherListe", true);
					break;
			}

			return szQryWhere;
		}

		public string szQryCtrlFamilleProduitForFrmChoixProduit02(string szCodeCategorieArg, int? viChoixVerrouProduitArg, int? viChoixLettMissTravMissArg, int? viChoixInterneExterneArg, int? viChoixMotifAbsenceArg)
		{
			// Families are read from viewProduits01, whereas the product lists use viewProduits03.
			string szSql = "SELECT Distinct Prd01.famCodeFamille FROM viewProduits01 As Prd01 ";
			string szQryWhere;

			szQryWhere = szRenvQryWhere01ForProduitsForFrmChoixProduit02(szCodeCategorieArg, viChoixVerrouProduitArg, viChoixLettMissTravMissArg, viChoixInterneExterneArg, viChoixMotifAbsenceArg);
			// Blank families are left out, so the family list never shows an empty entry.
			szQryWhere = szQryWhere + " And IsNull(Prd01.famCodeFamille, '') <> ''";
			// The shared condition has no Where of its own, so one is placed before it here,
			// followed by the family ORDER BY.
			szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1) + szQryWhere + " ORDER BY Prd01.famCodeFamille";

			return szSql;
		}

		/// <summary>
		/// Uses the same condition builder as the family list, then narrows to one family when text
		/// is given. szNullVide treats null and empty as no family.
		/// </summary>
		public string szQryCtrlProduitsForFrmChoixProduit02(string szCodeCategorieArg, string szFamilleProduitArg, int? viChoixVerrouProduitArg, int? viChoixLettMissTravMissArg, int? viChoixInterneExterneArg, int? viChoixMotifAbsenceArg, bool bWithProduitNullArg, ConstantsTypes.EnumCodeProduitSaisie enumCodeProduitSaisieArg, bool bSaisieAssisteeTempsArg, string szViewNameForSaisieAssisteeArg = null)
		{
			string szSql;

			szSql = szQryCtrlProduitsDebutSelect(bWithProduitNullArg, bSaisieAssisteeTempsArg, szViewNameForSaisieAssisteeArg);
			szSql = szSql + szRenvQryWhere01ForProduitsForFrmChoixProduit02(szCodeCategorieArg, viChoixVerrouProduitArg, viChoixLettMissTravMissArg, viChoixInterneExterneArg, viChoixMotifAbsenceArg);
			if (ClassesDAO.CopyLibrary.szNullVide(szFamilleProduitArg) != "")
			{
				// The family filter is appended with " And" directly. This relies on the category
				// condition above always being present.
				szSql = szSql + " And famCodeFamille = " + ClassesDAO.Library.szRenvChaineSQL(szFamilleProduitArg);
			}
			szSql = szSql + szQryOrderByForProduits(bWithProduitNullArg, enumCodeProduitSaisieArg);

			return szSql;
		}

		/// <summary>
		/// Lists non-blank image file names linked to the given prjNoEnregPro value through
		/// ImageGI, sorted by file name.
		/// </summary>
		public string szQryCtrlProdJustificatifFM(int? vlNoEnregProArg)
		{
			string szSql;

			szSql = "SELECT Prj01.prjNoEnreg, Img01.imgFileNameImage";
			szSql = szSql + " FROM ProdJustificatifFM As Prj01";
			szSql = szSql + " Inner Join ImageGI As Img01 On (Img01.imgNoEnreg = Prj01.prjNoEnregImg)";
			szSql = szSql + " Where Prj01.prjNoEnregPro = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregProArg);
			szSql = szSql + " And IsNull(imgFileNameImage, '') <> ''";
			szSql = szSql + " ORDER BY Img01.imgFileNameImage";

			return szSql;
		}

		/// <summary>
		/// Example: code 'C1', type 'L' and a 70-character label give 'C1 (L) ' followed by the
		/// first 50 characters of the label. Unlike the two lists below, locked comments are
		/// included and no type filter applies.
		/// </summary>
		public string szQryCtrlCommentaire(int? vlNoEnregDosArg)
		{
			string szSql;

			szSql = "SELECT comNoEnreg, comCodeCommentaire, ";
			szSql = szSql + "IsNull(comCodeCommentaire, '')";
			szSql = szSql + "+' ('+IsNull(comTypeCommentaire, '')+')'";
			// The comment label is cut to 50 characters so that list rows stay short.
			szSql = szSql + "+' '+Left(IsNull(comLibelleCommentaire, ''), 50) As ";
			szSql = szSql + "comCodeTypeLibelleCommentaire001";
			szSql = szSql + " FROM Commentaire";
			szSql = szSql + " Where comNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregDosArg);
			szSql = szSql + " ORDER BY comTypeCommentaire, comCodeCommentaire";

			return szSql;
		}

		public string szQryCtrlCommentaireLibelle(int? vlNoEnregDosArg)
		{
			string szSql;

			szSql = "SELECT Distinct comCodeCommentaire FROM Commentaire ";
			// Only unlocked label comments, of type "L", are listed for the dossier.
			szSql = szSql + "Where IsNull(comVerrou, 0) = 0";
			szSql = szSql + " And comNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregDosArg);
			szSql = szSql + " And comTypeCommentaire = " + ClassesDAO.Library.szRenvChaineSQL("L");
			szSql = szSql + " ORDER BY comCodeCommentaire";

			return szSql;
		}

		public string szQryCtrlCommentaireCommentaire(int? vlNoEnregDosArg)
		{
			string szSql;

			szSql = "SELECT Distinct comCodeCommentaire FROM Commentaire ";
			szSql = szSql + "Where IsNull(comVerrou, 0) = 0";
			// A zero or null dossier lists comments from every dossier, whereas the Libelle
			// variant always filters on dossier.
			if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregDosArg) != 0)
			{
				szSql = szSql + " And comNoEnregDos = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregDosArg);
			}
			szSql = szSql + " And comTypeCommentaire = " + ClassesDAO.Library.szRenvChaineSQL("C");
			szSql = szSql + " ORDER BY comCodeCommentaire";

			return szSql;
		}

		/// <summary>
		/// Builds the account list start for one dossier, found by its code, with an optional typed
		/// prefix. Callers then append conditions with And, and finally an ORDER BY.
		/// </summary>
		private string szRenvDebQryForCompte(string szCodeDossierArg, string szCompteSaisiArg, bool bWithCompteNullArg)
		{

            string szSql = "";
			if (bWithCompteNullArg)
			{
				// This "none" row uses empty strings rather than NULL, so a chosen "<Aucun>" reads
				// as an empty account.
				szSql = "Select '' As cptCompte, '' As cptLibelle, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As cptLibelleCompte001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Cpt01.cptCompte, Cpt01.cptLibelle, ";
			// The display is account, ' - ', label. For example, account 411000 labelled 'Client'
			// gives '411000 - Client'.
			szSql = szSql + "Cpt01.cptCompte + ' - ' + IsNull(Cpt01.cptLibelle, '')";
			szSql = szSql + " As cptLibelleCompte001" + Strings.Space(1);
			szSql = szSql + "From Comptes As Cpt01";
			szSql = szSql + " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Cpt01.cptNoEnregDos) ";
			szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1) + "Dos01.dosCodeDossier = ";
			szSql = szSql + ClassesDAO.Library.szRenvChaineSQL(szCodeDossierArg);
			if (ClassesDAO.CopyLibrary.szNullVide(szCompteSaisiArg) != "")
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
				// The typed account matches as a prefix only, because % is appended and not
				// prepended.
				szSql = szSql + " Cpt01.cptCompte like '" + ClassesDAO.Library.szFormateChaineSQL(szCompteSaisiArg) + "%' ";
			}

			return szSql;
		}

		/// <summary>
		/// Lists one dossier's accounts whose number starts with any of up to three prefixes.
		/// codePays and typeLigne only decide whether the extra '3%' alternative is added.
		/// </summary>
		public string szQryCtrlCompte(string szCodeDossierArg, string szCpt1Arg, string szCpt2Arg, string szCpt3Arg, string szCompteSaisiArg, bool bWithCompteNullArg, string codePays, int typeLigne)
		{
			string szSql;
			string szQryWhere = "";

			szSql = szRenvDebQryForCompte(szCodeDossierArg, szCompteSaisiArg, bWithCompteNullArg);
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(szCpt1Arg))
            {
                // AjoutOrSqlWhereFrm is called before each prefix, so each prefix after the first
                // is joined to the ones already in szQryWhere as an alternative.
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szQryWhere);
                szQryWhere = szQryWhere + " Cpt01.cptCompte like '" + ClassesDAO.Library.szFormateChaineSQL(szCpt1Arg) + "%' ";
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(szCpt2Arg))
			{
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szQryWhere);
                szQryWhere = szQryWhere + " Cpt01.cptCompte like '" + ClassesDAO.Library.szFormateChaineSQL(szCpt2Arg) + "%' ";
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(szCpt3Arg))
			{
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szQryWhere);
                szQryWhere = szQryWhere + " Cpt01.cptCompte like '" + ClassesDAO.Library.szFormateChaineSQL(szCpt3Arg) + "%' ";
			}
            // When the country code is "MA", a "3%" prefix is added as one more OR alternative,
            // except for types 8 and 7. The test reads typeLigne, which the tiers dispatcher fills
            // with the same choice number it uses for its switch.
            if (codePays == "MA" && typeLigne != 8 && typeLigne != 7)
            {
                ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szQryWhere);
                szQryWhere += " Cpt01.cptCompte like '3%' ";
            }
            // The prefix alternatives are ORed among themselves and then ANDed as a single
            // parenthesised group. This keeps the dossier filter binding on every alternative. For
            // example, "665" and "3%" give "And ( ... like '665%' Or ... like '3%' )".
            if (szQryWhere != "")
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
				szSql = szSql + "(" + szQryWhere + ")";
			}
            // The sort is by account number, whereas the tiers lists sort by label first.
            szSql += " Order By cptCompte ";
            return szSql;
		}

		/// <summary>
		/// Example: country 'FR', choice 1 and typed text '41' give the dossier's accounts starting
		/// with '41', of type 'C' and not collective, sorted by label then account.
		/// </summary>
		private string szQryCtrlCompteTiers(string szCodeDossierArg, int iTypeChoixCompteArg, string szCompteSaisiArg, bool bWithCompteNullArg, string codePays)
		{
			string szSql;
			string szCompteSaisi;

            // When the configured country code is "MA", the typed account text is replaced by a
            // fixed "3421" prefix, and the type is set to -1 so none of the type filters below
            // match.
            if (codePays == "MA")
			{
				szCompteSaisi = "3421";
				iTypeChoixCompteArg = -1;
			}
			else
			{
				szCompteSaisi = szCompteSaisiArg;
			}
			szSql = szRenvDebQryForCompte(szCodeDossierArg, szCompteSaisi, bWithCompteNullArg);
			// The client, supplier or 467 filters apply only when the account text was not
			// replaced above. If the caller passed "3421" as the typed text, this test also holds,
			// but iTypeChoixCompteArg is then -1, so no case matches.
			if (szCompteSaisi == szCompteSaisiArg)
			{
				switch (iTypeChoixCompteArg)
				{
					case 1:
						szSql = szSql + " And Cpt01.cptTypeClientFournisseur = ";
						szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("C");
						break;
					case 2:
						szSql = szSql + " And Cpt01.cptTypeClientFournisseur = ";
						szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("F");
						break;
					case 3:
						szSql = szSql + " And Cpt01.cptCompteCollectif Like '467%' ";
						break;
				}
			}
			// Collective accounts are always left out, whatever the country code or type.
			szSql = szSql + " And IsNull(Cpt01.cptEstCollectif, 0) = 0";
			szSql = szSql + " Order By cptLibelle, cptCompte";

			return szSql;
		}

		public string szQryCtrlCompteTiersAndOthers(string szCodeDossierArg, int iTypeChoixCompteArg, string szCompteSaisiArg, bool bWithCompteNullArg)
		{
			string szSql = "";
			// The country code is upper-cased, so the "MA" tests below do not depend on how the
			// setting is written.
			string codePays = Microsoft.VisualBasic.Strings.UCase(ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("Configuration", "CODE_PAYS"));

			// Types 1 to 3 give client, supplier or 467 tiers accounts. Types 4 to 8 give account
			// prefix lists. Any other value returns an empty string.
			switch (iTypeChoixCompteArg)
			{
				case 1:
					// The country code is read once and passed down, so the tiers builder and the
					// prefix builder both see the same value.
					szSql = szQryCtrlCompteTiers(szCodeDossierArg, iTypeChoixCompteArg, szCompteSaisiArg, bWithCompteNullArg, codePays);
					break;
				case 2:
					szSql = szQryCtrlCompteTiers(szCodeDossierArg, iTypeChoixCompteArg, szCompteSaisiArg, bWithCompteNullArg, codePays);
					break;
				case 3:
					szSql = szQryCtrlCompteTiers(szCodeDossierArg, iTypeChoixCompteArg, szCompteSaisiArg, bWithCompteNullArg, codePays);
					break;
				case 8:
					// Types 8 and 7 each use a single prefix and, through typeLigne, never receive
					// the extra '3%' alternative.
					szSql = szQryCtrlCompte(szCodeDossierArg, "665", null, null, szCompteSaisiArg, bWithCompteNullArg, codePays, iTypeChoixCompteArg);
					break;
				case 7:
					szSql = szQryCtrlCompte(szCodeDossierArg, "709", null, null, szCompteSaisiArg, bWithCompteNullArg, codePays, iTypeChoixCompteArg);
					break;
				case 6:
					szSql = szQryCtrlCompte(szCodeDossierArg, "7", "46", null, szCompteSaisiArg, bWithCompteNullArg, codePays, iTypeChoixCompteArg);
					break;
				case 5:
					szSql = szQryCtrlCompte(szCodeDossierArg, "7", "48", null, szCompteSaisiArg, bWithCompteNullArg, codePays, iTypeChoixCompteArg);
					break;
				case 4:
					// Type 4 takes accounts starting with "7", "4" or "625", ORed together.
					szSql = szQryCtrlCompte(szCodeDossierArg, "7", "4", "625", szCompteSaisiArg, bWithCompteNullArg, codePays, iTypeChoixCompteArg);
					break;
			}
			return szSql;
		}

		/// <summary>
		/// Returns the name of one of the two display aliases built by
		/// szQryCtrlSectionsAnalytiques: label (code) for Libelle, code (label) for any other mode.
		/// </summary>
		public string szRenvFieldNameTypeForSelectSectionAnalytique(ConstantsTypes.EnumCodeSectionAnalytiqueSaisie enumCodeSectionAnalytiqueSaisieArg)
		{
			if (enumCodeSectionAnalytiqueSaisieArg == ConstantsTypes.EnumCodeSectionAnalytiqueSaisie.Libelle)
			{
				return "cszNameFieldSeaLibelleCodeSection001";
			}
			else
			{
				return "cszNameFieldSeaCodeLibelleSection001";
			}
		}

		/// <summary>
		/// Lists one dossier's analytic sections with both displays. The entry mode picks the
		/// column used for the typed prefix and for the sort: seaCodeSection for CodeLibelle,
		/// seaLibelleSection for Libelle.
		/// </summary>
		public string szQryCtrlSectionsAnalytiques(string szCodeDossierArg, bool bWithCompteNullArg, string szCodeLibelleSectionAnalytiqueSaisiArg, ConstantsTypes.EnumCodeSectionAnalytiqueSaisie enumCodeSectionAnalytiqueSaisieArg)
		{
			string szSql;
			string szNameFieldSea;
			ConstantsTypes.EnumCodeSectionAnalytiqueSaisie enumCodeSectionAnalytiqueSaisieForSea;

			szSql = "";
			szNameFieldSea = "";
			enumCodeSectionAnalytiqueSaisieForSea = enumCodeSectionAnalytiqueSaisieArg;
            switch (enumCodeSectionAnalytiqueSaisieForSea)
			{
				case ConstantsTypes.EnumCodeSectionAnalytiqueSaisie.CodeLibelle:
					szNameFieldSea = "seaCodeSection";
					break;
				case ConstantsTypes.EnumCodeSectionAnalytiqueSaisie.Libelle:
					szNameFieldSea = "seaLibelleSection";
					break;
				// When the mode is NonDefini, the field name stays empty. The typed-text filter
				// and the ORDER BY then refer to no column, so callers are expected to pass
				// CodeLibelle or Libelle.
				case ConstantsTypes.EnumCodeSectionAnalytiqueSaisie.NonDefini:
					break;
			}
            if (bWithCompteNullArg)
			{
				szSql = "Select NULL As seaCodeSection, NULL As seaLibelleSection, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As cszNameFieldSeaLibelleCodeSection001," + Strings.Space(1);
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As cszNameFieldSeaCodeLibelleSection001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select seaCodeSection, seaLibelleSection, ";
			szSql = szSql + "IsNull(seaLibelleSection, '')+' ('+IsNull(seaCodeSection, '')+')'";
			szSql = szSql + " As cszNameFieldSeaLibelleCodeSection001," + Strings.Space(1);
			szSql = szSql + "IsNull(seaCodeSection, '')+' ('+IsNull(seaLibelleSection, '')+')'";
			szSql = szSql + " As cszNameFieldSeaCodeLibelleSection001" + Strings.Space(1);
			szSql = szSql + "From SectionsAnalytiques";
			szSql = szSql + " Inner Join Dossiers On (Dossiers.dosNoEnreg = SectionsAnalytiques.seaNoEnregDos) ";
			// dosCodeDossier is written without a table name and is taken from the joined Dossiers
			// table.
			szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1) + "dosCodeDossier = ";
			szSql = szSql + ClassesDAO.Library.szRenvChaineSQL(szCodeDossierArg);
			if (ClassesDAO.CopyLibrary.szNullVide(szCodeLibelleSectionAnalytiqueSaisiArg) != "")
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szSql);
				szSql = szSql + Strings.Space(1) + szNameFieldSea + " like '";
				szSql = szSql + ClassesDAO.Library.szFormateChaineSQL(szCodeLibelleSectionAnalytiqueSaisiArg) + "%' ";
			}
			// Both raw columns are selected in each UNION branch, so this ORDER BY names an output
			// column whether or not the blank row is present.
			szSql = szSql + " Order By " + szNameFieldSea;

			return szSql;
		}

		/// <summary>
		/// Lists the id and code of the families whose category has the given code, sorted by code.
		/// No blank row is offered.
		/// </summary>
		public string szQryCtrlFamilleWithCategorie(string szCodeCategorieArg)
		{
			string szSql;

			szSql = "Select famNoEnreg, famCodeFamille ";
			szSql = szSql + " From Famille ";
			szSql = szSql + "Inner Join CategorieFamille On (CategorieFamille.cafNoEnreg = Famille.famNoEnregCaf) ";
			szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1) + "CategorieFamille.cafCodeCategorie = ";
			szSql = szSql + ClassesDAO.Library.szRenvChaineSQL(szCodeCategorieArg);
			szSql = szSql + " Order By famCodeFamille ";

			return szSql;
		}

		/// <summary>
		/// Builds SELECT and FROM for periodicity lists under alias Mbu01, leaving Where and ORDER
		/// BY to the caller.
		/// </summary>
		private string szQryDebutSelectForPeriodicite(bool bWithCollaboNullArg)
		{
			string szSql;

			szSql = "";
			if (bWithCollaboNullArg)
			{
				szSql = "Select NULL As mbuNoEnreg, NULL As mbuCodePeriodicite, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As mbuLibellePeriodicite, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As mbuNomCodePeriodicite001" + Strings.Space(1);
				szSql = szSql + " UNION ";
			}

			szSql = szSql + "SELECT Distinct Mbu01.mbuNoEnreg, Mbu01.mbuCodePeriodicite, ";
			szSql = szSql + "Mbu01.mbuLibellePeriodicite, ";
			szSql = szSql + "IsNull(Mbu01.mbuLibellePeriodicite, '')+' ('+Mbu01.mbuCodePeriodicite+')'";
			szSql = szSql + " As mbuNomCodePeriodicite001" + Strings.Space(1);
			szSql = szSql + "FROM Periodicite As Mbu01 ";

			return szSql;
		}

		/// <summary>
		/// Type choice 1 keeps mbuBudgetsTemps rows and 2 keeps mbuPlanFacturation rows. Automatic
		/// choice 1 keeps rows defined automatically and 2 the others. Choice 3, null or any other
		/// value adds nothing. Both conditions are built bare and share one Where.
		/// </summary>
		public string szQryCtrlPeriodicitePriberelOrFacturation(int? viChoixTypePeriodiciteArg, int? viChoixMbuPeriodiciteDefinieAutomatiquementArg, bool bWithCollaboNullArg)
		{
			string szSql;
			string szSqlWhere;

			szSql = "";
			szSqlWhere = "";
			szSql = szQryDebutSelectForPeriodicite(bWithCollaboNullArg);
			if (viChoixTypePeriodiciteArg.HasValue)
			{
				switch (viChoixTypePeriodiciteArg.GetValueOrDefault())
				{
					case 3:
						break;
					case 1:
						szSqlWhere = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSqlWhere, "mbuBudgetsTemps", true);
						break;
					case 2:
						szSqlWhere = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSqlWhere, "mbuPlanFacturation", true);
						break;
				}
			}
			if (viChoixMbuPeriodiciteDefinieAutomatiquementArg.HasValue)
			{
				switch (viChoixMbuPeriodiciteDefinieAutomatiquementArg.GetValueOrDefault())
				{
					case 3:
						break;
					case 1:
						szSqlWhere = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSqlWhere, "mbuPeriodiciteDefinieAutomatiquement", true);
						break;
					case 2:
						szSqlWhere = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szSqlWhere, "mbuPeriodiciteDefinieAutomatiquement", false);
						break;
				}
			}
			if (Strings.Len(szSqlWhere) > 0)
			{
				szSql = szSql + Strings.Space(1) + "Where" + Strings.Space(1) + szSqlWhere;
			}
			// The sort names output columns, so it stays valid with the '<Aucun>' UNION. The blank
			// row's label is the '<Aucun>' text, so it sorts by that text among the real labels.
			szSql = szSql + " ORDER BY mbuLibellePeriodicite, mbuCodePeriodicite";

			return szSql;
		}

		/// <summary>
		/// Lists each team with its responsible collaborator, one row per responsible membership.
		/// Archive choice 1 keeps teams whose equEquipeArchivee is false, and 2 those where it is
		/// true. No ORDER BY is added.
		/// </summary>
		public string szQryCtrlLstEquipeAndRspEtatPriberel(bool bWithEquipeNullArg, int? viGrpEquArchiveArg = null)
		{
			String szSql;
			String szQryWhere;

			szQryWhere = "";
			szSql = "";
			if (bWithEquipeNullArg)
			{
				szSql = "Select NULL As colNoEnreg, NULL As colCodeCollabo, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As colNomCollabo, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As colNomCodeCollabo0001," + Strings.Space(1);
				szSql = szSql + "NULL As equNoEnreg, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As equNomEquipe, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As equNomEquipeNomCodeCollabo001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "SELECT Distinct Col01.colNoEnreg, Col01.colCodeCollabo, Col01.colNomCollabo, ";
			szSql = szSql + "IsNull(Col01.colNomCollabo, '')+' ('+Col01.colCodeCollabo+')'";
			szSql = szSql + " As colNomCodeCollabo0001," + Strings.Space(1);
			szSql = szSql + "Equ01.equNoEnreg, Equ01.equNomEquipe, ";
			// Teams are labelled with team name, then responsible name, then code, for example
			// "Audit (Martin) (MAR)".
			szSql = szSql + "IsNull(Equ01.equNomEquipe, '')+' ('+Col01.colNomCollabo+')'";
			szSql = szSql + "+' ('+Col01.colCodeCollabo+')' ";
			szSql = szSql + " As equNomEquipeNomCodeCollabo001" + Strings.Space(1);
			szSql = szSql + "FROM Equipe As Equ01";
			szSql = szSql + " INNER JOIN EquipeCollabo as Eqc01 ON (Eqc01.eqcNoEnregEqu = Equ01.equNoEnreg) ";
			szSql = szSql + " INNER JOIN Collaborateurs As Col01 ON (Col01.colNoEnreg = Eqc01.eqcNoEnregCol) ";
			// The role condition comes first, so the archive helper always extends a condition
			// that is not empty.
			szQryWhere = "Eqc01.eqcRole = ";
			szQryWhere = szQryWhere + ClassesDAO.Library.szRenvChaineSQL("Responsable");
			if (viGrpEquArchiveArg.HasValue)
			{
				switch (viGrpEquArchiveArg.GetValueOrDefault())
				{
					case 3:
						break;
					case 1:
						szQryWhere = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szQryWhere, "Equ01.equEquipeArchivee", false);
						break;
					case 2:
						szQryWhere = ClassesDAO.Library.szAjoutFieldBooleanClauseWhere(szQryWhere, "Equ01.equEquipeArchivee", true);
						break;
				}
			}
			if (Strings.Len(szQryWhere) > 0)
			{
				// The responsible role condition is always set, so this Where is always added.
				szQryWhere = Strings.Space(1) + "Where" + Strings.Space(1) + szQryWhere;
			}
			szSql = szSql + szQryWhere;

			return szSql;
		}

		/// <summary>
		/// Lists one dossier's PrlvtSepaSupraEntete rows, each shown as a date and a number, with
		/// psaNoEnreg beside it. The blank row uses the same column order: display text first, then
		/// a NULL id.
		/// </summary>
		public string szQryCtrlPsaFileNameXmlWithoutExtension(int? vlNoEnregDosArg, bool bWithEquipeNullArg)
		{
			string szSql;

			szSql = "";
			if (bWithEquipeNullArg)
			{
				szSql = "Select " + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As psaDateGenerationAndNoVirement001";
				szSql = szSql + ", NULL As psaNoEnreg ";
				szSql = szSql + "UNION ";
			}

			// The display text is the generation date followed by the transfer number. The list is
			// sorted on that text, so the order is alphabetical, not by date.
			szSql = szSql + "SELECT dbo.szGIRenvDateJJMMAAAA(psaDateHeureGeneration) + ' - ' + ";
			szSql = szSql + " Cast(psaNoVirement As nVarChar(100))";
			szSql = szSql + " As psaDateGenerationAndNoVirement001";
			szSql = szSql + ", psaNoEnreg ";
            szSql = szSql + " FROM PrlvtSepaSupraEntete ";
            szSql = szSql + " Where psaNoEnregDos = ";
            szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregDosArg);
			szSql = szSql + " Order By";
			szSql = szSql + Strings.Space(1) + "psaDateGenerationAndNoVirement001";

			return szSql;
		}

		/// <summary>
		/// Each branch formats its date with dbo.szGIRenvDateJJMMAAAA but also keeps the raw date,
		/// so the list sorts by dosDateCloture as a date rather than as text. The blank row's NULL
		/// date sorts first.
		/// </summary>
		public string szQryCtrlDosDatesCloture(bool bWithProduitNullArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As dosDateCloture, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As dosDateCloture001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			// Closing dates come from both fiscal years and dossiers. UNION merges identical dates
			// into one entry.
			szSql = szSql + "Select Distinct exeDateFin As dosDateCloture";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "dbo.szGIRenvDateJJMMAAAA(exeDateFin) As dosDateCloture001";
			szSql = szSql + " From Exercices Where exeDateFin Is Not NULL";
			szSql = szSql + " UNION ";
			szSql = szSql + "Select Distinct dosDateCloture";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "dbo.szGIRenvDateJJMMAAAA(dosDateCloture) As dosDateCloture001";
			szSql = szSql + " From Dossiers Where dosDateCloture Is Not NULL";
			szSql = szSql + " Order By dosDateCloture";

			return szSql;
		}

		/// <summary>
		/// The lists from here through szQryCtrlDosInterlocuteurClientDossier share one shape: the
		/// raw column, the same column again under an '001' alias, blank values dropped, and a sort
		/// on the raw column, with the blank row's NULL sorting first.
		/// </summary>
		public string szQryCtrlDosFormeJuridique(bool bWithProduitNullArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As dosFormeJuridique, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As dosFormeJuridique001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Distinct dosFormeJuridique";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "dosFormeJuridique As dosFormeJuridique001";
			szSql = szSql + " From Dossiers";
			szSql = szSql + " Where IsNull(dosFormeJuridique, '') <> ''";
			szSql = szSql + " Order By dosFormeJuridique";

			return szSql;
		}

		public string szQryCtrlDosApe(bool bWithProduitNullArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As dosApe, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As dosApe001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Distinct dosApe";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "dosApe As dosApe001";
			szSql = szSql + " From Dossiers";
			szSql = szSql + " Where IsNull(dosApe, '') <> ''";
			szSql = szSql + " Order By dosApe";

			return szSql;
		}

		public string szQryCtrlDosRegimeFiscal(bool bWithProduitNullArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As dosRegimeFiscal, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As dosRegimeFiscal001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Distinct dosRegimeFiscal";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "dosRegimeFiscal As dosRegimeFiscal001";
			szSql = szSql + " From Dossiers";
			szSql = szSql + " Where IsNull(dosRegimeFiscal, '') <> ''";
			szSql = szSql + " Order By dosRegimeFiscal";

			return szSql;
		}

		public string szQryCtrlDosStatutFiscal(bool bWithProduitNullArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As dosStatutFiscal, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As dosStatutFiscal001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Distinct dosStatutFiscal";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "dosStatutFiscal As dosStatutFiscal001";
			szSql = szSql + " From Dossiers";
			szSql = szSql + " Where IsNull(dosStatutFiscal, '') <> ''";
			szSql = szSql + " Order By dosStatutFiscal";

			return szSql;
		}

		public string szQryCtrlDosVille(bool bWithProduitNullArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As dosVille, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As dosVille001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Distinct dosVille";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "dosVille As dosVille001";
			szSql = szSql + " From Dossiers";
			szSql = szSql + " Where IsNull(dosVille, '') <> ''";
			szSql = szSql + " Order By dosVille";

			return szSql;
		}

		public string szQryCtrlDosCodePostal(bool bWithProduitNullArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As dosCodePostal, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As dosCodePostal001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Distinct dosCodePostal";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "dosCodePostal As dosCodePostal001";
			szSql = szSql + " From Dossiers";
			szSql = szSql + " Where IsNull(dosCodePostal, '') <> ''";
			szSql = szSql + " Order By dosCodePostal";

			return szSql;
		}

		public string szQryCtrlDosGroupeDossier(bool bWithProduitNullArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As dosGroupeDossier, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As dosGroupeDossier001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Distinct dosGroupeDossier";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "dosGroupeDossier As dosGroupeDossier001";
			szSql = szSql + " From Dossiers";
			szSql = szSql + " Where IsNull(dosGroupeDossier, '') <> ''";
			szSql = szSql + " Order By dosGroupeDossier";

			return szSql;
		}

		public string szQryCtrlDosResponsableEntrepriseDossier(bool bWithProduitNullArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As dosResponsableEntrepriseDossier, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As dosResponsableEntrepriseDossier001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Distinct dosResponsableEntrepriseDossier";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "dosResponsableEntrepriseDossier As dosResponsableEntrepriseDossier001";
			szSql = szSql + " From Dossiers";
			szSql = szSql + " Where IsNull(dosResponsableEntrepriseDossier, '') <> ''";
			szSql = szSql + " Order By dosResponsableEntrepriseDossier";

			return szSql;
		}

		public string szQryCtrlDosInterlocuteurClientDossier(bool bWithProduitNullArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As dosInterlocuteurClientDossier, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As dosInterlocuteurClientDossier001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Distinct dosInterlocuteurClientDossier";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "dosInterlocuteurClientDossier As dosInterlocuteurClientDossier001";
			szSql = szSql + " From Dossiers";
			szSql = szSql + " Where IsNull(dosInterlocuteurClientDossier, '') <> ''";
			szSql = szSql + " Order By dosInterlocuteurClientDossier";

			return szSql;
		}

		public string szQryCtrlDossierZonesLibres(bool bWithProduitNullArg, int lNoFieldZoneLibreArg)
		{
			string szSql;
			string szNameField;

            szSql = "";
			// The zone number is padded to two characters by szCompleteJMASMH, so 3 gives the
			// column name "dozZone03". The number is put into the SQL as a column name, not a
			// quoted value, so it has to match an existing zone column.
			szNameField = "dozZone" + ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(lNoFieldZoneLibreArg), 2);
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As dozZone";
				szSql = szSql + "," + Strings.Space(1);
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As dozZone_001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			// The zone column is aliased to a fixed name so that both UNION branches and the ORDER
			// BY use the same column whatever zone is asked for.
			szSql = szSql + "Select Distinct " + szNameField;
			szSql = szSql + " As dozZone";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + szNameField + " As dozZone_001";
			szSql = szSql + " From DossierZonesLibres";
			// The blank test uses the real zone column, because a column alias cannot be
			// referenced in a Where clause.
			szSql = szSql + " Where IsNull(" + szNameField + ", '') <> ''";
			// The sort uses the shared alias, so it is the same for every zone.
			szSql = szSql + " Order By dozZone";

			return szSql;
		}

		/// <summary>
		/// Lists contacts by full name with their guid and record number, skipping blank names. In
		/// the blank row both ids are NULL.
		/// </summary>
		public string szQryCtrlContactCpcNomComplet(bool bWithProduitNullArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As cpcGuid";
				szSql = szSql + ", NULL As cpcNoEnreg";
				szSql = szSql + ", " + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As cpcNomComplet";
				szSql = szSql + " UNION ";
			}

			szSql = szSql + "SELECT cpcGuid";
			szSql = szSql + ", cpcNoEnreg";
			szSql = szSql + ", cpcNomComplet";
			szSql = szSql + " FROM C_PE_Contact";
			szSql = szSql + " WHERE IsNull(cpcNomComplet, '') <> ''";
			szSql = szSql + " ORDER BY cpcNomComplet";

			return szSql;
		}

		/// <summary>
		/// The four C_PE_Activity attribute lists that start here differ only in the column read.
		/// Each drops blank values and sorts on that column.
		/// </summary>
		public string szQryCtrlCpaStatutEvt(bool bWithProduitNullArg, bool bEstActivityArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As cpaStatutEvt, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As cpaStatutEvt001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Distinct cpaStatutEvt";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "cpaStatutEvt As cpaStatutEvt001";
			szSql = szSql + " From C_PE_Activity";
			// Each event attribute list is limited to either activities or events, using the same
			// flag mapping with null read as 0.
			szSql = szSql + " Where IsNull(cpaStatutEvt, '') <> '' And IsNull(cpaEstActivity, 0) = ";
			szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bEstActivityArg));
			szSql = szSql + " Order By cpaStatutEvt";

			return szSql;
		}

		public string szQryCtrlCpaSensEvt(bool bWithProduitNullArg, bool bEstActivityArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As cpaSensEvt, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As cpaSensEvt001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Distinct cpaSensEvt";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "cpaSensEvt As cpaSensEvt001";
			szSql = szSql + " From C_PE_Activity";
			szSql = szSql + " Where IsNull(cpaSensEvt, '') <> '' And IsNull(cpaEstActivity, 0) = ";
			szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bEstActivityArg));
			szSql = szSql + " Order By cpaSensEvt";

			return szSql;
		}

		public string szQryCtrlCpaPrioriteEvt(bool bWithProduitNullArg, bool bEstActivityArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As cpaPrioriteEvt, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As cpaPrioriteEvt001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Distinct cpaPrioriteEvt";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "cpaPrioriteEvt As cpaPrioriteEvt001";
			szSql = szSql + " From C_PE_Activity";
			szSql = szSql + " Where IsNull(cpaPrioriteEvt, '') <> '' And IsNull(cpaEstActivity, 0) = ";
			szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bEstActivityArg));
			szSql = szSql + " Order By cpaPrioriteEvt";

			return szSql;
		}

		public string szQryCtrlCpaCategoryAct(bool bWithProduitNullArg, bool bEstActivityArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As cpaCategoryAct, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As cpaCategoryAct001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Distinct cpaCategoryAct";
			szSql = szSql + "," + Strings.Space(1);
			szSql = szSql + "cpaCategoryAct As cpaCategoryAct001";
			szSql = szSql + " From C_PE_Activity";
			szSql = szSql + " Where IsNull(cpaCategoryAct, '') <> '' And IsNull(cpaEstActivity, 0) = ";
			szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bEstActivityArg));
			szSql = szSql + " Order By cpaCategoryAct";

			return szSql;
		}

		/// <summary>
		/// Lists legal obligations by simplified label with their id, skipping blank labels. The
		/// blank row's label is '&lt;Aucun&gt;', so it sorts by that text among the labels.
		/// </summary>
		public string szQryCtrlOlgLibelleSimplifie(bool bWithProduitNullArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As olgNoEnreg, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As olgLibelleSimplifie";
				szSql = szSql + " UNION ";
			}

			szSql = szSql + "SELECT olgNoEnreg, olgLibelleSimplifie";
			szSql = szSql + " FROM ObligationLegale";
			szSql = szSql + " WHERE IsNull(olgLibelleSimplifie, '') <> ''";
			szSql = szSql + " ORDER BY olgLibelleSimplifie";

			return szSql;
		}

		public string szQryCtrlCpoFamilleRole(bool bWithProduitNullArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As famCodeFamilleRole001";
				szSql = szSql + "," + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As famLibelleFamilleRole001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Distinct famCodeFamilleRole001";
			// The code is repeated as the label, so the "none" row and the data rows share the
			// same two columns.
			szSql = szSql + ",famCodeFamilleRole001 As famLibelleFamilleRole001";
			szSql = szSql + " From viewC_PE_ContactDossiers01";
			szSql = szSql + " Where IsNull(famCodeFamilleRole001, '') <> ''";
			szSql = szSql + " Order By famCodeFamilleRole001";

			return szSql;
		}

		/// <summary>
		/// Code and label both come from the view. Distinct keeps one row per code and label pair,
		/// sorted by label.
		/// </summary>
		public string szQryCtrlCpoRole(bool bWithProduitNullArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As prdCodeProduitRole001";
				szSql = szSql + "," + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As prdLibelleProduitRole001" + Strings.Space(1);
				szSql = szSql + "UNION ";
			}

			szSql = szSql + "Select Distinct prdCodeProduitRole001";
			szSql = szSql + "," + Strings.Space(1) + "prdLibelleProduitRole001";
			szSql = szSql + " From viewC_PE_ContactDossiers01";
			szSql = szSql + " Where IsNull(prdCodeProduitRole001, '') <> ''";
			szSql = szSql + " Order By prdLibelleProduitRole001";

			return szSql;
		}

		/// <summary>
		/// No Distinct is written, so repeated type codes in viewC_PE_Contact01 remain unless the
		/// '&lt;Aucun&gt;' UNION, which discards duplicate rows, is present.
		/// </summary>
		public string szQryCtrlTypeContact(bool bWithProduitNullArg)
		{
			string szSql;

            szSql = "";
			if (bWithProduitNullArg)
			{
				szSql = "Select NULL As prdCodeProduitTypeCtc001, ";
				szSql = szSql + ClassesDAO.Library.szRenvChaineSQL("<Aucun>");
				szSql = szSql + " As prdLibelleProduitTypeCtc001";
				szSql = szSql + " UNION ";
			}

			szSql = szSql + "SELECT prdCodeProduitTypeCtc001," + Strings.Space(1);
			szSql = szSql + "prdLibelleProduitTypeCtc001";
			szSql = szSql + " FROM viewC_PE_Contact01";
			szSql = szSql + " WHERE IsNull(prdCodeProduitTypeCtc001, '') <> ''";
			szSql = szSql + " ORDER BY prdLibelleProduitTypeCtc001";

			return szSql;
		}
	}
}
