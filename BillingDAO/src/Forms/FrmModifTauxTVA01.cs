/*
 * Lets the user apply the billing entity's VAT rate, normal or reduced, to its missions. The
 * missions are narrowed by billing group and by their current rate: null, filled, a typed rate, or
 * all. On Load the entity code is taken from the principal filter in the arguments, its dossier
 * record is looked up and shown, and the billing-group combo is filled from a query keyed on the
 * record number. Validation checks the three radio groups in turn and asks for confirmation. It
 * then runs a stored procedure and reads back a result flag and a count through NumAutoUser01
 * under one application code. Enter and Escape on the option controls route to validate and close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using CalneLia.BillingCore;
using Microsoft.VisualBasic.CompilerServices;

namespace BillingDAO.Forms
{
    public partial class FrmModifTauxTVA01 : System.Windows.Forms.Form
    {

        #region PROPRIETES
        //Librairies dédiées à la librairie BD en cours.
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Built in the constructor from the same argument pair; it supplies the SQL text that
        /// fills the billing-group combo in Load.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Used after the stored procedure succeeds, to read back the row holding the number of
        /// missions changed.
        /// </summary>
        private NumAutoUser01 NumAutoUser01 { get; set; }
        /// <summary>
        /// Holds the data for dbcGroupeFacturationSelMis; it is loaded and bound once, in Load.
        /// </summary>
        private ClsForDataCombo clsForDataComboGrpFactSelMis;

        /// <summary>
        /// Record number of the current entity, set in Load from the dossier lookup and used as the
        /// key of the billing-group query; it stays null until Load has run.
        /// </summary>
        private int? gvlNoEnregEnt;
        /// <summary>
        /// Entity code as read back from the dossier record; it is the third parameter passed to
        /// the stored procedure.
        /// </summary>
        private string gszCodeEntiteFrm;
        private bool gLoadUnLoadFrm = false;
        #endregion

        #region CONSTRUCTEUR DE LA CLASSE

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        public FrmModifTauxTVA01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            // Every helper receives the same ArgumentsDAO and ClassesDAO pair, so they all work
            // against the same connection settings.
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.NumAutoUser01 = new NumAutoUser01(myArgumentsDAO, myClassesDAO);

            clsForDataComboGrpFactSelMis = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);

            // Must come before the icon and the handler wiring, because the controls are only
            // created here.
            InitializeComponent();

            Icon = EnumResources.copieTableSqlSvr;

            this.FormClosed += FrmModifTauxTVA01_FormClosed;
            // Load performs database reads, so the arguments passed to the constructor must
            // already describe a valid entity before the form is shown.
            base.Load += FrmModifTauxTVA01_Load;
            cmdAnnuler.Click += cmdAnnuler_Click;
            cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            cmdValider.Click += cmdValider_Click;
            cmdValider.KeyDown += cmdValider_KeyDown;
        }

    #endregion


        private void FrmModifTauxTVA01_FormClosed(object sender, FormClosedEventArgs e)
        {
            // On indique que la form n'est plus chargée dans le cas où la form est déchargé.
            gLoadUnLoadFrm = false;
        }

        private void FrmModifTauxTVA01_Load(object sender, EventArgs e)
        {
            TableDossiers tblEnregDossiers = new TableDossiers();
            // The structure must be initialised before RensStruFiltrePrcp01 fills its principal
            // filter, which supplies the entity code read below.
            StruPrlvtSepa sParamsUser = new StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

            sParamsUser.Initialize();
            // Récupère les informations qui sont placées dans la clause where.
            sParamsUser.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

            // The GI base stays open only for the dossier lookup. It is closed once the display
            // text has been built.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(sParamsUser.strArg, 3, EnumBaseOpened.BaseGI);

            // Récupére l'enregistrement de l'entité de facturation en cours.
            tblEnregDossiers.vszDosCodeDossier = sParamsUser.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;

            //Recherche de l'enregistrement
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(sParamsUser.strArg, tblEnregDossiers);
            // The lookup's return value is not checked, so these fields hold whatever the record
            // object contains after the search.
            gvlNoEnregEnt = tblEnregDossiers.vlDosNoEnreg;
            gszCodeEntiteFrm = tblEnregDossiers.vszDosCodeDossier;

            // The combined name from the three fields is followed by a space and the code in
            // parentheses. For example, a combined name "ALPHA" with code "C001" displays "ALPHA
            // (C001)".
            txtEntiteFacturation.Text = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(tblEnregDossiers.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(tblEnregDossiers.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(tblEnregDossiers.vszDosCodeDossier)) + Strings.Space(1) + "(" + ClassesDAO.CopyLibrary.szNullVide(tblEnregDossiers.vszDosCodeDossier) + ")";
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(sParamsUser.strArg.strTbaSql);

            //Ouvre un objet connection
            System.Data.SqlClient.SqlConnection oSqlConn = default(System.Data.SqlClient.SqlConnection);
            // ClsForDataCombo loads from a SqlConnection, so a separate connection is opened here.
            // It is closed as soon as the combo is filled.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref oSqlConn, 3);



            // Remplissage des combos d'affichage.
            // Combo pour le choix des groupes de facturation affectés au mode de prélèvement en cours.
            clsForDataComboGrpFactSelMis.LoadDatas(oSqlConn, RenvQrySelectCtrl01.szQryCtrlGroupeFacturationWithNoEnregEntite(gvlNoEnregEnt, false), "Groupes");
            // Binds the combo to the "Groupes" data using the two column names. The value later
            // read by szRenvContenuDbComboWithSelectedValue comes from this binding.
            clsForDataComboGrpFactSelMis.ConnectDbComboToDatas(dbcGroupeFacturationSelMis, "grpLibCodeGroupe0001", "grpCodeGroupe");

            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(oSqlConn);

            // The handlers are attached in Load rather than in the constructor, after the combo is
            // filled. Each one sends Enter to validation and Escape to closing, including on the
            // read-only entity box.
            txtEntiteFacturation.KeyDown += grpChoixGroupeFacturation_KeyDown;
            grpChoixGroupeFacturation.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optChoixGroupeFactUnGroupe.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optChoixGroupeFactTousGroupes.KeyDown += grpChoixGroupeFacturation_KeyDown;
            dbcGroupeFacturationSelMis.KeyDown += grpChoixGroupeFacturation_KeyDown;
            grpChoixTauxTVA.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optChoixTauxTVANormal.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optChoixTauxTVAReduit.KeyDown += grpChoixGroupeFacturation_KeyDown;
            grpChoixMissions.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optMissTxTVATauxRenseigne.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optMissTxTVATauxNull.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optMissTxTVAToutesMissions.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optMissTxTVATauxSaisi.KeyDown += grpChoixGroupeFacturation_KeyDown;
            txtTauxTVASaisi.KeyDown += grpChoixGroupeFacturation_KeyDown;
        }

        /// <summary>
        /// fonction ayant pour but de fermer la form en cours
        /// </summary>
        private void AbortAndCloseForm()
        {
            // Closing raises FormClosed, which resets gLoadUnLoadFrm.
            Close();
        }

        /// <summary>
        /// Procedure de validation des actions de la form
        /// </summary>
        private void OnValidateFrm()
        {
            // Three checks run in order: VAT rate, billing group, then missions. Each check runs
            // only while blnTransValide is still true, so the user sees at most one error message
            // per attempt. After a confirmation, the procedure runs inside an open GI base and its
            // outcome is read back under szCodeAppliNumAutoUser.
            string szWhereComboBoxGrpFactSelMis;
            string szDialogMsg;
            string szSelectExec;
            // Set to true for the normal rate and false for the reduced rate; it is sent to the
            // procedure as an integer.
            bool mblnExecProc = false;
            bool blnTransValide;
            bool blnChoixValide;
            // Mission filter sent to the procedure: 1 null rate, 2 rate filled, 3 rate equal to
            // the typed value, 4 all missions.
            int vlChoixMissionATraiter = 0;
            double? vlQteSaisi;
            TableNumAutoUser tblEnregNumAutoUser = new TableNumAutoUser();
            // The same code names the procedure's parameter and the row read back afterwards, so
            // the values must match.
            string szCodeAppliNumAutoUser = "MODIF_TVA_MISSIONS";

            // Récupère les informations du login réseau de l'utilisateur
            tblEnregNumAutoUser.vszNauUser = ArgumentsDAO.strArg.GetUserIdCoalaFrm();
            tblEnregNumAutoUser.vszNauCodeApplication = szCodeAppliNumAutoUser;

            blnTransValide = true;

            // Read before the group check. It is replaced by null when "all groups" is chosen.
            szWhereComboBoxGrpFactSelMis = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationSelMis);

            // The masked text ("99.99") is normalised for the decimal separator, then converted.
            // The result is always sent to the procedure, even when the typed-rate option is not
            // chosen.
            vlQteSaisi = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.CopyLibrary.vszFormateNombreWithSeparateurDecimal(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtTauxTVASaisi.Text, false)), true, false);

            // Contrôle saisie des datas
            if (blnTransValide)
            {
                blnChoixValide = false;
                // The two options share a group box, so at most one is checked. If neither is
                // checked, blnChoixValide stays false and the message below is shown.
                if (optChoixTauxTVANormal.Checked)
                {
                    // Paramètre envoyé à la procédure en tant que 'integer'
                    mblnExecProc = true;
                    blnChoixValide = true;
                }
                if (optChoixTauxTVAReduit.Checked)
                {
                    // Paramètre envoyé à la procédure en tant que 'integer'
                    mblnExecProc = false;
                    blnChoixValide = true;
                }

                if (blnChoixValide == false)
                {
                    szDialogMsg = "Choisir un taux de TVA.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szDialogMsg, "Sage Gestion Cabinet Experts");
                    blnTransValide = false;
                }
            }

            // Contrôle saisie des datas
            if (blnTransValide)
            {
                blnChoixValide = false;
                if (optChoixGroupeFactTousGroupes.Checked)
                {
                    // A null group code is what the procedure receives when every billing group is
                    // to be processed.
                    szWhereComboBoxGrpFactSelMis = null;
                    blnChoixValide = true;
                }
                if (optChoixGroupeFactUnGroupe.Checked)
                {
                    // An empty selection blocks validation. blnChoixValide is still set to true,
                    // so only this message appears and not the generic one below.
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szWhereComboBoxGrpFactSelMis)) == 0)
                    {
                        szDialogMsg = "Sélectionner un groupe de facturation.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szDialogMsg, "Sage Gestion Cabinet Experts");
                        blnTransValide = false;
                    }
                    blnChoixValide = true;
                }
                if (blnChoixValide == false)
                {
                    szDialogMsg = "Choisir le ou les groupes de facturation.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szDialogMsg, "Sage Gestion Cabinet Experts");
                    blnTransValide = false;
                }
            }

            // Contrôle saisie des datas
            if (blnTransValide == true)
            {
                blnChoixValide = false;
                if (optMissTxTVATauxNull.Checked)
                {
                    vlChoixMissionATraiter = 1;
                    blnChoixValide = true;
                }

                if (optMissTxTVATauxRenseigne.Checked)
                {
                    vlChoixMissionATraiter = 2;
                    blnChoixValide = true;
                }

                if (optMissTxTVATauxSaisi.Checked)
                {
                    vlChoixMissionATraiter = 3;
                    blnChoixValide = true;

                    // Contrôle saisie des datas
                    if (ClassesDAO.CopyLibrary.lfNullZero(vlQteSaisi) == 0)
                    {
                        szDialogMsg = "Saisir un taux de TVA.";
                        ClassesDAO.CopyLibrary.DialogMess(true, szDialogMsg, "Sage Gestion Cabinet Experts");
                        blnTransValide = false;
                    }
                }

                if (optMissTxTVAToutesMissions.Checked)
                {
                    vlChoixMissionATraiter = 4;
                    blnChoixValide = true;
                }


                if (blnChoixValide == false)
                {
                    szDialogMsg = "Choisir les missions à traiter.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szDialogMsg, "Sage Gestion Cabinet Experts");
                    blnTransValide = false;
                }
            }

            if (blnTransValide == true)
            {
                // The confirmation dialog defaults to No, and the update proceeds only when
                // bDialogMess returns true.
                szDialogMsg = "Attention,\r\n\r\n";
                szDialogMsg = szDialogMsg + "Le changement de taux de TVA sera effectué sur toutes les missions ";
                szDialogMsg = szDialogMsg + "sélectionnées sans tenir compte de l’échelle de temps.\r\n";
                szDialogMsg = szDialogMsg + "Il est impératif d’effectuer la facturation de décembre (les factures ";
                szDialogMsg = szDialogMsg + "doivent être numérotées) dont le taux de TVA est à 19,6 avant de modifier ";
                szDialogMsg = szDialogMsg + "le taux de TVA à 20%.\r\n\r\n";
                szDialogMsg = szDialogMsg + "Souhaitez-vous effectuer la modification ?";
                blnTransValide = ClassesDAO.Library.bDialogMess(true, szDialogMsg, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No);
            }

            if (blnTransValide == true)
            {
                // Ouvre la connexion avec la base.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI);

                // Parameters in order: user id, application code, entity code, group code or null,
                // normal/reduced flag, mission choice, typed rate with 2 decimals. For example,
                // choosing the reduced rate, all groups and missions with a null rate sends the
                // reduced flag, a null group and 1.
                szSelectExec = "EXECUTE procGIRensTxTVAMissionWithTxTVAEntite ";
                szSelectExec = szSelectExec + ClassesDAO.Library.szRenvChaineSQL(ArgumentsDAO.strArg.GetUserIdCoalaFrm(), true);
                szSelectExec = szSelectExec + ClassesDAO.Library.szRenvChaineSQL(szCodeAppliNumAutoUser, true);
                szSelectExec = szSelectExec + ClassesDAO.Library.szRenvChaineSQL(gszCodeEntiteFrm, true);
                szSelectExec = szSelectExec + ClassesDAO.Library.szRenvChaineSQL(szWhereComboBoxGrpFactSelMis, true);
                szSelectExec = szSelectExec + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(mblnExecProc), true);
                szSelectExec = szSelectExec + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.vlNombreTo(vlChoixMissionATraiter), true);
                szSelectExec = szSelectExec + ClassesDAO.Library.szRenvNbreSQLDouble(vlQteSaisi, 2, false, false);

                //execute the request
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSelectExec, ArgumentsDAO.strArg.strTbaSql, default(CalneLia.BillingCore.Database.EnumAffDialogException), default(CalneLia.BillingCore.Database.EnumEndPrgException), EnumQUOTED_IDENTIFIER.No);

                // A new instance checks the result flag recorded for this application code before
                // any count is read.
                NumAutoUser01 oRenvRsNauUser = new NumAutoUser01(ArgumentsDAO, ClassesDAO);

                // Contrôle que le résultat a été correctement exécuté avant de le retourner.
                if (!oRenvRsNauUser.bGetFlagNauResultatOK(ArgumentsDAO.strArg, szCodeAppliNumAutoUser, 1))
                {
                    szDialogMsg = "Erreur SQL lors de la modification des taux de TVA.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szDialogMsg, "Sage Gestion Cabinet Experts");
                }
                // Sinon on récupére les infos.
                else
                {
                    // Fills tblEnregNumAutoUser, keyed on the user and application code set at the
                    // start, so vlNauResultInt holds the count.
                    NumAutoUser01.bRechEnregTableNumAutoUser(ArgumentsDAO.strArg, tblEnregNumAutoUser, 1);

                    // For example, a count of 12 gives "12 missions ont été modifées."
                    szDialogMsg = Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(tblEnregNumAutoUser.vlNauResultInt)) + Strings.Space(1);
                    szDialogMsg = szDialogMsg + "missions ont été modifées.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szDialogMsg, "Sage Gestion Cabinet Experts");
                }

                // Ferme la connexion avec la base.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
            }
        }

        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            // Click bouton Annuler.
            AbortAndCloseForm();
        }

        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }

        /// <summary>
        /// Enter validates and Escape closes. Any other key is ignored.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            // Si la touche Enter est appuyée
            if (e.KeyCode == Keys.Return)
            {
                OnValidateFrm();
            }

            // Si la touche echap est appuyée
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }

        /// <summary>
        /// On the cancel button, Enter closes the form just as Escape does; it does not validate.
        /// </summary>
        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            // Si la touche Enter ou excape est appuyée
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        /// <summary>
        /// Shares the option controls' key handling, so Enter on this button runs validation.
        /// </summary>
        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        private void grpChoixGroupeFacturation_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }
    }
}
