/*
 * Applies a chosen model to a mission's budgets through a dialog. On Load it builds a
 * StruRecondPriberel from the shared arguments and keeps the principal filter in gStrFiltrePrcp01.
 * It asks ModelesBudgets01 to check the mission, fills the model combo from a query and prefills
 * the budget dates from the strMia values. Every later action, a model selection change or
 * validation, builds a fresh structure through TransfDatasToStruRecondPriberel, so the current
 * control values are read each time. gbValiderResFrm ends true only when bAppliquerModeleOnMission
 * succeeds; cancel paths leave it false.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Data;
using global::System.Diagnostics;
using global::System.Drawing;
using global::System.Windows.Forms;
using global::BillingDAO.ConstantsTypes;
 


namespace BillingDAO.Forms
{

    public partial class FrmAppliquerModeleOnMission03 : System.Windows.Forms.Form
    {
 

#region "Déclarations &"

        /// <summary>
        /// Set during Load by RensStruFiltrePrcp01 and copied into every structure built
        /// afterwards; until Load runs it holds the struct's default value.
        /// </summary>
        global::CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 gStrFiltrePrcp01;
        
        global::BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboModeleMission;
        /// <summary>
        /// Result flag for the caller, reset to false at Load and on cancel, and set to true only
        /// after the model has been applied.
        /// </summary>
        public bool gbValiderResFrm;
        /// <summary>
        /// Public so it can be set before the form is shown; Load overwrites it with the value from
        /// strEnregMisInMod, but the first transfer in Load still reads the value set beforehand.
        /// </summary>
        public bool gbSaisieModifDateDebFinBudgetOnMis;
 
        // Identification Mission pour configurer la gestion des budgets
        public int? gvlNoEnregMisForBudgetsTempsMissionsDossier;
        /// <summary>
        /// These three identifiers are copied unchanged into each structure, so they must be set
        /// before Load, whose first transfer reads them.
        /// </summary>
        public int? gvlYearForBudgetsTempsMissionsDossier;
        public string gszCodeDossierForBudgetsTempsMissionsDossier;


#endregion


#region "Constructeurs"
        
        /// <summary>
        /// The services and combo helper are created before InitializeComponent, and handlers are
        /// attached after it, because the controls exist only once InitializeComponent has run.
        /// </summary>
        public FrmAppliquerModeleOnMission03(global::BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, global::BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO; 
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            clsForDataComboModeleMission = new global::BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            InitializeComponent();
            Icon = global::BillingDAO.EnumResources.copieTableSqlSvr;
            this.Load += FrmAppliquerModeleOnMission03_Load;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click; 
            cmdValider.KeyDown += cmdValider_KeyDown;
            dbcModeleMission.KeyDown += dbcModeleMission_KeyDown; 
            dbcModeleMission.SelectedValueChanged += dbcModeleMission_SelectedValueChanged;
            txtDureeModele.KeyDown += txtDureeModele_KeyDown;
            chkAvecListeActivitesPrevues.KeyDown += chkAvecListeActivitesPrevues_KeyDown;
            txtDateDebutBudget.KeyDown += txtDateDebutBudget_KeyDown;
            txtDateFinBudget.KeyDown += txtDateFinBudget_KeyDown;
        } 
        
    private global::BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO {get;set;}
    private global::BillingDAO.Libraries.ClassesDAO ClassesDAO {get;set;}
    private global::BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 {get;set;}
#endregion
#region "Evenements Std Formulaire"

        #region "    ...... Sauvegarde ou paramétrage TransfDatasToStruRecondPriberel"


        /// <summary>
        /// The ref argument is replaced by a new instance, so whatever the caller passed in is
        /// discarded. All values are then read from the form's fields and current control states.
        /// </summary>
        private void TransfDatasToStruRecondPriberel(ref StruRecondPriberel strRecondPriberelArg)
        {
            // Mettre en forme les nouvelles valeurs pour à la fois exécuter l'action dans la base
            // et mettre à jour la persistance de l'interface qui est la source de KeyValues

            strRecondPriberelArg = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            // Initialize runs on the new instance before any field is assigned, so the assignments
            // below are not reset by it.
            strRecondPriberelArg.Initialize();

             strRecondPriberelArg.strArg = ArgumentsDAO.strArg;
            strRecondPriberelArg.strFiltrePrcp01 = gStrFiltrePrcp01;

            strRecondPriberelArg.RensCodeApplicationTmiForCreePriberel();

            // Identification Mission pour configurer la gestion des budgets
            strRecondPriberelArg.vlNoEnregMisForBudgetsTempsMissionsDossier = gvlNoEnregMisForBudgetsTempsMissionsDossier;
            strRecondPriberelArg.vlYearForBudgetsTempsMissionsDossier = gvlYearForBudgetsTempsMissionsDossier;
            strRecondPriberelArg.szCodeDossierForBudgetsTempsMissionsDossier = gszCodeDossierForBudgetsTempsMissionsDossier;

            // Adaptation spécifique à l'action AppliquerModeleOnMission
            strRecondPriberelArg.strEnregMisInMod.szCodeModeleForAppliquerModeleOnMission
                = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcModeleMission);

            // The checkbox starts checked in the designer, so by default the planned-activities
            // list is requested.
            strRecondPriberelArg.strEnregMisInMod.bAvecListeActivitesPrevuesLettMiss
               = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAvecListeActivitesPrevues, false));

            // The control reference is stored, not its text, so the model logic receives the text
            // box itself.
            strRecondPriberelArg.strEnregMisInMod.txtDureeModele = txtDureeModele;

            strRecondPriberelArg.strEnregMisInMod.bSaisieModifDateDebFinBudgetOnMis = gbSaisieModifDateDebFinBudgetOnMis; // Précisé lors de la création de l'instance de la Form

            // Both masked boxes use the 00/00/0000 mask; their text is turned into a string value,
            // then into a date in day/month/year order.
            strRecondPriberelArg.strEnregMisInMod.vDateDebutBudget 
                = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutBudget.Text, true));

            strRecondPriberelArg.strEnregMisInMod.vDateFinBudget
                = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinBudget.Text, true));
        }



        #endregion

        /// <summary>
        /// Opens a connection and builds the query from szTypeGestionBudgetMissionForAppliquer, so
        /// the structure must already carry that value. It then loads the rows as "ModPlanFact",
        /// binds the combo and closes the connection.
        /// </summary>
        private void LoadDbComboModeleFrm(ref StruRecondPriberel strRecondPriberelArg)
        {
            global::System.Data.SqlClient.SqlConnection sqlConnection = null; 
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref sqlConnection, 3);
            string szQuery;
            szQuery
            = RenvQrySelectCtrl01.szQryCtrlModPlanFact
            (strRecondPriberelArg.strEnregMisInMod.szTypeGestionBudgetMissionForAppliquer);

            clsForDataComboModeleMission.LoadDatas(sqlConnection, szQuery, "ModPlanFact");
            // mofCodeModele is used for both display and value, so SelectedValue is the model code
            // exactly as shown in the list.
            clsForDataComboModeleMission.ConnectDbComboToDatas(dbcModeleMission, "mofCodeModele", "mofCodeModele", null);

            // Le contenu du champ de la zone de Liste de choix situé dans la base de données sera positionné dans la zone de liste
            dbcModeleMission.SelectedValue = strRecondPriberelArg.strMic.vszMicLibelleMission;

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(sqlConnection);
        }

        /// <summary>
        /// Builds a fresh structure from the current controls and hands it to ModelesBudgets01 so
        /// it can react to the new model choice.
        /// </summary>
        private void dbcModeleMission_SelectedValueChanged(object sender, System.EventArgs e)
        {
            StruRecondPriberel strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO); 
            TransfDatasToStruRecondPriberel(ref strRecondPriberel);
            ClassesDAO.ModelesBudgets01.AfterModifyChoixModeleForAppliquerModeleOnMission(ref strRecondPriberel);
         }


#region "FrmAppliquerModeleOnMission03_Load"

        private void FrmAppliquerModeleOnMission03_Load(object sender, System.EventArgs e)
        {
            StruRecondPriberel strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);

            // Reset on every load so a previous successful run does not leak into this one.
            gbValiderResFrm = false;

            strRecondPriberel.Initialize();

            strRecondPriberel.strArg = ArgumentsDAO.strArg;
            strRecondPriberel.RensStruFiltrePrcp01(strRecondPriberel.strArg);
            gStrFiltrePrcp01 = strRecondPriberel.strFiltrePrcp01;

            // Runs after gStrFiltrePrcp01 is set, because the transfer copies that field. It also
            // replaces the instance created above with a new one.
            TransfDatasToStruRecondPriberel(ref strRecondPriberel);

            // When the check fails, Close is called but the method goes on: the combo, the title
            // and the dates are still filled.
            if (!ClassesDAO.ModelesBudgets01.bTesterMissionBeforeEnregMissionCommeModele(ref strRecondPriberel))
            {
                this.Close();
            }

            // The combo query depends on the type of budget management that the structure carries
            // after the check above.
            LoadDbComboModeleFrm(ref strRecondPriberel);

            gbSaisieModifDateDebFinBudgetOnMis = strRecondPriberel.strEnregMisInMod.bSaisieModifDateDebFinBudgetOnMis; // Précisé lors de la création de l'instance de la Form


            // The window title comes from the structure, replacing the designer's placeholder
            // text.
            this.Text = strRecondPriberel.strEnregMisInMod.szTitreForAppliquerModeleOnMissionForForm;

            // Les valeurs par défaut du modèle sont celles de la mia. La mis pourra être par la suite spécifiquement modifiée dans le cadre de l'application du modèle
            txtDateDebutBudget.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberel.strMia.vMiaDateDebutBudget);
            txtDateFinBudget.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(strRecondPriberel.strMia.vMiaDateFinBudget);

         }

#endregion

        /// <summary>
        /// Shared by the Annuler button and by Escape, so every cancel path leaves gbValiderResFrm
        /// false.
        /// </summary>
        private void AbortAndCloseForm()
        {
            gbValiderResFrm = false;
            this.Close();
        }

        /// <summary>
        /// Reads the controls again at validation time. If bAppliquerModeleOnMission returns false,
        /// the form stays open and gbValiderResFrm keeps its value.
        /// </summary>
        private void OnValidateFrm()
        {
            StruRecondPriberel strRecondPriberel = new StruRecondPriberel(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruRecondPriberel(ref strRecondPriberel);
            if (ClassesDAO.ModelesBudgets01.bAppliquerModeleOnMission(ref strRecondPriberel))
            {
                gbValiderResFrm = true;
                this.Close();
            }
        }

        private void cmdAnnuler_Click(object sender, System.EventArgs e)
        {
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, System.EventArgs e)
        {
            OnValidateFrm();
        }

        /// <summary>
        /// Shared by every input and the Valider button: Return validates, Escape cancels, and any
        /// other key is ignored.
        /// </summary>
        private void KeyDownOnListAndValider(System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        private void cmdAnnuler_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        { 
            // On the Annuler button the keys are tested by bKeyDownEscapeOrEnter rather than the
            // shared handler, so a true result cancels instead of validating.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void dbcModeleMission_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void txtDureeModele_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void chkAvecListeActivitesPrevues_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void txtDateDebutBudget_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void txtDateFinBudget_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

#endregion

    }
}
