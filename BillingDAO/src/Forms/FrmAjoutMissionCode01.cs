/*
 * Dialog that collects a label and an optional code for a new mission or activity entry and passes
 * them to ClassesDAO.Missions07 for creation. A click on the validate button, or Return in either
 * text box or on that button, goes through OnValidateFrm. Escape, the cancel click, or the cancel
 * button's own key test goes through AbortAndCloseForm. The public gbValiderResFrm flag is the
 * only result the caller gets: it is false from Load onward and becomes true only when the
 * creation call reports success, just before the form closes.
 */
namespace BillingDAO.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Form pour créer un code / libellé de mission, d'activité
    /// </summary>
    public partial class FrmAjoutMissionCode01 : Form
    {
        /// <summary>
        /// Variable pour indiquer le résultat de la fn à valider ultérieurement
        /// </summary>
        public bool gbValiderResFrm = false;

        /// <summary>
        /// The two DAO objects are kept so that the event handlers, which run after the constructor
        /// returns, can build the request structure and reach the shared libraries.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="myArgumentsDAO">my lib des arguments passés à l'appli et utiles pendant l'ex de l'appli</param>
        /// <param name="myClassesDAO">cf Pb avec les dll pour tjrs disposer de mes cl. Inclut -> myArgumentsDAO</param>
        public FrmAjoutMissionCode01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
            BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            // The controls are created here, so setting the icon and every handler subscription
            // below must come after this call; subscribing earlier would use fields that are still
            // null.
            InitializeComponent();

            this.Icon = EnumResources.copieTableSqlSvr;

            this.Load += FrmAjoutMissionCode01_Load;
            cmdAideCodeProduit.Click += cmdAideCodeProduit_Click;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            txtCodeActivite.KeyDown += txtCodeActivite_KeyDown;
            txtLibelleActivite.KeyDown += txtLibelleActivite_KeyDown;
        }


        #region FORM - AIDE UTILISATEUR

        /// <summary>
        /// Affiche l'aide contextuelle sur la saisie du code.
        /// </summary>
        private void cmdAideCodeProduit_Click(System.Object sender, System.EventArgs e)
        {
            string szMsgAide;

            // The help text tells the user that an empty code is generated from the label and can
            // be changed later; OnValidateFrm does not check that the code box is filled.
            szMsgAide = "Si aucun code n’est renseigné par l’utilisateur, ";
            szMsgAide += "il sera défini automatiquement par ";
            szMsgAide += "Sage Production Experts";
            szMsgAide += " à partir du libellé saisi. \r\n\r\n";
            szMsgAide += "Il est possible de modifier ce code ultérieurement.";
            ClassesDAO.Library.AppelFenetreAideContextuelle(szMsgAide);
        }

        #endregion

        #region FORM - LOAD

        /// <summary>
        /// Resetting the flag on Load means that a form instance shown again starts with no success
        /// recorded.
        /// </summary>
        private void FrmAjoutMissionCode01_Load(System.Object sender, System.EventArgs e)
        {
            // Init
            gbValiderResFrm = false;
        }

        #endregion


        #region FORM - VALIDER - ABORT - CLOSE - returnValueAbort

        /// <summary>
        /// Shared by the cancel click and Escape; the flag is cleared before Close so that the
        /// caller reads false after a cancel.
        /// </summary>
        private void AbortAndCloseForm()
        {
            gbValiderResFrm = false;
            Close();
        }


        private void OnValidateFrm()
        {
            BillingDAO.ConstantsTypes.StruAjoutMissionCode strAjoutCodeMiss = new BillingDAO.ConstantsTypes.StruAjoutMissionCode(ArgumentsDAO, ClassesDAO);
            
            // The structure is initialized first and is then given the application arguments and
            // the two text box values, each passed through the same CopyLibrary conversion.
            strAjoutCodeMiss.Initialize();
            strAjoutCodeMiss.strArg = ArgumentsDAO.strArg;
            strAjoutCodeMiss.szLibelleProduit = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLibelleActivite.Text, true);
            strAjoutCodeMiss.szCodeProduit = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCodeActivite.Text, true);

            // The structure goes by ref, so the Missions07 call can update it; on false the form
            // stays open with the flag still false, and the user can correct the entry or cancel.
            if (ClassesDAO.Missions07.bLancerAddProduitGestionCodeProduitWithStruAjoutMissionCode(ref strAjoutCodeMiss) == true)
            {
                gbValiderResFrm = true;
                Close();
            }
        }


        private void cmdAnnuler_Click(System.Object sender, System.EventArgs e)
        {
            AbortAndCloseForm();
        }


        private void cmdValider_Click(System.Object sender, System.EventArgs e)
        {
            OnValidateFrm();
        }


        /// <summary>
        /// Shared key routine for the text boxes and the validate button: Return submits, Escape
        /// cancels, and any other key does nothing. A key event carries a single KeyCode, so at
        /// most one of the two tests matches.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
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


        /// <summary>
        /// The cancel button does not use the shared routine: when the library key test returns
        /// true the form is aborted, so no key pressed on this button can validate.
        /// </summary>
        private void cmdAnnuler_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e) == true)
            {
                AbortAndCloseForm();
            }
        }


        private void cmdValider_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }


        #endregion

        #region FORM - CHAMPS - CHAMPS

        /// <summary>
        /// Both text boxes route to the shared routine, so Return in either field submits the whole
        /// form.
        /// </summary>
        private void txtCodeActivite_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }


        private void txtLibelleActivite_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        #endregion
    }
}
