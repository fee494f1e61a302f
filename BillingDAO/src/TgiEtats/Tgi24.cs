/*
 * Fills the temporary table TempObligationLegale with legal obligation rows for a report, driven
 * by filters held in a StruObligLegales structure that every step shares by ref. The two public
 * entry points build that structure and call RemplirTol. RemplirTol empties the table and has
 * RenvQrySelectWhereOlg store the select list, joins, paging key and WHERE text. It then reads the
 * source in one pass or in bounded ranges, and RemplirTolBoucle copies each row across. Last,
 * FiltrerCollabosEquipeTol deletes rows for staff outside the chosen team head's teams, and the
 * full labels are refreshed. The order matters: the query parts must exist before the count, and
 * the destination recordset must be closed before the delete and update statements run.
 */
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;

namespace BillingDAO.TgiEtats
{
	public class Tgi24
	{
		/// <summary>
		/// Supplies the screen counter and status messages, and the application filter state that
		/// the first entry point reads.
		/// </summary>
		private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO
		{
			get;
			set;
		}
		/// <summary>
		/// Gives access to the SQL text helpers, the recordset and connection helpers, and the
		/// temp-table helpers that every method here relies on.
		/// </summary>
		private BillingDAO.Libraries.ClassesDAO ClassesDAO
		{
			get;
			set;
		}

		private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01
		{
			get;
			set;
		}

		/// <summary>
		/// Both dependencies are stored as given, and RenvQrySelectCtrl01 is built from the same
		/// pair, so they share one set of helpers.
		/// </summary>
		public Tgi24(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
		}

