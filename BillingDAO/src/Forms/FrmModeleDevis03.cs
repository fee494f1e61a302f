/*
 * Builds a modal dialog where the user chooses which data of quote models to update, and whether
 * to update every prestation or only one picked through a product selector. The caller builds the
 * form with the shared argument and library objects and shows it. Afterwards it reads gbValiderFrm
 * and, when that is true, the public gb* flags and gvlNoEnregPrdResult. Load resets the result
 * state, and cmdValider_Click copies every check box into those flags and closes only when the
 * prestation choice holds together. cmdAnnuler_Click closes with gbValiderFrm false,
 * cmdSelectPrestation_Click runs the product chooser inside an opened database connection, and
 * cmdToutSelectionner_Click toggles the data check boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public class FrmModeleDevis03 : Form
    {
        #region "Membres de la classe"

        /// <summary>
        /// Result flags, one per check box in grpChoixDonnees, written only by cmdValider_Click.
        /// Cancel does not reset them, so a caller must test gbValiderFrm before trusting them.
        /// </summary>
        public bool gbPrestationModeValorisation;
        public bool gbPrestationTypeEcriture;
        public bool gbPrestationTypeFacture;
        public bool gbPrestationProduitRegroupement;
        public bool gbPrestationQualification;
        public bool gbPrestationDevisNonFacturable;
        public bool gbPrestationLieeLogicielComptabilite;
        public bool gbPrestationEffectueeParClientDevis;
        public bool gbPrestationVisibleInDimTravailDevis;
        public bool gbPrestationQuantieme;
        public bool gbPrestationQteForfaitActivite;
        public bool gbPrestationForfaitActivite;
        public bool gbPrestationNombre;
        public bool gbPrestationCollaborateur;
        public bool gbPrestationPeriodicite;
        public bool gbPrestationNombreSecondesParOperationDevis;
        public bool gbPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis;
        public bool gbPrestationValorProdRegrpt;
        public bool gbPrestationCritereQualitat;
        public bool gbCritQualitatCoefficient;
        /// <summary>
        /// Mirror the three "Mettre à jour..." check boxes (prestations, dimensionnement du
        /// travail, critères qualitatifs), again filled only on validation.
        /// </summary>
        public bool gbMajPrestationsResult;
        public bool gbMajDimTravResult;
        public bool gbMajQualitatResult;
        /// <summary>
        /// Record number of the prestation picked through the chooser. Load, Cancel and the "all
        /// prestations" option set it back to null, so a non-null value means one specific
        /// prestation was chosen and validated.
        /// </summary>
        public Nullable<int> gvlNoEnregPrdResult;
        /// <summary>
        /// True only after a validation whose checks passed; callers use it to tell Valider from
        /// Annuler or from closing the window.
        /// </summary>
        public bool gbValiderFrm;
        /// <summary>
        /// State of the "Tout sélectionner" toggle. When true, the next click checks every data
        /// box, and when false it clears them. It starts true in Load, matching the button's
        /// designer text.
        /// </summary>
        bool gbSelectionnerFrm;

        /// <summary>
        /// Designer container, disposed in Dispose only when it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public Button cmdSelectPrestation;
        internal System.Windows.Forms.TextBox txtLibelleCategorie;
        internal System.Windows.Forms.GroupBox grpPrestationSelectionnee;
        internal System.Windows.Forms.TextBox txtLibellePrestation;
        internal System.Windows.Forms.RadioButton optMajOnePrestation;
        internal System.Windows.Forms.RadioButton optMajAllPrestations;
        internal System.Windows.Forms.GroupBox grpChoixPrestations;
        internal System.Windows.Forms.CheckBox chkCritQualitatCoefficient;
        internal System.Windows.Forms.CheckBox chkPrestationCritereQualitat;
        internal System.Windows.Forms.Button cmdToutSelectionner;
        internal System.Windows.Forms.CheckBox chkPrestationValorProdRegrpt;
        internal System.Windows.Forms.CheckBox chkPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis;
        internal System.Windows.Forms.CheckBox chkPrestationNombreSecondesParOperationDevis;
        internal System.Windows.Forms.CheckBox chkPrestationModeValorisation;
        internal System.Windows.Forms.CheckBox chkPrestationTypeEcriture;
        internal System.Windows.Forms.CheckBox chkPrestationTypeFacture;
        internal System.Windows.Forms.CheckBox chkPrestationProduitRegroupement;
        internal System.Windows.Forms.Label lblTexteExplicatif;
        internal System.Windows.Forms.CheckBox chkPrestationQualification;
        internal System.Windows.Forms.CheckBox chkPrestationDevisNonFacturable;
        internal System.Windows.Forms.CheckBox chkPrestationLieeLogicielComptabilite;
        internal System.Windows.Forms.CheckBox chkPrestationEffectueeParClientDevis;
        internal System.Windows.Forms.CheckBox chkPrestationVisibleInDimTravailDevis;
        internal System.Windows.Forms.CheckBox chkPrestationQuantieme;
        internal System.Windows.Forms.CheckBox chkPrestationQteForfaitActivite;
        internal System.Windows.Forms.CheckBox chkPrestationForfaitActivite;
        internal System.Windows.Forms.GroupBox grpMajPrestaDimTrav;
        internal System.Windows.Forms.CheckBox chkMajQualitat;
        internal System.Windows.Forms.CheckBox chkMajPrestations;
        internal System.Windows.Forms.CheckBox chkMajDimTrav;
        internal System.Windows.Forms.CheckBox chkPrestationNombre;
        internal System.Windows.Forms.CheckBox chkPrestationCollaborateur;
        internal System.Windows.Forms.CheckBox chkPrestationPeriodicite;
        internal System.Windows.Forms.GroupBox grpChoixDonnees;
        internal System.Windows.Forms.Button cmdAnnuler;
        internal System.Windows.Forms.Button cmdValider;

        #endregion

        #region "Membres de Form1"

        /// <summary>
        /// Shared argument and library objects passed to the constructor and forwarded to the
        /// helpers and to the product chooser.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private BillingDAO.Others.GestionModeleDevis01 GestionModeleDevis01 { get; set; }

        #endregion

        #region "Constructeur et autres"

        #region "constructeur"

        /// <summary>
        /// InitializeComponent must run before the handlers are attached, because the buttons it
        /// subscribes to are created there and would still be null otherwise.
        /// </summary>
        public FrmModeleDevis03(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            GestionModeleDevis01 = new BillingDAO.Others.GestionModeleDevis01(ArgumentsDAO, ClassesDAO);
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;
            Load += FrmModeleDevis03_Load;
            cmdValider.Click += cmdValider_Click;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdSelectPrestation.Click += cmdSelectPrestation_Click;
            cmdToutSelectionner.Click += cmdToutSelectionner_Click;
        } 
	    #endregion

        private void FrmModeleDevis03_Load(object sender, EventArgs e)
        {
            // Load runs once before the form first appears, so any result a caller assigns before
            // showing the form is cleared here.
            gvlNoEnregPrdResult = default;
            gbValiderFrm = false;
            gbSelectionnerFrm = true;
            // Replaces the designer's placeholder text in the label with the text the helper
            // returns for this update mode.
            lblTexteExplicatif.Text = GestionModeleDevis01.szRenvTexteExplicatifMajModeleDevis(false);
        }

        /// <summary>
        /// Copies all 23 check boxes into the public flags first, then checks the prestation
        /// choice. An invalid choice still leaves the flags updated, but gbValiderFrm stays false
        /// and the form stays open.
        /// </summary>
        private void cmdValider_Click(object sender, EventArgs e)
        {
            bool lbOkChampObligatoire = true;
            string t;

            // Each check box goes through the same two library calls, which turn the box state
            // into the bool stored in the matching field.
            gbPrestationModeValorisation = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationModeValorisation, false));
            gbPrestationTypeEcriture = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationTypeEcriture, false));
            gbPrestationTypeFacture = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationTypeFacture, false));
            gbPrestationProduitRegroupement = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationProduitRegroupement, false));
            gbPrestationQualification = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationQualification, false));
            gbPrestationDevisNonFacturable = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationDevisNonFacturable, false));
            gbPrestationLieeLogicielComptabilite = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationLieeLogicielComptabilite, false));
            gbPrestationEffectueeParClientDevis = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationEffectueeParClientDevis, false));
            gbPrestationVisibleInDimTravailDevis = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationVisibleInDimTravailDevis, false));
            gbPrestationQuantieme = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationQuantieme, false));
            gbPrestationQteForfaitActivite = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationQteForfaitActivite, false));
            gbPrestationForfaitActivite = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationForfaitActivite, false));
            gbPrestationNombre = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationNombre, false));
            gbPrestationCollaborateur = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationCollaborateur, false));
            gbPrestationPeriodicite = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationPeriodicite, false));
            gbPrestationNombreSecondesParOperationDevis = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationNombreSecondesParOperationDevis, false));
            gbPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis, false));
            gbPrestationValorProdRegrpt = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationValorProdRegrpt, false));
            gbPrestationCritereQualitat = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPrestationCritereQualitat, false));
            gbCritQualitatCoefficient = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCritQualitatCoefficient, false));
            gbMajPrestationsResult = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMajPrestations, false));
            gbMajDimTravResult = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMajDimTrav, false));
            gbMajQualitatResult = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMajQualitat, false));

            // Mettre a jour toutes les prestations
            if (optMajAllPrestations.Checked)
            {
                // Choosing "all prestations" drops any prestation picked earlier with "...", so
                // the caller never gets back both a record number and the all-prestations mode.
                gvlNoEnregPrdResult = default;
                lbOkChampObligatoire = true;
            }

            // Mettre a jour  la prestation selectionnee
            if (optMajOnePrestation.Checked)
            {
                // With "one prestation" selected, the record number is tested through lNullZero
                // against 0. Because Load leaves it null, clicking Valider before picking anything
                // shows the message and keeps the dialog open.
                if (ClassesDAO.CopyLibrary.lNullZero(gvlNoEnregPrdResult) == 0)
                {
                    lbOkChampObligatoire = false;
                    t = "Sélectionner une prestation";
                    ClassesDAO.CopyLibrary.DialogMess(true, t, "Sage Gestion Cabinet Experts");
                }
                else
                {
                    lbOkChampObligatoire = true;
                }
            }

            // gbValiderFrm is set before Close so the caller sees true as soon as ShowDialog
            // returns.
            if (lbOkChampObligatoire == true)
            {
                gbValiderFrm = true;
                Close();
            }
        }

        /// <summary>
        /// Clears both results so a canceled dialog never reports a prestation or a validation,
        /// although the gb* data flags keep their earlier values.
        /// </summary>
        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            gvlNoEnregPrdResult = default;
            gbValiderFrm = false;
            Close();
        }

        /// <summary>
        /// Opens the product chooser modally and stores its choice. A cancel, or a choice without a
        /// record number, leaves the previous selection and its two text boxes unchanged.
        /// </summary>
        private void cmdSelectPrestation_Click(object sender, EventArgs e)
        {
            BillingDAO.ProduitsCategorie.ClsFrmChoixProduit01 frmChoixProduit01 = new BillingDAO.ProduitsCategorie.ClsFrmChoixProduit01(ArgumentsDAO, ClassesDAO);

            // Settings on the chooser select which products it lists and how it behaves. They are
            // assigned before RazElementsForResultat and before ShowDialog, so the dialog opens
            // with them applied.
            frmChoixProduit01.gEnumSaisieColumnCodeActiviteVpdFrm = BillingDAO.ConstantsTypes.EnumSaisieCodeActivite.Other;
            frmChoixProduit01.gbOpenDatabaseAdoVpdFrm = true;
            frmChoixProduit01.gbCloseDatabaseAdoVpdFrm = false;
            frmChoixProduit01.gbCategorieProductionVpdFrm = false;
            // car on veut toute les categories de facturation
            frmChoixProduit01.gbLibelleCategorieFamilleDeBaseVpdFrm = false;
            frmChoixProduit01.gviChoixLettreMissionVpdFrm = 2;
            frmChoixProduit01.gviChoixVerrouProduitVpdFrm = 1;
            frmChoixProduit01.gbWithProduitNullVpdFrm = false;
            // A choice is required inside the chooser, but its OK flag is still tested on return.
            frmChoixProduit01.gbChoixProduitObligatoireVpdFrm = true;

            // Enables every product-type filter of the chooser's selection object, including the
            // write-up, invoice, qualitative coefficient and pack kinds.
            frmChoixProduit01.gClsSelProd01VpdFrm.gbSelProdFD = true;
            frmChoixProduit01.gClsSelProd01VpdFrm.gbSelProdTP = true;
            frmChoixProduit01.gClsSelProd01VpdFrm.gbSelProdBU = true;
            frmChoixProduit01.gClsSelProd01VpdFrm.gbSelProdLI = true;
            frmChoixProduit01.gClsSelProd01VpdFrm.gbSelProdRC = true;
            frmChoixProduit01.gClsSelProd01VpdFrm.gbSelProdRF = true;
            frmChoixProduit01.gClsSelProd01VpdFrm.gbSelProdECRITURENAM = true;
            frmChoixProduit01.gClsSelProd01VpdFrm.gbSelProdFACTURENAM = true; // ici on veut tout car il va filtrer ensuite en fonction de la correspondance des cdcat de facturation
            frmChoixProduit01.gClsSelProd01VpdFrm.gbSelProdCOEFFQUALITATNAM = true;
            frmChoixProduit01.gClsSelProd01VpdFrm.gbSelProdRC = true;
            frmChoixProduit01.gClsSelProd01VpdFrm.gbSelProdRF = true;
            frmChoixProduit01.gClsSelProd01VpdFrm.gbSelProdPACKNAM = true;

            // The chooser's result structures and record numbers are emptied so that only what the
            // user picks in this session is read back below.
            frmChoixProduit01.clsChoixProduit01Frm.RazElementsForResultat();
            frmChoixProduit01.gvlNoEnregCafVpdFrm = default;
            frmChoixProduit01.gvlNoEnregPrdVpdFrm = default;


            // Ouverture de la BD "Libraires"
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg,
                                               3,
                                               BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                                               default(CalneLia.BillingCore.Database.EnumAffDialogException),
                                               default(CalneLia.BillingCore.Database.EnumEndPrgException));

            // The database connection is opened just before the modal chooser and closed right
            // after it returns, so it is held only while the chooser is open.
            frmChoixProduit01.ShowDialog();

            // Fermeture de la BD "Libraires"
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);

            // Both conditions must hold: the chooser reports success and its product record number
            // is non-zero through lNullZero.
            if (frmChoixProduit01.gbOkChoixProdResFrm && ClassesDAO.CopyLibrary.lNullZero(frmChoixProduit01.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg) != 0)
            {
                gvlNoEnregPrdResult = frmChoixProduit01.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vlPrdNoEnreg;
                // The read-only text boxes are filled only here, from the chosen product's label
                // and its category's label.
                txtLibellePrestation.Text = frmChoixProduit01.clsChoixProduit01Frm.clsStruTableProduit01Prd.strPrd.vszPrdLibelleProduit;
                txtLibelleCategorie.Text = frmChoixProduit01.clsChoixProduit01Frm.strCafPrd.vszCafLibelleLettreMission;
            }
        }

        /// <summary>
        /// Toggles the 20 data check boxes as a group. Example: after Load the flag is true, so the
        /// first click checks all 20, sets the flag to false and relabels the button "Tout
        /// désélectionner"; a second click clears them and restores "Tout sélectionner".
        /// </summary>
        private void cmdToutSelectionner_Click(object sender, EventArgs e)
        {
            bool bSelectionner;
            string showText;

            if (gbSelectionnerFrm)
            {
                bSelectionner = true;
            }
            else
            {
                bSelectionner = false;
            }

            // The three "Mettre à jour..." boxes and the two radio buttons are outside this list
            // and keep their state.
            chkPrestationModeValorisation.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationTypeEcriture.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationTypeFacture.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationProduitRegroupement.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationQualification.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationDevisNonFacturable.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationLieeLogicielComptabilite.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationEffectueeParClientDevis.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationVisibleInDimTravailDevis.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationQuantieme.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationQteForfaitActivite.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationForfaitActivite.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationNombre.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationCollaborateur.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationPeriodicite.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationNombreSecondesParOperationDevis.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationValorProdRegrpt.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkPrestationCritereQualitat.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);
            chkCritQualitatCoefficient.CheckState = ClassesDAO.Library.bChkNullFalse(bSelectionner);

            // The flag and caption are flipped only after the boxes are set. Ticking boxes by hand
            // does not change the flag, so the button may clear boxes that are already partly
            // cleared.
            if (!gbSelectionnerFrm)
            {
                showText = "Tout sélectionner";
                gbSelectionnerFrm = true;
            }
            else
            {
                showText = "Tout désélectionner";
                gbSelectionnerFrm = false;
            }
            cmdToutSelectionner.Text = showText;
        }

        #endregion

        #region "Code généré par le concepteur"

        /// <summary>
        /// Standard designer disposal: components is disposed only on an explicit dispose, then the
        /// base form releases its controls.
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
        /// Designer layout. The two radio buttons share grpChoixPrestations, which makes them
        /// mutually exclusive, and "one prestation" starts checked. The two label text boxes are
        /// read-only, so only the chooser fills them.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdSelectPrestation = new System.Windows.Forms.Button();
            this.txtLibelleCategorie = new System.Windows.Forms.TextBox();
            this.grpPrestationSelectionnee = new System.Windows.Forms.GroupBox();
            this.txtLibellePrestation = new System.Windows.Forms.TextBox();
            this.optMajOnePrestation = new System.Windows.Forms.RadioButton();
            this.optMajAllPrestations = new System.Windows.Forms.RadioButton();
            this.grpChoixPrestations = new System.Windows.Forms.GroupBox();
            this.chkCritQualitatCoefficient = new System.Windows.Forms.CheckBox();
            this.chkPrestationCritereQualitat = new System.Windows.Forms.CheckBox();
            this.cmdToutSelectionner = new System.Windows.Forms.Button();
            this.chkPrestationValorProdRegrpt = new System.Windows.Forms.CheckBox();
            this.chkPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis = new System.Windows.Forms.CheckBox();
            this.chkPrestationNombreSecondesParOperationDevis = new System.Windows.Forms.CheckBox();
            this.chkPrestationModeValorisation = new System.Windows.Forms.CheckBox();
            this.chkPrestationTypeEcriture = new System.Windows.Forms.CheckBox();
            this.chkPrestationTypeFacture = new System.Windows.Forms.CheckBox();
            this.chkPrestationProduitRegroupement = new System.Windows.Forms.CheckBox();
            this.lblTexteExplicatif = new System.Windows.Forms.Label();
            this.chkPrestationQualification = new System.Windows.Forms.CheckBox();
            this.chkPrestationDevisNonFacturable = new System.Windows.Forms.CheckBox();
            this.chkPrestationLieeLogicielComptabilite = new System.Windows.Forms.CheckBox();
            this.chkPrestationEffectueeParClientDevis = new System.Windows.Forms.CheckBox();
            this.chkPrestationVisibleInDimTravailDevis = new System.Windows.Forms.CheckBox();
            this.chkPrestationQuantieme = new System.Windows.Forms.CheckBox();
            this.chkPrestationQteForfaitActivite = new System.Windows.Forms.CheckBox();
            this.chkPrestationForfaitActivite = new System.Windows.Forms.CheckBox();
            this.grpMajPrestaDimTrav = new System.Windows.Forms.GroupBox();
            this.chkMajQualitat = new System.Windows.Forms.CheckBox();
            this.chkMajPrestations = new System.Windows.Forms.CheckBox();
            this.chkMajDimTrav = new System.Windows.Forms.CheckBox();
            this.chkPrestationNombre = new System.Windows.Forms.CheckBox();
            this.chkPrestationCollaborateur = new System.Windows.Forms.CheckBox();
            this.chkPrestationPeriodicite = new System.Windows.Forms.CheckBox();
            this.grpChoixDonnees = new System.Windows.Forms.GroupBox();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.grpPrestationSelectionnee.SuspendLayout();
            this.grpChoixPrestations.SuspendLayout();
            this.grpMajPrestaDimTrav.SuspendLayout();
            this.grpChoixDonnees.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdSelectPrestation
            // 
            this.cmdSelectPrestation.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSelectPrestation.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSelectPrestation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSelectPrestation.Location = new System.Drawing.Point(455, 19);
            this.cmdSelectPrestation.Name = "cmdSelectPrestation";
            this.cmdSelectPrestation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSelectPrestation.Size = new System.Drawing.Size(24, 19);
            this.cmdSelectPrestation.TabIndex = 2;
            this.cmdSelectPrestation.Text = "...";
            this.cmdSelectPrestation.UseVisualStyleBackColor = false;
            // 
            // txtLibelleCategorie
            // 
            this.txtLibelleCategorie.Location = new System.Drawing.Point(286, 18);
            this.txtLibelleCategorie.Name = "txtLibelleCategorie";
            this.txtLibelleCategorie.ReadOnly = true;
            this.txtLibelleCategorie.Size = new System.Drawing.Size(163, 20);
            this.txtLibelleCategorie.TabIndex = 1;
            // 
            // grpPrestationSelectionnee
            // 
            this.grpPrestationSelectionnee.Controls.Add(this.cmdSelectPrestation);
            this.grpPrestationSelectionnee.Controls.Add(this.txtLibellePrestation);
            this.grpPrestationSelectionnee.Controls.Add(this.txtLibelleCategorie);
            this.grpPrestationSelectionnee.Location = new System.Drawing.Point(17, 115);
            this.grpPrestationSelectionnee.Name = "grpPrestationSelectionnee";
            this.grpPrestationSelectionnee.Size = new System.Drawing.Size(544, 52);
            this.grpPrestationSelectionnee.TabIndex = 9;
            this.grpPrestationSelectionnee.TabStop = false;
            this.grpPrestationSelectionnee.Text = "Prestation sélectionnée";
            // 
            // txtLibellePrestation
            // 
            this.txtLibellePrestation.Location = new System.Drawing.Point(11, 19);
            this.txtLibellePrestation.Name = "txtLibellePrestation";
            this.txtLibellePrestation.ReadOnly = true;
            this.txtLibellePrestation.Size = new System.Drawing.Size(269, 20);
            this.txtLibellePrestation.TabIndex = 0;
            // 
            // optMajOnePrestation
            // 
            this.optMajOnePrestation.AutoSize = true;
            this.optMajOnePrestation.Checked = true;
            this.optMajOnePrestation.Location = new System.Drawing.Point(11, 42);
            this.optMajOnePrestation.Name = "optMajOnePrestation";
            this.optMajOnePrestation.Size = new System.Drawing.Size(303, 17);
            this.optMajOnePrestation.TabIndex = 1;
            this.optMajOnePrestation.TabStop = true;
            this.optMajOnePrestation.Text = "Mettre à jour une prestation (voir \"Prestation sélectionnée\")";
            this.optMajOnePrestation.UseVisualStyleBackColor = true;
            // 
            // optMajAllPrestations
            // 
            this.optMajAllPrestations.AutoSize = true;
            this.optMajAllPrestations.Location = new System.Drawing.Point(11, 19);
            this.optMajAllPrestations.Name = "optMajAllPrestations";
            this.optMajAllPrestations.Size = new System.Drawing.Size(186, 17);
            this.optMajAllPrestations.TabIndex = 0;
            this.optMajAllPrestations.Text = "Mettre à jour toutes les prestations";
            this.optMajAllPrestations.UseVisualStyleBackColor = true;
            // 
            // grpChoixPrestations
            // 
            this.grpChoixPrestations.Controls.Add(this.optMajOnePrestation);
            this.grpChoixPrestations.Controls.Add(this.optMajAllPrestations);
            this.grpChoixPrestations.Location = new System.Drawing.Point(17, 171);
            this.grpChoixPrestations.Name = "grpChoixPrestations";
            this.grpChoixPrestations.Size = new System.Drawing.Size(544, 68);
            this.grpChoixPrestations.TabIndex = 10;
            this.grpChoixPrestations.TabStop = false;
            this.grpChoixPrestations.Text = "Choix des prestations";
            // 
            // chkCritQualitatCoefficient
            // 
            this.chkCritQualitatCoefficient.AutoSize = true;
            this.chkCritQualitatCoefficient.Location = new System.Drawing.Point(221, 86);
            this.chkCritQualitatCoefficient.Name = "chkCritQualitatCoefficient";
            this.chkCritQualitatCoefficient.Size = new System.Drawing.Size(171, 17);
            this.chkCritQualitatCoefficient.TabIndex = 7;
            this.chkCritQualitatCoefficient.Text = "Coefficient critère qualitatif (***)";
            this.chkCritQualitatCoefficient.UseVisualStyleBackColor = true;
            // 
            // chkPrestationCritereQualitat
            // 
            this.chkPrestationCritereQualitat.AutoSize = true;
            this.chkPrestationCritereQualitat.Location = new System.Drawing.Point(167, 178);
            this.chkPrestationCritereQualitat.Name = "chkPrestationCritereQualitat";
            this.chkPrestationCritereQualitat.Size = new System.Drawing.Size(98, 17);
            this.chkPrestationCritereQualitat.TabIndex = 14;
            this.chkPrestationCritereQualitat.Text = "Critère qualitatif";
            this.chkPrestationCritereQualitat.UseVisualStyleBackColor = true;
            // 
            // cmdToutSelectionner
            // 
            this.cmdToutSelectionner.Location = new System.Drawing.Point(406, 245);
            this.cmdToutSelectionner.Name = "cmdToutSelectionner";
            this.cmdToutSelectionner.Size = new System.Drawing.Size(115, 29);
            this.cmdToutSelectionner.TabIndex = 20;
            this.cmdToutSelectionner.Text = "Tout sélectionner";
            this.cmdToutSelectionner.UseVisualStyleBackColor = true;
            // 
            // chkPrestationValorProdRegrpt
            // 
            this.chkPrestationValorProdRegrpt.AutoSize = true;
            this.chkPrestationValorProdRegrpt.Location = new System.Drawing.Point(15, 246);
            this.chkPrestationValorProdRegrpt.Name = "chkPrestationValorProdRegrpt";
            this.chkPrestationValorProdRegrpt.Size = new System.Drawing.Size(226, 17);
            this.chkPrestationValorProdRegrpt.TabIndex = 19;
            this.chkPrestationValorProdRegrpt.Text = "Valorisation du produit de regroupement (*)";
            this.chkPrestationValorProdRegrpt.UseVisualStyleBackColor = true;
            // 
            // chkPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis
            // 
            this.chkPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis.AutoSize = true;
            this.chkPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis.Location = new System.Drawing.Point(15, 223);
            this.chkPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis.Name = "chkPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis";
            this.chkPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis.Size = new System.Drawing.Size(365, 17);
            this.chkPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis.TabIndex = 18;
            this.chkPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis.Text = "Budget des temps issu des prestations du dimensionnement du travail (*)";
            this.chkPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis.UseVisualStyleBackColor = true;
            // 
            // chkPrestationNombreSecondesParOperationDevis
            // 
            this.chkPrestationNombreSecondesParOperationDevis.AutoSize = true;
            this.chkPrestationNombreSecondesParOperationDevis.Location = new System.Drawing.Point(312, 201);
            this.chkPrestationNombreSecondesParOperationDevis.Name = "chkPrestationNombreSecondesParOperationDevis";
            this.chkPrestationNombreSecondesParOperationDevis.Size = new System.Drawing.Size(192, 17);
            this.chkPrestationNombreSecondesParOperationDevis.TabIndex = 17;
            this.chkPrestationNombreSecondesParOperationDevis.Text = "Nombre de secondes par opération";
            this.chkPrestationNombreSecondesParOperationDevis.UseVisualStyleBackColor = true;
            // 
            // chkPrestationModeValorisation
            // 
            this.chkPrestationModeValorisation.AutoSize = true;
            this.chkPrestationModeValorisation.Location = new System.Drawing.Point(15, 201);
            this.chkPrestationModeValorisation.Name = "chkPrestationModeValorisation";
            this.chkPrestationModeValorisation.Size = new System.Drawing.Size(248, 17);
            this.chkPrestationModeValorisation.TabIndex = 16;
            this.chkPrestationModeValorisation.Text = "Mode de valorisation (valorisation des activités)";
            this.chkPrestationModeValorisation.UseVisualStyleBackColor = true;
            // 
            // chkPrestationTypeEcriture
            // 
            this.chkPrestationTypeEcriture.AutoSize = true;
            this.chkPrestationTypeEcriture.Location = new System.Drawing.Point(372, 178);
            this.chkPrestationTypeEcriture.Name = "chkPrestationTypeEcriture";
            this.chkPrestationTypeEcriture.Size = new System.Drawing.Size(96, 17);
            this.chkPrestationTypeEcriture.TabIndex = 15;
            this.chkPrestationTypeEcriture.Text = "Type d'écriture";
            this.chkPrestationTypeEcriture.UseVisualStyleBackColor = true;
            // 
            // chkPrestationTypeFacture
            // 
            this.chkPrestationTypeFacture.AutoSize = true;
            this.chkPrestationTypeFacture.Location = new System.Drawing.Point(15, 178);
            this.chkPrestationTypeFacture.Name = "chkPrestationTypeFacture";
            this.chkPrestationTypeFacture.Size = new System.Drawing.Size(101, 17);
            this.chkPrestationTypeFacture.TabIndex = 13;
            this.chkPrestationTypeFacture.Text = "Type de facture";
            this.chkPrestationTypeFacture.UseVisualStyleBackColor = true;
            // 
            // chkPrestationProduitRegroupement
            // 
            this.chkPrestationProduitRegroupement.AutoSize = true;
            this.chkPrestationProduitRegroupement.Location = new System.Drawing.Point(15, 86);
            this.chkPrestationProduitRegroupement.Name = "chkPrestationProduitRegroupement";
            this.chkPrestationProduitRegroupement.Size = new System.Drawing.Size(159, 17);
            this.chkPrestationProduitRegroupement.TabIndex = 6;
            this.chkPrestationProduitRegroupement.Text = "Produit de regroupement (**)";
            this.chkPrestationProduitRegroupement.UseVisualStyleBackColor = true;
            // 
            // lblTexteExplicatif
            // 
            this.lblTexteExplicatif.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTexteExplicatif.Location = new System.Drawing.Point(17, 10);
            this.lblTexteExplicatif.Name = "lblTexteExplicatif";
            this.lblTexteExplicatif.Size = new System.Drawing.Size(544, 43);
            this.lblTexteExplicatif.TabIndex = 7;
            this.lblTexteExplicatif.Text = "Ce traitement met à jour les modèles de devis sélectionnés à\r\npartir des données de la bibliothèque d'activités.";
            // 
            // chkPrestationQualification
            // 
            this.chkPrestationQualification.AutoSize = true;
            this.chkPrestationQualification.Location = new System.Drawing.Point(220, 155);
            this.chkPrestationQualification.Name = "chkPrestationQualification";
            this.chkPrestationQualification.Size = new System.Drawing.Size(208, 17);
            this.chkPrestationQualification.TabIndex = 12;
            this.chkPrestationQualification.Text = "Qualification (valorisation des activités)";
            this.chkPrestationQualification.UseVisualStyleBackColor = true;
            // 
            // chkPrestationDevisNonFacturable
            // 
            this.chkPrestationDevisNonFacturable.AutoSize = true;
            this.chkPrestationDevisNonFacturable.Location = new System.Drawing.Point(15, 155);
            this.chkPrestationDevisNonFacturable.Name = "chkPrestationDevisNonFacturable";
            this.chkPrestationDevisNonFacturable.Size = new System.Drawing.Size(144, 17);
            this.chkPrestationDevisNonFacturable.TabIndex = 11;
            this.chkPrestationDevisNonFacturable.Text = "Prestation non facturable";
            this.chkPrestationDevisNonFacturable.UseVisualStyleBackColor = true;
            // 
            // chkPrestationLieeLogicielComptabilite
            // 
            this.chkPrestationLieeLogicielComptabilite.AutoSize = true;
            this.chkPrestationLieeLogicielComptabilite.Location = new System.Drawing.Point(220, 132);
            this.chkPrestationLieeLogicielComptabilite.Name = "chkPrestationLieeLogicielComptabilite";
            this.chkPrestationLieeLogicielComptabilite.Size = new System.Drawing.Size(225, 17);
            this.chkPrestationLieeLogicielComptabilite.TabIndex = 10;
            this.chkPrestationLieeLogicielComptabilite.Text = "Prestation liée à un logiciel de comptabilité";
            this.chkPrestationLieeLogicielComptabilite.UseVisualStyleBackColor = true;
            // 
            // chkPrestationEffectueeParClientDevis
            // 
            this.chkPrestationEffectueeParClientDevis.AutoSize = true;
            this.chkPrestationEffectueeParClientDevis.Location = new System.Drawing.Point(15, 132);
            this.chkPrestationEffectueeParClientDevis.Name = "chkPrestationEffectueeParClientDevis";
            this.chkPrestationEffectueeParClientDevis.Size = new System.Drawing.Size(178, 17);
            this.chkPrestationEffectueeParClientDevis.TabIndex = 9;
            this.chkPrestationEffectueeParClientDevis.Text = "Prestation effectuée par le client";
            this.chkPrestationEffectueeParClientDevis.UseVisualStyleBackColor = true;
            // 
            // chkPrestationVisibleInDimTravailDevis
            // 
            this.chkPrestationVisibleInDimTravailDevis.AutoSize = true;
            this.chkPrestationVisibleInDimTravailDevis.Location = new System.Drawing.Point(15, 109);
            this.chkPrestationVisibleInDimTravailDevis.Name = "chkPrestationVisibleInDimTravailDevis";
            this.chkPrestationVisibleInDimTravailDevis.Size = new System.Drawing.Size(322, 17);
            this.chkPrestationVisibleInDimTravailDevis.TabIndex = 8;
            this.chkPrestationVisibleInDimTravailDevis.Text = "Prestation visible dans dimensionnement du travail du devis (**)";
            this.chkPrestationVisibleInDimTravailDevis.UseVisualStyleBackColor = true;
            // 
            // chkPrestationQuantieme
            // 
            this.chkPrestationQuantieme.AutoSize = true;
            this.chkPrestationQuantieme.Location = new System.Drawing.Point(15, 42);
            this.chkPrestationQuantieme.Name = "chkPrestationQuantieme";
            this.chkPrestationQuantieme.Size = new System.Drawing.Size(175, 17);
            this.chkPrestationQuantieme.TabIndex = 2;
            this.chkPrestationQuantieme.Text = "Quantième (budgets des temps)";
            this.chkPrestationQuantieme.UseVisualStyleBackColor = true;
            // 
            // chkPrestationQteForfaitActivite
            // 
            this.chkPrestationQteForfaitActivite.AutoSize = true;
            this.chkPrestationQteForfaitActivite.Location = new System.Drawing.Point(372, 63);
            this.chkPrestationQteForfaitActivite.Name = "chkPrestationQteForfaitActivite";
            this.chkPrestationQteForfaitActivite.Size = new System.Drawing.Size(132, 17);
            this.chkPrestationQteForfaitActivite.TabIndex = 5;
            this.chkPrestationQteForfaitActivite.Text = "Quantité forfait activité";
            this.chkPrestationQteForfaitActivite.UseVisualStyleBackColor = true;
            // 
            // chkPrestationForfaitActivite
            // 
            this.chkPrestationForfaitActivite.AutoSize = true;
            this.chkPrestationForfaitActivite.Location = new System.Drawing.Point(167, 63);
            this.chkPrestationForfaitActivite.Name = "chkPrestationForfaitActivite";
            this.chkPrestationForfaitActivite.Size = new System.Drawing.Size(147, 17);
            this.chkPrestationForfaitActivite.TabIndex = 4;
            this.chkPrestationForfaitActivite.Text = "Forfait activité (Vrai/Faux)";
            this.chkPrestationForfaitActivite.UseVisualStyleBackColor = true;
            // 
            // grpMajPrestaDimTrav
            // 
            this.grpMajPrestaDimTrav.Controls.Add(this.chkMajQualitat);
            this.grpMajPrestaDimTrav.Controls.Add(this.chkMajPrestations);
            this.grpMajPrestaDimTrav.Controls.Add(this.chkMajDimTrav);
            this.grpMajPrestaDimTrav.Location = new System.Drawing.Point(17, 62);
            this.grpMajPrestaDimTrav.Name = "grpMajPrestaDimTrav";
            this.grpMajPrestaDimTrav.Size = new System.Drawing.Size(544, 47);
            this.grpMajPrestaDimTrav.TabIndex = 8;
            this.grpMajPrestaDimTrav.TabStop = false;
            this.grpMajPrestaDimTrav.Text = "Mettre à jour...";
            // 
            // chkMajQualitat
            // 
            this.chkMajQualitat.AutoSize = true;
            this.chkMajQualitat.Location = new System.Drawing.Point(388, 19);
            this.chkMajQualitat.Name = "chkMajQualitat";
            this.chkMajQualitat.Size = new System.Drawing.Size(129, 17);
            this.chkMajQualitat.TabIndex = 2;
            this.chkMajQualitat.Text = "Critères qualitatifs (***)";
            this.chkMajQualitat.UseVisualStyleBackColor = true;
            // 
            // chkMajPrestations
            // 
            this.chkMajPrestations.AutoSize = true;
            this.chkMajPrestations.Location = new System.Drawing.Point(28, 19);
            this.chkMajPrestations.Name = "chkMajPrestations";
            this.chkMajPrestations.Size = new System.Drawing.Size(91, 17);
            this.chkMajPrestations.TabIndex = 0;
            this.chkMajPrestations.Text = "Prestations (*)";
            this.chkMajPrestations.UseVisualStyleBackColor = true;
            // 
            // chkMajDimTrav
            // 
            this.chkMajDimTrav.AutoSize = true;
            this.chkMajDimTrav.Location = new System.Drawing.Point(179, 19);
            this.chkMajDimTrav.Name = "chkMajDimTrav";
            this.chkMajDimTrav.Size = new System.Drawing.Size(173, 17);
            this.chkMajDimTrav.TabIndex = 1;
            this.chkMajDimTrav.Text = "Dimensionnement du travail (**)";
            this.chkMajDimTrav.UseVisualStyleBackColor = true;
            // 
            // chkPrestationNombre
            // 
            this.chkPrestationNombre.AutoSize = true;
            this.chkPrestationNombre.Location = new System.Drawing.Point(15, 63);
            this.chkPrestationNombre.Name = "chkPrestationNombre";
            this.chkPrestationNombre.Size = new System.Drawing.Size(63, 17);
            this.chkPrestationNombre.TabIndex = 3;
            this.chkPrestationNombre.Text = "Nombre";
            this.chkPrestationNombre.UseVisualStyleBackColor = true;
            // 
            // chkPrestationCollaborateur
            // 
            this.chkPrestationCollaborateur.AutoSize = true;
            this.chkPrestationCollaborateur.Location = new System.Drawing.Point(15, 19);
            this.chkPrestationCollaborateur.Name = "chkPrestationCollaborateur";
            this.chkPrestationCollaborateur.Size = new System.Drawing.Size(88, 17);
            this.chkPrestationCollaborateur.TabIndex = 0;
            this.chkPrestationCollaborateur.Text = "Collaborateur";
            this.chkPrestationCollaborateur.UseVisualStyleBackColor = true;
            // 
            // chkPrestationPeriodicite
            // 
            this.chkPrestationPeriodicite.AutoSize = true;
            this.chkPrestationPeriodicite.Location = new System.Drawing.Point(220, 19);
            this.chkPrestationPeriodicite.Name = "chkPrestationPeriodicite";
            this.chkPrestationPeriodicite.Size = new System.Drawing.Size(173, 17);
            this.chkPrestationPeriodicite.TabIndex = 1;
            this.chkPrestationPeriodicite.Text = "Périodicité (budgets des temps)";
            this.chkPrestationPeriodicite.UseVisualStyleBackColor = true;
            // 
            // grpChoixDonnees
            // 
            this.grpChoixDonnees.Controls.Add(this.chkCritQualitatCoefficient);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationCritereQualitat);
            this.grpChoixDonnees.Controls.Add(this.cmdToutSelectionner);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationValorProdRegrpt);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationNombreSecondesParOperationDevis);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationModeValorisation);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationTypeEcriture);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationTypeFacture);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationProduitRegroupement);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationQualification);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationDevisNonFacturable);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationLieeLogicielComptabilite);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationEffectueeParClientDevis);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationVisibleInDimTravailDevis);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationQuantieme);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationQteForfaitActivite);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationForfaitActivite);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationNombre);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationCollaborateur);
            this.grpChoixDonnees.Controls.Add(this.chkPrestationPeriodicite);
            this.grpChoixDonnees.Location = new System.Drawing.Point(17, 245);
            this.grpChoixDonnees.Name = "grpChoixDonnees";
            this.grpChoixDonnees.Size = new System.Drawing.Size(544, 285);
            this.grpChoixDonnees.TabIndex = 11;
            this.grpChoixDonnees.TabStop = false;
            this.grpChoixDonnees.Text = "Données mises à jour";
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(291, 536);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 13;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(143, 536);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 12;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // FrmModeleDevis03
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 574);
            this.Controls.Add(this.grpPrestationSelectionnee);
            this.Controls.Add(this.grpChoixPrestations);
            this.Controls.Add(this.lblTexteExplicatif);
            this.Controls.Add(this.grpMajPrestaDimTrav);
            this.Controls.Add(this.grpChoixDonnees);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Name = "FrmModeleDevis03";
            this.Text = "Mettre à jour les données des modèles de devis";
            this.grpPrestationSelectionnee.ResumeLayout(false);
            this.grpPrestationSelectionnee.PerformLayout();
            this.grpChoixPrestations.ResumeLayout(false);
            this.grpChoixPrestations.PerformLayout();
            this.grpMajPrestaDimTrav.ResumeLayout(false);
            this.grpMajPrestaDimTrav.PerformLayout();
            this.grpChoixDonnees.ResumeLayout(false);
            this.grpChoixDonnees.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
