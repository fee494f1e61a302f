/*
 * Builds and runs the rule grid grdDataGridReglesMission: 36 fixed columns, filled either from a
 * mission's saved Regles rows or from the TempRegles scratch table that a stored procedure fills.
 * Each row holds editable New cells plus hidden keys, Old copies and Pcdt restore points. The
 * cell-validated and choice-form handlers read a row into the shared strOneLineReglePlanFact,
 * compare New with Old, call the category, account and section libraries or dialog forms, and
 * write the structure back to the same row index. Propagation writes the grid into TempRegles
 * under the user id and an application code, deletes later rules of the edited category, adds one
 * rule per month or per chosen quarter, reranks through a procedure and reloads the grid. Several
 * database helpers rely on a connection the caller has opened, while the load, save and
 * propagation entry points open and close it themselves.
 */
using System;
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;


namespace BillingDAO.DatasDevisLM
{
    /// <summary>
    /// Holds no rule data of its own. Every method works on the StruDatasValidDevis and
    /// StruGestionDevis values passed by ref, and results come back through them: grid contents,
    /// the current line, propagation settings and the column to refocus after an error.
    /// </summary>
    public class GestionDatasDevis06
    {

        /// <summary>
        /// These are the two objects received by the constructor. ClassesDAO gives access to the
        /// library objects used throughout (Library, LibraryBdd, CopyLibrary, Missions03 and
        /// others), and both are handed to every helper, structure and form this class creates.
        /// </summary>
        Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Used only by RechEnregPcdtInTableTempRegles, to reset the TempRegles record it then
        /// fills.
        /// </summary>
        LibrariesBdd.RazStructTables RazStructTables { get; set; }
        LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Writes each propagated rule into TempRegles when AjoutEnregReglePropagerMis calls it.
        /// </summary>
        LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Grid helper used to colour the columns and to end cell edit mode after a value has been
        /// pushed into the current row.
        /// </summary>
        Libraries.DataGridView01 DataGridView01 { get; set; }
        /// <summary>
        /// Account and analytic-section helper. It runs the mandatory-account and section checks
        /// during validation, the cell-validated handling of columns 6 to 8, and the lookup of the
        /// account choice type for the account form.
        /// </summary>
        Others.Comptes01 Comptes01 { get; set; }

        /// <summary>
        /// Only stores the two shared objects and builds one helper of each kind from them. No grid
        /// or database work happens here, so the instance can exist before the grid is built.
        /// </summary>
        public GestionDatasDevis06(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
            Comptes01 = new Others.Comptes01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// This builds the 36 fixed columns. Every other method reads cells by index, so adding,
        /// removing or reordering a column shifts all of them. Columns 0 to 13 are editable, 14 to
        /// 16 are keys, 17 to 31 are the Old copies, and 32 to 35 are the previous-value (Pcdt)
        /// copies.
        /// </summary>
        private void CreeColonnesTableauMissionRegles(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            // DataGridViewColumnTmp is reused as a handle on each column just added. The check box
            // and combo variables are replaced by new objects before each use.
            DataGridViewColumn DataGridViewColumnTmp;
            DataGridViewCheckBoxColumn DataGridViewCheckBoxColumnTmp = new DataGridViewCheckBoxColumn();
            DataGridViewComboBoxColumn DataGridViewComboBoxColumnTmp = new DataGridViewComboBoxColumn();
            ConstantsTypes.StruColorGrid strColorGridTmp = new ConstantsTypes.StruColorGrid();

            // The colour set is reread each time the columns are rebuilt, and column 1's combo
            // receives it too. colorZoneEditableForListeWithClickDroit goes on columns 0, 6, 7 and
            // 8, colorZoneEditableWithClickDroit on 2, 5 and 9, and colorZoneEditableSeule on 3, 4
            // and 10 to 13. The first two groups are exactly the columns for which
            // AppelFenetresChoixForPlanFactValidationDevis opens a form.
            strColorGridTmp.Initialize();
            DataGridView01.RensStruColorGridWithTableCollaborateurs(
                            strDatasValidDevisArg.strArg,
                            ref strColorGridTmp,
                            true);

            // Rows are cleared before columns, because columns cannot be removed while rows still
            // use them.
            strDatasValidDevisArg.grdDataGridReglesMission.Rows.Clear();
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Clear();
            // User-added rows are off, so there is no trailing new row. Rows.Count therefore
            // equals the number of rules, and the loops that run to Rows.Count - 1 only visit real
            // lines. Users cannot delete rows either, so a row index stays valid between a read
            // and its write-back.
            strDatasValidDevisArg.grdDataGridReglesMission.MultiSelect = false;
            strDatasValidDevisArg.grdDataGridReglesMission.AllowUserToAddRows = false;
            strDatasValidDevisArg.grdDataGridReglesMission.AllowUserToDeleteRows = false;
            strDatasValidDevisArg.grdDataGridReglesMission.AllowUserToOrderColumns = false;
            strDatasValidDevisArg.grdDataGridReglesMission.AllowUserToResizeRows = false;
            // Widths are set one by one below instead of being auto-sized, while the header height
            // grows to fit the header text.
            strDatasValidDevisArg.grdDataGridReglesMission.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            strDatasValidDevisArg.grdDataGridReglesMission.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            strDatasValidDevisArg.grdDataGridReglesMission.ScrollBars = ScrollBars.Both;

            // Columns.Add(name, header) creates a text box column, and each column is then fetched
            // back by position. The index on the line after every Add must therefore equal the
            // number of columns already added. Column 0 holds the category code, which decides
            // percentage handling, the duplicate check and which rows a propagation reaches.
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloRegCodeCategorieNew", "Type");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[0];
            DataGridViewColumnTmp.Visible = true;
            DataGridViewColumnTmp.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(
                            ref DataGridViewColumnTmp,
                            strColorGridTmp.colorZoneEditableForListeWithClickDroit,
                            false);
            DataGridViewColumnTmp.Width = 55;

            // Column 1 is the comment combo. It is built per entity folder, so it must be
            // recreated when the folder changes.
            DataGridViewComboBoxColumnTmp =
                            ClassesDAO.CategorieFamille01.dtgCbcCreateComboBoxColumnCommentaire(
                            ref strColorGridTmp,
                            strGestionDevisArg.strTablesMission.strDosEntite.vlDosNoEnreg);
            // The combo is added as a built object and still takes position 1. Its cell holds the
            // comment code, loaded from the comment field and saved to trgRegCodeCommentaire. No
            // handler in this class acts on edits to it.
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add(DataGridViewComboBoxColumnTmp);

            // The label is saved to trgRegLibelle. With the label option set,
            // SupprimerReglesBeforePropagerOnTrg deletes only rows with exactly this text, and
            // propagated rows may carry a numbered form of it.
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloLibelleRegleNew", "Libellé");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[2];
            DataGridViewColumnTmp.Visible = true;
            DataGridViewColumnTmp.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(
                            ref DataGridViewColumnTmp,
                            strColorGridTmp.colorZoneEditableWithClickDroit,
                            false);
            DataGridViewColumnTmp.Width = 120;

            // The rule date goes to trgRegMois on save. The duplicate count compares it for
            // equality, the deletion before propagation keeps only later or equal months, and
            // propagation starts from its month end.
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloDateRegleNew", "Date");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[3];
            DataGridViewColumnTmp.Visible = true;
            DataGridViewColumnTmp.ReadOnly = false;
            // The "d" format only applies to DateTime values. The TempRegles load puts a date in
            // this cell, while the Regles load puts preformatted text, which is shown as it is.
            DataGridViewColumnTmp.DefaultCellStyle.Format = "d";
            DataGridView01.SetBackColorToColumnGrid(
                            ref DataGridViewColumnTmp,
                            strColorGridTmp.colorZoneEditableSeule,
                            false);
            DataGridViewColumnTmp.Width = 70;

            // A new check box column object is created for every check box column, because a
            // single column instance can be added to the grid only once.
            DataGridViewCheckBoxColumnTmp = new DataGridViewCheckBoxColumn();
            DataGridViewCheckBoxColumnTmp.HeaderText = "%";
            DataGridViewCheckBoxColumnTmp.Name = "coloChkColonnePourcentageCONew";
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add(DataGridViewCheckBoxColumnTmp);
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[4];
            DataGridViewColumnTmp.Visible = true;
            DataGridViewColumnTmp.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(
                            ref DataGridViewColumnTmp,
                            strColorGridTmp.colorZoneEditableSeule,
                            false);
            DataGridViewColumnTmp.Width = 50;
            // Columns 4 and 5 show the same tooltip, because the tick in 4 decides how the number
            // in 5 is read: as a percentage when ticked, as an amount otherwise.
            DataGridViewColumnTmp.ToolTipText = ClassesDAO.ModelesBudgets01.szRenvContenuInfoBulleForColumnMontantPourcentageCO();

            // Column 5 holds either an amount or a percentage.
            // TransfererDatasReglesFactuDataGridInTrg writes it to trgRegPourcentage when column 4
            // is ticked and to trgRegMontant otherwise.
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloMontantRegleNew", "Montant ou %");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[5];
            DataGridViewColumnTmp.Visible = true;
            DataGridViewColumnTmp.ReadOnly = false;
            // The loads put formatted text here, while TransfertStruReglesFactuOnOneLineDataGrid
            // puts a rounded number. The reader in TransfertOneLineOnStruReglesFactuDataGrid
            // accepts both.
            DataGridViewColumnTmp.DefaultCellStyle.Format = ClassesDAO.Library.szFormatDtgMonnaieMontantPourcentage();
            DataGridView01.SetBackColorToColumnGrid(
                            ref DataGridViewColumnTmp,
                            strColorGridTmp.colorZoneEditableWithClickDroit,
                            false);
            DataGridViewColumnTmp.Width = 60;
            DataGridViewColumnTmp.ToolTipText = ClassesDAO.ModelesBudgets01.szRenvContenuInfoBulleForColumnMontantPourcentageCO();

            // Column 6 is the account code. Its edits go through
            // CellValidatedCompteForDevisLMRegles, which may also replace the section in columns 7
            // and 8.
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloCodeCompteNew", "Compte");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[6];
            DataGridViewColumnTmp.Visible = true;
            DataGridViewColumnTmp.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(
                            ref DataGridViewColumnTmp,
                            strColorGridTmp.colorZoneEditableForListeWithClickDroit,
                            false);
            DataGridViewColumnTmp.Width = 60;

            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloCodeSectionAnalytiqueNew", "Code section");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[7];
            // Only the section code column can be hidden. Validation errors then point at the
            // label column 8 instead.
            DataGridViewColumnTmp.Visible = strDatasValidDevisArg.bColumnCodeSectAnaVisible;
            DataGridViewColumnTmp.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(
                            ref DataGridViewColumnTmp,
                            strColorGridTmp.colorZoneEditableForListeWithClickDroit,
                            false);
            DataGridViewColumnTmp.Width = 60;

            // The section label is editable as well. A label typed here is sent to the section
            // library with the Libelle entry mode, while column 7 uses CodeLibelle.
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloLibelleSectionAnalytiqueNew", "Section");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[8];
            DataGridViewColumnTmp.Visible = true;
            DataGridViewColumnTmp.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(
                            ref DataGridViewColumnTmp,
                            strColorGridTmp.colorZoneEditableForListeWithClickDroit,
                            false);
            DataGridViewColumnTmp.Width = 60;

            // The statistic code is cut to 20 characters when written to TempRegles, and code
            // propagation copies it to every row of the same category.
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloCodeStatistiqueNew", "Code statistique");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[9];
            DataGridViewColumnTmp.Visible = true;
            DataGridViewColumnTmp.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(
                            ref DataGridViewColumnTmp,
                            strColorGridTmp.colorZoneEditableWithClickDroit,
                            false);
            DataGridViewColumnTmp.Width = 60;

            // After the date, the order number (10), statistic code (9) and rank (12) are the sort
            // keys of both load queries, in that order. The category code comes last.
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloNumeroOrdreNew", "No ordre");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[10];
            DataGridViewColumnTmp.Visible = true;
            DataGridViewColumnTmp.ReadOnly = false;
            DataGridViewColumnTmp.DefaultCellStyle.Format = "F0";
            DataGridView01.SetBackColorToColumnGrid(
                            ref DataGridViewColumnTmp,
                            strColorGridTmp.colorZoneEditableSeule,
                            false);
            DataGridViewColumnTmp.Width = 50;
            // Ordering columns are not sortable, because sorting would reorder rows away from the
            // trgNoEnreg row indexes used for propagation.
            DataGridViewColumnTmp.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Grouping is loaded and saved but takes no part in the sort.
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloRegroupementNew", "Regrp");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[11];
            DataGridViewColumnTmp.Visible = true;
            DataGridViewColumnTmp.ReadOnly = false;
            DataGridViewColumnTmp.DefaultCellStyle.Format = "F0";
            DataGridView01.SetBackColorToColumnGrid(
                            ref DataGridViewColumnTmp,
                            strColorGridTmp.colorZoneEditableSeule,
                            false);
            DataGridViewColumnTmp.Width = 45;
            DataGridViewColumnTmp.ToolTipText = ClassesDAO.ModelesBudgets01.szRenvContenuInfoBulleForColumnRegroupementRegles();
            DataGridViewColumnTmp.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Rank is left empty by both loads. Whatever the row holds is saved to trgRegRang, and
            // ReclasserPlanFacturationOnTrg runs over the temp rows during propagation.
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloRangNew", "Rang");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[12];
            DataGridViewColumnTmp.Visible = true;
            DataGridViewColumnTmp.ReadOnly = false;
            DataGridViewColumnTmp.DefaultCellStyle.Format = "F0";
            DataGridView01.SetBackColorToColumnGrid(
                            ref DataGridViewColumnTmp,
                            strColorGridTmp.colorZoneEditableSeule,
                            false);
            DataGridViewColumnTmp.Width = 45;
            DataGridViewColumnTmp.SortMode = DataGridViewColumnSortMode.NotSortable;

            // The non-renewable flag is stored as an integer. The loads turn it into a bool for
            // the check box, and the save turns it back.
            DataGridViewCheckBoxColumnTmp = new DataGridViewCheckBoxColumn();
            DataGridViewCheckBoxColumnTmp.HeaderText = "Non rec.";
            DataGridViewCheckBoxColumnTmp.Name = "coloNonReconductibleNew";
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add(DataGridViewCheckBoxColumnTmp);
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[13];
            DataGridViewColumnTmp.Visible = true;
            DataGridViewColumnTmp.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(
                            ref DataGridViewColumnTmp,
                            strColorGridTmp.colorZoneEditableSeule,
                            false);
            DataGridViewColumnTmp.Width = 55;
            DataGridViewColumnTmp.ToolTipText = ClassesDAO.ModelesBudgets01.szRenvContenuInfoBulleForColumnNonReconductibleRegles();

            // Column 14 carries the saved rule record number. Zero or empty marks a rule not yet
            // in Regles, and in that case the duplicate count in
            // RensStruMtPcentRegleMisLfaWithStruDatasValidDevis excludes nothing.
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloNoEnregReg", "NoEnregReg");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[14];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            // Column 15 holds the rule guid, which the save writes back to trgRegGuid unchanged.
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloGuidReg", "GuidReg");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[15];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            // Column 16 holds the category record number from the load. The two transfer methods
            // between grid and structure skip it, and the save leaves the link empty until
            // RensFieldTrgRegNoEnregCaf sets it again by code.
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloNoEnregCafNew", "NoEnregCafNew");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[16];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            // Columns 17 to 30 mirror columns 0 to 13 in the same order (Old index = New index +
            // 17). bLigneModifieeForReglePlanFactDataGrid compares each pair, so both blocks must
            // stay aligned. Column 31 holds the Old category record number and is filled only by
            // the loads.
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloCodeCategorieOld", "TypeOld");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[17];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloCodeCommentaireOld", "CtOld");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[18];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloLibelleRegleOld", "LibelléOld");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[19];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloDateRegleOld", "DateOld");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[20];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = false;

