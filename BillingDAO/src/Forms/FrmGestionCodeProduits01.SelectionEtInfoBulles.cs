/*
 * Drives the product-code form from its activity tree and its grid buttons. A tree selection is
 * first cleared against unsaved data. It is then rebuilt into a StruGestionProduit and routed to
 * the distance, dossier or product loaders. For products, LoadOnProduitAfterSelectFrm keys on the
 * category code, stores the node key and names in the form-wide gsz fields and sets
 * gEnumTypeDataSelectGestProd. Hover handlers attach balloon tooltips to the grid buttons. The
 * SaveOrRaz methods rebuild a StruGestProdLoadForm from the form and the current selection, hand
 * it with a save-or-reset choice to a ClassesDAO routine, and then refresh or flag the matching
 * grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BillingDAO.ConstantsTypes;


namespace BillingDAO.Forms
{
    public partial class FrmGestionCodeProduits01 : Form
    {
        /// <summary>
        /// Maps the selected tree entry to a form state by its category code in
        /// strCaf.vszCafCodeCategorie. Each recognised case first copies the node key, name and
        /// family name into gszKeyNodeSelect, gszNameNodeSelect and gszNameFamilleOfNodeSelect, and
        /// then sets gEnumTypeDataSelectGestProd. The struct is passed by ref, so the loaders
        /// called from here work on the caller's copy rather than a new one.
        /// </summary>
        private void LoadOnProduitAfterSelectFrm(ref StruGestionProduit strGestionProduitArg)
        {
            // The node is read before the switch and is only used by the TP upper-node branch,
            // which shows its text as the family name.
            TreeNode tvNodeTmp = trvActivites.SelectedNode;

            switch (strGestionProduitArg.strCaf.vszCafCodeCategorie)
            {
                // BU and LI have no family level in this switch: either code always sets its own
                // enum value and goes straight to the shared product loader, whatever the family
                // flags say.
                case "BU":
                    gszKeyNodeSelect = strGestionProduitArg.szKeyNode;
                    gszNameNodeSelect = strGestionProduitArg.szNameNodeSelect;
                    gszNameFamilleOfNodeSelect = strGestionProduitArg.szNameFamilleOfNodeSelect;

                    gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.BU;
                    LoadDatasAndControlsForProduitTPOrFD(ref strGestionProduitArg);
                    break;

                case "LI":
                    gszKeyNodeSelect = strGestionProduitArg.szKeyNode;
                    gszNameNodeSelect = strGestionProduitArg.szNameNodeSelect;
                    gszNameFamilleOfNodeSelect = strGestionProduitArg.szNameFamilleOfNodeSelect;

                    gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.LI;
                    LoadDatasAndControlsForProduitTPOrFD(ref strGestionProduitArg);
                    break;

                case "TP":
                    gszKeyNodeSelect = strGestionProduitArg.szKeyNode;
                    gszNameNodeSelect = strGestionProduitArg.szNameNodeSelect;
                    gszNameFamilleOfNodeSelect = strGestionProduitArg.szNameFamilleOfNodeSelect;

                    // Any one of the three flags makes this a family-level view on the TP family
                    // tab. With none of them set, the node is a TP product and takes the else
                    // branch to the product loader.
                    if (strGestionProduitArg.bEstNoeudSuperieur || strGestionProduitArg.bEstFamilleNonClasse || strGestionProduitArg.bEstFamille)
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.FamilleTP;

                        // The tab is shown first and then selected, the same order the tree
                        // handler uses for its own tabs.
                        AfficherTabPageFrm(ref clsTabFamilleTP);
                        onglet01.SelectTab(clsTabFamilleTP.tabPage);

                        // The three flag checks run one after another rather than as else-if. When
                        // several flags are set, the last matching block decides the field states.
                        // For example, bEstFamille and bEstNoeudSuperieur both true ends with the
                        // name field disabled and showing the node text.
                        if (strGestionProduitArg.bEstFamille)
                        {
                            txtNomFamilleTP.Enabled = true;
                            txtNomFamilleTP.Text = strGestionProduitArg.strFam.vszFamCodeFamille;
                            // The stored integer colour is turned into a Color by a library helper
                            // and shown as the background of the colour box.
                            txtCouleurFamilleTP.BackColor = ClassesDAO.Library.colorConvertIntegerToColor(strGestionProduitArg.strFam.vlFamCouleurProduit);
                            txtCouleurFamilleTP.Visible = true;
                            lblCouleurFamilleTP.Visible = true;
                        }
                        if (strGestionProduitArg.bEstFamilleNonClasse)
                        {
                            txtNomFamilleTP.Enabled = false;
                            txtNomFamilleTP.Text = "Non classé";
                            // Unclassified and upper-node entries have no colour of their own, so
                            // the box is reset to black. For the unclassified entry the box and
                            // its label are also hidden.
                            txtCouleurFamilleTP.BackColor = Color.Black;
                            txtCouleurFamilleTP.Visible = false;
                            lblCouleurFamilleTP.Visible = false;
                        }
                        if (strGestionProduitArg.bEstNoeudSuperieur == true)
                        {
                            txtNomFamilleTP.Enabled = false;
                            // The upper node has no family record, so its name comes from the tree
                            // node's text, read when the method started.
                            txtNomFamilleTP.Text = tvNodeTmp.Text;// Nom du centre
                            txtCouleurFamilleTP.BackColor = Color.Black;
                            txtCouleurFamilleTP.Visible = true;
                            lblCouleurFamilleTP.Visible = true;
                        }
                        // Read-only rights are checked last, so they override the Enabled = true
                        // set for a real family above.
                        if (gbDroitsLectureSeuleFrm)
                        {
                            txtNomFamilleTP.Enabled = false;
                        }
                    }
                    else // Si C'est ni un noeud supérieur, ni une famille NON CLASSE ni une famille => c'est un produit TP
                    {
                        // Plain TP products share the same loader as BU, LI and the other product
                        // kinds; only the enum value differs.
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.ProduitTP;
                        LoadDatasAndControlsForProduitTPOrFD(ref strGestionProduitArg);
                    }
                    break;

                case "FD":
                    gszKeyNodeSelect = strGestionProduitArg.szKeyNode;
                    gszNameNodeSelect = strGestionProduitArg.szNameNodeSelect;
                    gszNameFamilleOfNodeSelect = strGestionProduitArg.szNameFamilleOfNodeSelect;

                    // A family flagged as the upper node is excluded, so it gets neither the FD
                    // family tab nor editable fields from this block.
                    if (strGestionProduitArg.bEstFamille == true && strGestionProduitArg.bEstNoeudSuperieur == false)
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.FamilleFD;
                        AfficherTabPageFrm(ref clsTabFamilleFD);
                        txtNomFamilleFD.Text = strGestionProduitArg.strFam.vszFamCodeFamille;
                        // The stored integer flag passes through two library helpers to become the
                        // checkbox's CheckState.
                        chkFamFDAvecCompteAuxiliaire.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduitArg.strFam.viFamFDAvecCompteAuxiliaire));
                        txtNomFamilleFD.Enabled = true;
                        chkFamFDAvecCompteAuxiliaire.Enabled = true;
                        onglet01.SelectTab(clsTabFamilleFD.tabPage);
                    }
                    // This block is independent of the one above. An unclassified FD family sets
                    // the same enum value, locks both editors and shows "Non classé" as its name,
                    // and it neither shows nor selects a tab.
                    if (strGestionProduitArg.bEstFamilleNonClasse)
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.FamilleFD;
                        txtNomFamilleFD.Enabled = false;
                        chkFamFDAvecCompteAuxiliaire.Enabled = false;
                        txtNomFamilleFD.Text = "Non classé";
                    }

                    // Checked last, so a product flag overrides any family enum value assigned by
                    // the blocks above.
                    if (strGestionProduitArg.bEstProduit == true)
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.ProduitFD;
                        LoadDatasAndControlsForProduitTPOrFD(ref strGestionProduitArg);
                    }
                    break;

                // PACKNAM and the NAM, RC and RF codes below all share one shape. A product goes
                // to the shared loader with its Produit enum value. Anything else only records the
                // matching Famille value and loads nothing here.
                case "PACKNAM":
                    gszKeyNodeSelect = strGestionProduitArg.szKeyNode;
                    gszNameNodeSelect = strGestionProduitArg.szNameNodeSelect;
                    gszNameFamilleOfNodeSelect = strGestionProduitArg.szNameFamilleOfNodeSelect;

                    if (strGestionProduitArg.bEstProduit == true)
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.ProduitPACKNAM;
                        LoadDatasAndControlsForProduitTPOrFD(ref strGestionProduitArg);
                    }
                    else
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.FamillePACKNAM;
                    }
                    break;

                case "QUALITATIFNAM":
                    gszKeyNodeSelect = strGestionProduitArg.szKeyNode;
                    gszNameNodeSelect = strGestionProduitArg.szNameNodeSelect;
                    gszNameFamilleOfNodeSelect = strGestionProduitArg.szNameFamilleOfNodeSelect;

                    if (strGestionProduitArg.bEstProduit == true)
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.ProduitQUALITATIFNAM;
                        LoadDatasAndControlsForProduitTPOrFD(ref strGestionProduitArg);
                    }
                    else
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.FamilleQUALITATIFNAM;
                    }
                    break;

                case "ECRITURENAM":
                    gszKeyNodeSelect = strGestionProduitArg.szKeyNode;
                    gszNameNodeSelect = strGestionProduitArg.szNameNodeSelect;
                    gszNameFamilleOfNodeSelect = strGestionProduitArg.szNameFamilleOfNodeSelect;

                    if (strGestionProduitArg.bEstProduit == true)
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.ProduitECRITURENAM;
                        LoadDatasAndControlsForProduitTPOrFD(ref strGestionProduitArg);
                    }
                    else
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.FamilleECRITURENAM;
                    }
                    break;

                case "FACTURENAM":
                    gszKeyNodeSelect = strGestionProduitArg.szKeyNode;
                    gszNameNodeSelect = strGestionProduitArg.szNameNodeSelect;
                    gszNameFamilleOfNodeSelect = strGestionProduitArg.szNameFamilleOfNodeSelect;

                    if (strGestionProduitArg.bEstProduit == true)
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.ProduitFACTURENAM;
                        LoadDatasAndControlsForProduitTPOrFD(ref strGestionProduitArg);
                    }
                    else
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.FamilleFACTURENAM;
                    }
                    break;

                case "COEFFQUALITATNAM":
                    gszKeyNodeSelect = strGestionProduitArg.szKeyNode;
                    gszNameNodeSelect = strGestionProduitArg.szNameNodeSelect;
                    gszNameFamilleOfNodeSelect = strGestionProduitArg.szNameFamilleOfNodeSelect;

                    if (strGestionProduitArg.bEstProduit == true)
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.ProduitCOEFFQUALITATNAM;
                        LoadDatasAndControlsForProduitTPOrFD(ref strGestionProduitArg);
                    }
                    else
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.FamilleCOEFFQUALITATNAM;
                    }
                    break;

                case "RC":
                    gszKeyNodeSelect = strGestionProduitArg.szKeyNode;
                    gszNameNodeSelect = strGestionProduitArg.szNameNodeSelect;
                    gszNameFamilleOfNodeSelect = strGestionProduitArg.szNameFamilleOfNodeSelect;

                    if (strGestionProduitArg.bEstProduit == true)
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.ProduitRC;
                        LoadDatasAndControlsForProduitTPOrFD(ref strGestionProduitArg);
                    }
                    else
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.FamilleRC;
                    }
                    break;

                case "RF":
                    gszKeyNodeSelect = strGestionProduitArg.szKeyNode;
                    gszNameNodeSelect = strGestionProduitArg.szNameNodeSelect;
                    gszNameFamilleOfNodeSelect = strGestionProduitArg.szNameFamilleOfNodeSelect;

                    if (strGestionProduitArg.bEstProduit == true)
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.ProduitRF;
                        LoadDatasAndControlsForProduitTPOrFD(ref strGestionProduitArg);
                    }
                    else
                    {
                        gEnumTypeDataSelectGestProd = EnumTypeDataSelectGestProd.FamilleRF;
                    }
                    break;

                // Unknown category codes change nothing, not even the stored node key or the enum
                // value from the previous selection.
                default: break;
            }
        }

        /// <summary>
        /// Reacts to a change of tree selection. While gbLoadTreeViewFrm is set, the event is
        /// ignored entirely and no tab is hidden or loaded. Otherwise it asks whether the current
        /// data may be left, then rebuilds the selection struct and shows the tabs and data for
        /// that kind of node.
        /// </summary>
        private void trvActivites_AfterSelect(object sender, TreeViewEventArgs e)
        {
            bool bCancelCurrentActions;
            StruGestionProduit strGestionProduitTmp;

            if (gbLoadTreeViewFrm == false)
            {
                // With gbTrvAfterSelectFrm cleared, a selection only empties the tab area and
                // loads no data.
                if (gbTrvAfterSelectFrm == false)
                {
                    // On cache tous les onglets
                    HideAllOnglets();
                    return;
                }

                // If leaving is refused, the selection is put back on the earlier node and the
                // load for the new node is cancelled.
                if (bCanLeaveCurrentDataOnTreeViewFrm(EnumUserActionOnForm.changeSelection) == false)
                {
                    SetNodeSelectToPcdtFrm();
                    bCancelCurrentActions = true;
                }
                else
                {
                    bCancelCurrentActions = false;
                }

                // Loading is also skipped while gbTrvReselectPcdtFrm is set, even when leaving was
                // allowed.
                if (bCancelCurrentActions == false && gbTrvReselectPcdtFrm == false)
                {
                    // The struct is rebuilt from the tree on every selection rather than reused
                    // from the previous one.
                    strGestionProduitTmp = strRenvStruGestionProduitNodeSelected();

                    // Combos are refilled, all tabs are hidden and the grid-modified flags are
                    // reset before any tab is shown. This way the tab set and the change tracking
                    // start fresh for the new node.
                    LoadDbCombosCptSectAnaFDFrm();
                    HideAllOnglets();
                    SetFlagsDataGridModifiedToFalseFrm();
                    // Afficher les onglets en fonction de si c'est une DistanceKM, un Dossier ou un Produit
                    if (strGestionProduitTmp.bEstDistanceKM)
                    {
                        // Distance entries return here, before the dossier check, so they never
                        // reach LoadOnProduitAfterSelectFrm.
                        AfficherTabPageFrm(ref clsTabDistanceKM);
                        onglet01.SelectTab(clsTabDistanceKM.tabPage);
                        // The distance data is loaded before its site/dossier grid.
                        LoadDatasForDistanceKmFrm();
                        LoadGridDistKmSiteDossFrm();
                        return;
                    }
                    if (strGestionProduitTmp.bEstDossier)
                    {
                        // A dossier gets the history tab and its own loader. Every other node goes
                        // through the category switch above.
                        AfficherTabPageFrm(ref clsTabDatasHistoHdd01);
                        onglet01.SelectTab(clsTabDatasHistoHdd01.tabPage);
                        LoadDatasAndControlsForDossierFrm(ref strGestionProduitTmp);
                    }
                    else
                        LoadOnProduitAfterSelectFrm(ref strGestionProduitTmp);
                }
            }
        }

        /// <summary>
        /// Keeps the node under a right click in the tree's Tag and clears it for any other button.
        /// Code that reads trvActivites.Tag afterwards therefore sees null unless the last click on
        /// a node was a right click.
        /// </summary>
        private void trvActivites_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Mémoriser le noeud cliqué avec le bouton droit
            if (e.Button == MouseButtons.Right)
                trvActivites.Tag = e.Node;
            else
                trvActivites.Tag = null;
        }
    


        // Information bulle des icones de gestion du datagrid

        // Tarif volume
        private void cmdAjouterTarifTarifVolu_MouseHover(System.Object sender, System.EventArgs e)
        {
            // Adding and deleting rows use shared tooltip helpers on DataGridView01. Only this
            // grid's save button builds its own tooltip.
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }
        private void cmdSupprimerTarifTarifVolu_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }
        private void cmdSauverTarifTarifVolu_MouseHover(System.Object sender, System.EventArgs e)
        {
            // Each hover builds a new balloon ToolTip and attaches it to the hovered control.
            // AutomaticDelay of 150 derives the other delays: 150 ms before showing, 1500 ms
            // visible (ten times), and 30 ms to reshow between controls (one fifth).
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            ctlToolTip.ToolTipTitle = "Sauvegarder les données";
            ctlToolTip.AutomaticDelay = 150;

            // sender is cast to Control, so this handler only works when wired to a control's
            // event.
            ctlToolTip.SetToolTip((Control)sender, "Sauvegarder toutes les données par volume");
        }

        // Tarif dégressif
        private void cmdAjouterTarifTarifDegr_MouseHover(System.Object sender, System.EventArgs e)
        {
            // The degressive tariff grid reuses the same add and delete helpers as the volume
            // grid.
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }
        private void cmdSupprimerTarifTarifDegr_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }
        private void cmdSauverTarifTarifDegr_MouseHover(System.Object sender, System.EventArgs e)
        {
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            ctlToolTip.ToolTipTitle = "Sauvegarder les données";
            ctlToolTip.AutomaticDelay = 150;

            // Same tooltip as the volume save, with only the text changed to the degressive
            // tranches.
            ctlToolTip.SetToolTip((Control)sender, "Sauvegarder toutes les données par tranches dégressives");
        }
        
        // Period par volume
        private void cmdAjoutPeriodeTarifVolu_MouseHover(System.Object sender, System.EventArgs e)
        {
            // The period grids reuse the same shared add and delete helpers as the tariff grids.
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }
        private void cmdSupprPeriodeTarifVolu_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }
        private void cmdSauverPeriodeTarifVolu_MouseHover(System.Object sender, System.EventArgs e)
        {
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            ctlToolTip.ToolTipTitle = "Sauvegarder les données";
            ctlToolTip.AutomaticDelay = 150;

            // The period save tooltips repeat the texts of the tariff save buttons: by volume
            // here, and by degressive tranches below.
            ctlToolTip.SetToolTip((Control)sender, "Sauvegarder toutes les données par volume");
        }
       
        // Period dégressif
        private void cmdAjoutPeriodeTarifDegr_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }
        private void cmdSupprPeriodeTarifDegr_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }
        private void cmdSauverPeriodeTarifDegr_MouseHover(System.Object sender, System.EventArgs e)
        {
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            ctlToolTip.ToolTipTitle = "Sauvegarder les données";
            ctlToolTip.AutomaticDelay = 150;

            ctlToolTip.SetToolTip((Control)sender, "Sauvegarder toutes les données par tranches dégressives");
        }

        // Cout par Entité et par Dossier
        private void cmdAjoutPeriodeActiviteAllEntAllDos_MouseHover(System.Object sender, System.EventArgs e)
        {
            // Both add buttons, the one for all entities and dossiers and the one for a single
            // entity or dossier, share the same add-row helper.
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }
        private void cmdAjoutPeriodeActiviteEntDos_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }
        private void cmdSauverPeriodeActiviteAllEntAllDos_MouseHover(System.Object sender, System.EventArgs e)
        {
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            ctlToolTip.ToolTipTitle = "Sauvegarder les données";
            ctlToolTip.AutomaticDelay = 150;

            // Text for the grid that covers all entities and all dossiers together. Unlike the
            // per-entity save, it does not depend on the filter.
            ctlToolTip.SetToolTip((Control)sender, "Sauvegarder les données toutes entités et tous dossiers confondus");
        }
        private void cmdSauverPeriodeActiviteEntDos_MouseHover(System.Object sender, System.EventArgs e)
        {
            // The message depends on the main filter at hover time. With bVpfDatasForEntiteFrm
            // true it reads "Sauvegarder les tarifs de l'entité", otherwise "Sauvegarder les
            // tarifs du dossier".
            string szMsg;
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            ctlToolTip.ToolTipTitle = "Sauvegarder les données";
            ctlToolTip.AutomaticDelay = 150;

            szMsg = "Sauvegarder les tarifs ";
            // The text is built on each hover, so a filter change between two hovers changes what
            // the next tooltip says.
            if (gStrFiltrePrcp01.strFiltreDatasEntete.bVpfDatasForEntiteFrm == true) szMsg += "de l'entité";
            else szMsg += "du dossier";

            ctlToolTip.SetToolTip((Control)sender, szMsg);
        }
        private void cmdSupprPeriodeActiviteAllEntAllDos_MouseHover(System.Object sender, System.EventArgs e)
        {
            // Both delete buttons of the activity grids share the delete-row helper, like the add
            // buttons above.
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }
        private void cmdSupprPeriodeActiviteEntDos_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }

        // Activité pack
        private void cmdSupprActivitePack_MouseHover(System.Object sender, System.EventArgs e)
        {
            // The pack, production-regroupment and qualitative grids use shared helpers for
            // delete, add and save alike, so none of them builds its own tooltip.
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }
     
        private void cmdAjoutActivitePack_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdSauverActivitePack_MouseHover(System.Object sender, System.EventArgs e)
        {
            // Unlike the tariff and period grids, the save button here also uses a DataGridView01
            // helper.
            DataGridView01.infoBulleEnregistrerLignesTableau(sender, e);
        }

        // Activité prod ed report
        private void cmdSupprPrestationsProdRegrpt_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }
     
        private void cmdAjoutPrestationsProdRegrpt_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdSauverPrestationsProdRegrpt_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleEnregistrerLignesTableau(sender, e);
        }

        // Activité NAM Qualitat
        private void cmdSupprActiviteQualitat_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleSupprimerUneLigneTableau(sender, e);
        }
   
        private void cmdAjoutActiviteQualitat_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleAjouterUneLigneTableau(sender, e);
        }

        private void cmdSauverActiviteQualitat_MouseHover(System.Object sender, System.EventArgs e)
        {
            DataGridView01.infoBulleEnregistrerLignesTableau(sender, e);
        }

        // Autres
        private void cmdSauverProduitCategComptable_MouseHover(System.Object sender, System.EventArgs e)
        {
            // The next three tooltips concern the link between the product or discount and the
            // quote models. The check and uncheck buttons act on every row of that grid.
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            ctlToolTip.ToolTipTitle = "Sauvegarder les données";
            ctlToolTip.AutomaticDelay = 150;

            ctlToolTip.SetToolTip((Control)sender, "Sauvegarder le lien entre la prestation (ou la remise) et les modèles de devis");
        }
        private void cmdCheckProduitCategComptable_MouseHover(System.Object sender, System.EventArgs e)
        {
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            ctlToolTip.ToolTipTitle = "Cocher toutes les lignes du tableau";
            ctlToolTip.AutomaticDelay = 150;

            // The title describes the grid action (check all rows), while the text describes its
            // effect on the links.
            ctlToolTip.SetToolTip((Control)sender, "Activer le lien entre la prestation (ou la remise) et tous les modèles de devis");
        }
        private void cmdUncheckProduitCategComptable_MouseHover(System.Object sender, System.EventArgs e)
        {
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            ctlToolTip.ToolTipTitle = "Décocher toutes les lignes du tableau";
            ctlToolTip.AutomaticDelay = 150;

            ctlToolTip.SetToolTip((Control)sender, "Désactiver le lien entre la prestation (ou la remise) et tous les modèles de devis");
        }

        // Boutons de RAZ.
        private void cmdRazPeriodeTarifVolu_MouseHover(System.Object sender, System.EventArgs e)
        {
            // Reset tooltips put the group box caption in both the title and the text, read at
            // hover time. For example, a caption "Tarifs" gives the title "Supprimer les données
            // 'Tarifs'".
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            ctlToolTip.ToolTipTitle = "Supprimer les données '" + grpDataGridsTarifVolu.Text + "'";
            ctlToolTip.AutomaticDelay = 150;

            ctlToolTip.SetToolTip((Control)sender, "Supprimer toutes les données '" + grpDataGridsTarifVolu.Text + "'");
        }
        private void cmdRazPeriodeTarifDegr_MouseHover(System.Object sender, System.EventArgs e)
        {
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            // Same pattern for the degressive grid, named from grpDataGridsTarifDegr.
            ctlToolTip.ToolTipTitle = "Supprimer les données '" + grpDataGridsTarifDegr.Text + "'";
            ctlToolTip.AutomaticDelay = 150;

            ctlToolTip.SetToolTip((Control)sender, "Supprimer toutes les données '" + grpDataGridsTarifDegr.Text + "'");
        }
        private void cmdRazPeriodeActiviteEntDos_MouseHover(System.Object sender, System.EventArgs e)
        {
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            // Per-entity or per-dossier activity grid, named from its own group box.
            ctlToolTip.ToolTipTitle = "Supprimer les données '" + grpTarifActiviteEntDos.Text + "'";
            ctlToolTip.AutomaticDelay = 150;

            ctlToolTip.SetToolTip((Control)sender, "Supprimer toutes les données '" + grpTarifActiviteEntDos.Text + "'");
        }
        private void cmdRazPeriodeActiviteAllEntAllDos_MouseHover(System.Object sender, System.EventArgs e)
        {
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            ctlToolTip.ToolTipTitle = "Supprimer les données '" + grpTarifActiviteAllEntAllDos.Text + "'";
            ctlToolTip.AutomaticDelay = 150;

            ctlToolTip.SetToolTip((Control)sender, "Supprimer toutes les données '" + grpTarifActiviteAllEntAllDos.Text + "'");
        }
        private void cmdRazGridDistKmSiteDoss_MouseHover(System.Object sender, System.EventArgs e)
        {
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            // Distance-by-site grid, named from grpGridDistKmSiteDoss.
            ctlToolTip.ToolTipTitle = "Supprimer les données '" + grpGridDistKmSiteDoss.Text + "'";
            ctlToolTip.AutomaticDelay = 150;

            ctlToolTip.SetToolTip((Control)sender, "Supprimer toutes les données '" + grpGridDistKmSiteDoss.Text + "'");
        }
        private void cmdRazPeriodeHistoDos_MouseHover(System.Object sender, System.EventArgs e)
        {
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            // Dossier history grid, named from grpDatasHistoDossier.
            ctlToolTip.ToolTipTitle = "Supprimer les données '" + grpDatasHistoDossier.Text + "'";
            ctlToolTip.AutomaticDelay = 150;

            ctlToolTip.SetToolTip((Control)sender, "Supprimer toutes les données '" + grpDatasHistoDossier.Text + "'");
        }
        private void cmdRazActivitePack_MouseHover(System.Object sender, System.EventArgs e)
        {
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            // Pack grid, named from grpGridPrestationsPack.
            ctlToolTip.ToolTipTitle = "Supprimer les données '" + grpGridPrestationsPack.Text + "'";
            ctlToolTip.AutomaticDelay = 150;

            ctlToolTip.SetToolTip((Control)sender, "Supprimer toutes les données '" + grpGridPrestationsPack.Text + "'");
        }
        private void cmdRazActiviteQualitat_MouseHover(System.Object sender, System.EventArgs e)
        {
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            // Qualitative grid, named from grpPrestationsQualitat.
            ctlToolTip.ToolTipTitle = "Supprimer les données '" + grpPrestationsQualitat.Text + "'";
            ctlToolTip.AutomaticDelay = 150;

            ctlToolTip.SetToolTip((Control)sender, "Supprimer toutes les données '" + grpPrestationsQualitat.Text + "'");
        }
        private void cmdRazPrestationsProdRegrpt_MouseHover(System.Object sender, System.EventArgs e)
        {
            ToolTip ctlToolTip = new ToolTip();

            ctlToolTip.IsBalloon = true;
            // Production-regroupment grid, named from grpPrestationsProdRegrpt.
            ctlToolTip.ToolTipTitle = "Supprimer les données '" + grpPrestationsProdRegrpt.Text + "'";
            ctlToolTip.AutomaticDelay = 150;

            ctlToolTip.SetToolTip((Control)sender, "Supprimer toutes les données '" + grpPrestationsProdRegrpt.Text + "'");
        }


        // Enregistrer ou raz => Pour eviter les doublons de code
        private void SaveOrRazActivitePackFrm(EnumSaveRazDataGrid enumSaveRazDataGridArg)
        {
            // One method serves the pack grid for both save and reset; only enumSaveRazDataGridArg
            // differs between the two paths.
            StruGestProdLoadForm strRenvGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            StruGestionProduit strGestionProduitTmp;
            // The selection struct is read fresh from the tree, so the write applies to the node
            // currently selected.
            strGestionProduitTmp = strRenvStruGestionProduitNodeSelected();
            // Initialize is called before the two transfers fill the struct, first with form-wide
            // data and then with the selected product's data.
            strRenvGestProdLoadForm.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strRenvGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strRenvGestProdLoadForm, ref strGestionProduitTmp);

            // The DAO routine receives the save-or-reset choice unchanged and reports through
            // bTableauSauvegarde on the struct.
            ClassesDAO.GestionCodeProduit06.EnregistrerDatasTableauPrestationsPack(ref strRenvGestProdLoadForm, ref strGestionProduitTmp, enumSaveRazDataGridArg);
            // The history grid is reloaded only when bTableauSauvegarde is true; otherwise the
            // grid keeps what is on screen.
            if (strRenvGestProdLoadForm.bTableauSauvegarde) LoadDataGridHistoriquePrestationsPackFrm(ref strRenvGestProdLoadForm, ref strGestionProduitTmp);
        }
        /// <summary>
        /// Same steps as the pack version, routed to GestionCodeProduit09 and the
        /// production-regroupment history grid.
        /// </summary>
        private void SaveOrRazPrestationsProdRegrptFrm(EnumSaveRazDataGrid enumSaveRazDataGridArg)
        {
            StruGestProdLoadForm strRenvGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            StruGestionProduit strGestionProduitTmp;
            strGestionProduitTmp = strRenvStruGestionProduitNodeSelected();
            strRenvGestProdLoadForm.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strRenvGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strRenvGestProdLoadForm, ref strGestionProduitTmp);

            ClassesDAO.GestionCodeProduit09.EnregistrerDatasTableauPrestationsProdRegrpt(ref strRenvGestProdLoadForm, ref strGestionProduitTmp, enumSaveRazDataGridArg);
            if (strRenvGestProdLoadForm.bTableauSauvegarde) LoadDataGridHistoriquePrestationsProdRegrptFrm(ref strRenvGestProdLoadForm, ref strGestionProduitTmp);
        }

        /// <summary>
        /// Same steps for the qualitative grid, routed to GestionCodeProduit05.
        /// </summary>
        private void SaveOrRazActiviteQualitatFrm(EnumSaveRazDataGrid enumSaveRazDataGridArg)
        {
            StruGestProdLoadForm strRenvGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            StruGestionProduit strGestionProduitTmp;
            strGestionProduitTmp = strRenvStruGestionProduitNodeSelected();
            strRenvGestProdLoadForm.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strRenvGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strRenvGestProdLoadForm, ref strGestionProduitTmp);

            ClassesDAO.GestionCodeProduit05.EnregistrerDatasTableauPrestationsQualitat(ref strRenvGestProdLoadForm, ref strGestionProduitTmp, enumSaveRazDataGridArg);
            if (strRenvGestProdLoadForm.bTableauSauvegarde) LoadDataGridHistoriquePrestationsQualitatFrm(ref strRenvGestProdLoadForm, ref strGestionProduitTmp);
        }

        /// <summary>
        /// Unlike the three methods above, success here is the DAO routine's return value rather
        /// than a field on the struct.
        /// </summary>
        private void SaveOrRazPeriodeActiviteAllEntAllDosFrm(EnumSaveRazDataGrid enumSaveRazDataGridArg)
        {
            StruGestProdLoadForm strRenvGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            StruGestionProduit strGestionProduitTmp;
            strGestionProduitTmp = strRenvStruGestionProduitNodeSelected();
            strRenvGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strRenvGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strRenvGestProdLoadForm, ref strGestionProduitTmp);

            if (ClassesDAO.GestionCodeProduit14.bEnregistrerTableauAllEntAllDosInVap(ref strRenvGestProdLoadForm, enumSaveRazDataGridArg))
            {
                // On success, the all-entity grid's modified flags are set through
                // SetFlagsDataGridModifiedFromDataGridFrm with ToTrue.
                SetFlagsDataGridModifiedFromDataGridFrm(ref strRenvGestProdLoadForm, EnumGridGestProd.ActiviteAllEntAllDos, EnumSetFlagDataGrid.ToTrue);
                // Only a reset reloads the grid from the store. After a plain save, the rows on
                // screen are left as they are.
                if (enumSaveRazDataGridArg == EnumSaveRazDataGrid.Raz)
                {
                    LoadDataGridTarifActiviteAllEntAllDosFrm(ref strRenvGestProdLoadForm, ref strGestionProduitTmp);
                }
            }
        }
        /// <summary>
        /// Same shape as the all-entity version, for the per-entity or per-dossier grid via
        /// GestionCodeProduit03.
        /// </summary>
        private void SaveOrRazPeriodeActiviteEntDosFrm(EnumSaveRazDataGrid enumSaveRazDataGridArg)
        {
            StruGestProdLoadForm strRenvGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            StruGestionProduit strGestionProduitTmp;
            strGestionProduitTmp = strRenvStruGestionProduitNodeSelected();
            strRenvGestProdLoadForm.Initialize();
            TransfererDatasToStruGestProdLoadFrm(ref strRenvGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strRenvGestProdLoadForm, ref strGestionProduitTmp);

            if (ClassesDAO.GestionCodeProduit03.bEnregistrerTableauEntDosInVpfVpeVpl(ref strRenvGestProdLoadForm, enumSaveRazDataGridArg))
            {
                // The flags are set for the EntDos grid only, leaving the all-entity grid's flags
                // untouched.
                SetFlagsDataGridModifiedFromDataGridFrm(ref strRenvGestProdLoadForm, EnumGridGestProd.ActiviteEntDos, EnumSetFlagDataGrid.ToTrue);
                if (enumSaveRazDataGridArg == EnumSaveRazDataGrid.Raz)
                {
                    LoadDataGridTarifActiviteEntDosFrm(ref strRenvGestProdLoadForm, ref strGestionProduitTmp);
                }
            }
        }

        /// <summary>
        /// Same shape for the dossier history grid via GestionCodeProduit07. A reset reloads just
        /// that dossier's history.
        /// </summary>
        private void SaveOrRazPeriodeHistoDosFrm(EnumSaveRazDataGrid enumSaveRazDataGridArg)
        {
            StruGestProdLoadForm strRenvGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            StruGestionProduit strGestionProduitTmp;
            strGestionProduitTmp = strRenvStruGestionProduitNodeSelected();
            strRenvGestProdLoadForm.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strRenvGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strRenvGestProdLoadForm, ref strGestionProduitTmp);

            if (ClassesDAO.GestionCodeProduit07.bEnregistrerDatasPeriodeHistoDossier(ref strRenvGestProdLoadForm, enumSaveRazDataGridArg))
            {
                SetFlagsDataGridModifiedFromDataGridFrm(ref strRenvGestProdLoadForm, EnumGridGestProd.DataHistoDos, EnumSetFlagDataGrid.ToTrue);
                if (enumSaveRazDataGridArg == EnumSaveRazDataGrid.Raz)
                {
                    LoadDataGridHistoOneDossierFrm(ref strRenvGestProdLoadForm, ref strGestionProduitTmp);
                }
            }
        }
 
        /// <summary>
        /// Each save click passes Save to its shared method; Raz is the other path through the same
        /// code.
        /// </summary>
        private void cmdSauverActivitePack_Click(System.Object sender, System.EventArgs e)
        {
            SaveOrRazActivitePackFrm(EnumSaveRazDataGrid.Save);
        }
        private void cmdSauverPrestationsProdRegrpt_Click(System.Object sender, System.EventArgs e)
        {
            SaveOrRazPrestationsProdRegrptFrm(EnumSaveRazDataGrid.Save);
        }
        private void cmdSauverActiviteQualitat_Click(System.Object sender, System.EventArgs e)
        {
            SaveOrRazActiviteQualitatFrm(EnumSaveRazDataGrid.Save);
        }
        private void cmdSauverPeriodeActiviteAllEntAllDos_Click(System.Object sender, System.EventArgs e)
        {
            // For the all-entity grid, Save only sets the modified flags on success and does not
            // reload the grid.
            SaveOrRazPeriodeActiviteAllEntAllDosFrm(EnumSaveRazDataGrid.Save);
        }
    }

}
