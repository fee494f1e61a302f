using System;
using System.Windows.Forms;

using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;


namespace BillingDAO.Forms
{
    public partial class FrmFactuEtats02 : System.Windows.Forms.Form
    {
        //*** DEBUT DES VARIABLES DE RETOUR DE LA FRAME ***********************************
        public CalneLia.BillingCore.ConstantsTypes.EnumGrdLivreTypeLettrage gEnumGrdLivreTypeLettrageResFrm;
        public CalneLia.BillingCore.ConstantsTypes.EnumGrdLivreTypeJournal gEnumGrdLivreTypeJournalResFrm;
        public bool gbValiderResFrm;
        //*** FIN DES VARIABLES DE RETOUR DE LA FRAME *************************************

        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Constructeur de la classe FrmFactuEtats02
        /// </summary>
        public FrmFactuEtats02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            InitializeComponent();

            // initialiser l'icone
            this.Icon = EnumResources.copieTableSqlSvr;

            //* évènements
            this.Load += FrmFactuEtats02_Load;
            this.cmdAnnuler.Click += cmdAnnuler_Click;
            this.cmdValider.Click += cmdValider_Click;
            this.cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            this.cmdValider.KeyDown += cmdValider_KeyDown;
            this.grpChoixEcritures.KeyDown += grpChoixEcritures_KeyDown;

            this.optAvecEcrituresLettrees.KeyDown += optAvecEcrituresLettrees_KeyDown;
            this.optSansEcrituresLettrees.KeyDown += optSansEcrituresLettrees_KeyDown;
            this.chkPrendreEnCompteJournauxAN.KeyDown += chkPrendreEnCompteJournauxAN_KeyDown;
        }


        //'-----------*************************** proceduress *************************
        private void FrmFactuEtats02_Load(object sender, System.EventArgs e)
        {
            //' initialisation
            gbValiderResFrm = false;
        }


        private void AbortAndCloseForm()
        {
            // retour des variables
            gbValiderResFrm = false;
            // fermer la forme
            this.Close();
        }

        private void OnValidateFrm()
        {
            // retour des variables
            gbValiderResFrm = true;

            if (this.optAvecEcrituresLettrees.Checked == true)
            {
                this.gEnumGrdLivreTypeLettrageResFrm = CalneLia.BillingCore.ConstantsTypes.EnumGrdLivreTypeLettrage.AvecEcrituresLettrees;
            }
            if (this.optSansEcrituresLettrees.Checked == true)
            {
                this.gEnumGrdLivreTypeLettrageResFrm = CalneLia.BillingCore.ConstantsTypes.EnumGrdLivreTypeLettrage.SansEcrituresLettrees;
            }

            if (this.ClassesDAO.Library.vbRenvCheckBoxEnBool(ref this.chkPrendreEnCompteJournauxAN, false) == false)
            {
                this.gEnumGrdLivreTypeJournalResFrm = CalneLia.BillingCore.ConstantsTypes.EnumGrdLivreTypeJournal.SansAnouveaux;
            }
            else
            {
                this.gEnumGrdLivreTypeJournalResFrm = CalneLia.BillingCore.ConstantsTypes.EnumGrdLivreTypeJournal.AvecAnouveaux;
            }

            // fermer la forme
            this.Close();
        }

        private void cmdAnnuler_Click(object sender, System.EventArgs e)
        {
            //  appel procédure avec exit
            this.AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, System.EventArgs e)
        {
            //  appel procédure avec exit
            this.OnValidateFrm();
        }

        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            //  key down sur le champs
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                //  Entrer
                //  appel procédure avec exit
                this.OnValidateFrm();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                //  Echapper => même proc que l'annuler, avec exit
                //  appel procédure avec exit
                this.AbortAndCloseForm();
            }

        }

        private void cmdAnnuler_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //  test des touches entrées
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e) == true)
            {
                //  appel procédure avec exit
                this.AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //  key down sur le champs
            KeyDownOnListAndValider(e);
        }

        private void grpChoixEcritures_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //  key down sur le champs
            this.KeyDownOnListAndValider(e);
        }

        private void optAvecEcrituresLettrees_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //  key down sur le champs
            this.KeyDownOnListAndValider(e);
        }

        private void optSansEcrituresLettrees_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //  key down sur le champs
            this.KeyDownOnListAndValider(e);
        }

        private void chkPrendreEnCompteJournauxAN_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //  key down sur le champs
            this.KeyDownOnListAndValider(e);
        }

    }
}
