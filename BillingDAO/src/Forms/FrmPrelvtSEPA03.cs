/*
 * Lets the user choose which SEPA pre-printed print template to modify and what to do with its
 * local copy, then passes that choice to PrelvtSEPA06. Every handler builds a fresh
 * StruDatasDevisWord from the current state of the controls through RensStruStruDatasDevisWordFrm,
 * so nothing is carried between events except the controls and the injected objects. Load hands
 * the structure, which holds references to the controls, to PrelvtSEPA06 and then checks whether
 * the client-template combo has items. Changing the template option or the combo refreshes the
 * local-file panel. The launch button validates the choices before starting the modification.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPrelvtSEPA03 : Form
    {
        /// <summary>
        /// Injected dependencies that every handler passes into each new StruDatasDevisWord.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; } = null;
        private ClassesDAO ClassesDAO { get; set; } = null;
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; } = null;

        public FrmPrelvtSEPA03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            // Must run before the subscriptions below, because the controls are null until
            // InitializeComponent creates them.
            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;

            // The four template options are not wired here; Load attaches their CheckedChanged
            // handlers after it has set the initial selection.
            Load += FrmPrelvtSEPA03_Load;
            dbcModelesImpressionClient.SelectedValueChanged += dbcModelesImpressionClient_SelectedValueChanged;
            cmdAideImprPreImprSepa.Click += cmdAideImprPreImprSepa_Click;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdValider.Click += cmdValider_Click;
        }

        private void FrmPrelvtSEPA03_Load(object sender, EventArgs e)
        {
            var strDatasDevisWordVar = new StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
            RensStruStruDatasDevisWordFrm(ref strDatasDevisWordVar);

            // The structure carries a reference to dbcModelesImpressionClient, so the combo is
            // read back from the form right after this call.
            ClassesDAO.PrelvtSEPA06.RensDbcModeleLocauxModifModelePreImprSepa(ref strDatasDevisWordVar);

            if (dbcModelesImpressionClient.Items.Count > 0)
            {
                // No option handler is attached yet, so this programmatic check does not trigger
                // the local-file refresh.
                optImprModeleModeleClient.Checked = true;
            }
            else
            {
                // With an empty combo, the default bank-folder option stays checked and the
                // local-file panel is refreshed explicitly.
                AfterModifChoixModeleImpressionFrm();
            }

            // Attached only after the initial selection, so setting Checked during Load raises no
            // refresh.
            optImprModeleModeleClient.CheckedChanged += optChoixModeleImpression_CheckedChanged;
            optBanqueDossierVirtPaye.CheckedChanged += optChoixModeleImpression_CheckedChanged;
            optBanqueDossierGesCab.CheckedChanged += optChoixModeleImpression_CheckedChanged;
            optImprModeleBanqueDossier.CheckedChanged += optChoixModeleImpression_CheckedChanged;
        }

        /// <summary>
        /// Copies the form state into the structure: the control references, the combo text, the
        /// local file name, and two numeric codes for the checked options.
        /// </summary>
        private void RensStruStruDatasDevisWordFrm(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            strDatasDevisWordArg.Initialize();
            strDatasDevisWordArg.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            strDatasDevisWordArg.bPreImprimeSepa = true;

            strDatasDevisWordArg.strDatasForPreImprSepa.bFromFrmPrelvtSEPA03 = true;
            strDatasDevisWordArg.strDatasForPreImprSepa.dbcModelesImpressionClient = dbcModelesImpressionClient;
            strDatasDevisWordArg.strDatasForPreImprSepa.optImprModeleModeleClient = optImprModeleModeleClient;
            strDatasDevisWordArg.strDatasForPreImprSepa.optImprModeleDossierBanque = optImprModeleBanqueDossier;
            strDatasDevisWordArg.strDatasForPreImprSepa.optBanqueDossierVirtPaye = optBanqueDossierVirtPaye;
            strDatasDevisWordArg.strDatasForPreImprSepa.optBanqueDossierGesCab = optBanqueDossierGesCab;
            strDatasDevisWordArg.strDatasForPreImprSepa.optImprModeleBanqueDossier = optImprModeleBanqueDossier;
            strDatasDevisWordArg.strDatasForPreImprSepa.grpChoixModeleImpression = grpChoixModeleImpression;
            strDatasDevisWordArg.strDatasForPreImprSepa.grpTraitementModeleLocal = grpTraitementModeleLocal;
            strDatasDevisWordArg.strDatasForPreImprSepa.formImprPreImprSepa = this;
            strDatasDevisWordArg.strDatasForPreImprSepa.panelButtons = panelButtons;
            strDatasDevisWordArg.strDatasForPreImprSepa.szNomModeleClientDbcFrm = ClassesDAO.Library.szRenvContenuDbComboWithText(dbcModelesImpressionClient);
            strDatasDevisWordArg.strDatasForPreImprSepa.szFileNameModeleLocalTxtFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtFileNameModeleLocal.Text, true);

            // All four template options sit in the same group box, so at most one is checked. The
            // code is client template 1, bank folder 2, cabinet management 3, pay transfer 4. If
            // none is checked, the value left by Initialize stays, and validation treats 0 as
            // nothing chosen.
            if (optImprModeleModeleClient.Checked)
                strDatasDevisWordArg.strDatasForPreImprSepa.lChoixModeleFrm = 1;

            if (optBanqueDossierVirtPaye.Checked)
                strDatasDevisWordArg.strDatasForPreImprSepa.lChoixModeleFrm = 4;

            if (optBanqueDossierGesCab.Checked)
                strDatasDevisWordArg.strDatasForPreImprSepa.lChoixModeleFrm = 3;

            if (optImprModeleBanqueDossier.Checked)
                strDatasDevisWordArg.strDatasForPreImprSepa.lChoixModeleFrm = 2;

            // Local-copy action code: delete 1, open 2, rename 3. The three options share
            // grpTraitementModeleLocal, so at most one applies.
            if (optTraitModLocalSupprimer.Checked)
                strDatasDevisWordArg.strDatasForPreImprSepa.lTraitementOnModeleFrm = 1;

            if (optTraitModLocalOuvrir.Checked)
                strDatasDevisWordArg.strDatasForPreImprSepa.lTraitementOnModeleFrm = 2;

            if (optTraitModLocalRenommer.Checked)
                strDatasDevisWordArg.strDatasForPreImprSepa.lTraitementOnModeleFrm = 3;

            // The processing choice is copied from the form choice, so the two always agree when
            // the structure is built here.
            strDatasDevisWordArg.strDatasForPreImprSepa.lChoixModeleTraitement = strDatasDevisWordArg.strDatasForPreImprSepa.lChoixModeleFrm;
        }

        private void AfterModifChoixModeleImpressionFrm()
        {
            var strDatasDevisWordVar = new StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
            RensStruStruDatasDevisWordFrm(ref strDatasDevisWordVar);

            // This lookup sets bEstModeleGlobal, and the branch below depends on that value.
            ClassesDAO.PrelvtSEPA06.RechPathFileNameModeleDotWordPreImprSepa(ref strDatasDevisWordVar);

            if (!strDatasDevisWordVar.strDatasForPreImprSepa.bEstModeleGlobal)
            {
                txtFileNameModeleLocal.Text = strDatasDevisWordVar.strDatasForPreImprSepa.szNomModeleClientDbcFrm;
                optTraitModLocalRenommer.Enabled = true;
                optTraitModLocalSupprimer.Enabled = true;
                dbcModelesImpressionClient.Enabled = true;
            }
            else
            {
                // For a global template, only opening is allowed. Rename and delete are unchecked
                // before being disabled, so a disabled option cannot stay selected, and the combo
                // is locked.
                ClassesDAO.PrelvtSEPA06.RechFileNameModeleDotFromModeleWordPreImprSepa(ref strDatasDevisWordVar);
                txtFileNameModeleLocal.Text = strDatasDevisWordVar.strDatasForPreImprSepa.szFileNameDocumentDotLocalPreImprSepa;
                optTraitModLocalRenommer.Checked = false;
                optTraitModLocalSupprimer.Checked = false;
                optTraitModLocalOuvrir.Checked = true;
                optTraitModLocalRenommer.Enabled = false;
                optTraitModLocalSupprimer.Enabled = false;
                dbcModelesImpressionClient.Enabled = false;
            }
        }

        /// <summary>
        /// WinForms raises CheckedChanged on the option being cleared and on the one being set, so
        /// one switch runs the refresh twice. The second run sees the final state.
        /// </summary>
        private void optChoixModeleImpression_CheckedChanged(object sender, EventArgs e)
        {
            AfterModifChoixModeleImpressionFrm();
        }

        /// <summary>
        /// Only refreshes the displayed local name for a non-global template. The enabled state of
        /// the options is left to the option-change refresh.
        /// </summary>
        private void dbcModelesImpressionClient_SelectedValueChanged(object sender, EventArgs e)
        {
            var strDatasDevisWordVar = new StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
            RensStruStruDatasDevisWordFrm(ref strDatasDevisWordVar);

            ClassesDAO.PrelvtSEPA06.RechPathFileNameModeleDotWordPreImprSepa(ref strDatasDevisWordVar);

            if (!strDatasDevisWordVar.strDatasForPreImprSepa.bEstModeleGlobal)
            {
                txtFileNameModeleLocal.Text = strDatasDevisWordVar.strDatasForPreImprSepa.szNomModeleClientDbcFrm;
            }
        }

        private void cmdAideImprPreImprSepa_Click(object sender, EventArgs e)
        {
            var strDatasDevisWordVar = new StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
            RensStruStruDatasDevisWordFrm(ref strDatasDevisWordVar);

            // The structure is built first so the help can reflect the current selections.
            ClassesDAO.PrelvtSEPA06.AfficheAideImprPreImprSepa(ref strDatasDevisWordVar, true);
        }

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checks run in order: template chosen, then a non-empty combo text for a client template
        /// (code 1), then an action chosen, then a local file name. bOk stops the later checks, so
        /// only the first failure is reported. For example, code 1 with an empty combo shows the
        /// "not selected in" message built from the group caption.
        /// </summary>
        private void cmdValider_Click(object sender, EventArgs e)
        {
            var bOk = true;
            string szMessage;

            var strDatasDevisWordVar = new StruDatasDevisWord(ArgumentsDAO, ClassesDAO);
            RensStruStruDatasDevisWordFrm(ref strDatasDevisWordVar);

            bOk = true;
            szMessage = "Vous n'avez pas sélectionné le modèle dans '";
            szMessage = $"{szMessage}{grpChoixModeleImpression.Text}'.";

            if (strDatasDevisWordVar.strDatasForPreImprSepa.lChoixModeleFrm == 0)
            {
                bOk = false;
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
            }
            else if (strDatasDevisWordVar.strDatasForPreImprSepa.lChoixModeleFrm == 1)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordVar.strDatasForPreImprSepa.szNomModeleClientDbcFrm) == "")
                {
                    bOk = false;
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
                }
            }

            if (bOk && strDatasDevisWordVar.strDatasForPreImprSepa.lTraitementOnModeleFrm == 0)
            {
                bOk = false;
                szMessage = "Vous n'avez pas sélectionné de traitement sur le modèle local.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
            }

            // The file name comes from the read-only text box, which only the refresh methods
            // fill.
            if (bOk && ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordVar.strDatasForPreImprSepa.szFileNameModeleLocalTxtFrm) == "")
            {
                bOk = false;
                szMessage = "Le nom du modèle local n'est pas défini";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Sage Gestion Cabinet Experts");
            }

            if (bOk)
            {
                ClassesDAO.PrelvtSEPA06.LancerModifierModelePreImprSepa(ref strDatasDevisWordVar);
            }
        }
    }
}
