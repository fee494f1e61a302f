/*
 * Builds the invoice-list report from the filters held in one StruTempsDuSite value, which every
 * method receives by reference and which carries the recordset, the current invoice and dossier,
 * the running totals, the break flags and the PostScript write buffer.
 * LancerImpressionEtatListeFactures first runs RemplirTjfListeFactures, which selects the filtered
 * invoices and records the kept ones in the TempJournalFacturation table. Then it either exports
 * that selection to Excel or reopens it through the temp journal and writes PostScript fragments
 * to one destination file. The fragments are a header, invoice rows or detailed lines, group
 * subtotals, a grand total and a closing part. When the definitive-closing option is set, that
 * file is also turned into a PDF. The temp journal must be filled before any reading mode that
 * joins on it.
 */
using System;
using Microsoft.VisualBasic;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
 
namespace BillingDAO.EtatsGI2Priberel
{
	/// <summary>
	/// Holds only the two injected dependency objects; all per-run state lives in the
	/// StruTempsDuSite that each method receives by reference, so one instance can serve successive
	/// runs.
	/// </summary>
	public class TempsDuSite07
	{
		//Contient tous les fonctions d'impression de types listes des factures
		
		
		//--------------------------DECLARATIONS-----------------------------------------------------
		
		//Declaration des classes
		private ArgumentsDAO ArgumentsDAO { get; set; }
		/// <summary>
		/// Gives access to every query-building, database, record-lookup and PostScript-writing
		/// helper used below.
		/// </summary>
		private ClassesDAO ClassesDAO { get; set; }
		
		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		
		
		//-----------------------------------------------------------------------------------------
		//--------------------------FONCTIONS & PROCEDURES--------------------------------------------
		//-----------------------------------------------------------------------------------------
		
		public TempsDuSite07(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			this.ArgumentsDAO = myArgumentsDAO;
			this.ClassesDAO = myClassesDAO;
			
			// Built from the same two arguments passed to the constructor.
			this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			
		}
		
