/*
 * Runs the product tree side of the product-code form. It validates the product panel, handles the
 * tree's context menu, renames a product code, fills the dossier or entity header, and decides
 * whether unsaved grid edits may be left. Each context-menu command first checks that the node
 * kept in the tree's Tag matches the selected node. It then opens a modal grid or report dialog
 * set to that node's category and family codes, or calls an add or delete routine on ClassesDAO,
 * and reloads the tree when the dialog or routine reports a change. Each record lookup runs
 * between an open and a close of the database. Before the selection moves, pending row edits are
 * pushed through their handlers and the user is asked to confirm if modified flags remain, except
 * during a programmatic reselection marked by gbTrvReselectPcdtFrm.
 */
using System;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using Microsoft.VisualBasic.CompilerServices;
using BillingDAO.Tables;
using Microsoft.VisualBasic;

namespace BillingDAO.Forms
{
    public partial class FrmGestionCodeProduits01 : Form
    {
        #region controlProduit

        /// <summary>
        /// Save step for the product panel when it loses focus. It only succeeds when
        /// bEnregistrerOneProductTPFDFrm reports a successful save.
        /// </summary>
        private void controlProduitTPFD_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!bEnregistrerOneProductTPFDFrm())
            {
                // Setting Cancel to true keeps focus on the control, so the user cannot move on
                // while the save fails.
                e.Cancel = true;
                return;
            }
            else
            {
                e.Cancel = false;
            }
        }


        #endregion

        #region traitementCategorieFamilleProduit

        /// <summary>
        /// Builds both structures needed to act on one category. Both are reset, filled with the
        /// form's current data, and then given the category-family record found by the code passed
        /// in. The order matters: the record lookup must run while the database is open, and the
        /// final transfer needs the category record already loaded.
        /// </summary>
        private void PreparerStruBeforeAddOrSupprFrm(ref ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref ConstantsTypes.StruGestionProduit strGestionProduitArg, string szCodeCategorieArg)
        {
            strGestionProduitArg.Initialize();
            strGestProdLoadFormArg.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadFormArg);

            // The lookup below needs this connection, and the connection is closed right after it.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            strGestionProduitArg.strCaf.vszCafCodeCategorie = szCodeCategorieArg;
            // The code is written into the category part before the search because the search uses
            // it as its key.
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strGestProdLoadFormArg.strArg, strGestionProduitArg.strCaf);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);

            // Copies the category now held in strGestionProduitArg into the load structure that
            // the add and delete routines receive.
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadFormArg, ref strGestionProduitArg);
        }

        /// <summary>
        /// Adds a family under the given category through GestionCodeProduit02. The tree is
        /// reloaded only when that call returns true, so a refused or failed add leaves the tree as
        /// it was.
        /// </summary>
        private void AjouterFamilleFrm(string szCodeCategorieArg)
        {
            ConstantsTypes.StruGestProdLoadForm strGestProdLoadForm;
            ConstantsTypes.StruGestionProduit strGestionProduit;

            strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            strGestionProduit = new ConstantsTypes.StruGestionProduit(ArgumentsDAO, ClassesDAO);

            PreparerStruBeforeAddOrSupprFrm(ref strGestProdLoadForm, ref strGestionProduit, szCodeCategorieArg);

            // The structure goes in by ref, so changes made by the add routine are what the tree
            // reload sees.
            if (ClassesDAO.GestionCodeProduit02.bAjoutFamilleGestionCodeProduit(ref strGestProdLoadForm))
            {
                LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref strGestProdLoadForm, false);
                trvActivites.Refresh();
            }
        }

        /// <summary>
        /// Opens the grid dialog in product-rename mode for the whole category. The family code is
        /// null and the upper-level flag is true, so the dialog works on the category rather than a
        /// single family.
        /// </summary>
        private void RenommerProduitsFrm(string szCodeCategorieArg)
        {
            ConstantsTypes.StruGestProdLoadForm strGestProdLoadForm;
            ConstantsTypes.StruGestionProduit strGestionProduit;

            strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            strGestionProduit = new ConstantsTypes.StruGestionProduit(ArgumentsDAO, ClassesDAO);

            PreparerStruBeforeAddOrSupprFrm(ref strGestProdLoadForm, ref strGestionProduit, szCodeCategorieArg);

            // The category comes from the structure that PreparerStruBeforeAddOrSupprFrm just
            // filled, not from the argument directly, so it is the code as stored in the category
            // record.
            FrmGridGener01 frm = new FrmGridGener01(ArgumentsDAO, ClassesDAO)
            {
                gszCategorieProduit = strGestionProduit.strCaf.vszCafCodeCategorie,
                gbNiveauSuperieurArbre = true,
                gszCodeFamille = null,
                gszTypeTraitement = "RENAME_PRODUITS"
            };
            frm.ShowDialog();

            // The tree is reloaded only when the dialog reports that at least one product was
            // renamed; closing it without changes costs no reload.
            if (frm.gbProduitRenomme)
            {
                LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref strGestProdLoadForm, false);
                trvActivites.Refresh();
            }
        }

        /// <summary>
        /// Same flow as RenommerProduitsFrm, but in product-delete mode. The tree is reloaded only
        /// when the dialog reports a deletion.
        /// </summary>
        private void SupprimerProduitsFrm(string szCodeCategorieArg)
        {
            ConstantsTypes.StruGestProdLoadForm strGestProdLoadForm;
            ConstantsTypes.StruGestionProduit strGestionProduit;

            strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            strGestionProduit = new ConstantsTypes.StruGestionProduit(ArgumentsDAO, ClassesDAO);

            PreparerStruBeforeAddOrSupprFrm(ref strGestProdLoadForm, ref strGestionProduit, szCodeCategorieArg);

            FrmGridGener01 frm = new FrmGridGener01(ArgumentsDAO, ClassesDAO)
            {
                gszCategorieProduit = strGestionProduit.strCaf.vszCafCodeCategorie,                
                gbNiveauSuperieurArbre = true,
                gszCodeFamille = null,
                gszTypeTraitement = "SUPPR_PRODUITS"
            };
            frm.ShowDialog();

            // gbProduitSupprime is read after ShowDialog returns, so it reflects what the user did
            // in the modal dialog.
            if (frm.gbProduitSupprime)
            {
                LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref strGestProdLoadForm, false);
                trvActivites.Refresh();
            }
        }

        /// <summary>
        /// Single click handler for every item of the product tree context menu, dispatched on the
        /// menu item's Name. It runs only when the tree's Tag holds a node and that node matches
        /// the selected one; otherwise it shows a message or does nothing.
        /// </summary>
        private void contextMenuTPNiv01Frm_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGestProdLoadForm strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGestionProduit strGestionProduit = new ConstantsTypes.StruGestionProduit(ArgumentsDAO, ClassesDAO);
            ConstantsTypes.StruGestionProduit strGestionProduitForTreeView = new ConstantsTypes.StruGestionProduit(ArgumentsDAO, ClassesDAO);
            TableProduits tbaProduits = new TableProduits();
            TableProduitTer tbaProduitTerrain = new TableProduitTer();
            TableProduitAutre tbaProduitAutre = new TableProduitAutre();

            bool bCtrlSelectMenu = true;

            // A null Tag means no node was recorded for the menu, so every command is skipped.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(trvActivites.Tag))
            {
                bCtrlSelectMenu = false;
            }

            if (bCtrlSelectMenu)
            {
                // The tree's Tag is expected to hold a TreeNode whose own Tag is a
                // StruGestionProduit; that is compared with the structure of the currently
                // selected node.
                strGestionProduitForTreeView = (ConstantsTypes.StruGestionProduit)((TreeNode)trvActivites.Tag).Tag;
                strGestionProduit = strRenvStruGestionProduitNodeSelected();

                // If the recorded node and the selected node differ, the user is told which level
                // to select and nothing runs. This stops a command from acting on a node other
                // than the one it was opened for.
                if (strGestionProduit.bTestIfNodeDifferent(ref strGestionProduitForTreeView))
                {
                    string szMess = "Sélectionner ";

                    // The text depends on whether the recorded node is a family or a top-level
                    // category, giving "Sélectionner la famille." or "Sélectionner la catégorie.".
                    if (strGestionProduitForTreeView.bEstFamille)
                    {
                        szMess += "la famille";
                    }
                    if (strGestionProduitForTreeView.bEstNoeudSuperieur)
                    {
                        szMess += "la catégorie";
                    }

                    szMess += ".";

                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    bCtrlSelectMenu = false;
                }
            }

            if (bCtrlSelectMenu)
            {
                // The load structure is reset and filled from the form only after the checks pass;
                // each case below reads from it or passes it on.
                strGestProdLoadForm.Initialize();

                TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);

                // The menu item's Name selects the command, so renaming a ToolStripMenuItem in the
                // designer stops its case from matching, and the click then does nothing.
                switch (((ToolStripMenuItem)sender).Name)
                {
                    #region menuAjoutPresta

                    // Delegates to AjouterFamilleFrm, which builds its own structures from the
                    // category code and does not use strGestProdLoadForm.
                    case "ajoutFamille":

                        AjouterFamilleFrm(strGestionProduit.strCaf.vszCafCodeCategorie);

                        break;

                    #endregion

                    #region menuRptRecapActivite

                    // Both report entries open the same report form and differ only in
                    // gszTypeEtat. The entity or dossier caption comes from
                    // szRenvLibelleDonneesAffecteesFOAC on the load structure filled above.
                    case "imprimerListeActivitesSimple":
                        FrmRptListeActivites01 frmListeActivitesSimple = new FrmRptListeActivites01(ArgumentsDAO, ClassesDAO)
                        {
                            gbNiveauSuperieurArbre = strGestionProduit.bEstNoeudSuperieur,
                            gszCodeFamille = strGestionProduit.strFam.vszFamCodeFamille,
                            gszCodeCategorie = strGestionProduit.strCaf.vszCafCodeCategorie,
                            gszTypeEtat = "RptListeActivitesSimple01",
                            gszParamEntiteDossierCourant = ClassesDAO.GestionCodeProduit01.szRenvLibelleDonneesAffecteesFOAC(ref strGestProdLoadForm, true, true)
                        };

                        frmListeActivitesSimple.ShowDialog();
                        break;

                    case "imprimerListeActivitesComplet":
                        FrmRptListeActivites01 frmListeActivitesComplet = new FrmRptListeActivites01(ArgumentsDAO, ClassesDAO)
                        {
                            gbNiveauSuperieurArbre = strGestionProduit.bEstNoeudSuperieur,
                            gszCodeFamille = strGestionProduit.strFam.vszFamCodeFamille,
                            gszCodeCategorie = strGestionProduit.strCaf.vszCafCodeCategorie,
                            gszTypeEtat = "RptListeActivitesComplet01",
                            gszParamEntiteDossierCourant = ClassesDAO.GestionCodeProduit01.szRenvLibelleDonneesAffecteesFOAC(ref strGestProdLoadForm, true, true)
                        };

                        frmListeActivitesComplet.ShowDialog();
                        break;

                    #endregion

                    #region menuAnnexProdsRafColEnt

                    // The two annex commands open the grid dialog with the selected node's level,
                    // family and category, and do not refresh the tree afterwards.
                    case "renseignerDonneesPourDevisPM":
                        FrmGridGener01 frmRensColEntRef =  new FrmGridGener01(ArgumentsDAO, ClassesDAO){
                            gbNiveauSuperieurArbre = strGestionProduit.bEstNoeudSuperieur,
                            gszCodeFamille = strGestionProduit.strFam.vszFamCodeFamille,
                            gszCodeCategorie = strGestionProduit.strCaf.vszCafCodeCategorie,
                            gszTypeTraitement = "ANNEXER_PRODUITS_DEVISPM"
                        };

                        frmRensColEntRef.ShowDialog();

                        break;

                    case "annexerRafaleLettreMission":

                        FrmGridGener01 frmAnnexProdRafale = new FrmGridGener01(ArgumentsDAO, ClassesDAO)
                        {
                            gbNiveauSuperieurArbre = strGestionProduit.bEstNoeudSuperieur,
                            gszCodeFamille = strGestionProduit.strFam.vszFamCodeFamille,
                            gszCodeCategorie = strGestionProduit.strCaf.vszCafCodeCategorie,
                            gszTypeTraitement = "ANNEXER_PRODUITS_LM"
                        };
                        frmAnnexProdRafale.ShowDialog();

                        break;

                    // Unlike SupprimerProduitsFrm, this passes the selected node's own level and
                    // family code, so the deletion can be limited to one family.
                    case "supprimerProduits":

                        FrmGridGener01 frmSupprActivite = new FrmGridGener01(ArgumentsDAO, ClassesDAO)
                        {
                            gszCategorieProduit = strGestionProduit.strCaf.vszCafCodeCategorie,
                            gbNiveauSuperieurArbre = strGestionProduit.bEstNoeudSuperieur,
                            gszCodeFamille = strGestionProduit.strFam.vszFamCodeFamille,
                            gszTypeTraitement = "SUPPR_PRODUITS"
                        };
                        frmSupprActivite.ShowDialog();

                        if (frmSupprActivite.gbProduitSupprime)
                        {
                            LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref strGestProdLoadForm, false);
                            trvActivites.Refresh();
                        }

                        break;

                    // No family code is passed here, so the dialog works on the families of the
                    // category given in gszCategorieProduit.
                    case "supprimerFamilles":

                        FrmGridGener01 frmSupprFamille = new FrmGridGener01(ArgumentsDAO, ClassesDAO)
                        {
                            gszCategorieProduit = strGestionProduit.strCaf.vszCafCodeCategorie,
                            gbNiveauSuperieurArbre = strGestionProduit.bEstNoeudSuperieur,
                            gszTypeTraitement = "SUPPR_FAMILLES"
                        };
                        frmSupprFamille.ShowDialog();
                        
                        // The tree is reloaded only when the dialog reports that a family was
                        // removed.
                        if (frmSupprFamille.gbFamilleSupprimee)
                        {
                            LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref strGestProdLoadForm, false);
                            trvActivites.Refresh();
                        }
                        break;

                    case "renommerProduits":

                        FrmGridGener01 frmRenommerActivite = new FrmGridGener01(ArgumentsDAO, ClassesDAO)
                        {
                            gszCategorieProduit = strGestionProduit.strCaf.vszCafCodeCategorie,
                            gbNiveauSuperieurArbre = strGestionProduit.bEstNoeudSuperieur,
                            gszCodeFamille = strGestionProduit.strFam.vszFamCodeFamille,
                            gszTypeTraitement = "RENAME_PRODUITS"
                        };
                        frmRenommerActivite.ShowDialog();

                        if (frmRenommerActivite.gbProduitRenomme)
                        {
                            LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref strGestProdLoadForm, false);
                            trvActivites.Refresh();
                        }

                        break;

                    case "archiverReactiverActivites":

                        FrmGridGener01 frmArchReactActivites = new FrmGridGener01(ArgumentsDAO, ClassesDAO)
                        {
                            gbNiveauSuperieurArbre = strGestionProduit.bEstNoeudSuperieur,
                            gszCodeFamille = strGestionProduit.strFam.vszFamCodeFamille,
                            gszCategorieProduit = strGestionProduit.strCaf.vszCafCodeCategorie,
                            gszTypeTraitement = "VERR_ARCH_ACTIVITES"
                        };
                        frmArchReactActivites.ShowDialog();

                        break;

                    #endregion

                    #region menuAjoutDelActivite

                    // The selected family is copied into the load structure first, because the
                    // delete routine reads its target from that structure.
                    case "supprimerUneFamille":

                        TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadForm, ref strGestionProduit);

                        if (ClassesDAO.GestionCodeProduit02.bSuppressionFamilleGestionCodeProduit(ref strGestProdLoadForm))
                        {
                            LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref strGestProdLoadForm, false);
                            trvActivites.Refresh();
                        }

                        break;

                    // After a successful add, the new product is looked up by the record number
                    // the add routine stores in vlNoEnregPrdAdded, and its node is selected in the
                    // reloaded tree.
                    case "ajoutProduit":

                        TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadForm, ref strGestionProduit);

                        if (ClassesDAO.GestionCodeProduit02.bAjoutProduitGestionCodeProduitWithStruGestProdLoadForm(ref strGestProdLoadForm))
                        {
                            LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref strGestProdLoadForm, false);
                            trvActivites.Refresh();

                            // The tree reload above has already run, so this lookup opens its own
                            // connection and closes it right after.
                            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadForm.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                            tbaProduits.vlPrdNoEnreg = strGestProdLoadForm.vlNoEnregPrdAdded;
                            // bCtrlSelectMenu is reused to hold the lookup result; the node is
                            // selected only when the new product's record was found.
                            bCtrlSelectMenu = ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strGestProdLoadForm.strArg, tbaProduits, tbaProduitTerrain, tbaProduitAutre);
                            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadForm.strArg.strTbaSql);

                            if (bCtrlSelectMenu)
                            {
                                // The node key is built from the product record, so the reloaded
                                // tree must use the same key scheme for the search to find the
                                // node.
                                trvActivites.SelectedNode = TreeView01.nodeRechNodeOnTreeView(ref trvActivites, ClassesDAO.GestionCodeProduit01.szRenvCodeNoeudForOneProduit(ref tbaProduits));
                            }
                        }

                        break;

                    // Product deletion uses a dedicated dialog that gets the record numbers of the
                    // selected category and family rather than their codes.
                    case "supprimerProduit":

                        TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadForm, ref strGestionProduit);

                        FrmSupprProduit01 frmSupprProduit = new FrmSupprProduit01(ArgumentsDAO, ClassesDAO)
                        {
                            glNoEnregCafFrm = strGestionProduit.strCaf.vlCafNoEnreg,
                            glNoEnregFamFrm = strGestionProduit.strFam.vlFamNoEnreg,

                            gviChoixLettreMissionFrm = 3,
                            gviChoixVerrouProduitFrm = 3
                        };
                        frmSupprProduit.ShowDialog();

                        // The tree is reloaded only if the dialog reports that a product was
                        // deleted.
                        if (frmSupprProduit.gbProduitSupprimeResFrm)
                        {
                            LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref strGestProdLoadForm, false);
                            trvActivites.Refresh();
                        }
                        
                        break;

                    #endregion 

                    #region menuFraisEtDebours

                    // Prints with the simple activity list report, but with the upper-level flag
                    // forced to false whatever level is selected.
                    case "imprimerFraisEtDebours":

                        FrmRptListeActivites01 frmListeFraisEtDebours = new FrmRptListeActivites01(ArgumentsDAO, ClassesDAO)
                        {
                            gbNiveauSuperieurArbre = false,
                            gszCodeFamille = strGestionProduit.strFam.vszFamCodeFamille,
                            gszCodeCategorie = strGestionProduit.strCaf.vszCafCodeCategorie,
                            gszTypeEtat = "RptListeActivitesSimple01",
                            gszParamEntiteDossierCourant = ClassesDAO.GestionCodeProduit01.szRenvLibelleDonneesAffecteesFOAC(ref strGestProdLoadForm, true, true)
                        };

                        frmListeFraisEtDebours.ShowDialog();
                        break;


                    // The accounting and archive commands for costs and disbursements only open
                    // the grid dialog; the tree is not reloaded after them.
                    case "comptabiliserFraisEtDeboursCptAux":

                        FrmGridGener01 frmComptabiliserDepense = new FrmGridGener01(ArgumentsDAO, ClassesDAO)
                        {
                            gbNiveauSuperieurArbre = strGestionProduit.bEstNoeudSuperieur,
                            gszCodeFamille = strGestionProduit.strFam.vszFamCodeFamille,
                            gszCategorieProduit = strGestionProduit.strCaf.vszCafCodeCategorie,
                            gszTypeTraitement = "COMPT_CPT_AUX_FD"
                        };

                        frmComptabiliserDepense.ShowDialog();
                        break;

                    case "archiverReactiverFD":

                        FrmGridGener01 frmArchReactFD = new FrmGridGener01(ArgumentsDAO, ClassesDAO)
                        {
                            gbNiveauSuperieurArbre = strGestionProduit.bEstNoeudSuperieur,
                            gszCodeFamille = strGestionProduit.strFam.vszFamCodeFamille,
                            gszCategorieProduit = strGestionProduit.strCaf.vszCafCodeCategorie,
                            gszTypeTraitement = "VERR_ARCH_FD"
                        };
                        frmArchReactFD.ShowDialog();

                        break;
                        #endregion
                }
            }
        }

        #endregion

        /// <summary>
        /// Ticking the internal activity option also ticks the non-billable checkbox. Unticking it
        /// leaves that checkbox as it is.
        /// </summary>
        private void optTypeActiviteInterne_CheckedChanged(object sender, EventArgs e)
        {
            if (optTypeActiviteInterne.Checked == true)
            {
                chkActiviteNonFacturableTP.CheckState = ClassesDAO.Library.bChkNullFalse(true);
            }
        }

        #region renommerCodeProduit

        /// <summary>
        /// Renames the code of the selected product. Both structures are filled from the form and
        /// the selected node before the rename routine runs. On success the updated structure goes
        /// back into the node and the detail panels are reloaded.
        /// </summary>
        private void cmdRenommerCodeProduit_Click(object sender, EventArgs e)
        {
            ConstantsTypes.StruGestProdLoadForm strGestProdLoadForm;
            ConstantsTypes.StruGestionProduit strGestionProduit;

            strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            strGestProdLoadForm.Initialize();

            // The structure is taken from the selected node, so a node must be selected when the
            // button is clicked.
            strGestionProduit = strRenvStruGestionProduitNodeSelected();

            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadForm, ref strGestionProduit);

            // strGestionProduit is passed by ref, so the rename routine can update it with the new
            // code before it is stored in the node below.
            if (ClassesDAO.GestionCodeProduit02.bProduitGestionRenommerCodeProduitWithStruGestProdLoadForm(ref strGestProdLoadForm, ref strGestionProduit))
            {
                // Writing the structure back into the node's Tag keeps later reads of the
                // selection in step with the renamed product.
                trvActivites.SelectedNode.Tag = strGestionProduit;
                LoadDatasForProduitTPAndFD(ref strGestProdLoadForm, ref strGestionProduit, true, true);
            }
        }

        /// <summary>
        /// Shows a balloon tooltip for the rename button; each hover builds a new ToolTip and
        /// attaches it to the control that raised the event.
        /// </summary>
        private void cmdRenommerCodeProduit_MouseHover(object sender, EventArgs e)
        {
            ToolTip tp = new ToolTip
            {
                IsBalloon = true,
                ToolTipTitle = "Changer le code produit",
                AutomaticDelay = 150
            };
            tp.SetToolTip((Control)sender, "Renommer / changer le code du produit");
        }

        #endregion

        /// <summary>
        /// Returns the entity code when the filter's header flag asks for entity data, and the
        /// dossier code otherwise.
        /// </summary>
        private string szRenvCodeDossierEntiteFrm()
        {
            string rszRenvCodeDossierEntiteFrm;

            if (!gStrFiltrePrcp01.strFiltreDatasEntete.bVpfDatasForEntiteFrm)
            {
                rszRenvCodeDossierEntiteFrm = gStrFiltrePrcp01.strFiltreDossiers.vszCodeDossier;
            }
            else
            {
                rszRenvCodeDossierEntiteFrm = gStrFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            }

            return rszRenvCodeDossierEntiteFrm;
        }

        /// <summary>
        /// Fills the header fields from the dossier record whose code is given by
        /// szRenvCodeDossierEntiteFrm. The lookup and the field reads both happen before the
        /// connection is closed.
        /// </summary>
        private void LoadDatasForOneDossierFrm()
        {
            string szRenvCodeDossierEntite;
            TableDossiers tbaDossiers = new TableDossiers();

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(ArgumentsDAO.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // The same helper is called again below for the displayed text, so both uses get the
            // same code as long as the filter does not change in between.
            tbaDossiers.vszDosCodeDossier = szRenvCodeDossierEntiteFrm();
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(ArgumentsDAO.strArg, tbaDossiers);

            szRenvCodeDossierEntite = szRenvCodeDossierEntiteFrm();
            // In that mode the displayed code is followed by " / " and the record number; for
            // example, code D001 with record 42 shows "D001 / 42".
            if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
            {
                szRenvCodeDossierEntite += Strings.Space(1) + "/" + Strings.Space(1) + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(tbaDossiers.vlDosNoEnreg));
            }

            txtCodeDossier.Text = szRenvCodeDossierEntite;
            txtNomDossier.Text = tbaDossiers.vszDosNomDossier;
            txtRaisonSocialeDossier.Text = tbaDossiers.vszDosRaisonSociale;
            // The archive flag is stored as an integer and converted to a boolean, then to a check
            // state.
            chkDossierArchive.CheckState = ClassesDAO.Library.bChkNullFalse(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tbaDossiers.viDosArchive));
            
            // Closing comes after the field reads; the values were already copied into the record
            // object, so the fields above do not need the connection.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(ArgumentsDAO.strArg.strTbaSql);
        }

        /// <summary>
        /// Loads everything shown for a dossier: it builds the load structure from the form and the
        /// given product, fills the dossier header, then fills the history grid. The history grid
        /// needs the structure built first.
        /// </summary>
        private void LoadDatasAndControlsForDossierFrm(ref ConstantsTypes.StruGestionProduit strGestionProduitArg)
        {
            ConstantsTypes.StruGestProdLoadForm strGestProdLoadForm;

            strGestProdLoadForm = new ConstantsTypes.StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);

            strGestProdLoadForm.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadForm, ref strGestionProduitArg);

            // The header is loaded before the history grid, but neither depends on the other's
            // output.
            LoadDatasForOneDossierFrm();

            LoadDataGridHistoOneDossierFrm(ref strGestProdLoadForm, ref strGestionProduitArg);
        }

        /// <summary>
        /// For each of the four period and tariff grids that can be tested, runs its change handler
        /// on the current row. Edits still pending on that row are then handled before anything
        /// reads the modified flags.
        /// </summary>
        private void RechIfCurrentLineModifiedPeriodeTarifsDegrVoluFrm()
        {
            if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgPeriodeTarifDegr))
            {
                // The sender is null because this is a direct call, not an event; the handler gets
                // only the row index.
                CellValueChangedOrValidedPeriodeTarifDegr(null, dtgPeriodeTarifDegr.CurrentRow.Index);
            }
            if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgPeriodeTarifVolu))
            {
                CellValueChangedOrValidedPeriodeTarifVolu(null, dtgPeriodeTarifVolu.CurrentRow.Index);
            }
            if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgTarifsTarifsDegr))
            {
                CellValueChangedOrValidedTarifsTarifsDegr(null, dtgTarifsTarifsDegr.CurrentRow.Index);
            }
            if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgTarifsTarifsVolu))
            {
                CellValueChangedOrValidedTarifsTarifsVolu(null, dtgTarifsTarifsVolu.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Same flush as the tariff grids, for the two activity grids at all-entity/all-dossier and
        /// entity/dossier level.
        /// </summary>
        private void RechIfCurrentLineModifiedAllEntAllDosEntDosFrm()
        {
            if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgActiviteAllEntAllDos))
            {
                CellValueChangedOrValidedAllEntAllDos(null, dtgActiviteAllEntAllDos.CurrentRow.Index);
            }
            if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgActiviteEntDos))
            {
                CellValueChangedOrValidedEntDos(null, dtgActiviteEntDos.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Pushes pending current-row edits for the grids used by the data type now shown. The
        /// switch decides which grids apply.
        /// </summary>
        private void RechIfCurrentLineModifiedFrm()
        {
            switch (gEnumTypeDataSelectGestProd)
            {
                // The labels from BU down to ProduitFACTURENAM all share one body, because the
                // region directives between them are not code. That body covers the activity,
                // tariff, accounting-category and grouped-service grids.
                case ConstantsTypes.EnumTypeDataSelectGestProd.BU:
                case ConstantsTypes.EnumTypeDataSelectGestProd.LI:
                case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitTP:

                #region produitTP
                case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitFD:

                #region produitFD
                case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitECRITURENAM:
                case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitFACTURENAM:

                    RechIfCurrentLineModifiedAllEntAllDosEntDosFrm();
                    RechIfCurrentLineModifiedPeriodeTarifsDegrVoluFrm();

                    if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgProduitCategComptable))
                    {
                        CellValueChangedOrValidedProduitCategComptable(null, dtgProduitCategComptable.CurrentRow.Index);
                    }
                    if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgPrestationsProdRegrpt))
                    {
                        CellValueChangedOrValidedPrestationsProdRegrpt(null, dtgPrestationsProdRegrpt.CurrentRow.Index);
                    }

                    break;
                #endregion

                // Packs use the activity grids, the pack service grid and the accounting-category
                // grid, but not the tariff grids.
                case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitPACKNAM:

                    RechIfCurrentLineModifiedAllEntAllDosEntDosFrm();

                    if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgPrestationsPack))
                    {
                        CellValueChangedOrValidedPrestationsPack(null, dtgPrestationsPack.CurrentRow.Index);
                    }
                    if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgProduitCategComptable))
                    {
                        CellValueChangedOrValidedProduitCategComptable(null, dtgProduitCategComptable.CurrentRow.Index);
                    }

                    break;

                // Qualitative products push only their service grid and the accounting-category
                // grid.
                case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitQUALITATIFNAM:

                    if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgPrestationsQualitat))
                    {
                        CellValueChangedOrValidedPrestationsQualitat(null, dtgPrestationsQualitat.CurrentRow.Index);
                    }
                    if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgProduitCategComptable))
                    {
                        CellValueChangedOrValidedProduitCategComptable(null, dtgProduitCategComptable.CurrentRow.Index);
                    }
                    break;
