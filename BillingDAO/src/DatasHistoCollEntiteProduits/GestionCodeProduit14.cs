/*
 * Manages an editable grid of dated tariff values for one product code. It builds a fixed
 * 31-column DataGridView and fills it from ValeursProduits, joined to Produits and
 * CategorieFamille. It tracks the user's edits and saves the rows back through a temporary table
 * and the stored procedure procGITransfererDatasTmpInVap. Every method works on one
 * StruGestProdLoadForm passed by ref, which carries the grid, the recordset, the category, the
 * current row index, a reusable one-line structure and the unsaved-changes flag. Loading moves
 * each database record into the line structure and then into a grid row; saving moves each grid
 * row into the line structure and then into a temporary record. Each row keeps hidden copies of
 * its loaded values, and an edit counts as a change only when the visible values differ from those
 * copies.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.DatasHistoCollEntiteProduits
{
    /// <summary>
    /// Holds no tariff data of its own: every public method reads and writes the caller's form
    /// structure, so the state lives with the form, not with this object. The public entry points
    /// are the load, the save or reset, the value-changed handler and the add-line method. The
    /// column builder and the transfer helpers are private and depend on the exact column positions
    /// created by the builder.
    /// </summary>
    public class GestionCodeProduit14
    {
        /// <summary>
        /// Kept from the constructor; in the shown code it is used only to build the Forms01 helper
        /// that supplies the reset confirmation message.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Central library access point. SQL literal building, number and date conversion, database
        /// open and close, recordset field writes and the GestionCodeProduit01 and
        /// GestionCodeProduit02 helpers are all reached through it, so it must be set before any
        /// method runs.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Grid helper used for three jobs here: filling the colour structure from the collaborator
        /// table settings, colouring editable columns, and deciding whether a new line may be added
        /// to the grid.
        /// </summary>
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="myArgumentsDAO">Le paramètre</param>
        /// <param name="myClassesDAO">Le paramètre</param>
        public GestionCodeProduit14(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            // Both references passed in are stored as they are and handed on to every helper built
            // below, so all helpers work against the same argument and library objects.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // This helper is built without arguments, while the three helpers that follow each
            // receive the same argument and library pair as this class.
            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new BillingDAO.Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Renvoi si les colonnes de remise sont visibles en fonction de la catégorie.
        /// </summary>
        private bool bColonneForRemiseVisibleAllEntAllDos(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
        {
            // Starts as false, so any category with no case below returns false. A null category
            // is coalesced to the empty string, matches no case, and also hides the discount
            // columns.
            bool bResult = default;

            // Visibility for the discount columns, indices 13 and 14. For example, "RC" and "RF"
            // return true, "FD" returns false, and a code such as "XY" or null matches nothing and
            // keeps the default false.
            switch (strGestProdLoadFormArg.strCaf.vszCafCodeCategorie ?? "")
            {
                case "FD":
                    {
                        bResult = false;
                        break;
                    }

                case "TP":
                    {
                        bResult = false;
                        break;
                    }

                case "BU":
                    {
                        bResult = false;
                        break;
                    }

                case "LI":
                    {
                        bResult = false;
                        break;
                    }

                case "ECRITURENAM":
                    {
                        bResult = false;
                        break;
                    }

                case "FACTURENAM":
                    {
                        bResult = false;
                        break;
                    }

                case "QUALITATIFNAM":
                    {
                        bResult = false;
                        break;
                    }

                case "PACKNAM":
                    {
                        bResult = false;
                        break;
                    }

                case "RC":
                    {
                        bResult = true;
                        break;
                    }

                case "RF":
                    {
                        bResult = true;
                        break;
                    }
            }

            return bResult;
        }

        /// <summary>
        /// Decides whether the two flat-rate TP columns, indices 9 and 10, are shown. Only "TP"
        /// returns true; every other listed category, any unlisted code and a null category return
        /// false.
        /// </summary>
        private bool bColonnePrixForfaitaireTPVisibleAllEntAllDos(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
        {
            // Default false covers codes with no case, including the empty string produced from a
            // null category.
            bool bResult = default;

            switch (strGestProdLoadFormArg.strCaf.vszCafCodeCategorie ?? "")
            {
                case "FD":
                    {
                        bResult = false;
                        break;
                    }

                case "TP":
                    {
                        bResult = true;
                        break;
                    }

                case "BU":
                    {
                        bResult = false;
                        break;
                    }

                case "LI":
                    {
                        bResult = false;
                        break;
                    }

                case "ECRITURENAM":
                    {
                        bResult = false;
                        break;
                    }

                case "FACTURENAM":
                    {
                        bResult = false;
                        break;
                    }

                case "QUALITATIFNAM":
                    {
                        bResult = false;
                        break;
                    }

                case "PACKNAM":
                    {
                        bResult = false;
                        break;
                    }

                case "RC":
                    {
                        bResult = false;
                        break;
                    }

                case "RF":
                    {
                        bResult = false;
                        break;
                    }
            }

            return bResult;
        }

        /// <summary>
        /// Decides whether the hourly sale price column, index 8, is shown. It has the same truth
        /// table as the flat-rate TP helper: true only for "TP", false for everything else,
        /// including null.
        /// </summary>
        private bool bColonnePrixVenteHoraireVisibleAllEntAllDos(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
        {
            bool bResult = default;

            switch (strGestProdLoadFormArg.strCaf.vszCafCodeCategorie ?? "")
            {
                case "FD":
                    {
                        bResult = false;
                        break;
                    }

                case "TP":
                    {
                        bResult = true;
                        break;
                    }

                case "BU":
                    {
                        bResult = false;
                        break;
                    }

                case "LI":
                    {
                        bResult = false;
                        break;
                    }

                case "ECRITURENAM":
                    {
                        bResult = false;
                        break;
                    }

                case "FACTURENAM":
                    {
                        bResult = false;
                        break;
                    }

                case "QUALITATIFNAM":
                    {
                        bResult = false;
                        break;
                    }

                case "PACKNAM":
                    {
                        bResult = false;
                        break;
                    }

                case "RC":
                    {
                        bResult = false;
                        break;
                    }

                case "RF":
                    {
                        bResult = false;
                        break;
                    }
            }

            return bResult;
        }

        /// <summary>
        /// Decides whether the three FD columns, indices 5, 6 and 7, are shown; true only for "FD",
        /// false for every other code and for null.
        /// </summary>
        private bool bColonneForPrixFDVisibleAllEntAllDos(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
        {
            bool bResult = default;

            switch (strGestProdLoadFormArg.strCaf.vszCafCodeCategorie ?? "")
            {
                case "FD":
                    {
                        bResult = true;
                        break;
                    }

                case "TP":
                    {
                        bResult = false;
                        break;
                    }

                case "BU":
                    {
                        bResult = false;
                        break;
                    }

                case "LI":
                    {
                        bResult = false;
                        break;
                    }

                case "ECRITURENAM":
                    {
                        bResult = false;
                        break;
                    }

                case "FACTURENAM":
                    {
                        bResult = false;
                        break;
                    }

                case "QUALITATIFNAM":
                    {
                        bResult = false;
                        break;
                    }

                case "PACKNAM":
                    {
                        bResult = false;
                        break;
                    }

                case "RC":
                    {
                        bResult = false;
                        break;
                    }

                case "RF":
                    {
                        bResult = false;
                        break;
                    }
            }

            return bResult;
        }

        /// <summary>
        /// Decides whether the two PACKNAM columns, indices 11 and 12, are shown; true only for
        /// "PACKNAM", false for every other code and for null.
        /// </summary>
        private bool bColonneForPrixPACKNAMVisibleAllEntAllDos(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
        {
            bool bResult = default;

            switch (strGestProdLoadFormArg.strCaf.vszCafCodeCategorie ?? "")
            {
                case "FD":
                    {
                        bResult = false;
                        break;
                    }

                case "TP":
                    {
                        bResult = false;
                        break;
                    }

                case "BU":
                    {
                        bResult = false;
                        break;
                    }

                case "LI":
                    {
                        bResult = false;
                        break;
                    }

                case "ECRITURENAM":
                    {
                        bResult = false;
                        break;
                    }

                case "FACTURENAM":
                    {
                        bResult = false;
                        break;
                    }

                case "QUALITATIFNAM":
                    {
                        bResult = false;
                        break;
                    }

                case "PACKNAM":
                    {
                        bResult = true;
                        break;
                    }

                case "RC":
                    {
                        bResult = false;
                        break;
                    }

                case "RF":
                    {
                        bResult = false;
                        break;
                    }
            }

            return bResult;
        }

        /// <summary>
        /// Decides whether the shared unit cost and unit sale columns, indices 3 and 4, are shown.
        /// Four categories share these two columns, so "BU", "LI", "ECRITURENAM" and "FACTURENAM"
        /// all return true and everything else returns false.
        /// </summary>
        private bool bColonneForPrixBULIEcrFactVisibleAllEntAllDos(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
        {
            bool bResult = default;

            switch (strGestProdLoadFormArg.strCaf.vszCafCodeCategorie ?? "")
            {
                case "FD":
                    {
                        bResult = false;
                        break;
                    }

                case "TP":
                    {
                        bResult = false;
                        break;
                    }

                case "BU":
                    {
                        bResult = true;
                        break;
                    }

                case "LI":
                    {
                        bResult = true;
                        break;
                    }

                case "ECRITURENAM":
                    {
                        bResult = true;
                        break;
                    }

                case "FACTURENAM":
                    {
                        bResult = true;
                        break;
                    }

                // QUALITATIFNAM returns false in every one of the five visibility helpers, so a
                // product of that category shows only the tranche number and the two date columns.
                case "QUALITATIFNAM":
                    {
                        bResult = false;
                        break;
                    }

                case "PACKNAM":
                    {
                        bResult = false;
                        break;
                    }

                case "RC":
                    {
                        bResult = false;
                        break;
                    }

                case "RF":
                    {
                        bResult = false;
                        break;
                    }
            }

            return bResult;
        }

        /// <summary>
        /// Création des colonnes du tableau DataGridView pour tableau collaborateur multi-entreprise multi-dossier.
        /// </summary>
        private void CreeColonnesTableauActiviteAllEntAllDos(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
        {
            // Reused handle: each new column is fetched back by position right after Add. This
            // ties the positions 0 to 30 used here to the fixed cell indices used by the transfer
            // methods, so adding, removing or reordering an Add call shifts every later index.
            System.Windows.Forms.DataGridViewColumn DataGridViewColumnLoc;
            // Colour settings local to this build; only colorZoneEditableSeule is used, to colour
            // the editable visible columns.
            var myStruColorGridLoc = new BillingDAO.ConstantsTypes.StruColorGrid();

            // The columns are built only once per form structure; on later calls the whole block
            // is skipped. As a result, the visibility computed from the category at the first call
            // stays in place even if strCaf changes afterwards.
            if (!strGestProdLoadFormArg.bTableauAllEntAllDosConstruit)
            {
                // The colour structure is reset and then filled from the collaborator table
                // settings before any column reads colorZoneEditableSeule from it.
                myStruColorGridLoc.Initialize();
                DataGridView01.RensStruColorGridWithTableCollaborateurs(strGestProdLoadFormArg.strArg, ref myStruColorGridLoc, true);
                // Rows and columns are both emptied, so the first column added gets index 0 and
                // all the fixed indices below hold.
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Rows.Clear();
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Clear();
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.MultiSelect = false;
                // With AllowUserToAddRows off there is no trailing placeholder row, so Rows.Count
                // equals the number of real tariff lines. The save loop, the line refresh loop and
                // the add-line method all use Rows.Count - 1 as the last line.
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.AllowUserToAddRows = false;
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.AllowUserToDeleteRows = false;
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.AllowUserToOrderColumns = false;
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.AllowUserToResizeRows = false;

                // Numéro tranche
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloNoTranche", "No");
                // Index 0 holds the tranche number. It is read-only because its value comes from
                // the load loop (row index plus one) and from the add-line helper, not from the
                // user.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[0];
                DataGridViewColumnLoc.Visible = true;
                DataGridViewColumnLoc.ReadOnly = true;
                DataGridViewColumnLoc.Width = 50;

                // Date début
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloVapDateDebut", "Date début");
                // Indices 1 and 2 hold raw date values, not text, shown with the short date format
                // "d". Both are editable and coloured as editable zones.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[1];
                DataGridViewColumnLoc.Visible = true;
                DataGridViewColumnLoc.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, myStruColorGridLoc.colorZoneEditableSeule, false);
                DataGridViewColumnLoc.DefaultCellStyle.Format = "d";

                // Date fin
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloVapDateFin", "Date fin");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[2];
                DataGridViewColumnLoc.Visible = true;
                DataGridViewColumnLoc.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, myStruColorGridLoc.colorZoneEditableSeule, false);
                DataGridViewColumnLoc.DefaultCellStyle.Format = "d";

                // Pour catégories de codes BU, LI, ECRITURENAM, FACTURENAM
                // Prix revient unitaire
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixRevientUnitaireBULI", "Px Rev. unitaire");
                // Indices 3 and 4 are shared by the BU, LI, ECRITURENAM and FACTURENAM categories.
                // Their display format comes from the library's unit-price currency format, like
                // every other price column.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[3];
                DataGridViewColumnLoc.Visible = bColonneForPrixBULIEcrFactVisibleAllEntAllDos(ref strGestProdLoadFormArg);
                DataGridViewColumnLoc.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, myStruColorGridLoc.colorZoneEditableSeule, false);
                DataGridViewColumnLoc.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();

                // Prix vente unitaire
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixVenteUnitaireBULI", "Px Vte unitaire");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[4];
                DataGridViewColumnLoc.Visible = bColonneForPrixBULIEcrFactVisibleAllEntAllDos(ref strGestProdLoadFormArg);
                DataGridViewColumnLoc.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, myStruColorGridLoc.colorZoneEditableSeule, false);
                DataGridViewColumnLoc.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();

                // Pour catégories de codes FD
                // Prix revient unitaire FD
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixRevientUnitaireFD", "Px Rev. unitaire");
                // Indices 5 to 7 belong to FD, and all three take their visibility from the FD
                // helper: unit cost, unit sale and flat price.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[5];
                DataGridViewColumnLoc.Visible = bColonneForPrixFDVisibleAllEntAllDos(ref strGestProdLoadFormArg);
                DataGridViewColumnLoc.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, myStruColorGridLoc.colorZoneEditableSeule, false);
                DataGridViewColumnLoc.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();

                // Prix vente unitaire
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixVenteUnitaireFD", "Px Vte unitaire");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[6];
                DataGridViewColumnLoc.Visible = bColonneForPrixFDVisibleAllEntAllDos(ref strGestProdLoadFormArg);
                DataGridViewColumnLoc.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, myStruColorGridLoc.colorZoneEditableSeule, false);
                DataGridViewColumnLoc.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();

                // Prix forfaitaire unitaire
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixVenteUnitaireFD", "Px forfait");
                // Index 7 is the FD flat price. The transfer methods write vlfPrixForfaitaireFDNew
                // here, and the save copies it into tmpVapMontantForfaitFD.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[7];
                DataGridViewColumnLoc.Visible = bColonneForPrixFDVisibleAllEntAllDos(ref strGestProdLoadFormArg);
                DataGridViewColumnLoc.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, myStruColorGridLoc.colorZoneEditableSeule, false);
                DataGridViewColumnLoc.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();

                // Pour catégories de codes TP
                // Prix horaire
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixVenteHoraireTP", "Px Vte Horaire");
                // Index 8 is the TP hourly sale price. On load and save it shares the database
                // field vapPrixUnitaireVente, which other categories use for their unit sale
                // price.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[8];
                DataGridViewColumnLoc.Visible = bColonnePrixVenteHoraireVisibleAllEntAllDos(ref strGestProdLoadFormArg);
                DataGridViewColumnLoc.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, myStruColorGridLoc.colorZoneEditableSeule, false);
                DataGridViewColumnLoc.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();

                // Prix revient forfaitaire TP
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixRevientForfaitaireTP", "Px Rev. Forf");
                // Index 9 is the TP flat cost price and index 10 the TP flat sale price; both
                // follow the flat-rate TP visibility helper.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[9];
                DataGridViewColumnLoc.Visible = bColonnePrixForfaitaireTPVisibleAllEntAllDos(ref strGestProdLoadFormArg);
                DataGridViewColumnLoc.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, myStruColorGridLoc.colorZoneEditableSeule, false);
                DataGridViewColumnLoc.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();

                // Prix vente forfaitaire TP
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixVenteForfaitaireTP", "Px Vte Forf");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[10];
                DataGridViewColumnLoc.Visible = bColonnePrixForfaitaireTPVisibleAllEntAllDos(ref strGestProdLoadFormArg);
                DataGridViewColumnLoc.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, myStruColorGridLoc.colorZoneEditableSeule, false);
                DataGridViewColumnLoc.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();

                // Pour catégories de codes PACKNAM
                // Prix revient unitaire PACKNAM
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixRevientForfaitaireTP", "Px Rev. Forf");
                // Indices 11 and 12 receive the PACKNAM unit cost and unit sale values in the
                // transfer methods. Their visibility follows the PACKNAM helper.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[11];
                DataGridViewColumnLoc.Visible = bColonneForPrixPACKNAMVisibleAllEntAllDos(ref strGestProdLoadFormArg);
                DataGridViewColumnLoc.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, myStruColorGridLoc.colorZoneEditableSeule, false);
                DataGridViewColumnLoc.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();

                // Prix vente forfaitaire PACKNAM
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixVenteForfaitaireTP", "Px Vte Forf");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[12];
                DataGridViewColumnLoc.Visible = bColonneForPrixPACKNAMVisibleAllEntAllDos(ref strGestProdLoadFormArg);
                DataGridViewColumnLoc.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, myStruColorGridLoc.colorZoneEditableSeule, false);
                DataGridViewColumnLoc.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();

                // Pour catégories de code RC et RF - Montant Remise
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloMontantRemise", "Montant remise");
                // Index 13 is the discount amount for RC and RF. It uses the standard currency
                // format "c" rather than the unit-price format, and values are written into it
                // with the library's currency decimal count.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[13];
                DataGridViewColumnLoc.Visible = bColonneForRemiseVisibleAllEntAllDos(ref strGestProdLoadFormArg);
                DataGridViewColumnLoc.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, myStruColorGridLoc.colorZoneEditableSeule, false);
                DataGridViewColumnLoc.DefaultCellStyle.Format = "c";

                // Pour catégories de code RC et RF - Pourcentage remise
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPourcentageRemise", "Pourcentage remise");
                // Index 14 is the discount percentage. It displays with two fixed decimals,
                // matching the 2 decimals used when the value is written into the cell.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[14];
                DataGridViewColumnLoc.Visible = bColonneForRemiseVisibleAllEntAllDos(ref strGestProdLoadFormArg);
                DataGridViewColumnLoc.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref DataGridViewColumnLoc, myStruColorGridLoc.colorZoneEditableSeule, false);
                DataGridViewColumnLoc.DefaultCellStyle.Format = "0.00";

                // Vap No enregistrement
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloVapNoEnreg", "VapNoEnreg");
                // Hidden index 15 keeps the database record number of the loaded value,
                // vapNoEnreg. It is copied into tmpVapNoEnreg on save; a line added in the grid
                // has no value loaded into this cell.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[15];
                DataGridViewColumnLoc.Visible = false;
                DataGridViewColumnLoc.ReadOnly = false;

                // Date début
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloDateDebutOld", "DateDebutOld");
                // Hidden indices 16 to 29 mirror visible indices 1 to 14 one for one, each at its
                // visible index plus 15. For example, visible 8 (TP hourly) pairs with hidden 23.
                // They hold values as last loaded or saved, and edits are compared against them.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[16];
                DataGridViewColumnLoc.Visible = false;
                DataGridViewColumnLoc.ReadOnly = false;

                // Date fin
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloDateFinOld", "DateFinOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[17];
                DataGridViewColumnLoc.Visible = false;
                DataGridViewColumnLoc.ReadOnly = false;

                // Pour catégories de codes BU, LI, ECRITURENAM, FACTURENAM
                // Prix revient unitaire
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixRevientUnitaireBULIOld", "PrixRevientUnitaireBULIOld");
                // Indices 18 and 19 are the old BULI cost and sale, paired with visible 3 and 4.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[18];
                DataGridViewColumnLoc.Visible = false;
                DataGridViewColumnLoc.ReadOnly = false;

                // Prix vente unitaire
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixVenteUnitaireBULIOld", "PrixVenteUnitaireBULIOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[19];
                DataGridViewColumnLoc.Visible = false;
                DataGridViewColumnLoc.ReadOnly = false;

                // Pour catégories de codes FD
                // Prix revient unitaire FD
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixRevientUnitaireFDOld", "PrixRevientUnitaireFDOld");
                // Indices 20 to 22 are the old FD values, paired with visible 5 to 7.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[20];
                DataGridViewColumnLoc.Visible = false;
                DataGridViewColumnLoc.ReadOnly = false;

                // Prix vente unitaire
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixVenteUnitaireFDOld", "PrixVenteUnitaireFDOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[21];
                DataGridViewColumnLoc.Visible = false;
                DataGridViewColumnLoc.ReadOnly = false;

                // Prix forfaitaire unitaire
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixForfaitaireFDOld", "PrixForfaitaireFDOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[22];
                DataGridViewColumnLoc.Visible = false;
                DataGridViewColumnLoc.ReadOnly = false;

                // Pour catégories de codes TP
                // Prix horaire
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixVenteHoraireTPOld", "PrixVenteHoraireTPOld");
                // Indices 23 to 25 are the old TP hourly, flat cost and flat sale, paired with
                // visible 8 to 10.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[23];
                DataGridViewColumnLoc.Visible = false;
                DataGridViewColumnLoc.ReadOnly = false;

                // Prix revient forfaitaire TP
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixRevientForfaitaireTPOld", "PrixRevientForfaitaireTPOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[24];
                DataGridViewColumnLoc.Visible = false;
                DataGridViewColumnLoc.ReadOnly = false;

                // Prix vente forfaitaire TP
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixVenteForfaitaireTPOld", "PrixVenteForfaitaireTPOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[25];
                DataGridViewColumnLoc.Visible = false;
                DataGridViewColumnLoc.ReadOnly = false;

                // Pour catégories de codes PACKNAM
                // Prix revient unitaire PACKNAM
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixRevientUnitairePACKNAMOld", "PrixRevientUnitairePACKNAMOld");
                // Indices 26 and 27 are the old PACKNAM values, paired with visible 11 and 12.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[26];
                DataGridViewColumnLoc.Visible = false;
                DataGridViewColumnLoc.ReadOnly = false;

                // Prix vente unitaire PACKNAM
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPrixVenteUnitairePACKNAMOld", "PrixVenteUnitairePACKNAMOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[27];
                DataGridViewColumnLoc.Visible = false;
                DataGridViewColumnLoc.ReadOnly = false;

                // Colonnes pour catégorie de code RC, RF
                // Montant Remise
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloMontantREMISEOld", "MontantREMISEOld");
                // Indices 28 and 29 are the old discount amount and percentage, paired with
                // visible 13 and 14.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[28];
                DataGridViewColumnLoc.Visible = false;
                DataGridViewColumnLoc.ReadOnly = false;

                // Pourcentage Remise
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloPourcentageREMISEOld", "PourcentageREMISEOld");
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[29];
                DataGridViewColumnLoc.Visible = false;
                DataGridViewColumnLoc.ReadOnly = false;

                // Code catégorie du code produit
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns.Add("coloCodeCategorie", "CodeCategorie");
                // Hidden index 30 stores the row's category code. The grid-to-structure transfer
                // reads it to choose which price cells to read, so a row without it yields no
                // price values.
                DataGridViewColumnLoc = strGestProdLoadFormArg.grdDataGridAllEntAllDos.Columns[30];
                DataGridViewColumnLoc.Visible = false;
                DataGridViewColumnLoc.ReadOnly = false;
                // Set after all 31 columns exist, so the visible columns share the grid width in
                // fill mode.
                strGestProdLoadFormArg.grdDataGridAllEntAllDos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                // Marks the layout as built, so later loads keep these columns and only clear and
                // refill the rows.
                strGestProdLoadFormArg.bTableauAllEntAllDosConstruit = true;
            }
        }

        /// <summary>
        /// Charger les valeurs du tableau des Vap pour un code produit.
        /// </summary>
        public void ChargerTableauTarifActiviteAllEntAllDos(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
        {
            // Makes sure the 31-column layout exists before any row is added; on later loads this
            // call does nothing.
            CreeColonnesTableauActiviteAllEntAllDos(ref strGestProdLoadFormArg);
            // Old rows are removed so row indices start at 0 and stay equal to lIndiceLigne in the
            // loop below.
            strGestProdLoadFormArg.grdDataGridAllEntAllDos.Rows.Clear();

            // Opens the BaseGI connection with exception dialogs and program exit both turned off.
            // The connection is closed at the end of this method whether or not any record is
            // found.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            // Selects every value row of the product whose code and category both match. The joins
            // go from value to product through vapNoEnregPrd, then from product to category
            // through prdNoEnregCaf.
            string szQuerySqlTemp = "Select Vap01.* From ValeursProduits As Vap01 ";
            szQuerySqlTemp = szQuerySqlTemp + " Inner Join Produits As Prd01 On (Vap01.vapNoEnregPrd = Prd01.prdNoEnreg)";
            szQuerySqlTemp = szQuerySqlTemp + " Inner Join CategorieFamille As Caf01 On (Prd01.prdNoEnregCaf = Caf01.cafNoEnreg)";
            szQuerySqlTemp = szQuerySqlTemp + Strings.Space(1) + "Where" + Strings.Space(1) + "Prd01.prdCodeProduit = ";
            // The product code here, and the category type two lines down, are turned into SQL
            // literals by the library before being appended, both with the same false flag.
            szQuerySqlTemp = szQuerySqlTemp + ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szCodeProduit, false);
            szQuerySqlTemp = szQuerySqlTemp + " And Caf01.cafCodeCategorie = ";
            szQuerySqlTemp = szQuerySqlTemp + ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szTypeProduit, false);
            // Ordering by start date and then end date fixes the tranche numbering: the earliest
            // period becomes tranche 1, and two periods with the same start are ordered by their
            // end.
            szQuerySqlTemp = szQuerySqlTemp + " Order By Vap01.vapDateDebut, Vap01.vapDateFin";

            // Ouvrir le recordset avec les champs à initialiser :
            string szQuerySql = szQuerySqlTemp;
            // The recordset lives in the shared form structure, so the per-record transfer reads
            // the current record from rcdRef rather than from a parameter.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strGestProdLoadFormArg.rcdRef, szQuerySql, strGestProdLoadFormArg.strArg);
            // With no matching record nothing is added and the grid stays empty, but the recordset
            // and the connection are still closed below and the flag is still cleared.
            if (strGestProdLoadFormArg.rcdRef.RecordCount > 0)
            {
                strGestProdLoadFormArg.rcdRef.MoveFirst();
                var bSortirForBoucle = false;
                // lIndiceLigne is both the grid row being filled and, plus one, the tranche
                // number. Example: three records produce rows 0, 1 and 2 with tranches 1, 2 and 3.
                strGestProdLoadFormArg.lIndiceLigne = 0;
                // The loop runs until the recordset reports EOF, at which point the flag ends it.
                while (!bSortirForBoucle)
                {
                    if (!strGestProdLoadFormArg.rcdRef.EOF)
                    {
                        // The row is appended first so that row index lIndiceLigne exists when its
                        // cells are written two lines later.
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos.Rows.Add();
                        // Fills the shared line structure from the current record and then sets
                        // its old values equal to its new ones.
                        TransfertOneEnregRcdOnStruOneLineAllEntAllDos(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineAllEntAllDos);
                        // Writes both the visible and the hidden old cells of the row from the
                        // line structure, so a freshly loaded row starts with matching pairs.
                        TransfertStruOneLineAllEntAllDosOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineAllEntAllDos, strGestProdLoadFormArg.lIndiceLigne);
                        // The recordset moves forward before the index increases, so the next pass
                        // reads the next record into the next row.
                        strGestProdLoadFormArg.rcdRef.MoveNext();
                        strGestProdLoadFormArg.lIndiceLigne = strGestProdLoadFormArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        bSortirForBoucle = true;
                    }
                }
            }

            // The recordset and then the connection are closed on every path through this method.
            strGestProdLoadFormArg.rcdRef.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);
            // The grid now matches the database, so the unsaved-changes flag is cleared.
            strGestProdLoadFormArg.bModifDataGridActiviteAllEntAllDos = false;
        }

        /// <summary>
        /// Transfert des valeurs du dataGrid pour le tableau des tarifs vers la table temporaire dans la base de donnée.
        /// </summary>
        private void TransfererDataGridActiviteAllEntAllDosVersTempPeriodeFOAC(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
        {
            // Removes the temporary rows held under application code TEC_FOAC before writing the
            // current grid. The only shown caller has already performed the same deletion just
            // before calling this method.
            ClassesDAO.SupprTablesTemp01.SupprTempPeriodeFOAC(strGestProdLoadFormArg.strArg, "TEC_FOAC");
            // Prepares the destination recordset held in strRcdDestTmp; it is closed by
            // CloseRecordSetRcdDest only after every row is written.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
            {
                // withBlock is a ref alias of the form structure, so writes to lNoEnregTmp and to
                // the shared line structure go straight into the caller's structure.
                ref var withBlock = ref strGestProdLoadFormArg;
                // One temporary record is written per grid row, in row order; an empty grid writes
                // none and only the deletion above takes effect.
                for (int lRowIndexLocEnreg = 0, loopTo = withBlock.grdDataGridAllEntAllDos.Rows.Count - 1; lRowIndexLocEnreg <= loopTo; lRowIndexLocEnreg++)
                {
                    // The row index doubles as the temporary record number, so tmpNoEnreg runs
                    // from 0 to Rows.Count - 1.
                    withBlock.lNoEnregTmp = lRowIndexLocEnreg;
                    // Reads the row's visible and hidden cells into the shared line structure;
                    // only the price fields of the row's own category are refreshed by this read.
                    TransfertOneLineOnStruOneLineAllEntAllDosDataGrid(ref strGestProdLoadFormArg, ref withBlock.strOneLineAllEntAllDos, withBlock.lNoEnregTmp);
                    {
                        // withBlock1 is the destination record holder used by every field write
                        // below.
                        var withBlock1 = strGestProdLoadFormArg.strRcdDestTmp;
                        // Each record is opened with AddNew and committed by
                        // UpdateAfterAddNewRecordSetRcdDest at the end of the block, so every
                        // field write in between lands in the same new record.
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(withBlock1, strGestProdLoadFormArg.strArg);
                        // The poste identifier and the application code key the temporary rows,
                        // and the same two values are passed first to the stored procedure when
                        // saving.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(withBlock1.rcdDest, "tmpNoPoste", strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(withBlock1.rcdDest, "tmpCodeApplication", "TEC_FOAC");
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(withBlock1.rcdDest, "tmpNoEnreg", withBlock.lNoEnregTmp);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(withBlock1.rcdDest, "tmpVpfCodeProduit", withBlock.szCodeProduit);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(withBlock1.rcdDest, "tmpVpfTypeProduit", withBlock.szTypeProduit);
                        // The new, possibly edited, dates are written here; the old copies in
                        // hidden cells 16 and 17 are not sent.
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(withBlock1.rcdDest, "tmpVpfDateDebut", withBlock.strOneLineAllEntAllDos.vDateDebutNew);
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(withBlock1.rcdDest, "tmpVpfDateFin", withBlock.strOneLineAllEntAllDos.vDateFinNew);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(withBlock1.rcdDest, "tmpNoTranche", withBlock.strOneLineAllEntAllDos.vlNoTranche);
                        // The record number read at load time is written along with the row, so
                        // each temporary row carries the identity of the value it came from.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(withBlock1.rcdDest, "tmpVapNoEnreg", withBlock.strOneLineAllEntAllDos.vlVapNoEnreg);
                        // The form's strCaf category, not the row's hidden category cell, selects
                        // which price fields are written. Categories with no case here, such as
                        // QUALITATIFNAM, write only the common fields above.
                        switch (strGestProdLoadFormArg.strCaf.vszCafCodeCategorie ?? "")
                        {
                            case "FD":
                                {
                                    // FD writes unit cost and unit sale into the shared unit-price
                                    // fields, and its flat amount into tmpVapMontantForfaitFD.
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapPrixUnitaireRevient", withBlock.strOneLineAllEntAllDos.vlfPrixRevientUnitaireFDNew);
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapPrixUnitaireVente", withBlock.strOneLineAllEntAllDos.vlfPrixVenteUnitaireFDNew);
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapMontantForfaitFD", withBlock.strOneLineAllEntAllDos.vlfPrixForfaitaireFDNew);
                                    break;
                                }

                            case "TP":
                                {
                                    // TP puts its hourly price into tmpVapPrixUnitaireVente and
                                    // writes two flat amounts; it sets no unit cost field.
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapPrixUnitaireVente", withBlock.strOneLineAllEntAllDos.vlfPrixVenteHoraireTPNew);
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapMontantForfaitPxVenteTP", withBlock.strOneLineAllEntAllDos.vlfPrixVenteForfaitaireTPNew);
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapMontantForfaitPxRevientTP", withBlock.strOneLineAllEntAllDos.vlfPrixRevientForfaitaireTPNew);
                                    break;
                                }

                            case "BU":
                                {
                                    // BU, LI, ECRITURENAM and FACTURENAM all write the same two
                                    // shared BULI fields into the same two temporary columns.
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapPrixUnitaireRevient", withBlock.strOneLineAllEntAllDos.vlfPrixRevientUnitaireBULINew);
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapPrixUnitaireVente", withBlock.strOneLineAllEntAllDos.vlfPrixVenteUnitaireBULINew);
                                    break;
                                }

                            case "LI":
                                {
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapPrixUnitaireRevient", withBlock.strOneLineAllEntAllDos.vlfPrixRevientUnitaireBULINew);
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapPrixUnitaireVente", withBlock.strOneLineAllEntAllDos.vlfPrixVenteUnitaireBULINew);
                                    break;
                                }

                            case "ECRITURENAM":
                                {
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapPrixUnitaireRevient", withBlock.strOneLineAllEntAllDos.vlfPrixRevientUnitaireBULINew);
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapPrixUnitaireVente", withBlock.strOneLineAllEntAllDos.vlfPrixVenteUnitaireBULINew);
                                    break;
                                }

                            case "FACTURENAM":
                                {
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapPrixUnitaireRevient", withBlock.strOneLineAllEntAllDos.vlfPrixRevientUnitaireBULINew);
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapPrixUnitaireVente", withBlock.strOneLineAllEntAllDos.vlfPrixVenteUnitaireBULINew);
                                    break;
                                }

                            case "PACKNAM":
                                {
                                    // PACKNAM fills the same temporary unit-price columns as BULI,
                                    // but from its own PACKNAM fields.
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapPrixUnitaireRevient", withBlock.strOneLineAllEntAllDos.vlfPrixRevientUnitairePACKNAMNew);
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapPrixUnitaireVente", withBlock.strOneLineAllEntAllDos.vlfPrixVenteUnitairePACKNAMNew);
                                    break;
                                }

                            case "RC":
                                {
                                    // RC and RF write the discount amount and percentage only; no
                                    // price field is set for them.
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapMontantRemise", withBlock.strOneLineAllEntAllDos.vlfMontantREMISENew);
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapPourcentageRemise", withBlock.strOneLineAllEntAllDos.vlfPourcentageREMISENew);
                                    break;
                                }

                            case "RF":
                                {
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapMontantRemise", withBlock.strOneLineAllEntAllDos.vlfMontantREMISENew);
                                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(withBlock1.rcdDest, "tmpVapPourcentageRemise", withBlock.strOneLineAllEntAllDos.vlfPourcentageREMISENew);
                                    break;
                                }
                        }

                        // Commits the record before the next row reuses the same destination
                        // recordset.
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(withBlock1, strGestProdLoadFormArg.strArg);
                    }
                }
            }

            // Closed once, after all rows have been written.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGestProdLoadFormArg.strRcdDestTmp, strGestProdLoadFormArg.strArg);
        }

        /// <summary>
        /// Initialiser les anciennes valeurs avec les nouvelles valeurs pour le tableau des tarifs.
        /// </summary>
        private void SetNewValuesToOldValuesAllLinesDataGridAllEntAllDos(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg)
        {
            {
                // Each row is read into the shared line structure, its new values are copied over
                // its old ones, and the row is written back. As a result, hidden columns 16 to 29
                // end up equal to visible columns 1 to 14, and later edits are compared against
                // the values just saved.
                ref var withBlock = ref strGestProdLoadFormArg;
                // Pour toutes les lignes du tableau des tarifs.
                for (int lRowIndexLocEnreg = 0, loopTo = withBlock.grdDataGridAllEntAllDos.Rows.Count - 1; lRowIndexLocEnreg <= loopTo; lRowIndexLocEnreg++)
                {
                    withBlock.lNoEnregTmp = lRowIndexLocEnreg;
                    TransfertOneLineOnStruOneLineAllEntAllDosDataGrid(ref strGestProdLoadFormArg, ref withBlock.strOneLineAllEntAllDos, withBlock.lNoEnregTmp);
                    SetNewValuesToOldValuesOnStruOneLineAllEntAllDos(ref withBlock.strOneLineAllEntAllDos);
                    // Writing back also rewrites the visible cells of the row's category,
                    // formatted again with the library's decimal rules.
                    TransfertStruOneLineAllEntAllDosOnOneLineDataGrid(ref strGestProdLoadFormArg, ref withBlock.strOneLineAllEntAllDos, withBlock.lNoEnregTmp);
                }
            }
        }

        /// <summary>
        /// Enregistrer toutes les valeurs de la grille des valeurs tarifaires dans la table Vap
        /// </summary>
        public bool bEnregistrerTableauAllEntAllDosInVap(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, EnumSaveRazDataGrid enumSaveRazDataGridArg)
        {
            string szCommandParametree, szLocMessage_Param2;

            // Opened before the temporary deletion and kept open through the transfer, the stored
            // procedure and the line refresh; it is closed once at the end, whichever branch runs.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGestProdLoadFormArg.strArg, 3, EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Supprimer les enregistrements temporaires pour ce poste dans la table temporaire tmp
            ClassesDAO.SupprTablesTemp01.SupprTempPeriodeFOAC(strGestProdLoadFormArg.strArg, "TEC_FOAC");

            // bRendreValue decides whether the stored procedure runs and is also the method's
            // return value.
            bool bRendreValue;
            switch (enumSaveRazDataGridArg)
            {
                // Save: the grid is written to temporary rows, then GestionCodeProduit02 checks
                // their content with argument 0. A false check skips the procedure, keeps the
                // modified flag as it was and returns false.
                case EnumSaveRazDataGrid.Save:
                    {
                        TransfererDataGridActiviteAllEntAllDosVersTempPeriodeFOAC(ref strGestProdLoadFormArg);
                        bRendreValue = ClassesDAO.GestionCodeProduit02.bTesterContenuTableauHistoriquePeriodeVapOrFOAC(ref strGestProdLoadFormArg, 0);
                        break;
                    }

                // Reset: nothing is transferred, so after the deletion above no temporary rows
                // exist for this poste and TEC_FOAC. The answer to the confirmation decides
                // whether the procedure still runs with that empty set.
                case EnumSaveRazDataGrid.Raz:
                    {
                        var Forms01 = new BillingDAO.Libraries.Forms01(ArgumentsDAO, ClassesDAO);
                        szLocMessage_Param2 = Forms01.szRenvMessRazAllDatasInGridFrm(true);
                        // Yes/No dialog with No as the default button; its result alone decides
                        // the reset branch.
                        bRendreValue = ClassesDAO.Library.bDialogMess(true, szLocMessage_Param2, "Northwind Billing Suite", EnumDefaultButtonMsgBoxYesNo.No);
                        break;
                    }

                default:
                    {
                        // Any other enum value does nothing beyond the temporary deletion and
                        // returns false.
                        bRendreValue = false;
                        break;
                    }
            }

            if (bRendreValue)
            {
                // Arguments in order: poste identifier, application code TEC_FOAC, product code
                // and product type. The last one is built with false, where the first three use
                // true.
                szCommandParametree = "EXECUTE procGITransfererDatasTmpInVap ";
                szCommandParametree += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.strArg.GetUserIdCoalaFrm(), true);
                szCommandParametree += ClassesDAO.Library.szRenvChaineSQL("TEC_FOAC", true);
                szCommandParametree += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szCodeProduit, true);
                szCommandParametree += ClassesDAO.Library.szRenvChaineSQL(strGestProdLoadFormArg.szTypeProduit, false);
                // Exception dialogs and program exit are off for this command as well, and it is
                // sent with the QUOTED_IDENTIFIER option set to No.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szCommandParametree, strGestProdLoadFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                // Remettre l'attribut false de modif dans le dataGrid
                strGestProdLoadFormArg.bModifDataGridActiviteAllEntAllDos = false;

                // P5. Initialiser les anciennes valeurs avec les nouvelles valeurs pour le tableau des tarifs.
                SetNewValuesToOldValuesAllLinesDataGridAllEntAllDos(ref strGestProdLoadFormArg);
            }

            // The connection is closed on every branch, whether or not the procedure ran.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGestProdLoadFormArg.strArg.strTbaSql);

            return bRendreValue;
        }

        /// <summary>
        /// Transfert des valeurs Vap lues dans le recordset et rangées dans la structure vers la structure des valeurs du tableau Vap.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineAllEntAllDos(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref BillingDAO.ConstantsTypes.StruOneLineAllEntAllDos strOneLineAllEntAllDosArg)
        {
            {
                // withBlock supplies the recordset, the category and the row index; withBlock1 is
                // the line structure, filled by reference.
                var withBlock = strGestProdLoadFormArg;
                ref var withBlock1 = ref strOneLineAllEntAllDosArg;
                // Tranche is the zero-based row index plus one, so records are numbered in query
                // order starting at 1.
                withBlock1.vlNoTranche = withBlock.lIndiceLigne + 1;
                // The dates and the record number are read by column name from the current record
                // of rcdRef.
                withBlock1.vDateDebutNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(withBlock.rcdRef, "vapDateDebut");
                withBlock1.vDateFinNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(withBlock.rcdRef, "vapDateFin");
                withBlock1.vlVapNoEnreg = ClassesDAO.LibraryBdd.vlNullValueDbADODB(withBlock.rcdRef, "vapNoEnreg");
                // The category comes from the form's strCaf, not from the record, so every row
                // loaded in one call gets the same category.
                withBlock1.szCodeCategorie = withBlock.strCaf.vszCafCodeCategorie;
                // Only the fields of the current category are read; the other price fields keep
                // whatever the shared structure held before this call.
                switch (withBlock.strCaf.vszCafCodeCategorie ?? "")
                {
                    case "FD":
                        {
                            // The same database column vapPrixUnitaireRevient feeds the FD, BULI
                            // or PACKNAM cost field depending on category, and
                            // vapPrixUnitaireVente feeds the matching sale field.
                            withBlock1.vlfPrixRevientUnitaireFDNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapPrixUnitaireRevient");
                            withBlock1.vlfPrixVenteUnitaireFDNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapPrixUnitaireVente");
                            withBlock1.vlfPrixForfaitaireFDNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapMontantForfaitFD");
                            break;
                        }

                    case "TP":
                        {
                            // TP reads its hourly price from vapPrixUnitaireVente and its two flat
                            // amounts from their own TP columns.
                            withBlock1.vlfPrixVenteHoraireTPNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapPrixUnitaireVente");
                            withBlock1.vlfPrixVenteForfaitaireTPNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapMontantForfaitPxVenteTP");
                            withBlock1.vlfPrixRevientForfaitaireTPNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapMontantForfaitPxRevientTP");
                            break;
                        }

                    case "BU":
                        {
                            // BU, LI, ECRITURENAM and FACTURENAM all fill the two BULI fields from
                            // the same two database columns.
                            withBlock1.vlfPrixRevientUnitaireBULINew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapPrixUnitaireRevient");
                            withBlock1.vlfPrixVenteUnitaireBULINew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapPrixUnitaireVente");
                            break;
                        }

                    case "LI":
                        {
                            withBlock1.vlfPrixRevientUnitaireBULINew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapPrixUnitaireRevient");
                            withBlock1.vlfPrixVenteUnitaireBULINew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapPrixUnitaireVente");
                            break;
                        }

                    case "ECRITURENAM":
                        {
                            withBlock1.vlfPrixRevientUnitaireBULINew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapPrixUnitaireRevient");
                            withBlock1.vlfPrixVenteUnitaireBULINew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapPrixUnitaireVente");
                            break;
                        }

                    case "FACTURENAM":
                        {
                            withBlock1.vlfPrixRevientUnitaireBULINew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapPrixUnitaireRevient");
                            withBlock1.vlfPrixVenteUnitaireBULINew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapPrixUnitaireVente");
                            break;
                        }

                    case "PACKNAM":
                        {
                            withBlock1.vlfPrixRevientUnitairePACKNAMNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapPrixUnitaireRevient");
                            withBlock1.vlfPrixVenteUnitairePACKNAMNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapPrixUnitaireVente");
                            break;
                        }

                    case "RC":
                        {
                            // RC and RF read the discount amount and percentage; no price column
                            // is read for them.
                            withBlock1.vlfMontantREMISENew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapMontantRemise");
                            withBlock1.vlfPourcentageREMISENew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapPourcentageRemise");
                            break;
                        }

                    case "RF":
                        {
                            withBlock1.vlfMontantREMISENew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapMontantRemise");
                            withBlock1.vlfPourcentageREMISENew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(withBlock.rcdRef, "vapPourcentageRemise");
                            break;
                        }
                }

                // Old values are set equal to the new ones, so a freshly loaded row counts as
                // unmodified until a cell changes.
                SetNewValuesToOldValuesOnStruOneLineAllEntAllDos(ref strOneLineAllEntAllDosArg);
            }
        }

        /// <summary>
        /// Initialiser les anciennes valeurs avec les nouvelles valeurs pour le tableau des tarifs.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineAllEntAllDos(ref BillingDAO.ConstantsTypes.StruOneLineAllEntAllDos strOneLineAllEntAllDosArg)
        {
            {
                // Copies all fourteen new fields (two dates and twelve amounts) into their old
                // counterparts regardless of category. The tranche, record number and category
                // have no old copy.
                ref var withBlock = ref strOneLineAllEntAllDosArg;
                withBlock.vDateDebutOld = withBlock.vDateDebutNew;
                withBlock.vDateFinOld = withBlock.vDateFinNew;
                withBlock.vlfPrixRevientUnitaireBULIOld = withBlock.vlfPrixRevientUnitaireBULINew;
                withBlock.vlfPrixVenteUnitaireBULIOld = withBlock.vlfPrixVenteUnitaireBULINew;
                withBlock.vlfPrixRevientUnitaireFDOld = withBlock.vlfPrixRevientUnitaireFDNew;
                withBlock.vlfPrixVenteUnitaireFDOld = withBlock.vlfPrixVenteUnitaireFDNew;
                withBlock.vlfPrixForfaitaireFDOld = withBlock.vlfPrixForfaitaireFDNew;
                withBlock.vlfPrixVenteHoraireTPOld = withBlock.vlfPrixVenteHoraireTPNew;
                withBlock.vlfPrixRevientForfaitaireTPOld = withBlock.vlfPrixRevientForfaitaireTPNew;
                withBlock.vlfPrixVenteForfaitaireTPOld = withBlock.vlfPrixVenteForfaitaireTPNew;
                withBlock.vlfPrixRevientUnitairePACKNAMOld = withBlock.vlfPrixRevientUnitairePACKNAMNew;
                withBlock.vlfPrixVenteUnitairePACKNAMOld = withBlock.vlfPrixVenteUnitairePACKNAMNew;
                withBlock.vlfMontantREMISEOld = withBlock.vlfMontantREMISENew;
                withBlock.vlfPourcentageREMISEOld = withBlock.vlfPourcentageREMISENew;
            }
        }

        /// <summary>
        /// Transfert des valeurs de la structure vers une ligne du tableau.
        /// </summary>
        private void TransfertStruOneLineAllEntAllDosOnOneLineDataGrid(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref BillingDAO.ConstantsTypes.StruOneLineAllEntAllDos strOneLineAllEntAllDosArg, int lRowIndexArg)
        {
            // No tranche
            strGestProdLoadFormArg.grdDataGridAllEntAllDos[0, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineAllEntAllDosArg.vlNoTranche));
            // Vap No enregistrement
            strGestProdLoadFormArg.grdDataGridAllEntAllDos[15, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineAllEntAllDosArg.vlVapNoEnreg));
            // Code catégorie du code produit
            strGestProdLoadFormArg.grdDataGridAllEntAllDos[30, lRowIndexArg].Value = strOneLineAllEntAllDosArg.szCodeCategorie;
            // Date début
            strGestProdLoadFormArg.grdDataGridAllEntAllDos[1, lRowIndexArg].Value = strOneLineAllEntAllDosArg.vDateDebutNew;
            // Date fin
            strGestProdLoadFormArg.grdDataGridAllEntAllDos[2, lRowIndexArg].Value = strOneLineAllEntAllDosArg.vDateFinNew;
            // Before this switch, the tranche (0), record number (15), category (30) and dates (1,
            // 2) are written for every row. The switch fills only the price cells of the line's
            // own category and leaves the cells of other categories as they were.
            switch (strOneLineAllEntAllDosArg.szCodeCategorie ?? "")
            {
                // FD amounts go into cells 5, 6 and 7 as text, formatted with the library's
                // unit-price decimal count and then passed through szNullVide.
                case "FD":
                    {
                        // Prix revient unitaire FD
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[5, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixRevientUnitaireFDNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix vente unitaire
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[6, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixVenteUnitaireFDNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix forfaitaire unitaire
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[7, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixForfaitaireFDNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        break;
                    }

                // TP writes hourly to 8, flat sale to 10 and flat cost to 9. The order of the
                // writes does not matter, only the indices.
                case "TP":
                    {
                        // Prix horaire
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[8, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixVenteHoraireTPNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix vente forfaitaire TP
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[10, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixVenteForfaitaireTPNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix revient forfaitaire TP
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[9, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixRevientForfaitaireTPNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        break;
                    }

                // BU, LI, ECRITURENAM and FACTURENAM all write the two BULI fields into cells 3
                // and 4.
                case "BU":
                    {
                        // Prix revient unitaire BULI
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[3, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixRevientUnitaireBULINew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix vente unitaire
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[4, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixVenteUnitaireBULINew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        break;
                    }

                case "LI":
                    {
                        // Prix revient unitaire BULI
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[3, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixRevientUnitaireBULINew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix vente unitaire
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[4, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixVenteUnitaireBULINew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        break;
                    }

                case "ECRITURENAM":
                    {
                        // Prix revient unitaire BULI
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[3, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixRevientUnitaireBULINew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix vente unitaire
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[4, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixVenteUnitaireBULINew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        break;
                    }

                case "FACTURENAM":
                    {
                        // Prix revient unitaire BULI
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[3, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixRevientUnitaireBULINew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix vente unitaire
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[4, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixVenteUnitaireBULINew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        break;
                    }

                // PACKNAM writes its own unit cost and unit sale into cells 11 and 12.
                case "PACKNAM":
                    {
                        // Prix revient unitaire PACKNAM
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[11, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixRevientUnitairePACKNAMNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix vente unitaire PACKNAM
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[12, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixVenteUnitairePACKNAMNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        break;
                    }

                // The discount amount uses the currency decimal count, not the unit-price count,
                // while the percentage always uses 2 decimals, matching the "0.00" display format
                // of column 14.
                case "RC":
                    {
                        // Montant remise
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[13, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfMontantREMISENew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        // Pourcentage remise
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[14, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPourcentageREMISENew, 2, true));
                        break;
                    }

                case "RF":
                    {
                        // Montant remise
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[13, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfMontantREMISENew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        // Pourcentage remise
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[14, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPourcentageREMISENew, 2, true));
                        break;
                    }
            }

            // Date début
            strGestProdLoadFormArg.grdDataGridAllEntAllDos[16, lRowIndexArg].Value = strOneLineAllEntAllDosArg.vDateDebutOld;
            // Date fin
            strGestProdLoadFormArg.grdDataGridAllEntAllDos[17, lRowIndexArg].Value = strOneLineAllEntAllDosArg.vDateFinOld;
            // Hidden old values follow the same category rule, each written at its visible index
            // plus 15. For example, the FD cells 5, 6 and 7 map to 20, 21 and 22.
            switch (strOneLineAllEntAllDosArg.szCodeCategorie ?? "")
            {
                case "FD":
                    {
                        // Prix revient unitaire FD
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[20, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixRevientUnitaireFDOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix vente unitaire
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[21, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixVenteUnitaireFDOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix forfaitaire unitaire
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[22, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixForfaitaireFDOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        break;
                    }

                // TP old values go to 23 (hourly), 25 (flat sale) and 24 (flat cost), mirroring 8,
                // 10 and 9.
                case "TP":
                    {
                        // Prix horaire
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[23, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixVenteHoraireTPOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix vente forfaitaire TP
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[25, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixVenteForfaitaireTPOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix revient forfaitaire TP
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[24, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixRevientForfaitaireTPOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        break;
                    }

                case "BU":
                    {
                        // Prix revient unitaire BULI
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[18, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixRevientUnitaireBULIOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix vente unitaire
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[19, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixVenteUnitaireBULIOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        break;
                    }

                case "LI":
                    {
                        // Prix revient unitaire BULI
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[18, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixRevientUnitaireBULIOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix vente unitaire
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[19, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixVenteUnitaireBULIOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        break;
                    }

                case "ECRITURENAM":
                    {
                        // Prix revient unitaire BULI
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[18, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixRevientUnitaireBULIOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix vente unitaire
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[19, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixVenteUnitaireBULIOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        break;
                    }

                case "FACTURENAM":
                    {
                        // Prix revient unitaire BULI
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[18, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixRevientUnitaireBULIOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix vente unitaire
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[19, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixVenteUnitaireBULIOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        break;
                    }

                case "PACKNAM":
                    {
                        // Prix revient unitaire PACKNAM
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[26, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixRevientUnitairePACKNAMOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        // Prix vente unitaire PACKNAM
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[27, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPrixVenteUnitairePACKNAMOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
                        break;
                    }

                // RC and RF old discount values go to 28 and 29, with the same decimal rules as
                // the visible cells 13 and 14.
                case "RC":
                    {
                        // Montant remise
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[28, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfMontantREMISEOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        // Pourcentage remise
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[29, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPourcentageREMISEOld, 2, true));
                        break;
                    }

                case "RF":
                    {
                        // Montant remise
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[28, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfMontantREMISEOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        // Pourcentage remise
                        strGestProdLoadFormArg.grdDataGridAllEntAllDos[29, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAllEntAllDosArg.vlfPourcentageREMISEOld, 2, true));
                        break;
                    }
            }
        }

        /// <summary>
        /// Transfert des valeurs d'une ligne du tableau vers la structure.
        /// </summary>
        private void TransfertOneLineOnStruOneLineAllEntAllDosDataGrid(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref BillingDAO.ConstantsTypes.StruOneLineAllEntAllDos strOneLineAllEntAllDosArg, int lRowIndexArg)
        {
            {
                // withBlock supplies the grid; withBlock1 is the line structure, filled by
                // reference.
                var withBlock = strGestProdLoadFormArg;
                ref var withBlock1 = ref strOneLineAllEntAllDosArg;

                // No tranche
                withBlock1.vlNoTranche = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[0].Value), true);
                // Vap No enregistrement
                withBlock1.vlVapNoEnreg = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[15].Value), true);
                // Code catégorie du code produit
                withBlock1.szCodeCategorie = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[30].Value, true);
                // Date début
                withBlock1.vDateDebutNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[1].Value);
                // Date fin
                withBlock1.vDateFinNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[2].Value);
                // Before this switch, the tranche, record number, category and the two dates were
                // read, with the numeric cells passed through the decimal-separator formatter
                // before conversion. The category read from cell 30 picks which price cells are
                // read; an empty or unknown category matches no case and reads no price.
                switch (withBlock1.szCodeCategorie ?? "")
                {
                    // FD reads cells 5, 6 and 7, again through the decimal-separator formatter and
                    // then the double conversion.
                    case "FD":
                        {
                            // Prix revient unitaire FD
                            withBlock1.vlfPrixRevientUnitaireFDNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[5].Value), true, true);
                            // Prix vente unitaire
                            withBlock1.vlfPrixVenteUnitaireFDNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[6].Value), true, true);
                            // Prix forfaitaire unitaire
                            withBlock1.vlfPrixForfaitaireFDNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[7].Value), true, true);
                            break;
                        }

                    // TP reads cells 8, 10 and 9 into hourly, flat sale and flat cost, mirroring
                    // the write side.
                    case "TP":
                        {
                            // Prix horaire
                            withBlock1.vlfPrixVenteHoraireTPNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[8].Value), true, true);
                            // Prix vente forfaitaire TP
                            withBlock1.vlfPrixVenteForfaitaireTPNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[10].Value), true, true);
                            // Prix revient forfaitaire TP
                            withBlock1.vlfPrixRevientForfaitaireTPNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[9].Value), true, true);
                            break;
                        }

                    // The four BULI categories all read cells 3 and 4 into the same two BULI
                    // fields.
                    case "BU":
                        {
                            // Prix revient unitaire BULI
                            withBlock1.vlfPrixRevientUnitaireBULINew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[3].Value), true, true);
                            // Prix vente unitaire
                            withBlock1.vlfPrixVenteUnitaireBULINew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[4].Value), true, true);
                            break;
                        }

                    case "LI":
                        {
                            // Prix revient unitaire BULI
                            withBlock1.vlfPrixRevientUnitaireBULINew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[3].Value), true, true);
                            // Prix vente unitaire
                            withBlock1.vlfPrixVenteUnitaireBULINew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[4].Value), true, true);
                            break;
                        }

                    case "ECRITURENAM":
                        {
                            // Prix revient unitaire BULI
                            withBlock1.vlfPrixRevientUnitaireBULINew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[3].Value), true, true);
                            // Prix vente unitaire
                            withBlock1.vlfPrixVenteUnitaireBULINew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[4].Value), true, true);
                            break;
                        }

                    case "FACTURENAM":
                        {
                            // Prix revient unitaire BULI
                            withBlock1.vlfPrixRevientUnitaireBULINew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[3].Value), true, true);
                            // Prix vente unitaire
                            withBlock1.vlfPrixVenteUnitaireBULINew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[4].Value), true, true);
                            break;
                        }

                    case "PACKNAM":
                        {
                            // Prix revient unitaire PACKNAM
                            withBlock1.vlfPrixRevientUnitairePACKNAMNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[11].Value), true, true);
                            // Prix vente unitaire PACKNAM
                            withBlock1.vlfPrixVenteUnitairePACKNAMNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[12].Value), true, true);
                            break;
                        }

                    // RC and RF read the discount amount and percentage from cells 13 and 14.
                    case "RC":
                        {
                            // Montant remise
                            withBlock1.vlfMontantREMISENew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[13].Value), true, true);
                            // Pourcentage remise
                            withBlock1.vlfPourcentageREMISENew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[14].Value), true, true);
                            break;
                        }

                    case "RF":
                        {
                            // Montant remise
                            withBlock1.vlfMontantREMISENew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[13].Value), true, true);
                            // Pourcentage remise
                            withBlock1.vlfPourcentageREMISENew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[14].Value), true, true);
                            break;
                        }
                }

                // Date début Old
                withBlock1.vDateDebutOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[16].Value);
                // Date fin Old
                withBlock1.vDateFinOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[17].Value);
                // Old values are read from the hidden copies at visible index plus 15, again only
                // for the row's category.
                switch (withBlock1.szCodeCategorie ?? "")
                {
                    case "FD":
                        {
                            // Prix revient unitaire FD
                            withBlock1.vlfPrixRevientUnitaireFDOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[20].Value), true, true);
                            // Prix vente unitaire
                            withBlock1.vlfPrixVenteUnitaireFDOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[21].Value), true, true);
                            // Prix forfaitaire unitaire
                            withBlock1.vlfPrixForfaitaireFDOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[22].Value), true, true);
                            break;
                        }

                    case "TP":
                        {
                            // Prix horaire
                            withBlock1.vlfPrixVenteHoraireTPOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[23].Value), true, true);
                            // Prix vente forfaitaire TP
                            withBlock1.vlfPrixVenteForfaitaireTPOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[25].Value), true, true);
                            // Prix revient forfaitaire TP
                            withBlock1.vlfPrixRevientForfaitaireTPOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[24].Value), true, true);
                            break;
                        }

                    case "BU":
                        {
                            // Prix revient unitaire BULI
                            withBlock1.vlfPrixRevientUnitaireBULIOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[18].Value), true, true);
                            // Prix vente unitaire
                            withBlock1.vlfPrixVenteUnitaireBULIOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[19].Value), true, true);
                            break;
                        }

                    case "LI":
                        {
                            // Prix revient unitaire BULI
                            withBlock1.vlfPrixRevientUnitaireBULIOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[18].Value), true, true);
                            // Prix vente unitaire
                            withBlock1.vlfPrixVenteUnitaireBULIOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[19].Value), true, true);
                            break;
                        }

                    case "ECRITURENAM":
                        {
                            // Prix revient unitaire BULI
                            withBlock1.vlfPrixRevientUnitaireBULIOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[18].Value), true, true);
                            // Prix vente unitaire
                            withBlock1.vlfPrixVenteUnitaireBULIOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[19].Value), true, true);
                            break;
                        }

                    case "FACTURENAM":
                        {
                            // Prix revient unitaire BULI
                            withBlock1.vlfPrixRevientUnitaireBULIOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[18].Value), true, true);
                            // Prix vente unitaire
                            withBlock1.vlfPrixVenteUnitaireBULIOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[19].Value), true, true);
                            break;
                        }

                    case "PACKNAM":
                        {
                            // Prix revient unitaire PACKNAM
                            withBlock1.vlfPrixRevientUnitairePACKNAMOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[26].Value), true, true);
                            // Prix vente unitaire PACKNAM
                            withBlock1.vlfPrixVenteUnitairePACKNAMOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[27].Value), true, true);
                            break;
                        }

                    case "RC":
                        {
                            // Montant remise
                            withBlock1.vlfMontantREMISEOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[28].Value), true, true);
                            // Pourcentage remise
                            withBlock1.vlfPourcentageREMISEOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[29].Value), true, true);
                            break;
                        }

                    case "RF":
                        {
                            // Montant remise
                            withBlock1.vlfMontantREMISEOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[28].Value), true, true);
                            // Pourcentage remise
                            withBlock1.vlfPourcentageREMISEOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(withBlock.grdDataGridAllEntAllDos.Rows[lRowIndexArg].Cells[29].Value), true, true);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Renvoi si la ligne a changé.
        /// </summary>
        private bool bLigneModifieeForDataAllEntAllDosDataGrid(ref BillingDAO.ConstantsTypes.StruOneLineAllEntAllDos strOneLineAllEntAllDosArg)
        {
            // Starts false. Each check below runs only while no difference has been found, so the
            // first difference ends the comparison.
            bool bResult = false;
            {
                // All fields are compared, whatever the category. Fields outside the row's
                // category were not refreshed by the last grid read, so their old and new values
                // are whatever the shared structure last held.
                var withBlock = strOneLineAllEntAllDosArg;
                // Contrôle des dates
                if (!bResult)
                    if (ClassesDAO.CopyLibrary.iCompDateNull(withBlock.vDateDebutOld, withBlock.vDateDebutNew) != 0)
                    {
                        bResult = true;
                    }
                // The end date is checked the same way as the start date: iCompDateNull returning
                // anything other than 0 counts as a change.
                if (!bResult)
                    if (ClassesDAO.CopyLibrary.iCompDateNull(withBlock.vDateFinOld, withBlock.vDateFinNew) != 0)
                    {
                        bResult = true;
                    }
                // Prix revient unitaire BULI
                if (!bResult)
                    if (ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixRevientUnitaireBULIOld) != ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixRevientUnitaireBULINew))
                    {
                        // Amounts go through lfNullZero on both sides and are then compared for
                        // exact equality. Example: old 12.5 and new 12.5 give no change, while a
                        // new value of 13 marks the line as changed.
                        bResult = true;
                    }
                // Prix vente unitaire BULI
                if (!bResult)
                    if (ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixVenteUnitaireBULIOld) != ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixVenteUnitaireBULINew))
                    {
                        bResult = true;
                    }
                // Prix revient unitaire FD
                if (!bResult)
                    if (ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixRevientUnitaireFDOld) != ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixRevientUnitaireFDNew))
                    {
                        bResult = true;
                    }
                // Prix vente unitaire FD
                if (!bResult)
                    if (ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixVenteUnitaireFDOld) != ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixVenteUnitaireFDNew))
                    {
                        bResult = true;
                    }
                // Prix forfaitaire unitaire FD
                if (!bResult)
                    if (ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixForfaitaireFDOld) != ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixForfaitaireFDNew))
                    {
                        bResult = true;
                    }
                // Prix vente horaire TP
                if (!bResult)
                    if (ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixVenteHoraireTPOld) != ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixVenteHoraireTPNew))
                    {
                        bResult = true;
                    }
                // Prix revient forfaitaire TP
                if (!bResult)
                    if (ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixRevientForfaitaireTPOld) != ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixRevientForfaitaireTPNew))
                    {
                        bResult = true;
                    }
                // Prix vente forfaitaire TP
                if (!bResult)
                    if (ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixVenteForfaitaireTPOld) != ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixVenteForfaitaireTPNew))
                    {
                        bResult = true;
                    }
                // Prix revient unitaire PACKNAM
                if (!bResult)
                    if (ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixRevientUnitairePACKNAMOld) != ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixRevientUnitairePACKNAMNew))
                    {
                        bResult = true;
                    }
                // Prix vente unitaire PACKNAM
                if (!bResult)
                    if (ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixVenteUnitairePACKNAMOld) != ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPrixVenteUnitairePACKNAMNew))
                    {
                        bResult = true;
                    }
                // Montant remise
                if (!bResult)
                    if (ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfMontantREMISEOld) != ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfMontantREMISENew))
                    {
                        bResult = true;
                    }
                // Pourcentage remise
                if (!bResult)
                    if (ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPourcentageREMISEOld) != ClassesDAO.CopyLibrary.lfNullZero(withBlock.vlfPourcentageREMISENew))
                    {
                        bResult = true;
                    }
            }

            // True as soon as one date or amount differs; false only when all fourteen pairs
            // match.
            return bResult;
        }

        /// <summary>
        /// Fonction valueChanged du Dgv des tarifs.
        /// </summary>
        public void dtgViewForDatasAllEntAllDosValueChanged01(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref BillingDAO.ConstantsTypes.StruGestionProduit strGestionProduitArg, int lRowIndexArg, int? vlColumnIndexArg)
        {
            // Reads the edited row, both visible and hidden values, into the shared line
            // structure, so the comparison below uses that row's state.
            TransfertOneLineOnStruOneLineAllEntAllDosDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineAllEntAllDos, lRowIndexArg);
            // The flag is only ever raised here, never lowered. Restoring a cell to its old value
            // leaves it true until a load or a save that reaches the procedure clears it.
            if (bLigneModifieeForDataAllEntAllDosDataGrid(ref strGestProdLoadFormArg.strOneLineAllEntAllDos))
            {
                strGestProdLoadFormArg.bModifDataGridActiviteAllEntAllDos = true;
            }
        }

        /// <summary>
        /// Fonction qui va ajouter une ligne (tarif) au data grid.
        /// </summary>
        public bool bAddOneLineDataGridHistoAllEntAllDos(ref BillingDAO.ConstantsTypes.StruGestProdLoadForm strGestProdLoadFormArg, ref BillingDAO.ConstantsTypes.StruGestionProduit strGestionProduitArg)
        {
            // Stays false when the grid helper refuses a new line, in which case the grid and the
            // flag are left unchanged.
            bool bResult = false;
            {
                var withBlock = strGestProdLoadFormArg.grdDataGridAllEntAllDos;
                // The grid helper decides, with argument 0, whether a new line may be added; only
                // on its approval is a row appended.
                if (DataGridView01.bAjouterLigneOnTableauDataGridView(ref strGestProdLoadFormArg.grdDataGridAllEntAllDos, 0))
                {
                    // Ajouter une ligne
                    withBlock.Rows.Add();
                    // Mettre numéro de tranche à jour
                    ClassesDAO.GestionCodeProduit01.SetNoTrancheToLastLineAddedTableauDataGridView(ref strGestProdLoadFormArg.grdDataGridAllEntAllDos);
                    // The new row is the last one, because the grid has no user placeholder row.
                    strGestProdLoadFormArg.lIndiceLigne = withBlock.Rows.Count - 1;
                    // Reads the new row into the shared line structure; at this point its hidden
                    // category cell has not been set yet.
                    TransfertOneLineOnStruOneLineAllEntAllDosDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineAllEntAllDos, strGestProdLoadFormArg.lIndiceLigne);
                    // The category is taken from strGestionProduitArg, not from the form's strCaf
                    // used by the load and save paths.
                    strGestProdLoadFormArg.strOneLineAllEntAllDos.szCodeCategorie = strGestionProduitArg.strCaf.vszCafCodeCategorie;
                    // Writing back stores the category in cell 30 and fills that category's
                    // visible and hidden cells from the line structure, so the row can later be
                    // read, compared and saved like a loaded one.
                    TransfertStruOneLineAllEntAllDosOnOneLineDataGrid(ref strGestProdLoadFormArg, ref strGestProdLoadFormArg.strOneLineAllEntAllDos, strGestProdLoadFormArg.lIndiceLigne);
                    // A new line is an unsaved change, so the flag is raised and the method
                    // reports success.
                    strGestProdLoadFormArg.bModifDataGridActiviteAllEntAllDos = true;
                    bResult = true;
                }
            }

            return bResult;
        }
    }
}
