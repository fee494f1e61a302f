using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;

namespace BillingDAO.Forms
{
	public partial class FrmFactuEtats01 : System.Windows.Forms.Form
	{
		private void LoadDatasProductionIOnStruEtatsFactu(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg)
		{
			// Ends up true only when both bOngletProductionIVisible and
			// bGrpCategoriesProductionVisible are true; the else-if just skips the second test
			// once the first has already failed.
			bool bRenvTrue = true;
			if (!(strGestionEtatFactuArg.bOngletProductionIVisible))
			{
				bRenvTrue = false;
			}
			else if (!(strGestionEtatFactuArg.bGrpCategoriesProductionVisible))
			{
				bRenvTrue = false;
			}
			if (bRenvTrue)
			{
				// Each of the nine production flags mirrors one chkCatProd checkbox, one to one,
				// converted through vbRenvCheckBoxEnBool and then bNullBoolean.
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFD = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdFD));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdTP = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdTP));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdBU = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdBU));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdLI = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdLI));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFM = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdFM));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdKM = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdKM));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdAN = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdAN));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFOAC = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdFOAC));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFAE = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdFAE));
			}
			else
			{
				// Flags are not cleared before this switch, so it can only switch flags on (the
				// entity-comparison case also writes two false values). Any flag not named for the
				// current category and report keeps its earlier value, and an unlisted category
				// leaves all nine untouched. For example, "Suivi des temps" sets only bSelProdTP.
				switch (strGestionEtatFactuArg.szCodeCategorie)
				{
					// These three categories need no production flags forced, and neither do the
					// report codes listed with a bare break below.
					case "Dossiers" : 
					case "Evènements et activités" : 
					case "Gestion des contacts" : 
						break;
					case "Gestion interne" : 
						// Within "Gestion interne", the flags depend on the report code in
						// szCodeEtat. Three analysis and performance reports force TP; the
						// activity synthesis and any other code set nothing.
						switch (strGestionEtatFactuArg.szCodeEtat)
						{
							case "GESSyntheseActivite" : 
								break;
							case "GESAnalyseDossierDetailCollAct" : 
								strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdTP = true;
								break;
							case "GESAnalyseDossierSyntheseCollAct" : 
								strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdTP = true;
								break;
							case "PerformancesCollaborateurs" : 
								strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdTP = true;
								break;
						}
						break;
					// The bulletin and line list needs the BU and LI categories.
					case "Liste des bulletins et lignes" : 
						strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdBU = true;
						strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdLI = true;
						break;
					case "Suivi des temps" : 
						strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdTP = true;
						break;
					// Grand livre reports: only the two "Factures" codes force flags. The temps
					// one sets TP; the TPFDFMKM one sets FD, TP, FM and KM, matching the letters
					// in its code.
					case "Grand livre" : 
						switch (strGestionEtatFactuArg.szCodeEtat)
						{
							case "GrandLivreGrdLivOrientationPortrait" : 
							case "GrandLivrePxRevTpsFraisFactSynthese" : 
							case "GrandLivrePxVteTpsFraisFactSynthese" : 
							case "GrandLivreGrdLivOrientationPaysage" : 
							case "GrandLivreTotalCollab" : 
							case "GrandLivreTotalMission" : 
							case "GrandLivrePxRevTpsFraisFactAvecPptaire" : 
							case "GrandLivrePxRevTpsFraisFactSansPptaire" : 
							case "GrandLivrePxVteTpsFraisFactAvecPptaire" : 
							case "GrandLivrePxVteTpsFraisFactSansPptaire" : 
							 
								break;
							case "GrandLivreGrdLivDossierTempsFactures" : 
								strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdTP = true;
								break;
							case "GrandLivreGrdLivDossierTPFDFMKMFactures" : 
								strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFD = true;
								strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdTP = true;
								strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFM = true;
								strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdKM = true;
								break;
						}
						break;
					// This is the only case that writes every one of the nine flags: seven are set
					// true, and FOAC and FAE are explicitly set false. The result is therefore the
					// same whatever the struct held before.
					case "Etat comparatif du chiffre d'affaires entre entité" : 
						strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFD = true;
						strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdTP = true;
						strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdBU = true;
						strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdLI = true;
						strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFM = true;
						strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdKM = true;
						strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdAN = true;
						strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFOAC = false;
						strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFAE = false;
						break;
					// Etats cabinet: nine report codes force nothing. The others set AN alone, FM
					// and KM together, TP alone, or FD, TP, FM and KM for the two price-based time
					// reports.
					case "Etats cabinet" : 
						switch (strGestionEtatFactuArg.szCodeEtat)
						{
							case "EtatsCabinetMILListeMissions" : 
							case "EtatsCabinetMISFicheMission2" : 
							case "MILListeMissionsEntGrp" : 
							case "EtatsCabinetMISFicheMission" : 
							case "EtatsCabinetPRDCAParDossier" : 
							case "EtatsCabinetCPTABalanceAgeeClient" : 
							case "EtatsCabinetCPTAGrandLivreClient" : 
							case "EtatsCabinetCPTAComparaisonFacturationComptabilite" : 
							case "EtatsCabinetCOLLPrixCollaborateurs" : 
							 
								break;
							case "EtatsCabinetPRDANouveaux" : 
								strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdAN = true;
								break;
							case "EtatsCabinetPRDTempsDossierPxVente" : 
							case "EtatsCabinetPRDTempsDossierPxRevient" : 
								strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFD = true;
								strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdTP = true;
								strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFM = true;
								strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdKM = true;
								break;
							case "EtatsCabinetPRDFraisDeMission" : 
								strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdFM = true;
								strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdKM = true;
								break;
							case "EtatsCabinetPRDTempsDossierNbreHeures" : 
								strEtatsFactuArg.strEtatsFactuValues.strSelProdCatProd.bSelProdTP = true;
								break;
						}
						break;
				}
			}
			if (strGestionEtatFactuArg.bOngletProductionIVisible)
			{
				// The codes do not follow the order of the controls. Invoiced lines give 2,
				// non-invoiced lines give 1, and both give 3. If several options were checked, the
				// last one tested would win.
				if (optLinesProdFacturees.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpLignesNonFactureesLigProd01Frm = 2;
				}
				if (optLinesProdNonFacturees.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpLignesNonFactureesLigProd01Frm = 1;
				}
				if (optLinesProdFactureesNonFacturees.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpLignesNonFactureesLigProd01Frm = 3;
				}
				// Non-billable filter: 1 excludes non-billable lines, 2 selects them only, and 3
				// takes all lines.
				if (optLinesProdFactsNonFactHorsNonFacturables.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpNonFacturablesLigProd02Frm = 1;
				}
				if (optLinesProdFactNonFactNonFacturables.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpNonFacturablesLigProd02Frm = 2;
				}
				if (optLinesProdFactNonFactToutes.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpNonFacturablesLigProd02Frm = 3;
				}
				// Already-invoiced filter, using the same 1/2/3 pattern: 1 excludes them, 2
				// selects them only, 3 takes all.
				if (optLigProdDejaFactureesHorsDejaFacturees.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpDejaFactureesLigProd02Frm = 1;
				}
				if (optLigProdDejaFactureesDejaFacturees.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpDejaFactureesLigProd02Frm = 2;
				}
				if (optLigProdDejaFactureesToutes.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpDejaFactureesLigProd02Frm = 3;
				}
				// The sale-amount filter is read only when its group is shown: 1 for a zero sale
				// price, 2 for a non-zero one, 3 for all.
				if (strGestionEtatFactuArg.bGrpMontantVenteLigProdVisible)
				{
					if (optPxVteLigProdEgalZero.Checked)
					{
						strEtatsFactuArg.strEtatsFactuValues.viGrpMontantVenteLigProd = 1;
					}
					if (optPxVteLigProdDiffZero.Checked)
					{
						strEtatsFactuArg.strEtatsFactuValues.viGrpMontantVenteLigProd = 2;
					}
					if (optPxVteLigProdToutes.Checked)
					{
						strEtatsFactuArg.strEtatsFactuValues.viGrpMontantVenteLigProd = 3;
					}
				}
				else
				{
					// With the group hidden, 3 is written, the same value as the "Toutes" option,
					// so the filter does not narrow the lines.
					strEtatsFactuArg.strEtatsFactuValues.viGrpMontantVenteLigProd = 3;
				}
				// The production-versus-invoiced gap filter: 1 for all amounts, 2 for greater
				// than, 3 for less than. Its threshold is read from txtMtEcartProdFact.
				if (strGestionEtatFactuArg.bGrpEcartProdFactureVisible)
				{
					if (optEcartProdFactureTousMontants.Checked)
					{
						strEtatsFactuArg.strEtatsFactuValues.viGrpEcartWhSof = 1;
					}
					if (optEcartProdFactureSup.Checked)
					{
						strEtatsFactuArg.strEtatsFactuValues.viGrpEcartWhSof = 2;
					}
					if (optEcartProdFactureInf.Checked)
					{
						strEtatsFactuArg.strEtatsFactuValues.viGrpEcartWhSof = 3;
					}
					// The threshold text goes through three CopyLibrary calls in order:
					// vszRenvoieVariantChaine, then vszFormateNombreWithSeparateurDecimal, then
					// vlfRenvoieDoubleWithString. The result is stored in the nullable
					// vlfEcartWhSof.
					strEtatsFactuArg.strEtatsFactuValues.vlfEcartWhSof = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtMtEcartProdFact.Text, false)), true, false);
				}
				else
				{
					// With the gap group hidden, mode 1 (all amounts) is written and the threshold
					// is cleared to null.
					strEtatsFactuArg.strEtatsFactuValues.viGrpEcartWhSof = 1;
					strEtatsFactuArg.strEtatsFactuValues.vlfEcartWhSof = null;
				}
				// These two options are copied from their checkboxes whenever the tab is visible,
				// regardless of which groups are shown.
				strEtatsFactuArg.strEtatsFactuValues.bCalcPrixRevientNoIfLigneNonFacturableFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCalcPrixRevientNoIfLigneNonFacturable));
				strEtatsFactuArg.strEtatsFactuValues.bPrendreEnCompteMontantTVAPourFMFrm = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrendreEnCompteMontantTVAPourFM));
				// The field is reset to null first so that bTesteIsNull below can tell when none
				// of the three output-data options is checked. This is the one option group here
				// that gets a fallback instead of keeping a stale value.
				strEtatsFactuArg.strEtatsFactuValues.viGrpDataEtatSortie = null;
				if (optChoixDataProdNombreUnites.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpDataEtatSortie = 1;
				}
				if (optChoixDataProdPrixVente.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpDataEtatSortie = 2;
				}
				if (optChoixDataProdPrixRevient.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpDataEtatSortie = 3;
				}
				// If no option was checked, the code falls back to 1, the number-of-units output.
				if (ClassesDAO.CopyLibrary.bTesteIsNull(strEtatsFactuArg.strEtatsFactuValues.viGrpDataEtatSortie))
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpDataEtatSortie = 1;
				}
			}
			else
			{
				// With the tab hidden, the line filters get 3 and the gap filter gets mode 1 with
				// a null threshold. These are the same values the code writes above when the
				// sale-amount and gap groups are hidden. viGrpDataEtatSortie and the two checkbox
				// flags are not touched on this path.
				strEtatsFactuArg.strEtatsFactuValues.viGrpLignesNonFactureesLigProd01Frm = 3;
				strEtatsFactuArg.strEtatsFactuValues.viGrpNonFacturablesLigProd02Frm = 3;
				strEtatsFactuArg.strEtatsFactuValues.viGrpDejaFactureesLigProd02Frm = 3;
				strEtatsFactuArg.strEtatsFactuValues.viGrpMontantVenteLigProd = 3;
				strEtatsFactuArg.strEtatsFactuValues.viGrpEcartWhSof = 1;
				strEtatsFactuArg.strEtatsFactuValues.vlfEcartWhSof = null;
			}
		}

		private void LoadDatasFacturesIOnStruEtatsFactu(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg)
		{
			// Ends up true only when both bOngletFacturesIVisible and
			// bGrpCategoriesLignesFacturesVisible are true.
			bool bRenvTrue = true;
			if (!(strGestionEtatFactuArg.bOngletFacturesIVisible))
			{
				bRenvTrue = false;
			}
			else if (!(strGestionEtatFactuArg.bGrpCategoriesLignesFacturesVisible))
			{
				bRenvTrue = false;
			}
			if (bRenvTrue)
			{
				// Each of the 22 strSelProdCatFact flags mirrors one chkSelFactCat checkbox.
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactFO = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatFO));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactAC = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatAC));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactACFO = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatACFO));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactCO = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatCO));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactRC = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatRC));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactRF = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatRF));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactPR = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatPR));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactRA = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatRA));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactRAFO = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatRAFO));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactACBU = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatACBU));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactACLI = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatACLI));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactRABU = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatRABU));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactRALI = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatRALI));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactFD = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatFD));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactTP = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatTP));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactBU = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatBU));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactLI = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatLI));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactFM = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatFM));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactAN = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatAN));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactFOAC = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatFOAC));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactEXFOAC = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatEXFOAC));
				strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact.bSelFactEXTP = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatEXTP));
			}
			else
			{
				// As on the production side, nothing is cleared first, and most categories change
				// nothing. Three report codes pass the whole strSelProdCatFact struct by ref,
				// together with true, to AppliFiltrePrcp01.SetFlagsCategoriesFactureTrueFalse.
				switch (strGestionEtatFactuArg.szCodeCategorie)
				{
					case "Comparatif Honoraires / temps budgétés" : 
					case "Comparatif gestion cabinet / budget" : 
					case "Etat du portefeuille client" : 
					case "Etat comparatif du chiffre d'affaires entre entité" : 
					case "Etats cabinet" : 
					case "Dossiers" : 
					case "Evènements et activités" : 
					case "Gestion des contacts" : 
						break;
					// Only PerformancesCollaborateurs triggers that call; the other listed Gestion
					// interne codes, and any unlisted code, leave the invoice flags as they were.
					case "Gestion interne" : 
						switch (strGestionEtatFactuArg.szCodeEtat)
						{
							case "GESAnalyseDossierDetailCollAct" : 
							case "GESEtatEnCoursParDossierDetail" : 
							case "GESAnalyseDossierSyntheseCollAct" : 
							case "GESEtatEnCoursParDossierSynthese" : 
							case "GESEtatTravauxCoursDetail" : 
							case "GESEtatTravauxCoursSynthese" : 
							case "GESPerformances" : 
							case "GESPerformancesParInterlocuteurDossier" : 
							case "GESPerformancesParResponsableDossier" : 
							case "GESSyntheseActivite" : 
								break;
							case "PerformancesCollaborateurs" : 
								AppliFiltrePrcp01.SetFlagsCategoriesFactureTrueFalse(ref strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact, true);
								break;
						}
						break;
					// The two Grand livre codes ending in "Factures" make the same call. These are
					// the same two codes that force production flags in
					// LoadDatasProductionIOnStruEtatsFactu.
					case "Grand livre" : 
						switch (strGestionEtatFactuArg.szCodeEtat)
						{
							case "GrandLivreGrdLivOrientationPortrait" : 
							case "GrandLivrePxRevTpsFraisFactSynthese" : 
							case "GrandLivrePxVteTpsFraisFactSynthese" : 
							case "GrandLivreGrdLivOrientationPaysage" : 
							case "GrandLivreTotalCollab" : 
							case "GrandLivreTotalMission" : 
							case "GrandLivrePxRevTpsFraisFactAvecPptaire" : 
							case "GrandLivrePxRevTpsFraisFactSansPptaire" : 
							case "GrandLivrePxVteTpsFraisFactAvecPptaire" : 
							case "GrandLivrePxVteTpsFraisFactSansPptaire" : 
							 
								break;
							case "GrandLivreGrdLivDossierTempsFactures" : 
								AppliFiltrePrcp01.SetFlagsCategoriesFactureTrueFalse(ref strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact, true);
								break;
							case "GrandLivreGrdLivDossierTPFDFMKMFactures" : 
								AppliFiltrePrcp01.SetFlagsCategoriesFactureTrueFalse(ref strEtatsFactuArg.strEtatsFactuValues.strSelProdCatFact, true);
								break;
						}
						break;
				}
			}
			// Each of the three filters here is a pair of options: 1 for "Avec" and 2 for "Sans".
			// If neither option of a pair is checked, that field keeps its earlier value.
			if (strGestionEtatFactuArg.bOngletFacturesIVisible)
			{
				if (optFactPrlvtHorsFactAvec.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpPrelevementsHorsFactureFrm = 1;
				}
				if (optFactPrlvtHorsFactSans.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpPrelevementsHorsFactureFrm = 2;
				}
				if (optFactFacturesProjetAvec.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpFacturesProjetFrm = 1;
				}
				if (optFactFacturesProjetSans.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpFacturesProjetFrm = 2;
				}
				if (optFactFacturesAcompteAvec.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpFacturesAcompteFrm = 1;
				}
				if (optFactFacturesAcompteSans.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpFacturesAcompteFrm = 2;
				}
			}
			else
			{
				// With the tab hidden, all three filters get 1, the "Avec" value.
				strEtatsFactuArg.strEtatsFactuValues.viGrpPrelevementsHorsFactureFrm = 1;
				strEtatsFactuArg.strEtatsFactuValues.viGrpFacturesProjetFrm = 1;
				strEtatsFactuArg.strEtatsFactuValues.viGrpFacturesAcompteFrm = 1;
			}
		}

		/// <summary>
		/// Reads the invoice II tab. Unlike the other two methods, it has no category part and
		/// depends on just one visibility flag.
		/// </summary>
		private void LoadDatasFacturesIIOnStruEtatsFactu(ref StruEtatsFactu strEtatsFactuArg, ref StruGestionEtatFactu strGestionEtatFactuArg)
		{
			if (!(strGestionEtatFactuArg.bOngletFacturesIIVisible))
			{
				// With the tab hidden, lock status and opening-balance filters get 3 (all), and
				// the three "Sans" print flags are set false. The payment mode, due dates and sort
				// key are not written on this path.
				strEtatsFactuArg.strEtatsFactuValues.viGrpFactVerrFacturePHFFrm = 3;
				strEtatsFactuArg.strEtatsFactuValues.viGrpFacturesRepriseANFrm = 3;
				strEtatsFactuArg.strEtatsFactuValues.bImprFactSansFacturesFrm = false;
				strEtatsFactuArg.strEtatsFactuValues.bImprFactSansFacturesComptaFrm = false;
				strEtatsFactuArg.strEtatsFactuValues.bImprFactSansFacturesImprFrm = false;
			}
			else
			{
				// Lock filter: 1 for not locked, 2 for locked, 3 for all.
				if (optFactVerrFacturePHFNonVerrouille.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpFactVerrFacturePHFFrm = 1;
				}
				if (optFactVerrFacturePHFVerrouille.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpFactVerrFacturePHFFrm = 2;
				}
				if (optFactVerrFacturePHFTous.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpFactVerrFacturePHFFrm = 3;
				}
				// Opening-balance (reprise AN) filter: 1 excludes those invoices, 2 selects them
				// only, 3 takes all.
				if (optFacturesRepriseANHorsRepriseAN.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpFacturesRepriseANFrm = 1;
				}
				if (optFacturesRepriseANRepriseAN.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpFacturesRepriseANFrm = 2;
				}
				if (optFacturesRepriseANToutes.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.viGrpFacturesRepriseANFrm = 3;
				}
				// The bool is named for the "Sans" case, so it is true when the "Sans" option is
				// checked and false for "Avec". The two compta and imprimées pairs below follow
				// the same inverted sense.
				if (optFactFacturesSans.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.bImprFactSansFacturesFrm = true;
				}
				if (optFactFacturesAvec.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.bImprFactSansFacturesFrm = false;
				}
				if (optFactFacturesComptabiliseesSans.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.bImprFactSansFacturesComptaFrm = true;
				}
				if (optFactFacturesComptabiliseesAvec.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.bImprFactSansFacturesComptaFrm = false;
				}
				if (optFactFacturesImprimeesSans.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.bImprFactSansFacturesImprFrm = true;
				}
				if (optFactFacturesImprimeesAvec.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.bImprFactSansFacturesImprFrm = false;
				}
				// The payment-mode combo's content is read by
				// szRenvContenuDbComboWithTextAndPointInterrogation. That text is then turned into
				// a payment-mode code by szRenvCodeModeReglementWithLibelle before it is stored.
				strEtatsFactuArg.strEtatsFactuValues.vszImprFactModeRegltFrm = ClassesDAO.ImprFact02.szRenvCodeModeReglementWithLibelle(ClassesDAO.Library.szRenvContenuDbComboWithTextAndPointInterrogation(dbcFactModeReglement));
				// Each due-date bound is first passed through vszRenvoieVariantChaine and then
				// parsed by vRenvoieDateWithJJMMAAAA, and the result is stored in the start and
				// end fields.
				strEtatsFactuArg.strEtatsFactuValues.vDateEcheanceFactureDebutFrm = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFactDateEcheanceDebut.Text, true));
				strEtatsFactuArg.strEtatsFactuValues.vDateEcheanceFactureFinFrm = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFactDateEcheanceFin.Text, true));
				// "Nom dossier" is written first, so a sort key is set even when no sort option is
				// checked. Each checked option then overwrites it, and the last one tested wins.
				strEtatsFactuArg.strEtatsFactuValues.vszImprFactCritereTriFrm = "Nom dossier";
				if (optFactureEtatTrieSelonCodeDossier.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.vszImprFactCritereTriFrm = "Code dossier";
				}
				if (optFactureEtatTrieSelonNomDossier.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.vszImprFactCritereTriFrm = "Nom dossier";
				}
				if (optFactureEtatTrieSelonNoFacture.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.vszImprFactCritereTriFrm = "No de facture";
				}
				if (optFactureEtatTrieSelonDateFacture.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.vszImprFactCritereTriFrm = "Date de facture";
				}
				if (optFactureEtatTrieSelonNoCompteClientFacture.Checked)
				{
					strEtatsFactuArg.strEtatsFactuValues.vszImprFactCritereTriFrm = "No de compte client facture";
				}
			}
		}
	}
}
