/*
 * Handles the check-state changes of an options form: it checks preconditions, applies each option
 * to the form and saves the new value. Each handler does nothing while gLoadUnLoadFrm is true, so
 * code that sets that flag around a programmatic change stops the change from being saved. Most
 * handlers call a matching sz… routine and then write the box's boolean value to one of two
 * stores. Some options go to the ParametreGI01 …WithJalterio parameters, and others to the "GI"
 * section of the local ini through CoalaIni. A few options have rules linking them to other boxes,
 * confirmation dialogs or database checks. Two helpers set whether the protected boxes are enabled
 * or visible, based on the super-user right and the billing country.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
	public partial class FrmOptionActiv01 : Form
	{
		/// <summary>
		/// Activating this option can't be undone, so each check must pass before anything is
		/// saved. The checks run in this order: the ini flag, then the proGuid column type, then
		/// the user's confirmation. The first failed check stops the later ones from running, and
		/// the handler then unchecks the box again.
		/// </summary>
		private void chkStockageJustificatifFMInBddSql_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			// This handler also checks gbActivate01. The revert below sets only that flag, so the
			// revert doesn't run this handler again, while other handlers are not blocked.
			if (!gLoadUnLoadFrm && !gbActivate01)
			{
				// Starts true. Any failed check or refusal below sets it to false, and then
				// nothing is applied or saved.
				bool bValiderCheckState = true;
				//Si on décoche la case à cocher, on ne teste rien.
				bool bActiver = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkStockageJustificatifFMInBddSql, false));
				// This is a local variable, separate from the gLoadUnLoadFrm field. It is true
				// only when an activation was refused, and it tells the end of the method to
				// uncheck the box.
				bool bLoadUnLoadFrm = false;
				// If the "GI/SAISIEDEPORTEE" ini flag is not true, activation is blocked at once.
				// Deactivation is not affected by this test.
				if (!ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "SAISIEDEPORTEE") && bActiver)
				{
					bValiderCheckState = false;
					bLoadUnLoadFrm = true;
					string szMess = ("La saisie directe des temps n'est pas activée. Il n'est pas possible d'activer l'option " + ClassesDAO.Library.szEntourerChaineWithApostrophes(chkStockageJustificatifFMInBddSql.Text) + ".");
					ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");
				}
				//Si l'utilisateur a coché la case à coter...
				if (bActiver)
				{
					//...on teste si le champ 'proGuid' a le type 'uniqueIdentifier'
					if (bValiderCheckState)
					{
						// The GI SQL Server base is opened just before the column-type check and
						// closed just after it, so the connection stays open only for that one
						// query.
						ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);
						if (!ClassesDAO.CorrigerGUID01.bRechFieldsProductionIsUniqueIdentifier(ArgumentsDAO.strArg))
						{
							bValiderCheckState = false;
							bLoadUnLoadFrm = true;
							string szMess = "Le champ 'proGuid' n'a pas le type 'uniqueIdentifier'. Il n'est pas possible d'activer l'option " + ClassesDAO.Library.szEntourerChaineWithApostrophes(chkStockageJustificatifFMInBddSql.Text) + ".";
							ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Gestion Cabinet Experts");
						}
						// The base is closed whether or not the check passed.
						ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
					}
					// The user is asked to confirm only after every technical check has passed.
					// The message warns that the option can't be turned off afterwards.
					if (bValiderCheckState)
					{
						//On envoir un message d'informaton
						string szMess = "Confirmez-vous l'activation de l'option ";
						szMess += (ClassesDAO.Library.szEntourerChaineWithApostrophes(chkStockageJustificatifFMInBddSql.Text) + Strings.Space(1) + "?\r\n");
						szMess += ("Il ne sera plus ensuite possible de désactiver cette option.");
						// If the user answers No, the result is the same as a failed check:
						// nothing is saved and the box is unchecked.
						if (!ClassesDAO.Library.bDialogMess(true, szMess, "Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
						{
							bValiderCheckState = false;
							bLoadUnLoadFrm = true;
						}
					}
				}
				// Reached on any deactivation, or on an activation that passed every step.
				if (bValiderCheckState)
				{
					//Active la gestion des justificatifs en base sql
					szStockageJustificatifFMInBddSql();
					if (bActiver)
					{
						// The activation routine runs only when the box is being checked, never
						// when it is being unchecked.
						ClassesDAO.SaisieTemps10.LancerActiverStockageJustificatifFMInBaseSql(ArgumentsDAO.strArg);
					}
					// The value is read from the box again and saved as a Jalterio parameter.
					ClassesDAO.ParametreGI01.UpdateStockageJustificatifFMInBddSqlWithJalterio(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkStockageJustificatifFMInBddSql, false)));
				}
				if (bLoadUnLoadFrm)
				{
					// gbActivate01 is set around the programmatic uncheck, so that this same
					// handler returns at once instead of running again.
					gbActivate01 = true;
					chkStockageJustificatifFMInBddSql.CheckState = ClassesDAO.Library.bChkNullFalse(false);
					gbActivate01 = false;
				}
				//Mettre à disposition ou pas la case à cocher en fonction du statut du super utilisateur.
				SetChkStockageJustificatifFMInBddSqlEnable();
			}
		}

		/// <summary>
		/// Showing foreign-currency amounts depends on entering them, so checking this box also
		/// checks the entry option.
		/// </summary>
		private void chkFactureAfficherMontantsChiffreDeviseEtrangere_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szFactureAfficherMontantsChiffreDeviseEtrangere();
				// This box's own value is saved before the dependent box is changed.
				ClassesDAO.ParametreGI01.UpdateFactureAfficherMontantsChiffreDeviseEtrangereWithJalterio(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFactureAfficherMontantsChiffreDeviseEtrangere, false)));
				//Si on coche l'option d'affichage, il faut aussi cocher l'option de saisie
				if (ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFactureAfficherMontantsChiffreDeviseEtrangere, false)))
				{
					// This line is not guarded, so
					// chkFactureSaisieDeviseEtrangere_CheckStateChanged runs and saves true. That
					// handler only unchecks this box when its own box is unchecked, so the two
					// handlers don't loop. If the entry box was already checked, no event is
					// raised.
					chkFactureSaisieDeviseEtrangere.CheckState = ClassesDAO.Library.bChkNullFalse(true);
				}
			}
		}

		/// <summary>
		/// This follows the plain pattern: apply with the sz… routine, then save the box's value as
		/// a Jalterio parameter. The next several handlers work the same way.
		/// </summary>
		private void chkFactureAfficherMontantTTCLettrePiedFacture_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szFactureAfficherMontantTTCLettrePiedFacture();
				ClassesDAO.ParametreGI01.UpdateFactureAfficherMontantTTCLettrePiedFactureWithJalterio(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkFactureAfficherMontantTTCLettrePiedFacture, false)));
			}
		}

		/// <summary>
		/// This is the reverse of the display rule: unchecking entry unchecks display.
		/// </summary>
		private void chkFactureSaisieDeviseEtrangere_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szFactureSaisieDeviseEtrangere();
				ClassesDAO.ParametreGI01.UpdateFactureSaisieDeviseEtrangereWithJalterio(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFactureSaisieDeviseEtrangere, false)));
				//Si on décoche l'option de saisie, l'option d'affichage doit aussi être décochée.
				if (!ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFactureSaisieDeviseEtrangere, false)))
				{
					// This change is not guarded, so the display handler runs and saves false.
					// Because that box is now unchecked, it does not check this one again.
					this.chkFactureAfficherMontantsChiffreDeviseEtrangere.CheckState = ClassesDAO.Library.bChkNullFalse(false);
				}
			}
		}

		private void ChkFactureSaisieCocherAvoir_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szFactureSaisieCocherAvoir();
				ClassesDAO.ParametreGI01.UpdateFactureSaisieCocherAvoirWithJalterio(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkFactureSaisieCocherAvoir, false)));
			}
		}

		private void ChkSetParamPaysEntiteImprFact_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szSetParamPaysEntiteImprFact();
				ClassesDAO.ParametreGI01.UpdateSetParamPaysEntiteImprFactWithJalterio(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkSetParamPaysEntiteImprFact, false)));
			}
		}

		private void ChkSetParamNumerotationFacturesNC_PF_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szSetParamNumerotationFacturesNC_PF();
				ClassesDAO.ParametreGI01.UpdateSetParamNumerotationFacturesNC_PFWithJalterio(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkSetParamNumerotationFacturesNC_PF, false)));
			}
		}

		private void ChkSetParamEnvoiParMailVerifierAdresseMail_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szChkSetParamEnvoiParMailVerifierAdresseMail();
				ClassesDAO.ParametreGI01.UpdateSetParamEnvoiParMailVerifierAdresseMailWithJalterio(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkSetParamEnvoiParMailVerifierAdresseMail, false)));
			}
		}

		private void chkGestionAcomptesOnDatasBULI_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szGestionAcomptesOnDatasBULI();
				ClassesDAO.ParametreGI01.UpdateGestionAcomptesOnDatasBULIWithJalterio(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkGestionAcomptesOnDatasBULI, false)));
			}
		}

		/// <summary>
		/// The parameter written here has a different name from the box,
		/// PlanFactColumnCodeSectAnaVisible, but it still gets the box's value unchanged.
		/// </summary>
		private void chkSaisieColonneCodeSectAnaPlanFacturation_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szSaisieColonneCodeSectAnaPlanFacturation();
				ClassesDAO.ParametreGI01.UpdatePlanFactColumnCodeSectAnaVisibleWithJalterio(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieColonneCodeSectAnaPlanFacturation, false)));
			}
		}

		/// <summary>
		/// This saves to the ModPlanFactColumnRangVisible parameter, with the box's value
		/// unchanged.
		/// </summary>
		private void chkSaisieColonneRangPlanFacturationModeleMission_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szSaisieColonneRangPlanFacturationModeleMission();
				ClassesDAO.ParametreGI01.UpdateModPlanFactColumnRangVisibleWithJalterio(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieColonneRangPlanFacturationModeleMission, false)));
			}
		}

		/// <summary>
		/// This option can only be checked while the RefacturationActivitesNonPrevues parameter is
		/// true. Unchecking it is always accepted.
		/// </summary>
		private void chkColonneActiviteNonPrevueSaisieTemps_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				bool bValiderCheckState = true;
				if (ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkColonneActiviteNonPrevueSaisieTemps, false)) == true)
				{
					// The parameter is read from the Jalterio store, not from
					// chkRefacturationActivitesNonPrevues, so the rule depends on the saved value
					// of that option.
					if (!ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.RefacturationActivitesNonPrevues, EnumCloseDatabase.Yes))
					{
						string strMess = "Pour pouvoir cocher cette case, il faut que la case '";
						strMess += chkRefacturationActivitesNonPrevues.Text;
						strMess += "' soit cochée.";
						ClassesDAO.CopyLibrary.DialogMess(true, strMess, "Gestion Cabinet Experts");
						bValiderCheckState = false;
						// This uncheck is not guarded, so the handler runs again with the box
						// unchecked. That nested call skips the rule and saves false, while this
						// outer call then saves nothing.
						chkColonneActiviteNonPrevueSaisieTemps.CheckState = CheckState.Unchecked;
					}
				}
				// This is false only when a check was refused, because the nested call has already
				// saved the value.
				if (bValiderCheckState)
				{
					szColonneActiviteNonPrevueSaisieTemps();
					ClassesDAO.ParametreGI01.UpdateColonneActiviteNonPrevueSaisieTempsWithJalterio(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkColonneActiviteNonPrevueSaisieTemps, false)));
				}
			}
		}

		/// <summary>
		/// This follows the plain pattern and saves to the DevisPMAffichageOptionsInCoala
		/// parameter.
		/// </summary>
		private void chkAfficherOptionsLettreMissionDevisPM_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szAfficherOptionsLettreMissionDevisPM();
				ClassesDAO.ParametreGI01.UpdateDevisPMAffichageOptionsInCoalaWithJalterio(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAfficherOptionsLettreMissionDevisPM, false)));
			}
		}

		/// <summary>
		/// This follows the plain pattern and saves to the Facturation2RegrpMissionsDossier
		/// parameter.
		/// </summary>
		private void chkRegrpMissionDossier_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szRegrpMissionDossier();
				ClassesDAO.ParametreGI01.UpdateFacturation2RegrpMissionsDossierWithJalterio(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkRegrpMissionDossier, false)));
			}
		}

		/// <summary>
		/// The saved value is the opposite of the box. For example, a checked box (delete the
		/// files) saves false to NoFilesLocalBaseTemporaire, and an unchecked box saves true.
		/// </summary>
		private void chkSupprFichiersLocalBasesTemporaire_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szSupprFichiersLocalBasesTemporaire();
				ClassesDAO.ParametreGI01.UpdateNoFilesLocalBaseTemporaireWithJalterio(ArgumentsDAO.strArg, !ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSupprFichiersLocalBasesTemporaire, false)));
			}
		}

		/// <summary>
		/// The ini key holds the negative, ENVOITEMPSVERSFACNON. So a checked box writes false and
		/// an unchecked box writes true.
		/// </summary>
		private void chkEnvoiTempsDepuisSaisDecentral_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szEnvoiTempsDepuisSaisDecentral();
				ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "ENVOITEMPSVERSFACNON", !ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkEnvoiTempsDepuisSaisDecentral, false)), true);
			}
		}

		/// <summary>
		/// From here on, most handlers save to the local ini, section "GI", with the box's value
		/// unchanged. Each handler uses its own key.
		/// </summary>
		private void chkSaisieColonneCodeActiviteBudgetMission_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szSaisieColonneCodeActiviteBudgetMission();
				ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITEBUDGETMISSION", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieColonneCodeActiviteBudgetMission, false)), true);
			}
		}

		private void chkSaisieColonneCodeActiviteLettreMission_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szSaisieColonneCodeActiviteLettreMission();
				ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITELETTREMISSION", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieColonneCodeActiviteLettreMission, false)), true);
			}
		}

		private void chkSaisieColonneCodeActiviteModeleMission_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szSaisieColonneCodeActiviteModeleMission();
				ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "COLONNECODEACTIVITEMODELEMISSION", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieColonneCodeActiviteModeleMission, false)), true);
			}
		}

		private void chkExportDonneesComptablesVersBaseSQL_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szExportDonneesComptablesVersBaseSQL();
				ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "EXPORTSQL", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkExportDonneesComptablesVersBaseSQL, false)), true);
			}
		}

		private void chkFusionSynchroSQLPortableServeur_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szFusionSynchroSQLPortableServeur();
				ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "FUSIONBASESQL", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFusionSynchroSQLPortableServeur, false)), true);
			}
		}

		private void chkGestionTempsCollToutesEntites_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szGestionTempsCollToutesEntites();
				ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "GERERTEMPSCOLLABOSTOUTESENTITES", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkGestionTempsCollToutesEntites, false)), true);
			}
		}

		private void chkMajDonneesChaqueOuverture_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szMajDonneesChaqueOuverture();
				ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "MAJAUTO", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMajDonneesChaqueOuverture, false)), true);
			}
		}

		/// <summary>
		/// Turning off direct time entry is checked against two features that depend on it:
		/// assisted entry and the supporting-document store. Each one that is still active needs
		/// the user's confirmation. Turning it on goes straight to the activation call.
		/// </summary>
		private void chkSaisieDirecteTempsSqlServer_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				bool bValiderCheckState = true;
				// The two message parts are shared by both warnings, so each warning has the same
				// opening and the same closing question.
				string szMess01 = "Vous avez désactivé la saisie directe des temps sous SqlServer.\r\n";
				string szMess02 = "Confirmez-vous la désactivation de la saisie directe des temps sous SqlServer ?";
				string szMess;
				// Only the unchecking path shows warnings.
				if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieDirecteTempsSqlServer, false) == false)
				{
					//Un message d'avertissement pour l'utilisation de la saisie assisté des temps.
					if (ClassesDAO.FichierXml01.bTesterEcrireSaisieAssisteeTemps(ArgumentsDAO.strArg))
					{
						// The first warning is shown only when bTesterEcrireSaisieAssisteeTemps
						// reports that assisted time entry is still on.
						szMess = szMess01;
						szMess += "La saisie des temps assistée est toujours activée.\r\n";
						szMess += "Cette dernière ne pourra fonctionner.\r\n";
						szMess += szMess02;
						if (!ClassesDAO.Library.bDialogMess(true, szMess, "Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
						{
							bValiderCheckState = false;
						}
					}
					//Un message d'avertissement pour l'utilisation de la gestion des justificatifs.
					if (bValiderCheckState && ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.StockageJustificatifFMInBddSqlActivation, EnumCloseDatabase.Yes))
					{
						// The second warning is shown only if the first one was accepted or never
						// shown, and only when the StockageJustificatifFMInBddSqlActivation
						// parameter is true.
						szMess = szMess01;
						szMess += ("L'option " + ClassesDAO.Library.szEntourerChaineWithApostrophes(chkStockageJustificatifFMInBddSql.Text) + " est toujours activée.\r\n");
						szMess += "Cette dernière ne pourra fonctionner.\r\n";
						szMess += szMess02;
						if (!ClassesDAO.Library.bDialogMess(true, szMess, "Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes))
						{
							bValiderCheckState = false;
						}
					}
					//On replace la case à cocher à "Cochée"
					if (bValiderCheckState == false)
					{
						// The box is checked again with gLoadUnLoadFrm set, so this handler
						// doesn't run again and nothing is saved. The ini keeps its earlier value.
						gLoadUnLoadFrm = true;
						chkSaisieDirecteTempsSqlServer.CheckState = ClassesDAO.Library.bChkNullFalse(true);
						gLoadUnLoadFrm = false;
					}
				}
				// This is reached for any checking, and for an unchecking the user confirmed.
				if (bValiderCheckState)
				{
					// bActiverSaisieDirecteTempsSqlServer receives the new value. This handler
					// makes no other ini or parameter write of its own.
					if (ClassesDAO.CoalaIni02.bActiverSaisieDirecteTempsSqlServer(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieDirecteTempsSqlServer, false))) == true)
					{
						szSaisieDirecteTempsSqlServer();
					}
					else
					{
						// This runs when the activation call returns false. The uncheck is not
						// guarded, so if the box was checked, the handler runs again as a
						// deactivation and goes through the warnings above.
						chkSaisieDirecteTempsSqlServer.CheckState = ClassesDAO.Library.bChkNullFalse(false);
					}
				}
			}
		}

		/// <summary>
		/// This follows the ini pattern with the key "SHOWALLOPTIONS".
		/// </summary>
		private void chkShowAllOptions_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szShowAllOptions();
				ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "SHOWALLOPTIONS", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkShowAllOptions, false)), true);
			}
		}

		/// <summary>
		/// This follows the ini pattern with the key "MA_VERR_COMPTEURS".
		/// </summary>
		private void ChkVerrouillerModifCpteursMoisAnnee_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szChkVerrouillerModifCpteursMoisAnnee();
				ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "MA_VERR_COMPTEURS", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkVerrouillerModifCpteursMoisAnnee, false)), true);
			}
		}

		private void chkEnDevGI_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szEnDevGI();
				ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "ENDEVGI", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkEnDevGI, false)), true);
			}
		}

		/// <summary>
		/// This follows the ini pattern with the key "CRYSTALREPORTS".
		/// </summary>
		private void chkCrystalReports_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szCrystalReports();
				ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "CRYSTALREPORTS", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCrystalReports, false)), true);
			}
		}

		private void chkModelisateurModeFull_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szModelisateurModeFull();
				ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "ADMMODELISATEURFACT", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkModelisateurModeFull, false)), true);
			}
		}

		private void chkNewTimeBudget_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szNewTimeBudget();
				ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "NEWTIMEBUDGET", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkNewTimeBudget, false)), true);
			}
		}

		private void chkAutreDatabaseNameSvrSql_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szAutreDatabaseNameSvrSql();
				ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "AUTRE_DATABASENAME_SVRSQL", ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAutreDatabaseNameSvrSql, false)), true);
			}
		}

		/// <summary>
		/// Enabling or disabling is left to CoalaIni02.bActiverSaisieForfaitParActivite. The sz…
		/// routine runs only when that call succeeds.
		/// </summary>
		private void chkSaisieForfaitParActivite_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				if (ClassesDAO.CoalaIni02.bActiverSaisieForfaitParActivite(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieForfaitParActivite, false)), EnumAffDialogException.Yes))
				{
					szSaisieForfaitParActivite();
				}
				else
				{
					// This runs on failure. The uncheck is not guarded, so if the box was checked,
					// the handler runs again and calls bActiverSaisieForfaitParActivite with
					// false.
					chkSaisieForfaitParActivite.CheckState = ClassesDAO.Library.bChkNullFalse(false);
				}
			}
		}

		/// <summary>
		/// This works the same way as the flat-rate handler: the CoalaIni02 call decides, and a
		/// failure unchecks the box.
		/// </summary>
		private void chkSaisieTempsModeDeconnecte_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				if (ClassesDAO.CoalaIni02.bActiverSaisieModeDeconnectee(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieTempsModeDeconnecte, false)), EnumAffDialogException.Yes))
				{
					szSaisieTempsModeDeconnecte();
				}
				else
				{
					chkSaisieTempsModeDeconnecte.CheckState = ClassesDAO.Library.bChkNullFalse(false);
				}
			}
		}

		/// <summary>
		/// This is the same pattern, except that the call here passes no EnumAffDialogException
		/// argument.
		/// </summary>
		private void chkSaisieTempsSiteModeDeconnecte_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				if (ClassesDAO.CoalaIni02.bActiverSaisieTempsSiteModeDeconnecte(ArgumentsDAO.strArg, ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieTempsSiteModeDeconnecte, false))))
				{
					szSaisieTempsSiteModeDeconnecte();
				}
				else
				{
					chkSaisieTempsSiteModeDeconnecte.CheckState = ClassesDAO.Library.bChkNullFalse(false);
				}
			}
		}

		/// <summary>
		/// This is another negated ini key, "VERROUTEMPORELNON": a checked box writes false.
		/// </summary>
		private void chkVerrouTemporelSaisieTemps_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (!gLoadUnLoadFrm)
			{
				szVerrouTemporelSaisieTemps();
				ClassesDAO.CoalaIni.bSetBooleanValueOnLocalBinCoalaIni("GI", "VERROUTEMPORELNON", !ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkVerrouTemporelSaisieTemps, false)), true);
			}
		}

		/// <summary>
		/// Closing this form ends the whole process, not just the form.
		/// </summary>
		private void cmdFermer_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// The flag is raised around Close so that any handler fired while the form closes
			// returns without saving.
			gLoadUnLoadFrm = true;
			Close();
			gLoadUnLoadFrm = false;
			Application.Exit();
			// Environment.Exit(0) ends the process with exit code 0, so nothing after it in this
			// method would run.
			System.Environment.Exit(0);
		}

		/// <summary>
		/// This is called at the end of the supporting-document handler. It locks the box for users
		/// who are not super users once the option is on, because only super users may change it
		/// after activation.
		/// </summary>
		private void SetChkStockageJustificatifFMInBddSqlEnable()
		{
			// The box stays enabled unless both conditions below hold.
			bool bStatus = true;
			//Si on n'est pas superUtilisateur et qu'on souhaite desactiver l'option On rend la case invisible.
			if (!ClassesDAO.CoalaIni02.bDroitsSuperUtilisateur(ArgumentsDAO.strArg, false, true))
			{
				// For example: if a user who is not a super user has the box checked, Enabled
				// becomes false. If the box is unchecked, or the user is a super user, Enabled
				// stays true.
				if (ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkStockageJustificatifFMInBddSql, false)) == true)
				{
					bStatus = false;
				}
			}
			chkStockageJustificatifFMInBddSql.Enabled = bStatus;
		}

		/// <summary>
		/// This sets two visibility levels. bVisible covers the foreign-currency, amount-in-words,
		/// credit-note and country options. bVisible02 covers only the NC/PF invoice numbering
		/// option.
		/// </summary>
		private void SetVisibleFalseOptionsMAXofXaf()
		{
			bool bVisible;
			bool bVisible02 = false;
			// The billing country code "FR" hides the first group. Any other code shows it.
			if (ClassesDAO.CoalaIni.szRenvCoalaIniCodePaysFacturation() == "FR")
			{
				bVisible = false;
			}
			else
			{
				bVisible = true;
			}
			//Admin utilisateur
			if (ClassesDAO.CoalaIni02.bDroitsSuperUtilisateur(ArgumentsDAO.strArg, false, true))
			{
				bVisible = true;
				bVisible02 = true;
			}
			chkFactureAfficherMontantsChiffreDeviseEtrangere.Visible = bVisible;
			ChkFactureAfficherMontantTTCLettrePiedFacture.Visible = bVisible;
			chkFactureSaisieDeviseEtrangere.Visible = bVisible;
			ChkFactureSaisieCocherAvoir.Visible = bVisible;
			ChkSetParamPaysEntiteImprFact.Visible = bVisible;
			// The numbering option is shown only to super users. Outside France, a user who is not
			// a super user sees the first group but not this one.
			ChkSetParamNumerotationFacturesNC_PF.Visible = bVisible02;
			// Each label is set to the same visibility as its check box, so no label is left
			// showing without its box.
			lblFactureAfficherMontantsChiffreDeviseEtrangere.Visible = bVisible;
			LblFactureAfficherMontantTTCLettrePiedFacture.Visible = bVisible;
			lblFactureSaisieDeviseEtrangere.Visible = bVisible;
			LblFactureSaisieCocherAvoir.Visible = bVisible;
			LblSetParamPaysEntiteImprFact.Visible = bVisible;
			LblSetParamNumerotationFacturesNC_PF.Visible = bVisible02;
		}
	}
}
