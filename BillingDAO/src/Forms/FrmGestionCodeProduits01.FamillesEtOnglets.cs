using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BillingDAO.ConstantsTypes;

namespace BillingDAO.Forms
{
    public partial class FrmGestionCodeProduits01 : Form
    {
        /// <summary>
        /// Loads the screen of the selected TP/FD/BU/LI product: fills the load structure from the
        /// form and the node, then the product's controls and data.
        /// </summary>
        private void LoadDatasAndControlsForProduitTPOrFD(ref StruGestionProduit strGestionProduitArg)
        {
            StruGestProdLoadForm strGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            strGestProdLoadForm.Initialize();

            TransfererDatasToStruGestProdLoadFrm(ref strGestProdLoadForm);
            TransfererDatasToStruGestProdLoadFormForProduitTPOrFD(ref strGestProdLoadForm, ref strGestionProduitArg);

            LoadDatasForProduitTPAndFD(ref strGestProdLoadForm, ref strGestionProduitArg, true, true);
            AfficherTabsProduitFrm(strGestionProduitArg.strCaf.vszCafCodeCategorie);
        }

        /// <summary>
        /// Shows the product's tabs, which the selection hid: its activity tab, then the tabs of its
        /// category (the quote tabs only under the PM quote options, as their helpers check).
        /// </summary>
        private void AfficherTabsProduitFrm(string szCodeCategorieArg)
        {
            AfficherTabPageFrm(ref clsTabActivite01);
            switch (szCodeCategorieArg)
            {
                case "TP":
                    AfficherTabPageFrm(ref clsTabActivite02);
                    AfficherTabActivite03Frm();
                    AfficherTabActivite04Frm();
                    AfficherTabActivite05Frm();
                    break;
                case "FD":
                    AfficherTabPageFrm(ref clsTabFD02);
                    break;
                case "PACKNAM":
                    AfficherTabPageFrm(ref clsTabPackNam02);
                    break;
                case "QUALITATIFNAM":
                    AfficherTabPageFrm(ref clsTabQualitat02);
                    break;
                case "COEFFQUALITATNAM":
                case "RC":
                case "RF":
                    AfficherTabPageFrm(ref clsTabRemise02);
                    break;
                case "ECRITURENAM":
                case "FACTURENAM":
                case "BU":
                case "LI":
                    AfficherTabBULI02Frm();
                    break;
            }
            onglet01.SelectTab(clsTabActivite01.tabPage);
        }

        /// <summary>
        /// Saves the FD family's auxiliary-account flag (on the family and its products) when the
        /// box no longer matches the stored family.
        /// </summary>
        private void chkFamFDAvecCompteAuxiliaire_CheckedChanged(object sender, EventArgs e)
        {
            if (gLoadUnLoadFrm || gbDroitsLectureSeuleFrm || trvActivites.SelectedNode == null)
            {
                return;
            }
            StruGestionProduit strGestionProduit = strRenvStruGestionProduitNodeSelected();
            if (chkFamFDAvecCompteAuxiliaire.Checked == ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strGestionProduit.strFam.viFamFDAvecCompteAuxiliaire))
            {
                return;
            }
            strGestionProduit.bNewFamFDAvecCompteAuxiliaire = chkFamFDAvecCompteAuxiliaire.Checked;
            ClassesDAO.GestionCodeProduit01.ModifPrdFDAvecCompteAuxiliaireOneFamille(ArgumentsDAO.strArg, ref strGestionProduit);
            trvActivites.SelectedNode.Tag = strGestionProduit;
        }

        private void txtNomFamilleFD_Validating(object sender, CancelEventArgs e)
        {
            RenommerFamilleNodeSelected(txtNomFamilleFD);
        }

        private void txtNomFamilleTP_Validating(object sender, CancelEventArgs e)
        {
            RenommerFamilleNodeSelected(txtNomFamilleTP);
        }

        /// <summary>
        /// Renames the selected family with the box's text (the library refuses a name already
        /// used in the category) and shows the stored name on the node and in the box.
        /// </summary>
        private void RenommerFamilleNodeSelected(TextBox txtNomFamilleArg)
        {
            if (gbDroitsLectureSeuleFrm || !txtNomFamilleArg.Enabled || trvActivites.SelectedNode == null)
            {
                return;
            }
            StruGestionProduit strGestionProduit = strRenvStruGestionProduitNodeSelected();
            strGestionProduit.szNewLibelleFamille = txtNomFamilleArg.Text;
            ClassesDAO.GestionCodeProduit01.EnregisterModificationNomFamille(ArgumentsDAO.strArg, ref strGestionProduit);
            trvActivites.SelectedNode.Tag = strGestionProduit;
            trvActivites.SelectedNode.Text = strGestionProduit.strFam.vszFamCodeFamille;
            txtNomFamilleArg.Text = strGestionProduit.strFam.vszFamCodeFamille;
        }

        /// <summary>
        /// Lets the user pick the TP family's colour, as txtPrdCouleurProduit_MouseDown does for a
        /// product; the library saves it on the family and its node's sub-nodes.
        /// </summary>
        private void txtCouleurFamilleTP_MouseDown(object sender, MouseEventArgs e)
        {
            Color color = Color.Empty;
            if (!this.gbDroitsLectureSeuleFrm && trvActivites.SelectedNode != null)
            {
                TreeNode nodeCurrent = trvActivites.SelectedNode;
                StruGestionProduit strGestionProduit = strRenvStruGestionProduitNodeSelected();
                if (ClassesDAO.Library.bChoisirOneColorFormDialog(txtCouleurFamilleTP.BackColor, ref color))
                {
                    strGestionProduit.colorNewChoisie = color;
                    if (ClassesDAO.GestionCodeProduit01.bModifCouleurOnFamille(ref nodeCurrent, ArgumentsDAO.strArg, ref strGestionProduit))
                    {
                        txtCouleurFamilleTP.BackColor = color;
                        trvActivites.SelectedNode.Tag = strGestionProduit;
                    }
                }
            }
        }
    }
}
