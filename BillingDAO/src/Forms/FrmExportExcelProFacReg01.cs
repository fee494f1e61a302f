/*
 * Windows Forms dialog where the user picks one of eleven export kinds: time entries, invoices,
 * billing plans, missions and invoice schedules as Excel, or invoices as XML. The user narrows the
 * export with combo, date and checkbox filters, and the form passes the resulting SQL pieces to an
 * export helper. On Load it fills the six filter combos over one SqlConnection and selects the
 * first radio button, which shows that kind's field list and presets the category checkboxes. Each
 * radio button's CheckedChanged handler refreshes the read-only description box and, for most
 * kinds, resets the checkbox tabs to a preset. The Export click maps the checked radio button to a
 * view name, a field list and a WHERE clause from the szRenvClauseWhere family, which all read the
 * same controls and call each other in layers. It then hands these to AttacherTable01, or for XML
 * to ClsExportFactureXml01.
 */
namespace BillingDAO.Forms
{
	using Microsoft.VisualBasic;
	using System;
	using System.Data.SqlClient;
	using System.Windows.Forms;
	using CalneLia.BillingCore.ConstantsTypes;
	using CalneLia.BillingCore.Database;
	using BillingDAO;
	using BillingDAO.ConstantsTypes;
	using BillingDAO.Dossiers;
	using BillingDAO.Factures;
	using BillingDAO.Libraries;
	using BillingDAO.LibrariesBdd;
	using BillingDAO.Others;
	/// <summary>
	/// Holds no database connection between calls; one is opened only while the combos load, and
	/// each export call gets the caller's ArgumentsDAO.strArg.
	/// </summary>
	public class FrmExportExcelProFacReg01 : Form
	{
		/// <summary>
		/// Container that Dispose releases when it is not null; InitializeComponent as written
		/// never assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Designer controls created and placed in InitializeComponent. The clause builders below
		/// read several of them directly by field name, and some label captions are copied into
		/// description text.
		/// </summary>
		internal System.Windows.Forms.Button cmdSelectAllEtatFacture;
		internal System.Windows.Forms.Label Label4;
		/// <summary>
		/// Collaborator filter, read only by the time-entry clause builder, where its selected
		/// value is compared with colCodeCollabo.
		/// </summary>
		internal System.Windows.Forms.ComboBox dbcCodeCollaboSelProd;
		internal System.Windows.Forms.Label lblTxtDateFinSelProd;
		/// <summary>
		/// End-date box with mask 00/00/0000. The builders parse its text as day/month/year, and a
		/// text whose parse tests as null adds no upper bound.
		/// </summary>
		internal System.Windows.Forms.MaskedTextBox txtDateFinSelProd;
		internal System.Windows.Forms.Label lblTxtDateDebutSelProd;
		/// <summary>
		/// Start-date box, same mask and parsing as the end date; it gives the inclusive lower
		/// bound on proDate, facDate or regMois, depending on the export.
		/// </summary>
		internal System.Windows.Forms.MaskedTextBox txtDateDebutSelProd;
		internal System.Windows.Forms.Label lblDbcGroupeFacturationSelProd;
		internal System.Windows.Forms.Label Label15;
		internal System.Windows.Forms.Label Label14;
		internal System.Windows.Forms.Label lblDbcDossierClientSelProd;
		internal System.Windows.Forms.ComboBox dbcGroupeFacturationSelProd;
		internal System.Windows.Forms.ComboBox dbcMillesimeSelProd;
		internal System.Windows.Forms.ComboBox dbcCodeLibelleMissionSelProd;
		internal System.Windows.Forms.ComboBox dbcDossierClientSelProd;
		internal System.Windows.Forms.Label Label1;
		/// <summary>
		/// Invoice-state tab. Its caption is quoted into the filter note shown for the XML and
		/// schedule exports.
		/// </summary>
		internal System.Windows.Forms.TabPage TabPageEtatFacture;
		internal System.Windows.Forms.CheckBox chkPHFVerrouille;
		internal System.Windows.Forms.CheckBox chkPHFNonVerrouille;
		internal System.Windows.Forms.CheckBox chkFactureComptabilisee;
		internal System.Windows.Forms.CheckBox chkFactureImprimee;
		internal System.Windows.Forms.CheckBox chkFactureVerrouillee;
		internal System.Windows.Forms.CheckBox chkFactureProjet;
		internal System.Windows.Forms.Label lblDbcCodeEntiteSelProd;
		/// <summary>
		/// Read-only multiline box. Only the radio handlers and Load write to it.
		/// </summary>
		internal System.Windows.Forms.TextBox txtDescriptifExport;
		internal System.Windows.Forms.ComboBox dbcCodeEntiteSelProd;
		/// <summary>
		/// The eleven option buttons sit in GroupBox2, so choosing one unchecks the one that was
		/// checked. The number in each name matches the "(n)" in its caption and picks its branch
		/// in cmdExporterProduction_Click.
		/// </summary>
		internal System.Windows.Forms.RadioButton optExportEcheancierFacturesXls11;
		internal System.Windows.Forms.RadioButton optExportFacturesXml10;
		internal System.Windows.Forms.RadioButton optExportFacturesXls9;
		internal System.Windows.Forms.RadioButton optExportMissionsXls8;
		internal System.Windows.Forms.RadioButton optExportTempsSaisisXls7;
		internal System.Windows.Forms.Button cmdQuitter;
		internal System.Windows.Forms.Button cmdExporterProduction;
		internal System.Windows.Forms.RadioButton optExportTempsSaisisXls6;
		internal System.Windows.Forms.RadioButton optExportTempsSaisisXls5;
		internal System.Windows.Forms.RadioButton optExportFacturesXls4;
		internal System.Windows.Forms.RadioButton optExportReglesXls3;
		internal System.Windows.Forms.RadioButton optExportFacturesXls2;
		internal System.Windows.Forms.RadioButton optExportTempsSaisisXls1;
		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.Label Label20;
		/// <summary>
		/// Each chkCatFacReg box feeds one bSelFact flag in
		/// szRenvClauseWhereForFactures2_4_9AndRegles3Frm. The designer creates all of them
		/// checked.
		/// </summary>
		internal System.Windows.Forms.CheckBox chkCatFacRegRABU;
		internal System.Windows.Forms.CheckBox chkCatFacRegACLI;
		internal System.Windows.Forms.CheckBox chkCatFacRegEXTP;
		internal System.Windows.Forms.Button cmdSelectAllCatProd;
		internal System.Windows.Forms.CheckBox chkCatProdFOAC;
		internal System.Windows.Forms.CheckBox chkCatProdFAE;
		internal System.Windows.Forms.CheckBox chkCatProdAN;
		internal System.Windows.Forms.CheckBox chkCatProdKM;
		internal System.Windows.Forms.CheckBox chkCatProdFM;
		internal System.Windows.Forms.CheckBox chkCatFacRegRALI;
		internal System.Windows.Forms.TabPage tabCatFacturesRegles;
		internal System.Windows.Forms.CheckBox chkCatFacRegACBU;
		internal System.Windows.Forms.CheckBox chkCatFacRegEXFOAC;
		internal System.Windows.Forms.CheckBox chkCatFacRegRF;
		internal System.Windows.Forms.CheckBox chkCatFacRegRC;
		internal System.Windows.Forms.CheckBox chkCatFacRegFOAC;
		internal System.Windows.Forms.CheckBox chkCatFacRegRAFO;
		internal System.Windows.Forms.CheckBox chkCatFacRegRA;
		internal System.Windows.Forms.CheckBox chkCatFacRegPR;
		internal System.Windows.Forms.CheckBox chkCatFacRegFO;
		internal System.Windows.Forms.CheckBox chkCatFacRegCO;
		internal System.Windows.Forms.CheckBox chkCatFacRegACFO;
		internal System.Windows.Forms.CheckBox chkCatFacRegAC;
		internal System.Windows.Forms.CheckBox chkCatFacRegAN;
		internal System.Windows.Forms.CheckBox chkCatFacRegFM;
		internal System.Windows.Forms.CheckBox chkCatFacRegLI;
		internal System.Windows.Forms.CheckBox chkCatFacRegBU;
		internal System.Windows.Forms.CheckBox chkCatFacRegTP;
		internal System.Windows.Forms.CheckBox chkCatFacRegFD;
		/// <summary>
		/// Each chkCatProd box feeds one bSelProd flag in the time-entry clause builder. The
		/// designer creates all nine checked, but Load's preset leaves only TP checked.
		/// </summary>
		internal System.Windows.Forms.CheckBox chkCatProdLI;
		internal System.Windows.Forms.CheckBox chkCatProdBU;
		internal System.Windows.Forms.CheckBox chkCatProdFD;
		internal System.Windows.Forms.TabPage tabCatProduction;
		internal System.Windows.Forms.CheckBox chkCatProdTP;
		internal System.Windows.Forms.TabControl tabCtrlCategorie;
		internal System.Windows.Forms.Panel Panel3;

		/// <summary>
		/// Caller-supplied settings. strArg goes to the database opener and to every
		/// AttacherTable01 export call.
		/// </summary>
		private ArgumentsDAO ArgumentsDAO { get; set; }
		/// <summary>
		/// Shared helper graph. Library, CopyLibrary, LibraryBdd, Missions04 and
		/// ElementsFacturation01 all come from here.
		/// </summary>
		private ClassesDAO ClassesDAO { get; set; }
		/// <summary>
		/// Supplies the SELECT texts for the entity, group, mission, millesime and collaborator
		/// combos in LoadDbcComboFrm.
		/// </summary>
		private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
		/// <summary>
		/// Used only to reset StruFiltrePrcp01 values through RazStruFiltreFrmPrincip01 before the
		/// form fills them.
		/// </summary>
		private AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }
		/// <summary>
		/// One ClsForDataCombo per filter combo. Each is created in the constructor and loaded once
		/// in LoadDbcComboFrm.
		/// </summary>
		private ClsForDataCombo clsForDataComboEntiteProd;
		private ClsForDataCombo clsForDataComboGrpFactProd;
		private ClsForDataCombo clsForDataComboDossierProd;
		private ClsForDataCombo clsForDataComboMissionProd;
		private ClsForDataCombo clsForDataComboMillesimeProd;
		private ClsForDataCombo clsForDataComboCollaboProd;
		/// <summary>
		/// True means the next click on cmdSelectAllCatProd checks all production boxes. Only Load
		/// and that click change it, so the radio presets that clear the production boxes leave it
		/// as it was.
		/// </summary>
		private bool gbSelectionnerCatProdFrm;
		/// <summary>
		/// True means the next click on cmdSelectAllEtatFacture checks all state boxes.
		/// SetCmdSelectAllEtatFactureFrm sets it to the opposite of the value it applies, so the
		/// presets keep it in step with the boxes.
		/// </summary>
		private bool gbSelectionnerEtatFactureFrm;