            DataGridViewCheckBoxColumnTmp = new DataGridViewCheckBoxColumn();
            DataGridViewCheckBoxColumnTmp.HeaderText = "%Old";
            DataGridViewCheckBoxColumnTmp.Name = "coloChkColonnePourcentageCOOld";
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add(DataGridViewCheckBoxColumnTmp);
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[21];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloMontantRegleOld", "MontantOld");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[22];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloCodeCompteOld", "CompteOld");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[23];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloCodeSectionAnalytiqueOld", "SectionOld");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[24];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloLibelleSectionAnalytiqueOld", "SectionOld");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[25];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloCodeStatistiqueOld", "StatistiqueOld");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[26];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloNumeroOrdreOld", "No ordre old");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[27];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = false;

            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloRegroupementOld", "RegrpOld");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[28];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloRangOld", "RangOld");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[29];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            DataGridViewCheckBoxColumnTmp = new DataGridViewCheckBoxColumn();
            DataGridViewCheckBoxColumnTmp.HeaderText = "Non rec.Old";
            DataGridViewCheckBoxColumnTmp.Name = "coloNonReconductibleOld";
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add(DataGridViewCheckBoxColumnTmp);
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[30];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloNoEnregCafOld", "NoEnregCaf");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[31];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            // Columns 32 to 35 keep the last accepted account, category, section code and section
            // label. The category, account and section handlers restore New from these when a
            // choice is refused. RemettreOldValuesOnStruReglePlanFact resets them from Old.
            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloCodeComptePcdt", "ComptePcdt");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[32];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloCodeCategoriePcdt", "TypePcdt");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[33];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloCodeSectionAnalytiquePcdt", "SectionPcdt");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[34];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

            strDatasValidDevisArg.grdDataGridReglesMission.Columns.Add("coloLibelleSectionAnalytiquePcdt", "SectionPcdt");
            DataGridViewColumnTmp = strDatasValidDevisArg.grdDataGridReglesMission.Columns[35];
            DataGridViewColumnTmp.Visible = false;
            DataGridViewColumnTmp.ReadOnly = true;

        }

        /// <summary>
        /// cafCodeCategorie is read through the trgRegNoEnregCaf link, not from
        /// trgRegCodeCategorie. A temp row therefore shows the code of the category record it is
        /// linked to.
        /// </summary>
        public string szRenvQryForTableauReglesMissionWithDmm(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        string szCodeApplicationArg)
        {
            var functionReturnValue = "";

            // Rows are filtered by user and application code, so several users or screens can
            // share TempRegles. The inner join drops temp rows with no category link.
            functionReturnValue =
                            "SELECT Trg01.*, Caf01.cafCodeCategorie FROM TempRegles As Trg01 " +
                            " Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Trg01.trgRegNoEnregCaf) " +
                            " Where trgNoPoste  = " +
                            ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.strArg.GetUserIdCoalaFrm(), false) +
                            " And trgCodeApplication = " +
                            ClassesDAO.Library.szRenvChaineSQL(szCodeApplicationArg, false) +
                            " Order By Trg01.trgRegMois, Trg01.trgRegNumeroOrdre, " +
                            "Trg01.trgRegCodeStatistique, Trg01.trgRegRang, Caf01.cafCodeCategorie";

            return functionReturnValue;
        }

        /// <summary>
        /// Rebuilds the grid from the TempRegles rows of the current user and the given application
        /// code. Recreating the columns also empties the grid, so every call starts from zero rows.
        /// It opens and closes its own connection, so callers must not rely on a connection staying
        /// open across it.
        /// </summary>
        private void ChargerTableauHistoriqueReglesMissionWithDmm(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg,
                        string szCodeApplicationArg)
        {
            Recordset RcdRegleMissionTmp = new Recordset();

            //* Creer les colonnes du tableau                    */
            CreeColonnesTableauMissionRegles(
                            ref strDatasValidDevisArg,
                            ref strGestionDevisArg);

            //* Ouvrir la table des options résultats            */
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                            strDatasValidDevisArg.strArg,
                            3,
                            ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            //* Ouvrir le recordset                              */
            string szQryTmp = szRenvQryForTableauReglesMissionWithDmm(ref strDatasValidDevisArg, szCodeApplicationArg);
            // The application code is a parameter, so the same method serves the first load
            // (szCodeApplicationTrgForCreer) and the reload after propagation
            // (szCodeApplicationTrgForSaisie).
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RcdRegleMissionTmp, szQryTmp, strDatasValidDevisArg.strArg);

            // When the query returns nothing, the grid keeps its fresh columns and stays empty.
            if (RcdRegleMissionTmp.RecordCount > 0)
            {
                // MoveFirst is called only when records exist. The loop then stops on EOF, adding
                // exactly one grid row per record.
                RcdRegleMissionTmp.MoveFirst();
                bool bQuitter = false;
                int i = 0;
                while (!bQuitter)
                {
                    if (!RcdRegleMissionTmp.EOF)
                    {
                        // Rows are added one per record, so index i equals the grid row. Columns
                        // 14 to 35 hold the key values and the copy used to detect edits.
                        strDatasValidDevisArg.grdDataGridReglesMission.Rows.Add();

                        string vszCodeCategorieTmp;
                        bool bChkPourcentageTmp;
                        double? vlfMontantTmp;
                        double? vlfPourcentageTmp;

                        // Amount and percentage are both read as nullable doubles, because which
                        // one is shown depends on the category and on the percentage value.
                        vlfMontantTmp = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(RcdRegleMissionTmp, "trgRegMontant");
                        vlfPourcentageTmp = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(RcdRegleMissionTmp, "trgRegPourcentage");
                        // The category code comes from the joined CategorieFamille row, so it
                        // always matches the record the row is linked to.
                        vszCodeCategorieTmp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "cafCodeCategorie");


                        // A percentage rule shows its percentage in the amount column and ticks
                        // the % box. A zero or null percentage falls back to the amount, even for
                        // a percentage category.
                        if (ClassesDAO.Missions03.bCategorieRegleFacturationPourcentage(vszCodeCategorieTmp) &&
                                        ClassesDAO.CopyLibrary.lfNullZero(vlfPourcentageTmp) != 0)
                        {
                            // Example: a percentage category with trgRegPourcentage 12.5 shows
                            // 12.5 with the box ticked. The same row with a null percentage and
                            // trgRegMontant 500 shows 500, unticked.
                            bChkPourcentageTmp = true;
                            vlfMontantTmp = vlfPourcentageTmp;
                        }
                        else
                        {
                            bChkPourcentageTmp = false;
                        }

                        // The Old columns (17 to 31) get the same values as the New ones, so a
                        // freshly loaded row is never seen as modified.
                        strDatasValidDevisArg.grdDataGridReglesMission[0, i].Value = vszCodeCategorieTmp;
                        // Comment code, label and date go in as read. The date keeps its date
                        // form, so column 3's "d" format applies to it.
                        strDatasValidDevisArg.grdDataGridReglesMission[1, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "trgRegCodeCommentaire");
                        strDatasValidDevisArg.grdDataGridReglesMission[2, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "trgRegLibelle");
                        strDatasValidDevisArg.grdDataGridReglesMission[3, i].Value = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(RcdRegleMissionTmp, "trgRegMois");

                        strDatasValidDevisArg.grdDataGridReglesMission[4, i].Value = bChkPourcentageTmp;
                        // The number is formatted with the currency's decimal count even when it
                        // is a percentage, so a percentage is shown with that many decimals.
                        strDatasValidDevisArg.grdDataGridReglesMission[5, i].Value = ClassesDAO.CopyLibrary.szNullVide(
                                        ClassesDAO.Library.vszFixWithDouble(
                                        vlfMontantTmp,
                                        ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(),
                                        true));
                        // Account, section code and section label come from the temp row itself,
                        // since TempRegles stores its own section label.
                        strDatasValidDevisArg.grdDataGridReglesMission[6, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "trgRegCompte");
                        strDatasValidDevisArg.grdDataGridReglesMission[7, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "trgRegCodeSectionAnalytique");
                        strDatasValidDevisArg.grdDataGridReglesMission[8, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "trgRegLibelleSectionAnalytique");
                        strDatasValidDevisArg.grdDataGridReglesMission[9, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "trgRegCodeStatistique");
                        // The order number stays an integer in the cell, and the "F0" format shows
                        // it without decimals.
                        strDatasValidDevisArg.grdDataGridReglesMission[10, i].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "trgRegNumeroOrdre");
                        strDatasValidDevisArg.grdDataGridReglesMission[11, i].Value = ClassesDAO.CopyLibrary.szNullVide(
                                        ClassesDAO.Library.vszFixWithInteger(
                                        ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "trgRegRegroupement")));
                        // The stored integer flag becomes the check box value.
                        strDatasValidDevisArg.grdDataGridReglesMission[13, i].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                        ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "trgRegRegleNonReconductible"));
                        // Column 12 (rank) is not filled from the table on load.
                        strDatasValidDevisArg.grdDataGridReglesMission[16, i].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "trgRegNoEnregCaf");
                        // Keys go into hidden columns 14 and 15. The save and the duplicate
                        // count's self-exclusion both read them.
                        strDatasValidDevisArg.grdDataGridReglesMission[14, i].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "trgRegNoEnreg");
                        strDatasValidDevisArg.grdDataGridReglesMission[15, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "trgRegGuid");
                        strDatasValidDevisArg.grdDataGridReglesMission[17, i].Value = vszCodeCategorieTmp;
                        strDatasValidDevisArg.grdDataGridReglesMission[18, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "trgRegCodeCommentaire");
                        strDatasValidDevisArg.grdDataGridReglesMission[19, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "trgRegLibelle");
                        strDatasValidDevisArg.grdDataGridReglesMission[20, i].Value = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(RcdRegleMissionTmp, "trgRegMois");
                        strDatasValidDevisArg.grdDataGridReglesMission[21, i].Value = bChkPourcentageTmp;
                        strDatasValidDevisArg.grdDataGridReglesMission[22, i].Value = ClassesDAO.CopyLibrary.szNullVide(
                                        ClassesDAO.Library.vszFixWithDouble(
                                        vlfMontantTmp,
                                        ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(),
                                        true));
                        strDatasValidDevisArg.grdDataGridReglesMission[23, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "trgRegCompte");
                        strDatasValidDevisArg.grdDataGridReglesMission[24, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "trgRegCodeSectionAnalytique");
                        strDatasValidDevisArg.grdDataGridReglesMission[25, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "trgRegLibelleSectionAnalytique");
                        strDatasValidDevisArg.grdDataGridReglesMission[26, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "trgRegCodeStatistique");
                        strDatasValidDevisArg.grdDataGridReglesMission[27, i].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "trgRegNumeroOrdre");
                        strDatasValidDevisArg.grdDataGridReglesMission[28, i].Value = ClassesDAO.CopyLibrary.szNullVide(
                                        ClassesDAO.Library.vszFixWithInteger(
                                        ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "trgRegRegroupement")));
                        strDatasValidDevisArg.grdDataGridReglesMission[30, i].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                        ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "trgRegRegleNonReconductible"));
                        strDatasValidDevisArg.grdDataGridReglesMission[31, i].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "trgRegNoEnregCaf");
                        // Pcdt starts equal to the loaded values, so a refused choice right after
                        // loading restores what was loaded.
                        strDatasValidDevisArg.grdDataGridReglesMission[32, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "trgRegCompte");
                        strDatasValidDevisArg.grdDataGridReglesMission[33, i].Value = vszCodeCategorieTmp;
                        strDatasValidDevisArg.grdDataGridReglesMission[34, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "trgRegCodeSectionAnalytique");
                        strDatasValidDevisArg.grdDataGridReglesMission[35, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "trgRegLibelleSectionAnalytique");

                        RcdRegleMissionTmp.MoveNext();
                        i += 1;
                    }
                    else
                    {
                        bQuitter = true;
                    }
                }
            }
            RcdRegleMissionTmp.Close();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Has procGICreerPlanFacturationWithDevisLMMission fill TempRegles for this user under
        /// szCodeApplicationTrgForCreer, starting from vlDmmNoEnreg. The arguments are the user id,
        /// the application code and the record number, in that order. bOpenCloseDatabaseArg lets a
        /// caller that already holds the connection skip the open and close here.
        /// </summary>
        public void RemplirTempReglesFactuWithDmmForPlanFacturation(
                        ref ConstantsTypes.StruArg strArgArg,
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg,
                        bool bOpenCloseDatabaseArg)
        {

            // The open and the close use strArgArg, the same argument the procedure call runs on.
            if (bOpenCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                                strArgArg,
                                3,
                                ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            }

            // Parameters are concatenated in order. The true flag on szRenvChaineSQL appends a
            // separator, and the last parameter has none.
            string szQrySqlTmp = "EXECUTE procGICreerPlanFacturationWithDevisLMMission ";
            szQrySqlTmp = szQrySqlTmp + ClassesDAO.Library.szRenvChaineSQL(strArgArg.GetUserIdCoalaFrm(), true);
            szQrySqlTmp = szQrySqlTmp + ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.szCodeApplicationTrgForCreer, true);
            szQrySqlTmp = szQrySqlTmp + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strDmm.vlDmmNoEnreg, false);

            // Nothing here reads back the rows the procedure wrote. The following load sees them
            // through its own query.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySqlTmp, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            if (bOpenCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
        }

        /// <summary>
        /// First load from the Dmm record. The procedure fills TempRegles and this helper opens and
        /// closes the connection around it, then the grid load opens and closes it again while
        /// reading TempRegles back under the same szCodeApplicationTrgForCreer.
        /// </summary>
        public void ChargerTableauHistoriqueReglesFactuWithDmm(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {

            //* Remplir la table temporaire avec les enregistrements de la table Regles
            RemplirTempReglesFactuWithDmmForPlanFacturation(
                            ref strDatasValidDevisArg.strArg,
                            ref strDatasValidDevisArg,
                            ref strGestionDevisArg,
                            true);

            //* Sélectionner les datas de la table temporaire
            ChargerTableauHistoriqueReglesMissionWithDmm(
                            ref strDatasValidDevisArg,
                            ref strGestionDevisArg,
                            strDatasValidDevisArg.szCodeApplicationTrgForCreer);
        }

        /// <summary>
        /// Builds the select that reads a mission's saved rules straight from Regles, with the
        /// category joined and the section label looked up through the entity folder.
        /// </summary>
        public string szRenvQryForTableauReglesMissionWithMis(int? vlNoEnregDosEntiteArg, int? vlNoEnregMisArg)
        {
            var functionReturnValue = "";

            // The section join is scoped to the entity folder, so the section label comes from
            // that folder's sections. A rule with no matching section still loads, with an empty
            // label.
            functionReturnValue =
                            "SELECT Reg01.*, Caf01.*, Sea01.* " +
                            " FROM Regles As Reg01 " +
                            " Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Reg01.regNoEnregCaf) " +
                            " Left Join SectionsAnalytiques As Sea01 On " +
                            "(Sea01.seaNoEnregDos = " +
                            ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregDosEntiteArg, false) +
                            " And Sea01.seaCodeSection = Reg01.regCodeSectionAnalytique) " +
                            " Where Reg01.regNoEnregMis  = " +
                            ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMisArg, false) +
                            " Order By Reg01.regMois, Reg01.regNumeroOrdre, Reg01.regCodeStatistique, " +
                            " Reg01.regRang, Caf01.cafCodeCategorie";

            return functionReturnValue;
        }

        /// <summary>
        /// Rebuilds the grid from the mission's saved Regles rows. No procedure runs and nothing is
        /// written to the database. The column layout and percentage rule are those of the
        /// TempRegles load, and only the date form and the source of the section label differ.
        /// </summary>
        public void ChargerTableauHistoriqueReglesFactuWithMis(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {

            Recordset RcdRegleMissionTmp = new Recordset();

            //* Creer les colonnes du tableau                    */
            CreeColonnesTableauMissionRegles(
                            ref strDatasValidDevisArg,
                            ref strGestionDevisArg);

            //* Ouvrir la table des options résultats            */
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                            strDatasValidDevisArg.strArg,
                            3,
                            ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            //* Ouvrir le recordset                              */
            string szQryTmp = szRenvQryForTableauReglesMissionWithMis(
                            strGestionDevisArg.strTablesMission.strDosEntite.vlDosNoEnreg,
                            strGestionDevisArg.strTablesMission.strMis.vlMisNoEnreg);
            // The entity folder and mission record numbers come from the mission tables already
            // held in strGestionDevisArg.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RcdRegleMissionTmp, szQryTmp, strDatasValidDevisArg.strArg);

            if (RcdRegleMissionTmp.RecordCount > 0)
            {
                RcdRegleMissionTmp.MoveFirst();
                bool bQuitter = false;
                int i = 0;
                while (!bQuitter)
                {
                    if (!RcdRegleMissionTmp.EOF)
                    {
                        strDatasValidDevisArg.grdDataGridReglesMission.Rows.Add();

                        string vszCodeCategorieTmp;
                        bool bChkPourcentageTmp;
                        double? vlfMontantTmp;
                        double? vlfPourcentageTmp;

                        // Amount and percentage come from regMontant and regPourcentage, and only
                        // one of them ends up in column 5.
                        vlfMontantTmp = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(RcdRegleMissionTmp, "regMontant");
                        vlfPourcentageTmp = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(RcdRegleMissionTmp, "regPourcentage");
                        vszCodeCategorieTmp = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "cafCodeCategorie");


                        // Same percentage choice as the TempRegles load: percentage category and a
                        // non-zero percentage tick the box and show the percentage.
                        if (ClassesDAO.Missions03.bCategorieRegleFacturationPourcentage(vszCodeCategorieTmp) &&
                                        ClassesDAO.CopyLibrary.lfNullZero(vlfPourcentageTmp) != 0)
                        {
                            bChkPourcentageTmp = true;
                            vlfMontantTmp = vlfPourcentageTmp;
                        }
                        else
                        {
                            bChkPourcentageTmp = false;
                        }

                        // Cells are filled in the same order and with the same readers as the
                        // TempRegles load, apart from the date and the section label.
                        strDatasValidDevisArg.grdDataGridReglesMission[0, i].Value = vszCodeCategorieTmp;
                        strDatasValidDevisArg.grdDataGridReglesMission[1, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "regCodeCommentaire");
                        strDatasValidDevisArg.grdDataGridReglesMission[2, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "regLibelle");
                        // Unlike the TempRegles load, the date is stored as a formatted string
                        // here. It is read back through vRenvoieDateWithStringWithObject.
                        strDatasValidDevisArg.grdDataGridReglesMission[3, i].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(
                                        ClassesDAO.LibraryBdd.vDateNullValueDbADODB(RcdRegleMissionTmp, "regMois"));

                        strDatasValidDevisArg.grdDataGridReglesMission[4, i].Value = bChkPourcentageTmp;
                        strDatasValidDevisArg.grdDataGridReglesMission[5, i].Value = ClassesDAO.CopyLibrary.szNullVide(
                                        ClassesDAO.Library.vszFixWithDouble(
                                        vlfMontantTmp,
                                        ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(),
                                        true));
                        strDatasValidDevisArg.grdDataGridReglesMission[6, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "regCompte");
                        strDatasValidDevisArg.grdDataGridReglesMission[7, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "regCodeSectionAnalytique");
                        strDatasValidDevisArg.grdDataGridReglesMission[8, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "seaLibelleSection");

                        strDatasValidDevisArg.grdDataGridReglesMission[9, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "regCodeStatistique");
                        strDatasValidDevisArg.grdDataGridReglesMission[10, i].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "regNumeroOrdre");
                        strDatasValidDevisArg.grdDataGridReglesMission[11, i].Value = ClassesDAO.CopyLibrary.szNullVide(
                                        ClassesDAO.Library.vszFixWithInteger(
                                        ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "regRegroupement")));
                        strDatasValidDevisArg.grdDataGridReglesMission[13, i].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                        ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "regRegleNonReconductible"));
                        // The record number, guid and category link are the saved Regles keys. The
                        // save writes the first two to trgRegNoEnreg and trgRegGuid in TempRegles.
                        strDatasValidDevisArg.grdDataGridReglesMission[16, i].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "regNoEnregCaf");
                        strDatasValidDevisArg.grdDataGridReglesMission[14, i].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "regNoEnreg");
                        strDatasValidDevisArg.grdDataGridReglesMission[15, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "regGuid");

                        strDatasValidDevisArg.grdDataGridReglesMission[17, i].Value = vszCodeCategorieTmp;
                        strDatasValidDevisArg.grdDataGridReglesMission[18, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "regCodeCommentaire");
                        strDatasValidDevisArg.grdDataGridReglesMission[19, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "regLibelle");
                        strDatasValidDevisArg.grdDataGridReglesMission[20, i].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(
                                        ClassesDAO.LibraryBdd.vDateNullValueDbADODB(RcdRegleMissionTmp, "regMois"));
                        strDatasValidDevisArg.grdDataGridReglesMission[21, i].Value = bChkPourcentageTmp;
                        strDatasValidDevisArg.grdDataGridReglesMission[22, i].Value = ClassesDAO.CopyLibrary.szNullVide(
                                        ClassesDAO.Library.vszFixWithDouble(
                                        vlfMontantTmp,
                                        ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(),
                                        true));
                        strDatasValidDevisArg.grdDataGridReglesMission[23, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "regCompte");
                        strDatasValidDevisArg.grdDataGridReglesMission[24, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "regCodeSectionAnalytique");
                        strDatasValidDevisArg.grdDataGridReglesMission[25, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "seaLibelleSection");

                        strDatasValidDevisArg.grdDataGridReglesMission[26, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "regCodeStatistique");
                        strDatasValidDevisArg.grdDataGridReglesMission[27, i].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "regNumeroOrdre");
                        strDatasValidDevisArg.grdDataGridReglesMission[28, i].Value = ClassesDAO.CopyLibrary.szNullVide(
                                        ClassesDAO.Library.vszFixWithInteger(
                                        ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "regRegroupement")));
                        strDatasValidDevisArg.grdDataGridReglesMission[30, i].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                        ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "regRegleNonReconductible"));
                        strDatasValidDevisArg.grdDataGridReglesMission[31, i].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdRegleMissionTmp, "regNoEnregCaf");
                        // The Pcdt cells start from the saved values, as in the TempRegles load.
                        strDatasValidDevisArg.grdDataGridReglesMission[32, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "regCompte");
                        strDatasValidDevisArg.grdDataGridReglesMission[33, i].Value = vszCodeCategorieTmp;
                        strDatasValidDevisArg.grdDataGridReglesMission[34, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "regCodeSectionAnalytique");
                        strDatasValidDevisArg.grdDataGridReglesMission[35, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(RcdRegleMissionTmp, "seaLibelleSection");

                        RcdRegleMissionTmp.MoveNext();
                        i += 1;
                    }
                    else
                    {
                        bQuitter = true;
                    }
                }
            }
            RcdRegleMissionTmp.Close();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Writes the shared line strOneLineReglePlanFact into one row. Cells 16 and 31 are left as
        /// they are, so the category record numbers from the load survive every write-back. The
        /// structure must describe this same row, normally because
        /// TransfertOneLineOnStruReglesFactuDataGrid has just read it.
        /// </summary>
        public void TransfertStruReglesFactuOnOneLineDataGrid(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        int lRowIndexArg)
        {
            //* Type et Libellé
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[0].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew;
            // Values are written as the structure holds them, with no formatting. Strings and
            // nullable numbers land in the cells as they are.
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[1].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCommentaireNew;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[2].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleRegleNew;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[3].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vDateRegleNew;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[4].Value = strDatasValidDevisArg.strOneLineReglePlanFact.bChkPourcentageNew;
            // Percentages are rounded to 2 decimals. Amounts use the currency's decimal count.
            if (strDatasValidDevisArg.strOneLineReglePlanFact.bChkPourcentageNew)
            {
                // Example: 12.3456 with % ticked becomes 12.35. As an amount in a currency with 0
                // decimals it becomes 12. The cell then holds a number, not the formatted text the
                // load put there.
                strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[5].Value = ClassesDAO.Library.vlfMoneyRounded(strDatasValidDevisArg.strOneLineReglePlanFact.vlfMontantNew, 2);
            }
            else
            {
                strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[5].Value =
                                ClassesDAO.Library.vlfMoneyRounded(
                                strDatasValidDevisArg.strOneLineReglePlanFact.vlfMontantNew,
                                ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
            }
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[6].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCompteNew;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[7].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiqueNew;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[8].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiqueNew;

            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[9].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeStatistiqueNew;
            // Rank is written here even though both loads leave it empty, so a rank set in the
            // structure reaches the grid and then the save.
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[10].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vlNumeroOrdreNew;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[11].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vlRegroupementNew;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[12].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vlRangNew;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[13].Value = strDatasValidDevisArg.strOneLineReglePlanFact.bChkNonRecondNew;

            // Keys 14 and 15 are written back unchanged from the structure, so the row keeps its
            // identity through every edit.
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[14].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vlNoEnregReg;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[15].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszGuidReg;

            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[17].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieOld;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[18].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCommentaireOld;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[19].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleRegleOld;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[20].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vDateRegleOld;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[21].Value = strDatasValidDevisArg.strOneLineReglePlanFact.bChkPourcentageOld;
            if (strDatasValidDevisArg.strOneLineReglePlanFact.bChkPourcentageNew)
            {
                strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[22].Value = ClassesDAO.Library.vlfMoneyRounded(strDatasValidDevisArg.strOneLineReglePlanFact.vlfMontantOld, 2);
            }
            else
            {
                strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[22].Value =
                                ClassesDAO.Library.vlfMoneyRounded(
                                strDatasValidDevisArg.strOneLineReglePlanFact.vlfMontantOld,
                                ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
            }
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[23].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCompteOld;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[24].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiqueOld;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[25].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiqueOld;

            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[26].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeStatistiqueOld;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[27].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vlNumeroOrdreOld;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[28].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vlRegroupementOld;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[29].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vlRangOld;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[30].Value = strDatasValidDevisArg.strOneLineReglePlanFact.bChkNonRecondOld;

            // The Pcdt cells are refreshed, so the next handler that reads this row sees the last
            // accepted account, category and section.
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[32].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeComptePcdt;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[33].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategoriePcdt;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[34].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiquePcdt;
            strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg].Cells[35].Value = strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiquePcdt;

        }

        /// <summary>
        /// This reads one grid row into the structure. Empty cells become null through the helper
        /// conversions, so later comparisons treat empty and null alike.
        /// </summary>
        public void TransfertOneLineOnStruReglesFactuDataGrid(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruOneLineReglePlanFact strOneLineReglePlanFactArg,
                        int lRowIndexArg)
        {
            // Reads any row into any line structure passed in. The propagation loops and the save
            // use it with a scratch structure, so the shared current line is not overwritten.
            DataGridViewRow DataGridViewTmp;

            // Rows[lRowIndexArg] throws when the index is outside the grid, so callers must pass
            // an existing row index.
            DataGridViewTmp = strDatasValidDevisArg.grdDataGridReglesMission.Rows[lRowIndexArg];

            //* Type et Libellé
            strOneLineReglePlanFactArg.vszCodeCategorieNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[0].Value, true);
            strOneLineReglePlanFactArg.vszCodeCommentaireNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[1].Value, true);
            strOneLineReglePlanFactArg.vszLibelleRegleNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[2].Value, true);
            // The date reader takes the cell in whatever form the loaders or the write-back left
            // it, a date value or formatted text.
            strOneLineReglePlanFactArg.vDateRegleNew = ClassesDAO.Library.vRenvoieDateWithStringWithObject(
                            DataGridViewTmp.Cells[3].Value);
            strOneLineReglePlanFactArg.bChkPourcentageNew = ClassesDAO.Library.bReadOnDataGridViewCell(
                            DataGridViewTmp.Cells[4].Value);
            // The amount cell is normalised for the decimal separator before parsing, because it
            // may hold typed text or a number.
            strOneLineReglePlanFactArg.vlfMontantNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                            ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(DataGridViewTmp.Cells[5].Value), true, true);
            strOneLineReglePlanFactArg.vszCodeCompteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[6].Value, true);
            strOneLineReglePlanFactArg.vszCodeSectionAnalytiqueNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[7].Value, true);
            strOneLineReglePlanFactArg.vszLibelleSectionAnalytiqueNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[8].Value, true);

            strOneLineReglePlanFactArg.vszCodeStatistiqueNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[9].Value, true);
            // Numeric cells pass through a string first, so a cell holding an int, formatted text
            // or nothing is read the same way.
            strOneLineReglePlanFactArg.vlNumeroOrdreNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                            ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[10].Value), true);
            strOneLineReglePlanFactArg.vlRegroupementNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                            ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[11].Value), true);
            strOneLineReglePlanFactArg.vlRangNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                            ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[12].Value), true);
            strOneLineReglePlanFactArg.bChkNonRecondNew = ClassesDAO.Library.bReadOnDataGridViewCell(
                            DataGridViewTmp.Cells[13].Value);

            // The rule record number is read back as an integer. Zero or null marks a rule not yet
            // saved in Regles.
            strOneLineReglePlanFactArg.vlNoEnregReg = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                            ClassesDAO.Library.vszRenvoieVariantChaineWithObject(DataGridViewTmp.Cells[14].Value), true);
            strOneLineReglePlanFactArg.vszGuidReg = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[15].Value, true);

            // Old cells use the same readers as the New ones, so matching cells give matching
            // fields.
            strOneLineReglePlanFactArg.vszCodeCategorieOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[17].Value, true);
            strOneLineReglePlanFactArg.vszCodeCommentaireOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[18].Value, true);
            strOneLineReglePlanFactArg.vszLibelleRegleOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[19].Value, true);
            strOneLineReglePlanFactArg.vDateRegleOld = ClassesDAO.Library.vRenvoieDateWithStringWithObject(
                            DataGridViewTmp.Cells[20].Value);
            strOneLineReglePlanFactArg.bChkPourcentageOld = ClassesDAO.Library.bReadOnDataGridViewCell(
                            DataGridViewTmp.Cells[21].Value);
            // Only the Old amount is rounded on read, with the precision chosen by its own Old
            // flag. The New amount keeps what was typed, so a typed amount with more decimals than
            // the Old copy counts as a change.
            if (strOneLineReglePlanFactArg.bChkPourcentageOld)
            {
                strOneLineReglePlanFactArg.vlfMontantOld = ClassesDAO.Library.vlfMoneyRounded(
                                ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(DataGridViewTmp.Cells[22].Value), true, true),
                                2);
            }
            else
            {
                strOneLineReglePlanFactArg.vlfMontantOld = ClassesDAO.Library.vlfMoneyRounded(
                                ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                                ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(DataGridViewTmp.Cells[22].Value), true, true),
                                ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
            }
            strOneLineReglePlanFactArg.vszCodeCompteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[23].Value, true);
            strOneLineReglePlanFactArg.vszCodeSectionAnalytiqueOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[24].Value, true);
            strOneLineReglePlanFactArg.vszLibelleSectionAnalytiqueOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[25].Value, true);

            strOneLineReglePlanFactArg.vszCodeStatistiqueOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[26].Value, true);
            strOneLineReglePlanFactArg.vlNumeroOrdreOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                            ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[27].Value), true);
            strOneLineReglePlanFactArg.vlRegroupementOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                            ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[28].Value), true);
            strOneLineReglePlanFactArg.vlRangOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                            ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[29].Value), true);
            strOneLineReglePlanFactArg.bChkNonRecondOld = ClassesDAO.Library.bReadOnDataGridViewCell(
                            DataGridViewTmp.Cells[30].Value);

            // The Pcdt cells are read too, so the handlers can fall back on them when a library or
            // form refuses a choice.
            strOneLineReglePlanFactArg.vszCodeComptePcdt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[32].Value, true);
            strOneLineReglePlanFactArg.vszCodeCategoriePcdt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[33].Value, true);
            strOneLineReglePlanFactArg.vszCodeSectionAnalytiquePcdt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[34].Value, true);
            strOneLineReglePlanFactArg.vszLibelleSectionAnalytiquePcdt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(
                            DataGridViewTmp.Cells[35].Value, true);

        }

        /// <summary>
        /// This resets New to Old. The Pcdt values also take the Old values, so later cancels
        /// return to the loaded state.
        /// </summary>
        public void RemettreOldValuesOnStruReglePlanFact(ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg)
        {
            //* Remettre les valeurs Old on New dans la structure
            strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieOld;
            // All fourteen editable fields are reset, and the keys vlNoEnregReg and vszGuidReg are
            // not touched. Callers then write the structure back with
            // TransfertStruReglesFactuOnOneLineDataGrid to undo the row on screen.
            strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCommentaireNew = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCommentaireOld;
            strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleRegleNew = strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleRegleOld;
            strDatasValidDevisArg.strOneLineReglePlanFact.vDateRegleNew = strDatasValidDevisArg.strOneLineReglePlanFact.vDateRegleOld;
            strDatasValidDevisArg.strOneLineReglePlanFact.bChkPourcentageNew = strDatasValidDevisArg.strOneLineReglePlanFact.bChkPourcentageOld;
            strDatasValidDevisArg.strOneLineReglePlanFact.vlfMontantNew = strDatasValidDevisArg.strOneLineReglePlanFact.vlfMontantOld;
            strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCompteNew = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCompteOld;
            strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiqueNew = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiqueOld;
            strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiqueNew = strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiqueOld;
            strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeStatistiqueNew = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeStatistiqueOld;
            strDatasValidDevisArg.strOneLineReglePlanFact.vlNumeroOrdreNew = strDatasValidDevisArg.strOneLineReglePlanFact.vlNumeroOrdreOld;
            strDatasValidDevisArg.strOneLineReglePlanFact.vlRegroupementNew = strDatasValidDevisArg.strOneLineReglePlanFact.vlRegroupementOld;
            strDatasValidDevisArg.strOneLineReglePlanFact.vlRangNew = strDatasValidDevisArg.strOneLineReglePlanFact.vlRangOld;
            strDatasValidDevisArg.strOneLineReglePlanFact.bChkNonRecondNew = strDatasValidDevisArg.strOneLineReglePlanFact.bChkNonRecondOld;
            strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeComptePcdt = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCompteOld;
            strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategoriePcdt = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieOld;
            strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiquePcdt = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiqueOld;
            strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiquePcdt = strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiqueOld;
        }

        /// <summary>
        /// Every field is compared with null folded to empty, zero or false. A cell cleared from 0
        /// to empty is therefore not a change.
        /// </summary>
        public bool bLigneModifieeForReglePlanFactDataGrid(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg)
        {
            // Only the shared strOneLineReglePlanFact is read, so this must follow
            // TransfertOneLineOnStruReglesFactuDataGrid into that same field. All fourteen New/Old
            // pairs are tested with no early exit, and keys and Pcdt values play no part. Example:
            // New amount 100 against Old null compares 100 with 0, so the row counts as modified.
            bool functionReturnValue = false;

            functionReturnValue = false;
            // Strings compare after szNullVide, so null and an empty string are equal. Otherwise
            // the comparison is exact, including case and spaces.
            if (ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew) !=
                            ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieOld))
            {
                functionReturnValue = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCommentaireNew) !=
                            ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCommentaireOld))
            {
                functionReturnValue = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleRegleNew) !=
                            ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleRegleOld))
            {
                functionReturnValue = true;
            }
            if (ClassesDAO.CopyLibrary.iCompDateNull(
                            strDatasValidDevisArg.strOneLineReglePlanFact.vDateRegleNew,
                            strDatasValidDevisArg.strOneLineReglePlanFact.vDateRegleOld) != 0)
            {
                functionReturnValue = true;
            }
            if (ClassesDAO.Library.bNullBoolean(strDatasValidDevisArg.strOneLineReglePlanFact.bChkPourcentageNew) !=
                            ClassesDAO.Library.bNullBoolean(strDatasValidDevisArg.strOneLineReglePlanFact.bChkPourcentageOld))
            {
                functionReturnValue = true;
            }
            // Amounts compare as doubles after lfNullZero, so 100 and 100.0 are equal but 100 and
            // 100.001 are not.
            if (ClassesDAO.CopyLibrary.lfNullZero(strDatasValidDevisArg.strOneLineReglePlanFact.vlfMontantNew) !=
                            ClassesDAO.CopyLibrary.lfNullZero(strDatasValidDevisArg.strOneLineReglePlanFact.vlfMontantOld))
            {
                functionReturnValue = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCompteNew) !=
                            ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCompteOld))
            {
                functionReturnValue = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiqueNew) !=
                            ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiqueOld))
            {
                functionReturnValue = true;
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiqueNew) !=
                            ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiqueOld))
            {
                functionReturnValue = true;
            }


            if (ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeStatistiqueNew) !=
                            ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeStatistiqueOld))
            {
                functionReturnValue = true;
            }
            // Integer fields compare after lNullZero, so an empty rank and a rank of 0 are the
            // same.
            if (ClassesDAO.CopyLibrary.lNullZero(strDatasValidDevisArg.strOneLineReglePlanFact.vlNumeroOrdreNew) !=
                            ClassesDAO.CopyLibrary.lNullZero(strDatasValidDevisArg.strOneLineReglePlanFact.vlNumeroOrdreOld))
            {
                functionReturnValue = true;
            }
            if (ClassesDAO.CopyLibrary.lNullZero(strDatasValidDevisArg.strOneLineReglePlanFact.vlRegroupementNew) !=
                            ClassesDAO.CopyLibrary.lNullZero(strDatasValidDevisArg.strOneLineReglePlanFact.vlRegroupementOld))
            {
                functionReturnValue = true;
            }
            if (ClassesDAO.CopyLibrary.lNullZero(strDatasValidDevisArg.strOneLineReglePlanFact.vlRangNew) !=
                            ClassesDAO.CopyLibrary.lNullZero(strDatasValidDevisArg.strOneLineReglePlanFact.vlRangOld))
            {
                functionReturnValue = true;
            }
            if (ClassesDAO.Library.bNullBoolean(strDatasValidDevisArg.strOneLineReglePlanFact.bChkNonRecondNew) !=
                            ClassesDAO.Library.bNullBoolean(strDatasValidDevisArg.strOneLineReglePlanFact.bChkNonRecondOld))
            {
                functionReturnValue = true;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Checks the 20-character limit on a statistic code, with null counted as empty. Example:
        /// a 21-character code reports the message through DialogMess with bDialogMessArg and
        /// returns false, while 20 characters pass.
        /// </summary>
        public bool bTesterLenghtCodeStatistiqueForLfaModReg(string szCodeStatistiqueArg, bool bDialogMessArg)
        {
            bool functionReturnValue = false;
            string szMessTmp;

            functionReturnValue = true;
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeStatistiqueArg)) > 20)
            {
                szMessTmp = "Le nombre de caractères du code statistique ne peut être supérieur à 20 (colonne " +
                                ClassesDAO.Library.szEntourerChaineWithApostrophes("Code statistique") + ").";
                ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessTmp, "");
                functionReturnValue = false;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Only category PR is tested. Example: -150 fails and leaves 150 in the structure. Zero,
        /// null and positive values pass unchanged, as does every other category.
        /// </summary>
        public bool bTesterMontantReglePRFacturation(
                        ref ConstantsTypes.StruMtPcentRegleMisLfa strMtPcentRegleMisLfaArg,
                        bool bDialogMessArg)
        {
            bool functionReturnValue = false;

            functionReturnValue = true;
            // For category "PR", a negative amount fails and is flipped to positive in the
            // structure. The caller then writes the corrected value back.
            if (strMtPcentRegleMisLfaArg.szCatRegleLine == "PR")
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strMtPcentRegleMisLfaArg.vlfMontantEurosOrPourcentageLine) < 0)
                {
                    functionReturnValue = false;
                    strMtPcentRegleMisLfaArg.vlfMontantEurosOrPourcentageLine =
                                    strMtPcentRegleMisLfaArg.vlfMontantEurosOrPourcentageLine * -1;
                }
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Reports whether the line's amount has more precision than the currency allows, and
        /// leaves the structure as it is. Example: with 0 currency decimals, an amount category and
        /// 12.4, rounding gives 12 and the result is true. With 2 decimals the test does not run
        /// and the result is false. Callers then write the line through
        /// TransfertStruReglesFactuOnOneLineDataGrid, which stores the amount rounded.
        /// </summary>
        public bool bTesterMontantRegleFacturationRounded(
                        ref ConstantsTypes.StruMtPcentRegleMisLfa strMtPcentRegleMisLfaArg)
        {
            bool bMontantRoundingTmp = false;

            // Rounding is only checked when the currency does not use 2 decimals, and only for
            // amount categories. True means the stored value differs from its rounded form.
            if (ClassesDAO.Library.lRenvNbreDecimalesForMonnaie() != 2)
            {

                if (!ClassesDAO.Missions03.bCategorieRegleFacturationPourcentage(strMtPcentRegleMisLfaArg.szCatRegleLine))
                {
                    //* Saisie d'un montant en roundé
                    double? vlfMontantRoundedTmp = ClassesDAO.Library.vlfMoneyRounded(
                                    strMtPcentRegleMisLfaArg.vlfMontantEurosOrPourcentageLine,
                                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
                    if (ClassesDAO.CopyLibrary.lfNullZero(strMtPcentRegleMisLfaArg.vlfMontantEurosOrPourcentageLine) !=
                                    ClassesDAO.CopyLibrary.lfNullZero(vlfMontantRoundedTmp))
                    {
                        bMontantRoundingTmp = true;
                    }
                }
            }
            return bMontantRoundingTmp;
        }

        /// <summary>
        /// Runs two checks in order and stops at the first failure, setting lNoZoneInError to the
        /// column to refocus. First come the % box and the amount against the category, then a
        /// count of other rules of the same category in the same month. The count reads the table
        /// named in szTableNameRechReglesIdent with the where clause prepared by the caller.
        /// </summary>
        public bool bTesterMontantPourcentageRegleFacturation(
                        ref ConstantsTypes.StruMtPcentRegleMisLfa strMtPcentRegleMisLfaArg,
                        bool bDialogMessArg)
        {
            bool functionReturnValue = false;
            string szMessTmp;

            string vszAliasRechReglesIdentTmp;
            int lCptRegleFactuDateTmp = 0;
            string szQryTmp;
            string szMessOuEtreTmp;

            functionReturnValue = true;
            // This tail is shared by the percentage and the amount messages, both pointing at the
            // 'Montant ou %' column.
            szMessOuEtreTmp = " doit être renseigné dans la colonne '";
            szMessOuEtreTmp = szMessOuEtreTmp + "Montant ou %'.";

            //* Tester champ pourcentage
            if (functionReturnValue)
            {
                // When % is ticked, the category must accept a percentage and the value must not
                // be zero. Without %, a zero amount fails for any category listed below, unless
                // this is a mission model.
                if (ClassesDAO.Library.bNullBoolean(strMtPcentRegleMisLfaArg.bChkPourcentageLine))
                {
                    // Example: % ticked on a category outside the percentage list fails on column
                    // 4, with a message listing the allowed categories.
                    if (!ClassesDAO.Missions03.bCategorieRegleFacturationPourcentage(strMtPcentRegleMisLfaArg.szCatRegleLine))
                    {
                        szMessTmp = "Si la case '%' est cochée, la ";
                        szMessTmp = szMessTmp + "catégorie de la règle doit être égale à " +
                                        ClassesDAO.ModelesBudgets01.szRenvListeCategReglesWithPourcentageForMess(false) + ".";
                        ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessTmp, "");
                        functionReturnValue = false;
                        strMtPcentRegleMisLfaArg.lNoZoneInError = strMtPcentRegleMisLfaArg.lNoZoneChkPourcentage;
                    }
                    else if (ClassesDAO.CopyLibrary.lfNullZero(strMtPcentRegleMisLfaArg.vlfMontantEurosOrPourcentageLine) == 0)
                    {
                        // Example: % ticked on an allowed category with 0 or nothing in column 5
                        // also fails on column 4.
                        szMessTmp = "Si la case '%' est cochée, alors ";
                        szMessTmp = szMessTmp + "le pourcentage" + szMessOuEtreTmp;
                        ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessTmp, "");
                        functionReturnValue = false;
                        strMtPcentRegleMisLfaArg.lNoZoneInError = strMtPcentRegleMisLfaArg.lNoZoneChkPourcentage;
                    }
                }
                else if (ClassesDAO.CopyLibrary.lfNullZero(strMtPcentRegleMisLfaArg.vlfMontantEurosOrPourcentageLine) == 0)
                {
                    // Without %, only a zero or empty amount reaches this switch. Any non-zero
                    // amount passes the first check.
                    bool bPeutEtreNul = false;
                    bool bPeutPasEtreNul = false;
                    // Both flags lead to the same failure below. The switch only marks which codes
                    // belong to the list.
                    switch (strMtPcentRegleMisLfaArg.szCatRegleLine)
                    {
                        case "FO":
                            bPeutPasEtreNul = true;
                            break;
                        case "AC":
                            bPeutPasEtreNul = true;
                            break;
                        case "ACBU":
                            bPeutPasEtreNul = true;
                            break;
                        case "ACLI":
                            bPeutPasEtreNul = true;
                            break;
                        case "ACFO":
                            bPeutPasEtreNul = true;
                            break;
                        case "CO":
                            bPeutEtreNul = true;
                            break;
                        case "RC":
                            bPeutEtreNul = true;
                            break;
                        case "RF":
                            bPeutEtreNul = true;
                            break;
                        case "PR":
                            bPeutPasEtreNul = true;
                            break;
                    }

                    // Categories outside the list never fail on a zero amount, and mission models
                    // skip this check entirely.
                    if (!strMtPcentRegleMisLfaArg.bModeleMission)
                    {
                        if (bPeutEtreNul || bPeutPasEtreNul)
                        {
                            szMessTmp = "Le montant" + szMessOuEtreTmp;
                            ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessTmp, "");
                            functionReturnValue = false;
                            strMtPcentRegleMisLfaArg.lNoZoneInError = strMtPcentRegleMisLfaArg.lNoZoneMontantEuros;
                        }
                    }
                }
            }

            //* Tester pour une même catégorie, il peut avoir 2 règles donc le mois de la facturation 1 ou 2
            if (functionReturnValue)
            {
                // The count excludes the listed categories, so it can only be non-zero for other
                // codes. Those may then have only one rule per month and mission.
                vszAliasRechReglesIdentTmp = "NbreReg001";
                strMtPcentRegleMisLfaArg.szAliasRechReglesIdent = vszAliasRechReglesIdentTmp;
                // The assembled query reads: Select count(*) As NbreReg001 From <table> Inner Join
                // CategorieFamille On (cafNoEnreg = <link field>) <where clause> And
                // cafCodeCategorie Not In (<listed codes>) And cafCodeCategorie = <line category>.
                // The where clause is appended directly after the join, so it must begin with
                // Where.
                szQryTmp = "Select count(*) As " + vszAliasRechReglesIdentTmp;
                szQryTmp = szQryTmp + " From " + strMtPcentRegleMisLfaArg.szTableNameRechReglesIdent;
                szQryTmp = szQryTmp + " Inner Join CategorieFamille On (cafNoEnreg = ";
                szQryTmp = szQryTmp + strMtPcentRegleMisLfaArg.szFieldNameNoEnregCaf + ")";
                szQryTmp = szQryTmp + strMtPcentRegleMisLfaArg.szQryWhereRechReglesIdent;
                szQryTmp = szQryTmp + " And cafCodeCategorie Not In (";
                szQryTmp = szQryTmp + ClassesDAO.Library.szRenvChaineSQL("FO", true);
                szQryTmp = szQryTmp + ClassesDAO.Library.szRenvChaineSQL("CO", true);
                szQryTmp = szQryTmp + ClassesDAO.Library.szRenvChaineSQL("RC", true);
                szQryTmp = szQryTmp + ClassesDAO.Library.szRenvChaineSQL("RF", true);
                szQryTmp = szQryTmp + ClassesDAO.Library.szRenvChaineSQL("AC", true);
                szQryTmp = szQryTmp + ClassesDAO.Library.szRenvChaineSQL("ACBU", true);
                szQryTmp = szQryTmp + ClassesDAO.Library.szRenvChaineSQL("ACLI", true);
                szQryTmp = szQryTmp + ClassesDAO.Library.szRenvChaineSQL("ACFO", false);
                szQryTmp = szQryTmp + ")";
                szQryTmp = szQryTmp + " And cafCodeCategorie = ";
                szQryTmp = szQryTmp + ClassesDAO.Library.szRenvChaineSQL(strMtPcentRegleMisLfaArg.szCatRegleLine, false);

                // This opens and closes its own connection, so callers must not rely on a
                // connection staying open across this call.
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                                strMtPcentRegleMisLfaArg.strArg,
                                3,
                                ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                // The count comes back in lCptRegleFactuDateTmp under the alias just built.
                ClassesDAO.RechEnregTables.bRechCountEnregInTable(
                                strMtPcentRegleMisLfaArg.strArg,
                                szQryTmp,
                                vszAliasRechReglesIdentTmp,
                                ref lCptRegleFactuDateTmp);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMtPcentRegleMisLfaArg.strArg.strTbaSql);

                // Example: a line of category X dated 31 Mar, in a mission that already has
                // another saved X rule dated 31 Mar, counts 1 and fails on the category column.
                if (lCptRegleFactuDateTmp > 0)
                {
                    szMessTmp = "Impossible d'avoir deux règles de type '";
                    szMessTmp = szMessTmp + strMtPcentRegleMisLfaArg.szCatRegleLine;
                    szMessTmp = szMessTmp + "' sur un même mois.";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMessTmp, "");
                    functionReturnValue = false;
                    strMtPcentRegleMisLfaArg.lNoZoneInError = strMtPcentRegleMisLfaArg.lNoZoneCategorie;
                }
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Fills the amount and percentage check structure from the current line. bModeleMission is
        /// false from here, so the zero-amount rule applies to every listed category. The zone
        /// numbers 4, 5 and 0 are the grid columns of the % box, the amount and the category.
        /// </summary>
        private void RensStruMtPcentRegleMisLfaWithStruDatasValidDevis(
                        ref ConstantsTypes.StruMtPcentRegleMisLfa strMtPcentRegleMisLfaArg,
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            string szRequeteTmp;

            strMtPcentRegleMisLfaArg.Initialize();

            //* Argument
            strMtPcentRegleMisLfaArg.strArg = strDatasValidDevisArg.strArg;

            //* Variant
            strMtPcentRegleMisLfaArg.bModeleMission = false;
            strMtPcentRegleMisLfaArg.bChkPourcentageLine = strDatasValidDevisArg.strOneLineReglePlanFact.bChkPourcentageNew;
            strMtPcentRegleMisLfaArg.szCatRegleLine = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew;
            strMtPcentRegleMisLfaArg.vlfMontantEurosOrPourcentageLine = strDatasValidDevisArg.strOneLineReglePlanFact.vlfMontantNew;

            //* Le numéro des zones de saisie de la ligne courante du tableau
            strMtPcentRegleMisLfaArg.lNoZoneChkPourcentage = 4;
            strMtPcentRegleMisLfaArg.lNoZoneMontantEuros = 5;
            strMtPcentRegleMisLfaArg.lNoZoneCategorie = 0;

            //* Définitions pour contrôler si la règle liée du lfa existe déjà pour un même mois (parfois 2 règles possibles)
            strMtPcentRegleMisLfaArg.szTableNameRechReglesIdent = "Regles";
            strMtPcentRegleMisLfaArg.szFieldNameNoEnregCaf = "regNoEnregCaf";
            //** Quand mode ajout du plan de facturation.
            //** Attention: dans la requête, il bien être fait une concaténation si ça bouge.
            //*** Where regNoEnregMis = X And regNoEnreg <> RangRegleActuel And regMois = A
            szRequeteTmp = " Where regNoEnregMis = ";
            szRequeteTmp = szRequeteTmp + ClassesDAO.Library.szRenvNbreSQLInteger(
                            strGestionDevisArg.strTablesMission.strMis.vlMisNoEnreg, false);
            // A rule already saved excludes itself from the duplicate count. A new rule (record
            // number 0 or null) excludes nothing.
            if (ClassesDAO.CopyLibrary.lNullZero(strDatasValidDevisArg.strOneLineReglePlanFact.vlNoEnregReg) != 0)
            {
                szRequeteTmp = szRequeteTmp + " And regNoEnreg <> ";
                szRequeteTmp = szRequeteTmp + ClassesDAO.Library.szRenvNbreSQLInteger(
                                strDatasValidDevisArg.strOneLineReglePlanFact.vlNoEnregReg, false);
            }
            szRequeteTmp = szRequeteTmp + " And regMois = ";
            szRequeteTmp = szRequeteTmp + ClassesDAO.Library.szRenvDateSQLSqlSrvr(strDatasValidDevisArg.strOneLineReglePlanFact.vDateRegleNew, false);

            strMtPcentRegleMisLfaArg.szQryWhereRechReglesIdent = szRequeteTmp;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure. lNoZoneInError gets the column to
        /// refocus.
        /// </summary>
        private bool bTesterDatasOneLineReglePlanFact(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg,
                        int lRowIndexArg)
        {
            // Checks the current line in this order: category, label, date, percentage and amount
            // with the duplicate count, mandatory account, then analytic section. It reads only
            // strOneLineReglePlanFact, so the caller fills it from the row first, and each failure
            // shows its own message.
            bool functionReturnValue = false;

            // The section-check structure is filled before any test runs, from the line as it
            // stands. Only the last check uses it.
            ConstantsTypes.StruValidationSectAna strValidationSectAnaTmp = new ConstantsTypes.StruValidationSectAna(ArgumentsDAO, ClassesDAO);

            //*******************************************************
            strValidationSectAnaTmp.Initialize();
            strValidationSectAnaTmp.strArg = strDatasValidDevisArg.strArg;
            //* Pour la recherche du compte ou de la section,
            //* c'est toujours l'entité mère qui est cherchée.
            strValidationSectAnaTmp.szCodeEntite = strGestionDevisArg.strTablesMission.strDosEntite.vszDosCodeDossier;
            strValidationSectAnaTmp.szCodeCompte = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCompteNew;
            strValidationSectAnaTmp.szCodeSectionAnalytique = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiqueNew;
            strValidationSectAnaTmp.szLibelleSectionAnalytique = strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiqueNew;
            strValidationSectAnaTmp.vMoisRegle = strDatasValidDevisArg.strOneLineReglePlanFact.vDateRegleNew;
            //*******************************************************

            functionReturnValue = true;
            if (functionReturnValue)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew) == "")
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Renseigner la catégorie ou le type.", "");
                    functionReturnValue = false;
                    strDatasValidDevisArg.strModifLigPriberelDet.lNoZoneInError = 0;
                }
            }

            if (functionReturnValue)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleRegleNew) == "")
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Renseigner le libellé.", "");
                    functionReturnValue = false;
                    strDatasValidDevisArg.strModifLigPriberelDet.lNoZoneInError = 2;
                }
            }

            if (functionReturnValue)
            {
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strDatasValidDevisArg.strOneLineReglePlanFact.vDateRegleNew))
                {
                    ClassesDAO.CopyLibrary.DialogMess(
                                    true,
                                    "Renseigner la date de la règle de facturation.", "");
                    functionReturnValue = false;
                    strDatasValidDevisArg.strModifLigPriberelDet.lNoZoneInError = 3;
                }
            }

            if (functionReturnValue)
            {
                ConstantsTypes.StruMtPcentRegleMisLfa strMtPcentRegleMisLfaTmp = new ConstantsTypes.StruMtPcentRegleMisLfa(ArgumentsDAO, ClassesDAO);

                RensStruMtPcentRegleMisLfaWithStruDatasValidDevis(
                                ref strMtPcentRegleMisLfaTmp,
                                ref strDatasValidDevisArg,
                                ref strGestionDevisArg);

                // The check shows its own dialog and reports the failing column in the temporary
                // structure. That column is then copied into the line's error zone.
                if (!bTesterMontantPourcentageRegleFacturation(
                                ref strMtPcentRegleMisLfaTmp,
                                true))
                {
                    functionReturnValue = false;
                    strDatasValidDevisArg.strModifLigPriberelDet.lNoZoneInError =
                                    strMtPcentRegleMisLfaTmp.lNoZoneInError;
                }
            }

            if (functionReturnValue)
            {
                //* Tester obligation compte
                functionReturnValue = Comptes01.bTesterCompteObligatoireOnRegleFacturation(
                                strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCompteNew,
                                strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew,
                                true);
                if (!functionReturnValue)
                {
                    strDatasValidDevisArg.strModifLigPriberelDet.lNoZoneInError = 0;
                }
            }

            if (functionReturnValue)
            {
                //* Tester obligation section analytique
                functionReturnValue = Comptes01.bTesterSectionAnalytiqueOnRegleFacturation(
                                ref strValidationSectAnaTmp,
                                true,
                                true);
                if (!functionReturnValue)
                {
                    if (strDatasValidDevisArg.bColumnCodeSectAnaVisible)
                    {
                        strDatasValidDevisArg.strModifLigPriberelDet.lNoZoneInError = 7;
                    }
                    else
                    {
                        strDatasValidDevisArg.strModifLigPriberelDet.lNoZoneInError = 8;
                    }
                }
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Sets the account and its restore point together, so an accepted account becomes the
        /// value that a later refusal falls back to.
        /// </summary>
        private void SetRensCodeCompteNewAndPcdt(
                        ref ConstantsTypes.StruOneLineReglePlanFact strOneLineReglePlanFactArg,
                        string szCompteArg)
        {
            strOneLineReglePlanFactArg.vszCodeCompteNew = szCompteArg;
            strOneLineReglePlanFactArg.vszCodeComptePcdt = szCompteArg;
        }

        /// <summary>
        /// The section code and label counterpart of SetRensCodeCompteNewAndPcdt: both become New
        /// and restore point at once.
        /// </summary>
        private void SetRensCodeSectionAnalytiqueNewAndPcdt(
                        ref ConstantsTypes.StruOneLineReglePlanFact strOneLineReglePlanFactArg,
                        string szCodeSectionAnalytiqueArg,
                        string szLibelleSectionAnalytiqueArg)
        {
            strOneLineReglePlanFactArg.vszCodeSectionAnalytiqueNew = szCodeSectionAnalytiqueArg;
            strOneLineReglePlanFactArg.vszCodeSectionAnalytiquePcdt = szCodeSectionAnalytiqueArg;
            strOneLineReglePlanFactArg.vszLibelleSectionAnalytiqueNew = szLibelleSectionAnalytiqueArg;
            strOneLineReglePlanFactArg.vszLibelleSectionAnalytiquePcdt = szLibelleSectionAnalytiqueArg;
        }

        /// <summary>
        /// Replaces the caller's structure with a new one before filling it, so the value passed in
        /// is not used. The library receives both the entered (New) and the last accepted (Pcdt)
        /// values for category, account and section. It also gets the entity code, billing group,
        /// clsDatasExeCpt01 and the section entry mode.
        /// </summary>
        private void RensStruCatRegleMisLfaWithStruDatasValidDevis(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg,
                        ref ConstantsTypes.StruCatRegleMisLfa strCatRegleMisLfaArg,
                        ConstantsTypes.EnumCodeSectionAnalytiqueSaisie enumCodeSectionAnalytiqueSaisieArg)
        {

            strCatRegleMisLfaArg = new ConstantsTypes.StruCatRegleMisLfa(ArgumentsDAO, ClassesDAO);
            strCatRegleMisLfaArg.Initialize();
            strCatRegleMisLfaArg.strArg = strDatasValidDevisArg.strArg;

            //* Catégories Factu Mission Entite
            strCatRegleMisLfaArg.szCatRegleNew = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew;
            strCatRegleMisLfaArg.szCatReglePcdt = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategoriePcdt;
            strCatRegleMisLfaArg.szCodeEntite = strGestionDevisArg.strTablesMission.strDosEntite.vszDosCodeDossier;
            strCatRegleMisLfaArg.szCodeGroupe = strDatasValidDevisArg.szCodeGroupeFacturationDbc;
            strCatRegleMisLfaArg.szLibelleCategorieSaisi = strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleRegleNew;
            strCatRegleMisLfaArg.szCodeCompteSaisi = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCompteNew;
            strCatRegleMisLfaArg.szCodeComptePcdt = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeComptePcdt;
            strCatRegleMisLfaArg.szCodeSectionAnalytiqueSaisi = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiqueNew;
            strCatRegleMisLfaArg.szLibelleSectionAnalytiqueSaisi = strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiqueNew;
            strCatRegleMisLfaArg.szCodeSectionAnalytiquePcdt = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiquePcdt;
            strCatRegleMisLfaArg.szLibelleSectionAnalytiquePcdt = strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiquePcdt;

            strCatRegleMisLfaArg.clsDatasExeCpt01 = strDatasValidDevisArg.clsDatasExeCpt01;
            strCatRegleMisLfaArg.enumCodeSectionAnalytiqueSaisie = enumCodeSectionAnalytiqueSaisieArg;

        }

        /// <summary>
        /// Runs after a new category has been accepted. It clears % when the category does not
        /// allow it, sends the line to ApresChgtCategorieRegleMisLfa, and takes back the label,
        /// account, section and order number the library returns. It then makes the new category
        /// the restore point, runs the rounding test and writes the row.
        /// </summary>
        private void ApresModifCodeTypeCategorieRegleFacturation(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg,
                        int lRowIndexArg,
                        int lColumnIndexArg)
        {

            // A category that cannot take a percentage clears the % box before the library is
            // called, so the library sees a consistent line.
            if (!(ClassesDAO.Missions03.bCategorieRegleFacturationPourcentage(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew)))
            {
                strDatasValidDevisArg.strOneLineReglePlanFact.bChkPourcentageNew = false;
                TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);
            }

            ConstantsTypes.StruCatRegleMisLfa strCatRegleMisLfaTmp = new ConstantsTypes.StruCatRegleMisLfa(ArgumentsDAO, ClassesDAO);

            //* Renseigner la structure d'envoi vers la librairie
            RensStruCatRegleMisLfaWithStruDatasValidDevis(
                            ref strDatasValidDevisArg,
                            ref strGestionDevisArg,
                            ref strCatRegleMisLfaTmp,
                            ConstantsTypes.EnumCodeSectionAnalytiqueSaisie.NonDefini);

            //* Appel librairie commune
            ClassesDAO.Missions03.ApresChgtCategorieRegleMisLfa(ref strCatRegleMisLfaTmp);

            //* Reprise structure retour
            strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleRegleNew = strCatRegleMisLfaTmp.szLibelleCategorieRetour;
            // The returned account becomes both New and Pcdt. The returned section only replaces
            // New, so the section restore point keeps its earlier value.
            SetRensCodeCompteNewAndPcdt(ref strDatasValidDevisArg.strOneLineReglePlanFact, strCatRegleMisLfaTmp.szCodeCompteRetour);
            strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiqueNew = strCatRegleMisLfaTmp.szCodeSectionAnalytiqueRetour;
            strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiqueNew = strCatRegleMisLfaTmp.szLibelleSectionAnalytiqueRetour;

            // The order number returned by the library replaces what was in column 10.
            strDatasValidDevisArg.strOneLineReglePlanFact.vlNumeroOrdreNew = strCatRegleMisLfaTmp.vlNumeroOrdreRetour;


            // The new category becomes the previous one, so a later cancel of the category returns
            // to this value.
            strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategoriePcdt = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew;
            ConstantsTypes.StruMtPcentRegleMisLfa strMtPcentRegleMisLfaTmp = new ConstantsTypes.StruMtPcentRegleMisLfa(ArgumentsDAO, ClassesDAO);
            RensStruMtPcentRegleMisLfaWithStruDatasValidDevis(
                            ref strMtPcentRegleMisLfaTmp,
                            ref strDatasValidDevisArg,
                            ref strGestionDevisArg);
            // The rounding test runs with the new category, so switching to an amount category can
            // trigger it on a value typed earlier.
            if (bTesterMontantRegleFacturationRounded(ref strMtPcentRegleMisLfaTmp))
            {
                strDatasValidDevisArg.strOneLineReglePlanFact.vlfMontantNew = strMtPcentRegleMisLfaTmp.vlfMontantEurosOrPourcentageLine;
            }

            TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);

        }

        /// <summary>
        /// Handles an edit in column 7 (code) or 8 (label), and enumCodeSectionAnalytiqueSaisieArg
        /// tells the library which one. If the code changed and the library refused it, the last
        /// accepted pair comes back. If it accepted it, the returned pair becomes both New and
        /// restore point. A label-only change is rolled back to the restore point, and when neither
        /// flag is set the row stays as typed.
        /// </summary>
        private void CellValidatedSectionAnalytiqueForDevisLMRegles(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg,
                        int lRowIndexArg,
                        int lColumnIndexArg,
                        ConstantsTypes.EnumCodeSectionAnalytiqueSaisie enumCodeSectionAnalytiqueSaisieArg)
        {

            ConstantsTypes.StruCatRegleMisLfa strCatRegleMisLfaTmp = new ConstantsTypes.StruCatRegleMisLfa(ArgumentsDAO, ClassesDAO);

            //* Renseigner la structure d'envoi vers la librairie
            RensStruCatRegleMisLfaWithStruDatasValidDevis(
                            ref strDatasValidDevisArg,
                            ref strGestionDevisArg,
                            ref strCatRegleMisLfaTmp,
                            enumCodeSectionAnalytiqueSaisieArg);

            //** Appel librairie
            Comptes01.AfterCellValidatedSectionAnalytiqueOnGrid(ref strCatRegleMisLfaTmp);

            //** Propager la modif dans la cellule active du tableau
            if (strCatRegleMisLfaTmp.bModificationCodeOnCell)
            {
                // When the entry is refused, the last accepted section is restored.
                if (!strCatRegleMisLfaTmp.bValiderOk)
                {
                    //*** Valeurs en et out identiques
                    strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiqueNew = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiquePcdt;
                    strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiqueNew = strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiquePcdt;
                }
                else
                {
                    //*** Reprise structure retour
                    SetRensCodeSectionAnalytiqueNewAndPcdt(
                                    ref strDatasValidDevisArg.strOneLineReglePlanFact,
                                    strCatRegleMisLfaTmp.szCodeSectionAnalytiqueRetour,
                                    strCatRegleMisLfaTmp.szLibelleSectionAnalytiqueRetour);
                    strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiqueNew = strCatRegleMisLfaTmp.szCodeSectionAnalytiqueRetour;
                    strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiqueNew = strCatRegleMisLfaTmp.szLibelleSectionAnalytiqueRetour;
                }
                TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);

            }
            else if (strCatRegleMisLfaTmp.bModificationLibelleOnCell)
            {
                strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiqueNew = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiquePcdt;
                strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiqueNew = strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiquePcdt;
                TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);
            }

        }

        /// <summary>
        /// Handles an edit in column 6. A refused account returns to its restore point. An accepted
        /// one becomes New and Pcdt and also brings the library's section into New only. When only
        /// bModificationLibelleOnCell is set, the account is rolled back.
        /// </summary>
        private void CellValidatedCompteForDevisLMRegles(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg,
                        int lRowIndexArg,
                        int lColumnIndexArg)
        {

            ConstantsTypes.StruCatRegleMisLfa strCatRegleMisLfaTmp = new ConstantsTypes.StruCatRegleMisLfa(ArgumentsDAO, ClassesDAO);

            //* Renseigner la structure d'envoi vers la librairie
            RensStruCatRegleMisLfaWithStruDatasValidDevis(
                            ref strDatasValidDevisArg,
                            ref strGestionDevisArg,
                            ref strCatRegleMisLfaTmp,
                            ConstantsTypes.EnumCodeSectionAnalytiqueSaisie.NonDefini);

            //** Appel librairie
            Comptes01.AfterCellValidatedCompteOnGrid(ref strCatRegleMisLfaTmp);

            //** Propager la modif dans la cellule active du tableau
            if (strCatRegleMisLfaTmp.bModificationCodeOnCell)
            {
                if (!strCatRegleMisLfaTmp.bValiderOk)
                {
                    strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCompteNew = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeComptePcdt;
                }
                else
                {
                    //*** Reprise structure retour
                    SetRensCodeCompteNewAndPcdt(ref strDatasValidDevisArg.strOneLineReglePlanFact, strCatRegleMisLfaTmp.szCodeCompteRetour);
                    strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiqueNew = strCatRegleMisLfaTmp.szCodeSectionAnalytiqueRetour;
                    strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiqueNew = strCatRegleMisLfaTmp.szLibelleSectionAnalytiqueRetour;
                }
                TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);

            }
            else if (strCatRegleMisLfaTmp.bModificationLibelleOnCell)
            {
                strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCompteNew = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeComptePcdt;
                TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);
            }

        }

        /// <summary>
        /// Resolves the category either from what was typed in column 0 (bCellValidatedArg true) or
        /// through the category list form (false). The chooser gets the screen's filter and
        /// activation flags, the last accepted category and the entered text. When it reports no
        /// change on the cell, nothing is written back.
        /// </summary>
        private void CellValidatedCodeCategorieForDevisLMRegles(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg,
                        int lRowIndexArg,
                        int lColumnIndexArg,
                        bool bCellValidatedArg)
        {
            BillingDAO.ProduitsCategorie.ClsChoixCategorie02 clsChoixCategorie02Tmp = new BillingDAO.ProduitsCategorie.ClsChoixCategorie02(ArgumentsDAO, ClassesDAO);

            clsChoixCategorie02Tmp.clsChoixCategorie03Frm.RazElementsForResultat();

            clsChoixCategorie02Tmp.clsChoixCategorie03Frm.gEnumOrderByChoixCategorieFamilleVpdFrm =
                            ConstantsTypes.EnumOrderByChoixCategorieFamille.WithCode;
            clsChoixCategorie02Tmp.clsChoixCategorie03Frm.gEnumChoixCategorieFamilleVpdFrm =
                            ConstantsTypes.EnumChoixCategorieFamille.ForRegleMission;
            clsChoixCategorie02Tmp.clsChoixCategorie03Frm.gEnumCodeCategorieFamilleSaisieVpdFrm =
                            ConstantsTypes.EnumCodeCategorieFamilleSaisie.CodeLibelle;
            clsChoixCategorie02Tmp.clsChoixCategorie03Frm.gStrFiltrePrcp01 = strDatasValidDevisArg.strFiltrePrcp01;
            clsChoixCategorie02Tmp.clsChoixCategorie03Frm.gbWithCategorieNullVpdFrm = false;
            clsChoixCategorie02Tmp.clsChoixCategorie03Frm.gbLibelleDeBaseVpdFrm = true;
            clsChoixCategorie02Tmp.clsChoixCategorie03Frm.gbFactActPrevActivationVpdFrm =
                            strDatasValidDevisArg.bFactActPrevActivation;
            clsChoixCategorie02Tmp.clsChoixCategorie03Frm.gbReglesACRABULIActivationVpdFrm =
                            strDatasValidDevisArg.bReglesACRABULIActivation;
            clsChoixCategorie02Tmp.clsChoixCategorie03Frm.gbCategorieObligatoireVpdFrm = true;

            clsChoixCategorie02Tmp.gszCodeOrLibelleCategoriePcdt = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategoriePcdt;
            clsChoixCategorie02Tmp.gszCodeOrLibelleCategorieSaisi = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew;

            if (bCellValidatedArg)
            {
                clsChoixCategorie02Tmp.AfterCellValidatedLibelleCategorieOnGrid();
            }
            else
            {
                clsChoixCategorie02Tmp.AppelFormForListeCategorie();
            }

            //* Propager la modif dans la cellule active du tableau
            if (clsChoixCategorie02Tmp.gbModificationCodeOnCell)
            {
                // A refused choice restores the previous category and returns before the side
                // effects below run.
                if (!clsChoixCategorie02Tmp.gbValiderResFrm)
                {
                    strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategoriePcdt;
                    TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);
                    return;
                }

                // The code comes from the chooser's result, not from the typed text, so column 0
                // ends up with the code the chooser resolved.
                strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew = clsChoixCategorie02Tmp.clsChoixCategorie01Frm.strCaf.vszCafCodeCategorie;
                ApresModifCodeTypeCategorieRegleFacturation(ref strDatasValidDevisArg, ref strGestionDevisArg, lRowIndexArg, lColumnIndexArg);
                DataGridView01.SetEndEditToDataGridView(ref strDatasValidDevisArg.grdDataGridReglesMission);

            }

        }

        /// <summary>
        /// Entry point after a cell is validated. The row is read into the shared line, and a row
        /// equal to its Old copy stops here, so the handlers below only see changed rows. Columns 1
        /// to 3 and 9 onward need no follow-up and are accepted as typed.
        /// </summary>
        public void dtgViewForDevisLMReglesCellValidated01(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg,
                        int lRowIndexArg,
                        int lColumnIndexArg)
        {
            bool bContinueTmp = true;

            // Cells are first read into the shared line structure. Nothing runs for a row whose
            // values still equal its Old copy.
            TransfertOneLineOnStruReglesFactuDataGrid(ref strDatasValidDevisArg, ref strDatasValidDevisArg.strOneLineReglePlanFact, lRowIndexArg);
            if (bLigneModifieeForReglePlanFactDataGrid(ref strDatasValidDevisArg))
            {

                //* Toutes les colonnes n'ont pas lieu d'être modifiables
                if (!bModifReglePlanFactDataGridPossible(ref strDatasValidDevisArg))
                {
                    RemettreOldValuesOnStruReglePlanFact(ref strDatasValidDevisArg);
                    TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);
                    bContinueTmp = false;
                }

            }
            else
            {
                bContinueTmp = false;
            }

            if (bContinueTmp)
            {
                switch (lColumnIndexArg)
                {
                    // Column 0 goes through the category chooser in typed-entry mode.
                    case 0:
                        //* Type Catégorie
                        CellValidatedCodeCategorieForDevisLMRegles(ref strDatasValidDevisArg, ref strGestionDevisArg, lRowIndexArg, lColumnIndexArg, true);
                        break;
                    case 1:
                        //* Code commentaire
                        break;
                    case 2:
                        //* Libellé
                        break;
                    case 3:
                        //* Date
                        break;
                    // The PR sign correction and the rounding test run in turn on one structure,
                    // so a negative PR amount is first flipped and then checked for rounding. Each
                    // one that fires writes the row back.
                    case 5:
                        //** Montant Ou % 
                        ConstantsTypes.StruMtPcentRegleMisLfa strMtPcentRegleMisLfaTmp = new ConstantsTypes.StruMtPcentRegleMisLfa(ArgumentsDAO, ClassesDAO);
                        RensStruMtPcentRegleMisLfaWithStruDatasValidDevis(
                                        ref strMtPcentRegleMisLfaTmp,
                                        ref strDatasValidDevisArg,
                                        ref strGestionDevisArg);
                        if (!bTesterMontantReglePRFacturation(
                                        ref strMtPcentRegleMisLfaTmp,
                                        false))
                        {
                            strDatasValidDevisArg.strOneLineReglePlanFact.vlfMontantNew = strMtPcentRegleMisLfaTmp.vlfMontantEurosOrPourcentageLine;
                            TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);
                        }

                        if (bTesterMontantRegleFacturationRounded(ref strMtPcentRegleMisLfaTmp))
                        {
                            strDatasValidDevisArg.strOneLineReglePlanFact.vlfMontantNew = strMtPcentRegleMisLfaTmp.vlfMontantEurosOrPourcentageLine;
                            TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);
                        }
                        break;
                    // Ticking % on a category that does not accept percentages unticks it again.
                    case 4:
                        //** Case % 
                        if (!ClassesDAO.Missions03.bCategorieRegleFacturationPourcentage(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew))
                        {
                            if (strDatasValidDevisArg.strOneLineReglePlanFact.bChkPourcentageNew)
                            {
                                //** Décocher la case, preuve saisie de la catégorie
                                strDatasValidDevisArg.strOneLineReglePlanFact.bChkPourcentageNew = false;
                                TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);
                            }
                        }
                        break;
                    case 6:
                        //* Code compte
                        CellValidatedCompteForDevisLMRegles(ref strDatasValidDevisArg, ref strGestionDevisArg, lRowIndexArg, lColumnIndexArg);
                        break;
                    // Columns 7 and 8 share one handler, and the entry mode says whether the code
                    // or the label was typed.
                    case 7:
                        //* Code section analytique
                        CellValidatedSectionAnalytiqueForDevisLMRegles(ref strDatasValidDevisArg, ref strGestionDevisArg, lRowIndexArg, lColumnIndexArg, ConstantsTypes.EnumCodeSectionAnalytiqueSaisie.CodeLibelle);
                        break;
                    case 8:
                        //* Libelle section analytique
                        CellValidatedSectionAnalytiqueForDevisLMRegles(ref strDatasValidDevisArg, ref strGestionDevisArg, lRowIndexArg, lColumnIndexArg, ConstantsTypes.EnumCodeSectionAnalytiqueSaisie.Libelle);
                        break;
                    default:
                        //* Par défaut
                        break;
                }
            }
        }

        /// <summary>
        /// Validates one row, but only when it differs from its Old copy. An unchanged row returns
        /// true with no check or message. Afterwards strOneLineReglePlanFact holds this row.
        /// </summary>
        public bool bTesterOneLineForReglePlanFactDataGrid(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg,
                        int lRowIndexArg)
        {
            bool functionReturnValue = false;
            bool bLigneModifieeTmp = false;

            functionReturnValue = true;
            TransfertOneLineOnStruReglesFactuDataGrid(ref strDatasValidDevisArg, ref strDatasValidDevisArg.strOneLineReglePlanFact, lRowIndexArg);
            if (bLigneModifieeForReglePlanFactDataGrid(ref strDatasValidDevisArg))
            {
                bLigneModifieeTmp = true;
            }

            if (bLigneModifieeTmp)
            {
                functionReturnValue = bTesterDatasOneLineReglePlanFact(ref strDatasValidDevisArg, ref strGestionDevisArg, lRowIndexArg);
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Returns true without looking at the line, so every caller goes on with the edit.
        /// </summary>
        public bool bModifReglePlanFactDataGridPossible(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg)
        {
            bool functionReturnValue = false;

            //* Pour l'instant c'est OK pour toutes les cellules
            functionReturnValue = true;

            return functionReturnValue;
        }

        /// <summary>
        /// Copies the given statistic code into column 9 of every row whose category equals the
        /// shared current line's, the current row included. Only the New cell changes, so each
        /// touched row then differs from its Old copy and counts as modified the next time it is
        /// read.
        /// </summary>
        public void PropagerLibelleCodeStatistiqueFacturationOnDataGrid(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruOneLineReglePlanFact strOneLineReglePlanFactArg)
        {

            // Only rows with the same category as the current line get the value. An empty value
            // propagates nothing.
            ConstantsTypes.StruOneLineReglePlanFact strOneLineReglePlanFactTmp = new ConstantsTypes.StruOneLineReglePlanFact();

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strOneLineReglePlanFactArg.vszCodeStatistiqueNew)) > 0)
            {
                for (int i = 0; i <= strDatasValidDevisArg.grdDataGridReglesMission.Rows.Count - 1; i++)
                {

                    // lNoEnregLigne is overwritten by the loop and is left on the last row
                    // afterwards.
                    strDatasValidDevisArg.lNoEnregLigne = i;
                    // The scratch structure is used for reading, so the shared current line keeps
                    // the category being matched.
                    TransfertOneLineOnStruReglesFactuDataGrid(ref strDatasValidDevisArg, ref strOneLineReglePlanFactTmp, strDatasValidDevisArg.lNoEnregLigne);
                    if (ClassesDAO.CopyLibrary.szNullVide(strOneLineReglePlanFactTmp.vszCodeCategorieNew) ==
                                    ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew))
                    {
                        // The grid indexer takes column first, then row.
                        strDatasValidDevisArg.grdDataGridReglesMission[9, strDatasValidDevisArg.lNoEnregLigne].Value =
                                        strOneLineReglePlanFactArg.vszCodeStatistiqueNew;
                    }
                }
            }

        }

        /// <summary>
        /// Same pattern as the statistic propagation, for the label in column 2. Nothing happens
        /// when the label is empty, and every row of the current category gets it otherwise.
        /// </summary>
        public void PropagerLibelleRegleFacturationOnDataGrid(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruOneLineReglePlanFact strOneLineReglePlanFactArg)
        {
            ConstantsTypes.StruOneLineReglePlanFact strOneLineReglePlanFactTmp = new ConstantsTypes.StruOneLineReglePlanFact();

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strOneLineReglePlanFactArg.vszLibelleRegleNew)) > 0)
            {
                for (int i = 0; i <= strDatasValidDevisArg.grdDataGridReglesMission.Rows.Count - 1; i++)
                {

                    strDatasValidDevisArg.lNoEnregLigne = i;
                    TransfertOneLineOnStruReglesFactuDataGrid(ref strDatasValidDevisArg, ref strOneLineReglePlanFactTmp, strDatasValidDevisArg.lNoEnregLigne);
                    if (ClassesDAO.CopyLibrary.szNullVide(strOneLineReglePlanFactTmp.vszCodeCategorieNew) ==
                                    ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew))
                    {
                        strDatasValidDevisArg.grdDataGridReglesMission[2, strDatasValidDevisArg.lNoEnregLigne].Value = strOneLineReglePlanFactArg.vszLibelleRegleNew;
                    }
                }
            }

        }

        /// <summary>
        /// Same pattern for the account and section in columns 6 to 8. Only the account is tested
        /// for emptiness. The section code and label are copied as they are, even when empty, so
        /// all rows of the category end up with the same section.
        /// </summary>
        public void PropagerCompteSectionAnalytiqueRegleFacturationOnDataGrid(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruOneLineReglePlanFact strOneLineReglePlanFactArg)
        {
            ConstantsTypes.StruOneLineReglePlanFact strOneLineReglePlanFactTmp = new ConstantsTypes.StruOneLineReglePlanFact();

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strOneLineReglePlanFactArg.vszCodeCompteNew)) > 0)
            {
                for (int i = 0; i <= strDatasValidDevisArg.grdDataGridReglesMission.Rows.Count - 1; i++)
                {
                    strDatasValidDevisArg.lNoEnregLigne = i;
                    TransfertOneLineOnStruReglesFactuDataGrid(ref strDatasValidDevisArg, ref strOneLineReglePlanFactTmp, strDatasValidDevisArg.lNoEnregLigne);
                    if (ClassesDAO.CopyLibrary.szNullVide(strOneLineReglePlanFactTmp.vszCodeCategorieNew) ==
                                    ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew))
                    {
                        strDatasValidDevisArg.grdDataGridReglesMission[6, strDatasValidDevisArg.lNoEnregLigne].Value = strOneLineReglePlanFactArg.vszCodeCompteNew;
                        strDatasValidDevisArg.grdDataGridReglesMission[7, strDatasValidDevisArg.lNoEnregLigne].Value = strOneLineReglePlanFactArg.vszCodeSectionAnalytiqueNew;
                        strDatasValidDevisArg.grdDataGridReglesMission[8, strDatasValidDevisArg.lNoEnregLigne].Value = strOneLineReglePlanFactArg.vszLibelleSectionAnalytiqueNew;
                    }
                }
            }

        }

        /// <summary>
        /// Opens the label choice form for the entity folder. Option 1 spreads the current label
        /// over all rows of the category, option 3 puts the form's label on this row only, and
        /// option 2 does both. Options 2 and 3 do nothing when the form returns an empty label.
        /// </summary>
        private void AppelChoixLibelleForRegleFacturation(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg,
                        int lRowIndexArg)
        {
            BillingDAO.Forms.FrmValidationDevisLM03 frmValidationDevisLM03Tmp = new BillingDAO.Forms.FrmValidationDevisLM03(ArgumentsDAO, ClassesDAO);

            frmValidationDevisLM03Tmp.gvlNoEnregDosEntiteFrm = strGestionDevisArg.strTablesMission.strDosEntite.vlDosNoEnreg;


            // ShowDialog blocks until the form closes, and gbValider decides whether any option is
            // applied.
            frmValidationDevisLM03Tmp.ShowDialog();
            if (frmValidationDevisLM03Tmp.gbValider)
            {
                switch (frmValidationDevisLM03Tmp.glOptionChoisie)
                {
                    case 1:
                        //* Propagation du libellé
                        PropagerLibelleRegleFacturationOnDataGrid(ref strDatasValidDevisArg, ref strDatasValidDevisArg.strOneLineReglePlanFact);
                        break;
                    case 3:
                        //* Propagation du libelle
                        if (ClassesDAO.CopyLibrary.szNullVide(frmValidationDevisLM03Tmp.gszLibelleCommentaireLibelleFrm) != "")
                        {
                            strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleRegleNew = frmValidationDevisLM03Tmp.gszLibelleCommentaireLibelleFrm;
                            TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);
                            DataGridView01.SetEndEditToDataGridView(ref strDatasValidDevisArg.grdDataGridReglesMission);
                        }
                        break;
                    case 2:
                        //* Sélection du libelle et propagation sur la catégorie
                        if (ClassesDAO.CopyLibrary.szNullVide(frmValidationDevisLM03Tmp.gszLibelleCommentaireLibelleFrm) != "")
                        {
                            strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleRegleNew = frmValidationDevisLM03Tmp.gszLibelleCommentaireLibelleFrm;
                            TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);
                            DataGridView01.SetEndEditToDataGridView(ref strDatasValidDevisArg.grdDataGridReglesMission);
                            PropagerLibelleRegleFacturationOnDataGrid(ref strDatasValidDevisArg, ref strDatasValidDevisArg.strOneLineReglePlanFact);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the account and section form, but only when the line has a category. Option 1
        /// spreads the current account and section, option 3 puts the form's values on this row,
        /// and option 2 does both. In options 2 and 3 the account becomes the restore point, while
        /// the section only replaces New.
        /// </summary>
        private void AppelChoixCompteSectionAnalytiqueRegleFacturation(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg,
                        int lRowIndexArg)
        {
            BillingDAO.Forms.FrmValidationDevisLM04 frmValidationDevisLM04Tmp = new BillingDAO.Forms.FrmValidationDevisLM04(ArgumentsDAO, ClassesDAO);

            int iTypeChoixCompteTmp = 0;
            bool bCatRegleNonTrouveeTmp = false;
            // With no category on the line, the account form is not shown at all.
            if (ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew) != "")
            {
                Comptes01.RechTypeChoixCompteWithCategorieRegle(
                                strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew,
                                ref iTypeChoixCompteTmp,
                                ref bCatRegleNonTrouveeTmp);

                // The form starts from the line's current account and section, the entity code,
                // the choice type found for the category, and a section entry mode derived from
                // whether column 7 is visible.
                frmValidationDevisLM04Tmp.gszCodeCompteVpdFrm = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCompteNew;
                frmValidationDevisLM04Tmp.gszCodeSectionAnalytiqueVpdFrm = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiqueNew;
                frmValidationDevisLM04Tmp.gszLibelleSectionAnalytiqueVpdFrm = strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiqueNew;
                frmValidationDevisLM04Tmp.gszCodeEntiteVpdFrm = strGestionDevisArg.strTablesMission.strDosEntite.vszDosCodeDossier;
                frmValidationDevisLM04Tmp.gClsDatasExeCpt01 = strDatasValidDevisArg.clsDatasExeCpt01;
                frmValidationDevisLM04Tmp.giTypeChoixCompteVpdFrm = iTypeChoixCompteTmp;
                frmValidationDevisLM04Tmp.gEnumCodeSectionAnalytiqueSaisieVpdFrm =
                                ClassesDAO.ModelesBudgets01.enumCodeSectionAnalytiqueSaisieWithBoolean(strDatasValidDevisArg.bColumnCodeSectAnaVisible);

                frmValidationDevisLM04Tmp.ShowDialog();
                if (frmValidationDevisLM04Tmp.gbValiderResFrm)
                {
                    switch (frmValidationDevisLM04Tmp.glOptionChoisieRetour)
                    {
                        case 1:
                            //* Propagation du compte
                            PropagerCompteSectionAnalytiqueRegleFacturationOnDataGrid(ref strDatasValidDevisArg, ref strDatasValidDevisArg.strOneLineReglePlanFact);
                            break;
                        case 3:
                            //* Propagation du compte
                            SetRensCodeCompteNewAndPcdt(ref strDatasValidDevisArg.strOneLineReglePlanFact, frmValidationDevisLM04Tmp.gszCodeCompteRetour);
                            strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiqueNew = frmValidationDevisLM04Tmp.gszCodeSectionAnalytiqueRetour;
                            strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiqueNew = frmValidationDevisLM04Tmp.gszLibelleSectionAnalytiqueRetour;
                            TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);
                            DataGridView01.SetEndEditToDataGridView(ref strDatasValidDevisArg.grdDataGridReglesMission);
                            break;
                        case 2:
                            //* Sélection du code et lib et propagation du compte et code et lib section sur la catégorie
                            SetRensCodeCompteNewAndPcdt(ref strDatasValidDevisArg.strOneLineReglePlanFact, frmValidationDevisLM04Tmp.gszCodeCompteRetour);
                            strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeSectionAnalytiqueNew = frmValidationDevisLM04Tmp.gszCodeSectionAnalytiqueRetour;
                            strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleSectionAnalytiqueNew = frmValidationDevisLM04Tmp.gszLibelleSectionAnalytiqueRetour;
                            TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);
                            DataGridView01.SetEndEditToDataGridView(ref strDatasValidDevisArg.grdDataGridReglesMission);
                            PropagerCompteSectionAnalytiqueRegleFacturationOnDataGrid(ref strDatasValidDevisArg, ref strDatasValidDevisArg.strOneLineReglePlanFact);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the statistic code form. Option 1 spreads the current code, option 2 sets this row
        /// only, and option 3 sets it and spreads it. This is the reverse of the label and account
        /// forms, where 3 is the single-row choice. Options 2 and 3 take the form's code even when
        /// it is empty.
        /// </summary>
        private void AppelChoixCodeStatistiqueForRegleFacturation(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg,
                        int lRowIndexArg)
        {
            BillingDAO.Forms.FrmValidationDevisLM05 frmValidationDevisLM05Tmp = new BillingDAO.Forms.FrmValidationDevisLM05(ArgumentsDAO, ClassesDAO);
            frmValidationDevisLM05Tmp.ShowDialog();

            if (frmValidationDevisLM05Tmp.gbValider)
            {
                switch (frmValidationDevisLM05Tmp.glOptionChoisie)
                {
                    case 1:
                        //* Propagation du code stat
                        PropagerLibelleCodeStatistiqueFacturationOnDataGrid(ref strDatasValidDevisArg, ref strDatasValidDevisArg.strOneLineReglePlanFact);
                        break;
                    case 2:
                        //* Propagation du code stat
                        strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeStatistiqueNew = frmValidationDevisLM05Tmp.gszCodeStatistiqueFrm;
                        TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);
                        DataGridView01.SetEndEditToDataGridView(ref strDatasValidDevisArg.grdDataGridReglesMission);
                        break;
                    case 3:
                        //* Sélection du code et propag sur la catégorie
                        strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeStatistiqueNew = frmValidationDevisLM05Tmp.gszCodeStatistiqueFrm;
                        TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);
                        DataGridView01.SetEndEditToDataGridView(ref strDatasValidDevisArg.grdDataGridReglesMission);
                        PropagerLibelleCodeStatistiqueFacturationOnDataGrid(ref strDatasValidDevisArg, ref strDatasValidDevisArg.strOneLineReglePlanFact);
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the category list form for column 0, through the same handler as a typed category
        /// with bCellValidatedArg set to false.
        /// </summary>
        private void AppelChoixTypeCategorieForRegleFacturation(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg,
                        int lRowIndexArg,
                        int lColumnIndexArg)
        {
            CellValidatedCodeCategorieForDevisLMRegles(ref strDatasValidDevisArg, ref strGestionDevisArg, lRowIndexArg, lColumnIndexArg, false);
        }

        /// <summary>
        /// Entry point for a mouse action on a cell. The row is read without testing whether it
        /// changed, so the forms also open on a row that still equals its Old copy. Column 5 starts
        /// rule propagation, 6 to 8 open the same account and section form, and 1, 3, 4 and 10
        /// onward do nothing.
        /// </summary>
        public void AppelFenetresChoixForPlanFactValidationDevis(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg,
                        int lRowIndexArg,
                        int lColumnIndexArg,
                        DataGridViewCellMouseEventArgs e)
        {
            TransfertOneLineOnStruReglesFactuDataGrid(ref strDatasValidDevisArg, ref strDatasValidDevisArg.strOneLineReglePlanFact, lRowIndexArg);

            //* Toutes les colonnes n'ont pas lieu d'être modifiables
            if (!bModifReglePlanFactDataGridPossible(ref strDatasValidDevisArg))
            {
                RemettreOldValuesOnStruReglePlanFact(ref strDatasValidDevisArg);
                TransfertStruReglesFactuOnOneLineDataGrid(ref strDatasValidDevisArg, lRowIndexArg);
                return;
            }

            switch (lColumnIndexArg)
            {
                case 0:
                    //* Type Catégorie
                    AppelChoixTypeCategorieForRegleFacturation(ref strDatasValidDevisArg, ref strGestionDevisArg, lRowIndexArg, lColumnIndexArg);

                    break;
                case 1:
                    //* Code commentaire
                    break;
                case 2:
                    //* Libellé
                    AppelChoixLibelleForRegleFacturation(ref strDatasValidDevisArg, ref strGestionDevisArg, lRowIndexArg);
                    break;
                case 3:
                    //* Date
                    break;
                case 5:
                    //** Montant
                    AppelOnMontantForRegleFacturation(ref strDatasValidDevisArg, ref strGestionDevisArg, lRowIndexArg);
                    break;
                case 4:
                    //** Chk Pourcentage
                    break;
                case 6:
                    //* Compte
                    AppelChoixCompteSectionAnalytiqueRegleFacturation(ref strDatasValidDevisArg, ref strGestionDevisArg, lRowIndexArg);
                    break;
                case 7:
                    //* Section analytique
                    AppelChoixCompteSectionAnalytiqueRegleFacturation(ref strDatasValidDevisArg, ref strGestionDevisArg, lRowIndexArg);
                    break;
                case 8:
                    //* Section analytique
                    AppelChoixCompteSectionAnalytiqueRegleFacturation(ref strDatasValidDevisArg, ref strGestionDevisArg, lRowIndexArg);
                    break;
                case 9:
                    //* Code statistique
                    AppelChoixCodeStatistiqueForRegleFacturation(ref strDatasValidDevisArg, ref strGestionDevisArg, lRowIndexArg);
                    break;
                default:
                    //* Par défaut
                    break;
            }
        }

        /// <summary>
        /// Runs on the connection the caller has open. It is called once, after the whole grid has
        /// been written, and matches codes exactly.
        /// </summary>
        private void RensFieldTrgRegNoEnregCaf(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        string szCodeAppliArg)
        {
            string szQueryString;
            szQueryString = "Update TempRegles Set ";
            szQueryString = szQueryString + "TempRegles.trgRegNoEnregCaf = CategorieFamille.cafNoEnreg, ";
            szQueryString = szQueryString + "TempRegles.trgRegRefGuidCaf = CategorieFamille.cafGuid ";
            // This is SQL Server UPDATE ... FROM syntax. It sets the category link for every temp
            // row of this user and application whose code matches.
            szQueryString = szQueryString + "From TempRegles, CategorieFamille";
            szQueryString = szQueryString + " Where trgNoPoste  = " +
                            ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.strArg.GetUserIdCoalaFrm(), false);
            szQueryString = szQueryString + " And trgCodeApplication = " +
                            ClassesDAO.Library.szRenvChaineSQL(szCodeAppliArg, false);
            szQueryString = szQueryString + " And TempRegles.trgRegCodeCategorie = CategorieFamille.cafCodeCategorie";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(
                            szQueryString,
                            strDatasValidDevisArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Rewrites TempRegles from the whole grid under szCodeApplicationTrgForSaisie. It does not
        /// open the connection itself, and both callers open it first. Each row is read into a
        /// scratch structure, so the shared current line is left alone.
        /// </summary>
        public void TransfererDatasReglesFactuDataGridInTrg(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            ConstantsTypes.StruOneLineReglePlanFact strOneLineReglePlanFactTmp = new ConstantsTypes.StruOneLineReglePlanFact();

            // TempRegles is cleared for this user and application before rewriting, so it always
            // mirrors the grid exactly, one row per grid line.
            ClassesDAO.SupprTablesTemp01.SupprTempRegles(
                            strDatasValidDevisArg.strArg,
                            strDatasValidDevisArg.szCodeApplicationTrgForSaisie);
            // The destination recordset strRcdDestTrg is prepared before the loop and closed after
            // it. Each grid row is one AddNew followed by one update.
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strDatasValidDevisArg.strRcdDestTrg, strDatasValidDevisArg.strArg);

            for (int i = 0; i <= strDatasValidDevisArg.grdDataGridReglesMission.Rows.Count - 1; i++)
            {

                // lNoEnregLigne is a field of the shared structure, so after the loop it holds the
                // last row index.
                strDatasValidDevisArg.lNoEnregLigne = i;
                TransfertOneLineOnStruReglesFactuDataGrid(ref strDatasValidDevisArg, ref strOneLineReglePlanFactTmp, strDatasValidDevisArg.lNoEnregLigne);

                //* Ajouter l'enregistrement
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strDatasValidDevisArg.strRcdDestTrg, strDatasValidDevisArg.strArg);
                // Every row is tagged with the user id and the input application code, the same
                // pair SupprTempRegles cleared and the reload filters on.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest, "trgNoPoste",
                                strDatasValidDevisArg.strArg.GetUserIdCoalaFrm());
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgCodeApplication",
                                strDatasValidDevisArg.szCodeApplicationTrgForSaisie);
                // trgNoEnreg is the grid row index (0-based). Propagation finds the edited rule
                // through this value.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgNoEnreg",
                                strDatasValidDevisArg.lNoEnregLigne);
                //* pas indispensable, que du plus
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegNoEnreg",
                                strOneLineReglePlanFactTmp.vlNoEnregReg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegGuid", strOneLineReglePlanFactTmp.vszGuidReg);
                // The mission record number and guid come from the mission tables and are the same
                // on every row.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegNoEnregMis",
                                strGestionDevisArg.strTablesMission.strMis.vlMisNoEnreg);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest, "trgRegRefGuidMis",
                                strGestionDevisArg.strTablesMission.strMis.vszMisGuid);
                // Rank is written from column 12, which both loads leave empty.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegRegroupement",
                                strOneLineReglePlanFactTmp.vlRegroupementNew);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegRang",
                                strOneLineReglePlanFactTmp.vlRangNew);
                // The date is written as read from column 3: a date or null.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegMois",
                                strOneLineReglePlanFactTmp.vDateRegleNew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegCodeCategorie",
                                strOneLineReglePlanFactTmp.vszCodeCategorieNew);
                // The category record number and its guid are left empty here.
                // RensFieldTrgRegNoEnregCaf fills them after the loop by matching the category
                // code.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegNoEnregCaf", default(int?));
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegRefGuidCaf", null);
                // The statistic code is cut to 20 characters, the same limit that
                // bTesterLenghtCodeStatistiqueForLfaModReg enforces.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegCodeStatistique",
                                ClassesDAO.Library.vszRenvoieVariantChaineWithLeft(strOneLineReglePlanFactTmp.vszCodeStatistiqueNew, true, 20));
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegNumeroOrdre",
                                strOneLineReglePlanFactTmp.vlNumeroOrdreNew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegLibelle",
                                strOneLineReglePlanFactTmp.vszLibelleRegleNew);
                // The % flag is saved as an integer, and the value goes to either
                // trgRegPourcentage or trgRegMontant. The other field is not set on the new row.
                // Example: 12.5 with % ticked is stored as a percentage of 12.5 with the flag on.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegEstPourcentage",
                                ClassesDAO.Library.iRenvIntegerWithBoolean(strOneLineReglePlanFactTmp.bChkPourcentageNew));
                //* Séparer le montant du pourcentage
                if (ClassesDAO.Library.bNullBoolean(strOneLineReglePlanFactTmp.bChkPourcentageNew))
                {
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(
                                    strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                    "trgRegPourcentage",
                                    strOneLineReglePlanFactTmp.vlfMontantNew);
                }
                else
                {
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(
                                    strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                    "trgRegMontant",
                                    strOneLineReglePlanFactTmp.vlfMontantNew);
                }
                // Account, section code and label, and comment code are saved as entered, with no
                // length cut, unlike the statistic code.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegCompte",
                                strOneLineReglePlanFactTmp.vszCodeCompteNew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegCodeSectionAnalytique",
                                strOneLineReglePlanFactTmp.vszCodeSectionAnalytiqueNew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegLibelleSectionAnalytique",
                                strOneLineReglePlanFactTmp.vszLibelleSectionAnalytiqueNew);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegCodeCommentaire",
                                strOneLineReglePlanFactTmp.vszCodeCommentaireNew);
                // The non-renewable check box is saved back as an integer.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                                strDatasValidDevisArg.strRcdDestTrg.rcdDest,
                                "trgRegRegleNonReconductible",
                                ClassesDAO.Library.iRenvIntegerWithBoolean(strOneLineReglePlanFactTmp.bChkNonRecondNew));

                // Each row is committed before the next one is added.
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(
                                strDatasValidDevisArg.strRcdDestTrg,
                                strDatasValidDevisArg.strArg);
            }
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strDatasValidDevisArg.strRcdDestTrg, strDatasValidDevisArg.strArg);

            // This must run after all rows are written, because the load query inner-joins on
            // trgRegNoEnregCaf. A row whose code has no CategorieFamille match keeps a null link
            // and disappears on reload.
            RensFieldTrgRegNoEnregCaf(ref strDatasValidDevisArg, strDatasValidDevisArg.szCodeApplicationTrgForSaisie);
        }

        /// <summary>
        /// Runs procGIRensFieldRangTableTempReglesOneMis with the user id followed by
        /// szCodeApplicationTrgForSaisie, on the connection the caller has open.
        /// </summary>
        private void ReclasserPlanFacturationOnTrg(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg)
        {
            string szQrySqlTmp;

            szQrySqlTmp = "EXECUTE procGIRensFieldRangTableTempReglesOneMis ";
            szQrySqlTmp = szQrySqlTmp + ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.strArg.GetUserIdCoalaFrm(), true);
            szQrySqlTmp = szQrySqlTmp + ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.szCodeApplicationTrgForSaisie, false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySqlTmp, strDatasValidDevisArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Finds the TempRegles record that sorts just before the one whose trgNoEnreg is given,
        /// for this user and szCodeApplicationTrgForSaisie, and leaves it in
        /// strPropagRegles.strTrg. It runs on the connection the caller has open. If the given
        /// number is not present, the walk runs to the last record.
        /// </summary>
        public void RechEnregPcdtInTableTempRegles(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        int? vlTrgNoEnregArg)
        {

            Recordset RcdEnregTablesTrgTmp = new Recordset();
            string szQrySqlTrgTmp;
            bool bQuitter;
            BillingDAO.Tables.TableTempRegles strTrgTmp = new BillingDAO.Tables.TableTempRegles();

            // The result is reset first, so an empty trgNoPoste afterwards means no record
            // precedes the given one. Callers stop on that.
            RazStructTables.RazStruTableTempRegles(strDatasValidDevisArg.strPropagRegles.strTrg);
            szQrySqlTrgTmp = "Select * From TempRegles ";
            szQrySqlTrgTmp = szQrySqlTrgTmp + Strings.Space(1) + "Where" + Strings.Space(1);
            szQrySqlTrgTmp = szQrySqlTrgTmp + "trgNoPoste = " +
                            ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.strArg.GetUserIdCoalaFrm(), false);
            szQrySqlTrgTmp = szQrySqlTrgTmp + " And trgCodeApplication = " +
                            ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.szCodeApplicationTrgForSaisie, false);
            // This sort uses trgRegCodeCategorie where the grid load uses the joined
            // cafCodeCategorie. Once RensFieldTrgRegNoEnregCaf has linked rows by code the two
            // agree, but this query also sees rows without a category link, which the grid load
            // drops.
            szQrySqlTrgTmp = szQrySqlTrgTmp + " Order By trgRegMois, trgRegNumeroOrdre, trgRegCodeStatistique, ";
            szQrySqlTrgTmp = szQrySqlTrgTmp + "trgRegRang, trgRegCodeCategorie";

            // The recordset is opened on the caller's connection and closed at the end of the
            // method.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RcdEnregTablesTrgTmp, szQrySqlTrgTmp, strDatasValidDevisArg.strArg);

            if (RcdEnregTablesTrgTmp.RecordCount > 0)
            {
                RcdEnregTablesTrgTmp.MoveFirst();
                bQuitter = false;
                while (!bQuitter)
                {
                    if (!RcdEnregTablesTrgTmp.EOF)
                    {

                        //*** Prendre les valeurs de la table 
                        ClassesDAO.RensStructTables.RensStruTableTempRegles(RcdEnregTablesTrgTmp, strTrgTmp);

                        // Records are read in the grid order, keeping the last one seen. The loop
                        // stops on reaching the record with the given trgNoEnreg, leaving the
                        // record just before it. A null argument compares as 0.
                        if (ClassesDAO.CopyLibrary.lNullZero(strTrgTmp.vlTrgNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(vlTrgNoEnregArg))
                        {
                            strDatasValidDevisArg.strPropagRegles.strTrg = strTrgTmp;
                        }
                        else
                        {
                            bQuitter = true;
                        }

                        RcdEnregTablesTrgTmp.MoveNext();
                    }
                    else
                    {
                        bQuitter = true;
                    }
                }
            }
            RcdEnregTablesTrgTmp.Close();
        }

        /// <summary>
        /// Builds strPropagRegles.szListeSqlCatPcdt, the SQL list of the categories of all rows
        /// that sort before the edited one. Example: with sorted rows FO, AC and then the edited
        /// row, the walk finds AC, then FO, then nothing, so the list holds AC then FO, quoted and
        /// separated, inside parentheses. A code may appear several times, which an SQL In list
        /// accepts.
        /// </summary>
        private void RechListeSqlCatPcdtPlanFacturationOnTrg(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        int lRowIndexArg)
        {
            bool bQuitter;
            int? vlTrgNoEnregTmp;

            //** PRise en compte des changements de catégories avec règles sur même catégories LFA
            //** Toute les categories de la table temporaire qui sont supérieures
            //** au rang courant modifié

            strDatasValidDevisArg.strPropagRegles.szListeSqlCatPcdt = "";
            bQuitter = false;
            // Starting from the edited row, this walks backwards one record at a time. It collects
            // the category of every earlier row until none is left.
            vlTrgNoEnregTmp = lRowIndexArg;
            while (!bQuitter)
            {
                // Each pass moves the key to the record just found, so the next lookup returns the
                // record before that one.
                RechEnregPcdtInTableTempRegles(ref strDatasValidDevisArg, vlTrgNoEnregTmp);

                if (ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strPropagRegles.strTrg.vszTrgNoPoste) != "")
                {
                    ClassesDAO.Library.AjoutVirguleChaineLstSql(
                                    ref strDatasValidDevisArg.strPropagRegles.szListeSqlCatPcdt, true);
                    strDatasValidDevisArg.strPropagRegles.szListeSqlCatPcdt = strDatasValidDevisArg.strPropagRegles.szListeSqlCatPcdt +
                                    ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.strPropagRegles.strTrg.vszTrgRegCodeCategorie, false);
                    vlTrgNoEnregTmp = strDatasValidDevisArg.strPropagRegles.strTrg.vlTrgNoEnreg;
                }
                else
                {
                    bQuitter = true;
                }
            }

            // The list is wrapped in parentheses only when not empty, so callers can test for an
            // empty string.
            if (Strings.Len(strDatasValidDevisArg.strPropagRegles.szListeSqlCatPcdt) != 0)
            {
                strDatasValidDevisArg.strPropagRegles.szListeSqlCatPcdt =
                                "(" + strDatasValidDevisArg.strPropagRegles.szListeSqlCatPcdt + ")";
            }
        }

        /// <summary>
        /// Example: for category AC and rule date 31 Mar, AC rows of 31 Mar, 30 Apr and later are
        /// removed, and those of 28 Feb stay. It runs on the connection the caller has open.
        /// </summary>
        private void SupprimerReglesBeforePropagerOnTrg(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg)
        {

            string szQrySqlTrgTmp;

            szQrySqlTrgTmp = "Delete From TempRegles ";
            szQrySqlTrgTmp = szQrySqlTrgTmp + Strings.Space(1) + "Where" + Strings.Space(1);
            szQrySqlTrgTmp = szQrySqlTrgTmp + "trgNoPoste = " +
                            ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.strArg.GetUserIdCoalaFrm(), false);
            szQrySqlTrgTmp = szQrySqlTrgTmp + " And trgCodeApplication = " +
                            ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.szCodeApplicationTrgForSaisie, false);
            szQrySqlTrgTmp = szQrySqlTrgTmp + " And trgRegCodeCategorie = " +
                            ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew, false);
            // With the label option set, only rules with exactly the same label are deleted.
            // Otherwise every rule of the category from that month on is deleted.
            if (strDatasValidDevisArg.strPropagRegles.bPrendreEnCompteLibelleRegle)
            {
                szQrySqlTrgTmp = szQrySqlTrgTmp + " And trgRegLibelle = " +
                                ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleRegleNew, false);
            }
            szQrySqlTrgTmp = szQrySqlTrgTmp + " And trgRegMois >= " +
                            ClassesDAO.Library.szRenvDateSQLSqlSrvr(strDatasValidDevisArg.strOneLineReglePlanFact.vDateRegleNew, false);


            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(
                            szQrySqlTrgTmp,
                            strDatasValidDevisArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Adds one propagated row to TempRegles from strPropagRegles.strTrgAdd. It picks the next
        /// trgNoEnreg, sets the rank and writes the row, all on the caller's connection. Example:
        /// if the highest number left after the deletion is 9, the first added row gets 10 and the
        /// next 11.
        /// </summary>
        private void AjoutEnregReglePropagerMis(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg)
        {
            Recordset RcdEnregTablesTmp = new Recordset();
            string szRqrPlusLieuClauseWhereTrgTmp;
            string szQrySqlTrgTmp;
            int? vlMaxTrgNoEnregTmp;

            //** Récupérer le maxi TrgNoEnreg plus 1 pour l'ajout dans la table
            szRqrPlusLieuClauseWhereTrgTmp = Strings.Space(1) + "Where" + Strings.Space(1);
            // The where clause filters on the user and application code held in strTrgAdd, which
            // come from strTrgOrig. The rank query below reuses it.
            szRqrPlusLieuClauseWhereTrgTmp = szRqrPlusLieuClauseWhereTrgTmp + "trgNoPoste = " +
                            ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.strPropagRegles.strTrgAdd.vszTrgNoPoste, false);
            szRqrPlusLieuClauseWhereTrgTmp = szRqrPlusLieuClauseWhereTrgTmp + " And trgCodeApplication = " +
                            ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.strPropagRegles.strTrgAdd.vszTrgCodeApplication, false);
            //* Vérifier si la table est vide
            szQrySqlTrgTmp = "Select Max(trgNoEnreg) As MaxTrgNoEnreg001 From TempRegles " + szRqrPlusLieuClauseWhereTrgTmp;
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(RcdEnregTablesTmp, szQrySqlTrgTmp, strDatasValidDevisArg.strArg);
            if (RcdEnregTablesTmp.RecordCount > 0)
            {
                // Max returns one row even on an empty selection, with a NULL value. lNullZero
                // turns that into 0, so the first record gets trgNoEnreg 1.
                vlMaxTrgNoEnregTmp = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdEnregTablesTmp, "MaxTrgNoEnreg001"));
            }
            else
            {
                vlMaxTrgNoEnregTmp = 0;
            }
            RcdEnregTablesTmp.Close();
            // New rows take max + 1 so they never reuse a trgNoEnreg already written from a grid
            // row index.
            strDatasValidDevisArg.strPropagRegles.strTrgAdd.vlTrgNoEnreg = vlMaxTrgNoEnregTmp + 1;

            //** Remettre le bon numéro de rang par défaut
            strDatasValidDevisArg.strPropagRegles.strTrgAdd.vlTrgRegRang = strDatasValidDevisArg.strPropagRegles.strTrgOrig.vlTrgRegRang;

            //** Reclasser les nouveaux rangs en fonction des catégories précédentes
            //** et du rang précédent

            //*** Pas premier mois Premier en rang
            if (strDatasValidDevisArg.strPropagRegles.lCpteurMoisForAdd != 1)
            {
                // A rank after the previous categories is only computed when either a single
                // previous category record number or a list of previous category codes exists.
                // Otherwise the default rank stays.
                if (ClassesDAO.CopyLibrary.lNullZero(strDatasValidDevisArg.strPropagRegles.vlRegNoEnregCafPcdt) != 0 ||
                                ClassesDAO.CopyLibrary.szNullVide(strDatasValidDevisArg.strPropagRegles.szListeSqlCatPcdt) != "")
                {
                    // Example: if the highest rank among rows of the earlier categories in the
                    // same month is 3, the new row gets rank 4 and sorts after them.
                    szQrySqlTrgTmp = "Select Max(Trg01.trgRegRang) As MaxTrgRegRang001 From TempRegles As Trg01 ";
                    szQrySqlTrgTmp = szQrySqlTrgTmp + " Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Trg01.trgRegNoEnregCaf) ";
                    szQrySqlTrgTmp = szQrySqlTrgTmp + szRqrPlusLieuClauseWhereTrgTmp;
                    // The rank search is limited to the month being added and to this user and
                    // application code.
                    szQrySqlTrgTmp = szQrySqlTrgTmp + " And Trg01.trgRegMois = " +
                                    ClassesDAO.Library.szRenvDateSQLSqlSrvr(strDatasValidDevisArg.strPropagRegles.vMoisRegleForAdd, false);
                    // A specific previous category record number takes priority over the code
                    // list.
                    if (ClassesDAO.CopyLibrary.lNullZero(strDatasValidDevisArg.strPropagRegles.vlRegNoEnregCafPcdt) != 0)
                    {
                        szQrySqlTrgTmp = szQrySqlTrgTmp + " And Trg01.trgRegNoEnregCaf = " +
                                        ClassesDAO.Library.szRenvNbreSQLInteger(strDatasValidDevisArg.strPropagRegles.vlRegNoEnregCafPcdt, false);
                    }
                    else
                    {
                        // szListeSqlCatPcdt is already a parenthesised SQL list, for example
                        // ('FO','AC'), built by RechListeSqlCatPcdtPlanFacturationOnTrg.
                        szQrySqlTrgTmp = szQrySqlTrgTmp + " And Caf01.cafCodeCategorie In " + strDatasValidDevisArg.strPropagRegles.szListeSqlCatPcdt;
                    }

                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(RcdEnregTablesTmp, szQrySqlTrgTmp, strDatasValidDevisArg.strArg);
                    // When no matching row exists, Max gives NULL. The +1 then works on the
                    // nullable value from vlNullValueDbADODB and yields null.
                    if (RcdEnregTablesTmp.RecordCount > 0)
                    {
                        strDatasValidDevisArg.strPropagRegles.strTrgAdd.vlTrgRegRang =
                                        ClassesDAO.LibraryBdd.vlNullValueDbADODB(RcdEnregTablesTmp, "MaxTrgRegRang001") + 1;
                    }
                    RcdEnregTablesTmp.Close();
                }
            }

            //* Ecrire le nouvel enregistrement
            ReecritAjoutEnreg01.AddEnregInTableTempRegles(
                            ref strDatasValidDevisArg.strArg,
                            ref strDatasValidDevisArg.strPropagRegles.strTrgAdd);

        }

        /// <summary>
        /// Sets strPropagRegles.szLibDepartForAdd, the base onto which propagation appends " n°"
        /// and a number. Only the first " n°" is looked for, so "A n°1 n°2" becomes "A". When there
        /// is no match, InStr returns 0 and the whole label is kept.
        /// </summary>
        public void RechLibelleRegleDepartForPropagationRegles(
                        ref ConstantsTypes.StruPropagRegles strPropagReglesArg,
                        string vszLibelleRegleNewArg)
        {

            int lPosCaractereTmp;
            string szLigneLibelleRegleTmp;

            if (strPropagReglesArg.bMettreNumeroLibelleRegle)
            {
                szLigneLibelleRegleTmp = vszLibelleRegleNewArg;
                // InStr is 1-based. A match at position 1 (label starting with " n°") is kept
                // whole, so the prefix is never empty. Example: "Acompte n°3" becomes "Acompte".
                lPosCaractereTmp = Strings.InStr(szLigneLibelleRegleTmp, " n°");
                if (lPosCaractereTmp > 1)
                {
                    strPropagReglesArg.szLibDepartForAdd = Strings.Left(szLigneLibelleRegleTmp, lPosCaractereTmp - 1);
                }
                else
                {
                    strPropagReglesArg.szLibDepartForAdd = vszLibelleRegleNewArg;
                }
            }
            else
            {
                strPropagReglesArg.szLibDepartForAdd = vszLibelleRegleNewArg;
            }


        }

        /// <summary>
        /// Shows the refusal message with both dates and returns false when iCompDate on the rule
        /// date and strPropagRegles.vDateFin is negative. Otherwise it returns true without a
        /// message.
        /// </summary>
        public bool bTesterDateDepartBeforePropagationRegles(
                        ref ConstantsTypes.StruPropagRegles strPropagReglesArg,
                        DateTime? vDateRegleNewArg)
        {
            bool functionReturnValue = false;
            string szMessTmp;

            // A negative comparison here means the rule date is after vDateFin, in which case
            // propagation is refused.
            if (ClassesDAO.CopyLibrary.iCompDate(vDateRegleNewArg, strPropagReglesArg.vDateFin) < 0)
            {
                szMessTmp = "La date de la règle de mission à propager (";
                szMessTmp = szMessTmp + ClassesDAO.Library.szRenvoieDatePourExportCoala(vDateRegleNewArg);
                szMessTmp = szMessTmp + ") est supérieure ";
                szMessTmp = szMessTmp + "ou égale à la date limite de propagation (";
                szMessTmp = szMessTmp + ClassesDAO.Library.szRenvoieDatePourExportCoala(strPropagReglesArg.vDateFin);
                szMessTmp = szMessTmp + ").\r\n";
                szMessTmp = szMessTmp + "Propagation impossible.";
                ClassesDAO.CopyLibrary.DialogMess(true, szMessTmp, "");
                functionReturnValue = false;
            }
            else
            {
                functionReturnValue = true;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Adds one rule per month end, from the rule's own month up to vDateFin, numbering labels
        /// when asked. The first row lands in the edited rule's own month. Example: a rule dated 15
        /// Mar with vDateFin 30 Jun gives 31 Mar, 30 Apr, 31 May and 30 Jun, labelled n°1 to n°4.
        /// </summary>
        private void PropagerReglePlanFacturationWithChoixMois(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg)
        {

            //* Propagation de la règle de facturation sur une année supplémentaire
            //* Ne prendre que les colonnes nécessaires

            strDatasValidDevisArg.strPropagRegles.strTrgAdd = strDatasValidDevisArg.strPropagRegles.strTrgOrig;
            // The start is snapped to its month end, so it compares exactly with vDateFin, which
            // is itself a month end for every monthly option.
            strDatasValidDevisArg.strPropagRegles.vMoisRegleForAdd = ClassesDAO.CopyLibrary.vRechDateFinMois(
                            strDatasValidDevisArg.strOneLineReglePlanFact.vDateRegleNew);
            RechLibelleRegleDepartForPropagationRegles(
                            ref strDatasValidDevisArg.strPropagRegles,
                            strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleRegleNew);

            bool bQuitter = false;
            // The counter starts at 1 so the first added rule gets the " n°1" suffix.
            // AjoutEnregReglePropagerMis also treats 1 as the first month, which keeps the
            // original rank instead of computing one after the previous categories.
            strDatasValidDevisArg.strPropagRegles.lCpteurMoisForAdd = 1;
            while (!bQuitter)
            {
                // The loop keeps adding while the month end is on or before vDateFin. iCompDate
                // returns >= 0 here when the first date is not after the second, matching the "< 0
                // means later" reading used in bTesterDateDepartBeforePropagationRegles.
                if (ClassesDAO.CopyLibrary.iCompDate(
                                strDatasValidDevisArg.strPropagRegles.vMoisRegleForAdd,
                                strDatasValidDevisArg.strPropagRegles.vDateFin) >= 0)
                {
                    // Each pass reuses strTrgAdd and changes only the month and the label. The
                    // number and rank are set inside AjoutEnregReglePropagerMis.
                    strDatasValidDevisArg.strPropagRegles.strTrgAdd.vTrgRegMois =
                                    strDatasValidDevisArg.strPropagRegles.vMoisRegleForAdd;
                    if (strDatasValidDevisArg.strPropagRegles.bMettreNumeroLibelleRegle)
                    {
                        // Example: base "Label" and counter 2 give "Label n°2".
                        strDatasValidDevisArg.strPropagRegles.strTrgAdd.vszTrgRegLibelle =
                                        strDatasValidDevisArg.strPropagRegles.szLibDepartForAdd +
                                        " n°" + System.Convert.ToString(strDatasValidDevisArg.strPropagRegles.lCpteurMoisForAdd);
                    }
                    else
                    {
                        strDatasValidDevisArg.strPropagRegles.strTrgAdd.vszTrgRegLibelle =
                                        strDatasValidDevisArg.strPropagRegles.szLibDepartForAdd;
                    }
                    AjoutEnregReglePropagerMis(ref strDatasValidDevisArg);
                    // DateAdd with interval "y" adds days, not years, so each pass moves one day
                    // past the current month end and snaps to the next month end. Example: 31 Jan
                    // plus 1 day is 1 Feb, which becomes 28 Feb. The loop therefore adds one rule
                    // per month.
                    strDatasValidDevisArg.strPropagRegles.vMoisRegleForAdd = ClassesDAO.CopyLibrary.vRechDateFinMois(
                                    Microsoft.VisualBasic.DateAndTime.DateAdd("y", 1, strDatasValidDevisArg.strPropagRegles.vMoisRegleForAdd));
                    strDatasValidDevisArg.strPropagRegles.lCpteurMoisForAdd = strDatasValidDevisArg.strPropagRegles.lCpteurMoisForAdd + 1;
                }
                else
                {
                    bQuitter = true;
                }
            }
        }

        /// <summary>
        /// Walks month ends from the rule's month and adds a rule only in the four months set in
        /// lNoMois1 to lNoMois4. Example with months 3, 6, 9, 12 and a rule in February: rules are
        /// added for Mar, Jun, Sep and Dec, labelled n°1 to n°4, then the loop stops, and a rule in
        /// December adds only December. If the rule's own month is not one of the four, no row is
        /// written for that month.
        /// </summary>
        private void PropagerReglePlanFacturationWithChoixTrimestre(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg)
        {

            int lMoisTmp;

            //* Propagation de la règle de facturation sur une année supplémentaire
            //* Ne prendre que les colonnes nécessaires

            strDatasValidDevisArg.strPropagRegles.strTrgAdd = strDatasValidDevisArg.strPropagRegles.strTrgOrig;
            strDatasValidDevisArg.strPropagRegles.vMoisRegleForAdd = ClassesDAO.CopyLibrary.vRechDateFinMois(
                            strDatasValidDevisArg.strOneLineReglePlanFact.vDateRegleNew);
            RechLibelleRegleDepartForPropagationRegles(
                            ref strDatasValidDevisArg.strPropagRegles,
                            strDatasValidDevisArg.strOneLineReglePlanFact.vszLibelleRegleNew);

            bool bQuitter = false;
            // The quarterly counter numbers only the rules actually added, not every month walked.
            strDatasValidDevisArg.strPropagRegles.lCpteurNumeroTrim = 1;
            while (!bQuitter)
            {
                // bChoixMois is false for options 4 and 5, so this date limit only applies to the
                // monthly options. The end-of-mission check below always applies.
                if (strDatasValidDevisArg.strPropagRegles.bChoixMois &&
                                ClassesDAO.CopyLibrary.iCompDate(
                                strDatasValidDevisArg.strPropagRegles.vMoisRegleForAdd,
                                strDatasValidDevisArg.strPropagRegles.vDateFin) < 0)
                {
                    bQuitter = true;
                }
                if (!bQuitter && ClassesDAO.CopyLibrary.iCompDate(
                                strDatasValidDevisArg.strPropagRegles.vMoisRegleForAdd,
                                strDatasValidDevisArg.strPropagRegles.vDateFinMission) < 0)
                {
                    bQuitter = true;
                }
                if (!bQuitter)
                {
                    // lMoisDate gives the month number (1 to 12) of the current month end, which
                    // is compared with the four configured months.
                    lMoisTmp = ClassesDAO.CopyLibrary.lMoisDate(strDatasValidDevisArg.strPropagRegles.vMoisRegleForAdd);
                    strDatasValidDevisArg.strPropagRegles.strTrgAdd.vTrgRegMois = strDatasValidDevisArg.strPropagRegles.vMoisRegleForAdd;

                    if (lMoisTmp == strDatasValidDevisArg.strPropagRegles.lNoMois1 ||
                                    lMoisTmp == strDatasValidDevisArg.strPropagRegles.lNoMois2 ||
                                    lMoisTmp == strDatasValidDevisArg.strPropagRegles.lNoMois3 ||
                                    lMoisTmp == strDatasValidDevisArg.strPropagRegles.lNoMois4)
                    {
                        if (strDatasValidDevisArg.strPropagRegles.bMettreNumeroLibelleRegle)
                        {
                            strDatasValidDevisArg.strPropagRegles.strTrgAdd.vszTrgRegLibelle =
                                            strDatasValidDevisArg.strPropagRegles.szLibDepartForAdd +
                                            " n°" + System.Convert.ToString(strDatasValidDevisArg.strPropagRegles.lCpteurNumeroTrim);
                        }
                        else
                        {
                            strDatasValidDevisArg.strPropagRegles.strTrgAdd.vszTrgRegLibelle =
                                            strDatasValidDevisArg.strPropagRegles.szLibDepartForAdd;
                        }

                        AjoutEnregReglePropagerMis(ref strDatasValidDevisArg);
                        strDatasValidDevisArg.strPropagRegles.lCpteurNumeroTrim = strDatasValidDevisArg.strPropagRegles.lCpteurNumeroTrim + 1;

                        // Reaching the fourth configured month stops the loop, so at most four
                        // quarterly rules are added. Example: starting in May with months 1,4,7,10
                        // gives July and October, then stops at October.
                        if (lMoisTmp == strDatasValidDevisArg.strPropagRegles.lNoMois4)
                        {
                            bQuitter = true;
                        }
                    }

                    // Same day-based DateAdd as the monthly loop. The loop walks every month end,
                    // but only the months listed in lNoMois1..4 produce a rule.
                    strDatasValidDevisArg.strPropagRegles.vMoisRegleForAdd = ClassesDAO.CopyLibrary.vRechDateFinMois(
                                    Microsoft.VisualBasic.DateAndTime.DateAdd("y", 1, strDatasValidDevisArg.strPropagRegles.vMoisRegleForAdd));
                }
                else
                {
                    bQuitter = true;
                }
            }
        }

        /// <summary>
        /// Sets vDateFin and bChoixMois from lOptionChoisie. Options 3, 1 and 2 take the 12, 18 and
        /// 24 month ends computed in AppelOnMontantForRegleFacturation, option 6 takes the mission
        /// end, and each of these turns bChoixMois on. Options 4 and 5 set only the quarter months.
        /// Any other value leaves bChoixMois false and changes nothing else.
        /// </summary>
        private void SetDateFinLimiteAndChoixMoisForPropagationRegle(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {


            strDatasValidDevisArg.strPropagRegles.bChoixMois = false;

            // Options 3, 1, 2 and 6 set a date limit and allow a month-by-month loop. Options 4
            // and 5 only set the four quarter months and keep the vDateFin already computed.
            switch (strDatasValidDevisArg.strPropagRegles.lOptionChoisie)
            {
                case 3:
                    //** 12M
                    strDatasValidDevisArg.strPropagRegles.vDateFin = strDatasValidDevisArg.strPropagRegles.vDateFin12Mois;
                    //** Propose le choix des mois à propager
                    strDatasValidDevisArg.strPropagRegles.bChoixMois = true;
                    break;
                case 1:
                    //** 18 M
                    strDatasValidDevisArg.strPropagRegles.vDateFin = strDatasValidDevisArg.strPropagRegles.vDateFin18Mois;
                    //** Propose le choix des mois à propager
                    strDatasValidDevisArg.strPropagRegles.bChoixMois = true;
                    break;
                case 2:
                    //** 24 M
                    strDatasValidDevisArg.strPropagRegles.vDateFin = strDatasValidDevisArg.strPropagRegles.vDateFin24Mois;
                    //** Propose le choix des mois à propager
                    strDatasValidDevisArg.strPropagRegles.bChoixMois = true;
                    break;
                case 4:
                    //** Par trimestre 1,4,7,10
                    strDatasValidDevisArg.strPropagRegles.lNoMois1 = 1;
                    strDatasValidDevisArg.strPropagRegles.lNoMois2 = 4;
                    strDatasValidDevisArg.strPropagRegles.lNoMois3 = 7;
                    strDatasValidDevisArg.strPropagRegles.lNoMois4 = 10;
                    break;
                case 5:
                    //** Par trimestre 3,6,9,12
                    strDatasValidDevisArg.strPropagRegles.lNoMois1 = 3;
                    strDatasValidDevisArg.strPropagRegles.lNoMois2 = 6;
                    strDatasValidDevisArg.strPropagRegles.lNoMois3 = 9;
                    strDatasValidDevisArg.strPropagRegles.lNoMois4 = 12;
                    break;
                case 6:
                    //** Jusqu'à la date de fin de mission
                    strDatasValidDevisArg.strPropagRegles.vDateFin = strDatasValidDevisArg.strPropagRegles.vDateFinMission;

                    //** Propose le choix des mois à propager
                    strDatasValidDevisArg.strPropagRegles.bChoixMois = true;
                    break;
            }

        }

        /// <summary>
        /// Validates the current line, asks for a propagation option, then saves the grid to
        /// TempRegles, rewrites the category's later rules and reloads the grid. After validation,
        /// each stage runs only while bPropagationOk is still true. The line must already be in
        /// strOneLineReglePlanFact, as AppelFenetresChoixForPlanFactValidationDevis leaves it.
        /// </summary>
        public void AppelOnMontantForRegleFacturation(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg,
                        int lRowIndexArg)
        {
            string szMessTmp;

            //* Test des datas
            if (bTesterDatasOneLineReglePlanFact(ref strDatasValidDevisArg, ref strGestionDevisArg, lRowIndexArg))
            {
                //** Principe
                //* Quand on ne touche à rien -> on ne propage rien et on revient
                //* Sinon
                //* On affiche le formulaire de propagation des regles
                //* En cliquant sur OK on a les renseignements :
                //* - fonction de propagation
                //* - option complementaire de recherche
                //** En cliquant sur Annuler on revient
                //*

                BillingDAO.Forms.FrmValidationDevisLM06 frmValidationDevisLM06Tmp = new BillingDAO.Forms.FrmValidationDevisLM06(ArgumentsDAO, ClassesDAO);

                //** Renseigner les trois zones dates pour 18, 24 mois et date de fin de mission
                if (!ClassesDAO.GestionDatasDevis02.bMissionCreeeForDevisPM(ref strGestionDevisArg.strTablesMission.strMis))
                {
                    //* Date de fin du devis souscris
                    strDatasValidDevisArg.strPropagRegles.vDateFin = strGestionDevisArg.strDdl.vDdlDateFinDevis;
                }
                else
                {
                    // With a created mission the limit starts from its end date, and otherwise
                    // from vDdlDateFinDevis. The 18- and 24-month ends are counted from this
                    // vDateFin.
                    strDatasValidDevisArg.strPropagRegles.vDateFin = strGestionDevisArg.strTablesMission.strMis.vMisDateFin;
                }
                // DateAdd "y" counts days. This end is the rule date plus 325 days, snapped to a
                // month end. Example: 15 Jan plus 325 days is 6 Dec, giving 31 Dec.
                strDatasValidDevisArg.strPropagRegles.vDateFin12Mois = ClassesDAO.CopyLibrary.vRechDateFinMois(
                                Microsoft.VisualBasic.DateAndTime.DateAdd("y", 325, strDatasValidDevisArg.strOneLineReglePlanFact.vDateRegleNew));

                //* 6 mois plus loin 
                strDatasValidDevisArg.strPropagRegles.vDateFin18Mois = ClassesDAO.CopyLibrary.vRechDateFinMois(
                                Microsoft.VisualBasic.DateAndTime.DateAdd("y", 180, strDatasValidDevisArg.strPropagRegles.vDateFin));

                //* 1 an de plus que la date de fin de mission
                strDatasValidDevisArg.strPropagRegles.vDateFin24Mois = ClassesDAO.CopyLibrary.vRechDateFinMois(
                                Microsoft.VisualBasic.DateAndTime.DateAdd("y", 360, strDatasValidDevisArg.strPropagRegles.vDateFin));

                // vDateFinMission is vDateFin moved to its month end. Rule months are month ends
                // too, so the two can be compared exactly.
                strDatasValidDevisArg.strPropagRegles.vDateFinMission = ClassesDAO.CopyLibrary.vRechDateFinMois(
                                strDatasValidDevisArg.strPropagRegles.vDateFin);

                //** Formulaire d'option du choix de la propagation
                frmValidationDevisLM06Tmp.gbAffTexteExplicatif = false;
                // The form shows the candidate limits, and gvDateFinDebutFinTrimFrm gets vDateFin
                // as it stands now.
                frmValidationDevisLM06Tmp.gvDateFin12MoisFrm = strDatasValidDevisArg.strPropagRegles.vDateFin12Mois;
                // Example for the 18-month end in a non-leap year: vDateFin 30 Jun plus 180 days
                // is 27 Dec, giving 31 Dec.
                frmValidationDevisLM06Tmp.gvDateFin18MoisFrm = strDatasValidDevisArg.strPropagRegles.vDateFin18Mois;
                // Example for the 24-month end: 30 Jun plus 360 days falls in late June of the
                // next year, giving 30 Jun of that year.
                frmValidationDevisLM06Tmp.gvDateFin24MoisFrm = strDatasValidDevisArg.strPropagRegles.vDateFin24Mois;
                frmValidationDevisLM06Tmp.gvDateFinMissionFrm = strDatasValidDevisArg.strPropagRegles.vDateFinMission;
                frmValidationDevisLM06Tmp.gvDateFinDebutFinTrimFrm = strDatasValidDevisArg.strPropagRegles.vDateFin;
                frmValidationDevisLM06Tmp.gszCodeCategorieFrm = strDatasValidDevisArg.strOneLineReglePlanFact.vszCodeCategorieNew;
                frmValidationDevisLM06Tmp.ShowDialog();

                // The form's OK or cancel result starts the chain of checks that follows.
                strDatasValidDevisArg.strPropagRegles.bPropagationOk = frmValidationDevisLM06Tmp.gbValider;

                //** Pas encore entièrement validée la propagation, tester la date de départ
                if (strDatasValidDevisArg.strPropagRegles.bPropagationOk)
                {
                    //*** Renseigner la date de fin maximum de propagation des scenarios
                    //*** Renseigner les autres zones de choix de la propagation
                    SetDateFinLimiteAndChoixMoisForPropagationRegle(ref strDatasValidDevisArg, ref strGestionDevisArg);

                    // This rejects a start date after the chosen limit. It needs vDateFin from
                    // SetDateFinLimiteAndChoixMoisForPropagationRegle. For options 4 and 5,
                    // vDateFin keeps the value set above.
                    if (!bTesterDateDepartBeforePropagationRegles(ref strDatasValidDevisArg.strPropagRegles, strDatasValidDevisArg.strOneLineReglePlanFact.vDateRegleNew))
                    {
                        strDatasValidDevisArg.strPropagRegles.bPropagationOk = false;
                    }
                }

                //** Pas encore entièrement validée la propagation
                if (strDatasValidDevisArg.strPropagRegles.bPropagationOk)
                {
                    //** Mettre à jour les options de propagation
                    strDatasValidDevisArg.strPropagRegles.bMettreNumeroLibelleRegle = frmValidationDevisLM06Tmp.gbMettreNumeroLibelleRegle;
                    // The two label options and the chosen option are kept in strPropagRegles for
                    // the deletion and the additions.
                    strDatasValidDevisArg.strPropagRegles.bPrendreEnCompteLibelleRegle = frmValidationDevisLM06Tmp.gbPrendreEnCompteLibelleRegle;
                    strDatasValidDevisArg.strPropagRegles.lOptionChoisie = frmValidationDevisLM06Tmp.glOptionChoisie;

                    //** Ouvrir la base
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                                    strDatasValidDevisArg.strArg,
                                    3,
                                    ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                    //** Transfert des informations de LVW into Trg
                    TransfererDatasReglesFactuDataGridInTrg(ref strDatasValidDevisArg, ref strGestionDevisArg);

                    //** Renseigner les zones pour table temporaire
                    strDatasValidDevisArg.strPropagRegles.strTrgOrig.vszTrgNoPoste = strDatasValidDevisArg.strArg.GetUserIdCoalaFrm();
                    // The connection opened above stays open through the save of the whole grid,
                    // the lookup, the deletion, the additions and both reranks. It is closed once
                    // after the block.
                    strDatasValidDevisArg.strPropagRegles.strTrgOrig.vszTrgCodeApplication =
                                    strDatasValidDevisArg.szCodeApplicationTrgForSaisie;
                    // trgNoEnreg equals the grid row index, because
                    // TransfererDatasReglesFactuDataGridInTrg writes lNoEnregLigne = i.
                    strDatasValidDevisArg.strPropagRegles.strTrgOrig.vlTrgNoEnreg = lRowIndexArg;

                    // Looks up the current row's TempRegles record by user, application code and
                    // trgNoEnreg. strTrgOrig, set up here, is what the propagation loops start
                    // strTrgAdd from. If the lookup fails, the propagation stops with a message.
                    if (!ClassesDAO.RechEnregTablesTemp01.bRechEnregTableTempRegles(
                                    strDatasValidDevisArg.strArg,
                                    strDatasValidDevisArg.strPropagRegles.strTrgOrig))
                    {
                        szMessTmp = "Impossible de rechercher l'enregistrement courant dans TempRegles";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessTmp, "");
                        strDatasValidDevisArg.strPropagRegles.bPropagationOk = false;
                    }
                }

                //** Pas encore entièrement validée la propagation, effacer les règles
                if (strDatasValidDevisArg.strPropagRegles.bPropagationOk)
                {
                    // Order matters here. Ranks are recomputed before walking back over the
                    // previous rows, the old copies are then deleted, and ranks are recomputed
                    // again after the additions.
                    ReclasserPlanFacturationOnTrg(ref strDatasValidDevisArg);
                    RechListeSqlCatPcdtPlanFacturationOnTrg(ref  strDatasValidDevisArg, lRowIndexArg);
                    // This deletes the edited rule and all later rules of the same category (and
                    // label, if chosen) from its month onward, so the propagation rewrites them
                    // instead of duplicating them.
                    SupprimerReglesBeforePropagerOnTrg(ref strDatasValidDevisArg);

                    //* Remise à zéro des zones
                    strDatasValidDevisArg.strPropagRegles.vlRegNoEnregCafPcdt = default(int?);
                    // The counters and the previous-category number are reset before the option is
                    // applied, so nothing carries over from an earlier propagation.
                    strDatasValidDevisArg.strPropagRegles.lCpteurMoisForAdd = 0;
                    strDatasValidDevisArg.strPropagRegles.lCpteurNumeroTrim = 0;

                    //* Réecrire les zones : "date de fin limite et choix des mois à propager
                    SetDateFinLimiteAndChoixMoisForPropagationRegle(ref strDatasValidDevisArg, ref strGestionDevisArg);

                    //* Cas :  12M, 18M, 24M, Par trimestre N°1 et N°2, Jusqu'à la date de fin de mission
                    switch (strDatasValidDevisArg.strPropagRegles.lOptionChoisie)
                    {
                        // lOptionChoisie now holds the form's choice, and the date limit and
                        // quarter months were just set from it. Options 1, 2, 3 and 6 walk month
                        // by month, and 4 and 5 by quarter.
                        case 3:
                            PropagerReglePlanFacturationWithChoixMois(ref strDatasValidDevisArg);
                            break;
                        case 1:
                            PropagerReglePlanFacturationWithChoixMois(ref strDatasValidDevisArg);
                            break;
                        case 2:
                            PropagerReglePlanFacturationWithChoixMois(ref strDatasValidDevisArg);
                            break;
                        case 4:
                            PropagerReglePlanFacturationWithChoixTrimestre(ref strDatasValidDevisArg);
                            break;
                        case 5:
                            PropagerReglePlanFacturationWithChoixTrimestre(ref strDatasValidDevisArg);
                            break;
                        case 6:
                            PropagerReglePlanFacturationWithChoixMois(ref strDatasValidDevisArg);
                            break;
                    }
                    ReclasserPlanFacturationOnTrg(ref strDatasValidDevisArg);
                }
            }

            // The database is closed even when validation or the form was cancelled. On those
            // paths it was never opened in this method.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisArg.strArg.strTbaSql);

            // After a successful propagation, the grid is reloaded from TempRegles with the input
            // application code. Every row is then rebuilt, including the new propagated rules.
            if (strDatasValidDevisArg.strPropagRegles.bPropagationOk)
            {
                ChargerTableauHistoriqueReglesMissionWithDmm(ref strDatasValidDevisArg,
                                ref strGestionDevisArg, strDatasValidDevisArg.szCodeApplicationTrgForSaisie);
            }

        }

        /// <summary>
        /// Runs procGITransfererTrgVersRegSaisie with the user id, the given application code and
        /// the mission record number, on the connection the caller has open. The user id comes from
        /// strDatasValidDevisArg.strArg, and the connection from strArgArg.
        /// </summary>
        public void TransfererTrgToRegForPlanFacturation(
                        ref ConstantsTypes.StruArg strArgArg,
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg,
                        string szCodeApplicationArg)
        {
            string szQrySqlTmp;

            szQrySqlTmp = "EXECUTE procGITransfererTrgVersRegSaisie ";
            szQrySqlTmp = szQrySqlTmp + ClassesDAO.Library.szRenvChaineSQL(strDatasValidDevisArg.strArg.GetUserIdCoalaFrm(), true);
            szQrySqlTmp = szQrySqlTmp + ClassesDAO.Library.szRenvChaineSQL(szCodeApplicationArg, true);
            szQrySqlTmp = szQrySqlTmp + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionDevisArg.strTablesMission.strMis.vlMisNoEnreg, false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQrySqlTmp, strArgArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Saves the grid. It writes the grid into TempRegles under szCodeApplicationTrgForSaisie,
        /// then has the procedure move those rows to the mission, all on one connection opened and
        /// closed here. No row check runs in this method.
        /// </summary>
        public void EnregistrerDatasForReglesFactuDataGridForForm(
                        ref ConstantsTypes.StruDatasValidDevis strDatasValidDevisArg,
                        ref ConstantsTypes.StruGestionDevis strGestionDevisArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                            strDatasValidDevisArg.strArg,
                            3,
                            ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
            TransfererDatasReglesFactuDataGridInTrg(ref strDatasValidDevisArg, ref strGestionDevisArg);
            TransfererTrgToRegForPlanFacturation(
                            ref strDatasValidDevisArg.strArg,
                            ref strDatasValidDevisArg,
                            ref strGestionDevisArg,
                            strDatasValidDevisArg.szCodeApplicationTrgForSaisie);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strDatasValidDevisArg.strArg.strTbaSql);

        }

    }

}
