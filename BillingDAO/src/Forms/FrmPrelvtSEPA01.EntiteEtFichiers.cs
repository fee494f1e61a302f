/*
 * Drives the SEPA direct-debit screen: it loads one entity's header, bank and file data, reacts to
 * the entity, month, current-file and history combos, and keeps the file grids and the instalment
 * grid in step. Almost every path builds a fresh StruPrlvtSepa, fills it from the screen with
 * TransfDatasToStruPrlvtSepaFrm for a given data origin, and passes it by ref to the ClassesDAO
 * loaders. Form-level flags (gbLoadDatasEntiteOnFrm, gbLoadGridFilesPrlvtEnCoursFrm,
 * gbLoadGridFilesPrlvtHistoFrm, gbEvtValidatedActivateFrm) are raised around loads so that event
 * handlers fired by the reload ignore it. gvlNoEnregPsaGenereFrm carries the generated record
 * number into the current-files grid and is cleared whenever that grid is reset.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.VisualBasic;
namespace BillingDAO.Forms
{
	public partial class FrmPrelvtSEPA01 : System.Windows.Forms.Form
	{

		// #######################################################################################
		// #                                                                                     #
		// #   Gestion des fonctions en rapport avec les FORMS pour les prélèvements SEPA (xml)  #
		// #                                                                                     #
		// #     ATTENTION   : le Refresh est déconseillé ! dans le code.                        #
		// #                   Placer la propriété .DoubleBuffered = True permet quelquefois     #
		// #                   que ça marche.                                                    #
		// #                                                                                     #
		// #######################################################################################

		#region Procedures sur le chargement des datas sur boutons de l'entête de l'écran

		private void LoadDatasForOneEntiteFrm(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
		{
			// ****************************************************************
			// *     Lancement des procédures sur le chargement de l'ecran    *
			// ****************************************************************

			gbLoadDatasEntiteOnFrm = true;

			// Contrats
			LoadDbComboGroupeFacturationFrm(ref strPrlvtSepaArg);

			// Informations entité prélèvement
			string szCodeNomDossier = strPrlvtSepaArg.strDosEntite.vszDosNomDossier + Strings.Space(1) + "(" + strPrlvtSepaArg.strDosEntite.vszDosCodeDossier + ")";
			// When the GetCoalaEnDevFrm flag is true, the record number is appended after the
			// code, e.g. name "X", code "C1", number 12 gives "X (C1) (12)".
			if (strPrlvtSepaArg.strArg.GetCoalaEnDevFrm())
			{
				szCodeNomDossier = szCodeNomDossier + Strings.Space(1) + "(" + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strDosEntite.vlDosNoEnreg)) + ")";
			}
			// The entity header controls are filled only after the contract combo has been loaded
			// from the same structure.
			txtEntiteNomDossier.Text = szCodeNomDossier;
			txtEntiteRaisonSociale.Text = strPrlvtSepaArg.strDosEntite.vszDosRaisonSociale;
			txtSiretEntite.Text = strPrlvtSepaArg.strDosEntite.vszDosSiret;
			txtIdentifCreancierSEPA.Text = strPrlvtSepaArg.strDoqEntite.vszDoqIdentifiantCreancierSEPA;
			txtRadicalRUMSepaEntite.Text = strPrlvtSepaArg.strDoqEntite.vszDoqRadicalRUMSepaEntite;
			// Both RUM counters are integers turned into display text, passed through szNullVide
			// before they reach the text boxes.
			txtDernierNumeroRUMAttribueSepaEntite.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strPrlvtSepaArg.strDoqEntite.vlDoqDernierNumeroRUMAttribueSepaEntite));
			txtNbreChiffresInNumeroRUMSepaEntite.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strPrlvtSepaArg.strDoqEntite.vlDoqNbreChiffresInNumeroRUMSepaEntite));

			// Informations bancaires émetteur
			LoadInformationBancairesFrm(ref strPrlvtSepaArg, false);

			// Fichier prélèvement en cours
			LoadDbcComboFileOrHistoPrlvtSepaFrm(ref strPrlvtSepaArg);
			// The file and history detail controls are emptied after their combos are reloaded, so
			// no detail from the previous entity stays on screen.
			SetControlsFileOrHistoPrlvtXmlSepaToNull();

			// The loading flag is cleared only here, at the end, so it stays raised for the whole
			// chain of combo and grid loads above.
			gbLoadDatasEntiteOnFrm = false;

		}
		/// <summary>
		/// Reloads the screen after the entity or the month changes: the first flag reloads the
		/// entity data, the second rechecks the month and fills the date range, and the instalment
		/// grid is always reloaded last.
		/// </summary>
		private void LoadDatasForOneEntiteAfterChgtFrm(bool bLoadDatasEntiteArg, bool bLoadDatasMonthArg)
		{
			// A fresh structure is filled from the current screen state without file or history
			// data, so it reflects the new combo selection.
			ConstantsTypes.StruPrlvtSepa strPrlvtSepa = new ConstantsTypes.StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

			TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);

			if (bLoadDatasEntiteArg)
			{
				// Pour une entité sélectionnée
				LoadDatasForOneEntiteFrm(ref strPrlvtSepa);
			}
			// The month branch decides whether the debit actions may be used for the selected
			// month.
			if (bLoadDatasMonthArg)
			{
				bool bPossibleToSelectPrlvt;
				string szMess;
				// With no entity selected the actions are disabled and the user is asked to choose
				// one, without any month check.
				if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepa.szCodeEntitePrlvt) == "")
				{
					// Aucune entité sélectionnée
					bPossibleToSelectPrlvt = false;
					szMess = "Sélectionner une entité.";
					ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

				}
				else
				{
					// Entité sélectionnée
					bPossibleToSelectPrlvt = ClassesDAO.PrelvtSEPA01.bTesterMoisClotureDefinitif(ref strPrlvtSepa.strArg, strPrlvtSepa.szCodeEntitePrlvt, ref strPrlvtSepa.vDateFinPrlvtFromDbComboMonth, true);
				}

				// The same flag drives the three menu items and the four buttons, so they are
				// always enabled or disabled together.
				mnuImprimerPrlvtToolStripMenuItem.Enabled = bPossibleToSelectPrlvt;
				mnuPreparerPrlvtsToolStripMenuItem.Enabled = bPossibleToSelectPrlvt;
				mnuProduireFichierSEPAToolStripMenuItem.Enabled = bPossibleToSelectPrlvt;
				cmdImprimerPrlvt.Enabled = bPossibleToSelectPrlvt;
				cmdPreparerPrlvt.Enabled = bPossibleToSelectPrlvt;
				cmdProduireFichierPrlvt.Enabled = bPossibleToSelectPrlvt;
				cmdSupprimerOneHistoPrlvtSepa.Enabled = bPossibleToSelectPrlvt;
				// The closed-month message needs an entity code; with no entity the flag is false
				// but this test fails, so the else branch still writes the month's start and end
				// dates.
				if ((bPossibleToSelectPrlvt == false) && (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepa.szCodeEntitePrlvt) != ""))
				{
					// Mois clotûré définitivement
					szMess = "Le mois est clôturé définitivement.\r\nVous ne pouvez pas générer de prélèvements.";
					ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
				}
				else
				{
					// Dates come from the month combo fields of the structure and are formatted
					// with szRenvoieDatePourExportCoala.
					txtDateDebutSelEcheance.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strPrlvtSepa.vDateDebutPrlvtFromDbComboMonth);
					txtDateFinSelEcheance.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strPrlvtSepa.vDateFinPrlvtFromDbComboMonth);
				}

			}

			// Chargement de la grille des échéances (DataSet)
			LoadGridPrlvtFrm(false , true , true , true , EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);

		}

		// #################################################################################################################
		// #                                                                                                               #
		// #                                 Evènement sur les dbcombos (justes les datas)                                 #
		// #                                                                                                               #
		// #################################################################################################################

		#region Histo des prélèvements (Xml) déjà procédés
		private void dbcPrlvtsHisto_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Ignored while gbEvtDbcHistoPrlvtFrm is false, so programmatic reloads of the history
			// combo do not rerun this handler.
			if (gbEvtDbcHistoPrlvtFrm == true)
			{
				ConstantsTypes.StruPrlvtSepa strPrlvtSepa = new ConstantsTypes.StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

				// The structure is filled with the history origin so that the loaders below work
				// on the selected past debit.
				TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto);

				// Lancement des procédures sur les contrats
				LoadDbComboGroupeFacturationFrm(ref strPrlvtSepa);

				// Fichier prélèvement en cours
				LoadDbcComboFilePrlvtSepaFrm(ref strPrlvtSepa);

				// RAZ grille fichier(s) prélèvement et grille échéances
				LoadGridLstFilesPrlvtEnCoursFrm(true);

				// RAZ des controles de la partie histo prélèvements
				SetControlsFilePrlvtXmlSepaToNullFrm();

				// RAZ valeur dbcombo
				gvlNoEnregPsaGenereFrm = null;

				// If the history debit list cannot be built, the instalment grid and the file
				// controls are reset and the history grid is left untouched.
				if (ClassesDAO.PrelvtSEPA01.bListePrlvtIssueHistoPrlvtSepa(ref strPrlvtSepa, false) == false)
				{
					// RAZ grille échéances
					SetLblTitreGridPrlvToCurrentFrm();
					SetPanelButtonsOnTitreEcheancesVisibleFrm(false);
					// The flags only reset the title; neither the file combos nor the
					// current-files grid are reloaded here, as both were already cleared above.
					LoadGridPrlvtFrm(false , false , true , false , EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);

					// RAZ des controles de la partie fichier prélèvements
					SetControlsFileOrHistoPrlvtXmlSepaToNull();
				}
				else
				{
					// Chargement de la grille Files prélèvements histo
					LoadGridLstFilesHistoPrlvtWithStruPrlvtSepaFrm(ref strPrlvtSepa , false);
					// The buttons above the instalment grid are shown only when the history grid
					// holds more than one row; one or zero rows hide them.
					if (dtgGridFilesPrlvtHisto.RowCount > 1)
					{
						// Affichage des boutons de la grille des échéances
						SetPanelButtonsOnTitreEcheancesVisibleFrm(true);
					}
					else
					{
						SetPanelButtonsOnTitreEcheancesVisibleFrm(false);
					}
					// The history detail controls are filled from the same structure the history
					// grid was loaded with.
					SetControlsHistoPrlvtXmlSepaWithDatasFrm(ref strPrlvtSepa);
				}
			}
		}

		#endregion

		// Fichiers (Xml) de prélèvements en cours non envoyés
		private void dbcFilesPrlvtsExistants_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Ignored while gbEvtDbcFilePrlvtFrm is false, so reloads of this combo by other code
			// do not trigger it.
			if (gbEvtDbcFilePrlvtFrm == true)
			{
				ConstantsTypes.StruPrlvtSepa strPrlvtSepa = new ConstantsTypes.StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

				// The structure is filled with the single-file origin, so the loaders read an
				// existing, not yet sent XML file.
				TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaOneFilePrlvt);

				// Lancement des procédures sur les contrats
				LoadDbComboGroupeFacturationFrm(ref strPrlvtSepa);

				// Fichier histo prélèvement
				LoadDbcComboHistoPrlvtSepaFrm(ref strPrlvtSepa);

				// Lancement des procédures sur la grille des prélèvements
				SetControlsHistoPrlvtXmlSepaToNullFrm();

				// RAZ valeur dbcombo
				gvlNoEnregPsaGenereFrm = null;

				// Chargement de la grille échéances (DataSet)
				if (ClassesDAO.PrelvtSEPA01.bListePrlvtIssueFileXmlExistant(ref strPrlvtSepa, false) == false)
				{
					// RAZ grille échéances
					SetLblTitreGridPrlvToCurrentFrm();
					// Same reset as the history handler: default title, hidden buttons and an
					// instalment grid reloaded without touching the combos.
					SetPanelButtonsOnTitreEcheancesVisibleFrm(false);
					LoadGridPrlvtFrm(false , false , true , false , EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);

					// RAZ des controles de la partie fichier prélèvements
					SetControlsFileOrHistoPrlvtXmlSepaToNull();
					// Returning here leaves the file detail text boxes as just emptied instead of
					// filling them from a file that could not be read.
					return;
				}

				// Chargement de la grille des prélèvements
				LoadGridFromFilePrlvtExistantFrm(ref strPrlvtSepa);

				// Positionnement titre d'échéances
				SetLblTitreGridPrlvtWithStruPrlvtSepaFrm(ref strPrlvtSepa);
				// Unlike the history case, the buttons over the instalment grid stay hidden
				// whatever the file holds.
				SetPanelButtonsOnTitreEcheancesVisibleFrm(false);

				// From here the detail boxes show the file path and the header values read from
				// the XML file into strDatasEnteteFilePrlvtSepa.
				txtEmplacementFilePrlvtExistant.Text = strPrlvtSepa.strFileSepaExistant.szPathFileNamePrlvt;
				txtDateHeureGenerFilePrlvt.Text = strPrlvtSepa.strDatasEnteteFilePrlvtSepa.vszDateHeureGeneration;
				txtIdentifInterneFilePrlvt.Text = strPrlvtSepa.strDatasEnteteFilePrlvtSepa.vszIdentifiantFichier;
				// The total is formatted with the number of decimals returned by
				// lRenvNbreDecimalesForMonnaie.
				txtSommeTotaleFilePrlvt.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strPrlvtSepa.strDatasEnteteFilePrlvtSepa.vlfSommeTotale, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true)); // $ => Euro
				txtNombrePrlvtsFilePrlvt.Text = ClassesDAO.Library.vszFixWithInteger(strPrlvtSepa.strDatasEnteteFilePrlvtSepa.vlNbreEcheances);
				txtNameEmetteurEntiteFilePrlvt.Text = strPrlvtSepa.strDatasEnteteFilePrlvtSepa.vszNameEmetteurEntite;
				txtIbanEntiteFilePrlvt.Text = strPrlvtSepa.strDatasEnteteFilePrlvtSepa.vszIBANFormate;
				txtCodeBICEntiteFilePrlvt.Text = strPrlvtSepa.strDatasEnteteFilePrlvtSepa.vszCodeBIC;
				txtSiretEntiteFilePrlvt.Text = strPrlvtSepa.strDatasEnteteFilePrlvtSepa.vszSiret;
			}
		}

		// Dbcombo sur la sélection de la version des informations bancaires sélectionnées
		private void dbcInformationsBancairesMission_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Nothing is written while gbLoadInfoBancairesFrm is true, so filling this combo
			// during a load never updates the database; gbEnregInfoBancairesFrm must also be true.
			if (gbLoadInfoBancairesFrm == false)
			{
				// Mise à jour TableDossierAutre de l'entité
				if (gbEnregInfoBancairesFrm == true)
				{
					ConstantsTypes.StruPrlvtSepa strPrlvtSepa = new ConstantsTypes.StruPrlvtSepa(ArgumentsDAO , ClassesDAO);

					// Recup données écran
					TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);
					// Reloading with true reads the newly selected bank details version into
					// szCodeInformationsBancairesEntite before it is stored.
					LoadInformationBancairesFrm(ref strPrlvtSepa, true);

					// Mise à jour de la TableDossierAutre
					ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPrlvtSepa.strArg, 3, EnumBaseOpened.BaseGI);
					// The entity's TableDossierAutre row is looked up by the entity dossier and
					// its bank details code is replaced with the selected one.
					TableDossierAutre tblDossierAutre = new TableDossierAutre();
					ClassesDAO.RechEnregTables.bRechEnregTableDossierAutreWithCode(strPrlvtSepa.strArg, tblDossierAutre, strPrlvtSepa.strDosEntite);
					tblDossierAutre.vszDodInformationsBancairesCabinet = strPrlvtSepa.szCodeInformationsBancairesEntite;
					// EnumCloseDatabase.Yes is passed to the update, and the base opened above is
					// closed just after it.
					UpdateTables03.bUpdateEnregTableDossierAutre(ref tblDossierAutre , ref strPrlvtSepa.strDosEntite , EnumCloseDatabase.Yes);
					
					ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrlvtSepa.strArg.strTbaSql);

				}
			}
		}

		// Dbcombo sur la sélection du mois sélectionné à l'écran
		private void dbcMoisPlanning_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// A month change only reruns the month branch; the entity data are not reloaded.
			LoadDatasForOneEntiteAfterChgtFrm(false , true);
		}
		#region Les entités
		private void dbcEntites_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Entity changes are ignored while the entity combo itself is being filled.
			if (gbLoadEntiteOnFrm == false)
			{
				// An entity change reloads the entity data but does not recheck the month.
				LoadDatasForOneEntiteAfterChgtFrm(true, false);
			}
		}
		#endregion

		#endregion

		#region Les evenements sur les cmd de l'entête de l'écran
		private void cmdMoisPcdt_Click(object sender, System.EventArgs e)
		{
			// The month combo is passed by ref to a shared routine that steps it back; any
			// selection change it makes reaches dbcMoisPlanning_SelectedValueChanged.
			ClassesDAO.BudgetsActivites00.MoisPcdtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
		}

		private void cmdMoisPcdt_MouseHover(object sender, System.EventArgs e)
		{
			// The tooltip text for this button comes from a shared helper.
			ClassesDAO.BudgetsActivites03.infoBulleButtonMoisPrecedentCollaboPriberel(sender , e);
		}

		private void cmdEnvoiFileXmlSepaParMail_MouseHover(object sender, System.EventArgs e)
		{
			// A new balloon tooltip is built on each hover and bound to the hovered control.
			ToolTip objInfosBulles = new ToolTip();
			objInfosBulles.IsBalloon = true;
			objInfosBulles.ToolTipTitle = "Envoi du fichier de prélèvement SEPA par mail";
			objInfosBulles.AutomaticDelay = 150;
			objInfosBulles.SetToolTip((Control)sender, "Envoyer le fichier de prélèvement SEPA" + "\r\n" + "par mail.");
		}

		private void cmdEmplacementFileXmlSepa_MouseHover(object sender, System.EventArgs e)
		{
			// Same balloon tooltip pattern as the mail button, with the storage folder text.
			ToolTip objInfosBulles = new ToolTip();
			objInfosBulles.IsBalloon = true;
			objInfosBulles.ToolTipTitle = "Emplacement des fichiers Sepa";
			objInfosBulles.AutomaticDelay = 150;
			objInfosBulles.SetToolTip((Control)sender, "Ouvrir l'explorateur Windows en" + "\r\n" + "se positionnant dans le répertoire de " + "\r\n" + "stockage des fichiers Xml de prélèvement SEPA.");
		}

		private void cmdEnvoiFileXmlSepaParMail03_Click(object sender, System.EventArgs e)
		{
			ConstantsTypes.StruPrlvtSepa strPrlvtSepa = new ConstantsTypes.StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

			// The structure is filled with the single-file origin, so the mail sends the file
			// picked in the current-files combo.
			TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaOneFilePrlvt);
			ClassesDAO.PrelvtSEPA01.EnvoyerFichierXmlPrelevementSepaParMail(ref strPrlvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaOneFilePrlvt);
		}

		private void cmdEmplacementFileXmlSepa_Click(object sender, System.EventArgs e)
		{
			ConstantsTypes.StruPrlvtSepa strPrlvtSepa = new ConstantsTypes.StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

			TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaNoData);

			// The warning is shown on every click, even when no entity is selected and no folder
			// is opened afterwards.
			string szMess = "Pour le bon fonctionnement des prélèvements SEPA, il est fortement déconseillé de renommer, de déplacer, le ou les fichiers XML présents dans le répertoire de stockage par défaut.";
			ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

			// The folder is opened only when an entity is selected, since the path is built from
			// its code.
			if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepa.szCodeEntitePrlvt) != "")
			{
				// The entity's SEPA storage path has its backslash removed by szEnleverAntibarre
				// before it is opened.
				string szPathDossier = ClassesDAO.Library.szEnleverAntibarre(ClassesDAO.EtatsPdf01.szRenvPathEntiteGestIntPrelevementSepa(ref strPrlvtSepa.strArg, strPrlvtSepa.szCodeEntitePrlvt));

				ClassesDAO.CopyLibraries.ShellProcessusExecute(szPathDossier);
			}
		}

		private void cmdMoisSvt_Click(object sender, System.EventArgs e)
		{
			// Mirror of the previous-month button, stepping the month combo forward.
			ClassesDAO.BudgetsActivites00.MoisSvtDbcComboMoisPlanningForPriberel(ref dbcMoisPlanning);
		}

		private void cmdMoisSvt_MouseHover(object sender, System.EventArgs e)
		{
			// The tooltip text for this button comes from the same shared helper family as the
			// previous-month one.
			ClassesDAO.BudgetsActivites03.infoBulleButtonMoisSuivantCollaboPriberel(sender , e);
		}
		#endregion

		// #################################################################################################################
		// #                                                                                                               #
		// #                        Procédures sur les grilles, panels, et autres controles de l'écran                     #
		// #                                                                                                               #
		// #################################################################################################################

		#region Procedures sur les grilles en général
		private void LoadGridLstFilesPrlvtEnCoursFrm(bool bRazGridArg)
		{
			// Reloads the grid of current, not yet sent files; with a true argument the grid is
			// reset and the generated record number cleared.
			ConstantsTypes.StruPrlvtSepa strPrlvtSepa = new ConstantsTypes.StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

			// Raised during the load so dtgViewForPrlvtFilesEnCours_RowEnter ignores the row
			// changes the reload causes.
			gbLoadGridFilesPrlvtEnCoursFrm = true;
			TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaPrlvtEnCours);

			// The generated record number is passed into the loader before any reset, so a
			// non-null value can drive which file the grid shows.
			strPrlvtSepa.strPsa.vlPsaNoEnreg = gvlNoEnregPsaGenereFrm;
			ClassesDAO.PrelvtSEPA12.ChargerTableauGeneriqueForFilesPrlvtSEPA(ref strPrlvtSepa, bRazGridArg);

			if (bRazGridArg == true)
			{
				// The record number is cleared only after the loader has used it.
				gvlNoEnregPsaGenereFrm = null;
			}

			// An empty grid resets the instalment title; the false third flag keeps
			// LoadGridPrlvtWithStruPrlvtSepaFrm from calling back into this method.
			if (dtgGridFilesPrlvtEnCours.RowCount <= 0)
			{
				// RAZ Titre Grille echéances
				LoadGridPrlvtFrm(false , false , false , true , EnumPrlvtSepaOrigData.ciPrlvtSepaPrlvtEnCours);
			}
			else
			{
				// With rows present, the title is looked up for the current file and the
				// instalment grid is reloaded with that title.
				RechTitreGridEcheancesFrm(ref strPrlvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaPrlvtEnCours);
				
				// Titre Grille echéances
				SetLblTitreGridPrlvtWithStruPrlvtSepaFrm(ref strPrlvtSepa);
				
				// Chargement de la grille des échéances
				LoadGridPrlvtFrm(false, false, false, false, EnumPrlvtSepaOrigData.ciPrlvtSepaPrlvtEnCours);
			}

			gbLoadGridFilesPrlvtEnCoursFrm = false;

		}

		/// <summary>
		/// Loads the history files grid into the caller's structure, so the title found by
		/// RechTitreGridEcheancesFrm stays available to the caller afterwards.
		/// </summary>
		private void LoadGridLstFilesHistoPrlvtWithStruPrlvtSepaFrm(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg , bool bRazGridArg)
		{

			// Raised during the load so dtgViewForPrlvtFilesHisto_RowEnter ignores it.
			gbLoadGridFilesPrlvtHistoFrm = true;
			TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaArg, EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto);

			// The history record number comes from the value read from the history combo into
			// vlNoEnregPsaFromDbc.
			strPrlvtSepaArg.strPsa.vlPsaNoEnreg = strPrlvtSepaArg.vlNoEnregPsaFromDbc;
			ClassesDAO.PrelvtSEPA12.ChargerTableauGeneriqueForFilesPrlvtSEPA(ref strPrlvtSepaArg, bRazGridArg);

			// An empty history grid resets the instalment grid title; the third flag is false, so
			// the current-files grid is not reset.
			if (dtgGridFilesPrlvtHisto.RowCount <= 0)
			{
				// RAZ Grille échéances
				LoadGridPrlvtFrm(false, false , false , true ,EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto);
			}
			else
			{
				// Chargement de la grille des échéances
				RechTitreGridEcheancesFrm(ref strPrlvtSepaArg, EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto);

				// Titre Grille echéances
				SetLblTitreGridPrlvtWithStruPrlvtSepaFrm(ref strPrlvtSepaArg);
				
				// Chargement de la grille des échéances
				LoadGridPrlvtWithStruPrlvtSepaFrm(ref strPrlvtSepaArg , false , false , false , false , EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto);
			}

			// Cleared only after the instalment grid has been reloaded, so nested row events stay
			// ignored until the end.
			gbLoadGridFilesPrlvtHistoFrm = false;
		}
		private void LoadGridLstFilesHistoPrlvtFrm(bool bRazGridArg)
		{
			// Overload for callers without a structure: a fresh one is built and filled inside the
			// called method.
			ConstantsTypes.StruPrlvtSepa strPrlvtSepa = new ConstantsTypes.StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

			LoadGridLstFilesHistoPrlvtWithStruPrlvtSepaFrm(ref strPrlvtSepa, bRazGridArg);
		}

		/// <summary>
		/// ATTENTION :
		/// *********
		/// L'appel de la méthode "LoadGridEcheancesFrm" est génant au passage :
		/// Dans le cas où la propriété "gvlNoEnregPsaGenereFrm" est égale au "n° d'enreg"
		/// sélectionné (déjà sélectionné) dans la dbcombo de sélection du dossier "prélèves en cours",
		/// l'appel à cette méthode va remettre à NULL la propriété "gvlNoEnregPsaGenereFrm" ...
		/// Pourquoi ??? Et bien tout simplement car la propriété "gvlNoEnregPsaGenereFrm" est initialisé
		/// sur l'évènement SelectedValueChanged de la dbcombo.dbcFilesPrlvtsExistants, mais alors il n'est plus initialisé
		/// sur le select change (vlaue changed) de la dbcombo .. (j'ai pas mis d'initialisation dans cette méthode)
		///Alors, cela m'a demandé un petit peu de jugeote et de faire cette surcharge afin de forcer si besoin une initialisation
		/// à une quelconque valeur, mais du coup, cela change le reste pas mal.
		/// </summary>
		private void LoadGridPrlvtWithStruPrlvtSepaFrm(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg, bool bOnlyFacturesNonEnvoyeesPrlvtArg, bool bRazDbcPrlvtsFileAndHistoArg, bool bRazGridLstFilesPrlvtEnCoursArg, bool bSetLblTitreGridPrlvToCurrentArg , EnumPrlvtSepaOrigData enumPrlvtSepaOrigDataArg)
		{
			// The caller's structure is refilled from the screen for the given origin before any
			// step, so values set earlier are read again from the controls.
			TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepaArg, enumPrlvtSepaOrigDataArg);
			if (bRazGridLstFilesPrlvtEnCoursArg == true)
			{
				// Resetting the current-files grid goes through
				// LoadGridLstFilesPrlvtEnCoursFrm(true), which calls back here with this flag
				// false, so the chain stops after one level.
				LoadGridLstFilesPrlvtEnCoursFrm(true);
			}
			if (bRazDbcPrlvtsFileAndHistoArg == true)
			{
				// The file and history combos are reloaded, then their detail controls emptied.
				LoadDbcComboFileOrHistoPrlvtSepaFrm(ref strPrlvtSepaArg);
				// RAZ des controles de la partie prélèvements
				SetControlsFileOrHistoPrlvtXmlSepaToNull();
			}

			// Appel chargement grille des échéances
			LoadGridEcheancesFrm(ref strPrlvtSepaArg, bOnlyFacturesNonEnvoyeesPrlvtArg , enumPrlvtSepaOrigDataArg);

			// The default title and hidden title buttons are applied after the instalment grid has
			// been loaded.
			if (bSetLblTitreGridPrlvToCurrentArg == true)
			{
				// Titre Grille echéances
				SetLblTitreGridPrlvToCurrentFrm();
				SetPanelButtonsOnTitreEcheancesVisibleFrm(false);
			}
		}

		private void LoadGridPrlvtFrm(bool bOnlyFacturesNonEnvoyeesPrlvtArg, bool bRazDbcPrlvtsFileAndHistoArg, bool bRazGridLstFilesPrlvtEnCoursArg, bool bSetLblTitreGridPrlvToCurrentArg , EnumPrlvtSepaOrigData enumPrlvtSepaOrigDataArg)
		{
			// Overload that builds a fresh structure; the values set by the caller in
			// gvlNoEnregPsaGenereFrm are not passed in this way.
			ConstantsTypes.StruPrlvtSepa strPrlvtSepa = new ConstantsTypes.StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
			LoadGridPrlvtWithStruPrlvtSepaFrm(ref strPrlvtSepa
											, bOnlyFacturesNonEnvoyeesPrlvtArg
											, bRazDbcPrlvtsFileAndHistoArg
											, bRazGridLstFilesPrlvtEnCoursArg
											, bSetLblTitreGridPrlvToCurrentArg
											, enumPrlvtSepaOrigDataArg);

		}

		/// <summary>
		/// Wraps the instalment grid loader between two changes of gbEvtValidatedActivateFrm, so
		/// validation events raised by the load are not handled; if the loader throws, the flag
		/// stays false.
		/// </summary>
		private void LoadGridEcheancesFrm(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg, bool bOnlyFacturesNonEnvoyeesPrlvtArg , EnumPrlvtSepaOrigData enumPrlvtSepaOrigDataArg)
		{
			// Désactivation de l'évènement validated
			gbEvtValidatedActivateFrm = false;

			// Chargement de la dgrid
			ClassesDAO.PrelvtSEPA02.ChargerTableauGeneriqueForPrlvtSEPA(ref strPrlvtSepaArg, bOnlyFacturesNonEnvoyeesPrlvtArg , enumPrlvtSepaOrigDataArg);

			// Activation de l'évènement validated
			gbEvtValidatedActivateFrm = true;
		}
		/// <summary>
		/// Clears the current-files grid first, then loads the instalments of the selected existing
		/// XML file.
		/// </summary>
		private void LoadGridFromFilePrlvtExistantFrm(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
		{
			// Remise à zéro de la grille fichier en cours s'il y a lieu
			LoadGridLstFilesPrlvtEnCoursFrm(true);

			// Chargement de la grille de l'échéance
			LoadGridEcheancesFrm(ref strPrlvtSepaArg, false , EnumPrlvtSepaOrigData.ciPrlvtSepaOneFilePrlvt);
		}
		#endregion

		#region Procédures liées à la dataGridFilesPrlvtEnCours

		// Ajout de la dataGrid sur la form
		private void AddDataGridFilesEnCoursFrm()
		{
			// Builds the current-files grid in code, hosts it in its panel filling the area, and
			// wires the shared grid handlers before the ones specific to this grid.
			dtgGridFilesPrlvtEnCours = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
			this.Controls.Add(dtgGridFilesPrlvtEnCours);

			panelGridFilesPrlvtEnCours.Controls.Add(dtgGridFilesPrlvtEnCours);

			dtgGridFilesPrlvtEnCours.Dock = DockStyle.Fill;
			dtgGridFilesPrlvtEnCours.Location = new Point(2 , 2);
			dtgGridFilesPrlvtEnCours.Margin = new Padding(3, 3, 3, 3);
			dtgGridFilesPrlvtEnCours.Size = new System.Drawing.Size(700, 550);
			dtgGridFilesPrlvtEnCours.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
			dtgGridFilesPrlvtEnCours.CellLeave += dtgDataGridView_CellLeave;
			// The shared formatting handler is attached before the grid-specific one, so both run
			// in that order on each cell.
			dtgGridFilesPrlvtEnCours.CellFormatting += dtgDataGridView_CellFormatting;

			dtgGridFilesPrlvtEnCours.CellFormatting += dtgViewForPrlvtFilesEnCours_CellFormatting;
			dtgGridFilesPrlvtEnCours.CellParsing += dtgDataGridView_CellParsing;
			dtgGridFilesPrlvtEnCours.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
			dtgGridFilesPrlvtEnCours.CellClick += dtgViewForPrlvtFilesEnCours_CellClick;
			// RowEnter drives the instalment grid from the selected file row.
			dtgGridFilesPrlvtEnCours.RowEnter += dtgViewForPrlvtFilesEnCours_RowEnter;

		}

		private void dtgViewForPrlvtFilesEnCours_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Row changes during a reload of this grid are ignored through the loading flag.
			if (gbLoadGridFilesPrlvtEnCoursFrm == false)
			{
				// A negative row index refers to no data row, so nothing is loaded for it.
				if (e.RowIndex >= 0)
				{
					ConstantsTypes.StruPrlvtSepa strPrlvtSepa = new ConstantsTypes.StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

					// Récupération n° de fichier sélectionné
					TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepa, e.RowIndex , EnumPrlvtSepaOrigData.ciPrlvtSepaPrlvtEnCours);

					// Positionnement titre d'échéances
					SetLblTitreGridPrlvtWithStruPrlvtSepaFrm(ref strPrlvtSepa);

					// Chargement des prélèvements concernés à partir du titre de la grille
					LoadGridEcheancesFrm(ref strPrlvtSepa , false , EnumPrlvtSepaOrigData.ciPrlvtSepaPrlvtEnCours);

				}
			}

		}

		private void dtgViewForPrlvtFilesEnCours_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Shared by both file grids, so columns 4 and 5 must hold the output directory and the
			// mail action in both grid layouts.
			CustomDataGridView dtg = (CustomDataGridView)sender;

			const byte c_indPrlvtSepaFromGridDgPrlvtFilesPrlvtSepaOutputDirectory = 4;
			const byte c_indPrlvtSepaFromGridDgPrlvtFilesPrlvtSepaEnvoiMail = 5;

			// Header cells have a negative row index and are left as they are.
			if (e.RowIndex < 0)
				return;

			// On formate tout ce qui est sur le chargement d'information bancaire
			switch (e.ColumnIndex)
			{
				// For the output directory and mail columns, each cell takes the tooltip text of
				// its column, so hovering any row shows the column hint.
				case (int)c_indPrlvtSepaFromGridDgPrlvtFilesPrlvtSepaOutputDirectory:
					dtg.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtg.Columns[e.ColumnIndex].ToolTipText;
					break;

				case (int)c_indPrlvtSepaFromGridDgPrlvtFilesPrlvtSepaEnvoiMail:
					dtg.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = dtg.Columns[e.ColumnIndex].ToolTipText;
					break;
			}
		}
		/// <summary>
		/// A click in column 5 of a data row sends the current file by mail; any other column does
		/// nothing.
		/// </summary>
		private void dtgViewForPrlvtFilesEnCours_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Envoi fichier xml sepa par mail
			if (e.RowIndex >= 0)
			{
				const byte c_indPrlvtSepaFromGridDgPrlvtFilesPrlvtSepaEnvoiMail = 5;

				// The structure is built and filled for any data row click, before the column is
				// checked.
				ConstantsTypes.StruPrlvtSepa strPrlvtSepa = new ConstantsTypes.StruPrlvtSepa(ArgumentsDAO , ClassesDAO);

				TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepa , EnumPrlvtSepaOrigData.ciPrlvtSepaPrlvtEnCours);

				if (e.ColumnIndex == (int)c_indPrlvtSepaFromGridDgPrlvtFilesPrlvtSepaEnvoiMail)
				{
					// The mail routine is called with the current-files origin, matching the one
					// used to fill the structure.
					ClassesDAO.PrelvtSEPA01.EnvoyerFichierXmlPrelevementSepaParMail(ref strPrlvtSepa, EnumPrlvtSepaOrigData.ciPrlvtSepaPrlvtEnCours);
				}
			}
		}
		#endregion
		#region Procédures liées à la dataGridFilesPrlvtHisto

		// Ajout de la dataGrid sur la form
		private void AddDataGridFilesHistoFrm()
		{
			// Builds the history files grid the same way as the current-files grid, with its own
			// click and row-enter handlers.
			dtgGridFilesPrlvtHisto = new CustomDataGridView(ArgumentsDAO, ClassesDAO);
			this.Controls.Add(dtgGridFilesPrlvtHisto);

			panelGridFilesPrlvtHisto.Controls.Add(dtgGridFilesPrlvtHisto);

			dtgGridFilesPrlvtHisto.Dock = DockStyle.Fill;
			dtgGridFilesPrlvtHisto.Location = new Point(2, 2);
			dtgGridFilesPrlvtHisto.Margin = new Padding(3, 3, 3, 3);
			dtgGridFilesPrlvtHisto.Size = new System.Drawing.Size(700, 550);
			dtgGridFilesPrlvtHisto.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
			dtgGridFilesPrlvtHisto.CellLeave += dtgDataGridView_CellLeave;
			dtgGridFilesPrlvtHisto.CellFormatting += dtgDataGridView_CellFormatting;

			// The formatting handler of the current-files grid is reused, so the same tooltip
			// columns apply here.
			dtgGridFilesPrlvtHisto.CellFormatting += dtgViewForPrlvtFilesEnCours_CellFormatting;
			dtgGridFilesPrlvtHisto.CellParsing += dtgDataGridView_CellParsing;
			dtgGridFilesPrlvtHisto.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
			dtgGridFilesPrlvtHisto.CellClick += dtgViewForPrlvtFilesHisto_CellClick;
			// RowEnter loads the instalments of the history file in the entered row.
			dtgGridFilesPrlvtHisto.RowEnter += dtgViewForPrlvtFilesHisto_RowEnter;

		}

		private void dtgViewForPrlvtFilesHisto_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Row changes during a reload of the history grid are ignored through its loading
			// flag.
			if (gbLoadGridFilesPrlvtHistoFrm == false)
			{
				if (e.RowIndex >= 0)
				{
					ConstantsTypes.StruPrlvtSepa strPrlvtSepa = new ConstantsTypes.StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

					// Récupération n° de fichier sélectionné
					TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepa, e.RowIndex , EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto);

					// Positionnement titre d'échéances
					SetLblTitreGridPrlvtWithStruPrlvtSepaFrm(ref strPrlvtSepa);

					// Chargement des prélèvements concernés à partir du titre de la grille
					LoadGridEcheancesFrm(ref strPrlvtSepa , false , EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto);

				}
			}
		}

		/// <summary>
		/// Same column 5 mail action as the current-files grid, but for a history file.
		/// </summary>
		private void dtgViewForPrlvtFilesHisto_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Envoi fichier xml sepa par mail
			if (e.RowIndex >= 0)
			{
				const byte c_indPrlvtSepaFromGridDgPrlvtFilesPrlvtSepaEnvoiMail = 5;

				ConstantsTypes.StruPrlvtSepa strPrlvtSepa = new ConstantsTypes.StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

				// The structure is filled with the history origin, the same origin passed to the
				// mail routine below.
				TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepa , EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto);

				if (e.ColumnIndex == (int)c_indPrlvtSepaFromGridDgPrlvtFilesPrlvtSepaEnvoiMail)
				{
					// Only column 5 sends the mail; clicks in other columns only fill the
					// structure.
					ClassesDAO.PrelvtSEPA01.EnvoyerFichierXmlPrelevementSepaParMail(ref strPrlvtSepa , EnumPrlvtSepaOrigData.ciPrlvtSepaOnePrlvtInHisto);
				}
			}
		}
		#endregion
	}
}
