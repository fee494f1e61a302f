using BillingDAO.Libraries;
using CalneLia.BillingCore;
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Others;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    public partial class FrmModeleDevis02
    {

        #region "Déclarations"

        // Arguments de la classe
        private ArgumentsDAO ArgumentsDAO { get; set; }

        // Classes utilitaires
        private ClassesDAO ClassesDAO { get; set; }

        // Sélection des données pour les contrôles
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        // Gestion des modèles de devis
        private GestionModeleDevis01 GestionModeleDevis01 { get; set; }

        // True si les prestations doivent être supprimées, False sinon
        public bool gbSupprPrestationsResult = false;

        // True si le dimensionnement du travail doit être supprimé, False sinon
        public bool gbSupprDimTravResult = false;

        // True si les critères qualitatifs doivent être supprimés, False sinon
        public bool gbSupprQualitatResult = false;

        // True si les missions sans données doivent être supprimées, False sinon
        public bool gbSupprMissionsModelesWithoutDatasResult = false;

        // True si la form a été validée, False sinon
        public bool gbValiderFrm = false;

        #endregion

        #region "Evénements"

        // Constructeur de la classe
        public FrmModeleDevis02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {

            // Mémoriser les paramètres
            ArgumentsDAO = myArgumentsDAO;
            // Stored before anything else because the helper classes below and cmdValider_Click
            // both read it.
            ClassesDAO = myClassesDAO;

            // Lecture des enregistrements
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(ArgumentsDAO, ClassesDAO);
            // This must exist before the form is shown, since the Load handler uses it to replace
            // the designer's explanatory text.
            GestionModeleDevis01 = new GestionModeleDevis01(ArgumentsDAO, ClassesDAO);

            // Attribution d'une icône à la form ( plus compatible avec windows 7 )
            InitializeComponent();
            // Handlers are wired only after InitializeComponent, because cmdValider and cmdAnnuler
            // do not exist until it has run.
            Icon = EnumResources.copieTableSqlSvr;

            // Traitement à l'ouverture de la form
            Load += FrmModeleDevis02_Load;

            // Pour la validation
            cmdValider.Click += cmdValider_Click;

            // Pour l'annulation
            cmdAnnuler.Click += cmdAnnuler_Click;

        }

        // Cliquer sur le bouton valider
        private void cmdValider_Click(object sender, EventArgs e)
        {

            // La form est validée
            gbValiderFrm = true;

            // Récupérer les données du form
            gbSupprPrestationsResult = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSupprPrestations, false));
            // These flags are written only here, so after Annuler or closing the window another
            // way they keep their earlier values (false on a new form); callers should check
            // gbValiderFrm before reading them.
            gbSupprDimTravResult = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSupprDimTrav, false));
            gbSupprQualitatResult = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSupprQualitat, false));
            gbSupprMissionsModelesWithoutDatasResult = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSupprMissionsModelesWithoutDatas, false));

            // Fermer la Form
            Close();

        }

        // Cliquer sur le bouton annuler
        private void cmdAnnuler_Click(object sender, EventArgs e)
        {

            // La form n'est pas validée
            gbValiderFrm = false;

            // Fermer la Form
            Close();

        }

        // Evénement load
        private void FrmModeleDevis02_Load(object sender, EventArgs e)
        {

            // La form n'est pas encore validée
            gbValiderFrm = false;

            // Message explicatif à afficher en haut de la fenêtre
            lblTexteExplicatif.Text = GestionModeleDevis01.szRenvTexteExplicatifMajModeleDevis(true);

        }

        #endregion

    }

}
