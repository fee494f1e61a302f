/*
 * Collects a model name, a duration in months and a set of inclusion checkboxes, then asks the
 * budget-models layer to save the current mission as a reusable model. On load it builds a
 * StruRecondPriberel from the shared arguments, caches the main filter and two parameter flags,
 * checks the mission through ModelesBudgets01 and prefills the controls from the structure that
 * check fills. Validation, by the Valider button or by Enter in a text box or checkbox, rebuilds
 * the structure from the controls through TransfDatasToStruRecondPriberel and closes the form only
 * when saving succeeds. After the dialog closes, the caller reads gbValiderResFrm to learn whether
 * the save happened.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.ConstantsTypes.Enums;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using static BillingDAO.ConstantsTypes.EnumCloseDatabase;

namespace BillingDAO.Forms
{
    public class FrmEnregMissionOnModele04 : Form
    {
        #region "Variables locales"

        /// <summary>
        /// Set once in the Load handler and copied into every structure built afterwards, so
        /// validation reuses the filter computed at load.
        /// </summary>
        private CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;
        /// <summary>
        /// Result flag for the caller: set to false on load and on abort, and true only after
        /// bEnregistrerMissionCommeModele reports success.
        /// </summary>
        public bool gbValiderResFrm;
        /// <summary>
        /// These three values are set by the caller before the form is shown; they are copied into
        /// the structure on each transfer, both at load and at validation.
        /// </summary>
        public int? gvlNoEnregMisForBudgetsTempsMissionsDossier;
        public int? gvlYearForBudgetsTempsMissionsDossier;
        public string gszCodeDossierForBudgetsTempsMissionsDossier;
        /// <summary>
        /// Read from parameters at load; together with the expert-generation right it decides
        /// whether the two billing-activity checkboxes are shown.
        /// </summary>
        private bool gbFactActPrevActivationFrm;
        private bool gbReglesACRABULIActivationFrm;
        #endregion

        #region "Properties"

        private ArgumentsDAO ArgumentsDAO { get; }
        private ClassesDAO ClassesDAO { get; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; }
        #endregion
        #region "Windows Form Designer generated code "
        public FrmEnregMissionOnModele04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO) : base()
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            //Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            Icon = EnumResources.copieTableSqlSvr;
            //Add any initialization after the InitializeComponent() call
            Load += FrmEnregMissionOnModele04_Load;
            // Handlers are attached after InitializeComponent because the controls only exist once
            // it has run; attaching them earlier would dereference null fields.
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            txtDureeModele.KeyDown += txtDureeModele_KeyDown;
            txtNomModele.KeyDown += txtNomModele_KeyDown;
            chkAvecAttributsDuBudget.KeyDown += chkAvecAttributsDuBudget_KeyDown;
            chkAvecAttributsFacturation.KeyDown += chkAvecAttributsFacturation_KeyDown;
            chkAvecListeActivitesBudget.KeyDown += chkAvecListeActivitesBudget_KeyDown;
            chkAvecListeActivitesPrevues.KeyDown += chkAvecListeActivitesPrevues_KeyDown;
            chkAvecListeActivitesPrevuesFacturation.KeyDown += chkAvecListeActivitesPrevuesFacturation_KeyDown;
            chkAvecPlanFacturation.KeyDown += chkAvecPlanFacturation_KeyDown;
            chkAvecReferentielActivitesPrevuesFacturation.KeyDown += chkAvecReferentielActivitesPrevuesFacturation_KeyDown;
        }

        /// <summary>
        /// Renvoi la structure du modèle
        /// </summary>
        /// <param name="strRecondPriberelArg"></param>
        private void TransfDatasToStruRecondPriberel(ref StruRecondPriberel strRecondPriberelArg)
        {
            // The incoming structure is discarded and replaced, so anything the caller set on it
            // beforehand is lost; the ref parameter is how the new one gets back to the caller.
            strRecondPriberelArg = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelArg.Initialize();
            strRecondPriberelArg.strArg = ArgumentsDAO.strArg;
            strRecondPriberelArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();
            strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier = gvlNoEnregMisForBudgetsTempsMissionsDossier;
            strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier = gvlYearForBudgetsTempsMissionsDossier;
            strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier = gszCodeDossierForBudgetsTempsMissionsDossier;
            // The "99" mask limits the box to at most two digits, so for example "12" becomes 12
            // months; the text goes through the string helper before the integer conversion.
            strRecondPriberelArg.strEnregMisInMod.vlNbreMoisInBudgetForModele = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDureeModele.Text, true), true, false);
            strRecondPriberelArg.strEnregMisInMod.szLibelleZoneDureeModele = lblTxtDureeModele.Text;
            strRecondPriberelArg.strEnregMisInMod.szCodeModeleForEnregMissionCommeModele = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNomModele.Text, true);
            // Each checkbox goes through vbRenvCheckBoxEnBool and then bNullBoolean so the field
            // always gets a plain bool. Hidden checkboxes are still read, and the designer starts
            // them checked, so a hidden billing box sends true unless it was unchecked elsewhere.
            strRecondPriberelArg.strEnregMisInMod.bAvecListeActivitesPrevuesLettMiss = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecListeActivitesPrevues, false));
            strRecondPriberelArg.strEnregMisInMod.bAvecAttributsFacturation = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecAttributsFacturation, false));
            // The billing-plan checkbox feeds bAvecListeReglesMission, not a field named after the
            // plan.
            strRecondPriberelArg.strEnregMisInMod.bAvecListeReglesMission = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecPlanFacturation, false));
            strRecondPriberelArg.strEnregMisInMod.bAvecAttributsBudget = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecAttributsDuBudget, false));
            strRecondPriberelArg.strEnregMisInMod.bAvecListeActivitesBudget = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecListeActivitesBudget, false));
            strRecondPriberelArg.strEnregMisInMod.bAvecActivitesPrevuesFacturation = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecListeActivitesPrevuesFacturation, false));
            strRecondPriberelArg.strEnregMisInMod.bAvecReferentielActPrevFact = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecReferentielActivitesPrevuesFacturation, false));
        }
        private void FrmEnregMissionOnModele04_Load(object sender, EventArgs e)
        {
            #region "Declarations"
            StruRecondPriberel vbStrRecondPriberel;
            #endregion
            #region "Algorigramme"
            vbStrRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            // Reset before anything else so that a close during load reports no save.
            gbValiderResFrm = false;
            //Init Variables de la structure
            vbStrRecondPriberel.Initialize();
            vbStrRecondPriberel.strArg = ArgumentsDAO.strArg;
            vbStrRecondPriberel.RensStruFiltrePrcp01(vbStrRecondPriberel.strArg);
            // Must run before TransfDatasToStruRecondPriberel, which copies gStrFiltrePrcp01 into
            // the structure it builds.
            gStrFiltrePrcp01 = vbStrRecondPriberel.strFiltrePrcp01;
            gbFactActPrevActivationFrm = ClassesDAO.ParametreGI03
                .bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre.RefacturationActivitesNonPrevues,
                    Yes);
            gbReglesACRABULIActivationFrm = ClassesDAO.ParametreGI03
                .bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre.GestionAcomptesOnDatasBULI,
                    Yes);
            TransfDatasToStruRecondPriberel(ref vbStrRecondPriberel);
            //test mission
            if (!ClassesDAO.ModelesBudgets01.bTesterMissionBeforeEnregMissionCommeModele(ref vbStrRecondPriberel))
            {
                // Close does not leave this handler, so the prefill below still runs before the
                // form goes away, and gbValiderResFrm stays false.
                Close();
            }
            //Affecte les datas dialogue des modèles budgets vers les variables du form
            Text = vbStrRecondPriberel.strEnregMisInMod.szTitreForEnregMissionCommeModeleForForm;
            // By default the model name is the mission label and the duration is the mission's
            // month count, both of which the user can edit.
            txtNomModele.Text = vbStrRecondPriberel.strMic.vszMicLibelleMission;
            txtDureeModele.Text = Convert.ToString(vbStrRecondPriberel.strEnregMisInMod.lNbreMoisInBudgetOfMission);
            chkAvecListeActivitesPrevuesFacturation.Text = "Avec la liste des activités prévues - facturation de la mission";
            chkAvecReferentielActivitesPrevuesFacturation.Text = "Avec les attributs du référentiel des activités prévues - facturation de la mission";
            //affichage de info specifiques pcplus
            if (!gStrFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm ||
                !gbFactActPrevActivationFrm)
            {
                chkAvecListeActivitesPrevuesFacturation.Visible = false;
                chkAvecReferentielActivitesPrevuesFacturation.Visible = false;
            }


            #endregion
        }

        #endregion

        #region "Procedures de gestion du form"

        private void AbortAndCloseForm()
        {
            // Set explicitly so the caller sees a cancel even if an earlier step had changed the
            // flag.
            gbValiderResFrm = false;
            Close();
        }

        /// <summary>
        /// Builds the structure from the current control values and saves it. When saving fails,
        /// the form stays open with the user's input so it can be corrected and submitted again,
        /// and gbValiderResFrm keeps its value.
        /// </summary>
        private void OnValidateFrm()
        {
            #region "Declarations"
            StruRecondPriberel vbStrRecondPriberel;
            #endregion
            #region "Algorigramme"

            vbStrRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            TransfDatasToStruRecondPriberel(ref vbStrRecondPriberel);

            //On enregistre les données via la structure passée en argument
            if (ClassesDAO.ModelesBudgets01.bEnregistrerMissionCommeModele(ref vbStrRecondPriberel))
            {
                gbValiderResFrm = true;
                Close();
            }

            #endregion
        }

        // Procedures linked to Controls on the form
        #endregion

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            #region "Algorigramme"
            AbortAndCloseForm();
            #endregion
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            #region "Algorigramme"

                OnValidateFrm();

            #endregion
        }
        /// <summary>
        /// Shared key handler for the text boxes, the checkboxes and the Valider button: Enter
        /// saves and Escape cancels. A key event has one key code, so at most one branch runs per
        /// key press.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            #region "Algorigramme"
            //Test si la touche entrée est activée
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }

            //Test si la touche Echap est activée sur la liste
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
            #endregion
        }
        private void cmdAnnuler_KeyDown(object eventSender, KeyEventArgs eventArgs)
        {

            #region "Algorigramme"
            // Unlike the shared handler, any key accepted by bKeyDownEscapeOrEnter on the Annuler
            // button cancels; it never leads to a save.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(eventArgs))
            {
                AbortAndCloseForm();
            }

            #endregion
        }

        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            #region "Algorigramme"
            // Each KeyDown handler below forwards to KeyDownOnListAndValider so that all inputs
            // handle Enter and Escape the same way.
            KeyDownOnListAndValider(e);
            #endregion
        }

        private void txtDureeModele_KeyDown(object sender, KeyEventArgs e)
        {
            #region "Algorigramme"
            KeyDownOnListAndValider(e);
            #endregion
        }

        private void txtNomModele_KeyDown(object sender, KeyEventArgs e)
        {
            #region "Algorigramme"
            KeyDownOnListAndValider(e);
            #endregion
        }

        private void chkAvecAttributsDuBudget_KeyDown(object sender, KeyEventArgs e)
        {
            #region "Algorigramme"
            KeyDownOnListAndValider(e);
            #endregion
        }
        private void chkAvecAttributsFacturation_KeyDown(object sender, KeyEventArgs e)
        {
            #region "Algorigramme"
            KeyDownOnListAndValider(e);
            #endregion
        }

        private void chkAvecListeActivitesBudget_KeyDown(object sender, KeyEventArgs e)
        {
            #region "Algorigramme"
            KeyDownOnListAndValider(e);
            #endregion
        }

        private void chkAvecListeActivitesPrevues_KeyDown(object sender, KeyEventArgs e)
        {
            #region "Algorigramme"
            KeyDownOnListAndValider(e);
            #endregion
        }

        private void chkAvecListeActivitesPrevuesFacturation_KeyDown(object sender, KeyEventArgs e)
        {
            #region "Algorigramme"
            KeyDownOnListAndValider(e);
            #endregion
        }

        private void chkAvecPlanFacturation_KeyDown(object sender, KeyEventArgs e)
        {
            #region "Algorigramme"
            KeyDownOnListAndValider(e);
            #endregion
        }

        private void chkAvecReferentielActivitesPrevuesFacturation_KeyDown(object sender, KeyEventArgs e)
        {
            #region "Algorigramme"
            KeyDownOnListAndValider(e);
            #endregion
        }
        #region "Windows Form Designer generated code "
        protected override void Dispose(bool disposing)
        {
            // Standard designer pattern: the component container is released only on explicit
            // disposal, then base cleanup runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        internal Button cmdAnnuler;
        internal Button cmdValider;
        internal Panel Panel3;
        internal CheckBox chkAvecReferentielActivitesPrevuesFacturation;
        internal CheckBox chkAvecListeActivitesPrevuesFacturation;
        internal CheckBox chkAvecPlanFacturation;
        internal CheckBox chkAvecAttributsFacturation;
        internal CheckBox chkAvecListeActivitesPrevues;
        internal CheckBox chkAvecListeActivitesBudget;
        internal CheckBox chkAvecAttributsDuBudget;
        /// <summary>
        /// Mask "99" allows up to two optional digits, which bounds the duration to 0–99 months
        /// before conversion.
        /// </summary>
        internal MaskedTextBox txtDureeModele;
        public Label lblTxtDureeModele;
        public Label lblCodeActivite;
        public TextBox txtNomModele;
        internal Label Label20;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer layout: all seven inclusion checkboxes start checked, so by default everything
        /// is included in the model. Tab order runs name, duration, then the checkboxes, Valider
        /// and Annuler.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.chkAvecReferentielActivitesPrevuesFacturation = new System.Windows.Forms.CheckBox();
            this.chkAvecListeActivitesPrevuesFacturation = new System.Windows.Forms.CheckBox();
            this.chkAvecPlanFacturation = new System.Windows.Forms.CheckBox();
            this.chkAvecAttributsFacturation = new System.Windows.Forms.CheckBox();
            this.chkAvecListeActivitesPrevues = new System.Windows.Forms.CheckBox();
            this.chkAvecListeActivitesBudget = new System.Windows.Forms.CheckBox();
            this.chkAvecAttributsDuBudget = new System.Windows.Forms.CheckBox();
            this.txtDureeModele = new System.Windows.Forms.MaskedTextBox();
            this.lblTxtDureeModele = new System.Windows.Forms.Label();
            this.lblCodeActivite = new System.Windows.Forms.Label();
            this.txtNomModele = new System.Windows.Forms.TextBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.Panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAnnuler
            // 
            this.cmdAnnuler.Location = new System.Drawing.Point(269, 285);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 5;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            // 
            // cmdValider
            // 
            this.cmdValider.Location = new System.Drawing.Point(101, 285);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 4;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            // 
            // Panel3
            // 
            this.Panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel3.Controls.Add(this.chkAvecReferentielActivitesPrevuesFacturation);
            this.Panel3.Controls.Add(this.chkAvecListeActivitesPrevuesFacturation);
            this.Panel3.Controls.Add(this.chkAvecPlanFacturation);
            this.Panel3.Controls.Add(this.chkAvecAttributsFacturation);
            this.Panel3.Controls.Add(this.chkAvecListeActivitesPrevues);
            this.Panel3.Controls.Add(this.chkAvecListeActivitesBudget);
            this.Panel3.Controls.Add(this.chkAvecAttributsDuBudget);
            this.Panel3.Controls.Add(this.txtDureeModele);
            this.Panel3.Controls.Add(this.lblTxtDureeModele);
            this.Panel3.Controls.Add(this.lblCodeActivite);
            this.Panel3.Controls.Add(this.txtNomModele);
            this.Panel3.Controls.Add(this.Label20);
            this.Panel3.Location = new System.Drawing.Point(12, 12);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(469, 259);
            this.Panel3.TabIndex = 3;
            // 
            // chkAvecReferentielActivitesPrevuesFacturation
            // 
            this.chkAvecReferentielActivitesPrevuesFacturation.AutoSize = true;
            this.chkAvecReferentielActivitesPrevuesFacturation.Checked = true;
            this.chkAvecReferentielActivitesPrevuesFacturation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAvecReferentielActivitesPrevuesFacturation.Location = new System.Drawing.Point(30, 232);
            this.chkAvecReferentielActivitesPrevuesFacturation.Name = "chkAvecReferentielActivitesPrevuesFacturation";
            this.chkAvecReferentielActivitesPrevuesFacturation.Size = new System.Drawing.Size(333, 17);
            this.chkAvecReferentielActivitesPrevuesFacturation.TabIndex = 11;
            this.chkAvecReferentielActivitesPrevuesFacturation.Text = "Avec les attributs du référentiel des activités prévues - facturation";
            this.chkAvecReferentielActivitesPrevuesFacturation.UseVisualStyleBackColor = true;
            // 
            // chkAvecListeActivitesPrevuesFacturation
            // 
            this.chkAvecListeActivitesPrevuesFacturation.AutoSize = true;
            this.chkAvecListeActivitesPrevuesFacturation.Checked = true;
            this.chkAvecListeActivitesPrevuesFacturation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAvecListeActivitesPrevuesFacturation.Location = new System.Drawing.Point(30, 210);
            this.chkAvecListeActivitesPrevuesFacturation.Name = "chkAvecListeActivitesPrevuesFacturation";
            this.chkAvecListeActivitesPrevuesFacturation.Size = new System.Drawing.Size(308, 17);
            this.chkAvecListeActivitesPrevuesFacturation.TabIndex = 10;
            this.chkAvecListeActivitesPrevuesFacturation.Text = "Avec la liste des activités prévues - facturation de la mission";
            this.chkAvecListeActivitesPrevuesFacturation.UseVisualStyleBackColor = true;
            // 
            // chkAvecPlanFacturation
            // 
            this.chkAvecPlanFacturation.AutoSize = true;
            this.chkAvecPlanFacturation.Checked = true;
            this.chkAvecPlanFacturation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAvecPlanFacturation.Location = new System.Drawing.Point(30, 141);
            this.chkAvecPlanFacturation.Name = "chkAvecPlanFacturation";
            this.chkAvecPlanFacturation.Size = new System.Drawing.Size(216, 17);
            this.chkAvecPlanFacturation.TabIndex = 7;
            this.chkAvecPlanFacturation.Text = "Avec le plan de facturation de la mission";
            this.chkAvecPlanFacturation.UseVisualStyleBackColor = true;
            // 
            // chkAvecAttributsFacturation
            // 
            this.chkAvecAttributsFacturation.AutoSize = true;
            this.chkAvecAttributsFacturation.Checked = true;
            this.chkAvecAttributsFacturation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAvecAttributsFacturation.Location = new System.Drawing.Point(30, 119);
            this.chkAvecAttributsFacturation.Name = "chkAvecAttributsFacturation";
            this.chkAvecAttributsFacturation.Size = new System.Drawing.Size(238, 17);
            this.chkAvecAttributsFacturation.TabIndex = 6;
            this.chkAvecAttributsFacturation.Text = "Avec les attributs de facturation de la mission";
            this.chkAvecAttributsFacturation.UseVisualStyleBackColor = true;
            // 
            // chkAvecListeActivitesPrevues
            // 
            this.chkAvecListeActivitesPrevues.AutoSize = true;
            this.chkAvecListeActivitesPrevues.Checked = true;
            this.chkAvecListeActivitesPrevues.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAvecListeActivitesPrevues.Location = new System.Drawing.Point(30, 96);
            this.chkAvecListeActivitesPrevues.Name = "chkAvecListeActivitesPrevues";
            this.chkAvecListeActivitesPrevues.Size = new System.Drawing.Size(333, 17);
            this.chkAvecListeActivitesPrevues.TabIndex = 5;
            this.chkAvecListeActivitesPrevues.Text = "Avec la liste des activités prévues de la mission (lettre de mission)";
            this.chkAvecListeActivitesPrevues.UseVisualStyleBackColor = true;
            // 
            // chkAvecListeActivitesBudget
            // 
            this.chkAvecListeActivitesBudget.AutoSize = true;
            this.chkAvecListeActivitesBudget.Checked = true;
            this.chkAvecListeActivitesBudget.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAvecListeActivitesBudget.Location = new System.Drawing.Point(30, 187);
            this.chkAvecListeActivitesBudget.Name = "chkAvecListeActivitesBudget";
            this.chkAvecListeActivitesBudget.Size = new System.Drawing.Size(247, 17);
            this.chkAvecListeActivitesBudget.TabIndex = 9;
            this.chkAvecListeActivitesBudget.Text = "Avec la liste d\'activités du budget de la mission";
            this.chkAvecListeActivitesBudget.UseVisualStyleBackColor = true;
            // 
            // chkAvecAttributsDuBudget
            // 
            this.chkAvecAttributsDuBudget.AutoSize = true;
            this.chkAvecAttributsDuBudget.Checked = true;
            this.chkAvecAttributsDuBudget.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAvecAttributsDuBudget.Location = new System.Drawing.Point(30, 164);
            this.chkAvecAttributsDuBudget.Name = "chkAvecAttributsDuBudget";
            this.chkAvecAttributsDuBudget.Size = new System.Drawing.Size(257, 17);
            this.chkAvecAttributsDuBudget.TabIndex = 8;
            this.chkAvecAttributsDuBudget.Text = "Avec les attributs budget des temps de la mission";
            this.chkAvecAttributsDuBudget.UseVisualStyleBackColor = true;
            // 
            // txtDureeModele
            // 
            this.txtDureeModele.Location = new System.Drawing.Point(295, 60);
            this.txtDureeModele.Mask = "99";
            this.txtDureeModele.Name = "txtDureeModele";
            this.txtDureeModele.Size = new System.Drawing.Size(27, 20);
            this.txtDureeModele.TabIndex = 4;
            // 
            // lblTxtDureeModele
            // 
            this.lblTxtDureeModele.BackColor = System.Drawing.SystemColors.Control;
            this.lblTxtDureeModele.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTxtDureeModele.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTxtDureeModele.Location = new System.Drawing.Point(17, 63);
            this.lblTxtDureeModele.Name = "lblTxtDureeModele";
            this.lblTxtDureeModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTxtDureeModele.Size = new System.Drawing.Size(272, 20);
            this.lblTxtDureeModele.TabIndex = 3;
            this.lblTxtDureeModele.Text = "Durée type du modèle pour les budgets (mois)";
            // 
            // lblCodeActivite
            // 
            this.lblCodeActivite.BackColor = System.Drawing.SystemColors.Control;
            this.lblCodeActivite.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCodeActivite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCodeActivite.Location = new System.Drawing.Point(17, 37);
            this.lblCodeActivite.Name = "lblCodeActivite";
            this.lblCodeActivite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCodeActivite.Size = new System.Drawing.Size(135, 20);
            this.lblCodeActivite.TabIndex = 1;
            this.lblCodeActivite.Text = "Nom modèle";
            // 
            // txtNomModele
            // 
            this.txtNomModele.AcceptsReturn = true;
            this.txtNomModele.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomModele.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNomModele.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNomModele.Location = new System.Drawing.Point(192, 34);
            this.txtNomModele.MaxLength = 0;
            this.txtNomModele.Name = "txtNomModele";
            this.txtNomModele.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNomModele.Size = new System.Drawing.Size(188, 20);
            this.txtNomModele.TabIndex = 2;
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label20.Location = new System.Drawing.Point(3, 9);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(153, 13);
            this.Label20.TabIndex = 0;
            this.Label20.Text = "Enregistrement du modèle";
            // 
            // FrmEnregMissionOnModele04
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 326);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.Panel3);
            this.Name = "FrmEnregMissionOnModele04";
            this.Text = "FrmEnregMissionOnModele04";
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