		//bool bTesteCodeMissMillRensForLfa
		private bool bTesteCodeMissMillRensForLfaListeFactures(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Tells the temp-journal fill whether an invoice's lines must be checked against the
			// mission filter.
			bool bTesteCodeMissMillRensForLfaRet;
			// Null values are turned into empty strings first, so a null and an empty filter field
			// count the same.
			if( ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission) == "" && ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm) == "" && ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm) == "" )
			{
				// No mission code and no vintage bound: no line check is needed and every listed
				// invoice is kept.
				bTesteCodeMissMillRensForLfaRet = false;
			}
			else
			{
				// Any one of the three fields set, even a lone vintage bound, makes the caller run
				// the line query.
				bTesteCodeMissMillRensForLfaRet = true;
			}
			return bTesteCodeMissMillRensForLfaRet;
		}

		//string szRenvQryLfaForListeFactures
		private string szRenvQryLfaForListeFactures(ref StruTempsDuSite strTempsDuSiteArg, bool bFiltreMissionArg)
		{
			// Builds the query for one invoice's lines, the invoice number coming from strFac,
			// which must already hold the current row.
			string szRenvQryLfaForListeFacturesRet;
			szRenvQryLfaForListeFacturesRet = "";
			//requete select sur ligne factures
			szRenvQryLfaForListeFacturesRet = ClassesDAO.Library.szAjoutFieldIntegerNullClauseWhereWithAlias(szRenvQryLfaForListeFacturesRet, "Lfa01", "lfaNoEnregFac", strTempsDuSiteArg.strFac.vlFacNoEnreg, "=", true, true);
			// Only the temp-journal fill passes true. The printing pass passes false so that every
			// line of a kept invoice is summed and shown, not just the lines that matched.
			if( bFiltreMissionArg )
			{
				szRenvQryLfaForListeFacturesRet = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryLfaForListeFacturesRet, "Mis01", "micCodeMission", strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission, "=", true, true, true);
				// Start and end vintages become independent >= and <= bounds, so either may be
				// left empty for an open range.
				szRenvQryLfaForListeFacturesRet = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryLfaForListeFacturesRet, "Mis01", "misCodeMillesime", strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm, ">=", true, true, true);
				szRenvQryLfaForListeFacturesRet = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryLfaForListeFacturesRet, "Mis01", "misCodeMillesime", strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm, "<=", true, true, true);
			}
			
			// The keyword is prefixed only when at least one condition was produced, so an empty
			// condition string yields a query without a Where.
			if( Strings.Len(szRenvQryLfaForListeFacturesRet) > 0 )
			{
				szRenvQryLfaForListeFacturesRet = Strings.Space(1) + "Where" + Strings.Space(1) + szRenvQryLfaForListeFacturesRet;
			}
			// Both joins are left joins, so lines with no matching category or mission row still
			// come back with null mission columns. The line order is taken from Factures02 for the
			// Lfa01/Caf01 aliases.
			szRenvQryLfaForListeFacturesRet = "Select Lfa01.lfaNoEnreg, Lfa01.lfaMontant, Lfa01.lfaTauxTVA, " + "Lfa01.lfaLibelle, Mis01.micCodeMission, " + "Mis01.misCodeMillesime, Lfa01.lfaCompte, Mis01.micLibelleMission " + "From LignesFactures As Lfa01 " + " Left Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Lfa01.lfaNoEnregCaf) " + " Left Join viewMissions02 As Mis01 On (Mis01.misNoEnreg = Lfa01.lfaNoEnregMis) " + szRenvQryLfaForListeFacturesRet + ClassesDAO.Factures02.szRenvOrderByTableLignesFactures("Lfa01", "Caf01", true);
			return szRenvQryLfaForListeFacturesRet;
		}
		
		//string szRenvOrderByListeFactures01
		private string szRenvOrderByListeFactures01(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Returns the Order By for the invoice list. Entity and group always lead, and the
			// group-break logic of the summary report relies on that order.
			string szRenvOrderByListeFacturesRet;
			szRenvOrderByListeFacturesRet = " Order By Fac01.grpCodeEntite, Fac01.grpCodeGroupe";
			// Both sides are upper-cased, so the choice made in the form is matched without regard
			// to case.
			string szCritereTri = Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.vszImprFactCritereTriFrm));
			// Example: "nom dossier" gives " Order By Fac01.grpCodeEntite, Fac01.grpCodeGroupe,
			// Fac01.dosNomDossier, Fac01.facNumeroPiece, Fac01.facNoEnreg". An unknown or empty
			// choice adds nothing between the group and the final key.
			if( szCritereTri == Strings.UCase("Code dossier") )
			{
				szRenvOrderByListeFacturesRet = szRenvOrderByListeFacturesRet + ", Fac01.dosCodeDossier, Fac01.facNumeroPiece";
			}
			else if( szCritereTri == Strings.UCase("Nom dossier") )
			{
				szRenvOrderByListeFacturesRet = szRenvOrderByListeFacturesRet + ", Fac01.dosNomDossier, Fac01.facNumeroPiece";
			}
			else if( szCritereTri == Strings.UCase("No de facture") )
			{
				szRenvOrderByListeFacturesRet = szRenvOrderByListeFacturesRet + ", Fac01.facNumeroPiece, Fac01.dosNomDossier";
			}
			else if( szCritereTri == Strings.UCase("Date de facture") )
			{
				szRenvOrderByListeFacturesRet = szRenvOrderByListeFacturesRet + ", Fac01.facDate, Fac01.dosNomDossier";
			}
			else if( szCritereTri == Strings.UCase("No de compte client facture") )
			{
				szRenvOrderByListeFacturesRet = szRenvOrderByListeFacturesRet + ", Fac01.facCompteClient, Fac01.facNumeroPiece";
			}
			// The record number is always last, so invoices whose other keys are equal still come
			// out in a fixed order.
			szRenvOrderByListeFacturesRet = szRenvOrderByListeFacturesRet + ", Fac01.facNoEnreg";
			return szRenvOrderByListeFacturesRet;
		}
		
		//string szRenvQryWhereListeFactures01
		private string szRenvQryWhereListeFactures01(ref StruTempsDuSite strTempsDuSiteArg, bool bSqlServerArg, bool bWithAliasArg)
		{
			// Turns the form filters into the Where clause for viewFactures06 under alias Fac01.
			// Callers pass true for both flags; these are forwarded unchanged to the library
			// helpers.
			string szRenvQryWhereListeFacturesRet;
			szRenvQryWhereListeFacturesRet = "";
			//Le groupe parent du dossier
			szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "dosGroupeDossier", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszGroupeDossier, "=", true, bSqlServerArg, bWithAliasArg);
			// The entity filter is an equality on grpCodeEntite. The same entity code is also used
			// as a dossier code to build the report heading.
			szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "grpCodeEntite", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, "=", true, bSqlServerArg, bWithAliasArg);
			
			szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "dosResponsableDossier", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01, "=", true, bSqlServerArg, bWithAliasArg);
			szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "codeExpertComptableSignataire", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier, "=", true, bSqlServerArg, bWithAliasArg);
			
			//Groupe de facturation
			if( strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact != null )
			{
				// Mode 2 selects one billing group and mode 3 a range. Any other mode value adds
				// no group condition.
				switch( strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact )
				{
					case 2:
						if( !ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation) )
						{
							// The hand-written condition is appended only after this helper has
							// updated the string passed by ref, so it is joined to the
							// helper-built clauses already present.
							ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereListeFacturesRet);
							szRenvQryWhereListeFacturesRet = szRenvQryWhereListeFacturesRet + "Fac01.grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation, false);
						}
						break;
					
					case 3:
						// Either range bound may be missing: only the bounds that are filled in
						// produce a condition.
						if( !ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb) )
						{
							ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereListeFacturesRet);
							szRenvQryWhereListeFacturesRet = szRenvQryWhereListeFacturesRet + "Fac01.grpCodeGroupe >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb, false);
						}
						if( !ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin) )
						{
							ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereListeFacturesRet);
							szRenvQryWhereListeFacturesRet = szRenvQryWhereListeFacturesRet + "Fac01.grpCodeGroupe <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin, false);
						}
						break;
				}
			}
			
			//Code du dossier
			if( strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier != null )
			{
				// Same scheme for the dossier code: 2 selects one dossier, 3 a range with optional
				// bounds, and other values add nothing.
				switch( strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier )
				{
					case 2:
						if( !ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier) )
						{
							ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereListeFacturesRet);
							szRenvQryWhereListeFacturesRet = szRenvQryWhereListeFacturesRet + "Fac01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
						}
						break;
					
					case 3:
						if( !ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb) )
						{
							ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereListeFacturesRet);
							szRenvQryWhereListeFacturesRet = szRenvQryWhereListeFacturesRet + "Fac01.dosCodeDossier >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, false);
						}
						if( !ClassesDAO.CopyLibrary.bTesteIsNull(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin) )
						{
							ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvQryWhereListeFacturesRet);
							szRenvQryWhereListeFacturesRet = szRenvQryWhereListeFacturesRet + "Fac01.dosCodeDossier <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, false);
						}
						break;
				}
			}
			// The two date bounds are added independently, so the period may be open at either
			// end.
			szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldDateClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "facDate", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, ">=", true, bSqlServerArg, bWithAliasArg);
			szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldDateClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "facDate", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, "<=", true, bSqlServerArg, bWithAliasArg);
			szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "facModeReglement", strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.vszImprFactModeRegltFrm, "=", true, bSqlServerArg, bWithAliasArg);
			// Keeps only dossiers whose closing date equals the filter date, when that date is
			// given.
			szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldDateClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "dosDateCloture", strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.vDateCloture002, "=", true, bSqlServerArg, bWithAliasArg);
			
			if( strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive != null )
			{
				//Choix Tout
				//Choix Dossiers non archives
				//Choix Dossiers Archives
				switch( strTempsDuSiteArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive )
				{
					// Case 3 is the "all" choice and adds no archive condition. Case 1 keeps
					// non-archived dossiers and case 2 keeps archived ones.
					case 3:
						break;
					
					case 1:
						szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldBooleanClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "dosArchive", false, "=", bSqlServerArg, bWithAliasArg);
						break;
					
					case 2:
						szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldBooleanClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "dosArchive", true, "=", bSqlServerArg, bWithAliasArg);
						break;
				}
			}
			//Sans les factures sans droit d'honoraires ( non éditables )
			if( strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bImprFactSansPHFFrm )
			{
				// Leaves out invoices whose state is H. The line pass also prints these with zero
				// VAT.
				szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "facEtat", "H", "<>", true, bSqlServerArg, bWithAliasArg);
			}
			//Avec les factures d'acompte.
			if( !strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bImprFactAvecFacturesAcompteFrm )
			{
				// When advance invoices are not requested, only rows with facAcompte false remain.
				szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldBooleanClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "facAcompte", false, "=", bSqlServerArg, bWithAliasArg);
			}
			//Sans les factures sans droit d'honoraires verouillées (existance d'un facEtat <> H and facVerrouillee = True)
			if( strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bImprFactSansPHFVerrouillesFrm )
			{
				// Excludes locked invoices by requiring facVerrouillee to differ from true.
				szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldBooleanClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "facVerrouillee", true, "<>", bSqlServerArg, bWithAliasArg);
			}
			//Sans les factures sans droit d'honoraires non verouillées (existance d'un facEtat <> H and facVerrouillee = False)
			if( strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bImprFactSansPHFNonVerrouillesFrm )
			{
				// Excludes unlocked invoices by requiring facVerrouillee to differ from false.
				szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldBooleanClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "facVerrouillee", false, "<>", bSqlServerArg, bWithAliasArg);
			}
			//Sans la liste des factures non générées et non imprimées
			if( strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bImprFactSansFacturesFrm )
			{
				//facture non générées
				szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "facEtat", "", "<>", false, bSqlServerArg, bWithAliasArg);
				
				// Together with the empty-state condition just above, this option keeps only
				// invoices whose state is none of empty, P, C or I.
				szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "facEtat", "P", "<>", true, bSqlServerArg, bWithAliasArg);
				szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "facEtat", "C", "<>", true, bSqlServerArg, bWithAliasArg);
				
				szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "facEtat", "I", "<>", true, bSqlServerArg, bWithAliasArg);
			}
			//Sans la liste des factures comptabilisées
			if( strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bImprFactSansFacturesComptaFrm )
			{
				// May repeat the C condition already added above; a repeated condition in the same
				// clause leaves the selection unchanged.
				szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "facEtat", "C", "<>", true, bSqlServerArg, bWithAliasArg);
			}
			//Sans la liste des factures imprimées
			if( strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bImprFactSansFacturesImprFrm )
			{
				szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "facEtat", "I", "<>", true, bSqlServerArg, bWithAliasArg);
			}
			//Sans la liste des factures non générées et verouillees
			if( strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bImprFactSansFactureVerrFrm )
			{
				// Leaves out invoices with an empty state as well as locked ones.
				szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "facEtat", "", "<>", false, bSqlServerArg, bWithAliasArg);
				szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldBooleanClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "facVerrouillee", true, "<>", bSqlServerArg, bWithAliasArg);
			}
			//Sans la liste des factures projet
			if( strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bImprFactSansFacturesProjetFrm )
			{
				// Leaves out invoices in state P.
				szRenvQryWhereListeFacturesRet = ClassesDAO.Library.szAjoutFieldStringClauseWhereWithAlias(szRenvQryWhereListeFacturesRet, "Fac01", "facEtat", "P", "<>", true, bSqlServerArg, bWithAliasArg);
			}
			if( Strings.Len(szRenvQryWhereListeFacturesRet) > 0 )
			{
				// As in the line query, the keyword is added only when some filter produced a
				// condition.
				szRenvQryWhereListeFacturesRet = Strings.Space(1) + "Where" + Strings.Space(1) + szRenvQryWhereListeFacturesRet;
			}
			return szRenvQryWhereListeFacturesRet;
		}
		
		//void OpenRecordSetListeFactures01
		public void OpenRecordSetListeFactures01(ref StruTempsDuSite strTempsDuSiteArg, bool bWithTjfArg)
		{
			// Opens the invoice recordset in strTempsDuSiteArg.rcdTempsADO. With bWithTjfArg true
			// it reads back the invoices recorded in the temp journal; with false it applies the
			// form filters directly.
			string szSelect;
			szSelect = "Select Fac01.* From viewFactures06 As Fac01 ";
			if( bWithTjfArg )
			{
				//Select uniquement des factures demandées dans temp journal facturation
				szSelect = szSelect + " Inner Join TempJournalFacturation As Tjf01 On (Tjf01.tjfNoEnregFac = Fac01.facNoEnreg) ";
				// The Where here restricts the temp journal rows for the current run. The form
				// filters are not applied again, because the journal already holds exactly the
				// chosen invoices.
				szSelect = szSelect + ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempJournalFacturation(strTempsDuSiteArg.strArg, "Tjf01");
			}
			else
			{
				//renvoi de la requete des factures à selectionner
				string szRenvQryListeTableFacturesRet;
				// Both flags are true, so the helper clauses are built with the Fac01 alias for
				// SQL Server.
				szRenvQryListeTableFacturesRet = szRenvQryWhereListeFactures01(ref strTempsDuSiteArg, true, true);
				if( Strings.Len(szRenvQryListeTableFacturesRet) > 0 )
				{
					szSelect = szSelect + szRenvQryListeTableFacturesRet;
				}
			}
			// Both modes use the same ordering, so the print pass reads invoices in the sort order
			// chosen on the form.
			szSelect = szSelect + szRenvOrderByListeFactures01(ref strTempsDuSiteArg);
			// The shared recordset is left open; the fill and print loops iterate it and their
			// callers close it.
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(strTempsDuSiteArg.rcdTempsADO, szSelect, strTempsDuSiteArg.strArg);
		}

		//Remplir temp journal facturation
		//void RemplirTjfListeFactures
		public void RemplirTjfListeFactures(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Clears the temp journal for this run, then walks the filtered invoices and writes
			// one journal row for each invoice that passes the mission test. This must run before
			// any read with bWithTjfArg true, and before the Excel export.
			bool boolExitDo;
			bool boolExitDo2;
			string szSQL;
			
			ADODB.Recordset rcdLfaTempLocal;
			
			// Restarting at zero numbers the journal rows 1, 2, 3 in the order they are written.
			strTempsDuSiteArg.lNoEnregTjf = 0;
			
			//Supprimer la table temp journal facturation
			ClassesDAO.SupprTablesTemp01.SupprTempJournalFacturation(strTempsDuSiteArg.strArg);
			
			//rechercher les factures à selectionner
			
			ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTjf, strTempsDuSiteArg.strArg);
			
			// Filter mode, not journal mode, because the journal was just emptied.
			OpenRecordSetListeFactures01(ref strTempsDuSiteArg, false);
			
			// With no invoices the loop is skipped, but the destination recordset and the source
			// recordset are still closed below.
			if( strTempsDuSiteArg.rcdTempsADO.RecordCount > 0 )
			{
				// One recordset object is reused for the line query of every invoice, which is why
				// it is closed after each use.
				rcdLfaTempLocal = new ADODB.Recordset();
				
				strTempsDuSiteArg.rcdTempsADO.MoveFirst();
				boolExitDo = false;
				
				// The loop ends when EOF is reached.
				while (!boolExitDo)
				{
					if( !strTempsDuSiteArg.rcdTempsADO.EOF )
					{
						//Renseignement des struct fac
						ClassesDAO.RensStructTables.RensStruTableFactures(strTempsDuSiteArg.rcdTempsADO, strTempsDuSiteArg.strFac);
						
						//l'alimentation de la table Temp journal facturation est subordonée à l'existance de ce couple dans l'une des lignes de la facture.
						
						//Tester que la facture contient au moins une ligne avec le millésime et la mission renseignés (uniquement pour l'édition des listes de factures)
						if( bTesteCodeMissMillRensForLfaListeFactures(ref strTempsDuSiteArg) )
						{
							// strFac was filled from the current row just above, so the query
							// targets this invoice's lines with the mission and vintage filter.
							szSQL = szRenvQryLfaForListeFactures(ref strTempsDuSiteArg, true);
							ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdLfaTempLocal, szSQL, strTempsDuSiteArg.strArg);
							// An invoice is kept when at least one of its lines matches the
							// mission filter.
							if( rcdLfaTempLocal.RecordCount > 0 )
							{
								boolExitDo2 = true;
							}
							else
							{
								boolExitDo2 = false;
							}
							// Closing here lets the same object be reopened for the next invoice.
							rcdLfaTempLocal.Close();
						}
						else
						{
							// No mission filter: the invoice already passed the invoice-level
							// Where, so it is kept as is.
							boolExitDo2 = true;
						}
						
						// The flag here means "record this invoice", despite its loop-exit name.
						if( boolExitDo2 )
						{
							// Incremented before the write, so the first kept invoice gets
							// tjfNoEnreg 1.
							strTempsDuSiteArg.lNoEnregTjf = strTempsDuSiteArg.lNoEnregTjf + 1;
							ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTjf, strTempsDuSiteArg.strArg);
							// Each row is tagged with the user and the application code. The
							// journal Where used later by the print pass and the export restricts
							// on these values taken from strArg.
							ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest, "tjfNoPoste", strTempsDuSiteArg.strArg.GetUserIdCoalaFrm());
							ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest, "tjfCodeApplication", strTempsDuSiteArg.strArg.strArgConst.vszCodeApplicationTjfFrm);
							
							ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest, "tjfNoEnreg", strTempsDuSiteArg.lNoEnregTjf);
							ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strTempsDuSiteArg.strRcdDestTjf.rcdDest, "tjfNoEnregFac", strTempsDuSiteArg.strFac.vlFacNoEnreg);
							// The new row is written immediately, so it exists before the print
							// pass joins on the journal.
							ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTjf, strTempsDuSiteArg.strArg);
						}
						strTempsDuSiteArg.rcdTempsADO.MoveNext();
					}
					else
					{
						boolExitDo = true;
					}
				}
			}
			// Closing both recordsets here forces the print pass to reopen the invoices in journal
			// mode.
			ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strTempsDuSiteArg.strRcdDestTjf, strTempsDuSiteArg.strArg);
			strTempsDuSiteArg.rcdTempsADO.Close();
		}

		//void ImprimerDebutDocumentListeFactures01
		private void ImprimerDebutDocumentListeFactures01(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Writes the document header fragments into the PostScript output. It is called once
			// per report, before any invoice row.
			int iCpteArg;
			TableDossiers rcdDosLocal;
			string szCodeSocieteLocal;
			string szTitreLocal;
			string szCommentaireLocal;
			string szDossierLocal;
			
			// The heading text comes from the billing-group description, with its first letter
			// lowered so it reads as one sentence after "Liste des factures ".
			szTitreLocal = "Liste des factures " + ClassesDAO.Library.szFirstCaracterLower(ClassesDAO.ElementsFacturation01.szRenvCommentaireForGroupeFacturationEtatPS(ref strTempsDuSiteArg.strFiltrePrcp01));
			
			if( strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bImprFactAvecDetailFrm )
			{
				szTitreLocal = szTitreLocal + Strings.Space(1) + "détaillé";
			}
			szCommentaireLocal = "";
			szCodeSocieteLocal = "";
			rcdDosLocal = new TableDossiers();
			// The entity code from the filter is looked up as a dossier code. Its name and company
			// name make the string shown as dossier, author and company name.
			rcdDosLocal.vszDosCodeDossier = strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
			ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strTempsDuSiteArg.strArg, rcdDosLocal);
			szCodeSocieteLocal = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(rcdDosLocal.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(rcdDosLocal.vszDosRaisonSociale), szCodeSocieteLocal);
			szDossierLocal = szCodeSocieteLocal;
			
			// Clearing before each fragment stops variables or arguments from the previous
			// fragment from leaking into this one.
			strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
			strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
			strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "entete.ps";
			
			// entete.ps is copied from the base print folder with no substitutions.
			ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
			
			strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
			iCpteArg = 0;
			// The name goes to the slot returned for the incremented counter, and the content is
			// written at iCpteArg on the next line. The pairing relies on the helper leaving the
			// ref counter equal to the slot it returned.
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)].szNameVariable = "commentaire";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteArg].szContenuVariable = szCommentaireLocal;
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)].szNameVariable = "etat";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteArg].szContenuVariable = szTitreLocal;
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)].szNameVariable = "dossier";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteArg].szContenuVariable = szDossierLocal;
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)].szNameVariable = "auteur";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteArg].szContenuVariable = szDossierLocal;
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)].szNameVariable = "dosRs";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteArg].szContenuVariable = szDossierLocal;
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)].szNameVariable = "dateDuJour";
			// dateDuJour, editeLe and dateEdition all receive today's date in the same export
			// format.
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteArg].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)].szNameVariable = "editeLe";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteArg].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)].szNameVariable = "dateEdition";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteArg].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.CopyLibrary.vDateJour());
			//Date de debut de periode facturée
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)].szNameVariable = "dateDebut";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteArg].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
			//Date de fin de periode facturée
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)].szNameVariable = "dateFin";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteArg].szContenuVariable = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
			//Devise de la monnaie
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)].szNameVariable = "devise";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteArg].szContenuVariable = ClassesDAO.Library.szRenvLibelleMonnaieForEtats();
			
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)].szNameVariable = "deviseVALBEDOR";
			// Wraps the currency label as a plural in brackets. For example a label "euro" gives "
			// (en euros)".
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteArg].szContenuVariable = Strings.Space(1) + "(en " + ClassesDAO.Library.szRenvLibelleMonnaieForEtats() + "s)";
			
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)].szNameVariable = "nomApplication";
			strTempsDuSiteArg.strImprPS.strVarSubstitueePS[iCpteArg].szContenuVariable = " (Gestion cabinet)";
			
			// The listing template sits in a "gestion2" subfolder of the print folder. The helper
			// makes sure a backslash separates the two parts.
			strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
			strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "listing.ps";
			// This is the only fragment of the header that receives the substitution variables
			// filled above.
			ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
			
			strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
			strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
			strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "lstFact2";
			ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
			
			// The column heading lstFact_deb2 is written only in summary mode; detail mode writes
			// a heading per invoice instead.
			if( !strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bImprFactAvecDetailFrm )
			{
				strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
				strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
				strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "lstFact_deb2";
				ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
			}
		}
		
		//void ImprimerOneEnregListeFactures01AvecDetail
		private void ImprimerOneEnregListeFactures01AvecDetail(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Totals one invoice into strTotalFacture from all its lines. In detail mode it also
			// prints the invoice heading, each line and the invoice total. With the detail flag
			// off it prints nothing, and the summary loop calls it only for the totals.
			int iCpteArg;
			double lngMontanTVALocal;
			ADODB.Recordset rcdLfaTempLocal;
			string szSQL;
			bool boolExitDo;
			double lngMontanttotLocal;
			string szDescriptifLocal;
			string szNoEcrLocal;

			TableLignesFactures rcdLfaLocal;
			string szLibLocal;
			string szDossierEtCatMisLocal;

			if( strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bImprFactAvecDetailFrm )
			{
				rcdLfaLocal = new TableLignesFactures();
				// The first line's label names the invoice. When that label is empty the label
				// becomes "Fact " plus the record number, for example "Fact 42" for record 42.
				ClassesDAO.RechEnregTables.bRechEnregRechFirstLignesFacturesWithNoEnreg(strTempsDuSiteArg.strArg, rcdLfaLocal, strTempsDuSiteArg.strFac.vlFacNoEnreg);
				szLibLocal = ClassesDAO.CopyLibrary.szNullVide(rcdLfaLocal.vszLfaLibelle);
				if( ClassesDAO.CopyLibrary.szNullVide(szLibLocal) == "" )
				{
					szLibLocal = "Fact " + Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strFac.vlFacNoEnreg));
				}
				szNoEcrLocal = ClassesDAO.Factures01.szRenvNoPieceEtatFacture(ref strTempsDuSiteArg.strFac);
				// The group code is read from the invoice row currently under the shared recordset
				// cursor.
				szDossierEtCatMisLocal = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "grpCodeGroupe"));
				szDescriptifLocal = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strDos.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strDos.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strDos.vszDosCodeDossier));
				
				//Edition d'une facture pour le mode Détaillé
				strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
				
				iCpteArg = 0;
				//Code Facture
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = szLibLocal + " - " + szDossierEtCatMisLocal;
				// Second heading argument: dossier name, company name and code, then the client
				// account, with a trailing space.
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = szDescriptifLocal + Strings.Space(1) + strTempsDuSiteArg.strFac.vszFacCompteClient + Strings.Space(1);
				strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
				strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "lstFact_debdetaille2";
				ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
			}
			else
			{
				// In summary mode the piece number is not needed, because no line is printed here.
				szNoEcrLocal = "";
			}
			// Invoice totals are reset before summing, so each invoice starts from zero whatever
			// the previous one left.
			ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalFacture);
			// The mission filter is off here, so every line of the invoice counts in its totals.
			szSQL = szRenvQryLfaForListeFactures(ref strTempsDuSiteArg, false);
			
			rcdLfaTempLocal = new ADODB.Recordset();
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdLfaTempLocal, szSQL, strTempsDuSiteArg.strArg);
			// An invoice without lines keeps zero totals but still gets its total fragment in
			// detail mode.
			if( rcdLfaTempLocal.RecordCount > 0 )
			{
				rcdLfaTempLocal.MoveFirst();
				boolExitDo = false;
				while (!boolExitDo)
				{
					if( !rcdLfaTempLocal.EOF )
					{
						// Invoices in state H and advance invoices carry no VAT, so their TTC
						// equals their HT.
						if( strTempsDuSiteArg.strFac.vszFacEtat == "H" || ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strTempsDuSiteArg.strFac.viFacAcompte) )
						{
							lngMontanTVALocal = 0;
						}
						else
						{
							// VAT = amount × rate / 100, rounded to the currency decimals. For
							// example 200 at rate 20 gives 40. Null amounts or rates count as
							// zero.
							lngMontanTVALocal = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdLfaTempLocal, "lfaMontant")) * ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdLfaTempLocal, "lfaTauxTVA")) / 100d, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie);
						}
						// Each line amount is rounded before it is added, so the invoice HT equals
						// the sum of the printed line amounts.
						strTempsDuSiteArg.strTotalFacture.lfLfaMontantHTTot = strTempsDuSiteArg.strTotalFacture.lfLfaMontantHTTot + ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdLfaTempLocal, "lfaMontant")), strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie);
						strTempsDuSiteArg.strTotalFacture.lfLfaMontantTVATot = strTempsDuSiteArg.strTotalFacture.lfLfaMontantTVATot + lngMontanTVALocal;
						
						if( strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bImprFactAvecDetailFrm )
						{
							//Code de la mission à edité
							if( ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdLfaTempLocal, "micLibelleMission")) != "" )
							{
								// The mission label is preferred; the mission code is used only
								// when the label is empty.
								szLibLocal = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdLfaTempLocal, "micLibelleMission"));
							}
							else
							{
								szLibLocal = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdLfaTempLocal, "micCodeMission"));
							}
							// The line label reads mission-vintage-account. Empty parts still keep
							// their dashes, for example "-2-" when the mission and account are
							// empty.
							szLibLocal = szLibLocal + "-" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdLfaTempLocal, "misCodeMillesime")) + "-" + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdLfaTempLocal, "lfaCompte"));
							
							// The line TTC adds the VAT to the raw amount, while the HT column
							// prints the rounded amount.
							lngMontanttotLocal = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdLfaTempLocal, "lfaMontant")) + lngMontanTVALocal;
							
							strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
							
							iCpteArg = 0;
							//Date de la ligne de facture
							strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFac.vFacDate);
							//Lib Mis_cpt_mm " code de la mission - millesime - lfaCompte (compte de specifique de produit )
							strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = szLibLocal;
							//Lib ligne de code
							strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdLfaTempLocal, "lfaLibelle"));
							//Lib piece de code
							strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = szNoEcrLocal;
							//Montant HT
							strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rcdLfaTempLocal, "lfaMontant")), true, false, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
							//Montant TVA
							strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.Library.szMoneyRounded(lngMontanTVALocal, true, false, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
							//Montant TTC
							strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.Library.szMoneyRounded(lngMontanttotLocal, true, false, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
							
							// Each detail line uses the lstFact_lig2 template, which is also used
							// for summary rows and group subtotals.
							strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
							strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "lstFact_lig2";
							ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
						}
						rcdLfaTempLocal.MoveNext();
					}
					else
					{
						boolExitDo = true;
					}
				}
			}
			// The line recordset is released here, whatever the mode, before the total is derived.
			ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdLfaTempLocal);
			// TTC is derived rather than summed. With HT 200 and VAT 40 it gives 240.
			strTempsDuSiteArg.strTotalFacture.lfLfaMontantTTCTot = strTempsDuSiteArg.strTotalFacture.lfLfaMontantHTTot + strTempsDuSiteArg.strTotalFacture.lfLfaMontantTVATot;
			
			//Edition total facture Mode Detaille
			if( strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bImprFactAvecDetailFrm )
			{
				// The invoice total fragment lstFact_tot2 is written only in detail mode; summary
				// mode prints these totals in the invoice row instead.
				strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
				iCpteArg = 0;
				//Montant HT
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalFacture.lfLfaMontantHTTot, true, false, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
				//Montant TVA
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalFacture.lfLfaMontantTVATot, true, false, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
				//Montant TTC
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalFacture.lfLfaMontantTTCTot, true, false, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
				strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
				strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "lstFact_tot2";
				ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
			}
		}

		//void ImpressionFinListeFactures01
		private void ImpressionFinListeFactures01(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Writes the closing fragment fin_lst, taken from the base print folder and not from
			// the gestion2 subfolder.
			strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
			strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS();
			strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "fin_lst";
			ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
		}
		
		//void ImpressionTotalGeneralListeFactures01
		private void ImpressionTotalGeneralListeFactures01(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Prints the invoice count and the HT, VAT and TTC grand totals from strTotalGeneral
			// into lstFact_totFinal2. It is used by both report modes.
			int iCpteArg;
			strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
			iCpteArg = 0;
			//Nombre de factures
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = Convert.ToString(strTempsDuSiteArg.strTotalGeneral.lNbreFactures);
			//Montant HT
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalGeneral.lfLfaMontantHTTot, true, false, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
			//Montant TVA
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalGeneral.lfLfaMontantTVATot, true, false, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
			//Montant TTC
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalGeneral.lfLfaMontantTTCTot, true, false, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
			strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
			strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "lstFact_totFinal2";
			ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
		}

		//void ImprimerListeFactures01AvecDetail
		public void ImprimerListeFactures01AvecDetail(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Detail-mode report: one header, then each invoice's lines and total, then the grand
			// total and the closing fragment. An empty recordset writes nothing, and the caller
			// then treats the output file as empty.
			bool boolExitDo;
			if( strTempsDuSiteArg.rcdTempsADO.RecordCount > 0 )
			{
				
				strTempsDuSiteArg.rcdTempsADO.MoveFirst();
				boolExitDo = false;
				// The grand total is reset once, before the header; no group subtotals exist in
				// this mode.
				ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGeneral);
				
				ImprimerDebutDocumentListeFactures01(ref strTempsDuSiteArg);
				while (!boolExitDo)
				{
					if( !strTempsDuSiteArg.rcdTempsADO.EOF )
					{
						//Renseignement des struct fac
						ClassesDAO.RensStructTables.RensStruTableFactures(strTempsDuSiteArg.rcdTempsADO, strTempsDuSiteArg.strFac);
						// strFac and strDos must both be refreshed from the row before the invoice
						// is printed, because the heading uses the dossier and the lines use the
						// invoice.
						ClassesDAO.RensStructTables.RensStruTableDossiers(strTempsDuSiteArg.rcdTempsADO, strTempsDuSiteArg.strDos);
						
						ImprimerOneEnregListeFactures01AvecDetail(ref strTempsDuSiteArg);
						
						// Runs after the invoice was printed, because only then does
						// strTotalFacture hold this invoice's totals.
						AddCpteursOneSousTotalListeFactures01SansDetail(ref strTempsDuSiteArg.strTotalGeneral, ref strTempsDuSiteArg);
						strTempsDuSiteArg.rcdTempsADO.MoveNext();
					}
					else
					{
						boolExitDo = true;
					}
				}
				ImpressionTotalGeneralListeFactures01(ref strTempsDuSiteArg);
				ImpressionFinListeFactures01(ref strTempsDuSiteArg);
			}
		}

		//void SetTrueAllFlagsRuptListeFactures01SansDetail
		private void SetTrueAllFlagsRuptListeFactures01SansDetail(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Raises every break at once. At the end of the recordset this makes the last group
			// subtotal and the grand total print.
			strTempsDuSiteArg.strRuptTempsDuSite.bDeb = true;
			strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite = true;
			strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral = true;
		}
		
		//void RazElementsGroupByListeFactures01SansDetail
		private void RazElementsGroupByListeFactures01SansDetail(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Prepares the summary report: empties both running totals and the remembered group
			// and entity, then raises all flags, so bDeb marks the first row.
			ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGeneral);
			
			ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGroupeEntite);
			
			// Null previous values compare as empty strings in the break test.
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeEntite = null;
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe = null;
			
			SetTrueAllFlagsRuptListeFactures01SansDetail(ref strTempsDuSiteArg);
			
		}
		
		//void AddCpteursOneSousTotalListeFactures01SansDetail
		private void AddCpteursOneSousTotalListeFactures01SansDetail(ref StruTotauxTempsDuSite strTotauxTempsDuSiteArg, ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Adds one invoice to the given totals: the count goes up by one and the amounts by
			// the current strTotalFacture. It must follow the invoice computation.
			strTotauxTempsDuSiteArg.lNbreFactures = strTotauxTempsDuSiteArg.lNbreFactures + 1;
			strTotauxTempsDuSiteArg.lfLfaMontantHTTot = strTotauxTempsDuSiteArg.lfLfaMontantHTTot + strTempsDuSiteArg.strTotalFacture.lfLfaMontantHTTot;
			strTotauxTempsDuSiteArg.lfLfaMontantTVATot = strTotauxTempsDuSiteArg.lfLfaMontantTVATot + strTempsDuSiteArg.strTotalFacture.lfLfaMontantTVATot;
			strTotauxTempsDuSiteArg.lfLfaMontantTTCTot = strTotauxTempsDuSiteArg.lfLfaMontantTTCTot + strTempsDuSiteArg.strTotalFacture.lfLfaMontantTTCTot;
		}

		//void InitCpteursFromListeFactures01SansDetail
		private void InitCpteursFromListeFactures01SansDetail(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Remembers the current row's group and entity for the next row's break test.
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "grpCodeGroupe");
			strTempsDuSiteArg.strRuptTempsDuSite.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "grpCodeEntite");
			
			// On the first row only bDeb is cleared. That invoice was already added by the
			// cumulation step, because the loop lowered both break flags when it printed the
			// header.
			if( strTempsDuSiteArg.strRuptTempsDuSite.bDeb )
			{
				strTempsDuSiteArg.strRuptTempsDuSite.bDeb = false;
			}
			else
			{
				if( strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite )
				{
					// After a group break the group subtotal restarts with the current invoice.
					// The cumulation step skipped it because the flag was still set. For example
					// after printing group A's total, the first invoice of group B becomes B's
					// first count.
					ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGroupeEntite);
					AddCpteursOneSousTotalListeFactures01SansDetail(ref strTempsDuSiteArg.strTotalGroupeEntite, ref strTempsDuSiteArg);
					strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite = false;
				}
				
				// bRuptGeneral is raised only at the end of the data, so within the loop this
				// branch is not reached.
				if( strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral )
				{
					ClassesDAO.TempsDuSite01.InitCpteursOneSousTotalTempsDuSite(ref strTempsDuSiteArg.strTotalGeneral);
					AddCpteursOneSousTotalListeFactures01SansDetail(ref strTempsDuSiteArg.strTotalGeneral, ref strTempsDuSiteArg);
					strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral = false;
				}
			}
		}
		
		//bool bTestAjoutHeureDebFinFromListeFactures01SansDetail
		private bool bTestAjoutHeureDebFinFromListeFactures01SansDetail(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Returns true when the group or the entity differs from the previous row, with nulls
			// compared as empty strings. In both cases it raises only the group flag, never the
			// general one.
			bool bTestAjoutHeureDebFinFromListeFacturesRet;
			bTestAjoutHeureDebFinFromListeFacturesRet = false;
			
			if( ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "grpCodeGroupe")) )
			{
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite = true;
				bTestAjoutHeureDebFinFromListeFacturesRet = true;
			}
			if( ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeEntite) != ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strTempsDuSiteArg.rcdTempsADO, "grpCodeEntite")) )
			{
				strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite = true;
				bTestAjoutHeureDebFinFromListeFacturesRet = true;
			}
			return bTestAjoutHeureDebFinFromListeFacturesRet;
		}

		//void ImprimerTotalListeFactures01SansDetail
		private void ImprimerTotalListeFactures01SansDetail(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Prints the pending group subtotal and, when the general flag is up, the grand total.
			// It runs before the first row of a new group and once at the end of the data.
			int iCpteArg;
			
			if( strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite )
			{
				strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
				iCpteArg = 0;
				// The first two columns are left empty so the subtotal lines up under the invoice
				// rows of the same template.
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = "";
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = "";
				//Libellé de Groupe
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = "Total groupe " + ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strRuptTempsDuSite.vszCodeGroupe);
				//Nombre de factures
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = Convert.ToString(strTempsDuSiteArg.strTotalGroupeEntite.lNbreFactures);
				//Montant HT
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalGroupeEntite.lfLfaMontantHTTot, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
				//Montant TVA
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalGroupeEntite.lfLfaMontantTVATot, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
				//Montant TTC
				strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalGroupeEntite.lfLfaMontantTTCTot, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
				strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
				strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "lstFact_lig2";
				ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
			}
			
			// Inside the loop only the group flag is raised, so the grand total prints only from
			// the end-of-data call.
			if( strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral )
			{
				ImpressionTotalGeneralListeFactures01(ref strTempsDuSiteArg);
			}
			
		}
		
		//void CumulNbrHeuresFromListeFactures01SansDetail
		private void CumulNbrHeuresFromListeFactures01SansDetail(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Adds the current invoice to a total only when no break is pending. A pending group
			// break is handled by the restart in InitCpteursFromListeFactures01SansDetail, so no
			// invoice is counted twice.
			if( !strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite )
			{
				AddCpteursOneSousTotalListeFactures01SansDetail(ref strTempsDuSiteArg.strTotalGroupeEntite, ref strTempsDuSiteArg);
			}
			if( !strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral )
			{
				AddCpteursOneSousTotalListeFactures01SansDetail(ref strTempsDuSiteArg.strTotalGeneral, ref strTempsDuSiteArg);
			}
			
		}

		//void ImprimerOneEnregListeFactures01SansDetail
		private void ImprimerOneEnregListeFactures01SansDetail(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Prints one summary row for the current invoice: date, dossier description with the
			// client account, label, piece number and the HT, VAT and TTC totals. The totals are
			// read from strTotalFacture, which must have been computed just before.
			TableLignesFactures rcdLfaLocal;
			int iCpteArg;
			string szLibLocal;
			string szNoEcrLocal;
			string szDescriptifLocal;
			
			// The first line is read only to get a label, whatever the billing mode. An empty
			// label falls back to "Fact " plus the record number.
			rcdLfaLocal = new TableLignesFactures();
			//Lecture de la table Lignes factures pour recupéré le libellé de la facture (pour sa première ligne), qq soit le mode de facturation
			ClassesDAO.RechEnregTables.bRechEnregRechFirstLignesFacturesWithNoEnreg(strTempsDuSiteArg.strArg, rcdLfaLocal, strTempsDuSiteArg.strFac.vlFacNoEnreg);
			
			szLibLocal = ClassesDAO.CopyLibrary.szNullVide(rcdLfaLocal.vszLfaLibelle);
			if( ClassesDAO.CopyLibrary.szNullVide(szLibLocal) == "" )
			{
				szLibLocal = "Fact " + Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(strTempsDuSiteArg.strFac.vlFacNoEnreg));
			}
			szNoEcrLocal = ClassesDAO.Factures01.szRenvNoPieceEtatFacture(ref strTempsDuSiteArg.strFac);
			szDescriptifLocal = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strDos.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strDos.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strDos.vszDosCodeDossier));
			
			strTempsDuSiteArg.strImprPS.RazTableauxImprPS();
			
			iCpteArg = 0;
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTempsDuSiteArg.strFac.vFacDate);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = szDescriptifLocal + "-" + ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteArg.strFac.vszFacCompteClient);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = szLibLocal;
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = szNoEcrLocal;
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalFacture.lfLfaMontantHTTot, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalFacture.lfLfaMontantTVATot, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
			strTempsDuSiteArg.strImprPS.szTabArg[ClassesDAO.Library.lRenvCpteurPlusUn(ref iCpteArg)] = ClassesDAO.Library.szMoneyRounded(strTempsDuSiteArg.strTotalFacture.lfLfaMontantTTCTot, true, true, strTempsDuSiteArg.strDecimalisation.lNbreDecimalesForMonnaie, null);
			strTempsDuSiteArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
			strTempsDuSiteArg.strImprPS.szFileNamePSOrigine = "lstFact_lig2";
			ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strTempsDuSiteArg.strImprPS);
			
		}
		
		//void ImprimerListeFactures01SansDetail
		private void ImprimerListeFactures01SansDetail(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Summary-mode report with group breaks. The rows arrive sorted by entity then group,
			// so a change in either value closes the previous group.
			bool boolExitDo;
			
			if( strTempsDuSiteArg.rcdTempsADO.RecordCount > 0 )
			{
				
				strTempsDuSiteArg.rcdTempsADO.MoveFirst();
				boolExitDo = false;
				RazElementsGroupByListeFactures01SansDetail(ref strTempsDuSiteArg);
				
				while (!boolExitDo)
				{
					if( !strTempsDuSiteArg.rcdTempsADO.EOF )
					{
						//Renseignement des struct fac
						ClassesDAO.RensStructTables.RensStruTableFactures(strTempsDuSiteArg.rcdTempsADO, strTempsDuSiteArg.strFac);
						ClassesDAO.RensStructTables.RensStruTableDossiers(strTempsDuSiteArg.rcdTempsADO, strTempsDuSiteArg.strDos);
						
						// The first row prints the document header and lowers both break flags, so
						// the first invoice goes into the totals through the cumulation step.
						if( strTempsDuSiteArg.strRuptTempsDuSite.bDeb )
						{
							ImprimerDebutDocumentListeFactures01(ref strTempsDuSiteArg);
							strTempsDuSiteArg.strRuptTempsDuSite.bRuptGroupeEntite = false;
							strTempsDuSiteArg.strRuptTempsDuSite.bRuptGeneral = false;
						}
						else
						{
							// A change of group or entity prints the previous group's subtotal
							// before the current invoice row.
							if( bTestAjoutHeureDebFinFromListeFactures01SansDetail(ref strTempsDuSiteArg) )
							{
								ImprimerTotalListeFactures01SansDetail(ref strTempsDuSiteArg);
							}
						}
						
						// Called with the detail flag off, so it prints nothing and only computes
						// strTotalFacture for the row and totals below.
						ImprimerOneEnregListeFactures01AvecDetail(ref strTempsDuSiteArg);
						
						ImprimerOneEnregListeFactures01SansDetail(ref strTempsDuSiteArg);
						
						// Cumulation must come before the counter update below. Swapping them
						// would count the first invoice of a new group twice.
						CumulNbrHeuresFromListeFactures01SansDetail(ref strTempsDuSiteArg);
						
						InitCpteursFromListeFactures01SansDetail(ref strTempsDuSiteArg);
						strTempsDuSiteArg.rcdTempsADO.MoveNext();
					}
					else
					{
						// At end of data all flags are raised, so the last group subtotal and the
						// grand total print once.
						SetTrueAllFlagsRuptListeFactures01SansDetail(ref strTempsDuSiteArg);
						ImprimerTotalListeFactures01SansDetail(ref strTempsDuSiteArg);
						boolExitDo = true;
					}
				}
				// The closing fragment is written only when there was at least one row.
				ImpressionFinListeFactures01(ref strTempsDuSiteArg);
			}
		}

		//void ExportExcelEtatListeFactures
		private void ExportExcelEtatListeFactures(ref StruTempsDuSite strTempsDuSiteArg)
		{
			// Hands the temp-journal selection to the Excel export. The export reads a view
			// restricted by the journal Where, so RemplirTjfListeFactures must have run first.
			string szNomFichierLocal;
			
			CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcpLocal;
			
			strFiltrePrcpLocal = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();

			// A fresh filter structure is initialised and reset, so no field of the form filters
			// reaches the export except the ones set below.
			strFiltrePrcpLocal.Initialize();
			
			//Definitions des variables
			new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR).RazStruFiltreFrmPrincip01(ref strFiltrePrcpLocal);
			
			if( !strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bImprFactAvecDetailFrm )
			{
				szNomFichierLocal = "ListeDesFactures";
			}
			else
			{
				szNomFichierLocal = "ListeDesFacturesDetail";
			}
			
			strFiltrePrcpLocal.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
			// An empty alias is passed because the export queries the view without a table alias.
			strFiltrePrcpLocal.strFiltreExportXls.vszExportXlsClauseWhereSql = ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempJournalFacturation(strTempsDuSiteArg.strArg, "");
			strFiltrePrcpLocal.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
			
			if( !strTempsDuSiteArg.strFiltrePrcp01.strImprListeFact.bImprFactAvecDetailFrm )
			{
				// Summary mode exports one row per invoice from viewFactures05; detail mode
				// exports one row per line from viewLignesFactures05.
				strFiltrePrcpLocal.strFiltreExportXls.vszExportXlsTableNameSql = "viewFactures05";
			}
			else
			{
				strFiltrePrcpLocal.strFiltreExportXls.vszExportXlsTableNameSql = "viewLignesFactures05";
			}
			
			// Only a bare file name is given here; the export helper decides where the file goes.
			strFiltrePrcpLocal.strFiltreExportXls.vszExportXlsPathFileNameXls = szNomFichierLocal;
			
			BillingDAO.Others.AttacherTable01 othAttacherTable01Local = new BillingDAO.Others.AttacherTable01(ArgumentsDAO, ClassesDAO);
			
			othAttacherTable01Local.LancerExportVersExcelDAOWithStruFiltrePrcp01(strTempsDuSiteArg.strArg, strFiltrePrcpLocal, true);
			
		}
		
		//void LancerImpressionEtatListeFactures
		public void LancerImpressionEtatListeFactures(StruArg strArgArg)
		{
			// Runs the whole report: it prepares a fresh state, fills the temp journal, then
			// either exports to Excel or prints to PostScript. In print mode it also warns when
			// the output is empty, or archives a PDF for a definitive closing.
			StruTempsDuSite strTempsDuSiteLocal;
			
			string szPathFileNamePSDestinationLocal;
			bool bFileExistLocal;
			
			string szFileNamePdf;
			string szPathArchivageLegalPdfEnCours;
			
			strTempsDuSiteLocal = new StruTempsDuSite(ArgumentsDAO, ClassesDAO);
			
			// Each run starts from a freshly initialised state, so nothing from an earlier report
			// is reused.
			strTempsDuSiteLocal.Initialize();
			
			//Appliquer le codeApplianceMere en fonction du CodeApp de la base "gestion"
			strTempsDuSiteLocal.SetCodeAppliEleFactAndStruArg(strArgArg);
			
			// Sets the number of currency decimals that every rounding and money format in this
			// run uses.
			strTempsDuSiteLocal.SetCodePaysAndDecimalesForMonnaie();
			
			szPathFileNamePSDestinationLocal = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
			// The PostScript output goes to the temporary-files folder under the file name given
			// in the arguments; the folder is created on the next line if needed.
			szPathFileNamePSDestinationLocal = szPathFileNamePSDestinationLocal + strTempsDuSiteLocal.strArg.strArgTrait.vszFileNamePSFrm;
			ClassesDAO.CopyLibraries.CreerRepertoire(ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles());
			strTempsDuSiteLocal.strImprPS.szPathFileNamePSDestination = szPathFileNamePSDestinationLocal;
			
			CalneLia.BillingCore.Database.AppliFiltrePrcp01 appliFiltrePrcp01Local = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
			// The form filters are loaded into the run state here; every query and heading reads
			// them from there.
			strTempsDuSiteLocal.strFiltrePrcp01 = appliFiltrePrcp01Local.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
			
			//Ouvrir la base Sql server
			
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSiteLocal.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
			//WWWPSG-0003 EXPORT VERS EXCEL A LA PLACE DE CERTAINES SORTIES PS   DEBUT
			//Alimenter la Temp journal facturation
			
			RemplirTjfListeFactures(ref strTempsDuSiteLocal);
			// The connection is closed right after the fill, so the Excel export runs without this
			// connection open.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSiteLocal.strArg.strTbaSql);
			//Faire de export Excel au lieu de l'impression PS si le choix est fait à partir de l'état paramétrable
			if( strTempsDuSiteLocal.strArg.strArgTrait.vszCodeChoixSortieFrm == "XL" )
			{
				// Choice code "XL" replaces the whole PostScript output with an export of the same
				// selection.
				ExportExcelEtatListeFactures(ref strTempsDuSiteLocal);
			}
			else
			{
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strTempsDuSiteLocal.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
				// The print pass reads invoices back through the temp journal, so only the
				// invoices kept by the fill appear.
				OpenRecordSetListeFactures01(ref strTempsDuSiteLocal, true);
				if( !strTempsDuSiteLocal.strFiltrePrcp01.strImprListeFact.bImprFactAvecDetailFrm )
				{
					ImprimerListeFactures01SansDetail(ref strTempsDuSiteLocal);
				}
				else
				{
					ImprimerListeFactures01AvecDetail(ref strTempsDuSiteLocal);
				}
				ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strTempsDuSiteLocal.rcdTempsADO);
				// The PostScript file is closed before its size is checked, so every written
				// fragment counts in that check.
				ClassesDAO.ImprFact01.FermerFichierPSTransforme(ref strTempsDuSiteLocal.strImprPS);
				// The check tests the destination PostScript file for existence and size, and its
				// outcome decides between the warning and the PDF.
				bFileExistLocal = ClassesDAO.Library.bTesteExisteFichierTaille(strTempsDuSiteLocal.strImprPS.szPathFileNamePSDestination, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
				
				if( !strTempsDuSiteLocal.strFiltrePrcp01.strImprListeFact.bImprFactClotureDefinitiveFrm )
				{
					// An ordinary run with no output shows the "no data" message; a definitive
					// closing with no output stays silent.
					if( !bFileExistLocal )
					{
						string szTxt = "Aucune donnée à afficher.";
						ClassesDAO.CopyLibrary.DialogMess(true, szTxt, "Impression liste des factures");
					}
				}
				else
				{
					if( bFileExistLocal )
					{
						szPathArchivageLegalPdfEnCours = ClassesDAO.EtatsPdf01.szRenvPathArchivageLegalEtatsPdf(ref strTempsDuSiteLocal.strArg, ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteLocal.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm), strTempsDuSiteLocal.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
						
						//Calcul du nom du fichier
						szFileNamePdf = "Cloture_" + ClassesDAO.Library.szRenvAAAAMMJJWithPoint(ClassesDAO.CopyLibrary.vRechDateDebMois(strTempsDuSiteLocal.strFiltrePrcp01.strFiltreDatasEntete.vDateFin)) + "_";
						// The name takes the form "Cloture_", the first day of the end date's
						// month, "_", the end date, "_", the billing group code,
						// "_ListeDesFactures.pdf". An empty group code leaves two underscores side
						// by side.
						szFileNamePdf = szFileNamePdf + ClassesDAO.Library.szRenvAAAAMMJJWithPoint(strTempsDuSiteLocal.strFiltrePrcp01.strFiltreDatasEntete.vDateFin) + "_";
						szFileNamePdf = szFileNamePdf + ClassesDAO.CopyLibrary.szNullVide(strTempsDuSiteLocal.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation) + "_";
						szFileNamePdf = szFileNamePdf + "ListeDesFactures";
						
						szFileNamePdf = szFileNamePdf + ".pdf";
						// The PDF is generated from the closed PostScript file into the legal
						// archive folder chosen from the entity code and the end date.
						ClassesDAO.EtatsPdf01.GenerationPDFGI2WithFilePS(ref strTempsDuSiteLocal.strArg, szPathArchivageLegalPdfEnCours, szFileNamePdf, strTempsDuSiteLocal.strImprPS.szPathFileNamePSDestination, false, false, true);
					}
				}
				//WWWPSG-0003 EXPORT VERS EXCEL A LA PLACE DE CERTAINES SORTIES PS   FIN
				
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strTempsDuSiteLocal.strArg.strTbaSql);
			}
		}
		
	}
}
