/*
 * Edits the billing rules of one budget model in a 34-column DataGridView: columns are built,
 * filled from ModelesRegles joined to categories and analytic sections, and then each row is
 * validated and saved on its own, with pick-list and propagation dialogs for each column. A row
 * travels through strModeleBudgetArg.strOneLineModPlanFact, which holds New values (cells), Old
 * values (last loaded or saved) and Pcdt values (last accepted account, category and section).
 * Handlers read the row into that structure, compare, validate, write to the database and then
 * write the structure back to the row. Column indexes are hard-coded across methods and must stay
 * aligned, and bulk changes set bRechargerTableauPlanFact.
 */
using System;
using System.Windows.Forms;
using ADODB;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Holds no row state of its own: every method works on the StruModeleBudget and
    /// StruGestionModele passed by ref, so the caller owns the grid, the recordset, the connection
    /// arguments and the working line that all these methods share.
    /// </summary>
    public class ModelesBudgets05
    {
        #region Properties

        /// <summary>
        /// Shared context handed to every helper built in the constructor and to the per-call
        /// structures such as StruMtPcentRegleMisLfa and StruCatRegleMisLfa, so they all see the
        /// same arguments.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Entry point to the shared library objects (LibraryBdd, Library, CopyLibrary, Missions03,
        /// GestionDatasDevis06 and others) that do the database access, null handling and rule
        /// checks used throughout this class.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Used only to reset strPropagRegles.strMod before each backward scan in
        /// RechEnregPcdtInTableModelesRegles, so a target rule in first position leaves that field
        /// in its reset state.
        /// </summary>
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Performs the INSERT and UPDATE of ModelesRegles records, both for a single saved line in
        /// EnregOneLineForPlanFactMod and for each propagated copy in AjoutEnregReglePropagerMod.
        /// </summary>
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Grid helper used for column background colours, the colour table, ending edit mode after
        /// a programmatic change and moving the current cell onto a new row.
        /// </summary>
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }
        /// <summary>
        /// Used by the account and section dialog to find which account choice type applies to a
        /// category; the two cell-validation handlers for account and section build their own
        /// Comptes01 instead of using this one.
        /// </summary>
        private BillingDAO.Others.Comptes01 Comptes01 { get; set; }
        #endregion Properties

        /// <summary>
        /// Stores the two shared objects first and then hands the same pair to each helper it
        /// creates, so every helper works in one context; nothing is read from the database here.
        /// </summary>
        public ModelesBudgets05(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            this.RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new BillingDAO.Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
            this.Comptes01 = new BillingDAO.Others.Comptes01(myArgumentsDAO, myClassesDAO);

        }

        // '****************************************************************                '
        private void CreeColonnesTableauModeleRegles(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg
)

        {
            // Reused for each column in turn: after every Add the column is fetched again by its
            // index, so the order of the Add calls below fixes every index that the transfer,
            // validation and dispatch methods hard-code.
            DataGridViewColumn newColumn = null;
            DataGridViewCheckBoxColumn dtgChkColonne = new DataGridViewCheckBoxColumn();
            DataGridViewComboBoxColumn dtgCbcColonne = new DataGridViewComboBoxColumn();
            BillingDAO.ConstantsTypes.StruColorGrid strColorGrid = new BillingDAO.ConstantsTypes.StruColorGrid();

            // Remplir la variable de travail strColorGrid .
            strColorGrid.Initialize();
            // strColorGrid supplies the background colour for each kind of zone applied below, so
            // editable columns, columns that also open a list and columns that open a dialog are
            // told apart by colour.
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strModeleBudgetArg.strArg, ref strColorGrid, true);

            // Recréer toutes les colonnes .
            strModeleBudgetArg.grdDataGridPlanFact.Rows.Clear();
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Clear();
            // Single selection, no user-added or user-deleted rows and a fixed column order: rows
            // are created only by the load loop and by the add-line method and removed only by the
            // deletion methods, which keep grid rows and records in step, while the fixed order
            // keeps the hard-coded indexes valid.
            strModeleBudgetArg.grdDataGridPlanFact.MultiSelect = false;
            strModeleBudgetArg.grdDataGridPlanFact.AllowUserToAddRows = false;
            strModeleBudgetArg.grdDataGridPlanFact.AllowUserToDeleteRows = false;
            strModeleBudgetArg.grdDataGridPlanFact.AllowUserToOrderColumns = false;
            strModeleBudgetArg.grdDataGridPlanFact.AllowUserToResizeRows = false;
            strModeleBudgetArg.grdDataGridPlanFact.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            strModeleBudgetArg.grdDataGridPlanFact.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            strModeleBudgetArg.grdDataGridPlanFact.ScrollBars = ScrollBars.Both;

            // Création de la Colonne  '#0' Code catégorie ( règle de facturation ) .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloRegCodeCategorieNew", "Type");
            // Index 0 holds the category code as plain text, so
            // bCellValidatedCodeCategorieForPlanFactMod can check what the user typed and the
            // click handler can open the category list for it.
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[0];
            newColumn.Visible = true;
            newColumn.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref newColumn, strColorGrid.colorZoneEditableForListeWithClickDroit, false);
            // Narrow width fits a short category code; the category's label appears in column 2
            // once ApresModifCodeTypeCategorieRegleFacturation fills it from the accepted
            // category.
            newColumn.Width = 55;

            // Column 1 is a combo box built by the category helper for the current dossier; its
            // cells carry vszCodeCommentaireNew. Its index comes only from being added second,
            // which is why no Columns[1] fetch follows it.
            dtgCbcColonne = ClassesDAO.CategorieFamille01.dtgCbcCreateComboBoxColumnCommentaire(ref strColorGrid,
                                                                                                strModeleBudgetArg.strDosEntite.vlDosNoEnreg
                                                                                                     );

            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add(dtgCbcColonne);
            // Création de la Colonne  '#2' Libellé .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloLibelleRegleNew", "Libellé");
            // Index 2 holds the rule label; EnregOneLineForPlanFactMod cuts it to 100 characters
            // before saving, and emptying it in the cell reverts the whole line.
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[2];
            newColumn.Visible = true;
            newColumn.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref newColumn, strColorGrid.colorZoneEditableWithClickDroit, false);
            newColumn.Width = 120;
            // Création de la Colonne  '#3' No Mois .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloNumeroMoisNew", "Numéro mois");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[3];
            newColumn.Visible = true;
            newColumn.ReadOnly = false;
            // F0 shows the month as a whole number; validation refuses 0 or an empty month, and
            // the cell handler puts the Old month back when it is cleared.
            newColumn.DefaultCellStyle.Format = "F0";
            DataGridView01.SetBackColorToColumnGrid(ref newColumn, strColorGrid.colorZoneEditableSeule, false);
            newColumn.Width = 70;
            // Not sortable, like the order, grouping and rank columns, so a header click cannot
            // reorder rows away from the order given by the load query.
            newColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Index 4 is the percentage checkbox: when ticked, column 5 is read and saved as a
            // percentage; when clear, as a money amount rounded to the currency's decimals.
            dtgChkColonne = new DataGridViewCheckBoxColumn();
            dtgChkColonne.HeaderText = "%";
            dtgChkColonne.Name = "coloChkColonnePourcentageCONew";
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add(dtgChkColonne);
            // The index is fetched only after the checkbox column has been added, so the
            // hard-coded 4 still matches; its tooltip is the same text as column 5's.
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[4];
            newColumn.Visible = true;
            newColumn.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref newColumn, strColorGrid.colorZoneEditableSeule, false);
            newColumn.Width = 50;
            newColumn.ToolTipText = ClassesDAO.ModelesBudgets01.szRenvContenuInfoBulleForColumnMontantPourcentageCO();
            // Création de la Colonne  '#5' Montant ou % .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloMontantRegleNew", "Montant ou %");
            // Index 5 holds an amount or a percentage depending on column 4;
            // TransfertOneLineOnStruOneLineModeleReglesDataGrid parses it through
            // vlfRenvoieDoubleWithString whatever display format it carries.
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[5];
            newColumn.Visible = true;
            newColumn.ReadOnly = false;
            // This format helper covers both meanings of column 5; the text written into the cell
            // is also pre-formatted by TransfertStruOneLineModeleReglesOnOneLineDataGrid with 2
            // decimals for a percentage and the currency's decimal count otherwise.
            newColumn.DefaultCellStyle.Format = ClassesDAO.Library.szFormatDtgMonnaieMontantPourcentage();
            DataGridView01.SetBackColorToColumnGrid(ref newColumn, strColorGrid.colorZoneEditableWithClickDroit, false);
            newColumn.Width = 60;
            newColumn.ToolTipText = ClassesDAO.ModelesBudgets01.szRenvContenuInfoBulleForColumnMontantPourcentageCO();

            // Création de la Colonne  '#6' Code compte .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloCodeCompteNew", "Compte");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[6];
            newColumn.Visible = true;
            newColumn.ReadOnly = false;

            DataGridView01.SetBackColorToColumnGrid(ref newColumn, strColorGrid.colorZoneEditableForListeWithClickDroit, false);
            newColumn.Width = 60;

            // Création de la Colonne  '#7' Code section analytique .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloCodeSectionAnalytiqueNew", "Code section");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[7];
            // Shown only when bColumnCodeSectAnaVisible is set; the same flag picks the section
            // entry mode passed to the account and section dialog.
            newColumn.Visible = strModeleBudgetArg.bColumnCodeSectAnaVisible;
            newColumn.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref newColumn, strColorGrid.colorZoneEditableForListeWithClickDroit, false);
            newColumn.Width = 60;
            // Création de la Colonne  '#8' Section .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloLibelleSectionAnalytiqueNew", "Section");
            // Index 8 holds the section label, checked like column 7 but with
            // EnumCodeSectionAnalytiqueSaisie.Libelle so the checker works from the label rather
            // than the code.
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[8];
            newColumn.Visible = true;
            newColumn.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref newColumn, strColorGrid.colorZoneEditableForListeWithClickDroit, false);
            newColumn.Width = 60;

            // Création de la Colonne  '#9' Code statistique.
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloCodeStatistiqueNew", "Code statistique");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[9];
            newColumn.Visible = true;
            newColumn.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref newColumn, strColorGrid.colorZoneEditableWithClickDroit, false);
            newColumn.Width = 60;
            // Création de la Colonne  '#10' No ordre .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloNumeroOrdreNew", "No ordre");
            // Index 10 holds the order number; ApresModifCodeTypeCategorieRegleFacturation fills
            // it from the chosen category, and the load query sorts on it right after the month.
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[10];
            newColumn.Visible = true;
            newColumn.ReadOnly = false;
            newColumn.DefaultCellStyle.Format = "F0";
            DataGridView01.SetBackColorToColumnGrid(ref newColumn, strColorGrid.colorZoneEditableSeule, false);
            newColumn.Width = 50;
            newColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Création de la Colonne  '#11' Regroupement .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloRegroupementNew", "Regrp");
            // Index 11 holds the grouping number, read back as an integer through the
            // decimal-separator formatter and compared as an integer when detecting changes.
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[11];
            newColumn.Visible = true;
            newColumn.ReadOnly = false;
            newColumn.DefaultCellStyle.Format = "F0";
            DataGridView01.SetBackColorToColumnGrid(ref newColumn, strColorGrid.colorZoneEditableSeule, false);
            newColumn.Width = 45;
            newColumn.ToolTipText = ClassesDAO.ModelesBudgets01.szRenvContenuInfoBulleForColumnRegroupementRegles();
            newColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Création de la Colonne  '#12' Rang .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloRangNew", "Rang");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[12];
            // Visible only when bColumnRangVisible is set; AjoutEnregReglePropagerMod computes the
            // rank of propagated copies, and the load query sorts on it after the statistical
            // code.
            newColumn.Visible = strModeleBudgetArg.bColumnRangVisible;
            newColumn.ReadOnly = false;
            newColumn.DefaultCellStyle.Format = "F0";
            DataGridView01.SetBackColorToColumnGrid(ref newColumn, strColorGrid.colorZoneEditableSeule, false);
            newColumn.Width = 45;
            newColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Création de la Colonne  '#13' No enreg Mod .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloNoEnregMod", "NoEnregMod");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[13];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;
            // Création de la Colonne  '#14' GuidMod .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloGuidMod", "GuidMod");
            // The GUID is created before an insert and used to read the new record back, which is
            // how a new row learns the record number the database assigned to it.
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[14];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;
            // Création de la Colonne  '#15' No enreg Caf.
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloNoEnregCafNew", "NoEnregCafNew");
            // The category record number is the key that the label, account, statistical-code
            // propagations and the deletion before propagation all filter on, rather than the
            // category code.
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[15];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;

            // Création de la Colonne  '#16' Code categorie old ( règle de facturation ) .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloCodeCategorieOld", "TypeOld");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[16];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;

            // Création de la Colonne  '#17' Code commentaire old ( règle de facturation ) .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloCodeCommentaireOld", "CtOld");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[17];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;
            // Création de la Colonne  '#18' Libellé old .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloLibelleRegleOld", "LibelléOld");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[18];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;
            // Création de la Colonne  '#19' No Mois old.
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloNoMoisOld", "NoMoisOld");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[19];
            newColumn.Visible = false;
            newColumn.ReadOnly = false;

            dtgChkColonne = new DataGridViewCheckBoxColumn();
            dtgChkColonne.HeaderText = "%Old";
            dtgChkColonne.Name = "coloChkColonnePourcentageCOOld";
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add(dtgChkColonne);
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[20];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;
            // Création de la Colonne  '#21' Montant ou % old.
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloMontantRegleOld", "MontantOld");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[21];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;
            // Création de la Colonne  '#22' Code compte old.
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloCodeCompteOld", "CompteOld");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[22];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;
            // Création de la Colonne  '#23' Code section analytique old.
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloCodeSectionAnalytiqueOld", "SectionOld");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[23];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;
            // Création de la Colonne  '#24' Section old .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloLibelleSectionAnalytiqueOld", "SectionOld");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[24];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;
            // Création de la Colonne  '#25' Code statistique old.
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloCodeStatistiqueOld", "StatistiqueOld");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[25];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;
            // Création de la Colonne  '#26' No ordre old.
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloNumeroOrdreOld", "No ordre old");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[26];
            newColumn.Visible = false;
            newColumn.ReadOnly = false;
            // Création de la Colonne  '#27' Regroupement old.
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloRegroupementOld", "RegrpOld");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[27];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;
            // Création de la Colonne  '#28' Rang old.
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloRangOld", "RangOld");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[28];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;
            // Création de la Colonne  '#29' No enreg caf old.
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloNoEnregCafOld", "NoEnregCaf");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[29];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;
            // Création de la Colonne  '#30' "Code compte du plan facturation" .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloCodeComptePcdt", "ComptePcdt");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[30];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;
            // Création de la Colonne  '#31' "Code categorie du plan facturation" .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloCodeCategoriePcdt", "TypePcdt");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[31];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;
            // Création de la Colonne  '#32' "Code section analytique du plan facturation" .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloCodeSectionAnalytiquePcdt", "SectionPcdt");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[32];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;
            // Création de la Colonne  '#33' "Libelle section analytique du plan facturation" .
            strModeleBudgetArg.grdDataGridPlanFact.Columns.Add("coloLibelleSectionAnalytiquePcdt", "SectionPcdt");
            newColumn = strModeleBudgetArg.grdDataGridPlanFact.Columns[33];
            newColumn.Visible = false;
            newColumn.ReadOnly = true;
        }

        /// <summary>
        /// Rows come ordered by month, then order number, statistical code, rank and category code;
        /// the grid, the backward scan in RechEnregPcdtInTableModelesRegles and therefore the
        /// category list built for propagation all follow this order.
        /// </summary>
        private string szRenvQryForOrderByModeleRegles()
        {
            string szQryOrderBy = " Order By " +
                                  "Mod01.modNumeroMois, " +
                                  "Mod01.modNumeroOrdre, Mod01.modCodeStatistique, " +
                                  "Mod01.modRang, Caf01.cafCodeCategorie";
            return szQryOrderBy;
        }
        /// <summary>
        /// Selects every rule of the model named by its code, joining its plan record with an inner
        /// join so the code filter applies, and its category and section with left joins so rules
        /// lacking either still appear. The section join is limited to the current dossier's
        /// sections, so a code unknown to that dossier gives no section label.
        /// </summary>
        private string szRenvQryForTableauGeneriqueModeleRegles(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg)
        {
            string szQry = "Select Mod01.*, Caf01.*, Sea01.* " +

                           " From ModelesRegles As Mod01 " +
                           " Inner Join ModPlanFact As Mof01 On (Mof01.mofNoEnreg = Mod01.modNoEnregMof)" +
                           " Left Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Mod01.modNoEnregCaf) " +
                           " Left Join SectionsAnalytiques As Sea01 On " +
                               "(Sea01.seaNoEnregDos = " +
                                ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strDosEntite.vlDosNoEnreg, false) +
                                " And Sea01.seaCodeSection = Mod01.modCodeSectionAnalytique) " +

                           " Where Mof01.mofCodeModele = " +
                                 ClassesDAO.Library.szRenvChaineSQL(strGestionModeleArg.strMof.vszMofCodeModele, false) +
                           szRenvQryForOrderByModeleRegles();
            return szQry;
        }

        // '****************************************************************                '
        private void TransfertOneEnregRcdOnStruOneLineModeleRegles(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg
)
        {
            string szCodeCategorie;
            bool bPourcentage;

            // Copies the current recordset row into the working line without moving the cursor. A
            // rule stores either an amount or a percentage; the percentage wins when the category
            // is a percentage kind and the stored percentage is non-zero after lfNullZero.
            // Example: percentage category, modMontant null, modPourcentage 15 gives a ticked box
            // and 15; the same category with modPourcentage 0 gives a cleared box and the
            // modMontant value.
            double? vlfMontant = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "modMontant");
            double? vlfPourcentage = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "modPourcentage");
            szCodeCategorie = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "cafCodeCategorie");
            if (ClassesDAO.Missions03.bCategorieRegleFacturationPourcentage(szCodeCategorie) && ClassesDAO.CopyLibrary.lfNullZero(vlfPourcentage) != 0)
            {
                bPourcentage = true;
                vlfMontant = vlfPourcentage;
            }
            else
            {
                bPourcentage = false;
            }

            // New, Old and Pcdt are all filled from the same record, so a freshly loaded row
            // compares as unchanged in bLigneModifieeForModeleReglesDataGrid until the user edits
            // a cell.
            strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategorieNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "cafCodeCategorie");
            strModeleBudgetArg.strOneLineModPlanFact.vszCodeCommentaireNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "modCodeCommentaire");
            strModeleBudgetArg.strOneLineModPlanFact.vszLibelleRegleNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "modLibelle");
            strModeleBudgetArg.strOneLineModPlanFact.vlMoisRegleNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "modNumeroMois");
            strModeleBudgetArg.strOneLineModPlanFact.bChkPourcentageNew = bPourcentage;
            strModeleBudgetArg.strOneLineModPlanFact.vlfMontantNew = vlfMontant;
            strModeleBudgetArg.strOneLineModPlanFact.vszCodeCompteNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "modCompte");
            strModeleBudgetArg.strOneLineModPlanFact.vszCodeSectionAnalytiqueNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "modCodeSectionAnalytique");
            strModeleBudgetArg.strOneLineModPlanFact.vszLibelleSectionAnalytiqueNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "seaLibelleSection");
            strModeleBudgetArg.strOneLineModPlanFact.vszCodeStatistiqueNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "modCodeStatistique");
            strModeleBudgetArg.strOneLineModPlanFact.vlNumeroOrdreNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "modNumeroOrdre");
            strModeleBudgetArg.strOneLineModPlanFact.vlRegroupementNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "modRegroupement");
            strModeleBudgetArg.strOneLineModPlanFact.vlRangNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "modRang");
            strModeleBudgetArg.strOneLineModPlanFact.vlNoEnregMod = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "modNoEnreg");
            strModeleBudgetArg.strOneLineModPlanFact.vszGuidMod = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "modGuid");
            strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategorieOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "cafCodeCategorie");
            strModeleBudgetArg.strOneLineModPlanFact.vszCodeCommentaireOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "modCodeCommentaire");
            strModeleBudgetArg.strOneLineModPlanFact.vszLibelleRegleOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "modLibelle");
            strModeleBudgetArg.strOneLineModPlanFact.vlMoisRegleOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "modNumeroMois");
            strModeleBudgetArg.strOneLineModPlanFact.bChkPourcentageOld = bPourcentage;
            strModeleBudgetArg.strOneLineModPlanFact.vlfMontantOld = vlfMontant;
            strModeleBudgetArg.strOneLineModPlanFact.vszCodeCompteOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "modCompte");
            strModeleBudgetArg.strOneLineModPlanFact.vszCodeSectionAnalytiqueOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "modCodeSectionAnalytique");
            strModeleBudgetArg.strOneLineModPlanFact.vszLibelleSectionAnalytiqueOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "seaLibelleSection");
            strModeleBudgetArg.strOneLineModPlanFact.vszCodeStatistiqueOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "modCodeStatistique");
            strModeleBudgetArg.strOneLineModPlanFact.vlNumeroOrdreOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "modNumeroOrdre");
            strModeleBudgetArg.strOneLineModPlanFact.vlRegroupementOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "modRegroupement");
            strModeleBudgetArg.strOneLineModPlanFact.vlRangOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "modRang");
            strModeleBudgetArg.strOneLineModPlanFact.vlNoEnregCafNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "modNoEnregCaf");
            strModeleBudgetArg.strOneLineModPlanFact.vlNoEnregCafOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod, "modNoEnregCaf");
            strModeleBudgetArg.strOneLineModPlanFact.vszCodeComptePcdt = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "modCompte");
            strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategoriePcdt = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "cafCodeCategorie");
            strModeleBudgetArg.strOneLineModPlanFact.vszCodeSectionAnalytiquePcdt = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "modCodeSectionAnalytique");
            strModeleBudgetArg.strOneLineModPlanFact.vszLibelleSectionAnalytiquePcdt = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strModeleBudgetArg.rcdMod, "seaLibelleSection");
        }
        /// <summary>
        /// Writes all 34 cells of one existing row from the structure, using the same indexes as
        /// CreeColonnesTableauModeleRegles. It is called after every change to the structure the
        /// user must see, and after a save so the new record number and GUID reach the hidden
        /// columns.
        /// </summary>
        private void TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruOneLineModPlanFact strOneLineModPlanFactArg, int lRowIndexArg)
        {
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[0].Value = (strOneLineModPlanFactArg.vszCodeCategorieNew);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[1].Value = (strOneLineModPlanFactArg.vszCodeCommentaireNew);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[2].Value = (strOneLineModPlanFactArg.vszLibelleRegleNew);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[3].Value = (strOneLineModPlanFactArg.vlMoisRegleNew);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[4].Value = (strOneLineModPlanFactArg.bChkPourcentageNew);
            // The amount text is built by vszFixWithDouble with 2 decimals for a percentage and
            // with lRenvNbreDecimalesForMonnaie decimals for an amount, then passed through
            // szNullVide, so a null amount does not reach the cell as null.
            if (strOneLineModPlanFactArg.bChkPourcentageNew)
            {
                strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[5].Value = (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineModPlanFactArg.vlfMontantNew, 2, true)));
            }
            else
            {
                strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[5].Value = (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineModPlanFactArg.vlfMontantNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true)));
            }
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[6].Value = (strOneLineModPlanFactArg.vszCodeCompteNew);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[7].Value = (strOneLineModPlanFactArg.vszCodeSectionAnalytiqueNew);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[8].Value = (strOneLineModPlanFactArg.vszLibelleSectionAnalytiqueNew);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[9].Value = (strOneLineModPlanFactArg.vszCodeStatistiqueNew);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[10].Value = (strOneLineModPlanFactArg.vlNumeroOrdreNew);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[11].Value = (strOneLineModPlanFactArg.vlRegroupementNew);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[12].Value = (strOneLineModPlanFactArg.vlRangNew);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[13].Value = (strOneLineModPlanFactArg.vlNoEnregMod);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[14].Value = (strOneLineModPlanFactArg.vszGuidMod);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[15].Value = (strOneLineModPlanFactArg.vlNoEnregCafNew);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[16].Value = (strOneLineModPlanFactArg.vszCodeCategorieOld);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[17].Value = (strOneLineModPlanFactArg.vszCodeCommentaireOld);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[18].Value = (strOneLineModPlanFactArg.vszLibelleRegleOld);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[19].Value = (strOneLineModPlanFactArg.vlMoisRegleOld);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[20].Value = (strOneLineModPlanFactArg.bChkPourcentageOld);
            // The hidden Old amount follows the same rule using the Old checkbox, so an unchanged
            // row read back from the grid gives Old and New amounts formatted alike.
            if (strOneLineModPlanFactArg.bChkPourcentageOld)
            {
                strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[21].Value = (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineModPlanFactArg.vlfMontantOld, 2, true)));
            }
            else
            {
                strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[21].Value = (ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineModPlanFactArg.vlfMontantOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true)));
            }
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[22].Value = (strOneLineModPlanFactArg.vszCodeCompteOld);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[23].Value = (strOneLineModPlanFactArg.vszCodeSectionAnalytiqueOld);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[24].Value = (strOneLineModPlanFactArg.vszLibelleSectionAnalytiqueOld);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[25].Value = (strOneLineModPlanFactArg.vszCodeStatistiqueOld);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[26].Value = (strOneLineModPlanFactArg.vlNumeroOrdreOld);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[27].Value = (strOneLineModPlanFactArg.vlRegroupementOld);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[28].Value = (strOneLineModPlanFactArg.vlRangOld);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[29].Value = (strOneLineModPlanFactArg.vlNoEnregCafOld);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[30].Value = (strOneLineModPlanFactArg.vszCodeComptePcdt);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[31].Value = (strOneLineModPlanFactArg.vszCodeCategoriePcdt);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[32].Value = (strOneLineModPlanFactArg.vszCodeSectionAnalytiquePcdt);
            strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[33].Value = (strOneLineModPlanFactArg.vszLibelleSectionAnalytiquePcdt);
        }

        // '***********************************************************************       '
        public void ChargerTableauGeneriqueForModeleReglesForForm(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg)
        {
            string szQry;


            // Columns must exist before any row is added, because the transfer writes cells by
            // index; this also empties the grid, so a reload never appends to old rows.
            CreeColonnesTableauModeleRegles(ref strModeleBudgetArg);

            // Opens the database for the load query; the matching recordset and connection closes
            // sit at the end of this method, after the loop.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg,
                                                         3,
                                                         BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                                                         CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                                                         CalneLia.BillingCore.Database.EnumEndPrgException.No);
            szQry = szRenvQryForTableauGeneriqueModeleRegles(ref strModeleBudgetArg, ref strGestionModeleArg);
            // rcdMod is the shared recordset in the structure;
            // TransfertOneEnregRcdOnStruOneLineModeleRegles reads from it, so it must stay on the
            // record being copied until the row is written.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strModeleBudgetArg.rcdMod, szQry, strModeleBudgetArg.strArg);
            // A RecordCount of 0 skips the loop entirely and leaves the grid with its columns
            // only.
            if (strModeleBudgetArg.rcdMod.RecordCount > 0)
            {
                strModeleBudgetArg.rcdMod.MoveFirst();
                bool FinFichierEnreg = false;
                // lIndiceLigne counts rows added so far; as the grid was just emptied and users
                // cannot add rows, it always equals the index of the row appended by Rows.Add.
                // Example: the third record makes Rows.Add create row 2 while lIndiceLigne is 2.
                strModeleBudgetArg.lIndiceLigne = 0;
                while (!FinFichierEnreg)
                {
                    // Each pass adds one grid row, copies record to structure to row, then
                    // advances the cursor; reaching EOF ends the loop.
                    if (!strModeleBudgetArg.rcdMod.EOF)
                    {
                        strModeleBudgetArg.grdDataGridPlanFact.Rows.Add();

                        TransfertOneEnregRcdOnStruOneLineModeleRegles(ref strModeleBudgetArg, ref strGestionModeleArg);
                        TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, strModeleBudgetArg.lIndiceLigne);

                        strModeleBudgetArg.rcdMod.MoveNext();
                        strModeleBudgetArg.lIndiceLigne = strModeleBudgetArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        FinFichierEnreg = true;
                    }
                }
            }
            // The recordset is closed before the connection, and both closes run for an empty
            // result as well.
            strModeleBudgetArg.rcdMod.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);

        }

        // '***********************************************************************       '
        private void RemettreOldValuesOnStruOneLineModeleRegles(ref BillingDAO.ConstantsTypes.StruOneLineModPlanFact strOneLineModPlanFactArg
)
        {
            // Undo for a whole line: New takes Old, and the Pcdt account and section take their
            // Old values too. Used when the label cell is emptied, so every field, not only the
            // label, returns to its last loaded or saved state.
            strOneLineModPlanFactArg.vszCodeCategorieNew = strOneLineModPlanFactArg.vszCodeCategorieOld;
            strOneLineModPlanFactArg.vszCodeCommentaireNew = strOneLineModPlanFactArg.vszCodeCommentaireOld;
            strOneLineModPlanFactArg.vszLibelleRegleNew = strOneLineModPlanFactArg.vszLibelleRegleOld;
            strOneLineModPlanFactArg.vlMoisRegleNew = strOneLineModPlanFactArg.vlMoisRegleOld;
            strOneLineModPlanFactArg.bChkPourcentageNew = strOneLineModPlanFactArg.bChkPourcentageOld;
            strOneLineModPlanFactArg.vlfMontantNew = strOneLineModPlanFactArg.vlfMontantOld;
            strOneLineModPlanFactArg.vszCodeCompteNew = strOneLineModPlanFactArg.vszCodeCompteOld;
            strOneLineModPlanFactArg.vszCodeSectionAnalytiqueNew = strOneLineModPlanFactArg.vszCodeSectionAnalytiqueOld;
            strOneLineModPlanFactArg.vszLibelleSectionAnalytiqueNew = strOneLineModPlanFactArg.vszLibelleSectionAnalytiqueOld;
            strOneLineModPlanFactArg.vszCodeStatistiqueNew = strOneLineModPlanFactArg.vszCodeStatistiqueOld;
            strOneLineModPlanFactArg.vlNumeroOrdreNew = strOneLineModPlanFactArg.vlNumeroOrdreOld;
            strOneLineModPlanFactArg.vlRegroupementNew = strOneLineModPlanFactArg.vlRegroupementOld;
            strOneLineModPlanFactArg.vlRangNew = strOneLineModPlanFactArg.vlRangOld;
            strOneLineModPlanFactArg.vlNoEnregCafNew = strOneLineModPlanFactArg.vlNoEnregCafOld;
            strOneLineModPlanFactArg.vszCodeComptePcdt = strOneLineModPlanFactArg.vszCodeCompteOld;
            strOneLineModPlanFactArg.vszCodeSectionAnalytiquePcdt = strOneLineModPlanFactArg.vszCodeSectionAnalytiqueOld;
            strOneLineModPlanFactArg.vszLibelleSectionAnalytiquePcdt = strOneLineModPlanFactArg.vszLibelleSectionAnalytiqueOld;
        }

        // '***********************************************************************       '
        private void SetNewValuesToOldValuesOnStruOneLineModeleRegles(ref BillingDAO.ConstantsTypes.StruOneLineModPlanFact strOneLineModPlanFactArg
)
        {
            // Marks the current New values as saved: Old and Pcdt take New, so the next
            // bLigneModifieeForModeleReglesDataGrid finds no change. Called right after a
            // successful save and for a fresh blank row.
            strOneLineModPlanFactArg.vszCodeCategorieOld = strOneLineModPlanFactArg.vszCodeCategorieNew;
            strOneLineModPlanFactArg.vszCodeCommentaireOld = strOneLineModPlanFactArg.vszCodeCommentaireNew;
            strOneLineModPlanFactArg.vszLibelleRegleOld = strOneLineModPlanFactArg.vszLibelleRegleNew;
            strOneLineModPlanFactArg.vlMoisRegleOld = strOneLineModPlanFactArg.vlMoisRegleNew;
            strOneLineModPlanFactArg.bChkPourcentageOld = strOneLineModPlanFactArg.bChkPourcentageNew;
            strOneLineModPlanFactArg.vlfMontantOld = strOneLineModPlanFactArg.vlfMontantNew;
            strOneLineModPlanFactArg.vszCodeCompteOld = strOneLineModPlanFactArg.vszCodeCompteNew;
            strOneLineModPlanFactArg.vszCodeSectionAnalytiqueOld = strOneLineModPlanFactArg.vszCodeSectionAnalytiqueNew;
            strOneLineModPlanFactArg.vszLibelleSectionAnalytiqueOld = strOneLineModPlanFactArg.vszLibelleSectionAnalytiqueNew;
            strOneLineModPlanFactArg.vszCodeStatistiqueOld = strOneLineModPlanFactArg.vszCodeStatistiqueNew;
            strOneLineModPlanFactArg.vlNumeroOrdreOld = strOneLineModPlanFactArg.vlNumeroOrdreNew;
            strOneLineModPlanFactArg.vlRegroupementOld = strOneLineModPlanFactArg.vlRegroupementNew;
            strOneLineModPlanFactArg.vlRangOld = strOneLineModPlanFactArg.vlRangNew;
            strOneLineModPlanFactArg.vlNoEnregCafOld = strOneLineModPlanFactArg.vlNoEnregCafNew;
            strOneLineModPlanFactArg.vszCodeComptePcdt = strOneLineModPlanFactArg.vszCodeCompteNew;
            strOneLineModPlanFactArg.vszCodeCategoriePcdt = strOneLineModPlanFactArg.vszCodeCategorieNew;
            strOneLineModPlanFactArg.vszCodeSectionAnalytiquePcdt = strOneLineModPlanFactArg.vszCodeSectionAnalytiqueNew;
            strOneLineModPlanFactArg.vszLibelleSectionAnalytiquePcdt = strOneLineModPlanFactArg.vszLibelleSectionAnalytiqueNew;
        }
        /// <summary>
        /// Reverse of TransfertStruOneLineModeleReglesOnOneLineDataGrid: reads every cell of the
        /// row back into the structure. Numeric cells go through
        /// vszFormateNombreWithSeparateurDecimalWithObject before conversion, so display formats
        /// such as F0 or the currency format do not block parsing. Every handler calls this first,
        /// because the structure may still hold another row.
        /// </summary>
        private void TransfertOneLineOnStruOneLineModeleReglesDataGrid(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruOneLineModPlanFact strOneLineModPlanFactArg, int lRowIndexArg)
        {
            strOneLineModPlanFactArg.vszCodeCategorieNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[0].Value, true);
            strOneLineModPlanFactArg.vszCodeCommentaireNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[1].Value, true);
            strOneLineModPlanFactArg.vszLibelleRegleNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[2].Value, true);
            strOneLineModPlanFactArg.vlMoisRegleNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[3].Value), true);
            strOneLineModPlanFactArg.bChkPourcentageNew = ClassesDAO.Library.bReadOnDataGridViewCell(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[4].Value);
            strOneLineModPlanFactArg.vlfMontantNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[5].Value), true, true);
            strOneLineModPlanFactArg.vszCodeCompteNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[6].Value, true);
            strOneLineModPlanFactArg.vszCodeSectionAnalytiqueNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[7].Value, true);
            strOneLineModPlanFactArg.vszLibelleSectionAnalytiqueNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[8].Value, true);
            strOneLineModPlanFactArg.vszCodeStatistiqueNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[9].Value, true);
            strOneLineModPlanFactArg.vlNumeroOrdreNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[10].Value), true);
            strOneLineModPlanFactArg.vlRegroupementNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[11].Value), true);
            strOneLineModPlanFactArg.vlRangNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[12].Value), true);
            // The hidden record numbers and GUID are read too, so a row saved earlier keeps
            // updating its own record instead of inserting a second one.
            strOneLineModPlanFactArg.vlNoEnregCafNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[15].Value), true);
            strOneLineModPlanFactArg.vlNoEnregMod = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[13].Value), true);
            strOneLineModPlanFactArg.vszGuidMod = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[14].Value, true);
            strOneLineModPlanFactArg.vszCodeCategorieOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[16].Value, true);
            strOneLineModPlanFactArg.vszCodeCommentaireOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[17].Value, true);
            strOneLineModPlanFactArg.vszLibelleRegleOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[18].Value, true);
            strOneLineModPlanFactArg.vlMoisRegleOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[19].Value), true);
            strOneLineModPlanFactArg.bChkPourcentageOld = ClassesDAO.Library.bReadOnDataGridViewCell(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[20].Value);
            strOneLineModPlanFactArg.vlfMontantOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[21].Value), true, true);
            strOneLineModPlanFactArg.vszCodeCompteOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[22].Value, true);
            strOneLineModPlanFactArg.vszCodeSectionAnalytiqueOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[23].Value, true);
            strOneLineModPlanFactArg.vszLibelleSectionAnalytiqueOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[24].Value, true);
            strOneLineModPlanFactArg.vszCodeStatistiqueOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[25].Value, true);
            strOneLineModPlanFactArg.vlNumeroOrdreOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[26].Value), true);
            strOneLineModPlanFactArg.vlRegroupementOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[27].Value), true);
            strOneLineModPlanFactArg.vlRangOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[28].Value), true);
            strOneLineModPlanFactArg.vlNoEnregCafOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[29].Value), true);
            strOneLineModPlanFactArg.vszCodeComptePcdt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[30].Value, true);
            strOneLineModPlanFactArg.vszCodeCategoriePcdt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[31].Value, true);
            strOneLineModPlanFactArg.vszCodeSectionAnalytiquePcdt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[32].Value, true);
            strOneLineModPlanFactArg.vszLibelleSectionAnalytiquePcdt = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strModeleBudgetArg.grdDataGridPlanFact.Rows[lRowIndexArg].Cells[33].Value, true);
        }
        /// <summary>
        /// Returns true at the first of 14 fields whose Old and New differ after szNullVide,
        /// lNullZero, lfNullZero or bNullBoolean; once one differs the later checks are skipped.
        /// The record number, GUID and Pcdt fields are never compared. Example: Old month 3 and New
        /// month 4 return true without testing the amount or account.
        /// </summary>
        private bool bLigneModifieeForModeleReglesDataGrid(ref BillingDAO.ConstantsTypes.StruOneLineModPlanFact strOneLineModPlanFactArg
)
        {
            bool bLigneModifiee = false;

            if (!bLigneModifiee && ClassesDAO.CopyLibrary.szNullVide(strOneLineModPlanFactArg.vszCodeCategorieOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineModPlanFactArg.vszCodeCategorieNew))
            {
                bLigneModifiee = true;
            }
            if (!bLigneModifiee && ClassesDAO.CopyLibrary.szNullVide(strOneLineModPlanFactArg.vszCodeCommentaireOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineModPlanFactArg.vszCodeCommentaireNew))
            {
                bLigneModifiee = true;
            }
            if (!bLigneModifiee && ClassesDAO.CopyLibrary.szNullVide(strOneLineModPlanFactArg.vszLibelleRegleOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineModPlanFactArg.vszLibelleRegleNew))
            {
                bLigneModifiee = true;
            }
            if (!bLigneModifiee && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPlanFactArg.vlMoisRegleOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineModPlanFactArg.vlMoisRegleNew))
            {
                bLigneModifiee = true;
            }
            if (!bLigneModifiee && ClassesDAO.Library.bNullBoolean(strOneLineModPlanFactArg.bChkPourcentageOld) != ClassesDAO.Library.bNullBoolean(strOneLineModPlanFactArg.bChkPourcentageNew))
            {
                bLigneModifiee = true;
            }
            if (!bLigneModifiee && ClassesDAO.CopyLibrary.lfNullZero(strOneLineModPlanFactArg.vlfMontantOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineModPlanFactArg.vlfMontantNew))
            {
                bLigneModifiee = true;
            }
            if (!bLigneModifiee && ClassesDAO.CopyLibrary.szNullVide(strOneLineModPlanFactArg.vszCodeCompteOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineModPlanFactArg.vszCodeCompteNew))
            {
                bLigneModifiee = true;
            }
            if (!bLigneModifiee && ClassesDAO.CopyLibrary.szNullVide(strOneLineModPlanFactArg.vszCodeSectionAnalytiqueOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineModPlanFactArg.vszCodeSectionAnalytiqueNew))
            {
                bLigneModifiee = true;
            }
            if (!bLigneModifiee && ClassesDAO.CopyLibrary.szNullVide(strOneLineModPlanFactArg.vszLibelleSectionAnalytiqueOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineModPlanFactArg.vszLibelleSectionAnalytiqueNew))
            {
                bLigneModifiee = true;
            }
            if (!bLigneModifiee && ClassesDAO.CopyLibrary.szNullVide(strOneLineModPlanFactArg.vszCodeStatistiqueOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineModPlanFactArg.vszCodeStatistiqueNew))
            {
                bLigneModifiee = true;
            }
            if (!bLigneModifiee && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPlanFactArg.vlNumeroOrdreOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineModPlanFactArg.vlNumeroOrdreNew))
            {
                bLigneModifiee = true;
            }
            if (!bLigneModifiee && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPlanFactArg.vlRegroupementOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineModPlanFactArg.vlRegroupementNew))
            {
                bLigneModifiee = true;
            }
            if (!bLigneModifiee && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPlanFactArg.vlRangOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineModPlanFactArg.vlRangNew))
            {
                bLigneModifiee = true;
            }
            if (!bLigneModifiee && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPlanFactArg.vlNoEnregCafOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineModPlanFactArg.vlNoEnregCafNew))
            {
                bLigneModifiee = true;
            }


            return bLigneModifiee;
        }

        // '***********************************************************************       '
        private void RensStruMtPcentRegleMisLfaWithStruModeleBudget(ref BillingDAO.ConstantsTypes.StruMtPcentRegleMisLfa strMtPcentRegleMisLfaArg,
                                                                    ref BillingDAO.ConstantsTypes.StruOneLineModPlanFact strOneLineModPlanFactArg,
                                                                    ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg,
                                                                    ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg
                                       )
        {
            // Fills the checker structure used by the amount and percentage tests; Initialize runs
            // first so nothing from an earlier use of the structure remains.
            strMtPcentRegleMisLfaArg.Initialize();

            strMtPcentRegleMisLfaArg.strArg = strModeleBudgetArg.strArg;
            strMtPcentRegleMisLfaArg.bModeleMission = true;
            strMtPcentRegleMisLfaArg.bChkPourcentageLine = strOneLineModPlanFactArg.bChkPourcentageNew;
            strMtPcentRegleMisLfaArg.szCatRegleLine = strOneLineModPlanFactArg.vszCodeCategorieNew;
            strMtPcentRegleMisLfaArg.vlfMontantEurosOrPourcentageLine = strOneLineModPlanFactArg.vlfMontantNew;
            // These zone numbers are grid columns: 4 the percentage checkbox, 5 the amount, 0 the
            // category; a failing check reports one of them back through lNoZoneInError.
            strMtPcentRegleMisLfaArg.lNoZoneChkPourcentage = 4;
            strMtPcentRegleMisLfaArg.lNoZoneMontantEuros = 5;
            strMtPcentRegleMisLfaArg.lNoZoneCategorie = 0;
            strMtPcentRegleMisLfaArg.szTableNameRechReglesIdent = "ModelesRegles";
            strMtPcentRegleMisLfaArg.szFieldNameNoEnregCaf = "modNoEnregCaf";
            // The WHERE clause selects the model's other rules in the same month; the current
            // record is excluded only once it has a record number. Example: model 12, record 40,
            // month 3 gives Where modNoEnregMof = 12 And modNoEnreg <> 40 And modNumeroMois = 3,
            // each number as rendered by szRenvNbreSQLInteger; a new line drops the <> part.
            string szQryWhere = " Where modNoEnregMof = ";
            szQryWhere = szQryWhere + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionModeleArg.strMof.vlMofNoEnreg, false);
            if (ClassesDAO.CopyLibrary.lNullZero(strOneLineModPlanFactArg.vlNoEnregMod) != 0)
            {
                szQryWhere = szQryWhere + " And modNoEnreg <> " + ClassesDAO.Library.szRenvNbreSQLInteger(strOneLineModPlanFactArg.vlNoEnregMod, false);
            }
            szQryWhere = szQryWhere + " And modNumeroMois = ";
            szQryWhere = szQryWhere + ClassesDAO.Library.szRenvNbreSQLInteger(strOneLineModPlanFactArg.vlMoisRegleNew, false);
            strMtPcentRegleMisLfaArg.szQryWhereRechReglesIdent = szQryWhere;
        }
        /// <summary>
        /// Checks, in order, the category, the label, the statistical code length, the month, then
        /// the amount or percentage against the month's other rules. The first failure stops the
        /// rest and stores the failing column in lNoZoneInError (0, 2, 9, 3, or the zone the amount
        /// check reports). bDialogMessArg decides whether messages are shown; the result is true
        /// only when every check passes.
        /// </summary>
        private bool bTesterDatasModeleReglesMod01(ref BillingDAO.ConstantsTypes.StruOneLineModPlanFact strOneLineModPlanFactArg, ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg, int lRowIndexArg, bool bDialogMessArg
)
        {
            bool bTester;


            bTester = true;

            if (bTester && ClassesDAO.CopyLibrary.szNullVide(strOneLineModPlanFactArg.vszCodeCategorieNew) == "")
            {
                ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner le type ou la catégorie de la règle de facturation.", "Nordia Gestion Cabinet Experts");
                bTester = false;
                strModeleBudgetArg.lNoZoneInError = 0;
            }
            if (bTester && ClassesDAO.CopyLibrary.szNullVide(strOneLineModPlanFactArg.vszLibelleRegleNew) == "")
            {
                ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Renseigner le libellé de la règle de facturation.", "Nordia Gestion Cabinet Experts");
                bTester = false;
                strModeleBudgetArg.lNoZoneInError = 2;
            }
            if (bTester)
            {
                bTester = ClassesDAO.GestionDatasDevis06.bTesterLenghtCodeStatistiqueForLfaModReg(strOneLineModPlanFactArg.vszCodeStatistiqueNew, bDialogMessArg);
                if (!bTester)
                {
                    strModeleBudgetArg.lNoZoneInError = 9;
                }
            }
            if (bTester && ClassesDAO.CopyLibrary.lNullZero(strOneLineModPlanFactArg.vlMoisRegleNew) == 0)
            {
                ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Saisir le numéro de mois.", "Nordia Gestion Cabinet Experts");
                bTester = false;
                strModeleBudgetArg.lNoZoneInError = 3;
            }

            if (bTester)
            {
                // A fresh StruMtPcentRegleMisLfa is built for each test so no state from an
                // earlier row reaches this check.
                BillingDAO.ConstantsTypes.StruMtPcentRegleMisLfa strMtPcentRegleMisLfa = new BillingDAO.ConstantsTypes.StruMtPcentRegleMisLfa(this.ArgumentsDAO, this.ClassesDAO);
                RensStruMtPcentRegleMisLfaWithStruModeleBudget(ref strMtPcentRegleMisLfa, ref strOneLineModPlanFactArg, ref strModeleBudgetArg, ref strGestionModeleArg);
                if (!ClassesDAO.GestionDatasDevis06.bTesterMontantPourcentageRegleFacturation(ref strMtPcentRegleMisLfa, bDialogMessArg))
                {
                    bTester = false;
                    strModeleBudgetArg.lNoZoneInError = strMtPcentRegleMisLfa.lNoZoneInError;
                }
            }
            return bTester;
        }
        /// <summary>
        /// Runs the stored procedure procGIRensFieldRangTableModelesReglesOneMof for the model code
        /// on the open connection. Callers run it after a deletion, before and after an insert, and
        /// before and after a propagation.
        /// </summary>
        private void ReclasserPlanFacturationOnMod(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg
)
        {

            string szQry =
                "EXECUTE procGIRensFieldRangTableModelesReglesOneMof " +
                ClassesDAO.Library.szRenvChaineSQL(strGestionModeleArg.strMof.vszMofCodeModele, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strModeleBudgetArg.strArg.strTbaSql
, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
        /// <summary>
        /// Writes the working line to ModelesRegles, inserting when the line has no record number
        /// and updating that record otherwise. The caller has already validated the line and opened
        /// the database; this method opens and closes its own connection inside that open and
        /// close.
        /// </summary>
        private void EnregOneLineForPlanFactMod(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg, int lRowIndexArg
)
        {
            string szTemp;
            BillingDAO.Tables.TableModelesRegles strMod = new BillingDAO.Tables.TableModelesRegles();
            BillingDAO.Tables.TableCategorieFamille strCaf = new BillingDAO.Tables.TableCategorieFamille();


            // Limiter à 100 chars.
            if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strModeleBudgetArg.strOneLineModPlanFact.vszLibelleRegleNew)) > 100)
            {
                strModeleBudgetArg.strOneLineModPlanFact.vszLibelleRegleNew = Microsoft.VisualBasic.Strings.Left(strModeleBudgetArg.strOneLineModPlanFact.vszLibelleRegleNew, 100);
            }

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg,
                                                         3,
                                                         BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                                                         CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                                                         CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Looks up the category by code to get its record number and GUID; both are written to
            // the rule, which refers to its category by number and by GUID.
            strCaf.vszCafCodeCategorie = strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategorieNew;
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strModeleBudgetArg.strArg, strCaf);

            strMod.vlModNoEnregMof = strGestionModeleArg.strMof.vlMofNoEnreg;
            strMod.vszModRefGuidMof = strGestionModeleArg.strMof.vszMofGuid;
            strMod.vlModNumeroMois = strModeleBudgetArg.strOneLineModPlanFact.vlMoisRegleNew;
            strMod.vlModNoEnregCaf = strCaf.vlCafNoEnreg;
            strMod.vszModRefGuidCaf = strCaf.vszCafGuid;
            strMod.vszModLibelle = strModeleBudgetArg.strOneLineModPlanFact.vszLibelleRegleNew;
            // Only one of the two amount fields is stored and the other is set to null. Amounts go
            // through vlfMoneyRounded with the currency's decimal count; percentages are stored as
            // typed. Example: a ticked box with 7.5 stores modPourcentage 7.5 and a null
            // modMontant.
            if (ClassesDAO.Library.bNullBoolean(strModeleBudgetArg.strOneLineModPlanFact.bChkPourcentageNew))
            {
                strMod.vlfModPourcentage = strModeleBudgetArg.strOneLineModPlanFact.vlfMontantNew;
                strMod.vlfModMontant = default(double?);
            }
            else
            {
                strMod.vlfModPourcentage = default(double?);
                strMod.vlfModMontant = ClassesDAO.Library.vlfMoneyRounded(strModeleBudgetArg.strOneLineModPlanFact.vlfMontantNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie());
            }
            strMod.vlModRegroupement = strModeleBudgetArg.strOneLineModPlanFact.vlRegroupementNew;
            strMod.vlModRang = strModeleBudgetArg.strOneLineModPlanFact.vlRangNew;
            strMod.vlModNumeroOrdre = strModeleBudgetArg.strOneLineModPlanFact.vlNumeroOrdreNew;
            strMod.vszModCodeStatistique = strModeleBudgetArg.strOneLineModPlanFact.vszCodeStatistiqueNew;
            strMod.vszModCompte = strModeleBudgetArg.strOneLineModPlanFact.vszCodeCompteNew;
            strMod.vszModCodeSectionAnalytique = strModeleBudgetArg.strOneLineModPlanFact.vszCodeSectionAnalytiqueNew;
            strMod.vszModCodeCommentaire = strModeleBudgetArg.strOneLineModPlanFact.vszCodeCommentaireNew;
            strMod.vszModGuid = strModeleBudgetArg.strOneLineModPlanFact.vszGuidMod;
            strMod.vlModNoEnreg = strModeleBudgetArg.strOneLineModPlanFact.vlNoEnregMod;


            // A zero or null record number means a new rule: it gets a fresh GUID, is inserted
            // with a null record number, then is read back by that GUID to learn the number the
            // database assigned. Number and GUID go back into the working line so the next save of
            // this row updates instead of inserting again.
            if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPlanFact.vlNoEnregMod) == 0)
            {
                // Reclasser la liste des modèles plan facturation pour y faire coller la ligne ajoutée .
                ReclasserPlanFacturationOnMod(ref strModeleBudgetArg, ref strGestionModeleArg);
                szTemp = ClassesDAO.CopyLibrary.szCreateGUID(true);
                strMod.vszModGuid = szTemp;
                strMod.vlModNoEnreg = default(int?);
                ReecritAjoutEnreg01.AddEnregInTableModelesRegles(ref strModeleBudgetArg.strArg, ref strMod);
                // strMod is passed by ref to the insert, so the GUID is set again before the
                // lookup that searches by it.
                strMod.vszModGuid = szTemp;
                ClassesDAO.RechEnregTables.bRechEnregTableModelesReglesWithGuid(strModeleBudgetArg.strArg, strMod);
                strModeleBudgetArg.strOneLineModPlanFact.vlNoEnregMod = strMod.vlModNoEnreg;
                strModeleBudgetArg.strOneLineModPlanFact.vszGuidMod = szTemp;
                ReclasserPlanFacturationOnMod(ref strModeleBudgetArg, ref strGestionModeleArg);
            }
            else
            {
                // Update path: the record number read from hidden column 13 picks the record that
                // bUpdateEnregTableModelesRegles rewrites.
                strMod.vlModNoEnreg = strModeleBudgetArg.strOneLineModPlanFact.vlNoEnregMod;
                // Mise à jour enreg ModelesRegles .
                ReecritAjoutEnreg01.bUpdateEnregTableModelesRegles(ref strModeleBudgetArg.strArg, ref strMod);
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
        }
        /// <summary>
        /// Saves one grid row when needed: the row is read into the structure and counts as needing
        /// a save when any compared field differs from its Old value or when it has no record
        /// number yet. Such a row is validated, written, marked as saved and written back to the
        /// grid. Returns false only when validation fails; an unchanged saved row returns true
        /// without touching the database.
        /// </summary>
        public bool bTesterOneLineForForPlanFactMod(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg, int lRowIndexArg, bool bDialogMessArg
)
        {
            bool bTester;
            bool bLigneModifiee;


            bTester = true;
            bLigneModifiee = false;

            // 'Transfert des valeurs de la ligne du tableau dans la structure .      '
            TransfertOneLineOnStruOneLineModeleReglesDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
            if (bLigneModifieeForModeleReglesDataGrid(ref strModeleBudgetArg.strOneLineModPlanFact))
            {
                bLigneModifiee = true;
            }
            else if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPlanFact.vlNoEnregMod) == 0)
            {
                bLigneModifiee = true;
            }

            if (bLigneModifiee)
            {
                // 'Tester la validité de la ligne avant maj.'
                bTester = bTesterDatasModeleReglesMod01(ref strModeleBudgetArg.strOneLineModPlanFact, ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, bDialogMessArg);
                if (bTester)
                {
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg,
                                                                 3,
                                                                 BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                                                                 CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                                                                 CalneLia.BillingCore.Database.EnumEndPrgException.No);
                    // Enregistrement des données dans les tables .
                    EnregOneLineForPlanFactMod(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);

                    // Order matters: Old and Pcdt take New only after the write, and the row
                    // rewrite follows so the hidden Old columns match; otherwise the next cell
                    // event would find a change again and save once more.
                    SetNewValuesToOldValuesOnStruOneLineModeleRegles(ref strModeleBudgetArg.strOneLineModPlanFact);

                    TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
                }
            }
            return bTester;
        }
        /// <summary>
        /// Accepts an account: New and Pcdt both take it, so a later rejected account entry reverts
        /// to this value.
        /// </summary>
        private void SetRensCodeCompteNewAndPcdt(ref BillingDAO.ConstantsTypes.StruOneLineModPlanFact strOneLineModPlanFactArg, string szCompteArg
)

        {
            strOneLineModPlanFactArg.vszCodeCompteNew = szCompteArg;
            strOneLineModPlanFactArg.vszCodeComptePcdt = szCompteArg;
        }

        /// <summary>
        /// Accepts a section: code and label both go to New and Pcdt, so a later rejected section
        /// entry reverts to this pair.
        /// </summary>
        private void SetRensCodeSectionAnalytiqueNewAndPcdt(ref BillingDAO.ConstantsTypes.StruOneLineModPlanFact strOneLineModPlanFactArg, string szCodeSectionAnalytiqueArg, string szLibelleSectionAnalytiqueArg
)

        {
            strOneLineModPlanFactArg.vszCodeSectionAnalytiqueNew = szCodeSectionAnalytiqueArg;
            strOneLineModPlanFactArg.vszCodeSectionAnalytiquePcdt = szCodeSectionAnalytiqueArg;
            strOneLineModPlanFactArg.vszLibelleSectionAnalytiqueNew = szLibelleSectionAnalytiqueArg;
            strOneLineModPlanFactArg.vszLibelleSectionAnalytiquePcdt = szLibelleSectionAnalytiqueArg;
        }

        // '***********************************************************************       '
        private void RensStruCatRegleMisLfaWithStruModeleBudget(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruCatRegleMisLfa strCatRegleMisLfaArg, BillingDAO.ConstantsTypes.EnumCodeSectionAnalytiqueSaisie enumCodeSectionAnalytiqueSaisieArg
)
        {
            // The ref argument is replaced by a new instance here, so whatever object the caller
            // built beforehand is dropped and the caller continues with this one, filled from the
            // line's New and Pcdt values.
            strCatRegleMisLfaArg = new BillingDAO.ConstantsTypes.StruCatRegleMisLfa(this.ArgumentsDAO, this.ClassesDAO);
            strCatRegleMisLfaArg.Initialize();
            strCatRegleMisLfaArg.strArg = strModeleBudgetArg.strArg;
            strCatRegleMisLfaArg.szCatRegleNew = strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategorieNew;
            strCatRegleMisLfaArg.szCatReglePcdt = strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategoriePcdt;
            strCatRegleMisLfaArg.szCodeEntite = strModeleBudgetArg.strDosEntite.vszDosCodeDossier;
            strCatRegleMisLfaArg.szLibelleCategorieSaisi = strModeleBudgetArg.strOneLineModPlanFact.vszLibelleRegleNew;
            strCatRegleMisLfaArg.szCodeCompteSaisi = strModeleBudgetArg.strOneLineModPlanFact.vszCodeCompteNew;
            strCatRegleMisLfaArg.szCodeComptePcdt = strModeleBudgetArg.strOneLineModPlanFact.vszCodeComptePcdt;

            strCatRegleMisLfaArg.szCodeSectionAnalytiqueSaisi = strModeleBudgetArg.strOneLineModPlanFact.vszCodeSectionAnalytiqueNew;
            strCatRegleMisLfaArg.szLibelleSectionAnalytiqueSaisi = strModeleBudgetArg.strOneLineModPlanFact.vszLibelleSectionAnalytiqueNew;
            strCatRegleMisLfaArg.szCodeSectionAnalytiquePcdt = strModeleBudgetArg.strOneLineModPlanFact.vszCodeSectionAnalytiquePcdt;
            strCatRegleMisLfaArg.szLibelleSectionAnalytiquePcdt = strModeleBudgetArg.strOneLineModPlanFact.vszLibelleSectionAnalytiquePcdt;
            strCatRegleMisLfaArg.bCompteObligatoire = false;
            strCatRegleMisLfaArg.clsDatasExeCpt01 = strModeleBudgetArg.clsDatasExeCpt01;
            strCatRegleMisLfaArg.enumCodeSectionAnalytiqueSaisie = enumCodeSectionAnalytiqueSaisieArg;
        }

        // '***********************************************************************       '
        private void ApresModifCodeTypeCategorieRegleFacturation(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg, int lRowIndexArg, int lColumnIndexArg
)
        {
            // Runs after a new category is accepted. A category that is not a percentage kind
            // clears the checkbox at once and rewrites the row, so the amount is treated as money
            // from then on.
            if (!ClassesDAO.Missions03.bCategorieRegleFacturationPourcentage(strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategorieNew))
            {
                strModeleBudgetArg.strOneLineModPlanFact.bChkPourcentageNew = false;
                TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
            }
            BillingDAO.ConstantsTypes.StruCatRegleMisLfa strCatRegleMisLfa = new BillingDAO.ConstantsTypes.StruCatRegleMisLfa(this.ArgumentsDAO, this.ClassesDAO);
            RensStruCatRegleMisLfaWithStruModeleBudget(ref strModeleBudgetArg, ref strCatRegleMisLfa, BillingDAO.ConstantsTypes.EnumCodeSectionAnalytiqueSaisie.NonDefini);
            // ApresChgtCategorieRegleMisLfa returns a label, account, section, order number and
            // category record for the new category; each replaces the line's New value below, and
            // the account also becomes the Pcdt account.
            ClassesDAO.Missions03.ApresChgtCategorieRegleMisLfa(ref strCatRegleMisLfa);


            strModeleBudgetArg.strOneLineModPlanFact.vszLibelleRegleNew = strCatRegleMisLfa.szLibelleCategorieRetour;

            SetRensCodeCompteNewAndPcdt(ref strModeleBudgetArg.strOneLineModPlanFact, strCatRegleMisLfa.szCodeCompteRetour);

            strModeleBudgetArg.strOneLineModPlanFact.vszCodeSectionAnalytiqueNew = strCatRegleMisLfa.szCodeSectionAnalytiqueRetour;
            strModeleBudgetArg.strOneLineModPlanFact.vszLibelleSectionAnalytiqueNew = strCatRegleMisLfa.szLibelleSectionAnalytiqueRetour;
            strModeleBudgetArg.strOneLineModPlanFact.vlNumeroOrdreNew = strCatRegleMisLfa.vlNumeroOrdreRetour;
            strModeleBudgetArg.strOneLineModPlanFact.vlNoEnregCafNew = strCatRegleMisLfa.strCaf.vlCafNoEnreg;
            // The Pcdt category follows the accepted one, so a later rejected category entry
            // reverts to this code.
            strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategoriePcdt = strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategorieNew;

            BillingDAO.ConstantsTypes.StruMtPcentRegleMisLfa strMtPcentRegleMisLfa = new BillingDAO.ConstantsTypes.StruMtPcentRegleMisLfa(this.ArgumentsDAO, this.ClassesDAO);

            RensStruMtPcentRegleMisLfaWithStruModeleBudget(ref strMtPcentRegleMisLfa, ref strModeleBudgetArg.strOneLineModPlanFact, ref strModeleBudgetArg, ref strGestionModeleArg);
            // The amount is checked again under the new category; when the check returns true its
            // adjusted value replaces the line's amount. The row is then rewritten once with every
            // change.
            if (ClassesDAO.GestionDatasDevis06.bTesterMontantRegleFacturationRounded(ref strMtPcentRegleMisLfa))
            {
                strModeleBudgetArg.strOneLineModPlanFact.vlfMontantNew = strMtPcentRegleMisLfa.vlfMontantEurosOrPourcentageLine;
            }
            TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
        }

        // '***********************************************************************       '
        private bool bCellValidatedCompteForPlanFactMod(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg, int lRowIndexArg, int lColumnIndexArg
)
        {
            // Handles an edited account cell. Code and label unchanged gives true with nothing
            // written; label changed only resets the account from Pcdt, rewrites the row and gives
            // true; a changed code that is not validated resets the account from Pcdt, rewrites
            // the row and gives false; a validated code is accepted as New and Pcdt, takes the
            // returned section, rewrites the row and gives true.
            bool bResultatCellValidated;
            BillingDAO.ConstantsTypes.StruCatRegleMisLfa strCatRegleMisLfa = new BillingDAO.ConstantsTypes.StruCatRegleMisLfa(this.ArgumentsDAO, this.ClassesDAO);
            BillingDAO.Others.Comptes01 clsComptes01 = new BillingDAO.Others.Comptes01(this.ArgumentsDAO, this.ClassesDAO);


            bResultatCellValidated = false;
            RensStruCatRegleMisLfaWithStruModeleBudget(ref strModeleBudgetArg, ref strCatRegleMisLfa, BillingDAO.ConstantsTypes.EnumCodeSectionAnalytiqueSaisie.NonDefini);
            clsComptes01.AfterCellValidatedCompteOnGrid(ref strCatRegleMisLfa);
            if (!strCatRegleMisLfa.bModificationCodeOnCell)
            {
                if (strCatRegleMisLfa.bModificationLibelleOnCell)
                {
                    strModeleBudgetArg.strOneLineModPlanFact.vszCodeCompteNew = strModeleBudgetArg.strOneLineModPlanFact.vszCodeComptePcdt;
                    TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
                }
                bResultatCellValidated = true;
            }
            else
            {
                if (!strCatRegleMisLfa.bValiderOk)
                {
                    strModeleBudgetArg.strOneLineModPlanFact.vszCodeCompteNew = strModeleBudgetArg.strOneLineModPlanFact.vszCodeComptePcdt;
                }
                else
                {
                    bResultatCellValidated = true;
                    SetRensCodeCompteNewAndPcdt(ref strModeleBudgetArg.strOneLineModPlanFact, strCatRegleMisLfa.szCodeCompteRetour);

                    strModeleBudgetArg.strOneLineModPlanFact.vszCodeSectionAnalytiqueNew = strCatRegleMisLfa.szCodeSectionAnalytiqueRetour;
                    strModeleBudgetArg.strOneLineModPlanFact.vszLibelleSectionAnalytiqueNew = strCatRegleMisLfa.szLibelleSectionAnalytiqueRetour;
                }
                TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
            }
            return bResultatCellValidated;
        }
        /// <summary>
        /// Same outcome table as bCellValidatedCompteForPlanFactMod, applied to the section code
        /// and label pair; enumCodeSectionAnalytiqueSaisieArg tells the checker whether the code
        /// column (CodeLibelle) or the label column (Libelle) was edited.
        /// </summary>
        private bool bCellValidatedSectionAnalytiqueForPlanFactMod(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg, int lRowIndexArg, int lColumnIndexArg, BillingDAO.ConstantsTypes.EnumCodeSectionAnalytiqueSaisie enumCodeSectionAnalytiqueSaisieArg)
        {
            bool bResultatCellValidated;
            BillingDAO.ConstantsTypes.StruCatRegleMisLfa strCatRegleMisLfa = new BillingDAO.ConstantsTypes.StruCatRegleMisLfa(this.ArgumentsDAO, this.ClassesDAO);
            BillingDAO.Others.Comptes01 clsComptes01 = new BillingDAO.Others.Comptes01(this.ArgumentsDAO, this.ClassesDAO);


            bResultatCellValidated = false;
            RensStruCatRegleMisLfaWithStruModeleBudget(ref strModeleBudgetArg, ref strCatRegleMisLfa, enumCodeSectionAnalytiqueSaisieArg);
            clsComptes01.AfterCellValidatedSectionAnalytiqueOnGrid(ref strCatRegleMisLfa);
            if (!strCatRegleMisLfa.bModificationCodeOnCell)
            {
                if (strCatRegleMisLfa.bModificationLibelleOnCell)
                {
                    strModeleBudgetArg.strOneLineModPlanFact.vszCodeSectionAnalytiqueNew = strModeleBudgetArg.strOneLineModPlanFact.vszCodeSectionAnalytiquePcdt;
                    strModeleBudgetArg.strOneLineModPlanFact.vszLibelleSectionAnalytiqueNew = strModeleBudgetArg.strOneLineModPlanFact.vszLibelleSectionAnalytiquePcdt;
                    TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
                }
                bResultatCellValidated = true;
            }
            else
            {
                if (!strCatRegleMisLfa.bValiderOk)
                {
                    strModeleBudgetArg.strOneLineModPlanFact.vszCodeSectionAnalytiqueNew = strModeleBudgetArg.strOneLineModPlanFact.vszCodeSectionAnalytiquePcdt;
                    strModeleBudgetArg.strOneLineModPlanFact.vszLibelleSectionAnalytiqueNew = strModeleBudgetArg.strOneLineModPlanFact.vszLibelleSectionAnalytiquePcdt;
                }
                else
                {
                    bResultatCellValidated = true;
                    SetRensCodeSectionAnalytiqueNewAndPcdt(ref strModeleBudgetArg.strOneLineModPlanFact, strCatRegleMisLfa.szCodeSectionAnalytiqueRetour, strCatRegleMisLfa.szLibelleSectionAnalytiqueRetour);
                    strModeleBudgetArg.strOneLineModPlanFact.vszCodeSectionAnalytiqueNew = strCatRegleMisLfa.szCodeSectionAnalytiqueRetour;
                    strModeleBudgetArg.strOneLineModPlanFact.vszLibelleSectionAnalytiqueNew = strCatRegleMisLfa.szLibelleSectionAnalytiqueRetour;
                }
                TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
            }
            return bResultatCellValidated;
        }
        /// <summary>
        /// Runs the category chooser on typed text when bCellValidatedArg is true (cell-validated
        /// path) or opens the list form when it is false (click path). Returns true only when the
        /// code changed and the choice was validated; the chosen code is then applied through
        /// ApresModifCodeTypeCategorieRegleFacturation and grid editing ends. A rejected change
        /// restores the Pcdt category in the row.
        /// </summary>
        private bool bCellValidatedCodeCategorieForPlanFactMod(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg, int lRowIndexArg, int lColumnIndexArg, bool bCellValidatedArg)
        {
            BillingDAO.ProduitsCategorie.ClsChoixCategorie02 clsChoixCategorie02 = new BillingDAO.ProduitsCategorie.ClsChoixCategorie02(ArgumentsDAO, ClassesDAO);

            bool bResultatCellValidated = false;

            // The chooser is reset and set up for billing-rule categories ordered by code, with a
            // category required and no null category offered; the filter and the two activation
            // flags come from the model structure.
            clsChoixCategorie02.clsChoixCategorie03Frm.RazElementsForResultat();
            clsChoixCategorie02.clsChoixCategorie03Frm.gEnumOrderByChoixCategorieFamilleVpdFrm = BillingDAO.ConstantsTypes.EnumOrderByChoixCategorieFamille.WithCode;
            clsChoixCategorie02.clsChoixCategorie03Frm.gEnumChoixCategorieFamilleVpdFrm = BillingDAO.ConstantsTypes.EnumChoixCategorieFamille.ForRegleMission;
            clsChoixCategorie02.clsChoixCategorie03Frm.gEnumCodeCategorieFamilleSaisieVpdFrm = BillingDAO.ConstantsTypes.EnumCodeCategorieFamilleSaisie.CodeLibelle;
            clsChoixCategorie02.clsChoixCategorie03Frm.gStrFiltrePrcp01 = (strModeleBudgetArg.strFiltrePrcp01);
            clsChoixCategorie02.clsChoixCategorie03Frm.gbWithCategorieNullVpdFrm = false;
            clsChoixCategorie02.clsChoixCategorie03Frm.gbLibelleDeBaseVpdFrm = true;
            clsChoixCategorie02.clsChoixCategorie03Frm.gbFactActPrevActivationVpdFrm = strModeleBudgetArg.bFactActPrevActivation;
            // Var de travail saisie ou non des catégories REGLES ACRA/BULL (DP).
            clsChoixCategorie02.clsChoixCategorie03Frm.gbReglesACRABULIActivationVpdFrm = strModeleBudgetArg.bReglesACRABULIActivation;
            // Variable de travail pour saisie de catégorie obligatoire .
            clsChoixCategorie02.clsChoixCategorie03Frm.gbCategorieObligatoireVpdFrm = true;

            clsChoixCategorie02.gszCodeOrLibelleCategoriePcdt = strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategoriePcdt;
            clsChoixCategorie02.gszCodeOrLibelleCategorieSaisi = strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategorieNew;


            if (bCellValidatedArg)
            {
                clsChoixCategorie02.AfterCellValidatedLibelleCategorieOnGrid();
            }
            else
            {
                clsChoixCategorie02.AppelFormForListeCategorie();
            }
            if (clsChoixCategorie02.gbModificationCodeOnCell)
            {
                if (!clsChoixCategorie02.gbValiderResFrm)
                {
                    strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategorieNew = strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategoriePcdt;
                    TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
                }
                else
                {
                    bResultatCellValidated = true;
                    strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategorieNew = clsChoixCategorie02.clsChoixCategorie01Frm.strCaf.vszCafCodeCategorie;
                    ApresModifCodeTypeCategorieRegleFacturation(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, lColumnIndexArg);
                    DataGridView01.SetEndEditToDataGridView(ref strModeleBudgetArg.grdDataGridPlanFact);
                }
            }
            return bResultatCellValidated;
        }

        // '***********************************************************************       '
        private void ArrondirMontantMonetaireRegleModele(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg, int lRowIndexArg
)
        {
            // Runs bTesterMontantRegleFacturationRounded on the line; when it returns true the
            // checker's adjusted amount replaces vlfMontantNew and the row is rewritten, and when
            // it returns false the line stays as typed.
            BillingDAO.ConstantsTypes.StruMtPcentRegleMisLfa strMtPcentRegleMisLfa = new BillingDAO.ConstantsTypes.StruMtPcentRegleMisLfa(this.ArgumentsDAO, this.ClassesDAO);
            RensStruMtPcentRegleMisLfaWithStruModeleBudget(ref strMtPcentRegleMisLfa, ref strModeleBudgetArg.strOneLineModPlanFact, ref strModeleBudgetArg, ref strGestionModeleArg);
            if (ClassesDAO.GestionDatasDevis06.bTesterMontantRegleFacturationRounded(ref strMtPcentRegleMisLfa))
            {
                strModeleBudgetArg.strOneLineModPlanFact.vlfMontantNew = strMtPcentRegleMisLfa.vlfMontantEurosOrPourcentageLine;
                TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
            }
        }
        /// <summary>
        /// CellValidated handler: reads the row and, when any compared field differs from Old, runs
        /// the edited column's step, which may revert, adjust or accept the value. When the step
        /// accepts, the line is saved through bTesterOneLineForForPlanFactMod without messages. An
        /// unchanged row or a reverted value skips the save, and columns above 12 have no case, so
        /// nothing is saved for them.
        /// </summary>
        public void dtgViewForPlanFactModCellValidated01(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg, int lRowIndexArg, int lColumnIndexArg
)
        {
            bool bProcessTestOneLigne;
            bool bLigneModifiee;

            bProcessTestOneLigne = false;
            bLigneModifiee = true;

            // 'Transfert des valeurs de la ligne du tableau dans la structure .      '
            TransfertOneLineOnStruOneLineModeleReglesDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
            if (!bLigneModifieeForModeleReglesDataGrid(ref strModeleBudgetArg.strOneLineModPlanFact))
            {
                bLigneModifiee = false;
            }
            if (bLigneModifiee)
            {
                switch (lColumnIndexArg)
                {
                    // Passing true validates the typed text and, on success, applies the
                    // category's values before the save below.
                    case 0:         // '#0
                                    // 'Appel Fils CallBack On Click, lance lui-même le Fils On CellValidated
                            bProcessTestOneLigne = bCellValidatedCodeCategorieForPlanFactMod(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, lColumnIndexArg, true);
                            break;
                    case 1:         // '#1

                            bProcessTestOneLigne = true;
                            break;
                    case 2:         // '#2

                            // An emptied label reverts the whole line to its Old values rather
                            // than keeping a rule without label, and no save follows.
                            if (ClassesDAO.CopyLibrary.szNullVide(strModeleBudgetArg.strOneLineModPlanFact.vszLibelleRegleNew) == "")
                            {
                                RemettreOldValuesOnStruOneLineModeleRegles(ref strModeleBudgetArg.strOneLineModPlanFact);
                                TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
                            }
                            else
                            {
                                bProcessTestOneLigne = true;
                            }
                            break;
                    case 3:         // '#3

                            // A month of 0 or empty brings back the Old month only; other edits in
                            // the line stay in the grid and no save follows.
                            if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strOneLineModPlanFact.vlMoisRegleNew) == 0)
                            {
                                strModeleBudgetArg.strOneLineModPlanFact.vlMoisRegleNew = strModeleBudgetArg.strOneLineModPlanFact.vlMoisRegleOld;
                                TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
                            }
                            else
                            {
                                bProcessTestOneLigne = true;
                            }
                            break;
                    case 4:         // '#4

                            // A tick on a category that is not a percentage kind is undone before
                            // rounding, so the amount stays a money value. Example: box ticked on
                            // an amount-only category gives a cleared box, a rewritten row, the
                            // rounding check, then the save.
                            if (!ClassesDAO.Missions03.bCategorieRegleFacturationPourcentage(strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategorieNew) && strModeleBudgetArg.strOneLineModPlanFact.bChkPourcentageNew)
                            {
                                // 'mettre à jour le datagridviewmodule'
                                strModeleBudgetArg.strOneLineModPlanFact.bChkPourcentageNew = false;
                                TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
                            }
                            // 'arrondir le montage en Euros'
                            ArrondirMontantMonetaireRegleModele(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);

                            bProcessTestOneLigne = true;
                            break;
                    case 5:         // '#5
                            // bTesterMontantReglePRFacturation runs without messages; when it
                            // returns false the checker's value replaces the typed amount. The
                            // rounding check then runs in every case before the save.
                            BillingDAO.ConstantsTypes.StruMtPcentRegleMisLfa strMtPcentRegleMisLfa = new BillingDAO.ConstantsTypes.StruMtPcentRegleMisLfa(this.ArgumentsDAO, this.ClassesDAO);
                            RensStruMtPcentRegleMisLfaWithStruModeleBudget(ref strMtPcentRegleMisLfa, ref strModeleBudgetArg.strOneLineModPlanFact, ref strModeleBudgetArg, ref strGestionModeleArg);
                            if (!ClassesDAO.GestionDatasDevis06.bTesterMontantReglePRFacturation(ref strMtPcentRegleMisLfa, false))
                            {
                                strModeleBudgetArg.strOneLineModPlanFact.vlfMontantNew = strMtPcentRegleMisLfa.vlfMontantEurosOrPourcentageLine;
                                TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
                            }
                            ArrondirMontantMonetaireRegleModele(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                            bProcessTestOneLigne = true;
                            break;
                    case 6:         // '#6
                            // The account and section handlers return true only for an accepted or
                            // unchanged value; a rejected entry is reverted and not saved.
                            bProcessTestOneLigne = bCellValidatedCompteForPlanFactMod(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, lColumnIndexArg);
                            break;
                    case 7:         // '#7
                            bProcessTestOneLigne = bCellValidatedSectionAnalytiqueForPlanFactMod(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, lColumnIndexArg, BillingDAO.ConstantsTypes.EnumCodeSectionAnalytiqueSaisie.CodeLibelle);
                            break;
                    case 8:         // '#8
                            bProcessTestOneLigne = bCellValidatedSectionAnalytiqueForPlanFactMod(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, lColumnIndexArg, BillingDAO.ConstantsTypes.EnumCodeSectionAnalytiqueSaisie.Libelle);
                            break;
                    case 9:         // '#9
                            bProcessTestOneLigne = true;
                            break;
                    case 10:        // '#10

                            bProcessTestOneLigne = true;
                            break;
                    case 11:        // '#11

                            bProcessTestOneLigne = true;
                            break;
                    case 12:        // '#12

                            bProcessTestOneLigne = true;
                            break;
                }
            }



            // The save runs with messages off, so a failing validation leaves the row unsaved
            // without telling the user here.
            if (bProcessTestOneLigne)
            {
                // 'Valider si nécessaire la dernière ligne modifiée du tableau .  .                 '
                bTesterOneLineForForPlanFactMod(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, false);
            }
        }

        // '***********************************************************************       '
        private void PropagerLibelleRegleFacturationModeleOnDataGrid(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg
)
        {
            string szQry;


            // Copies the current label to every rule of the model with the same category record;
            // an empty label skips the update and the reload flag.
            if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strModeleBudgetArg.strOneLineModPlanFact.vszLibelleRegleNew)) > 0)
            {
                strModeleBudgetArg.bRechargerTableauPlanFact = true;
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg,
                                                             3,
                                                             BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                                                             CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                                                             CalneLia.BillingCore.Database.EnumEndPrgException.No);
                // Example: model 12 and category record 5 give Update ModelesRegles Set modLibelle
                // = the label as rendered by szRenvChaineSQL, Where modNoEnregMof = 12 And
                // modNoEnregCaf = 5.
                szQry = "Update ModelesRegles Set modLibelle = ";
                szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strOneLineModPlanFact.vszLibelleRegleNew, false);
                szQry = szQry + " Where modNoEnregMof = ";
                szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionModeleArg.strMof.vlMofNoEnreg, false);
                szQry = szQry + " And modNoEnregCaf = ";
                szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPlanFact.vlNoEnregCafNew, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strModeleBudgetArg.strArg.strTbaSql
, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
            }
        }
        /// <summary>
        /// Opens the label dialog for the dossier and applies the chosen option: 1 propagates the
        /// current label to the same category's rules, 2 puts the dialog's label into the row and
        /// propagates it, 3 puts the dialog's label into this row only and saves it. Options 2 and
        /// 3 do nothing when the dialog returns an empty label.
        /// </summary>
        private void AppelChoixLibelleForRegleFacturationModele(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg, int lRowIndexArg
)
        {
            BillingDAO.Forms.FrmValidationDevisLM03 frmValidationDevisLM = new BillingDAO.Forms.FrmValidationDevisLM03(this.ArgumentsDAO, this.ClassesDAO);


            frmValidationDevisLM.gvlNoEnregDosEntiteFrm = strModeleBudgetArg.strDosEntite.vlDosNoEnreg;
            frmValidationDevisLM.ShowDialog();

            if (frmValidationDevisLM.gbValider)
            {
                switch (frmValidationDevisLM.glOptionChoisie)
                {
                    case 1:         // 'Tous les libellés des autres règles de facturation
                            strModeleBudgetArg.bRechargerTableauPlanFact = true;
                            PropagerLibelleRegleFacturationModeleOnDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg);
                            break;
                    case 2:
                            if (ClassesDAO.CopyLibrary.szNullVide(frmValidationDevisLM.gszLibelleCommentaireLibelleFrm) != "")
                            {
                                strModeleBudgetArg.strOneLineModPlanFact.vszLibelleRegleNew = frmValidationDevisLM.gszLibelleCommentaireLibelleFrm;
                                TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
                                strModeleBudgetArg.bRechargerTableauPlanFact = true;
                                PropagerLibelleRegleFacturationModeleOnDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg);
                            }
                            break;
                    case 3:
                            if (ClassesDAO.CopyLibrary.szNullVide(frmValidationDevisLM.gszLibelleCommentaireLibelleFrm) != "")
                            {
                                strModeleBudgetArg.strOneLineModPlanFact.vszLibelleRegleNew = frmValidationDevisLM.gszLibelleCommentaireLibelleFrm;
                                TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
                                DataGridView01.SetEndEditToDataGridView(ref strModeleBudgetArg.grdDataGridPlanFact);
                                bTesterOneLineForForPlanFactMod(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, false);
                            }
                            break;
                }
            }
        }

        // '***********************************************************************       '
        private void RechEnregPcdtInTableModelesRegles(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg, int? vlModNoEnregArg
)
        {
            // Finds the rule that comes just before record vlModNoEnregArg in the order of
            // szRenvQryForTableauGeneriqueModeleRegles. It scans from the first rule, storing each
            // one in strPropagRegles.strMod, and stops on reaching the target. A target in first
            // position leaves strMod as reset; a target not found leaves the model's last rule.
            // Example: order 10, 11, 12 with target 12 gives 11.
            Recordset rcdReglesPcdt = new Recordset();
            string szQryReglesPcdt;
            bool bFinFichierReglesPcdt;
            BillingDAO.Tables.TableModelesRegles strMod = new BillingDAO.Tables.TableModelesRegles();


            // The reset lets a target in first position leave no previous rule, so the caller's
            // test of the record number against zero ends its walk.
            RazStructTables.RazStruTableModelesRegles(strModeleBudgetArg.strPropagRegles.strMod);

            szQryReglesPcdt = szRenvQryForTableauGeneriqueModeleRegles(ref strModeleBudgetArg, ref strGestionModeleArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdReglesPcdt, szQryReglesPcdt, strModeleBudgetArg.strArg);
            if (rcdReglesPcdt.RecordCount > 0)
            {
                rcdReglesPcdt.MoveFirst();
                bFinFichierReglesPcdt = false;
                while (!bFinFichierReglesPcdt)
                {
                    if (!rcdReglesPcdt.EOF)
                    {
                        // strMod is refilled for every record, and its Clone is what gets stored
                        // as the latest previous rule.
                        ClassesDAO.RensStructTables.RensStruTableModelesRegles(rcdReglesPcdt, strMod);
                        if (ClassesDAO.CopyLibrary.lNullZero(strMod.vlModNoEnreg) != ClassesDAO.CopyLibrary.lNullZero(vlModNoEnregArg))
                        {
                            strModeleBudgetArg.strPropagRegles.strMod = strMod.Clone();
                        }
                        else
                        {
                            bFinFichierReglesPcdt = true;
                        }
                        rcdReglesPcdt.MoveNext();
                    }
                    else
                    {
                        bFinFichierReglesPcdt = true;
                    }
                }
            }
            // This recordset is local and closed here; the connection stays open for the caller.
            rcdReglesPcdt.Close();
        }
        /// <summary>
        /// Builds an SQL list of the category codes of every rule that comes before the given one
        /// in load order, nearest first. Each step reruns the whole rule query through
        /// RechEnregPcdtInTableModelesRegles with the previous result as target. Example: rules 10,
        /// 11, 12 with categories A, B, C and start 12 give B then A inside parentheses; start 10
        /// gives an empty string.
        /// </summary>
        private void RechListeSqlCatPcdtPlanFacturationOnMod(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg, int? vlNoEnregModArg
)
        {
            bool bFinFichier;
            int? lNoEnregScan = 0;
            BillingDAO.Tables.TableCategorieFamille strCaf = new BillingDAO.Tables.TableCategorieFamille();


            strModeleBudgetArg.strPropagRegles.szListeSqlCatPcdt = "";
            // 'Recherche derniere règle sans catégorie == Départ .'
            lNoEnregScan = vlNoEnregModArg;
            // 'recharger à partir de la règle utilisée pour le départ'
            bFinFichier = false;
            while (!bFinFichier)
            {
                // Each call rereads the rule list and puts the rule just before lNoEnregScan into
                // strPropagRegles.strMod.
                RechEnregPcdtInTableModelesRegles(ref strModeleBudgetArg, ref strGestionModeleArg, lNoEnregScan);
                if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strPropagRegles.strMod.vlModNoEnreg) != 0)
                {
                    // ' Rechercher la catégorie .'
                    strCaf.vlCafNoEnreg = strModeleBudgetArg.strPropagRegles.strMod.vlModNoEnregCaf;
                    // The category is looked up by record number to get its code, since the IN
                    // list is compared with cafCodeCategorie.
                    ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithNoEnreg(strModeleBudgetArg.strArg, strCaf);
                    // 'ajouter à la liste des catégories .'
                    ClassesDAO.Library.AjoutVirguleChaineLstSql(ref strModeleBudgetArg.strPropagRegles.szListeSqlCatPcdt, true);
                    strModeleBudgetArg.strPropagRegles.szListeSqlCatPcdt = strModeleBudgetArg.strPropagRegles.szListeSqlCatPcdt + ClassesDAO.Library.szRenvChaineSQL(strCaf.vszCafCodeCategorie, false);
                    // The rule just found becomes the next target, so the walk moves one rule back
                    // per pass until the first rule is reached.
                    lNoEnregScan = strModeleBudgetArg.strPropagRegles.strMod.vlModNoEnreg;
                }
                else
                {
                    // 'Scan fini => sortir
                    bFinFichier = true;
                }
            }
            // 'Tester la validitè de la liste'
            if (Microsoft.VisualBasic.Strings.Len(strModeleBudgetArg.strPropagRegles.szListeSqlCatPcdt) != 0)
            {
                // Parentheses are added only to a non-empty list, so an empty result stays empty
                // and AjoutEnregReglePropagerMod skips its IN filter unless a category record
                // number is set.
                strModeleBudgetArg.strPropagRegles.szListeSqlCatPcdt = "(" + strModeleBudgetArg.strPropagRegles.szListeSqlCatPcdt + ")";
            }
        }
        /// <summary>
        /// Deletes, before re-creation, the model's rules with the current line's category from its
        /// month onward, the current rule included. With bPrendreEnCompteLibelleRegle the label
        /// must also match, so differently named rules of one category survive. Example: month 4,
        /// category record 5 removes that category's rules in months 4, 5, 6 and later; month 3
        /// stays.
        /// </summary>
        private void SupprimerReglesBeforePropagerOnMod(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg
)
        {
            string szQry;

            szQry = "Delete From ModelesRegles ";
            szQry = szQry + " Where modNoEnregMof = ";
            szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionModeleArg.strMof.vlMofNoEnreg, false);
            szQry = szQry + " And modNoEnregCaf = ";
            // The category filter uses the record number from hidden column 15, not the category
            // code.
            szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPlanFact.vlNoEnregCafNew, false);
            if (strModeleBudgetArg.strPropagRegles.bPrendreEnCompteLibelleRegle)
            {
                szQry = szQry + " And modLibelle = ";
                szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strOneLineModPlanFact.vszLibelleRegleNew, false);
            }
            // The >= makes the current month part of the deletion, so the current rule itself is
            // removed; the monthly propagation re-creates it as its first copy, while the
            // quarterly one does so only when the start month is a quarter month.
            szQry = szQry + " And modNumeroMois >= ";
            szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPlanFact.vlMoisRegleNew, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strModeleBudgetArg.strArg.strTbaSql
, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
        }
        /// <summary>
        /// Inserts one propagated rule from strModAdd with a fresh GUID. Its rank starts as the
        /// original rule's rank; except for the first monthly copy, when a category record number
        /// or category list exists, it becomes one more than the highest rank among that month's
        /// rules of those categories, so the copy ranks after them.
        /// </summary>
        private void AjoutEnregReglePropagerMod(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg
)
        {
            Recordset rcdReglesPcdt = new Recordset();
            string szQry;


            // 'Régler le rang du plan facturation 'ajouter' .
            strModeleBudgetArg.strPropagRegles.strModAdd.vlModRang = strModeleBudgetArg.strPropagRegles.strModOrig.vlModRang;
            // lCpteurMoisForAdd is 1 only for the first copy of the monthly propagation; the
            // quarterly propagation leaves it at the 0 set by the caller, so every quarterly copy
            // goes through the rank search. Example: monthly from month 4 keeps the original rank
            // in month 4 and uses the maximum found plus one from month 5 on.
            if (strModeleBudgetArg.strPropagRegles.lCpteurMoisForAdd != 1)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strPropagRegles.vlRegNoEnregCafPcdt) != 0 || ClassesDAO.CopyLibrary.szNullVide(strModeleBudgetArg.strPropagRegles.szListeSqlCatPcdt) != "")
                {
                    // ' Rechercher le rang de la règle de départ .'
                    szQry = "Select Max(Mod01.modRang) As MaxModRang001 From ModelesRegles As Mod01 ";
                    szQry = szQry + " Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Mod01.modNoEnregCaf) ";
                    szQry = szQry + " Where Mod01.modNoEnregMof = ";
                    szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionModeleArg.strMof.vlMofNoEnreg, false);
                    szQry = szQry + " And Mod01.modNumeroMois = ";
                    szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strPropagRegles.vlMoisRegleForAdd, false);
                    // A category record number, when set, takes priority over the category list as
                    // the filter.
                    if (ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strPropagRegles.vlRegNoEnregCafPcdt) != 0)
                    {
                        szQry = szQry + " And Mod01.modNoEnregCaf = " + ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strPropagRegles.vlRegNoEnregCafPcdt, false);
                    }
                    else
                    {
                        szQry = szQry + " And Caf01.cafCodeCategorie In " + strModeleBudgetArg.strPropagRegles.szListeSqlCatPcdt;
                    }
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdReglesPcdt, szQry, strModeleBudgetArg.strArg);
                    // An aggregate without GROUP BY returns one row even with no match, so this
                    // test passes and the maximum is read through vlNullValueDbADODB before the
                    // +1.
                    if (rcdReglesPcdt.RecordCount > 0)
                    {
                        // Example: rules of the filtered categories in that month with ranks 2 and
                        // 5 give the copy rank 6.
                        strModeleBudgetArg.strPropagRegles.strModAdd.vlModRang = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdReglesPcdt, "MaxModRang001") + 1;
                    }
                    rcdReglesPcdt.Close();
                }
            }
            // 'Remplir le GUID de l'ajout pour l'enregistrement.'
            strModeleBudgetArg.strPropagRegles.strModAdd.vszModGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);
            // A fresh GUID per copy keeps the inserted records distinct even though strModAdd is
            // reused for every one.
            ReecritAjoutEnreg01.AddEnregInTableModelesRegles(ref strModeleBudgetArg.strArg, ref strModeleBudgetArg.strPropagRegles.strModAdd);
        }
        /// <summary>
        /// Copies the original rule into every month from the current line's month to vlMoisFin
        /// inclusive. RechLibelleRegleDepartForPropagationRegles sets the starting label first;
        /// with bMettreNumeroLibelleRegle each copy gets n° and its counter. Example: month 10 with
        /// vlMoisFin 12 adds months 10, 11 and 12 labelled n°1, n°2 and n°3; a starting month above
        /// vlMoisFin adds nothing.
        /// </summary>
        private void PropagerReglePlanFactModeleWithChoixMois(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg
)
        {
            bool bFinProcess;


            // strModAdd is set from strModOrig, the record read back for the current rule, so
            // copies carry its category, account, amount and other stored fields; month, label,
            // rank and GUID are set per copy.
            strModeleBudgetArg.strPropagRegles.strModAdd = strModeleBudgetArg.strPropagRegles.strModOrig;
            strModeleBudgetArg.strPropagRegles.vlMoisRegleForAdd = strModeleBudgetArg.strOneLineModPlanFact.vlMoisRegleNew;

            ClassesDAO.GestionDatasDevis06.RechLibelleRegleDepartForPropagationRegles(ref strModeleBudgetArg.strPropagRegles, strModeleBudgetArg.strOneLineModPlanFact.vszLibelleRegleNew);

            bFinProcess = false;
            strModeleBudgetArg.strPropagRegles.lCpteurMoisForAdd = 1;
            while (!bFinProcess)
            {
                if (strModeleBudgetArg.strPropagRegles.vlMoisRegleForAdd <= strModeleBudgetArg.strPropagRegles.vlMoisFin)
                {
                    // The month goes onto strModAdd before the insert, while vlMoisRegleForAdd
                    // keeps the month being handled.
                    strModeleBudgetArg.strPropagRegles.strModAdd.vlModNumeroMois = strModeleBudgetArg.strPropagRegles.vlMoisRegleForAdd;
                    if (strModeleBudgetArg.strPropagRegles.bMettreNumeroLibelleRegle)
                    {
                        strModeleBudgetArg.strPropagRegles.strModAdd.vszModLibelle = strModeleBudgetArg.strPropagRegles.szLibDepartForAdd + " n°" + System.Convert.ToString(strModeleBudgetArg.strPropagRegles.lCpteurMoisForAdd);
                    }
                    else
                    {
                        strModeleBudgetArg.strPropagRegles.strModAdd.vszModLibelle = strModeleBudgetArg.strPropagRegles.szLibDepartForAdd;
                    }
                    AjoutEnregReglePropagerMod(ref strModeleBudgetArg, ref strGestionModeleArg);
                    // Month and counter advance together; the counter numbers labels and marks the
                    // first copy for the rank rule.
                    strModeleBudgetArg.strPropagRegles.vlMoisRegleForAdd = ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strPropagRegles.vlMoisRegleForAdd) + 1;
                    strModeleBudgetArg.strPropagRegles.lCpteurMoisForAdd = strModeleBudgetArg.strPropagRegles.lCpteurMoisForAdd + 1;
                }
                else
                {
                    bFinProcess = true;
                }
            }
        }
        /// <summary>
        /// Walks month by month from the current line's month and adds a copy only in the four
        /// quarter months lNoMois1 to lNoMois4, numbering labels per quarter. With bChoixMois
        /// false, the walk stops at the first non-quarter month above lNoMois4. Example with 1, 4,
        /// 7, 10 from month 2: copies in 4, 7 and 10 labelled n°1 to n°3, stop at 11; with 3, 6, 9,
        /// 12 from month 12: one copy, stop at 13.
        /// </summary>
        private void PropagerReglePlanFacturationWithChoixTrimestre(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg
)
        {
            bool bFinProcess;


            strModeleBudgetArg.strPropagRegles.strModAdd = strModeleBudgetArg.strPropagRegles.strModOrig;
            strModeleBudgetArg.strPropagRegles.vlMoisRegleForAdd = strModeleBudgetArg.strOneLineModPlanFact.vlMoisRegleNew;

            ClassesDAO.GestionDatasDevis06.RechLibelleRegleDepartForPropagationRegles(ref strModeleBudgetArg.strPropagRegles, strModeleBudgetArg.strOneLineModPlanFact.vszLibelleRegleNew);

            bFinProcess = false;
            strModeleBudgetArg.strPropagRegles.lCpteurNumeroTrim = 1;
            while (!bFinProcess)
            {
                int lNoMois;

                // With bChoixMois set, the walk ends once the month passes vlMoisFin; the quarter
                // months still decide which months get a copy.
                if (strModeleBudgetArg.strPropagRegles.bChoixMois)
                {
                    if (strModeleBudgetArg.strPropagRegles.vlMoisRegleForAdd > strModeleBudgetArg.strPropagRegles.vlMoisFin)
                    {
                        bFinProcess = true;
                    }
                }
                if (!bFinProcess)
                {
                    // lNullZero turns the month into a plain int for the comparison with the four
                    // quarter months.
                    lNoMois = ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strPropagRegles.vlMoisRegleForAdd);
                    strModeleBudgetArg.strPropagRegles.strModAdd.vlModNumeroMois = strModeleBudgetArg.strPropagRegles.vlMoisRegleForAdd;
                    // Only these four months receive a copy; the label counter grows with copies,
                    // not with months walked.
                    if (lNoMois == strModeleBudgetArg.strPropagRegles.lNoMois1 || lNoMois == strModeleBudgetArg.strPropagRegles.lNoMois2 || lNoMois == strModeleBudgetArg.strPropagRegles.lNoMois3 || lNoMois == strModeleBudgetArg.strPropagRegles.lNoMois4)
                    {
                        if (strModeleBudgetArg.strPropagRegles.bMettreNumeroLibelleRegle)
                        {
                            strModeleBudgetArg.strPropagRegles.strModAdd.vszModLibelle = strModeleBudgetArg.strPropagRegles.szLibDepartForAdd + " n°" + System.Convert.ToString(strModeleBudgetArg.strPropagRegles.lCpteurNumeroTrim);
                        }
                        else
                        {
                            strModeleBudgetArg.strPropagRegles.strModAdd.vszModLibelle = strModeleBudgetArg.strPropagRegles.szLibDepartForAdd;
                        }
                        AjoutEnregReglePropagerMod(ref strModeleBudgetArg, ref strGestionModeleArg);
                        strModeleBudgetArg.strPropagRegles.lCpteurNumeroTrim = strModeleBudgetArg.strPropagRegles.lCpteurNumeroTrim + 1;
                    }
                    else if (!strModeleBudgetArg.strPropagRegles.bChoixMois)
                    {
                        if (strModeleBudgetArg.strPropagRegles.vlMoisRegleForAdd > strModeleBudgetArg.strPropagRegles.lNoMois4)
                        {
                            bFinProcess = true;
                        }
                    }
                    // The month advances after every pass, whether or not a copy was added.
                    strModeleBudgetArg.strPropagRegles.vlMoisRegleForAdd = ClassesDAO.CopyLibrary.lNullZero(strModeleBudgetArg.strPropagRegles.vlMoisRegleForAdd) + 1;
                }
                else
                {
                    bFinProcess = true;
                }
            }
        }
        /// <summary>
        /// Runs the propagation dialog for the current rule: saves the line first, asks for the
        /// period and options, reads the saved rule back, deletes the rules it replaces and
        /// re-creates them per month or per quarter. Nothing is propagated when the save fails, the
        /// dialog is cancelled or the rule cannot be read back.
        /// </summary>
        private void AppelOnMontantForRegleFacturationModele(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg, int lRowIndexArg
)
        {
            if (bTesterOneLineForForPlanFactMod(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, false))
            {
                // The row is read again after the save, which has written the record number and
                // GUID back into it.
                TransfertOneLineOnStruOneLineModeleReglesDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);

                string szMessage;

                BillingDAO.Forms.FrmModeleBudget02 frmModeleBudget02 = new BillingDAO.Forms.FrmModeleBudget02(this.ArgumentsDAO, this.ClassesDAO);

                // The date fields of strPropagRegles are reset to null before each run, so none
                // survives from an earlier propagation.
                strModeleBudgetArg.strPropagRegles.vDateFin = default(DateTime?);
                strModeleBudgetArg.strPropagRegles.vDateFin12Mois = default(DateTime?);
                strModeleBudgetArg.strPropagRegles.vDateFin18Mois = default(DateTime?);
                strModeleBudgetArg.strPropagRegles.vDateFin24Mois = default(DateTime?);
                strModeleBudgetArg.strPropagRegles.vDateFinMission = default(DateTime?);

                frmModeleBudget02.gszCodeCategorieFrm = strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategorieNew;
                frmModeleBudget02.ShowDialog();
                // bPropagationOk first carries the dialog result and then the read-back result;
                // its final value drives the reload flag in AppelFenetresChoixForPlanFactMod.
                strModeleBudgetArg.strPropagRegles.bPropagationOk = frmModeleBudget02.gbValider;
                if (strModeleBudgetArg.strPropagRegles.bPropagationOk)
                {
                    strModeleBudgetArg.strPropagRegles.bMettreNumeroLibelleRegle = frmModeleBudget02.gbMettreNumeroLibelleRegle;
                    strModeleBudgetArg.strPropagRegles.bPrendreEnCompteLibelleRegle = frmModeleBudget02.gbPrendreEnCompteLibelleRegle;
                    strModeleBudgetArg.strPropagRegles.lOptionChoisie = frmModeleBudget02.glOptionChoisie;
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg,
                                                                 3,
                                                                 BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                                                                 CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                                                                 CalneLia.BillingCore.Database.EnumEndPrgException.No);
                    // 'Récupérer les valeurs du tableau'



                    strModeleBudgetArg.strPropagRegles.strModOrig.vlModNoEnreg = strModeleBudgetArg.strOneLineModPlanFact.vlNoEnregMod;
                    // strModOrig is filled from the database by record number and becomes the
                    // template for every copy; a failed lookup shows a message and cancels the
                    // propagation.
                    if (!ClassesDAO.RechEnregTables.bRechEnregTableModelesReglesWithNoEnreg(strModeleBudgetArg.strArg, strModeleBudgetArg.strPropagRegles.strModOrig))
                    {
                        // 'enreg pas trouvé'
                        szMessage = "Impossible de rechercher l'enregistrement courant dans ModelesRegles";
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessage, "Nordia Gestion Cabinet Experts");
                        strModeleBudgetArg.strPropagRegles.bPropagationOk = false;
                    }
                }

                // 'propagation'
                if (strModeleBudgetArg.strPropagRegles.bPropagationOk)
                {

                    // 'Reclasser la liste des modèles plan facturation pour y faire coller la ligne ajoutée .'
                    ReclasserPlanFacturationOnMod(ref strModeleBudgetArg, ref strGestionModeleArg);



                    // The previous-category list is built before the deletion, so it is computed
                    // from the rules as they stood; the deletion then removes the current rule and
                    // its later same-category rules, which the switch re-creates.
                    RechListeSqlCatPcdtPlanFacturationOnMod(ref strModeleBudgetArg, ref strGestionModeleArg, strModeleBudgetArg.strOneLineModPlanFact.vlNoEnregMod);
                    SupprimerReglesBeforePropagerOnMod(ref strModeleBudgetArg, ref strGestionModeleArg);

                    // bChoixMois and both counters are reset before the switch; only the monthly
                    // options set bChoixMois.
                    strModeleBudgetArg.strPropagRegles.bChoixMois = false;
                    strModeleBudgetArg.strPropagRegles.vlRegNoEnregCafPcdt = default(int?);

                    strModeleBudgetArg.strPropagRegles.lCpteurMoisForAdd = 0;
                    strModeleBudgetArg.strPropagRegles.lCpteurNumeroTrim = 0;
                    // Option numbers map to periods: 3 to 12 months, 1 to 18, 2 to 24, 4 to
                    // calendar quarters 1, 4, 7, 10 and 5 to fiscal quarters 3, 6, 9, 12.
                    switch (strModeleBudgetArg.strPropagRegles.lOptionChoisie)
                    {
                        case 3:     // '12 mois'
                                strModeleBudgetArg.strPropagRegles.vlMoisFin = 12;
                                strModeleBudgetArg.strPropagRegles.bChoixMois = true;
                                PropagerReglePlanFactModeleWithChoixMois(ref strModeleBudgetArg, ref strGestionModeleArg);

                                break;
                        case 1:         // '18 mois'
                                strModeleBudgetArg.strPropagRegles.vlMoisFin = 18;
                                strModeleBudgetArg.strPropagRegles.bChoixMois = true;

                                PropagerReglePlanFactModeleWithChoixMois(ref strModeleBudgetArg, ref strGestionModeleArg);
                                break;
                        case 2:         // '24 mois'
                                strModeleBudgetArg.strPropagRegles.vlMoisFin = 24;
                                strModeleBudgetArg.strPropagRegles.bChoixMois = true;

                                PropagerReglePlanFactModeleWithChoixMois(ref strModeleBudgetArg, ref strGestionModeleArg);
                                break;
                        case 4:         // 'Trimestre année civile'
                                strModeleBudgetArg.strPropagRegles.lNoMois1 = 1;
                                strModeleBudgetArg.strPropagRegles.lNoMois2 = 4;
                                strModeleBudgetArg.strPropagRegles.lNoMois3 = 7;
                                strModeleBudgetArg.strPropagRegles.lNoMois4 = 10;
                                PropagerReglePlanFacturationWithChoixTrimestre(ref strModeleBudgetArg, ref strGestionModeleArg);
                                break;
                        case 5:         // 'Trimestre exercice fiscal'
                                strModeleBudgetArg.strPropagRegles.lNoMois1 = 3;
                                strModeleBudgetArg.strPropagRegles.lNoMois2 = 6;
                                strModeleBudgetArg.strPropagRegles.lNoMois3 = 9;
                                strModeleBudgetArg.strPropagRegles.lNoMois4 = 12;
                                PropagerReglePlanFacturationWithChoixTrimestre(ref strModeleBudgetArg, ref strGestionModeleArg);
                                break;
                    }

                    // 'Reclasser la liste des modèles plan facturation pour y faire coller la ligne ajoutée .'
                    ReclasserPlanFacturationOnMod(ref strModeleBudgetArg, ref strGestionModeleArg);
                }
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
        }

        // '***********************************************************************       '
        private void PropagerCompteSectionAnalytiqueRegleFacturationOnDataGrid(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg
)
        {
            string szQry;


            // Copies the current account and section code to every rule of the model with the same
            // category record; an empty account skips the update, even when a section is set.
            if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strModeleBudgetArg.strOneLineModPlanFact.vszCodeCompteNew)) > 0)
            {
                strModeleBudgetArg.bRechargerTableauPlanFact = true;
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg,
                                                             3,
                                                             BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                                                             CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                                                             CalneLia.BillingCore.Database.EnumEndPrgException.No);
                szQry = "Update ModelesRegles Set modCompte = ";
                szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strOneLineModPlanFact.vszCodeCompteNew, true);
                szQry = szQry + "modCodeSectionAnalytique = ";
                szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strOneLineModPlanFact.vszCodeSectionAnalytiqueNew, false);
                szQry = szQry + " Where modNoEnregMof = ";
                szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionModeleArg.strMof.vlMofNoEnreg, false);
                szQry = szQry + " And modNoEnregCaf = ";
                szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPlanFact.vlNoEnregCafNew, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strModeleBudgetArg.strArg.strTbaSql
, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
            }
        }
        /// <summary>
        /// Account and section dialog for columns 6 to 8, shown only when the line has a category,
        /// which decides the account choice type passed to the form. Option 1 propagates the
        /// current account and section to same-category rules, 2 puts the form's values into the
        /// row and propagates them, 3 puts them into this row only and saves it.
        /// </summary>
        private void AppelChoixCompteSectionAnalytiqueRegleFacturation(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg, int lRowIndexArg
)
        {
            BillingDAO.Forms.FrmValidationDevisLM04 frmValidationDevisLM04 = new BillingDAO.Forms.FrmValidationDevisLM04(this.ArgumentsDAO, this.ClassesDAO);
            int iTypeChoixCompte = 0;
            bool bChoixSeulementSiTypeCompteObligatoire = false;


            if (ClassesDAO.CopyLibrary.szNullVide(strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategorieNew) != "")
            {
                Comptes01.RechTypeChoixCompteWithCategorieRegle(strModeleBudgetArg.strOneLineModPlanFact.vszCodeCategorieNew, ref iTypeChoixCompte, ref bChoixSeulementSiTypeCompteObligatoire);
                frmValidationDevisLM04.gszCodeCompteVpdFrm = strModeleBudgetArg.strOneLineModPlanFact.vszCodeCompteNew;
                frmValidationDevisLM04.gszCodeSectionAnalytiqueVpdFrm = strModeleBudgetArg.strOneLineModPlanFact.vszCodeSectionAnalytiqueNew;
                frmValidationDevisLM04.gszLibelleSectionAnalytiqueVpdFrm = strModeleBudgetArg.strOneLineModPlanFact.vszLibelleSectionAnalytiqueNew;
                frmValidationDevisLM04.gszCodeEntiteVpdFrm = strModeleBudgetArg.strDosEntite.vszDosCodeDossier;
                frmValidationDevisLM04.gClsDatasExeCpt01 = strModeleBudgetArg.clsDatasExeCpt01;
                frmValidationDevisLM04.giTypeChoixCompteVpdFrm = iTypeChoixCompte;
                // The section entry mode follows bColumnCodeSectAnaVisible, the same flag that
                // shows column 7.
                frmValidationDevisLM04.gEnumCodeSectionAnalytiqueSaisieVpdFrm = ClassesDAO.ModelesBudgets01.enumCodeSectionAnalytiqueSaisieWithBoolean(strModeleBudgetArg.bColumnCodeSectAnaVisible);
                frmValidationDevisLM04.ShowDialog();

                if (frmValidationDevisLM04.gbValiderResFrm)
                {
                    switch (frmValidationDevisLM04.glOptionChoisieRetour)
                    {
                        case 1:         // 'Tous les comptes et sections analytiques sur les autres règles de facturation'
                                PropagerCompteSectionAnalytiqueRegleFacturationOnDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg);
                                break;
                        case 2:         // 'Ce compte et cette section analytique sur les autres règles de facturation'
                                SetRensCodeCompteNewAndPcdt(ref strModeleBudgetArg.strOneLineModPlanFact, frmValidationDevisLM04.gszCodeCompteRetour);
                                strModeleBudgetArg.strOneLineModPlanFact.vszCodeSectionAnalytiqueNew = frmValidationDevisLM04.gszCodeSectionAnalytiqueRetour;
                                strModeleBudgetArg.strOneLineModPlanFact.vszLibelleSectionAnalytiqueNew = frmValidationDevisLM04.gszLibelleSectionAnalytiqueRetour;

                                TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
                                DataGridView01.SetEndEditToDataGridView(ref strModeleBudgetArg.grdDataGridPlanFact);
                                PropagerCompteSectionAnalytiqueRegleFacturationOnDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg);
                                break;
                        case 3:         // 'Ce nouveau compte et cette nouvelle section analytique'
                                SetRensCodeCompteNewAndPcdt(ref strModeleBudgetArg.strOneLineModPlanFact, frmValidationDevisLM04.gszCodeCompteRetour);
                                strModeleBudgetArg.strOneLineModPlanFact.vszCodeSectionAnalytiqueNew = frmValidationDevisLM04.gszCodeSectionAnalytiqueRetour;
                                strModeleBudgetArg.strOneLineModPlanFact.vszLibelleSectionAnalytiqueNew = frmValidationDevisLM04.gszLibelleSectionAnalytiqueRetour;

                                TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
                                DataGridView01.SetEndEditToDataGridView(ref strModeleBudgetArg.grdDataGridPlanFact);
                                bTesterOneLineForForPlanFactMod(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, false);
                                break;
                    }
                }
            }
        }

        // '***********************************************************************       '
        private void PropagerLibelleCodeStatistiqueFacturationOnDataGrid(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg
)
        {
            string szQry;


            // Copies the current statistical code to every rule of the model with the same
            // category record; an empty code skips the update and the reload flag.
            if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strModeleBudgetArg.strOneLineModPlanFact.vszCodeStatistiqueNew)) > 0)
            {
                strModeleBudgetArg.bRechargerTableauPlanFact = true;
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg,
                                                             3,
                                                             BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                                                             CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                                                             CalneLia.BillingCore.Database.EnumEndPrgException.No);
                szQry = "Update ModelesRegles Set modCodeStatistique = ";
                szQry = szQry + ClassesDAO.Library.szRenvChaineSQL(strModeleBudgetArg.strOneLineModPlanFact.vszCodeStatistiqueNew, false);
                szQry = szQry + " Where modNoEnregMof = ";
                szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionModeleArg.strMof.vlMofNoEnreg, false);
                szQry = szQry + " And modNoEnregCaf = ";
                szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPlanFact.vlNoEnregCafNew, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strModeleBudgetArg.strArg.strTbaSql
, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
            }
        }
        /// <summary>
        /// Statistical code dialog for column 9: option 1 propagates the current code, 2 puts the
        /// form's code into this row and saves it, 3 puts it into this row and propagates it. In
        /// option 3 the row goes through no validation; its saved record receives the code through
        /// the category-wide update.
        /// </summary>
        private void AppelChoixCodeStatistiqueForRegleFacturation(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg, int lRowIndexArg
)
        {
            BillingDAO.Forms.FrmValidationDevisLM05 frmValidationDevisLM05 = new BillingDAO.Forms.FrmValidationDevisLM05(this.ArgumentsDAO, this.ClassesDAO);


            frmValidationDevisLM05.ShowDialog();

            if (frmValidationDevisLM05.gbValider)
            {
                switch (frmValidationDevisLM05.glOptionChoisie)
                {
                    case 1:         // 'Même valeur dans les autres règles de facturation'
                            PropagerLibelleCodeStatistiqueFacturationOnDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg);
                            break;
                    case 2:         // 'Une nouvelle valeur'
                            strModeleBudgetArg.strOneLineModPlanFact.vszCodeStatistiqueNew = frmValidationDevisLM05.gszCodeStatistiqueFrm;
                            TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
                            DataGridView01.SetEndEditToDataGridView(ref strModeleBudgetArg.grdDataGridPlanFact);
                            bTesterOneLineForForPlanFactMod(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, false);
                            break;
                    case 3:
                            strModeleBudgetArg.strOneLineModPlanFact.vszCodeStatistiqueNew = frmValidationDevisLM05.gszCodeStatistiqueFrm;
                            TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
                            DataGridView01.SetEndEditToDataGridView(ref strModeleBudgetArg.grdDataGridPlanFact);
                            PropagerLibelleCodeStatistiqueFacturationOnDataGrid(ref strModeleBudgetArg, ref strGestionModeleArg);
                            break;
                }
            }
        }

        // '***********************************************************************       '
        private void AppelChoixTypeCategorieForRegleFacturation(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg, int lRowIndexArg, int lColumnIndexArg
)
        {
            // Opens the category list on the click path (false) and saves the row without messages
            // when a new category was validated.
            if (bCellValidatedCodeCategorieForPlanFactMod(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, lColumnIndexArg, false))
            {
                bTesterOneLineForForPlanFactMod(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, false);
            }
        }

        /// <summary>
        /// Click handler that opens the dialog tied to the clicked column after reading the row
        /// into the structure. Columns 3 and 5 share the propagation dialog, and 6, 7 and 8 share
        /// the account and section dialog; columns 1, 10, 11 and those without a case do nothing.
        /// </summary>
        public void AppelFenetresChoixForPlanFactMod(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg, int lRowIndexArg, int lColumnIndexArg, DataGridViewCellMouseEventArgs e
)
        {
            // Transfert des valeurs de la ligne du tableau dans la structure .      '
            TransfertOneLineOnStruOneLineModeleReglesDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lRowIndexArg);
            switch (lColumnIndexArg)
            {
                case 0:         // '#0
                        AppelChoixTypeCategorieForRegleFacturation(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg, lColumnIndexArg);
                        break;
                case 1:         // '#1
                    break;
                case 2:         // '#2

                        AppelChoixLibelleForRegleFacturationModele(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                case 3:         // '#3
                case 5:         // '#5
                        AppelOnMontantForRegleFacturationModele(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        // The reload flag mirrors the propagation result, so a cancelled or failed
                        // propagation leaves the grid as it is.
                        strModeleBudgetArg.bRechargerTableauPlanFact = strModeleBudgetArg.strPropagRegles.bPropagationOk;
                        break;
                case 6:         // '#6
                        AppelChoixCompteSectionAnalytiqueRegleFacturation(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                case 7:         // '#7
                        AppelChoixCompteSectionAnalytiqueRegleFacturation(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                case 8:         // '#8
                        AppelChoixCompteSectionAnalytiqueRegleFacturation(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                case 9:         // '#9
                        AppelChoixCodeStatistiqueForRegleFacturation(ref strModeleBudgetArg, ref strGestionModeleArg, lRowIndexArg);
                        break;
                case 10:        // '#10
                    break;
                case 11:        // '#11
                    break;
            }
        }
        // '***********************************************************************       '
        public void AideChkPrendreEnCompteLibelleRegle(string szLabelCaseACocherArg)
        {

            string szMessage = "Lors de la propagation des règles de facturation, les règles existantes, ";
            szMessage = szMessage + "et ayant le même type (catégorie) que la règle courante, sont ";
            szMessage = szMessage + "supprimées. Elles sont ensuite recréées selon la périodicité choisie.";
            szMessage = szMessage + "\r\n\r\n";
            szMessage = szMessage + "Si la case '" + szLabelCaseACocherArg + "' est cochée, ";
            szMessage = szMessage + "les règles supprimées lors de la propagation devront avoir le libellé ";
            szMessage = szMessage + "et le type de la règle courante.\r\n";
            szMessage = szMessage + "Cela permet par exemple de propager de façon indépendante, deux règles ";
            szMessage = szMessage + "FO nommées différemment : 'Forfait' et 'Honoraires'.";

            ClassesDAO.Library.AppelFenetreAideContextuelle(szMessage);
        }

        // '***********************************************************************       '
        public void SuppressionLigModBudgDetailleWithStruOneLinePlanFactModele(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg
)
        {
            // Deletes the current row's rule; nothing happens without a current row. The row is
            // read first for its hidden record number, the record is deleted and the stored
            // procedure runs, then the grid row is removed and bRechargerTableauPlanFact is set.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strModeleBudgetArg.grdDataGridPlanFact.CurrentRow))
            {
                TransfertOneLineOnStruOneLineModeleReglesDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, strModeleBudgetArg.grdDataGridPlanFact.CurrentRow.Index);

                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg,
                                                             3,
                                                             BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                                                             CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                                                             CalneLia.BillingCore.Database.EnumEndPrgException.No);

                string szQry;

                // Deletion is by record number only, so the row must hold the number written back
                // by an earlier save.
                szQry = "DELETE FROM ModelesRegles WHERE modNoEnreg = ";
                szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strModeleBudgetArg.strOneLineModPlanFact.vlNoEnregMod, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strModeleBudgetArg.strArg.strTbaSql
, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                // 'Reclasser la liste des modèles plan facturation .'
                ReclasserPlanFacturationOnMod(ref strModeleBudgetArg, ref strGestionModeleArg);


                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
                strModeleBudgetArg.bRechargerTableauPlanFact = true;
                // The grid row is removed last, after the database work that used its values.
                strModeleBudgetArg.grdDataGridPlanFact.Rows.RemoveAt(strModeleBudgetArg.grdDataGridPlanFact.CurrentRow.Index);
            }
        }

        // '***********************************************************************       '
        public void SuppressionRazAllLinesPlanFactModele(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg
)
        {
            // Asks for confirmation with No as default; on Yes every rule of the model is deleted
            // and bRechargerTableauPlanFact is set, while the grid rows are left untouched here.
            string szMessage = "Confirmez-vous la suppression de toutes les règles de facturation ?";
            bool bTester = ClassesDAO.Library.bDialogMess(true, szMessage, "Nordia Gestion Cabinet Experts", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No);
            if (bTester)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strModeleBudgetArg.strArg,
                                                             3,
                                                             BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI,
                                                             CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                                                             CalneLia.BillingCore.Database.EnumEndPrgException.No);
                string szQry = "DELETE FROM ModelesRegles ";
                szQry = szQry + " Where modNoEnregMof = ";
                szQry = szQry + ClassesDAO.Library.szRenvNbreSQLInteger(strGestionModeleArg.strMof.vlMofNoEnreg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strModeleBudgetArg.strArg.strTbaSql
, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strModeleBudgetArg.strArg.strTbaSql);
                strModeleBudgetArg.bRechargerTableauPlanFact = true;
            }
        }

        // '***********************************************************************       '
        public bool bAddOneLineInDataGridPriberelWithStruOneLinePlanFactModele(ref BillingDAO.ConstantsTypes.StruModeleBudget strModeleBudgetArg, ref BillingDAO.ConstantsTypes.StruGestionModele strGestionModeleArg
)

        {
            BillingDAO.Tables.TableCollaborateurs strColl = new BillingDAO.Tables.TableCollaborateurs();
            // Adds a blank rule row after saving the current one with messages shown; an empty
            // grid needs no check. A failing check returns false and adds nothing.
            int lNoLigneCreeeInDtg;
            bool bTester;


            // 'Tester la validité de la ligne courante .'
            if (strModeleBudgetArg.grdDataGridPlanFact.Rows.Count > 0)
            {
                bTester = bTesterOneLineForForPlanFactMod(ref strModeleBudgetArg, ref strGestionModeleArg, strModeleBudgetArg.grdDataGridPlanFact.CurrentRow.Index, true);
            }
            else
            {
                bTester = true;
            }

            if (bTester)
            {
                // The blank line starts from Initialize with month 1, then New is copied to Old
                // and Pcdt so it compares as unchanged; its missing record number still makes the
                // next save validate and insert it.
                strModeleBudgetArg.strOneLineModPlanFact.Initialize();
                // 'Créer une ligne dans le tableau.'
                strModeleBudgetArg.grdDataGridPlanFact.Rows.Add();

                // 'Récupérer le numéro de la dernière ligne du tableau.'
                lNoLigneCreeeInDtg = strModeleBudgetArg.grdDataGridPlanFact.Rows.GetLastRow(DataGridViewElementStates.None);

                strModeleBudgetArg.strOneLineModPlanFact.vlMoisRegleNew = 1;

                SetNewValuesToOldValuesOnStruOneLineModeleRegles(ref strModeleBudgetArg.strOneLineModPlanFact);
                TransfertStruOneLineModeleReglesOnOneLineDataGrid(ref strModeleBudgetArg, ref strModeleBudgetArg.strOneLineModPlanFact, lNoLigneCreeeInDtg);
                // Puts the cursor on the new row's category cell, column 0, the first field the
                // validation requires.
                DataGridView01.SetCurrentRowAndCurrentCell(ref strModeleBudgetArg.grdDataGridPlanFact, lNoLigneCreeeInDtg, 0, true);
            }
            return bTester;
        }
    }
}
