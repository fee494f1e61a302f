/*
 * Dialog that reads a single millésime code from one text box and passes it to
 * ClassesDAO.Missions08 for creation, with the same flow as the mission code dialog. A click on
 * the validate button, or Return in the text box or on that button, runs OnValidateFrm. Escape,
 * the cancel click, or the cancel button's key test runs AbortAndCloseForm. gbValiderResFrm is
 * reset on Load and on cancel and turns true only when the creation call succeeds; the caller
 * reads it after the form closes.
 */
namespace BillingDAO.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Form pour créer un millésime
    /// </summary>
    public partial class FrmAjoutMissionMillesime01 : Form
    {
        /// <summary>
        /// Variable pour indiquer le résultat de la fn à valider ultérieurement
        /// </summary>
        public bool gbValiderResFrm = false;

        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="myArgumentsDAO">my lib des arguments passés à l'appli et utiles pendant l'ex de l'appli</param>
        /// <param name="myClassesDAO">cf Pb avec les dll pour tjrs disposer de mes cl. Inclut -> myArgumentsDAO</param>
        public FrmAjoutMissionMillesime01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
            BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            // Must come before the subscriptions below, because it creates the controls they
            // attach to.
            InitializeComponent();

            this.Icon = EnumResources.copieTableSqlSvr;

            // The Load handler of this form carries the name FrmAjoutMissionCode01_Load; it is the
            // method defined in this class, and any rename has to change both places.
            this.Load += FrmAjoutMissionCode01_Load;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            txtNewMillesime.KeyDown += txtNewMillesime_KeyDown;
        }


        #region FORM - LOAD

        private void FrmAjoutMissionCode01_Load(System.Object sender, System.EventArgs e)
        {
            // Init
            gbValiderResFrm = false;
        }

        #endregion


        #region FORM - VALIDER - ABORT - CLOSE - returnValueAbort

        /// <summary>
        /// Clearing the flag before Close lets the caller tell a cancel apart from a successful
        /// creation.
        /// </summary>
        private void AbortAndCloseForm()
        {
            gbValiderResFrm = false;
            Close();
        }


        private void OnValidateFrm()
        {
            BillingDAO.ConstantsTypes.StruAjoutMissionMillesime strAjoutMillesime = new BillingDAO.ConstantsTypes.StruAjoutMissionMillesime(ArgumentsDAO, ClassesDAO);
            
            // Initialize runs before the fields are filled; the only user input is the text box,
            // converted by CopyLibrary before it is stored.
            strAjoutMillesime.Initialize();
            strAjoutMillesime.strArg = ArgumentsDAO.strArg;
            strAjoutMillesime.szCodeMillesime = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNewMillesime.Text, true);

            // On a false return nothing closes and the flag stays false, so the user can change
            // the value or cancel; the ref lets Missions08 write back into the structure.
            if (ClassesDAO.Missions08.bLancerAddProduitGestionCodeProduitWithStruAjoutMissionMillesime(ref strAjoutMillesime) == true)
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
        /// Return validates and Escape cancels; a single key event cannot match both tests.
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
        /// Only AbortAndCloseForm is reachable from here, so a key on the cancel button never
        /// submits.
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
        /// Routes Return and Escape typed in the text box to the shared routine.
        /// </summary>
        private void txtNewMillesime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }


        #endregion
    }
}
