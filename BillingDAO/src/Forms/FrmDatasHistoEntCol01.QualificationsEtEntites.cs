/*
 * Event handlers and helpers for a form whose tree view trvEntCol lists qualifications (product
 * category "T"), vehicle fiscal-horsepower products ("PUISS_FISCALE_VEHIC") and entities, with a
 * StruGestionHistoEntCol for each node kept in its Tag. Most handlers follow one sequence: read
 * the selected node's struct, build a fresh StruDatasHistoEntCol, call Initialize, copy the form's
 * state in with TransfererDatasToStruDatasHistoEntCol, call a ClassesDAO helper, then on success
 * write the struct back to SelectedNode.Tag and refill the panel. Database work is bracketed by
 * OuvrirBaseSqlServerADO and CloseBaseSqlServerADO in the same method. The flag
 * gbAffDatasEntiteFrm stops the entity controls' change handlers from saving while
 * LoadDatasForOneEntiteFrm fills those controls.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using Microsoft.VisualBasic;

namespace BillingDAO.Forms
{
    public partial class FrmDatasHistoEntCol01 : Form
    {
        //---------------------- Events click on control : "cmdRazDatasHistoQualification" -------------//
        private void cmdRazDatasHistoQualification_MouseHover(System.Object sender, EventArgs e)
        {
            // A new balloon tooltip is built on each hover, and its title and text use the group
            // box caption, so the wording follows whatever grpDatasHistoQualification shows.
            // Setting AutomaticDelay to 150 also derives the other delays from it: 150 ms initial
            // delay, 1500 ms display time and 30 ms reshow delay.
            ToolTip Bulle = new ToolTip();
            Bulle.IsBalloon = true;
            Bulle.ToolTipTitle = "Supprimer les '" + grpDatasHistoQualification.Text + "'";
            Bulle.AutomaticDelay = 150;
            Bulle.SetToolTip((Control)sender, "Supprimer toutes les '" + grpDatasHistoQualification.Text + "'");
        }
        //---------------------- Events Click from menuStrip -------------// 
        private void mnuAjouterUnePuissanceFiscaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The action runs only if bCanLeaveCurrentDataOnTreeViewFrm allows leaving the current
            // node's data; when it returns false the menu click does nothing.
            if ( bCanLeaveCurrentDataOnTreeViewFrm(ConstantsTypes.EnumUserActionOnForm.menuStrip) )
            {
                BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruDatasHistoEntCol);
                FrmAjoutProduit01 frmAjoutProduitLoc = default(FrmAjoutProduit01);

                // The context is built from the shared ArgumentsDAO and ClassesDAO, so the dialog
                // and the tree reload use the same arguments as the rest of the form.
                strDatasHistoEntColLoc = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);
                frmAjoutProduitLoc = new FrmAjoutProduit01(ArgumentsDAO, ClassesDAO);

                strDatasHistoEntColLoc.Initialize();
                // Only the one-argument transfer is used here, because no existing node is being
                // edited and no node struct is needed.
                TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc);

                // The category code preselects fiscal horsepower in the add dialog. It is one of
                // the two codes that the switch statements in bEnregistrerOneProductFrm and
                // LoadDatasForOneQualificationFrm handle. Family and dossier are left null, and
                // the product is not flagged as entity data.
                frmAjoutProduitLoc.gszCodeCategorieProduit = "PUISS_FISCALE_VEHIC"; 
                frmAjoutProduitLoc.gszCodeFamilleProduit = null;
                frmAjoutProduitLoc.gszCodeDossier = null;
                frmAjoutProduitLoc.gbVpfDatasForEntite = false;

                // ShowDialog blocks until the add dialog closes, so gbValiderResFrm is read only
                // after the user has confirmed or cancelled.
                frmAjoutProduitLoc.ShowDialog();

                if (frmAjoutProduitLoc.gbValiderResFrm)
                {
                    // The tree is rebuilt only when the dialog reports a validated addition, so a
                    // cancelled dialog leaves the tree and its selection as they were.
                    LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref strDatasHistoEntColLoc, true);
                }
            }
        }
        private void cmdRazDatasHistoPuissFiscVehic_MouseHover(System.Object sender, System.EventArgs e)
        {
            // Same balloon tooltip as the qualification one, worded from the fiscal-horsepower
            // group box caption.
            ToolTip Bulle = new ToolTip();
            Bulle.IsBalloon = true;
            Bulle.ToolTipTitle = "Supprimer les '" + grpDatasHistoPuissFiscaleVehic.Text + "'";
            Bulle.AutomaticDelay = 150;
            Bulle.SetToolTip((Control)sender, "Supprimer toutes les '" + grpDatasHistoPuissFiscaleVehic.Text + "'");
        }
        private void cmdAideTxtNomPuissFiscaleVehic_Click(System.Object sender, System.EventArgs e)
        {
            string szMessLoc = "";
            
            // The help text is built in pieces and joined with "\r\n" for a line break before it
            // goes to the contextual help window.
            szMessLoc = "Afin d'avoir une meilleure lisibilité, le libellé et le code de la puissance fiscale ";
            szMessLoc += "doivent être les mêmes. " + "\r\n";
            szMessLoc += "Pour modifier le libellé de la puissance fiscale, il faut modifier le code de ";
            szMessLoc += "celle-ci.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessLoc);
        }
        private void controlProduit_Validating(System.Object sender, CancelEventArgs e)
        {
            // When the save fails, setting Cancel keeps the focus in the edited control, so the
            // user cannot move on until the value is accepted. When it succeeds, Cancel is cleared
            // explicitly.
            if (! bEnregistrerOneProductFrm())
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
        }
        private void cmdChgtCodeQualification_Click(System.Object sender, System.EventArgs e)
        {
            // Both rename buttons, for qualification and for fiscal horsepower, go through the
            // same routine, which works from the selected node's category.
            ChgtCodeQualificationPuissFiscaleVehicFrm();
        }
        private void ChgtCodeQualificationPuissFiscaleVehicFrm()
        {
            // Renames the selected product's code. The node struct and form state are copied into
            // a context, and the DAO rename routine gets both structs by ref, so it can change the
            // node data it was given.
            BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruDatasHistoEntCol);
            BillingDAO.ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruGestionHistoEntCol);
            TreeNode itemTVNodeLoc = trvEntCol.SelectedNode;

            strDatasHistoEntColLoc = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);
            strGestionHistoEntColLoc = strRenvStruGestionHistoEntColNodeSelected();

            strDatasHistoEntColLoc.Initialize();
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc, ref strGestionHistoEntColLoc);

            // Only when the rename reports success is the changed node struct written back to the
            // Tag and the panel refilled, so the displayed code matches the renamed record. On
            // failure the node and panel are left untouched.
            if (ClassesDAO.GestionDatasHistoEntCol02.bProduitGestionRenommerCodeProduitWithStruGestionHistoEntCol(ref strDatasHistoEntColLoc, ref strGestionHistoEntColLoc))
            {
                trvEntCol.SelectedNode.Tag = strGestionHistoEntColLoc;
                LoadDatasForOneQualificationFrm(ref strDatasHistoEntColLoc, ref strGestionHistoEntColLoc);
            }
        }
        private void cmdChgtCodePuissFiscaleVehic_Click(System.Object sender, System.EventArgs e)
        {
            ChgtCodeQualificationPuissFiscaleVehicFrm();
        }
        // Methods
        private bool bEnregistrerOneProductFrm()
        {
            // Saves the selected product from the panel. It re-reads the row by record number,
            // overlays the edited fields according to the category, rejects an empty label and
            // shortens long ones, writes the tables, and refreshes the node cache and panel. It
            // returns true only when the update path was reached. Otherwise it shows a message and
            // returns false, which makes the Validating handler keep the focus.
            BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruDatasHistoEntCol);
            BillingDAO.ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruGestionHistoEntCol);
            TableProduits tblPrdLoc = new TableProduits();
            TableProduitTer tblPteLoc = new TableProduitTer();
            TableProduitAutre tblPauLoc = new TableProduitAutre();
            TableFamille tblFamLoc = new TableFamille();
            bool bValiderLoc = true;
            string szMessLoc = "";
            TreeNode itemTVNodeLoc = trvEntCol.SelectedNode;

            // The node struct is read first because its strPrd.vlPrdNoEnreg identifies the
            // database row to reload and update.
            strGestionHistoEntColLoc = strRenvStruGestionHistoEntColNodeSelected();

            // ------------ Store datas ---------- //
            strDatasHistoEntColLoc = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);
            strDatasHistoEntColLoc.Initialize();
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc, ref strGestionHistoEntColLoc);

            // ------------ Connexion to database from rootName ---------- //
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColLoc.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Recherche du produit
            tblPrdLoc.vlPrdNoEnreg = strGestionHistoEntColLoc.strPrd.vlPrdNoEnreg;
            // The row is fetched again from the database instead of trusting the node's copy, and
            // the lookup fills the product row and its two companion rows. If the record number no
            // longer matches a row, the product was removed, so nothing is written and a message
            // is shown.
            if (!ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasHistoEntColLoc.strArg, tblPrdLoc, tblPteLoc, tblPauLoc))
            {
                szMessLoc = "Ce produit n'existe plus dans la base de données.";
                bValiderLoc = false;
            }
            else
            {
                // Category "T" takes both label and comment from the qualification panel.
                // "PUISS_FISCALE_VEHIC" takes only the comment, so its label keeps the value just
                // read from the database. Any other category keeps all stored values.
                switch (strGestionHistoEntColLoc.strCaf.vszCafCodeCategorie)
                {
                    case "T":
                        tblPrdLoc.vszPrdLibelleProduit = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtNomQualification.Text, true);
                        tblPteLoc.vszPteCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCommentaireQualification.Text, true);
                        break;
                    case "PUISS_FISCALE_VEHIC":
                        tblPteLoc.vszPteCommentaire = ClassesDAO.CopyLibrary.vszRenvoieVariantChaine(txtCommentairePuissFiscaleVehic.Text, true);
                        break;
                    default:
                        break;
                }

                if (bValiderLoc)
                {
                    // On assigne les valeurs par défaut des champs vNoEnreg et guid. 
                    tblPteLoc.vlPteNoEnregPrd = tblPrdLoc.vlPrdNoEnreg;
                    // The companion row is tied to the product by both record number and GUID,
                    // taken from the row just read, so the update keeps the link consistent.
                    tblPteLoc.vszPteRefGuidPrd = tblPrdLoc.vszPrdGuid;

                    // An empty label is refused. The row is then read again and the stored label
                    // is put back into the category's name box, so the field does not stay blank.
                    // A non-empty label is cut to its first 100 characters: a 120-character label
                    // is stored as 100, and a 40-character one is unchanged.
                    if (ClassesDAO.CopyLibrary.szNullVide(tblPrdLoc.vszPrdLibelleProduit) == "")
                    {
                        szMessLoc = "Renseigner le libellé du produit.";
                        bValiderLoc = false;
                        tblPrdLoc.vlPrdNoEnreg = strGestionHistoEntColLoc.strPrd.vlPrdNoEnreg;
                        ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasHistoEntColLoc.strArg, tblPrdLoc, tblPteLoc, tblPauLoc);
                        switch (strGestionHistoEntColLoc.strCaf.vszCafCodeCategorie)
                        {
                            case "T":
                                txtNomQualification.Text = tblPrdLoc.vszPrdLibelleProduit;
                                break;
                            case "PUISS_FISCALE_VEHIC":
                                txtNomPuissFiscaleVehic.Text = tblPrdLoc.vszPrdLibelleProduit;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // On limite le libellé à 100 caractères. 
                        tblPrdLoc.vszPrdLibelleProduit = Strings.Left(tblPrdLoc.vszPrdLibelleProduit, 100);
                    }
                }

                if (bValiderLoc)
                {
                    // The product and its two companion rows are written back together. All are
                    // passed by ref, so the write routine can update the local copies.
                    ReecritAjoutEnreg01.bUpdateEnregTableProduits(ref strDatasHistoEntColLoc.strArg, ref tblPrdLoc, ref tblPteLoc, ref tblPauLoc);

                    // The saved rows replace the node's cached copies before the Tag is rewritten,
                    // so the panel refill below shows what was actually stored, including any
                    // truncated label.
                    strGestionHistoEntColLoc.strPrd = tblPrdLoc;
                    strGestionHistoEntColLoc.strPte = tblPteLoc;
                    trvEntCol.SelectedNode.Tag = strGestionHistoEntColLoc;

                    LoadDatasForOneQualificationFrm(ref strDatasHistoEntColLoc, ref strGestionHistoEntColLoc);
                }
            }

            if (!bValiderLoc)
            {
                // The message collects the specific reason first and then the "not saved" line,
                // for example the missing-label text followed on a new line by the refusal notice.
                szMessLoc += "\r\n" + "Enregistrement non réalisé.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessLoc, "Sage Gestion Cabinet Experts");
            }
            
            // The connection opened before the lookup is closed on every path that reaches here,
            // whether the save succeeded or was refused.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColLoc.strArg.strTbaSql);

            return bValiderLoc;
        }
        /// <summary>
        /// Fills the qualification or fiscal-horsepower panel from a node struct. In development
        /// mode the code box also shows the product record number, the category code and the
        /// category record number, each separated by " / ". For example, code Q1, record 42,
        /// category T and category record 7 display as "Q1 / 42 / T / 7".
        /// </summary>
        private void LoadDatasForOneQualificationFrm(ref StruDatasHistoEntCol strDatasHistoEntColArg, ref StruGestionHistoEntCol strGestionHistoEntColArg)
        {
            string szCodeLoc = "";

            szCodeLoc = strGestionHistoEntColArg.strPrd.vszPrdCodeProduit;

            if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
            {
                szCodeLoc = szCodeLoc + Strings.Space(1) + "/" + Strings.Space(1) + Convert.ToString(strGestionHistoEntColArg.strPrd.vlPrdNoEnreg);
                szCodeLoc = szCodeLoc + Strings.Space(1) + "/" + Strings.Space(1) + strGestionHistoEntColArg.strCaf.vszCafCodeCategorie;
                szCodeLoc = szCodeLoc + Strings.Space(1) + "/" + Strings.Space(1) + Convert.ToString(strGestionHistoEntColArg.strCaf.vlCafNoEnreg);
            }

            // The category decides which panel is filled; a node of any other category leaves both
            // panels unchanged.
            switch (strGestionHistoEntColArg.strCaf.vszCafCodeCategorie)
            {
                case "T":
                    txtCodeQualification.Text = szCodeLoc;
                    txtNomQualification.Text = strGestionHistoEntColArg.strPrd.vszPrdLibelleProduit;
                    txtCommentaireQualification.Text = strGestionHistoEntColArg.strPte.vszPteCommentaire;

                    // The label box and rename button are locked when the form has read-only
                    // rights or when the product's integer flag marks it as created automatically.
                    // Otherwise both are re-enabled explicitly, so a lock left by a previous node
                    // does not carry over.
                    if (gbDroitsLectureSeuleFrm || ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionHistoEntColArg.strPte.viPteProduitCreeAutomatiquement))
                    {
                        txtNomQualification.Enabled = false;
                        cmdChgtCodeQualification.Enabled = false;
                    }
                    else
                    {
                        txtNomQualification.Enabled = true;
                        cmdChgtCodeQualification.Enabled = true;
                    }
                    break;

                // The fiscal-horsepower panel has no enable or disable logic here; only its three
                // text boxes are refreshed.
                case "PUISS_FISCALE_VEHIC":
                    txtCodePuissFiscaleVehic.Text = szCodeLoc;
                    txtNomPuissFiscaleVehic.Text = strGestionHistoEntColArg.strPrd.vszPrdLibelleProduit;
                    txtCommentairePuissFiscaleVehic.Text = strGestionHistoEntColArg.strPte.vszPteCommentaire;
                    break;
            }
        }
        /// <summary>
        /// Opens the geographic sites dialog with the form's read-only flag passed on. Unlike the
        /// add-product menus, the tree is rebuilt after the dialog closes whatever the outcome.
        /// </summary>
        private void mnuGererSitesGeoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bCanLeaveCurrentDataOnTreeViewFrm(ConstantsTypes.EnumUserActionOnForm.menuStrip))
            {
                FrmSiteGeo01 frmSiteGeoLoc = default(FrmSiteGeo01);
                BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruDatasHistoEntCol);

                frmSiteGeoLoc = new FrmSiteGeo01(ArgumentsDAO, ClassesDAO);
                strDatasHistoEntColLoc = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);


                strDatasHistoEntColLoc.Initialize();
                TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc);

                frmSiteGeoLoc.gbDroitsLectureSeuleFrm = gbDroitsLectureSeuleFrm;
                frmSiteGeoLoc.ShowDialog();

                LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref strDatasHistoEntColLoc, true);
            }
        }
        private void mnuAddQualificationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bCanLeaveCurrentDataOnTreeViewFrm(ConstantsTypes.EnumUserActionOnForm.menuStrip))
            {
                BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruDatasHistoEntCol);
                FrmAjoutProduit01 frmAjoutProduitLoc = default(FrmAjoutProduit01);

                strDatasHistoEntColLoc = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);
                frmAjoutProduitLoc = new FrmAjoutProduit01(ArgumentsDAO, ClassesDAO);

                strDatasHistoEntColLoc.Initialize();
                TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc);

                // Same flow as the fiscal-horsepower add, but the dialog is preset to category
                // "T", which this form treats as a qualification.
                frmAjoutProduitLoc.gszCodeCategorieProduit = "T"; 
                frmAjoutProduitLoc.gszCodeFamilleProduit = null;
                frmAjoutProduitLoc.gszCodeDossier = null;
                frmAjoutProduitLoc.gbVpfDatasForEntite = false;

                frmAjoutProduitLoc.ShowDialog();

                if (frmAjoutProduitLoc.gbValiderResFrm)
                {
                    LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref strDatasHistoEntColLoc, true);
                }
            }
        }
        //---------------------- Events Click from contextMenu -------------// 
        private void contextMenuQualFrm_Click(object sender, EventArgs e)
        {
            // Context menu action on a qualification or horsepower node. It checks that the node
            // the menu belongs to is the selected one, then, for the two delete items, runs a
            // product deletion and rebuilds the tree if it succeeded.
            string szMessLoc = "";

            BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruDatasHistoEntCol);
            BillingDAO.ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruGestionHistoEntCol);
            BillingDAO.ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColTagLoc = default(BillingDAO.ConstantsTypes.StruGestionHistoEntCol);
            bool bValiderLoc = true;

            strGestionHistoEntColLoc = strRenvStruGestionHistoEntColNodeSelected();

            // On teste le tag du treeView avec le node.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(trvEntCol.Tag))
            {
                bValiderLoc = false;
            }
            
            if (bValiderLoc)
            {
                strGestionHistoEntColTagLoc = (StruGestionHistoEntCol)((TreeNode)trvEntCol.Tag).Tag;

                // When that node differs from the selected one, the user is asked to select the
                // right item, for example "Sélectionner la qualification." when the stored node is
                // a qualification, and the action stops.
                if (strGestionHistoEntColLoc.bTestIfNodeDifferent(ref strGestionHistoEntColTagLoc))
                {
                    szMessLoc = "Sélectionner ";

                    if (strGestionHistoEntColTagLoc.bEstQualification)
                    {
                        szMessLoc += "la qualification";
                    }

                    if (strGestionHistoEntColTagLoc.bEstPuissFiscaleVehic)
                    {
                        szMessLoc += "la puissance fiscale";
                    }

                    szMessLoc += ".";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessLoc, "Sage Gestion Cabinet Experts");
                    bValiderLoc = false;
                }
            }

            if (bValiderLoc)
            {
                strDatasHistoEntColLoc = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

                strDatasHistoEntColLoc.Initialize();
                TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc);
                TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc, ref strGestionHistoEntColLoc);

                // The clicked item's Name chooses the action. Only the two delete item names do
                // anything; any other item returns after the context has been built.
                string szNameMenuLoc = ((ToolStripMenuItem)sender).Name;
                if (szNameMenuLoc == "supprimerQualification" || szNameMenuLoc == "supprimerPuissFiscaleVehic")
                {
                    // The deletion request carries the main filter from the arguments, asks the
                    // deletion routine to show its dialog, and names the product by the selected
                    // node's record number.
                    ConstantsTypes.StruChgtMis strChgtMisLoc = new StruChgtMis(ArgumentsDAO, ClassesDAO);

                    strChgtMisLoc.Initialize();
                    strChgtMisLoc.RensStruFiltrePrcp01(ArgumentsDAO.strArg);

                    strChgtMisLoc.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;
                    strChgtMisLoc.strMaintSql.strSupprOneData.vlPrdNoEnregSuppr = strGestionHistoEntColLoc.strPrd.vlPrdNoEnreg;

                    ClassesDAO.Produits01.LancerSuppressionOneProduitWithStruChgtMis(ref strChgtMisLoc, true, true);
                    
                    // bOkSupprPrd tells whether the product was really deleted. Only then is the
                    // tree rebuilt and redrawn, so a refused or cancelled deletion leaves the tree
                    // as it was.
                    if (strChgtMisLoc.strMaintSql.strSupprOneData.bOkSupprPrd)
                    {
                        LancerChargerTreeViewForGestionDatasHistoColEntFrm(ref strDatasHistoEntColLoc, true);
                        trvEntCol.Refresh();
                    }
                }
            }
        }
        /// <summary>
        /// Saves the qualification period grid through the DAO. After a successful save the
        /// HistoQual grid flags are set with ToTrue; a failed save leaves them untouched.
        /// </summary>
        private void cmdSauverPeriodeHistoQual_Click(System.Object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruDatasHistoEntCol);
            BillingDAO.ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruGestionHistoEntCol);

            strDatasHistoEntColLoc = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

            strGestionHistoEntColLoc = strRenvStruGestionHistoEntColNodeSelected();

            strDatasHistoEntColLoc.Initialize();
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc, ref strGestionHistoEntColLoc);
            if (ClassesDAO.GestionDatasHistoEntCol05.bEnregistrerDatasPeriodeHistoQual(ref strDatasHistoEntColLoc))
            {
                SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntColLoc, ConstantsTypes.EnumGridEntCol.HistoQual, ConstantsTypes.EnumSetFlagDataGrid.ToTrue);
            }
        }
        private void cmdSupprPeriodeHistoQual_Click(System.Object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruDatasHistoEntCol);
            BillingDAO.ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruGestionHistoEntCol);

            strDatasHistoEntColLoc = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

            strGestionHistoEntColLoc = strRenvStruGestionHistoEntColNodeSelected();

            strDatasHistoEntColLoc.Initialize();
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc, ref strGestionHistoEntColLoc);

            // The current row is removed from the grid only, and no database call is made here.
            // The guard covers an empty grid and a null CurrentRow, which can happen when no cell
            // is current.
            if (dtgDataHistoQual.Rows.Count > 0 && !ClassesDAO.CopyLibrary.bTesteIsNull(dtgDataHistoQual.CurrentRow))
            {
                dtgDataHistoQual.Rows.RemoveAt(dtgDataHistoQual.CurrentRow.Index);
                // The local context is marked as having a modified HistoQual grid before the flag
                // update, which here uses ToFalse, unlike the save handler.
                strDatasHistoEntColLoc.bModifDataGridHistoQual = true;
                SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntColLoc, ConstantsTypes.EnumGridEntCol.HistoQual, ConstantsTypes.EnumSetFlagDataGrid.ToFalse);
            }
        }
        private void cmdAideDbcModeValorisationLM_Click(System.Object sender, System.EventArgs e)
        {
            string szMessLoc = "";

            // The help text starts with the combo's label caption and a blank line, then explains
            // where the valuation mode is used.
            szMessLoc = lblDbcModeValorisationLM.Text + "\r\n\r\n";
            szMessLoc += "Cette donnée sert à la lettre de mission simplifiée ";
            szMessLoc += "(mission ayant un type de gestion du budget des temps détaillé). ";
            szMessLoc += "Lors de l’ajout d’une activité, la valorisation est issue de cette donnée." + "\r\n";
            szMessLoc += "Cette donnée est également utilisée lors de la valorisation des activités ";
            szMessLoc += "de « Sage Lettre de mission Expert ».";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessLoc);
        }
        private void dbcModeValorisationLM_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            // Changes to the valuation mode or to either check box are saved at once, except while
            // LoadDatasForOneEntiteFrm is filling the controls. Without this guard, the
            // SelectedValue and CheckState assignments made during loading would save values from
            // a half-filled panel.
            if (!gbAffDatasEntiteFrm)
            {
                EnregDatasForDossierQuatreFrm();
            }
        }
        private void chkEntiteActiveForDevisLM_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!gbAffDatasEntiteFrm)
            {
                EnregDatasForDossierQuatreFrm();
            }
        }
        private void chkEntiteParDefautForDevisLM_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!gbAffDatasEntiteFrm)
            {
                EnregDatasForDossierQuatreFrm();
            }
        }
        /// <summary>
        /// Fills the entity panel from a node struct, with gbAffDatasEntiteFrm raised throughout so
        /// the change handlers do not save. The combo items come from their own SqlConnection,
        /// which is opened and closed here, separate from the ADO base used elsewhere.
        /// </summary>
        private void LoadDatasForOneEntiteFrm(ref BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg, ref BillingDAO.ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColArg)
        {
            System.Nullable<bool> bCheckedLoc = null;

            string szCodeLoc = "";
            SqlConnection objSqlCnx = null;

            gbAffDatasEntiteFrm = true;

            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref objSqlCnx, 3);
            // The combo list is loaded and bound (text prdLibelleProduit, value prdNoEnreg) before
            // SelectedValue is assigned below, so the stored record number can match an item.
            clsForDataComboPteNoEnregPrdModeValorisation.LoadDatas(objSqlCnx, RenvQrySelectCtrl01.szQryCtrlProduitsModeValorisation(true, EnumCodeProduitSaisie.Libelle, false, null), "Produits");
            clsForDataComboPteNoEnregPrdModeValorisation.ConnectDbComboToDatas(dbcModeValorisationLM, "prdLibelleProduit", "prdNoEnreg", null);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(objSqlCnx);

            // In development mode the code box also shows the dossier record number, for example
            // "D01 / 15".
            szCodeLoc = strGestionHistoEntColArg.strDos.vszDosCodeDossier;

            if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
            {
                szCodeLoc = szCodeLoc + Strings.Space(1) + "/" + Strings.Space(1) + Convert.ToString(strGestionHistoEntColArg.strDos.vlDosNoEnreg);
            }

            txtCodeEntite.Text = szCodeLoc;
            txtNomEntite.Text = strGestionHistoEntColArg.strDos.vszDosNomDossier;
            txtRaisonSocialeEntite.Text = strGestionHistoEntColArg.strDos.vszDosRaisonSociale;

            // Each stored integer flag is turned into a nullable bool and then into a CheckState.
            // The same conversion is used for the archive box and both devis check boxes.
            bCheckedLoc = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionHistoEntColArg.strDos.viDosArchive);
            chkDossierArchive.CheckState = ClassesDAO.Library.bChkNullFalse(bCheckedLoc);

            bCheckedLoc = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionHistoEntColArg.strDoq.viDoqEntiteActiveForDevisLM);
            chkEntiteActiveForDevisLM.CheckState = ClassesDAO.Library.bChkNullFalse(bCheckedLoc);

            bCheckedLoc = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionHistoEntColArg.strDoq.viDoqEntiteParDefautForDevisLM);
            chkEntiteParDefautForDevisLM.CheckState = ClassesDAO.Library.bChkNullFalse(bCheckedLoc);

            // The entity's stored valuation product record number selects the matching combo entry
            // through its value member.
            dbcModeValorisationLM.SelectedValue = ClassesDAO.CopyLibrary.lNullZero(strGestionHistoEntColArg.strDoq.vlDoqNoEnregPrdModeValorisationLM);

            // Read-only rights disable only the three controls that save on change. The archive
            // check box is not touched here.
            if (gbDroitsLectureSeuleFrm)
            {
                dbcModeValorisationLM.Enabled = false;
                chkEntiteActiveForDevisLM.Enabled = false;
                chkEntiteParDefautForDevisLM.Enabled = false;
            }

            gbAffDatasEntiteFrm = false;
        }
        /// <summary>
        /// Each of the two activation flags is first reset to false and becomes true only when its
        /// parameter is enabled and the user has the bDroitsDotNetFrm right. Both results are
        /// copied into the context so later DAO calls see them.
        /// </summary>
        private void TesterRefacturationActiviteNonPrevueSaisieTempsFrm(ref BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            gbFactActPrevActivationFrm = false;
            if (ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.RefacturationActivitesNonPrevues, EnumCloseDatabase.Yes) && strDatasHistoEntColArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsDotNetFrm)
            {
                gbFactActPrevActivationFrm = true;
            }

            gbReglesACRABULIActivationFrm = false;
            if (ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(BillingDAO.ConstantsTypes.Enums.EnumJalterioCodeParametre.GestionAcomptesOnDatasBULI, EnumCloseDatabase.Yes) && strDatasHistoEntColArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsDotNetFrm)
            {
                gbReglesACRABULIActivationFrm = true;
            }

            strDatasHistoEntColArg.bFactActPrevActivation = gbFactActPrevActivationFrm;
            strDatasHistoEntColArg.bReglesACRABULIActivation = gbReglesACRABULIActivationFrm;
        }
        /// <summary>
        /// Saves the entity's valuation mode and devis check boxes. It reads the existing row by
        /// dossier record number, overwrites those fields from the controls, updates the table, and
        /// caches the row in the selected node's Tag.
        /// </summary>
        private void EnregDatasForDossierQuatreFrm()
        {
            TableDossierQuatre tblDoqLoc = new TableDossierQuatre();
            BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruDatasHistoEntCol);
            BillingDAO.ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruGestionHistoEntCol);
            TreeNode itemTVNodeLoc = trvEntCol.SelectedNode;

            strDatasHistoEntColLoc = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);
            strGestionHistoEntColLoc = strRenvStruGestionHistoEntColNodeSelected();

            strDatasHistoEntColLoc.Initialize();
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc, ref strGestionHistoEntColLoc);

            // ------------ Connexion to database from rootName ---------- //
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColLoc.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // ------------ Store datas ---------- //
            tblDoqLoc.vlDoqNoEnregDos = strGestionHistoEntColLoc.strDos.vlDosNoEnreg;
            // The lookup result is not checked. The dossier number and GUID are assigned again
            // just after it, so the record always carries the dossier keys whether or not a row
            // was found.
            ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithNoEnregDos(strDatasHistoEntColLoc.strArg, tblDoqLoc);

            tblDoqLoc.vlDoqNoEnregDos = strGestionHistoEntColLoc.strDos.vlDosNoEnreg;
            tblDoqLoc.vszDoqRefGuidDos = strGestionHistoEntColLoc.strDos.vszDosGuid;
            // The combo's selected value is read as text and converted back to an integer record
            // number.
            tblDoqLoc.vlDoqNoEnregPrdModeValorisationLM = ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(ClassesDAO.Library.szRenvContenuDbComboWithSelectedValue(dbcModeValorisationLM), true, true);
            tblDoqLoc.viDoqEntiteActiveForDevisLM = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkEntiteActiveForDevisLM, false));
            tblDoqLoc.viDoqEntiteParDefautForDevisLM = ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkEntiteParDefautForDevisLM, false));

            // The dossier struct inside the node data is passed by ref, so the update can change
            // it before it is stored back into the Tag below.
            ClassesDAO.UpdateTables03.bUpdateEnregTableDossierQuatre(ref tblDoqLoc, ref strGestionHistoEntColLoc.strDos, EnumCloseDatabase.Yes);

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColLoc.strArg.strTbaSql);

            // The updated row replaces the node's cached copy, so selecting the node again shows
            // the saved values without a reload.
            strGestionHistoEntColLoc.strDoq = tblDoqLoc;
            trvEntCol.SelectedNode.Tag = strGestionHistoEntColLoc;
        }
        /// <summary>
        /// Reloads the order-rule grid through the DAO and then updates its flags.
        /// gbLoadDataGridOrdreRegle is true only while the fill and flag update run.
        /// </summary>
        private void LoadDataGridEntiteOrdreRegleFrm(ref BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            gbLoadDataGridOrdreRegle = true;
            ClassesDAO.GestionDatasHistoEntCol04.ChargerTableauDatasEntiteOrdreRegle(ref strDatasHistoEntColArg);
            SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntColArg, ConstantsTypes.EnumGridEntCol.OrdreRegle, ConstantsTypes.EnumSetFlagDataGrid.ToTrue);
            gbLoadDataGridOrdreRegle = false;
        }
        private void LoadDataGridHistoOneEntiteFrm(ref BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            // Same pattern as the order-rule grid: gbLoadDataGridHistoEnt is raised only for the
            // duration of the entity history grid fill and its flag update.
            gbLoadDataGridHistoEnt = true;

            ClassesDAO.GestionDatasHistoEntCol06.ChargerTableauDatasHistoOneEntite(ref strDatasHistoEntColArg);
            SetFlagsDataGridModifiedFromDataGridFrm(ref strDatasHistoEntColArg, ConstantsTypes.EnumGridEntCol.HistoEnt, ConstantsTypes.EnumSetFlagDataGrid.ToTrue);

            gbLoadDataGridHistoEnt = false;
        }
        /// <summary>
        /// Records that an entity is selected and its node key, shows both entity tabs and brings
        /// the first to the front. It then fills the fields, the history grid and the order-rule
        /// grid, in that order.
        /// </summary>
        private void AfficheDatasEntiteAfterSelectFrm(ref BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg, ref BillingDAO.ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColArg)
        {
            gEnumTypeDataSelectEntCol = EnumTypeDataSelectEntCol.entite;

            gszKeyNodeSelect = strGestionHistoEntColArg.szKeyNode;

            AfficherTabPageFrm(ref clsTabEntite01);
            AfficherTabPageFrm(ref clsTabEntite02);
            
            onglet01.SelectTab(clsTabEntite01.tabPage);

            LoadDatasForOneEntiteFrm(ref strDatasHistoEntColArg, ref strGestionHistoEntColArg);
            LoadDataGridHistoOneEntiteFrm(ref strDatasHistoEntColArg);
            LoadDataGridEntiteOrdreRegleFrm(ref strDatasHistoEntColArg);
        }
        /// <summary>
        /// Entry point for an entity whose data is not yet loaded: a password dialog must succeed
        /// first. The caption is built from name and code, for example "Mot de passe de l'entité
        /// Alpha (A1)", with " / 12" added in development mode. The stored password is decrypted
        /// and handed to the dialog, which sets abPassWordOK.
        /// </summary>
        private void LoadDatasEntiteNoLoadedFrm(ref BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColArg, ref BillingDAO.ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColArg)
        {
            FrmPassWord01 Frm = new FrmPassWord01(ArgumentsDAO, ClassesDAO);
            string szTitreAssocieLoc = "Mot de passe de l'entité " + strGestionHistoEntColArg.strDos.vszDosNomDossier;

            szTitreAssocieLoc = szTitreAssocieLoc + Strings.Space(1) + "(" + strGestionHistoEntColArg.strDos.vszDosCodeDossier;

            szTitreAssocieLoc += ")";

            if (ArgumentsDAO.strArg.GetCoalaEnDevFrm())
            {
                szTitreAssocieLoc = szTitreAssocieLoc + Strings.Space(1) + "/" + Strings.Space(1) + Convert.ToString(strGestionHistoEntColArg.strDos.vlDosNoEnreg);
            }

            Frm.aszLibelleAssocie = szTitreAssocieLoc;
            Frm.aszPassWord = ClassesDAO.CopyLibrary.szDecrypteChaineCoala(strGestionHistoEntColArg.strDot.vszDotPasswordDossier);

            Frm.ShowDialog();

            if (Frm.abPassWordOK)
            {
                // The database stays open only around loading the entities and collaborators for
                // this dossier code. The display step after closing works from the loaded context.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                strDatasHistoEntColArg.bMotDePasseEntiteNull = false;

                ClassesDAO.GestionDatasHistoEntCol01.ChargerEntitesAndCollabos(ref strDatasHistoEntColArg, true, strGestionHistoEntColArg.strDos.vszDosCodeDossier);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColArg.strArg.strTbaSql);

                AfficheDatasEntiteAfterSelectFrm(ref strDatasHistoEntColArg, ref strGestionHistoEntColArg);

                // The node is marked as loaded and written back to its Tag only after a successful
                // password check and display, so a failed attempt leaves it unloaded and hides all
                // tabs.
                strGestionHistoEntColArg.bDatasLoaded = true;
                trvEntCol.SelectedNode.Tag = strGestionHistoEntColArg;
            }
            else
            {
                HideAllOnglets();
            }
        }
        /// <summary>
        /// Applies the entity's order rules to its missions through the DAO. Nothing on the form is
        /// reloaded afterwards.
        /// </summary>
        private void cmdMajOrdreRegle_Click(System.Object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruDatasHistoEntCol);
            BillingDAO.ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruGestionHistoEntCol);

            strDatasHistoEntColLoc = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);
            strGestionHistoEntColLoc = strRenvStruGestionHistoEntColNodeSelected();

            strDatasHistoEntColLoc.Initialize();
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc, ref strGestionHistoEntColLoc);
            ClassesDAO.GestionDatasHistoEntCol04.MajMissionsDatasEntiteOrdreRegle(ref strDatasHistoEntColLoc);
        }
        private void cmdSauverOrdreRegle_Click(System.Object sender, System.EventArgs e)
        {
            BillingDAO.ConstantsTypes.StruDatasHistoEntCol strDatasHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruDatasHistoEntCol);
            BillingDAO.ConstantsTypes.StruGestionHistoEntCol strGestionHistoEntColLoc = default(BillingDAO.ConstantsTypes.StruGestionHistoEntCol);

            strDatasHistoEntColLoc = new ConstantsTypes.StruDatasHistoEntCol(ArgumentsDAO, ClassesDAO);

            strGestionHistoEntColLoc = strRenvStruGestionHistoEntColNodeSelected();

            strDatasHistoEntColLoc.Initialize();
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc);
            TransfererDatasToStruDatasHistoEntCol(ref strDatasHistoEntColLoc, ref strGestionHistoEntColLoc);

            // The order-rule grid is reloaded from the database only after a successful save,
            // which also resets its flags through LoadDataGridEntiteOrdreRegleFrm.
            if (ClassesDAO.GestionDatasHistoEntCol04.bEnregistrerDatasEntiteOrdreRegle(ref strDatasHistoEntColLoc))
            {
                LoadDataGridEntiteOrdreRegleFrm(ref strDatasHistoEntColLoc);
            }
        }
    }
}
