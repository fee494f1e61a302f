/*
 * Shows a dialog of seven check boxes that choose what a new batch of missions copies from a
 * model, and hands the choices back through public fields. The caller sets the right flags and the
 * model code before the form loads, because the Load handler reads them to pre-check, untick and
 * disable boxes. On validation each box is read into its matching gbAjoutMiss... field and
 * gbValider becomes true. Cancelling sets gbValider to false. The caller reads these fields once
 * the form has closed. Buttons and check boxes share one keyboard path: Enter validates and Escape
 * cancels.
 */
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmCreerMissionsRafale01 : Form
    {
        /// <summary>
        /// Output fields, filled only by OnValidateFrm; they keep their default false when the form
        /// is cancelled or closed another way.
        /// </summary>
        public bool gbAjoutMissAvecActivitesBudgetModele;
        public bool gbAjoutMissAvecActivitesPrevuesLettMissModele;
        public bool gbAjoutMissAvecAttributsBudgetModele;
        public bool gbAjoutMissAvecAttributsFacturationModele;
        public bool gbAjoutMissAvecPlanFacturationModele;
        public bool gbAjoutMissAvecListeActivitesPrevuesFacturation;
        public bool gbAjoutMissAvecReferentielActivitesPrevuesFacturation;
        /// <summary>
        /// True only after validation. The caller should check it before using the gbAjoutMiss...
        /// fields.
        /// </summary>
        public bool gbValider;
        /// <summary>
        /// Input, read once in the Load handler to build the window title.
        /// </summary>
        public string gszCodeModele;
        /// <summary>
        /// Input rights and activation flags; they must be set before the form is shown, since Load
        /// reads them once and never again.
        /// </summary>
        public bool gbDroitApplicationBudget;
        public bool gbDroitsGenerationExpert;
        public bool gbFactActPrevActivationFrm;
        public bool gbReglesACRABULIActivationFrm;

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        #region "New"

        /// <summary>
        /// Builds the helper objects from the injected DAO context before InitializeComponent. All
        /// event handlers are wired after it, because the controls only exist once it has run.
        /// </summary>
        public FrmCreerMissionsRafale01(ArgumentsDAO myArgumentsDAO,ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;

            Load += FrmCreerMissionsRafale01_Load;

            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;

            chkAjoutMissAvecActivitesBudgetModele.KeyDown += chkAjoutMissAvecActivitesBudgetModele_KeyDown;
            chkAjoutMissAvecActivitesPrevuesLettMissModele.KeyDown += chkAjoutMissAvecActivitesPrevuesLettMissModele_KeyDown;
            chkAjoutMissAvecAttributsBudgetModele.KeyDown += chkAjoutMissAvecAttributsBudgetModele_KeyDown;
            chkAjoutMissAvecAttributsFacturationModele.KeyDown += chkAjoutMissAvecAttributsFacturationModele_KeyDown;
            chkAjoutMissAvecListeActivitesPrevuesFacturation.KeyDown += chkAjoutMissAvecListeActivitesPrevuesFacturation_KeyDown;
            chkAjoutMissAvecPlanFacturationModele.KeyDown += chkAjoutMissAvecPlanFacturationModele_KeyDown;
            chkAjoutMissAvecReferentielActivitesPrevuesFacturation.KeyDown += chkAjoutMissAvecReferentielActivitesPrevuesFacturation_KeyDown;
        }

        /// <summary>
        /// Every box starts checked. Then each group that lacks its right is unticked and disabled,
        /// so the later false assignments override the initial true ones.
        /// </summary>
        private void FrmCreerMissionsRafale01_Load(object sender, EventArgs e)
        {

            chkAjoutMissAvecActivitesBudgetModele.CheckState= ClassesDAO.Library.bChkNullFalse(true);
            chkAjoutMissAvecActivitesPrevuesLettMissModele.CheckState= ClassesDAO.Library.bChkNullFalse(true);
            chkAjoutMissAvecAttributsBudgetModele.CheckState= ClassesDAO.Library.bChkNullFalse(true);
            chkAjoutMissAvecAttributsFacturationModele.CheckState= ClassesDAO.Library.bChkNullFalse(true);
            chkAjoutMissAvecPlanFacturationModele.CheckState= ClassesDAO.Library.bChkNullFalse(true);
            chkAjoutMissAvecListeActivitesPrevuesFacturation.CheckState= ClassesDAO.Library.bChkNullFalse(true);
            chkAjoutMissAvecReferentielActivitesPrevuesFacturation.CheckState= ClassesDAO.Library.bChkNullFalse(true);

            // Without the budget right, both budget-related boxes are forced off and locked, so
            // the user cannot opt into them.
            if (!gbDroitApplicationBudget)
            {
                chkAjoutMissAvecActivitesBudgetModele.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                chkAjoutMissAvecAttributsBudgetModele.CheckState = ClassesDAO.Library.bChkNullFalse(false);

                chkAjoutMissAvecActivitesBudgetModele.Enabled = false;
                chkAjoutMissAvecAttributsBudgetModele.Enabled = false;

            }

            // The two billing planned-activity boxes need both the expert-generation right and the
            // activation flag; if either is false, both boxes are turned off and locked.
            if (!gbDroitsGenerationExpert || !gbFactActPrevActivationFrm)
            {
                chkAjoutMissAvecListeActivitesPrevuesFacturation.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                chkAjoutMissAvecReferentielActivitesPrevuesFacturation.CheckState = ClassesDAO.Library.bChkNullFalse(false);
            
                chkAjoutMissAvecListeActivitesPrevuesFacturation.Enabled = false;
                chkAjoutMissAvecReferentielActivitesPrevuesFacturation.Enabled = false;
            
            
            }




            // A null model code still gives a valid title, because C# string concatenation treats
            // null as empty.
            Text = "Création des missions avec le modèle " + gszCodeModele;
            chkAjoutMissAvecListeActivitesPrevuesFacturation.Text = "Avec la liste des activités prévues - facturation du modèle";
            chkAjoutMissAvecReferentielActivitesPrevuesFacturation.Text = "Avec les attributs du référentiel des activités prévues - facturation du modèle";
            // Overrides the label set in InitializeComponent, so this is the text users actually
            // see.
            chkAjoutMissAvecActivitesBudgetModele.Text = "Avec les activités budget des temps du modèle";




        }

        /// <summary>
        /// Clears gbValider before closing, so a dialog that was validated earlier but is now
        /// cancelled reports false.
        /// </summary>
        private void AbortAndCloseForm()
        {
            gbValider = false;
            Close();
        }

        /// <summary>
        /// Reads every box, disabled ones included; a disabled box keeps the state Load gave it, so
        /// its field reflects that forced state.
        /// </summary>
        private void OnValidateFrm()
        {
                gbAjoutMissAvecActivitesBudgetModele = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecActivitesBudgetModele, false));
                gbAjoutMissAvecActivitesPrevuesLettMissModele = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecActivitesPrevuesLettMissModele, false));
                gbAjoutMissAvecAttributsBudgetModele = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecAttributsBudgetModele, false));
                gbAjoutMissAvecAttributsFacturationModele = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecAttributsFacturationModele, false));
                 gbAjoutMissAvecPlanFacturationModele = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecPlanFacturationModele, false));
                gbAjoutMissAvecListeActivitesPrevuesFacturation = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecListeActivitesPrevuesFacturation, false));
                gbAjoutMissAvecReferentielActivitesPrevuesFacturation = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAjoutMissAvecReferentielActivitesPrevuesFacturation, false));



            // Set before Close so the flag is already true when the caller regains control after
            // the form closes.
            gbValider = true;
                Close();
        }

        #endregion

        #region "Evenements cmd + chk"


        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }



        /// <summary>
        /// Shared by the Valider button and all seven check boxes, so Enter validates and Escape
        /// cancels from any of them. Other keys do nothing, and a single key matches at most one
        /// branch.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
            {
                OnValidateFrm();
            }

            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }

        }

        /// <summary>
        /// Unlike the other controls, Cancel's keys go through Library.bKeyDownEscapeOrEnter, and
        /// whenever that returns true the form only aborts; it never validates.
        /// </summary>
        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }



        /// <summary>
        /// Each check box KeyDown handler just forwards to KeyDownOnListAndValider; a new box needs
        /// the same handler wired in the constructor.
        /// </summary>
        private void chkAjoutMissAvecActivitesBudgetModele_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkAjoutMissAvecActivitesPrevuesLettMissModele_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkAjoutMissAvecAttributsBudgetModele_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkAjoutMissAvecAttributsFacturationModele_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        
        private void chkAjoutMissAvecListeActivitesPrevuesFacturation_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkAjoutMissAvecPlanFacturationModele_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkAjoutMissAvecReferentielActivitesPrevuesFacturation_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }



        #endregion

    }
}
