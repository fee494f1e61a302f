using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmAjoutSemaineTypeCld01 : Form
    {
        public FrmAjoutSemaineTypeCld01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Both objects are kept for OnValidateFrm, which builds the save structure from them
            // and calls the save through ClassesDAO.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            // The controls must exist before the handlers below are attached to them.
            InitializeComponent();
            // ********** ICONE *****************
            Icon = EnumResources.copieTableSqlSvr;

            // ********* COMPORTEMENT *************
            // le chargement de la feuille
            Load += new EventHandler(FrmAjoutSemaineTypeCld01_Load);
            // le click sur le boutton annuler
            cmdAnnuler.Click += new EventHandler(cmdAnnuler_Click);
            // la touche clavier pour le bouton annuler
            cmdAnnuler.KeyDown += new KeyEventHandler(cmdAnnuler_KeyDown);
            // le click sur le boutton valider
            cmdValider.Click += new EventHandler(cmdValider_Click);
            // la touche clavier pour le bouton valider
            cmdValider.KeyDown += new KeyEventHandler(cmdValider_KeyDown);
            // la cellule de saisie du nom de la semaine type
            txtNomSemaineType.KeyDown += new KeyEventHandler(txtNomSemaineType_KeyDown);
            // la cellule de saisie du jour de la semaine
            txtFirstDayOfWeek.KeyDown += new KeyEventHandler(txtFirstDayOfWeek_KeyDown);
            // la cellule de saisie du mode de gestion des temps
            txtModeGestionTemps.KeyDown += new KeyEventHandler(txtModeGestionTemps_KeyDown);
        }

        /// <summary>
        /// Initialisiation de la feuille
        /// </summary>
        private void FrmAjoutSemaineTypeCld01_Load(object sender, EventArgs e)
        {
            // on retourne rien dans le sens de fermeture
            gvlNoEnregPttNewResFrm = null;
            // These two boxes are for display only. OnValidateFrm never reads them and sends only
            // the name, so changing this text changes nothing that is saved.
            txtModeGestionTemps.Text = "Durée";
            txtFirstDayOfWeek.Text = "Lundi";
        }

        #region COMPORTEMENT CLIQUER SUR LE BOUTON ANNULER
        /// <summary>
        /// On va fermer la feuille sur un abandon tout en mettant a vide les résultats à renvoyer
        /// </summary>
        private void AbortAndCloseForm()
        {
            //On renvoie une valeur au programme appelant
            gvlNoEnregPttNewResFrm = null;
            // No DialogResult is set on either path, so the caller can tell a save from a cancel
            // only by whether gvlNoEnregPttNewResFrm is null.
            Close();
        }
        /// <summary>
        /// On crée la semaine type saisie et on ferme la feuille en renvoyant le nouvel enregistrement
        /// </summary>
        private void OnValidateFrm()
        {
            // A new structure is built on every attempt, so nothing from a failed try carries over
            // to the next one.
            var myStruPlannCollPriberel = new StruPlannCollPriberel(ArgumentsDAO, ClassesDAO);
            myStruPlannCollPriberel.Initialize();
            // on configure les propriétés de l'argument
            {
                // on attribue à custruArguments les propriétés globales
                myStruPlannCollPriberel.strArg = ArgumentsDAO.strArg;
                // on récupère le code application
                myStruPlannCollPriberel.vszCodeApplicationForTba = myStruPlannCollPriberel.strArg.GetCodeApplicationTbaFrm();
            }

            // on met à jour la saisie de la semaine type
            myStruPlannCollPriberel.strPlannAddOnePtt.szLibellePttSaisiFrm = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNomSemaineType.Text);

            // On crée une nouvelle semaine type
            var blnReturn = ClassesDAO.Calendriers02.bAddSemaineTypePriberelFrmAjoutSemaineTypeCld01(ref myStruPlannCollPriberel);
            // On failure the dialog stays open for another try and the result stays null, since
            // only this branch sets it.
            if (blnReturn)
            {
                // on pointe sur le nouvel enregistrement
                gvlNoEnregPttNewResFrm = myStruPlannCollPriberel.strPlannAddOnePtt.vlNoEnregPttNew;
                // on ferme la feuille
                Close();
            }
        }
        /// <summary>
        /// Click du bouton annulation
        /// </summary>
        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            // on annule la saisie et on signale l'arret a tous le monde
            AbortAndCloseForm();
        }
        #endregion
        #region COMPORTEMENT CLIQUER SUR LE BOUTON VALIDER
        /// <summary>
        /// Click du bouton validation
        /// </summary>
        private void cmdValider_Click(object sender, EventArgs e)
        {
            // on valide la sémaine type est on la renvoie
            OnValidateFrm();
        }
        #endregion
        #region COMPORTEMENT TOUCHE CLAVIER
        /// <summary>
        /// Lors de l'appui sur une touche pour les listes
        /// </summary>
        /// <param name="e"></param>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            // Enter validates from the name box, the read-only boxes and the validate button. If
            // the save fails, the dialog stays open.
            if (e.KeyCode == Keys.Return)
            {
                // on valide la saisie
                OnValidateFrm();
            }

            // Escape cancels from the same places and always closes the dialog with a null result.
            if (e.KeyCode == Keys.Escape)
            {
                // on annule la saisie
                AbortAndCloseForm();
            }
        }
        /// <summary>
        /// Lors de l'appui sur une touche  sur le bouton annuler
        /// </summary>
        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            // This button does not go through KeyDownOnListAndValider, so a key pressed on it can
            // only cancel, never save.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                // on annule la saisie
                AbortAndCloseForm();
            }
        }
        /// <summary>
        /// Lors de l'appui sur une touche  sur le bouton valider
        /// </summary> 
        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        /// <summary>
        /// Lors de l'appui sur une touche  sur le champ nom de la semaine type
        /// </summary> 
        private void txtNomSemaineType_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        /// <summary>
        /// Lors de l'appui sur une touche  sur le champ premier jour de la semaine
        /// </summary> 
        private void txtFirstDayOfWeek_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        /// <summary>
        /// Lors de l'appui sur une touche  sur le champ mode de gestion des temps
        /// </summary> 
        private void txtModeGestionTemps_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
        #endregion
        #region PROPRIETES
        /// <summary>
        /// Propriete qui vont etre renvoyées par la feuille
        /// </summary>
        public int? gvlNoEnregPttNewResFrm = null;
        /// <summary>
        /// Pour la gestion des tables et des valeurs 
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Classes fonctionnels partagées par la DAO2
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Gestion de la ou des query de sélection en bdd
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        #endregion
    }
}
