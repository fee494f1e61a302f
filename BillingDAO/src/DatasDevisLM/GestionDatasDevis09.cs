/*
 * Loads the global discount lines of one quote into a read-only grid on the StruDatasValidDevis
 * passed in. ChargerTableauHistoriqueRemisesGlobalesDevisLM is the only public entry point. It
 * first rebuilds the ten grid columns, then builds a query on DevisLMRemises for the quote number
 * held in strGestionDevisArg.strDdl. It then walks the ADODB recordset, adding one grid row per
 * record, and closes the recordset. The column order set by the column builder is the index order
 * the loader writes to, so the two must change together.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System.Windows.Forms;

namespace BillingDAO.DatasDevisLM
{
    public class GestionDatasDevis09
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Keeps the two shared objects given by the caller and builds each helper from that same
        /// pair.
        /// </summary>
        public GestionDatasDevis09(
            ArgumentsDAO myArgumentsDAO,
            ClassesDAO myClassesDAO
            )
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Clears rows and columns before adding any, so a repeated load never stacks a second set
        /// of columns. The grid is also locked against user adding, deleting, reordering or row
        /// resizing. Columns 0 to 6 are visible and columns 7 to 9 are hidden, and every column is
        /// read-only.
        /// </summary>
        private void CreeColonnesTableauRemisesGlobalesDevisLM(
            ref StruDatasValidDevis strDatasValidDevisArg
            )
        {
            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Rows.Clear();
            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns.Clear();
            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.MultiSelect = false;
            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.AllowUserToAddRows = false;
            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.AllowUserToDeleteRows = false;
            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.AllowUserToOrderColumns = false;
            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.AllowUserToResizeRows = false;

            // Reading Columns[0] right after Add relies on the grid being empty, which the Clear
            // calls above guarantee. The same holds for indexes 1 to 9 below.
            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns.Add("coloNoTranche", "No");
            DataGridViewColumn ColonneX0 = strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns[0];
            ColonneX0.Visible = true;
            ColonneX0.ReadOnly = true;
            ColonneX0.Width = 40;

            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns.Add("coloLibelleRemise", "Remise");
            DataGridViewColumn ColonneX1 = strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns[1];
            ColonneX1.Visible = true;
            ColonneX1.ReadOnly = true;
            ColonneX1.Width = 170;

            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns.Add("coloLibelleCategorie", "Catégorie");
            DataGridViewColumn ColonneX2 = strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns[2];
            ColonneX2.Visible = true;
            ColonneX2.ReadOnly = true;
            ColonneX2.Width = 150;

            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns.Add("coloValeurNombreUnites", "Nombre");
            DataGridViewColumn ColonneX3 = strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns[3];
            ColonneX3.Visible = true;
            ColonneX3.ReadOnly = true;
            ColonneX3.Width = 80;

            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns.Add("coloValeurMontant", "Montant");
            DataGridViewColumn ColonneX4 = strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns[4];
            ColonneX4.Visible = true;
            ColonneX4.ReadOnly = true;
            ColonneX4.Width = 80;

            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns.Add("coloValeurPourcentage", "Pourcentage");
            DataGridViewColumn ColonneX5 = strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns[5];
            ColonneX5.Visible = true;
            ColonneX5.ReadOnly = true;
            ColonneX5.Width = 80;

            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns.Add("coloValeurPrixUnitaire", "Prix unitaire");
            DataGridViewColumn ColonneX6 = strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns[6];
            ColonneX6.Visible = true;
            ColonneX6.ReadOnly = true;
            ColonneX6.Width = 70;

            // The three hidden columns keep on each row the product, category and discount-line
            // record numbers that the loader writes into indexes 7, 8 and 9.
            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns.Add("coloNoEnregPrd", "NoEnregPrd");
            DataGridViewColumn ColonneX7 = strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns[7];
            ColonneX7.Visible = false;
            ColonneX7.ReadOnly = true;

            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns.Add("coloNoEnregCaf", "NoEnregCaf");
            DataGridViewColumn ColonneX8 = strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns[8];
            ColonneX8.Visible = false;
            ColonneX8.ReadOnly = true;

            strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns.Add("coloNoEnregDle", "NoEnregDle");
            DataGridViewColumn ColonneX9 = strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Columns[9];
            ColonneX9.Visible = false;
            ColonneX9.ReadOnly = true;

        }

        /// <summary>
        /// Of the two ref arguments, only strGestionDevisArg.strDdl.vlDdlNoEnreg is read. It is
        /// formatted as an SQL integer and used as the filter on dleNoEnregDdl. Left joins keep
        /// discount lines that have no matching product or category, with those label columns
        /// returned as null. Rows are ordered by product label, then product code, then
        /// discount-line number, which gives ties a fixed order.
        /// </summary>
        private string szRenvQryForTableauRemisesGlobalesDevisLM(
            ref StruDatasValidDevis strDatasValidDevisArg,
            ref StruGestionDevis strGestionDevisArg
            )
        {
            return "SELECT Dle01.*, Prd01.prdLibelleProduit, " +
                        " Caf01.cafLibelleCategorie" +
                        " FROM DevisLMRemises As Dle01" +
                        " Left Join Produits As Prd01 On (Dle01.dleNoEnregPrd = Prd01.prdNoEnreg)" +
                        " Left Join CategorieFamille As Caf01 On (Dle01.dleNoEnregCaf = Caf01.cafNoEnreg)" +
                        " Where Dle01.dleNoEnregDdl = " +
                        ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strDdl.vlDdlNoEnreg, false) +
                        " Order By Prd01.prdLibelleProduit, Prd01.prdCodeProduit, Dle01.dleNoEnreg";
        }

        /// <summary>
        /// Fills the discount grid for the quote held in strGestionDevisArg. If the query returns
        /// no records, the grid is left with its columns but no rows.
        /// </summary>
        public void ChargerTableauHistoriqueRemisesGlobalesDevisLM(
            ref StruDatasValidDevis strDatasValidDevisArg,
            ref StruGestionDevis strGestionDevisArg
            )
        {
            // A new recordset is made on each call and closed at the end of the method.
            Recordset rstQuerySQL = new RecordsetClass();
            int lNumTranche;
            string szSqlStmt;

            CreeColonnesTableauRemisesGlobalesDevisLM(ref strDatasValidDevisArg);

            szSqlStmt = szRenvQryForTableauRemisesGlobalesDevisLM(ref strDatasValidDevisArg, ref strGestionDevisArg);

            // Opens the query with the connection settings carried in
            // strDatasValidDevisArg.strArg.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstQuerySQL, szSqlStmt, strDatasValidDevisArg.strArg);
            if (rstQuerySQL.RecordCount > 0)
            {
                rstQuerySQL.MoveFirst();
                bool bYaPlus = false;
                // lNumTranche serves both as the grid row index and as the shown line number minus
                // one. For example, the third record goes to row 2 and shows "3" in the No column.
                lNumTranche = 0;
                while (!bYaPlus)
                {
                    if (!rstQuerySQL.EOF)
                    {
                        // Rows were cleared in the column builder, so the row appended here always
                        // has index lNumTranche.
                        strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM.Rows.Add();
                        strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM[0, lNumTranche].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(lNumTranche + 1));
                        strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM[1, lNumTranche].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstQuerySQL, "prdLibelleProduit");
                        strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM[2, lNumTranche].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstQuerySQL, "cafLibelleCategorie");
                        // Quantity and percentage are formatted with 2 decimals. The amount uses
                        // the library's currency decimal count, and the unit price uses its own
                        // separate unit-price decimal count.
                        strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM[3, lNumTranche].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstQuerySQL, "dleNombre"), 2, true));
                        strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM[4, lNumTranche].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstQuerySQL, "dlePrixVenteTotal"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM[5, lNumTranche].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstQuerySQL, "dlePourcentageRemise"), 2, true));
                        strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM[6, lNumTranche].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstQuerySQL, "dlePrixUnitaireVente"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));

                        // Raw record numbers are stored unformatted in the hidden columns, keeping
                        // them usable as keys.
                        strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM[7, lNumTranche].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstQuerySQL, "dleNoEnregPrd");
                        strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM[8, lNumTranche].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstQuerySQL, "dleNoEnregCaf");
                        strDatasValidDevisArg.grdDataGridRemisesGlobalesDevisLM[9, lNumTranche].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstQuerySQL, "dleNoEnreg");

                        // Moving to the next record before incrementing keeps the row index in
                        // step with the record. The loop ends only when EOF is reached.
                        rstQuerySQL.MoveNext();
                        lNumTranche++;
                    }
                    else
                    {
                        bYaPlus = true;
                    }
                }
            }
            rstQuerySQL.Close();
        }
    }
}
