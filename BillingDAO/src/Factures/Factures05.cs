/*
 * Lists production lines, with their linked invoice data, in a Windows Forms grid, and opens
 * related windows when the user clicks on a row. ChargerTableauGeneriqueForGridProLfaForForm
 * drives the load: it resets the filter and refills it through
 * RensFiltrePrcp01WithStruStruGrdProLfa, rebuilds the columns, runs the SELECT built by
 * szRenvQryForTableauGeneriqueForGridProLfa around the WHERE body from szRenvQryWhereProLfa, and
 * then computes the footer totals. Each record goes from the recordset into strOneLineProLfa and
 * from there into a grid row, and the reader, the writer, the totals and the click handler all
 * share that one structure. Every method takes the same StruGridGenerForm by reference, which
 * holds the grid, the recordset, the filter and the current line. Cells are addressed by fixed
 * positions that come from the order of the column Add calls, so the column setup and every
 * indexed access must change together.
 */
using System;
using Microsoft.VisualBasic;

using System.Data.Odbc;

using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.ConstantsTypes;

using BillingDAO.Libraries;
using BillingDAO.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using System.Windows.Forms;

namespace BillingDAO.Factures
    {
    /// <summary>
    /// Works on a StruGridGenerForm supplied by the caller and keeps no grid state of its own
    /// besides the helper objects built in the constructor.
    /// </summary>
    public class Factures05
        {

        // Déclarations des objets transverses
        ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the shared helpers (Library, CopyLibrary, LibraryBdd, RechEnregTables
        /// and the other modules) that nearly every method here calls for conversion, SQL
        /// formatting, database access and record lookup.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }
        RazStructTables RazStructTables { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Supplies the colour settings and the column back-colour helper used while the columns
        /// are being built.
        /// </summary>
        DataGridView01 DataGridView01 { get; set; }

        // ************************************************************
        // Contructeur / Destructeur
        // ************************************************************
        public Factures05(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            {
            // Both arguments are kept as given, and the same pair is passed to every helper object
            // and dialog that this class creates.
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // On se créé les objets transverses
            RazStructTables = new RazStructTables();
            // Each helper is built with the same argument pair, so all of them work against the
            // same shared objects.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
            }

        /// <summary>
        /// Rebuilds every grid column on each load so that columns can be shown or hidden according
        /// to the user's rights and the opening mode. The order of the Add calls fixes the cell
        /// indices used throughout this class.
        /// </summary>
        private void CreeColonnesTableauForGridProLfa(ref StruGridGenerForm strGridGenerFormArg)
            {
            // Reused for every column. After each Add, it is pointed at the column that was just
            // appended, so that visibility, width and format can be set on it.
            DataGridViewColumn colTemp;
            DataGridViewCheckBoxColumn colTemp2 = new DataGridViewCheckBoxColumn();
            // Holds the grid colours. It is initialised first and then filled from the employee
            // settings, and its right-click colour marks the columns that respond to a click.
            StruColorGrid strColorGrid = new StruColorGrid();

            strColorGrid.Initialize();
            
            // Fills strColorGrid from strGridGenerFormArg.strArg; this must happen before the
            // first SetBackColorToColumnGrid call below, which reads colorZoneWithClickDroitSeul.
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strGridGenerFormArg.strArg, ref strColorGrid, false);

            // Computed once and used for the visibility of three columns: A facturer Anp, the
            // deferred billing date and the billing comment.
            bool bAffChpsGenerClpOk;
            // The unplanned-activity columns (A facturer Anp, deferred billing date and billing
            // comment) are shown only when the user has the generation right and the prediction
            // feature is active.
            if (strGridGenerFormArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm && strGridGenerFormArg.strGrdProLfa.bFactActPrevActivation)
                bAffChpsGenerClpOk = true;
            else
                bAffChpsGenerClpOk = false;

            // True only in the ProductionLignesToutes opening mode. Any other mode value hides the
            // Dossier column.
            bool bAffAllLines;
            // The Dossier column is needed only when all production lines are listed; in the other
            // modes the lines belong to a single dossier.
            if (strGridGenerFormArg.strGrdProLfa.strFiltreProLfa.enumOpenFrmFactureModif03ResFrm == EnumOpenFrmFactureModif03.ProductionLignesToutes)
                bAffAllLines = true;
            else
                bAffAllLines = false;

            // Taken from the employee rights. It controls the two cost-price columns here and the
            // cost figures in the footer totals.
            bool bAffTpPxRevient = strGridGenerFormArg.strDroitsCollPriberel.bAffAndCalcPrixRevientForTP;

            // On recrée les colonnes du tableau pour pouvoir les cacher dynamiquement en cas de besoin
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            // Rows are cleared before columns, so that no row is left holding cells for removed
            // columns.
            strGridGenerFormArg.grdDataGrid.Columns.Clear();
            // The cell indices used elsewhere start at zero with the Dossier column, so this call
            // must leave the grid with no columns before the first Add below.
            ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);

            // Column 0. It stays in the grid even when hidden, so the positions of all later
            // columns do not depend on the opening mode.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleDossier", "Dossier");
            // ColumnCount - 1 is the index of the column just appended. The same pattern follows
            // every Add below.
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = bAffAllLines;
            colTemp.ReadOnly = true;
            colTemp.Width = 120;

            // Column 1, filled from Factures.facDate; it stays empty for lines not yet attached to
            // an invoice.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFacture", "Date facture");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = true;
            colTemp.ReadOnly = true;
            colTemp.Width = 80;

            // Column 2. A click on this column opens the invoice print-out, which is why it gets
            // the right-click zone colour.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNumeroPieceFacture", "Numéro facture");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = true;
            colTemp.ReadOnly = true;
            // The colour is applied to the whole column here. The loading loop later resets it
            // cell by cell on lines that have no invoice.
            DataGridView01.SetBackColorToColumnGrid(ref colTemp, strColorGrid.colorZoneWithClickDroitSeul, false);
            colTemp.Width = 90;

            // Column 3, the production date that the query sorts on first.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateProduction", "Date production");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = true;
            colTemp.ReadOnly = true;
            colTemp.Width = 80;

            // Column 4, the mission label from viewMissions02.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleMission", "Mission");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = true;
            colTemp.ReadOnly = true;
            colTemp.Width = 80;

            // Column 5, the mission vintage code.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeMillesime", "Mill.");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = true;
            colTemp.ReadOnly = true;
            colTemp.Width = 40;

            // Column 6. The totals compare this category code with "TP" to count hours.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeCategorie", "Cat.");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = true;
            colTemp.ReadOnly = true;
            colTemp.Width = 40;

            // Column 7 shows the combined "code / name" text. The bare code is also kept in hidden
            // column 24.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeNomCollabo", "Coll");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = true;
            colTemp.ReadOnly = true;
            colTemp.Width = 50;

            // Column 8, the product label.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleProduit", "Activité");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = true;
            colTemp.ReadOnly = true;
            colTemp.Width = 120;

            // Column 9, the free label of the production line.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleProduction", "Libellé");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = true;
            colTemp.ReadOnly = true;
            colTemp.Width = 120;
            colTemp.ToolTipText = "Libellé de la ligne de production";

            // Column 10, the quantity. The writer puts in text already rounded to 2 decimals, and
            // the reader parses it back to a number.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNombreAffNew", "Nombre");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = true;
            colTemp.ReadOnly = true;
            colTemp.DefaultCellStyle.Format = "0.00";
            colTemp.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colTemp.Width = 60;

            // Column 11, the unit cost price. It is shown only when the user has the cost-price
            // right.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPrixUnitaireVenteAffNew", "Pu revient");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = bAffTpPxRevient;
            colTemp.ReadOnly = true;
            colTemp.DefaultCellStyle.Format = "0.000";
            colTemp.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colTemp.Width = 60;

            // Column 12, the total cost price, under the same right as column 11.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPrixTotalVenteNew", "Mt total Px revient");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = bAffTpPxRevient;
            colTemp.ReadOnly = true;
            colTemp.DefaultCellStyle.Format = "c";
            colTemp.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colTemp.Width = 60;

            // Column 13, the unit sale price. It is derived from the total and the quantity when
            // the record is read, not stored in the database.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPrixUnitaireVenteAffNew", "Pu vente");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = true;
            colTemp.ReadOnly = true;
            colTemp.DefaultCellStyle.Format = "0.000";
            colTemp.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colTemp.Width = 60;

            // Column 14, the total sale price. Format "c" uses the currency conventions of the
            // current culture.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPrixTotalVenteNew", "Montant vente");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = true;
            colTemp.ReadOnly = true;
            colTemp.DefaultCellStyle.Format = "c";
            colTemp.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colTemp.Width = 60;

            // Columns.Add(name, header) creates a text column, so check-box columns are built as
            // DataGridViewCheckBoxColumn objects and added whole. This one is column 15.
            colTemp2 = new DataGridViewCheckBoxColumn();
            colTemp2.HeaderText = "Non facturable";
            colTemp2.Name = "coloNonFacturable";
            // After the Add, the column is fetched again as a plain DataGridViewColumn so that the
            // same property code as for the text columns can be used.
            strGridGenerFormArg.grdDataGrid.Columns.Add(colTemp2);
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = true;
            colTemp.ReadOnly = true;
            colTemp.Width = 60;

            // Column 16, the already-billed flag taken from proLigneFacturee.
            colTemp2 = new DataGridViewCheckBoxColumn();
            colTemp2.HeaderText = "Déjà facturé";
            colTemp2.Name = "coloDejaFacturee";
            strGridGenerFormArg.grdDataGrid.Columns.Add(colTemp2);
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = true;
            colTemp.ReadOnly = true;
            colTemp.Width = 50;

            // Column 17, the non-revaluable flag.
            colTemp2 = new DataGridViewCheckBoxColumn();
            colTemp2.HeaderText = "Non revalor.";
            colTemp2.Name = "coloNonRevalorisable";
            strGridGenerFormArg.grdDataGrid.Columns.Add(colTemp2);
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = true;
            colTemp.ReadOnly = true;
            colTemp.Width = 50;

            // Column 18. It is hidden together with columns 19 and 20 unless bAffChpsGenerClpOk is
            // set.
            colTemp2 = new DataGridViewCheckBoxColumn();
            colTemp2.HeaderText = "A facturer Anp";
            colTemp2.Name = "coloAFacturerAnp";
            strGridGenerFormArg.grdDataGrid.Columns.Add(colTemp2);
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = bAffChpsGenerClpOk;
            colTemp.ReadOnly = true;
            colTemp.Width = 50;
            colTemp.ToolTipText = "Ligne à facturer via les activités non prévues";

            // Column 19. Format "d" shows the date in the culture's short date pattern.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFacturationUlterieure", "Dte fact. ult.");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = bAffChpsGenerClpOk;
            colTemp.ReadOnly = true;
            colTemp.DefaultCellStyle.Format = "d";
            colTemp.Width = 70;
            // The tooltip text comes from the FacturationAnp01 module rather than from a literal
            // here.
            colTemp.ToolTipText = ClassesDAO.FacturationAnp01.szRenvToolTipTextDateFacturationUlterieure();

            // Column 20. A click on it opens the billing comment window, so it gets the
            // right-click colour.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibCommentaireFacturation", "Commentaire facturation");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = bAffChpsGenerClpOk;
            colTemp.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref colTemp, strColorGrid.colorZoneWithClickDroitSeul, false);
            colTemp.Width = 180;

            // Column 21, the Reprise AN check box.
            colTemp2 = new DataGridViewCheckBoxColumn();
            colTemp2.HeaderText = "Reprise AN";
            colTemp2.Name = "coloAFacturerAnp";
            strGridGenerFormArg.grdDataGrid.Columns.Add(colTemp2);
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = true;
            colTemp.ReadOnly = true;
            colTemp.Width = 50;
            colTemp.ToolTipText = "Reprise d'à nouveaux";

            // Column 22 is a text column holding the work-in-progress state string read from
            // proEtatEnCours.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloEtatRepriseAN", "Etat en-cours");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = true;
            colTemp.ReadOnly = true;
            colTemp.Width = 50;
            colTemp.ToolTipText = "Etat de l'en-cours de facturation";

            // Column 23. A click opens the justification window, but only on lines whose box is
            // checked.
            colTemp2 = new DataGridViewCheckBoxColumn();
            colTemp2.HeaderText = "Justifs";
            colTemp2.Name = "coloChkIndicateurJustifs";
            strGridGenerFormArg.grdDataGrid.Columns.Add(colTemp2);
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            // The column is visible only when supporting documents are stored in the SQL database,
            // according to strGrdProLfa.
            colTemp.Visible = strGridGenerFormArg.strGrdProLfa.bStockageJustificatifFMInBddSql;
            colTemp.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref colTemp, strColorGrid.colorZoneWithClickDroitSeul, false);
            colTemp.Width = 40;
            // The tooltip text comes from SaisieTemps02 and is called with false.
            colTemp.ToolTipText = ClassesDAO.SaisieTemps02.szRenvToolTipTextChkIndicateurJustifs(false);

            // Columns 24 to 30 are hidden and carry the codes and record numbers needed to act on
            // a row (open the invoice, the account view, the dialogs) without going back to the
            // database.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeCollabo", "CodeCollabo");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = false;
            colTemp.ReadOnly = true;

            // Column 25, the mission code. It is one of the codes copied into the line structure
            // on each read.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeMission", "CodeMission");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = false;
            colTemp.ReadOnly = true;

            // Column 26, the dossier code. The account view uses it in ProductionLignes mode.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeDossier", "CodeDossier");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = false;
            colTemp.ReadOnly = true;

            // Column 27, the entity code. The account view needs it together with the dossier
            // code.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeEntite", "CodeEntite");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = false;
            colTemp.ReadOnly = true;

            // Column 28, the production record number. The justification window is opened with it.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregPro", "NoEnregPro");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = false;
            colTemp.ReadOnly = true;

            // Column 29, the invoice record number. A zero here means no invoice can be opened
            // from the line.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregFac", "NoEnregFac");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = false;
            colTemp.ReadOnly = true;

            // Column 30, the record number from grpNoEnregDos. The billing comment window receives
            // it.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregDosEntite", "NoEnregDosEntite");
            colTemp = strGridGenerFormArg.grdDataGrid.Columns[strGridGenerFormArg.grdDataGrid.ColumnCount - 1];
            colTemp.Visible = false;
            colTemp.ReadOnly = true;

            // The context menu is attached after the columns exist, and it applies to the whole
            // grid.
            strGridGenerFormArg.grdDataGrid.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller;
            }

        // 
        // Requêtes
        // 

        private string szRenvQryWhereProLfa(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Builds the WHERE body from the filter. AjoutAndSqlWhereFrm is called before every
            // appended condition, so all the conditions accumulate in this one string. The result
            // is empty when no filter is set.
            string functionReturnValue = "";
            // Starts as the Production alias. The variable is reassigned to Dos01, Col02 and then
            // Mis01 further down, so the prefix a block writes depends on where that block sits in
            // the method.
            var szAliasTableProduction = "Pro01";
            string szQryLibCommentaireFacturation;

            // Each date bound is added only when set, so giving only a start or only an end date
            // leaves the range open on the other side.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin))
                {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                // The end date uses <=, so lines dated on the end date itself are included. The
                // value is formatted for SQL Server by szRenvDateSQLSqlSrvr.
                functionReturnValue = functionReturnValue + szAliasTableProduction + ".proDate <= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.vDateFin, false);
                }

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut))
                {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                // The start date uses >=, so with the same start and end date only that one day is
                // listed.
                functionReturnValue = functionReturnValue + szAliasTableProduction + ".proDate >= " + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.vDateDebut, false);
                }

            // A null value skips the switch entirely. Values other than 1 and 2 reach the switch
            // but add nothing.
            if(!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpNonFacturablesLigProd02Frm))
                switch (strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpNonFacturablesLigProd02Frm)
                    {
                    // Value 1 excludes the non-billable lines and value 2 keeps only them; any
                    // other value adds no condition. IsNull makes a NULL flag count as 0, that is,
                    // billable.
                    case 1:
                        {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        // The constant 1 is passed through szRenvNbreSQLInteger instead of being
                        // written as a literal, like the other numeric SQL values of this
                        // codebase.
                        functionReturnValue = functionReturnValue + "IsNull(" + szAliasTableProduction + ".proLigneNonFacturable, 0) <> " + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                        break;
                        }

                    case 2:
                        {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        functionReturnValue = functionReturnValue + "IsNull(" + szAliasTableProduction + ".proLigneNonFacturable, 0) =" + ClassesDAO.Library.szRenvNbreSQLInteger(1, false);
                        break;
                        }

                    }
                

            // Same pattern as the non-billable filter, applied to proLigneFacturee.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpDejaFactureesLigProd02Frm))
                switch (strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpDejaFactureesLigProd02Frm)
                    {
                    // Value 1 keeps the lines not yet billed and value 2 those already billed,
                    // with NULL counting as not billed.
                    case 1:
                        {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        // A NULL flag is counted as 0, so lines whose flag was never set come out
                        // as not yet billed.
                        functionReturnValue = functionReturnValue + "IsNull(" + szAliasTableProduction + ".proLigneFacturee, 0) = 0";
                        break;
                        }

                    case 2:
                        {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        functionReturnValue = functionReturnValue + "IsNull(" + szAliasTableProduction + ".proLigneFacturee, 0) = 1";
                        break;
                        }

                    }
                

            // Filters on the link to an invoice line rather than on the billed flag. Both filters
            // can be active at once, and their conditions add up.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpLignesNonFactureesLigProd01Frm))
                switch (strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.viGrpLignesNonFactureesLigProd01Frm)
                    {
                    // A zero or NULL proNoEnregLfa means the line is attached to no invoice line.
                    case 1:
                        {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        // Keeps the lines with no invoice-line link, that is, a record number of
                        // zero or NULL.
                        functionReturnValue = functionReturnValue + "IsNull(" + szAliasTableProduction + ".proNoEnregLfa, 0) = 0";
                        break;
                        }

                    case 2:
                        {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        // Keeps the lines that point to an invoice line, whatever the state of
                        // their billed flag.
                        functionReturnValue = functionReturnValue + "IsNull(" + szAliasTableProduction + ".proNoEnregLfa, 0) <> 0";
                        break;
                        }
                    }

            //...Eventuel filtres sur le libellé commentaire
            szQryLibCommentaireFacturation = ClassesDAO.ElementsFacturation01.szRenvQryForFiltreProLfa(ref strGridGenerFormArg.strFiltrePrcp01, szAliasTableProduction);
            // szNullVide turns a null result into an empty string, so an absent filter adds no
            // condition and no extra And.
            if (ClassesDAO.CopyLibrary.szNullVide(szQryLibCommentaireFacturation) != "")
                {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                functionReturnValue = functionReturnValue + szQryLibCommentaireFacturation;
                }

            //...Eventuel filtres sur le libellé reprise AN
            szQryLibCommentaireFacturation = ClassesDAO.ElementsFacturation01.szRenvQryForFiltreProRepriseAN(ref strGridGenerFormArg.strFiltrePrcp01, szAliasTableProduction);
            if (ClassesDAO.CopyLibrary.szNullVide(szQryLibCommentaireFacturation) != "")
                {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                functionReturnValue = functionReturnValue + szQryLibCommentaireFacturation;
                }

            //...Eventuel filtres table Dossiers
            szAliasTableProduction = "Dos01";
            // The responsible-person code is compared with Dos01.dosResponsableDossier. Dossiers
            // is left-joined through the mission, so any value here also drops the lines that have
            // no matching dossier.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01))
                {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                functionReturnValue = functionReturnValue + szAliasTableProduction + ".dosResponsableDossier = " 
                                                          + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosResponsableDossier01, false);
                }
            
            //...Eventuel filtres table Dossiers Suppl
            szAliasTableProduction = "Col02";
            // Col02 is the second join on Collaborateurs, the expert signatory found through
            // DossierSuppl, not the employee who entered the line (Col01).
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier))
                {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                functionReturnValue = functionReturnValue + szAliasTableProduction + ".colCodeCollabo = "
                                                          + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDosExpertDossier, false);
                }
            
            //...Eventuel filtres table Entite
            szAliasTableProduction = "Mis01";
            // From here on the alias is Mis01 (viewMissions02), so the entity, group, dossier,
            // mission, vintage and status filters all apply to the mission view.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm))
                {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                functionReturnValue = functionReturnValue + szAliasTableProduction + ".grpCodeEntite = "
                                                          + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false);
                }

            //...Eventuel des filtres dans la table Missions
            switch (strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact)
                {
                // Mode 2 is an exact match on the group code. Mode 1, set when no group record
                // number is given, adds no condition.
                case 2:
                    {
                    // With no code given, mode 2 adds nothing, so the list is not restricted.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        functionReturnValue = functionReturnValue + szAliasTableProduction + ".grpCodeGroupe = "
                                                                  + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation, false);
                    }

                    break;
                    }

                // Mode 3 is a range in which each bound is optional. For example, a start of "G10"
                // with no end gives only the ">= 'G10'" condition, as a string comparison.
                case 3:
                    {
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        // Strings.Chr(32) is a space separating the operator from the quoted
                        // value.
                        functionReturnValue = functionReturnValue + szAliasTableProduction + ".grpCodeGroupe >=" + Strings.Chr(32)
                                                                  + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactDeb, false);
                    }

                    // The end bound uses <=, so a code equal to the end value is kept.
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        functionReturnValue = functionReturnValue + szAliasTableProduction + ".grpCodeGroupe <=" + Strings.Chr(32)
                                                                  + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFactFin, false);
                    }
                    break;
                    }

                }

            // The dossier filter follows the same 1/2/3 pattern, applied to misCodeDossier in the
            // mission view.
            switch (strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.viGrpDossier)
                {
                // RensFiltrePrcp01WithStruStruGrdProLfa sets mode 2 and the code when a dossier
                // record number was passed in.
                case 2:
                    {
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        functionReturnValue = functionReturnValue + szAliasTableProduction + ".misCodeDossier = "
                                                                  + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier, false);
                    }

                    break;
                    }

                // Range mode on dossier codes, compared as strings, so "D10" sorts before "D9".
                case 3:
                    {
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        functionReturnValue = functionReturnValue + szAliasTableProduction + ".misCodeDossier >=" + Strings.Chr(32)
                                                                  + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierDeb, false);
                    }

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        functionReturnValue = functionReturnValue + szAliasTableProduction + ".misCodeDossier <=" + Strings.Chr(32)
                                                                  + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossierFin, false);
                    }
                    break;
                    }

                }
                
            // Applied whenever a code is present, with no mode switch, unlike the grouped filters
            // above.
            if(!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01))
                {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                functionReturnValue = functionReturnValue + szAliasTableProduction + ".misResponsableMission = " 
                                                          + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeResponsableMission01, false);
                }

            // Also applied whenever present, on the mission's assigned employee.
            if(!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01))
                {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                functionReturnValue = functionReturnValue + szAliasTableProduction + ".misCollaborateurMission = " 
                                                          + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeCollaboMission01, false);
                }

            // The vintage filter uses the same 1/2/3 modes as the code filters.
            switch (strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.viGrpMillesime)
                {
                // Exact vintage match. RensFiltrePrcp01WithStruStruGrdProLfa fills this from the
                // vintage record number.
                case 2:
                    {
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        functionReturnValue = functionReturnValue + szAliasTableProduction + ".misCodeMillesime = "
                                                                  + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszMillesime001Frm, false);
                    }

                    break;
                    }

                // Vintage range with optional bounds, compared as strings.
                case 3:
                    {
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        functionReturnValue = functionReturnValue + szAliasTableProduction + ".misCodeMillesime >=" + Strings.Chr(32)
                                                                  + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeDebFrm, false);
                    }

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        functionReturnValue = functionReturnValue + szAliasTableProduction + ".misCodeMillesime <=" + Strings.Chr(32)
                                                                  + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszMillesimeFinFrm, false);
                    }
                    break;
                    }

                }
                

            // The mission-code filter works on micCodeMission with the same three modes.
            switch (strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.viGrpCodeMission)
                {
                // Exact mission code, set by the filter preparation when a mission record number
                // is given.
                case 2:
                    {
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        functionReturnValue = functionReturnValue + szAliasTableProduction + ".micCodeMission = "
                                                                  + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeMission, false);
                    }

                    break;
                    }

                // Range of mission codes with optional bounds.
                case 3:
                    {
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        functionReturnValue = functionReturnValue + szAliasTableProduction + ".micCodeMission >=" + Strings.Chr(32)
                                                                  + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionDeb, false);
                    }

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        functionReturnValue = functionReturnValue + szAliasTableProduction + ".micCodeMission <=" + Strings.Chr(32)
                                                                  + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszCodeMissionFin, false);
                    }
                    break;
                    }

                }
                

            // The mission-label filter uses the same modes on micLibelleMission.
            switch (strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.viGrpLibelleMission)
                {
                // Exact label match, so the label must match the stored text in full.
                case 2:
                    {
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMission))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        functionReturnValue = functionReturnValue + szAliasTableProduction + ".micLibelleMission = "
                                                                  + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMission, false);
                    }

                    break;
                    }

                // Label range with optional bounds, compared as strings.
                case 3:
                    {
                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionDeb))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        functionReturnValue = functionReturnValue + szAliasTableProduction + ".micLibelleMission >=" + Strings.Chr(32)
                                                                  + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionDeb, false);
                    }

                    if (!ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionFin))
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                        functionReturnValue = functionReturnValue + szAliasTableProduction + ".micLibelleMission <=" + Strings.Chr(32)
                                                                  + ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.vszLibelleMissionFin, false);
                    }
                    break;
                    }

                }
                

            //...Statut Verrouillee
            switch (strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionVerrou)
                {
                // Mode 1 keeps the unlocked missions and mode 2 the locked ones, with NULL counted
                // as unlocked. Any other value adds no condition.
                case 1:
                    {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                    functionReturnValue = functionReturnValue + "IsNull(" + szAliasTableProduction + ".misVerrouillee, 0) = 0";
                    break;
                    }

                case 2:
                    {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                    functionReturnValue = functionReturnValue + "IsNull(" + szAliasTableProduction + ".misVerrouillee, 0) = 1";
                    break;
                    }
                }

            //...Statut Cloturee
            switch (strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionCloture)
                {
                // Same rule for closed missions: 1 keeps the open ones and 2 the closed ones.
                case 1:
                    {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                    functionReturnValue = functionReturnValue + "IsNull(" + szAliasTableProduction + ".misCloture, 0) = 0";
                    break;
                    }

                case 2:
                    {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                    functionReturnValue = functionReturnValue + "IsNull(" + szAliasTableProduction + ".misCloture, 0) = 1";
                    break;
                    }

                }
                

            //...Statut Transferée
            switch (strGridGenerFormArg.strFiltrePrcp01.strFiltreMissions.viGrpStatutMissionTransfert)
                {
                // Same rule for the transferred status.
                case 1:
                    {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                    functionReturnValue = functionReturnValue + "IsNull(" + szAliasTableProduction + ".misTransferee, 0) = 0";
                    break;
                    }

                case 2:
                    {
                    ClassesDAO.Library.AjoutAndSqlWhereFrm(ref functionReturnValue);
                    functionReturnValue = functionReturnValue + "IsNull(" + szAliasTableProduction + ".misTransferee, 0) = 1";
                    break;
                    }

                }

            // The string is returned without the Where keyword. The caller adds it, and only when
            // the string is not empty.
            return functionReturnValue;
        }

        /// <summary>
        /// Returns the full SELECT statement for the grid load. The WHERE body is built first,
        /// because its emptiness decides whether a Where clause is written at all.
        /// </summary>
        private string szRenvQryForTableauGeneriqueForGridProLfa(ref StruGridGenerForm strGridGenerFormArg)
        {
            // The select must provide every column that TransfertOneEnregRcdOnStruOneLineProLfa
            // reads by name, and the comment text is aliased as proCommentaireFacturation for that
            // purpose. Because CategorieFamille is an inner join, lines with no category are left
            // out. The ordering fixes the order of the rows in the grid.
            string szQryWhere = szRenvQryWhereProLfa(ref strGridGenerFormArg);
            // Filters on left-joined aliases such as Mis01, Dos01 or Col02 use plain comparisons,
            // so a line without a match in that table is dropped as soon as such a filter is set.
            // The IsNull status filters keep such lines when the test is against 0.
            return "Select Col01.colCodeCollabo, Col01.colNomCollabo, Pro01.*, Mis01.misCodeDossier, "
                          + "Mis01.micCodeMission, Mis01.micLibelleMission, Mis01.misCodeMillesime, "
                          + "Prd01.prdLibelleProduit, Caf01.cafCodeCategorie, Mis01.grpNoEnregDos, "
                          + "Dos01.dosNomDossier, Mis01.misCodeDossier, Mis01.grpCodeEntite, "
                          + "Fac01.facDate, Fac01.facNumeroPiece, Fac01.facNoEnreg,  "
                          + "Coa01.coaLibelleCommentaire As proCommentaireFacturation "
                          + "From Production As Pro01 "
                          + " Left Join viewMissions02 As Mis01 On (Pro01.proNoEnregMis = Mis01.misNoEnreg) "
                          + " Left Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Mis01.misNoEnregDos) "
                          + " Left Join DossierSuppl As Dop01 On (Dos01.dosNoEnreg = Dop01.dopNoEnregDos) "
                          + " Inner Join CategorieFamille As Caf01 ON (Caf01.cafNoEnreg = Pro01.proNoEnregCaf) "
                          + " Left Join Collaborateurs As Col01 ON (Col01.colNoEnreg = Pro01.proNoEnregCol) "
                          + " Left Join Collaborateurs As Col02 ON (Col02.colNoEnreg = Dop01.dopNoEnregColExpertComptableSignataire)"
                          + " Left Join Produits As Prd01 On (Pro01.proNoEnregPrd = Prd01.prdNoEnreg) "
                          + " Left Join LignesFactures As Lfa01 On (Pro01.proNoEnregLfa = Lfa01.lfaNoEnreg) "
                          + " Left Join Factures As Fac01 On (Lfa01.lfaNoEnregFac = Fac01.facNoEnreg) "
                          + " LEFT JOIN CommentaireTache As Coa01 ON (Coa01.coaNoEnreg = Pro01.proNoEnregCoa) "
                          + (szQryWhere != "" ? Strings.Chr(32) + "Where" + Strings.Chr(32) + szQryWhere : "")
                          + " Order By Pro01.proDate, Mis01.micCodeMission, Mis01.misCodeMillesime, "
                          + "Pro01.proNoEnreg";
        }

        // 
        // Consultations dans la table des activités
        //

        public void TransfertOneLineOnStruOneLineProLfaDataGrid(ref StruGridGenerForm strGridGenerFormArg, ref StruOneLineProLfa strOneLineProLfaArg, int lRowIndexArg)
        {
            // Cells are read by position, not by name, so these indices must match the order in
            // which CreeColonnesTableauForGridProLfa adds columns: 0 Dossier, 1 invoice date, 2
            // invoice number, 3 production date, 4 mission, 5 vintage, 6 category, 7 employee, 8
            // activity, 9 label, 10 quantity, 11 and 12 cost price, 13 and 14 sale price, 15 to 18
            // the four check boxes, 19 deferred billing date, 20 billing comment, 21 Reprise AN,
            // 22 work-in-progress state, 23 Justifs, and 24 to 30 the hidden codes and record
            // numbers. Inserting or reordering a column without shifting these indices makes every
            // later field read the wrong cell.
            strOneLineProLfaArg.vDateFacture = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value);
            // Each text cell goes through the same variant-string reader, with true as its second
            // argument.
            strOneLineProLfaArg.vszNumeroPieceFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value, true);
            strOneLineProLfaArg.vDateProduction = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value);
            // The Dossier label is read from cell 0 even though it is assigned after the date
            // fields. Only the index matters, not the order of the statements.
            strOneLineProLfaArg.vszLibelleDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value, true);
            strOneLineProLfaArg.vszLibelleMission = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value, true);
            strOneLineProLfaArg.vszCodeMillesime = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value, true);
            strOneLineProLfaArg.vszCodeCategorie = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value, true);
            strOneLineProLfaArg.vszCodeNomCollabo = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Value, true);
            strOneLineProLfaArg.vszLibelleProduit = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Value, true);
            strOneLineProLfaArg.vszLibelleProduction = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[9].Value, true);
            // Numeric cells hold formatted strings, so each value is first normalised for the
            // decimal separator and then parsed back to a double; an empty cell gives no value
            // rather than zero.
            strOneLineProLfaArg.vlfNombreProduction = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value), true, false);
            // The unit cost is read back from the grid, so it holds the value rounded to 3
            // decimals when it was written, not the exact quotient computed from the record.
            strOneLineProLfaArg.vlfPrixUnitaireRevient = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[11].Value), true, false);
            strOneLineProLfaArg.vlfPrixTotalRevient = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[12].Value), true, false);
            strOneLineProLfaArg.vlfPrixUnitaireVente = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[13].Value), true, false);
            // Totals are read back at the precision they were written with, the currency's number
            // of decimals. The footer sums use these rounded values.
            strOneLineProLfaArg.vlfPrixTotalVente = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject( strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[14].Value), true, false);
            // Check-box cells hold the booleans written by the row writer. bReadOnDataGridViewCell
            // takes the raw cell value.
            strOneLineProLfaArg.bChkNonFacturable = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[15].Value);
            strOneLineProLfaArg.bChkDejaFacturee = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[16].Value);
            strOneLineProLfaArg.bChkNonRevalorisable = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[17].Value);
            strOneLineProLfaArg.bChkAFacturerAnp = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[18].Value);
            // Read back from the date string that the writer produced with
            // szRenvoieDatePourExportCoala.
            strOneLineProLfaArg.vDateFacturationUlterieure = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[19].Value);
            strOneLineProLfaArg.vszCommentaireProduction = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[20].Value, true);
            // Cell 21 is the Reprise AN box.
            strOneLineProLfaArg.bChkRepriseAN = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[21].Value);
            // Cell 23 is the Justifs check box and cell 22 is the work-in-progress text; the two
            // lines follow the field order of the structure, not the cell order.
            strOneLineProLfaArg.bChkJustificatifFM = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[23].Value);
            strOneLineProLfaArg.vszEtatEnCours = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[22].Value, true);
            // Cells 24 to 27 are the hidden codes. The account view reads the entity and dossier
            // codes from here in all-lines mode.
            strOneLineProLfaArg.vszCodeCollabo = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[24].Value, true);
            strOneLineProLfaArg.vszCodeMission = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[25].Value, true);
            strOneLineProLfaArg.vszCodeDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[26].Value, true);
            strOneLineProLfaArg.vszCodeEntite = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[27].Value, true);
            // The hidden record numbers go through the same decimal-separator normalisation before
            // being parsed as integers.
            strOneLineProLfaArg.vlNoEnregPro = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[28].Value), true);
            // The invoice record number read here decides whether a click on the invoice column
            // opens anything.
            strOneLineProLfaArg.vlNoEnregFac = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[29].Value), true);
            strOneLineProLfaArg.vlNoEnregDosEntite = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[30].Value), true);
        }

        /// <summary>
        /// Writes from strGridGenerFormArg.strOneLineProLfa, not from a separate argument, so that
        /// structure must be filled first. The row at lRowIndexArg must already exist, which the
        /// loading loop ensures with Rows.Add just before the call.
        /// </summary>
        private void TransfertStruOneLineProLfaOnOneLineDataGrid(ref StruGridGenerForm strGridGenerFormArg, int lRowIndexArg)
        {
            // This is the reverse of the read above and uses the same fixed cell positions; dates
            // are written as strings and re-parsed when read back.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGridGenerFormArg.strOneLineProLfa.vDateFacture);
            // The invoice number is written as is. A line with no invoice leaves whatever the
            // null-tolerant reader returned.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value = strGridGenerFormArg.strOneLineProLfa.vszNumeroPieceFacture;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGridGenerFormArg.strOneLineProLfa.vDateProduction);
            // Cell 0 is written after the dates. The statement order does not matter, since each
            // line targets a fixed cell.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value = strGridGenerFormArg.strOneLineProLfa.vszLibelleDossier;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value = strGridGenerFormArg.strOneLineProLfa.vszLibelleMission;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value = strGridGenerFormArg.strOneLineProLfa.vszCodeMillesime;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value = strGridGenerFormArg.strOneLineProLfa.vszCodeCategorie;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Value = strGridGenerFormArg.strOneLineProLfa.vszCodeNomCollabo;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Value = strGridGenerFormArg.strOneLineProLfa.vszLibelleProduit;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[9].Value = strGridGenerFormArg.strOneLineProLfa.vszLibelleProduction;
            // Quantities are written with 2 decimals and unit prices with 3, matching the "0.00"
            // and "0.000" column formats; totals use the currency's decimal count. For example,
            // 3.5 hours at a total of 175 gives "3.50", "50.000" and "175.00" when the currency
            // has 2 decimals.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strGridGenerFormArg.strOneLineProLfa.vlfNombreProduction, 2, false));
            // The unit cost is written with 3 decimals, matching the "0.000" format of the column.
            // A null unit cost, as for a zero quantity, gives whatever szNullVide returns for a
            // null value.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[11].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strGridGenerFormArg.strOneLineProLfa.vlfPrixUnitaireRevient, 3, false));
            // Totals use the currency's decimal count from lRenvNbreDecimalesForMonnaie rather
            // than a fixed 2.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[12].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strGridGenerFormArg.strOneLineProLfa.vlfPrixTotalRevient, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[13].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strGridGenerFormArg.strOneLineProLfa.vlfPrixUnitaireVente, 3, false));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[14].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strGridGenerFormArg.strOneLineProLfa.vlfPrixTotalVente, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false));
            // Booleans go straight into the check-box cells, which is the form that
            // bReadOnDataGridViewCell reads back.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[15].Value = strGridGenerFormArg.strOneLineProLfa.bChkNonFacturable;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[16].Value = strGridGenerFormArg.strOneLineProLfa.bChkDejaFacturee;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[17].Value = strGridGenerFormArg.strOneLineProLfa.bChkNonRevalorisable;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[18].Value = strGridGenerFormArg.strOneLineProLfa.bChkAFacturerAnp;
            // The deferred billing date is written as a string like the other dates, so the "d"
            // column format is not what formats it.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[19].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strGridGenerFormArg.strOneLineProLfa.vDateFacturationUlterieure);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[20].Value = strGridGenerFormArg.strOneLineProLfa.vszCommentaireProduction;
            // Cell 22 is written before cell 21 here; as in the reader, the statement order
            // follows the structure, not the cells.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[22].Value = strGridGenerFormArg.strOneLineProLfa.vszEtatEnCours;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[21].Value = strGridGenerFormArg.strOneLineProLfa.bChkRepriseAN;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[23].Value = strGridGenerFormArg.strOneLineProLfa.bChkJustificatifFM;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[24].Value = strGridGenerFormArg.strOneLineProLfa.vszCodeCollabo;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[25].Value = strGridGenerFormArg.strOneLineProLfa.vszCodeMission;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[26].Value = strGridGenerFormArg.strOneLineProLfa.vszCodeDossier;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[27].Value = strGridGenerFormArg.strOneLineProLfa.vszCodeEntite;
            // Record numbers are written as numbers. The reader converts them to text through the
            // decimal-separator helper before parsing them as integers.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[28].Value = strGridGenerFormArg.strOneLineProLfa.vlNoEnregPro;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[29].Value = strGridGenerFormArg.strOneLineProLfa.vlNoEnregFac;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[30].Value = strGridGenerFormArg.strOneLineProLfa.vlNoEnregDosEntite;
        }

        /// <summary>
        /// Copies the current recordset row into strOneLineProLfa. Every field goes through a
        /// null-tolerant reader, so a Left Join with no match (no invoice, no employee) gives an
        /// empty value instead of an error.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineProLfa(ref StruGridGenerForm strGridGenerFormArg)
        {
            // The employee cell shows "code / name", for example "ABC / Smith". The name is
            // appended only when the code is non-empty, so a line with no employee shows an empty
            // cell rather than " / ".
            string szQryTemp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "colCodeCollabo");
            
            // szNullVide also covers a NULL code from a Left Join with no employee, so such lines
            // get neither code nor separator.
            if (ClassesDAO.CopyLibrary.szNullVide(szQryTemp) != "")
                szQryTemp = szQryTemp + Strings.Chr(32) + "/" + Strings.Chr(32) + ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "colNomCollabo");

            // facDate comes from the Factures join and is empty when the line has no invoice.
            strGridGenerFormArg.strOneLineProLfa.vDateFacture = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "facDate");
            strGridGenerFormArg.strOneLineProLfa.vszNumeroPieceFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "facNumeroPiece");
            // proDate is the column used both by the date filter and by the first sort key.
            strGridGenerFormArg.strOneLineProLfa.vDateProduction = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "proDate");
            strGridGenerFormArg.strOneLineProLfa.vszLibelleDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "dosNomDossier");
            strGridGenerFormArg.strOneLineProLfa.vszLibelleMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "micLibelleMission");
            strGridGenerFormArg.strOneLineProLfa.vszCodeMillesime = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "misCodeMillesime");
            strGridGenerFormArg.strOneLineProLfa.vszCodeCategorie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "cafCodeCategorie");
            // Uses the "code / name" text built at the start of the method rather than a single
            // database column.
            strGridGenerFormArg.strOneLineProLfa.vszCodeNomCollabo = szQryTemp;
            strGridGenerFormArg.strOneLineProLfa.vszLibelleProduit = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "prdLibelleProduit");
            // proLibelle is the free label of the line, not the mission or product label.
            strGridGenerFormArg.strOneLineProLfa.vszLibelleProduction = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "proLibelle");
            // The quantity is also the divisor for the unit prices computed at the end of the
            // method.
            strGridGenerFormArg.strOneLineProLfa.vlfNombreProduction = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "proNombre");
            // Only totals are read from the database. The unit values are derived below.
            strGridGenerFormArg.strOneLineProLfa.vlfPrixTotalRevient = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "proPrixRevientTotal");
            strGridGenerFormArg.strOneLineProLfa.vlfPrixTotalVente = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "proPrixVenteTotal");
            // The flag columns are stored as integers and turned into booleans here; this assumes
            // the grid check-box columns take bool values.
            strGridGenerFormArg.strOneLineProLfa.bChkNonFacturable = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "proLigneNonFacturable"));
            // The already-billed box reflects proLigneFacturee, the same flag as the
            // already-billed filter.
            strGridGenerFormArg.strOneLineProLfa.bChkDejaFacturee = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "proLigneFacturee"));
            strGridGenerFormArg.strOneLineProLfa.bChkNonRevalorisable = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "proNonRevalorisable"));
            strGridGenerFormArg.strOneLineProLfa.bChkAFacturerAnp = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "proLigneAFacturerAnp"));
            strGridGenerFormArg.strOneLineProLfa.vDateFacturationUlterieure = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "proDateFacturationUlterieure");
            // The name proCommentaireFacturation exists only as the alias given to the joined
            // comment text in the SELECT, so renaming that alias breaks this read.
            strGridGenerFormArg.strOneLineProLfa.vszCommentaireProduction = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "proCommentaireFacturation");
            // proEtatEnCours is read as text and goes into the text column 22.
            strGridGenerFormArg.strOneLineProLfa.vszEtatEnCours = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "proEtatEnCours");
            strGridGenerFormArg.strOneLineProLfa.bChkRepriseAN = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "proRepriseAN"));
            strGridGenerFormArg.strOneLineProLfa.bChkJustificatifFM = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "proJustificatifFM"));
            // The bare employee code is read again for the hidden column, separately from the
            // combined display text.
            strGridGenerFormArg.strOneLineProLfa.vszCodeCollabo = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "colCodeCollabo");
            strGridGenerFormArg.strOneLineProLfa.vszCodeMission = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef,  "micCodeMission");
            strGridGenerFormArg.strOneLineProLfa.vszCodeDossier = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef,  "misCodeDossier");
            strGridGenerFormArg.strOneLineProLfa.vszCodeEntite = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "grpCodeEntite");
            // The production record number identifies the line for the justification window.
            strGridGenerFormArg.strOneLineProLfa.vlNoEnregPro = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "proNoEnreg");
            // facNoEnreg is NULL when the line has no invoice. The loader uses it to reset the
            // invoice cell colour, and AffVoirFacture uses it to decide whether to open anything.
            strGridGenerFormArg.strOneLineProLfa.vlNoEnregFac = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "facNoEnreg");
            // grpNoEnregDos comes from the mission view and is passed to the billing comment
            // window.
            strGridGenerFormArg.strOneLineProLfa.vlNoEnregDosEntite = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, "grpNoEnregDos");

            // Unit prices are not read from the database; they are derived from the stored totals
            // divided by the quantity. For example, a sale total of 175 over a quantity of 3.5
            // gives 50 per unit.
            if (ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineProLfa.vlfNombreProduction) != 0)
            {
                strGridGenerFormArg.strOneLineProLfa.vlfPrixUnitaireVente = ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineProLfa.vlfPrixTotalVente) / strGridGenerFormArg.strOneLineProLfa.vlfNombreProduction;
                // The unit cost uses the same division. For example, a cost total of 120 over a
                // quantity of 4 gives 30.
                strGridGenerFormArg.strOneLineProLfa.vlfPrixUnitaireRevient = ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineProLfa.vlfPrixTotalRevient) / strGridGenerFormArg.strOneLineProLfa.vlfNombreProduction;
            }
            else
            {
                // With a zero or missing quantity, the unit prices are set to null instead of
                // dividing by zero, so the unit cells are written from a null value.
                strGridGenerFormArg.strOneLineProLfa.vlfPrixUnitaireVente = null;
                strGridGenerFormArg.strOneLineProLfa.vlfPrixUnitaireRevient = null;
            }
        }

        /// <summary>
        /// Recomputes the footer totals from what is currently shown in the grid, not from the
        /// database. It must therefore run after the grid is filled, and it reflects any rows
        /// present at that moment.
        /// </summary>
        private void CalcAndAffMontantTotalInGridProLfa(ref StruGridGenerForm strGridGenerFormArg)
        {
            // The nullable accumulators start at 0, and each addition goes through lfNullZero, so
            // a row with empty cells adds 0 instead of turning the sum into null.
            double? dbNombreTotal = 0;
            double? dbNbreTotalHeuresTp = 0;
            double? dbPrixRevientTotal = 0;
            double? dbPrixVenteTotal = 0;
            // Builds the footer text piece by piece and then puts it into lblCompteur.
            string szQry;

            // Each row is read back through the structure, so strOneLineProLfa and lIndiceLigne
            // are left pointing at the last row when the loop ends.
            for (int lIndexTemp = 0; lIndexTemp <= (strGridGenerFormArg.grdDataGrid.Rows.Count - 1); lIndexTemp++)
            {
                // lIndiceLigne is updated along with the loop index. Other code reading it after
                // this method finds the last row.
                strGridGenerFormArg.strGrdProLfa.lIndiceLigne = lIndexTemp;
                // Reads the row into the shared strOneLineProLfa, which replaces whatever line was
                // loaded there before. For example, a line read for a click is overwritten.
                TransfertOneLineOnStruOneLineProLfaDataGrid(ref strGridGenerFormArg, ref strGridGenerFormArg.strOneLineProLfa, strGridGenerFormArg.strGrdProLfa.lIndiceLigne);
                // The values summed here are the rounded figures read back from the cells. For
                // example, two lines of 33.333 give 66.666, not the unrounded database sum.
                dbPrixRevientTotal = dbPrixRevientTotal + ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineProLfa.vlfPrixTotalRevient);
                dbPrixVenteTotal = dbPrixVenteTotal + ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineProLfa.vlfPrixTotalVente);
                dbNombreTotal = dbNombreTotal + ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineProLfa.vlfNombreProduction);
                // Only lines whose category code is exactly "TP" count as hours. The comparison is
                // case-sensitive, and every other category adds only to the overall quantity.
                if (strGridGenerFormArg.strOneLineProLfa.vszCodeCategorie == "TP")
                    {
                    // Example: a "TP" line of 2 and another line of 4 give 2.00 hours and a total
                    // quantity of 6.00.
                    dbNbreTotalHeuresTp = dbNbreTotalHeuresTp + ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strOneLineProLfa.vlfNombreProduction);
                    }
                }


            // The hours count and the overall quantity are shown separately because quantities
            // from other categories are summed into the total as well.
            szQry = "Nombre d'heures : "+ ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(dbNbreTotalHeuresTp, 2, false)) +
                    " ; Nombre total : "+ ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(dbNombreTotal, 2, false));

            // Cost figures appear in the footer only when the user has the same right that shows
            // the cost columns (bAffTpPxRevient).
            if (strGridGenerFormArg.strDroitsCollPriberel.bAffAndCalcPrixRevientForTP)
                {
                // The total cost uses the currency's decimal count, like the total cost cells.
                szQry = szQry + " ; Prix de revient total : " + ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(dbPrixRevientTotal, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false));
                // The unit cost is a weighted average, the total cost over the total quantity of
                // all lines, not only "TP" lines. For example, a cost of 300 over quantities 2 and
                // 4 gives 50. The division goes through vlfRenvDivision2Numbers so that an empty
                // or zero total is passed to that helper rather than divided here.
                szQry = szQry + " ; Prix de revient unitaire : "+ ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.Library.vlfRenvDivision2Numbers(dbPrixRevientTotal, dbNombreTotal, false), ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), false));
                }

            // The sale totals are shown to every user, without a rights check. Only the cost
            // figures depend on the right.
            szQry = szQry + " ; Prix de vente total : "+ ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(dbPrixVenteTotal, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false));
            // The average unit sale price uses the same weighted formula over all displayed lines.
            szQry = szQry + " ; Prix de vente unitaire : "+ ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.Library.vlfRenvDivision2Numbers(dbPrixVenteTotal, dbNombreTotal, false), ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), false));
            // Replaces the whole label text. With an empty grid it shows zero totals.
            strGridGenerFormArg.lblCompteur.Text = szQry;
        }

        /// <summary>
        /// Loads the grid. The order is required: the filter is reset and rebuilt from strGrdProLfa
        /// first, because the column layout and the WHERE clause both read it; the columns are then
        /// rebuilt; and only then are the rows added.
        /// </summary>
        public void ChargerTableauGeneriqueForGridProLfaForForm(ref StruGridGenerForm strGridGenerFormArg)
            {
            // The filter structure is cleared before being refilled, so criteria left over from a
            // previous load cannot leak into this query.
            AppliFiltrePrcp01 AppCommande01 = new AppliFiltrePrcp01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            // The reset uses the AppliFiltrePrcp01 helper built on the ODBC data from ArgumentsDAO
            // and clears the whole StruFiltrePrcp01 before it is refilled.
            AppCommande01.RazStruFiltrePrcp01DatasTraitements(ref strGridGenerFormArg.strFiltrePrcp01);
            // This call opens and closes its own connection, so it finishes before the load below
            // opens the next one, and the two are never open together.
            RensFiltrePrcp01WithStruStruGrdProLfa(ref strGridGenerFormArg.strArg, ref strGridGenerFormArg.strGrdProLfa, ref strGridGenerFormArg.strFiltrePrcp01);

            //...La procédure va se charger de créer toutes les colonnes du tableau, en tenant compte des droits sur chaque colonne
            CreeColonnesTableauForGridProLfa(ref strGridGenerFormArg);

            // The connection is opened in mode 3 and must stay open until the recordset below is
            // fully read; both are closed after the loop.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            //...On remplit la requête 
            string szQryDataGrid1 = szRenvQryForTableauGeneriqueForGridProLfa(ref strGridGenerFormArg);
            // The recordset is opened on strGrdProLfa.rcdRef, so the record-reading method and the
            // loop below use this same object.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strGridGenerFormArg.strGrdProLfa.rcdRef, szQryDataGrid1, strGridGenerFormArg.strArg);            

            // Rows are added only when the query returns something; with no result the grid keeps
            // its freshly built, empty columns, and the totals still run and show zeros.
            if (strGridGenerFormArg.strGrdProLfa.rcdRef.RecordCount > 0)
                {
                // Positions the recordset on the first record before the loop tests EOF.
                strGridGenerFormArg.strGrdProLfa.rcdRef.MoveFirst();
                // Set to true when EOF is reached. It is the loop's only exit.
                bool bEnreg = false;

                // Starts at 0. This matches the first row index only because the column rebuild
                // cleared all the rows.
                strGridGenerFormArg.strGrdProLfa.lIndiceLigne = 0;
                // The loop walks the recordset until EOF. Each pass adds one grid row, fills the
                // structure from the record, and then writes the structure into the row at
                // lIndiceLigne, which must stay in step with the number of rows added.
                while (!bEnreg)
                    {
                    // EOF is tested before each record is read, so the last record is processed
                    // before the loop stops.
                    if (!strGridGenerFormArg.strGrdProLfa.rcdRef.EOF)
                        {
                        // Appends an empty row. Its index matches lIndiceLigne because the rows
                        // start empty and one row is added per record.
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        // Fills strOneLineProLfa from the current record. The writer on the next
                        // line reads from that same structure.
                        TransfertOneEnregRcdOnStruOneLineProLfa(ref strGridGenerFormArg);
                        // Writes the structure into the row just added, at the index held in
                        // lIndiceLigne.
                        TransfertStruOneLineProLfaOnOneLineDataGrid(ref strGridGenerFormArg, strGridGenerFormArg.strGrdProLfa.lIndiceLigne);
                    
                        // The invoice number column is coloured as a right-click zone. Lines with
                        // no invoice get the default colour back, so they do not suggest that an
                        // invoice can be opened.
                        if (ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.strOneLineProLfa.vlNoEnregFac) == 0)
                            strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.strGrdProLfa.lIndiceLigne].Cells[2].Style.BackColor = strGridGenerFormArg.grdDataGrid.DefaultCellStyle.BackColor;
                    
                        // Moves to the next record before the index goes up, so that both advance
                        // together.
                        strGridGenerFormArg.strGrdProLfa.rcdRef.MoveNext();
                        // Keeps the grid row index in step with the number of records read.
                        strGridGenerFormArg.strGrdProLfa.lIndiceLigne = strGridGenerFormArg.strGrdProLfa.lIndiceLigne + 1;
                        }
                    else
                        {
                        // Ends the loop. The recordset is then closed after the if block, whether
                        // or not any row was read.
                        bEnreg = true;
                        }
                    }
                }

            //...Fermeture des tables
            strGridGenerFormArg.strGrdProLfa.rcdRef.Close();
            // The connection opened above is closed here, after the recordset is closed.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
            //..Calcul des totaux dans le tableau
            CalcAndAffMontantTotalInGridProLfa(ref strGridGenerFormArg);
            }

        /// <summary>
        /// Turns the record numbers passed in strFiltreProLfa into the codes that
        /// szRenvQryWhereProLfa filters on. Each one is looked up in its table while a connection
        /// is open, and the connection is closed at the end of the method.
        /// </summary>
        public void RensFiltrePrcp01WithStruStruGrdProLfa(ref StruArg strArgArg, ref StruGrdProLfa strGrdProLfaArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg)
            {

            // A local table record receives the expert signatory looked up by record number; only
            // its code is kept for the filter.
            Tables.TableCollaborateurs rtbColSignataireExpert = new Tables.TableCollaborateurs();

            // Opens the connection that the table lookups below need. It is closed at the end of
            // the method.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            //
            // ...Reprise des dates
            //
            strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut = strGrdProLfaArg.strFiltreProLfa.vDateDebut;
            // The dates are copied directly. A null date leaves that side of the range open in the
            // WHERE builder.
            strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin = strGrdProLfaArg.strFiltreProLfa.vDateFin;

            //
            // ...Reprise du dossier responsable / Expert et Productions non factue
            //
            strGrdProLfaArg.strTablesMission.strDosEntite.vlDosNoEnreg = strGrdProLfaArg.strFiltreProLfa.vlNoEnregEntResFrm;
            // The entity is looked up as a Dossiers record by its record number. The code it
            // returns feeds the filter on Mis01.grpCodeEntite.
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strArgArg, strGrdProLfaArg.strTablesMission.strDosEntite);
            // The lookup is run without checking its result, and the entity code is taken from the
            // structure after the call.
            strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm = strGrdProLfaArg.strTablesMission.strDosEntite.vszDosCodeDossier;

            //
            // ...Reprise du groupe de facturation
            //
            if (ClassesDAO.CopyLibrary.lNullZero(strGrdProLfaArg.strFiltreProLfa.vlNoEnregGrpResFrm) == 0)
                {
                // Mode 1 means no group filter, because the WHERE builder writes conditions only
                // for modes 2 and 3.
                strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact = 1;
                }
            else
                {
                strGrdProLfaArg.strTablesMission.strGrp.vlGrpNoEnreg = strGrdProLfaArg.strFiltreProLfa.vlNoEnregGrpResFrm;
                // The group lookup fills strGrp and strGra, but only the group code is used from
                // it.
                ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(strArgArg, strGrdProLfaArg.strTablesMission.strGrp, strGrdProLfaArg.strTablesMission.strGra);
                strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact = 2;
                // The code is put together with mode 2, so the WHERE builder writes an exact match
                // on Mis01.grpCodeGroupe.
                strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation = strGrdProLfaArg.strTablesMission.strGrp.vszGrpCodeGroupe;
                }

            //
            // ...Reprise du code dossier
            //
            if (ClassesDAO.CopyLibrary.lNullZero(strGrdProLfaArg.strFiltreProLfa.vlNoEnregDosResFrm) == 0)
            {
                // A zero or null record number means no dossier filter.
                strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossier = 1;
            }            
            else
            {
                strGrdProLfaArg.strTablesMission.strDosDossier.vlDosNoEnreg = strGrdProLfaArg.strFiltreProLfa.vlNoEnregDosResFrm;
                // Fills strDosDossier. Its code becomes the exact-match value on misCodeDossier.
                ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strArgArg, strGrdProLfaArg.strTablesMission.strDosDossier);
                strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossier = 2;
                // The dossier code set here is also the one the account view uses in invoice-line
                // and invoice modes.
                strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier = strGrdProLfaArg.strTablesMission.strDosDossier.vszDosCodeDossier;
                }
            
            //
            // ...Reprise du code de la mission
            //
            if (ClassesDAO.CopyLibrary.lNullZero(strGrdProLfaArg.strFiltreProLfa.vlNoEnregMicResFrm) == 0)
                {
                // No mission record number means no mission-code filter.
                strFiltrePrcp01Arg.strFiltreMissions.viGrpCodeMission = 1;
                }
            else
                {
                strGrdProLfaArg.strTablesMission.strMic.vlMicNoEnreg = strGrdProLfaArg.strFiltreProLfa.vlNoEnregMicResFrm;
                // The lookup goes by record number, and the mission code it returns is matched
                // exactly in the query.
                ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithNoEnreg(strArgArg, strGrdProLfaArg.strTablesMission.strMic);
                strFiltrePrcp01Arg.strFiltreMissions.viGrpCodeMission = 2;
                strFiltrePrcp01Arg.strFiltreMissions.vszCodeMission = strGrdProLfaArg.strTablesMission.strMic.vszMicCodeMission;
                }

            //
            // ...Reprise du millesime
            if (ClassesDAO.CopyLibrary.lNullZero(strGrdProLfaArg.strFiltreProLfa.vlNoEnregMimResFrm) == 0)
                {
                // No vintage record number means no vintage filter.
                strFiltrePrcp01Arg.strFiltreMissions.viGrpMillesime = 1;
                }
            else
                {
                strGrdProLfaArg.strTablesMission.strMim.vlMimNoEnreg = strGrdProLfaArg.strFiltreProLfa.vlNoEnregMimResFrm;
                // The vintage found by record number supplies the code for the exact-match filter.
                ClassesDAO.RechEnregTables.bRechEnregTableMissionMillesimeWithNoEnreg(strArgArg, strGrdProLfaArg.strTablesMission.strMim);
                strFiltrePrcp01Arg.strFiltreMissions.viGrpMillesime = 2;
                strFiltrePrcp01Arg.strFiltreMissions.vszMillesime001Frm = strGrdProLfaArg.strTablesMission.strMim.vszMimCodeMillesime;
                }

            // The expert signatory is looked up whatever its record number is, and its code goes
            // into the filter on Col02.colCodeCollabo.
            rtbColSignataireExpert.vlColNoEnreg = strGrdProLfaArg.strFiltreProLfa.vlNoEnregColExpSignataire;
            // This lookup runs with no test on the record number. When nothing is found, the code
            // passed on is whatever the lookup leaves in the record.
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strArgArg, rtbColSignataireExpert);
            // The code goes into the filter on Col02, the expert signatory of the dossier.
            strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosExpertDossier = rtbColSignataireExpert.vszColCodeCollabo;
            // The responsible-person code is copied as given, with no lookup, because it is
            // already a code.
            strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDosResponsableDossier01 = strGrdProLfaArg.strFiltreProLfa.vszCodeRspDossier;

            //
            // ...Reprise en fonction des filtres attachés aux productions non factures
            //
            switch (strGrdProLfaArg.strFiltreProLfa.enumOpenFrmFactureModif03ResFrm)
                {
                // The mode and the invoice-line record number are stored in the filter structure,
                // which szRenvQryWhereProLfa hands to ElementsFacturation01 together with the rest
                // of the filter.
                case EnumOpenFrmFactureModif03.LigneFacture:
                    {
                    strFiltrePrcp01Arg.strFiltreDatasEntete.enumFiltreProLfaFrm = CalneLia.BillingCore.ConstantsTypes.EnumFiltreProLfa.LigneFacture;
                    strFiltrePrcp01Arg.strFiltreDatasEntete.vlNoEnregLfaForFiltreProLfaFrm = strGrdProLfaArg.vlNoEnregLfaVpdFrm;
                    break;
                    }

                // Invoice mode stores the invoice record number instead of the invoice-line one.
                case EnumOpenFrmFactureModif03.Facture:
                    {
                    strFiltrePrcp01Arg.strFiltreDatasEntete.enumFiltreProLfaFrm = CalneLia.BillingCore.ConstantsTypes.EnumFiltreProLfa.Facture;
                    strFiltrePrcp01Arg.strFiltreDatasEntete.vlNoEnregFacForFiltreProLfaFrm = strGrdProLfaArg.vlNoEnregFacVpdFrm;
                    break;
                    }

                // In "all lines" mode no record number is set; this is also the mode in which the
                // Dossier column is visible.
                case EnumOpenFrmFactureModif03.ProductionLignesToutes:
                    {
                    // Maps the form's opening mode to the filter's ProductionLignes mode, which
                    // the account view switches on.
                    strFiltrePrcp01Arg.strFiltreDatasEntete.enumFiltreProLfaFrm = CalneLia.BillingCore.ConstantsTypes.EnumFiltreProLfa.ProductionLignes;
                    break;
                    }

                }

            // Closes the connection opened at the top of the method after the last lookup.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);

            }



        // *************************** "
        // Fonctionalités
        // *************************** "

        public void VoirCompteClientLigneTempsWithStruOneLineOneLineProLfa(ref StruGridGenerForm strGridGenerFormArg)
            {
            // Acts as a gate: each check below runs only while it is still true, and the account
            // view opens only if every check passed.
            bool bResultat = true;
            string szCodeDossierTemp;
            string szCodeEntiteTemp;
            int lRowIndexTemp;
            DateTime? vdtTemp = null;
            szCodeDossierTemp = "";
            szCodeEntiteTemp = "";

            bResultat = true;

            // The filter is rebuilt first, because the invoice-line and invoice modes take their
            // codes from it rather than from the grid.
            RensFiltrePrcp01WithStruStruGrdProLfa(ref strGridGenerFormArg.strArg, ref strGridGenerFormArg.strGrdProLfa, ref strGridGenerFormArg.strFiltrePrcp01);

            // The mode was just set by the filter preparation from the form's opening mode.
            switch (strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.enumFiltreProLfaFrm)
                {
                // Invoice-line mode takes the entity and dossier codes from the filter rather than
                // from a grid row.
                case CalneLia.BillingCore.ConstantsTypes.EnumFiltreProLfa.LigneFacture// 1
                    :
                    {
                    // The entity code is set by the preparation on each call, from the entity
                    // record number.
                    szCodeEntiteTemp = strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
                    // The dossier code is refreshed only when a dossier record number was given.
                    // If it was not, the value already in the field is used, and an empty value
                    // stops the call below.
                    szCodeDossierTemp = strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier;
                    break;
                    }

                // Invoice mode takes its codes the same way as invoice-line mode.
                case CalneLia.BillingCore.ConstantsTypes.EnumFiltreProLfa.Facture// 2
                    :
                    {
                    szCodeEntiteTemp = strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
                    szCodeDossierTemp = strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier;
                    break;
                    }

                // In "all lines" mode the codes come from the selected row, which must exist and
                // must not be the grid's new-row placeholder.
                case CalneLia.BillingCore.ConstantsTypes.EnumFiltreProLfa.ProductionLignes// 3
                    :
                    {
                    //...Vérification qu'on ai une ligne en cours d'execution
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.grdDataGrid.CurrentRow))
                        bResultat = false;
                    // Checked only after CurrentRow is known not to be null, so the IsNewRow
                    // access cannot fail on a missing row.
                    if (bResultat)
                        if (strGridGenerFormArg.grdDataGrid.CurrentRow.IsNewRow)
                            bResultat = false;

                    if (bResultat)
                        {
                        // The row index comes from the current row, not from a mouse event, so the
                        // keyboard selection counts as well.
                        lRowIndexTemp = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                        // Loads the selected row into the shared structure, and the entity and
                        // dossier codes are then taken from its hidden cells.
                        TransfertOneLineOnStruOneLineProLfaDataGrid(ref strGridGenerFormArg, ref strGridGenerFormArg.strOneLineProLfa, lRowIndexTemp);
                        }

                    if (bResultat)
                        {
                        // Hidden cell 27 supplies the entity code and cell 26 the dossier code.
                        szCodeEntiteTemp = strGridGenerFormArg.strOneLineProLfa.vszCodeEntite;
                        szCodeDossierTemp = strGridGenerFormArg.strOneLineProLfa.vszCodeDossier;
                        }
                    break;
                    }

                // This mode does nothing and opens nothing.
                case CalneLia.BillingCore.ConstantsTypes.EnumFiltreProLfa.None// 4
                    :   // On fait rien, on est ds les actualité
                    {
                    // In this mode nothing is read and no window is opened.
                    bResultat = false;
                    break;
                    }
                }

            if (bResultat)
                {
                // An empty dossier code stops the action, whichever mode supplied it.
                if (ClassesDAO.CopyLibrary.szNullVide(szCodeDossierTemp) == "")
                    bResultat = false;
                }

            if (bResultat)
                {
                // An empty entity code also stops it. Both codes are needed to open the account
                // view.
                if (ClassesDAO.CopyLibrary.szNullVide(szCodeEntiteTemp) == "")
                    bResultat = false;
                }

            // The reference date is the last day of the current month.
            if (bResultat)
                vdtTemp = ClassesDAO.CopyLibrary.vRechDateFinMois(ClassesDAO.CopyLibrary.vDateJour());

            // The entity code, the dossier code and the computed month-end date are passed to
            // BudgetsActivites03 to open the client account view.
            if (bResultat) 
                ClassesDAO.BudgetsActivites03.LancerOuvrirVoirCompteClientWithArgs(ref strGridGenerFormArg.strArg, szCodeEntiteTemp, szCodeDossierTemp, vdtTemp );
            }



        /// <summary>
        /// Opens the print-out of the invoice linked to the line, together with its payment
        /// schedule, only when the line carries a non-zero invoice record number. A line with no
        /// invoice does nothing.
        /// </summary>
        private void AffVoirFacture(ref StruGridGenerForm strGridGenerFormArg)
        {
            int? viNoEnregFacForEtat;
            StruEtatListeFacture strEtatListeFactureTemp;

            // Read from the shared line structure, so the caller must load the clicked row into it
            // first, as AppelFenetresChoixForSaisieProLfa does.
            viNoEnregFacForEtat =  strGridGenerFormArg.strOneLineProLfa.vlNoEnregFac;
            if (ClassesDAO.CopyLibrary.lNullZero(viNoEnregFacForEtat) != 0)
            {
                //...Préparation des structures pour appel commun des états factures
                strEtatListeFactureTemp = new StruEtatListeFacture(this.ArgumentsDAO, this.ClassesDAO);
                // Initialize runs before the fields are set, so the values assigned below are not
                // reset afterwards.
                strEtatListeFactureTemp.Initialize();
                // Passes the caller's argument structure on to the print-out.
                strEtatListeFactureTemp.strArg = strGridGenerFormArg.strArg;
                strEtatListeFactureTemp.vlNoEnregFac = viNoEnregFacForEtat;
                // Both the invoice and its payment schedule are requested in the same call.
                strEtatListeFactureTemp.bImprimerFactureFrm = true;
                strEtatListeFactureTemp.bImprimerEcheancierFrm = true;
                // The print-out is started through ListeFactures01 with the prepared structure
                // passed by reference.
                ClassesDAO.ListeFactures01.LancerEtatListeFacturesWithStruEtatListeFacture(ref strEtatListeFactureTemp);
            }
        }

        /// <summary>
        /// Handles a click on a cell of the selected row. The row is first copied into
        /// strOneLineProLfa, so the dialogs receive that row's values.
        /// </summary>
        public void AppelFenetresChoixForSaisieProLfa(ref StruGridGenerForm strGridGenerFormArg, int lRowIndexArg, int lColumnIndexArg, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            bool bDroitsModifJustifsFicheCollab;

            // The row is loaded on every click, whichever column was clicked, so the shared
            // structure holds this row even when no dialog opens.
            TransfertOneLineOnStruOneLineProLfaDataGrid(ref strGridGenerFormArg, ref strGridGenerFormArg.strOneLineProLfa, lRowIndexArg);

            // The flag stays false, so the comment and justification dialogs opened from here are
            // read-only.
            bDroitsModifJustifsFicheCollab = false;

            // The column numbers are the fixed positions from the column setup: 2 is the invoice
            // number, 20 the billing comment and 23 the Justifs box.
            switch (lColumnIndexArg)
                {
                // A click on the invoice-number column opens the print-out, provided the line has
                // an invoice.
                case 2:
                    {
                    AffVoirFacture(ref strGridGenerFormArg);
                    break;
                    }

                // The comment window is shown modally, and nothing it returns is read here.
                case 20:
                    { new FrmPriberelLettMiss04(this.ArgumentsDAO, this.ClassesDAO)
                    {
                        // The mode tells the window that the comment belongs to a production line.
                        // The text and the entity record number come from the loaded row.
                        gEnumCommentairesFactVpdFrm = EnumCommentairesFact.CommentaireFacturationProduction,
                        gbControlsEnabledVpdFrm = bDroitsModifJustifsFicheCollab,
                        gszLibelleCommentaireVpdFrm = strGridGenerFormArg.strOneLineProLfa.vszCommentaireProduction,                        
                        gvlNoEnregDosEntiteVpdFrm = strGridGenerFormArg.strOneLineProLfa.vlNoEnregDosEntite,
                    }.ShowDialog();
                    break;
                    }
                // The justification window opens only when the line is flagged as having
                // supporting documents.
                case 23:
                    { if (strGridGenerFormArg.strOneLineProLfa.bChkJustificatifFM) 
                        { new FrmSaisieTemps05(this.ArgumentsDAO, this.ClassesDAO)
                        {
                        // The window receives the production record number of the row, with the
                        // modify flag set to false.
                        gbDroitModifJustifsVpdFrm = bDroitsModifJustifsFicheCollab,
                        gvlNoEnregProVpdFrm = strGridGenerFormArg.strOneLineProLfa.vlNoEnregPro
                        }.ShowDialog();
                        }
                    
                    break;
                    }

                }
        }

        /// <summary>
        /// Opens the invoice detail form on the invoice line taken from the filter held in
        /// strArgArg. The form opens only if the invoice data loads successfully.
        /// </summary>
        public void LancerAppelDetailFromNbreLigneFactureWithStruArg(StruArg strArgArg)
        {
            // Builds a fresh mission structure from the shared objects. It does not use the grid
            // or the current line.
            StruRecondMission strRecondMissionTemp = new StruRecondMission(ArgumentsDAO, ClassesDAO);
            // Initialize comes before strArg is assigned and before the filter is filled from it,
            // so the defaults do not overwrite them.
            strRecondMissionTemp. Initialize();
            strRecondMissionTemp.strArg =  strArgArg;
            // Fills the structure's filter from strArg. The invoice and invoice-line record
            // numbers are read from that filter below.
            strRecondMissionTemp.RensStruFiltrePrcp01(ref strRecondMissionTemp.strArg);
            // Sets the country code and the currency decimals before the invoice data is loaded.
            strRecondMissionTemp.SetCodePaysAndDecimalesForMonnaie();
            //...Import dans la structure de modification des informations de la facture
            strRecondMissionTemp.strModifyFacture.vlNoEnregFacFrm = strRecondMissionTemp.strFiltrePrcp01.strFiltreAutre.vlNoEnregFacForProLfaFrm;

            //...Bascule vers les écrans des facturations            
            if (ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionTemp, false, false))
            {
                // The detail form is created only after the invoice data loaded successfully. If
                // the load fails, nothing is shown.
                FrmFactureModif02 frmDonneDetailFactTemp = new FrmFactureModif02(this.ArgumentsDAO, this.ClassesDAO);
                // The dates are cleared so that the detail form is driven only by the invoice and
                // invoice-line record numbers.
                frmDonneDetailFactTemp.gvDateDebutVpdFrm = null;
                frmDonneDetailFactTemp.gvDateFinVpdFrm = null;
                // The invoice record number is the one already placed in strModifyFacture before
                // the load.
                frmDonneDetailFactTemp.gvlNoEnregFacVpdFrm = strRecondMissionTemp.strModifyFacture.vlNoEnregFacFrm;
                // The invoice-line record number comes straight from the filter filled from
                // strArg.
                frmDonneDetailFactTemp.gvlNoEnregLfaVpdFrm = strRecondMissionTemp.strFiltrePrcp01.strFiltreAutre.vlNoEnregLfaForProLfaFrm;
                // The entity and dossier record numbers come from the tables filled by the invoice
                // load.
                frmDonneDetailFactTemp.gvlNoEnregDosEntiteVpdFrm = strRecondMissionTemp.strTablesMission.strDosEntite.vlDosNoEnreg;
                frmDonneDetailFactTemp.gvlNoEnregDosDossierVpdFrm = strRecondMissionTemp.strTablesMission.strDosDossier.vlDosNoEnreg;
                // Opens the form in invoice-line mode, focused on the one line given by the record
                // numbers.
                frmDonneDetailFactTemp.gEnumOpenFrmFactureModif02VpdFrm = EnumOpenFrmFactureModif02.LigneFacture;
                // Shown modally, so the method returns only after the detail form is closed.
                frmDonneDetailFactTemp.ShowDialog();
            }


        }

    }
}
