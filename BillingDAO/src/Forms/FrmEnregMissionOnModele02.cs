/*
 * Lets the user save a mission as a model, collecting a model name, a duration in months and two
 * options for the mission's billing attributes and billing plan, then passing them to
 * ClassesDAO.ModelesBudgets01 for checking and saving. The Load handler builds the main filter
 * from ArgumentsDAO.strArg, keeps it in gStrFiltrePrcp01, runs the pre-save check and prefills the
 * inputs. Every StruRecondPriberel sent to ModelesBudgets01 is created fresh by
 * TransfDatasToStruRecondPriberel from that filter, the caller-set fields and the current
 * controls. The caller reads gbValiderResFrm after closing, and it is true only after a successful
 * save.
 */
using System;
using System.Windows.Forms;

using BillingDAO.ConstantsTypes;

using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using CalneLia.BillingCore.ConstantsTypes;


namespace BillingDAO.Forms
{
    public partial class FrmEnregMissionOnModele02 : System.Windows.Forms.Form

    {
        //===================================================================================================
        //  Variables globales du programme
        //  ===============================
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }


        /// <summary>
        /// Filled in the Load handler and reused by every later call to
        /// TransfDatasToStruRecondPriberel, so Load must come before validation.
        /// </summary>
        StruFiltrePrcp01 gStrFiltrePrcp01;

        //=====================================
        // Variables exitantes à l'appel de la form
        //======================================
        public bool gbValiderResFrm;
        /// <summary>
        /// The caller sets these before showing the form. Every structure built by
        /// TransfDatasToStruRecondPriberel gets a copy of them.
        /// </summary>
        public int? gvlNoEnregMisForBudgetsTempsMissionsDossier;
        public int? gvlYearForBudgetsTempsMissionsDossier;
        public string gszCodeDossierForBudgetsTempsMissionsDossier;
        //-----------------------------------

        public FrmEnregMissionOnModele02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            // Must run before the event wiring below, because it is what creates the controls
            // being subscribed to.
            InitializeComponent();
            Icon = EnumResources.copieTableSqlSvr;

