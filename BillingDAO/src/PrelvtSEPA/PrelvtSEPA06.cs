/*
 * Builds the Word pre-printed form for a SEPA direct debit. It picks a template, either the
 * client's own local .docx or one of three global bank templates, and it manages the local
 * template folder: listing, opening, renaming and deleting files. It then writes a filled .docx
 * for a dossier. Every method passes one StruDatasDevisWord by reference: strDatasForPreImprSepa
 * carries the form's choices and controls, and strErrConvertPdf.bOk is a success flag that each
 * step checks before running the next. Generation runs in this order: header lookup, template
 * path, destination path, XML open, data insertion and close; the multi-dossier entry point
 * repeats it for each row of a temporary dossiers table and prints each result.
 */
using System;
using Microsoft.VisualBasic;
using BillingDAO.Forms;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;

using BillingDAO.Libraries;
using ADODB;
using BillingDAO.ConstantsTypes.Enums;
using BillingDAO.LibrariesBdd;
using Newtonsoft.Json.Linq;

namespace BillingDAO.PrelvtSEPA {
	/// <summary>
	/// Keeps the shared ArgumentsDAO and ClassesDAO pair; every database, file, dialog and Word
	/// helper used by the methods below is reached through ClassesDAO.
	/// </summary>
	public class PrelvtSEPA06 {
		#region Private properties

		ArgumentsDAO ArgumentsDAO { get; set; }
		ClassesDAO ClassesDAO { get; set; }
		RazStructTables RazStructTables { get; set; }
		RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
		DataGridView01 DataGridView01 { get; set; }

		#endregion

		/// <summary>
		/// Stores the caller's two containers, then builds each helper object from that same pair,
		/// so the helpers work on the same containers as this class.
		/// </summary>
		public PrelvtSEPA06(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) {

			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;

			RazStructTables = new RazStructTables();
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
			DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);

		} //New

		#region Fonctions Partie 'PRE-IMPRIME SEPA'

