/*
 * Holds the state of the product-code management form: rights and context flags, the tree-view
 * selection, nullable record numbers for the tiered and volume price periods, the form's data
 * grids with their load and modified flags, helper objects, combo data holders and the controls.
 * The tariff methods of this form read and write these fields. The period RowEnter handlers do
 * nothing while gbLoadGridPeriodeTarifDegr or gbLoadGridPeriodeTarifVolu is true. Each tariff
 * reload stores the record number to save in the matching gvlNoEnregCurrentSauverVpeTarif field.
 * When a TP or FD product is loaded, eight of the grids are handed by reference to a load
 * structure, so changes made through that structure show directly on the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BillingDAO;
using DocumentFormat.OpenXml.Bibliography;
using DocumentFormat.OpenXml.EMMA;
using DocumentFormat.OpenXml.Spreadsheet;
using Microsoft.Win32;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using ADODB;

namespace BillingDAO.Forms
    {
    public partial class FrmGestionCodeProduits01 : System.Windows.Forms.Form
        {

        #region "Fields"
        //fields

        private CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;

        /// <summary>
        /// Rights and context flags for the form. As bool fields they are false until something in
        /// the class assigns them, so any check made before that point sees each of them as unset.
        /// </summary>
        private bool gbDossierEstEntiteFrm;
        private bool gbDroitsLectureSeuleFrm;
        private bool gbDroitsAucunFrm;
        private bool gbComptaAnalytiqueFrm;
        /// <summary>
        /// These two rights flags have no Frm suffix, unlike the four above, so a search on that
        /// suffix will miss them.
        /// </summary>
        private bool gbDroitAdministrateurFacturation;
        private bool gbDroitManager;

        //Fields TreeView
        private Boolean gLoadUnLoadFrm;
        /// <summary>
        /// Tree-view state flags. Boolean is the same type as bool, so these behave like the flags
        /// above and start as false until assigned.
        /// </summary>
        private Boolean gbLoadTreeViewFrm;
        private Boolean gbTrvAfterSelectFrm;
        private Boolean gbTrvReselectPcdtFrm;

        /// <summary>
        /// Key and names of the selected tree node. As string fields they are null, not empty,
        /// until assigned, so comparisons or string method calls made before the first selection
        /// must allow for null.
        /// </summary>
        private string gszKeyNodeSelect;
        private string gszNameNodeSelect;
        private string gszNameFamilleOfNodeSelect;

        /// <summary>
        /// An enum field that has not been assigned holds zero. That is whichever member of
        /// EnumTypeDataSelectGestProd is defined as zero, or an unnamed value if no member is.
        /// </summary>
        private EnumTypeDataSelectGestProd gEnumTypeDataSelectGestProd;


        /// <summary>
        /// Both flags of this pair start as false until assigned.
        /// </summary>
        private bool gbAffichageOptionsDevisPM;
        private bool gbReadAffichageOptionsDevisPM;

        //Fields Datas Histo Hdd
        private Boolean gbAffficherDatasHistoHdd;

        //Fields Onglet Tarifs
        private Nullable<int> gvlNoEnregCurrentSauverVpeTarifDegr;
        /// <summary>
        /// Nullable so that "no current record number" can be told apart from every integer value,
        /// including zero. The degressive field above follows the same rule.
        /// </summary>
        private Nullable<int> gvlNoEnregCurrentSauverVpeTarifVolu;

        #endregion "Fields"


        #region "Objects"

        /// <summary>
        /// Each grid here is matched by a gbLoadGrid… flag and a gbModifDataGrid… flag below.
        /// Adding or removing a grid means keeping all three declarations in step.
        /// </summary>
        private Libraries.CustomDataGridView dtgPeriodeTarifDegr;
        /// <summary>
        /// Volume period grid. The volume RowEnter handler checks that the row index is not
        /// negative and that this grid has rows before copying the selected row into
        /// strOneLinePeriodeFOAC. A header row (index -1) or an empty grid therefore never reaches
        /// that copy.
        /// </summary>
        private Libraries.CustomDataGridView dtgPeriodeTarifVolu;
        private Libraries.CustomDataGridView dtgTarifsTarifsDegr;
        private Libraries.CustomDataGridView dtgTarifsTarifsVolu;
        /// <summary>
        /// This grid and the seven that follow it are assigned to members of the load structure
        /// when a TP or FD product is loaded. The structure then refers to the same grid objects,
        /// so anything done to them through the structure changes the grids shown on the form.
        /// </summary>
        private Libraries.CustomDataGridView dtgActiviteAllEntAllDos;
        private Libraries.CustomDataGridView dtgActiviteEntDos;
        private Libraries.CustomDataGridView dtgPrestationsPack;
        private Libraries.CustomDataGridView dtgPrestationsQualitat;
        private Libraries.CustomDataGridView dtgPrestationsProdRegrpt;
        private Libraries.CustomDataGridView dtgProduitCategComptable;
        /// <summary>
        /// Handed to the load structure as grdDataGridHistoDossier. That member name does not
        /// follow this grid's own name, so searching for one will not find the other.
        /// </summary>
        private Libraries.CustomDataGridView dtgDataHistoDos;
        /// <summary>
        /// Handed to the load structure as grdDataDistKmSiteDoss, without the Grid word that the
        /// other structure members carry.
        /// </summary>
        private Libraries.CustomDataGridView dtgDataDistKmSiteDoss;

        //Load grids
        private Boolean gbLoadGridPeriodeTarifDegr;
        /// <summary>
        /// This flag and the tiered one just above it are read by the period RowEnter handlers.
        /// While a flag is true, entering a row does nothing, so filling a period grid does not
        /// reload prices once per row. Whatever fills the grid must set the flag before filling and
        /// clear it afterwards. If it stays true, selecting a period no longer refreshes that
        /// period's prices.
        /// </summary>
        private Boolean gbLoadGridPeriodeTarifVolu;
        private Boolean gbLoadGridTarifsTarifsDegr;
        private Boolean gbLoadGridTarifsTarifsVolu;
        private Boolean gbLoadGridActiviteAllEntAllDos;
        private Boolean gbLoadGridActiviteEntDos;
        private Boolean gbLoadGridPrestationsPack;
        private Boolean gbLoadGridPrestationsQualitat;
        private Boolean gbLoadGridPrestationsProdRegrpt;
        private Boolean gbLoadGridProduitCategComptable;
        /// <summary>
        /// The name says HistoOneDos, while the grid and its modified flag say HistoDos, so a
        /// search on the grid's name will not find this flag.
        /// </summary>
        private Boolean gbLoadGridDataHistoOneDos;

        //Load grid DistKmSiteDoss
        private Boolean gbLoadDataGridDistKmSiteDossFrm;
        /// <summary>
        /// The distance grid uses its own group of flags with the Frm suffix: load, leave and row
        /// validating. It has no entry in the gbLoadGrid and gbModifDataGrid groups, so code that
        /// walks the grids by those name patterns must handle it separately.
        /// </summary>
        private Boolean gbLeaveDtgGridDistKmSiteDossFrm;
        private Boolean gbRowValidatingDtgGridDistKmSiteDossFrm;

        //modification datasGrid
        private Boolean gbModifDataGridPeriodeTarifDegr;
        /// <summary>
        /// Modified flags start as false. After a period is deleted, the tariff code resets the
        /// period grid's modified state by calling SetFlagsDataGridModifiedFromDataGridFrm. It does
        /// not assign these fields directly, so a change to the reset must go through that call.
        /// </summary>
        private Boolean gbModifDataGridPeriodeTarifVolu;
        private Boolean gbModifDataGridTarifsTarifsDegr;
        private Boolean gbModifDataGridTarifsTarifsVolu;
        private Boolean gbModifDataGridActiviteAllEntAllDos;
        private Boolean gbModifDataGridActiviteEntDos;
        private Boolean gbModifDataGridPrestationsPack;
        private Boolean gbModifDataGridPrestationsQualitat;
        private Boolean gbModifDataGridPrestationsProdRegrpt;
        private Boolean gbModifDataGridProduitCategComptable;
        private Boolean gbModifDataGridDataHistoDos;

        /// <summary>
        /// Private auto-properties: only this form can assign these helper objects, so they must be
        /// set within the class before use.
        /// </summary>
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Every database step in the tariff code goes through this object: the coherence check and
        /// save, the clearing, the deletion of a period and the copy of a grid row. So do the
        /// conversions between booleans, integers and check states. ArgumentsDAO and this object
        /// are passed to each load structure built there. Until the property is assigned it returns
        /// null, and each of those calls would throw a NullReferenceException.
        /// </summary>
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private Libraries.ContextMenuStrip01 ContextMenuStrip01 { get; set; }
        private Libraries.DataGridView01 DataGridView01 { get; set; }
        private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// The property and its type share the name AppliFiltrePrcp01. C# works out from context
        /// whether a use means the type's static members or this instance's members.
        /// </summary>
        private AppliFiltrePrcp01 AppliFiltrePrcp01 { get; set; }
        private Libraries.TreeView01 TreeView01 { get; set; }
        private Libraries.Forms01 Forms01 { get; set; }


        //combo tarif TP 
        private LibrariesBdd.ClsForDataCombo clsForDataComboCptAuxFD;
        /// <summary>
        /// Data holders for combo boxes. As reference fields they are null until created, so any
        /// code that fills or reads a combo through one of them needs it set first.
        /// </summary>
        private LibrariesBdd.ClsForDataCombo clsForDataComboSectAnaFD;

        //Family
        private LibrariesBdd.ClsForDataCombo clsForDataComboFamillePrd;

        //Mission
        private LibrariesBdd.ClsForDataCombo clsForDataComboMissionCodePrdTP;
        private LibrariesBdd.ClsForDataCombo clsForDataComboMissionCodePrdPACK;
        private LibrariesBdd.ClsForDataCombo clsForDataComboMissionCodePrdBULI;
        private LibrariesBdd.ClsForDataCombo clsForDataComboMissionCodePrdRemise;

        //CriteredQualitat
        private LibrariesBdd.ClsForDataCombo clsForDataComboQualitatPrdTP;
        private LibrariesBdd.ClsForDataCombo clsForDataComboQualitatPrdBULI;

        //NoEnreg
        private LibrariesBdd.ClsForDataCombo clsForDataComboPteNoEnregPrdRegrpt;
        private LibrariesBdd.ClsForDataCombo clsForDataComboPteNoEnregPrdRegrptBULI;
        private LibrariesBdd.ClsForDataCombo clsForDataComboPteNoEnregPrdQualification;
        private LibrariesBdd.ClsForDataCombo clsForDataComboPteNoEnregMbu;
        private LibrariesBdd.ClsForDataCombo clsForDataComboPteNoEnregCol;
        /// <summary>
        /// Its name ends in ModeValorisation, while the combo dbcPteNoEnregPrdModeValorisationLM
        /// adds LM, so a search on the full control name will not find this holder.
        /// </summary>
        private LibrariesBdd.ClsForDataCombo clsForDataComboPteNoEnregPrdModeValorisation;
        private LibrariesBdd.ClsForDataCombo clsForDataComboPteNoEnregPrdValorProdRegrptTP;
        private LibrariesBdd.ClsForDataCombo clsForDataComboPteNoEnregPrdValorProdRegrptBULI;
        private LibrariesBdd.ClsForDataCombo clsForDataComboPteNoEnregPrdTypeFactureNam;
        private LibrariesBdd.ClsForDataCombo clsForDataComboPteNoEnregPrdTypeEcritureNam;


        #endregion "Objects"


        #region "Controls"

        /// <summary>
        /// Typed as the IContainer interface and null until assigned, so code that disposes through
        /// it must check for null first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.SplitContainer SplitContainer1;
        internal System.Windows.Forms.TreeView trvActivites;
        internal System.Windows.Forms.TabControl onglet01;
        internal System.Windows.Forms.TabPage tabFamilleTP;
        /// <summary>
        /// Some controls are declared public and others internal. Public ones can be reached from
        /// outside this assembly, so narrowing their access can break such callers.
        /// </summary>
        public System.Windows.Forms.TextBox txtCouleurFamilleTP;
        public System.Windows.Forms.Label lblCouleurFamilleTP;
        public System.Windows.Forms.TextBox txtNomFamilleTP;
        public System.Windows.Forms.Label Label1;
        /// <summary>
        /// The tariff reload sets a tab caption through clsTabTarifDegrVolu.tabPage, not through
        /// this field. That caption is set to the same text whichever of the two grids was loaded.
        /// </summary>
        internal System.Windows.Forms.TabPage tabForTarifDegrVolu;
        public System.Windows.Forms.TextBox txtDatasAffecteesTarifVolDegr;
        public System.Windows.Forms.Label Label10;
        /// <summary>
        /// Its Text is passed as the caption when the volume grids are cleared. When the tiered and
        /// volume flags are both set, this caption is the one used, because it is read after the
        /// tiered one. Changing this group box's text changes what the clear step receives.
        /// </summary>
        internal System.Windows.Forms.GroupBox grpDataGridsTarifVolu;
        public System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Button cmdSauverPeriodeTarifVolu;
        internal System.Windows.Forms.Button cmdAjoutPeriodeTarifVolu;
        internal System.Windows.Forms.Button cmdSupprPeriodeTarifVolu;
        internal System.Windows.Forms.Button cmdSauverTarifTarifVolu;
        internal System.Windows.Forms.Button cmdSupprimerTarifTarifVolu;
        internal System.Windows.Forms.Button cmdAjouterTarifTarifVolu;
        /// <summary>
        /// Its Text is passed as the clear-step caption only when the tiered flag is set and the
        /// volume flag is not.
        /// </summary>
        internal System.Windows.Forms.GroupBox grpDataGridsTarifDegr;
        internal System.Windows.Forms.Button cmdSauverPeriodeTarifDegr;
        internal System.Windows.Forms.Button cmdAjoutPeriodeTarifDegr;
        internal System.Windows.Forms.Button cmdSupprPeriodeTarifDegr;
        public System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Button cmdSauverTarifTarifDegr;
        internal System.Windows.Forms.Button cmdSupprimerTarifTarifDegr;
        internal System.Windows.Forms.Button cmdAjouterTarifTarifDegr;
        internal System.Windows.Forms.TabPage tabFamilleFD;
        internal System.Windows.Forms.CheckBox chkFamFDAvecCompteAuxiliaire;
        public System.Windows.Forms.TextBox txtNomFamilleFD;
        public System.Windows.Forms.Label lblPathMdb;
        internal System.Windows.Forms.TabPage tabActivite01;
        internal System.Windows.Forms.CheckBox chkPrdVerrouilleEspaceExpert;
        internal System.Windows.Forms.CheckBox chkPrdVerrouilleTP;
        internal System.Windows.Forms.GroupBox grpDonneesAutresFD;
        internal System.Windows.Forms.Label Label12;
        internal System.Windows.Forms.ComboBox dbcPrdFDSectAnaAux;
        internal System.Windows.Forms.Label Label11;
        internal System.Windows.Forms.ComboBox dbcPrdFDCompteAux;
        public System.Windows.Forms.TextBox txtProdFDTauxTVA;
        public System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.CheckBox chkPrdFDFacturationFDSansTva;
        internal System.Windows.Forms.CheckBox chkProdFDAvecCompteAuxiliaire;
        internal System.Windows.Forms.GroupBox grpTarifActiviteEntDos;
        public System.Windows.Forms.TextBox txtDonneesAffecteesActiviteEntDos;
        public System.Windows.Forms.Label Label18;
        internal System.Windows.Forms.Button cmdSauverPeriodeActiviteEntDos;
        internal System.Windows.Forms.Button cmdAjoutPeriodeActiviteEntDos;
        internal System.Windows.Forms.Button cmdSupprPeriodeActiviteEntDos;
        internal System.Windows.Forms.CheckBox chkActiviteNonFacturableTP;
        internal System.Windows.Forms.GroupBox grpTypeActiviteIntExt;
        internal System.Windows.Forms.RadioButton optTypeActiviteExterne;
        internal System.Windows.Forms.RadioButton optTypeActiviteInterne;
        internal System.Windows.Forms.GroupBox grpTarifActiviteAllEntAllDos;
        internal System.Windows.Forms.Button cmdSauverPeriodeActiviteAllEntAllDos;
        internal System.Windows.Forms.Button cmdAjoutPeriodeActiviteAllEntAllDos;
        internal System.Windows.Forms.Button cmdSupprPeriodeActiviteAllEntAllDos;
        internal System.Windows.Forms.Label lblFamilleActivite;
        internal System.Windows.Forms.ComboBox dbcFamilleActivite;
        public System.Windows.Forms.TextBox txtTypeActivite;
        public System.Windows.Forms.Label lblTypeActivite;
        public System.Windows.Forms.TextBox txtLibelleActivite;
        public System.Windows.Forms.Label Label6;
        public System.Windows.Forms.TextBox txtCodeActivite;
        public System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.TabPage tabActivite02;
        public System.Windows.Forms.TextBox txtPrdCouleurProduit;
        public System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.CheckBox chkPrdAfficherListeAbsence;
        internal System.Windows.Forms.CheckBox chkPrdMotifAbsRTT;
        internal System.Windows.Forms.CheckBox chkPrdMotifAbsUneJournee;
        internal System.Windows.Forms.CheckBox chkPrdMotifAbsDemiJournee;
        internal System.Windows.Forms.CheckBox chkPrdMotifAbsence;
        internal System.Windows.Forms.CheckBox chkPrdMotifAbsJourFerie;
        internal System.Windows.Forms.CheckBox chkPrdMotifAbsCongePaye;
        internal System.Windows.Forms.CheckBox chkPrdLettreDeMissionTP;
        internal System.Windows.Forms.CheckBox chkPrdActiviteEE;
        internal System.Windows.Forms.CheckBox chkPrdEvenementEE;
        internal System.Windows.Forms.TabPage tabDatasHistoHdd01;
        internal System.Windows.Forms.GroupBox grpDatasHistoDossier;
        internal System.Windows.Forms.Button cmdSauverPeriodeHistoDos;
        internal System.Windows.Forms.Button cmdAjoutPeriodeHistoDos;
        internal System.Windows.Forms.Button cmdSupprPeriodeHistoDos;
        public System.Windows.Forms.TextBox txtRaisonSocialeDossier;
        public System.Windows.Forms.Label Label13;
        internal System.Windows.Forms.CheckBox chkDossierArchive;
        public System.Windows.Forms.TextBox txtNomDossier;
        public System.Windows.Forms.Label Label14;
        public System.Windows.Forms.TextBox txtCodeDossier;
        public System.Windows.Forms.Label Label15;
        public System.Windows.Forms.Button cmdRenommerCodeProduit;
        public System.Windows.Forms.TextBox txtCommentaireProduitTP;
        public System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.GroupBox grpMotifAbsence;
        internal System.Windows.Forms.TabPage tabFD02;
        public System.Windows.Forms.TextBox txtCommentaireProduitFD;
        public System.Windows.Forms.Label Label16;
        internal System.Windows.Forms.GroupBox grpAutreDonneesTP;
        internal System.Windows.Forms.TabPage tabPackNam02;
        internal System.Windows.Forms.GroupBox grpAutresDonneesPackNam;
        public System.Windows.Forms.TextBox txtCommentaireProduitPackNam;
        public System.Windows.Forms.Label Label24;
        internal System.Windows.Forms.GroupBox grpGridPrestationsPack;
        internal System.Windows.Forms.Button cmdSauverActivitePack;
        internal System.Windows.Forms.Button cmdAjoutActivitePack;
        internal System.Windows.Forms.Button cmdSupprActivitePack;
        internal System.Windows.Forms.TabPage tabRemise02;
        internal System.Windows.Forms.GroupBox grpAutresDonneesRemise;
        public System.Windows.Forms.TextBox txtCommentaireProduitRemise;
        public System.Windows.Forms.Label Label21;
        internal System.Windows.Forms.TabPage tabQualitat02;
        internal System.Windows.Forms.GroupBox grpPrestationsQualitat;
        internal System.Windows.Forms.Button cmdSauverActiviteQualitat;
        internal System.Windows.Forms.Button cmdAjoutActiviteQualitat;
        internal System.Windows.Forms.Button cmdSupprActiviteQualitat;
        internal System.Windows.Forms.GroupBox grpAutresDonneesQualitat;
        public System.Windows.Forms.TextBox txtCommentaireProduitQualitat;
        public System.Windows.Forms.Label Label22;
        internal System.Windows.Forms.Button cmdAideDbcPrdMissionPACK;
        internal System.Windows.Forms.Label Label26;
        internal System.Windows.Forms.ComboBox dbcPrdMissionPACK;
        internal System.Windows.Forms.GroupBox grpCalcValorPrestationsPack;
        public System.Windows.Forms.Button cmdCalculerValorisationPackNam;
        public System.Windows.Forms.TextBox txtPrixVentePackNam;
        public System.Windows.Forms.Label Label70;
        public System.Windows.Forms.TextBox txtPrixRevientPackNam;
        public System.Windows.Forms.Label Label71;
        internal System.Windows.Forms.Label lblDateDebutBudget;
        /// <summary>
        /// A masked text box. Depending on TextMaskFormat, its Text can include prompt and literal
        /// characters, so code that parses the date from it must allow for them.
        /// </summary>
        internal System.Windows.Forms.MaskedTextBox txtDateValorisationPackNam;
        internal System.Windows.Forms.Button cmdAideCalculerValorisationPackNam;
        internal System.Windows.Forms.TabPage tabActivite03;
        internal System.Windows.Forms.GroupBox grpOtherDatasIII;
        internal System.Windows.Forms.Button cmdAideDbcCritereQualitatifTP;
        internal System.Windows.Forms.Label Label23;
        internal System.Windows.Forms.ComboBox dbcCritereQualitatifTP;
        internal System.Windows.Forms.Button cmdAideDbcPrdMissionTP;
        internal System.Windows.Forms.Label lblDbcPrdMissionTP;
        internal System.Windows.Forms.ComboBox dbcPrdMissionTP;
        internal System.Windows.Forms.Button cmdAideTxtPteNombreStandardLettreMission;
        public System.Windows.Forms.Label lblTxtPteNombreStandardLettreMissionTP;
        internal System.Windows.Forms.Button cmdAideChkPteTypeAssembleeGeneraleTP;
        internal System.Windows.Forms.CheckBox chkPteTypeAssembleeGeneraleTP;
        internal System.Windows.Forms.Button cmdAideChkPteTypeSaisieTVA;
        internal System.Windows.Forms.CheckBox chkPteTypeSaisieTVATP;
        internal System.Windows.Forms.Button cmdAideDbcPteNoEnregPrdRegrptTP;
        internal System.Windows.Forms.Label Label7;
        internal System.Windows.Forms.ComboBox dbcPteNoEnregPrdRegrptTP;
        internal System.Windows.Forms.GroupBox grpValorPrestationsDevisPMTP;
        internal System.Windows.Forms.CheckBox chkPteForfaitActiviteTP;
        public System.Windows.Forms.Label Label17;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.ComboBox dbcPteNoEnregPrdQualification;
        internal System.Windows.Forms.TabPage tabActivite04;
        internal System.Windows.Forms.GroupBox grpDevsModeleDevis;
        internal System.Windows.Forms.CheckBox chkPteAffectationToAllModelesDevis;
        internal System.Windows.Forms.GroupBox grpDataGridProduitCategComptable;
        internal System.Windows.Forms.Button cmdSauverProduitCategComptable;
        internal System.Windows.Forms.CheckBox chkPteAjoutAutomPrestationOnModeleDevis;
        internal System.Windows.Forms.Button cmdAideChkPteAjoutAutomPrestationOnModeleDevis;
        internal System.Windows.Forms.CheckBox chkPtePrestationDevisNonFacturableTP;
        internal System.Windows.Forms.Button cmdAideChkPteAffectationToAllModelesDevis;
        internal System.Windows.Forms.TabPage tabBULI02;
        internal System.Windows.Forms.CheckBox chkPtePrestationDevisNonFacturableBULI;
        internal System.Windows.Forms.ComboBox dbcPrdMissionBULI;
        internal System.Windows.Forms.Label lblDbcPrdMissionBULI;
        internal System.Windows.Forms.Button cmdAideDbcPrdMissionBULI;
        internal System.Windows.Forms.GroupBox GroupBox2;
        public System.Windows.Forms.Label Label20;
        public System.Windows.Forms.TextBox txtCommentaireProduitBULI;
        internal System.Windows.Forms.Button cmdAideDbcPteNoEnregPrdRegrptBULI;
        internal System.Windows.Forms.Label Label25;
        internal System.Windows.Forms.ComboBox dbcPteNoEnregPrdRegrptBULI;
        internal System.Windows.Forms.Button cmdAideDbcCritereQualitatifBULI;
        internal System.Windows.Forms.Label Label27;
        internal System.Windows.Forms.ComboBox dbcCritereQualitatifBULI;
        internal System.Windows.Forms.CheckBox chkPtePrestationEffectueeParClientDevisBULI;
        public System.Windows.Forms.Label lblTxtPteNombreSecondesParOperationDevisBULI;
        internal System.Windows.Forms.GroupBox grpPteNoEnregPrdTypeFactureNam;
        internal System.Windows.Forms.CheckBox chkPtePrestationEffectueeParClientDevisTP;
        internal System.Windows.Forms.MaskedTextBox txtPteNombreSecondesParOperationDevisBULI;
        internal System.Windows.Forms.MaskedTextBox txtPteNombreStandardLettreMissionTP;
        internal System.Windows.Forms.CheckBox chkPrdLettreDeMissionBULI;
        internal System.Windows.Forms.CheckBox chkPrdVerrouilleBULI;
        internal System.Windows.Forms.MaskedTextBox txtPteValeurCoefficientCritereQualitat;
        public System.Windows.Forms.Label lblTxtPteValeurCoefficientCritereQualitat;
        internal System.Windows.Forms.Button cmdCheckProduitCategComptable;
        internal System.Windows.Forms.Button cmdUncheckProduitCategComptable;
        internal System.Windows.Forms.Button cmdAideDbcPrdMissionRemise;
        internal System.Windows.Forms.Label lblDbcPrdMissionRemise;
        internal System.Windows.Forms.ComboBox dbcPrdMissionRemise;
        internal System.Windows.Forms.Button cmdAideChkPteTypeLiasseFiscale;
        internal System.Windows.Forms.CheckBox chkPteTypeLiasseFiscaleTP;
        internal System.Windows.Forms.GroupBox grpActivitesDevisModeleDevisAndPriberel;
        internal System.Windows.Forms.Label Label29;
        internal System.Windows.Forms.ComboBox dbcPteNoEnregMbu;
        internal System.Windows.Forms.Label Label28;
        internal System.Windows.Forms.ComboBox dbcPteNoEnregCol;
        internal System.Windows.Forms.MaskedTextBox txtPteQuantieme;
        public System.Windows.Forms.Label Label30;
        internal System.Windows.Forms.CheckBox chkPtePrestationAjoutableDansPrestationsMissionDevis;
        internal System.Windows.Forms.Button cmdAideChkPtePrestationAjoutableDansPrestationsMissionDevis;
        internal System.Windows.Forms.MaskedTextBox txtPteQuantiteForfaitActiviteLettreMission;
        internal System.Windows.Forms.Button cmdAideTxtPteQuantiteForfaitActiviteLettreMission;
        public System.Windows.Forms.Label Label31;
        internal System.Windows.Forms.CheckBox chkPtePrestationProduitRegroupementTP;
        internal System.Windows.Forms.GroupBox grpModeValorisationProduitRegrptTP;
        internal System.Windows.Forms.Button cmdAideGrpModeValorisationProduitRegrptTP;
        internal System.Windows.Forms.CheckBox chkPtePrestationVisibleInDimTravailDevis;
        internal System.Windows.Forms.GroupBox grpModeValorisationProduitRegrptBULI;
        internal System.Windows.Forms.Button cmdAideGrpModeValorisationProduitRegrptBULI;
        internal System.Windows.Forms.CheckBox chkPtePrestationProduitRegroupementBULI;
        internal System.Windows.Forms.CheckBox chkPteAffectationToAllMissionsDevisBULI;
        internal System.Windows.Forms.CheckBox chkPteAffectationToAllMissionsDevisTP;
        internal System.Windows.Forms.CheckBox chkPteAffectationToAllMissionsDevisPack;
        internal System.Windows.Forms.GroupBox grpDestinationPrestationDevis;
        internal System.Windows.Forms.Button cmdAideGrpDestinationPrestationDevis;
        /// <summary>
        /// EnregCtrlDestinationPrestationOnPteDevisFrm reads this box only when the mission-only
        /// argument is false, treating an unreadable state as false. When that argument is true,
        /// the stored value is set to true whatever the box shows.
        /// LoadCtrlDestinationPrestationWithPteDevisFrm sets its CheckState back from the stored
        /// integer.
        /// </summary>
        internal System.Windows.Forms.CheckBox chkPtePrestationForMissionDevisPrestationNam;
        /// <summary>
        /// Pairs with the box above. In the mission-only case its stored value is forced to false,
        /// so a ticked box is saved as unticked, and the next load shows it unticked.
        /// </summary>
        internal System.Windows.Forms.CheckBox chkPtePrestationForEnteteDevisDimTravailNam;
        internal System.Windows.Forms.CheckBox chkPteAffectationToAllMissionsDevisRemise;
        internal System.Windows.Forms.MaskedTextBox txtPteNombreStandardLettreMissionPack;
        public System.Windows.Forms.Label Label32;
        internal System.Windows.Forms.MaskedTextBox txtPteNombreStandardLettreMissionRemise;
        public System.Windows.Forms.Label lblTxtPteNombreStandardLettreMissionRemise;
        public System.Windows.Forms.Label Label33;
        public System.Windows.Forms.Label Label34;
        internal System.Windows.Forms.ComboBox dbcPteNoEnregPrdTypeFactureNam;
        internal System.Windows.Forms.ComboBox dbcPteNoEnregPrdModeValorisationLM;
        internal System.Windows.Forms.ComboBox dbcPteNoEnregPrdValorProdRegrptTP;
        internal System.Windows.Forms.ComboBox dbcPteNoEnregPrdValorProdRegrptBULI;
        internal System.Windows.Forms.TabPage tabActivite05;
        internal System.Windows.Forms.GroupBox grpPrestationsProdRegrpt;
        internal System.Windows.Forms.Button cmdSauverPrestationsProdRegrpt;
        internal System.Windows.Forms.Button cmdAjoutPrestationsProdRegrpt;
        internal System.Windows.Forms.Button cmdSupprPrestationsProdRegrpt;
        internal System.Windows.Forms.Panel panelForChkExpandTrv;
        internal System.Windows.Forms.CheckBox chkExpandTreeview;
        internal System.Windows.Forms.GroupBox grpPteNoEnregPrdTypeEcritureNam;
        internal System.Windows.Forms.ComboBox dbcPteNoEnregPrdTypeEcritureNam;
        internal System.Windows.Forms.CheckBox chkPtePrestationLieeLogicielComptabiliteTP;
        internal System.Windows.Forms.CheckBox chkPtePrestationLieeLogicielComptabiliteBULI;
        internal System.Windows.Forms.Button cmdAideChkPtePrestationLieeLogicielComptabiliteTP;
        internal System.Windows.Forms.Button cmdAideChkPtePrestationLieeLogicielComptabiliteBULI;
        internal System.Windows.Forms.Button cmdAideGrpPteNoEnregPrdTypeEcritureNam;
        internal System.Windows.Forms.Button cmdAideChkPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis;
        internal System.Windows.Forms.CheckBox chkPtePRIBERELIssuPrestationsARegrouperFromDimTravailDevis;
        internal System.Windows.Forms.MenuStrip menuStripGestCodeProd01;
        internal System.Windows.Forms.ToolStripMenuItem FichierToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuFermerToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuTraitementsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuReafficherDonneesToolStripMenuItem;
        /// <summary>
        /// The field name contains a non-ASCII letter. C# accepts it, but searches or tools limited
        /// to ASCII will not match it.
        /// </summary>
        internal System.Windows.Forms.ToolStripMenuItem ParamètresToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuChoixDesCouleursToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuAddFamilleToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuSupprimerProduitsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuRenommerProduitsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuAddFamilleTPToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuAddFamilleFDToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuSupprimerProduitsTPToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuSupprimerProduitsFDToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuRenommerProduitsTPToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem mnuRenommerProduitsFDToolStripMenuItem;
        internal System.Windows.Forms.Button cmdReafficherTarifTarifDegr;
        internal System.Windows.Forms.Button cmdReafficherPeriodeTarifDegr;
        internal System.Windows.Forms.Button cmdReafficherPeriodeTarifVolu;
        internal System.Windows.Forms.Button cmdReafficherTarifTarifVolu;
        internal System.Windows.Forms.Button cmdReafficherPeriodeActiviteEntDos;
        internal System.Windows.Forms.Button cmdReafficherPeriodeActiviteAllEntAllDos;
        internal System.Windows.Forms.Button cmdReafficherPeriodeHistoDos;
        internal System.Windows.Forms.Button cmdReafficherActivitePack;
        internal System.Windows.Forms.Button cmdReafficherActiviteQualitat;
        internal System.Windows.Forms.Button cmdReafficherProduitCategComptable;
        internal System.Windows.Forms.Button cmdReafficherPrestationsProdRegrpt;
        internal System.Windows.Forms.Button cmdRazPeriodeTarifVolu;
        internal System.Windows.Forms.Button cmdRazPeriodeTarifDegr;
        internal System.Windows.Forms.Button cmdRazPeriodeActiviteEntDos;
        internal System.Windows.Forms.Button cmdRazPeriodeActiviteAllEntAllDos;
        internal System.Windows.Forms.Button cmdRazPeriodeHistoDos;
        internal System.Windows.Forms.Button cmdRazActivitePack;
        internal System.Windows.Forms.Button cmdRazActiviteQualitat;
        internal System.Windows.Forms.Button cmdRazPrestationsProdRegrpt;
        internal System.Windows.Forms.TabPage tabPageDistanceKM;
        internal System.Windows.Forms.GroupBox grpGridDistKmSiteDoss;
        internal System.Windows.Forms.GroupBox grpDistanceKMAllEntAllColl;
        public System.Windows.Forms.Label lblAideDistanceKMAllEntAllColl;
        internal System.Windows.Forms.Label Label36;
        public System.Windows.Forms.TextBox txtDistanceKilomAllEntAllColl;
        public System.Windows.Forms.Label lblAideDistanceKMGridSiteGeo;
        internal System.Windows.Forms.Button cmdRazGridDistKmSiteDoss;
        internal System.Windows.Forms.Button cmdReafficherGridDistKmSiteDoss;
        internal System.Windows.Forms.Button cmdAjoutLineDistKmSiteDoss;
        internal System.Windows.Forms.Button cmdSupprLineDistKmSiteDoss;
        internal System.Windows.Forms.Label Label35;
        /// <summary>
        /// Unlike the other controls, this check box carries no type prefix in its name. Code that
        /// finds controls by prefix will not match it.
        /// </summary>
        internal System.Windows.Forms.CheckBox ConcatActiviteLibelle;

        #endregion "Controls"

        }
    }
