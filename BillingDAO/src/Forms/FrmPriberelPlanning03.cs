/*
 * Lets the user view and edit the comment attached to one planning row, then closes. Before
 * showing the form, the caller sets the public fields: gszOrigDataFrm picks the source table, and
 * the record numbers and activity data describe the row. On load, a StruPlannCollPriberel is
 * built, the database is opened, and the source row is read to find its comment record, whose text
 * fills the box. On validation the same lookup runs again. The text is cut to 500 characters and
 * then removed, added or updated through stored procedures and ReecritAjoutEnreg01.
 * gbLigneModifiee tells the caller whether a comment was added or deleted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using static Microsoft.VisualBasic.Conversion;       // Conversion de type
using static Microsoft.VisualBasic.Interaction;      // Methodes Interaction.
using static Microsoft.VisualBasic.Strings;
using static Microsoft.VisualBasic.Constants;
using BillingCore = CalneLia.BillingCore;
using __bill = CalneLia.Billing;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelPlanning03 : Form
    {
        /// <summary>
        /// Helpers used for database lookups, clearing the row structures and writing records; the
        /// first two are passed in and the other three are built in the constructor from them.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        RazStructTables RazStructTables { get; set; }
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Record numbers of the source rows, set by the caller before the form is shown; on load
        /// only the one matching gszOrigDataFrm is read, and the Prd, Col, Pam, Bua, Bag and Mis
        /// numbers are used only when an ANP row has to be created during validation.
        /// </summary>
        public int? gvlNoEnregTacFrm;
        public int? gvlNoEnregTagFrm;
        public int? gvlNoEnregAnpFrm;
        public int? gvlNoEnregPrdFrm;
        public int? gvlNoEnregColFrm;
        public int? gvlNoEnregPamFrm;
        public int? gvlNoEnregBuaFrm;
        public int? gvlNoEnregBagFrm;
        public int? gvlNoEnregMisFrm;
        /// <summary>
        /// Minutes and date are also copied only into a new ANP row created during validation.
        /// </summary>
        public int? gvlNbreMinutesFrm;
        public DateTime? gvDateFrm;
        public string gszLibelleActiviteFrm;
        /// <summary>
        /// Selects the table: "TAC", "TAG", or "ANP", "BUA" and "PAM_SUR_LE_MOIS", which all share
        /// the ANP table; with any other value no source row is read and this form does not set
        /// strCoa.vlCoaNoEnreg before the comment lookup.
        /// </summary>
        public string gszOrigDataFrm;

        /// <summary>
        /// Set true only when a comment record is added or deleted, not when existing text is
        /// merely rewritten; reset to false on load.
        /// </summary>
        public bool gbLigneModifiee;

        // Constructeur de la classe par extension.
        public FrmPriberelPlanning03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // The helpers are stored first because the handlers and
            // InitializeStruPlannCollPriberelFrm rely on ArgumentsDAO and ClassesDAO.
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.RazStructTables = new RazStructTables();
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            // Creates the controls; the icon and handler wiring below would hit null controls if
            // moved above this call.
            InitializeComponent();

            this.Icon = EnumResources.copieTableSqlSvr;

            this.Load += new System.EventHandler(FrmPriberelPlanning03_Load);

            this.cmdAnnuler.Click += new  System.EventHandler( this.cmdAnnuler_Click);
            this.cmdAnnuler.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdAnnuler_KeyDown);

            this.cmdValider.Click += new  System.EventHandler( this.cmdValider_Click);
            this.cmdValider.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdValider_KeyDown);

            this.txtCommentaireTache.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCommentaireTache_KeyDown);
        }

        // Procedure InitializeStruPlannCollPriberelFrm
        private void InitializeStruPlannCollPriberelFrm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Affectation
            strPlannCollPriberelArg = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);
            // Initialisation
            strPlannCollPriberelArg.Initialize();

            // Affectation de la structure ADO et du libellé de journal principal
            strPlannCollPriberelArg.strArg = this.ArgumentsDAO.strArg;
            // Derived from the strArg assigned on the line above, so the two assignments must keep
            // this order.
            strPlannCollPriberelArg.vszCodeApplicationForTba = strPlannCollPriberelArg.strArg.GetCodeApplicationTbaFrm();
        }

        // Procedure RechCommentaireInBaseFrm
        private void RechCommentaireInBaseFrm(ref StruPlannCollPriberel strPlannCollPriberelArg, bool bOpenDatabaseArg, bool bCloseDatabaseArg)
        {
            // Load passes true/true (open and close), OnValidateFrm passes true/false so the
            // connection stays open for the writes that follow, and its later reload passes
            // false/false to reuse it; OnValidateFrm closes it itself at the end.
            if (bOpenDatabaseArg)
            {
                // Ouverture de bases sql-server
                this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            }

            // RAZ des libellés d'infos-bulles
            this.RazStructTables.RazStruTableTachesCollaborateurs(strPlannCollPriberelArg.strTac);
            this.RazStructTables.RazStruTableTachesCollaborateursGlobal(strPlannCollPriberelArg.strTag);

            // Choix des tables
            switch (this.gszOrigDataFrm)
            {
                case "TAC":
                    // The form's record number goes into the structure, the row is read, and its
                    // comment link is copied to strCoa so the comment lookup below targets it.
                    strPlannCollPriberelArg.strTac.vlTacNoEnreg = this.gvlNoEnregTacFrm;

                    // Rech enreg table Tâches
                    this.ClassesDAO.RechEnregTables.bRechEnregTableTachesCollaborateurs(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strTac);
                    // A zero or null link here means the task has no comment yet.
                    strPlannCollPriberelArg.strCoa.vlCoaNoEnreg = strPlannCollPriberelArg.strTac.vlTacNoEnregCoa;
                    break;

                case "TAG":
                    // Same pattern as TAC, but against the global task table.
                    strPlannCollPriberelArg.strTag.vlTagNoEnreg = this.gvlNoEnregTagFrm;

                    // Rech enreg table Tâches
                    this.ClassesDAO.RechEnregTables.bRechEnregTableTachesCollaborateursGlobal(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strTag);
                    strPlannCollPriberelArg.strCoa.vlCoaNoEnreg = strPlannCollPriberelArg.strTag.vlTagNoEnregCoa;
                    break;

                // Three origins share the unplanned-alerts table and its comment link.
                case "ANP":
                case "BUA":
                case "PAM_SUR_LE_MOIS":
                    strPlannCollPriberelArg.strAnp.vlAnpNoEnreg = this.gvlNoEnregAnpFrm;

                    // Rech enreg table Alertes non planifiées
                    this.ClassesDAO.RechEnregTables.bRechEnregTableAlertesNonPlanifieesWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strAnp);
                    strPlannCollPriberelArg.strCoa.vlCoaNoEnreg = strPlannCollPriberelArg.strAnp.vlAnpNoEnregCoa;
                    break;
            }

            // Rech enreg table Commentaires
            this.ClassesDAO.RechEnregTables.bRechEnregTableCommentaireTache(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strCoa);

            // Only Load asks for closing here; validation keeps the connection for its writes.
            if (bCloseDatabaseArg)
            {
                // Fermeture de bases sql-server
                this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            }
        }

        // Evènement FrmPriberelPlanning03_Load
        private void FrmPriberelPlanning03_Load(System.Object sender, System.EventArgs e)
        {
            // Load flow: prepare the structure, open, read and close the database, show the stored
            // comment, and mark the row as unchanged.
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);

            // Constructeur en modif
            InitializeStruPlannCollPriberelFrm(ref strPlannCollPriberel);

            // Procedure de recherche du commentaire dans le fichier de paramètres COA
            RechCommentaireInBaseFrm(ref strPlannCollPriberel, true, true);

            // Affectation
            this.txtCommentaireTache.Text = strPlannCollPriberel.strCoa.vszCoaLibelleCommentaire;

            // Constante
            this.gbLigneModifiee = false;
        }

        // Procedure AbortAndCloseForm
        private void AbortAndCloseForm()
        {
            // Fermeture de la fenêtre
            this.Close();
        }

        // Procedure OnValidateFrm
        private void OnValidateFrm()
        {
            // Validation starts from a fresh read of the database rather than from what Load
            // found, so the add/delete choice reflects the current links.
            StruPlannCollPriberel strPlannCollPriberel = new StruPlannCollPriberel(this.ArgumentsDAO, this.ClassesDAO);
            string szMess;
            string szSql;
            // Stays false, so the form stays open, when the user tries to save an empty first
            // comment or declines deletion.
            bool bFermeFrm = false;

            // Constructeur en modif
            InitializeStruPlannCollPriberelFrm(ref strPlannCollPriberel);

            // Procedure de recherche du commentaire dans le fichier de paramètres COA
            RechCommentaireInBaseFrm(ref strPlannCollPriberel, true, false);

            // Variable
            strPlannCollPriberel.strCoa.vszCoaLibelleCommentaire = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtCommentaireTache.Text, true);

            // Null counts as empty through szNullVide; e.g. 620 characters shows the warning and
            // keeps characters 1 to 500 (Mid is 1-based).
            if(Len(this.ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberel.strCoa.vszCoaLibelleCommentaire)) > 500)
            {
                // Affectation
                szMess = "Taille trop importante, maximum 500 caractères." + vbCrLf;
                szMess = szMess + "Votre commentaire va être tronqué.";

                // MsgBox
                this.ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");

                // Variable
                strPlannCollPriberel.strCoa.vszCoaLibelleCommentaire = Mid(strPlannCollPriberel.strCoa.vszCoaLibelleCommentaire, 1, 500);
                // The box is updated too because the final update copies the text again from the
                // box, so the cut text is what gets saved.
                this.txtCommentaireTache.Text = strPlannCollPriberel.strCoa.vszCoaLibelleCommentaire;
            }

            // Tester une chaîne vide dans le cas d'un ajout
            if (Len(this.ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberel.strCoa.vszCoaLibelleCommentaire)) == 0)
            {
                // All three links at zero (null counts as zero) means no comment exists yet; an
                // empty first comment is refused with a message and the form stays open.
                if (this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberel.strTac.vlTacNoEnregCoa) == 0 && this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberel.strTag.vlTagNoEnregCoa) == 0 && this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberel.strAnp.vlAnpNoEnregCoa) == 0)
                {
                    // MsgBox
                    szMess = "Vous ne pouvez pas affecter un commentaire vide.";
                    this.ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                }
                else
                {
                    // An existing comment emptied by the user may only be deleted, after
                    // confirmation; the dialog defaults to No.
                    szMess = "Impossible d'avoir un commentaire vide." + vbCrLf;
                    szMess = szMess + "Voulez-vous le supprimer?";

                    // MsgBox
                    if (this.ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        // Constante
                        this.gbLigneModifiee = true;

                        // Constante
                        bFermeFrm = true;

                        // Inside this branch every string below is executed right after the
                        // switch; answering No skips both the deletion and the close.
                        szSql = "";

                        // Choix des tables
                        switch (this.gszOrigDataFrm)
                        {
                            case "TAC":
                                // Affectation procedure stockée
                                szSql = "EXECUTE procGIDeleteOneEnregInCoaAndUnlinkWithTacOrTag ";
                                // Row number and comment number are passed with true and the last
                                // argument with false; only the boolean-derived flag differs
                                // between the TAC and TAG calls to the shared procedure.
                                szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberel.strTac.vlTacNoEnreg, true);
                                szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberel.strTac.vlTacNoEnregCoa, true);
                                szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                                break;

                            case "TAG":
                                // Affectation procedure stockée
                                szSql = "EXECUTE procGIDeleteOneEnregInCoaAndUnlinkWithTacOrTag ";
                                // Same deletion as TAC, for the global task row, with the flag
                                // built from false.
                                szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberel.strTag.vlTagNoEnreg, true);
                                szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberel.strTag.vlTagNoEnregCoa, true);
                                szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                                break;

                            case "ANP":
                            case "BUA":
                            case "PAM_SUR_LE_MOIS":
                                // Affectation procedure stockée
                                szSql = "EXECUTE procGIDeleteOneEnregInCoaAndUnlinkWithAnp ";
                                // The ANP procedure takes only the row and comment numbers, with
                                // no table flag.
                                szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberel.strAnp.vlAnpNoEnreg, true);
                                szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberel.strAnp.vlAnpNoEnregCoa, false);
                                break;
                        }

                        // Exécution requête
                        this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strPlannCollPriberel.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                    }
                }
            }

            // Tester une chaîne non vide
            if (Len(this.ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberel.strCoa.vszCoaLibelleCommentaire)) > 0)
            {
                // Constante
                bFermeFrm = true;

                // Tester une chaîne vide dans le cas d'un ajout
                if (this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberel.strTac.vlTacNoEnregCoa) == 0 && this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberel.strTag.vlTagNoEnregCoa) == 0 && this.ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberel.strAnp.vlAnpNoEnregCoa) == 0)
                {
                    // Constante
                    this.gbLigneModifiee = true;

                    // First comment for this row: a stored procedure creates and links a comment
                    // record. The row is then read again with the open connection, false/false, to
                    // load the new link into strCoa. That reload overwrites the comment text in
                    // strCoa, so the text is copied again from the box before
                    // bUpdateEnregTableCommentaireTache writes it. Any non-empty text, new or
                    // existing, ends in that update and closes the form.
                    szSql = "";

                    // Choix des tables
                    switch (this.gszOrigDataFrm)
                    {
                        case "TAC":
                            // Affectation procedure stockée
                            szSql = "EXECUTE procGIAddOneEnregInCoaAndLinkToTacOrTag ";
                            // Arguments follow the deletion call minus the comment number, which
                            // does not exist yet.
                            szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberel.strTac.vlTacNoEnreg, true);
                            szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
                            break;

                        case "TAG":
                            // Affectation procedure stockée
                            szSql = "EXECUTE procGIAddOneEnregInCoaAndLinkToTacOrTag ";
                            szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberel.strTag.vlTagNoEnreg, true);
                            szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
                            break;

                        case "ANP":
                        case "BUA":
                        case "PAM_SUR_LE_MOIS":
                            // The ANP row may not exist yet, so it is searched by the caller's
                            // number before linking a comment to it.
                            strPlannCollPriberel.strAnp.vlAnpNoEnreg = this.gvlNoEnregAnpFrm;

                            // Tester si l'enreg n'existe pas
                            if (! this.ClassesDAO.RechEnregTables.bRechEnregTableAlertesNonPlanifieesWithNoEnreg(strPlannCollPriberel.strArg, strPlannCollPriberel.strAnp))

                            {
                                // Not found: the row is built from the caller's fields with a new
                                // GUID and inserted.
                                strPlannCollPriberel.strAnp.vAnpDate = this.gvDateFrm;
                                strPlannCollPriberel.strAnp.vlAnpNoEnregMis = this.gvlNoEnregMisFrm;
                                strPlannCollPriberel.strAnp.vlAnpNoEnregPrd = this.gvlNoEnregPrdFrm;
                                strPlannCollPriberel.strAnp.vlAnpNoEnregCol = this.gvlNoEnregColFrm;
                                // Sélection Paramètres sus-code obl.
                                strPlannCollPriberel.strAnp.vlAnpNoEnregPam = this.gvlNoEnregPamFrm;

                                strPlannCollPriberel.strAnp.vlAnpNoEnregBua = this.gvlNoEnregBuaFrm;
                                strPlannCollPriberel.strAnp.vlAnpNoEnregBag = this.gvlNoEnregBagFrm;

                                // Affectation pour type colonne indenfinie de la colonne nombre de minutes
                                strPlannCollPriberel.strAnp.vlAnpNombreMinutes = this.gvlNbreMinutesFrm;

                                strPlannCollPriberel.strAnp.vszAnpLibelle = this.gszLibelleActiviteFrm;
                                strPlannCollPriberel.strAnp.vszAnpGuid = this.ClassesDAO.CopyLibrary.szCreateGUID(false);

                                // Mise à jour table ANP
                                this.ReecritAjoutEnreg01.bAddRechEnregInTableAlertesNonPlanifiees(ref strPlannCollPriberel.strArg, ref strPlannCollPriberel.strAnp);
                                // The number of the inserted row is stored back so the caller can
                                // read it, and it is what the procedure below links to.
                                this.gvlNoEnregAnpFrm = strPlannCollPriberel.strAnp.vlAnpNoEnreg;
                            }

                            // Affectation procedure stockée
                            szSql = "EXECUTE procGIAddOneEnregInCoaAndLinkToAnp ";
                            // Only the ANP row number is passed, with false as the last argument.
                            szSql = szSql + this.ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberel.strAnp.vlAnpNoEnreg, false);
                            break;
                        }

                    // Exécution requête
                    this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strPlannCollPriberel.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                    // Rech enreg table Commentaires
                    RechCommentaireInBaseFrm(ref strPlannCollPriberel, false, false);
                }

                // Variable
                strPlannCollPriberel.strCoa.vszCoaLibelleCommentaire = this.ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(this.txtCommentaireTache.Text, true);

                // Update table Commentaires
                this.ReecritAjoutEnreg01.bUpdateEnregTableCommentaireTache(ref strPlannCollPriberel.strArg, ref strPlannCollPriberel.strCoa);
            }

            // Fermeture de table sql-server
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberel.strArg.strTbaSql);

            // Condition
            if (bFermeFrm)
            {
                // Fermeture de la fenêtre
                this.Close();
            }
        }

        // Evènement cmdAnnuler_Click
        private void cmdAnnuler_Click(System.Object sender, System.EventArgs e)
        {
            // Cancel closes without writing anything; gbLigneModifiee keeps its value from load or
            // from a previous validation.
            AbortAndCloseForm();
        }

        // Evènement cmdValider_Click
        private void cmdValider_Click(System.Object sender, System.EventArgs e)
        {
            // Validation closes the form itself only when bFermeFrm was set.
            OnValidateFrm();
        }

        // Procedure KeyDownOnListAndValider
        private void KeyDownOnListAndValider(System.Windows.Forms.KeyEventArgs e)
        {
            // Enter validates and Escape closes; the two tests are independent, so a key that
            // matches neither does nothing.
            if (e.KeyCode == Keys.Enter)
            {
                // Instruction
                OnValidateFrm();
            }

            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        // Evènement cmdAnnuler_KeyDown
        private void cmdAnnuler_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Condition
            if (this.ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                // Any key accepted by bKeyDownEscapeOrEnter on the cancel button closes the form
                // without saving.
                AbortAndCloseForm();
            }
        }

        // Evènement cmdValider_KeyDown
        private void cmdValider_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // On the validate button Enter saves and Escape cancels.
            KeyDownOnListAndValider(e);
        }

        // Evènement txtCommentaireTache_KeyDown
        private void txtCommentaireTache_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The comment box accepts returns, but this handler also fires, so Enter in the text
            // triggers validation and Escape cancels.
            KeyDownOnListAndValider(e);
        }
    }
}
