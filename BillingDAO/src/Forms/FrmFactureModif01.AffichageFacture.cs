/*
 * Fills the invoice edit form from a StruRecondMission structure and ties that structure to the
 * form's controls. On load, LoadDatasOneFactureOnLoadFrm builds a fresh structure and binds
 * controls and form-level fields into it through
 * AffecterDatasToStruRecondMissionAfterInitializeFrm. It then asks Factures01 to load the invoice,
 * fills the four grids and binds again without reinitialising. Finally AffDatasOneFactureFrm
 * copies the loaded values into text boxes, checkboxes, the number box and the window caption. Two
 * helpers each open the database, look up one record (the customer account or the first mail-send
 * entry) and close it again. gbTestZonesRgltFrm stays false while loading, so
 * bTesterDatasFactureFrm reports false until the form is filled; the remaining handlers build
 * balloon tooltips on hover.
 */
using Microsoft.VisualBasic;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using System.Data.SqlTypes;
using System.Linq.Expressions;
namespace BillingDAO.Forms
{
	public partial class FrmFactureModif01 : Form
	{
		// CODE INITIALISATION DATA FACTURE



		///<summary> Affichage des datas facture en saisie ou modification d'une facture</summary>
		private void AffDatasOneFactureFrm(ref StruRecondMission strRecondMissionArg)
		{
			// The account lookup runs first and stores the default account and section in form
			// fields; those fields reach the structure only on a later call to
			// AffecterDatasToStruRecondMissionAfterInitializeFrm, not during this display.
			RensTxtCompteClientWithTableComptesFrm(ref strRecondMissionArg);
			RensEnvoiFactureParMailFrm(ref strRecondMissionArg);
			txtFacCodeDossier.Text = strRecondMissionArg.strTablesMission.strDosDossier.vszDosCodeDossier;
			txtFacCodeEntite.Text = strRecondMissionArg.strTablesMission.strDosEntite.vszDosCodeDossier;
			txtFacCodeGroupe.Text = strRecondMissionArg.strTablesMission.strGrp.vszGrpCodeGroupe;
			txtNomDossier.Text = strRecondMissionArg.strTablesMission.strDosDossier.vszDosNomDossier;
			txtNomEntiteForFacture.Text = strRecondMissionArg.strTablesMission.strDosEntite.vszDosNomDossier;
			txtLibelleGroupeFacturation.Text = strRecondMissionArg.strTablesMission.strGrp.vszGrpLibelle;
			txtNoEnregFacture.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg));
			// Each flag is stored as an integer on the invoice record: bRenvBooleanWithInteger
			// turns it into a boolean, and bChkNullFalse turns that into the CheckState the
			// checkbox needs.
			chkFacAvecTvaIntra.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAvecNoTVAIntra));
			chkFacAvoir.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAvoir));
			chkFacImprAnnexeRARAFO.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacImprAnnexeRARAFO));
			chkFacSansLeNom.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacLigneFactureTPSansNomCollabo));
			chkFacLimiterFraisComplAuxFO_AC.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacLimiterFraisComplAuxFO_AC));
			chkFactureManuelle.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacManuelle));
			chkFacAcompte.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAcompte));
			chkFacEnvoyeeVersMP100.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacMoyPai100));
			chkFacRepriseAN.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacRepriseAN));
			chkFacDatasCalculeesRenseignees.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacDatasCalculeesRenseignees));
			chkFacDatasCalculeesFactureTVA.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacDatasCalculeesFactureTVA));
			chkFacVerrouillee.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacVerrouillee));
			chkFacPdfFactureElectronique.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacPdfFactureElectronique));
			// The bank-information label is looked up from a code in up to three places, stopping
			// at the first non-empty label. The order is the invoice's own code, then the first
			// mission line (strFirstMia), then the dossier (strDodDossier), then a fixed literal.
			// Example: if the invoice code gives an empty label but the mission line's code gives
			// one, the mission label is shown.
			string strTexteInformationsBancaires = ClassesDAO.Missions06.szRenvLibelleInformationsBancairesWithCode(strRecondMissionArg.strModifyFacture.strFac.vszFacInformationsBancaires);
			// Emptiness is tested as a length of 0 after szNullVide, and the same test is repeated
			// at each fallback level.
			if ((Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strTexteInformationsBancaires)) == 0))
			{
				strTexteInformationsBancaires = ClassesDAO.Missions06.szRenvLibelleInformationsBancairesWithCode(strRecondMissionArg.strModifyFacture.strFirstMia.vszMiaInformationsBancaires);
				if ((Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strTexteInformationsBancaires)) == 0))
				{
					strTexteInformationsBancaires = ClassesDAO.Missions06.szRenvLibelleInformationsBancairesWithCode(strRecondMissionArg.strTablesMission.strDodDossier.vszDodInformationsBancaires);
					if ((Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strTexteInformationsBancaires)) == 0))
					{
						strTexteInformationsBancaires = "Banque Virement paye";
					}
				}
			}
			// This combo is also bound into strDateDelaiRglt by
			// AffecterDatasToStruRecondMissionAfterInitializeFrm, so the text set here is what the
			// structure sees through that reference.
			dbcInformationsBancairesMission.Text = strTexteInformationsBancaires;

			// AFFICHER LES DATES

			AffDatasEcheancierAndRegltFactureFrm(ref strRecondMissionArg);
			// These three boxes are written after AffDatasEcheancierAndRegltFactureFrm. Any value
			// that call left in them through the bound structure is replaced by the invoice's
			// stored due, payment and invoice dates, formatted by szRenvoieDatePourExportCoala.
			txtFacDateEcheanceFacture.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMissionArg.strModifyFacture.strFac.vFacDateEcheance);
			txtFacDateReglementFacture.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMissionArg.strModifyFacture.strFac.vFacDateReglement);
			txtFacDateFacture.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMissionArg.strModifyFacture.strFac.vFacDate);
			// A linked sales invoice is shown only when its record number, read through lNullZero,
			// is non-zero; the text is its piece number, " - ", then its date.
			if ((ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strFacVente.vlFacNoEnreg) != 0))
			{
				TxtDescrFactureVente.Text = strRecondMissionArg.strModifyFacture.strFacVente.vszFacNumeroPiece + " - " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMissionArg.strModifyFacture.strFacVente.vFacDate);
			}
			// The linked credit note is described only when its record number is non-zero;
			// otherwise TxtDescrFactureAvoir is left as it was.
			if ((ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strFacAvoir.vlFacNoEnreg) != 0))
			{
				string strDescrAvoirFact;
				// States "I" and "C" are the only ones for which the credit note's piece number is
				// shown. Any other state shows the record number instead. Example: state "P",
				// record 42 gives "No enreg : 42 " followed by " - " and the date.
				if ((strRecondMissionArg.strModifyFacture.strFacAvoir.vszFacEtat == "I") || (strRecondMissionArg.strModifyFacture.strFacAvoir.vszFacEtat == "C"))
				{
					strDescrAvoirFact = strRecondMissionArg.strModifyFacture.strFacAvoir.vszFacNumeroPiece;
				}
				else
				{
					strDescrAvoirFact = string.Format("No enreg : {0} ", strRecondMissionArg.strModifyFacture.strFacAvoir.vlFacNoEnreg);
				}
				strDescrAvoirFact = strDescrAvoirFact + " - " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondMissionArg.strModifyFacture.strFacAvoir.vFacDate);
				TxtDescrFactureAvoir.Text = strDescrAvoirFact;
			}
			// AFFICHER LES TEXTE DE LA FACTURE
			txtTitreFactureMission.Text = strRecondMissionArg.strModifyFacture.strFab.vszFabTitre;
			txtLibelleFactureMission.Text = strRecondMissionArg.strModifyFacture.strFab.vszFabLibelle;
			txtCommentaireFactureMission.Text = strRecondMissionArg.strModifyFacture.strFab.vszFabCommentaire;
			txtPiedFactureMission.Text = strRecondMissionArg.strModifyFacture.strFab.vszFabPiedFacture;
			txtDescrErreurCtrl.Text = strRecondMissionArg.strModifyFacture.strFab.vszFabErreur;
			txtCommentairePrlvt.Text = strRecondMissionArg.strModifyFacture.strFab.vszFabCommentairePrlvt;
			// When the stored accounting label is empty after szNullVide, the label of the first
			// invoice line (strFirstLfa) is shown instead.
			if ((ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strModifyFacture.strFab.vszFabLibelleComptabilisation) == ""))
			{
				txtLibelleComptabilisation.Text = strRecondMissionArg.strModifyFacture.strFirstLfa.vszLfaLibelle;
			}
			else
			{
				txtLibelleComptabilisation.Text = strRecondMissionArg.strModifyFacture.strFab.vszFabLibelleComptabilisation;
			}
			txtFacCodeJournalComptabilisation.Text = strRecondMissionArg.strModifyFacture.strFac.vszFacCodeJournalComptabilisation;
			txtAcompteLibelle.Text = strRecondMissionArg.strModifyFacture.strFac.vszFacLibelleAcompte;
			// The deposit amount uses the currency decimal count from
			// lRenvNbreDecimalesForMonnaie. The foreign-currency amount below takes its decimal
			// count from the structure through
			// GetNbreDecimalesDeviseEtrangereFromStruRecondMission, and the conversion rate has
			// its own count from lRenvNbreDecimalesForTauxConversionDevise.
			txtAcompteMontant.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondMissionArg.strModifyFacture.strFac.vlfFacMontantAcompte, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
			TxtAcompteMontantEnDeviseEtrangere.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondMissionArg.strModifyFacture.strFac.vlfFacMontantAcompteEnDeviseEtrangere, ClassesDAO.Factures02.GetNbreDecimalesDeviseEtrangereFromStruRecondMission(ref strRecondMissionArg, true), true));
			TxtLibelleDeviseEtrangere.Text = strRecondMissionArg.strModifyFacture.strFac.vszFacLibelleDeviseEtrangere;
			txtTauxConversionDeviseEtrangere.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strRecondMissionArg.strModifyFacture.strFac.vlfFacTauxConversionDeviseEtrangere, ClassesDAO.Library.lRenvNbreDecimalesForTauxConversionDevise(), true));
			txtFacImputationAvoirPrlvt.Text = ClassesDAO.Library.vszFixWithDouble(strRecondMissionArg.strModifyFacture.strFac.vlfFacImputationAvoirPrlvt, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
			chkFactureNonPrelevee.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacFactureNonPrelevee));
			// The caption and txtNumeroPieceFacture are both built from two inputs: the lock flag
			// and the state letter. The caption always starts from this prefix, except for state
			// "H", which replaces it entirely.
			string strEntetePieceFacture = "Edition de la facture ";
			string strNumeroPieceFacture;
			// Locked branch: "I" and "C" show the piece number with their state word. Example:
			// locked, state "C", piece "F12" gives the number box "Comptabilisée - F12" and the
			// caption "Edition de la facture F12 - Comptabilisée".
			if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacVerrouillee))
			{
				switch (strRecondMissionArg.strModifyFacture.strFac.vszFacEtat)
				{
					case "I":
						{
							strNumeroPieceFacture = "Imprimée" + Strings.Space(1) + "-" + Strings.Space(1) + strRecondMissionArg.strModifyFacture.strFac.vszFacNumeroPiece;
							strEntetePieceFacture = strEntetePieceFacture + strRecondMissionArg.strModifyFacture.strFac.vszFacNumeroPiece;
							strEntetePieceFacture = strEntetePieceFacture + Strings.Space(1) + "-" + Strings.Space(1) + "Imprimée";
							break;
						}
					// State "H" discards the prefix and builds a caption of its own, whether or
					// not the invoice is locked.
					case "H":
						{
							strNumeroPieceFacture = "Prélèvement hors facture" + Strings.Space(1) + ClassesDAO.Library.szFirstCaracterLower("Verrouillé");
							strEntetePieceFacture = "Edition d'un " + ClassesDAO.Library.szFirstCaracterLower("Prélèvement hors facture");
							strEntetePieceFacture = strEntetePieceFacture + Strings.Space(1) + "-" + Strings.Space(1) + "Verrouillé";
							break;
						}
					case "C":
						{
							strNumeroPieceFacture = "Comptabilisée" + Strings.Space(1) + "-" + Strings.Space(1) + strRecondMissionArg.strModifyFacture.strFac.vszFacNumeroPiece;
							strEntetePieceFacture = strEntetePieceFacture + strRecondMissionArg.strModifyFacture.strFac.vszFacNumeroPiece;
							strEntetePieceFacture = strEntetePieceFacture + Strings.Space(1) + "-" + Strings.Space(1) + "Comptabilisée";
							break;
						}
					// Any other locked state shows no piece number. szFirstCaracterLower's result
					// is appended straight after the prefix's trailing space.
					default:
						{
							strNumeroPieceFacture = "Verrouillée";
							strEntetePieceFacture = strEntetePieceFacture + ClassesDAO.Library.szFirstCaracterLower("Verrouillée");
							break;
						}
				}
			}
			else
			{
				// Unlocked branch: only "P" and "H" are recognised. Every other state, including
				// "I" or "C" on an unlocked invoice, falls to the unknown-state text.
				switch (strRecondMissionArg.strModifyFacture.strFac.vszFacEtat)
				{
					case "P":
						{
							strNumeroPieceFacture = "Projet";
							strEntetePieceFacture = strEntetePieceFacture + ClassesDAO.Library.szFirstCaracterLower("Projet");
							break;
						}
					case "H":
						{
							strNumeroPieceFacture = "Prélèvement hors facture";
							strEntetePieceFacture = "Edition d'un " + ClassesDAO.Library.szFirstCaracterLower("Prélèvement hors facture");
							break;
						}
					default:
						{
							strNumeroPieceFacture = "Etat Inconnu";
							// The prefix already ends with a space, so this caption reads "Edition
							// de la facture  - Etat Inconnu", with two spaces before the dash.
							strEntetePieceFacture = strEntetePieceFacture + Strings.Space(1) + "-" + Strings.Space(1) + strNumeroPieceFacture;
							break;
						}
				}
			}
			txtNumeroPieceFacture.Text = strNumeroPieceFacture;
			// Text is the form's own caption.
			Text = strEntetePieceFacture;
			// The grids are loaded last, after every field above has been filled from the
			// structure.
			LoadAllGridsFactureFrm(ref strRecondMissionArg);
		}


		/// <summary>
		/// Sequence run when the form loads. It initialises a new structure, loads user rights,
		/// loads the invoice, fills the grids, rebinds, loads the payment-delay controls and
		/// displays the invoice. Then it attaches handlers and sets tab visibility. Only the load
		/// result gates the grid fill and the display; the steps after it run either way.
		/// </summary>
		private void LoadDatasOneFactureOnLoadFrm()
		{
			// A new structure is built from ArgumentsDAO and ClassesDAO on every load; nothing
			// from an earlier load is reused.
			var strRecondMissionTmp = new StruRecondMission(ArgumentsDAO, ClassesDAO);
			// Held false for the whole load so bTesterDatasFactureFrm returns false while controls
			// are being filled.
			gbTestZonesRgltFrm = false;
			// The first binding passes true, so the structure is initialised and its country and
			// currency decimals are set. The dossier, entity and group codes are read from the
			// text boxes as they are at this point.
			AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionTmp, true);
			LoadCollaboAndDroitUtilisateurFrm(ref strRecondMissionTmp);
			// The grids are filled and the invoice displayed only when this load returns true. On
			// false, the form keeps its existing control values, but handlers are still attached
			// and the visibility rules still applied.
			if (ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionTmp, true, false))
			{
				AddDataGridLstLignesFactFrm(ref strRecondMissionTmp);
				AddDataGridEcheancierFactFrm(ref strRecondMissionTmp);
				AddDataGridAnnexesFactFrm(ref strRecondMissionTmp);
				AddDataGridLstAcomptesFrm(ref strRecondMissionTmp);
				// The second binding passes false, so the loaded data is kept. Control references
				// and the form-level flags and default account are copied into the structure
				// again.
				AffecterDatasToStruRecondMissionAfterInitializeFrm(ref strRecondMissionTmp, false);
				// The payment-delay controls are loaded before display, so AffDatasOneFactureFrm
				// and the schedule display work with them already filled.
				ClassesDAO.Missions06.LoadControlesDelaiDateReglement(ref strRecondMissionTmp);
				AffDatasOneFactureFrm(ref strRecondMissionTmp);
			}
			// Handlers are attached only after the fill, so the values written above are in place
			// before any handler is connected.
			AddHandlerToControlsFactureFrm(ref strRecondMissionTmp);
			// The code boxes stay visible only when GetCoalaEnDevFrm returns true.
			if (!(strRecondMissionTmp.strArg.GetCoalaEnDevFrm()))
			{
				txtFacCodeDossier.Visible = false;
				txtFacCodeEntite.Visible = false;
				txtFacCodeGroupe.Visible = false;
			}
			// Each tab decision is computed from the loaded structure and stored back into it. The
			// acompte and schedule flags are also kept in form fields, which later bindings copy
			// back into the structure.
			strRecondMissionTmp.strModifyFacture.bAfficherOngletAcompteFacture = bAfficherOngletAcompteOldFactureFrm(ref strRecondMissionTmp);
			strRecondMissionTmp.strModifyFacture.bFactureSaisieDeviseEtrangere = bAfficherOngletDeviseEtrangereFactureFrm(ref strRecondMissionTmp);
			strRecondMissionTmp.strModifyFacture.bAfficherOngletEcheancesCalculeesFrm = bAfficherOngletEcheancesCalculeesFrm(ref strRecondMissionTmp);
			gbAfficherOngletAcompteFactureFrm = strRecondMissionTmp.strModifyFacture.bAfficherOngletAcompteFacture;
			gbAfficherOngletEcheancesCalculeesFrm = strRecondMissionTmp.strModifyFacture.bAfficherOngletEcheancesCalculeesFrm;
			tabPageAttribAcompte.Visible = strRecondMissionTmp.strModifyFacture.bAfficherOngletAcompteFacture;
			tabPageAttribCalculEnDevise.Visible = strRecondMissionTmp.strModifyFacture.bFactureSaisieDeviseEtrangere;
			lblDescrLstLigneFactMontantTotalEnDevise.Visible = strRecondMissionTmp.strModifyFacture.bFactureSaisieDeviseEtrangere;
			lblLstLigneFactMontantTotalEnDevise.Visible = strRecondMissionTmp.strModifyFacture.bFactureSaisieDeviseEtrangere;
			TabPageGridEcheances.Visible = strRecondMissionTmp.strModifyFacture.bAfficherOngletEcheancesCalculeesFrm;
			// The credit-note checkbox is disabled when credit-note entry is not allowed, or when
			// a sales invoice is linked, meaning this invoice already has a sales invoice
			// recorded.
			if (!strRecondMissionTmp.strModifyFacture.bFactureSaisieCocherAvoir || (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionTmp.strModifyFacture.strFacVente.vlFacNoEnreg) != 0))
			{
				chkFacAvoir.Enabled = false;
			}
			// Set only at the end, after the fill and handler attachment, so
			// bTesterDatasFactureFrm can now return true.
			gbTestZonesRgltFrm = true;
		}


		///<summary> Renseigner la date et l'adresse de l'envoi de la facture par Mail</summary>
		private void RensEnvoiFactureParMailFrm(ref StruRecondMission strRecondMissionArg)
		{
			// Opens the base with the same arguments as the account lookup and searches for the
			// first mail record carrying this invoice's record number. It shows "date - address"
			// when one is found and clears the box otherwise; both paths reach the close call.
			var strTabFactureMail = new BillingDAO.Tables.TableFactureMail();
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
			strTabFactureMail.vlFmaNoEnregFac = strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg;
			if (ClassesDAO.RechEnregTables.bRechEnregTableFactureParMailFirstEnregWithNoEnregFac(strRecondMissionArg.strArg, strTabFactureMail))
			{
				// The address passes through szNullVide, while the date is formatted by
				// szRenvoieDatePourExportCoala.
				txtEnvoiFactureParMail.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strTabFactureMail.vFmaDateEnvoiMail) + Strings.Space(1) + "-" + Strings.Space(1) + ClassesDAO.CopyLibrary.szNullVide(strTabFactureMail.vszFmaAdresseEmailEnvoi);
			}
			else
			{
				txtEnvoiFactureParMail.Text = "";
			}
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
		}


		///<summary> Affecter PCG,SectionA et Compte Client saisi dans frmFactureModif01</summary>
		///<remarks>En fonction du code et du libellé du compte Client</remarks>
		private void RensTxtCompteClientWithTableComptesFrm(ref StruRecondMission strRecondMissionArg)
		{
			// Looks the invoice's customer account up in the entity's dossier (strDosEntite), not
			// in the dossier itself.
			var strTabDossier = new BillingDAO.Tables.TableDossiers();
			var strTabCompte = new BillingDAO.Tables.TableComptes();
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);
			strTabDossier.vszDosCodeDossier = strRecondMissionArg.strTablesMission.strDosEntite.vszDosCodeDossier;
			strTabCompte.vszCptCompte = strRecondMissionArg.strModifyFacture.strFac.vszFacCompteClient;
			// When the account is found, its code and the invoice's analytic section become the
			// form's default tiers account, and the box is formatted from the account record. When
			// it is not found, both defaults are set to null and the raw account code and section
			// are formatted instead.
			if (ClassesDAO.RechEnregTables.bRechEnregTableComptes(strRecondMissionArg.strArg, strTabCompte, strTabDossier))
			{
				gszCompteTiersParDefautCompte = strTabCompte.vszCptCompte;
				gszCompteTiersParDefautSectAna = strRecondMissionArg.strModifyFacture.strFac.vszFacCodeSectionAnalytique;
				txtCompteClientFacture.Text = Comptes01.szFormateCompteCodLibForTextBoxWithTableComptes(ref strTabCompte, strRecondMissionArg.strModifyFacture.strFac.vszFacCodeSectionAnalytique);
			}
			else
			{
				gszCompteTiersParDefautCompte = null;
				gszCompteTiersParDefautSectAna = null;
				txtCompteClientFacture.Text = Comptes01.szFormateCompteCodeLibelleForTextBox(strRecondMissionArg.strModifyFacture.strFac.vszFacCompteClient, strRecondMissionArg.strModifyFacture.strFac.vszFacCodeSectionAnalytique);
			}
			// The close runs on both branches, after the text box has been set.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
		}


		private bool bTesterDatasFactureFrm()
		{
			// Returns true only once loading has finished (gbTestZonesRgltFrm set at the end of
			// LoadDatasOneFactureOnLoadFrm) and gbLoadDatasOnFrm is false; in every other case it
			// returns false.
			if (gbTestZonesRgltFrm && !gbLoadDatasOnFrm)
			{
				return true;
			}
			else
			{
				return false;
			}

		}


		/// <summary>Affecter le strRecondMission pour les frm facturation</summary>
		private void AffecterDatasToStruRecondMissionAfterInitializeFrm(ref StruRecondMission strRecondMissionArg, bool bInitializeArg = true)
		{
			// With bInitializeArg false, the structure's loaded contents are kept and only the
			// bindings below are refreshed. With true, Initialize clears it first.
			if (bInitializeArg)
			{
				strRecondMissionArg.Initialize();
			}
			// strArg is always copied from ArgumentsDAO, and the decimal setup below only runs
			// after this assignment.
			strRecondMissionArg.strArg = ArgumentsDAO.strArg;
			if (bInitializeArg)
			{
				strRecondMissionArg.SetCodePaysAndDecimalesForMonnaie();
			}
			// The codes come from the form's text boxes through vszRenvoieVariantChaine. On the
			// first binding they hold whatever the boxes contained before display.
			strRecondMissionArg.szCodeEntiteFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFacCodeEntite.Text, true);
			strRecondMissionArg.szCodeDossierFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFacCodeDossier.Text, true);
			strRecondMissionArg.szCodeGroupeFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFacCodeGroupe.Text, true);
			// No mission model is chosen and no model choice is offered on this form.
			strRecondMissionArg.strModifyMission.szCodeModeleFrm = null;
			strRecondMissionArg.strModifyMission.bAvecChoixModeleMissionFrm = false;
			// gvlNoEnregFacFrm is the record number that selects which invoice Factures01 loads.
			strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm = gvlNoEnregFacFrm;
			// The structure receives references to the form's own grids, so loaders working on the
			// structure fill these controls directly.
			strRecondMissionArg.strModifyFacture.grdDataGridLigFact = dtgGridLignesFact;
			strRecondMissionArg.strModifyFacture.grdDataGridEcheancier = dtgGridEcheancier;
			strRecondMissionArg.strModifyFacture.grdDataGridAnnexes = dtgGridAnnexes;
			strRecondMissionArg.strModifyFacture.grdDataGridAcomptes = dtgGridAcomptes;
			// Marks the date and delay data as not coming from a mission; the period end comes
			// from the form field gvDatePeriodeFinVpdFrm.
			strRecondMissionArg.strDateDelaiRglt.bDatasFromMission = false;
			strRecondMissionArg.strDateDelaiRglt.vDatePeriodeFin = gvDatePeriodeFinVpdFrm;
			strRecondMissionArg.strDateDelaiRglt.dbcInformationsBancairesMission = dbcInformationsBancairesMission;
			strRecondMissionArg.strDateDelaiRglt.dbcDelaiReglement = dbcDelaiReglement;
			strRecondMissionArg.strDateDelaiRglt.dbcModeReglement = dbcModeReglement;
			strRecondMissionArg.strDateDelaiRglt.dbcTypeEcheance = dbcTypeEcheance;
			strRecondMissionArg.strDateDelaiRglt.txtJourDateReglement = txtJourDateReglement;
			strRecondMissionArg.strDateDelaiRglt.txtSemainesJoursIntervalle = txtSemainesJoursIntervalle;
			strRecondMissionArg.strDateDelaiRglt.txtNombreEcheances = txtNombreEcheances;
			// No billing-day box is bound on this form, so that reference is set to null.
			strRecondMissionArg.strDateDelaiRglt.txtJourFacturation = null;
			strRecondMissionArg.strDateDelaiRglt.txtFacDateFacture = txtFacDateFacture;
			strRecondMissionArg.strDateDelaiRglt.txtFacDateEcheance = txtFacDateEcheanceFacture;
			strRecondMissionArg.strDateDelaiRglt.txtFacDateReglement = txtFacDateReglementFacture;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant20 = optDateRgltMoisSuivant20;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant10 = optDateRgltMoisSuivant10;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltIndefini = optDateRgltIndefini;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltDateDeFacture = optDateRgltDateDeFacture;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltDeCeMois = optDateRgltDeCeMois;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltMoisSuivant = optDateRgltMoisSuivant;
			strRecondMissionArg.strDateDelaiRglt.optDateRgltFinDeMois = optDateRgltFinDeMois;
			// These come from the last RensTxtCompteClientWithTableComptesFrm call and are null if
			// the account was not found there.
			strRecondMissionArg.strModifyMission.szCompteTiersParDefautCompte = gszCompteTiersParDefautCompte;
			strRecondMissionArg.strModifyMission.szCompteTiersParDefautSectAna = gszCompteTiersParDefautSectAna;
			strRecondMissionArg.strDroitsCollPriberel = gStrDroitsCollPriberel;
			// Form-level option flags are copied in on every binding. A value the structure held
			// is therefore overwritten with the form field's value, even when bInitializeArg is
			// false.
			strRecondMissionArg.strModifyFacture.bFactActPrevActivation = gbFactActPrevActivationFrm;
			strRecondMissionArg.strModifyFacture.bReglesACRABULIActivation = gbReglesACRABULIActivationFrm;
			strRecondMissionArg.strModifyFacture.bColumnCodeSectAnaVisible = gbColumnCodeSectAnaVisibleFrm;
			strRecondMissionArg.strModifyFacture.bFactureSaisieDeviseEtrangere = gbFactureSaisieDeviseEtrangereJalterioFrm;
			strRecondMissionArg.strModifyFacture.bFactureSaisieCocherAvoir = gbFactureSaisieCocherAvoirJalterioFrm;
			strRecondMissionArg.strModifyFacture.bAfficherOngletAcompteFacture = gbAfficherOngletAcompteFactureFrm;
			strRecondMissionArg.strModifyFacture.bAfficherOngletEcheancesCalculeesFrm = gbAfficherOngletEcheancesCalculeesFrm;
			// The total labels are handed over so grid loaders can write the hours, HT,
			// foreign-currency, TTC, direct-debit, annex and deduction totals directly.
			strRecondMissionArg.strModifyFacture.lblLstLigneFactNbreHeures = lblLstLigneFactNbreHeures;
			strRecondMissionArg.strModifyFacture.lblLstLigneFactMontantHT = lblLstLigneFactMontantHT;
			strRecondMissionArg.strModifyFacture.lblLstLigneFactMontantEnDevise = lblLstLigneFactMontantTotalEnDevise;
			strRecondMissionArg.strModifyFacture.lblTotalMontantTTCEcheancier = lblTotalMontantTTCEcheancier;
			strRecondMissionArg.strModifyFacture.lblTotalMontantAPreleverEcheancier = lblTotalMontantAPreleverEcheancier;
			strRecondMissionArg.strModifyFacture.lblTotalMontantHTAnnexes = lblTotalMontantHTAnnexes;
			strRecondMissionArg.strModifyFacture.lblLstAcomptesMontantDeduit = lblLstAcomptesMontantDeduit;
		}

		/// <summary>Afficher un message d'aide pour la date de facture</summary>
		private void txtFacDateFacture_MouseHover(object sender, EventArgs e)
		{
			// A new ToolTip is created on every hover, with a balloon shape, a 150 ms automatic
			// delay and the current date text as its title. The text is attached to the sender
			// control.
			ToolTip AideDateFacture = new ToolTip();
			AideDateFacture.IsBalloon = true;
			AideDateFacture.ToolTipTitle = txtFacDateFacture.Text;
			AideDateFacture.AutomaticDelay = 150;
			AideDateFacture.SetToolTip(((Control)sender), "Par défaut quantième de fin de mois, vous " + ControlChars.CrLf + "pouvez insérer un autre jour de facturation. " + ControlChars.CrLf + "Si le jour de facturation est fixe et différent " + ControlChars.CrLf + "de fin de mois, fixez ce jour sur la mission.");
		}


		/// <summary>Informations</summary>
		/// <remarks>Facture ajoutée manuellement</remarks>
		private void chkFactureManuelle_MouseHover(object sender, EventArgs e)
		{
			// Same tooltip pattern; the title is the checkbox's own caption and the text describes
			// manually added invoices.
			ToolTip InfoMessage1 = new ToolTip();
			InfoMessage1.IsBalloon = true;
			InfoMessage1.ToolTipTitle = chkFactureManuelle.Text;
			InfoMessage1.AutomaticDelay = 150;
			InfoMessage1.SetToolTip(((Control)sender), "Facture ajoutée manuellement à l'aide du " + ControlChars.CrLf + "traitement 'Ajouter une facture' sur le groupe ou le dossier. " + ControlChars.CrLf + "Attribut uniquement informatif.");
		}


		/// <summary>Informations</summary>
		/// <remarks>Facture acompte ajoutée manuellement</remarks>
		private void chkFacAcompte_MouseHover(object sender, EventArgs e)
		{
			// Same pattern for the deposit-invoice checkbox, whose caption becomes the balloon
			// title.
			ToolTip InfoMessage2 = new ToolTip();
			InfoMessage2.IsBalloon = true;
			InfoMessage2.ToolTipTitle = chkFacAcompte.Text;
			InfoMessage2.AutomaticDelay = 150;
			InfoMessage2.SetToolTip(((Control)sender), "Facture d'acompte ajoutée manuellement à l'aide du " + ControlChars.CrLf + "traitement 'Créer un acompte' sur le groupe ou le dossier. " + ControlChars.CrLf + "Attribut uniquement informatif.");
		}


		/// <summary>Informations</summary>
		private void chkFacLimiterFraisComplAuxFO_AC_MouseHover(object sender, EventArgs e)
		{
			// Same pattern; the text explains that this option limits complementary charges to the
			// FO and AC amounts.
			ToolTip InfoMessage6 = new ToolTip();
			InfoMessage6.IsBalloon = true;
			InfoMessage6.ToolTipTitle = chkFacLimiterFraisComplAuxFO_AC.Text;
			InfoMessage6.AutomaticDelay = 150;
			InfoMessage6.SetToolTip(((Control)sender), "Option qui permet de calculer les frais complémentaires " + ControlChars.CrLf + "(mode de facturation CO) uniquement sur les sommes " + ControlChars.CrLf + "comprises dans les modes Forfait (FO) et Acompte (AC). " + ControlChars.CrLf + "Option à choisir uniquement au niveau du groupe.");
		}


		/// <summary>Informations</summary>
		private void chkFacSansLeNom_MouseHover(object sender, EventArgs e)
		{
			// Same pattern; the text explains that this option hides the collaborator's name,
			// month and year on printed lines.
			ToolTip InfoMessage5 = new ToolTip();
			InfoMessage5.IsBalloon = true;
			InfoMessage5.ToolTipTitle = chkFacSansLeNom.Text;
			InfoMessage5.AutomaticDelay = 150;
			InfoMessage5.SetToolTip(((Control)sender), "En mode 'temps passé' ou 'frais de mission', cochez " + ControlChars.CrLf + "cet attribut pour supprimer le nom du collaborateur, " + ControlChars.CrLf + "le mois et le millésime sur les lignes de factures, " + ControlChars.CrLf + "lors de l'impression de la facture.");
		}


		/// <summary>Informations</summary>
		/// <remarks>N° d'identification à la TVA du preneur des prestations mentionnées à l'article 259 A 3°, 4° bis, 5° et 6° du CGI. </remarks>
		private void chkFacAvecTvaIntra_MouseHover(object sender, EventArgs e)
		{
			// Same pattern; the balloon text repeats the tax-law reference given in the remarks
			// above.
			ToolTip InfoMessage5 = new ToolTip();
			InfoMessage5.IsBalloon = true;
			InfoMessage5.ToolTipTitle = chkFacAvecTvaIntra.Text;
			InfoMessage5.AutomaticDelay = 150;
			InfoMessage5.SetToolTip(((Control)sender), "N° d'identification à la TVA du preneur des prestations " + ControlChars.CrLf + "mentionnées à l'article 259 A 3°, 4° bis, 5° et 6° du CGI");
		}


		/// <summary>Informations</summary>
		private void txtTitreFactureMission_MouseHover(object sender, EventArgs e)
		{
			// Unlike the checkbox tooltips, the title comes from the label
			// lblTxtTitreFactureMission rather than from the text box itself.
			ToolTip InfoMessage1 = new ToolTip();
			InfoMessage1.IsBalloon = true;
			InfoMessage1.ToolTipTitle = lblTxtTitreFactureMission.Text;
			InfoMessage1.AutomaticDelay = 150;
			InfoMessage1.SetToolTip(((Control)sender), "Cette zone permet de renseigner le titre porté sur la facture. " + ControlChars.CrLf + "Exemple:  'Note d'honoraires' , 'Prestations de services ...' " + ControlChars.CrLf + "Par défaut, c'est le titre porté au D.P. cabinet, sur le groupe " + ControlChars.CrLf + "de facturation ou la mission qui est présenté.");
		}


		/// <summary>Informations</summary>
		/// <remarks>Prélèvement hors facture ou sur facture en cours de saisie</remarks>
		private void txtCommentairePrlvt_MouseHover(object sender, EventArgs e)
		{
			// Title taken from the label lblTxtCommentairePrlvt; the text describes the
			// direct-debit comment field.
			ToolTip InfoMessage4 = new ToolTip();
			InfoMessage4.IsBalloon = true;
			InfoMessage4.ToolTipTitle = lblTxtCommentairePrlvt.Text;
			InfoMessage4.AutomaticDelay = 150;
			InfoMessage4.SetToolTip(((Control)sender), "Indiquez ici le commentaire associé au prélèvement. " + ControlChars.CrLf + "Cela peut aider à mémoriser les modifications apportées" + ControlChars.CrLf + "aux données du prélèvement de la facture.");
		}


		/// <summary>Informations</summary>
		private void txtCommentaireFactureMission_MouseHover(object sender, EventArgs e)
		{
			// Title taken from lblTxtCommentaireFactureMission; the text says the comment is
			// inherited from the mission by default.
			ToolTip InfoMessage1 = new ToolTip();
			InfoMessage1.IsBalloon = true;
			InfoMessage1.ToolTipTitle = lblTxtCommentaireFactureMission.Text;
			InfoMessage1.AutomaticDelay = 150;
			InfoMessage1.SetToolTip(((Control)sender), "Insérez ici un commentaire libre sur la facture " + ControlChars.CrLf + "qui se positionne en dessous du pied de facture. " + ControlChars.CrLf + "Cette zone peut être redéfinie sur chaque facture. " + ControlChars.CrLf + "Par défaut, elle hérite de l'information portée dans la mission.");
		}


		/// <summary>Informations</summary>
		private void txtPiedFactureMission_MouseHover(object sender, EventArgs e)
		{
			// Title taken from lblTxtPiedFactureMission; the text gives examples of footer content
			// and its default source.
			ToolTip InfoMessage1 = new ToolTip();
			InfoMessage1.IsBalloon = true;
			InfoMessage1.ToolTipTitle = lblTxtPiedFactureMission.Text;
			InfoMessage1.AutomaticDelay = 150;
			InfoMessage1.SetToolTip(((Control)sender), "Zone de texte permettant de donner des informations diverses. " + ControlChars.CrLf + "Exemple: 'Pénalités de 3% pour non règlement sous 30 jours..., " + ControlChars.CrLf + "Membre d'une Association Agréée, le règlement par chèque...'. " + ControlChars.CrLf + "Par défaut, elle hérite de l'information portée dans la mission. " + ControlChars.CrLf + "Par défaut, c'est l'information figurant sur le groupe qui est présentée.");
		}
	}
}
