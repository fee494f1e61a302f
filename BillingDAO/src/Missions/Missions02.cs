/*
 * Finds billing rules (Regles) that occur more than once for the same mission, and can delete the
 * extra copies. The search path goes from LanceRechReglesMisDoubleWithStruRemplirTmi to
 * bRechercherReglesMisDouble, which groups Regles rows with HAVING count(*) > 1. For each group,
 * RemplitTableTempRptMisReglesWithReglesDouble rebuilds a detail query through
 * szQryWhereReglesDouble, and AjouteEnregTempTprMisRegles copies the matching rows into a
 * temporary table. The delete path reads those temporary rows back in
 * SupprimerReglesEnDoubleWithTrm, detects key breaks and runs one DELETE per run of equal keys,
 * sparing the run's first rule. Each public launcher opens the SQL Server connection before its
 * work and closes it after; a StruReglesDouble passed by reference carries the recordsets, the
 * running row number and the break values between the private steps.
 */
using System;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;

namespace BillingDAO.Missions
{

	public class Missions02
	{
		/// <summary>
		/// Used here only for status-line output through PreparerAffMsgLigneStatusCoala and
		/// AffCompteurInFrmMain01.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO
		{
			get;
			set;
		}
		/// <summary>
		/// Every data helper this class calls is reached through this object: LibraryBdd for
		/// recordsets and SQL execution, Library for SQL literal formatting, CopyLibrary for
		/// null-tolerant comparisons, and others such as Missions04 and SupprTablesTemp01.
		/// </summary>
		private ClassesDAO ClassesDAO
		{
			get;
			set;
		}
		private RazStructTables RazStructTables
		{
			get;
			set;
		}
		private RenvQrySelectCtrl01 RenvQrySelectCtrl01
		{
			get;
			set;
		}
		private ReecritAjoutEnreg01 ReecritAjoutEnreg01
		{
			get;
			set;
		}

		/// <summary>
		/// Stores the two shared objects and builds the three helper objects from the same pair, so
		/// all of them work with this instance's arguments and DAO context.
		/// </summary>
		public Missions02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
			this.RazStructTables = new RazStructTables();
			this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
		}