            Load += new System.EventHandler(FrmEnregMissionOnModele02_Load);
            cmdAnnuler.Click += new System.EventHandler(cmdAnnuler_Click);
            cmdAnnuler.KeyDown += new System.Windows.Forms.KeyEventHandler(cmdAnnuler_KeyDown);
            cmdValider.Click += new System.EventHandler(cmdValider_Click);
            cmdValider.KeyDown += new System.Windows.Forms.KeyEventHandler(cmdValider_KeyDown);
            txtDureeModele.KeyDown += new System.Windows.Forms.KeyEventHandler(txtDureeModele_KeyDown);
            txtNomModele.KeyDown += new System.Windows.Forms.KeyEventHandler(txtNomModele_KeyDown);
            chkAvecAttributsFacturation.KeyDown += new System.Windows.Forms.KeyEventHandler(chkAvecAttributsFacturation_KeyDown);
            chkAvecPlanFacturation.KeyDown += new System.Windows.Forms.KeyEventHandler(chkAvecPlanFacturation_KeyDown);
        }

        /// <summary>
        /// Builds a new initialized structure and hands it back through ref, so any existing
        /// content of the argument is replaced, not updated.
        /// </summary>
        void TransfDatasToStruRecondPriberel(ref StruRecondPriberel strRecondPriberelArg)
        {
            strRecondPriberelArg = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            strRecondPriberelArg.Initialize();
            strRecondPriberelArg.strArg = ArgumentsDAO.strArg;
            // Copies the filter saved during Load; it holds only the field's default if called
            // before that.
            strRecondPriberelArg.strFiltrePrcp01 = gStrFiltrePrcp01;
            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();

            strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier = gvlNoEnregMisForBudgetsTempsMissionsDossier;
            strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier = gvlYearForBudgetsTempsMissionsDossier;
            strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier = gszCodeDossierForBudgetsTempsMissionsDossier;

            // With the "99" mask the box holds at most two digits, so the duration is at most 99
            // months before the two library conversions produce the stored value.
            strRecondPriberelArg.strEnregMisInMod.vlNbreMoisInBudgetForModele = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDureeModele.Text, true), true, false);
            strRecondPriberelArg.strEnregMisInMod.szLibelleZoneDureeModele = lblTxtDureeModele.Text;
            strRecondPriberelArg.strEnregMisInMod.szCodeModeleForEnregMissionCommeModele = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNomModele.Text, true);
            // Both billing checkboxes are checked in the designer, so both options start enabled.
            strRecondPriberelArg.strEnregMisInMod.bAvecAttributsFacturation = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecAttributsFacturation, false));
            // The checkbox labelled for the billing plan feeds bAvecListeReglesMission.
            strRecondPriberelArg.strEnregMisInMod.bAvecListeReglesMission = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecPlanFacturation, false));
        }

        void FrmEnregMissionOnModele02_Load(object sender, EventArgs e)
        {
            StruRecondPriberel strRecondPriberelL = new StruRecondPriberel(ArgumentsDAO, ClassesDAO); ;

            // Cleared first, so the caller sees false unless a save later succeeds.
            gbValiderResFrm = false;

            // ################ DECLARATION DES STRUCTURES ##################
            strRecondPriberelL.Initialize();
            strRecondPriberelL.strArg = ArgumentsDAO.strArg;
            // Builds the filter from the strArg set on the line above, so the two lines must stay
            // in this order.
            strRecondPriberelL.RensStruFiltrePrcp01(strRecondPriberelL.strArg);
            // Must be captured before TransfDatasToStruRecondPriberel, which recreates the structure
            // and would drop the filter built here.
            gStrFiltrePrcp01 = strRecondPriberelL.strFiltrePrcp01;

            // ################ TRANSFERT DES ARGUMENTS DANS STRUCTURES ##################
            TransfDatasToStruRecondPriberel(ref strRecondPriberelL);

            // ################ TEST VALIDITE DE L'ENSEMBLE SELECTIONNE ##################
            // Renvoie si les datas de la form sont valides ... Il faut tout de même le controle de constistance en ligne de commande
            if (!(ClassesDAO.ModelesBudgets01.bTesterMissionBeforeEnregMissionCommeModele(ref strRecondPriberelL)))
            {
                Close();
            }

            // Replaces the designer title, which is only the class name, with one read from the
            // structure after the check.
            Text = strRecondPriberelL.strEnregMisInMod.szTitreForEnregMissionCommeModeleForForm;
            // The name and duration boxes were still empty during the check, and only the values
            // filled here and edited later are saved.
            txtNomModele.Text = strRecondPriberelL.strMic.vszMicLibelleMission;

            // For example, 6 months displays as "6". The "99" mask gives room for at most two
            // digits.
            txtDureeModele.Text = Convert.ToString(strRecondPriberelL.strEnregMisInMod.lNbreMoisInBudgetOfMission);
        }

        /// <summary>
        /// Every cancel route ends here, with the flag forced to false.
        /// </summary>
        void AbortAndCloseForm()
        {
            gbValiderResFrm = false;
            Close();
        }

        void OnValidateFrm()
        {
            // Overwritten inside TransfDatasToStruRecondPriberel. The ref call returns the
            // instance that reflects the current controls.
            StruRecondPriberel strRecondPriberelL = new StruRecondPriberel(ArgumentsDAO, ClassesDAO); ;

            // ################ TRANSFERT DES ARGUMENTS DANS STRUCTURES ##################
            TransfDatasToStruRecondPriberel(ref strRecondPriberelL);
            // On success the flag is set and the form closes; on failure nothing changes and the
            // form stays open for another attempt.
            if (ClassesDAO.ModelesBudgets01.bEnregistrerMissionCommeModele(ref strRecondPriberelL))
            {
                gbValiderResFrm = true;
                Close();
            }
        }

        void cmdAnnuler_Click(object sender, EventArgs e)
        {
            AbortAndCloseForm();
        }

        void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        /// <summary>
        /// Shared by the inputs and the Valider button. Enter saves, Escape cancels, and other keys
        /// are ignored.
        /// </summary>
        void KeyDownOnListAndValider(System.Windows.Forms.KeyEventArgs e)
        {
            // -- valider la recherche en appuyant sue la touche entrée
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }
            // -- Quitter la recherche en appuyant sue la touche échappé
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            // The cancel button has its own test, and every key it accepts cancels, so Enter here
            // never triggers a save.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }

        }

        void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        void txtDureeModele_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        void txtNomModele_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        void chkAvecAttributsFacturation_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        void chkAvecPlanFacturation_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
    }
}
