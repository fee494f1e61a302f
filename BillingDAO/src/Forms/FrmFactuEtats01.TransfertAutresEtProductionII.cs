/*
 * Fills the report-settings structure passed by reference from the report category, the report
 * code and the form's controls, with the management structure serving as the input. The first
 * method either sets a fixed block of selection flags or hands off to dedicated setter methods,
 * depending on which category and code match. The second method reads the production-line status
 * checkboxes and the carry-forward option group, and falls back to defaults whenever the tab or
 * group holding those controls is hidden. Category or code strings that match no case leave the
 * settings untouched.
 */
using System;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
	public partial class FrmFactuEtats01 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Chooses the option preset for reports outside the main categories by matching the
		/// category first and then the report code, both taken from strGestionEtatFactuArg.
		/// </summary>
		private void LoadDatasOthersOnStruEtatsFactu(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg)
		{
			string szCodeCategorie = strGestionEtatFactuArg.szCodeCategorie;
			string szCodeEtat = strGestionEtatFactuArg.szCodeEtat;
			// Labels are matched with exact, case-sensitive string comparison, so an accent or
			// space that differs makes the label fall through with nothing set.
			switch (szCodeCategorie)
			{
				case "Gestion interne":
					switch (szCodeEtat)
					{
						// The detail and synthesis variants share one setter, so any difference
						// between them has to come from that setter or from
						// strGestionEtatFactuArg.
						case "GESEtatTravauxCoursDetail":
						case "GESEtatTravauxCoursSynthese":
							SetValuesOnTravEnCoursFrm(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
							break;
						case "GESPerformances":
						case "GESPerformancesParInterlocuteurDossier":
						case "GESPerformancesParResponsableDossier":
							SetValuesOnGESPerformancesFrm(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
							break;
						// These eleven flag values are identical to those of the "Balance de
						// contrôle" branch below, so a change to one preset does not carry over to
						// the other.
						case "GESSyntheseActivite":
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bRuptDeuxDosFrm = true;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bElementsNonFacturesFrm = false;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAffLigCommFMFrm = true;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecFacturesPHFFrm = true;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecFacturesAcompteFrm = true;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bEtatEltFacturationTPFMKM01Frm = false;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bSautDePageEntreDossierFrm = false;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bImpressionModePaysageFrm = false;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecTousDossiersFrm = false;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAffPxBudgeteDossierFrm = false;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bViewParamSuiviMission01Frm = false;
							break;
					}
					// A code not listed under "Gestion interne" ends up here with no flags
					// changed.
					break;
				case "Balance de contrôle":
					strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bRuptDeuxDosFrm = true;
					strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bElementsNonFacturesFrm = false;
					strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAffLigCommFMFrm = true;
					strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecFacturesPHFFrm = true;
					strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecFacturesAcompteFrm = true;
					strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bEtatEltFacturationTPFMKM01Frm = false;
					strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bSautDePageEntreDossierFrm = false;
					strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bImpressionModePaysageFrm = false;
					strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecTousDossiersFrm = false;
					strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAffPxBudgeteDossierFrm = false;
					strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bViewParamSuiviMission01Frm = false;
					break;
				case "Etat comparatif du chiffre d'affaires entre entité":
					// Only this one code in the category gets values; every other code in the same
					// category leaves the structure unchanged.
					if (szCodeEtat == "ComparCAExcelCADossVersFacturesXls")
					{
						SetValuesOnPRDCAParDossierFrm(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
					}
					break;
				case "Etats cabinet":
					switch (szCodeEtat)
					{
						case "EtatsCabinetPRDCAParDossier":
						case "EtatsCabinetPRDCAPxVtebudgeteSurDossiers":
							SetValuesOnPRDCAParDossierFrm(ref strEtatsFactuArg, ref strGestionEtatFactuArg);
							break;
						case "EtatsCabinetPRDElementsFacturationDossier":
						case "EtatsCabinetPRDElementsFacturationMission":
							// The dossier and mission variants differ in this flag alone:
							// "…FacturationDossier" gives true and "…FacturationMission" gives
							// false.
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bRuptDeuxDosFrm = (szCodeEtat == "EtatsCabinetPRDElementsFacturationDossier");
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bElementsNonFacturesFrm = false;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAffLigCommFMFrm = true;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecFacturesPHFFrm = true;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecFacturesAcompteFrm = true;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bEtatEltFacturationTPFMKM01Frm = false;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bSautDePageEntreDossierFrm = false;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bImpressionModePaysageFrm = false;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecTousDossiersFrm = false;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAffPxBudgeteDossierFrm = false;
							// Both element presets turn on bViewParamSuiviMission01Frm, while the
							// internal-management and control-balance presets leave it off.
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bViewParamSuiviMission01Frm = true;
							break;
						// Compared with the billed-elements preset, this one sets
						// bElementsNonFacturesFrm to true and bAffLigCommFMFrm to false, and
						// always sets bRuptDeuxDosFrm to true for both variants.
						case "EtatsCabinetPRDElementsNonFacturesDossier":
						case "EtatsCabinetPRDElementsNonFacturesMission":
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bRuptDeuxDosFrm = true;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bElementsNonFacturesFrm = true;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAffLigCommFMFrm = false;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecFacturesPHFFrm = true;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecFacturesAcompteFrm = true;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bEtatEltFacturationTPFMKM01Frm = false;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bSautDePageEntreDossierFrm = false;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bImpressionModePaysageFrm = false;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAvecTousDossiersFrm = false;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bAffPxBudgeteDossierFrm = false;
							strEtatsFactuArg.strEtatsFactuValues.strSelEleFact.bViewParamSuiviMission01Frm = true;
							break;
					}
					break;
			}
		}
		
		/// <summary>
		/// Copies the production-line status filters and the carry-forward line choice into the
		/// settings, using the form's controls only when they are visible.
		/// </summary>
		private void LoadDatasProductionIIOnStruEtatsFactu(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg)
		{
			// The checkboxes are read only when the Production II tab and the status group are
			// both visible; if either is hidden, defaults are used instead.
			bool condition = true;
			
			if (!strGestionEtatFactuArg.bOngletProductionIIVisible)
			{
				condition = false;
			}
			else if (!strGestionEtatFactuArg.bGrpStatutLigneProdEnCoursVisible)
			{
				condition = false;
			}
			
			if (condition)
			{
				// Each checkbox is converted through two library helpers, with false passed as the
				// second argument, so that a plain bool is stored.
				strEtatsFactuArg.strEtatsFactuValues.strSelStatutLigProdEnCours.bGestionEnCoursCoche = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkStatLigProd01GestionEnCoursCoche, false));
				strEtatsFactuArg.strEtatsFactuValues.strSelStatutLigProdEnCours.bRepriseANEnCoursFacturation = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkStatLigProd01RepriseANEnCoursFacturation, false));
				strEtatsFactuArg.strEtatsFactuValues.strSelStatutLigProdEnCours.bRepriseANSaisieTPFMFD = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkStatLigProd01RepriseANSaisieTPFMFD, false));
				strEtatsFactuArg.strEtatsFactuValues.strSelStatutLigProdEnCours.bRepriseANSaisieTpsSimplifiee = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkStatLigProd01RepriseANSaisieTpsSimplifiee, false));
				strEtatsFactuArg.strEtatsFactuValues.strSelStatutLigProdEnCours.bSaisieTPFMKMFD = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkStatLigProd01SaisieTPFMKMFD, false));
			}
			else
			{
				// With the controls hidden, a filter object built on the ODBC connection settings
				// fills the status structure directly through its ref field, and false is passed
				// to it.
				new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR).SetValuesToStruSelStatutLigProdEnCours(ref strEtatsFactuArg.strEtatsFactuValues.strSelStatutLigProdEnCours, false);
			}
			
			// The option group maps to a code: 1 excludes carry-forward lines, 2 keeps only
			// carry-forward lines, 3 keeps all lines.
			if (strGestionEtatFactuArg.bOngletProductionIIVisible)
			{
				if (strGestionEtatFactuArg.bGrpLignesProductionRepriseANVisible)
				{
					// These checks are independent ifs, so if several options were checked the
					// later check wins, and if none is checked the field keeps whatever value it
					// had on entry.
					if (optLigProdRepriseANHorsRepriseAN.Checked)
					{
						strEtatsFactuArg.strEtatsFactuValues.viGrpLignesProductionRepriseANFrm = System.Convert.ToInt32(1);
					}
					if (optLigProdRepriseANRepriseAN.Checked)
					{
						strEtatsFactuArg.strEtatsFactuValues.viGrpLignesProductionRepriseANFrm = System.Convert.ToInt32(2);
					}
					if (optLigProdRepriseANToutes.Checked)
					{
						strEtatsFactuArg.strEtatsFactuValues.viGrpLignesProductionRepriseANFrm = System.Convert.ToInt32(3);
					}
				}
				else
				{
					// A hidden group defaults to 3, so that no line is filtered out by its
					// carry-forward status.
					strEtatsFactuArg.strEtatsFactuValues.viGrpLignesProductionRepriseANFrm = System.Convert.ToInt32(3);
				}
			}
			else
			{
				// When the whole tab is hidden, the same default of 3 (all lines) applies whatever
				// the state of the group.
				strEtatsFactuArg.strEtatsFactuValues.viGrpLignesProductionRepriseANFrm = System.Convert.ToInt32(3);
			}
		}
	}
}
