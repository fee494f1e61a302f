/*
 * Drives the shared grid described by a StruGridGenerForm, which every method takes by ref. It
 * saves, shows and restores the counter label, and checks or unchecks one checkbox column over all
 * rows, over the selected rows or over the current row. It also resets the grid for simple input
 * and shows the attached context menu at the clicked cell. SauverAffCompteurLblCompteurTxt must
 * run before RemettreAffCompteurLblCompteurTxtEtatInitial, because the restore reads the text the
 * save stored in the struct.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

using ADODB;

using BillingDAO.Libraries;

using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.DatasHistoCollEntiteProduits
{
    //gestion affichage du tableau générique commun à tous les formulaires de saisie simple modifs, suppressions, transferts etc..
    public class GestionCodeProduit11
    {
        //gestion de tous les formulaires de saisie de ressources simplifiés commu pour : clients, centres, collabs,docutypes,rubriques et codes produits codes logos séries codes logos séries centres etc.
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }
        RazStructTables RazStructTables { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        public GestionCodeProduit11(
                    ArgumentsDAO myArgumentsDAO
                    , ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }   //public GestionCodeProduit11(

        /// <summary>
        /// Stores the label text in szLibelleCompteurSauve so a later AffCompteurLblCompteurTxt
        /// message can be undone by the restore method.
        /// </summary>
        public void SauverAffCompteurLblCompteurTxt(
                        ref StruGridGenerForm strGridGenerFormArg
                        )
        {
            strGridGenerFormArg.szLibelleCompteurSauve = strGridGenerFormArg.lblCompteur.Text;
        }   //public void SauverAffCompteurLblCompteurTxt(

        /// <summary>
        /// Shows whatever szLibelleCompteurSauve holds, so without a prior save it shows the
        /// struct's existing value instead of the old label.
        /// </summary>
        public void RemettreAffCompteurLblCompteurTxtEtatInitial(
                    ref StruGridGenerForm strGridGenerFormArg
                    )
        {
            AffCompteurLblCompteurTxt(ref strGridGenerFormArg, strGridGenerFormArg.szLibelleCompteurSauve);
        }   //public void RemettreAffCompteurLblCompteurTxtEtatInitial(

        public void AffCompteurLblCompteurTxt(
                    ref StruGridGenerForm strGridGenerFormArg
                    , string szMessArg
                    )
        {
            strGridGenerFormArg.lblCompteur.Text = szMessArg;
            // Refresh repaints the label at once, so the message is visible even while the caller
            // keeps the UI thread busy.
            strGridGenerFormArg.lblCompteur.Refresh();
        }   //public void AffCompteurLblCompteurTxt(

        /// <summary>
        /// Sets the column lNoColCocherDecocher in every grid row. "cocher" and "toutCocher" give
        /// true, and any other action value, null included, gives false.
        /// </summary>
        public void CocherDecocherTableauGeneriqueHeaderColumnForForm(
            ref StruGridGenerForm strGridGenerFormArg
            )
        {
            bool boolValeurCocherDecocher;

            if (strGridGenerFormArg.szActionCocherDecocher == "cocher"
                    || strGridGenerFormArg.szActionCocherDecocher == "toutCocher"
                )
            {
                boolValeurCocherDecocher = true;
            }
            else { boolValeurCocherDecocher = false; }

            for (int I = 0; I <= (strGridGenerFormArg.grdDataGrid.Rows.Count - 1); I++)   
            {
                // After the loop, vlNoEnregLigne is left at the last row index, for example 4 for
                // a grid of five rows.
                strGridGenerFormArg.vlNoEnregLigne = I;  //ligne à traiter

                // The grid indexer takes the column first and then the row, and the row is passed
                // through CopyLibrary.lNullZero.
                strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].
                Value = boolValeurCocherDecocher;
            }   //for (

        }   //public void CocherDecocherTableauGeneriqueHeaderColumnForForm

        /// <summary>
        /// Only "cocher" gives true here, so "toutCocher" unchecks the rows. The rows set depend on
        /// the selection.
        /// </summary>
        public void CocherDecocherTableauGeneriqueMultiLinesForForm(
                ref StruGridGenerForm strGridGenerFormArg
                )
        {
            bool boolValeurCocherDecocher;

            if (strGridGenerFormArg.szActionCocherDecocher == "cocher")
            {
                boolValeurCocherDecocher = true;
            }
            else { boolValeurCocherDecocher = false; }

            if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
            {
                for (int I = 0; I <= (strGridGenerFormArg.grdDataGrid.SelectedRows.Count - 1); I++)
                {
                    strGridGenerFormArg.vlNoEnregLigne = I;  //ligne à traiter

                    strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.lNoColCocherDecocher].
                        Value = boolValeurCocherDecocher;
                }   //for (
            }   //if (strGridGenerFormArg.SelectedRows.Count > 0)
            else
            {
                // With no selection, only the current row is set. An empty grid is skipped by this
                // count test.
                if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
                {
                    strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;  //ligne à traiter

                    strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.lNoColCocherDecocher].
                        Value = boolValeurCocherDecocher;
                }   //if (strGridGenerFormArg.Rows.Count > 0)
            }   //else

        }   //public void CocherDecocherTableauGeneriqueMultiLinesForForm

        /// <summary>
        /// Leaves the grid with no rows and no columns, so the caller must add columns before it
        /// fills rows.
        /// </summary>
        public void PreparerTableauGeneriquePourSaisieSimple(ref StruGridGenerForm strGridGenerFormArg)
        {
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            strGridGenerFormArg.grdDataGrid.Columns.Clear();

            // Multi-selection lets CocherDecocherTableauGeneriqueMultiLinesForForm act on several
            // selected rows. Users cannot add, delete, reorder or resize through the grid itself.
            strGridGenerFormArg.grdDataGrid.MultiSelect = true;
            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;
            strGridGenerFormArg.grdDataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            strGridGenerFormArg.grdDataGrid.ScrollBars = ScrollBars.Both;
            // This is the same menu that AppelMenuContextuelFromStruGridGenerForm shows at a
            // clicked cell.
            strGridGenerFormArg.grdDataGrid.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller;
        }   //public void PreparerTableauGeneriquePourSaisieSimple

        public void AppelMenuContextuelFromStruGridGenerForm(
            ref StruGridGenerForm strGridGenerFormArg
            , DataGridViewCellMouseEventArgs e
            )
        {
            // The cell rectangle is in grid coordinates, and e.Location is relative to the cell,
            // so their sum places the menu at the click. For example, a cell at (120, 40) clicked
            // at (5, 3) opens the menu at (125, 43).
            Rectangle r = strGridGenerFormArg.grdDataGrid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);     //detect loc of mouse cliked data cell
            int x = r.X;
            int y = r.Y;
            strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller.Show(strGridGenerFormArg.grdDataGrid, x + e.Location.X
               , y + e.Location.Y
               );
        }   //public void AppelMenuContextuelFromStruGridGenerForm
    }
}
