/*
 * Fills a Windows Forms DataGridView with the budgeted missions of a dossier. The loading method
 * first rebuilds five read-only columns and then lets the shared BudgetsDossier01 helper work on
 * the passed structures. It then opens the SQL Server connection and an ADO recordset, and copies
 * each record into a new grid row. All working state lives in the StruMissionBudget passed by
 * reference: the grid, recordset, query text, connection arguments and row counter. So the columns
 * must exist before rows are added. The recordset and connection are closed at the end whether or
 * not any record was read.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BillingDAO.Budgets
{
    public class BudgetsDossier04
    {

        ///////////////////////////////////////////////////////////////

        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }


        /// <summary>
        /// Keeps the caller's argument and DAO registry objects and builds its own library helpers
        /// over those same two references.
        /// </summary>
        public BudgetsDossier04(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {

            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);

        }

        ///////////////////////////////////////////////////////////////

        ////' ======================================================================================================
        ////'                                              de COLONNES DATAGRIDVIEW
        ////' ======================================================================================================
        private void CreeColonnesTableauGeneriqueForDossLstMissBudg(ref StruMissionBudget strMissionBudgetArg)
        {

            /////////////////////////////////////////////////////////////////////

            // supprime toutes les lignes & colonnes
            strMissionBudgetArg.grdDataGridLstMiss.Rows.Clear();
            // Rows are cleared before columns, so a reload starts from an empty grid; the loader
            // depends on this because it addresses new rows by an index counted from zero.
            strMissionBudgetArg.grdDataGridLstMiss.Columns.Clear();

            // multi-selection
            strMissionBudgetArg.grdDataGridLstMiss.MultiSelect = true;

            // sans saisie
            strMissionBudgetArg.grdDataGridLstMiss.AllowUserToAddRows = false;

            // pas de suppression de lignes
            strMissionBudgetArg.grdDataGridLstMiss.AllowUserToDeleteRows = false;

            // pas de changement d'ordre des colonnes
            strMissionBudgetArg.grdDataGridLstMiss.AllowUserToOrderColumns = false;

            // pas de hauteur variable
            strMissionBudgetArg.grdDataGridLstMiss.AllowUserToResizeRows = false;

            // hauteur automatique des en-tetes de colonnes
            strMissionBudgetArg.grdDataGridLstMiss.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            /////////////////////////////////////////////////////////////////////
            // COL 0-0
            strMissionBudgetArg.grdDataGridLstMiss.Columns.Add("coloLibelleEntite", "Entité");
            // Each column is fetched back by position right after its Add, so the order of the Add
            // calls fixes the cell indexes 0 to 4 that the loader writes to.
            DataGridViewColumn colonne = strMissionBudgetArg.grdDataGridLstMiss.Columns[0];
            colonne.Visible = true;
            colonne.ReadOnly = true;
            colonne.Width = 160;

            /////////////////////////////////////////////////////////////////////
            // COL 0-1
            strMissionBudgetArg.grdDataGridLstMiss.Columns.Add("coloLibelleGroupeFact", "Groupe de facturation");
            DataGridViewColumn colonne10 = strMissionBudgetArg.grdDataGridLstMiss.Columns[1];
            colonne10.Visible = true;
            colonne10.ReadOnly = true;
            colonne10.Width = 110;

            /////////////////////////////////////////////////////////////////////
            // COL 0-2
            strMissionBudgetArg.grdDataGridLstMiss.Columns.Add("coloLibelleMission", "Mission");
            DataGridViewColumn colonne2 = strMissionBudgetArg.grdDataGridLstMiss.Columns[2];
            colonne2.Visible = true;
            colonne2.ReadOnly = true;
            colonne2.Width = 140;

            /////////////////////////////////////////////////////////////////////
            // COL 0-3
            strMissionBudgetArg.grdDataGridLstMiss.Columns.Add("coloMillesime", "Millésime");
            DataGridViewColumn colonne3 = strMissionBudgetArg.grdDataGridLstMiss.Columns[3];
            colonne3.Visible = true;
            colonne3.ReadOnly = true;
            colonne3.Width = 100;

            /////////////////////////////////////////////////////////////////////
            // COL 0-4 - format "HH:MM"
            strMissionBudgetArg.grdDataGridLstMiss.Columns.Add("coloNombreHeures", "Total heures");
            DataGridViewColumn colonne4 = strMissionBudgetArg.grdDataGridLstMiss.Columns[4];
            colonne4.Visible = true;
            colonne4.ReadOnly = true;
            colonne4.DefaultCellStyle.Format = "HH:MM";
            colonne4.Width = 100;

        }

        //'==========================================================================================
        public void ChargerTableauGeneriqueForDossLstMissBudgForForm(ref StruMissionBudget strMissionBudgetArg, ref StruRecondPriberel strRecondPriberelArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {

            // creation des colonnes de la datagridview
            CreeColonnesTableauGeneriqueForDossLstMissBudg(ref strMissionBudgetArg);

            // Runs before the connection opens; the recordset below reads its SQL from
            // szQryForTreeView as this call leaves it.
            ClassesDAO.BudgetsDossier01.RechMissionsForTreeViewMissionsBudget(ref strMissionBudgetArg, ref strRecondPriberelArg);

            // Opens the base selected by EnumBaseOpened.BaseGI with the settings in strArg; the
            // matching close at the end goes through strArg.strTbaSql.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, 0, 0);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, strMissionBudgetArg.szQryForTreeView, strMissionBudgetArg.strArg);

            // With no record the loop is skipped, leaving a grid with headers only, and execution
            // still falls through to the closing steps.
            if (strMissionBudgetArg.rcdMiss.RecordCount > 0)
            {

                strMissionBudgetArg.rcdMiss.MoveFirst();

                // The loop ends only when EOF is reached: each pass either copies one record and
                // advances, or sets this flag and stops.
                bool bCreerLDatagvMetiers = false;
                // The row index restarts at zero. The grid was emptied and user-added rows are
                // disabled, so the row created by each Rows.Add sits exactly at this index.
                strMissionBudgetArg.lIndiceLigne = 0;
                while (bCreerLDatagvMetiers == false)
                {

                    if (strMissionBudgetArg.rcdMiss.EOF == false)
                    {
                        // Création ligne dans ma datagridview
                        strMissionBudgetArg.grdDataGridLstMiss.Rows.Add();

                        // Each cell takes the named recordset field through the library's
                        // null-handling reader, in the column order set up above.
                        strMissionBudgetArg.grdDataGridLstMiss.Rows[strMissionBudgetArg.lIndiceLigne].Cells[0].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tmiLibelleEntite");
                        strMissionBudgetArg.grdDataGridLstMiss.Rows[strMissionBudgetArg.lIndiceLigne].Cells[1].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tmiLibelleGroupe");
                        strMissionBudgetArg.grdDataGridLstMiss.Rows[strMissionBudgetArg.lIndiceLigne].Cells[2].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "micLibelleMission");
                        strMissionBudgetArg.grdDataGridLstMiss.Rows[strMissionBudgetArg.lIndiceLigne].Cells[3].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "mimCodeMillesime");
                        // The minute count is read as a number and passed through lNullZero. The
                        // result goes to szCalcTotMinuteInStringHeureMin with true, and the
                        // returned value is what the cell shows.
                        strMissionBudgetArg.grdDataGridLstMiss.Rows[strMissionBudgetArg.lIndiceLigne].Cells[4].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "tmiBagNombreMinutes")), true);

                        // Both the MoveNext and the index increment are needed on every pass.
                        // Without the first the loop never reaches EOF. Without the second each
                        // record overwrites the same row while new rows stay empty.
                        strMissionBudgetArg.rcdMiss.MoveNext();
                        strMissionBudgetArg.lIndiceLigne = strMissionBudgetArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        // fin de la boucle
                        bCreerLDatagvMetiers = true;
                    }
                }
            }
            // fermeture du RecordSet
            strMissionBudgetArg.rcdMiss.Close();
            // fermeture connexion base de donnees
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

        }

    }

}
