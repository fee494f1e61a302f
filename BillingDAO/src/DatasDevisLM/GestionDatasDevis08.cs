/*
 * Builds and fills a read-only WinForms grid that lists the work-dimension lines of one quote.
 * ChargerTableauHistoriqueDimTravDevisPM is the entry point and runs three steps in a fixed order.
 * First it clears the grid held in the StruDatasValidDevis argument and rebuilds its 26 columns.
 * Then it builds a SQL query filtered on the quote record number taken from
 * strGestionDevisArg.strDdl.vlDdlNoEnreg. Last, it reads the ADODB recordset and writes one grid
 * row per record, addressing cells by column index. Because cells are written by index, the
 * columns must exist before any row is filled. The query's column aliases must also match the
 * field names the loader reads.
 */
using System.Windows.Forms;
using System;
using Microsoft.VisualBasic;
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.DatasDevisLM
{
    // Repris le 01-07-18
    public class GestionDatasDevis08
    {
        /// <summary>
        /// Shared argument context. The constructor hands this same object to every helper it
        /// creates, so all of them work from one context.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Class library context. The methods below use its Library, CopyLibrary and LibraryBdd
        /// members for value formatting, null handling and recordset access.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        // Instance LibrariesBdd
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        // Puis instance direct les DataGridView
        private DataGridView01 DataGridView01 { get; set; }

        // Instanciation de toutes les bibliothèques de classes
        public GestionDatasDevis08(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Both context objects are stored before the helpers are built, and each helper
            // receives the same two instances.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // LibrariesBdd
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            // Classes direct
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }


        /// <summary>
        /// Rebuilds the grid's layout from scratch as 26 columns in a fixed order, indices 0 to 25.
        /// The loader writes cells by these indices, so inserting or moving a column shifts every
        /// later index and puts values under the wrong header. Columns 12 to 14 and 17 to 24 are
        /// shown only when strAffDevisVpd.bAfficherAllDatasDevisPM is true. Column 25 is always
        /// hidden.
        /// </summary>
        void CreeColonnesTableauDimTravDevisPM(ref StruDatasValidDevis strDatasValidDevisArg)
        {
            // One variable is reused for each check-box column, and a new instance is assigned
            // before each Add. A column object can belong to only one grid, so an instance cannot
            // be added twice.
            System.Windows.Forms.DataGridViewCheckBoxColumn oDtgChkBox;

            // Rows are cleared before columns. Calling this method again therefore gives an empty
            // grid with a fresh column set instead of appending 26 more columns.
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Rows.Clear();
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Clear();

            // Single-row selection, with no user-added, deleted, reordered or resized rows. The
            // grid only reflects database content.
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.MultiSelect = false;
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.AllowUserToAddRows = false;
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.AllowUserToDeleteRows = false;
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.AllowUserToOrderColumns = false;
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.AllowUserToResizeRows = false;
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // column 0
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloNoTranche", "No");
            // Columns.Add(name, header) appends a text column. Index 0 is that new column only
            // because the collection was emptied above, and every later Columns[n] lookup depends
            // on the same running count.
            System.Windows.Forms.DataGridViewColumn column0 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[0];
            column0.Visible = true;
            column0.ReadOnly = true;
            column0.Width = 40;
            // column 1
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloLibellePrestation", "Prestation");
            System.Windows.Forms.DataGridViewColumn column1 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[1];
            column1.Visible = true;
            column1.ReadOnly = true;
            column1.Width = 250;
            // column 2
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloLibelleCategorie", "Catégorie");
            System.Windows.Forms.DataGridViewColumn column2 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[2];
            column2.Visible = true;
            column2.ReadOnly = true;
            column2.Width = 150;
            // column 3
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloLibellePeriodicite", "Périodicité");
            System.Windows.Forms.DataGridViewColumn column3 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[3];
            column3.Visible = true;
            column3.ReadOnly = true;
            column3.Width = 100;
            // column 4
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloNomCollaborateur", "Collaborateur");
            System.Windows.Forms.DataGridViewColumn column4 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[4];
            column4.Visible = true;
            column4.ReadOnly = true;
            column4.Width = 110;
            // column 5
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloLibelleProduitRegrpt", "Produit regrpt");
            System.Windows.Forms.DataGridViewColumn column5 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[5];
            column5.Visible = true;
            column5.ReadOnly = true;
            column5.Width = 150;
            // column 6
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloNombre", "Nombre");
            System.Windows.Forms.DataGridViewColumn column6 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[6];
            column6.Visible = true;
            column6.ReadOnly = true;
            column6.Width = 60;
            // A format string only takes effect when the cell value is numeric. Text placed in the
            // cell is displayed unchanged.
            column6.DefaultCellStyle.Format = "0.00";
            // column 7
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloNombreFactures", "Nbre factures");
            System.Windows.Forms.DataGridViewColumn column7 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[7];
            column7.Visible = true;
            column7.ReadOnly = true;
            column7.Width = 90;
            column7.DefaultCellStyle.Format = "0.00";
            // column 8
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloCoefficient", "Coeff facture");
            System.Windows.Forms.DataGridViewColumn column8 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[8];
            column8.Visible = true;
            column8.ReadOnly = true;
            column8.Width = 90;
            column8.DefaultCellStyle.Format = "0.00";
            // column 9
            oDtgChkBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            oDtgChkBox.HeaderText = "Effect. par client";
            oDtgChkBox.Name = "coloEffectueParClient";
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add(oDtgChkBox);

            // Columns.Add(column) appends, so the check box just added sits at index 9 and is
            // fetched back to set its properties.
            System.Windows.Forms.DataGridViewColumn column9 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[9];
            column9.Visible = true;
            column9.ReadOnly = true;
            column9.Width = 90;
            // column 10
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloPrixVenteTotal", "Prix vente total");
            System.Windows.Forms.DataGridViewColumn column10 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[10];
            column10.Visible = true;
            column10.ReadOnly = true;
            column10.Width = 60;
            // "c" renders in the current culture's currency format, so the symbol and decimals
            // follow the machine's regional settings.
            column10.DefaultCellStyle.Format = "c";
            // column 11
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloPrixVenteUnitaire", "Prix vente unitaire");
            System.Windows.Forms.DataGridViewColumn column11 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[11];
            column11.Visible = true;
            column11.ReadOnly = true;
            column11.Width = 60;
            // Unlike the fixed "c" used for column 10, the unit-price format is supplied by the
            // class library.
            column11.DefaultCellStyle.Format =  ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();
            // column 12
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloLibelleQuantieme", "Quantième");
            System.Windows.Forms.DataGridViewColumn column12 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[12];
            // This is the first of the detail columns. Its visibility follows
            // bAfficherAllDatasDevisPM each time the layout is rebuilt.
            column12.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            column12.ReadOnly = true;
            column12.Width = 90;
            // "F0" shows numbers with zero decimals. For example, 3600 displays as "3600".
            column12.DefaultCellStyle.Format = "F0";
            // column 13
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloNombreSecondesParOperation", "Nb Sec opér.");
            System.Windows.Forms.DataGridViewColumn column13 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[13];
            column13.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            column13.ReadOnly = true;
            column13.Width = 90;
            column13.DefaultCellStyle.Format = "F0";
            // column 14
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloPrixRevientTotal", "Px revient total");
            System.Windows.Forms.DataGridViewColumn column14 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[14];
            column14.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            column14.ReadOnly = true;
            column14.Width = 90;
            column14.DefaultCellStyle.Format = "c";
            // column 15
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloNombreForfaitTP", "Qté Forfait (Activité)");
            System.Windows.Forms.DataGridViewColumn column15 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[15];
            column15.Visible = true;
            column15.ReadOnly = true;
            column15.Width = 60;
            column15.DefaultCellStyle.Format = "0.00";
            // column 16
            oDtgChkBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            oDtgChkBox.HeaderText = "Forfait (Activité)";
            oDtgChkBox.Name = "coloValoriserAuForfait";
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add(oDtgChkBox);

            System.Windows.Forms.DataGridViewColumn column16 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[16];
            column16.Visible = true;
            column16.ReadOnly = true;
            column16.Width = 60;
            // column 17
            oDtgChkBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            oDtgChkBox.HeaderText = "Non facturable";
            oDtgChkBox.Name = "coloNonFacturable";
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add(oDtgChkBox);

            System.Windows.Forms.DataGridViewColumn column17 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[17];
            column17.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            column17.ReadOnly = true;
            column17.Width = 90;
            // column 18
            oDtgChkBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            oDtgChkBox.HeaderText = "Non valorisable";
            oDtgChkBox.Name = "coloNonValorisable";
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add(oDtgChkBox);

            System.Windows.Forms.DataGridViewColumn column18 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[18];
            column18.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            column18.ReadOnly = true;
            column18.Width = 90;
            // column 19
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloLibelleQualification", "Qualification");
            System.Windows.Forms.DataGridViewColumn column19 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[19];
            column19.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            column19.ReadOnly = true;
            column19.Width = 90;
            // column 20
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloLibelleQualitatifNam", "Crit. qualitatif");
            System.Windows.Forms.DataGridViewColumn column20 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[20];
            column20.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            column20.ReadOnly = true;
            column20.Width = 90;
            // column 21
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloLibelleModeValorisation", "Mode valorisation");
            System.Windows.Forms.DataGridViewColumn column21 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[21];
            column21.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            column21.ReadOnly = true;
            column21.Width = 90;
            // column 22
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloLibelleTypeFacture", "Type facture");
            System.Windows.Forms.DataGridViewColumn column22 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[22];
            column22.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            column22.ReadOnly = true;
            column22.Width = 90;
            // column 23
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloLibelleTypeEcriture", "Type écriture");
            System.Windows.Forms.DataGridViewColumn column23 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[23];
            column23.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            column23.ReadOnly = true;
            column23.Width = 90;
            // column 24
            oDtgChkBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            oDtgChkBox.HeaderText = "Lien logiciel comptabilité";
            oDtgChkBox.Name = "coloPrestatDimTravLienLogicielComptabilite";
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add(oDtgChkBox);
            System.Windows.Forms.DataGridViewColumn column24 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[24];
            column24.Visible = strDatasValidDevisArg.strAffDevisVpd.bAfficherAllDatasDevisPM;
            // This is the only column left editable, so its check box can be toggled in the grid
            // while every other cell stays read-only.
            column24.ReadOnly = false;
            column24.Width = 90;

            // column 25
            strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns.Add("coloNoEnregDmt", "NoEnregDmt");
            // Carries dmtNoEnreg for each row. This gives every displayed line its database record
            // number without showing it.
            System.Windows.Forms.DataGridViewColumn column25 = strDatasValidDevisArg.grdDataGridDimTravDevisLM.Columns[25];
            column25.Visible = false;
            column25.ReadOnly = true;
        }

        // Renvoi de la chaine SQL
        string szRenvQryForTableauDimTravDevisPM(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg)
        {
            // Takes every DevisLMDimTrav column plus display labels. Produits is joined seven
            // times under different aliases, one per foreign key, and the alias names are what the
            // loader reads. Left joins keep a line whose key has no match; its label simply comes
            // back null. The order is category, then product label, then product code, with the
            // record number last, so rows with equal labels still come out in a stable order.
            return "SELECT Dmt01.*, Prd01.prdLibelleProduit, " +
                "Prd02.prdLibelleProduit As prdLibelleRegrpt, " +
                "Prd03.prdLibelleProduit As prdLibelleQualification, " +
                "Prd04.prdLibelleProduit As prdLibelleModeValorisation, " +
                "Prd05.prdLibelleProduit As prdLibelleTypeFacture, " +
                "Prd06.prdLibelleProduit As prdLibelleTypeEcriture, " +
                "Prd07.prdLibelleProduit As prdLibelleQualitatifNam, " +
                "Mbu01.mbuLibellePeriodicite, " +
                "Col01.colCodeCollabo, Col01.colNomCollabo, " +
               "Caf01.cafLibelleCategorie" +
                " FROM DevisLMDimTrav As Dmt01" +
                " Left Join CategorieFamille As Caf01 On (Dmt01.dmtNoEnregCaf = Caf01.cafNoEnreg)" +
                " Left Join Collaborateurs As Col01 On (Dmt01.dmtNoEnregCol = Col01.colNoEnreg)" +
                " Left Join Periodicite As Mbu01 On (Dmt01.dmtNoEnregMbu = Mbu01.mbuNoEnreg)" +
                " Left Join Produits As Prd01 On (Dmt01.dmtNoEnregPrd = Prd01.prdNoEnreg)" +
                " Left Join Produits As Prd02 On (Dmt01.dmtNoEnregPrdRegrpt = Prd02.prdNoEnreg)" +
                " Left Join Produits As Prd03 On (Dmt01.dmtNoEnregPrdQualification = Prd03.prdNoEnreg)" +
                " Left Join Produits As Prd04 On (Dmt01.dmtNoEnregPrdModeValorisation = Prd04.prdNoEnreg)" +
                " Left Join Produits As Prd05 On (Dmt01.dmtNoEnregPrdTypeFactureNam = Prd05.prdNoEnreg)" +
                " Left Join Produits As Prd06 On (Dmt01.dmtNoEnregPrdTypeEcritureNam = Prd06.prdNoEnreg)" +
                " Left Join Produits As Prd07 On (Dmt01.dmtNoEnregPrdQualitatifNam = Prd07.prdNoEnreg)" +
                " Where Dmt01.dmtNoEnregDdl = " + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strDdl.vlDdlNoEnreg, false) +
                " Order By Caf01.cafLibelleCategorie, Prd01.prdLibelleProduit," +
                " Prd01.prdCodeProduit, Dmt01.dmtNoEnreg";
        }

        // Chargement du tableau historié des dims devis
        public void ChargerTableauHistoriqueDimTravDevisPM(ref StruDatasValidDevis strDatasValidDevisArg, ref StruGestionDevis strGestionDevisArg)
        {
            // Variables locales
            ADODB.Recordset oRecordset = new ADODB.Recordset();
            //
            CreeColonnesTableauDimTravDevisPM(ref strDatasValidDevisArg);
            // Calcul de la chaine SQL
            string szRenvQry = szRenvQryForTableauDimTravDevisPM(ref strDatasValidDevisArg, ref strGestionDevisArg);
            // Exécution de la requête
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(oRecordset, szRenvQry, strDatasValidDevisArg.strArg);
            // For an empty result the grid keeps its columns but gets no rows, and the recordset
            // is still closed below.
            if (oRecordset.RecordCount > 0)
            {
                oRecordset.MoveFirst();
                bool bDone = false;
                int lNoEnregLigne = 0;
                // bDone is set only in the else branch, so the loop ends only when the recordset
                // reports EOF.
                while (!bDone) // Boucle sur fin d'écritures
                {
                    if (!oRecordset.EOF)
                    {
                        // Rows.Add() appends one empty row. Since the rows were cleared first, the
                        // new row's index equals lNoEnregLigne, which is why cells are addressed
                        // as [column, lNoEnregLigne].
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM.Rows.Add();
                        // The displayed line number is 1-based. The first record gets
                        // lNoEnregLigne 0 and shows 1; the third gets 2 and shows 3.
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[0, lNoEnregLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(lNoEnregLigne + 1)); // ligne
                        // Label cells are filled through vszNullValueDbADODB, so a label missing
                        // from a left join goes through the library's null handling instead of
                        // being assigned directly.
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[1, lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(oRecordset, "prdLibelleProduit"); // LmdPrestatLibellePrestation
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[2, lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(oRecordset, "cafLibelleCategorie"); // LmdPrestatLibelleFamille
                        // The order of these assignments does not matter; only the column index
                        // decides where each value lands. Here column 5 is filled before columns 4
                        // and 3.
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[5, lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(oRecordset, "prdLibelleRegrpt"); // LmdPrestatLibelleRegroup
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[4, lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(oRecordset, "colNomCollabo"); // LmdPrestatCollaborateur
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[3, lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(oRecordset, "mbuLibellePeriodicite"); // LmdPrestatPeriodicite
                        // Numeric fields are read through the null-aware accessor, formatted with
                        // 2 decimals by vszFixWithDouble, then passed through szNullVide.
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[6, lNoEnregLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(oRecordset, "dmtNombre"), 2, true)); // LmdPrestatNombre
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[7, lNoEnregLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(oRecordset, "dmtNombreFacturesNam"), 2, true)); // LmdPrestatNombreFactures
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[8, lNoEnregLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(oRecordset, "dmtCoefficientFactureEcritureNam"), 2, true)); // dmtCoefficientFactureEcritureNam
                        // The stored integer flag is turned into a boolean by
                        // bRenvBooleanWithInteger, which is the value type a check-box cell
                        // displays.
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[9, lNoEnregLigne].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(oRecordset, "dmtPrestationEffectueeParClientDevis")); // LmdPrestatPrestationEffectueeParClientDevis
                        // Money totals use the decimal count given by lRenvNbreDecimalesForMonnaie
                        // instead of a fixed 2, so grid values follow the configured currency
                        // precision.
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[10, lNoEnregLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(oRecordset, "dmtPrixVenteTotal"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true)); // LmdPrestatPrixVenteTotal
                        // The integer is stored as is; column 12's "F0" format controls how it is
                        // shown.
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[12, lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(oRecordset, "dmtQuantieme"); // LmdPrestatQuantieme
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[13, lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(oRecordset, "dmtNombreSecondesParOperationDevis"); // LmdPrestatNbreSecondesParOperationDevis
                        // The cost total uses the same money precision as the sale total in column
                        // 10.
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[14, lNoEnregLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(oRecordset, "dmtPrixRevientTotal"), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true)); // dmtPrixRevientTotal
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[15, lNoEnregLigne].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(oRecordset, "dmtQuantiteForfaitActivite"), 2, true)); // ValeursForfaitTP
                        // Column 15 holds the flat-rate quantity, and this check box holds its
                        // flag, both read from the same record.
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[16, lNoEnregLigne].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(oRecordset, "dmtForfaitActivite")); // LmdPrestatValeursForfaitTP
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[17, lNoEnregLigne].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(oRecordset, "dmtPrestationDevisNonFacturable")); // Column17.Index
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[18, lNoEnregLigne].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(oRecordset, "dmtPrestationDevisNonValorisable")); // Column18 - 14-03-12 -  dmtPrestationDevisNonValorisable
                        // Column 24 is filled from the same record as the others. Being editable,
                        // it can then differ from the stored value once the user toggles it.
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[24, lNoEnregLigne].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(oRecordset, "dmtPrestationLieeLogicielComptabilite")); // Column24 - 11-12-16 - Ajouté
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[19, lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(oRecordset, "prdLibelleQualification"); // dmtNoEnregPrdQualification
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[20, lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(oRecordset, "prdLibelleQualitatifNam"); // dmtNoEnregPrdQualitatifNam
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[21, lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(oRecordset, "prdLibelleModeValorisation"); // dmtNoEnregPrdModeValorisation
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[22, lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(oRecordset, "prdLibelleTypeFacture"); // dmtNoEnregPrdTypeFacture
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[23, lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(oRecordset, "prdLibelleTypeEcriture"); // dmtNoEnregPrdTypeEcriture
                        // Writes the record number into the hidden column 25, so each row keeps
                        // its link to its DevisLMDimTrav record.
                        strDatasValidDevisArg.grdDataGridDimTravDevisLM[25, lNoEnregLigne].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(oRecordset, "dmtNoEnreg"); // dmtNoEnreg
                        // Advancing the cursor is what eventually makes EOF true. Without it the
                        // loop would keep adding rows for the same record.
                        oRecordset.MoveNext();
                        // The counter moves in step with Rows.Add, keeping the row index and the
                        // grid's row count aligned.
                        lNoEnregLigne = lNoEnregLigne + 1;
                    }
                    else
                    {
                        bDone = true;
                    }
                }
            }
            // Closes the recordset that OpenRecordSetADODB opened, whether or not any record was
            // read.
            oRecordset.Close();
        }

    }

}