		/// <summary>
		/// Copies the rows returned by strReglesDoubleArg.szQryRechMisRegles into the temporary
		/// rules table through strRcdDestTrm. Preconditions: the query text is set, strRcdDestTrm
		/// is open for adding, and lNoEnregTrm holds the last number used. The source recordset
		/// rcdReg025 is closed at the end in every case, including when no row comes back.
		/// </summary>
		public void AjouteEnregTempTprMisRegles(ref StruReglesDouble strReglesDoubleArg)
		{
			this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strReglesDoubleArg.rcdReg025, strReglesDoubleArg.szQryRechMisRegles, strReglesDoubleArg.strArg);
			if (strReglesDoubleArg.rcdReg025.RecordCount > 0)
			{
				strReglesDoubleArg.rcdReg025.MoveFirst();
				bool bFinDonnees = false;
				// Starts far below any real count, so the first row past the threshold shows
				// progress at once.
				int lNoEnregTrmAffiche = -100000;
				while (!bFinDonnees)
				{
					// The loop ends on this EOF check at the top of each pass, not in the while
					// condition.
					if (!strReglesDoubleArg.rcdReg025.EOF)
					{
						// Category filter: an empty szCategorieFrm keeps every row; otherwise only
						// rows whose cafCodeCategorie, passed through szNullVide, equals it are
						// copied. Because the filter sits here and not in the grouping query,
						// groups of other categories are still read but add nothing.
						if (strReglesDoubleArg.szCategorieFrm == this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strReglesDoubleArg.rcdReg025, "cafCodeCategorie")) || strReglesDoubleArg.szCategorieFrm == "")
						{
							// Incremented before the insert, so rows are numbered 1, 2, 3 and so
							// on when the caller starts from 0. The numbering keeps running across
							// calls that share the same struct.
							strReglesDoubleArg.lNoEnregTrm = strReglesDoubleArg.lNoEnregTrm + 1;
							this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strReglesDoubleArg.strRcdDestTrm, strReglesDoubleArg.strArg);
							// Each temporary row is stamped with the user id and the application
							// code for the trm table.
							this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmNoPoste", strReglesDoubleArg.strArg.GetUserIdCoalaFrm());
							this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmCodeApplication", strReglesDoubleArg.vszCodeApplicationForTrm);
							this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmNoEnreg", strReglesDoubleArg.lNoEnregTrm);
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmCodeMillesime", strReglesDoubleArg.rcdReg025, "misCodeMillesime");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmCodeMission", strReglesDoubleArg.rcdReg025, "micCodeMission");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmCodeGroupe", strReglesDoubleArg.rcdReg025, "grpCodeGroupe");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmNoEnregGrp", strReglesDoubleArg.rcdReg025, "grpNoEnreg");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmNoEnregMic", strReglesDoubleArg.rcdReg025, "micNoEnreg");
							// Both trmNoEnregMis and trmNoEnregMission (below) receive misNoEnreg;
							// the delete pass reads trmNoEnregMission.
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmNoEnregMis", strReglesDoubleArg.rcdReg025, "misNoEnreg");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmLibelleGroupe", strReglesDoubleArg.rcdReg025, "grpLibelle");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmCodeEntite", strReglesDoubleArg.rcdReg025, "grpCodeEntite");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmCodeDossier", strReglesDoubleArg.rcdReg025, "misCodeDossier");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmNoEnregMission", strReglesDoubleArg.rcdReg025, "misNoEnreg");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmLibelleMission", strReglesDoubleArg.rcdReg025, "micLibelleMission");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmDateDebMission", strReglesDoubleArg.rcdReg025, "misDateDebut");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmDateFinMission", strReglesDoubleArg.rcdReg025, "misDateFin");
							// Concatenates the entity, group, dossier, mission and vintage codes
							// with no separator; each part goes through szNullVide first.
							string szEntGrpDosMisMil = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strReglesDoubleArg.rcdReg025, "grpCodeEntite")) + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strReglesDoubleArg.rcdReg025, "grpCodeGroupe")) + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strReglesDoubleArg.rcdReg025, "misCodeDossier")) + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strReglesDoubleArg.rcdReg025, "micCodeMission")) + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strReglesDoubleArg.rcdReg025, "misCodeMillesime"));
							// Strings.Mid from position 1 with length 300 keeps at most the first
							// 300 characters; a shorter key is written whole.
							this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmEntGrpDosMisMil", Strings.Mid(szEntGrpDosMisMil, 1, 300));
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmMisJourFacturation", strReglesDoubleArg.rcdReg025, "miaJourFacturation");
							// The valuation-mode column receives the product code joined from
							// Produits as Prd01.
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmMisModeValorisation", strReglesDoubleArg.rcdReg025, "prdCodeProduit");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmMisVerrouillee", strReglesDoubleArg.rcdReg025, "misVerrouillee");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmMisCloturee", strReglesDoubleArg.rcdReg025, "misCloture");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmMisModeReglement", strReglesDoubleArg.rcdReg025, "miaModeReglement");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmMisDelaiReglement", strReglesDoubleArg.rcdReg025, "miaDelaiReglement");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmMisDateReglement", strReglesDoubleArg.rcdReg025, "miaDateReglement");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmMisLimiterFraisComplAuxFO_AC", strReglesDoubleArg.rcdReg025, "miaLimiterFraisComplAuxFO_AC");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmMisTauxTVA", strReglesDoubleArg.rcdReg025, "miaTauxTVA");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmMisResponsableMission", strReglesDoubleArg.rcdReg025, "misResponsableMission");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmMisCollaborateurMission", strReglesDoubleArg.rcdReg025, "misCollaborateurMission");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmMisNoEnregAdr", strReglesDoubleArg.rcdReg025, "miaNoEnregAdr");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmMisInclureActiviteDansAdresse", strReglesDoubleArg.rcdReg025, "miaInclureActiviteDansAdresse");
							// Keeps the rule's own key; the delete pass uses it as the one row to
							// spare in each group.
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmRegNoEnreg", strReglesDoubleArg.rcdReg025, "regNoEnreg");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmRegRegroupement", strReglesDoubleArg.rcdReg025, "regRegroupement");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmRegRang", strReglesDoubleArg.rcdReg025, "regRang");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmRegMois", strReglesDoubleArg.rcdReg025, "regMois");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmRegCategorie", strReglesDoubleArg.rcdReg025, "cafCodeCategorie");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmNoEnregCaf", strReglesDoubleArg.rcdReg025, "cafNoEnreg");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmRegCodeStatistique", strReglesDoubleArg.rcdReg025, "regCodeStatistique");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmRegNumeroOrdre", strReglesDoubleArg.rcdReg025, "regNumeroOrdre");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmRegLibelle", strReglesDoubleArg.rcdReg025, "regLibelle");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmRegPourcentage", strReglesDoubleArg.rcdReg025, "regPourcentage");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmRegMontant", strReglesDoubleArg.rcdReg025, "regMontant");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmRegCompte", strReglesDoubleArg.rcdReg025, "regCompte");
							this.ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strReglesDoubleArg.strRcdDestTrm.rcdDest, "trmRegCodeCommentaire", strReglesDoubleArg.rcdReg025, "regCodeCommentaire");
							// Commits the new row before the cursor moves on; the values set above
							// are written by this call.
							this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strReglesDoubleArg.strRcdDestTrm, strReglesDoubleArg.strArg);
						}
						// Advances before the counter test, so the next pass sees EOF after the
						// last row.
						strReglesDoubleArg.rcdReg025.MoveNext();
						// Progress shows when lNoEnregTrm passes the last shown value by more than
						// 55: at 1 (starting from -100000), then at 57, then at 113.
						// RemplitTableTempRptMisReglesWithReglesDouble clears bAffCpteur, so this
						// text does not appear on that path.
						if (strReglesDoubleArg.bAffCpteur && strReglesDoubleArg.lNoEnregTrm > lNoEnregTrmAffiche + 55)
						{
							this.ArgumentsDAO.AffCompteurInFrmMain01("Rechercher regles FO CO AC PR avec montant nul " + Convert.ToString(strReglesDoubleArg.lNoEnregTrm));
							lNoEnregTrmAffiche = strReglesDoubleArg.lNoEnregTrm;
						}
					}
					else
					{
						bFinDonnees = true;
					}
				}
			}
			strReglesDoubleArg.rcdReg025.Close();
		}

		/// <summary>
		/// Builds the WHERE text that reselects every Regles row of one duplicate group, reading
		/// the current row of rcdReglesMisArg. The columns compared match the GROUP BY of
		/// bRechercherReglesMisDouble for the same bCompAllFieldsArg, so a group reselects the rows
		/// it counted. A NULL column yields "Is Null", because "= NULL" matches no row in SQL.
		/// Example shape with a null category: "Regles.regNoEnregMis = n And Caf01.cafCodeCategorie
		/// Is Null And Regles.regLibelle = 'text' And ...".
		/// </summary>
		private string szQryWhereReglesDouble(ref Recordset rcdReglesMisArg, ref bool bCompAllFieldsArg)
		{
			string szQryWhere = "";
			// The mission key has no Is Null branch; it is written with "=" every time.
			szQryWhere = szQryWhere + "Regles.regNoEnregMis = " + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdReglesMisArg, "regNoEnregMis"), false);
			szQryWhere = string.Concat(new string[]
			{
				szQryWhere,
				Strings.Space(1),
				"And",
				Strings.Space(1)
			});
			szQryWhere = (this.ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rcdReglesMisArg, "cafCodeCategorie") ? (szQryWhere + "Caf01.cafCodeCategorie Is Null") : (szQryWhere + "Caf01.cafCodeCategorie = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdReglesMisArg, "cafCodeCategorie"), false)));
			szQryWhere = string.Concat(new string[]
			{
				szQryWhere,
				Strings.Space(1),
				"And",
				Strings.Space(1)
			});
			szQryWhere = (this.ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rcdReglesMisArg, "regLibelle") ? (szQryWhere + "Regles.regLibelle Is Null") : (szQryWhere + "Regles.regLibelle = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdReglesMisArg, "regLibelle"), false)));
			szQryWhere = string.Concat(new string[]
			{
				szQryWhere,
				Strings.Space(1),
				"And",
				Strings.Space(1)
			});
			// The month is formatted as a SQL Server date literal by szRenvDateSQLSqlSrvr.
			szQryWhere = (this.ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rcdReglesMisArg, "regMois") ? (szQryWhere + "Regles.regMois Is Null") : (szQryWhere + "Regles.regMois = " + this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rcdReglesMisArg, "regMois"), false)));
			szQryWhere = string.Concat(new string[]
			{
				szQryWhere,
				Strings.Space(1),
				"And",
				Strings.Space(1)
			});
			// The amount is written with the number of decimals returned by
			// lRenvNbreDecimalesForMonnaie.
			szQryWhere += ((!this.ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rcdReglesMisArg, "regMontant")) ? ("Regles.regMontant = " + this.ClassesDAO.Library.szRenvNbreSQLDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdReglesMisArg, "regMontant"), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true)) : "Regles.regMontant Is Null");
			// The five extra columns are added only in full-comparison mode, matching the extra
			// GROUP BY columns.
			if (bCompAllFieldsArg)
			{
				szQryWhere = string.Concat(new string[]
				{
					szQryWhere,
					Strings.Space(1),
					"And",
					Strings.Space(1)
				});
				szQryWhere = (this.ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rcdReglesMisArg, "regCompte") ? (szQryWhere + "Regles.regCompte Is Null") : (szQryWhere + "Regles.regCompte = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdReglesMisArg, "regCompte"), false)));
				szQryWhere = string.Concat(new string[]
				{
					szQryWhere,
					Strings.Space(1),
					"And",
					Strings.Space(1)
				});
				szQryWhere = (this.ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rcdReglesMisArg, "regCodeStatistique") ? (szQryWhere + "Regles.regCodeStatistique Is Null") : (szQryWhere + "Regles.regCodeStatistique = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdReglesMisArg, "regCodeStatistique"), false)));
				szQryWhere = string.Concat(new string[]
				{
					szQryWhere,
					Strings.Space(1),
					"And",
					Strings.Space(1)
				});
				szQryWhere = (this.ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rcdReglesMisArg, "regNumeroOrdre") ? (szQryWhere + "Regles.regNumeroOrdre Is Null") : (szQryWhere + "Regles.regNumeroOrdre = " + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdReglesMisArg, "regNumeroOrdre"), false)));
				szQryWhere = string.Concat(new string[]
				{
					szQryWhere,
					Strings.Space(1),
					"And",
					Strings.Space(1)
				});
				szQryWhere = (this.ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rcdReglesMisArg, "regRegroupement") ? (szQryWhere + "Regles.regRegroupement Is Null") : (szQryWhere + "Regles.regRegroupement = " + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdReglesMisArg, "regRegroupement"), false)));
				szQryWhere = string.Concat(new string[]
				{
					szQryWhere,
					Strings.Space(1),
					"And",
					Strings.Space(1)
				});
				szQryWhere = ((!this.ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(rcdReglesMisArg, "regCodeCommentaire")) ? (szQryWhere + "Regles.regCodeCommentaire = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdReglesMisArg, "regCodeCommentaire"), false)) : szQryWhere + "Regles.regCodeCommentaire Is Null");
			}
			return szQryWhere;
		}

		/// <summary>
		/// Selects the full Regles rows of the current duplicate group in rcdReg020, joined to the
		/// mission view, the product and the category, then hands the query to
		/// AjouteEnregTempTprMisRegles. The struct is passed by reference, so the running
		/// lNoEnregTrm and the open destination carry over from one group to the next.
		/// </summary>
		private void RemplitTableTempRptMisReglesWithReglesDouble(ref StruReglesDouble strReglesDoubleArg, ref bool bCompAllFieldsArg)
		{
			string szRequeteSql = "Select Missions.*, ";
			szRequeteSql += "Regles.regNoEnreg,";
			szRequeteSql += "Regles.regRegroupement,";
			szRequeteSql += "Regles.regRang,";
			szRequeteSql += "Regles.regMois,";
			szRequeteSql += "Caf01.cafCodeCategorie, Caf01.cafNoEnreg, ";
			szRequeteSql += "Caf01.cafNoEnreg, Prd01.prdCodeProduit, ";
			szRequeteSql += "Regles.regCodeStatistique,";
			szRequeteSql += "Regles.regNumeroOrdre,";
			szRequeteSql += "Regles.regLibelle,";
			szRequeteSql += "Regles.regPourcentage,";
			szRequeteSql += "Regles.regMontant,";
			szRequeteSql += "Regles.regCompte,";
			szRequeteSql += "Regles.regCodeCommentaire ";
			szRequeteSql += "FROM Regles ";
			// Left joins keep a rule even when its mission, product or category row is absent;
			// those columns then come back NULL.
			szRequeteSql += "LEFT JOIN viewMissions03 As Missions ON (Regles.regNoEnregMis = Missions.misNoEnreg) ";
			szRequeteSql += "Left Join Produits As Prd01 On (Prd01.prdNoEnreg = Missions.miaNoEnregPrdModeValorisation) ";
			szRequeteSql += "LEFT JOIN CategorieFamille As Caf01 ON (Regles.regNoEnregCaf = Caf01.cafNoEnreg) ";
			szRequeteSql = szRequeteSql + Strings.Space(1) + "Where" + Strings.Space(1);
			szRequeteSql += this.szQryWhereReglesDouble(ref strReglesDoubleArg.rcdReg020, ref bCompAllFieldsArg);
			strReglesDoubleArg.szQryRechMisRegles = szRequeteSql;
			// Turns off the per-row progress for the detail copy; bRechercherReglesMisDouble shows
			// its own counter once per group.
			strReglesDoubleArg.bAffCpteur = false;
			this.AjouteEnregTempTprMisRegles(ref strReglesDoubleArg);
		}

		/// <summary>
		/// Rebuilds the temporary rules table with every rule that has at least one twin, and
		/// returns true if at least one duplicate group was found. Order: clear the temporary rows,
		/// open the destination, run the grouping query, copy each group's rows, close both
		/// recordsets, then fill labels through Missions04. szCategorieArg is only stored for the
		/// copy step's filter; szQryWhereMisArg restricts the grouping when it is not empty.
		/// </summary>
		private bool bRechercherReglesMisDouble(ref StruArg strArgArg, ref string szQryWhereMisArg, ref string szCategorieArg, ref bool bCompAllFieldsArg)
		{
			StruReglesDouble struReglesDouble = new StruReglesDouble(this.ArgumentsDAO, this.ClassesDAO);
			struReglesDouble.Initialize();
			struReglesDouble.SetCodeAppliEleFactAndStruArg(ref strArgArg);
			bool result = false;
			this.ArgumentsDAO.AffCompteurInFrmMain01("Recherche table regles");
			// Clears earlier temporary rows for this strArg and application code, so the table
			// holds only this run's groups.
			this.ClassesDAO.SupprTablesTemp01.SupprTempRptMisRegles(struReglesDouble.strArg, struReglesDouble.vszCodeApplicationForTrm);
			// Restarts numbering at 0; because AjouteEnregTempTprMisRegles increments before each
			// insert, the first row gets 1.
			struReglesDouble.lNoEnregTrm = 0;
			struReglesDouble.szCategorieFrm = szCategorieArg;
			// Opens the destination recordset that every group's inserts go through; it stays open
			// until after the loop.
			this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(struReglesDouble.strRcdDestTrm, struReglesDouble.strArg);
			string szRequeteSql = "Select Regles.regNoEnregMis, Caf01.cafCodeCategorie, Caf01.cafNoEnreg, Regles.regMois, ";
			szRequeteSql += "Regles.regLibelle, Regles.regMontant ";
			// With bCompAllFieldsArg the grouping key grows from six columns to eleven, so fewer
			// rules count as duplicates.
			if (bCompAllFieldsArg)
			{
				szRequeteSql += ", Regles.regCompte, Regles.regCodeStatistique, Regles.regNumeroOrdre, ";
				szRequeteSql += "Regles.regRegroupement, Regles.regCodeCommentaire ";
			}
			szRequeteSql += ", count(*) As Nbre From Regles ";
			szRequeteSql += "LEFT JOIN CategorieFamille As Caf01 ON (Regles.regNoEnregCaf = Caf01.cafNoEnreg) ";
			// The mission view is joined and filtered only when a filter is supplied; without one,
			// the rules of every mission are grouped.
			if (Strings.Len(szQryWhereMisArg) > 0)
			{
				szRequeteSql += "Left Join viewMissions03 As Missions On (Missions.misNoEnreg = Regles.regNoEnregMis) ";
				szRequeteSql = szRequeteSql + Strings.Space(1) + "Where" + Strings.Space(1) + szQryWhereMisArg + Strings.Space(1);
			}
			szRequeteSql += "Group By Regles.regNoEnregMis, Caf01.cafCodeCategorie, Caf01.cafNoEnreg, ";
			szRequeteSql += "Regles.regMois, Regles.regLibelle, ";
			szRequeteSql += "Regles.regMontant ";
			if (bCompAllFieldsArg)
			{
				szRequeteSql += ", Regles.regCompte, Regles.regCodeStatistique, Regles.regNumeroOrdre, ";
				szRequeteSql += "Regles.regRegroupement, Regles.regCodeCommentaire ";
			}
			// Keeps only key combinations present on more than one rule.
			szRequeteSql += "Having count(*) > 1";
			this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(struReglesDouble.rcdReg020, szRequeteSql, struReglesDouble.strArg);
			if (struReglesDouble.rcdReg020.RecordCount > 0)
			{
				struReglesDouble.rcdReg020.MoveFirst();
				bool bFinDonnees = false;
				while (!bFinDonnees)
				{
					if (!struReglesDouble.rcdReg020.EOF)
					{
						result = true;
						// Each group rebuilds its own detail query and appends its rows to the
						// shared struct, so numbering continues. For example, groups of 2 and 3
						// rules give temporary rows 1–2 and then 3–5 when no category filter drops
						// any.
						this.RemplitTableTempRptMisReglesWithReglesDouble(ref struReglesDouble, ref bCompAllFieldsArg);
						this.ArgumentsDAO.AffCompteurInFrmMain01("Regles en double " + Convert.ToString(struReglesDouble.lNoEnregTrm));
						struReglesDouble.rcdReg020.MoveNext();
					}
					else
					{
						bFinDonnees = true;
					}
				}
			}
			struReglesDouble.rcdReg020.Close();
			// Closes the destination opened before the grouping query.
			this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(struReglesDouble.strRcdDestTrm, struReglesDouble.strArg);
			// Fills the labels in the temporary rows once all groups have been written.
			this.ClassesDAO.Missions04.RensLibelleTempRptMisRegles(ref struReglesDouble.strArg, struReglesDouble.vszCodeApplicationForTrm, true);
			return result;
		}

		/// <summary>
		/// Search entry point: opens the SQL Server connection, turns the user's main filter into a
		/// WHERE fragment over dossiers and missions, runs the duplicate search and closes the
		/// connection.
		/// </summary>
		public void LanceRechReglesMisDoubleWithStruRemplirTmi(ref StruRemplirTmi strRemplirTmiArg)
		{
			this.ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
			this.ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
			this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmiArg.strArg, 3, EnumBaseOpened.BaseGI, default(CalneLia.BillingCore.Database.EnumAffDialogException), default(CalneLia.BillingCore.Database.EnumEndPrgException));
			string szQryWhereDossier = this.ClassesDAO.ElementsFacturation01.szRenvQryWhereRptDossier(ref strRemplirTmiArg.strFiltrePrcp01, "Dossiers");
			string szQryWhereMissions = this.ClassesDAO.ElementsFacturation01.szRenvQryWhereRptMissions(ref strRemplirTmiArg.strFiltrePrcp01, "Missions", true, true, true, true, true, true, false, false);
			string szQryWhereMisDos = "";
			// Each non-empty fragment is appended through AjoutAndSqlWhereFrm. If both fragments
			// are empty the result is an empty string, and the search then runs without the
			// mission join.
			if (Strings.Len(szQryWhereDossier) > 0)
			{
				this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMisDos);
				szQryWhereMisDos = szQryWhereMisDos + Strings.Space(1) + szQryWhereDossier;
			}
			if (Strings.Len(szQryWhereMissions) > 0)
			{
				this.ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMisDos);
				szQryWhereMisDos = szQryWhereMisDos + Strings.Space(1) + szQryWhereMissions;
			}
			// Stored on the struct, from which it is passed by reference into the search.
			strRemplirTmiArg.szQryWhereMission = szQryWhereMisDos;
			// The category and the full-comparison flag come from the user's filter struct
			// (strWhSof).
			this.bRechercherReglesMisDouble(ref strRemplirTmiArg.strArg, ref strRemplirTmiArg.szQryWhereMission, ref strRemplirTmiArg.strFiltrePrcp01.strWhSof.szCategorieReglesDouble, ref strRemplirTmiArg.strFiltrePrcp01.strWhSof.bCompAllFieldsReglesFrm);
			this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmiArg.strArg.strTbaSql);
		}

		/// <summary>
		/// Adapter for callers holding a StruMouli: builds a fresh StruRemplirTmi from its strArg
		/// and runs the same search.
		/// </summary>
		public void LanceRechReglesMisDoubleWithStruMouli(ref StruMouli strMouliArg)
		{
			StruRemplirTmi struRemplirTmi = new StruRemplirTmi(this.ArgumentsDAO, this.ClassesDAO);
			struRemplirTmi.Initialize();
			struRemplirTmi.RensStruFiltrePrcp01(strMouliArg.strArg);
			this.LanceRechReglesMisDoubleWithStruRemplirTmi(ref struRemplirTmi);
		}

		/// <summary>
		/// Clears the six break values that SupprimerReglesEnDoubleWithTrm compares against; the
		/// first row then sets them through InitCpteursSupprReglesEnDoubleWithTrm before any
		/// comparison.
		/// </summary>
		private void RazElementsSupprReglesEnDoubleWithTrm(ref StruReglesDouble strReglesDoubleArg)
		{
			strReglesDoubleArg.vszCategorieRupt = null;
			strReglesDoubleArg.vszLibelleRupt = null;
			strReglesDoubleArg.vlfMontantRupt = default(double?);
			strReglesDoubleArg.vlfPourcentageRupt = default(double?);
			strReglesDoubleArg.vMoisRupt = default(DateTime?);
			strReglesDoubleArg.vlNoEnregMisRupt = default(int?);
		}

		/// <summary>
		/// Deletes every Regles row that shares the current temporary row's mission, category
		/// record, label, month, amount and percentage, except the rule keyed by trmRegNoEnreg,
		/// which is the one kept for the group. Label, amount and percentage use Is Null when the
		/// temporary value is null.
		/// </summary>
		private void SupprReglesEnDoubleWithTrm(ref StruReglesDouble strReglesDoubleArg)
		{
			string sql = "Delete From Regles Where regNoEnreg <> " + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegNoEnreg"), false);
			sql = sql + " And regNoEnregMis = " + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmNoEnregMission"), false);
			sql = sql + " And regNoEnregCaf = " + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmNoEnregCaf"), false);
			sql += " And regLibelle ";
			sql += (this.ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegLibelle") ? " Is Null " : (" = " + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegLibelle"), false)));
			sql = sql + " And regMois = " + this.ClassesDAO.Library.szRenvDateSQLSqlSrvr(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegMois"), false);
			sql += " And regMontant ";
			sql += (this.ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegMontant") ? " Is Null " : (" = " + this.ClassesDAO.Library.szRenvNbreSQLDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegMontant"), this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true)));
			sql += " And regPourcentage ";
			// The percentage is written with 2 decimals, while the amount uses the currency
			// decimal count.
			sql += (this.ClassesDAO.LibraryBdd.bTesteIsNullDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegPourcentage") ? " Is Null " : (" = " + this.ClassesDAO.Library.szRenvNbreSQLDouble(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegPourcentage"), 2, false, true)));
			// Runs directly on the connection held in strTbaSql, with QUOTED_IDENTIFIER set to No.
			this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sql, strReglesDoubleArg.strArg.strTbaSql, default(CalneLia.BillingCore.Database.EnumAffDialogException), default(CalneLia.BillingCore.Database.EnumEndPrgException), EnumQUOTED_IDENTIFIER.No);
		}

		/// <summary>
		/// Records the current row's category, label, amount, percentage, month and mission as the
		/// key of the group now being handled.
		/// </summary>
		private void InitCpteursSupprReglesEnDoubleWithTrm(ref StruReglesDouble strReglesDoubleArg)
		{
			strReglesDoubleArg.vszCategorieRupt = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegCategorie");
			strReglesDoubleArg.vszLibelleRupt = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegLibelle");
			strReglesDoubleArg.vlfMontantRupt = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegMontant");
			strReglesDoubleArg.vlfPourcentageRupt = this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegPourcentage");
			strReglesDoubleArg.vMoisRupt = this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegMois");
			strReglesDoubleArg.vlNoEnregMisRupt = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmNoEnregMission");
		}

		/// <summary>
		/// Returns true when any of the six stored key values differs from the current row. Each
		/// pair passes through the same helper on both sides (szNullVide, lfNullZero, iCompDate,
		/// lNullZero), so stored and current values are treated alike before comparison.
		/// </summary>
		private bool bTestRuptureSupprReglesEnDoubleWithTrm(ref StruReglesDouble strReglesDoubleArg)
		{
			bool result = false;
			if (this.ClassesDAO.CopyLibrary.szNullVide(strReglesDoubleArg.vszCategorieRupt) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegCategorie")))
			{
				result = true;
			}
			if (this.ClassesDAO.CopyLibrary.szNullVide(strReglesDoubleArg.vszLibelleRupt) != this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegLibelle")))
			{
				result = true;
			}
			if (this.ClassesDAO.CopyLibrary.lfNullZero(strReglesDoubleArg.vlfMontantRupt) != this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegMontant")))
			{
				result = true;
			}
			if (this.ClassesDAO.CopyLibrary.lfNullZero(strReglesDoubleArg.vlfPourcentageRupt) != this.ClassesDAO.CopyLibrary.lfNullZero(this.ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegPourcentage")))
			{
				result = true;
			}
			if (this.ClassesDAO.CopyLibrary.iCompDate(strReglesDoubleArg.vMoisRupt, this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmRegMois")) != 0)
			{
				result = true;
			}
			if (this.ClassesDAO.CopyLibrary.lNullZero(strReglesDoubleArg.vlNoEnregMisRupt) != this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strReglesDoubleArg.rcdOrigRupt01, "trmNoEnregMission")))
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Reads the temporary rules rows, using the query built by RenvQryTempRptMisRegles, and
		/// runs one delete per run of equal keys. The break test compares only with the previous
		/// key, so rows of one group must come adjacent in the query's order; the first row of each
		/// run is the one spared. Example: rows A (K1, rule 10), B (K1, rule 11), C (K2, rule 20).
		/// At A it deletes K1 rules other than 10. Moving to B shows no break. Moving to C breaks
		/// and deletes K2 rules other than 20, and EOF then ends the loop.
		/// </summary>
		private void SupprimerReglesEnDoubleWithTrm(ref StruArg strArgArg)
		{
			int lNbreLus = 0;
			StruReglesDouble struReglesDouble = new StruReglesDouble(this.ArgumentsDAO, this.ClassesDAO);
			StruQryForDtg struQryForDtg = new StruQryForDtg(this.ArgumentsDAO, this.ClassesDAO);
			struQryForDtg.Initialize();
			struQryForDtg.SetCodeAppliEleFactAndStruArg(strArgArg);
			struReglesDouble.Initialize();
			struReglesDouble.SetCodeAppliEleFactAndStruArg(ref strArgArg);
			this.ArgumentsDAO.AffCompteurInFrmMain01("Recherche des données");
			this.ClassesDAO.RenvQryTablesTempo01.RenvQryTempRptMisRegles(struReglesDouble.strArg, struQryForDtg);
			this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(struReglesDouble.rcdOrigRupt01, struQryForDtg.szRenvQrySelect(), struReglesDouble.strArg);
			int lNbreLusAffiche = -100000;
			if (struReglesDouble.rcdOrigRupt01.RecordCount > 0)
			{
				struReglesDouble.rcdOrigRupt01.MoveFirst();
				bool bFinDonnees = false;
				bool bPremierEnreg = true;
				this.RazElementsSupprReglesEnDoubleWithTrm(ref struReglesDouble);
				while (!bFinDonnees)
				{
					if (!struReglesDouble.rcdOrigRupt01.EOF)
					{
						lNbreLus++;
						// The first row has no previous key to compare with, so its delete and key
						// capture happen unconditionally.
						if (bPremierEnreg)
						{
							bPremierEnreg = false;
							this.SupprReglesEnDoubleWithTrm(ref struReglesDouble);
							this.InitCpteursSupprReglesEnDoubleWithTrm(ref struReglesDouble);
						}
						// The break test runs on the next row right after moving, so each group's
						// delete uses its first row. The EOF check keeps field reads off the end
						// of the recordset.
						struReglesDouble.rcdOrigRupt01.MoveNext();
						if (!struReglesDouble.rcdOrigRupt01.EOF && this.bTestRuptureSupprReglesEnDoubleWithTrm(ref struReglesDouble))
						{
							this.SupprReglesEnDoubleWithTrm(ref struReglesDouble);
							this.InitCpteursSupprReglesEnDoubleWithTrm(ref struReglesDouble);
						}
						// Progress shows every 11 rows read: at 1 (because -100000 + 10 is far
						// below), then at 12, 23 and so on.
						if (lNbreLus > lNbreLusAffiche + 10)
						{
							this.ArgumentsDAO.AffCompteurInFrmMain01("Supprimer regles en double " + Convert.ToString(lNbreLus));
							lNbreLusAffiche = lNbreLus;
						}
					}
					else
					{
						bFinDonnees = true;
					}
				}
			}
			struReglesDouble.rcdOrigRupt01.Close();
		}

		/// <summary>
		/// Delete entry point: opens the SQL Server connection, runs the delete pass and closes the
		/// connection. The private steps rely on strArg.strTbaSql being open.
		/// </summary>
		public void LancerSupprimerReglesEnDoubleWithTrmAndStruRemplirTmi(ref StruRemplirTmi strRemplirTmiArg)
		{
			this.ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
			this.ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
			this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRemplirTmiArg.strArg, 3, EnumBaseOpened.BaseGI, default(CalneLia.BillingCore.Database.EnumAffDialogException), default(CalneLia.BillingCore.Database.EnumEndPrgException));
			this.SupprimerReglesEnDoubleWithTrm(ref strRemplirTmiArg.strArg);
			this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRemplirTmiArg.strArg.strTbaSql);
		}

		/// <summary>
		/// Adapter for StruMouli callers: builds a StruRemplirTmi from strMouliArg.strArg, as
		/// LanceRechReglesMisDoubleWithStruMouli does, and runs the delete pass.
		/// </summary>
		public void LancerSupprimerReglesEnDoubleWithTrmAndStruMouli(ref StruMouli strMouliArg)
		{
			StruRemplirTmi struRemplirTmi = new StruRemplirTmi(this.ArgumentsDAO, this.ClassesDAO);
			struRemplirTmi.Initialize();
			struRemplirTmi.RensStruFiltrePrcp01(strMouliArg.strArg);
			this.LancerSupprimerReglesEnDoubleWithTrmAndStruRemplirTmi(ref struRemplirTmi);
		}
	}
}
