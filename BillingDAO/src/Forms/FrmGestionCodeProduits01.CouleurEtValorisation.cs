/*
 * Handles two parts of the product management form: choosing a color for the selected product, and
 * enabling the qualification picker based on the valuation mode. Unless the form is read-only, the
 * color handler seeds a color dialog with the current color. It applies the choice to the text
 * box, the tree node and the node's structure, then persists it. The valuation routine looks up
 * the product referenced for valuation. When that product's collaborator valuation flag is set, it
 * clears the qualification reference and disables its control.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;
using System.Drawing;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmGestionCodeProduits01 : Form
    {
        private void txtPrdCouleurProduit_MouseDown(object sender, MouseEventArgs e)
        {
            Color color = Color.Empty;
            // Read-only rights skip the dialog, so nothing changes.
            if (!this.gbDroitsLectureSeuleFrm)
            {
                StruGestionProduit structGestProdNodeSelectedArg;
                TreeNode nodeCurrent = trvActivites.SelectedNode;

                structGestProdNodeSelectedArg = this.strRenvStruGestionProduitNodeSelected();
                if (ClassesDAO.Library.bChoisirOneColorFormDialog(txtPrdCouleurProduit.BackColor, ref color))
                {
                    structGestProdNodeSelectedArg.colorNewChoisie = color;
                    this.txtPrdCouleurProduit.BackColor = color;
                    nodeCurrent.ForeColor = color;
                    // The color is stored in the product record as an integer, not as a Color.
                    structGestProdNodeSelectedArg.strPrd.vlPrdCouleurProduit = ClassesDAO.Library.lConvertColorToInteger(color);
                    // Writing the edited structure back to Tag keeps the node's stored data in
                    // step with the displayed color.
                    trvActivites.SelectedNode.Tag = structGestProdNodeSelectedArg;

                    ClassesDAO.GestionCodeProduit01.ModifCouleurOnOneProduit(ref nodeCurrent, ArgumentsDAO.strArg, ref structGestProdNodeSelectedArg);
                }
            }
        }

        #region PriseEnCompteModeValorisationTPFrm
        private void PriseEnCompteModeValorisationTPFrm(ref StruGestProdLoadForm strGestProdLoadFormArg,
                                                        ref TableProduitTer strPteArg,
                                                        bool bOpenCloseDatabaseArg
                                                       )
        {
            TableProduits strPrd = new TableProduits();
            TableProduitTer strPte = new TableProduitTer();
            TableProduitAutre strPra = new TableProduitAutre();
            if (bOpenCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);
            }
            // Stays enabled when the lookup fails or the collaborator flag is off.
            bool bEnableControlQualif = true;
            strPrd.vlPrdNoEnreg = strPteArg.vlPteNoEnregPrdModeValorisationLM;
            if (ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strGestProdLoadFormArg.strArg, strPrd, strPte, strPra) && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPte.viPteModeValorisationCollaborateur))
            {
                // Clears the qualification in the caller's structure, passed by reference.
                strPteArg.vlPteNoEnregPrdQualification = null;
                bEnableControlQualif = false;
            }
            dbcPteNoEnregPrdQualification.Enabled = bEnableControlQualif;
            // Closes only when this routine opened the connection.
            if (bOpenCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
            }
        }
        #endregion
    }
}
