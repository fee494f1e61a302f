/*
 * Manages the editable VAT history of one entity: the VAT rates, VAT accounts, acquittal mode and
 * deposit accounts for each date period, shown in a WinForms DataGridView and stored in the
 * HistoDossier table. All working state travels in a StruDatasHistoEntCol passed by ref: the grid,
 * the ADO recordset, a shared one-line buffer (StruOneLineHistoEnt), the row counters and the
 * modified flag. Data moves between recordset, buffer and grid by fixed column indexes. Each row
 * has ten visible columns, a hidden GUID and record number, and nine hidden "Old" copies of the
 * editable values, which are used to detect edits. The expected order is: load (builds the columns
 * once and fills the grid), then cell-change events (set the modified flag), then save (temp FOAC
 * table, period check, temp history table, stored procedure, then Old resynchronised to New).
 */
using ADODB;
using BillingDAO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System;
using System.Windows.Forms;

namespace BillingDAO.DatasHistoCollEntiteProduits
{
    /// <summary>
    /// Holds no grid or data state of its own; every public method works on the caller's
    /// StruDatasHistoEntCol, so one instance can serve any entity whose structure is passed in.
    /// </summary>
    public class GestionDatasHistoEntCol06
    {
        /// <summary>
        /// Passed on to the Forms01 and StruGestProdLoadForm helpers that are created per call in
        /// the deletion and save methods.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Supplies every library, copy and database helper used here: value conversion, ADO
        /// open/close, recordset writes, the temp-table purges and the period check in
        /// GestionCodeProduit02.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Used only while the columns are built, to read the colour scheme and to prepare the grid
        /// before columns are added.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Keeps both arguments and builds the helper objects from them, so the helpers share the
        /// same argument and library instances as this class.
        /// </summary>
        public GestionDatasHistoEntCol06(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Adds the acquittal-mode column as a drop-down instead of a text column. It is called
        /// from the column builder right after the six columns 0 to 5 are added, so it lands at
        /// index 7, the index both transfer methods use for this value.
        /// </summary>
        private void AddColonneDbComboModeTVAAcquitee(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            DataGridViewComboBoxColumn c01;

            c01 = new DataGridViewComboBoxColumn();

            // The fixed width is set here because the builder sets no width for this column after
            // adding it.
            c01.Width = 150;
            c01.HeaderText = "Mode TVA acquittement";
            c01.Name = "coloModeTVA_AcquitteeSelonCehst";

            // The two item strings are the exact values a cell can hold. They are read back as
            // plain strings and saved as they are to the acquittal-mode field, so a stored value
            // outside this list cannot be selected from the drop-down.
            c01.Items.Add("les encaissements");
            c01.Items.Add("les débits");

            strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add(c01);
        }

        //Cree les colonnes de la partie historique
        private void CreeColonnesDatasHistoOneEntite(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            // Builds all 21 grid columns in a fixed order. Every other method addresses cells by
            // the indexes given here, so inserting, removing or moving a column means changing
            // both transfer methods and the save loops as well.
            DataGridViewColumn c01;
            StruColorGrid strColorGrid01 = new StruColorGrid();

            // The flag in the shared structure makes a second load reuse the existing columns.
            // Only the row collection is cleared between loads.
            if (strDatasHistoEntColArg.bTableauHistoEntConstruit == false)
            {
                // The colour structure is reset and then filled from the collaborator-table
                // settings; only its editable-zone colour is used below.
                strColorGrid01.Initialize();
                DataGridView01.RensStruColorGridWithTableCollaborateurs(strDatasHistoEntColArg.strArg, ref strColorGrid01, true);

                // Called before any column is added. The hard-coded Columns[0] to Columns[20]
                // lookups that follow assume the grid holds no other columns at this point.
                DataGridView01.AvantAjoutColonnesOnDataGridView(ref strDatasHistoEntColArg.grdDataGridHistoEnt);

                // Column 0 shows the tranche number, which is derived from the row position when
                // loading. It is read-only so the user cannot renumber periods.
                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloNoLigneCehst", "No");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[0];
                c01.Visible = true;
                c01.ReadOnly = true;
                c01.Width = 40;

                // Columns 1 to 9 are the editable "New" values, each painted with the
                // editable-zone colour so the user can see where typing is allowed.
                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloDateDebutCehst", "Date début");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[1];
                c01.Visible = true;
                c01.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref c01, strColorGrid01.colorZoneEditableSeule, false);
                // The "d" short-date format uses the current culture and only applies when the
                // cell holds a date value rather than text.
                c01.DefaultCellStyle.Format = "d";
                c01.Width = 80;

                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloDateFinCehst", "Date fin");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[2];
                c01.Visible = true;
                c01.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref c01, strColorGrid01.colorZoneEditableSeule, false);
                c01.DefaultCellStyle.Format = "d";
                c01.Width = 80;

                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloTauxTVANormalCehst", "Taux TVA Normal");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[3];
                c01.Visible = true;
                c01.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref c01, strColorGrid01.colorZoneEditableSeule, false);
                c01.DefaultCellStyle.Format = "0.00";
                c01.Width = 55;

                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloTauxTVAReduitCehst", "Taux TVA Réduit");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[4];
                c01.Visible = true;
                c01.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref c01, strColorGrid01.colorZoneEditableSeule, false);
                c01.DefaultCellStyle.Format = "0.00";
                c01.Width = 55;

                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloCompteTVANormalCehst", "Compte TVA Normal");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[5];
                c01.Visible = true;
                c01.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref c01, strColorGrid01.colorZoneEditableSeule, false);
                c01.Width = 65;

                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloCompteTVAReduitCehst", "Compte TVA Réduit");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[6];
                c01.Visible = true;
                c01.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref c01, strColorGrid01.colorZoneEditableSeule, false);
                c01.Width = 65;

                // The combo column is appended by the helper instead of Columns.Add, and is then
                // fetched at index 7 to get the same visibility and colour settings as its
                // neighbours.
                AddColonneDbComboModeTVAAcquitee(ref strDatasHistoEntColArg);
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[7];
                c01.Visible = true;
                c01.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref c01, strColorGrid01.colorZoneEditableSeule, false);

                // Columns 8 and 9 carry tooltips describing the deposit-deduction accounts and
                // their usual defaults.
                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloCompteDefautAcompteDeduitCehst", "Cpte déduction acompte");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[8];
                c01.Visible = true;
                c01.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref c01, strColorGrid01.colorZoneEditableSeule, false);
                c01.Width = 65;
                c01.ToolTipText = "Compte pour déduction de l’acompte perçu." + 
                    "\r\n" + "Ce compte sert à la comptabilisation des factures " +
                    "\r\n" + "ayant des acomptes déduits ou versés. Par défaut, c'est le compte 4191.";

                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloCompteDefautTVAAcompteDeduitCehst", "Cpte TVA acompte");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[9];
                c01.Visible = true;
                c01.ReadOnly = false;
                DataGridView01.SetBackColorToColumnGrid(ref c01, strColorGrid01.colorZoneEditableSeule, false);
                c01.Width = 65;
                c01.ToolTipText = "Compte de TVA sur acompte." +
                    "\r\n" + "Ce compte sert à la comptabilisation des factures " +
                    "\r\n" + "ayant des acomptes déduits. Par défaut, c'est le compte 44587.";

                // Columns 10 and 11 are hidden and keep the stored row's GUID and record number,
                // so each grid line stays tied to its HistoDossier record.
                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloHdoGuid", "hdoGuid");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[10];
                c01.Visible = false;
                c01.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloHdoNoEnreg", "hdoNoEnreg");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[11];
                c01.Visible = false;
                c01.ReadOnly = false;

                // Columns 12 to 20 are hidden snapshots of columns 1 to 9, in the same order. They
                // hold the values as loaded or as last saved, and the edit check compares against
                // them.
                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloDateDebutCehstOld", "DateDebutCehstOld");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[12];
                c01.Visible = false;
                c01.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloDateFinCehstOld", "DateFinCehstOld");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[13];
                c01.Visible = false;
                c01.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloTauxTVANormalCehstOld", "TauxTVANormalCehstOld");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[14];
                c01.Visible = false;
                c01.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloTauxTVAReduitCehstOld", "TauxTVAReduitCehstOld");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[15];
                c01.Visible = false;
                c01.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloCompteTVANormalCehstOld", "CompteTVANormalCehstOld");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[16];
                c01.Visible = false;
                c01.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloCompteTVAReduitCehstOld", "CompteTVAReduitCehstOld");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[17];
                c01.Visible = false;
                c01.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloModeTVA_AcquitteeSelonCehstOld", "ModeTVA_AcquitteeSelonCehstOld");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[18];
                c01.Visible = false;
                c01.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloCompteDefautAcompteDeduitCehstOld", "CompteDefautAcompteDeduitCehstOld");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[19];
                c01.Visible = false;
                c01.ReadOnly = false;

                strDatasHistoEntColArg.grdDataGridHistoEnt.Columns.Add("coloCompteDefautTVAAcompteDeduitCehstOld", "CompteDefautTVAAcompteDeduitCehstOld");
                c01 = strDatasHistoEntColArg.grdDataGridHistoEnt.Columns[20];
                c01.Visible = false;
                c01.ReadOnly = false;

                // Set only after every column exists, so a later call skips the whole block.
                strDatasHistoEntColArg.bTableauHistoEntConstruit = true;
            }
        }

        /// <summary>
        /// Makes a line look unchanged by copying each of the nine editable New values into its Old
        /// counterpart. The tranche, GUID and record number have no Old copy and are left alone.
        /// Called after a record is read from the database and, for every row, after a successful
        /// save.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineHistoEnt(ref StruOneLineHistoEnt strOneLineHistoEntArg)
        {
            strOneLineHistoEntArg.vDateDebutCehstOld = strOneLineHistoEntArg.vDateDebutCehstNew;
            strOneLineHistoEntArg.vDateFinCehstOld = strOneLineHistoEntArg.vDateFinCehstNew;
            strOneLineHistoEntArg.vlfTauxTVANormalCehstOld = strOneLineHistoEntArg.vlfTauxTVANormalCehstNew;
            strOneLineHistoEntArg.vlfTauxTVAReduitCehstOld = strOneLineHistoEntArg.vlfTauxTVAReduitCehstNew;
            strOneLineHistoEntArg.vszCompteTVANormalCehstOld = strOneLineHistoEntArg.vszCompteTVANormalCehstNew;
            strOneLineHistoEntArg.vszCompteTVAReduitCehstOld = strOneLineHistoEntArg.vszCompteTVAReduitCehstNew;
            strOneLineHistoEntArg.vszModeTVA_AcquitteeSelonCehstOld = strOneLineHistoEntArg.vszModeTVA_AcquitteeSelonCehstNew;
            strOneLineHistoEntArg.vszCompteDefautAcompteDeduitCehstOld = strOneLineHistoEntArg.vszCompteDefautAcompteDeduitCehstNew;
            strOneLineHistoEntArg.vszCompteDefautTVAAcompteDeduitCehstOld = strOneLineHistoEntArg.vszCompteDefautTVAAcompteDeduitCehstNew;
        }

        /// <summary>
        /// Writes the buffer into grid row lRowIndexArg. The row must already exist. Cell 0 gets
        /// the tranche, cells 1 to 9 the New values, 10 and 11 the GUID and record number, and 12
        /// to 20 the Old values in the same order as 1 to 9. The DataGridView indexer takes the
        /// column first, then the row.
        /// </summary>
        private void TransfertStruOneLineHistoEntOnOneLineDataGrid(ref StruDatasHistoEntCol strDatasHistoEntColArg, 
            ref StruOneLineHistoEnt strOneLineHistoEntArg, 
            Int32 lRowIndexArg)
        {
            // The numeric fields (tranche, rates, record number) are turned into text through the
            // library formatting helpers before being stored. Dates and account strings are stored
            // unchanged.
            strDatasHistoEntColArg.grdDataGridHistoEnt[0, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineHistoEntArg.vlTrancheCehst));

            strDatasHistoEntColArg.grdDataGridHistoEnt[1, lRowIndexArg].Value = strOneLineHistoEntArg.vDateDebutCehstNew;
            strDatasHistoEntColArg.grdDataGridHistoEnt[2, lRowIndexArg].Value = strOneLineHistoEntArg.vDateFinCehstNew;
            strDatasHistoEntColArg.grdDataGridHistoEnt[3, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineHistoEntArg.vlfTauxTVANormalCehstNew, 2, true));
            strDatasHistoEntColArg.grdDataGridHistoEnt[4, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineHistoEntArg.vlfTauxTVAReduitCehstNew, 2, true));
            strDatasHistoEntColArg.grdDataGridHistoEnt[5, lRowIndexArg].Value = strOneLineHistoEntArg.vszCompteTVANormalCehstNew;
            strDatasHistoEntColArg.grdDataGridHistoEnt[6, lRowIndexArg].Value = strOneLineHistoEntArg.vszCompteTVAReduitCehstNew;
            strDatasHistoEntColArg.grdDataGridHistoEnt[7, lRowIndexArg].Value = strOneLineHistoEntArg.vszModeTVA_AcquitteeSelonCehstNew;
            strDatasHistoEntColArg.grdDataGridHistoEnt[8, lRowIndexArg].Value = strOneLineHistoEntArg.vszCompteDefautAcompteDeduitCehstNew;
            strDatasHistoEntColArg.grdDataGridHistoEnt[9, lRowIndexArg].Value = strOneLineHistoEntArg.vszCompteDefautTVAAcompteDeduitCehstNew;
            strDatasHistoEntColArg.grdDataGridHistoEnt[10, lRowIndexArg].Value = strOneLineHistoEntArg.vszGuidCehst;
            strDatasHistoEntColArg.grdDataGridHistoEnt[11, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(strOneLineHistoEntArg.vlNoEnregCehst));

            // The Old values go into hidden cells so they survive while the user edits, and are
            // read back by the reverse transfer when edits are checked or saved.
            strDatasHistoEntColArg.grdDataGridHistoEnt[12, lRowIndexArg].Value = strOneLineHistoEntArg.vDateDebutCehstOld;
            strDatasHistoEntColArg.grdDataGridHistoEnt[13, lRowIndexArg].Value = strOneLineHistoEntArg.vDateFinCehstOld;
            strDatasHistoEntColArg.grdDataGridHistoEnt[14, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineHistoEntArg.vlfTauxTVANormalCehstOld, 2, true));
            strDatasHistoEntColArg.grdDataGridHistoEnt[15, lRowIndexArg].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineHistoEntArg.vlfTauxTVAReduitCehstOld, 2, true));
            strDatasHistoEntColArg.grdDataGridHistoEnt[16, lRowIndexArg].Value = strOneLineHistoEntArg.vszCompteTVANormalCehstOld;
            strDatasHistoEntColArg.grdDataGridHistoEnt[17, lRowIndexArg].Value = strOneLineHistoEntArg.vszCompteTVAReduitCehstOld;
            strDatasHistoEntColArg.grdDataGridHistoEnt[18, lRowIndexArg].Value = strOneLineHistoEntArg.vszModeTVA_AcquitteeSelonCehstOld;
            strDatasHistoEntColArg.grdDataGridHistoEnt[19, lRowIndexArg].Value = strOneLineHistoEntArg.vszCompteDefautAcompteDeduitCehstOld;
            strDatasHistoEntColArg.grdDataGridHistoEnt[20, lRowIndexArg].Value = strOneLineHistoEntArg.vszCompteDefautTVAAcompteDeduitCehstOld;
        }

        //Datagridview --> STruHistEntCol structure
        private void TransfertOneLineOnStruOneLineHistoEntDataGrid(ref StruDatasHistoEntCol strDatasHistoEntColArg, 
            ref StruOneLineHistoEnt strOneLineHistoEntArg, 
            Int32 lRowIndexArg)
        {
            // Reverse of the grid-writing transfer. It reads every cell of one row back into the
            // buffer using the same column indexes. Numeric cells pass through the
            // decimal-separator formatter and are then parsed into an integer or double; dates and
            // strings are converted straight from the cell object. It is used by the cell-change
            // handler, by both temp-table loops and by the Old/New resync.
            strOneLineHistoEntArg.vlTrancheCehst = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[0].Value), true);
            strOneLineHistoEntArg.vDateDebutCehstNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[1].Value);
            strOneLineHistoEntArg.vDateFinCehstNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[2].Value);
            strOneLineHistoEntArg.vlfTauxTVANormalCehstNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[3].Value), true, true);
            strOneLineHistoEntArg.vlfTauxTVAReduitCehstNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[4].Value), true, true);
            strOneLineHistoEntArg.vszCompteTVANormalCehstNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[5].Value, true);
            strOneLineHistoEntArg.vszCompteTVAReduitCehstNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[6].Value, true);
            strOneLineHistoEntArg.vszModeTVA_AcquitteeSelonCehstNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[7].Value, true);
            strOneLineHistoEntArg.vszCompteDefautAcompteDeduitCehstNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[8].Value, true);
            strOneLineHistoEntArg.vszCompteDefautTVAAcompteDeduitCehstNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[9].Value, true);
            strOneLineHistoEntArg.vszGuidCehst = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[10].Value, true);
            strOneLineHistoEntArg.vlNoEnregCehst = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[11].Value), true);

            // The hidden Old cells are read too, so the buffer holds both versions and the edit
            // check can compare them.
            strOneLineHistoEntArg.vDateDebutCehstOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[12].Value);
            strOneLineHistoEntArg.vDateFinCehstOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[13].Value);
            strOneLineHistoEntArg.vlfTauxTVANormalCehstOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[14].Value), true, true);
            strOneLineHistoEntArg.vlfTauxTVAReduitCehstOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[15].Value), true, true);
            strOneLineHistoEntArg.vszCompteTVANormalCehstOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[16].Value, true);
            strOneLineHistoEntArg.vszCompteTVAReduitCehstOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[17].Value, true);
            strOneLineHistoEntArg.vszModeTVA_AcquitteeSelonCehstOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[18].Value, true);
            strOneLineHistoEntArg.vszCompteDefautAcompteDeduitCehstOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[19].Value, true);
            strOneLineHistoEntArg.vszCompteDefautTVAAcompteDeduitCehstOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strDatasHistoEntColArg.grdDataGridHistoEnt.Rows[lRowIndexArg].Cells[20].Value, true);
        }

        /// <summary>
        /// Fills the buffer from the current recordset row. The record must already be positioned
        /// by the caller's loop, and lIndiceLigne must hold that row's zero-based position.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineHistoEnt(ref StruDatasHistoEntCol strDatasHistoEntColArg, 
            ref StruOneLineHistoEnt strOneLineHistoEntArg)
        {
            // The tranche is not a database column; it is the 1-based position in the result
            // ordered by start date. For example, the first record (lIndiceLigne 0) becomes
            // tranche 1 and the third becomes tranche 3.
            strOneLineHistoEntArg.vlTrancheCehst = strDatasHistoEntColArg.lIndiceLigne + 1;
            // Each field is read by its HistoDossier column name through the null-aware ADO
            // helpers, which are typed as date, long, string or double to match the buffer fields.
            strOneLineHistoEntArg.vDateDebutCehstNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hdoDateDebut");
            strOneLineHistoEntArg.vDateFinCehstNew = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hdoDateFin");
            strOneLineHistoEntArg.vlNoEnregCehst = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hdoNoEnreg");
            strOneLineHistoEntArg.vszGuidCehst = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hdoGuid");
            strOneLineHistoEntArg.vszCompteTVANormalCehstNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hdoCompteTVANormal");
            strOneLineHistoEntArg.vszCompteTVAReduitCehstNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hdoCompteTVAReduit");
            strOneLineHistoEntArg.vszModeTVA_AcquitteeSelonCehstNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hdoModeTVA_AcquitteeSelon");
            strOneLineHistoEntArg.vlfTauxTVANormalCehstNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hdoTauxTVANormal");
            strOneLineHistoEntArg.vlfTauxTVAReduitCehstNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hdoTauxTVAReduit");
            strOneLineHistoEntArg.vszCompteDefautAcompteDeduitCehstNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hdoCompteDefautAcompteDeduit");
            strOneLineHistoEntArg.vszCompteDefautTVAAcompteDeduitCehstNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strDatasHistoEntColArg.rcdRef, "hdoCompteDefautTVAAcompteDeduit");

            // A freshly loaded line has Old equal to New, so it is not counted as modified until
            // the user changes something.
            SetNewValuesToOldValuesOnStruOneLineHistoEnt(ref strOneLineHistoEntArg);
        }

        //Charge la partie historique d'entité
        public void ChargerTableauDatasHistoOneEntite(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            // Rebuilds the grid from the database: it creates the columns if needed, empties the
            // rows, runs the query and copies each record through the buffer into a new grid row,
            // then closes everything and clears the modified flag.
            string szRequeteSql;
            bool bFin;

            // Must run before rows are added, because the transfer writes to column indexes 0 to
            // 20.
            CreeColonnesDatasHistoOneEntite(ref strDatasHistoEntColArg);

            // Only the rows are cleared. The columns built on an earlier call are kept.
            strDatasHistoEntColArg.grdDataGridHistoEnt.Rows.Clear();

            // Opens the BaseGI connection held in strArg. The same connection is used by the
            // recordset and closed at the end of this method.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            // Selects every HistoDossier row whose parent dossier has the entity code. The join
            // goes through dosNoEnreg, because the history table stores the dossier's record
            // number, not its code.
            szRequeteSql = "Select Hdo01.* ";
            szRequeteSql += " From HistoDossier As Hdo01 ";
            szRequeteSql += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Hdo01.hdoNoEnregDos)";
            szRequeteSql += Strings.Space(1) + "Where" + Strings.Space(1) + "Dos01." + "dosCodeDossier = ";
            // The entity code is embedded as an SQL string literal built by szRenvChaineSQL, not
            // passed as a parameter.
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodeEntite, false);
            // Sorting by start date gives the chronological order that the tranche numbering
            // relies on.
            szRequeteSql += " Order By hdoDateDebut";

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strDatasHistoEntColArg.rcdRef, szRequeteSql, strDatasHistoEntColArg.strArg);

            // With an empty result the loop is skipped. The grid stays empty, the recordset and
            // connection are still closed, and the flag is still reset.
            if (strDatasHistoEntColArg.rcdRef.RecordCount > 0)
            {
                strDatasHistoEntColArg.rcdRef.MoveFirst();
                bFin = false;
                strDatasHistoEntColArg.lIndiceLigne = 0;

                // The loop stops on EOF. Each pass adds one grid row, fills the buffer from the
                // record, writes the buffer into that row, then moves to the next record and
                // increments the row index.
                while (bFin == false)
                {
                    if (strDatasHistoEntColArg.rcdRef.EOF == false)
                    {
                        // The row is added first because the grid-writing transfer addresses an
                        // existing row at index lIndiceLigne.
                        strDatasHistoEntColArg.grdDataGridHistoEnt.Rows.Add();

                        TransfertOneEnregRcdOnStruOneLineHistoEnt(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoEnt);
                        TransfertStruOneLineHistoEntOnOneLineDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoEnt, strDatasHistoEntColArg.lIndiceLigne);

                        strDatasHistoEntColArg.rcdRef.MoveNext();

                        strDatasHistoEntColArg.lIndiceLigne += 1;
                    }
                    else
                    {
                        bFin = true;
                    }
                }
            }

            // The recordset is closed before the connection it depends on.
            strDatasHistoEntColArg.rcdRef.Close();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColArg.strArg.strTbaSql);

            // The grid now matches the database, so any earlier pending-edit state is discarded.
            strDatasHistoEntColArg.bModifDataGridHistoEnt = false;
        }

        //Supprime toutes les lignes dans le historique d'une entité
        public void SuppressionRazAllDatasHistoOneEntite(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            // Deletes every history row of the entity straight in the database after a Yes/No
            // confirmation. The grid contents and the modified flag are left as they are.
            string szRequeteSql;
            string szMess;
            bool bSuppr01 = true;
            // Forms01 is used only to get the standard "delete all data" question prefix. The
            // target name is added after it in quotes.
            Forms01 Forms01 = new Forms01(ArgumentsDAO, ClassesDAO);

            szMess = Forms01.szRenvMessRazAllDatasInGridFrm(false) + "'";
            szMess += "Données historiques de l'entité";
            szMess += "' ?";

            // The dialog defaults to No, so pressing Enter keeps the data. Any answer other than
            // Yes leaves bSuppr01 false and skips the deletion.
            if (!ClassesDAO.Library.bDialogMess(true, szMess, "Logiciel de facturation", 
                EnumDefaultButtonMsgBoxYesNo.No))
            {
                bSuppr01 = false;
            }

            if (bSuppr01 == true)
            {
                // The connection is opened only after the user confirms, and closed straight after
                // the single DELETE.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColArg.strArg, 3, 
                    EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

                // The subquery matches dossiers by code, so history rows of every dossier carrying
                // that code are removed in one statement.
                szRequeteSql = "Delete From HistoDossier ";
                szRequeteSql += "Where hdoNoEnregDos In (Select Dos01.dosNoEnreg From Dossiers As Dos01 ";
                szRequeteSql += "Where Dos01.dosCodeDossier = ";
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodeEntite, false);
                szRequeteSql += ")";

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strDatasHistoEntColArg.strArg.strTbaSql, 
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColArg.strArg.strTbaSql);
            }
        }

        //Datagridview --> sql table TempPeriodeFOAC
        private void TransfererDataGridHistoEntVersTempPeriodeFOAC(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            // Empties the TempPeriodeFOAC rows for the TEC_FOAC application code before refilling,
            // so rows from an earlier save attempt do not mix with the current grid.
            ClassesDAO.SupprTablesTemp01.SupprTempPeriodeFOAC(strDatasHistoEntColArg.strArg, "TEC_FOAC");

            //'Open sql table TempPeriodeFOAC

            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTmp, strDatasHistoEntColArg.strArg);

            // One temp record is written per grid row. Only the period dates, the tranche and the
            // row index are copied, which is what the period check that follows receives.
            for (Int32 i = 0; i <= strDatasHistoEntColArg.grdDataGridHistoEnt.Rows.Count - 1; i++)
            {
                // The zero-based row index is stored in the shared structure and becomes
                // tmpNoEnreg. For example, the third grid row gets 2.
                strDatasHistoEntColArg.lNoEnregTmp = i;

                TransfertOneLineOnStruOneLineHistoEntDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoEnt, strDatasHistoEntColArg.lNoEnregTmp);

                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTmp, strDatasHistoEntColArg.strArg);

                // Each temp row is tagged with the current user id and the TEC_FOAC code, the same
                // code passed to the purge at the top of this method.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpNoPoste", strDatasHistoEntColArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpCodeApplication", "TEC_FOAC");

                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpNoEnreg", strDatasHistoEntColArg.lNoEnregTmp);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpVpfDateDebut", strDatasHistoEntColArg.strOneLineHistoEnt.vDateDebutCehstNew);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpVpfDateFin", strDatasHistoEntColArg.strOneLineHistoEnt.vDateFinCehstNew);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasHistoEntColArg.strRcdDestTmp.rcdDest, "tmpNoTranche", strDatasHistoEntColArg.strOneLineHistoEnt.vlTrancheCehst);

                // Each added record is committed before the next row is read into the shared
                // buffer.
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTmp, strDatasHistoEntColArg.strArg);
            }

            // Closes the destination recordset once all rows are written.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestTmp, strDatasHistoEntColArg.strArg);
        }

        //Datagridview --> sql table TempHistoDossier
        private void TransfererDataGridHistoEntVersTempHistoDossier(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            // Purges this entity's previous TempHistoDossier rows for the HDO_SAISIE code, so the
            // stored procedure later sees only the current grid.
            ClassesDAO.SupprTablesTemp01.SupprTempHistoDossier(strDatasHistoEntColArg.strArg, "HDO_SAISIE", strDatasHistoEntColArg.szCodeEntite);

            //'Open sql table TempHistoDossier
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestThd, strDatasHistoEntColArg.strArg);

            // Copies every grid row's New values into the temp history table. The Old values, GUID
            // and record number are not written; thdNoEnreg carries the zero-based row index
            // instead.
            for (Int32 i = 0; i <= strDatasHistoEntColArg.grdDataGridHistoEnt.Rows.Count - 1; i++)
            {
                strDatasHistoEntColArg.lNoEnregTmp = i;
                TransfertOneLineOnStruOneLineHistoEntDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoEnt, strDatasHistoEntColArg.lNoEnregTmp);

                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestThd, strDatasHistoEntColArg.strArg);

                // User id, HDO_SAISIE and entity code are written on every row, and these are the
                // three values later passed to procGITransfererThdVersHdoSaisie.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestThd.rcdDest, "thdNoPoste", strDatasHistoEntColArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestThd.rcdDest, "thdCodeApplication", "HDO_SAISIE");

                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strDatasHistoEntColArg.strRcdDestThd.rcdDest, "thdNoEnreg", strDatasHistoEntColArg.lNoEnregTmp);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestThd.rcdDest, "thdCodeDossier", strDatasHistoEntColArg.szCodeEntite);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strDatasHistoEntColArg.strRcdDestThd.rcdDest, "thdDateDebut", strDatasHistoEntColArg.strOneLineHistoEnt.vDateDebutCehstNew);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strDatasHistoEntColArg.strRcdDestThd.rcdDest, "thdDateFin", strDatasHistoEntColArg.strOneLineHistoEnt.vDateFinCehstNew);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strDatasHistoEntColArg.strRcdDestThd.rcdDest, "thdTauxTVANormal", strDatasHistoEntColArg.strOneLineHistoEnt.vlfTauxTVANormalCehstNew);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strDatasHistoEntColArg.strRcdDestThd.rcdDest, "thdTauxTVAReduit", strDatasHistoEntColArg.strOneLineHistoEnt.vlfTauxTVAReduitCehstNew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestThd.rcdDest, "thdCompteTVANormal", strDatasHistoEntColArg.strOneLineHistoEnt.vszCompteTVANormalCehstNew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestThd.rcdDest, "thdCompteTVAReduit", strDatasHistoEntColArg.strOneLineHistoEnt.vszCompteTVAReduitCehstNew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestThd.rcdDest, "thdModeTVA_AcquitteeSelon", strDatasHistoEntColArg.strOneLineHistoEnt.vszModeTVA_AcquitteeSelonCehstNew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestThd.rcdDest, "thdCompteDefautAcompteDeduit", strDatasHistoEntColArg.strOneLineHistoEnt.vszCompteDefautAcompteDeduitCehstNew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strDatasHistoEntColArg.strRcdDestThd.rcdDest, "thdCompteDefautTVAAcompteDeduit", strDatasHistoEntColArg.strOneLineHistoEnt.vszCompteDefautTVAAcompteDeduitCehstNew);
                // Commits the record before the loop reuses the buffer for the next row.
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestThd, strDatasHistoEntColArg.strArg);
            }

            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strDatasHistoEntColArg.strRcdDestThd, strDatasHistoEntColArg.strArg);
        }

        /// <summary>
        /// Makes every row look unchanged after a save. For each row it reads the row into the
        /// buffer, copies New into Old and writes the row back, so the hidden Old cells equal the
        /// visible ones. The shared buffer is left holding the last row.
        /// </summary>
        private void SetNewValuesToOldValuesAllLinesDataGridHistoEnt(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            for (Int32 i = 0; i <= strDatasHistoEntColArg.grdDataGridHistoEnt.Rows.Count - 1; i++)
            {
                strDatasHistoEntColArg.lNoEnregTmp = i;

                TransfertOneLineOnStruOneLineHistoEntDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoEnt, strDatasHistoEntColArg.lNoEnregTmp);

                SetNewValuesToOldValuesOnStruOneLineHistoEnt(ref strDatasHistoEntColArg.strOneLineHistoEnt);

                TransfertStruOneLineHistoEntOnOneLineDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoEnt, strDatasHistoEntColArg.lNoEnregTmp);
            }
        }

        //Enregistrer la periode historique
        public bool bEnregistrerDatasPeriodeHistoEnt(ref StruDatasHistoEntCol strDatasHistoEntColArg)
        {
            // This structure is created only to carry strArg into the period check.
            StruGestProdLoadForm StruGestProdLoadForm = new StruGestProdLoadForm(ArgumentsDAO, ClassesDAO);
            string szRequeteSql;
            // Stays true unless the period check fails.
            bool bEnregOk = true;

            StruGestProdLoadForm.Initialize();
            StruGestProdLoadForm.strArg = strDatasHistoEntColArg.strArg;

            // One connection covers the temp writes, the check and the procedure call, and is
            // closed on both the success and the failure path.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strDatasHistoEntColArg.strArg, 3, 
                EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            // The FOAC temp table must be filled before the check is called (with mode 4).
            TransfererDataGridHistoEntVersTempPeriodeFOAC(ref strDatasHistoEntColArg);

            // If the check returns false, nothing else is written, the grid and modified flag are
            // left unchanged, and false is returned.
            if (ClassesDAO.GestionCodeProduit02.bTesterContenuTableauHistoriquePeriodeVapOrFOAC(
                ref StruGestProdLoadForm, 4) == true)
            {
                // The temp history rows are written only after the periods pass the check.
                TransfererDataGridHistoEntVersTempHistoDossier(ref strDatasHistoEntColArg);

                // The procedure gets three arguments in this order: user id, the HDO_SAISIE code
                // and the entity code. These are the same tag values written on the temp rows.
                szRequeteSql = "EXECUTE procGITransfererThdVersHdoSaisie ";

                //Paramètre: strPoste
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.strArg.GetUserIdCoalaFrm(), true);

                //Paramètre: strCodeApplication
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL("HDO_SAISIE", true);

                //Paramètre: strCodeDossier
                szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strDatasHistoEntColArg.szCodeEntite, false);

                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strDatasHistoEntColArg.strArg.strTbaSql, 
                    EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

                // Cleared only after the procedure call, so a failed check keeps the pending-edit
                // state.
                strDatasHistoEntColArg.bModifDataGridHistoEnt = false;

                // Resyncs Old to New so that later edits are compared against the values just
                // saved.
                SetNewValuesToOldValuesAllLinesDataGridHistoEnt(ref strDatasHistoEntColArg);
            }
            else
            {
                // Reported to the caller so it can keep the user in edit mode; no data was moved
                // to the history table.
                bEnregOk = false;
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasHistoEntColArg.strArg.strTbaSql);

            return bEnregOk;
        }

        /// <summary>
        /// Returns true as soon as one of the nine editable fields differs between its Old and New
        /// value. Each test is skipped once a difference is found. Dates are compared with
        /// iCompDateNull, rates after lfNullZero, and strings after szNullVide. For example, Old
        /// rate 5.5 and New 5.5 give false, while New 10 gives true. The tranche, GUID and record
        /// number are not compared, so a row whose only change is its number does not count as
        /// modified.
        /// </summary>
        private bool bLigneModifieeForDataHistoEntDataGrid(ref StruOneLineHistoEnt strOneLineHistoEntArg)
        {
            bool bLigneModifiee;

            bLigneModifiee = false;

            if (bLigneModifiee == false && ClassesDAO.CopyLibrary.iCompDateNull(strOneLineHistoEntArg.vDateDebutCehstOld, strOneLineHistoEntArg.vDateDebutCehstNew) != 0)
            {
                bLigneModifiee = true;
            }

            if (bLigneModifiee == false && ClassesDAO.CopyLibrary.iCompDateNull(strOneLineHistoEntArg.vDateFinCehstOld, strOneLineHistoEntArg.vDateFinCehstNew) != 0)
            {
                bLigneModifiee = true;
            }

            if (bLigneModifiee == false && ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoEntArg.vlfTauxTVANormalCehstOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoEntArg.vlfTauxTVANormalCehstNew))
            {
                bLigneModifiee = true;
            }

            if (bLigneModifiee == false && ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoEntArg.vlfTauxTVAReduitCehstOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineHistoEntArg.vlfTauxTVAReduitCehstNew))
            {
                bLigneModifiee = true;
            }

            if (bLigneModifiee == false && ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoEntArg.vszCompteTVANormalCehstOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoEntArg.vszCompteTVANormalCehstNew))
            {
                bLigneModifiee = true;
            }

            if (bLigneModifiee == false && ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoEntArg.vszCompteTVAReduitCehstOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoEntArg.vszCompteTVAReduitCehstNew))
            {
                bLigneModifiee = true;
            }

            if (bLigneModifiee == false && ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoEntArg.vszModeTVA_AcquitteeSelonCehstOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoEntArg.vszModeTVA_AcquitteeSelonCehstNew))
            {
                bLigneModifiee = true;
            }

            if (bLigneModifiee == false && ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoEntArg.vszCompteDefautAcompteDeduitCehstOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoEntArg.vszCompteDefautAcompteDeduitCehstNew))
            {
                bLigneModifiee = true;
            }

            if (bLigneModifiee == false && ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoEntArg.vszCompteDefautTVAAcompteDeduitCehstOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineHistoEntArg.vszCompteDefautTVAAcompteDeduitCehstNew))
            {
                bLigneModifiee = true;
            }

            return bLigneModifiee;
        }

        /// <summary>
        /// Run when a grid cell changes. It reads the whole row lRowIndexArg into the shared
        /// buffer, whatever the column, and compares it with its Old snapshot.
        /// </summary>
        public void dtgViewForDatasHistoEntCellValueChanged01(
            ref StruDatasHistoEntCol strDatasHistoEntColArg,
            ref StruGestionHistoEntCol strGestionHistoEntColArg,
            System.Int32 lRowIndexArg, 
            System.Int32? vlColumnIndexArg)
        {
            TransfertOneLineOnStruOneLineHistoEntDataGrid(ref strDatasHistoEntColArg, ref strDatasHistoEntColArg.strOneLineHistoEnt, lRowIndexArg);

            // The flag is only ever set to true here. Typing the original value back does not
            // clear it; only loading or a successful save resets it.
            if (bLigneModifieeForDataHistoEntDataGrid(ref strDatasHistoEntColArg.strOneLineHistoEnt) == true)
            {
                strDatasHistoEntColArg.bModifDataGridHistoEnt = true;
            }
        }

    }
}
