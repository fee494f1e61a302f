/*
 * Lets the user pick filters (billing group, client file, one invoice or all, a date range,
 * minimum and maximum amounts, a label) and runs one of two SQL Server stored procedures that move
 * data between the down-payment fields and the foreign-currency fields of the matching invoices.
 * Load looks up the billing entity, fills the two combos, and leaves the transfer choice unset. On
 * validation, LoadDatasSaisies copies the raw entries into a StruAffecterAcomptesMaroc, and
 * bDatasCoherentes checks them, completes the structure and asks for confirmation. OnValidateFrm
 * then builds the EXECUTE statement and reads back the count of modified invoices, stored under
 * the same user and application code passed to the procedure.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
	public partial class FrmAffecterAcomptesMaroc : System.Windows.Forms.Form
	{
        #region Procédures et fonctions

        #region Déclarations Class module

        /// <summary>
        /// Data helper for the billing-group combo; it is created in the constructor and filled in
        /// Load from a query filtered on the entity's record number.
        /// </summary>
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboGrpFactSelMis = null;
        /// <summary>
        /// Data helper for the client-file combo, filled in Load from the query built by
        /// ClsChoixDossier03.
        /// </summary>
        private BillingDAO.LibrariesBdd.ClsForDataCombo clsForDataComboDosChgtOld = null;

        #endregion

        #region Objets

        /// <summary>
        /// Arguments généraux
        /// </summary>
        /// <returns></returns>
        BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Classes générales
        /// </summary>
        /// <returns></returns>
        BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Remet à zéro la stucture des tables
        /// </summary>
        /// <returns></returns>
        BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }

        /// <summary>
        /// Reourne la requête de selection avec contrôle
        /// </summary>
        /// <returns></returns>
        BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Réecrit les acompte dans devises étrangère ou la devise en acompte
        /// </summary>
        /// <returns></returns>
        BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Recherche le numéro automatique suivant
        /// </summary>
        /// <returns></returns>
        BillingDAO.LibrariesBdd.NumAutoUser01 NumAutoUser01 { get; set; }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Class with parameters
        /// </summary>
        /// <param name="myArgumentsDAO">Arguments généraux</param>
        /// <param name="myClassesDAO">Classes générales</param>
        public FrmAffecterAcomptesMaroc(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            //---Arguments généraux
            ArgumentsDAO = myArgumentsDAO;

            //---Classes générales
            ClassesDAO = myClassesDAO;

            //---Remet à zéro la stucture des tables
            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();

            //---Retourne la requête de selection avec contrôle 
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);

            //---Réecrit les acompte dans devises étrangère ou la devise en acompte
            ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);

            //---Recherche le numéro automatique suivant
            NumAutoUser01 = new BillingDAO.LibrariesBdd.NumAutoUser01(myArgumentsDAO, myClassesDAO);

            // Both combo helpers are created before InitializeComponent and hold no data until
            // Load calls LoadDatas on each.
            clsForDataComboGrpFactSelMis = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            clsForDataComboDosChgtOld = new BillingDAO.LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            // Cet appel est requis par le concepteur.
            InitializeComponent();

            // Icon
            this.Icon = BillingDAO.EnumResources.copieTableSqlSvr;

            //---Appel des composants gérés
            FormClosed += FrmAffecterAcomptesMaroc_FormClosed;
            // Handlers are attached after InitializeComponent because the button fields are null
            // until it has run; subscribing earlier would throw a NullReferenceException.
            Load += FrmAffecterAcomptesMaroc_Load;

            // On the cancel button, any key accepted by bKeyDownEscapeOrEnter closes the form, so
            // Enter there cancels rather than validates.
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            // On the validate button, Enter runs validation and Escape closes, through
            // KeyDownOnListAndValider.
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
            // The help button only opens the contextual help page for this form.
            cmdAide.Click += cmdAide_Click;
        }

        #endregion

        #region Constantes

        /// <summary>
        /// Record number of the billing entity, null until Load has looked it up; Load uses it to
        /// filter the billing-group list.
        /// </summary>
        private int? gvlNoEnregEnt = null;
        /// <summary>
        /// Code of the billing entity, set in Load and passed as the third argument of the stored
        /// procedure.
        /// </summary>
        private string gszCodeEntiteFrm = "";

        /// <summary>
        /// Only ever reset to false, in FormClosed.
        /// </summary>
        private bool gLoadUnLoadFrm = false;

        #endregion

        #region Form_FormClosed
        /// <summary>
        /// No connection stays open across the form's life, because Load and OnValidateFrm each
        /// open and close their own, so closing only resets the flag.
        /// </summary>
        private void FrmAffecterAcomptesMaroc_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Chargement de la form terminé
            gLoadUnLoadFrm = false;
        }

        #endregion

        #region Form_Load
        /// <summary>
        /// Runs once when the form is shown: it finds the billing entity, displays it, fills both
        /// combos over a separate SqlConnection, and routes every input control's keys to the
        /// shared handler.
        /// </summary>
        private void FrmAffecterAcomptesMaroc_Load(object sender, EventArgs e)
        {
            // Receives the entity's record once bRechEnregTableDossiersWithCode has filled it from
            // vszDosCodeDossier.
            BillingDAO.Tables.TableDossiers clTableDossiers = new BillingDAO.Tables.TableDossiers();
            BillingDAO.ConstantsTypes.StruPrlvtSepa strPrlvtSepa = new BillingDAO.ConstantsTypes.StruPrlvtSepa(ArgumentsDAO, ClassesDAO);
            BillingDAO.Dossiers.ClsChoixDossier03 clChoixDossier03 = new BillingDAO.Dossiers.ClsChoixDossier03(ArgumentsDAO, ClassesDAO);


            // Initialize must run before RensStruFiltrePrcp01 fills the filter from the general
            // arguments, since the entity code is read from that filter.
            strPrlvtSepa.Initialize();
            strPrlvtSepa.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPrlvtSepa.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            //---Recherche le numéro du cabinet 
            clTableDossiers.vszDosCodeDossier = strPrlvtSepa.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;

            // Lookup by code; the record number and code copied just after depend on this call
            // having filled clTableDossiers.
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strPrlvtSepa.strArg, clTableDossiers);

            //---Récupére le numéro et le code de l'entité de facturation
            gvlNoEnregEnt = clTableDossiers.vlDosNoEnreg;
            // The code read back from the record, not the filter value, is what the stored
            // procedure later receives.
            gszCodeEntiteFrm = clTableDossiers.vszDosCodeDossier;

            //---Appel du code de l'entité de facturation
            txtEntiteFacturation.Text = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(clTableDossiers.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(clTableDossiers.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(clTableDossiers.vszDosCodeDossier)) + Strings.Space(1) + "(" + ClassesDAO.CopyLibrary.szNullVide(clTableDossiers.vszDosCodeDossier) + ")";

            // The ADO base is closed before the combos load, because the lists are read through
            // their own SqlConnection instead.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrlvtSepa.strArg.strTbaSql);

            // Passed by ref so OpenConnectionSQLWithSqlConnection can assign the opened connection
            // used by both LoadDatas calls.
            SqlConnection SqlCnn = null;

            //---Open connection 'SqlClient' sur la base 'GI'
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref SqlCnn, 3);

            //---Liste des groupes de facturation
            clsForDataComboGrpFactSelMis.LoadDatas(SqlCnn, RenvQrySelectCtrl01.szQryCtrlGroupeFacturationWithNoEnregEntite(gvlNoEnregEnt, false), "Groupes");
            // Binds the loaded "Groupes" data to the group combo through the two named columns;
            // gvlNoEnregEnt must already be set by the lookup above, since the query is built from
            // it.
            clsForDataComboGrpFactSelMis.ConnectDbComboToDatas(dbcGroupeFacturationSelMis, "grpLibCodeGroupe0001", "grpCodeGroupe", null);

            //---Nouvelle requête
            clChoixDossier03.RazElementsForResultat();

            //---Liste des dossiers des clients
            clsForDataComboDosChgtOld.LoadDatas(SqlCnn, clChoixDossier03.szQryCtrlDossiers(), "Dossiers");
            // Same binding for the client files; RazElementsForResultat is called first so
            // szQryCtrlDossiers builds a fresh query.
            clsForDataComboDosChgtOld.ConnectDbComboToDatas(dbcDossierClientChangerOld, "dosNomCodeDossier001", "dosCodeDossier", null);

            // Closed only after both combos are loaded, since each LoadDatas reads through this
            // connection.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(SqlCnn);

            // Lets the client-file list show up to 15 entries before scrolling.
            dbcDossierClientChangerOld.MaxDropDownItems = 15;

            // Every input control, including the read-only entity box, goes to the same handler,
            // so Enter anywhere on the form validates and Escape closes it.
            txtEntiteFacturation.KeyDown += grpChoixGroupeFacturation_KeyDown;

            // The group box itself is wired as well as its radio buttons and combo.
            grpChoixGroupeFacturation.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optChoixGroupeFactUnGroupe.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optChoixGroupeFactTousGroupes.KeyDown += grpChoixGroupeFacturation_KeyDown;
            dbcGroupeFacturationSelMis.KeyDown += grpChoixGroupeFacturation_KeyDown;

            // Client-file controls, same routing.
            grpChoixDossier.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optChoixDossierTousDossiers.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optChoixDossierUnDossier.KeyDown += grpChoixGroupeFacturation_KeyDown;
            dbcDossierClientChangerOld.KeyDown += grpChoixGroupeFacturation_KeyDown;

            // Invoice controls, including the masked invoice-number box.
            grpChoixFacture.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optChoixFactureToutesFactures.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optChoixFactureUneFacture.KeyDown += grpChoixGroupeFacturation_KeyDown;
            txtNoEnregFacture.KeyDown += grpChoixGroupeFacturation_KeyDown;

            // The two date boxes, whose mask is 00/00/0000.
            txtDateDebutBudget.KeyDown += grpChoixGroupeFacturation_KeyDown;
            txtDateFinBudget.KeyDown += grpChoixGroupeFacturation_KeyDown;

            // Amount boxes; their text is parsed and rounded only in bDatasCoherentes.
            txtMontantMinimum.KeyDown += grpChoixGroupeFacturation_KeyDown;
            txtMontantMaximum.KeyDown += grpChoixGroupeFacturation_KeyDown;

            // Label filter box.
            txtLibelleAcompteDevise.KeyDown += grpChoixGroupeFacturation_KeyDown;

            // Transfer-choice controls; the "not chosen" option is checked just below.
            grpTraitementTransfert.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optTraitementAcompteVersDeviseFactures.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optTraitementDeviseVersAcompteFactures.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optTraitementChoixNonEffectue.KeyDown += grpChoixGroupeFacturation_KeyDown;

            //---Traitement non choisi
            optTraitementChoixNonEffectue.Checked = true;
        }

        #endregion

        /// <summary>
        /// Chargement des données saisies
        /// </summary>
        /// <param name="strAffecterAcomptesMarocArg">Structure utilisée pour affecter les acomptes maroc</param>
        private void LoadDatasSaisies(ref BillingDAO.ConstantsTypes.StruAffecterAcomptesMaroc strAffecterAcomptesMarocArg)
        {
            //---Code du groupe de facturation
            strAffecterAcomptesMarocArg.szCodeGroupe = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationSelMis);

            //---Code du dossier
            strAffecterAcomptesMarocArg.szCodeDossier = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcDossierClientChangerOld);

            //---Date début saisie du budget
            strAffecterAcomptesMarocArg.vDateDebutFacture = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateDebutBudget.Text));

            //---Date fin saisie du budget
            strAffecterAcomptesMarocArg.vDateFinFacture = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtDateFinBudget.Text));

            //---Numéro d'enregistrement de la facture
            strAffecterAcomptesMarocArg.vlNoEnregFacture = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNoEnregFacture.Text));
        }

        /// <summary>
        /// Vérification si les données sont cohérentes
        /// </summary>
        /// <param name="strAffecterAcomptesMarocArg">Structure utilisée pour affecter les acomptes maroc</param>
        /// <returns>True si cohérent</returns>
        private bool bDatasCoherentes(ref BillingDAO.ConstantsTypes.StruAffecterAcomptesMaroc strAffecterAcomptesMarocArg)
        {
            // Result flag; it starts true, and each later check runs only while it is still true,
            // so the user sees the first failing message only.
            bool bDatasCoherentes = false;
            bool bChoixEnCours = false;
            string szMessage = "";

            // Used twice: appended to the missing-date warning and asked again as the final
            // confirmation.
            string szQuestionTraitement = "Souhaitez-vous effectuer la modification des données factures ?";

            bDatasCoherentes = true;

            // Default decimal count and transfer type, kept when no transfer option is checked;
            // that case is rejected further down.
            strAffecterAcomptesMarocArg.lNbDecimalesMontantMinMax = ClassesDAO.Library.lRenvNbreDecimalesForMonnaie();
            strAffecterAcomptesMarocArg.enumAffecterAcomptesMaroc = BillingDAO.ConstantsTypes.EnumAffecterAcomptesMaroc.ChoixNonEffectue;

            // Money decimals are used here, as in the default case.
            if (optTraitementAcompteVersDeviseFactures.Checked == true)
            {
                strAffecterAcomptesMarocArg.enumAffecterAcomptesMaroc = BillingDAO.ConstantsTypes.EnumAffecterAcomptesMaroc.AcompteVersDevise;
                strAffecterAcomptesMarocArg.lNbDecimalesMontantMinMax = ClassesDAO.Library.lRenvNbreDecimalesForMonnaie();
            }

            // Switching to the conversion-rate decimal count changes how the min and max amounts
            // are rounded. For example, with 2 money decimals an entered minimum of 10,456 is
            // rounded by vlfMoneyRounded to 2 decimals under AcompteVersDevise, but to the rate's
            // count under DeviseVersAcompte.
            if (optTraitementDeviseVersAcompteFactures.Checked == true)
            {
                strAffecterAcomptesMarocArg.enumAffecterAcomptesMaroc = BillingDAO.ConstantsTypes.EnumAffecterAcomptesMaroc.DeviseVersAcompte;
                strAffecterAcomptesMarocArg.lNbDecimalesMontantMinMax = ClassesDAO.Library.lRenvNbreDecimalesForTauxConversionDevise();
            }

            //---Montant minimum saisi des facutes
            strAffecterAcomptesMarocArg.vlfxtMontantMinimum = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtMontantMinimum.Text, false))), strAffecterAcomptesMarocArg.lNbDecimalesMontantMinMax);

            //---Montant maximum saisi des factures
            strAffecterAcomptesMarocArg.vlfxtMontantMaximum = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtMontantMaximum.Text, false))), strAffecterAcomptesMarocArg.lNbDecimalesMontantMinMax);

            //---Libellé devise en acompte
            strAffecterAcomptesMarocArg.szLibelleAcompteDevise = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtLibelleAcompteDevise.Text);

            //---Contrôle
            if (bDatasCoherentes == true)
            {
                //---Choix du groupe de facturation
                bChoixEnCours = false;
                // Choosing all groups discards any combo selection copied by LoadDatasSaisies, so
                // the procedure receives null as its group filter.
                if (optChoixGroupeFactTousGroupes.Checked == true)
                {
                    strAffecterAcomptesMarocArg.szCodeGroupe = null;
                    bChoixEnCours = true;
                }

                if (optChoixGroupeFactUnGroupe.Checked == true)
                {
                    // A null or empty selected code is treated as no selection.
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strAffecterAcomptesMarocArg.szCodeGroupe)) == 0)
                    {
                        //---Message
                        szMessage = "Sélectionner un groupe de facturation.";

                        //---Message box
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessage);

                        //---Contrôle
                        bDatasCoherentes = false;
                    }

                    // Set even when the check failed, so the "choose all or one" message below is
                    // not shown as well.
                    bChoixEnCours = true;
                }

                // Reached when neither radio button is checked; the designer checks none of them,
                // so a fresh form lands here until the user picks one.
                if (bChoixEnCours == false)
                {
                    //---Message
                    szMessage = "Choisir le ou les groupes de facturation.";

                    //---Message box
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage);

                    //---Contrôle
                    bDatasCoherentes = false;
                }
            }

            //---Contrôle
            if (bDatasCoherentes == true)
            {
                //---Choix du dossier
                bChoixEnCours = false;
                // Same rule as for groups: all files means a null file code for the procedure.
                if (optChoixDossierTousDossiers.Checked == true)
                {
                    strAffecterAcomptesMarocArg.szCodeDossier = null;
                    bChoixEnCours = true;
                }

                // A null or empty file code is rejected.
                if (optChoixDossierUnDossier.Checked == true)
                {
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strAffecterAcomptesMarocArg.szCodeDossier)) == 0)
                    {
                        //---Message
                        szMessage = "Sélectionner un dossier.";

                        //---Message box
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessage);

                        //---Contrôle
                        bDatasCoherentes = false;
                    }

                    // Marks that a choice was made, even if the code was missing, so only one
                    // message is shown.
                    bChoixEnCours = true;
                }

                // Neither file option is checked.
                if (bChoixEnCours == false)
                {
                    //---Message
                    szMessage = "Choisir le ou les dossiers.";

                    //---Message box
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage);

                    //---Contrôle
                    bDatasCoherentes = false;
                }
            }

            //---Contrôle
            if (bDatasCoherentes == true)
            {
                //---Choix de la facture
                bChoixEnCours = false;
                // All invoices means a null invoice number for the procedure, whatever the masked
                // box contains.
                if (optChoixFactureToutesFactures.Checked == true)
                {
                    //---Toutes les factures
                    strAffecterAcomptesMarocArg.vlNoEnregFacture = null;
                    bChoixEnCours = true;
                }

                // One invoice needs a non-zero record number.
                if (optChoixFactureUneFacture.Checked == true)
                {
                    // An empty mask or a typed 0 both give 0 through lNullZero and are rejected.
                    if (ClassesDAO.CopyLibrary.lNullZero(strAffecterAcomptesMarocArg.vlNoEnregFacture) == 0)
                    {
                        //---Message
                        szMessage = "Sélectionner une facture.";

                        //---Message box
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessage);

                        //---Contrôle
                        bDatasCoherentes = false;
                    }

                    // Same single-message rule as above.
                    bChoixEnCours = true;
                }

                // Neither invoice option is checked.
                if (bChoixEnCours == false)
                {
                    //---Message
                    szMessage = "Choisir la ou les factures.";

                    //---Message box
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage);

                    //---Contrôle
                    bDatasCoherentes = false;
                }
            }

            // Load checks "not chosen", so the user must pick a transfer direction before anything
            // runs.
            if (bDatasCoherentes == true && strAffecterAcomptesMarocArg.enumAffecterAcomptesMaroc == BillingDAO.ConstantsTypes.EnumAffecterAcomptesMaroc.ChoixNonEffectue)
            {
                //---Message
                szMessage = "Choisir le traitement de transfert à exécuter.";

                //---Message box
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage);

                //---Contrôle
                bDatasCoherentes = false;
            }

            // Missing dates are allowed, but only after the user says Yes to a warning whose
            // default button is No.
            if (bDatasCoherentes == true)
            {
                //---Teste si une des dates est null
                if (ClassesDAO.LibraryBdd.bTesteIsNull(strAffecterAcomptesMarocArg.vDateDebutFacture) || ClassesDAO.LibraryBdd.bTesteIsNull(strAffecterAcomptesMarocArg.vDateFinFacture))
                {
                    //---Message
                    szMessage = "Attention," + "\r\n" + "\r\n";
                    // Builds the warning as a header, the missing-date line, and the shared
                    // question, separated by blank lines.
                    szMessage = szMessage + "Les dates début et/ou fin ne sont pas renseignées." + "\r\n" + "\r\n";
                    // The shared question ends the warning, so answering it is the user's decision
                    // to go on.
                    szMessage = szMessage + szQuestionTraitement;

                    //---Message box
                    bDatasCoherentes = ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No);
                }
            }

            // Asked even after the date warning was accepted, so a run with a missing date needs
            // two Yes answers.
            if (bDatasCoherentes == true)
            {
                //---Effectuer la traitement ?
                bDatasCoherentes = ClassesDAO.Library.bDialogMess(true, szQuestionTraitement, "Sage Gestion Cabinet Experts", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No);
            }

            // True only if every check passed and the user confirmed.
            return bDatasCoherentes;
        }

        /// <summary>
        /// Retourne le nom de la procédure stockée à executer
        /// </summary>
        /// <param name="strAffecterAcomptesMarocArg">Structure utilisée pour affecter les acomptes maroc</param>
        /// <returns></returns>
        private string szRenvNameProcStockeeToExecute(ref BillingDAO.ConstantsTypes.StruAffecterAcomptesMaroc strAffecterAcomptesMarocArg)
        {
            // Stays empty for ChoixNonEffectue; bDatasCoherentes rejects that value first, so
            // OnValidateFrm never builds a statement with no name.
            string szNameProcStockee = "";

            // Each transfer direction maps to its own stored procedure.
            switch (strAffecterAcomptesMarocArg.enumAffecterAcomptesMaroc)
            {
                // Down payment to foreign currency.
                case BillingDAO.ConstantsTypes.EnumAffecterAcomptesMaroc.AcompteVersDevise:
                    // Procedure name inserted after EXECUTE.
                    szNameProcStockee = "procGIAffecterFacturesAcompteVersDevise";
                    break;
                // Foreign currency to down payment.
                case BillingDAO.ConstantsTypes.EnumAffecterAcomptesMaroc.DeviseVersAcompte:
                    // Procedure name for the reverse direction.
                    szNameProcStockee = "procGIAffecterFacturesDeviseVersAcompte";
                    // No default case, so any other value keeps the empty name.
                    break;
                
            }

            // Returns the name chosen by the switch, or the empty default.
            return szNameProcStockee;
        }

        /// <summary>
        /// Validation de la traitement
        /// </summary>
        private void OnValidateFrm()
        {
            // Runs on the validate button's Click and on Enter in any routed control; the form
            // stays open afterwards, so another transfer can be run.
            string szRequeteSql = "", szCodeApplication = "", szMessage = "";
            // Row used after execution to read back the result stored for this user and
            // application code.
            BillingDAO.Tables.TableNumAutoUser tableNumAutoUser = new BillingDAO.Tables.TableNumAutoUser();
            // The structure goes by ref through LoadDatasSaisies, bDatasCoherentes and the
            // procedure-name lookup, and each fills part of it.
            BillingDAO.ConstantsTypes.StruAffecterAcomptesMaroc strAffecterAcomptesMarocArg = new BillingDAO.ConstantsTypes.StruAffecterAcomptesMaroc();

            // Initialize runs before any field is set.
            strAffecterAcomptesMarocArg.Initialize();

            //---Préparation des datas dans la table du numérotationAuto générique
            szCodeApplication = "AFFECTER_ACOMPTES_MAROC";
            // The same user and application code are passed as the first two procedure arguments,
            // which links the result row to this run.
            tableNumAutoUser.vszNauUser = ArgumentsDAO.strArg.GetUserIdCoalaFrm();
            // Key used to look up the result row.
            tableNumAutoUser.vszNauCodeApplication = szCodeApplication;

            //---Chargement des datas saisies
            LoadDatasSaisies(ref strAffecterAcomptesMarocArg);

            //---Contrôle des infos saisies
            if (bDatasCoherentes(ref strAffecterAcomptesMarocArg) == true)
            {
                //---Sélection de la base GI
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

                //---Execute la procédure stockée avec des clauses de filtrage
                szRequeteSql = "EXECUTE " + szRenvNameProcStockeeToExecute(ref strAffecterAcomptesMarocArg) + " ";
                // Arguments are positional: user, application code, entity code, group, file,
                // invoice number, start and end dates, min and max amounts, label. Reordering
                // these appends changes which parameter gets which value.
                szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL(ArgumentsDAO.strArg.GetUserIdCoalaFrm());
                // Application code, the same one used to read back the result flag and count.
                szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL(szCodeApplication);
                // Entity code found in Load, not taken from a combo.
                szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL(gszCodeEntiteFrm);
                // Null when all groups were chosen.
                szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL(strAffecterAcomptesMarocArg.szCodeGroupe);
                // Null when all files were chosen.
                szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL(strAffecterAcomptesMarocArg.szCodeDossier);
                // Null when all invoices were chosen.
                szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvNbreSQLInteger(strAffecterAcomptesMarocArg.vlNoEnregFacture);
                // May be null when the user accepted the missing-date warning.
                szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strAffecterAcomptesMarocArg.vDateDebutFacture);
                // End date, which may also be null.
                szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvDateJJMMAAAASQLForProcStockee(strAffecterAcomptesMarocArg.vDateFinFacture);
                // The amounts are written with the same decimal count used to round them, which
                // depends on the transfer direction.
                szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvNbreSQLDouble(strAffecterAcomptesMarocArg.vlfxtMontantMinimum, strAffecterAcomptesMarocArg.lNbDecimalesMontantMinMax);
                // The maximum amount uses the same decimal count.
                szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvNbreSQLDouble(strAffecterAcomptesMarocArg.vlfxtMontantMaximum, strAffecterAcomptesMarocArg.lNbDecimalesMontantMinMax);
                // Label filter, the last argument.
                szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL(strAffecterAcomptesMarocArg.szLibelleAcompteDevise, false);

                //---Exécution de la requête sql
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, ArgumentsDAO.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                //---Erreur lors de la création de la requête finale
                if (NumAutoUser01.bGetFlagNauResultatOK(ArgumentsDAO.strArg, szCodeApplication) == false)
                {
                    //---Message
                    szMessage = "Erreur SQL lors de la modification des factures.";

                    //---Message box
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage);
                }
                else
                {
                    //---Recherche du numéro automatique suivant
                    NumAutoUser01.bRechEnregTableNumAutoUser(ArgumentsDAO.strArg, tableNumAutoUser, BillingDAO.ConstantsTypes.EnumDbFieldNumAutoType.Seul);

                    //---Message
                    szMessage = Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(tableNumAutoUser.vlNauResultInt)) + Strings.Space(1);
                    // Completes a message such as "12 factures ont été modifiées." from
                    // vlNauResultInt; lNullZero turns a null result into 0.
                    szMessage = szMessage + "factures ont été modifiées.";

                    //---Message box
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage);
                }

                // Closes the base opened above in both branches; when the checks fail nothing was
                // opened and nothing is closed.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            }
        }

        /// <summary>
        /// Ferme la fenêtre
        /// </summary>
        private void AbortAndCloseForm()
        {
            // Closing raises FormClosed, which resets gLoadUnLoadFrm.
            Close();
        }

        /// <summary>
        /// Sortie sans modifications
        /// </summary>
        private void cmdAnnuler_Click(System.Object sender, System.EventArgs e)
        {
            // Nothing is written: any changes were already committed by an earlier validation.
            AbortAndCloseForm();
        }

        /// <summary>
        /// Validation
        /// </summary>
        private void cmdValider_Click(System.Object sender, System.EventArgs e)
        {
            // Validation asks for confirmation before running, so a click alone changes nothing.
            OnValidateFrm();
        }

        /// <summary>
        /// Changement sur les comptes et sur les boutons Valider et Annuler
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            // Return runs the full validation, with its checks and confirmations.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                OnValidateFrm();
            }
            // Escape closes the form without running anything.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        /// <summary>
        /// Annulation
        /// </summary>
        private void cmdAnnuler_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The cancel button closes the form on any key that bKeyDownEscapeOrEnter accepts.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        /// <summary>
        /// Valider
        /// </summary>
        private void cmdValider_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter validates and Escape closes, as on every input control.
            KeyDownOnListAndValider(e);
        }

        /// <summary>
        /// Changement du ou des groupes de facturation
        /// </summary>
        private void grpChoixGroupeFacturation_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Shared by all input controls wired in Load, not only the group box its name refers
            // to.
            KeyDownOnListAndValider(e);
        }

        /// <summary>
        /// Bouton aide sur les affectations
        /// </summary>
        private void cmdAide_Click(System.Object sender, System.EventArgs e)
        {
            // Opens the help page registered for this form in EnumResources.
            ClassesDAO.Library.AppelFenetreAideContextuelle(BillingDAO.EnumResources.AideFrmAffecterAcomptesMaroc);
        }

        #endregion
    }

}
