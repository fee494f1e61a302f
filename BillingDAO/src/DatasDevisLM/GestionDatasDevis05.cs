/*
 * Loads the regulation lines of one quote into a read-only DataGridView held in the
 * StruDatasValidDevis structure. ChargerTableauHistoriqueDevisLMRegles is the public entry point.
 * It first rebuilds the grid's eight columns, then builds a SQL query filtered on the quote's
 * record number from StruGestionDevis. It opens an ADODB recordset on that query and copies each
 * record into one grid row. Visible columns show the numbering, the category and periodicity
 * labels, the rule count and the total amount, and three hidden columns keep the record keys.
 */
using System.Windows.Forms;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.DatasDevisLM
{
    public class GestionDatasDevis05
    {
        /*********/
        /* SETTE */
        /*********/
        ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// ClassesDAO supplies the Library, CopyLibrary and LibraryBdd helpers that the query
        /// builder and the loader use for SQL number text, value formatting and null-tolerant field
        /// reads.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }
        RazStructTables RazStructTables { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        DataGridView01 DataGridView01 { get; set; }

        /*****************/
        /* CONSTRUCTEUR */
        /***************/
        public GestionDatasDevis05(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
          /* DECLARATIONS */
          ArgumentsDAO = myArgumentsDAO;
          // The helper objects below are each built from the same argument and class holders
          // passed to this constructor.
          ClassesDAO = myClassesDAO;
          RazStructTables = new RazStructTables();
          RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
          ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
          DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /***********************************************/
        /* Methode CreeColonnesTableauDevisLMRegles */
        /*********************************************/
        private void CreeColonnesTableauDevisLMRegles(ref StruDatasValidDevis strDatasValidDevisArg)
        {
          /* Declarations */
          DataGridViewColumn colNo;
          DataGridViewColumn colLibelleCategorie;
          DataGridViewColumn colLibellePeriodicite;
          DataGridViewColumn colNombreRegles;
          DataGridViewColumn colMontantTotal;
          DataGridViewColumn colNoEnregCaf;
          DataGridViewColumn colNoEnregMbu;
          DataGridViewColumn colNoEnregDlr;

          /* Debut */
          strDatasValidDevisArg.grdDataGridDevisLMRegles.Rows.Clear();
          // Rows and columns are both cleared so that each reload starts from an empty grid;
          // otherwise a second load would append a second set of eight columns, and the
          // Columns[index] lookups below would no longer point at the column just added.
          strDatasValidDevisArg.grdDataGridDevisLMRegles.Columns.Clear();
          
          /* Parametrage tableau */
          strDatasValidDevisArg.grdDataGridDevisLMRegles.MultiSelect = false;
          strDatasValidDevisArg.grdDataGridDevisLMRegles.AllowUserToAddRows = false;
          strDatasValidDevisArg.grdDataGridDevisLMRegles.AllowUserToDeleteRows = false;
          strDatasValidDevisArg.grdDataGridDevisLMRegles.AllowUserToOrderColumns = false;
          strDatasValidDevisArg.grdDataGridDevisLMRegles.AllowUserToResizeRows = false;
          // Automatic column sizing is turned off so that the fixed widths set on each column
          // below are kept.
          strDatasValidDevisArg.grdDataGridDevisLMRegles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
          strDatasValidDevisArg.grdDataGridDevisLMRegles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
          strDatasValidDevisArg.grdDataGridDevisLMRegles.ScrollBars = ScrollBars.Both;

          /* No */
          strDatasValidDevisArg.grdDataGridDevisLMRegles.Columns.Add("coloNoTranche", "No");
          // Column positions 0 to 7 are fixed by the order of the Add calls, and the loader writes
          // cells by these same indexes, so adding, removing or reordering a column here must be
          // mirrored there.
          colNo = strDatasValidDevisArg.grdDataGridDevisLMRegles.Columns[0];
          colNo.Visible = true;
          colNo.ReadOnly = true;
          colNo.Width = 40;

          /* Libelle categorie */
          strDatasValidDevisArg.grdDataGridDevisLMRegles.Columns.Add("coloLibelleCategorie", "Catégorie");
          colLibelleCategorie = strDatasValidDevisArg.grdDataGridDevisLMRegles.Columns[1];
          colLibelleCategorie.Visible = true;
          colLibelleCategorie.ReadOnly = true;
          colLibelleCategorie.Width = 150;

          /* Libelle periodicite */
          strDatasValidDevisArg.grdDataGridDevisLMRegles.Columns.Add("coloLibellePeriodicite", "Périodicité");
          colLibellePeriodicite = strDatasValidDevisArg.grdDataGridDevisLMRegles.Columns[2];
          colLibellePeriodicite.Visible = true;
          colLibellePeriodicite.ReadOnly = true;
          colLibellePeriodicite.Width = 150;

          /* .Nombre de regles */
          strDatasValidDevisArg.grdDataGridDevisLMRegles.Columns.Add("coloNombreRegles", "Nombre règles");
          colNombreRegles = strDatasValidDevisArg.grdDataGridDevisLMRegles.Columns[3];
          colNombreRegles.Visible = true;
          colNombreRegles.ReadOnly = true;
          colNombreRegles.Width = 60;
          // "F0" displays a numeric value with no decimal digits, since the rule count is a whole
          // number.
          colNombreRegles.DefaultCellStyle.Format = "F0";

          /* .Montant total */
          strDatasValidDevisArg.grdDataGridDevisLMRegles.Columns.Add("coloMontantTotalRegles", "Montant total");
          colMontantTotal = strDatasValidDevisArg.grdDataGridDevisLMRegles.Columns[4];
          colMontantTotal.Visible = true;
          colMontantTotal.ReadOnly = true;
          colMontantTotal.Width = 60;
          // "c" applies the currency format of the current culture to numeric values.
          colMontantTotal.DefaultCellStyle.Format = "c";

          /* No Enreg categorie Caf */
          strDatasValidDevisArg.grdDataGridDevisLMRegles.Columns.Add("coloNoEnregCaf", "NoEnregCaf");
          colNoEnregCaf = strDatasValidDevisArg.grdDataGridDevisLMRegles.Columns[5];
          // The three hidden columns keep the category, periodicity and regulation record numbers
          // with each row, so a selected row can be traced back to its database records without
          // showing the keys.
          colNoEnregCaf.Visible = false;
          colNoEnregCaf.ReadOnly = true;
          colNoEnregCaf.Width = 100;

          /* No Enreg periodicite */
          strDatasValidDevisArg.grdDataGridDevisLMRegles.Columns.Add("coloNoEnregMbu", "NoEnregMbu");
          colNoEnregMbu = strDatasValidDevisArg.grdDataGridDevisLMRegles.Columns[6];
          colNoEnregMbu.Visible = false;
          colNoEnregMbu.ReadOnly = true;
          colNoEnregMbu.Width = 100;

          /* No enreg de DevisLMRegles */
          strDatasValidDevisArg.grdDataGridDevisLMRegles.Columns.Add("coloNoEnregDlr", "NoEnregDlr");
          colNoEnregDlr = strDatasValidDevisArg.grdDataGridDevisLMRegles.Columns[7];
          colNoEnregDlr.Visible = false;
          colNoEnregDlr.ReadOnly = true;
          colNoEnregDlr.Width = 100;
        }

        /********************************/
        /* Methode szRenvQryForTableauDevisLMRegles */
        /********************************/
        private string szRenvQryForTableauDevisLMRegles(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg)
        {
          /* Déclarations */
          string szQry;

          /* Debut */
          {
            // The left joins keep a DevisLMRegles row even when its category or periodicity record
            // is missing; such rows get null labels and sort according to the database's handling
            // of nulls. The order ends on dlrNoEnreg so that rows with identical labels still come
            // out in a stable order.
            szQry = "SELECT Dlr01.*, Caf01.cafLibelleCategorie, Mbu01.mbuLibellePeriodicite " +
              " FROM DevisLMRegles As Dlr01" +
              " Left Join CategorieFamille As Caf01 On (Dlr01.dlrNoEnregCaf = Caf01.cafNoEnreg)" +
              " Left Join Periodicite As Mbu01 On (Dlr01.dlrNoEnregMbu = Mbu01.mbuNoEnreg)" +
              " Where Dlr01.dlrNoEnregDmm = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strDmm.vlDmmNoEnreg, false) +
              " Order By Caf01.cafLibelleCategorie, Mbu01.mbuLibellePeriodicite, Dlr01.dlrNoEnreg";
          }
          // The query text is returned to the caller; no database access happens in this method.
          return szQry;
        }

        /***********************************************/
        /* Methode ChargerTableauHistoriqueDevisLMRegles */
        /*********************************************/
        public void ChargerTableauHistoriqueDevisLMRegles(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg)
        {
          /* Declarations */
          ADODB.Recordset rstTmp = new ADODB.Recordset();
          // The grid must be rebuilt before the recordset is read, because rows are written into
          // columns by index.
          string szQry;
          bool bFinTraitement;
          int lRowHisto;

          /* Debut */
          {
            /* Cree colonnes tableau DevisLMRegles */
            CreeColonnesTableauDevisLMRegles(ref strDatasValidDevisArg);

            // The query depends only on strGestionDevisArg.strDmm.vlDmmNoEnreg, so only regulation
            // lines of the current quote are loaded.
            szQry = szRenvQryForTableauDevisLMRegles(ref strDatasValidDevisArg, ref strGestionDevisArg);

            /* Ouvre le recordset */
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTmp, szQry, strDatasValidDevisArg.strArg);
            // A RecordCount of zero or less skips the loop and leaves the grid with its headers
            // only; the recordset is still closed below.
            if (rstTmp.RecordCount > 0)
            {
              // The cursor is placed on the first record before the loop.
              rstTmp.MoveFirst();

              bFinTraitement = false;
              lRowHisto = 0;
              // The loop ends only when EOF is reached, so each record produces exactly one grid
              // row.
              while (!(bFinTraitement))
              {
                if (!(rstTmp.EOF))
                {
                  // Because AllowUserToAddRows is false, the grid has no trailing new-row
                  // placeholder, and the row just added sits at index lRowHisto.
                  strDatasValidDevisArg.grdDataGridDevisLMRegles.Rows.Add();

                  /* Numero */
                  strDatasValidDevisArg.grdDataGridDevisLMRegles[0, lRowHisto].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(lRowHisto + 1));

                  /* Libelle categorie */
                  strDatasValidDevisArg.grdDataGridDevisLMRegles[1, lRowHisto].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTmp, "cafLibelleCategorie");

                  /* Libelle periodicite */
                  strDatasValidDevisArg.grdDataGridDevisLMRegles[2, lRowHisto].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstTmp, "mbuLibellePeriodicite");

                  /* Nombre de regles */
                  strDatasValidDevisArg.grdDataGridDevisLMRegles[3, lRowHisto].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstTmp, "dlrNombreRegles")));

                  /* Montant total regles */
                  strDatasValidDevisArg.grdDataGridDevisLMRegles[4, lRowHisto].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(rstTmp, "dlrMontantTotalRegle"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));

                  /* No Enreg categorie Caf */
                  strDatasValidDevisArg.grdDataGridDevisLMRegles[5, lRowHisto].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstTmp, "dlrNoEnregCaf");

                  /* No Enreg periodicite Mbu*/
                  strDatasValidDevisArg.grdDataGridDevisLMRegles[6, lRowHisto].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstTmp, "dlrNoEnregMbu");

                  /* No enreg devisLMRegles */
                  strDatasValidDevisArg.grdDataGridDevisLMRegles[7, lRowHisto].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstTmp, "dlrNoEnreg");

                  // Advancing the cursor before increasing the row index keeps both in step;
                  // without MoveNext the loop would never reach EOF.
                  rstTmp.MoveNext();
                  lRowHisto = lRowHisto + 1;
                }
                else
                {
                  bFinTraitement = true;
                }
              }
            }
            // The recordset is closed after the loop, and also when it held no records.
            rstTmp.Close();
          }
        }
    }
}