		/// <summary>
		/// Builds the helpers first, then InitializeComponent, then subscribes the events. Every
		/// subscription dereferences a control that exists only after InitializeComponent, so
		/// moving them above it would throw. Database work waits for Load.
		/// </summary>
		public FrmExportExcelProFacReg01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			AppliFiltrePrcp01 = new AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
			clsForDataComboEntiteProd = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboGrpFactProd = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboDossierProd = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboMissionProd = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboMillesimeProd = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			clsForDataComboCollaboProd = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
			InitializeComponent();
			Icon = EnumResources.copieTableSqlSvr;
			FormClosed += FrmExportExcelProFacReg01_FormClosed;
			Load += FrmExportExcelProFacReg01_Load;
			cmdQuitter.Click += cmdQuitter_Click;
			optExportTempsSaisisXls1.CheckedChanged += optExportTempsSaisisXls1_CheckedChanged;
			optExportTempsSaisisXls5.CheckedChanged += optExportTempsSaisisXls5_CheckedChanged;
			optExportTempsSaisisXls6.CheckedChanged += optExportTempsSaisisXls6_CheckedChanged;
			optExportTempsSaisisXls7.CheckedChanged += optExportTempsSaisisXls7_CheckedChanged;
			optExportFacturesXls2.CheckedChanged += optExportFacturesXls2_CheckedChanged;
			optExportEcheancierFacturesXls11.CheckedChanged += optExportEcheancierFacturesXls11_CheckedChanged;
			optExportMissionsXls8.CheckedChanged += optExportMissionsXls8_CheckedChanged;
			optExportReglesXls3.CheckedChanged += optExportReglesXls3_CheckedChanged;
			optExportFacturesXls4.CheckedChanged += optExportFacturesXls4_CheckedChanged;
			optExportFacturesXls9.CheckedChanged += optExportFacturesXls9_CheckedChanged;
			optExportFacturesXml10.CheckedChanged += optExportFacturesXml10_CheckedChanged;
			cmdExporterProduction.Click += cmdExporterProduction_Click;
			cmdSelectAllCatProd.Click += cmdSelectAllCatProd_Click;
			cmdSelectAllEtatFacture.Click += cmdSelectAllEtatFacture_Click;
		}



		/// <summary>
		/// Schedule description: the header, then the view note and filter note built by
		/// szRenvListeFieldsFactureEcheancier11ForExportExcelFrm.
		/// </summary>
		private string szRenvDescriptifFactureEcheancierXls11Frm()
		{
			return "Champs exportés : " + '\r' + '\n' + szRenvListeFieldsFactureEcheancier11ForExportExcelFrm(true);
		}

		/// <summary>
		/// Missions description comes from Missions04 with line breaks, while the export itself
		/// sends an empty field list for viewMissionsForTgi02.
		/// </summary>
		private string szRenvDescriptifMissionsXls8Frm()
		{
			return "Champs exportés : " + '\r' + '\n' + ClassesDAO.Missions04.szRenvListeFieldsMissions8ForExportExcel(true);
		}

		/// <summary>
		/// The same Missions04 list, called with false, is the SELECT list the billing-plan export
		/// sends, so description and export share one source.
		/// </summary>
		private string szRenvDescriptifReglesXls3Frm()
		{
			return "Champs exportés : " + '\r' + '\n' + ClassesDAO.Missions04.szRenvListeFieldsRegles3ForExportExcel(true);
		}

		/// <summary>
		/// Passing true lets AjoutCRLFSqlWhereFrm break the list between chunks for the description
		/// box; the export passes false for the single-line select list. Each chunk ends with ", "
		/// so chunks join directly, and the last chunk has no trailing comma.
		/// </summary>
		private string szRenvListeFieldsFacturesXls2Frm(bool bWithCRLFArg)
		{
			string szRenvListeFieldsFacturesXls2FrmRet = default;
			string szFields = "lfaNoEnreg, lfaLibelle, lfaMontant, lfaTauxTVA, lfaCompte, misCodeDossier, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "grpCodeGroupe, micCodeMission, micLibelleMission, facDate, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "facNumeroFacture, facNumeroPiece, facCompteClient, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "dosCompteClient, dosNomDossier";
			szRenvListeFieldsFacturesXls2FrmRet = szFields;
			return szRenvListeFieldsFacturesXls2FrmRet;
		}

		/// <summary>
		/// Reads the same view as list 2 (viewLignesFacturesForTgi02) but adds cafCodeCategorie and
		/// misCodeMillesime and moves misCodeDossier to the last chunk.
		/// </summary>
		private string szRenvListeFieldsFacturesXls4Frm(bool bWithCRLFArg)
		{
			string szRenvListeFieldsFacturesXls4FrmRet = default;
			string szFields = "lfaNoEnreg, lfaLibelle, lfaMontant, lfaTauxTVA, lfaCompte, cafCodeCategorie, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "grpCodeGroupe, micCodeMission, micLibelleMission, misCodeMillesime, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "facDate, facNumeroFacture, facNumeroPiece, facCompteClient, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "misCodeDossier, dosCompteClient, dosNomDossier";
			szRenvListeFieldsFacturesXls4FrmRet = szFields;
			return szRenvListeFieldsFacturesXls4FrmRet;
		}

		/// <summary>
		/// Widest invoice list, used with viewFacturesLignesFactures501. It puts invoice header
		/// columns (fac, fab) and invoice line columns (lfa, cof) in one list.
		/// </summary>
		private string szRenvListeFieldsFacturesXls9Frm(bool bWithCRLFArg)
		{
			string szRenvListeFieldsFacturesXls9FrmRet = default;
			string szFields = "facNoEnreg, grpCodeEntite, dosNomEntite, grpCodeGroupe, dosCodeDossier, dosNomDossier, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "facNumeroFacture, facNumeroPiece, facVerrouillee, facEtat, facDate, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "facDateEcheance, facDateReglement, facModeReglement, facLimiterFraisComplAuxFO_AC, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "facManuelle, facRegltDeCeMois, facRegltEchJourDateFacture, facRegltDelaiReglement, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "facRegltDateReglement, facRepriseAN, facAvoir, facMoyPai100, facImprAnnexeRARAFO, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "facAvecNoTVAIntra, facLigneFactureTPSansNomCollabo, facGuid, facCompteClient, facCodeSectionAnalytique, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "facLibelleAcompte, facMontantAcompte, facNombreEcheance, facTypeEcheance, facNbreJoursMoisSemEcheance, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "facCodeJournalComptabilisation, facInformationsBancaires, fabCommentaire, fabTitre, fabLibelle, fabPiedFacture, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "micCodeMission, micLibelleMission, misCodeMillesime, lfaRang, lfaCodeStatistique, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "cafCodeCategorie, lfaLibelle, lfaNombre, lfaMontant, lfaPrixUnitaire, lfaTauxTVA, lfaCompte, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "lfaCodeSectionAnalytique, cofCodeCommentaire, cofLibelleCommentaire, lfaNumeroOrdre, lfaGenerFactu, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "lfaImprAnnexe, lfaOrigLigneTP_RAFO, lfaGuid, grpCodeEntiteLfa, grpCodeGroupeLfa, misCodeDossier";
			szRenvListeFieldsFacturesXls9FrmRet = szFields;
			return szRenvListeFieldsFacturesXls9FrmRet;
		}

		/// <summary>
		/// This and the next two wrap the matching field list, built with line breaks, under the
		/// header; only the description box uses them.
		/// </summary>
		private string szRenvDescriptifFacturesXls2Frm()
		{
			return "Champs exportés : " + '\r' + '\n' + szRenvListeFieldsFacturesXls2Frm(true);
		}

		private string szRenvDescriptifFacturesXls4Frm()
		{
			return "Champs exportés : " + '\r' + '\n' + szRenvListeFieldsFacturesXls4Frm(true);
		}

		private string szRenvDescriptifFacturesXls9Frm()
		{
			return "Champs exportés : " + '\r' + '\n' + szRenvListeFieldsFacturesXls9Frm(true);
		}

		/// <summary>
		/// Builds the note shown for the XML and schedule kinds. It names the filters that
		/// szRenvClauseWhereForFactures2_4_9_11Frm applies when bExportXlsArg is false: the entity,
		/// group and dossier combos and both dates. The names are taken from the label captions, so
		/// the note follows caption changes. With the designer captions it gives Entité, Groupe de
		/// facturation, Dossier, Date début and Date fin, each quoted by
		/// szEntourerChaineWithApostrophes and separated by AjoutVirguleOrderByFrm. With
		/// bWithCheckBoxesArg true it then names the state tab, and in every case it ends with a
		/// period.
		/// </summary>
		private string szRenvFiltreForExportExcelFactureFrm(bool bWithCheckBoxesArg)
		{
			string szRenvFiltreForExportExcelFactureFrmRet = default;
			string szTemp = "Seuls les filtres suivants sont pris en compte : " + '\r' + '\n';
			szTemp = szTemp + ClassesDAO.Library.szEntourerChaineWithApostrophes(lblDbcCodeEntiteSelProd.Text);
			ClassesDAO.Library.AjoutVirguleOrderByFrm(ref szTemp);
			szTemp = szTemp + ClassesDAO.Library.szEntourerChaineWithApostrophes(lblDbcGroupeFacturationSelProd.Text);
			ClassesDAO.Library.AjoutVirguleOrderByFrm(ref szTemp);
			szTemp = szTemp + ClassesDAO.Library.szEntourerChaineWithApostrophes(lblDbcDossierClientSelProd.Text);
			ClassesDAO.Library.AjoutVirguleOrderByFrm(ref szTemp);
			szTemp = szTemp + ClassesDAO.Library.szEntourerChaineWithApostrophes(lblTxtDateDebutSelProd.Text);
			ClassesDAO.Library.AjoutVirguleOrderByFrm(ref szTemp);
			szTemp = szTemp + ClassesDAO.Library.szEntourerChaineWithApostrophes(lblTxtDateFinSelProd.Text);
			if (bWithCheckBoxesArg)
			{
				ClassesDAO.Library.AjoutVirguleOrderByFrm(ref szTemp);
				szTemp = szTemp + "cases à cocher de l'onglet ";
				szTemp = szTemp + ClassesDAO.Library.szEntourerChaineWithApostrophes(TabPageEtatFacture.Text);
			}
			
			szTemp = szTemp + ".";
			szRenvFiltreForExportExcelFactureFrmRet = szTemp;
			return szRenvFiltreForExportExcelFactureFrmRet;
		}

		/// <summary>
		/// Fixed text naming nine tables, followed by the filter note including the state tab,
		/// because the XML branch's WHERE includes the state group.
		/// </summary>
		private string szRenvDescriptifFacturesXml10Frm()
		{

			string szDescriptifFacturesXml10FrmRet = default;
			string szDescriptif;
			szDescriptif = "Tables exportées : " + '\r' + '\n';
			szDescriptif = szDescriptif + "Factures, LignesFactures, FactureEcheancier, FactureAnnexe, FactureImpr, " + '\r' + '\n';
			szDescriptif = szDescriptif + "FactureLibelle, FactureLibelleImpr, FactureTVA, LigneFactureImpr." + '\r' + '\n';
			szDescriptif = szDescriptif + szRenvFiltreForExportExcelFactureFrm(true);
			szDescriptifFacturesXml10FrmRet = szDescriptif;
			return szDescriptifFacturesXml10FrmRet;

		}

		/// <summary>
		/// Says every column of viewFactureEcheancier10 is exported, which matches the empty field
		/// list the schedule export sends, and appends the filter note with the state tab.
		/// </summary>
		private string szRenvListeFieldsFactureEcheancier11ForExportExcelFrm(bool bWithCRLFArg)
		{
			string szRenvListeFieldsFactureEcheancier11ForExportExcelFrmRet = default;
			string szResult;
			szResult = "Tous les champs de la vue viewFactureEcheancier10" + '\r' + '\n';
			szResult = szResult + szRenvFiltreForExportExcelFactureFrm(true);


			szRenvListeFieldsFactureEcheancier11ForExportExcelFrmRet = szResult;
			return szRenvListeFieldsFactureEcheancier11ForExportExcelFrmRet;

		}

		/// <summary>
		/// Narrowest of the four time-entry lists. All four read viewProductionForTgi03 and share
		/// one WHERE builder, so options 1, 5, 6 and 7 differ only in columns.
		/// </summary>
		private string szRenvListeFieldsTempsSaisisXls1Frm(bool bWithCRLFArg)
		{
			string szRenvListeFieldsTempsSaisisXls1FrmRet = default;
			string szFields = "proNoEnreg, proDate, colCodeCollabo, prdCodeProduit, proLibelle, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "proNombre, proPrixRevientTotal, proPrixVenteTotal, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "misCodeDossier, misCodeMillesime, micCodeMission, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "micLibelleMission, dosCompteClient, dosNomDossier";
			szRenvListeFieldsTempsSaisisXls1FrmRet = szFields;
			return szRenvListeFieldsTempsSaisisXls1FrmRet;
		}

		private string szRenvDescriptifTempsSaisisXls1Frm()
		{
			return "Champs exportés : " + '\r' + '\n' + szRenvListeFieldsTempsSaisisXls1Frm(true);
		}

		/// <summary>
		/// Adds grpCodeEntite, grpCodeGroupe and prdLibelleProduit to the time-entry columns and
		/// changes their order.
		/// </summary>
		private string szRenvListeFieldsTempsSaisisXls5Frm(bool bWithCRLFArg)
		{
			string szRenvListeFieldsTempsSaisisXls5FrmRet = default;
			string szFields = "proNoEnreg, grpCodeEntite, grpCodeGroupe, misCodeDossier, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "micCodeMission, micLibelleMission, misCodeMillesime, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "colCodeCollabo, proDate, prdCodeProduit, prdLibelleProduit, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "proLibelle, proNombre, proPrixRevientTotal, proPrixVenteTotal, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "dosCompteClient, dosNomDossier";
			szRenvListeFieldsTempsSaisisXls5FrmRet = szFields;
			return szRenvListeFieldsTempsSaisisXls5FrmRet;
		}

		/// <summary>
		/// Builds on list 5 with colNomCollabo, the category code and label, and proLieu.
		/// </summary>
		private string szRenvListeFieldsTempsSaisisXls6Frm(bool bWithCRLFArg)
		{
			string szRenvListeFieldsTempsSaisisXls6FrmRet = default;
			string szFields = "proNoEnreg, grpCodeEntite, grpCodeGroupe, misCodeDossier, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "micCodeMission, micLibelleMission, misCodeMillesime, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "colCodeCollabo, colNomCollabo, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "proDate, prdCodeProduit, prdLibelleProduit, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "cafCodeCategorie, cafLibelleCategorie, proLieu, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "proLibelle, proNombre, proPrixRevientTotal, proPrixVenteTotal, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "dosCompteClient, dosNomDossier";
			szRenvListeFieldsTempsSaisisXls6FrmRet = szFields;
			return szRenvListeFieldsTempsSaisisXls6FrmRet;
		}

		/// <summary>
		/// Widest time-entry list: adds product type, flat-rate fields, billing-state flags, the
		/// linked-line record and GUID columns.
		/// </summary>
		private string szRenvListeFieldsTempsSaisisXls7Frm(bool bWithCRLFArg)
		{
			string szRenvListeFieldsTempsSaisisXls7FrmRet = default;
			string szFields = "proNoEnreg, grpCodeEntite, grpCodeGroupe, misCodeDossier, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "micCodeMission, micLibelleMission, misCodeMillesime, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "colCodeCollabo, colNomCollabo, proDate, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "prdTypeProduit, prdCodeProduit, prdLibelleProduit, cafCodeCategorie, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "cafLibelleCategorie, proLieu, proLibelle, proNombre, proPrixRevientTotal, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "proPrixVenteTotal, proForfaitActivite, proQuantiteForfaitActivite, proMontantTVA_FM, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "proEtatEnCours, proNoEnregLfa, proLigneNonFacturable, proLigneFacturee, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "proRepriseAN, proForfaitFD, proNonRevalorisable, proNoEnregProTP, proGuidRefTP, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "proGuid, proNoEnregCoa, proRefGuidCoa, proCommentaireFacturation, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "proDateFacturationUlterieure, proLigneAFacturerAnp, proJustificatifFM, ";
			ClassesDAO.Library.AjoutCRLFSqlWhereFrm(ref szFields, bWithCRLFArg);
			szFields = szFields + "dosCompteClient, dosNomDossier";
			szRenvListeFieldsTempsSaisisXls7FrmRet = szFields;
			return szRenvListeFieldsTempsSaisisXls7FrmRet;
		}

		/// <summary>
		/// These three only feed the description box; the export calls the list functions with
		/// false instead.
		/// </summary>
		private string szRenvDescriptifTempsSaisisXls5Frm()
		{
			return "Champs exportés : " + '\r' + '\n' + szRenvListeFieldsTempsSaisisXls5Frm(true);
		}

		private string szRenvDescriptifTempsSaisisXls6Frm()
		{
			return "Champs exportés : " + '\r' + '\n' + szRenvListeFieldsTempsSaisisXls6Frm(true);
		}

		private string szRenvDescriptifTempsSaisisXls7Frm()
		{
			return "Champs exportés : " + '\r' + '\n' + szRenvListeFieldsTempsSaisisXls7Frm(true);
		}

		/// <summary>
		/// Applies one value to all nine production boxes through bChkNullFalse. Every caller in
		/// this form passes a non-null bool.
		/// </summary>
		private void SetValueToCheckBoxesCatProductionFrm(bool? bValeurArg)
		{
			chkCatProdFAE.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatProdAN.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatProdKM.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatProdFM.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatProdLI.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatProdBU.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatProdTP.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatProdFD.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatProdFOAC.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
		}

		/// <summary>
		/// Applies one value to the six invoice-state boxes; SetCmdSelectAllEtatFactureFrm calls it
		/// together with the caption and flag update.
		/// </summary>
		private void SetValueToCheckBoxesEtatFactureFrm(bool? bValeurArg)
		{
			chkFactureProjet.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkFactureVerrouillee.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkFactureImprimee.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkFactureComptabilisee.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkPHFNonVerrouille.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkPHFVerrouille.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
		}

		/// <summary>
		/// Applies bValeurArg, true or false, to 18 of the 22 boxes on the invoices/plans tab.
		/// EXTP, EXFOAC, RF and RC are not set here and keep their current state, which is checked
		/// from the designer unless the user changed it.
		/// </summary>
		private void SetFalseCheckBoxesCatFacturesReglesFrm(bool? bValeurArg)
		{
			chkCatFacRegAN.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatFacRegFM.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatFacRegLI.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatFacRegBU.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatFacRegTP.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatFacRegFD.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatFacRegFOAC.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatFacRegRAFO.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatFacRegACBU.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatFacRegACLI.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatFacRegRABU.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatFacRegRALI.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatFacRegRA.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatFacRegPR.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatFacRegFO.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatFacRegCO.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatFacRegACFO.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
			chkCatFacRegAC.CheckState = ClassesDAO.Library.bChkNullFalse(bValeurArg);
		}

		/// <summary>
		/// Preset for time options 1, 5 and 6. It clears the state tab and resets its button to
		/// "Tout sélectionner", clears the invoice/plan boxes it manages and all production boxes,
		/// then re-checks TP. The TP line must follow the bulk clear, or the clear would undo it,
		/// leaving time exports filtered to TP only.
		/// </summary>
		private void CheckBoxesForTempsSaisis1AndTempsSaisis5AndTempsSaisis6Frm()
		{
			SetCmdSelectAllEtatFactureFrm(false);
			SetFalseCheckBoxesCatFacturesReglesFrm(false);
			SetValueToCheckBoxesCatProductionFrm(false);
			chkCatProdTP.CheckState = ClassesDAO.Library.bChkNullFalse(true);
		}

		/// <summary>
		/// Preset for invoice options 2, 4, 9 and the XML option: all state boxes and managed
		/// invoice/plan boxes checked, production boxes cleared.
		/// </summary>
		private void CheckBoxesForFactures2_4_9Frm()
		{
			SetCmdSelectAllEtatFactureFrm(true);
			SetFalseCheckBoxesCatFacturesReglesFrm(true);
			SetValueToCheckBoxesCatProductionFrm(false);
		}

		/// <summary>
		/// Preset for billing plans: invoice/plan categories checked, states cleared. The
		/// billing-plan clause never reads the state boxes, so clearing them only tidies the tab.
		/// </summary>
		private void CheckBoxesForReglesXls3Frm()
		{
			SetCmdSelectAllEtatFactureFrm(false);
			SetFalseCheckBoxesCatFacturesReglesFrm(true);
			SetValueToCheckBoxesCatProductionFrm(false);
		}

		private void FrmExportExcelProFacReg01_FormClosed(object sender, FormClosedEventArgs e)
		{

		}

		/// <summary>
		/// Fills the six filter combos from one SqlConnection. Each ClsForDataCombo runs its query
		/// into a named table and binds the combo with a display field and a value field. The value
		/// fields (dosCodeDossier, grpCodeGroupe, micNoEnreg, mimCodeMillesime, colCodeCollabo) are
		/// what the WHERE builders later read through szRenvContenuDbComboWithSelectedValue. The
		/// connection must stay open until the last LoadDatas, so the close call comes last.
		/// </summary>
		private void LoadDbcComboFrm()
		{
			// RazElementsForResultat runs before szQryCtrlDossiers, so the dossier query comes
			// from a freshly reset helper.
			ClsChoixDossier03 clsChoixDossier03Prod = new ClsChoixDossier03(ArgumentsDAO, ClassesDAO);
			clsChoixDossier03Prod.RazElementsForResultat();
			var SqlConnexionADO = default(SqlConnection);
			// The connection starts as null and is passed by ref so the opener can assign it
			// before the loads use it.
			ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref SqlConnexionADO, 3);
			ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);
			// The entity combo shows dosNomCodeDossier001 and holds dosCodeDossier values, which
			// szRenvClauseWhereForEntDosGrpFrm compares with grpCodeEntite.
			clsForDataComboEntiteProd.LoadDatas(SqlConnexionADO, RenvQrySelectCtrl01.szQryCtrlEntites(false, EnumChoixDossierWithMission.Autre), "Dossiers");
			clsForDataComboEntiteProd.ConnectDbComboToDatas(dbcCodeEntiteSelProd, "dosNomCodeDossier001", "dosCodeDossier");
			clsForDataComboGrpFactProd.LoadDatas(SqlConnexionADO, RenvQrySelectCtrl01.szQryCtrlGroupeFacturation(true, false), "Groupes");
			clsForDataComboGrpFactProd.ConnectDbComboToDatas(dbcGroupeFacturationSelProd, "grpLibCodeGroupe0001", "grpCodeGroupe");
			clsForDataComboDossierProd.LoadDatas(SqlConnexionADO, clsChoixDossier03Prod.szQryCtrlDossiers(), "Dossiers");
			clsForDataComboDossierProd.ConnectDbComboToDatas(dbcDossierClientSelProd, "dosNomCodeDossier001", "dosCodeDossier");
			dbcDossierClientSelProd.MaxDropDownItems = 15;
			clsForDataComboMissionProd.LoadDatas(SqlConnexionADO, RenvQrySelectCtrl01.szQryCtrlCodeLibelleMission(true), "MissionCode");
			// The mission combo's value is the record number micNoEnreg, which
			// szRenvClauseWhereForProFacMisFrm converts to an integer for misNoEnregMic.
			clsForDataComboMissionProd.ConnectDbComboToDatas(dbcCodeLibelleMissionSelProd, "micLibCodeMission001", "micNoEnreg");
			clsForDataComboMillesimeProd.LoadDatas(SqlConnexionADO, RenvQrySelectCtrl01.szQryCtrlMillesime(true), "MissionMillesime");
			clsForDataComboMillesimeProd.ConnectDbComboToDatas(dbcMillesimeSelProd, "mimCodeMillesime001", "mimCodeMillesime");
			clsForDataComboCollaboProd.LoadDatas(SqlConnexionADO, RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, 3), "Collaborateurs");
			clsForDataComboCollaboProd.ConnectDbComboToDatas(dbcCodeCollaboSelProd, "colNomCodeCollabo0001", "colCodeCollabo");
			// Closed only after all six loads, since every LoadDatas above shares this connection.
			ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(SqlConnexionADO);

		}

		/// <summary>
		/// Sets both select-all flags first, so each button's first click selects, then loads the
		/// combos. Checking option 1 raises its handler only if it was not already checked, so the
		/// next two lines set the description and the TP-only preset in either case.
		/// </summary>
		private void FrmExportExcelProFacReg01_Load(object sender, EventArgs e)
		{
			gbSelectionnerCatProdFrm = true;
			gbSelectionnerEtatFactureFrm = true;
			LoadDbcComboFrm();
			optExportTempsSaisisXls1.Checked = true;
			txtDescriptifExport.Text = szRenvDescriptifTempsSaisisXls1Frm();
			CheckBoxesForTempsSaisis1AndTempsSaisis5AndTempsSaisis6Frm();
		}

		private void cmdQuitter_Click(object sender, EventArgs e)
		{
			Close();
		}


		/// <summary>
		/// CheckedChanged fires both for the button being left and the one being chosen; the
		/// Checked test keeps the work to the chosen one. The other handlers follow the same
		/// pattern.
		/// </summary>
		private void optExportTempsSaisisXls1_CheckedChanged(object sender, EventArgs e)
		{
			if (optExportTempsSaisisXls1.Checked)
			{
				txtDescriptifExport.Text = szRenvDescriptifTempsSaisisXls1Frm();
				CheckBoxesForTempsSaisis1AndTempsSaisis5AndTempsSaisis6Frm();
			}
		}

		private void optExportTempsSaisisXls5_CheckedChanged(object sender, EventArgs e)
		{
			if (optExportTempsSaisisXls5.Checked)
			{
				txtDescriptifExport.Text = szRenvDescriptifTempsSaisisXls5Frm();
				CheckBoxesForTempsSaisis1AndTempsSaisis5AndTempsSaisis6Frm();
			}
		}

		private void optExportTempsSaisisXls6_CheckedChanged(object sender, EventArgs e)
		{
			if (optExportTempsSaisisXls6.Checked)
			{
				txtDescriptifExport.Text = szRenvDescriptifTempsSaisisXls6Frm();
				CheckBoxesForTempsSaisis1AndTempsSaisis5AndTempsSaisis6Frm();
			}
		}

		/// <summary>
		/// Updates only the description, so the checkboxes keep whatever the previous option or the
		/// user set; the option-7 export still reads the production boxes.
		/// </summary>
		private void optExportTempsSaisisXls7_CheckedChanged(object sender, EventArgs e)
		{
			if (optExportTempsSaisisXls7.Checked)
			{
				txtDescriptifExport.Text = szRenvDescriptifTempsSaisisXls7Frm();
			}
		}

		private void optExportFacturesXls2_CheckedChanged(object sender, EventArgs e)
		{
			if (optExportFacturesXls2.Checked)
			{
				txtDescriptifExport.Text = szRenvDescriptifFacturesXls2Frm();
				CheckBoxesForFactures2_4_9Frm();
			}
		}

		/// <summary>
		/// Updates only the description. The schedule export ignores the category tabs but still
		/// applies the invoice-state boxes as they stand.
		/// </summary>
		private void optExportEcheancierFacturesXls11_CheckedChanged(object sender, EventArgs e)
		{
			if (optExportEcheancierFacturesXls11.Checked)
			{
				txtDescriptifExport.Text = szRenvDescriptifFactureEcheancierXls11Frm();
			}
		}

		/// <summary>
		/// Updates only the description, since the missions clause reads no checkbox.
		/// </summary>
		private void optExportMissionsXls8_CheckedChanged(object sender, EventArgs e)
		{
			if (optExportMissionsXls8.Checked)
			{
				txtDescriptifExport.Text = szRenvDescriptifMissionsXls8Frm();
			}
		}

		private void optExportReglesXls3_CheckedChanged(object sender, EventArgs e)
		{
			if (optExportReglesXls3.Checked)
			{
				txtDescriptifExport.Text = szRenvDescriptifReglesXls3Frm();
				CheckBoxesForReglesXls3Frm();
			}
		}

		private void optExportFacturesXls4_CheckedChanged(object sender, EventArgs e)
		{
			if (optExportFacturesXls4.Checked)
			{
				txtDescriptifExport.Text = szRenvDescriptifFacturesXls4Frm();
				CheckBoxesForFactures2_4_9Frm();
			}
		}

		private void optExportFacturesXls9_CheckedChanged(object sender, EventArgs e)
		{
			if (optExportFacturesXls9.Checked)
			{
				txtDescriptifExport.Text = szRenvDescriptifFacturesXls9Frm();
				CheckBoxesForFactures2_4_9Frm();
			}
		}

		/// <summary>
		/// Uses the invoice preset, but its clause (bExportXlsArg false) reads only the state boxes
		/// from it.
		/// </summary>
		private void optExportFacturesXml10_CheckedChanged(object sender, EventArgs e)
		{
			if (optExportFacturesXml10.Checked)
			{
				txtDescriptifExport.Text = szRenvDescriptifFacturesXml10Frm();
				CheckBoxesForFactures2_4_9Frm();
			}
		}


		/// <summary>
		/// Builds conditions for the entity, billing group and dossier combos, joined with
		/// AjoutAndSqlWhereFrm. Any combo whose selected value tests as null is skipped, and the
		/// result has no Where keyword. The enum picks which dossier column is compared. Example:
		/// entity E and dossier D selected, no group, MisCodeDossier → grpCodeEntite = E as an SQL
		/// string, the joiner, then misCodeDossier = D. With nothing selected the result is "".
		/// </summary>
		private string szRenvClauseWhereForEntDosGrpFrm(EnumFieldCodeDossier enumFieldCodeDossierArg)
		{
			string szRenvClauseWhereForEntDosGrpFrmRet = default;
			string szClauseWhere = "";
			string szChaine = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteSelProd);
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaine))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + "grpCodeEntite = " + ClassesDAO.Library.szRenvChaineSQL(szChaine);
			}
			szChaine = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationSelProd);
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaine))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + "grpCodeGroupe = " + ClassesDAO.Library.szRenvChaineSQL(szChaine);
			}
			szChaine = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierClientSelProd);
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaine))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
				switch (enumFieldCodeDossierArg)
				{
					case EnumFieldCodeDossier.MisCodeDossier:
						{
							szClauseWhere = szClauseWhere + "misCodeDossier";
							break;
						}

					case EnumFieldCodeDossier.DosCodeDossier:
						{
							szClauseWhere = szClauseWhere + "dosCodeDossier";
							break;
						}
				}

				// The switch wrote only the column name; the spaced operator and quoted value are
				// added here for both enum cases.
				szClauseWhere = szClauseWhere + Strings.Space(1) + '=' + Strings.Space(1) + ClassesDAO.Library.szRenvChaineSQL(szChaine);
			}
			szRenvClauseWhereForEntDosGrpFrmRet = szClauseWhere;
			return szRenvClauseWhereForEntDosGrpFrmRet;
		}

		/// <summary>
		/// Extends the entity/group/dossier part with mission and millesime conditions.
		/// bWithWhereArg adds the " Where " prefix only when at least one condition exists, so an
		/// empty filter yields "".
		/// </summary>
		private string szRenvClauseWhereForProFacMisFrm(bool bWithWhereArg, EnumFieldCodeDossier enumFieldCodeDossierArg, bool bSqlServerArg)
		{
			string szRenvClauseWhereForProFacMisFrmRet = default;
			string szClauseWhere = "";
			string szWhereEntDosGrp = szRenvClauseWhereForEntDosGrpFrm(enumFieldCodeDossierArg);
			// szNullVide treats a null result as empty, so the joiner is called only when there is
			// a real fragment to follow.
			if (ClassesDAO.CopyLibrary.szNullVide(szWhereEntDosGrp) != "")
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + szWhereEntDosGrp;
			}
			string szChaine = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeLibelleMissionSelProd);
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaine))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
				// The combo value is the mission record number as text; it is converted to an
				// integer and written as an SQL number, not a quoted string.
				szClauseWhere = szClauseWhere + "misNoEnregMic = " + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szChaine, true, true));
			}
			szChaine = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcMillesimeSelProd);
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaine))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + "misCodeMillesime = " + ClassesDAO.Library.szRenvChaineSQL(szChaine);
			}
			// Only the missions export asks for the keyword here; other callers add more
			// conditions first and prefix Where themselves.
			if (bWithWhereArg && Strings.Len(szClauseWhere) > 0)
			{
				szClauseWhere = Strings.Space(1) + "Where" + Strings.Space(1) + szClauseWhere;
			}
			szRenvClauseWhereForProFacMisFrmRet = szClauseWhere;
			return szRenvClauseWhereForProFacMisFrmRet;
		}

		/// <summary>
		/// WHERE for time options 1, 5, 6 and 7. It starts from the combo conditions without Where,
		/// then adds inclusive proDate bounds, the collaborator and the production category list.
		/// Example: only a start date entered and TP checked → " Where proDate &gt;= that date",
		/// the joiner, then cafCodeCategorie In the list ElementsFacturation01 builds for TP.
		/// </summary>
		private string szRenvClauseWhereForTemps1AndTemps5AndTemps6AndTemps7Frm(EnumFieldCodeDossier enumFieldCodeDossierArg, bool bSqlServerArg)
		{
			string szRenvClauseWhereForTemps1AndTemps5AndTemps6AndTemps7FrmRet = default;
			string szClauseWhere;
			string szChaine;
			DateTime? dtDate;
			// A fresh StruFiltrePrcp01 is initialised and reset so that only the flags set below
			// differ from the reset values.
			StruFiltrePrcp01 struFiltrePrcpTemp = new StruFiltrePrcp01();
			struFiltrePrcpTemp.Initialize();
			AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref struFiltrePrcpTemp);
			// Each production box becomes one bSelProd flag; bNullBoolean turns the checkbox's
			// possibly-null result into a plain bool.
			struFiltrePrcpTemp.strSelProdCat.bSelProdFD = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdFD, false));
			struFiltrePrcpTemp.strSelProdCat.bSelProdTP = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdTP, false));
			struFiltrePrcpTemp.strSelProdCat.bSelProdBU = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdBU, false));
			struFiltrePrcpTemp.strSelProdCat.bSelProdLI = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdLI, false));
			struFiltrePrcpTemp.strSelProdCat.bSelProdFM = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdFM, false));
			struFiltrePrcpTemp.strSelProdCat.bSelProdKM = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdKM, false));
			struFiltrePrcpTemp.strSelProdCat.bSelProdAN = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdAN, false));
			struFiltrePrcpTemp.strSelProdCat.bSelProdFOAC = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdFOAC, false));
			struFiltrePrcpTemp.strSelProdCat.bSelProdFAE = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatProdFAE, false));
			szClauseWhere = szRenvClauseWhereForProFacMisFrm(false, enumFieldCodeDossierArg, bSqlServerArg);
			// The masked text goes through vszRenvoieVariantChaine and is parsed as
			// day/month/year; a value that tests as null skips the bound.
			dtDate = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutSelProd.Text, true));
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtDate))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + "proDate >= " + ClassesDAO.Library.szRenvDateSQL(dtDate, bSqlServerArg);
			}
			dtDate = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinSelProd.Text, true));
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtDate))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + "proDate <= " + ClassesDAO.Library.szRenvDateSQL(dtDate, bSqlServerArg);
			}
			szChaine = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeCollaboSelProd);
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(szChaine))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + "colCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(szChaine);
			}
			
			// Appended even when no production box is checked; what the In list holds then depends
			// on szQryWhereInLstSelProdCat.
			ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
			szClauseWhere = szClauseWhere + "cafCodeCategorie In " + ClassesDAO.ElementsFacturation01.szQryWhereInLstSelProdCat(ref struFiltrePrcpTemp.strSelProdCat, true);
			// The category condition above is unconditional, so this test always passes here and
			// the result always starts with " Where ".
			if (Strings.Len(szClauseWhere) > 0)
			{
				szClauseWhere = Strings.Space(1) + "Where" + Strings.Space(1) + szClauseWhere;
			}
			szRenvClauseWhereForTemps1AndTemps5AndTemps6AndTemps7FrmRet = szClauseWhere;
			return szRenvClauseWhereForTemps1AndTemps5AndTemps6AndTemps7FrmRet;
		}

		/// <summary>
		/// Shared base for invoice Excel exports and billing plans. It reads all 22 invoice/plan
		/// boxes into bSelFact flags, takes the combo conditions without Where, and appends the
		/// category list built by szQryWhereInLstSelLignesFacturesCat. It returns no Where keyword,
		/// so callers can append their own date columns before adding it.
		/// </summary>
		private string szRenvClauseWhereForFactures2_4_9AndRegles3Frm(EnumFieldCodeDossier enumFieldCodeDossierArg, bool bSqlServerArg)
		{
			string szRenvClauseWhereForFactures2_4_9AndRegles3FrmRet = default;
			StruFiltrePrcp01 struFiltrePrcpTemp = new StruFiltrePrcp01();
			struFiltrePrcpTemp.Initialize();
			AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref struFiltrePrcpTemp);
			struFiltrePrcpTemp.strSelProdCat.bSelFactFO = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegFO, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactAC = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegAC, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactACFO = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegACFO, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactCO = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegCO, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactRC = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegRC, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactRF = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegRF, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactPR = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegPR, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactRA = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegRA, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactRAFO = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegRAFO, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactACBU = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegACBU, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactACLI = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegACLI, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactRABU = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegRABU, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactRALI = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegRALI, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactFD = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegFD, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactTP = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegTP, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactBU = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegBU, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactLI = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegLI, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactFM = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegFM, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactAN = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegAN, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactFOAC = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegFOAC, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactEXFOAC = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegEXFOAC, false));
			struFiltrePrcpTemp.strSelProdCat.bSelFactEXTP = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCatFacRegEXTP, false));
			szRenvClauseWhereForFactures2_4_9AndRegles3FrmRet = szRenvClauseWhereForProFacMisFrm(false, enumFieldCodeDossierArg, bSqlServerArg);
			// The category condition is appended unconditionally, so the result is never empty.
			ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvClauseWhereForFactures2_4_9AndRegles3FrmRet);
			szRenvClauseWhereForFactures2_4_9AndRegles3FrmRet = szRenvClauseWhereForFactures2_4_9AndRegles3FrmRet + "cafCodeCategorie In " + ClassesDAO.ElementsFacturation01.szQryWhereInLstSelLignesFacturesCat(ref struFiltrePrcpTemp.strSelProdCat, true);
			return szRenvClauseWhereForFactures2_4_9AndRegles3FrmRet;

		}

		/// <summary>
		/// OR-group for the invoice-state boxes. Each checked box adds one parenthesised
		/// alternative through AjoutOrSqlWhereFrm. Example: Projet and Imprimée checked → ((facEtat
		/// = P) Or-joined with (facEtat = I)), wrapped in one outer pair of parentheses. With no
		/// box checked it returns "", and no state filter applies.
		/// </summary>
		private string szRenvClauseWhereForEtatFactures2_4_9Frm()
		{
			string szRenvClauseWhereForEtatFactures2_4_9FrmRet = default;
			string szClauseWhere = "";

			if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFactureProjet, false) == true)
			{
				ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + "(";
				szClauseWhere = szClauseWhere + "facEtat = ";
				szClauseWhere = szClauseWhere + ClassesDAO.Library.szRenvChaineSQL("P");
				szClauseWhere = szClauseWhere + ")";
			}
			if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFactureVerrouillee, false) == true)
			{
				ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + "(";
				// A locked invoice is one whose facEtat is empty or null and whose facVerrouillee
				// equals the integer that iRenvIntegerWithBoolean gives for true.
				szClauseWhere = szClauseWhere + "(facEtat = '' Or facEtat Is Null) And ";
				szClauseWhere = szClauseWhere + "facVerrouillee = ";
				szClauseWhere = szClauseWhere + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
				szClauseWhere = szClauseWhere + ")";
			}
			if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFactureImprimee, false) == true)
			{
				ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + "(";
				szClauseWhere = szClauseWhere + "facEtat = ";
				szClauseWhere = szClauseWhere + ClassesDAO.Library.szRenvChaineSQL("I");
				szClauseWhere = szClauseWhere + ")";
			}
			if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFactureComptabilisee, false) == true)
			{
				ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + "(";
				szClauseWhere = szClauseWhere + "facEtat = ";
				szClauseWhere = szClauseWhere + ClassesDAO.Library.szRenvChaineSQL("C");
				szClauseWhere = szClauseWhere + ")";
			}
			if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPHFNonVerrouille, false) == true)
			{
				ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + "(";
				szClauseWhere = szClauseWhere + "facEtat = ";
				szClauseWhere = szClauseWhere + ClassesDAO.Library.szRenvChaineSQL("H");
				// Unlocked out-of-invoice withdrawals: facEtat H with facVerrouillee null or equal
				// to the integer for false.
				szClauseWhere = szClauseWhere + " And (facVerrouillee Is NULL Or facVerrouillee = ";
				szClauseWhere = szClauseWhere + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
				szClauseWhere = szClauseWhere + "))";
			}
			if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPHFVerrouille, false) == true)
			{
				ClassesDAO.Library.AjoutOrSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + "(";
				szClauseWhere = szClauseWhere + "facEtat = ";
				szClauseWhere = szClauseWhere + ClassesDAO.Library.szRenvChaineSQL("H");
				szClauseWhere = szClauseWhere + " And facVerrouillee = ";
				szClauseWhere = szClauseWhere + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
				szClauseWhere = szClauseWhere + ")";
			}
			// The outer parentheses let the whole OR-group be AND-ed as one term; without them And
			// would bind tighter than the Or joins inside.
			if (Strings.Len(szClauseWhere) > 0)
			{
				szClauseWhere = Strings.Space(1) + "(" + szClauseWhere + ")" + Strings.Space(1);
			}
			szRenvClauseWhereForEtatFactures2_4_9FrmRet = szClauseWhere;
			return szRenvClauseWhereForEtatFactures2_4_9FrmRet;
		}

		/// <summary>
		/// WHERE for invoice options 2, 4, 9, the schedule and XML. It adds inclusive facDate
		/// bounds and the state group, then prefixes " Where " if anything was built.
		/// </summary>
		private string szRenvClauseWhereForFactures2_4_9_11Frm(EnumFieldCodeDossier enumFieldCodeDossierArg, bool bSqlServerArg, bool bExportXlsArg)
		{
			string szRenvClauseWhereForFactures2_4_9_11FrmRet = default;
			string szClauseWhere;
			// True, from the Excel branches, gives the full category-filtered base; false, from
			// the schedule and XML branches, gives only entity, group and dossier conditions, as
			// the filter note states.
			if (bExportXlsArg)
			{
				szClauseWhere = szRenvClauseWhereForFactures2_4_9AndRegles3Frm(enumFieldCodeDossierArg, bSqlServerArg);
			}
			else
			{
				szClauseWhere = szRenvClauseWhereForEntDosGrpFrm(enumFieldCodeDossierArg);
			}
			DateTime? dtDate = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutSelProd.Text, true));
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtDate))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + "facDate >= " + ClassesDAO.Library.szRenvDateSQL(dtDate, bSqlServerArg);
			}
			dtDate = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinSelProd.Text, true));
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtDate))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + "facDate <= " + ClassesDAO.Library.szRenvDateSQL(dtDate, bSqlServerArg);
			}
			string szTemp;
			// The state group is added only when non-empty, so an all-unchecked state tab leaves
			// invoices of every state.
			szTemp = szRenvClauseWhereForEtatFactures2_4_9Frm();
			if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szTemp)) > 0)
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + szTemp;
			}
			if (Strings.Len(szClauseWhere) > 0)
			{
				szClauseWhere = Strings.Space(1) + "Where" + Strings.Space(1) + szClauseWhere;
			}
			szRenvClauseWhereForFactures2_4_9_11FrmRet = szClauseWhere;
			return szRenvClauseWhereForFactures2_4_9_11FrmRet;
		}

		/// <summary>
		/// Billing-plan WHERE: the category base plus inclusive regMois bounds from the same date
		/// boxes; the state boxes are not read.
		/// </summary>
		private string szRenvClauseWhereForReglesXls3Frm(EnumFieldCodeDossier enumFieldCodeDossierArg, bool bSqlServerArg)
		{
			string szRenvClauseWhereForReglesXls3FrmRet = default;
			string szClauseWhere = szRenvClauseWhereForFactures2_4_9AndRegles3Frm(enumFieldCodeDossierArg, bSqlServerArg);
			DateTime? dtDate = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutSelProd.Text, true));
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtDate))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + "regMois >= " + ClassesDAO.Library.szRenvDateSQL(dtDate, bSqlServerArg);
			}
			dtDate = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinSelProd.Text, true));
			if (!ClassesDAO.CopyLibrary.bTesteIsNull(dtDate))
			{
				ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szClauseWhere);
				szClauseWhere = szClauseWhere + "regMois <= " + ClassesDAO.Library.szRenvDateSQL(dtDate, bSqlServerArg);
			}
			if (Strings.Len(szClauseWhere) > 0)
			{
				szClauseWhere = Strings.Space(1) + "Where" + Strings.Space(1) + szClauseWhere;
			}
			szRenvClauseWhereForReglesXls3FrmRet = szClauseWhere;
			return szRenvClauseWhereForReglesXls3FrmRet;
		}




		/// <summary>
		/// Runs the export for the checked option. First it chooses a base name and whether this is
		/// an Excel kind, then gets the target path, then fills the struct's table, field list,
		/// WHERE and path and calls the matching exporter. The option buttons are exclusive, so at
		/// most one block in each if-chain runs.
		/// </summary>
		private void cmdExporterProduction_Click(object sender, EventArgs e)
		{
			string szCheminEtNomFichier;
			string szNomFichierEnCours;
			StruFiltrePrcp01 strStruFiltrePrcpTemp = new StruFiltrePrcp01();
			AttacherTable01 clsAttacherTable01Frm = new AttacherTable01(ArgumentsDAO, ClassesDAO);
			// False by default. Every option except XML sets it true, and the invoice branches
			// also pass it on as bExportXlsArg.
			var bUniquementReponse = default(bool);
			strStruFiltrePrcpTemp.Initialize();
			// The struct is reset once per click, and the chosen branch overwrites all five export
			// fields.
			AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref strStruFiltrePrcpTemp);
			szNomFichierEnCours = "";
			if (optExportTempsSaisisXls1.Checked)
			{
				szNomFichierEnCours = "TempsSaisis";
				bUniquementReponse = true;
			}
			if (optExportFacturesXls2.Checked)
			{
				szNomFichierEnCours = "Factures";
				bUniquementReponse = true;
			}
			if (optExportReglesXls3.Checked)
			{
				szNomFichierEnCours = "PlanFacturation";
				bUniquementReponse = true;
			}
			if (optExportFacturesXls4.Checked)
			{
				szNomFichierEnCours = "Factures";
				bUniquementReponse = true;
			}
			if (optExportTempsSaisisXls5.Checked)
			{
				szNomFichierEnCours = "TempsSaisis";
				bUniquementReponse = true;
			}
			if (optExportTempsSaisisXls6.Checked)
			{
				szNomFichierEnCours = "TempsSaisis";
				bUniquementReponse = true;
			}
			if (optExportTempsSaisisXls7.Checked)
			{
				szNomFichierEnCours = "DonnéesProduction";
				bUniquementReponse = true;
			}
			if (optExportMissionsXls8.Checked)
			{
				szNomFichierEnCours = "Missions";
				bUniquementReponse = true;
			}
			if (optExportEcheancierFacturesXls11.Checked)
			{
				szNomFichierEnCours = "FactureEcheancier";
				bUniquementReponse = true;
			}
			if (optExportFacturesXls9.Checked)
			{
				szNomFichierEnCours = "Factures";
				bUniquementReponse = true;
			}
			if (optExportFacturesXml10.Checked)
			{
				szNomFichierEnCours = "Factures";
				bUniquementReponse = false;
			}
			// Excel kinds pass only the base name, such as "TempsSaisis", as the path value; the
			// XML kind asks for a full path through a save dialog with the xml extension.
			if (bUniquementReponse)
			{
				szCheminEtNomFichier = szNomFichierEnCours;
			}
			else
			{
				string szDefaultExt = "xml";
				string szTextTitle = "Fichier Xml";
				string szTextFilter = "Chemin+nom du fichier Xml";
				szCheminEtNomFichier = ClassesDAO.Library.szGetCSharpSaveFileName(szTextFilter, "", szNomFichierEnCours, szTextTitle, szDefaultExt);
			}
			// When the name is empty, for example the save dialog returned none, nothing is
			// exported.
			if (ClassesDAO.CopyLibrary.szNullVide(szCheminEtNomFichier) != "")
			{
				if (optExportTempsSaisisXls1.Checked)
				{
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsListeFieldsSql = szRenvListeFieldsTempsSaisisXls1Frm(false);
					// The time-entry branches use MisCodeDossier and true for the SQL Server date
					// flag; only their field lists differ.
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseWhereSql = szRenvClauseWhereForTemps1AndTemps5AndTemps6AndTemps7Frm(EnumFieldCodeDossier.MisCodeDossier, true);
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsTableNameSql = "viewProductionForTgi03";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsPathFileNameXls = szCheminEtNomFichier;
					clsAttacherTable01Frm.LancerExportVersExcelDAOWithStruFiltrePrcp01(ArgumentsDAO.strArg, strStruFiltrePrcpTemp, true);
				}
				if (optExportFacturesXls2.Checked)
				{
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsListeFieldsSql = szRenvListeFieldsFacturesXls2Frm(false);
					// Passing bUniquementReponse, which is true here, selects the
					// category-filtered base for this invoice export.
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseWhereSql = szRenvClauseWhereForFactures2_4_9_11Frm(EnumFieldCodeDossier.MisCodeDossier, true, bUniquementReponse);
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsTableNameSql = "viewLignesFacturesForTgi02";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsPathFileNameXls = szCheminEtNomFichier;
					clsAttacherTable01Frm.LancerExportVersExcelDAOWithStruFiltrePrcp01(ArgumentsDAO.strArg, strStruFiltrePrcpTemp, true);
				}
				if (optExportReglesXls3.Checked)
				{
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsListeFieldsSql = ClassesDAO.Missions04.szRenvListeFieldsRegles3ForExportExcel(false);
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseWhereSql = szRenvClauseWhereForReglesXls3Frm(EnumFieldCodeDossier.MisCodeDossier, true);
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsTableNameSql = "viewReglesForTgi02";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsPathFileNameXls = szCheminEtNomFichier;
					clsAttacherTable01Frm.LancerExportVersExcelDAOWithStruFiltrePrcp01(ArgumentsDAO.strArg, strStruFiltrePrcpTemp, true);
				}
				if (optExportFacturesXls4.Checked)
				{
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsListeFieldsSql = szRenvListeFieldsFacturesXls4Frm(false);
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseWhereSql = szRenvClauseWhereForFactures2_4_9_11Frm(EnumFieldCodeDossier.MisCodeDossier, true, bUniquementReponse);
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsTableNameSql = "viewLignesFacturesForTgi02";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsPathFileNameXls = szCheminEtNomFichier;
					clsAttacherTable01Frm.LancerExportVersExcelDAOWithStruFiltrePrcp01(ArgumentsDAO.strArg, strStruFiltrePrcpTemp, true);
				}
				if (optExportTempsSaisisXls5.Checked)
				{
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsListeFieldsSql = szRenvListeFieldsTempsSaisisXls5Frm(false);
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseWhereSql = szRenvClauseWhereForTemps1AndTemps5AndTemps6AndTemps7Frm(EnumFieldCodeDossier.MisCodeDossier, true);
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsTableNameSql = "viewProductionForTgi03";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsPathFileNameXls = szCheminEtNomFichier;
					clsAttacherTable01Frm.LancerExportVersExcelDAOWithStruFiltrePrcp01(ArgumentsDAO.strArg, strStruFiltrePrcpTemp, true);
				}
				if (optExportTempsSaisisXls6.Checked)
				{
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsListeFieldsSql = szRenvListeFieldsTempsSaisisXls6Frm(false);
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseWhereSql = szRenvClauseWhereForTemps1AndTemps5AndTemps6AndTemps7Frm(EnumFieldCodeDossier.MisCodeDossier, true);
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsTableNameSql = "viewProductionForTgi03";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsPathFileNameXls = szCheminEtNomFichier;
					clsAttacherTable01Frm.LancerExportVersExcelDAOWithStruFiltrePrcp01(ArgumentsDAO.strArg, strStruFiltrePrcpTemp, true);
				}
				if (optExportTempsSaisisXls7.Checked)
				{
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsListeFieldsSql = szRenvListeFieldsTempsSaisisXls7Frm(false);
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseWhereSql = szRenvClauseWhereForTemps1AndTemps5AndTemps6AndTemps7Frm(EnumFieldCodeDossier.MisCodeDossier, true);
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsTableNameSql = "viewProductionForTgi03";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsPathFileNameXls = szCheminEtNomFichier;
					clsAttacherTable01Frm.LancerExportVersExcelDAOWithStruFiltrePrcp01(ArgumentsDAO.strArg, strStruFiltrePrcpTemp, true);
				}
				if (optExportMissionsXls8.Checked)
				{
					// The missions export sends an empty field list and asks
					// szRenvClauseWhereForProFacMisFrm for the Where prefix itself, with the SQL
					// Server flag false.
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseWhereSql = szRenvClauseWhereForProFacMisFrm(true, EnumFieldCodeDossier.MisCodeDossier, false);
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsTableNameSql = "viewMissionsForTgi02";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsPathFileNameXls = szCheminEtNomFichier;
					clsAttacherTable01Frm.LancerExportVersExcelDAOWithStruFiltrePrcp01(ArgumentsDAO.strArg, strStruFiltrePrcpTemp, true);
				}
				if (optExportFacturesXls9.Checked)
				{
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsListeFieldsSql = szRenvListeFieldsFacturesXls9Frm(false);
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseWhereSql = szRenvClauseWhereForFactures2_4_9_11Frm(EnumFieldCodeDossier.MisCodeDossier, true, bUniquementReponse);
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsTableNameSql = "viewFacturesLignesFactures501";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsPathFileNameXls = szCheminEtNomFichier;
					clsAttacherTable01Frm.LancerExportVersExcelDAOWithStruFiltrePrcp01(ArgumentsDAO.strArg, strStruFiltrePrcpTemp, true);
				}
				if (optExportEcheancierFacturesXls11.Checked)
				{
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsListeFieldsSql = "";
					// The schedule compares the dossier as dosCodeDossier and passes false, so the
					// category tabs do not filter it.
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseWhereSql = szRenvClauseWhereForFactures2_4_9_11Frm(EnumFieldCodeDossier.DosCodeDossier, true, false);
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsTableNameSql = "viewFactureEcheancier10";
					strStruFiltrePrcpTemp.strFiltreExportXls.vszExportXlsPathFileNameXls = szCheminEtNomFichier;
					clsAttacherTable01Frm.LancerExportVersExcelDAOWithStruFiltrePrcp01(ArgumentsDAO.strArg, strStruFiltrePrcpTemp, true);
				}
				if (optExportFacturesXml10.Checked)
				{
					// The XML export uses its own class: the WHERE and the dialog path are set on
					// public fields before LancerExporterDatasFacturesToXml runs.
					var clsExportFactureXml01Frm = new ClsExportFactureXml01(ArgumentsDAO, ClassesDAO);
					clsExportFactureXml01Frm.gszQryWhereVpdFrm = szRenvClauseWhereForFactures2_4_9_11Frm(EnumFieldCodeDossier.DosCodeDossier, true, bUniquementReponse);
					clsExportFactureXml01Frm.gszPathFileNameXmlVpdFrm = szCheminEtNomFichier;
					clsExportFactureXml01Frm.LancerExporterDatasFacturesToXml();
					
				}
			}
			
		}

		/// <summary>
		/// Toggles all production boxes. When gbSelectionnerCatProdFrm is true it checks them, sets
		/// the caption to "Tout désélectionner" and clears the flag, so the next click unchecks
		/// them and restores "Tout sélectionner".
		/// </summary>
		private void cmdSelectAllCatProd_Click(object sender, EventArgs e)
		{
			bool bSelectAll;
			if (gbSelectionnerCatProdFrm)
			{
				bSelectAll = true;
			}
			else
			{
				bSelectAll = false;
			}
			SetValueToCheckBoxesCatProductionFrm(bSelectAll);
			string szNomBouton;
			if (!gbSelectionnerCatProdFrm)
			{
				szNomBouton = "Tout sélectionner";
				gbSelectionnerCatProdFrm = true;
			}
			else
			{
				szNomBouton = "Tout désélectionner";
				gbSelectionnerCatProdFrm = false;
			}
			cmdSelectAllCatProd.Text = szNomBouton;
		}

		/// <summary>
		/// Applies bValArg to the six state boxes, shows the caption for the opposite action, and
		/// sets the flag so the next button click inverts the boxes. Example: true → boxes checked,
		/// caption "Tout désélectionner", flag false.
		/// </summary>
		private void SetCmdSelectAllEtatFactureFrm(bool bValArg)
		{
			SetValueToCheckBoxesEtatFactureFrm(bValArg);
			string szNomBouton;
			if (!bValArg)
			{
				szNomBouton = "Tout sélectionner";
				gbSelectionnerEtatFactureFrm = true;
			}
			else
			{
				szNomBouton = "Tout désélectionner";
				gbSelectionnerEtatFactureFrm = false;
			}
			cmdSelectAllEtatFacture.Text = szNomBouton;
		}

		/// <summary>
		/// Passes the flag's value to SetCmdSelectAllEtatFactureFrm, which then flips the flag;
		/// calling that method from the presets keeps this button in step.
		/// </summary>
		private void cmdSelectAllEtatFacture_Click(object sender, EventArgs e)
		{
			bool bSelectAll;
			if (gbSelectionnerEtatFactureFrm)
			{
				bSelectAll = true;
			}
			else
			{
				bSelectAll = false;
			}
			SetCmdSelectAllEtatFactureFrm(bSelectAll);
		}

		/// <summary>
		/// Standard dispose: releases components only on an explicit dispose and when it exists,
		/// then lets Form release the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It creates every category checkbox checked and every state checkbox
		/// unchecked, gives both date boxes the 00/00/0000 mask with DateTime validation, and
		/// checks no option button; Load then applies the option-1 preset over these defaults.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdSelectAllEtatFacture = new System.Windows.Forms.Button();
			this.Label4 = new System.Windows.Forms.Label();
			this.dbcCodeCollaboSelProd = new System.Windows.Forms.ComboBox();
			this.lblTxtDateFinSelProd = new System.Windows.Forms.Label();
			this.txtDateFinSelProd = new System.Windows.Forms.MaskedTextBox();
			this.lblTxtDateDebutSelProd = new System.Windows.Forms.Label();
			this.txtDateDebutSelProd = new System.Windows.Forms.MaskedTextBox();
			this.lblDbcGroupeFacturationSelProd = new System.Windows.Forms.Label();
			this.Label15 = new System.Windows.Forms.Label();
			this.Label14 = new System.Windows.Forms.Label();
			this.lblDbcDossierClientSelProd = new System.Windows.Forms.Label();
			this.dbcGroupeFacturationSelProd = new System.Windows.Forms.ComboBox();
			this.dbcMillesimeSelProd = new System.Windows.Forms.ComboBox();
			this.dbcCodeLibelleMissionSelProd = new System.Windows.Forms.ComboBox();
			this.dbcDossierClientSelProd = new System.Windows.Forms.ComboBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.TabPageEtatFacture = new System.Windows.Forms.TabPage();
			this.chkPHFVerrouille = new System.Windows.Forms.CheckBox();
			this.chkPHFNonVerrouille = new System.Windows.Forms.CheckBox();
			this.chkFactureComptabilisee = new System.Windows.Forms.CheckBox();
			this.chkFactureImprimee = new System.Windows.Forms.CheckBox();
			this.chkFactureVerrouillee = new System.Windows.Forms.CheckBox();
			this.chkFactureProjet = new System.Windows.Forms.CheckBox();
			this.lblDbcCodeEntiteSelProd = new System.Windows.Forms.Label();
			this.txtDescriptifExport = new System.Windows.Forms.TextBox();
			this.dbcCodeEntiteSelProd = new System.Windows.Forms.ComboBox();
			this.optExportEcheancierFacturesXls11 = new System.Windows.Forms.RadioButton();
			this.optExportFacturesXml10 = new System.Windows.Forms.RadioButton();
			this.optExportFacturesXls9 = new System.Windows.Forms.RadioButton();
			this.optExportMissionsXls8 = new System.Windows.Forms.RadioButton();
			this.optExportTempsSaisisXls7 = new System.Windows.Forms.RadioButton();
			this.cmdQuitter = new System.Windows.Forms.Button();
			this.cmdExporterProduction = new System.Windows.Forms.Button();
			this.optExportTempsSaisisXls6 = new System.Windows.Forms.RadioButton();
			this.optExportTempsSaisisXls5 = new System.Windows.Forms.RadioButton();
			this.optExportFacturesXls4 = new System.Windows.Forms.RadioButton();
			this.optExportReglesXls3 = new System.Windows.Forms.RadioButton();
			this.optExportFacturesXls2 = new System.Windows.Forms.RadioButton();
			this.optExportTempsSaisisXls1 = new System.Windows.Forms.RadioButton();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.Label20 = new System.Windows.Forms.Label();
			this.chkCatFacRegRABU = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegACLI = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegEXTP = new System.Windows.Forms.CheckBox();
			this.cmdSelectAllCatProd = new System.Windows.Forms.Button();
			this.chkCatProdFOAC = new System.Windows.Forms.CheckBox();
			this.chkCatProdFAE = new System.Windows.Forms.CheckBox();
			this.chkCatProdAN = new System.Windows.Forms.CheckBox();
			this.chkCatProdKM = new System.Windows.Forms.CheckBox();
			this.chkCatProdFM = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegRALI = new System.Windows.Forms.CheckBox();
			this.tabCatFacturesRegles = new System.Windows.Forms.TabPage();
			this.chkCatFacRegACBU = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegEXFOAC = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegRF = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegRC = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegFOAC = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegRAFO = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegRA = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegPR = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegFO = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegCO = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegACFO = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegAC = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegAN = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegFM = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegLI = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegBU = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegTP = new System.Windows.Forms.CheckBox();
			this.chkCatFacRegFD = new System.Windows.Forms.CheckBox();
			this.chkCatProdLI = new System.Windows.Forms.CheckBox();
			this.chkCatProdBU = new System.Windows.Forms.CheckBox();
			this.chkCatProdFD = new System.Windows.Forms.CheckBox();
			this.tabCatProduction = new System.Windows.Forms.TabPage();
			this.chkCatProdTP = new System.Windows.Forms.CheckBox();
			this.tabCtrlCategorie = new System.Windows.Forms.TabControl();
			this.Panel3 = new System.Windows.Forms.Panel();
			this.TabPageEtatFacture.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.tabCatFacturesRegles.SuspendLayout();
			this.tabCatProduction.SuspendLayout();
			this.tabCtrlCategorie.SuspendLayout();
			this.Panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdSelectAllEtatFacture
			// 
			this.cmdSelectAllEtatFacture.Location = new System.Drawing.Point(356, 127);
			this.cmdSelectAllEtatFacture.Name = "cmdSelectAllEtatFacture";
			this.cmdSelectAllEtatFacture.Size = new System.Drawing.Size(115, 29);
			this.cmdSelectAllEtatFacture.TabIndex = 10;
			this.cmdSelectAllEtatFacture.Text = "Tout sélectionner";
			this.cmdSelectAllEtatFacture.UseVisualStyleBackColor = true;
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(22, 169);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(69, 13);
			this.Label4.TabIndex = 11;
			this.Label4.Text = "Collaborateur";
			// 
			// dbcCodeCollaboSelProd
			// 
			this.dbcCodeCollaboSelProd.FormattingEnabled = true;
			this.dbcCodeCollaboSelProd.Location = new System.Drawing.Point(104, 166);
			this.dbcCodeCollaboSelProd.Name = "dbcCodeCollaboSelProd";
			this.dbcCodeCollaboSelProd.Size = new System.Drawing.Size(228, 21);
			this.dbcCodeCollaboSelProd.TabIndex = 12;
			// 
			// lblTxtDateFinSelProd
			// 
			this.lblTxtDateFinSelProd.AutoSize = true;
			this.lblTxtDateFinSelProd.Location = new System.Drawing.Point(198, 196);
			this.lblTxtDateFinSelProd.Name = "lblTxtDateFinSelProd";
			this.lblTxtDateFinSelProd.Size = new System.Drawing.Size(44, 13);
			this.lblTxtDateFinSelProd.TabIndex = 15;
			this.lblTxtDateFinSelProd.Text = "Date fin";
			// 
			// txtDateFinSelProd
			// 
			this.txtDateFinSelProd.Location = new System.Drawing.Point(261, 193);
			this.txtDateFinSelProd.Mask = "00/00/0000";
			this.txtDateFinSelProd.Name = "txtDateFinSelProd";
			this.txtDateFinSelProd.Size = new System.Drawing.Size(71, 20);
			this.txtDateFinSelProd.TabIndex = 16;
			this.txtDateFinSelProd.ValidatingType = typeof(System.DateTime);
			// 
			// lblTxtDateDebutSelProd
			// 
			this.lblTxtDateDebutSelProd.AutoSize = true;
			this.lblTxtDateDebutSelProd.Location = new System.Drawing.Point(22, 196);
			this.lblTxtDateDebutSelProd.Name = "lblTxtDateDebutSelProd";
			this.lblTxtDateDebutSelProd.Size = new System.Drawing.Size(60, 13);
			this.lblTxtDateDebutSelProd.TabIndex = 13;
			this.lblTxtDateDebutSelProd.Text = "Date début";
			// 
			// txtDateDebutSelProd
			// 
			this.txtDateDebutSelProd.Location = new System.Drawing.Point(104, 193);
			this.txtDateDebutSelProd.Mask = "00/00/0000";
			this.txtDateDebutSelProd.Name = "txtDateDebutSelProd";
			this.txtDateDebutSelProd.Size = new System.Drawing.Size(71, 20);
			this.txtDateDebutSelProd.TabIndex = 14;
			this.txtDateDebutSelProd.ValidatingType = typeof(System.DateTime);
			// 
			// lblDbcGroupeFacturationSelProd
			// 
			this.lblDbcGroupeFacturationSelProd.AutoSize = true;
			this.lblDbcGroupeFacturationSelProd.Location = new System.Drawing.Point(22, 61);
			this.lblDbcGroupeFacturationSelProd.Name = "lblDbcGroupeFacturationSelProd";
			this.lblDbcGroupeFacturationSelProd.Size = new System.Drawing.Size(110, 13);
			this.lblDbcGroupeFacturationSelProd.TabIndex = 3;
			this.lblDbcGroupeFacturationSelProd.Text = "Groupe de facturation";
			// 
			// Label15
			// 
			this.Label15.AutoSize = true;
			this.Label15.Location = new System.Drawing.Point(22, 142);
			this.Label15.Name = "Label15";
			this.Label15.Size = new System.Drawing.Size(49, 13);
			this.Label15.TabIndex = 9;
			this.Label15.Text = "Millésime";
			// 
			// Label14
			// 
			this.Label14.AutoSize = true;
			this.Label14.Location = new System.Drawing.Point(22, 115);
			this.Label14.Name = "Label14";
			this.Label14.Size = new System.Drawing.Size(42, 13);
			this.Label14.TabIndex = 7;
			this.Label14.Text = "Mission";
			// 
			// lblDbcDossierClientSelProd
			// 
			this.lblDbcDossierClientSelProd.AutoSize = true;
			this.lblDbcDossierClientSelProd.Location = new System.Drawing.Point(22, 86);
			this.lblDbcDossierClientSelProd.Name = "lblDbcDossierClientSelProd";
			this.lblDbcDossierClientSelProd.Size = new System.Drawing.Size(42, 13);
			this.lblDbcDossierClientSelProd.TabIndex = 5;
			this.lblDbcDossierClientSelProd.Text = "Dossier";
			// 
			// dbcGroupeFacturationSelProd
			// 
			this.dbcGroupeFacturationSelProd.FormattingEnabled = true;
			this.dbcGroupeFacturationSelProd.Location = new System.Drawing.Point(154, 58);
			this.dbcGroupeFacturationSelProd.Name = "dbcGroupeFacturationSelProd";
			this.dbcGroupeFacturationSelProd.Size = new System.Drawing.Size(165, 21);
			this.dbcGroupeFacturationSelProd.TabIndex = 4;
			// 
			// dbcMillesimeSelProd
			// 
			this.dbcMillesimeSelProd.FormattingEnabled = true;
			this.dbcMillesimeSelProd.Location = new System.Drawing.Point(81, 139);
			this.dbcMillesimeSelProd.Name = "dbcMillesimeSelProd";
			this.dbcMillesimeSelProd.Size = new System.Drawing.Size(108, 21);
			this.dbcMillesimeSelProd.TabIndex = 10;
			// 
			// dbcCodeLibelleMissionSelProd
			// 
			this.dbcCodeLibelleMissionSelProd.FormattingEnabled = true;
			this.dbcCodeLibelleMissionSelProd.Location = new System.Drawing.Point(81, 112);
			this.dbcCodeLibelleMissionSelProd.Name = "dbcCodeLibelleMissionSelProd";
			this.dbcCodeLibelleMissionSelProd.Size = new System.Drawing.Size(198, 21);
			this.dbcCodeLibelleMissionSelProd.TabIndex = 8;
			// 
			// dbcDossierClientSelProd
			// 
			this.dbcDossierClientSelProd.FormattingEnabled = true;
			this.dbcDossierClientSelProd.Location = new System.Drawing.Point(81, 85);
			this.dbcDossierClientSelProd.Name = "dbcDossierClientSelProd";
			this.dbcDossierClientSelProd.Size = new System.Drawing.Size(238, 21);
			this.dbcDossierClientSelProd.TabIndex = 6;
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Label1.Location = new System.Drawing.Point(20, 311);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(560, 15);
			this.Label1.TabIndex = 7;
			this.Label1.Text = "Sélectionner le type de données à exporter coche / décoche les catégories de \"production\" et de \"factures / règles\"";
			// 
			// TabPageEtatFacture
			// 
			this.TabPageEtatFacture.Controls.Add(this.cmdSelectAllEtatFacture);
			this.TabPageEtatFacture.Controls.Add(this.chkPHFVerrouille);
			this.TabPageEtatFacture.Controls.Add(this.chkPHFNonVerrouille);
			this.TabPageEtatFacture.Controls.Add(this.chkFactureComptabilisee);
			this.TabPageEtatFacture.Controls.Add(this.chkFactureImprimee);
			this.TabPageEtatFacture.Controls.Add(this.chkFactureVerrouillee);
			this.TabPageEtatFacture.Controls.Add(this.chkFactureProjet);
			this.TabPageEtatFacture.Location = new System.Drawing.Point(4, 22);
			this.TabPageEtatFacture.Name = "TabPageEtatFacture";
			this.TabPageEtatFacture.Padding = new System.Windows.Forms.Padding(3);
			this.TabPageEtatFacture.Size = new System.Drawing.Size(512, 234);
			this.TabPageEtatFacture.TabIndex = 2;
			this.TabPageEtatFacture.Text = "Etat de la facture";
			this.TabPageEtatFacture.UseVisualStyleBackColor = true;
			// 
			// chkPHFVerrouille
			// 
			this.chkPHFVerrouille.AutoSize = true;
			this.chkPHFVerrouille.Location = new System.Drawing.Point(43, 150);
			this.chkPHFVerrouille.Name = "chkPHFVerrouille";
			this.chkPHFVerrouille.Size = new System.Drawing.Size(189, 17);
			this.chkPHFVerrouille.TabIndex = 5;
			this.chkPHFVerrouille.Text = "Prélèvement hors facture verrouillé";
			this.chkPHFVerrouille.UseVisualStyleBackColor = true;
			// 
			// chkPHFNonVerrouille
			// 
			this.chkPHFNonVerrouille.AutoSize = true;
			this.chkPHFNonVerrouille.Location = new System.Drawing.Point(43, 125);
			this.chkPHFNonVerrouille.Name = "chkPHFNonVerrouille";
			this.chkPHFNonVerrouille.Size = new System.Drawing.Size(210, 17);
			this.chkPHFNonVerrouille.TabIndex = 4;
			this.chkPHFNonVerrouille.Text = "Prélèvement hors facture non verrouillé";
			this.chkPHFNonVerrouille.UseVisualStyleBackColor = true;
			// 
			// chkFactureComptabilisee
			// 
			this.chkFactureComptabilisee.AutoSize = true;
			this.chkFactureComptabilisee.Location = new System.Drawing.Point(43, 100);
			this.chkFactureComptabilisee.Name = "chkFactureComptabilisee";
			this.chkFactureComptabilisee.Size = new System.Drawing.Size(129, 17);
			this.chkFactureComptabilisee.TabIndex = 3;
			this.chkFactureComptabilisee.Text = "Facture comptabilisée";
			this.chkFactureComptabilisee.UseVisualStyleBackColor = true;
			// 
			// chkFactureImprimee
			// 
			this.chkFactureImprimee.AutoSize = true;
			this.chkFactureImprimee.Location = new System.Drawing.Point(43, 75);
			this.chkFactureImprimee.Name = "chkFactureImprimee";
			this.chkFactureImprimee.Size = new System.Drawing.Size(106, 17);
			this.chkFactureImprimee.TabIndex = 2;
			this.chkFactureImprimee.Text = "Facture imprimée";
			this.chkFactureImprimee.UseVisualStyleBackColor = true;
			// 
			// chkFactureVerrouillee
			// 
			this.chkFactureVerrouillee.AutoSize = true;
			this.chkFactureVerrouillee.Location = new System.Drawing.Point(43, 50);
			this.chkFactureVerrouillee.Name = "chkFactureVerrouillee";
			this.chkFactureVerrouillee.Size = new System.Drawing.Size(113, 17);
			this.chkFactureVerrouillee.TabIndex = 1;
			this.chkFactureVerrouillee.Text = "Facture verrouillée";
			this.chkFactureVerrouillee.UseVisualStyleBackColor = true;
			// 
			// chkFactureProjet
			// 
			this.chkFactureProjet.AutoSize = true;
			this.chkFactureProjet.Location = new System.Drawing.Point(43, 25);
			this.chkFactureProjet.Name = "chkFactureProjet";
			this.chkFactureProjet.Size = new System.Drawing.Size(91, 17);
			this.chkFactureProjet.TabIndex = 0;
			this.chkFactureProjet.Text = "Facture projet";
			this.chkFactureProjet.UseVisualStyleBackColor = true;
			// 
			// lblDbcCodeEntiteSelProd
			// 
			this.lblDbcCodeEntiteSelProd.AutoSize = true;
			this.lblDbcCodeEntiteSelProd.Location = new System.Drawing.Point(22, 34);
			this.lblDbcCodeEntiteSelProd.Name = "lblDbcCodeEntiteSelProd";
			this.lblDbcCodeEntiteSelProd.Size = new System.Drawing.Size(34, 13);
			this.lblDbcCodeEntiteSelProd.TabIndex = 1;
			this.lblDbcCodeEntiteSelProd.Text = "Entité";
			// 
			// txtDescriptifExport
			// 
			this.txtDescriptifExport.Location = new System.Drawing.Point(312, 341);
			this.txtDescriptifExport.Multiline = true;
			this.txtDescriptifExport.Name = "txtDescriptifExport";
			this.txtDescriptifExport.ReadOnly = true;
			this.txtDescriptifExport.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtDescriptifExport.Size = new System.Drawing.Size(545, 180);
			this.txtDescriptifExport.TabIndex = 9;
			// 
			// dbcCodeEntiteSelProd
			// 
			this.dbcCodeEntiteSelProd.FormattingEnabled = true;
			this.dbcCodeEntiteSelProd.Location = new System.Drawing.Point(81, 31);
			this.dbcCodeEntiteSelProd.Name = "dbcCodeEntiteSelProd";
			this.dbcCodeEntiteSelProd.Size = new System.Drawing.Size(238, 21);
			this.dbcCodeEntiteSelProd.TabIndex = 2;
			// 
			// optExportEcheancierFacturesXls11
			// 
			this.optExportEcheancierFacturesXls11.AutoSize = true;
			this.optExportEcheancierFacturesXls11.Location = new System.Drawing.Point(26, 249);
			this.optExportEcheancierFacturesXls11.Name = "optExportEcheancierFacturesXls11";
			this.optExportEcheancierFacturesXls11.Size = new System.Drawing.Size(190, 17);
			this.optExportEcheancierFacturesXls11.TabIndex = 10;
			this.optExportEcheancierFacturesXls11.TabStop = true;
			this.optExportEcheancierFacturesXls11.Text = "Echéancier des factures Excel (11)";
			this.optExportEcheancierFacturesXls11.UseVisualStyleBackColor = true;
			// 
			// optExportFacturesXml10
			// 
			this.optExportFacturesXml10.AutoSize = true;
			this.optExportFacturesXml10.Location = new System.Drawing.Point(26, 226);
			this.optExportFacturesXml10.Name = "optExportFacturesXml10";
			this.optExportFacturesXml10.Size = new System.Drawing.Size(107, 17);
			this.optExportFacturesXml10.TabIndex = 9;
			this.optExportFacturesXml10.TabStop = true;
			this.optExportFacturesXml10.Text = "Factures Xml (10)";
			this.optExportFacturesXml10.UseVisualStyleBackColor = true;
			// 
			// optExportFacturesXls9
			// 
			this.optExportFacturesXls9.AutoSize = true;
			this.optExportFacturesXls9.Location = new System.Drawing.Point(26, 203);
			this.optExportFacturesXls9.Name = "optExportFacturesXls9";
			this.optExportFacturesXls9.Size = new System.Drawing.Size(110, 17);
			this.optExportFacturesXls9.TabIndex = 8;
			this.optExportFacturesXls9.TabStop = true;
			this.optExportFacturesXls9.Text = "Factures Excel (9)";
			this.optExportFacturesXls9.UseVisualStyleBackColor = true;
			// 
			// optExportMissionsXls8
			// 
			this.optExportMissionsXls8.AutoSize = true;
			this.optExportMissionsXls8.Location = new System.Drawing.Point(26, 180);
			this.optExportMissionsXls8.Name = "optExportMissionsXls8";
			this.optExportMissionsXls8.Size = new System.Drawing.Size(109, 17);
			this.optExportMissionsXls8.TabIndex = 7;
			this.optExportMissionsXls8.TabStop = true;
			this.optExportMissionsXls8.Text = "Missions Excel (8)";
			this.optExportMissionsXls8.UseVisualStyleBackColor = true;
			// 
			// optExportTempsSaisisXls7
			// 
			this.optExportTempsSaisisXls7.AutoSize = true;
			this.optExportTempsSaisisXls7.Location = new System.Drawing.Point(26, 157);
			this.optExportTempsSaisisXls7.Name = "optExportTempsSaisisXls7";
			this.optExportTempsSaisisXls7.Size = new System.Drawing.Size(180, 17);
			this.optExportTempsSaisisXls7.TabIndex = 6;
			this.optExportTempsSaisisXls7.TabStop = true;
			this.optExportTempsSaisisXls7.Text = "Données de production Excel (7)";
			this.optExportTempsSaisisXls7.UseVisualStyleBackColor = true;
			// 
			// cmdQuitter
			// 
			this.cmdQuitter.Location = new System.Drawing.Point(598, 537);
			this.cmdQuitter.Name = "cmdQuitter";
			this.cmdQuitter.Size = new System.Drawing.Size(115, 29);
			this.cmdQuitter.TabIndex = 11;
			this.cmdQuitter.Text = "&Quitter";
			this.cmdQuitter.UseVisualStyleBackColor = true;
			// 
			// cmdExporterProduction
			// 
			this.cmdExporterProduction.Location = new System.Drawing.Point(445, 537);
			this.cmdExporterProduction.Name = "cmdExporterProduction";
			this.cmdExporterProduction.Size = new System.Drawing.Size(115, 29);
			this.cmdExporterProduction.TabIndex = 10;
			this.cmdExporterProduction.Text = "Exporter";
			this.cmdExporterProduction.UseVisualStyleBackColor = true;
			// 
			// optExportTempsSaisisXls6
			// 
			this.optExportTempsSaisisXls6.AutoSize = true;
			this.optExportTempsSaisisXls6.Location = new System.Drawing.Point(26, 134);
			this.optExportTempsSaisisXls6.Name = "optExportTempsSaisisXls6";
			this.optExportTempsSaisisXls6.Size = new System.Drawing.Size(129, 17);
			this.optExportTempsSaisisXls6.TabIndex = 5;
			this.optExportTempsSaisisXls6.TabStop = true;
			this.optExportTempsSaisisXls6.Text = "Temps saisis Excel (6)";
			this.optExportTempsSaisisXls6.UseVisualStyleBackColor = true;
			// 
			// optExportTempsSaisisXls5
			// 
			this.optExportTempsSaisisXls5.AutoSize = true;
			this.optExportTempsSaisisXls5.Location = new System.Drawing.Point(26, 111);
			this.optExportTempsSaisisXls5.Name = "optExportTempsSaisisXls5";
			this.optExportTempsSaisisXls5.Size = new System.Drawing.Size(129, 17);
			this.optExportTempsSaisisXls5.TabIndex = 4;
			this.optExportTempsSaisisXls5.TabStop = true;
			this.optExportTempsSaisisXls5.Text = "Temps saisis Excel (5)";
			this.optExportTempsSaisisXls5.UseVisualStyleBackColor = true;
			// 
			// optExportFacturesXls4
			// 
			this.optExportFacturesXls4.AutoSize = true;
			this.optExportFacturesXls4.Location = new System.Drawing.Point(26, 88);
			this.optExportFacturesXls4.Name = "optExportFacturesXls4";
			this.optExportFacturesXls4.Size = new System.Drawing.Size(110, 17);
			this.optExportFacturesXls4.TabIndex = 3;
			this.optExportFacturesXls4.TabStop = true;
			this.optExportFacturesXls4.Text = "Factures Excel (4)";
			this.optExportFacturesXls4.UseVisualStyleBackColor = true;
			// 
			// optExportReglesXls3
			// 
			this.optExportReglesXls3.AutoSize = true;
			this.optExportReglesXls3.Location = new System.Drawing.Point(26, 65);
			this.optExportReglesXls3.Name = "optExportReglesXls3";
			this.optExportReglesXls3.Size = new System.Drawing.Size(163, 17);
			this.optExportReglesXls3.TabIndex = 2;
			this.optExportReglesXls3.TabStop = true;
			this.optExportReglesXls3.Text = "Plans de facturation Excel (3)";
			this.optExportReglesXls3.UseVisualStyleBackColor = true;
			// 
			// optExportFacturesXls2
			// 
			this.optExportFacturesXls2.AutoSize = true;
			this.optExportFacturesXls2.Location = new System.Drawing.Point(26, 42);
			this.optExportFacturesXls2.Name = "optExportFacturesXls2";
			this.optExportFacturesXls2.Size = new System.Drawing.Size(110, 17);
			this.optExportFacturesXls2.TabIndex = 1;
			this.optExportFacturesXls2.TabStop = true;
			this.optExportFacturesXls2.Text = "Factures Excel (2)";
			this.optExportFacturesXls2.UseVisualStyleBackColor = true;
			// 
			// optExportTempsSaisisXls1
			// 
			this.optExportTempsSaisisXls1.AutoSize = true;
			this.optExportTempsSaisisXls1.Location = new System.Drawing.Point(26, 19);
			this.optExportTempsSaisisXls1.Name = "optExportTempsSaisisXls1";
			this.optExportTempsSaisisXls1.Size = new System.Drawing.Size(129, 17);
			this.optExportTempsSaisisXls1.TabIndex = 0;
			this.optExportTempsSaisisXls1.TabStop = true;
			this.optExportTempsSaisisXls1.Text = "Temps saisis Excel (1)";
			this.optExportTempsSaisisXls1.UseVisualStyleBackColor = true;
			// 
			// GroupBox2
			// 
			this.GroupBox2.Controls.Add(this.optExportEcheancierFacturesXls11);
			this.GroupBox2.Controls.Add(this.optExportFacturesXml10);
			this.GroupBox2.Controls.Add(this.optExportFacturesXls9);
			this.GroupBox2.Controls.Add(this.optExportMissionsXls8);
			this.GroupBox2.Controls.Add(this.optExportTempsSaisisXls7);
			this.GroupBox2.Controls.Add(this.optExportTempsSaisisXls6);
			this.GroupBox2.Controls.Add(this.optExportTempsSaisisXls5);
			this.GroupBox2.Controls.Add(this.optExportFacturesXls4);
			this.GroupBox2.Controls.Add(this.optExportReglesXls3);
			this.GroupBox2.Controls.Add(this.optExportFacturesXls2);
			this.GroupBox2.Controls.Add(this.optExportTempsSaisisXls1);
			this.GroupBox2.Location = new System.Drawing.Point(21, 334);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(259, 279);
			this.GroupBox2.TabIndex = 8;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Choix des données exportées : Excel ou Xml";
			// 
			// Label20
			// 
			this.Label20.AutoSize = true;
			this.Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label20.Location = new System.Drawing.Point(3, 9);
			this.Label20.Name = "Label20";
			this.Label20.Size = new System.Drawing.Size(197, 13);
			this.Label20.TabIndex = 0;
			this.Label20.Text = "Sélection des données à exporter";
			// 
			// chkCatFacRegRABU
			// 
			this.chkCatFacRegRABU.AutoSize = true;
			this.chkCatFacRegRABU.Checked = true;
			this.chkCatFacRegRABU.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegRABU.Location = new System.Drawing.Point(243, 186);
			this.chkCatFacRegRABU.Name = "chkCatFacRegRABU";
			this.chkCatFacRegRABU.Size = new System.Drawing.Size(213, 17);
			this.chkCatFacRegRABU.TabIndex = 20;
			this.chkCatFacRegRABU.Text = "Régularisation acomptes ACBU - RABU";
			this.chkCatFacRegRABU.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegACLI
			// 
			this.chkCatFacRegACLI.AutoSize = true;
			this.chkCatFacRegACLI.Checked = true;
			this.chkCatFacRegACLI.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegACLI.Location = new System.Drawing.Point(243, 166);
			this.chkCatFacRegACLI.Name = "chkCatFacRegACLI";
			this.chkCatFacRegACLI.Size = new System.Drawing.Size(201, 17);
			this.chkCatFacRegACLI.TabIndex = 19;
			this.chkCatFacRegACLI.Text = "Acompte saisie informatique LI - ACLI";
			this.chkCatFacRegACLI.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegEXTP
			// 
			this.chkCatFacRegEXTP.AutoSize = true;
			this.chkCatFacRegEXTP.Checked = true;
			this.chkCatFacRegEXTP.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegEXTP.Location = new System.Drawing.Point(243, 126);
			this.chkCatFacRegEXTP.Name = "chkCatFacRegEXTP";
			this.chkCatFacRegEXTP.Size = new System.Drawing.Size(187, 17);
			this.chkCatFacRegEXTP.TabIndex = 17;
			this.chkCatFacRegEXTP.Text = "Temps passés non prévus (EXTP)";
			this.chkCatFacRegEXTP.UseVisualStyleBackColor = true;
			// 
			// cmdSelectAllCatProd
			// 
			this.cmdSelectAllCatProd.Location = new System.Drawing.Point(328, 157);
			this.cmdSelectAllCatProd.Name = "cmdSelectAllCatProd";
			this.cmdSelectAllCatProd.Size = new System.Drawing.Size(115, 29);
			this.cmdSelectAllCatProd.TabIndex = 9;
			this.cmdSelectAllCatProd.Text = "Tout sélectionner";
			this.cmdSelectAllCatProd.UseVisualStyleBackColor = true;
			// 
			// chkCatProdFOAC
			// 
			this.chkCatProdFOAC.AutoSize = true;
			this.chkCatProdFOAC.Checked = true;
			this.chkCatProdFOAC.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatProdFOAC.Location = new System.Drawing.Point(29, 150);
			this.chkCatProdFOAC.Name = "chkCatProdFOAC";
			this.chkCatProdFOAC.Size = new System.Drawing.Size(147, 17);
			this.chkCatProdFOAC.TabIndex = 7;
			this.chkCatProdFOAC.Text = "Forfait par activité (FOAC)";
			this.chkCatProdFOAC.UseVisualStyleBackColor = true;
			// 
			// chkCatProdFAE
			// 
			this.chkCatProdFAE.AutoSize = true;
			this.chkCatProdFAE.Checked = true;
			this.chkCatProdFAE.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatProdFAE.Location = new System.Drawing.Point(29, 171);
			this.chkCatProdFAE.Name = "chkCatProdFAE";
			this.chkCatProdFAE.Size = new System.Drawing.Size(136, 17);
			this.chkCatProdFAE.TabIndex = 8;
			this.chkCatProdFAE.Text = "Factures à établir (FAE)";
			this.chkCatProdFAE.UseVisualStyleBackColor = true;
			// 
			// chkCatProdAN
			// 
			this.chkCatProdAN.AutoSize = true;
			this.chkCatProdAN.Checked = true;
			this.chkCatProdAN.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatProdAN.Location = new System.Drawing.Point(29, 130);
			this.chkCatProdAN.Name = "chkCatProdAN";
			this.chkCatProdAN.Size = new System.Drawing.Size(107, 17);
			this.chkCatProdAN.TabIndex = 6;
			this.chkCatProdAN.Text = "A nouveaux (AN)";
			this.chkCatProdAN.UseVisualStyleBackColor = true;
			// 
			// chkCatProdKM
			// 
			this.chkCatProdKM.AutoSize = true;
			this.chkCatProdKM.Checked = true;
			this.chkCatProdKM.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatProdKM.Location = new System.Drawing.Point(29, 112);
			this.chkCatProdKM.Name = "chkCatProdKM";
			this.chkCatProdKM.Size = new System.Drawing.Size(152, 17);
			this.chkCatProdKM.TabIndex = 5;
			this.chkCatProdKM.Text = "Frais de déplacement (KM)";
			this.chkCatProdKM.UseVisualStyleBackColor = true;
			// 
			// chkCatProdFM
			// 
			this.chkCatProdFM.AutoSize = true;
			this.chkCatProdFM.Checked = true;
			this.chkCatProdFM.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatProdFM.Location = new System.Drawing.Point(29, 93);
			this.chkCatProdFM.Name = "chkCatProdFM";
			this.chkCatProdFM.Size = new System.Drawing.Size(124, 17);
			this.chkCatProdFM.TabIndex = 4;
			this.chkCatProdFM.Text = "Frais de mission (FM)";
			this.chkCatProdFM.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegRALI
			// 
			this.chkCatFacRegRALI.AutoSize = true;
			this.chkCatFacRegRALI.Checked = true;
			this.chkCatFacRegRALI.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegRALI.Location = new System.Drawing.Point(243, 206);
			this.chkCatFacRegRALI.Name = "chkCatFacRegRALI";
			this.chkCatFacRegRALI.Size = new System.Drawing.Size(201, 17);
			this.chkCatFacRegRALI.TabIndex = 21;
			this.chkCatFacRegRALI.Text = "Régularisation acomptes ACLI - RALI";
			this.chkCatFacRegRALI.UseVisualStyleBackColor = true;
			// 
			// tabCatFacturesRegles
			// 
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegRALI);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegRABU);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegACLI);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegACBU);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegEXTP);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegEXFOAC);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegRF);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegRC);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegFOAC);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegRAFO);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegRA);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegPR);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegFO);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegCO);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegACFO);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegAC);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegAN);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegFM);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegLI);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegBU);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegTP);
			this.tabCatFacturesRegles.Controls.Add(this.chkCatFacRegFD);
			this.tabCatFacturesRegles.Location = new System.Drawing.Point(4, 22);
			this.tabCatFacturesRegles.Name = "tabCatFacturesRegles";
			this.tabCatFacturesRegles.Padding = new System.Windows.Forms.Padding(3);
			this.tabCatFacturesRegles.Size = new System.Drawing.Size(512, 234);
			this.tabCatFacturesRegles.TabIndex = 1;
			this.tabCatFacturesRegles.Text = "Catégories : factures / règles";
			this.tabCatFacturesRegles.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegACBU
			// 
			this.chkCatFacRegACBU.AutoSize = true;
			this.chkCatFacRegACBU.Checked = true;
			this.chkCatFacRegACBU.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegACBU.Location = new System.Drawing.Point(243, 146);
			this.chkCatFacRegACBU.Name = "chkCatFacRegACBU";
			this.chkCatFacRegACBU.Size = new System.Drawing.Size(218, 17);
			this.chkCatFacRegACBU.TabIndex = 18;
			this.chkCatFacRegACBU.Text = "Acompte bulletins de salaires BU - ACBU";
			this.chkCatFacRegACBU.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegEXFOAC
			// 
			this.chkCatFacRegEXFOAC.AutoSize = true;
			this.chkCatFacRegEXFOAC.Checked = true;
			this.chkCatFacRegEXFOAC.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegEXFOAC.Location = new System.Drawing.Point(243, 106);
			this.chkCatFacRegEXFOAC.Name = "chkCatFacRegEXFOAC";
			this.chkCatFacRegEXFOAC.Size = new System.Drawing.Size(212, 17);
			this.chkCatFacRegEXFOAC.TabIndex = 16;
			this.chkCatFacRegEXFOAC.Text = "Forfait par activité non prévu (EXFOAC)";
			this.chkCatFacRegEXFOAC.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegRF
			// 
			this.chkCatFacRegRF.AutoSize = true;
			this.chkCatFacRegRF.Checked = true;
			this.chkCatFacRegRF.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegRF.Location = new System.Drawing.Point(243, 6);
			this.chkCatFacRegRF.Name = "chkCatFacRegRF";
			this.chkCatFacRegRF.Size = new System.Drawing.Size(133, 17);
			this.chkCatFacRegRF.TabIndex = 11;
			this.chkCatFacRegRF.Text = "Remise financière (RF)";
			this.chkCatFacRegRF.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegRC
			// 
			this.chkCatFacRegRC.AutoSize = true;
			this.chkCatFacRegRC.Checked = true;
			this.chkCatFacRegRC.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegRC.Location = new System.Drawing.Point(17, 206);
			this.chkCatFacRegRC.Name = "chkCatFacRegRC";
			this.chkCatFacRegRC.Size = new System.Drawing.Size(147, 17);
			this.chkCatFacRegRC.TabIndex = 10;
			this.chkCatFacRegRC.Text = "Remise commerciale (RC)";
			this.chkCatFacRegRC.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegFOAC
			// 
			this.chkCatFacRegFOAC.AutoSize = true;
			this.chkCatFacRegFOAC.Checked = true;
			this.chkCatFacRegFOAC.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegFOAC.Location = new System.Drawing.Point(17, 126);
			this.chkCatFacRegFOAC.Name = "chkCatFacRegFOAC";
			this.chkCatFacRegFOAC.Size = new System.Drawing.Size(147, 17);
			this.chkCatFacRegFOAC.TabIndex = 6;
			this.chkCatFacRegFOAC.Text = "Forfait par activité (FOAC)";
			this.chkCatFacRegFOAC.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegRAFO
			// 
			this.chkCatFacRegRAFO.AutoSize = true;
			this.chkCatFacRegRAFO.Checked = true;
			this.chkCatFacRegRAFO.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegRAFO.Location = new System.Drawing.Point(243, 86);
			this.chkCatFacRegRAFO.Name = "chkCatFacRegRAFO";
			this.chkCatFacRegRAFO.Size = new System.Drawing.Size(211, 17);
			this.chkCatFacRegRAFO.TabIndex = 15;
			this.chkCatFacRegRAFO.Text = "Régularisation acomptes ACFO (RAFO)";
			this.chkCatFacRegRAFO.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegRA
			// 
			this.chkCatFacRegRA.AutoSize = true;
			this.chkCatFacRegRA.Checked = true;
			this.chkCatFacRegRA.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegRA.Location = new System.Drawing.Point(243, 66);
			this.chkCatFacRegRA.Name = "chkCatFacRegRA";
			this.chkCatFacRegRA.Size = new System.Drawing.Size(183, 17);
			this.chkCatFacRegRA.TabIndex = 14;
			this.chkCatFacRegRA.Text = "Régularisation acomptes AC (RA)";
			this.chkCatFacRegRA.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegPR
			// 
			this.chkCatFacRegPR.AutoSize = true;
			this.chkCatFacRegPR.Checked = true;
			this.chkCatFacRegPR.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegPR.Location = new System.Drawing.Point(243, 46);
			this.chkCatFacRegPR.Name = "chkCatFacRegPR";
			this.chkCatFacRegPR.Size = new System.Drawing.Size(170, 17);
			this.chkCatFacRegPR.TabIndex = 13;
			this.chkCatFacRegPR.Text = "Prélèvement sans facture (PR)";
			this.chkCatFacRegPR.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegFO
			// 
			this.chkCatFacRegFO.AutoSize = true;
			this.chkCatFacRegFO.Checked = true;
			this.chkCatFacRegFO.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegFO.Location = new System.Drawing.Point(243, 26);
			this.chkCatFacRegFO.Name = "chkCatFacRegFO";
			this.chkCatFacRegFO.Size = new System.Drawing.Size(78, 17);
			this.chkCatFacRegFO.TabIndex = 12;
			this.chkCatFacRegFO.Text = "Forfait (FO)";
			this.chkCatFacRegFO.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegCO
			// 
			this.chkCatFacRegCO.AutoSize = true;
			this.chkCatFacRegCO.Checked = true;
			this.chkCatFacRegCO.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegCO.Location = new System.Drawing.Point(17, 186);
			this.chkCatFacRegCO.Name = "chkCatFacRegCO";
			this.chkCatFacRegCO.Size = new System.Drawing.Size(154, 17);
			this.chkCatFacRegCO.TabIndex = 9;
			this.chkCatFacRegCO.Text = "Frais complémentaires (CO)";
			this.chkCatFacRegCO.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegACFO
			// 
			this.chkCatFacRegACFO.AutoSize = true;
			this.chkCatFacRegACFO.Checked = true;
			this.chkCatFacRegACFO.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegACFO.Location = new System.Drawing.Point(17, 166);
			this.chkCatFacRegACFO.Name = "chkCatFacRegACFO";
			this.chkCatFacRegACFO.Size = new System.Drawing.Size(105, 17);
			this.chkCatFacRegACFO.TabIndex = 8;
			this.chkCatFacRegACFO.Text = "Acompte (ACFO)";
			this.chkCatFacRegACFO.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegAC
			// 
			this.chkCatFacRegAC.AutoSize = true;
			this.chkCatFacRegAC.Checked = true;
			this.chkCatFacRegAC.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegAC.Location = new System.Drawing.Point(17, 146);
			this.chkCatFacRegAC.Name = "chkCatFacRegAC";
			this.chkCatFacRegAC.Size = new System.Drawing.Size(91, 17);
			this.chkCatFacRegAC.TabIndex = 7;
			this.chkCatFacRegAC.Text = "Acompte (AC)";
			this.chkCatFacRegAC.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegAN
			// 
			this.chkCatFacRegAN.AutoSize = true;
			this.chkCatFacRegAN.Checked = true;
			this.chkCatFacRegAN.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegAN.Location = new System.Drawing.Point(17, 106);
			this.chkCatFacRegAN.Name = "chkCatFacRegAN";
			this.chkCatFacRegAN.Size = new System.Drawing.Size(107, 17);
			this.chkCatFacRegAN.TabIndex = 5;
			this.chkCatFacRegAN.Text = "A nouveaux (AN)";
			this.chkCatFacRegAN.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegFM
			// 
			this.chkCatFacRegFM.AutoSize = true;
			this.chkCatFacRegFM.Checked = true;
			this.chkCatFacRegFM.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegFM.Location = new System.Drawing.Point(17, 86);
			this.chkCatFacRegFM.Name = "chkCatFacRegFM";
			this.chkCatFacRegFM.Size = new System.Drawing.Size(124, 17);
			this.chkCatFacRegFM.TabIndex = 4;
			this.chkCatFacRegFM.Text = "Frais de mission (FM)";
			this.chkCatFacRegFM.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegLI
			// 
			this.chkCatFacRegLI.AutoSize = true;
			this.chkCatFacRegLI.Checked = true;
			this.chkCatFacRegLI.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegLI.Location = new System.Drawing.Point(17, 66);
			this.chkCatFacRegLI.Name = "chkCatFacRegLI";
			this.chkCatFacRegLI.Size = new System.Drawing.Size(185, 17);
			this.chkCatFacRegLI.TabIndex = 3;
			this.chkCatFacRegLI.Text = "Lignes \"écritures comptables\" (LI)";
			this.chkCatFacRegLI.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegBU
			// 
			this.chkCatFacRegBU.AutoSize = true;
			this.chkCatFacRegBU.Checked = true;
			this.chkCatFacRegBU.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegBU.Location = new System.Drawing.Point(17, 46);
			this.chkCatFacRegBU.Name = "chkCatFacRegBU";
			this.chkCatFacRegBU.Size = new System.Drawing.Size(180, 17);
			this.chkCatFacRegBU.TabIndex = 2;
			this.chkCatFacRegBU.Text = "Lignes \"bulletins de salaire\" (BU)";
			this.chkCatFacRegBU.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegTP
			// 
			this.chkCatFacRegTP.AutoSize = true;
			this.chkCatFacRegTP.Checked = true;
			this.chkCatFacRegTP.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegTP.Location = new System.Drawing.Point(17, 26);
			this.chkCatFacRegTP.Name = "chkCatFacRegTP";
			this.chkCatFacRegTP.Size = new System.Drawing.Size(81, 17);
			this.chkCatFacRegTP.TabIndex = 1;
			this.chkCatFacRegTP.Text = "Temps (TP)";
			this.chkCatFacRegTP.UseVisualStyleBackColor = true;
			// 
			// chkCatFacRegFD
			// 
			this.chkCatFacRegFD.AutoSize = true;
			this.chkCatFacRegFD.Checked = true;
			this.chkCatFacRegFD.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatFacRegFD.Location = new System.Drawing.Point(17, 6);
			this.chkCatFacRegFD.Name = "chkCatFacRegFD";
			this.chkCatFacRegFD.Size = new System.Drawing.Size(124, 17);
			this.chkCatFacRegFD.TabIndex = 0;
			this.chkCatFacRegFD.Text = "Frais et débours (FD)";
			this.chkCatFacRegFD.UseVisualStyleBackColor = true;
			// 
			// chkCatProdLI
			// 
			this.chkCatProdLI.AutoSize = true;
			this.chkCatProdLI.Checked = true;
			this.chkCatProdLI.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatProdLI.Location = new System.Drawing.Point(29, 74);
			this.chkCatProdLI.Name = "chkCatProdLI";
			this.chkCatProdLI.Size = new System.Drawing.Size(185, 17);
			this.chkCatProdLI.TabIndex = 3;
			this.chkCatProdLI.Text = "Lignes \"écritures comptables\" (LI)";
			this.chkCatProdLI.UseVisualStyleBackColor = true;
			// 
			// chkCatProdBU
			// 
			this.chkCatProdBU.AutoSize = true;
			this.chkCatProdBU.Checked = true;
			this.chkCatProdBU.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatProdBU.Location = new System.Drawing.Point(29, 54);
			this.chkCatProdBU.Name = "chkCatProdBU";
			this.chkCatProdBU.Size = new System.Drawing.Size(180, 17);
			this.chkCatProdBU.TabIndex = 2;
			this.chkCatProdBU.Text = "Lignes \"bulletins de salaire\" (BU)";
			this.chkCatProdBU.UseVisualStyleBackColor = true;
			// 
			// chkCatProdFD
			// 
			this.chkCatProdFD.AutoSize = true;
			this.chkCatProdFD.Checked = true;
			this.chkCatProdFD.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatProdFD.Location = new System.Drawing.Point(29, 11);
			this.chkCatProdFD.Name = "chkCatProdFD";
			this.chkCatProdFD.Size = new System.Drawing.Size(124, 17);
			this.chkCatProdFD.TabIndex = 0;
			this.chkCatProdFD.Text = "Frais et débours (FD)";
			this.chkCatProdFD.UseVisualStyleBackColor = true;
			// 
			// tabCatProduction
			// 
			this.tabCatProduction.Controls.Add(this.cmdSelectAllCatProd);
			this.tabCatProduction.Controls.Add(this.chkCatProdFOAC);
			this.tabCatProduction.Controls.Add(this.chkCatProdFAE);
			this.tabCatProduction.Controls.Add(this.chkCatProdAN);
			this.tabCatProduction.Controls.Add(this.chkCatProdKM);
			this.tabCatProduction.Controls.Add(this.chkCatProdFM);
			this.tabCatProduction.Controls.Add(this.chkCatProdLI);
			this.tabCatProduction.Controls.Add(this.chkCatProdBU);
			this.tabCatProduction.Controls.Add(this.chkCatProdTP);
			this.tabCatProduction.Controls.Add(this.chkCatProdFD);
			this.tabCatProduction.Location = new System.Drawing.Point(4, 22);
			this.tabCatProduction.Name = "tabCatProduction";
			this.tabCatProduction.Padding = new System.Windows.Forms.Padding(3);
			this.tabCatProduction.Size = new System.Drawing.Size(512, 234);
			this.tabCatProduction.TabIndex = 0;
			this.tabCatProduction.Text = "Catégories :  production";
			this.tabCatProduction.UseVisualStyleBackColor = true;
			// 
			// chkCatProdTP
			// 
			this.chkCatProdTP.AutoSize = true;
			this.chkCatProdTP.Checked = true;
			this.chkCatProdTP.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCatProdTP.Location = new System.Drawing.Point(29, 33);
			this.chkCatProdTP.Name = "chkCatProdTP";
			this.chkCatProdTP.Size = new System.Drawing.Size(81, 17);
			this.chkCatProdTP.TabIndex = 1;
			this.chkCatProdTP.Text = "Temps (TP)";
			this.chkCatProdTP.UseVisualStyleBackColor = true;
			// 
			// tabCtrlCategorie
			// 
			this.tabCtrlCategorie.Controls.Add(this.tabCatProduction);
			this.tabCtrlCategorie.Controls.Add(this.tabCatFacturesRegles);
			this.tabCtrlCategorie.Controls.Add(this.TabPageEtatFacture);
			this.tabCtrlCategorie.Location = new System.Drawing.Point(359, 9);
			this.tabCtrlCategorie.Name = "tabCtrlCategorie";
			this.tabCtrlCategorie.SelectedIndex = 0;
			this.tabCtrlCategorie.Size = new System.Drawing.Size(520, 260);
			this.tabCtrlCategorie.TabIndex = 17;
			// 
			// Panel3
			// 
			this.Panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel3.Controls.Add(this.tabCtrlCategorie);
			this.Panel3.Controls.Add(this.Label4);
			this.Panel3.Controls.Add(this.dbcCodeCollaboSelProd);
			this.Panel3.Controls.Add(this.lblTxtDateFinSelProd);
			this.Panel3.Controls.Add(this.txtDateFinSelProd);
			this.Panel3.Controls.Add(this.lblTxtDateDebutSelProd);
			this.Panel3.Controls.Add(this.txtDateDebutSelProd);
			this.Panel3.Controls.Add(this.lblDbcGroupeFacturationSelProd);
			this.Panel3.Controls.Add(this.Label15);
			this.Panel3.Controls.Add(this.Label14);
			this.Panel3.Controls.Add(this.lblDbcDossierClientSelProd);
			this.Panel3.Controls.Add(this.dbcGroupeFacturationSelProd);
			this.Panel3.Controls.Add(this.dbcMillesimeSelProd);
			this.Panel3.Controls.Add(this.dbcCodeLibelleMissionSelProd);
			this.Panel3.Controls.Add(this.dbcDossierClientSelProd);
			this.Panel3.Controls.Add(this.lblDbcCodeEntiteSelProd);
			this.Panel3.Controls.Add(this.dbcCodeEntiteSelProd);
			this.Panel3.Controls.Add(this.Label20);
			this.Panel3.Location = new System.Drawing.Point(14, 19);
			this.Panel3.Name = "Panel3";
			this.Panel3.Size = new System.Drawing.Size(906, 280);
			this.Panel3.TabIndex = 6;
			// 
			// FrmExportExcelProFacReg01
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(934, 632);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.txtDescriptifExport);
			this.Controls.Add(this.cmdQuitter);
			this.Controls.Add(this.cmdExporterProduction);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.Panel3);
			this.Name = "FrmExportExcelProFacReg01";
			this.Text = "Exporter vers Excel les temps, factures, missions";
			this.TabPageEtatFacture.ResumeLayout(false);
			this.TabPageEtatFacture.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.tabCatFacturesRegles.ResumeLayout(false);
			this.tabCatFacturesRegles.PerformLayout();
			this.tabCatProduction.ResumeLayout(false);
			this.tabCatProduction.PerformLayout();
			this.tabCtrlCategorie.ResumeLayout(false);
			this.Panel3.ResumeLayout(false);
			this.Panel3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
