/*
 * Windows form holding the controls for viewing and editing billing records across several tables:
 * production lines, invoice headers, invoice lines, payment schedules, annexes and printed invoice
 * lines. The code shown fills two selection lists: a button handler calls LoadCboEntiteFac and
 * then LoadCboGroupeFac. Each loader checks that the file named by the FichierMdbEmplacementCommun
 * setting exists, then closes and replaces the form's single SqlConnection. It runs a stored
 * procedure through its own ClsForDataCombo holder and binds the result to a combo box that shows
 * Code and returns NoEnreg. The connection opened last stays open in ObjetConnection for later
 * use.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;


namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL03 : Form
    {
        // -----------------------------------
        // Déclaration des variables globales 
        // ----------------------------------- 
        private SqlConnection ObjetConnection = null;
        /// <summary>
        /// One data holder per selection list. Each keeps the rows bound to its combo, so a holder
        /// must not be shared between two combos or reloading one would change the other.
        /// </summary>
        private ClsForDataCombo clsForDataComboEntiteProd = new ClsForDataCombo();
        /// <summary>
        /// Holder for dbcGroupeFacturationSelProd, filled by LoadCboGroupeFac from
        /// SP_REQUETEGROUPES. It is kept apart from the entity holder because the two combos are
        /// loaded one after the other, and each must keep its own table bound.
        /// </summary>
        private ClsForDataCombo clsForDataComboGrpFactProd = new ClsForDataCombo();
        /// <summary>
        /// The holders below follow the same one-per-combo rule. Each is created by its field
        /// initializer when the form is constructed, so none of them is null before its first load.
        /// </summary>
        private ClsForDataCombo clsForDataComboDossierProd = new ClsForDataCombo();
        private ClsForDataCombo clsForDataComboMissionProd = new ClsForDataCombo();
        private ClsForDataCombo clsForDataComboMillesimeProd = new ClsForDataCombo();
        private ClsForDataCombo clsForDataComboCollaboProd = new ClsForDataCombo();
        private ClsForDataCombo clsForDataComboCategorieProd = new ClsForDataCombo();
        /// <summary>
        /// Holders with the Modif suffix are separate instances from the Prod holders of the same
        /// kind. A list on an editing tab and the matching list in the selection panel can
        /// therefore hold different rows without one reload affecting the other.
        /// </summary>
        private ClsForDataCombo clsForDataComboCategorieProModif = new ClsForDataCombo();
        private ClsForDataCombo clsForDataComboCollaboProdModif = new ClsForDataCombo();
        private ClsForDataCombo clsForDataComboDossierFacModif = new ClsForDataCombo();
        private ClsForDataCombo clsForDataComboCategorieLfaModif = new ClsForDataCombo();
        private ClsForDataCombo clsForDataComboCategorieFaaModif = new ClsForDataCombo();
        /// <summary>
        /// Flag kept across the form's event handlers.
        /// </summary>
        private bool gbLoadForm;
        /// <summary>
        /// Starts false like every bool field and keeps its value between event handlers, because
        /// it is instance state rather than a local variable.
        /// </summary>
        private bool gbTestZonesRgltFrm;
        /// <summary>
        /// Current position per table: production lines, invoice lines, payment schedules, annexes
        /// and printed lines. Each one is paired with its own record selector group.
        /// </summary>
        private int glPosPro;
        /// <summary>
        /// Starts at 0, as do the other position fields below, so every table begins at the same
        /// position until its selector moves it.
        /// </summary>
        private int glPosLfa;
        private int glPosFae;
        private int glPosFaa;
        private int glPosLfi;
        /// <summary>
        /// Current filter criteria for the main selection.
        /// </summary>
        private StruFiltrePrcp01 gStrFiltrePrcp01;

        /// <summary>
        /// Not initialised at its declaration, so it stays null until assigned, and any code that
        /// disposes it has to allow for that.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Controls are declared as fields so that every event handler of the form can reach them.
        /// The internal ones are also visible to other classes in the same assembly.
        /// </summary>
        internal Label Label191;
        internal Label Label194;
        internal TextBox txtFaiAdresse1;
        internal TabPage tabPageEntFactDataCalc03;
        internal GroupBox GroupBox1;
        /// <summary>
        /// Declared public, unlike most controls here, so code in any assembly that holds a
        /// reference to the form can read or change it.
        /// </summary>
        public TextBox TxtFidTotalTTCLettre;
        internal Label Label228;
        internal TextBox TxtFidMontantTotalHT;
        public TextBox TxtFidMontantDuLettre;
        internal Label Label229;
        internal TextBox TxtFidMontantTotalTVA;
        internal Label Label230;
        internal TextBox TxtFidMontantTotalTTC;
        internal Label Label231;
        internal TextBox TxtFidMontantDu;
        internal Label Label232;
        internal Label Label233;
        internal TextBox txtFaiLibellePays;
        /// <summary>
        /// Like the other numeric values on this form, it is shown in a plain TextBox, so its Text
        /// is a string that must be parsed before it is used as a number.
        /// </summary>
        internal TextBox txtLfaRang;
        internal TextBox txtFaiVille;
        internal TextBox txtFaiRUMMandatSepa;
        internal TextBox txtFaiActiviteClient;
        internal Label Label198;
        internal TextBox txtFaiNoTVAIntraClient;
        internal Label Label197;
        internal GroupBox GroupBox6;
        internal TextBox txtFaiRIBFormate;
        internal Label Label183;
        internal TextBox txtFaiNomBanqueDossier;
        internal Label Label190;
        internal Label Label182;
        internal TextBox txtFaiAdresseBanqueDossier;
        internal TextBox txtFaiIBANFormate;
        internal Label Label189;
        internal Label Label192;
        internal Label Label195;
        internal TextBox txtFaiAdresse2;
        internal TextBox txtFaiCodePostal;
        internal Label Label193;
        internal Label Label196;
        internal TextBox txtFaiAdresse3;
        internal GroupBox GroupBox5;
        internal TextBox txtLfaMisNoEnregMim;
        internal Label Label175;
        internal TextBox txtLfaRefGuidCof;
        internal Label Label113;
        internal TextBox txtLfaNoEnregCof;
        internal Label Label114;
        internal TextBox txtLfaRefGuidCaf;
        internal Label Label119;
        internal TextBox txtLfaNoEnregCaf;
        internal Panel Panel22;
        internal TextBox txtLfaRegroupement;
        internal Label Label128;
        internal TextBox txtLfaCodeStatistique;
        internal Label Label129;
        internal Label Label131;
        internal TextBox txtLfaOrigLigneTP_RAFO;
        internal Label Label134;
        internal TextBox txtLfaImprAnnexe;
        internal Label Label135;
        internal TextBox txtLfaGenerFactu;
        internal Label Label136;
        internal Label Label120;
        internal TextBox txtFacMontantAcompte;
        internal TextBox txtLfaGuid;
        internal Button cmdEnregistrerFac;
        internal TabPage tabPageLignesFactures;
        internal Button cmdAjouterLfa;
        internal Button cmdSupprimerLfa;
        internal Button cmdEnregistrerLfa;
        internal Panel tabPageDatasLfa02;
        internal TabControl TabControl3;
        internal TabPage tabPageDatasLfa01;
        internal Panel Panel20;
        internal Label Label121;
        internal TextBox txtLfaRefGuidMis;
        internal Label Label122;
        internal TextBox txtLfaNoEnregMis;
        internal Label Label123;
        internal TextBox txtLfaMisNoEnregDos;
        internal Label Label124;
        internal TextBox txtLfaMisNoEnregMic;
        internal Label Label125;
        internal TextBox txtLfaGrpNoEnregDos;
        internal Label Label126;
        internal TextBox txtLfaMisNoEnregGrp;
        internal Label Label127;
        internal Panel Panel21;
        internal TextBox txtLfaMontantEnDeviseEtrangere;
        internal Label Label222;
        internal TextBox txtLfaNumeroOrdre;
        internal TextBox txtLfaCodeSectionAnalytique;
        internal Label Label169;
        internal Label Label130;
        internal TextBox txtLfaTauxTVA;
        internal Label Label140;
        internal TextBox txtLfaPrixUnitaire;
        internal Label Label141;
        internal TextBox txtLfaMontant;
        internal Label Label142;
        internal TextBox txtLfaNombre;
        internal Label Label143;
        internal TextBox txtLfaCompte;
        internal Label Label144;
        internal TextBox txtLfaLibelle;
        internal Label Label145;
        internal TabPage TabPage4;
        internal TextBox txtLfaCodeCommentaire;
        internal Label Label214;
        public TextBox txtLfaLibelleCommentaire;
        internal Label Label215;
        /// <summary>
        /// Selector group with four navigation buttons and a TextBox for the count of selected
        /// records. It has the same shape as the Fae, Faa, Lfi and Pro selector groups declared
        /// further down.
        /// </summary>
        internal GroupBox grpSelecteurEnregLfa;
        internal Button cmdLfaFinEnreg;
        internal Button cmdLfaEnregSvt;
        internal Button cmdLfaEnregPcdt;
        internal TextBox txtLfaNbreEnregSelect;
        internal Button cmdLfaDebutEnreg;
        internal Panel Panel23;
        /// <summary>
        /// ComboBox for picking a category, declared next to the text boxes for that category's
        /// code and label.
        /// </summary>
        internal ComboBox dbcLfaCafChoixCategorie;
        internal TextBox txtLfaCafLibelleCategorie;
        internal Label Label132;
        internal TextBox txtLfaCafCodeCategorie;
        internal Label Label133;
        internal Panel Panel19;
        internal Button cmdChoixMissionLfa;
        internal TextBox txtLfaMisCodeMillesime;
        internal Label Label99;
        internal TextBox txtLfaMisLibelleMission;
        internal Label Label100;
        internal TextBox txtLfaMisCodeMission;
        internal Label Label101;
        internal TextBox txtLfaMisLibelleDossier;
        internal Label Label102;
        internal TextBox txtLfaMisCodeDossier;
        internal Label Label103;
        internal TextBox txtLfaMisLibelleGroupe;
        internal Label Label104;
        internal TextBox txtLfaMisCodeGroupe;
        internal Label Label105;
        internal TextBox txtLfaMisLibelleEntite;
        internal Label Label109;
        internal TextBox txtLfaMisCodeEntite;
        internal Label Label112;
        internal TextBox txtLfaNoEnreg;
        internal Label Label150;
        internal Label Label201;
        internal TabPage tabPageEntFacLibImpr;
        internal GroupBox grpLibellesFactureFli;
        public Button cmdChoixPiedFactureFli;
        public Button cmdChoixLibelleFactureFli;
        public Button cmdChoixTitreFactureFli;
        public Button cmdChoixCommentaireFactureFli;
        public TextBox txtPiedFactureFli;
        public Label lblTxtPiedFactureFli;
        public TextBox txtLibelleFactureFli;
        public Label lblTxtLibelleFactureFli;
        public TextBox txtTitreFactureFli;
        public Label lblTxtTitreFactureFli;
        public TextBox txtCommentaireFactureFli;
        public Label lblTxtCommentaireFactureFli;
        public Button cmdChoixLibelleComptabilisationFab;
        public TextBox txtLibelleComptabilisationFab;
        public Label lblTxtLibelleComptabilisationFab;
        public Button cmdChoixPiedFactureFab;
        public Button cmdChoixLibelleFactureFab;
        public Button cmdChoixTitreFactureFab;
        public Button cmdChoixCommentaireFactureFab;
        public TextBox txtPiedFactureFab;
        public Label lblTxtPiedFactureFab;
        public TextBox txtLibelleFactureFab;
        public TextBox txtTitreFactureFab;
        public Label lblTxtTitreFactureFab;
        public TextBox txtCommentaireFactureFab;
        public Label lblTxtCommentaireFactureFab;
        internal TabPage TabPageEntFactControleFacture;
        public TextBox txtFacDescrErreurCtrl;
        public Label Label177;
        public Label lblTxtLibelleFactureFab;
        internal GroupBox GroupBox7;
        internal Label Label200;
        /// <summary>
        /// Being a MaskedTextBox, its Text depends on the mask and on TextMaskFormat, so a date
        /// read from it has to be parsed with the mask's literal characters in mind.
        /// </summary>
        internal MaskedTextBox txtFaiDateSignatureMandatSepa;
        internal GroupBox grpLibellesFactureFab;
        public Button cmdChoixAcompteLibelle;
        internal Label Label77;
        internal TextBox txtFacLibelleAcompte;
        internal TabPage tabPageEntFacLibModif;
        public Button cmdChoixCommentairePrlvt;
        public TextBox txtCommentairePrlvt;
        public Label lblTxtCommentairePrlvt;
        internal TabPage TabPageEntFactDevise;
        internal Panel Panel14;
        internal TextBox txtFacTauxConversionDeviseEtrangere;
        internal Label Label220;
        internal TextBox txtFacLibelleDeviseEtrangere;
        internal Label Label221;
        internal Button cmdAideTxtFacImputationAvoirPrlvt;
        internal Button cmdAideChkFacFactureNonPrelevee;
        /// <summary>
        /// Its checked state is a bool, unlike the many flag values on this form that are held as
        /// text in TextBoxes.
        /// </summary>
        internal CheckBox chkFacFactureNonPrelevee;
        internal TextBox txtFacImputationAvoirPrlvt;
        public Label lblFacTxtImputationAvoirPrlvt;
        internal Label Label74;
        internal Label Label78;
        internal Label Label227;
        public TextBox txtFaiMontantDuLettre;
        internal Label Label186;
        internal TextBox txtFaiLibelleSocieteCapitalEuros;
        internal Label Label188;
        internal TextBox txtFaiMillesime;
        internal Label Label179;
        public TextBox txtFaiEcheancier12Mois;
        internal Label Label199;
        public TextBox txtFaiModeTVA;
        public TextBox txtFaiConditionReglement;
        internal TextBox txtFaiMontantTotalHT;
        internal TextBox txtFaiMontantTotalTVA;
        internal TextBox txtFaiMontantTotalTTC;
        internal Label Label184;
        internal TextBox txtFaiMontantDuChiffre;
        internal Label Label178;
        internal Label Label187;
        internal TabPage tabPageEntFactDataCalc02;
        internal TextBox txtFaiRaisonSocialeDossier;
        internal Label Label216;
        internal Label Label185;
        internal Label Label180;
        internal Label Label181;
        internal GroupBox GroupBox8;
        public TextBox TxtFaiTotalTTCLettre;
        internal TabPage tabPageEntFactDataCalc01;
        /// <summary>
        /// Foreign-currency amount kept in its own box beside the amount in the base currency, so
        /// the two values are never mixed in one control.
        /// </summary>
        internal TextBox TxtFaeMontantTTCEnDeviseEtrangere;
        internal Label Label238;
        internal Button cmdAideTxtFaeMontantTTC;
        internal Button cmdAideChkFaeEcheanceNonPrelevee;
        internal Button cmdAideTxtFaeImputationAvoirPrlvt;
        /// <summary>
        /// Same pairing as the invoice-level flag: a CheckBox for the state, plus a help button and
        /// an imputation text box declared around it.
        /// </summary>
        internal CheckBox chkFaeEcheanceNonPrelevee;
        internal TextBox txtFaeImputationAvoirPrlvt;
        public Label lblTxtFaeImputationAvoirPrlvt;
        internal Label Label170;
        internal MaskedTextBox txtFaeDateReglement;
        /// <summary>
        /// Selector for payment schedule rows, built from four buttons and a count box like the
        /// other selector groups.
        /// </summary>
        internal GroupBox grpSelecteurEnregFae;
        internal Button cmdFaeFinEnreg;
        internal Button cmdFaeDebutEnreg;
        internal Button cmdFaeEnregPcdt;
        internal Button cmdFaeEnregSvt;
        internal TextBox txtFaeNbreEnregSelect;
        internal Label Label157;
        internal MaskedTextBox txtFaeDateEcheance;
        internal TextBox txtFaeGuid;
        internal Button cmdSupprimerFae;
        internal TextBox txtFaaLibelle;
        internal Panel Panel26;
        /// <summary>
        /// Category ComboBox for annex rows, with its own code and label boxes, separate from the
        /// category list used for invoice lines.
        /// </summary>
        internal ComboBox dbcFaaCafChoixCategorie;
        internal TextBox txtFaaCafLibelleCategorie;
        internal Label Label139;
        internal TextBox txtFaaCafCodeCategorie;
        internal Label Label146;
        internal TabPage tabPageEcheancierFacture;
        internal Button cmdEnregistrerFae;
        internal Panel Panel28;
        internal Label Label161;
        internal TextBox txtFaeMontantTTC;
        internal Label lblTxtFaeMontantTTC;
        internal TextBox txtFaeNoEnreg;
        internal Label Label166;
        internal TextBox txtFaaRefGuidLfa;
        internal TextBox txtFaaNoEnreg;
        internal Label Label138;
        internal Button cmdSupprimerFaa;
        internal Label Label149;
        internal TextBox txtFaaNoEnregLfa;
        internal Label Label151;
        internal TextBox txtFaaRefGuidCaf;
        internal Label Label152;
        internal TextBox txtFaaNoEnregCaf;
        internal Label Label153;
        internal Button cmdEnregistrerFaa;
        /// <summary>
        /// Closing button of the form. Nothing shown here closes ObjetConnection, so whatever
        /// connection the last loader opened is still held in that field.
        /// </summary>
        internal Button cmdQuitter;
        internal Label Label147;
        internal Button cmdLfiFinEnreg;
        internal Button cmdLfiDebutEnreg;
        internal TextBox txtLfiNbreEnregSelect;
        internal Button cmdLfiEnregPcdt;
        internal Button cmdLfiEnregSvt;
        /// <summary>
        /// Foreign-currency total for printed lines, shown next to the sub-total and group
        /// sub-total boxes declared below.
        /// </summary>
        internal TextBox TxtLfiMontantTotalEnDeviseEtrangere;
        internal Label Label226;
        internal TextBox TxtLfiSousTotalRegrptFOAC;
        internal Label Label223;
        internal Label Label162;
        internal TextBox txtLfiCodeCommentaire;
        internal Label Label213;
        public TextBox txtLfiLibelleCommentaire;
        internal GroupBox panelCtrlLfi;
        internal Label Label210;
        internal Panel Panel2;
        internal TextBox txtLfiSousTotal;
        internal TextBox txtLfiLibelleRupture;
        internal Label Label212;
        internal Label Label203;
        internal TextBox txtLfiTauxTVA;
        internal TextBox txtLfiLibelleLigne;
        internal Label Label211;
        internal Label Label209;
        internal TextBox txtLfiPrixUnitaire;
        internal TextBox txtLfiMontantTotal;
        internal Label Label208;
        internal Label Label204;
        internal TextBox txtLfiNombre;
        internal TextBox txtLfiNoEnreg;
        internal Label Label207;
        internal Label Label202;
        internal TextBox txtLfiRang;
        internal Label Label205;
        internal Label Label206;
        internal TextBox txtLfiAnnexe;
        internal TabPage tabPageLigneFactureImpr;
        internal Button cmdEnregistrerLfi;
        internal TextBox txtFaaGuid;
        internal Panel Panel27;
        internal Label Label154;
        internal TextBox txtFaaNbreEnregSelect;
        internal Button cmdFaaEnregPcdt;
        internal Button cmdFaaFinEnreg;
        internal Button cmdFaaDebutEnreg;
        internal Button cmdFaaEnregSvt;
        internal Label Label237;
        /// <summary>
        /// Selector for annex rows, following the same four-button layout as the other selectors.
        /// </summary>
        internal GroupBox grpSelecteurEnregFaa;
        internal TextBox txtFaaMontantHT;
        internal Panel Panel25;
        internal TextBox TxtFaaMontantHTEnDeviseEtrangere;
        internal Label Label148;
        internal TabPage tabPageAnnexeFacture;
        internal MaskedTextBox txtFacDateReglement;
        internal TextBox txtProForfaitActivite;
        internal TextBox txtProGuidRefTP;
        internal Label Label176;
        internal TextBox txtProMisNoEnregMim;
        internal Label Label174;
        internal MaskedTextBox txtProDateFacturationUlterieure;
        internal TextBox txtProCollaboDateHeureXML;
        internal Label Label87;
        internal TextBox txtProQuantiteForfaitActivite;
        internal Label Label117;
        internal TextBox txtProRefGuidAnp;
        internal TextBox txtProRefGuidTag;
        internal TextBox txtProRefGuidTac;
        internal Label Label173;
        internal Label Label168;
        internal Label Label156;
        internal TextBox txtProLigneAFacturerAnp;
        internal Label Label155;
        internal TextBox txtProNoEnregAnp;
        internal Label Label116;
        internal Label Label95;
        internal Label Label98;
        internal TextBox txtProJustificatifFM;
        internal Label Label217;
        internal TextBox txtProNoEnregTac;
        internal Label Label171;
        internal TextBox txtProNoEnregTag;
        internal TextBox txtProRefLigCollabo;
        internal Label Label118;
        internal TextBox txtProNomSite;
        internal Label Label69;
        internal TextBox txtProNoEnregLfa;
        internal Label Label53;
        internal Panel Panel8;
        /// <summary>
        /// Collaborator ComboBox on the production-line editing tab, separate from
        /// dbcCodeCollaboSelProd in the selection panel.
        /// </summary>
        internal ComboBox dbcProColChoixCollabo;
        internal TextBox txtProColNomCollabo;
        internal Label Label49;
        internal TextBox txtProColCodeCollabo;
        internal Label Label50;
        internal Panel Panel7;
        /// <summary>
        /// Category ComboBox on the production-line editing tab, distinct from
        /// dbcCodeCategorieSelProd used for filtering.
        /// </summary>
        internal ComboBox dbcProCafChoixCategorie;
        internal TextBox txtProCafLibelleCategorie;
        internal Label Label51;
        internal TextBox txtProCafCodeCategorie;
        internal Label Label52;
        internal TextBox txtProEtatEnCours;
        internal Label Label46;
        internal TextBox txtProLigneFacturee;
        internal Label Label47;
        internal TextBox txtProLigneNonFacturable;
        internal Label Label48;
        internal TabPage tabPageLigneProduction02;
        internal Panel Panel9;
        internal Label Label88;
        internal TextBox txtProNoEnregProTP;
        internal Label Label89;
        internal TextBox txtProPrdNoEnregCaf;
        internal Label Label68;
        internal TextBox txtProRefGuidLfa;
        internal Label Label67;
        internal TextBox txtProRefGuidCol;
        internal Label Label63;
        internal TextBox txtProNoEnregCol;
        internal Label Label64;
        internal TextBox txtProRefGuidPrd;
        internal Label Label65;
        internal TextBox txtProNoEnregPrd;
        internal Label Label66;
        internal TextBox txtProRefGuidCaf;
        internal Label Label54;
        internal TextBox txtProNoEnregCaf;
        internal Label Label55;
        internal TextBox txtProGuid;
        internal Label Label56;
        internal TextBox txtProRefGuidMis;
        internal Label Label57;
        internal TextBox txtProNoEnregMis;
        internal Label Label58;
        internal TextBox txtProMisNoEnregDos;
        internal Label Label59;
        internal TextBox txtProMisNoEnregMic;
        internal Label Label60;
        internal TextBox txtProGrpNoEnregDos;
        internal Label Label61;
        internal TextBox txtProMisNoEnregGrp;
        internal Label Label62;
        internal Label Label239;
        internal Button cmdProFinEnreg;
        internal Button cmdProDebutEnreg;
        internal TextBox txtProNbreEnregSelect;
        internal Button cmdProEnregSvt;
        internal Button cmdProEnregPcdt;
        internal GroupBox grpSelecteurEnregPro;
        public TextBox txtProCommentaireFacturation;
        public Label Label172;
        internal TabPage tabPageLigneProduction03;
        internal TextBox txtProNonRevalorisable;
        internal Label Label3;
        /// <summary>
        /// A MaskedTextBox holding a record number, so its Text follows the mask and TextMaskFormat
        /// and must be parsed accordingly rather than read as a plain integer.
        /// </summary>
        internal MaskedTextBox txtProNoEnregProd;
        public Label Label86;
        internal Panel Panel1;
        internal Button cmdChoixProduitSelProd;
        internal TextBox txtLibelleProduitSelProd;
        internal Label Label17;
        internal TextBox txtCodeProduitSelProd;
        internal Label Label21;
        internal TextBox txtLibelleTypeProduitSelProd;
        internal Label Label75;
        internal TextBox txtCodeTypeProduitSelProd;
        internal Label Label76;
        internal Label Label7;
        /// <summary>
        /// Category filter in the production selection panel, one of several ComboBoxes that
        /// together make up the selection criteria.
        /// </summary>
        internal ComboBox dbcCodeCategorieSelProd;
        internal Label Label4;
        internal TabControl TabControl1;
        internal TabPage tabPageProduction01;
        internal Panel Panel3;
        /// <summary>
        /// Collaborator filter for the same selection, used together with the date range boxes
        /// declared just after it.
        /// </summary>
        internal ComboBox dbcCodeCollaboSelProd;
        internal Label Label12;
        /// <summary>
        /// End date of the selection range, and a MaskedTextBox like the start date, so both must
        /// parse before the range can be compared.
        /// </summary>
        internal MaskedTextBox txtDateFinSelProd;
        internal Label Label11;
        internal MaskedTextBox txtDateDebutSelProd;
        /// <summary>
        /// Button in the selection panel, placed after all the filter controls it sits with.
        /// </summary>
        internal Button cmdLancerModifProduction;
        internal Label Label16;
        internal Label Label15;
        internal Label Label14;
        internal Label Label18;
        /// <summary>
        /// Filled by LoadCboGroupeFac, so SelectedValue is the group's NoEnreg, while the text
        /// shown is its Code.
        /// </summary>
        internal ComboBox dbcGroupeFacturationSelProd;
        /// <summary>
        /// Vintage filter ComboBox, declared between the group and mission filters of the selection
        /// panel.
        /// </summary>
        internal ComboBox dbcMillesimeSelProd;
        internal ComboBox dbcCodeLibelleMissionSelProd;
        /// <summary>
        /// Client folder filter, one of the ComboBoxes in the same selection panel.
        /// </summary>
        internal ComboBox dbcDossierClientSelProd;
        internal Label Label19;
        /// <summary>
        /// Filled by LoadCboEntiteFac, so SelectedValue is the entity's NoEnreg, while the text
        /// shown is its Code.
        /// </summary>
        internal ComboBox dbcCodeEntiteSelProd;
        internal Label Label20;
        internal Label Label2;
        internal Label Label1;
        internal TabPage tabPageProduction02;
        /// <summary>
        /// Button on the production tab, declared beside the delete and save buttons for production
        /// lines.
        /// </summary>
        internal Button cmdReafficherDonneesProduction;
        internal Button cmdSupprimerPro;
        internal Button cmdEnregistrerPro;
        internal Panel panelLigneProduction;
        internal TabControl tabControlLigneProduction;
        internal TabPage tabPageLigneProduction01;
        internal Panel Panel6;
        internal Label Label37;
        internal TextBox txtProForfaitFD;
        internal Label Label38;
        internal TextBox txtProRepriseAN;
        internal Label Label39;
        internal TextBox txtProMontantTVA_FM;
        internal Label Label40;
        internal TextBox txtProPrixVenteTotal;
        internal Label Label41;
        internal TextBox txtProPrixRevientTotal;
        internal Label Label42;
        internal TextBox txtProNombre;
        internal Label Label43;
        internal TextBox txtProLieu;
        internal Label Label44;
        internal TextBox txtProLibelle;
        internal Label Label45;
        internal Panel Panel5;
        internal Button cmdChoixMissionModProd;
        internal TextBox txtProMisCodeMillesime;
        internal Label Label24;
        internal TextBox txtProMisLibelleMission;
        internal Label Label25;
        internal TextBox txtProMisCodeMission;
        internal Label Label26;
        internal TextBox txtProMisLibelleDossier;
        internal Label Label27;
        internal TextBox txtProMisCodeDossier;
        internal Label Label28;
        internal TextBox txtProMisLibelleGroupe;
        internal Label Label33;
        internal TextBox txtProMisCodeGroupe;
        internal Label Label34;
        internal TextBox txtProMisLibelleEntite;
        internal Label Label35;
        internal TextBox txtProMisCodeEntite;
        internal Label Label36;
        internal Panel Panel4;
        internal Button cmdChoixProduitModPro;
        internal TextBox txtProPrdLibelleProduit;
        internal Label Label29;
        internal TextBox txtProPrdCodeProduit;
        internal Label Label30;
        internal TextBox txtProPrdLibelleTypeProduit;
        internal Label Label31;
        internal TextBox txtProPrdCodeTypeProduit;
        internal Label Label32;
        internal TextBox txtProNoEnreg;
        internal Label Label6;
        internal Label Label5;
        /// <summary>
        /// Date of the production line, entered through a mask like the other dates on this form.
        /// </summary>
        internal MaskedTextBox txtProDate;
        internal TabPage tabPageEnteteFacture;
        /// <summary>
        /// Invoice-level action buttons, all declared together with the invoice panel they act on.
        /// </summary>
        internal Button cmdDenumeroterFacture;
        internal Button cmdExtractPdfFacture;
        internal Button cmdSupprimerFac;
        internal Panel panelFacture;
        internal Button cmdImprimerFacture;
        internal Button cmdAideFacture;
        internal Label Label115;
        internal Button cmdChargerDatasFacture;
        internal TextBox txtFacNoEnreg;
        internal Label Label9;
        internal Label Label8;
        /// <summary>
        /// Inner TabControl splitting the invoice header into general data, payment, direct debit,
        /// down payment, currency, labels, control and calculated data pages.
        /// </summary>
        internal TabControl TabControlEntFact;
        internal TabPage TabPageEntFactDonneesGenerales;
        internal Panel Panel13;
        internal Label Label236;
        internal TextBox TxtFacAcompte;
        internal Label Label219;
        internal TextBox txtFactureEstAvoir;
        internal Label Label79;
        internal TextBox txtFacVerrouillee;
        internal Label Label82;
        internal TextBox txtFacManuelle;
        internal TextBox txtFacGuid;
        internal Label Label106;
        internal Panel Panel24;
        internal TextBox txtFacCodeJournalComptabilisation;
        internal Label Label137;
        internal Panel Panel17;
        internal TextBox txtFacRefGuidDmo;
        internal Label Label235;
        internal TextBox txtFacNoEnregDmo;
        internal Label Label234;
        internal TextBox TxtFacRefGuidFacVente;
        internal Label Label225;
        internal TextBox TxtFacNoEnregFacVente;
        internal Label Label224;
        internal TextBox txtFacGrpNoEnregDos;
        internal Label lblFacGrpNoEnregDos;
        internal TextBox txtFacRefGuidGrp;
        internal Label Label107;
        internal TextBox txtFacNoEnregGrp;
        internal Label Label108;
        internal TextBox txtFacRefGuidDos;
        internal Label Label110;
        internal TextBox txtFacNoEnregDos;
        internal Label Label111;
        internal Panel Panel16;
        internal TextBox txtFacDatasCalculeesFactureTVA;
        internal Label Label218;
        internal TextBox txtFacPdfFactureElectronique;
        internal Label lblFacPdfFactureElectronique;
        internal TextBox txtFacDatasCalculeesRenseignees;
        internal Label Label94;
        internal TextBox txtFacLigneFactureTPSansNomCollabo;
        internal Label Label96;
        internal TextBox txtFacAvecNoTVAIntra;
        internal Label Label97;
        internal TextBox txtFacImprAnnexeRARAFO;
        internal Label Label90;
        internal TextBox txtFacMoyPai100;
        internal Label Label91;
        internal TextBox txtFacRepriseAN;
        internal Label Label92;
        internal TextBox txtFacLimiterFraisComplAuxFO_AC;
        internal Label Label93;
        internal Panel Panel12;
        internal Label Label22;
        /// <summary>
        /// Invoice date in a MaskedTextBox, parsed the same way as the other masked dates.
        /// </summary>
        internal MaskedTextBox txtFacDateFacture;
        internal TextBox txtFacNumeroPiece;
        internal Label Label80;
        internal TextBox txtFacNumeroFacture;
        internal Label Label81;
        internal TextBox txtFacEtat;
        internal Label Label83;
        internal TextBox txtFacCodeSectionAnalytique;
        internal Label Label84;
        internal TextBox txtFacCompteClient;
        internal Label Label85;
        internal TextBox txtFacRegroupement;
        internal Label lblRegroupement;
        internal Panel Panel11;
        /// <summary>
        /// Folder ComboBox on the invoice header, next to the text boxes for the folder's code and
        /// label.
        /// </summary>
        internal ComboBox dbcFacDosChoixDossier;
        internal TextBox txtFacLibelleDossier;
        internal Label Label10;
        internal TextBox txtFacCodeDossier;
        internal Label Label13;
        internal Panel Panel10;
        internal Button cmdChoixGroupeFacture;
        internal TextBox txtFacLibelleGroupe;
        internal Label Label23;
        internal TextBox txtFacCodeGroupe;
        internal Label Label70;
        internal TextBox txtFacLibelleEntite;
        internal Label Label71;
        internal TextBox txtFacCodeEntite;
        internal Label Label72;
        internal TabPage TabPageEntFactReglement;
        internal Label Label167;
        /// <summary>
        /// ComboBox for bank details, on the payment page of the invoice header.
        /// </summary>
        internal ComboBox dbcInformationsBancairesMission;
        internal Panel Panel30;
        /// <summary>
        /// Number of instalments, entered in a MaskedTextBox, so its Text has to be converted to a
        /// count before any schedule is built from it.
        /// </summary>
        internal MaskedTextBox txtNombreEcheances;
        public Label Label158;
        internal MaskedTextBox txtSemainesJoursIntervalle;
        public Label Label159;
        /// <summary>
        /// Instalment type, chosen next to the instalment count and the interval box above it.
        /// </summary>
        internal ComboBox dbcTypeEcheance;
        public Label Label160;
        internal Panel Panel31;
        internal MaskedTextBox txtJourDateReglement;
        public Label Label163;
        internal GroupBox grpImpressionFactures;
        /// <summary>
        /// Seven payment-date options. With AutoCheck on, a WinForms radio button unchecks its
        /// siblings in the same parent container, so they act as one choice only while they share a
        /// container.
        /// </summary>
        internal RadioButton optDateRgltMoisSuivant20;
        internal RadioButton optDateRgltMoisSuivant10;
        internal RadioButton optDateRgltIndefini;
        internal RadioButton optDateRgltDateDeFacture;
        internal RadioButton optDateRgltDeCeMois;
        internal RadioButton optDateRgltMoisSuivant;
        internal RadioButton optDateRgltFinDeMois;
        /// <summary>
        /// Payment term and payment method lists, declared together after the date options.
        /// </summary>
        internal ComboBox dbcDelaiReglement;
        internal ComboBox dbcModeReglement;
        public Label Label164;
        public Label Label165;
        internal Label Label73;
        /// <summary>
        /// Due date of the invoice, another masked date on the payment page.
        /// </summary>
        internal MaskedTextBox txtFacDateEcheance;
        internal TabPage TabPageEntFactPrlvt;
        internal TabPage TabPageEntFactAcompte;
        internal Panel Panel15;
        /// <summary>
        /// Foreign-currency down payment, the counterpart of the down payment amount in the base
        /// currency.
        /// </summary>
        internal TextBox TxtFacMontantAcompteEnDeviseEtrangere;

        #region "**************  Partie I : Tables les factures ..."

        /// <summary>
        /// Reloads both selection lists, entities first and then groups. Each call reopens the
        /// shared connection, so the order only decides which connection is left open afterwards,
        /// namely the one used for the groups.
        /// </summary>
        private void Button4_Click_1(Object sender, EventArgs e)
        {
            // If the common file check fails here, the same message is shown again by
            // LoadCboGroupeFac, because each loader performs its own check and returns
            // independently.
            LoadCboEntiteFac();
            // Neither loader returns a value, so a failed entity load leaves dbcCodeEntiteSelProd
            // with whatever DataSource it had before, and the group load still goes ahead.
            LoadCboGroupeFac();
        }

        // ###  Table Factures - Onglet Factures  ###   


        // LOADCBOENTITEFAC()  _
        private void LoadCboEntiteFac()
        {
            // -------------------------------------------
            // Verification que l'AppData Catalog existe
            // --------------------------------------------
    
            if (!System.IO.File.Exists(System.Configuration.ConfigurationManager.AppSettings["FichierMdbEmplacementCommun"]))
            {
                // File.Exists returns false for a null or empty path and for a path the process
                // cannot access, so a missing FichierMdbEmplacementCommun key also ends up here.
                // The message names the file as fixed text, whatever path is configured.
                System.Windows.Forms.MessageBox.Show($"Le fichier 'FacturationCommun.mdb' n'existe pas ou il n'est pas accessible. ", "ERREUR !", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Returning here leaves ObjetConnection and the entity combo's binding exactly as
                // an earlier load left them.
                return;
            }
            // Only one connection is held per form: any connection left open by an earlier load is
            // closed before a new one replaces it, so repeated clicks do not leak open
            // connections. The new connection stays open after the method returns and is reused by
            // the combo loaders until the next load closes it.
            ObjetConnection?.Close();
            // If Open below throws, ObjetConnection already points to this new, unopened
            // connection, and the previous one has already been closed.
            ObjetConnection = new SqlConnection(this.ClassesDAO.LibraryBdd.ConnectionString());
            // Open is synchronous, so the UI thread waits while the server is reached.
            ObjetConnection.Open();

            // ---------------------------------------------
            // Chargement de la combo des entites facturees
            // ---------------------------------------------
            clsForDataComboEntiteProd.LoadDatas(ObjetConnection, "SP_REQUETEENTITESFAC", "EntitesFac");
            // DataSource is set before DisplayMember and ValueMember, so the first binding briefly
            // shows the default text of each row until the members are applied. The column names
            // "Code" and "NoEnreg" must match the columns returned by SP_REQUETEENTITESFAC, or the
            // list shows the type name and SelectedValue is not the record number.
            dbcCodeEntiteSelProd.DataSource = clsForDataComboEntiteProd.ObjetDataTableDbCombo;
            dbcCodeEntiteSelProd.DisplayMember = "Code";
            // With ValueMember set, SelectedValue returns the NoEnreg cell of the selected row,
            // and it is null when no row is selected.
            dbcCodeEntiteSelProd.ValueMember = "NoEnreg";

        }

        // LOADCBOGROUPEFAC()  _
        private void LoadCboGroupeFac()
        {
 
            // -------------------------------------------
            // Verification que l'AppData Catalog existe
            // --------------------------------------------
    
            if (System.IO.File.Exists(System.Configuration.ConfigurationManager.AppSettings["FichierMdbEmplacementCommun"])==false)
            {
                // Same check and message as in LoadCboEntiteFac, so when both loaders run from
                // Button4_Click_1 the user sees the box twice.
                System.Windows.Forms.MessageBox.Show($"Le fichier 'FacturationCommun.mdb' n'existe pas ou il n'est pas accessible. ", "ERREUR !", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Returning leaves the group combo bound to its previous table, if it had one.
                return;
            }
            // Checked before building the SqlConnection so an empty or null connection string
            // gives a readable message instead of an exception from Open(). LoadCboEntiteFac has
            // no such check, so in that method an empty string reaches Open() directly.
            if(this.ClassesDAO.LibraryBdd.ConnectionString() == null ||  this.ClassesDAO.LibraryBdd.ConnectionString().Length == 0)
            {
                // This check only runs after the file check passes, so a missing file hides an
                // empty connection string until the file is found.
                MessageBox.Show("ERREUR : La propriété ConnectionStringCoala est vide.");
                // This return comes before ObjetConnection?.Close(), so the connection opened by
                // LoadCboEntiteFac stays open in this case.
                return;
            }
            // Same rule as in LoadCboEntiteFac: the previous connection is closed before being
            // replaced, because both loaders share the single ObjetConnection field. Calling
            // LoadCboGroupeFac right after LoadCboEntiteFac therefore closes the connection the
            // entity combo was loaded with; this only works because that combo's data has already
            // been read by then.
            ObjetConnection?.Close();
            // ConnectionString() is called up to three times in this method, twice in the check
            // and once here. It has to return the same value each time for the check to cover the
            // string actually used.
            ObjetConnection = new SqlConnection(this.ClassesDAO.LibraryBdd.ConnectionString());
            // Open blocks the UI thread in the same way as in LoadCboEntiteFac. After it succeeds,
            // the entity loader's connection is closed and this one is held.
            ObjetConnection.Open();

            // ---------------------------------------------
            // Chargement de la combo des groupes
            // ---------------------------------------------
            clsForDataComboGrpFactProd.LoadDatas(ObjetConnection, "SP_REQUETEGROUPES", "Groupes");
            // The columns "Code" and "NoEnreg" must exist in the result of SP_REQUETEGROUPES.
            // SelectedValue then carries the group's record number, while the list displays its
            // code.
            dbcGroupeFacturationSelProd.DataSource = clsForDataComboGrpFactProd.ObjetDataTableDbCombo;
            // Set after DataSource, as in the entity loader, so Code is shown once this line runs.
            dbcGroupeFacturationSelProd.DisplayMember = "Code";
            // SelectedValue now carries the group's NoEnreg, which is the value to read when the
            // selection is used as a filter criterion.
            dbcGroupeFacturationSelProd.ValueMember = "NoEnreg";
        }


        #endregion



    }
}
