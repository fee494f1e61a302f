/*
 * Handles the quote-validation form's buttons for creating billing missions from a quote, and for
 * clearing a mission's recorded creation dates in billing or in the time budgets. The creation
 * handlers first run a short validation phase on one BaseGI connection. That phase asks whether
 * budgets should go along, checks the chosen billing group and fills a StruRecondMission. They
 * then open a second connection to create or update the mission or missions. Each handler rebuilds
 * its working structures from the form and the selected tree node, and writes the updated
 * StruGestionDevis back into that node's Tag. The grid event handlers forward to DataGridView01.
 */
using System;
using System.Windows.Forms;

using ADODB;

using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables; 
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    public partial class FrmValidationDevisLM01 : Form
    {
        /// <summary>
        /// Fills the mission structure from the selected quote node before creation. The entity and
        /// dossier records come from strGestionDevisArg, and the group records come from the quote
        /// data already loaded by bRechEnregTableGroupesWithCode. The entity copies must come
        /// before the history lookup, because that lookup reads strDosEntite from
        /// strRecondMissionArg. Callers reach this only after the billing group has been checked,
        /// so strGrp and strGra hold the group record and not only the code typed into the combo.
        /// </summary>
        private void RensStruRecondMissionDosEntGrpWithDmmFrm (ref StruDatasValidDevis strDatasValidDevisArg,
                                                              ref StruGestionDevis strGestionDevisArg, ref StruRecondMission strRecondMissionArg)
        {
            strRecondMissionArg.strTablesMission.strDosEntite = strGestionDevisArg.strTablesMission.strDosEntite;
            strRecondMissionArg.strTablesMission.strDopEntite = strGestionDevisArg.strTablesMission.strDopEntite;
            strRecondMissionArg.strTablesMission.strDoqEntite = strGestionDevisArg.strTablesMission.strDoqEntite;
            strRecondMissionArg.strTablesMission.strDodEntite = strGestionDevisArg.strTablesMission.strDodEntite;

            // Loads the dossier history row for the entity into strHdoEntite, at the period end
            // date built from the mission's constant arguments; the boolean result is not checked.
            ClassesDAO.RechEnregTables.bRechEnregTableHistoDossier (strDatasValidDevisArg.strArg, strRecondMissionArg.strHdoEntite,
                                                                    strRecondMissionArg.strTablesMission.strDosEntite,
                                                                    ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait (strRecondMissionArg.strArg.strArgConst));
            strRecondMissionArg.strTablesMission.strGrp = strDatasValidDevisArg.strDevisOneMission.strGrp;
            strRecondMissionArg.strTablesMission.strGra = strDatasValidDevisArg.strDevisOneMission.strGra;

            strRecondMissionArg.strTablesMission.strDosDossier = strGestionDevisArg.strTablesMission.strDosDossier;
            strRecondMissionArg.strTablesMission.strDopDossier = strGestionDevisArg.strTablesMission.strDopDossier;
            strRecondMissionArg.strTablesMission.strDoqDossier = strGestionDevisArg.strTablesMission.strDoqDossier;
            strRecondMissionArg.strTablesMission.strDodDossier = strGestionDevisArg.strTablesMission.strDodDossier;
        }
        /// <summary>
        /// Sets the two flags that callers test after it returns. bCreerMajMission false means stop
        /// without creating anything. bCreerPriberelOnCreationMission tells whether the budget grid
        /// is saved. The two bool arguments are only passed on to the LM07 dialog.
        /// </summary>
        private void RechIfPriberelDoitEtreCreeFrm (ref StruDatasValidDevis strDatasValidDevisArg, bool bMissionDejaCreeArg,
                                               bool bMissionCreeFromEnteteDevisArg)
        {
            var tstParametreGI = new TableParametreGI ();

            // Defaults: no budget, mission creation allowed. Without the budget right, the method
            // returns with these values and shows no dialog.
            strDatasValidDevisArg.bCreerPriberelOnCreationMission = false;
            strDatasValidDevisArg.bCreerMajMission = true;

            if (strDatasValidDevisArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm) {
                // Looks up the parameter row by code into tstParametreGI; its small-int value then
                // picks the forced path or the dialog.
                tstParametreGI.vszJalterioCodeParametre = "DevisPM.CREER_PRIBEREL_ON_CREATION_MISSION";
                ClassesDAO.RechEnregTables.bRechEnregTableParametreGI (strDatasValidDevisArg.strArg, tstParametreGI);

                // A nonzero value of the DevisPM.CREER_PRIBEREL_ON_CREATION_MISSION parameter forces
                // budget creation without asking. Otherwise the user chooses in
                // FrmValidationDevisLM07.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger (tstParametreGI.viJalterioValeurSmallInt)) {
                    strDatasValidDevisArg.bCreerPriberelOnCreationMission = true;
                } else {
                    var fclvalidationDevisLM07Frm = new FrmValidationDevisLM07 (ArgumentsDAO, ClassesDAO);

                    fclvalidationDevisLM07Frm.gbMissionDejaCreeFrm = bMissionDejaCreeArg;
                    fclvalidationDevisLM07Frm.gbCreerMissFromEnteteDevisFrm = bMissionCreeFromEnteteDevisArg;
                    // Modal dialog. When it is closed without validating, the user has cancelled,
                    // so mission creation is switched off and not just the budget.
                    fclvalidationDevisLM07Frm.ShowDialog ();
                    if (fclvalidationDevisLM07Frm.gbValiderFrm) {
                        strDatasValidDevisArg.bCreerPriberelOnCreationMission = fclvalidationDevisLM07Frm.gbCreerPriberelForDevisPMFrm;
                    } else {
                        strDatasValidDevisArg.bCreerMajMission = false;
                    }
                }
            }
        }

        //==========================================================================
        private void cmdCreerLesMissionsOnDevis_Click (object sender, EventArgs e)
        {
            StruDatasValidDevis strDatasValidDevisLoc = new StruDatasValidDevis (ArgumentsDAO, ClassesDAO);
            StruRecondMission strRecondMissionLoc = new StruRecondMission (ArgumentsDAO, ClassesDAO);
            StruGestionDevis strGestionDevisLoc;

            bool bLoc = true;
            // Cleared while the structures are rebuilt and the dialogs run; this handler does not
            // set it back.
            gbTestZonesRgltFrm = false;
            TransfererDatasToStruDatasValidDevis (ref strDatasValidDevisLoc);
            strGestionDevisLoc = strRenvStruGestionDevisNodeSelected ();

            strRecondMissionLoc.Initialize ();
            // The mission structure shares the quote's arguments, so the later connection opened
            // with strRecondMissionLoc.strArg targets the same base.
            strRecondMissionLoc.strArg = strDatasValidDevisLoc.strArg;
            strRecondMissionLoc.SetCodePaysAndDecimalesForMonnaie ();

            // First connection: it is used only for the parameter lookup, the LM07 dialog and the
            // group check, and it is closed before any creation.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO (strDatasValidDevisLoc.strArg, 3, EnumBaseOpened.BaseGI);
            // false, true: the missions are not created yet, and creation starts from the quote
            // header.
            RechIfPriberelDoitEtreCreeFrm (ref strDatasValidDevisLoc, false, true);
            if (strDatasValidDevisLoc.bCreerMajMission) {
                strDatasValidDevisLoc.strDevisOneMission.strGrp.vszGrpCodeGroupe
                    = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue (dbcGroupeFacturationDevis);

                string strMsgLoc;

                // An empty combo selection stops creation before any database lookup of the group.
                if (ClassesDAO.CopyLibrary.bTesteIsNull (strDatasValidDevisLoc.strDevisOneMission.strGrp.vszGrpCodeGroupe)) {
                    strMsgLoc = "Le groupe de facturation n'est pas renseigné.\r\n";
                    strMsgLoc += "Création des missions impossible.";
                    ClassesDAO.CopyLibrary.DialogMess (true, strMsgLoc, "Sage Gestion Cabinet Experts");
                    bLoc = false;
                } else if (!ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithCode (strDatasValidDevisLoc.strArg,
                                                                                       strDatasValidDevisLoc.strDevisOneMission.strGrp,
                                                                                       strDatasValidDevisLoc.strDevisOneMission.strGra,
                                                                                       strGestionDevisLoc.strTablesMission.strDosEntite)) {
                    strMsgLoc = "Le groupe de facturation sélectionné n'existe pas en base.\r\n";
                    strMsgLoc += "Création des missions impossible.";
                    ClassesDAO.CopyLibrary.DialogMess (true, strMsgLoc, "Sage Gestion Cabinet Experts");
                    bLoc = false;
                } else {
                    RensStruRecondMissionDosEntGrpWithDmmFrm (ref strDatasValidDevisLoc, ref strGestionDevisLoc, ref strRecondMissionLoc);
                }
            } else {
                bLoc = false;
            }
            // Closed on every path, including the refusals above, so the second open starts from a
            // closed connection.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO (strDatasValidDevisLoc.strArg.strTbaSql);

            if (bLoc) {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO (strRecondMissionLoc.strArg, 3, EnumBaseOpened.BaseGI);
                // The loop over the quote's missions runs on its own connection. The group box is
                // hidden only once the loop has returned.
                ClassesDAO.GestionDatasDevis02.CreationMissionsFromDevisBoucle (ref strDatasValidDevisLoc,
                                                                                ref strGestionDevisLoc, ref strRecondMissionLoc);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO (strRecondMissionLoc.strArg.strTbaSql);

                grpCreerMissionFromDevisDossier.Visible = false;
            }
        }

        /// <summary>
        /// Creates, or updates if it already exists, the billing mission of the selected quote
        /// mission. bMissionCreeeForDevisPM on the mission record picks the path. A new mission
        /// needs a valid group from dbcGroupeFacturationMission. An existing one is filled from its
        /// own record through RensStruRecondMissionDosEntGrpWithMisFrm, with no group check.
        /// </summary>
        private void cmdCreerMissionFacturation_Click (object sender, EventArgs e)
        {
            StruDatasValidDevis strDatasValidDevisLoc = new StruDatasValidDevis (ArgumentsDAO, ClassesDAO);
            StruRecondMission strRecondMissionLoc = new StruRecondMission (ArgumentsDAO, ClassesDAO);
            StruGestionDevis strGestionDevisLoc;

            bool bLoc = true;
            // Cleared for the whole run and set back to true at the end, on every path through
            // this handler.
            gbTestZonesRgltFrm = false;
            TransfererDatasToStruDatasValidDevis (ref strDatasValidDevisLoc);
            strGestionDevisLoc = strRenvStruGestionDevisNodeSelected ();

            strRecondMissionLoc.Initialize ();
            // Fills strRecondMissionLoc after Initialize; it must run after Initialize, which
            // would otherwise reset what it sets.
            AffecterDatasToStruRecondMissionAfterInitializeFrm (ref strRecondMissionLoc);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO (strDatasValidDevisLoc.strArg, 3, EnumBaseOpened.BaseGI);
            if (!ClassesDAO.GestionDatasDevis02.bMissionCreeeForDevisPM (ref strGestionDevisLoc.strTablesMission.strMis)) {
                // false, false: the mission does not exist yet and does not come from the quote
                // header. The existing-mission branch below passes true instead.
                RechIfPriberelDoitEtreCreeFrm (ref strDatasValidDevisLoc, false, false);
                if (strDatasValidDevisLoc.bCreerMajMission) {
                    strDatasValidDevisLoc.strDevisOneMission.strGrp.vszGrpCodeGroupe
                        = ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcGroupeFacturationMission);

                    string strMsgLoc;
                    if (ClassesDAO.CopyLibrary.bTesteIsNull (strDatasValidDevisLoc.strDevisOneMission.strGrp.vszGrpCodeGroupe)) {
                        strMsgLoc = "Le groupe de facturation n'est pas renseigné.\r\n";
                        strMsgLoc += "Création de la mission impossible.";
                        ClassesDAO.CopyLibrary.DialogMess (true, strMsgLoc, "Sage Gestion Cabinet Experts");
                        bLoc = false;
                    } else if (!ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithCode (strDatasValidDevisLoc.strArg,
                                                                                           strDatasValidDevisLoc.strDevisOneMission.strGrp,
                                                                                           strDatasValidDevisLoc.strDevisOneMission.strGra,
                                                                                           strGestionDevisLoc.strTablesMission.strDosEntite)) {
                        strMsgLoc = "Le groupe de facturation sélectionné n'existe pas en base.\r\n";
                        strMsgLoc += "Création de la mission impossible.";
                        ClassesDAO.CopyLibrary.DialogMess (true, strMsgLoc, "Sage Gestion Cabinet Experts");
                        bLoc = false;
                    } else {
                        RensStruRecondMissionDosEntGrpWithDmmFrm (ref strDatasValidDevisLoc, ref strGestionDevisLoc, ref strRecondMissionLoc);
                    }
                } else {
                    bLoc = false;
                }
            } else {
                RechIfPriberelDoitEtreCreeFrm (ref strDatasValidDevisLoc, true, false);
                if (strDatasValidDevisLoc.bCreerMajMission) {
                    RensStruRecondMissionDosEntGrpWithMisFrm (ref strDatasValidDevisLoc, ref strGestionDevisLoc, ref strRecondMissionLoc);
                } else {
                    bLoc = false;
                }
            }
            // The validation connection is closed before any write, whether the checks passed or
            // not.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO (strDatasValidDevisLoc.strArg.strTbaSql);

            if (bLoc) {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO (strRecondMissionLoc.strArg, 3, EnumBaseOpened.BaseGI);

                // The settlement dates and delays are computed first, then
                // RensStruMissionForAddFrm fills the rest of the mission data that the add or
                // update uses.
                ClassesDAO.Missions06.RensStruDateDelaiRgltForMisOrFac (ref strRecondMissionLoc);
                RensStruMissionForAddFrm (ref strDatasValidDevisLoc, ref strGestionDevisLoc,
                                          ref strRecondMissionLoc);
                // The same existence test as before picks between insert and update. An existing
                // mission gets its addresses updated, and a new one gets them added, each only if
                // the mission step returned true.
                if (!ClassesDAO.GestionDatasDevis02.bMissionCreeeForDevisPM (ref strGestionDevisLoc.strTablesMission.strMis)) {
                    bLoc = ClassesDAO.Missions05.bTesterDatasAndAddOneMissionCreer (ref strRecondMissionLoc);
                    if (bLoc) {
                        ClassesDAO.Missions05.AddEnregInAdressesWithStruRecondMission (ref strRecondMissionLoc);
                    }
                } else {
                    bLoc = ClassesDAO.Missions05.bTesterDatasAndUpdateOneMission (ref strRecondMissionLoc);
                    if (bLoc) {
                        ClassesDAO.Missions05.UpdateEnregInAdressesWithStruRecondMission (ref strRecondMissionLoc);
                    }
                }
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO (strRecondMissionLoc.strArg.strTbaSql);

                if (bLoc) {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO (strDatasValidDevisLoc.strArg, 3, EnumBaseOpened.BaseGI);
                    // Reloads the DevisLMMission row into strDmm after the mission write, so the
                    // copy and the display below use the stored values.
                    ClassesDAO.RechEnregTables.bRechEnregTableDevisLMMission (strDatasValidDevisLoc.strArg, strGestionDevisLoc.strDmm);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO (strDatasValidDevisLoc.strArg.strTbaSql);

                    ClassesDAO.GestionDatasDevis02.CopySomeEltsStruGestionDevisFromStruRecondMission (ref strGestionDevisLoc, ref strRecondMissionLoc);
                    // The budget grid is saved only when budget creation was chosen in
                    // RechIfPriberelDoitEtreCreeFrm. The billing rules grid is always saved.
                    if (strDatasValidDevisLoc.bCreerPriberelOnCreationMission) {
                        ClassesDAO.GestionDatasDevis07.EnregistrerDatasForActPriberelDataGridForForm (ref strDatasValidDevisLoc, ref strGestionDevisLoc);
                    }
                    ClassesDAO.GestionDatasDevis06.EnregistrerDatasForReglesFactuDataGridForForm (ref strDatasValidDevisLoc, ref strGestionDevisLoc);
                    // Writes the updated structure back into the selected node's Tag, then
                    // refreshes both the quote-mission and the billing-mission panels from it.
                    trvDevis.SelectedNode.Tag = strGestionDevisLoc;

                    AfficherDatasMissionDevisFrm (ref strDatasValidDevisLoc, ref strGestionDevisLoc);
                    AfficherDatasMissionFacturationWithMisFrm (ref strDatasValidDevisLoc, ref strGestionDevisLoc);
                }
            }
            gbTestZonesRgltFrm = true;
        }

        //==========================================================================
        private void cmdRazDateCreationMissInFacturation_Click (object sender, EventArgs e)
        {
            StruDatasValidDevis strDatasValidDevisLoc = new StruDatasValidDevis (ArgumentsDAO, ClassesDAO);
            StruGestionDevis strGestionDevisLoc;

            string strReqSqlLoc;
            string strMsgLoc = ""; string strMsgBisLoc = "Vous ne pouvez pas effacer la date de création en facturation :\r\n";
            bool bLoc = true;
            TableMissionAutre tstMissionAutreLoc = new TableMissionAutre ();

            TransfererDatasToStruDatasValidDevis (ref strDatasValidDevisLoc);
            strGestionDevisLoc = strRenvStruGestionDevisNodeSelected ();

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO (strDatasValidDevisLoc.strArg, 3, EnumBaseOpened.BaseGI);

            //Test si date création en facturation est déjà nulle.
            if (ClassesDAO.CopyLibrary.bTesteIsNull (strGestionDevisLoc.strDmm.vDmmDateCreationMissionInFacturation)) {
                strMsgLoc = strMsgBisLoc;
                strMsgLoc += "La date de création en facturation est déjà nulle.";
                bLoc = false;
            }
            if (!ClassesDAO.GestionDatasDevis02.bMissionValideeAndSigneeAndNonInvalideeForDevisPM (ref strGestionDevisLoc.strDdl)) {
                strMsgLoc = strMsgBisLoc;
                strMsgLoc += "La mission est non signée, non validée ou invalidée.";
                bLoc = false;
            }
            if (bLoc) {
                // Each presence check sets bLoc false, and both share the one message below. The
                // MissionAutre lookup runs only if the mission itself was not found.
                if (ClassesDAO.GestionDatasDevis02.bMissionCreeeForDevisPM (ref strGestionDevisLoc.strTablesMission.strMis)) {
                    bLoc = false;
                }
                if (bLoc) {
                    tstMissionAutreLoc.vlMiaNoEnregDmm = strGestionDevisLoc.strDmm.vlDmmNoEnreg;
                    if (ClassesDAO.RechEnregTables.bRechEnregTableMissionAutreWithMiaNoEnregDmm (strDatasValidDevisLoc.strArg, tstMissionAutreLoc)) {
                        bLoc = false;
                    }
                }
                if (!bLoc) {
                    strMsgLoc = strMsgBisLoc;
                    strMsgLoc += "La mission est présente en facturation.";
                }
            }
            if (bLoc) {
                strMsgLoc = "Voulez vous effacer la date de création en facturation ?\r\n";
                strMsgLoc += "La mission pourra être recréée en facturation.";

                // The update runs only after the user confirms; a No leaves the database, the
                // structure and the text box unchanged.
                if (ClassesDAO.Library.bDialogMess(true, strMsgLoc, "Sage Gestion Cabinet Experts",
                                                   ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes)) {
                    // The record number is formatted by szRenvNbreSQLInteger and appended to the
                    // statement; there are no parameters.
                    strReqSqlLoc = "Update DevisLMMission Set dmmDateCreationMissionInFacturation = NULL ";
                    strReqSqlLoc += "Where dmmNoEnreg = ";
                    strReqSqlLoc += ClassesDAO.Library.szRenvNbreSQLInteger (strGestionDevisLoc.strDmm.vlDmmNoEnreg, false);
                    // Runs with exception dialogs and program exit turned off, and the result is
                    // not checked; the in-memory date and the text box are cleared next in any
                    // case.
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO (strReqSqlLoc, strDatasValidDevisLoc.strArg.strTbaSql, EnumAffDialogException.No,
                                                                   EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                    strGestionDevisLoc.strDmm.vDmmDateCreationMissionInFacturation = null;
                    txtDateCreationMissionEnFacturation.Text = "";

                    // Keeps the tree node in step with the cleared date, so selecting it again
                    // does not bring back the old value.
                    trvDevis.SelectedNode.Tag = strGestionDevisLoc;
                }
            } else {
                ClassesDAO.CopyLibrary.DialogMess (true, strMsgLoc, "Sage Gestion Cabinet Experts");
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO (strDatasValidDevisLoc.strArg.strTbaSql);
        }
        /// <summary>
        /// Clears dmmDateCreationMissionInPRIBEREL so the quote mission's activities can be sent to
        /// the time budgets again. Unlike the billing reset, each check here runs only while the
        /// earlier ones have passed, so the first failed check supplies the message. The
        /// budget-presence check needs a MissionAutre row for this DevisLMMission to reach the
        /// mission record number.
        /// </summary>
        private void cmdRazDateCreationMissInPRIBEREL_Click (object sender, EventArgs e)
        {
            StruDatasValidDevis strDatasValidDevisLoc = new StruDatasValidDevis (ArgumentsDAO, ClassesDAO);
            StruGestionDevis strGestionDevisLoc;

            bool bLoc;
            string strReqSqlLoc, strRecordLoc;
            string strMsgLoc = ""; string strMsgBisLoc = "Vous ne pouvez pas effacer la date de création en budgets des temps :\r\n";
            TableMissionAutre tstMissionAutreLoc = new TableMissionAutre ();

            int iNbreTestLoc = 0;

            TransfererDatasToStruDatasValidDevis (ref strDatasValidDevisLoc);
            strGestionDevisLoc = strRenvStruGestionDevisNodeSelected ();

            bLoc = true;
            strMsgLoc = "";
            // The count is read back under this column alias: the same string names the column in
            // the SQL and the field passed to bRechCountEnregInTable.
            strRecordLoc = "Nbre1001";

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO (strDatasValidDevisLoc.strArg, 3, EnumBaseOpened.BaseGI);

            //Test si la date de création en budgets des temps est déjà nulle.
            if (ClassesDAO.CopyLibrary.bTesteIsNull (strGestionDevisLoc.strDmm.vDmmDateCreationMissionInPRIBEREL)) {
                strMsgLoc = strMsgBisLoc;
                strMsgLoc += "La date de création en budgets des temps est déjà nulle.";
                bLoc = false;
            }
            if (bLoc && !ClassesDAO.GestionDatasDevis02.bMissionValideeAndSigneeAndNonInvalideeForDevisPM (ref strGestionDevisLoc.strDdl)) {
                strMsgLoc = strMsgBisLoc;
                strMsgLoc += "La mission est non signée, non validée ou invalidée.";
                bLoc = false;
            }
            if (bLoc) {
                tstMissionAutreLoc.vlMiaNoEnregDmm = strGestionDevisLoc.strDmm.vlDmmNoEnreg;
                if (ClassesDAO.RechEnregTables.bRechEnregTableMissionAutreWithMiaNoEnregDmm (strDatasValidDevisLoc.strArg, tstMissionAutreLoc)) {
                    // Counts the BudgetsActivites rows linked to the mission record found through
                    // MissionAutre. When no MissionAutre row is found, no count is made and the
                    // reset is allowed.
                    strReqSqlLoc = "Select Count(*) As " + strRecordLoc;
                    strReqSqlLoc += " From BudgetsActivites Where buaNoEnregMis = ";
                    strReqSqlLoc += ClassesDAO.Library.szRenvNbreSQLInteger (tstMissionAutreLoc.vlMiaNoEnregMis, false);
                    // A true result from the count lookup refuses the reset; iNbreTestLoc receives
                    // the count, but it is not compared here.
                    if (ClassesDAO.RechEnregTables.bRechCountEnregInTable (strDatasValidDevisLoc.strArg, strReqSqlLoc, strRecordLoc, ref iNbreTestLoc)) {
                        strMsgLoc = strMsgBisLoc;
                        strMsgLoc += "La mission est présente dans les budgets des temps.";
                        bLoc = false;
                    }
                }
            }
            if (bLoc) {
                strMsgLoc = "Voulez vous effacer la date de création en budgets des temps ?\r\n";
                strMsgLoc += "Les activités de la mission du devis pourront être tranférées\r\n";
                strMsgLoc += "en budgets des temps.";

                if (ClassesDAO.Library.bDialogMess(true, strMsgLoc, "Sage Gestion Cabinet Experts",
                                                   ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes)) {
                    strReqSqlLoc = "Update DevisLMMission Set dmmDateCreationMissionInPRIBEREL = NULL ";
                    strReqSqlLoc += "Where dmmNoEnreg = ";
                    strReqSqlLoc += ClassesDAO.Library.szRenvNbreSQLInteger (strGestionDevisLoc.strDmm.vlDmmNoEnreg, false);
                    // Same execution mode as the billing reset: no exception dialog, no program
                    // exit, result not checked before the in-memory clear.
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO (strReqSqlLoc, strDatasValidDevisLoc.strArg.strTbaSql, EnumAffDialogException.No,
                                                                   EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                    strGestionDevisLoc.strDmm.vDmmDateCreationMissionInPRIBEREL = null;
                    txtDateCreationMissionEnPRIBEREL.Text = "";

                    // Writes the structure with the cleared date back to the selected tree node.
                    trvDevis.SelectedNode.Tag = strGestionDevisLoc;
                }
            } else {
                ClassesDAO.CopyLibrary.DialogMess (true, strMsgLoc, "Sage Gestion Cabinet Experts");
            }
            // Closed on every path; the connection was opened before the first check.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO (strDatasValidDevisLoc.strArg.strTbaSql);
        }

        /// <summary>
        /// Each grid handler below forwards its sender and arguments unchanged to the shared
        /// DataGridView01 handler.
        /// </summary>
        private void dtgGrid_CurrentCellDirtyStateChanged (object sender, EventArgs e)
        {
            DataGridView01.dtgGrid_CurrentCellDirtyStateChanged (sender, e);
        }

        private void dtgDataGridView_PreviewKeyDown (object sender, PreviewKeyDownEventArgs e)
        {
            DataGridView01.dtgDataGridView_PreviewKeyDown (sender, e);
        }

        private void dtgDataGridView_CellLeave (object sender, DataGridViewCellEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellLeave (sender, e);
        }

        private void dtgDataGridView_CellFormatting (object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellFormatting (sender, e);
        }

        private void dtgDataGridView_CellParsing (object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing (sender, e);
        }

        /// <summary>
        /// Disposes the designer components only when disposing is true and they were created, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }
    }
}