		/// <summary>
		/// Recherche le nom de fichier du document .dotx du pré-imprimé SEPA final à partir du Word du pré-imprimé SEPA global
		/// </summary>
		/// <param name="strDatasDevisWordArg"></param>
		public void RechFileNameModeleDotFromModeleWordPreImprSepa(
			  ref StruDatasDevisWord strDatasDevisWordArg) {

			int lIndex;
			bool bExistsFile;
			string szFileNameDotWithIndex;
			string szFileName;
			string szPathLocalPrintWordPrlvtSepa;
			string szErrorInFunction;

			try {
				// Cleared first, so the caller gets an empty name when the global template name or
				// the local folder is blank, or when an exception stops the search.
				strDatasDevisWordArg.strDatasForPreImprSepa.szFileNameDocumentDotLocalPreImprSepa = "";
				szPathLocalPrintWordPrlvtSepa =
					ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalPrintWordPrlvtSepa());
				lIndex = 1; //1353
				// The search runs only when both the global template name and the local folder are
				// non-blank; otherwise the result stays empty.
				if ((ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strDatasForPreImprSepa.szFileNameDocumentDotGlobalPreImprSepa) != "")
					&& (ClassesDAO.CopyLibrary.szNullVide(szPathLocalPrintWordPrlvtSepa) != "")) {
					bExistsFile = false;
					// Probes name_1.docx, name_2.docx and so on in the local folder and keeps the
					// first name that does not exist yet, so an existing local copy is never
					// reused. Example: global 'BanqueDossier.docx' with _1 and _2 already present
					// gives 'BanqueDossier_3.docx'. Only the file name, without the folder, is
					// stored in szFileNameDocumentDotLocalPreImprSepa.
					while (!bExistsFile) {
						szFileName = ClassesDAO.CopyLibrary.szExtraitFileNameWithoutExtensionWithFileName(
							strDatasDevisWordArg.strDatasForPreImprSepa.szFileNameDocumentDotGlobalPreImprSepa);
						szFileName = szFileName + "_" + System.Convert.ToString(lIndex) + ".docx";
						szFileNameDotWithIndex = szPathLocalPrintWordPrlvtSepa + szFileName;
						if (!ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(szFileNameDotWithIndex, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog)) { //7112
							bExistsFile = true;
							strDatasDevisWordArg.strDatasForPreImprSepa.szFileNameDocumentDotLocalPreImprSepa = szFileName;
						}
						lIndex++;
					}
					//base de lecture : 'BanqueDossier.docx'
					//nouveau fichier que l'on va créer : 'BanqueDossier_Lindex.docx'
				}
			}
			catch (Exception ex) {
				// Like the other handlers in this class, it does not rethrow: the exception is
				// formatted with the method name and written to the Word error log through the
				// struct passed in.
				szErrorInFunction = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechFileNameModeleDotFromModeleWordPreImprSepa");
				ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref
					strDatasDevisWordArg.strArg, ref
					strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorInFunction, true);
			}

		} //RechFileNameModeleDotFromModeleWordPreImprSepa

		/// <summary>
		/// Recherche Path et FileName du modèle Word Pré-imprimé SEPA global
		/// </summary>
		/// <param name="strDatasDevisWordArg"></param>
		public void RechPathFileNameModeleDotWordPreImprSepa(
			 ref StruDatasDevisWord strDatasDevisWordArg) {

			string szErrorInFunction;

			try {
				// lChoixModeleTraitement selects the template: 1 is the client's own model in the
				// local folder, and 2 to 4 are fixed file names in the global folder. The full
				// path goes to szPathFileNameDocumentDotDevisPresentation, which
				// RechFileOrigineDocWordPreImprSepa checks and
				// OpenFileModeleDocxWithStruDatasDevisWord copies from.
				switch (strDatasDevisWordArg.strDatasForPreImprSepa.lChoixModeleTraitement) {
					case 1:
						// modèle client
						strDatasDevisWordArg.strDatasForPreImprSepa.bEstModeleGlobal = false;
						// The name is the one selected in the client model combo, so this case
						// gives a usable path only when the combo holds a selection.
						strDatasDevisWordArg.strDatasForPreImprSepa.szFileNameDocumentDotGlobalPreImprSepa =
							strDatasDevisWordArg.strDatasForPreImprSepa.szNomModeleClientDbcFrm; //4826
						strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation = ClassesDAO.CopyLibrary.szRajouteAntiBarre(
							(ClassesDAO.CoalaIni.szPathLocalPrintWordPrlvtSepa())) + strDatasDevisWordArg.strDatasForPreImprSepa.szFileNameDocumentDotGlobalPreImprSepa;
						break;
					case 2:
						// modèle dossier banque
						strDatasDevisWordArg.strDatasForPreImprSepa.bEstModeleGlobal = true;
						strDatasDevisWordArg.strDatasForPreImprSepa.szFileNameDocumentDotGlobalPreImprSepa = "BanqueDossier.docx"; //4826
						strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation = ClassesDAO.CopyLibrary.szRajouteAntiBarre(
							(ClassesDAO.CoalaIni.szPathGlobalPrintWordPrlvtSepa())) + strDatasDevisWordArg.strDatasForPreImprSepa.szFileNameDocumentDotGlobalPreImprSepa;
						break;
					case 3:
						// modèle dossier banque gestion cabinet
						strDatasDevisWordArg.strDatasForPreImprSepa.bEstModeleGlobal = true;
						strDatasDevisWordArg.strDatasForPreImprSepa.szFileNameDocumentDotGlobalPreImprSepa =
							"BanqueDossierGesCab.docx"; //4826
						strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation = ClassesDAO.CopyLibrary.szRajouteAntiBarre(
							(ClassesDAO.CoalaIni.szPathGlobalPrintWordPrlvtSepa())) + strDatasDevisWordArg.strDatasForPreImprSepa.szFileNameDocumentDotGlobalPreImprSepa;
						break;
					case 4:
						// modèle dossier banque virement paye
						strDatasDevisWordArg.strDatasForPreImprSepa.bEstModeleGlobal = true;
						strDatasDevisWordArg.strDatasForPreImprSepa.szFileNameDocumentDotGlobalPreImprSepa = "BanqueDossierVirtPaye.docx"; //4826
						strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation = ClassesDAO.CopyLibrary.szRajouteAntiBarre(
							(ClassesDAO.CoalaIni.szPathGlobalPrintWordPrlvtSepa())) + strDatasDevisWordArg.strDatasForPreImprSepa.szFileNameDocumentDotGlobalPreImprSepa;
						break;
					// Any other value, such as 0 or 5, leaves both name and path empty, so no
					// template is selected; bEstModeleGlobal keeps whatever value it had before.
					default:
						strDatasDevisWordArg.strDatasForPreImprSepa.szFileNameDocumentDotGlobalPreImprSepa = "";
						strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation = "";
						break;
				}
			}
			catch (Exception ex) {
				szErrorInFunction = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechPathFileNameModeleDotWordPreImprSepa");
				ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref
					strDatasDevisWordArg.strArg, ref
					strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorInFunction, true);
			}

		} //RechPathFileNameModeleDotWordPreImprSepa

		/// <summary>
		/// Repositionne les controls sur la fenêtre d'impression Pré-imprimé SEPA
		/// </summary>
		/// <param name="strDatasDevisWordArg"></param>
		/// <param name="lCoefficientArg"></param>
		/// <param name="bDecalForOptImprLettMissImprimeeArg"></param>
		private void ReplaceControlOnFormForPreImprSepa(
			 ref StruDatasDevisWord strDatasDevisWordArg,
			 int lCoefficientArg,
			 bool bDecalForOptImprLettMissImprimeeArg) {

			System.Drawing.Size structSize;
			System.Drawing.Point structPoint;
			int lDecalForOptImprLettMissImprimee;
			int lDecalForOptImprLettMissImprimeeBis;

			// The shift is lRetirerCtrlFrm times the coefficient: 1 shrinks the layout and -1
			// grows it back by the same amount. With the half-shift flag, half of lRetirerCtrlFrm
			// is used. Example: lRetirerCtrlFrm = 40 with coefficient 1 gives 40, or 20 with the
			// flag; coefficient -1 gives -40, which moves the controls down and enlarges them.
			if (!bDecalForOptImprLettMissImprimeeArg) {
				lDecalForOptImprLettMissImprimee = lCoefficientArg * strDatasDevisWordArg.strDatasForPreImprSepa.lRetirerCtrlFrm;
			}
			else {
				lDecalForOptImprLettMissImprimee = ClassesDAO.Library.lNombreDoubleToInt(
				   lCoefficientArg * ((double)strDatasDevisWordArg.strDatasForPreImprSepa.lRetirerCtrlFrm / 2));
			}
			// When called from FrmPrelvtSEPA03, the button panel and the form move by only half of
			// the group-box change. Example: a shrink of 40 on the group box moves the panel up 20
			// and shortens the form by 20; otherwise both move by 40.
			if (strDatasDevisWordArg.strDatasForPreImprSepa.bFromFrmPrelvtSEPA03) {
				lDecalForOptImprLettMissImprimeeBis = ClassesDAO.Library.lNombreDoubleToInt(
				   (double)lDecalForOptImprLettMissImprimee / 2);
			}
			else {
				lDecalForOptImprLettMissImprimeeBis = lDecalForOptImprLettMissImprimee;
			}
			// Size and Location are structs, so each is read into a local, changed and assigned
			// back; only the assignment changes the control.
			structSize = strDatasDevisWordArg.strDatasForPreImprSepa.grpChoixModeleImpression.Size;
			structSize.Height = structSize.Height - lDecalForOptImprLettMissImprimee;
			strDatasDevisWordArg.strDatasForPreImprSepa.grpChoixModeleImpression.Size = structSize;
			structPoint = strDatasDevisWordArg.strDatasForPreImprSepa.panelButtons.Location;
			structPoint.Y = structPoint.Y - lDecalForOptImprLettMissImprimeeBis;
			strDatasDevisWordArg.strDatasForPreImprSepa.panelButtons.Location = structPoint;
			//
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(strDatasDevisWordArg.strDatasForPreImprSepa.grpTraitementModeleLocal)) {
				structPoint = strDatasDevisWordArg.strDatasForPreImprSepa.grpTraitementModeleLocal.Location;
				structPoint.Y = strDatasDevisWordArg.strDatasForPreImprSepa.grpChoixModeleImpression.Location.Y;
				strDatasDevisWordArg.strDatasForPreImprSepa.grpTraitementModeleLocal.Location = structPoint;
			}
			//
			structSize = strDatasDevisWordArg.strDatasForPreImprSepa.formImprPreImprSepa.Size;
			structSize.Height = structSize.Height - lDecalForOptImprLettMissImprimeeBis;
			strDatasDevisWordArg.strDatasForPreImprSepa.formImprPreImprSepa.Size = structSize;
			// Only for the half shift, and only while the client combo is visible, are the combo
			// and its option moved up by the same amount as the panel.
			if (bDecalForOptImprLettMissImprimeeArg) {
				if (strDatasDevisWordArg.strDatasForPreImprSepa.dbcModelesImpressionClient.Visible) {
					structPoint = strDatasDevisWordArg.strDatasForPreImprSepa.dbcModelesImpressionClient.Location;
					structPoint.Y = structPoint.Y - lDecalForOptImprLettMissImprimeeBis;
					strDatasDevisWordArg.strDatasForPreImprSepa.dbcModelesImpressionClient.Location = structPoint;
					structPoint = strDatasDevisWordArg.strDatasForPreImprSepa.optImprModeleModeleClient.Location;
					structPoint.Y = structPoint.Y - lDecalForOptImprLettMissImprimeeBis;
					strDatasDevisWordArg.strDatasForPreImprSepa.optImprModeleModeleClient.Location = structPoint;
				}
			}

		} //ReplaceControlOnFormForPreImprSepa

		/// <summary>
		/// 'RensDbcModeleLocauxModifModele()'
		/// Renseigne le combo des modèles locaux du pré-imprimé SEPA dans la fenêtre 'Impression Pré-imprimé SEPA'
		/// </summary>
		public void RensDbcModeleLocauxModifModelePreImprSepa(
			  ref StruDatasDevisWord strDatasDevisWordArg) {

			string szPathLocal;
			System.IO.DirectoryInfo directoryInfo;
			System.IO.FileInfo[] fileInfo;

			try {
				// The combo is rebuilt from scratch on each call, so it shows files added, renamed
				// or deleted since the previous call.
				strDatasDevisWordArg.strDatasForPreImprSepa.dbcModelesImpressionClient.Items.Clear();
				szPathLocal = ClassesDAO.CoalaIni.szPathLocalPrintWordPrlvtSepa();
				// A missing folder leaves the list empty, which is handled like a folder with no
				// .docx files.
				if (System.IO.Directory.Exists(szPathLocal)) {
					directoryInfo = new System.IO.DirectoryInfo(szPathLocal);
					fileInfo = directoryInfo.GetFiles();
					foreach (System.IO.FileInfo tempfileInfo in fileInfo) {
						// The extension check ignores case, so 'Modele.DOCX' is listed, while
						// '.doc' and '.dotx' files are not.
						if (Strings.UCase(tempfileInfo.Extension) == Strings.UCase(".docx")) {
							strDatasDevisWordArg.strDatasForPreImprSepa.dbcModelesImpressionClient.Items.Add(tempfileInfo.Name);
						}
					}
				}
				// Visibility changes and the layout shifts only when the state changes, so
				// repeated calls with the same outcome do not move the controls twice.
				if (strDatasDevisWordArg.strDatasForPreImprSepa.dbcModelesImpressionClient.Items.Count == 0) {
					if (strDatasDevisWordArg.strDatasForPreImprSepa.dbcModelesImpressionClient.Visible) {
						strDatasDevisWordArg.strDatasForPreImprSepa.dbcModelesImpressionClient.Visible = false;
						strDatasDevisWordArg.strDatasForPreImprSepa.optImprModeleModeleClient.Visible = false;
						// If the now-hidden client option was selected, the selection moves to the
						// bank dossier option, so the form never keeps a hidden choice selected.
						if (strDatasDevisWordArg.strDatasForPreImprSepa.optImprModeleModeleClient.Checked) {
							strDatasDevisWordArg.strDatasForPreImprSepa.optImprModeleModeleClient.Checked = false;
							strDatasDevisWordArg.strDatasForPreImprSepa.optImprModeleDossierBanque.Checked = true;
						}
						ReplaceControlOnFormForPreImprSepa(ref strDatasDevisWordArg, 1, false);
					}
				}
				else {
					// The text is cleared so that no model is preselected after the list is
					// rebuilt.
					strDatasDevisWordArg.strDatasForPreImprSepa.dbcModelesImpressionClient.Text = "";
					if (!strDatasDevisWordArg.strDatasForPreImprSepa.dbcModelesImpressionClient.Visible) {
						strDatasDevisWordArg.strDatasForPreImprSepa.dbcModelesImpressionClient.Visible = true;
						strDatasDevisWordArg.strDatasForPreImprSepa.optImprModeleModeleClient.Visible = true;
						ReplaceControlOnFormForPreImprSepa(ref strDatasDevisWordArg, -1, false);
					}
				}
				// When not printing a single dossier, the printed mission letter option is hidden
				// and the layout is shifted by half the usual height.
				if (!ClassesDAO.CopyLibrary.bTesteIsNull(strDatasDevisWordArg.strDatasForPreImprSepa.optImprLettMissImprimee)) {
					if (!strDatasDevisWordArg.strDatasForPreImprSepa.bImprimerOneDossier) {
						strDatasDevisWordArg.strDatasForPreImprSepa.optImprLettMissImprimee.Visible = false;
						ReplaceControlOnFormForPreImprSepa(ref strDatasDevisWordArg, 1, true);
					}
				}
			}
			catch (Exception ex) {
				// Unlike the other handlers here, errors go to a dialog box and the local error
				// log instead of the Word error log in the struct.
				ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "RensDbcModeleLocauxModifModelePreImprSepa", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
			}

		} //RensDbcModeleLocauxModifModelePreImprSepa

		/// <summary>
		/// 'mnuUtiltParamEditModelePreImprSepa_Click'
		/// Ouvre la fenêtre de paramètre d'édition des Pré-imprimés SEPA
		/// </summary>
		public void LancerOuvrirParametresEditionPreImprSepa(
			  StruArg strArgArg) {
			//
			FrmPrelvtSEPA02 frm = new FrmPrelvtSEPA02(ArgumentsDAO, ClassesDAO);
			
			// Shown modally, so this call returns only after the settings window is closed.
			frm.ShowDialog();

		} //LancerOuvrirParametresEditionPreImprSepa

		/// <summary>
		/// 'ouvrirModifierModelesPreImprSepaToolStripMenuItem_Click'
		/// Ouvre la fenêtre de modification des modèles des Pré-imprimés SEPA
		/// </summary>
		public void LancerModifierModelesPreImprSepa(
			  StruArg strArgArg) {
			//
			FrmPrelvtSEPA03 frm = new FrmPrelvtSEPA03(ArgumentsDAO, ClassesDAO);
			// Also modal; the template editing window gets the same shared containers as this
			// class.
			frm.ShowDialog();

		} //LancerModifierModelesPreImprSepa

		/// <summary>
		/// 'tsbtnImprimerPreImprimeSEPA_Click'
		/// Ouvre la fenêtre impression d'un Pré-imprimé SEPA depuis la consultation des Pré-imprimé SEPA
		/// </summary>
		public void LancerImprimerPreImprimeSEPA(
			  StruArg strArgArg) {
			//
			FrmPrelvtSEPA04 frm = new FrmPrelvtSEPA04(ArgumentsDAO, ClassesDAO);
			// A fresh filter structure is initialised and its principal filter filled; that filter
			// supplies the application code and the dossier and entity codes handed to the print
			// window.
			StruPrlvtSepa strPrlvtSepa = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
			//
			strPrlvtSepa.Initialize();
			strPrlvtSepa.RensStruFiltrePrcp01(strArgArg); //N° 1 : renseignement du filtre principal
																   //
			frm.gbImprimerOneDossierFrm = true;
			// These values must be set before ShowDialog because the window is modal and reads
			// them while it is open.
			frm.gszCodeApplicationForEditionDevisPresentation =
				strPrlvtSepa.strFiltrePrcp01.strFiltreDevisLM.szCodeApplicationForEditionDevisPresentation;
			frm.gvszCodeDossierDossierFrm = strPrlvtSepa.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier;
			frm.gvszCodeDossierEntiteFrm = strPrlvtSepa.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
			frm.ShowDialog();

		} //LancerImprimerPreImprimeSEPA

		/// <summary>
		/// Recherche des données d'entête (Dossiers) pour le Word du Pré-imprimé SEPA
		/// </summary>
		private void RechDatasEnteteForDocumentPreImprSepaWord(
			 ref StruDatasDevisWord strDatasDevisWordArg) {

			try {
				string szErrorInFunction = "";
				// Three steps run in order, each only while strErrConvertPdf.bOk is still true:
				// the client dossier lookup, the entity dossier lookup, then the header data. A
				// missing record is logged together with its code, and every later step is skipped
				// once the flag is false.
				if (strDatasDevisWordArg.strErrConvertPdf.bOk) {
					// The code is copied into the dossier record struct first because the lookup
					// searches by the code held in that struct.
					strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosCodeDossier =
						strDatasDevisWordArg.strDatasForPreImprSepa.vszCodeDossierDossier;
					if (!(ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strDatasDevisWordArg.strArg, 
						strDatasDevisWordArg.strTablesMission.strDosDossier))) {
						szErrorInFunction = "Enregistrement dans Dossiers (client) introuvable "
							+ ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strDatasForPreImprSepa.vszCodeDossierDossier);
						// The log line is written without an exception and carries only the
						// message with the missing code.
						ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf,
							"Erreur", szErrorInFunction, true);
					}
				}
				if (strDatasDevisWordArg.strErrConvertPdf.bOk) {
					strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosCodeDossier =
						strDatasDevisWordArg.strDatasForPreImprSepa.vszCodeDossierEntite;
					if (!(ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strDatasDevisWordArg.strArg, 
						strDatasDevisWordArg.strTablesMission.strDosEntite))) {
						szErrorInFunction = "Enregistrement dans Dossiers (entité) introuvable "
							+ ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strDatasForPreImprSepa.vszCodeDossierEntite);
						ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf,
							"Erreur",
							szErrorInFunction, true);
					}
				}
				if (strDatasDevisWordArg.strErrConvertPdf.bOk) {
					// Header data is read only after both dossier records were found.
					ClassesDAO.DevisWord06.RechDatasEnteteDocWordDossierEntiteWithStruDatasDevisWord(ref strDatasDevisWordArg);
				}
			}
			catch (Exception ex) {
				ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf,
					"Erreur", ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechDatasEnteteForDocumentPreImprSepaWord"), true);
			}

		} //RechDatasEnteteForDocumentPreImprSepaWord

		/// <summary>
		/// Recherche le répertoire d'un dossier, online ou en local
		/// </summary>
		public void LancerRechRepertoireDossierPreImprSepa(
			  ref StruDatasDevisWord strDatasDevisWordArg,
			  bool bOpenDataBaseArg,
			  bool bCloseDataBaseArg) {

			string szErrorInFunction;
			try {
				// Opening and closing the base are optional, so a caller that already holds the
				// connection can make this call without reopening it.
				if (bOpenDataBaseArg) {
					ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasDevisWordArg.strArg, 3,
						EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
				}
				//
				strDatasDevisWordArg.strErrConvertPdf.szPathForErreursLog = ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles();
				strDatasDevisWordArg.strErrConvertPdf.bOk = true;
				//
				RechDatasEnteteForDocumentPreImprSepaWord(ref strDatasDevisWordArg);
				if (strDatasDevisWordArg.strErrConvertPdf.bOk) {
					// Resolves the dossier's document folder; AfficheAideImprPreImprSepa reads
					// szPathRechDoss after this call.
					ClassesDAO.DevisWord06.RechPathDpDocWordWithStruDatasDevisWord(ref strDatasDevisWordArg);
				}
				//
				if (bCloseDataBaseArg) {
					ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasDevisWordArg.strArg.strTbaSql);
				}
			}
			catch (Exception ex) {
				szErrorInFunction = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "LancerRechRepertoireDossierPreImprSepa");
				ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref
					strDatasDevisWordArg.strArg, ref
					strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorInFunction, true);
			}

		} //LancerRechRepertoireDossierPreImprSepa

		/// <summary>
		/// Affiche l'aide concernant l'impression des pré-imprimés SEPA
		/// </summary>
		public void AfficheAideImprPreImprSepa(
			 ref StruDatasDevisWord strDatasDevisWordArg,
			 bool bModifierModelesArg) {

			// Opens and closes the database itself to find the dossier folder before building the
			// help text.
			LancerRechRepertoireDossierPreImprSepa(ref strDatasDevisWordArg, true, true);
			//
			string szTextAide = "Vous pouvez définir vos propres modèles (sous forme de document Microsoft Word Docx) de ";
			szTextAide += "pré-imprimé SEPA. Ceux-ci doivent être enregistrés dans le répertoire : ";
			szTextAide = szTextAide + ClassesDAO.CoalaIni.szPathLocalPrintWordPrlvtSepa() + ".";
			// The dossier folder sentence is added only when the lookup succeeded and gave a
			// non-blank folder.
			if (strDatasDevisWordArg.strErrConvertPdf.bOk && (ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.szPathRechDoss) != "")) {
				szTextAide += "\r\n\r\n";
				szTextAide += "Pour ce dossier, l'impression d'un pré-imprimé SEPA génère ";
				szTextAide += "un ou des documents Word dans le répertoire : ";
				szTextAide = szTextAide + strDatasDevisWordArg.szPathRechDoss + ".";
			}
			//
			szTextAide = szTextAide + "\r\n\r\n";
			szTextAide += "Les menus 'Outils / Utilitaires / Paramètres / Edition du pré-imprimé SEPA' ";
			szTextAide += "de la fenêtre facturation et 'Paramètres / Edition du pré-imprimé SEPA' ";
			szTextAide += "de la fenêtre des prélèvements SEPA aident à gérer vos propres modèles, ";
			szTextAide += "notamment les signets.";
			szTextAide = szTextAide + "\r\n\r\n";
			szTextAide += "Pour voir le contenu de tous les champs / signets, il faut demander un aperçu avant ";
			szTextAide += "impression dans Microsoft Word.";
			// The paragraph about generated copies appears only when bModifierModelesArg is set;
			// the numbered name matches what RechFileNameModeleDotFromModeleWordPreImprSepa
			// produces.
			if (bModifierModelesArg) {
				szTextAide = szTextAide + "\r\n\r\n";
				szTextAide += "Si vous sélectionnez un modèle livré avec l'application ";
				szTextAide += "Logiciel Production";
				szTextAide += ", un nouveau fichier ";
				szTextAide += "sera créé dans le répertoire : ";
				szTextAide = szTextAide + ClassesDAO.CoalaIni.szPathLocalPrintWordPrlvtSepa() + "." + Strings.Space(1);
				szTextAide += "Son nom, généré automatiquement, sera issu du modèle sélectionné avec ";
				szTextAide += "numéro qui s'incrémente en fin de nom de fichier."; //4826
			}
			szTextAide = szTextAide + "\r\n\r\n";
			szTextAide += "Données bancaires du client affichées et modèles livrés avec l'application : \r\n";
			// The three option labels are read from the form controls held in the struct, so those
			// controls must be assigned before this method is called.
			szTextAide = szTextAide + "+ '" + strDatasDevisWordArg.strDatasForPreImprSepa.optImprModeleBanqueDossier.Text;
			szTextAide += "' : banque par défaut définie par 'Informations bancaires dossier' du dossier.\r\n";
			szTextAide = szTextAide + "+ '" + strDatasDevisWordArg.strDatasForPreImprSepa.optBanqueDossierGesCab.Text;
			szTextAide += "' : banque gestion cabinet du dossier.\r\n";
			szTextAide = szTextAide + "+ '" + strDatasDevisWordArg.strDatasForPreImprSepa.optBanqueDossierVirtPaye.Text;
			szTextAide += "' : banque virement paye du dossier.\r\n";
			szTextAide += "Ces données bancaires sont : IBAN, code BIC, numéro de mandat (RUM), ";
			szTextAide += "date de signature mandat, type de paiement du mandat SEPA (ponctuel / récurrent).";
			szTextAide += "\r\n";
			szTextAide += "Pour définir la banque par défaut du dossier, il faut aller dans les options d'activation ";
			szTextAide += "(menu 'Outils / Utilitaires / Options d'activation'), puis cocher la case ";
			szTextAide += "'Regroupement de(s) mission(s) et facture(s) du dossier dans la fenêtre facturation'. ";
			szTextAide += "Dans 'Missions et factures' de la fenêtre facturation, le dossier s'intercale entre ";
			szTextAide += "le groupe de facturation et les missions et factures. Sur le dossier, l'onglet ";
			szTextAide += "'Données bancaires' contient les zones définissant l'IBAN/... du dossier.";
			//
			ClassesDAO.Library.AppelFenetreAideContextuelle(szTextAide);

		} //AfficheAideImprPreImprSepa

		/// <summary>
		/// 'bExisteFichierModeleLocalPreImprSepa'
		/// Renvoie si le fichier du pré-imprimé SEPA local existe
		/// retour : true si le fichier local du pré-imprimé SEPA existe
		/// </summary>
		private bool bExisteFichierModeleLocalPreImprSepa(
			  ref StruDatasDevisWord strDatasDevisWordArg) {

			string szTextMsgBox;
			bool bExisteFichierModeleLocalPreImprSepaRet;

			// Shows a message naming the missing file and returns false; open, delete and rename
			// each depend on this result to skip their work.
			if (!(ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strDatasDevisWordArg.strDatasForPreImprSepa.szPathFileNameModeleLocal, EnumAffDialogException.Yes))) { //7112
				szTextMsgBox = "Le fichier '" + strDatasDevisWordArg.strDatasForPreImprSepa.szPathFileNameModeleLocal;
				szTextMsgBox += "' n'existe pas.";
				ClassesDAO.CopyLibrary.DialogMess(true, szTextMsgBox, "Logiciel Cabinet");
				bExisteFichierModeleLocalPreImprSepaRet = false;
			}
			else {
				bExisteFichierModeleLocalPreImprSepaRet = true;
			}
			return bExisteFichierModeleLocalPreImprSepaRet;

		} //bExisteFichierModeleLocalPreImprSepa

		/// <summary>
		/// Traite l'ouverture d'un modèle .docx de Prlvt SEPA
		/// </summary>
		private void OpenFileModeleDocxWithStruDatasDevisWord(
			 ref StruDatasDevisWord strDatasDevisWordArg) {

			string szErrorInFunction;

			try {
				szErrorInFunction = ""; //7112
				// For a global template, the shipped file is first copied to the local path the
				// user named. A missing shipped file or a failed copy only shows a message. After
				// a successful copy the combo is refreshed so the new file appears in it.
				if (strDatasDevisWordArg.strDatasForPreImprSepa.bEstModeleGlobal) {
					if (!(ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation, EnumAffDialogException.Yes))) {
						szErrorInFunction = "Le fichier '" + strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation;
						szErrorInFunction += "' n'existe pas. Le fichier '";
						szErrorInFunction += strDatasDevisWordArg.strDatasForPreImprSepa.szPathFileNameModeleLocal;
						szErrorInFunction += "' ne pourra être généré.";
						ClassesDAO.CopyLibrary.DialogMess(true, szErrorInFunction, "Logiciel Cabinet");
					}
					else {
						// Recopie le fichier du modèle global en modèle local.
						// Attention, le fichier local peut ne pas exister : on peut faire une copie d'un fichier qui n'existe pas.
						if (!(ClassesDAO.CopyLibraries.bCopyFileWithFSO(
							  strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation,
							  strDatasDevisWordArg.strDatasForPreImprSepa.szPathFileNameModeleLocal,
							  EnumEndPrgException.Yes,
							  EnumAffDialogException.Yes,
							  EnumFileNameLog.LocalBaseErreursLog,
							  strDatasDevisWordArg.strErrConvertPdf.szErrorInFunction))) {
							szErrorInFunction = "Erreur. Le fichier '" + strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation;
							szErrorInFunction += "' n'a pu être copié en '";
							szErrorInFunction += strDatasDevisWordArg.strDatasForPreImprSepa.szPathFileNameModeleLocal;
							szErrorInFunction += "'.";
							ClassesDAO.CopyLibrary.DialogMess(true, szErrorInFunction, "Logiciel Cabinet");
						}
						else {
							RensDbcModeleLocauxModifModelePreImprSepa(ref strDatasDevisWordArg);
						}
					}
				}
				// This check runs for both global and local templates. The local file is launched
				// only if it exists, so after a failed copy a second message appears, unless an
				// earlier local file with that name is already there.
				if (bExisteFichierModeleLocalPreImprSepa(ref strDatasDevisWordArg)) {
					ClassesDAO.CopyLibraries.ShellProcessusExecute(ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(strDatasDevisWordArg.strDatasForPreImprSepa.szPathFileNameModeleLocal));
				}
			}
			catch (Exception ex) {
				szErrorInFunction = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "OpenFileModeleDocxWithStruDatasDevisWord");
				ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref
					strDatasDevisWordArg.strArg, ref
					strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorInFunction, true);
			}

		} //OpenFileModeleDocxWithStruDatasDevisWord

		/// <summary>
		/// Traite la suppression d'un modèle .docx de Prlvt SEPA
		/// </summary>
		private void DeleteFileModeleDocxWithStruDatasDevisWord(
			 ref StruDatasDevisWord strDatasDevisWordArg) {

			string szTextMsgBox;
			string szErrorInFunction;

			try {
				szTextMsgBox = "Confirmez-vous la suppression du fichier '";
				szTextMsgBox += strDatasDevisWordArg.strDatasForPreImprSepa.szFileNameModeleLocalTxtFrm;
				szTextMsgBox += "' ?";
				// Deletion needs both a confirmation, with Yes as the default button, and an
				// existing file; the combo is refreshed only after a delete.
				var bDialogMess = ClassesDAO.Library.bDialogMess(true, szTextMsgBox, "Logiciel Cabinet", EnumDefaultButtonMsgBoxYesNo.Yes); //7112
				if ((bDialogMess) && (bExisteFichierModeleLocalPreImprSepa(ref strDatasDevisWordArg))) {
					ClassesDAO.CopyLibraries.DetruireFichier(strDatasDevisWordArg.strDatasForPreImprSepa.szPathFileNameModeleLocal);
					RensDbcModeleLocauxModifModelePreImprSepa(ref strDatasDevisWordArg);
				}
			}
			catch (Exception ex) {
				szErrorInFunction = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "DeleteFileModeleDocxWithStruDatasDevisWord");
				ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref
					strDatasDevisWordArg.strArg, ref
					strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorInFunction, true);
			}

		} //DeleteFileModeleDocxWithStruDatasDevisWord

		/// <summary>
		/// Traite le renommage d'un modèle .docx de Prlvt SEPA
		/// </summary>
		private void RenameFileModeleDocxWithStruDatasDevisWord(
				 ref StruDatasDevisWord strDatasDevisWordArg) {

			string szTextMsgBox;
			string szErrorInFunction;

			try {
				string strNomFichierNew = "";
				string szPathLocalPrintWordPrlvtSepa;
				string szPathFileNameNew = "";
				szTextMsgBox = "";
				bool bOk = true;
				bool bCopyEffectifFileName = false;
				szPathLocalPrintWordPrlvtSepa = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalPrintWordPrlvtSepa());
				// bOk gates every step in turn: the file check, the name prompt, the extension,
				// the collision check, the copy and the delete. Any failure shows a message and
				// skips the remaining steps.
				if (!bExisteFichierModeleLocalPreImprSepa(ref strDatasDevisWordArg)) {
					bOk = false;
				}
				if (bOk) {
					// The input box starts with the current name; an empty answer, which is also
					// what a cancel returns, stops the rename.
					strNomFichierNew =
						ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(Interaction.InputBox("Nouveau nom du modèle",
						"Logiciel Cabinet",
						strDatasDevisWordArg.strDatasForPreImprSepa.szFileNameModeleLocalTxtFrm, -1, -1), true);
					if (ClassesDAO.CopyLibrary.szNullVide(Convert.ToString(strNomFichierNew)) == "") {
						bOk = false;
						szTextMsgBox = "Le nom du fichier n'a pas été défini.";
						ClassesDAO.CopyLibrary.DialogMess(true, szTextMsgBox, "Logiciel Cabinet");
					}
				}
				// When the extension helper returns the whole input, the name is taken to have no
				// extension and '.docx' is appended. Example: 'Banque2' becomes 'Banque2.docx'.
				if (bOk && (ClassesDAO.CopyLibrary.szExtraitExtensionFromFileName(Convert.ToString(strNomFichierNew)) == Convert.ToString(strNomFichierNew))) {
					strNomFichierNew = strNomFichierNew + ".docx";
				}
				if (bOk) {
					szPathFileNameNew = szPathLocalPrintWordPrlvtSepa + strNomFichierNew;
					// An existing target is never overwritten; the rename stops with a message
					// instead.
					if (ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szPathFileNameNew, EnumAffDialogException.Yes)) {
						szTextMsgBox = "Le fichier '" + szPathFileNameNew + "' existe déjà.";
						ClassesDAO.CopyLibrary.DialogMess(true, szTextMsgBox, "Logiciel Cabinet");
						bOk = false;
					}
					else {
						// The rename is a copy followed by a delete of the old file.
						if (!(ClassesDAO.CopyLibraries.bCopyFileWithFSO(
							 strDatasDevisWordArg.strDatasForPreImprSepa.szPathFileNameModeleLocal,
							 szPathFileNameNew,
							 EnumEndPrgException.Yes,
							 EnumAffDialogException.Yes,
							 EnumFileNameLog.LocalBaseErreursLog,
							 strDatasDevisWordArg.strErrConvertPdf.szErrorInFunction))) {
							szTextMsgBox = "Erreur. Le fichier '" + strDatasDevisWordArg.strDatasForPreImprSepa.szPathFileNameModeleLocal;
							szTextMsgBox += "' n'a pu être copié en '";
							szTextMsgBox += szPathFileNameNew;
							szTextMsgBox += "'.";
							ClassesDAO.CopyLibrary.DialogMess(true, szTextMsgBox, "Logiciel Cabinet");
							bOk = false;
						}
						else {
							bCopyEffectifFileName = true;
							// If the old file cannot be deleted, for instance while Word holds it
							// open, both files remain and the message names the new one.
							if (!(ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(strDatasDevisWordArg.strDatasForPreImprSepa.szPathFileNameModeleLocal, EnumAffDialogException.Yes))) {
								szTextMsgBox = "Erreur. Le fichier '" + strDatasDevisWordArg.strDatasForPreImprSepa.szPathFileNameModeleLocal;
								szTextMsgBox += "' n'a pu être supprimé : vérifier qu'il n'est pas ouvert avec Microsoft Word. ";
								szTextMsgBox = szTextMsgBox + "Le fichier '" + szPathFileNameNew + "' a été généré .";
								ClassesDAO.CopyLibrary.DialogMess(true, szTextMsgBox, "Logiciel Cabinet");
								bOk = false;
							}
						}
					}
				}
				if (bOk) {
					szTextMsgBox = "Le fichier a été renommé en " + strNomFichierNew;
					ClassesDAO.CopyLibrary.DialogMess(true, szTextMsgBox, "Logiciel Cabinet");
				}
				// The combo is refreshed whenever the copy succeeded, even if the delete failed,
				// because the new file exists in both cases.
				if (bCopyEffectifFileName) {
					RensDbcModeleLocauxModifModelePreImprSepa(ref strDatasDevisWordArg);
				}
			}
			catch (Exception ex) {
				szErrorInFunction = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RenameFileModeleDocxWithStruDatasDevisWord");
				ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref
					strDatasDevisWordArg.strArg, ref
					strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorInFunction, true);
			}

		} //RenameFileModeleDocxWithStruDatasDevisWord

		/// <summary>
		/// Traite le modèle local (ouverture, suppression ou renommage)
		/// </summary>
		public void LancerModifierModelePreImprSepa(
			 ref StruDatasDevisWord strDatasDevisWordArg) {

			string szPathLocalPrintWordPrlvtSepa;
			string szPath;
			string szErrorInFunction;

			try {
				// Resolved first, so an open request has the global template path and
				// bEstModeleGlobal ready before copying.
				RechPathFileNameModeleDotWordPreImprSepa(ref strDatasDevisWordArg);
				szPathLocalPrintWordPrlvtSepa = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalPrintWordPrlvtSepa());
				// The target always lies in the local folder and uses the name held in the form
				// field.
				szPath = szPathLocalPrintWordPrlvtSepa + strDatasDevisWordArg.strDatasForPreImprSepa.szFileNameModeleLocalTxtFrm;
				strDatasDevisWordArg.strDatasForPreImprSepa.szPathFileNameModeleLocal = szPath;
				// The folder is created when one is configured, so an open or rename can write
				// into it the first time it is used.
				if (ClassesDAO.CopyLibrary.szNullVide(szPathLocalPrintWordPrlvtSepa) != "") {
					ClassesDAO.CopyLibraries.CreerRepertoire(szPathLocalPrintWordPrlvtSepa);
				}
				// Values other than 1 to 3 do nothing.
				switch (strDatasDevisWordArg.strDatasForPreImprSepa.lTraitementOnModeleFrm) {
					case 1: //suppression
						DeleteFileModeleDocxWithStruDatasDevisWord(ref strDatasDevisWordArg);
						break;
					case 2: //ouverture
						OpenFileModeleDocxWithStruDatasDevisWord(ref strDatasDevisWordArg);
						break;
					case 3: //renommage
						RenameFileModeleDocxWithStruDatasDevisWord(ref strDatasDevisWordArg);
						break;
				}
			}
			catch (Exception ex) {
				szErrorInFunction = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "LancerModifierModelePreImprSepa");
				ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref
					strDatasDevisWordArg.strArg, ref
					strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorInFunction, true);
			}

		} //LancerModifierModelePreImprSepa

		/// <summary>
		/// Recherche le fichier imprimé de lettre de mission imprimée et ouvre celui-ci avec Word
		/// </summary>
		private void OuvrirImprLettreMissionImprimeePreImprSepa(
			  ref StruDatasDevisWord strDatasDevisWordArg) {

			string szFilterOpenFileDialog;
			string szErrorInFunction;

			try {
				// Only the dossier folder is needed here. On failure the end-of-processing error
				// handler runs; on success a file dialog opens in that folder, filtered to doc,
				// docx and rtf.
				if (strDatasDevisWordArg.strErrConvertPdf.bOk) {
					ClassesDAO.DevisWord06.RechPathDpDocWordWithStruDatasDevisWord(ref strDatasDevisWordArg);
				}
				if (!(strDatasDevisWordArg.strErrConvertPdf.bOk)) {
					ClassesDAO.DevisWord06.TraiterErreurFinTraitementDocWordWithStruDatasDevisWord(ref strDatasDevisWordArg);
				}
				else {
					szFilterOpenFileDialog = "";
					strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation = ClassesDAO.Library.szGetCSharpOpenFilename(
						"Lettre de mission imprimée", strDatasDevisWordArg.szPathRechDoss, szFilterOpenFileDialog, "Microsoft Word",
						"doc|docx|rtf", false);
					// On peut ouvrir des .doc surtout pour ceux de la GED
					if (ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation) != "") {
						// A cancelled dialog leaves a blank path, and nothing is launched.
						ClassesDAO.CopyLibraries.ShellProcessusExecute(ClassesDAO.CopyLibrary.szRenvCommandeBatExeWithGuillemets(strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation));
					}
				}
			}
			catch (Exception ex) {
				szErrorInFunction = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "OuvrirImprLettreMissionImprimeePreImprSepa");
				ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref
					strDatasDevisWordArg.strArg, ref
					strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorInFunction, true);
			}

		} //OuvrirImprLettreMissionImprimeePreImprSepa

		/// <summary>
		/// Recherche le document Word .docx d'origine pour impression de pré-imprimé SEPA
		/// </summary>
		private void RechFileOrigineDocWordPreImprSepa(
			  ref StruDatasDevisWord strDatasDevisWordArg) {

			string szErrorInFunction;

			try {
				// Recomputes the template path from lChoixModeleTraitement, then logs an error
				// naming the path when that file is absent.
				RechPathFileNameModeleDotWordPreImprSepa(ref strDatasDevisWordArg);
				if (!(ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation,
					EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog))) {
					szErrorInFunction = "Document 'modèle pré-imprimé SEPA' n'existe pas ";
					szErrorInFunction += strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation;
					ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref
						strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorInFunction, true);
				}
			}
			catch (Exception ex) {
				szErrorInFunction = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechFileOrigineDocWordPreImprSepa");
				ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref
					strDatasDevisWordArg.strArg, ref
					strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorInFunction, true);
			}

		} //RechFileOrigineDocWordPreImprSepa

		/// <summary>
		/// Recherche le document Word généré pour impression de pré-imprimé SEPA
		/// </summary>
		private void RechFileDestinationDocWordPreImprSepa(
			  ref StruDatasDevisWord strDatasDevisWordArg) {

			string szErrorInFunction;

			try {
				if (strDatasDevisWordArg.strErrConvertPdf.bOk) {
					ClassesDAO.DevisWord06.RechPathDpDocWordWithStruDatasDevisWord(ref strDatasDevisWordArg);
				}
				if (strDatasDevisWordArg.strErrConvertPdf.bOk) {
					// The destination name is the template's base name, then the entity code, then
					// today's date as AAAAMMJJ. Example: template 'BanqueDossier.docx' with entity
					// code 'E01' gives 'BanqueDossier_E01_AAAAMMJJ.docx' in the dossier folder.
					string strFileNameOrigineDoc = ClassesDAO.CopyLibrary.szExtraitFileNameFromPathFileName(strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation);
					string strFileNameWithoutExtension = ClassesDAO.CopyLibrary.szExtraitFileNameWithoutExtensionWithFileName(strFileNameOrigineDoc);
					// Chemin et nom du fichier Word généré : 'PathDossier\\nom_generation_CodeDossier_DYYYYMMJJ.docx'.
					strDatasDevisWordArg.szFileNameDestinationDoc = strFileNameWithoutExtension + "_" + strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosCodeDossier + "_" +
						ClassesDAO.CopyLibrary.szRenvoieDateAAAAMMJJ(ClassesDAO.CopyLibrary.vDateJour()) + ".docx";
					strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation = ClassesDAO.CopyLibrary.szRajouteAntiBarre(strDatasDevisWordArg.szPathRechDoss) +
						strDatasDevisWordArg.szFileNameDestinationDoc;
					//
					ClassesDAO.CopyLibraries.DetruireFichierWithTest(strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation);
				}
			}
			catch (Exception ex) {
				szErrorInFunction = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechFileDestinationDocWordPreImprSepa");
				ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref
					strDatasDevisWordArg.strArg, ref
					strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorInFunction, true);
			}

		} //RechFileDestinationDocWordPreImprSepa

		/// <summary>
		/// Ajoute datas dans fichier Word principal du pré-imprimé SEPA
		/// </summary>
		private void AddDatasToDocWordXmlPreImprSepa(
			  ref StruDatasDevisWord strDatasDevisWordArg,
			  bool bOpenDocxAfterGenerationArg) {

			string szErrorInFunction;

			try {
				// Each step runs only while bOk is true, so the first failure skips every later
				// step up to the close.
				if (strDatasDevisWordArg.strErrConvertPdf.bOk) {
					RechFileOrigineDocWordPreImprSepa(ref strDatasDevisWordArg);
				}
				if (strDatasDevisWordArg.strErrConvertPdf.bOk) {
					RechFileDestinationDocWordPreImprSepa(ref strDatasDevisWordArg);
				}
				if (strDatasDevisWordArg.strErrConvertPdf.bOk) {
					// The XML document must be open before any data is added. Cabinet bank,
					// address and free zones go in first, then the client's, then today's date.
					// The document is closed only if all of these left bOk true.
					ClassesDAO.DevisWord01.OpenDocumentXmlOnStruDatasDevisWord(ref strDatasDevisWordArg, true);
				}
				//
				if (strDatasDevisWordArg.strErrConvertPdf.bOk) {
					//
					ClassesDAO.DevisWord01.AddDatasBanqueCabinetToDocWordPresentationDevis(ref strDatasDevisWordArg);
					ClassesDAO.DevisWord01.AddDatasNomAdresseTelCabinetToDocWordPresentationDevis(ref strDatasDevisWordArg);
					ClassesDAO.DevisWord01.AddDatasZonesLibresCabinetToDocWordPresentationDevis(ref strDatasDevisWordArg);
					//
					ClassesDAO.DevisWord01.AddDatasBanqueClientToDocWordPresentationDevis(ref strDatasDevisWordArg);
					ClassesDAO.DevisWord01.AddDatasNomAdresseTelClientToDocWordPresentationDevis(ref strDatasDevisWordArg);
					ClassesDAO.DevisWord01.AddDatasOthersForClientToDocWordPresentationDevis(ref strDatasDevisWordArg);
					ClassesDAO.DevisWord01.AddDatasZonesLibresClientToDocWordPresentationDevis(ref strDatasDevisWordArg);
					//
					ClassesDAO.DevisWord01.AddDatasDateDuJourToDocWordPresentationDevis(ref strDatasDevisWordArg);
				}
				//
				if (strDatasDevisWordArg.strErrConvertPdf.bOk) {
					ClassesDAO.DevisWord01.CloseDocWordXmlPresentationDevisOneElement(ref strDatasDevisWordArg);
				}
				// Opening the result does not depend on bOk here; the path passed is the
				// destination built by RechFileDestinationDocWordPreImprSepa.
				if (bOpenDocxAfterGenerationArg) {
					ClassesDAO.DevisWord06.TestAndOpenFileDocxWithStruDatasDevisWord(ref strDatasDevisWordArg,
						strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation);
				}
			}
			catch (Exception ex) {
				szErrorInFunction = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "AddDatasToDocWordXmlPreImprSepa");
				ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref
					strDatasDevisWordArg.strArg, ref
					strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorInFunction, true);
			}

		} //AddDatasToDocWordXmlPreImprSepa

		/// <summary>
		/// Impression d'un Pré-imprimé SEPA avec MS Word
		/// </summary>
		public void LancerGenererPreImprSepaWithWordAndStruDatasDevisWord(
			 ref StruDatasDevisWord strDatasDevisWordArg,
			 bool bOpenDataBaseArg,
			 bool bCloseDataBaseArg,
			 bool bOpenDocxAfterGenerationArg) {

			string szErrorInFunction;

			try {
				if (bOpenDataBaseArg) {
					ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasDevisWordArg.strArg,
						3, EnumBaseOpened.BaseGI,
						EnumAffDialogException.No, EnumEndPrgException.No);
				}
				// The parameter for putting the civility before a natural person's full name is
				// stored in strCiviliteDossier before the header lookup.
				strDatasDevisWordArg.strCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet =
					ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre.DossierCivilitePersPhysAvantNomComplet,
					EnumCloseDatabase.Yes);
				strDatasDevisWordArg.strErrConvertPdf.szPathForErreursLog = ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles();
				// bOk is reset on each call, so in the multi-dossier loop each dossier starts with
				// a clear flag.
				strDatasDevisWordArg.strErrConvertPdf.bOk = true;
				RechDatasEnteteForDocumentPreImprSepaWord(ref strDatasDevisWordArg);
				if (strDatasDevisWordArg.strErrConvertPdf.bOk) {
					// Choice 5 opens a mission letter the user already printed instead of
					// generating anything. Any other choice is copied to lChoixModeleTraitement,
					// which selects the template in RechPathFileNameModeleDotWordPreImprSepa.
					if (strDatasDevisWordArg.strDatasForPreImprSepa.lChoixModeleFrm == 5) {
						OuvrirImprLettreMissionImprimeePreImprSepa(ref strDatasDevisWordArg);
					}
					else if (strDatasDevisWordArg.strErrConvertPdf.bOk) {
						strDatasDevisWordArg.strDatasForPreImprSepa.lChoixModeleTraitement = strDatasDevisWordArg.strDatasForPreImprSepa.lChoixModeleFrm;
						AddDatasToDocWordXmlPreImprSepa(ref strDatasDevisWordArg, bOpenDocxAfterGenerationArg);
					}
				}
				//
				if (bCloseDataBaseArg) {
					// Closed only when asked, so the multi-dossier loop keeps one connection open
					// across all its rows.
					ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasDevisWordArg.strArg.strTbaSql);
				}
			}
			catch (Exception ex) {
				szErrorInFunction = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "LancerGenererPreImprSepaWithWordAndStruDatasDevisWord");
				ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref
					strDatasDevisWordArg.strArg, ref
					strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorInFunction, true);
			}

		} //LancerGenererPreImprSepaWithWordAndStruDatasDevisWord

		/// <summary>
		/// Impression d'un Pré-imprimé SEPA avec MS Word pour la table temporaire des Dossiers
		/// </summary>
		public void LancerImprimerSepaWithWordAndStruDatasDevisWordMultiDossier( //4053
			 ref StruDatasDevisWord strDatasDevisWordArg) {

			ADODB.Recordset rsTableDossier = new ADODB.RecordsetClass();

			string szErrorInFunction;
			string szQuery;
			bool bSortieLoop;

			bool bOpenRecord = false;
			try {
				// The base is opened once for all dossiers; each per-dossier call below passes
				// false for opening and closing.
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasDevisWordArg.strArg,
					3, EnumBaseOpened.BaseGI,
					EnumAffDialogException.No, EnumEndPrgException.No);
				//
				ClassesDAO.SupprTablesTemp01.SupprTableErreur(strDatasDevisWordArg.strArg,
					strDatasDevisWordArg.strDatasForLettMissOld.szCodeApplicationForEditionDevisPresentation); //3960
																											   //
				szQuery = ClassesDAO.RenvQryTablesTempo01.szRenvQryTempDossiers(strDatasDevisWordArg.strArg, "TDO_IMPR_SEPA");
				// Reads the dossiers listed in the temporary table under that name for this print
				// run.
				ClassesDAO.LibraryBdd.OpenRecordSetADODB(rsTableDossier, szQuery, strDatasDevisWordArg.strArg);
				bOpenRecord = true;
				// An empty table prints nothing but still reaches the finally block, which closes
				// the base and shows the error report.
				if (rsTableDossier.RecordCount > 0) {
					rsTableDossier.MoveFirst();
					bSortieLoop = false;
					while (!bSortieLoop) {
						if (!rsTableDossier.EOF) {
							// Only the dossier code changes from row to row; the entity code and
							// the model choice stay as the caller set them, so every dossier uses
							// the same entity and template.
							strDatasDevisWordArg.strDatasForPreImprSepa.vszCodeDossierDossier =
								ClassesDAO.LibraryBdd.vszNullValueDbADODB(rsTableDossier, "tdoCodeDossier");

							// Generated without database handling and without opening the docx;
							// each result is printed just below instead.
							LancerGenererPreImprSepaWithWordAndStruDatasDevisWord(ref strDatasDevisWordArg, false, false, false);
							//
							if (strDatasDevisWordArg.strErrConvertPdf.bOk) {
								strDatasDevisWordArg.szPathFileNameDocumentDocForPDFCreatorOrMicrosoftWord =
									strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation;
								// The generated path is copied into the field the Word print
								// routine reads before it prints.
								ClassesDAO.DevisWord03.ImprimerDocxWithMicrosoftWord2010(ref strDatasDevisWordArg);
							}
							//
							if (!(strDatasDevisWordArg.strErrConvertPdf.bOk)) {
								// The first failure writes the error to the error table and ends
								// the loop; rows after it are not processed.
								ClassesDAO.DevisWord01.FinTraitementEcrireErreurSystemeInTableErreurDevisMP(ref strDatasDevisWordArg, false); //7112
								bSortieLoop = true;
							}
							rsTableDossier.MoveNext();
						}
						else {
							bSortieLoop = true;
						}
					}
				}
				// The return still runs the finally block.
				return;
			}
			catch (Exception ex) {
				szErrorInFunction = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "LancerImprimerSepaWithWordAndStruDatasDevisWordMultiDossier");
				ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref
					strDatasDevisWordArg.strArg, ref
					strDatasDevisWordArg.strErrConvertPdf, "Erreur", szErrorInFunction, true);
				// An exception is recorded through the same error-table routine as a per-dossier
				// failure.
				ClassesDAO.DevisWord01.FinTraitementEcrireErreurSystemeInTableErreurDevisMP(ref strDatasDevisWordArg, false); //7112
			}
			finally {
				// The recordset is closed only if it was opened. Closing the base, transferring
				// the errors and showing the report happen in every case, including after an
				// exception.
				if (bOpenRecord) {
					rsTableDossier.Close();
				}
				ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasDevisWordArg.strArg.strTbaSql);

				TempJournal01 tempJournal01 = new TempJournal01(ArgumentsDAO, ClassesDAO);

				// Errors gathered under the application code are moved to the journal and shown as
				// a report.
				tempJournal01.TransfertErrVersTjoAndAfficheReport(
					strDatasDevisWordArg.strArg,
					strDatasDevisWordArg.strDatasForLettMissOld.szCodeApplicationForEditionDevisPresentation,
					true, true);
			}
		} //LancerImprimerSepaWithWordAndStruDatasDevisWordMultiDossier

		#endregion
	}
}