		/// <summary>
		/// Returns true when the staff member with code vszCodeCollaboArg belongs to at least one
		/// team that the team head vszRspEquipeArg is also part of. Returns false when the team
		/// head is in no team.
		/// </summary>
		public bool bTesteCollaboAppartientEquipeRsp(ref BillingDAO.ConstantsTypes.StruArg strArgArg, string vszCodeCollaboArg, string vszRspEquipeArg)
		{
			// bFin marks the end of the team recordset and bAppartient marks a hit; the loop below
			// stops on either one.
			bool bFin = false;
			var rcdEquipes = new ADODB.RecordsetClass();
			var rcdNbre = new ADODB.RecordsetClass();
			bool bAppartient = false;
			// The first query lists each team record number linked to the team head's staff code,
			// with duplicates removed. For example, a head linked to teams 4 and 7 gives two rows,
			// and each row then gets its own count query.
			string szSql = "Select Distinct Eqc01.eqcNoEnregEqu ";
			szSql += "From EquipeCollabo As Eqc01 ";
			szSql = szSql + "Inner Join Collaborateurs As Col01 ON (Col01.colNoEnreg = Eqc01.eqcNoEnregCol) " + Strings.Space(1) + "Where" + Strings.Space(1);
			szSql += "Col01.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(vszRspEquipeArg, false);
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdEquipes, szSql, strArgArg);
			// With no team rows the loop is skipped, bAppartient stays false, and the recordset is
			// still closed before returning.
			if (rcdEquipes.RecordCount > 0)
			{
				rcdEquipes.MoveFirst();
				bFin = false;
				// Stops at the first team that matches, so no further count queries run after a
				// hit.
				while (!bFin && !bAppartient)
				{
					if (!rcdEquipes.EOF)
					{
						// Counts the links between the current team and the staff code. For the
						// example teams, a count of 0 for team 4 moves on to team 7, and a count
						// of 1 there sets bAppartient and ends the loop.
						szSql = "Select count(*) As Nbre002 From EquipeCollabo As Eqc01 ";
						szSql = szSql + "Inner Join Collaborateurs As Col01 ON (Col01.colNoEnreg = Eqc01.eqcNoEnregCol) " + "Where Eqc01.eqcNoEnregEqu = ";
						szSql = szSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdEquipes, "eqcNoEnregEqu"), false) + " And Col01.colCodeCollabo = ";
						szSql += ClassesDAO.Library.szRenvChaineSQL(vszCodeCollaboArg, false);
						ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdNbre, szSql, strArgArg);
						// lNullZero turns a null count into 0, so a missing value reads as "not a
						// member".
						if (rcdNbre.RecordCount > 0 && ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdNbre, "Nbre002")) > 0)
						{
							bAppartient = true;
						}
						// rcdNbre is reused on every pass, so it is closed here before the next
						// team opens it again.
						rcdNbre.Close();
						// The cursor moves on even after a hit, but the loop test then exits
						// because bAppartient is true.
						rcdEquipes.MoveNext();
					}
					else
					{
						bFin = true;
					}
				}
			}
			rcdEquipes.Close();
			return bAppartient;
		}

		/// <summary>
		/// Removes temp rows whose planned staff is not in any team of the team head given in the
		/// staff filter. It works only on rows this run has already written.
		/// </summary>
		private void FiltrerCollabosEquipeTol(ref BillingDAO.ConstantsTypes.StruObligLegales strObligLegalesArg)
		{
			bool bFin = false;
			string szSql = "";
			var rcdCollabos = new ADODB.RecordsetClass();
			// Without a team head code the method does nothing and every transferred row stays.
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreCollabos.vszCodeResponsableEquipe01))
			{
				// tolLibelleCollaborateurPrevu holds either the staff name or, when no name was
				// found, the staff code. Joining on the name recovers the code, and IsNull falls
				// back to the label itself, which covers the rows where the code was stored.
				szSql = "Select Distinct tolLibelleCollaborateurPrevu, IsNull(Col01.colCodeCollabo, TempObligationLegale.tolLibelleCollaborateurPrevu) As CodeCol01 ";
				szSql += "From TempObligationLegale Left Join Collaborateurs As Col01 On (Col01.colNomCollabo = TempObligationLegale.tolLibelleCollaborateurPrevu)";
				// The helper's WHERE text limits the read to this run's rows. The delete below
				// appends " And ..." to the same text, so that text must already hold a WHERE
				// clause with at least one condition.
				szSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempObligationLegale(strObligLegalesArg.strArg, "TempObligationLegale");
				ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdCollabos, szSql, strObligLegalesArg.strArg);
				if (rcdCollabos.RecordCount > 0)
				{
					rcdCollabos.MoveFirst();
					bFin = false;
					while (!bFin)
					{
						if (rcdCollabos.EOF)
						{
							bFin = true;
							break;
						}
						// Each distinct label is tested once against the team head. The read
						// recordset stays open while the matching rows are deleted with a separate
						// statement.
						if (!bTesteCollaboAppartientEquipeRsp(ref strObligLegalesArg.strArg, ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdCollabos, "CodeCol01"), strObligLegalesArg.strFiltrePrcp01.strFiltreCollabos.vszCodeResponsableEquipe01))
						{
							// Deletes every temp row for this staff value still inside the
							// caller's temp-table scope, so one failed team test drops all of that
							// person's obligations from the report.
							szSql = "Delete From TempObligationLegale";
							szSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempObligationLegale(strObligLegalesArg.strArg, "TempObligationLegale");
							szSql = szSql + Strings.Space(1) + "And" + Strings.Space(1) + "TempObligationLegale.tolLibelleCollaborateurPrevu = " + ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdCollabos, "tolLibelleCollaborateurPrevu"), false);
							ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strObligLegalesArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
						}
						rcdCollabos.MoveNext();
					}
				}
				rcdCollabos.Close();
			}
		}

		/// <summary>
		/// Builds the report query as separate text pieces and stores them in strRuptBclePro,
		/// without running anything. The pieces are the select list, the FROM clause with its
		/// joins, the paging alias and key column, and the combined WHERE text.
		/// </summary>
		private void RenvQrySelectWhereOlg(ref BillingDAO.ConstantsTypes.StruObligLegales strObligLegalesArg)
		{
			string szQryWhere = "";
			string szQryWhereMissions = "";
			string szQry = "";
			// RemplirTolBoucle reads these columns by name, including the aliases nomCol,
			// libelleProduit and olgLibelle4000. A column renamed or removed here must change
			// there too.
			szQry = "Select V01.olrNoEnreg, V01.olrDatePrevue, ";
			szQry += "V01.olrDatePrevueCalculee, V01.olrDatePrevueModifiee, \r\n";
			szQry += "V01.olrDateRealisation, V01.olrCodeCollaborateurPrevu, \r\n";
			szQry += "V01.olrCodeCollaborateurRealise, V01.olrNoEnregCpcDestReal, V01.olrRefGuidCpcDestReal, ";
			szQry += "V01.olgNoEnreg, \r\n";
			szQry += "V01.olrObligationRealisee, V01.olrObligationTenueParClient, \r\n";
			szQry += "V01.olrCodeDossier, V01.clpPeriodiciteDate, V01.olgLibelleSimplifie, \r\n";
			szQry += "V01.obcLibelle, V01.obcCodeReferenceCoala, V01.prdCodeProduit, \r\n";
			szQry += "V01.olgLibelle4000, ";
			szQry += "V01.libelleProduit, \r\n";
			szQry += "Dos01.dosNomDossier, Col02.colNomCollabo as nomCol, \r\n";
			szQry += "Olg01.olgLibelle, Olg01.olgNomDeclaration, \r\n";
			szQry += "Cpc01.cpcNomComplet \r\n";
			// The select list, source joins, key column and WHERE text are stored in the loop
			// structure instead of being run here; the paged reading loop puts them together
			// later.
			strObligLegalesArg.strRuptBclePro.szDebQry = szQry;
			// Every join is a left join, so an obligation row stays even without a matching file,
			// staff member, contact or obligation record. Col02 is the planned staff member, used
			// for nomCol and the blocked filter. Col03 is the signing expert reached through
			// DossierSuppl, used for the expert filter.
			szQry = "viewObligationLegale01 As V01 \r\n";
			szQry += "Left Join Dossiers As Dos01 On ";
			szQry += "(Dos01.dosCodeDossier = V01.olrCodeDossier) \r\n";
			szQry += "Left Join DossierSuppl As Dop01 On ";
			szQry += "(Dop01.dopNoEnregDos = V01.olrNoEnregDos) \r\n";
			szQry += "Left Join Collaborateurs As Col02 On ";
			szQry += "(Col02.colCodeCollabo = V01.olrCodeCollaborateurPrevu) \r\n";
			szQry += "Left Join Collaborateurs As Col03 On ";
			szQry += "(Col03.colNoEnreg = Dop01.dopNoEnregColExpertComptableSignataire) \r\n";
			szQry += "Left Join C_PE_Contact As Cpc01 On ";
			szQry += "(Cpc01.cpcNoEnreg = V01.olrNoEnregCpcDestReal) \r\n";
			szQry += "Left Join ObligationLegale As Olg01 On ";
			szQry += "(Olg01.olgNoEnreg = V01.olgNoEnreg) ";
			strObligLegalesArg.strRuptBclePro.szTableName = szQry;
			strObligLegalesArg.strRuptBclePro.szAliasName = "";
			strObligLegalesArg.strRuptBclePro.szAliasNameForBornes = "V01";
			// Paging runs on the view's record number, so the bounds are applied through alias
			// V01.
			strObligLegalesArg.strRuptBclePro.szFieldName = "olrNoEnreg";
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive))
			{
				// Archive filter on client files: 1 keeps only files not archived, 2 keeps only
				// archived ones; a null flag counts as not archived.
				int? viGrpArchive = strObligLegalesArg.strFiltrePrcp01.strFiltreDossiers.viGrpDosArchive;
				if (viGrpArchive.HasValue)
				{
					switch (viGrpArchive.GetValueOrDefault())
					{
					case 1:
						// Every condition below is preceded by a call to AjoutAndSqlWhereFrm on
						// the same string. A new condition should keep this pairing so it joins
						// correctly with what is already there.
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
						szQryWhere = szQryWhere + "IsNull(Dos01.dosArchive, 0)" + Strings.Space(1) + "=" + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
						break;
					case 2:
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
						szQryWhere = szQryWhere + "IsNull(Dos01.dosArchive, 0)" + Strings.Space(1) + "<>" + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
						break;
					}
				}
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive))
			{
				// Same three-way choice for staff: 1 keeps unblocked staff, 2 keeps blocked staff,
				// any other value applies no filter.
				int? viGrpArchive = strObligLegalesArg.strFiltrePrcp01.strFiltreCollabos.viGrpColArchive;
				if (viGrpArchive.HasValue)
				{
					switch (viGrpArchive.GetValueOrDefault())
					{
					case 1:
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
						szQryWhere = szQryWhere + "IsNull(Col02.colEstBloque, 0)" + Strings.Space(1) + "=" + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
						break;
					case 2:
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
						szQryWhere = szQryWhere + "IsNull(Col02.colEstBloque, 0)" + Strings.Space(1) + "<>" + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
						break;
					}
				}
			}
			// The start and end dates are inclusive bounds on the planned date, and each applies
			// on its own. With only a start date set, every row from that date onward is kept.
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
				szQryWhere = szQryWhere + "V01.olrDatePrevue >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strObligLegalesArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
				szQryWhere = szQryWhere + "V01.olrDatePrevue <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strObligLegalesArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
			}
			int? viGrpFiltre = strObligLegalesArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier;
			if (viGrpFiltre.HasValue)
			{
				// 1 means all client files, 2 one file code, 3 a code range; each end of the range
				// is optional, so a range with only a start is open-ended.
				switch (viGrpFiltre.GetValueOrDefault())
				{
				case 1:
					break;
				case 2:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
						szQryWhere = szQryWhere + "V01.olrCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strObligLegalesArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
					}
					break;
				case 3:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
						szQryWhere = szQryWhere + "V01.olrCodeDossier >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strObligLegalesArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, false);
					}
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
						szQryWhere = szQryWhere + "V01.olrCodeDossier <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strObligLegalesArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, false);
					}
					break;
				}
			}
			// Filters on the file manager code held in Dos01, so rows without a matching file drop
			// out once this filter is set.
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
				szQryWhere = szQryWhere + "Dos01.dosResponsableDossier = " + ClassesDAO.Library.szRenvChaineSQL(strObligLegalesArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01, false);
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm))
			{
				// These conditions are written into szQryWhereMissions and not into szQryWhere because they name the
				// mission alias Mis01, which only exists inside the subquery built below.
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMissions);
				szQryWhereMissions = szQryWhereMissions + "Mis01.grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(strObligLegalesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
			}
			// Each mission condition is added only when its code is set, so an empty field widens
			// the match instead of blocking it.
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMissions);
				szQryWhereMissions = szQryWhereMissions + "Mis01.misResponsableMission = " + ClassesDAO.Library.szRenvChaineSQL(strObligLegalesArg.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01, false);
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhereMissions);
				szQryWhereMissions = szQryWhereMissions + "Mis01.misCollaborateurMission = " + ClassesDAO.Library.szRenvChaineSQL(strObligLegalesArg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01, false);
			}
			// Mission-based filters are gathered apart and applied through one subquery on the
			// file number, so a file matches when any one of its missions meets all of them
			// together.
			if (Strings.Len(szQryWhereMissions) > 0)
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
				szQryWhere = szQryWhere + "V01.olrNoEnregDos In (Select Mis01.misNoEnregDos From viewMissions03 As Mis01" + " Where " + szQryWhereMissions + ")";
			}
			// Matches the signing expert through Col03, whose join goes through DossierSuppl. A
			// file without that supplement row therefore fails this filter.
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
				szQryWhere = szQryWhere + "Col03.colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(strObligLegalesArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier, false);
			}
			// viGrpFiltre is reused for the staff choice, with the same 1/2/3 meaning as the file
			// choice. These tests apply to the planned staff code, whereas the team filter later
			// works on the stored label.
			viGrpFiltre = strObligLegalesArg.strFiltrePrcp01.strFiltreCollabos.viGrpCollaborateurChoisi;
			if (viGrpFiltre.HasValue)
			{
				switch (viGrpFiltre.GetValueOrDefault())
				{
				case 1:
					break;
				case 2:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
						szQryWhere = szQryWhere + "V01.olrCodeCollaborateurPrevu = " + ClassesDAO.Library.szRenvChaineSQL(strObligLegalesArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaborateur, false);
					}
					break;
				case 3:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
						szQryWhere = szQryWhere + "V01.olrCodeCollaborateurPrevu >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strObligLegalesArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboDeb, false);
					}
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
						szQryWhere = szQryWhere + "V01.olrCodeCollaborateurPrevu <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strObligLegalesArg.strFiltrePrcp01.strFiltreCollabos.vszCodeCollaboFin, false);
					}
					break;
				}
			}
			// The group switch is read from strFiltreOlg, but the product codes it compares come
			// from strFiltreDatasEntete.
			viGrpFiltre = strObligLegalesArg.strFiltrePrcp01.strFiltreOlg.viGrpActiviteSaisieTemps;
			if (viGrpFiltre.HasValue)
			{
				switch (viGrpFiltre.GetValueOrDefault())
				{
				case 1:
					break;
				case 2:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
						szQryWhere = szQryWhere + "V01.prdCodeProduit = " + ClassesDAO.Library.szRenvChaineSQL(strObligLegalesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduit, false);
					}
					break;
				case 3:
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitDeb))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
						szQryWhere = szQryWhere + "V01.prdCodeProduit >=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strObligLegalesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitDeb, false);
					}
					if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitFin))
					{
						ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
						szQryWhere = szQryWhere + "V01.prdCodeProduit <=" + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(strObligLegalesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeProduitFin, false);
					}
					break;
				}
			}
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreDossiers.vszGroupeDossier))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
				szQryWhere = szQryWhere + "Dos01.dosGroupeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strObligLegalesArg.strFiltrePrcp01.strFiltreDossiers.vszGroupeDossier, false);
			}
			// Keeps only obligations whose recipient contact record number equals the chosen one.
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreOlg.vlNoEnregDestinataireOlgContactFrm))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
				szQryWhere = szQryWhere + "V01.olrNoEnregCpcDestReal = " + ClassesDAO.Library.szRenvNbreSQLInteger(strObligLegalesArg.strFiltrePrcp01.strFiltreOlg.vlNoEnregDestinataireOlgContactFrm, false);
			}
			viGrpFiltre = strObligLegalesArg.strFiltrePrcp01.strFiltreOlg.viGrpObligationLegale;
			if (viGrpFiltre.HasValue)
			{
				// Only group value 2 with an obligation number set adds a condition; any other
				// value leaves the obligation unfiltered.
				if (viGrpFiltre == 2 && !ClassesDAO.CopyLibrary.bTesteIsNull(strObligLegalesArg.strFiltrePrcp01.strFiltreOlg.vlNoEnregObligationLegale))
				{
					ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
					szQryWhere = szQryWhere + "V01.olgNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strObligLegalesArg.strFiltrePrcp01.strFiltreOlg.vlNoEnregObligationLegale, false);
				}
			}
			viGrpFiltre = strObligLegalesArg.strFiltrePrcp01.strFiltreOlg.viGrpStatutOlg;
			if (viGrpFiltre.HasValue)
			{
				switch (viGrpFiltre.GetValueOrDefault())
				{
				// Status 1 keeps obligations done, 2 keeps those not done; a null done flag counts
				// as not done.
				case 1:
					ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
					szQryWhere = szQryWhere + "IsNull(V01.olrObligationRealisee, 0)" + Strings.Space(1) + "=" + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
					break;
				case 2:
					ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
					szQryWhere = szQryWhere + "IsNull(V01.olrObligationRealisee, 0)" + Strings.Space(1) + "=" + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
					break;
				}
			}
			viGrpFiltre = strObligLegalesArg.strFiltrePrcp01.strFiltreOlg.viGrpTenueOlg;
			if (viGrpFiltre.HasValue)
			{
				switch (viGrpFiltre.GetValueOrDefault())
				{
				// 1 keeps obligations not kept by the client, 2 keeps those kept by the client;
				// null counts as not kept.
				case 1:
					ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
					szQryWhere = szQryWhere + "IsNull(V01.olrObligationTenueParClient, 0)" + Strings.Space(1) + "=" + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(0, false);
					break;
				case 2:
					ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
					szQryWhere = szQryWhere + "IsNull(V01.olrObligationTenueParClient, 0)" + Strings.Space(1) + "=" + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
					break;
				}
			}
			// A periodicity of 100 or 0 (null counts as 0) means no periodicity filter; any other
			// value must equal the row's periodicity, with a null periodicity read as 0.
			if (ClassesDAO.CopyLibrary.lNullZero(strObligLegalesArg.strFiltrePrcp01.strFiltreOlg.viGrpPeriodiciteOlg) != 100 && ClassesDAO.CopyLibrary.lNullZero(strObligLegalesArg.strFiltrePrcp01.strFiltreOlg.viGrpPeriodiciteOlg) != 0)
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
				szQryWhere = szQryWhere + "IsNull(V01.clpPeriodiciteDate, 0)" + Strings.Space(1) + "=" + Strings.Space(1) + ClassesDAO.Library.szRenvNbreSQLInteger(strObligLegalesArg.strFiltrePrcp01.strFiltreOlg.viGrpPeriodiciteOlg, false);
			}
			// Family tests are collected in their own string and joined with AjoutOrSqlWhereFrm,
			// so ticking several families keeps rows from any of them.
			string szQryWhereFamilles = "";
			if (strObligLegalesArg.strFiltrePrcp01.strSelFamilleOlg.bOlgComptable)
			{
				ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szQryWhereFamilles);
				szQryWhereFamilles += "(V01.obcCodeReferenceCoala = 'Comptable')";
			}
			if (strObligLegalesArg.strFiltrePrcp01.strSelFamilleOlg.bOlgFiscale)
			{
				ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szQryWhereFamilles);
				szQryWhereFamilles += "(V01.obcCodeReferenceCoala = 'Fiscale')";
			}
			if (strObligLegalesArg.strFiltrePrcp01.strSelFamilleOlg.bOlgJuridiqueOrdinaire)
			{
				ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szQryWhereFamilles);
				szQryWhereFamilles += "(V01.obcCodeReferenceCoala = 'Juridique')";
			}
			if (strObligLegalesArg.strFiltrePrcp01.strSelFamilleOlg.bOlgSociale)
			{
				ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szQryWhereFamilles);
				szQryWhereFamilles += "(V01.obcCodeReferenceCoala = 'SocialeSalaries')";
			}
			if (strObligLegalesArg.strFiltrePrcp01.strSelFamilleOlg.bOlgSocialeNonSalarie)
			{
				ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szQryWhereFamilles);
				szQryWhereFamilles += "(V01.obcCodeReferenceCoala = 'SocialeTNS')";
			}
			if (strObligLegalesArg.strFiltrePrcp01.strSelFamilleOlg.bOlgMemoPersonnel)
			{
				ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szQryWhereFamilles);
				szQryWhereFamilles += "(V01.obcCodeReferenceCoala = 'Memo')";
			}
			if (Strings.Len(szQryWhereFamilles) > 0)
			{
				// The OR-joined family tests are wrapped in parentheses so that they bind as one
				// term when ANDed with the other conditions.
				szQryWhereFamilles = "(" + szQryWhereFamilles + ")";
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
				szQryWhere += szQryWhereFamilles;
			}
			else
			{
				// With no obligation family ticked, the filter keeps only rows whose family
				// reference is null, not every row; ticking none is a narrowing choice, not "no
				// filter".
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
				szQryWhere += "V01.obcCodeReferenceCoala Is Null";
			}
			// Only this assignment publishes the WHERE text. Because the family term is added in
			// both branches, szQryWhereAll is never empty, even when no other filter is set.
			strObligLegalesArg.strRuptBclePro.szQryWhereAll = szQryWhere;
		}

		private void RemplirTol(ref BillingDAO.ConstantsTypes.StruObligLegales strObligLegalesArg)
		{
			// Opens the SQL Server connection held in strArg that the whole fill uses. It is
			// closed again at the end of this method.
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strObligLegalesArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
			// The destination recordset is prepared before any row is added, and RemplirTolBoucle
			// writes into it across one or more passes.
			ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strObligLegalesArg.strRcdDestTol, strObligLegalesArg.strArg);
			// The temp table is emptied and the running record number reset before filling, so
			// tolNoEnreg numbers from 1 for each report run.
			ClassesDAO.SupprTablesTemp01.SupprTempObligationLegale(strObligLegalesArg.strArg);
			strObligLegalesArg.lNoEnregTol = 0;
			// The query pieces must be stored in strRuptBclePro before the count call, because the
			// count and the paged reads are built from them.
			RenvQrySelectWhereOlg(ref strObligLegalesArg);
			// When the count check asks for bounded reading, rows are fetched one range at a time
			// until the loop flags its end; otherwise one full pass runs, and only if at least one
			// row was counted.
			if (ClassesDAO.LibraryBdd.bCpterEnregBeforeLireBcleWithStruRuptBclePro(ref strObligLegalesArg.strRuptBclePro, ref strObligLegalesArg.strArg))
			{
				// This method never sets bFinBcle, and neither does RemplirTolBoucle. The loop
				// therefore relies on the library's bound test to set it, and each range the test
				// reports is read once by RemplirTolBoucle.
				ClassesDAO.LibraryBdd.AvantDebutBouclePrincipaleWithStruRuptBclePro(ref strObligLegalesArg.strRuptBclePro);
				while (!strObligLegalesArg.strRuptBclePro.bFinBcle)
				{
					if (!ClassesDAO.LibraryBdd.bTesteFinBclePrincipaleBorneWithStruRuptBclePro(ref strObligLegalesArg.strRuptBclePro))
					{
						RemplirTolBoucle(ref strObligLegalesArg);
					}
				}
			}
			else if (strObligLegalesArg.strRuptBclePro.lNombreEnregPro > 0)
			{
				RemplirTolBoucle(ref strObligLegalesArg);
			}
			// The destination recordset must be closed before the team filter and the label
			// update, which work on the temp table with separate SQL statements.
			ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strObligLegalesArg.strRcdDestTol, strObligLegalesArg.strArg);
			// The team filter runs after the transfer because it works on the rows already written
			// rather than on the source query.
			FiltrerCollabosEquipeTol(ref strObligLegalesArg);
			// Runs after the team filter, so only rows that survived the delete are updated.
			string szSql = "UPDATE TempObligationLegale ";
			// Overwrites the full obligation label written during the transfer with the first 2400
			// characters taken straight from the obligation table.
			szSql += "Set TempObligationLegale.tolLibelleCompletObligation = SubString(ObligationLegale.olgLibelle, 1, 2400) ";
			szSql += "From TempObligationLegale, ObligationLegale";
			// The same scope text limits the update to this run's rows. The join condition is then
			// appended with " And ", relying on that scope text already opening a WHERE clause.
			szSql += ClassesDAO.RenvQryTablesTempo01.szRenvQryWhereTempObligationLegale(strObligLegalesArg.strArg, "TempObligationLegale");
			szSql += " And TempObligationLegale.tolNoEnregOlg = ObligationLegale.olgNoEnreg";
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strObligLegalesArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strObligLegalesArg.strArg.strTbaSql);
		}

		/// <summary>
		/// Opens the query for the current pass, which is either the whole set or one range, and
		/// writes one destination row per source row, numbering the rows through lNoEnregTol.
		/// </summary>
		private void RemplirTolBoucle(ref BillingDAO.ConstantsTypes.StruObligLegales strObligLegalesArg)
		{
			// Starting the last shown value at -100000 makes the first row always refresh the
			// counter.
			int lCompteurAffiche = -100000;
			// The query text comes from the pieces RenvQrySelectWhereOlg stored, plus whatever
			// bounds the loop library adds for the current range.
			string strQryFrm = ClassesDAO.LibraryBdd.szRenvQryForSelectBoucleWithStruRuptBclePro(ref strObligLegalesArg.strRuptBclePro);
			ClassesDAO.LibraryBdd.OpenRecordSetADODB(strObligLegalesArg.rcdOrigTol, strQryFrm, strObligLegalesArg.strArg);
			// Caps the destination buffer at 1000 pending rows; how they are flushed is handled by
			// the destination record helpers.
			strObligLegalesArg.strRcdDestTol.lCpteurRcdDestMaxi = 1000;
			if (strObligLegalesArg.rcdOrigTol.RecordCount > 0)
			{
				strObligLegalesArg.rcdOrigTol.MoveFirst();
				lCompteurAffiche = -100000;
				bool bFin = false;
				while (!bFin)
				{
					if (!strObligLegalesArg.rcdOrigTol.EOF)
					{
						// The number goes up before the insert, so the first row written gets 1.
						strObligLegalesArg.lNoEnregTol++;
						ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strObligLegalesArg.strRcdDestTol, strObligLegalesArg.strArg);
						// Each row is stamped with the current user id from strArg and with the
						// report's start and end dates, alongside the copied source columns.
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolNoPoste", strObligLegalesArg.strArg.GetUserIdCoalaFrm());
						ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolNoEnreg", strObligLegalesArg.lNoEnregTol);
						ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolDateDebFrm", strObligLegalesArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut);
						ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolDateFinFrm", strObligLegalesArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin);
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolDatePrevue", strObligLegalesArg.rcdOrigTol, "olrDatePrevue");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolDatePrevueCalculee", strObligLegalesArg.rcdOrigTol, "olrDatePrevueCalculee");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolDatePrevueModifiee", strObligLegalesArg.rcdOrigTol, "olrDatePrevueModifiee");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolDateRealisation", strObligLegalesArg.rcdOrigTol, "olrDateRealisation");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolCategorieObligation", strObligLegalesArg.rcdOrigTol, "obcLibelle");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolLibelleDestinataireObligation", strObligLegalesArg.rcdOrigTol, "cpcNomComplet");
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolCodeDossier", strObligLegalesArg.rcdOrigTol, "olrCodeDossier");
						// Where a readable name is missing, the code is stored in its place so the
						// report column is never blank when a code exists.
						if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strObligLegalesArg.rcdOrigTol, "dosNomDossier"))) > 0)
						{
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolLibelleDossier", strObligLegalesArg.rcdOrigTol, "dosNomDossier");
						}
						else
						{
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolLibelleDossier", strObligLegalesArg.rcdOrigTol, "olrCodeDossier");
						}
						// The full label is cut to its first 2400 characters, and a shorter label
						// is stored whole. Later, RemplirTol overwrites it from the obligation
						// table wherever an obligation record matches.
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolLibelleCompletObligation", Strings.Mid(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strObligLegalesArg.rcdOrigTol, "olgLibelle4000")), 1, 2400));
						// When the short label is empty, the first 255 characters of the
						// obligation label are used in its place.
						if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strObligLegalesArg.rcdOrigTol, "olgLibelleSimplifie"))) == 0)
						{
							ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolLibelleSimplifieObligation", Strings.Mid(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strObligLegalesArg.rcdOrigTol, "olgLibelle")), 1, 255));
						}
						else
						{
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolLibelleSimplifieObligation", strObligLegalesArg.rcdOrigTol, "olgLibelleSimplifie");
						}
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolNomDeclarationObligation", strObligLegalesArg.rcdOrigTol, "olgNomDeclaration");
						// Reads back the short label just stored in the destination row and
						// appends the obligation number, so two obligations with the same short
						// label still give distinct keys.
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolLibelleNoEnregOlg", Strings.Mid(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolLibelleSimplifieObligation"), 1, 240) + Convert.ToString(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strObligLegalesArg.rcdOrigTol, "olgNoEnreg")));
						ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolNoEnregOlg", strObligLegalesArg.rcdOrigTol, "olgNoEnreg");
						// The activity column shows the product label, or the product code when
						// the label is empty.
						if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strObligLegalesArg.rcdOrigTol, "libelleProduit"))) > 0)
						{
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolLibelleActiviteSaisieTemps", strObligLegalesArg.rcdOrigTol, "libelleProduit");
						}
						else
						{
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolLibelleActiviteSaisieTemps", strObligLegalesArg.rcdOrigTol, "prdCodeProduit");
						}
						// This name-or-code choice is what FiltrerCollabosEquipeTol later joins
						// back to Collaborateurs by name.
						if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(strObligLegalesArg.rcdOrigTol, "nomCol"))) > 0)
						{
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolLibelleCollaborateurPrevu", strObligLegalesArg.rcdOrigTol, "nomCol");
						}
						else
						{
							ClassesDAO.LibraryBdd.SetDbValueRcdToRcdADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolLibelleCollaborateurPrevu", strObligLegalesArg.rcdOrigTol, "olrCodeCollaborateurPrevu");
						}
						// A null done flag is shown as "Non fait".
						if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strObligLegalesArg.rcdOrigTol, "olrObligationRealisee")) == 0)
						{
							ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolStatutObligation", "Non fait");
						}
						else
						{
							ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolStatutObligation", "Fait");
						}
						// The periodicity number is turned into display text by a helper. A null
						// value is passed through as read.
						ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strObligLegalesArg.strRcdDestTol.rcdDest, "tolLibellePeriodicite", ClassesDAO.ObligationsLegales.szRenvPeriodiciteObligationLegales(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strObligLegalesArg.rcdOrigTol, "clpPeriodiciteDate")));
						// The new row is committed through the destination helper before the
						// counter check and the move to the next source row.
						ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strObligLegalesArg.strRcdDestTol, strObligLegalesArg.strArg);
						// The screen counter refreshes only once more than 30 rows have passed
						// since its last refresh, so the display does not slow the transfer.
						if (strObligLegalesArg.lNoEnregTol > lCompteurAffiche + 30)
						{
							ArgumentsDAO.AffCompteurInFrmMain01("Transferer obligations " + Convert.ToString(strObligLegalesArg.lNoEnregTol));
							lCompteurAffiche = strObligLegalesArg.lNoEnregTol;
						}
						strObligLegalesArg.rcdOrigTol.MoveNext();
					}
					else
					{
						bFin = true;
					}
				}
			}
			// The source recordset is closed even when it was empty, because RemplirTol may call
			// this method again for the next range.
			strObligLegalesArg.rcdOrigTol.Close();
		}

		/// <summary>
		/// Entry point that takes the connection arguments from strArgArg and the filters from the
		/// application-wide filter state in ArgumentsDAO.
		/// </summary>
		public void LancerEditionObligationsLegalesWithStruArg(BillingDAO.ConstantsTypes.StruArg strArgArg)
		{
			var strObligLegalesArg = new BillingDAO.ConstantsTypes.StruObligLegales(ArgumentsDAO, ClassesDAO);
			var appliFiltrePrcp = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
			// The structure is initialised before any field is assigned, so the values set below
			// are not reset.
			strObligLegalesArg.Initialize();
			ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
			// The message is shown before the temp table is emptied inside RemplirTol.
			ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
			strObligLegalesArg.strArg = strArgArg;
			// Filters come from the shared application filter state; the other entry point takes
			// them ready-made from the caller's structure.
			strObligLegalesArg.strFiltrePrcp01 = appliFiltrePrcp.GetStruFiltrePrcp01(ref ArgumentsDAO.strFiltrePrcp01);
			RemplirTol(ref strObligLegalesArg);
		}

		/// <summary>
		/// Entry point that copies strArg and the filters from strTbaTbqArg. Nothing is written
		/// back to strTbaTbqArg here.
		/// </summary>
		public void LancerEditionObligationsLegalesWithStruTbaTbq(ref BillingDAO.ConstantsTypes.StruTbaTbq strTbaTbqArg)
		{
			var strObligLegalesArg = new BillingDAO.ConstantsTypes.StruObligLegales(ArgumentsDAO, ClassesDAO);
			strObligLegalesArg.Initialize();
			strObligLegalesArg.strArg = strTbaTbqArg.strArg;
			ArgumentsDAO.PreparerAffMsgLigneStatusCoala();
			ArgumentsDAO.AffCompteurInFrmMain01("Suppression contenu table temporaire");
			strObligLegalesArg.strFiltrePrcp01 = strTbaTbqArg.strFiltrePrcp01;
			RemplirTol(ref strObligLegalesArg);
		}
	}
}
