/*
 * Saves one row of an invoice-line grid: decides whether it needs saving, runs its checks and
 * confirmations, writes it to the database and puts the stored values back on the row.
 * bTesterOneLineForForLstLigneFact copies the grid row into strModifyFacture.strOneLineLigFact,
 * opens the connection and calls EnregOneLineForLstLigneFact. That method looks up the mission
 * chain, fills a LignesFactures record, runs the update/insert statement and reloads the stored
 * line. Every method shares the StruRecondMission passed by ref, whose strModifyFacture flags tell
 * the caller which grids and totals to reload. Helpers compute derived amounts, move values
 * between the New, Old and Pcdt fields, read a recordset row, and build the ordering and select
 * text for the lines query.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using CalneLia.BillingCore;
using CalneLia.BillingCore.Database;
using LanvaFen.Tools;
using System.Data.Odbc;

namespace BillingDAO.Factures
{
	public partial class Factures02
	{
		/// <summary>
		/// Expects an open connection: the only caller shown opens the GI base before this call and
		/// closes it after. The argument is by ref, so the reloaded amounts, the new line number
		/// and the reload flags set here reach the caller.
		/// </summary>
		private void EnregOneLineForLstLigneFact( ref StruRecondMission strRecondMissionArg,  int lRowIndexArg)
		{
			ClsUpdateLignesFactures01 clsUpdateLignesFactures01 = new ClsUpdateLignesFactures01(ArgumentsDAO, ClassesDAO);
			string txtRequeteUpdate01;
			TableLignesFactures strTableLignesFacturesSelLocal01 = new Tables.TableLignesFactures();
			// Holds the mission, group, entity and dossier records found by the lookups below, and
			// is passed to the update class.
			StruTablesMission strTablesMissionFctLocal = new StruTablesMission();

			// Initialize runs before the first lookup, so fields a lookup does not fill keep their
			// initialized values.
			strTablesMissionFctLocal.Initialize();

			// Runs before any field is copied into the line record below, so any value it changes
			// in strRecondMissionArg reaches the saved line.
			bTesteTauxTVAForPHFOnLstLigneFact( ref strRecondMissionArg, false, false);
			// The annex and deposit grids need reloading exactly when confirmation decided to
			// delete their rows: a true deletion flag becomes a true reload flag.
			strRecondMissionArg.strModifyFacture.bRechargerTableauAnnexes = strRecondMissionArg.strModifyFacture.bSupprAnnexe;
			strRecondMissionArg.strModifyFacture.bRechargerTableauAcomptes = strRecondMissionArg.strModifyFacture.bSupprAcomptes;

			// The lookups form a chain, and each one reads a number filled by the one before it:
			// the mission by the row's new mission number, the group by the mission's group
			// number, the entity by the group's dossier number, then the dossier by the mission's
			// dossier number.
			strTablesMissionFctLocal.strMis.vlMisNoEnreg = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregMisNew;
			ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg( strRecondMissionArg.strArg, strTablesMissionFctLocal.strMis, strTablesMissionFctLocal.strMia, strTablesMissionFctLocal.strMic, strTablesMissionFctLocal.strMim);

			strTablesMissionFctLocal.strGrp.vlGrpNoEnreg = strTablesMissionFctLocal.strMis.vlMisNoEnregGrp;
			ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg( strRecondMissionArg.strArg, strTablesMissionFctLocal.strGrp, strTablesMissionFctLocal.strGra);
			ClassesDAO.DossiersCoala01.RechEnregInTablesForEntiteWithStruTableMissions( strRecondMissionArg.strArg, ref strTablesMissionFctLocal, strTablesMissionFctLocal.strGrp.vlGrpNoEnregDos);
			ClassesDAO.DossiersCoala01.RechEnregInTablesForDossierWithStruTableMissions( strRecondMissionArg.strArg, ref strTablesMissionFctLocal, strTablesMissionFctLocal.strMis.vlMisNoEnregDos);

			// Reset first, so fields not assigned below hold reset values rather than leftovers.
			RazStructTables.RazStruTableLignesFactures( strTableLignesFacturesSelLocal01);
			// Null or zero for a line that is not stored yet; that case is handled after the
			// statement runs, where the number is read from a counter.
			strTableLignesFacturesSelLocal01.vlLfaNoEnreg = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregLfa;
			// Ties the line to its invoice by both record number and GUID.
			strTableLignesFacturesSelLocal01.vlLfaNoEnregFac = strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg;
			strTableLignesFacturesSelLocal01.vszLfaRefGuidFac = strRecondMissionArg.strModifyFacture.strFac.vszFacGuid;

			// Takes the mission number and GUID from the mission record just looked up, not from
			// the grid row.
			strTableLignesFacturesSelLocal01.vlLfaNoEnregMis = strTablesMissionFctLocal.strMis.vlMisNoEnreg;
			strTableLignesFacturesSelLocal01.vszLfaRefGuidMis = strTablesMissionFctLocal.strMis.vszMisGuid;

			// Copies only the row's New values, so unsaved edits are what gets written.
			strTableLignesFacturesSelLocal01.vlLfaRang = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlRangNew;
			strTableLignesFacturesSelLocal01.vszLfaCodeStatistique = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeStatistiqueNew;
			strTableLignesFacturesSelLocal01.vlLfaNumeroOrdre = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNumeroOrdreNew;
			strTableLignesFacturesSelLocal01.vszLfaLibelle = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleLigneNew;
			strTableLignesFacturesSelLocal01.vlfLfaNombre = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfNbreNew;
			strTableLignesFacturesSelLocal01.vlfLfaMontant = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixTotalNew;
			strTableLignesFacturesSelLocal01.vlfLfaMontantEnDeviseEtrangere = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfMontantEnDeviseNew;
			strTableLignesFacturesSelLocal01.vlfLfaPrixUnitaire = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixUnitaireNew;
			strTableLignesFacturesSelLocal01.vlfLfaTauxTVA = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfTauxTVANew;
			strTableLignesFacturesSelLocal01.vszLfaCompte = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCompteNew;
			strTableLignesFacturesSelLocal01.vszLfaCodeSectionAnalytique = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeSectionAnalytiqueNew;
			strTableLignesFacturesSelLocal01.vlLfaNoEnregCof = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlLfaNoEnregCofNew;
			strTableLignesFacturesSelLocal01.vszLfaRefGuidCof = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLfaRefGuidCofNew;

			// Initialize clears the update object before its flags and records are set; setting
			// them first would lose them.
			clsUpdateLignesFactures01.Initialize();
			clsUpdateLignesFactures01.gbModifMontant = strRecondMissionArg.strModifyFacture.bModifMontant;
			clsUpdateLignesFactures01.gbSupprAnnexe = strRecondMissionArg.strModifyFacture.bSupprAnnexe;
			clsUpdateLignesFactures01.gbSupprAcompte = strRecondMissionArg.strModifyFacture.bSupprAcomptes;
			clsUpdateLignesFactures01.strFac = strRecondMissionArg.strModifyFacture.strFac;
			clsUpdateLignesFactures01.strLfa = strTableLignesFacturesSelLocal01;
			clsUpdateLignesFactures01.strTablesMission = strTablesMissionFctLocal;
			// The category travels only as a code on strCaf; this method sets no category number
			// on the line record.
			clsUpdateLignesFactures01.strCaf.vszCafCodeCategorie = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategorieNew;

			// Builds the statement text that calls the update/insert procedure. The decimal count
			// for the foreign currency is passed in so the amounts can be formatted with it.
			txtRequeteUpdate01 = clsUpdateLignesFactures01.szExecProcGIUpdateInsertLignesFactures( GetNbreDecimalesDeviseEtrangereFromStruRecondMission( ref  strRecondMissionArg, false));

			// Errors are set to show a dialog and end the program, so execution only continues
			// past this line after the statement ran.
			ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO( txtRequeteUpdate01, strRecondMissionArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

			// A row that had no line number before the save is a new line. Its number is read from
			// the user counter named MAJ_LIGNE_FACT, and this read happens only after the
			// statement has run.
			if( ClassesDAO.CopyLibrary.lNullZero( strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregLfa) == 0)
			{
				NumAutoUser01 numAutoUser01 = new NumAutoUser01(ArgumentsDAO, ClassesDAO);
				strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregLfa = numAutoUser01.lGetNombreNauCompteur( ref strRecondMissionArg.strArg, "MAJ_LIGNE_FACT", 1);
			}

			// The reload below looks the line up by this number, so it must be set first.
			strRecondMissionArg.strModifyFacture.strLfa.vlLfaNoEnreg = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregLfa;

			// When the stored line is found, quantity, unit price, total and foreign amount are
			// replaced by the stored values, so the row shows what was saved rather than what was
			// typed. A new line also gets its GUID here.
			if( ClassesDAO.RechEnregTables.bRechEnregTableLignesFacturesWithNoEnreg( strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.strLfa))
			{
				strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfNbreNew = strRecondMissionArg.strModifyFacture.strLfa.vlfLfaNombre;
				strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixUnitaireNew = strRecondMissionArg.strModifyFacture.strLfa.vlfLfaPrixUnitaire;
				strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixTotalNew = strRecondMissionArg.strModifyFacture.strLfa.vlfLfaMontant;
				strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfMontantEnDeviseNew = strRecondMissionArg.strModifyFacture.strLfa.vlfLfaMontantEnDeviseEtrangere;
				strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszGuidLfa = strRecondMissionArg.strModifyFacture.strLfa.vszLfaGuid;
			}

			// Runs after the line number is known, so the comment is saved against the saved line.
			EnregCommentaireOneLineForLstLigneFact( ref strRecondMissionArg, lRowIndexArg);

			// Every save, including one with no amount change, asks for the invoice totals to be
			// recomputed.
			strRecondMissionArg.strModifyFacture.bCalculerTotauxLignesFacture = true;

			// A changed amount makes the payment schedule grid reload.
			if( strRecondMissionArg.strModifyFacture.bModifMontant)
			{
				strRecondMissionArg.strModifyFacture.bRechargerTableauEcheancier = true;
			}

			// The whole lines grid reloads only when an amount changed and the invoice has a
			// percentage category.
			if( strRecondMissionArg.strModifyFacture.bModifMontant && strRecondMissionArg.strModifyFacture.bExistCatWithPourcentage)
			{
				strRecondMissionArg.strModifyFacture.bRechargerTableauLignesFactures = true;
			}

			// This flag alone also forces the lines grid to reload.
			if( strRecondMissionArg.strModifyFacture.bModifPuCORCRF)
			{
				strRecondMissionArg.strModifyFacture.bRechargerTableauLignesFactures = true;
			}
		}

		/// <summary>
		/// Returns true when the row needs no save or was saved, and false when a check or a
		/// confirmation fails. dialogMessArg is passed on to the data check and the annex
		/// confirmation.
		/// </summary>
		public bool bTesterOneLineForForLstLigneFact( ref StruRecondMission strRecondMissionArg, int lRowIndexArg, bool bDialogMessArg)
		{
			// Starts true, so an unchanged row that is already stored returns true without
			// touching the database.
			bool bTesterOneLineForForLstLigneFact = true;

			bool bModifyLocal01 = false;

			// All later steps read strModifyFacture.strOneLineLigFact, so the grid row at
			// lRowIndexArg must be copied into it first.
			TransfertOneLineOnStruOneLineLigFactDataGrid( ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, lRowIndexArg);
			
			if( bLigneModifieeForLstLigneFactDataGrid( ref strRecondMissionArg.strModifyFacture.strOneLineLigFact))
			{
				bModifyLocal01 = true;
			}
			else
			{
				// A row with no line number is saved even when nothing in it changed, so a new
				// blank-looking line is still inserted.
				if ( ClassesDAO.CopyLibrary.lNullZero( strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregLfa) == 0)
				{
					bModifyLocal01 = true;
				}
			}

			if ( bModifyLocal01)
			{
				// When this check fails, the row is left as typed and false is returned; no values
				// are restored.
				bTesterOneLineForForLstLigneFact = bTesterDatasLstLigneFact01( ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, ref strRecondMissionArg, lRowIndexArg, bDialogMessArg);

				if ( bTesterOneLineForForLstLigneFact)
				{
					// The deposit confirmation runs only when the annex confirmation succeeds.
					bTesterOneLineForForLstLigneFact = bTesteConfirmeSupprAnnexe( ref  strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, bDialogMessArg);

					if( bTesterOneLineForForLstLigneFact)
					{
						bTesterOneLineForForLstLigneFact = bTesteConfirmeSupprAcomptes( ref  strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true);
					}

					// A refused confirmation puts the Old values back into New and shows them in
					// the grid row, undoing the user's edit.
					if( !bTesterOneLineForForLstLigneFact)
					{
						RemettreOldValuesOnStruOneLineLigFact(ref strRecondMissionArg.strModifyFacture.strOneLineLigFact);
						TransfertStruOneLineLigFactDataGridOnOneLineDataGrid( ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
					}
				}

				// --------------------------------------------------------------------------
				//	Enreg datas tested dans BD
				if( bTesterOneLineForForLstLigneFact)
				{
					// The connection is opened only for a row that passed every check, and it
					// stays open while the line and its comment are saved.
					ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO( strRecondMissionArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
					
					EnregOneLineForLstLigneFact( ref  strRecondMissionArg, lRowIndexArg);

					// After the save, New becomes Old, so the next comparison sees this row as
					// unchanged. The grid row is then refreshed with the reloaded values.
					SetNewValuesToOldValuesOnStruOneLineLigFact( ref strRecondMissionArg.strModifyFacture.strOneLineLigFact);
					TransfertStruOneLineLigFactDataGridOnOneLineDataGrid( ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, false, lRowIndexArg);

					ClassesDAO.LibraryBdd.CloseBaseSqlServerADO( strRecondMissionArg.strArg.strTbaSql);
				}
				// --------------------------------------------------------------------------
			}

			return bTesterOneLineForForLstLigneFact;
		}

	
		/// <summary>
		/// Sets the foreign-currency amount to the total divided by the invoice's conversion rate,
		/// rounded to the currency's decimal count. Example: total 120 at rate 1.2 gives 100. The
		/// amount is null when the invoice is not entered in a foreign currency, or when the rate
		/// reads as zero through lfNullZero, which keeps the division away from zero.
		/// </summary>
		private void CalcMontantEnDeviseNew( ref StruRecondMission strRecondMissionArg)
		{
			if( strRecondMissionArg.strModifyFacture.bFactureSaisieDeviseEtrangere)
			{
				if( ClassesDAO.CopyLibrary.lfNullZero( strRecondMissionArg.strModifyFacture.strFac.vlfFacTauxConversionDeviseEtrangere) != 0)
				{
					strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfMontantEnDeviseNew = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixTotalNew) / ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strFac.vlfFacTauxConversionDeviseEtrangere), GetNbreDecimalesDeviseEtrangereFromStruRecondMission( ref strRecondMissionArg, true));
				}
				else
				{
					strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfMontantEnDeviseNew = null;
				}
			}
			else
			{
				strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfMontantEnDeviseNew= null;
			}
		}

		/// <summary>
		/// Sets the unit price to the total divided by the quantity, with no rounding. Example:
		/// total 250 for quantity 4 gives 62.5. A quantity that reads as zero through lfNullZero
		/// leaves the unit price null instead of dividing.
		/// </summary>
		private void CalcPrixVenteUnitaireNew( ref StruOneLineLigFact strOneLineLigFactArg)
		{
			if( ClassesDAO.CopyLibrary.lfNullZero( strOneLineLigFactArg.vlfNbreNew) != 0)
			{
				strOneLineLigFactArg.vlfPrixUnitaireNew = ClassesDAO.CopyLibrary.lfNullZero( strOneLineLigFactArg.vlfPrixTotalNew) / ClassesDAO.CopyLibrary.lfNullZero( strOneLineLigFactArg.vlfNbreNew);
			}
			else
			{
				strOneLineLigFactArg.vlfPrixUnitaireNew = null;
			}
		}

		#region "-------"	
		/// <summary>
		/// Undoes edits by copying each Old value back into its New field; the Pcdt fields are
		/// reset to Old as well. The line number, line GUID and viLfaGenerFactu are not touched.
		/// The field list must match SetNewValuesToOldValuesOnStruOneLineLigFact, or a field would
		/// be missed by one direction.
		/// </summary>
		private void RemettreOldValuesOnStruOneLineLigFact( ref StruOneLineLigFact strOneLineLigFactArg)
		{
			strOneLineLigFactArg.vszCodeCategorieNew = strOneLineLigFactArg.vszCodeCategorieOld;
			strOneLineLigFactArg.vszCodeCategoriePcdt = strOneLineLigFactArg.vszCodeCategorieOld;
			strOneLineLigFactArg.vszCodeCommentaireNew = strOneLineLigFactArg.vszCodeCommentaireOld;
			strOneLineLigFactArg.vszLibelleMissionNew = strOneLineLigFactArg.vszLibelleMissionOld;
			strOneLineLigFactArg.vszCodeMillesimeNew = strOneLineLigFactArg.vszCodeMillesimeOld;
			strOneLineLigFactArg.vszLibelleLigneNew = strOneLineLigFactArg.vszLibelleLigneOld;
			strOneLineLigFactArg.vlfNbreNew = strOneLineLigFactArg.vlfNbreOld;
			strOneLineLigFactArg.vlfPrixUnitaireNew = strOneLineLigFactArg.vlfPrixUnitaireOld;
			strOneLineLigFactArg.vlfPrixTotalNew = strOneLineLigFactArg.vlfPrixTotalOld;
			strOneLineLigFactArg.vlfMontantEnDeviseNew = strOneLineLigFactArg.vlfMontantEnDeviseOld;
			strOneLineLigFactArg.vlfTauxTVANew = strOneLineLigFactArg.vlfTauxTVAOld;
			strOneLineLigFactArg.vszCodeCompteNew = strOneLineLigFactArg.vszCodeCompteOld;
			strOneLineLigFactArg.vszCodeComptePcdt = strOneLineLigFactArg.vszCodeCompteOld;
			strOneLineLigFactArg.vszCodeSectionAnalytiqueNew = strOneLineLigFactArg.vszCodeSectionAnalytiqueOld;
			strOneLineLigFactArg.vszCodeSectionAnalytiquePcdt = strOneLineLigFactArg.vszCodeSectionAnalytiqueOld;
			strOneLineLigFactArg.vszLibelleSectionAnalytiqueNew = strOneLineLigFactArg.vszLibelleSectionAnalytiqueOld;
			strOneLineLigFactArg.vszLibelleSectionAnalytiquePcdt = strOneLineLigFactArg.vszLibelleSectionAnalytiqueOld;
			strOneLineLigFactArg.vlNumeroOrdreNew = strOneLineLigFactArg.vlNumeroOrdreOld;
			strOneLineLigFactArg.vszCodeStatistiqueNew = strOneLineLigFactArg.vszCodeStatistiqueOld;
			strOneLineLigFactArg.vlRangNew = strOneLineLigFactArg.vlRangOld;
			strOneLineLigFactArg.vszCodeGroupeFacturationNew = strOneLineLigFactArg.vszCodeGroupeFacturationOld;
			strOneLineLigFactArg.vszCodeMissionNew = strOneLineLigFactArg.vszCodeMissionOld;
			strOneLineLigFactArg.vlNoEnregMisNew = strOneLineLigFactArg.vlNoEnregMisOld;
			strOneLineLigFactArg.vlNoEnregGrpNew = strOneLineLigFactArg.vlNoEnregGrpOld;
			strOneLineLigFactArg.vlNoEnregMicNew = strOneLineLigFactArg.vlNoEnregMicOld;
			strOneLineLigFactArg.vlNoEnregMimNew = strOneLineLigFactArg.vlNoEnregMimOld;
			strOneLineLigFactArg.vlLfaNoEnregCofNew = strOneLineLigFactArg.vlLfaNoEnregCofOld;
			strOneLineLigFactArg.vszLfaRefGuidCofNew = strOneLineLigFactArg.vszLfaRefGuidCofOld;
			strOneLineLigFactArg.vszLibelleCommentaireNew = strOneLineLigFactArg.vszLibelleCommentaireOld;
			strOneLineLigFactArg.vlNoEnregCafNew = strOneLineLigFactArg.vlNoEnregCafOld;
			strOneLineLigFactArg.vszLibelleMissionPcdt = strOneLineLigFactArg.vszLibelleMissionOld;
			strOneLineLigFactArg.vszCodeMillesimePcdt = strOneLineLigFactArg.vszCodeMillesimeOld;
			strOneLineLigFactArg.vlNoEnregMisPcdt = strOneLineLigFactArg.vlNoEnregMisOld;
			strOneLineLigFactArg.vDateEcheanceNew = strOneLineLigFactArg.vDateEcheanceOld;
			strOneLineLigFactArg.vDateReglementNew = strOneLineLigFactArg.vDateReglementOld;
		}

		/// <summary>
		/// Makes the current New values the baseline: Old and Pcdt fields take the New values. This
		/// is the reverse of RemettreOldValuesOnStruOneLineLigFact and covers the same fields.
		/// </summary>
		private void SetNewValuesToOldValuesOnStruOneLineLigFact( ref StruOneLineLigFact strOneLineLigFactArg)
		{
			strOneLineLigFactArg.vszCodeCategorieOld = strOneLineLigFactArg.vszCodeCategorieNew;
			strOneLineLigFactArg.vszCodeCategoriePcdt = strOneLineLigFactArg.vszCodeCategorieNew;
			strOneLineLigFactArg.vszCodeCommentaireOld = strOneLineLigFactArg.vszCodeCommentaireNew;
			strOneLineLigFactArg.vszLibelleMissionOld = strOneLineLigFactArg.vszLibelleMissionNew;
			strOneLineLigFactArg.vszCodeMillesimeOld = strOneLineLigFactArg.vszCodeMillesimeNew;
			strOneLineLigFactArg.vszLibelleLigneOld = strOneLineLigFactArg.vszLibelleLigneNew;
			strOneLineLigFactArg.vlfNbreOld = strOneLineLigFactArg.vlfNbreNew;
			strOneLineLigFactArg.vlfPrixUnitaireOld = strOneLineLigFactArg.vlfPrixUnitaireNew;
			strOneLineLigFactArg.vlfPrixTotalOld = strOneLineLigFactArg.vlfPrixTotalNew;
			strOneLineLigFactArg.vlfMontantEnDeviseOld = strOneLineLigFactArg.vlfMontantEnDeviseNew;
			strOneLineLigFactArg.vlfTauxTVAOld = strOneLineLigFactArg.vlfTauxTVANew;
			strOneLineLigFactArg.vszCodeCompteOld = strOneLineLigFactArg.vszCodeCompteNew;
			strOneLineLigFactArg.vszCodeComptePcdt = strOneLineLigFactArg.vszCodeCompteNew;
			strOneLineLigFactArg.vszCodeSectionAnalytiqueOld = strOneLineLigFactArg.vszCodeSectionAnalytiqueNew;
			strOneLineLigFactArg.vszCodeSectionAnalytiquePcdt = strOneLineLigFactArg.vszCodeSectionAnalytiqueNew;
			strOneLineLigFactArg.vszLibelleSectionAnalytiqueOld = strOneLineLigFactArg.vszLibelleSectionAnalytiqueNew;
			strOneLineLigFactArg.vszLibelleSectionAnalytiquePcdt = strOneLineLigFactArg.vszLibelleSectionAnalytiqueNew;
			strOneLineLigFactArg.vlNumeroOrdreOld = strOneLineLigFactArg.vlNumeroOrdreNew;
			strOneLineLigFactArg.vszCodeStatistiqueOld = strOneLineLigFactArg.vszCodeStatistiqueNew;
			strOneLineLigFactArg.vlRangOld = strOneLineLigFactArg.vlRangNew;
			strOneLineLigFactArg.vszCodeGroupeFacturationOld = strOneLineLigFactArg.vszCodeGroupeFacturationNew;
			strOneLineLigFactArg.vszCodeMissionOld = strOneLineLigFactArg.vszCodeMissionNew;
			strOneLineLigFactArg.vlNoEnregMisOld = strOneLineLigFactArg.vlNoEnregMisNew;
			strOneLineLigFactArg.vlNoEnregGrpOld = strOneLineLigFactArg.vlNoEnregGrpNew;
			strOneLineLigFactArg.vlNoEnregMicOld = strOneLineLigFactArg.vlNoEnregMicNew;
			strOneLineLigFactArg.vlNoEnregMimOld = strOneLineLigFactArg.vlNoEnregMimNew;
			strOneLineLigFactArg.vlLfaNoEnregCofOld = strOneLineLigFactArg.vlLfaNoEnregCofNew;
			strOneLineLigFactArg.vszLfaRefGuidCofOld = strOneLineLigFactArg.vszLfaRefGuidCofNew;
			strOneLineLigFactArg.vszLibelleCommentaireOld = strOneLineLigFactArg.vszLibelleCommentaireNew;
			strOneLineLigFactArg.vlNoEnregCafOld = strOneLineLigFactArg.vlNoEnregCafNew;
			strOneLineLigFactArg.vszLibelleMissionPcdt = strOneLineLigFactArg.vszLibelleMissionNew;
			strOneLineLigFactArg.vszCodeMillesimePcdt = strOneLineLigFactArg.vszCodeMillesimeNew;
			strOneLineLigFactArg.vlNoEnregMisPcdt = strOneLineLigFactArg.vlNoEnregMisNew;
			strOneLineLigFactArg.vDateEcheanceOld = strOneLineLigFactArg.vDateEcheanceNew;
			strOneLineLigFactArg.vDateReglementOld = strOneLineLigFactArg.vDateReglementNew;
		}

		/// <summary>
		/// Reads the current row of strModifyFacture.rcdLfa into the New fields through typed
		/// null-aware readers. The column names match the select built by
		/// szRenvQryForTableauGeneriqueMissionLstLigneFact.
		/// </summary>
		private void TransfertOneEnregRcdOnStruOneLineLigFact( ref StruRecondMission strRecondMissionArg, ref StruOneLineLigFact strOneLineLigFactArg)
		{
			strOneLineLigFactArg.vszCodeCategorieNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "cafCodeCategorie");
			strOneLineLigFactArg.vszCodeCommentaireNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "cofCodeCommentaire");
			strOneLineLigFactArg.vszLibelleMissionNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "micLibelleMission");
			strOneLineLigFactArg.vszCodeMillesimeNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "misCodeMillesime");
			strOneLineLigFactArg.vszLibelleLigneNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "lfaLibelle");
			strOneLineLigFactArg.vlfNbreNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "lfaNombre");
			strOneLineLigFactArg.vlfPrixTotalNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "lfaMontant");
			strOneLineLigFactArg.vlfMontantEnDeviseNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "lfaMontantEnDeviseEtrangere");
			strOneLineLigFactArg.vlfPrixUnitaireNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "lfaPrixUnitaire");
			strOneLineLigFactArg.vlfTauxTVANew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "lfaTauxTVA");
			strOneLineLigFactArg.vszCodeCompteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "lfaCompte");
			strOneLineLigFactArg.vszCodeSectionAnalytiqueNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "lfaCodeSectionAnalytique");
			strOneLineLigFactArg.vszLibelleSectionAnalytiqueNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "seaLibelleSection");
			strOneLineLigFactArg.vlNumeroOrdreNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "lfaNumeroOrdre");
			strOneLineLigFactArg.vszCodeStatistiqueNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "lfaCodeStatistique");
			strOneLineLigFactArg.vlRangNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "lfaRang");
			strOneLineLigFactArg.vszCodeGroupeFacturationNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "grpCodeGroupe");
			strOneLineLigFactArg.vszCodeMissionNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "micCodeMission");
			// The line number and GUID have no New/Old pair; they identify the stored line.
			strOneLineLigFactArg.vlNoEnregLfa = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "lfaNoEnreg");
			strOneLineLigFactArg.vszGuidLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "lfaGuid");

			strOneLineLigFactArg.vlNoEnregMisNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "misNoEnreg");
			strOneLineLigFactArg.vlNoEnregGrpNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "misNoEnregGrp");
			strOneLineLigFactArg.vlNoEnregMicNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "misNoEnregMic");
			strOneLineLigFactArg.vlNoEnregMimNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "misNoEnregMim");

			strOneLineLigFactArg.vlLfaNoEnregCofNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "lfaNoEnregCof");
			strOneLineLigFactArg.vszLfaRefGuidCofNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "lfaRefGuidCof");
			strOneLineLigFactArg.vszLibelleCommentaireNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "cofLibelleCommentaire");

			strOneLineLigFactArg.vlNoEnregCafNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "lfaNoEnregCaf");

			// Read with the integer reader, like the other number columns.
			strOneLineLigFactArg.viLfaGenerFactu = ClassesDAO.LibraryBdd.vlNullValueDbADODB( strRecondMissionArg.strModifyFacture.rcdLfa, "lfaGenerFactu");

			// Loading ends by setting Old equal to New, so a row just read from the database
			// counts as unmodified.
			SetNewValuesToOldValuesOnStruOneLineLigFact( ref strOneLineLigFactArg);
		}

		#endregion

		/// <summary>
		/// Builds the shared ordering of invoice lines: order number, statistic code, rank,
		/// category code, then line number, which breaks any remaining tie. Example: ("Lfa01",
		/// "Caf01", true) gives " Order By Lfa01.lfaNumeroOrdre, Lfa01.lfaCodeStatistique,
		/// Lfa01.lfaRang, Caf01.cafCodeCategorie, Lfa01.lfaNoEnreg".
		/// </summary>
		public string szRenvOrderByTableLignesFactures( string szAliasLfaArg,  string szAliasCafArg, bool withOrderBy)
		{
			string szAliasLfaLocal01 = "";
			string szAliasCafLocal01 = "";
			string szRetourOrderByLocal01;

			// A null, empty or whitespace alias leaves the columns unqualified; otherwise the
			// alias and a dot are prefixed.
			if( string.IsNullOrWhiteSpace( szAliasLfaArg))
            {
				szAliasLfaLocal01 = "";
			}
			else
            {
				szAliasLfaLocal01 = szAliasLfaArg + ".";
			}

			if( string.IsNullOrWhiteSpace( szAliasCafArg))
			{
				szAliasCafLocal01 = "";
			}
			else
			{
				szAliasCafLocal01 = szAliasCafArg + ".";
			}

			// With withOrderBy false, the text starts straight at the first column with no leading
			// space, so the caller supplies the keyword and the separator.
			if( withOrderBy)
            {
				szRetourOrderByLocal01 = " Order By ";
			}
			else
            {
				szRetourOrderByLocal01 = "";
			}

			szRetourOrderByLocal01 = szRetourOrderByLocal01 + szAliasLfaLocal01 + "lfaNumeroOrdre, " + szAliasLfaLocal01 + "lfaCodeStatistique, " + szAliasLfaLocal01 + "lfaRang, " + szAliasCafLocal01 + "cafCodeCategorie, " + szAliasLfaLocal01 + "lfaNoEnreg";
			return szRetourOrderByLocal01;
		}

		/// <summary>
		/// Selects every line of the invoice whose number is in vlNoEnregFacFrm, ordered as
		/// szRenvOrderByTableLignesFactures orders them. Left joins keep lines that have no
		/// category, mission, section or comment. The section must match both the dossier of the
		/// mission's group and the line's section code.
		/// </summary>
		private string szRenvQryForTableauGeneriqueMissionLstLigneFact( ref StruRecondMission strRecondMissionArg)
		{
			return "Select Lfa01.*, Mis01.*, Caf01.cafCodeCategorie, Sea01.seaLibelleSection, Cof01.* " +
				"From LignesFactures As Lfa01 " +
				" Left Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Lfa01.lfaNoEnregCaf) " +
				" Left Join viewMissions02 As Mis01 On (Lfa01.lfaNoEnregMis = Mis01.misNoEnreg) " +
				" Left Join SectionsAnalytiques As Sea01 On " +
				"(Sea01.seaNoEnregDos = Mis01.grpNoEnregDos And Sea01.seaCodeSection = Lfa01.lfaCodeSectionAnalytique) " +
				" Left Join CommentaireFacture As Cof01 On (Cof01.cofNoEnreg = Lfa01.lfaNoEnregCof) " +
				" Where Lfa01.lfaNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger( strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false) + szRenvOrderByTableLignesFactures( "Lfa01", "Caf01", true) ;
		}
	}
}
