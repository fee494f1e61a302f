/*
 * Windows Forms dialog for invoice print settings. It sets option buttons from values in the GI
 * section of the local CoalaIni file. For the node selected in trvGroupesModele, it writes the
 * chosen model names and image file name to a SQL Server table through ADO. It also hosts an
 * editable per-year counter grid. Each save or validation builds a fresh StruModeleCrw through
 * RensStruModeleCrwFrm, which points it at the tree view, both grids and two checkbox states. Row
 * and cell validation on the year grid are gated by flags: checks are skipped while the grid is
 * being reloaded, after focus has left it, and during row validation itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BillingDAO.Forms
{
	public partial class FrmParamEditionFactures01 : System.Windows.Forms.Form
	{

        #region "Déclaration des constantes, variables et tableaux"

        /// <summary>
        /// Query helper built once in the constructor from the same argument and class objects as
        /// every other helper on this form.
        /// </summary>
        private readonly BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01;
        /// <summary>
        /// Model helper used by LoadOneDbcComboModeleFactureFrm to fill a combo with the available
        /// invoice models.
        /// </summary>
        private readonly BillingDAO.ImprModeleFactAndMP100.ModelisationFacture01 ModelisationFacture01;
        private readonly BillingDAO.ImprModeleFactAndMP100.ModelisationFacture02 ModelisationFacture02;
        /// <summary>
        /// Built in the constructor from the shared argument and class objects; readonly, so it
        /// keeps that one instance for the form's lifetime.
        /// </summary>
        private readonly BillingDAO.Libraries.ParamPaysEntiteImprFact ParamPaysEntiteImprFact;
        /// <summary>
        /// True once focus has left the year grid and false again when it regains focus;
        /// RowValidating skips its checks while this is true, so leaving the grid does not trap the
        /// user on an invalid row.
        /// </summary>
        private bool gbLeaveDtgGridNuPerAnnee;
        /// <summary>
        /// Raised for the whole of dtgViewForNuPerAnnee_RowValidating; the CellValidated event
        /// handler ignores cells while it is true, so cell-level processing does not run inside a
        /// row check.
        /// </summary>
        private bool gbRowValidatingDtgGridNuPerAnneeFrm;
        /// <summary>
        /// True only while LoadGridNuPerAnneeFrm refills the year grid; RowValidating ignores the
        /// validation events that the reload itself raises.
        /// </summary>
        private bool gbLoadDtgGridNuPerAnneeFrm;
        /// <summary>
        /// Combo helper built in the constructor.
        /// </summary>
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboFactures;
        private bool gbCtrlComboModeles;
        private string CodePaysAutreEntiteGE;

        #endregion

        #region "Contrôles de la fenêtre"

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.TabPage tabPagePaysMode;
        internal System.Windows.Forms.TabPage tabPageModifModeles;
        internal System.Windows.Forms.GroupBox grpModelisationModifModele;
        internal System.Windows.Forms.Button cmdOuvrirDesignerModel;
        public System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.ComboBox dbcListeFactures;
        public System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label lblModeleFactureForModification;
        internal System.Windows.Forms.ComboBox dbcModeleFactureForModification;
        internal System.Windows.Forms.TabPage tabPageModelesGroupes;
        public System.Windows.Forms.Label lblModelisationFactureModeleGroupe;
        internal System.Windows.Forms.GroupBox grpDescrFilesXmlForModelisation;
        public System.Windows.Forms.TextBox txtPathForFilesXmlDescription;
        public System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.Button cmdGenererDescrModeleXml;
        public System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Button cmdQuitter;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.GroupBox GrpChoixTypeNumerotation;
        internal System.Windows.Forms.GroupBox GrpDonneesNumPerso;
        internal System.Windows.Forms.GroupBox GrpNuPerParamGeneraux;
        public System.Windows.Forms.Label label1;
        internal System.Windows.Forms.GroupBox GrpNuPerFormatAnnee;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label2;
        internal System.Windows.Forms.GroupBox GrpNuPerNumerotationParMoisAnnee;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label label18;
        public System.Windows.Forms.Label label20;
        public System.Windows.Forms.Label label21;
        public System.Windows.Forms.Label label22;
        public System.Windows.Forms.Label label23;
        public System.Windows.Forms.Label label24;
        public System.Windows.Forms.Label label25;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.Label label26;
        /// <summary>
        /// Read by RensStruModeleCrwFrm into bChkNuPerAffAllYears, so each grid load or check sees
        /// the current tick state.
        /// </summary>
        private System.Windows.Forms.CheckBox ChkNuPerAffAllYears;
        /// <summary>
        /// Read by RensStruModeleCrwFrm into bChkNuPerAffAllMonths.
        /// </summary>
        private System.Windows.Forms.CheckBox ChkNuPerAffAllMonths;
        /// <summary>
        /// Its Text is quoted at the start of the help message built in
        /// CmdAideChkNuPerObligationLegaleRespectee_Click.
        /// </summary>
        internal System.Windows.Forms.Button CmdAideChkNuPerObligationLegaleRespectee;

        #endregion

        //********************************************************************
        //Constructeur
        //********************************************************************	
        public FrmParamEditionFactures01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            //Mémoriser les classes
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Every helper receives the same two references passed to the constructor. They are
            // created before InitializeComponent, and handlers are attached after it, because the
            // controls exist only once InitializeComponent has run.
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(ArgumentsDAO, ClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            ModelisationFacture01 = new ImprModeleFactAndMP100.ModelisationFacture01(myArgumentsDAO, myClassesDAO);
            ModelisationFacture02 = new ImprModeleFactAndMP100.ModelisationFacture02(myArgumentsDAO, myClassesDAO);
            ParamPaysEntiteImprFact = new Libraries.ParamPaysEntiteImprFact(myArgumentsDAO, myClassesDAO);
            clsForDataComboFactures = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            //
            InitializeComponent();
            //
            Icon = EnumResources.copieTableSqlSvr;
            //
            Load += FrmParamEditionFactures01_Load;
            //
            optImprFactMod.CheckedChanged += optImprFactMod_CheckedChanged;
            // Each print-mode option button has its own CheckedChanged handler;
            // AffChoixImpressionFactureFrm sets one of these three, which raises these events.
            optImprFactPS.CheckedChanged += optImprFactPS_CheckedChanged;
            optImprFactChoix.CheckedChanged += optImprFactChoix_CheckedChanged;
            //
            optGenerPDF_Modelisation.CheckedChanged += optGenerPDF_Modelisation_CheckedChanged;
            // The two PDF option buttons, set by AffChoixGenererFacturePDFFrm.
            optGenerPDF_PS.CheckedChanged += optGenerPDF_PS_CheckedChanged;
            //
            SetHandlersoOptZoneGeoFrm();
            // Wires the geographic-zone option buttons and the numbering controls through their
            // own setup methods.
            SetHandlersNumerotationFacturesFrm();
            //
            dbcModeleFactureImpFactDocPrincipGroupe.SelectedValueChanged += dbcModeleFactureImpFactDocPrincipEntite_SelectedValueChanged;
            dbcModeleFactureImpFactAnnexeGroupe.SelectedValueChanged += dbcModeleFactureImpFactAnnexeEntite_SelectedValueChanged;
            dbcModeleFactureImpFactEcheancierGroupe.SelectedValueChanged += dbcModeleFactureImpFactEcheancierEntite_SelectedValueChanged;
            cmdOuvrirDesignerModel.Click += cmdOuvrirDesignerModel_Click;
            cmdSupprFileFactureImageModGroupe.Click += cmdSupprFileFactureImageModGroupe_Click;
            cmdEmplacementFileFactureImageModGroupe.Click += cmdEmplacementFileFactureImageModEntite_Click;
            trvGroupesModele.AfterSelect += trvGroupesModele_AfterSelect;
            cmdGenererDescrModeleXml.Click += cmdGenererDescrModeleXml_Click;
            cmdQuitter.Click += cmdQuitter_Click;
            //
            txtImprFactLenghtMaxiLigneFacture.Validated += txtImprFactLenghtMaxiLigneFacture_Validated;
            txtImprFactLenghtMaxiLigneFacture.Validating += txtImprFactLenghtMaxiLigneFacture_Validating;
        }

        //Masquer ou afficher le groupbox du choix des modèles de factures
        private void AffGrpForChoixModeleCrwFrm(bool bAffArg)
        {
            // Both group boxes are shown or hidden together, so the image choice and the model
            // choice are always visible as a pair.
            grpModeleGroupeChoixImage.Visible = bAffArg;
            grpModeleGroupeChoixModeles.Visible = bAffArg;
        }

        //Afficher le choix pour l'impression des factures
        private void AffChoixImpressionFactureFrm(ref ConstantsTypes.StruModeleCrw strModeleCrwArg)
        {
            // Reads key IMPRESSIONFACTURE from section GI. UCase makes the match case-insensitive,
            // so "mod" checks optImprFactMod. An empty or unknown value falls back to
            // optImprFactPS.
            switch (Strings.UCase(ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("GI", "IMPRESSIONFACTURE")))
            {
                case "PS":
                    optImprFactPS.Checked = true;
                    break;
                case "MOD":
                    optImprFactMod.Checked = true;
                    break;
                case "CHOIX":
                    optImprFactChoix.Checked = true;
                    break;
                default:
                    optImprFactPS.Checked = true;
                    break;
            }
        }

        //Afficher le choix pour l'impression des factures en PDF
        private void AffChoixGenererFacturePDFFrm(ref ConstantsTypes.StruModeleCrw strModeleCrwArg)
        {
            // Same pattern for key GENERERPDFFACTURE, but with only two choices: "MOD" checks the
            // modelisation button, and anything else, including "CHOIX", checks optGenerPDF_PS.
            switch (Strings.UCase(ClassesDAO.CoalaIni.szGetStringValueOnLocalBinCoalaIni("GI", "GENERERPDFFACTURE")))
            {
                case "PS":
                    optGenerPDF_PS.Checked = true;
                    break;
                case "MOD":
                    optGenerPDF_Modelisation.Checked = true;
                    break;
                default:
                    optGenerPDF_PS.Checked = true;
                    break;
            }
        }

        //Enregistrer le path de l'image groupe
        private void EnregistrerPathBaseFileFactureGroupeFrm()
        {
            // A new StruModeleCrw is built and filled on each call, so the save works from the
            // current tree and grid state rather than from a cached copy.
            var strModeleCrw = new ConstantsTypes.StruModeleCrw(ArgumentsDAO, ClassesDAO);
            RensStruModeleCrwFrm(ref strModeleCrw);
            // Takes the record data stored in the Tag of the selected tree node; a node must be
            // selected when this runs.
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelectedModeleFrm();
            //
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleCrw.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            //
            strGestionHistoEntCol.strGra.vlGraNoEnregGrp = strGestionHistoEntCol.strGrp.vlGrpNoEnreg;
            // The group number is copied into the lookup key first, so bRechEnregTableGroupeAutre
            // searches for the row linked to the group of the selected node.
            ClassesDAO.RechEnregTables.bRechEnregTableGroupeAutre(strModeleCrw.strArg, strGestionHistoEntCol.strGra);
            // Each of the three model names is read from its combo through the same library
            // helper, which works from the combo's text.
            strGestionHistoEntCol.strGra.vszGraImprFactModeleNameFactureXml = ClassesDAO.Library.szRenvContenuDbComboWithTextAndPointInterrogation(dbcModeleFactureImpFactDocPrincipGroupe);
            strGestionHistoEntCol.strGra.vszGraImprFactModeleNameAnnexeXml = ClassesDAO.Library.szRenvContenuDbComboWithTextAndPointInterrogation(dbcModeleFactureImpFactAnnexeGroupe);
            strGestionHistoEntCol.strGra.vszGraImprFactModeleNameEcheancierXml = ClassesDAO.Library.szRenvContenuDbComboWithTextAndPointInterrogation(dbcModeleFactureImpFactEcheancierGroupe);
            // The image file name is taken from the text box and passed through
            // vszRenvoieVariantChaine with true before being stored.
            strGestionHistoEntCol.strGra.vszGraImprFactModeleNameFileImage = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFileNameFactureImageModGroupe.Text, true);
            //
            strGestionHistoEntCol.strGra.vlGraNoEnregGrp = strGestionHistoEntCol.strGrp.vlGrpNoEnreg;
            // Both the group number and the group GUID are set on the record before the update, so
            // the rewritten row stays linked to its group. The connection opened above is then
            // closed with the strTbaSql of the same argument struct.
            strGestionHistoEntCol.strGra.vszGraRefGuidGrp = strGestionHistoEntCol.strGrp.vszGrpGuid;
            ReecritAjoutEnreg01.bUpdateEnregTableGroupeAutre(ref strModeleCrw.strArg, ref strGestionHistoEntCol.strGra, ref strGestionHistoEntCol.strGrp);
            //
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleCrw.strArg.strTbaSql);
        }

        //Enregistrer le path de l'image DP (Dossier Permanent)
        private void EnregistrerPathBaseFileFactureEntiteFrm()
        {
            // Same flow as the group save, but it targets the dossier record (strDot) linked to
            // the selected node's dossier (strDos).
            var strModeleCrw = new ConstantsTypes.StruModeleCrw(ArgumentsDAO, ClassesDAO);
            RensStruModeleCrwFrm(ref strModeleCrw);
            ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntCol = strRenvStruGestionHistoEntColNodeSelectedModeleFrm();
            //
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleCrw.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            //
            strGestionHistoEntCol.strDot.vlDotNoEnregDos = strGestionHistoEntCol.strDos.vlDosNoEnreg;
            // The lookup key is the dossier record number, set just before
            // bRechEnregTableDossierTerWithNoEnregDos is called.
            ClassesDAO.RechEnregTables.bRechEnregTableDossierTerWithNoEnregDos(strModeleCrw.strArg, strGestionHistoEntCol.strDot);
            // The model names and image file name are read from the same group-level combos and
            // text box as in EnregistrerPathBaseFileFactureGroupeFrm.
            strGestionHistoEntCol.strDot.vszDotImprFactModeleNameFactureXml = ClassesDAO.Library.szRenvContenuDbComboWithTextAndPointInterrogation(dbcModeleFactureImpFactDocPrincipGroupe);
            strGestionHistoEntCol.strDot.vszDotImprFactModeleNameAnnexeXml = ClassesDAO.Library.szRenvContenuDbComboWithTextAndPointInterrogation(dbcModeleFactureImpFactAnnexeGroupe);
            strGestionHistoEntCol.strDot.vszDotImprFactModeleNameEcheancierXml = ClassesDAO.Library.szRenvContenuDbComboWithTextAndPointInterrogation(dbcModeleFactureImpFactEcheancierGroupe);
            strGestionHistoEntCol.strDot.vszDotImprFactModeleNameFileImage = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFileNameFactureImageModGroupe.Text, true);
            //
            strGestionHistoEntCol.strDot.vlDotNoEnregDos = strGestionHistoEntCol.strDos.vlDosNoEnreg;
            // Number and GUID link the record to its dossier before bUpdateEnregTableDossierTer,
            // which is called with EnumCloseDatabase.Yes, unlike the group save that uses
            // ReecritAjoutEnreg01.
            strGestionHistoEntCol.strDot.vszDotRefGuidDos = strGestionHistoEntCol.strDos.vszDosGuid;
            ClassesDAO.UpdateTables03.bUpdateEnregTableDossierTer(ref strGestionHistoEntCol.strDot, ref strGestionHistoEntCol.strDos, ConstantsTypes.EnumCloseDatabase.Yes);
            //
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleCrw.strArg.strTbaSql);
        }

        //Charger un modèle de combo
        private void LoadOneDbcComboModeleFactureFrm(ref ConstantsTypes.StruArg strArgArg, ref ComboBox dbcComboArg, string szDescrModeleArg, string szNomModeleArg, bool bAffMessErrArg)
        {
            //Remplir la liste avec les modèles correspondant au tiers sélectionné dans la combo
            if (ModelisationFacture01.bLoadDbcComboListeModeles(ref strArgArg, ref dbcComboArg, szNomModeleArg))
            {
                //Afficher le modèle
                dbcComboArg.Text = ClassesDAO.CopyLibrary.szNullVide(szNomModeleArg);
            }
            else
            {
                //Afficher un message d'erreur si le modèle n'existe plus
                if (bAffMessErrArg)
                {
                    // Reached only when bLoadDbcComboListeModeles returns false and the caller
                    // asked for messages. The message combines the caller's description with the
                    // stored model name as returned by szNullVide. On success, the combo text is
                    // instead set to that same model name.
                    string szMess = "Impression des factures avec la modélisation. " + szDescrModeleArg + ".\r\n";
                    szMess += "Le modèle de facture choisi pour cette entité (";
                    szMess += ClassesDAO.CopyLibrary.szNullVide(szNomModeleArg) + "), ";
                    szMess += "n'existe plus.\r\n";
                    //
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Application de facturation");
                }
            }
        }

        //Renvoyer la structure strGestionHistoEntCol du node sélectionné
        private ConstantsTypes.StruGestionHistoEntCol strRenvStruGestionHistoEntColNodeSelectedModeleFrm()
        {
            // The initial value is replaced straight away by a cast of the selected node's Tag. A
            // null SelectedNode throws, and a Tag of another type throws InvalidCastException.
            var strGestionHistoEntCol = new ConstantsTypes.StruGestionHistoEntCol(ArgumentsDAO, ClassesDAO);
            //
            strGestionHistoEntCol = (ConstantsTypes.StruGestionHistoEntCol)trvGroupesModele.SelectedNode.Tag;
            return strGestionHistoEntCol;
        }

        //Renseigner la structure strModeleCrw du modèle à imprimer
        private void RensStruModeleCrwFrm(ref ConstantsTypes.StruModeleCrw strModeleCrwArg)
        {
            //Initialiser la structure strModeleCrwCompta
            strModeleCrwArg.Initialize();
            //
            //Renseigner les bases ADO, Dossier et autres
            strModeleCrwArg.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            //
            //Renseigner le contrôle treeView
            strModeleCrwArg.trvTreeViewModele = trvGroupesModele;
            //
            strModeleCrwArg.grdDataGridNuPerMois = dtgGridNuPerMois;
            // Both counter grids are handed over so that the NuPerCpteurMois01 and
            // NuPerCpteurAnnee01 helpers act on this form's own controls.
            strModeleCrwArg.grdDataGridNuPerAnnee = dtgGridNuPerAnnee;
            //
            strModeleCrwArg.bChkNuPerAffAllMonths = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkNuPerAffAllMonths, false));
            strModeleCrwArg.bChkNuPerAffAllYears = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkNuPerAffAllYears, false));
        }

        /// <summary>
        /// Shows contextual help for the legal-obligation checkbox. Control texts are read at run
        /// time, so the message follows the current captions of the button and the numbering tab.
        /// </summary>
        private void CmdAideChkNuPerObligationLegaleRespectee_Click(object sender, EventArgs e)
        {
            string szMess = "Case à cocher '" + CmdAideChkNuPerObligationLegaleRespectee.Text + "' " + System.Environment.NewLine;
            szMess += "Si elle est décochée, alors l'utilisateur ne verra pas les options 'Activer la facture', ";
            szMess += "'Désactiver la facture', 'Activer les factures', 'Désactiver les factures'. ";
            szMess += "A l'impression, les factures seront verrouillées et scellées.";
            szMess += System.Environment.NewLine;
            szMess += "Si elle est cochée, les menus développés pour les clients localisés 'Maroc' ou ayant comme monnaie ";
            szMess += "XAF ou XOF, seront visibles. ";
            szMess += "A l'impression, les factures seront verrouillées mais pas scellées.";
            szMess += System.Environment.NewLine;
            szMess += "Dans les deux cas, les factures seront numérotées selon les paramètres saisis dans l'onglet '" + TabPageNumFact.Text + "'.";
            //
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMess);
        }

        //Charger le tableau des NuPer Mois
        private void LoadGridNuPerMoisFrm(ref ConstantsTypes.StruModeleCrw strModeleCrwArg)
        {
            // The month-grid flag is raised before the helper fills the grid and lowered after it,
            // mirroring LoadGridNuPerAnneeFrm.
            gbLoadDtgGridNuPerMoisFrm = true;
            //
            ClassesDAO.NuPerCpteurMois01.ChargerTableauGeneriqueForNuPerCompteurMoisForForm(ref strModeleCrwArg);
            //
            gbLoadDtgGridNuPerMoisFrm = false;
        }

        //Charger le tableau des NuPer Années
        private void LoadGridNuPerAnneeFrm(ref ConstantsTypes.StruModeleCrw strModeleCrwArg)
        {
            // gbLoadDtgGridNuPerAnneeFrm stays true for the whole fill, so any RowValidating
            // raised by the reload is ignored.
            gbLoadDtgGridNuPerAnneeFrm = true;
            //
            ClassesDAO.NuPerCpteurAnnee01.ChargerTableauGeneriqueForNuPerCompteurAnneeForForm(ref strModeleCrwArg);
            //
            gbLoadDtgGridNuPerAnneeFrm = false;
        }

        /// <summary>
        /// This and the next four handlers pass sender and event args unchanged to the
        /// DataGridView01 helper, which holds the shared grid editing and formatting behaviour.
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged(System.Object sender, System.EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged(sender, e);
        }

        private void dtgDataGridView_PreviewKeyDown(System.Object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown(sender, e);
        }

        private void dtgDataGridView_CellLeave(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave(sender, e);
        }

        private void dtgDataGridView_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting(sender, e);
        }

        private void dtgDataGridView_CellParsing(object sender, System.Windows.Forms.DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }

        /// <summary>
        /// Focus is back in the year grid, so row checks apply again.
        /// </summary>
        private void dtgViewForNuPerAnnee_GotFocus(object sender, System.EventArgs e)
        {
            gbLeaveDtgGridNuPerAnnee = false;
        }

        /// <summary>
        /// Focus has left the year grid; the next RowValidating is not checked.
        /// </summary>
        private void dtgViewForNuPerAnnee_Leave(Object sender, EventArgs e)
        {
            gbLeaveDtgGridNuPerAnnee = true;
        }

        //Recharger le tableau
        private void RechargerTableauForNuPerAnneeFrm(ref ConstantsTypes.StruModeleCrw strModeleCrwArg)
        {
            //Recharger le tableau
            if (strModeleCrwArg.bRechargerTableauNuPerAnnee)
            {
                // Reloads only when the last NuPerCpteurAnnee01 call set
                // bRechargerTableauNuPerAnnee.
                LoadGridNuPerAnneeFrm(ref strModeleCrwArg);
            }
        }

        private void dtgViewForNuPerAnnee_RowValidating(System.Object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs args)
        {
            // Raised first so that the CellValidated event handler ignores cells while this row is
            // being checked; it is lowered at the end of the handler.
            gbRowValidatingDtgGridNuPerAnneeFrm = true;
            //
            //Gérer l'événement uniquement s'il s'agit de la fenêtre de saisie
            if (!gbLeaveDtgGridNuPerAnnee && !gbLoadDtgGridNuPerAnneeFrm)
            {
                // The check runs only when focus is still in the grid and no reload is in
                // progress.
                var strModeleCrw = new ConstantsTypes.StruModeleCrw(ArgumentsDAO, ClassesDAO);
                RensStruModeleCrwFrm(ref strModeleCrw);
                //
                //Tester les données de la ligne
                bool bTestOneLineForForNuPerCompteurAnnee = ClassesDAO.NuPerCpteurAnnee01.bTesterOneLineForForNuPerCompteurAnnee(ref strModeleCrw, args.RowIndex, true);
                //
                //Recharger le tableau
                RechargerTableauForNuPerAnneeFrm(ref strModeleCrw);
                //
                if (!bTestOneLineForForNuPerCompteurAnnee && !strModeleCrw.bRechargerTableauNuPerAnnee)
                {
                    //Se positionner sur la ligne avec l'erreur dans le tableau
                    args.Cancel = true;
                    // The row is held only when the test failed and no reload was requested.
                    // Cancel keeps the user on the row, and the current cell moves to the column
                    // index returned in lNoZoneInError.
                    DataGridView01.SetCurrentRowAndCurrentCell(ref dtgGridNuPerAnnee, args.RowIndex, strModeleCrw.lNoZoneInError, true);
                }
            }
            //
            gbRowValidatingDtgGridNuPerAnneeFrm = false;
        }

        /// <summary>
        /// Shared body for cell validation: it builds a fresh struct, lets NuPerCpteurAnnee01
        /// process the cell at the given row and column, then reloads the grid if asked.
        /// </summary>
        private void dtgViewForNuPerAnnee_CellValidated(int lRowIndexArg, int lColumnIndexArg)
        {
            var strModeleCrw = new ConstantsTypes.StruModeleCrw(ArgumentsDAO, ClassesDAO);
            RensStruModeleCrwFrm(ref strModeleCrw);
            //
            ClassesDAO.NuPerCpteurAnnee01.dtgViewForNuPerCompteurAnneeCellValidated01(ref strModeleCrw, lRowIndexArg, lColumnIndexArg);
            //
            //Recharger le tableau
            RechargerTableauForNuPerAnneeFrm(ref strModeleCrw);
        }
        /// <summary>
        /// Event entry point. It does nothing while a row check is running, and skips the empty
        /// new-row line at the bottom of the grid, so only real rows reach the helper.
        /// </summary>
        private void dtgViewForNuPerAnnee_CellValidated(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (!gbRowValidatingDtgGridNuPerAnneeFrm)
            {
                //Dernière ligne du DataGridView
                if (((Libraries.CustomDataGridView)sender).Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }
                dtgViewForNuPerAnnee_CellValidated(e.RowIndex, e.ColumnIndex);
            }
        }
        /// <summary>
        /// Creates the year grid once, docked to fill its panel, and wires events once per group,
        /// each group guarded by its own flag, so repeated calls neither recreate the grid nor
        /// subscribe handlers twice.
        /// </summary>
        private void AddDataGridNuPerAnnee()
        {
            if (!gbCreateDtgGridNuPerAnnee)
            {
                dtgGridNuPerAnnee = new Libraries.CustomDataGridView(ArgumentsDAO, ClassesDAO);
                this.Controls.Add(dtgGridNuPerAnnee);
                PanelDtgNuPerCompteurAnnee.Controls.Add(dtgGridNuPerAnnee);
                //
                dtgGridNuPerAnnee.Dock = DockStyle.Fill;
                dtgGridNuPerAnnee.Location = new Point(2, 2);
                dtgGridNuPerAnnee.Margin = new Padding(3, 3, 3, 3);
                dtgGridNuPerAnnee.Size = new Size(700, 550);
                //
                gbCreateDtgGridNuPerAnnee = true;
            }
            //
            //Evénements
            if (!gbAssociationEvenements01DtgGridNuPerAnneeFrm)
            {
                // Editing and formatting handlers are attached whatever the user's rights are.
                dtgGridNuPerAnnee.CurrentCellDirtyStateChanged += dtgGrid_CurrentCellDirtyStateChanged;
                dtgGridNuPerAnnee.PreviewKeyDown += dtgDataGridView_PreviewKeyDown;
                dtgGridNuPerAnnee.CellLeave += dtgDataGridView_CellLeave;
                dtgGridNuPerAnnee.CellFormatting += dtgDataGridView_CellFormatting;
                dtgGridNuPerAnnee.CellParsing += dtgDataGridView_CellParsing;
                gbAssociationEvenements01DtgGridNuPerAnneeFrm = true;
            }
            //
            //Tester les droits de l'utilisateur
            if (bDroitModifDtgGridCompteurMoisAnnee(ConstantsTypes.Enums.EnumSansTestObligRespectee.No))
            {
                // Validation and focus handlers are attached only when the user has modification
                // rights, so without rights no row or cell checks run.
                if (!gbAssociationEvenements02DtgGridNuPerAnneeFrm)
                {
                    dtgGridNuPerAnnee.CellValidated += dtgViewForNuPerAnnee_CellValidated;
                    dtgGridNuPerAnnee.RowValidating += dtgViewForNuPerAnnee_RowValidating;
                    dtgGridNuPerAnnee.Leave += dtgViewForNuPerAnnee_Leave;
                    dtgGridNuPerAnnee.GotFocus += dtgViewForNuPerAnnee_GotFocus;
                    gbAssociationEvenements02DtgGridNuPerAnneeFrm = true;
                }
                //
                //Tester si les compteurs dossiers doivent être verrouillés
                if (ClassesDAO.CoalaIni.bGetBooleanValueOnLocalBinCoalaIni("GI", "MA_VERR_COMPTEURS"))
                {
                    // Key MA_VERR_COMPTEURS in section GI locks the grid even for users with
                    // modification rights.
                    dtgGridNuPerAnnee.ReadOnly = true;
                }
                else
                {
                    dtgGridNuPerAnnee.ReadOnly = false;
                }
            }
            else
            {
                // Without rights the grid is always read-only.
                dtgGridNuPerAnnee.ReadOnly = true;
            }
        }

        /// <summary>
        /// Focus is back in the month grid, so its leave flag is cleared, as is done for the year
        /// grid.
        /// </summary>
        private void dtgViewForNuPerMois_GotFocus(Object sender, EventArgs e)
        {
            gbLeaveDtgGridNuPerMois = false;
        }
    }
}
