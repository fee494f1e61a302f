/*
 * Drives a report-selection form. Choosing a report node in the tree does three things in order:
 * it saves the previous report's control values to the DicoVal table, shows the attribute tabs for
 * the new report, and loads its settings from the node's Tag into the controls. While loading,
 * gbLoadControlsFrm is held true so the Validating handlers, which keep the rupture checkboxes
 * mutually exclusive, leave the controls alone. A right click remembers a node in the tree's Tag,
 * and the context menu built by InitialiseContextMenuStrip prints only when that node is also the
 * selected one. Saved settings are written and restored only when gszCodeDossierPriberelFrm is
 * empty.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelEtats01 : Form
    {
        #region LostFocus et Validated des CheckBox

        /// <summary>
        /// Rereads the controls into a fresh StruEtatsPriberel and, when the activity rupture is
        /// on, unchecks the collaborator and mission ruptures. Together with the four other rupture
        /// handlers this keeps three rules. Mission excludes the four other boxes, Activite
        /// excludes Collaborateur, and ExpertSignataire excludes RespDossier. For example, Activite
        /// and ExpertSignataire may both stay checked.
        /// </summary>
        private void chkRuptureParActivite_Validating(object sender, CancelEventArgs e)
        {
            // Skipped while LoadDatasForOneEtatPriberelFrm holds the flag, so values it restores
            // or forces on the boxes are not cleared partway through the load.
            if (!gbLoadControlsFrm)
            {
                StruEtatsPriberel strEtatsPriberelFrm = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
                strRenvStruGestionEtatPriberelNodeSelected();

                // The flag tested below comes from this transfer of the controls into the struct,
                // not from the checkbox itself.
                TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelFrm, false, true);

                if (strEtatsPriberelFrm.strEtatsPriberelValues.bRuptActivite == true)
                {
                    // The cleared boxes get the CheckState that bChkNullFalse returns for false.
                    chkRuptureParCollaborateur.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                    chkRuptureParMission.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                }
            }
        }

        /// <summary>
        /// Counterpart of the activity rule: checking the collaborator rupture clears the activity
        /// and mission ruptures.
        /// </summary>
        private void chkRuptureParCollaborateur_Validating(object sender, CancelEventArgs e)
        {
            if (!gbLoadControlsFrm)
            {
                StruEtatsPriberel strEtatsPriberelFrm = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
                strRenvStruGestionEtatPriberelNodeSelected();

                TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelFrm, false, true);

                if (strEtatsPriberelFrm.strEtatsPriberelValues.bRuptCollabo == true)
                {
                    chkRuptureParActivite.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                    chkRuptureParMission.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                }
            }
        }

        /// <summary>
        /// Checking the ExpertSignataire rupture clears RespDossier and Mission. The activity and
        /// collaborator ruptures are left as they are.
        /// </summary>
        private void chkRuptureParExpertSignataire_Validating(object sender, CancelEventArgs e)
        {
            if (!gbLoadControlsFrm)
            {
                StruEtatsPriberel strEtatsPriberelFrm = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
                strRenvStruGestionEtatPriberelNodeSelected();

                TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelFrm, false, true);

                if (strEtatsPriberelFrm.strEtatsPriberelValues.bRuptExpertSignataire == true)
                {
                    chkRuptureParRespDossier.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                    chkRuptureParMission.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                }
            }
        }

        /// <summary>
        /// The widest rule: a checked mission rupture clears all four other rupture boxes, so after
        /// this handler runs with Mission on, Mission is the only rupture checked.
        /// </summary>
        private void chkRuptureParMission_Validating(object sender, CancelEventArgs e)
        {
            if (!gbLoadControlsFrm)
            {
                StruEtatsPriberel strEtatsPriberelFrm = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
                strRenvStruGestionEtatPriberelNodeSelected();

                TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelFrm, false, true);

                if (strEtatsPriberelFrm.strEtatsPriberelValues.bRuptMission == true)
                {
                    chkRuptureParExpertSignataire.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                    chkRuptureParRespDossier.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                    chkRuptureParCollaborateur.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                    chkRuptureParActivite.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                }
            }
        }

        /// <summary>
        /// Counterpart of the ExpertSignataire rule: checking RespDossier clears Mission and
        /// ExpertSignataire.
        /// </summary>
        private void chkRuptureParRespDossier_Validating(object sender, CancelEventArgs e)
        {
            if (!gbLoadControlsFrm)
            {
                StruEtatsPriberel strEtatsPriberelFrm = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
                strRenvStruGestionEtatPriberelNodeSelected();

                TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelFrm, false, true);

                if (strEtatsPriberelFrm.strEtatsPriberelValues.bRuptRspDossier == true)
                {
                    chkRuptureParMission.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                    chkRuptureParExpertSignataire.CheckState = ClassesDAO.Library.bChkNullFalse(false);
                }
            }
        }

        #endregion LostFocus et Validated des CheckBox

        #region Function LoadDatasEtatForm

        /// <summary>
        /// Restores one selection combo from DicoVal. The key combines the form name and the report
        /// code, and the variable is the combo's Name, so each combo of each report has its own
        /// saved row. The caller must have opened the base first, as LoadDatasForOneEtatPriberelFrm
        /// does just before calling this.
        /// </summary>
        private void LoadOneCtrlDbcSelMissionFrm(ref StruEtatsPriberel strEtatsPriberelArg, ref StruGestionEtatPriberel strGestionEtatPriberelArg, ref ComboBox dbcArg)
        {
            TableDicoVal objDicoValForDbSM = new TableDicoVal();

            objDicoValForDbSM.vszDcvClef = LibEnregCtrlInFrm01.szRenvClefPourDicoVal(ref strEtatsPriberelArg.strArg, this.Name, strGestionEtatPriberelArg.szCodeEtat);
            objDicoValForDbSM.vszDcvVariable = dbcArg.Name;
            this.ClassesDAO.RechEnregTables.bRechEnregTableDicoVal(strEtatsPriberelArg.strArg, objDicoValForDbSM);
            // Only a value that is non-empty after szNullVide is applied. Without a saved value
            // the combo keeps its current selection instead of being cleared.
            if (this.ClassesDAO.CopyLibrary.szNullVide(objDicoValForDbSM.vszDcvValeurChaine) != "")
            {
                dbcArg.SelectedValue = objDicoValForDbSM.vszDcvValeurChaine;
            }
        }

        /// <summary>
        /// Fills the form for one report from its StruGestionEtatPriberel. It first sets enable and
        /// visibility flags, then reloads the combos and restores saved DicoVal values. Next it
        /// forces fixed values onto disabled boxes, and last it applies first-time defaults. The
        /// whole body runs with gbLoadControlsFrm set, so the Validating handlers do not undo any
        /// of these steps.
        /// </summary>
        private void LoadDatasForOneEtatPriberelFrm(ref StruEtatsPriberel strEtatsPriberelArg, ref StruGestionEtatPriberel strGestionEtatPriberelArg)
        {
            // Stays 0 when a dossier code is set, because the count runs only in the all-dossiers
            // branch. In that case the first-time defaults at the end apply on every load.
            int iCountResult = 0;
            gbLoadControlsFrm = true;

            dbcCollaborateur.Enabled = strGestionEtatPriberelArg.bDbcCollaboEnable;
            dbcResponsableEquipe.Enabled = strGestionEtatPriberelArg.bDbcRspEquipeEnable;
            cmdAideEtatPriberel.Visible = strGestionEtatPriberelArg.bButtonHelpVisible;
            dbcModeValorPrixVente.Enabled = strGestionEtatPriberelArg.bDbcValorisationEnable;
            chkValorisation.Enabled = strGestionEtatPriberelArg.bChkValorisationEnable;
            chkImpressionEnDetail.Enabled = strGestionEtatPriberelArg.bImpressionDetailEnable;

            chkRuptureParMission.Enabled = strGestionEtatPriberelArg.bRuptMissionEnable;
            chkRuptureParActivite.Enabled = strGestionEtatPriberelArg.bRuptActiviteEnable;
            chkRuptureParCollaborateur.Enabled = strGestionEtatPriberelArg.bRuptCollaboEnable;
            chkRuptureParExpertSignataire.Enabled = strGestionEtatPriberelArg.bRuptExpertSignataireEnable;
            chkRuptureParRespDossier.Enabled = strGestionEtatPriberelArg.bRuptRspDossierEnable;

            // The combo lists are reloaded and requeried before any saved value is restored, so
            // the restored selections are matched against current lists.
            LoadDbComboEntiteFrm();

            RequeryCtrlsFrm(true, true, true, true, true);

            // Saved settings exist only in the all-dossiers mode, the same condition
            // SauverEtatOnDicoValFrm uses when writing them.
            if (bTousDossiersConfondusFrm())
            {
                LibEnregCtrlInFrm01.LancerAppliquerDicoValOnControlsOnForm(strEtatsPriberelArg.strArg, this, this.Name, strGestionEtatPriberelArg.szCodeEtat);

                string szRechEnregInTableSQL;
                string szChampsCountResult;
                //Lorsque l'on selectionne un etat il faut mettre a jour les variables de selection eventuellement enregistrees
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strEtatsPriberelArg.strArg, 3, EnumBaseOpened.BaseGI);

                // Each of the six selection combos gets its own DicoVal lookup while the base
                // opened just above is still open.
                LoadOneCtrlDbcSelMissionFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg, ref dbcCodeEntiteSelMis);
                LoadOneCtrlDbcSelMissionFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg, ref dbcGroupeFacturationSelMis);
                LoadOneCtrlDbcSelMissionFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg, ref dbcDossierClientSelMis);
                LoadOneCtrlDbcSelMissionFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg, ref dbcCodeLibelleMissionSelMis);
                LoadOneCtrlDbcSelMissionFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg, ref dbcMillesimeSelMilDebut);
                LoadOneCtrlDbcSelMissionFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg, ref dbcMillesimeSelMilFin);

                // Counts the DicoVal rows stored under this form and report key. Zero means the
                // report was never saved for this form, which triggers the defaults near the end.
                szChampsCountResult = "SumDvc001";
                szRechEnregInTableSQL = "Select Count(*) As " + szChampsCountResult;
                szRechEnregInTableSQL = szRechEnregInTableSQL + " From DicoVal Where dcvClef = ";
                szRechEnregInTableSQL = szRechEnregInTableSQL + this.ClassesDAO.Library.szRenvChaineSQL(LibEnregCtrlInFrm01.szRenvClefPourDicoVal(ref strEtatsPriberelArg.strArg, this.Name, strGestionEtatPriberelArg.szCodeEtat), false);
                this.ClassesDAO.RechEnregTables.bRechCountEnregInTable(strEtatsPriberelArg.strArg, szRechEnregInTableSQL, szChampsCountResult, ref iCountResult);

                // Closed before the control transfers below, which need only the controls.
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strEtatsPriberelArg.strArg.strTbaSql);
            }

            // Reads the restored controls into the struct, so the mode-valorisation test below
            // sees any restored code.
            TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelArg, false, false);

            // An empty report default sets the combo text to that empty value. A non-empty default
            // fills the combo only when no mode was read from the controls, so a restored choice
            // is kept over the default.
            if (ClassesDAO.CopyLibrary.szNullVide(strGestionEtatPriberelArg.szModeValorisationVpd) == "")
            {
                dbcModeValorPrixVente.Text = strGestionEtatPriberelArg.szModeValorisationVpd;
            }
            else
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strEtatsPriberelArg.strEtatsPriberelValues.szCodeModeValorisation) == "")
                {
                    dbcModeValorPrixVente.Text = strGestionEtatPriberelArg.szModeValorisationVpd;
                }
            }

            // A disabled box cannot be changed by the user, so it is forced to the report's fixed
            // value. For example, bRuptMissionEnable false with bRuptMissionValue true shows
            // Mission checked and greyed.
            if (!strGestionEtatPriberelArg.bImpressionDetailEnable)
            {
                chkImpressionEnDetail.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.Library.bNullBoolean(strGestionEtatPriberelArg.bImpressionDetailValue));
            }

            if (!strGestionEtatPriberelArg.bChkValorisationEnable)
            {
                chkValorisation.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.Library.bNullBoolean(strGestionEtatPriberelArg.bChkValorisationValue));
            }

            if (!strGestionEtatPriberelArg.bRuptMissionEnable)
            {
                chkRuptureParMission.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.Library.bNullBoolean(strGestionEtatPriberelArg.bRuptMissionValue));
            }

            if (!strGestionEtatPriberelArg.bRuptActiviteEnable)
            {
                chkRuptureParActivite.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.Library.bNullBoolean(strGestionEtatPriberelArg.bRuptActiviteValue));
            }

            if (!strGestionEtatPriberelArg.bRuptCollaboEnable)
            {
                chkRuptureParCollaborateur.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.Library.bNullBoolean(strGestionEtatPriberelArg.bRuptCollaboValue));
            }

            if (!strGestionEtatPriberelArg.bRuptExpertSignataireEnable)
            {
                chkRuptureParExpertSignataire.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.Library.bNullBoolean(strGestionEtatPriberelArg.bRuptExpertSignataireValue));
            }

            if (!strGestionEtatPriberelArg.bRuptRspDossierEnable)
            {
                chkRuptureParRespDossier.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.Library.bNullBoolean(strGestionEtatPriberelArg.bRuptRspDossierValue));
            }

            // A second transfer picks up the forced values before PreImpressionFrm receives the
            // struct.
            TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelArg, false, false);

            PreImpressionFrm(ref strEtatsPriberelArg, ref strGestionEtatPriberelArg);

            lblTexteExplicatifForDates.Text = ClassesDAO.EtatFactu01.szRenvLibForLblExplicatifDateOnEtats(ref strGestionEtatPriberelArg.strDatesForEtat);
            // Applied only when nothing was counted. Mission is checked when the user may change
            // it. When the category tab is hidden, every category is set true, so the user is not
            // left with an all-unselected set on a tab they cannot reach.
            if (iCountResult == 0)
            {
                //initialise seulement s'il n'a pas d'info dans le dicoVal
                if (strGestionEtatPriberelArg.bRuptMissionEnable)
                {
                    chkRuptureParMission.CheckState = ClassesDAO.Library.bChkNullFalse(true);
                }
                if (!strGestionEtatPriberelArg.bOngletCatFactureVisible)
                {
                    SetFlagsCategoriesFactureChkTrueFalseFrm(true);
                }
            }
            // Cleared only here at the end, which re-enables the checkbox Validating rules.
            gbLoadControlsFrm = false;
        }

        #endregion Function LoadDatasEtatForm

        #region TreeViewPriberelEtats01

        /// <summary>
        /// Returns the settings stored in the selected node's Tag, or a new default
        /// StruGestionEtatPriberel when no node is selected. The cast requires every selectable
        /// node's Tag to hold that type.
        /// </summary>
        private StruGestionEtatPriberel strRenvStruGestionEtatPriberelNodeSelected()
        {
            TreeNode trvNodeSelected;
            StruGestionEtatPriberel struVarGestionEtat = new StruGestionEtatPriberel();

            trvNodeSelected = trvEtatsPriberel.SelectedNode; //On recherche le node de trvEtatsPriberel
            if (ClassesDAO.CopyLibrary.bTesteIsNull(trvNodeSelected) == false)
            {
                struVarGestionEtat = (StruGestionEtatPriberel)trvNodeSelected.Tag;
            }

            return struVarGestionEtat;
        }

        /// <summary>
        /// Writes all form controls to DicoVal under the form name and the code in
        /// gszCodeEtatPriberelSelectionne, only in the all-dossiers mode. Callers must call it
        /// before that code is replaced.
        /// </summary>
        private void SauverEtatOnDicoValFrm()
        {
            if (bTousDossiersConfondusFrm())
            {
                LibEnregCtrlInFrm01.LancerEnregistrerControlsFromForm(ArgumentsDAO.strArg, this.Controls, this.Name, gszCodeEtatPriberelSelectionne);
            }
        }

        /// <summary>
        /// Remembers the right-clicked node for contextMenuModeRgltFrm_Click. Any other button
        /// clears it, so after a left click the menu prints nothing until the next right click.
        /// </summary>
        private void trvEtatsPriberel_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                trvEtatsPriberel.Tag = e.Node;
            }
            else
            {
                trvEtatsPriberel.Tag = null;
            }
        }

        /// <summary>
        /// Switches the form to the newly selected node. The previous report is saved first, then
        /// the new report's tabs are shown and its data loaded.
        /// </summary>
        private void trvEtatsPriberel_AfterSelect(object sender, TreeViewEventArgs e)
        {
            StruEtatsPriberel strEtatsPriberelFrm = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
            StruGestionEtatPriberel struVarGestionEtat = strRenvStruGestionEtatPriberelNodeSelected();

            // The settings of the report being left are saved before gszCodeEtatPriberelSelectionne is
            // overwritten below. Swapping these steps would store them under the new report's key.
            // Nothing is saved on the first selection, when no code is held yet, or when the same
            // report is reselected.
            if (ClassesDAO.CopyLibrary.szNullVide(gszCodeEtatPriberelSelectionne) != "")
            {
                if (ClassesDAO.CopyLibrary.szNullVide(struVarGestionEtat.szCodeEtat) != ClassesDAO.CopyLibrary.szNullVide(gszCodeEtatPriberelSelectionne))
                {
                    SauverEtatOnDicoValFrm();
                }
            }

            //on stocke le code selectionne pour pouvoir enregistrer par la suite
            gszCodeEtatPriberelSelectionne = struVarGestionEtat.szCodeEtat;
            // At this point the controls still show the previous report.
            // LoadDatasForOneEtatPriberelFrm refills this struct after loading the new values.
            TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelFrm, false, true);

            // Container nodes only group reports, so the attribute panel is hidden and nothing is
            // loaded or printed for them.
            if (struVarGestionEtat.bNoeudConteneur == false)
            {
                // Every tab is hidden first, so that tabs left visible by the previous report do
                // not carry over.
                panelAttributs.Visible = true;

                //on cache tous les onglets des attributs
                HideAllOngletsAttributsFrm();

                //on affiche les ongletsAttributs
                AfficherTabPageAttributsFrm(ref clsTabAttributsI);
                AfficherTabPageAttributsFrm(ref clsTabAttributsII);

                if (struVarGestionEtat.bOngletCatFactureVisible)
                {
                    AfficherTabPageAttributsFrm(ref clsTabCategFacture);
                }

                if (struVarGestionEtat.bOngletAfficherVisible)
                {
                    AfficherTabPageAttributsFrm(ref clsTabAfficher);
                }

                // Loading comes after the save above, so the previous report's values are written
                // out before the controls are overwritten.
                LoadDatasForOneEtatPriberelFrm(ref strEtatsPriberelFrm, ref struVarGestionEtat);
            }
            else
            {
                panelAttributs.Visible = false;
            }
        }

        #endregion TreeViewPriberelEtats01

        #region TabPageCategFactures

        /// <summary>
        /// Returns true unless the report reads invoices and every invoice category flag in
        /// strSelProdCat is off. In that case it asks the user for confirmation with No as the
        /// default button and returns their answer. The struct must have been filled from the
        /// controls first.
        /// </summary>
        private bool bTesterSelectionCatFacturesFrm(ref StruEtatsPriberel strEtatsPriberelArg, ref StruGestionEtatPriberel strGestionEtatPriberelArg)
        {
            bool bOk = true;
            if (strGestionEtatPriberelArg.bRechInFactures && ClassesDAO.ElementsFacturation01.bAllSelFactCatUnselectedWithStruSelProdCat(ref strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat) == true)
            {
                string szMessageBoite;
                szMessageBoite = "Vous n'avez sélectionné aucune catégorie pour les factures ";
                szMessageBoite = szMessageBoite + "(onglet : " + tabPageCategFactures.Text;
                szMessageBoite = szMessageBoite + ").\r\n";
                szMessageBoite = szMessageBoite + "Le montant facturé ne pourra être calculé pour cet état. \r\n";
                szMessageBoite = szMessageBoite + "Confirmez-vous l'édition de cet état ?";
                bOk = ClassesDAO.Library.bDialogMess(true, szMessageBoite, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No);
            }
            return bOk;
        }

        #endregion TabPageCategFactures

        #region ContextMenuStripModeRglt

        /// <summary>
        /// Shared print handler for the four output items. Nothing happens unless a node was
        /// right-clicked. If that node's report code differs from the selected node's, a message
        /// asks the user to select it, because the controls hold only the selected report's
        /// settings.
        /// </summary>
        private void contextMenuModeRgltFrm_Click(object sender, EventArgs e)
        {
            string szCodeChoixSortieLoc = "";

            if (ClassesDAO.CopyLibrary.bTesteIsNull(trvEtatsPriberel.Tag) == false)
            {
                StruEtatsPriberel strEtatsPriberelFrm = new StruEtatsPriberel(ArgumentsDAO, ClassesDAO);
                StruGestionEtatPriberel sruVarTmpGestionEtat = strRenvStruGestionEtatPriberelNodeSelected();
                StruGestionEtatPriberel sruVarTmpGestionEtatClick = (StruGestionEtatPriberel)((TreeNode)trvEtatsPriberel.Tag).Tag;

                if (ClassesDAO.CopyLibrary.szNullVide(sruVarTmpGestionEtatClick.szCodeEtat) != ClassesDAO.CopyLibrary.szNullVide(sruVarTmpGestionEtat.szCodeEtat))
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Sélectionner l'état à imprimer.", "Sage Gestion Cabinet Experts");
                    return;
                }

                // Reads the controls with the first flag true. The Validating handlers and the
                // load routine pass false here.
                TransfererDatasToStruEtatsPriberelFrm(ref strEtatsPriberelFrm, true, true);
                if (bTesterSelectionCatFacturesFrm(ref strEtatsPriberelFrm, ref sruVarTmpGestionEtat) == true)
                {
                    PreImpressionFrm(ref strEtatsPriberelFrm, ref sruVarTmpGestionEtat);
                    // The item Name set in InitialiseContextMenuStrip is the output code, one of
                    // "E", "I", "P" or "XL", and it is passed on in szCodeChoixSortie.
                    szCodeChoixSortieLoc = ((ToolStripMenuItem)sender).Name;
                    strEtatsPriberelFrm.szCodeChoixSortie = szCodeChoixSortieLoc;
                    ClassesDAO.EtatsFrmPriberel01.LancerEtatsBudgetsFromPriberelEtats01(ref strEtatsPriberelFrm, ref sruVarTmpGestionEtat);
                }
            }
        }

        /// <summary>
        /// Rebuilds the menu with four output items, all wired to contextMenuModeRgltFrm_Click.
        /// Clearing first keeps repeated calls from adding duplicate entries.
        /// </summary>
        private void InitialiseContextMenuStrip()
        {
            ToolStripMenuItem ToolStripMenuItemLoc;
            contextMenuModeRgltFrm.Items.Clear();

            // Add the items to the context menu.
            ToolStripMenuItemLoc = new ToolStripMenuItem();
            ToolStripMenuItemLoc.Name = "E"; //ecran
            ToolStripMenuItemLoc.Text = "Ecran";
            contextMenuModeRgltFrm.Items.Add(ToolStripMenuItemLoc);
            // Add the event handler.
            ToolStripMenuItemLoc.Click += new System.EventHandler(contextMenuModeRgltFrm_Click);

            ToolStripMenuItemLoc = new ToolStripMenuItem();
            ToolStripMenuItemLoc.Name = "I"; //imprimante
            ToolStripMenuItemLoc.Text = "Imprimante";
            contextMenuModeRgltFrm.Items.Add(ToolStripMenuItemLoc);
            // Add the event handler.
            ToolStripMenuItemLoc.Click += new System.EventHandler(contextMenuModeRgltFrm_Click);

            ToolStripMenuItemLoc = new ToolStripMenuItem();
            ToolStripMenuItemLoc.Name = "P"; //PDF
            ToolStripMenuItemLoc.Text = "Génération PDF";
            contextMenuModeRgltFrm.Items.Add(ToolStripMenuItemLoc);
            // Add the event handler.
            ToolStripMenuItemLoc.Click += new System.EventHandler(contextMenuModeRgltFrm_Click);

            ToolStripMenuItemLoc = new ToolStripMenuItem();
            ToolStripMenuItemLoc.Name = "XL"; //Excel
            ToolStripMenuItemLoc.Text = "Export vers Excel";
            contextMenuModeRgltFrm.Items.Add(ToolStripMenuItemLoc);
            // Add the event handler.
            ToolStripMenuItemLoc.Click += new System.EventHandler(contextMenuModeRgltFrm_Click);
        }

        #endregion ContextMenuStripModeRglt

        #region Sauvegarde Etats.

        /// <summary>
        /// True when gszCodeDossierPriberelFrm is empty after szNullVide. This single test gates
        /// both restoring and saving the DicoVal settings.
        /// </summary>
        private bool bTousDossiersConfondusFrm()
        {
            if (ClassesDAO.CopyLibrary.szNullVide(gszCodeDossierPriberelFrm) == "")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion Sauvegarde Etats.

        #region StruSelProdCat

        /// <summary>
        /// Copies the 22 invoice category checkboxes into strSelProdCat, one flag each, with
        /// bNullBoolean turning each reading into a plain bool. bTesterSelectionCatFacturesFrm
        /// passes these flags to the all-unselected check, so a category missing here counts as
        /// unselected there.
        /// </summary>
        private void LoadCategorieFacturesCheckedFrm(ref StruEtatsPriberel strEtatsPriberelArg)
        {
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactFO = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatFO, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactAC = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatAC, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactACFO = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatACFO, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactCO = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatCO, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactRC = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatRC, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactRF = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatRF, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactPR = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatPR, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactRA = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatRA, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactRAFO = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatRAFO, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactACBU = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatACBU, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactACLI = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatACLI, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactRABU = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatRABU, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactRALI = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatRALI, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactFD = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatFD, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactTP = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatTP, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactBU = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatBU, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactLI = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatLI, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactFM = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatFM, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactAN = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatAN, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactFOAC = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatFOAC, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactEXFOAC = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatEXFOAC, false));
            strEtatsPriberelArg.strEtatsPriberelValues.strSelProdCat.bSelFactEXTP = ClassesDAO.Library.bNullBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSelFactCatEXTP, false));
        }

        #endregion StruSelProdCat
    }
}
