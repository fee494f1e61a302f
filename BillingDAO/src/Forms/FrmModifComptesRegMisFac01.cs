/*
 * Lets the user replace one sales account code with another in several billing tables, optionally
 * limited to one billing entity and one billing group. On load it looks up the entity given in the
 * program arguments, then opens a SqlConnection kept in ObjetConnection to fill the entity and
 * group combos, and preselects that entity. Picking an entity reloads the group combo through
 * RequeryCtrlsFrm. Validating, from the button or Enter in most controls, runs a chain of checks
 * sharing one flag, then runs one UPDATE per ticked checkbox over a separate ADO connection. The
 * form closes only when every check passed, and closing releases ObjetConnection.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using System.Security.Cryptography;
using CalneLia.BillingCore.Database;
namespace BillingDAO.Forms
{
    /// <summary>
    /// Modal-style form; all database work happens in Load, RequeryCtrlsFrm and OnValidateFrm, and
    /// FormClosed must run to release ObjetConnection.
    /// </summary>
    public class FrmModifComptesRegMisFac01 : System.Windows.Forms.Form
    {
        //***************************************************************
        private SqlConnection ObjetConnection;
        private LibrariesBdd.ClsForDataCombo clsForDataComboEntiteSelMis;    // classe de data binding de la combo     
        /// <summary>
        /// Rebound to the group combo by RequeryCtrlsFrm each time the selected entity changes.
        /// </summary>
        private LibrariesBdd.ClsForDataCombo clsForDataComboGrpFactSelMis;    // classe de data binding de la combo     
        /// <summary>
        /// Record number of the entity found at load from the filter code; when it is null the
        /// entity combo is left without a preselection.
        /// </summary>
        private int? gvlNoEnregEnt;
        /// <summary>
        /// Code of the entity found at load, copied from the lookup result.
        /// </summary>
        private string gszCodeEntiteFrm;
        /// <summary>
        /// True only while Load runs, so the group combo's change handler does not tick the "one
        /// group" radio while combos are being filled or preselected.
        /// </summary>
        private bool gLoadUnLoadFrm;
        //***************************************************************
        public FrmModifComptesRegMisFac01(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // Query builders and combo binders are created before InitializeComponent because Load
            // and RequeryCtrlsFrm use them and only need the DAO arguments, not the controls.
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.clsForDataComboEntiteSelMis = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            this.clsForDataComboGrpFactSelMis = new LibrariesBdd.ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            InitializeComponent();
            this.Icon = EnumResources.copieTableSqlSvr;
            this.FormClosed += FrmModifComptesRegMisFac01_FormClosed;
            this.Load += FrmModifComptesRegMisFac01_Load;
            // Control events can only be hooked after InitializeComponent has created the
            // controls.
            this.dbcCodeEntiteSelMis.SelectedValueChanged += DbcCodeEntiteSelMis_SelectedValueChanged;
            this.cmdAnnuler.Click += cmdAnnuler_Click;
            this.cmdAnnuler.KeyDown += cmdAnnuler_KeyDown;
            this.cmdValider.Click += cmdValider_Click;
            this.cmdValider.KeyDown += cmdValider_KeyDown;
            this.dbcGroupeFacturationSelMis.SelectedValueChanged += dbcGroupeFacturationSelMis_SelectedValueChanged;
        }
        #region Description des variables globales
        private Libraries.ClassesDAO ClassesDAO { get; set; }
        private Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        #endregion
        #region "Fonction de la forme"
        private void FrmModifComptesRegMisFac01_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cleared here as well, so a late SelectedValueChanged during teardown is treated like
            // normal user input rather than as loading.
            gLoadUnLoadFrm = false;
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(ObjetConnection);
        }
        private void FrmModifComptesRegMisFac01_Load(object sender, EventArgs e)
        {
            Tables.TableDossiers tblEntites = new Tables.TableDossiers();
            ConstantsTypes.StruPrlvtSepa StruPrlvtSepa01 = new ConstantsTypes.StruPrlvtSepa(ArgumentsDAO, ClassesDAO);

            gLoadUnLoadFrm = true;
            // The filter structure must be initialised before RensStruFiltrePrcp01 copies the
            // program arguments into it, since the entity code read next comes from that filter.
            StruPrlvtSepa01.Initialize();
            StruPrlvtSepa01.RensStruFiltrePrcp01(ArgumentsDAO.strArg);
            // A short-lived ADO base is opened only for the entity lookup and closed again before
            // the combo connection is opened.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(StruPrlvtSepa01.strArg, 3, EnumBaseOpened.BaseGI, default(EnumAffDialogException), default(EnumEndPrgException));

            tblEntites.vszDosCodeDossier = StruPrlvtSepa01.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            // The lookup fills tblEntites in place; its record number and code are read back right
            // after.
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(StruPrlvtSepa01.strArg, tblEntites);
            gvlNoEnregEnt = tblEntites.vlDosNoEnreg;
            gszCodeEntiteFrm = tblEntites.vszDosCodeDossier;
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(StruPrlvtSepa01.strArg.strTbaSql);

            // ObjetConnection is filled by ref here and stays open until FormClosed;
            // RequeryCtrlsFrm relies on it being open.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref ObjetConnection, 3);
            // The entity list only holds entities that have at least one billing group, so an
            // entity chosen here can always be narrowed by group.
            clsForDataComboEntiteSelMis.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlEntites(true, EnumChoixDossierWithMission.EntiteWithGroupeFacturationExist), "Dossiers");
            clsForDataComboEntiteSelMis.ConnectDbComboToDatas(this.dbcCodeEntiteSelMis, "dosNomCodeDossier001", "dosNoEnreg", null);

            // Groups are loaded once for whatever the entity combo holds now, possibly nothing, so
            // the group combo is bound even when no entity gets preselected.
            RequeryCtrlsFrm(true);
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(gvlNoEnregEnt))
            {
                // Setting SelectedValue raises DbcCodeEntiteSelMis_SelectedValueChanged when the
                // value changes, which reloads the groups for this entity.
                this.dbcCodeEntiteSelMis.SelectedValue = gvlNoEnregEnt;
            }
            // les touches Entrée et Escape
            dbcCodeEntiteSelMis.KeyDown += grpChoixGroupeFacturation_KeyDown;
            dbcGroupeFacturationSelMis.KeyDown += grpChoixGroupeFacturation_KeyDown;
            grpChoixGroupeFacturation.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optChoixGroupeFactUnGroupe.KeyDown += grpChoixGroupeFacturation_KeyDown;
            optChoixGroupeFactTousGroupes.KeyDown += grpChoixGroupeFacturation_KeyDown;
            grpChoixDatasModified.KeyDown += grpChoixGroupeFacturation_KeyDown;
            chkCompteVenteDefaultMission.KeyDown += grpChoixGroupeFacturation_KeyDown;
            chkFacturesNonComptabilisees.KeyDown += grpChoixGroupeFacturation_KeyDown;
            chkPlanFacturationMission.KeyDown += grpChoixGroupeFacturation_KeyDown;
            chkPlanFacturationModele.KeyDown += grpChoixGroupeFacturation_KeyDown;
            txtCompteNew.KeyDown += grpChoixGroupeFacturation_KeyDown;
            txtCompteOld.KeyDown += grpChoixGroupeFacturation_KeyDown;
            txtDateDebut.KeyDown += grpChoixGroupeFacturation_KeyDown;

            // The start date gets a fixed default so the date check in OnValidateFrm passes unless
            // the user clears it.
            txtDateDebut.Text = ClassesDAO.Library.szRenvoieDatePourExportCoala(new DateTime(2014, 1, 1));
            gLoadUnLoadFrm = false;
        }
        private void DbcCodeEntiteSelMis_SelectedValueChanged(object sender, EventArgs e)
        {
            // The group list always depends on the entity, so it is rebuilt on every entity
            // change.
            RequeryCtrlsFrm(true);  // Actualiser le contenu des autres dbComboBox en fonction du selectedvalue des dbComboBox
        }
        /// <summary>
        /// bGrpArg decides whether the group combo is reloaded; every caller here passes true.
        /// </summary>
        private void RequeryCtrlsFrm(bool bGrpArg)
        {
            int? vlNoEnregEnt01;

            // The selected entity value is read back as text and turned into a nullable integer,
            // then passed unchanged to the group query.
            vlNoEnregEnt01 = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteSelMis), true, true);

            /// *** Groupe de facturation de la Mission ***
            if (bGrpArg)
            {
                // Reloading replaces the group combo's data source, so any group picked before is
                // lost when the entity changes.
                clsForDataComboGrpFactSelMis.LoadDatas(ObjetConnection, RenvQrySelectCtrl01.szQryCtrlGroupeFacturationWithNoEnregEntite(vlNoEnregEnt01, false), "Groupes");
                clsForDataComboGrpFactSelMis.ConnectDbComboToDatas(dbcGroupeFacturationSelMis, "grpLibCodeGroupe0001", "grpNoEnreg", null);
            }
        }

        private void AbortAndCloseForm()
        {
            Close();
        }
        /// <summary>
        /// Each check runs only while bFrmValider is still true, so the first failing check shows
        /// its message and skips the remaining checks, the updates and the closing of the form.
        /// </summary>
        private void OnValidateFrm()
        {
            int? vlNoEnregGrpFilNew, vlNoEnregEntSel;
            string vszChaineSql, vszSousRequete, vszMessage, szVarchar;
            string vszCompteModifOld, vszCompteModifNew;
            bool bTemp;
            bool bFrmValider;
            bool bcbTmpValue;
            DateTime? dtDateDebut;

            #region "Traitement des infos de la forme"
            bFrmValider = true;

            // Both combos are read once here, and these values drive both the checks and the WHERE
            // clauses built later.
            vlNoEnregGrpFilNew = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationSelMis), true, true);
            vlNoEnregEntSel = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcCodeEntiteSelMis), true, true);
            szVarchar = txtCompteOld.Text;
            vszCompteModifOld = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(szVarchar, false);
            szVarchar = txtCompteNew.Text;
            vszCompteModifNew = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(szVarchar, false);
            szVarchar = txtDateDebut.Text;
            // The masked text is parsed day-month-year; an empty or partial mask gives a value
            // that bTesteIsNull reports as null further down.
            dtDateDebut = ClassesDAO.CopyLibrary.vRenvoieDateWithJJMMAAAA(ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(szVarchar, true));
            #endregion
            #region "Validation des données avant enregistrement"
            if (bFrmValider)
            {
                // Confirmer les infos à modifier
                vszMessage = "Confirmez-vous la modification des comptes de vente ?";
                // Confirmation is asked before the other checks, so a user who answers Yes can
                // still be stopped by a later message; No is the default button.
                if (!ClassesDAO.Library.bDialogMess(true, vszMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No))
                {
                    bFrmValider = false;
                }
            }


            if (bFrmValider)
            {
                bTemp = false; ;
                if (optChoixGroupeFactTousGroupes.Checked)
                {
                    // "All groups" drops any group still shown in the combo, so the later filters
                    // use only the entity.
                    vlNoEnregGrpFilNew = null;
                    bTemp = true; ;
                }
                if (optChoixGroupeFactUnGroupe.Checked)
                {
                    // A null group counts as zero here, so "one group" with an empty combo is
                    // refused.
                    if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregGrpFilNew) == 0)
                    {
                        vszMessage = "Sélectionner un groupe de facturation.";
                        ClassesDAO.CopyLibrary.DialogMess(true, vszMessage, "Sage Gestion Cabinet Experts");
                        bFrmValider = false;
                    }
                    bTemp = true;
                }
                // Neither radio ticked means no scope was chosen, because the two radios are the
                // only options in that group box.
                if (!bTemp)
                {
                    vszMessage = "Choisir le ou les groupes de facturation.";
                    ClassesDAO.CopyLibrary.DialogMess(true, vszMessage, "Sage Gestion Cabinet Experts");
                    bFrmValider = false;
                }
            }

            if (bFrmValider)
            {
                // The nested tests reach the message only when all four checkboxes are unticked;
                // one ticked box is enough to go on.
                bcbTmpValue = ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCompteVenteDefaultMission, false) == false;
                if (bcbTmpValue)
                {
                    bcbTmpValue = ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFacturesNonComptabilisees, false) == false;
                    if (bcbTmpValue)
                    {
                        bcbTmpValue = ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPlanFacturationMission, false) == false;
                        if (bcbTmpValue)
                        {
                            bcbTmpValue = ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPlanFacturationModele, false) == false;
                            if (bcbTmpValue)
                            {
                                vszMessage = "Choisir une ou des données à modifier.";
                                ClassesDAO.CopyLibrary.DialogMess(true, vszMessage, "Sage Gestion Cabinet Experts");
                                bFrmValider = false;
                            }
                        }
                    }
                }
            }

            if (bFrmValider)
            {
                // Blank or null old and new account codes are both refused, so the UPDATEs below
                // never match on an empty account.
                if (ClassesDAO.CopyLibrary.szNullVide(vszCompteModifOld) == "")
                {
                    vszMessage = lblCompteOld.Text + " n'est pas saisi.";
                    ClassesDAO.CopyLibrary.DialogMess(true, vszMessage, "Sage Gestion Cabinet Experts");
                    bFrmValider = false;
                }
            }
            if (bFrmValider)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(vszCompteModifNew) == "")
                {
                    vszMessage = lblCompteNew.Text + " n'est pas saisi.";
                    ClassesDAO.CopyLibrary.DialogMess(true, vszMessage, "Sage Gestion Cabinet Experts");
                    bFrmValider = false;
                }
            }
            if (bFrmValider)
            {
                // A start date is needed only for invoice lines and mission plans, the two UPDATEs
                // that filter on a date.
                bcbTmpValue = ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFacturesNonComptabilisees, false) == true;
                if (bcbTmpValue || ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPlanFacturationMission, false) == true)
                {
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(dtDateDebut))
                    {
                        vszMessage = lblDateDebut.Text + " n'est pas saisie.";
                        ClassesDAO.CopyLibrary.DialogMess(true, vszMessage, "Sage Gestion Cabinet Experts");
                        bFrmValider = false;
                    }
                }
            }

            if (bFrmValider)
            {
                #region "Construction de la requête"
                vszSousRequete = "";
                // The subquery is built only when an entity or a group is set; with "all groups"
                // and no entity it stays empty and the UPDATEs below add no mission filter.
                if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregEntSel) != 0 || ClassesDAO.CopyLibrary.lNullZero(vlNoEnregGrpFilNew) != 0)
                {
                    if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregEntSel) != 0)
                    {
                        // AjoutAndSqlWhereFrm is called before each condition so that the entity
                        // and group conditions are joined in one WHERE clause.
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref vszSousRequete);
                        vszSousRequete += "grpNoEnregDos = ";
                        vszSousRequete += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregEntSel, false);
                    }
                    if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregGrpFilNew) != 0)
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref vszSousRequete);
                        vszSousRequete += "grpNoEnreg = ";
                        vszSousRequete += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregGrpFilNew, false);
                    }
                    // The conditions are wrapped as a mission id list from viewMissions02, which
                    // the MissionAutre and Regles updates use with In.
                    vszSousRequete = "(Select misNoEnreg From viewMissions02 Where " + vszSousRequete + ")";
                }

                //*******************************************************************
                //gerer les requetes affectant les Tables
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, EnumBaseOpened.BaseGI, default(EnumAffDialogException), default(EnumEndPrgException));

                if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCompteVenteDefaultMission, false) == true)
                {
                    // MissionAutre.miaCompteVenteDefaut
                    vszChaineSql = "Update MissionAutre Set miaCompteVenteDefaut = ";
                    vszChaineSql += ClassesDAO.Library.szRenvChaineSQL(vszCompteModifNew, false);
                    // IsNull turns a NULL column into an empty string, and since the old account
                    // cannot be empty, rows with no account are never changed.
                    vszChaineSql += " Where IsNull(miaCompteVenteDefaut, '') = ";
                    vszChaineSql += ClassesDAO.Library.szRenvChaineSQL(vszCompteModifOld, false);
                    // Same test as the one that built the subquery, so the subquery is appended
                    // exactly when it is non-empty.
                    if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregEntSel) != 0 || ClassesDAO.CopyLibrary.lNullZero(vlNoEnregGrpFilNew) != 0)
                    {
                        //On ne change que pour les cabinets comptables ou groupes de facturation selectionnés
                        vszChaineSql += " And miaNoEnregMis In " + vszSousRequete;
                    }
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszChaineSql, ArgumentsDAO.strArg.strTbaSql, default(EnumAffDialogException), default(EnumEndPrgException), EnumQUOTED_IDENTIFIER.No);
                }
                if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPlanFacturationMission, false) == true)
                {
                    // Regles.regCompte
                    vszChaineSql = "Update Regles Set regCompte = ";
                    vszChaineSql += ClassesDAO.Library.szRenvChaineSQL(vszCompteModifNew, false);
                    vszChaineSql += " Where IsNull(regCompte, '') = ";
                    vszChaineSql += ClassesDAO.Library.szRenvChaineSQL(vszCompteModifOld, false);
                    if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregEntSel) != 0 || ClassesDAO.CopyLibrary.lNullZero(vlNoEnregGrpFilNew) != 0)
                    {
                        //On ne change que pour les cabinets comptables ou groupes de facturation selectionnés
                        vszChaineSql += " And regNoEnregMis In " + vszSousRequete;
                    }
                    // Only plan lines from the start month onward are changed; earlier months keep
                    // the old account.
                    vszChaineSql += " And regMois >= ";
                    vszChaineSql += ClassesDAO.Library.szRenvDateSQLSqlSrvr(dtDateDebut, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszChaineSql, ArgumentsDAO.strArg.strTbaSql, default(EnumAffDialogException), default(EnumEndPrgException), EnumQUOTED_IDENTIFIER.No);
                }
                if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkPlanFacturationModele, false) == true)
                {
                    // ModelesRegles.modCompte
                    vszChaineSql = "Update ModelesRegles Set modCompte = ";
                    vszChaineSql += ClassesDAO.Library.szRenvChaineSQL(vszCompteModifNew, false);
                    vszChaineSql += " Where IsNull(modCompte, '') = ";
                    vszChaineSql += ClassesDAO.Library.szRenvChaineSQL(vszCompteModifOld, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszChaineSql, ArgumentsDAO.strArg.strTbaSql, default(EnumAffDialogException), default(EnumEndPrgException), EnumQUOTED_IDENTIFIER.No);
                }
                if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFacturesNonComptabilisees, false) == true)
                {   // On sélectionne les enreg pour les cabinets comptables choisis
                    vszChaineSql = "Update LignesFactures Set lfaCompte = ";
                    vszChaineSql += ClassesDAO.Library.szRenvChaineSQL(vszCompteModifNew, false);
                    vszChaineSql += " Where IsNull(lfaCompte, '') = ";
                    vszChaineSql += ClassesDAO.Library.szRenvChaineSQL(vszCompteModifOld, false);
                    // Invoice lines are scoped by joining Factures to Groupes directly instead of
                    // using the mission subquery, with the same entity and group conditions.
                    vszChaineSql += " And lfaNoEnregFac In (Select Fac01.facNoEnreg From Factures As Fac01 ";
                    vszChaineSql += " Inner Join Groupes As Grp01 On (Grp01.grpNoEnreg = Fac01.facNoEnregGrp) ";
                    vszChaineSql += " Where Fac01.facDate >= ";
                    vszChaineSql += ClassesDAO.Library.szRenvDateSQLSqlSrvr(dtDateDebut, false);
                    // Invoices whose state is 'C' are left untouched; a NULL state counts as empty
                    // and is updated.
                    vszChaineSql += " And IsNull(Fac01.facEtat, '') <> ";
                    vszChaineSql += ClassesDAO.Library.szRenvChaineSQL("C", false);
                    if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregEntSel) != 0)
                    {
                        vszChaineSql += " And Grp01.grpNoEnregDos = ";
                        vszChaineSql += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregEntSel, false);
                    }
                    if (ClassesDAO.CopyLibrary.lNullZero(vlNoEnregGrpFilNew) != 0)
                    {
                        vszChaineSql += " And Grp01.grpNoEnreg = ";
                        vszChaineSql += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregGrpFilNew, false);
                    }
                    // Closes the parenthesis opened with "In (" above, whichever optional
                    // conditions were added.
                    vszChaineSql += ")";
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(vszChaineSql, ArgumentsDAO.strArg.strTbaSql, default(EnumAffDialogException), default(EnumEndPrgException), EnumQUOTED_IDENTIFIER.No);
                }
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
                #endregion
            }
            // When a check fails the form stays open with the user's inputs kept, so they can be
            // corrected and validated again.
            if (bFrmValider)
            {
                Close();
            }
            #endregion
        }
        #endregion
        #region "Fonction de gestion des evenements sur les différents controle"
        private void cmdAnnuler_Click(object sender, EventArgs e)
        {
            // Cancelling just closes; FormClosed still releases the combo connection.
            AbortAndCloseForm();
        }
        private void cmdValider_Click(object sender, EventArgs e)
        {
            OnValidateFrm();
        }
        #endregion
        /// <summary>
        /// Enter validates and Escape closes; any other key is ignored.
        /// </summary>
        private void KeyDownOnListAndValider(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                OnValidateFrm();
            }
            if (e.KeyCode == Keys.Escape)
            {
                AbortAndCloseForm();
            }
        }
        private void cmdAnnuler_KeyDown(object sender, KeyEventArgs e)
        {
            // On the Cancel button Enter closes as well, so Enter there never runs the updates.
            if (ClassesDAO.Library.bKeyDownEscapeOrEnter(e))
            {
                AbortAndCloseForm();
            }
        }

        private void cmdValider_KeyDown(object sender, KeyEventArgs e)
        {
            // On the Validate button Enter runs the same path as a click.
            KeyDownOnListAndValider(e);
        }

        private void grpChoixGroupeFacturation_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownOnListAndValider(e);
        }

        /// <summary>
        /// Choosing a non-zero group outside of Load ticks the "one group" radio, so the scope
        /// follows the combo without a separate click.
        /// </summary>
        private void dbcGroupeFacturationSelMis_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!gLoadUnLoadFrm)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationSelMis), true, true)) != 0)
                {
                    optChoixGroupeFactUnGroupe.Checked = true;
                }
            }
        }

#region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Releases designer components; ObjetConnection is closed in FormClosed, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Container for designer components; Dispose frees it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        internal System.Windows.Forms.Label lblDateDebut;

        /// <summary>
        /// Mask 00/00/0000 matches the day-month-year parse used in OnValidateFrm.
        /// </summary>
        internal System.Windows.Forms.MaskedTextBox txtDateDebut;

        internal System.Windows.Forms.Label lblCompteNew;

        internal System.Windows.Forms.TextBox txtCompteNew;

        internal System.Windows.Forms.Label lblCompteOld;

        internal System.Windows.Forms.TextBox txtCompteOld;

        internal System.Windows.Forms.GroupBox grpChoixDatasModified;

        internal System.Windows.Forms.CheckBox chkCompteVenteDefaultMission;

        internal System.Windows.Forms.CheckBox chkFacturesNonComptabilisees;

        internal System.Windows.Forms.CheckBox chkPlanFacturationMission;

        internal System.Windows.Forms.CheckBox chkPlanFacturationModele;

        internal System.Windows.Forms.RadioButton optChoixGroupeFactTousGroupes;

        internal System.Windows.Forms.ComboBox dbcGroupeFacturationSelMis;

        internal System.Windows.Forms.GroupBox grpChoixGroupeFacturation;

        internal System.Windows.Forms.RadioButton optChoixGroupeFactUnGroupe;

        internal System.Windows.Forms.ComboBox dbcCodeEntiteSelMis;

        internal System.Windows.Forms.Label Label1;

        internal System.Windows.Forms.Button cmdAnnuler;

        internal System.Windows.Forms.Button cmdValider;

        internal System.Windows.Forms.Panel Panel1;

        public System.Windows.Forms.Label Label3;
        /// <summary>
        /// Designer layout only; Label3's text comes from the form's resources, and no event is
        /// hooked here.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmModifComptesRegMisFac01));
            this.lblDateDebut = new System.Windows.Forms.Label();
            this.txtDateDebut = new System.Windows.Forms.MaskedTextBox();
            this.lblCompteNew = new System.Windows.Forms.Label();
            this.txtCompteNew = new System.Windows.Forms.TextBox();
            this.lblCompteOld = new System.Windows.Forms.Label();
            this.txtCompteOld = new System.Windows.Forms.TextBox();
            this.grpChoixDatasModified = new System.Windows.Forms.GroupBox();
            this.chkCompteVenteDefaultMission = new System.Windows.Forms.CheckBox();
            this.chkFacturesNonComptabilisees = new System.Windows.Forms.CheckBox();
            this.chkPlanFacturationMission = new System.Windows.Forms.CheckBox();
            this.chkPlanFacturationModele = new System.Windows.Forms.CheckBox();
            this.optChoixGroupeFactTousGroupes = new System.Windows.Forms.RadioButton();
            this.dbcGroupeFacturationSelMis = new System.Windows.Forms.ComboBox();
            this.grpChoixGroupeFacturation = new System.Windows.Forms.GroupBox();
            this.optChoixGroupeFactUnGroupe = new System.Windows.Forms.RadioButton();
            this.dbcCodeEntiteSelMis = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.cmdAnnuler = new System.Windows.Forms.Button();
            this.cmdValider = new System.Windows.Forms.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.Label3 = new System.Windows.Forms.Label();
            this.grpChoixDatasModified.SuspendLayout();
            this.grpChoixGroupeFacturation.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            //
            //lblDateDebut
            //
            this.lblDateDebut.AutoSize = true;
            this.lblDateDebut.Location = new System.Drawing.Point(13, 397);
            this.lblDateDebut.Name = "lblDateDebut";
            this.lblDateDebut.Size = new System.Drawing.Size(60, 13);
            this.lblDateDebut.TabIndex = 16;
            this.lblDateDebut.Text = "Date début";
            //
            //txtDateDebut
            //
            this.txtDateDebut.Location = new System.Drawing.Point(92, 394);
            this.txtDateDebut.Mask = "00/00/0000";
            this.txtDateDebut.Name = "txtDateDebut";
            this.txtDateDebut.Size = new System.Drawing.Size(71, 20);
            this.txtDateDebut.TabIndex = 17;
            this.txtDateDebut.ValidatingType = typeof(System.DateTime);
            //
            //lblCompteNew
            //
            this.lblCompteNew.AutoSize = true;
            this.lblCompteNew.Location = new System.Drawing.Point(259, 423);
            this.lblCompteNew.Name = "lblCompteNew";
            this.lblCompteNew.Size = new System.Drawing.Size(89, 13);
            this.lblCompteNew.TabIndex = 20;
            this.lblCompteNew.Text = "Nouveau compte";
            //
            //txtCompteNew
            //
            this.txtCompteNew.Location = new System.Drawing.Point(383, 420);
            this.txtCompteNew.Name = "txtCompteNew";
            this.txtCompteNew.Size = new System.Drawing.Size(140, 20);
            this.txtCompteNew.TabIndex = 21;
            //
            //lblCompteOld
            //
            this.lblCompteOld.AutoSize = true;
            this.lblCompteOld.Location = new System.Drawing.Point(13, 423);
            this.lblCompteOld.Name = "lblCompteOld";
            this.lblCompteOld.Size = new System.Drawing.Size(78, 13);
            this.lblCompteOld.TabIndex = 18;
            this.lblCompteOld.Text = "Ancien compte";
            //
            //txtCompteOld
            //
            this.txtCompteOld.Location = new System.Drawing.Point(103, 420);
            this.txtCompteOld.Name = "txtCompteOld";
            this.txtCompteOld.Size = new System.Drawing.Size(140, 20);
            this.txtCompteOld.TabIndex = 19;
            //
            //grpChoixDatasModified
            //
            this.grpChoixDatasModified.Controls.Add(this.chkCompteVenteDefaultMission);
            this.grpChoixDatasModified.Controls.Add(this.chkFacturesNonComptabilisees);
            this.grpChoixDatasModified.Controls.Add(this.chkPlanFacturationMission);
            this.grpChoixDatasModified.Controls.Add(this.chkPlanFacturationModele);
            this.grpChoixDatasModified.Location = new System.Drawing.Point(16, 282);
            this.grpChoixDatasModified.Name = "grpChoixDatasModified";
            this.grpChoixDatasModified.Size = new System.Drawing.Size(381, 104);
            this.grpChoixDatasModified.TabIndex = 15;
            this.grpChoixDatasModified.TabStop = false;
            this.grpChoixDatasModified.Text = "Données à modifier";
            //
            //chkCompteVenteDefaultMission
            //
            this.chkCompteVenteDefaultMission.AutoSize = true;
            this.chkCompteVenteDefaultMission.Location = new System.Drawing.Point(15, 78);
            this.chkCompteVenteDefaultMission.Name = "chkCompteVenteDefaultMission";
            this.chkCompteVenteDefaultMission.Size = new System.Drawing.Size(221, 17);
            this.chkCompteVenteDefaultMission.TabIndex = 3;
            this.chkCompteVenteDefaultMission.Text = "Compte de vente par défaut de la mission";
            this.chkCompteVenteDefaultMission.UseVisualStyleBackColor = true;
            //
            //chkFacturesNonComptabilisees
            //
            this.chkFacturesNonComptabilisees.AutoSize = true;
            this.chkFacturesNonComptabilisees.Location = new System.Drawing.Point(15, 58);
            this.chkFacturesNonComptabilisees.Name = "chkFacturesNonComptabilisees";
            this.chkFacturesNonComptabilisees.Size = new System.Drawing.Size(160, 17);
            this.chkFacturesNonComptabilisees.TabIndex = 2;
            this.chkFacturesNonComptabilisees.Text = "Factures non comptabilisées";
            this.chkFacturesNonComptabilisees.UseVisualStyleBackColor = true;
            //
            //chkPlanFacturationMission
            //
            this.chkPlanFacturationMission.AutoSize = true;
            this.chkPlanFacturationMission.Location = new System.Drawing.Point(15, 20);
            this.chkPlanFacturationMission.Name = "chkPlanFacturationMission";
            this.chkPlanFacturationMission.Size = new System.Drawing.Size(177, 17);
            this.chkPlanFacturationMission.TabIndex = 0;
            this.chkPlanFacturationMission.Text = "Plan de facturation des missions";
            this.chkPlanFacturationMission.UseVisualStyleBackColor = true;
            //
            //chkPlanFacturationModele
            //
            this.chkPlanFacturationModele.AutoSize = true;
            this.chkPlanFacturationModele.Location = new System.Drawing.Point(15, 39);
            this.chkPlanFacturationModele.Name = "chkPlanFacturationModele";
            this.chkPlanFacturationModele.Size = new System.Drawing.Size(177, 17);
            this.chkPlanFacturationModele.TabIndex = 1;
            this.chkPlanFacturationModele.Text = "Plan de facturation des modèles";
            this.chkPlanFacturationModele.UseVisualStyleBackColor = true;
            //
            //optChoixGroupeFactTousGroupes
            //
            this.optChoixGroupeFactTousGroupes.AutoSize = true;
            this.optChoixGroupeFactTousGroupes.Location = new System.Drawing.Point(15, 19);
            this.optChoixGroupeFactTousGroupes.Name = "optChoixGroupeFactTousGroupes";
            this.optChoixGroupeFactTousGroupes.Size = new System.Drawing.Size(106, 17);
            this.optChoixGroupeFactTousGroupes.TabIndex = 0;
            this.optChoixGroupeFactTousGroupes.TabStop = true;
            this.optChoixGroupeFactTousGroupes.Text = "Tous les groupes";
            this.optChoixGroupeFactTousGroupes.UseVisualStyleBackColor = true;
            //
            //dbcGroupeFacturationSelMis
            //
            this.dbcGroupeFacturationSelMis.FormattingEnabled = true;
            this.dbcGroupeFacturationSelMis.Location = new System.Drawing.Point(219, 41);
            this.dbcGroupeFacturationSelMis.Name = "dbcGroupeFacturationSelMis";
            this.dbcGroupeFacturationSelMis.Size = new System.Drawing.Size(198, 21);
            this.dbcGroupeFacturationSelMis.TabIndex = 2;
            //
            //grpChoixGroupeFacturation
            //
            this.grpChoixGroupeFacturation.Controls.Add(this.dbcGroupeFacturationSelMis);
            this.grpChoixGroupeFacturation.Controls.Add(this.optChoixGroupeFactUnGroupe);
            this.grpChoixGroupeFacturation.Controls.Add(this.optChoixGroupeFactTousGroupes);
            this.grpChoixGroupeFacturation.Location = new System.Drawing.Point(16, 205);
            this.grpChoixGroupeFacturation.Name = "grpChoixGroupeFacturation";
            this.grpChoixGroupeFacturation.Size = new System.Drawing.Size(476, 71);
            this.grpChoixGroupeFacturation.TabIndex = 14;
            this.grpChoixGroupeFacturation.TabStop = false;
            this.grpChoixGroupeFacturation.Text = "Groupe de facturation";
            //
            //optChoixGroupeFactUnGroupe
            //
            this.optChoixGroupeFactUnGroupe.AutoSize = true;
            this.optChoixGroupeFactUnGroupe.Location = new System.Drawing.Point(15, 42);
            this.optChoixGroupeFactUnGroupe.Name = "optChoixGroupeFactUnGroupe";
            this.optChoixGroupeFactUnGroupe.Size = new System.Drawing.Size(175, 17);
            this.optChoixGroupeFactUnGroupe.TabIndex = 1;
            this.optChoixGroupeFactUnGroupe.TabStop = true;
            this.optChoixGroupeFactUnGroupe.Text = "Choisir un groupe de facturation";
            this.optChoixGroupeFactUnGroupe.UseVisualStyleBackColor = true;
            //
            //dbcCodeEntiteSelMis
            //
            this.dbcCodeEntiteSelMis.FormattingEnabled = true;
            this.dbcCodeEntiteSelMis.Location = new System.Drawing.Point(218, 9);
            this.dbcCodeEntiteSelMis.Name = "dbcCodeEntiteSelMis";
            this.dbcCodeEntiteSelMis.Size = new System.Drawing.Size(257, 21);
            this.dbcCodeEntiteSelMis.TabIndex = 1;
            //
            //Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(11, 12);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(102, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Entité de facturation";
            //
            //cmdAnnuler
            //
            this.cmdAnnuler.Location = new System.Drawing.Point(289, 456);
            this.cmdAnnuler.Name = "cmdAnnuler";
            this.cmdAnnuler.Size = new System.Drawing.Size(115, 29);
            this.cmdAnnuler.TabIndex = 23;
            this.cmdAnnuler.Text = "&Annuler";
            this.cmdAnnuler.UseVisualStyleBackColor = true;
            //
            //cmdValider
            //
            this.cmdValider.Location = new System.Drawing.Point(121, 456);
            this.cmdValider.Name = "cmdValider";
            this.cmdValider.Size = new System.Drawing.Size(115, 29);
            this.cmdValider.TabIndex = 22;
            this.cmdValider.Text = "&Valider";
            this.cmdValider.UseVisualStyleBackColor = true;
            //
            //Panel1
            //
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.dbcCodeEntiteSelMis);
            this.Panel1.Controls.Add(this.Label1);
            this.Panel1.Location = new System.Drawing.Point(12, 149);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(506, 41);
            this.Panel1.TabIndex = 13;
            //
            //Label3
            //
            this.Label3.BackColor = System.Drawing.SystemColors.Control;
            this.Label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(12, 9);
            this.Label3.Name = "Label3";
            this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label3.Size = new System.Drawing.Size(506, 128);
            this.Label3.TabIndex = 12;
            this.Label3.Text = resources.GetString("Label3.Text");
            //
            //FrmModifComptesRegMisFac01
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 494);
            this.Controls.Add(this.lblDateDebut);
            this.Controls.Add(this.txtDateDebut);
            this.Controls.Add(this.lblCompteNew);
            this.Controls.Add(this.txtCompteNew);
            this.Controls.Add(this.lblCompteOld);
            this.Controls.Add(this.txtCompteOld);
            this.Controls.Add(this.grpChoixDatasModified);
            this.Controls.Add(this.grpChoixGroupeFacturation);
            this.Controls.Add(this.cmdAnnuler);
            this.Controls.Add(this.cmdValider);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.Label3);
            this.Name = "FrmModifComptesRegMisFac01";
            this.Text = "Modification des comptes de vente";
            this.grpChoixDatasModified.ResumeLayout(false);
            this.grpChoixDatasModified.PerformLayout();
            this.grpChoixGroupeFacturation.ResumeLayout(false);
            this.grpChoixGroupeFacturation.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
#endregion
    }
}
