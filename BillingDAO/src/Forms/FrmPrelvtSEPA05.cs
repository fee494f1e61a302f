/*
 * Shows a dialog that explains, and on confirmation launches, the automatic assignment of SEPA
 * mandate references (RUM) to the case files of one entity. The caller fills the public period,
 * year and entity fields before showing the form. Load and validation each rebuild a fresh
 * StruPrlvtSepa from those fields through TransfDatasToStruPrlvtSepaFrm. Load uses it only to show
 * the entity name and the explanation text. Validation passes it to ClassesDAO.PrelvtSEPA08 and
 * records in gbNewRUMAffectedFrm whether any RUM was assigned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ADODB;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Forms
{
    public partial class FrmPrelvtSEPA05 : Form
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private Devise01 Devise01 { get; set; }

        // Déclarer la variable de type DateTime?
        public DateTime? gvDateDebutMoisDbComboFrm = null;
        public DateTime? gvDateFinMoisDbComboFrm = null;
        public DateTime? gvDateDebutMoisSelEcheanceFrm = null;
        public DateTime? gvDateFinMoisSelEcheanceFrm = null;
        public int? gvlYearPrlvtFrm = null;
        public string gszCodeEntiteFrm;

        /// <summary>
        /// False after Load, and true only when generation succeeded and reported at least one
        /// assigned RUM. It is public, so the code holding the form can read it once the form has
        /// closed.
        /// </summary>
        public bool gbNewRUMAffectedFrm;
        
        public FrmPrelvtSEPA05(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            Devise01 = new Devise01(ArgumentsDAO, ClassesDAO);

            // Must come before the event wiring below, because the buttons only exist once
            // InitializeComponent has created them.
            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;

            this.Load += FrmPrelvtSEPA05_Load;
            this.cmdAnnuler.Click += cmdAnnuler_Click;
            this.cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            this.cmdValider.Click += cmdValider_Click;
            this.cmdValider.KeyDown += cmdValider_KeyDown;
        }

        /// <summary>
        /// Builds the StruPrlvtSepa from the current public field values, so any change to those
        /// fields between Load and validation is picked up.
        /// </summary>
        private void TransfDatasToStruPrlvtSepaFrm(ref ConstantsTypes.StruPrlvtSepa strPrlvtSepaArg)
        {
            var objTableCollaborateurVerrou01 = new Tables.TableCollaborateurVerrou();

            // Replaces whatever the caller passed through ref with a new instance, so each call
            // starts from a freshly initialised structure.
            strPrlvtSepaArg = new ConstantsTypes.StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
            strPrlvtSepaArg.Initialize();
            strPrlvtSepaArg.strArg = ArgumentsDAO.strArg;
            strPrlvtSepaArg.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            strPrlvtSepaArg.vszCodeApplicationForTim =
                                        strPrlvtSepaArg.strArg.strArgConst.vszCodeAppliCptaImprFact;
            strPrlvtSepaArg.vszCodeApplicationErrFact =
                                        strPrlvtSepaArg.strArg.GetCodeApplicationErrFactFrm();
            strPrlvtSepaArg.vDateDebutPrlvtFromDbComboMonth = this.gvDateDebutMoisDbComboFrm;
            strPrlvtSepaArg.vDateFinPrlvtFromDbComboMonth = this.gvDateFinMoisDbComboFrm;
            strPrlvtSepaArg.vDateDebutPrlvtSelEcheance = this.gvDateDebutMoisSelEcheanceFrm;
            strPrlvtSepaArg.vDateFinPrlvtSelEcheance = this.gvDateFinMoisSelEcheanceFrm;
            strPrlvtSepaArg.vlYearPrlvt = this.gvlYearPrlvtFrm;
            strPrlvtSepaArg.szCodeEntitePrlvt = this.gszCodeEntiteFrm;

            // Called last, once the arguments, application codes, dates, year and entity code have
            // been copied in.
            ClassesDAO.PrelvtSEPA01.RensDatasEntiteInStruPrlvtSepa(ref strPrlvtSepaArg);
        }

        private void FrmPrelvtSEPA05_Load(System.Object sender, System.EventArgs e)
        {
            ConstantsTypes.StruPrlvtSepa strPrlvtSepa = new ConstantsTypes.StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepa);
 
            // Reset on each Load, so a flag left from an earlier display of the same form does not
            // carry over.
            gbNewRUMAffectedFrm = false;
            // szNullVide is applied to the file name before it is appended to the "Entité : "
            // prefix.
            lblForNameEntite.Text = "Entité : " + ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepa.strDosEntite.vszDosNomDossier);


            // Builds the explanation text one piece at a time; the word "prélèvement" is passed
            // through szFirstCaracterUpper before it is added.
            string szMessage = "";
            szMessage = "Ce formulaire ne traite que les dossiers non archivés ayant au moins une mission ";
            szMessage = szMessage + "sur l'entité courante et ayant comme mode de règlement '";
            szMessage = szMessage + ClassesDAO.Library.szFirstCaracterUpper("prélèvement");
            szMessage = szMessage + "'." + Environment.NewLine;
            szMessage = szMessage + "Il affecte à la banque gestion cabinet et virement paye de chaque dossier, ";
            szMessage = szMessage + "un numéro de mandat SEPA (RUM). Il est nécessaire de renseigner les données de '";
            szMessage = szMessage + "Calcul automatique de la référence unique de mandat (RUM) SEPA pour les dossiers clients' dans l'état des prélèvements." + Environment.NewLine;
            szMessage = szMessage + "Les numéros de mandat SEPA déjà attribués ne sont pas écrasés." + Environment.NewLine;
            szMessage = szMessage + "Un journal s'affichera à la fin du traitement." + Environment.NewLine;
            szMessage = szMessage + Environment.NewLine;
            szMessage = szMessage + "Si de nouveaux numéros de mandat SEPA ont été affectés à des dossiers, ";
            szMessage = szMessage + "dans l'état des prélèvements SEPA, les données de l'entité seront rechargées ";
            szMessage = szMessage + "et le contenu du tableau des échéances effacé.";
            lblEntete.Text = szMessage;

            this.Text = "Affecter la référence unique de mandat (RUM) aux dossiers";
        }

        private void AbortAndCloseForm()
        {
            this.Close();
        }

        /// <summary>
        /// The form closes only when bLancerGenerationAutomatiqueRUMSepaWithStruPrlvtSepa returns
        /// true. On false it stays open and gbNewRUMAffectedFrm keeps its value.
        /// </summary>
        private void OnValidateFrm()
        {
            ConstantsTypes.StruPrlvtSepa strPrlvtSepa = new ConstantsTypes.StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
            TransfDatasToStruPrlvtSepaFrm(ref strPrlvtSepa);

            if (ClassesDAO.PrelvtSEPA08.bLancerGenerationAutomatiqueRUMSepaWithStruPrlvtSepa(ref strPrlvtSepa))
            {
                // With a count of 0 the form still closes, but the flag stays false.
                if (strPrlvtSepa.lNbreRUMAffectesForRUM > 0)
                {
                    this.gbNewRUMAffectedFrm = true;
                }
                this.Close();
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
        /// Return runs the same validation as the button click, and Escape closes without
        /// validating. A key event carries only one KeyCode, so at most one branch runs.
        /// </summary>
        private void KeyDownOnListAndValider(System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }

            //exit
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }
        
        /// <summary>
        /// Any key that ClassesDAO.Library.bKeyDownEscapeOrEnter accepts closes the form, so Enter
        /// on the cancel button cancels and does not validate.
        /// </summary>
        private void cmdAnnuler_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //exit
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);   //mémo: Ne pas confondre la touche enter avec le click du bouton
        }
    }
}