#endregion

                // RC and RF products use the activity grids and the accounting-category grid.
                case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitRC:
                case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitRF:

                #region produitRC_RF

                    RechIfCurrentLineModifiedAllEntAllDosEntDosFrm();
                    if (DataGridView01.bIsDataGridCanBeTestedForDataModified(ref dtgProduitCategComptable))
                    {
                        CellValueChangedOrValidedProduitCategComptable(null, dtgProduitCategComptable.CurrentRow.Index);
                    }
                    break;
                #endregion

                // The family levels and coefficient products have no grid to push, so the call
                // does nothing for them.
                case ConstantsTypes.EnumTypeDataSelectGestProd.FamilleTP:
                case ConstantsTypes.EnumTypeDataSelectGestProd.FamilleFD:
                case ConstantsTypes.EnumTypeDataSelectGestProd.FamillePACKNAM:
                case ConstantsTypes.EnumTypeDataSelectGestProd.FamilleQUALITATIFNAM:
                case ConstantsTypes.EnumTypeDataSelectGestProd.FamilleECRITURENAM:
                case ConstantsTypes.EnumTypeDataSelectGestProd.FamilleFACTURENAM:
                case ConstantsTypes.EnumTypeDataSelectGestProd.FamilleCOEFFQUALITATNAM:
                case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitCOEFFQUALITATNAM:
                case ConstantsTypes.EnumTypeDataSelectGestProd.FamilleRC:
                case ConstantsTypes.EnumTypeDataSelectGestProd.FamilleRF:

                    break;
            }
        }
        /// <summary>
        /// True when the node whose key is in gszKeyNodeSelect can still be found in the tree, for
        /// example when it was not removed by a reload.
        /// </summary>
        private bool bPossibleToReselectPcdtFrm()
        {
            if (TreeView01.nodeRechNodeOnTreeView(ref trvActivites, gszKeyNodeSelect) != null)
            { return true; }
            else { return false; }
        }
        /// <summary>
        /// Selects again the node whose key is in gszKeyNodeSelect, if it still exists. The flag
        /// stays true only while SelectedNode is assigned.
        /// </summary>
        private void SetNodeSelectToPcdtFrm()
        {
            TreeNode nodeNode;
            
            nodeNode = TreeView01.nodeRechNodeOnTreeView(ref trvActivites, gszKeyNodeSelect);
            if (nodeNode != null)
            {
                // While this flag is true, bCanLeaveCurrentDataOnTreeViewFrm treats the call as
                // not leaving and asks nothing, so going back to the previous node does not prompt
                // again.
                gbTrvReselectPcdtFrm = true;
                trvActivites.SelectedNode = nodeNode;
                // The flag is cleared at once, so later user-driven selection changes are checked
                // as usual.
                gbTrvReselectPcdtFrm = false;
            }
        }
        /// <summary>
        /// Returns false only when modified data would be left and the user answers no to the
        /// confirmation. In every other case, including when no prompt is shown, it returns true.
        /// </summary>
        private bool bCanLeaveCurrentDataOnTreeViewFrm(ConstantsTypes.EnumUserActionOnForm enumUserActionOnFormArg)
        {
            bool rbCanLeaveCurrentDataOnTreeViewFrm = true;
            bool bLeaveFrm = true;
            bool bLeaveConsole = true;

            // Pending row edits are pushed first so the modified flags read below reflect them.
            RechIfCurrentLineModifiedFrm();

            // The action decides whether the check applies: menu and close actions always check, a
            // selection change checks only if the previous node can still be found, and none never
            // checks.
            if (!gbTrvReselectPcdtFrm)
            {
                switch (enumUserActionOnFormArg)
                {
                    case ConstantsTypes.EnumUserActionOnForm.menuStrip:
                    case ConstantsTypes.EnumUserActionOnForm.closeForm:

                        break;

                    // If the previous node has gone, there is nothing to return to, so no
                    // confirmation is asked.
                    case ConstantsTypes.EnumUserActionOnForm.changeSelection:

                        if (bPossibleToReselectPcdtFrm()) { }
                        else
                        {
                            bLeaveFrm = false;
                        }

                        break;

                    case ConstantsTypes.EnumUserActionOnForm.none:

                        bLeaveFrm = false;

                        break;
                }
            }
            else
            {
                // During a programmatic reselection no prompt is shown and the method returns
                // true.
                bLeaveFrm = false;
            }

            // The prompt appears only when leaving applies and at least one grid's modified flag
            // is set.
            if (bLeaveFrm && bAreFlagsDataGridModifiedTrueFrm())
            {
                string szMess = Forms01.szRenvBeginMessOnDataNoSavedOnForm();

                // Each data type adds its own words to the message, and bLeaveConsole marks
                // feminine agreement. For example, ProduitTP adds "l'activité" and sets it to
                // false, so the message later reads "sélectionnée".
                switch (gEnumTypeDataSelectGestProd)
                {
                    case ConstantsTypes.EnumTypeDataSelectGestProd.BU:
                        szMess += "la donnée";
                        bLeaveConsole = false;
                        break;

                    case ConstantsTypes.EnumTypeDataSelectGestProd.LI:
                        szMess += "la donnée";
                        bLeaveConsole = false;
                        break;

                    // Family levels add no words of their own, but still use feminine agreement.
                    case ConstantsTypes.EnumTypeDataSelectGestProd.FamilleTP:
                        bLeaveConsole = false;
                        break;

                    case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitTP:
                        szMess += "l'activité";
                        bLeaveConsole = false;
                        break;

                    case ConstantsTypes.EnumTypeDataSelectGestProd.FamilleFD:
                        bLeaveConsole = false;
                        break;

                    // ProduitFD adds a masculine phrase and keeps bLeaveConsole true, so no "e" is
                    // added.
                    case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitFD:
                        szMess += "le frais et débours";
                        break;

                    // These product types add the quoted family name and a slash, so the message
                    // shows family/product. PACK, QUALITATIF and COEFFQUALITAT keep masculine
                    // agreement.
                    case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitPACKNAM:
                        szMess += ClassesDAO.Library.szEntourerChaineWithApostrophes(gszNameFamilleOfNodeSelect);
                        szMess += "/";
                        break;
                    case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitQUALITATIFNAM:
                        szMess += ClassesDAO.Library.szEntourerChaineWithApostrophes(gszNameFamilleOfNodeSelect);
                        szMess += "/";
                        break;
                    case ConstantsTypes.EnumTypeDataSelectGestProd.FamilleECRITURENAM:
                        bLeaveConsole = false;
                        break;
                    case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitECRITURENAM:
                        szMess += ClassesDAO.Library.szEntourerChaineWithApostrophes(gszNameFamilleOfNodeSelect);
                        szMess += "/";
                        bLeaveConsole = false;
                        break;

                    case ConstantsTypes.EnumTypeDataSelectGestProd.FamilleFACTURENAM:
                        bLeaveConsole = false;
                        break;

                    case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitFACTURENAM:
                        szMess += ClassesDAO.Library.szEntourerChaineWithApostrophes(gszNameFamilleOfNodeSelect);
                        szMess += "/";
                        bLeaveConsole = false;
                        break;

                    case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitCOEFFQUALITATNAM:
                        szMess += ClassesDAO.Library.szEntourerChaineWithApostrophes(gszNameFamilleOfNodeSelect);
                        szMess += "/";
                        break;
                    case ConstantsTypes.EnumTypeDataSelectGestProd.FamilleRC:
                        bLeaveConsole = false;
                        break;

                    case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitRC:
                        szMess += ClassesDAO.Library.szEntourerChaineWithApostrophes(gszNameFamilleOfNodeSelect);
                        szMess += "/";
                        bLeaveConsole = false;
                        break;

                    case ConstantsTypes.EnumTypeDataSelectGestProd.FamilleRF:
                        bLeaveConsole = false;
                        break;

                    case ConstantsTypes.EnumTypeDataSelectGestProd.ProduitRF:
                        szMess += ClassesDAO.Library.szEntourerChaineWithApostrophes(gszNameFamilleOfNodeSelect);
                        szMess += "/";
                        bLeaveConsole = false;
                        break;
                }

                // The selected node's quoted name follows the type words, with single spaces
                // around it.
                szMess += Strings.Space(1) + ClassesDAO.Library.szEntourerChaineWithApostrophes(gszNameNodeSelect) + Strings.Space(1);
                szMess += "sélectionné";
                // The "e" is added for feminine agreement when the case above set bLeaveConsole to
                // false.
                if (!bLeaveConsole)
                {
                    szMess += "e";
                }
                szMess += " précédemment.\r\n";
                
                // The closing part of the message depends on the user action passed in.
                szMess += Forms01.szRenvEndMessOnDataNoSavedOnForm(enumUserActionOnFormArg);

                // The dialog's default button is No, so a quick Enter keeps the user on the
                // current data and the method returns false.
                if (!ClassesDAO.Library.bDialogMess(true, szMess, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No))
                {
                    rbCanLeaveCurrentDataOnTreeViewFrm = false;
                }
            }

            return rbCanLeaveCurrentDataOnTreeViewFrm;
        }
    }
}
