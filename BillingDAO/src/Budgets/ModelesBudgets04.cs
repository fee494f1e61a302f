/*
 * Sets up and feeds a per-collaborator budget model of type 04. One method lays out a DataGridView
 * whose columns run from index 0 to 112. Another builds the SQL text that reads matching rows from
 * TempBudgAct08. A third copies the 48 monthly minute values and the stored total of the current
 * record into strOneLineModPriberelGlob. All three take a ConstantsTypes.StruModeleBudget by ref,
 * so the grid, the record rcdMod and the one-line structure they change are the caller's own. The
 * copy method reads the tbeNbreMinutes column names that the query selects, so rcdMod is expected
 * to be positioned on a row with that shape.
 */
using System.Data.SqlClient;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Classe gérant les budgets globaux liés à un modèle de type 04
    /// </summary>
    public partial class ModelesBudgets04
    {
        /// <summary>
        /// Variable contenant les arguments.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// A éviter - Variable contenant toutes les classes
        ///, à éviter de l'utiliser, passer en argument, si besoin.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Variable contenant les infos d'accès à la bdd.
        /// </summary>
        RazStructTables RazStructTables { get; set; }
        /// <summary>
        /// Variable contenant les fonctions de sélection de données (sql)
        /// avec gestion des contrôles pour la bdd.
        /// </summary>
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Variable contenant les fonctions de modification de données (sql)
        /// avec gestion des contrôles pour la bdd.
        /// </summary>
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Variable contenant les outils pour gérer les DataGridView.
        /// </summary>
        DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="myArgumentsDAO"></param>
        /// <param name="myClassesDAO"></param>
        public ModelesBudgets04(ArgumentsDAO myArgumentsDAO,
            ClassesDAO myClassesDAO)
        {
            // The arguments and the shared ClassesDAO are both kept because the methods below
            // reach other components through ClassesDAO: Library, LibraryBdd, RecondBudgets01 and
            // RepartBudgets03.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            // Each helper is built from the same arguments and ClassesDAO as this object, so they
            // work in one shared context. RazStructTables, above, is the only one created without
            // arguments.
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            // The column method uses DataGridView01 twice: to fill the colour structure and to set
            // each visible column's background colour.
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        /// <summary>
        /// Création des colonnes pour le DataGridView.
        /// </summary>
        /// <param name="strModeleBudgetArg"></param>
        private void CreeColonnesTableauGeneriqueForModelePriberelDet(ref ConstantsTypes.StruModeleBudget strModeleBudgetArg)
        {
            // The colour structure is a local value filled fresh on every call. Initialize gives
            // its starting state, and the next call fills it by ref from
            // strModeleBudgetArg.strArg. It must run before any SetBackColorToColumnGrid call
            // below, since those read colorZoneWithClickDroitSeul and colorZoneEditableSeule from
            // it.
            ConstantsTypes.StruColorGrid StrColorGrid = new ConstantsTypes.StruColorGrid();
            StrColorGrid.Initialize();
            DataGridView01.RensStruColorGridWithTableCollaborateurs(
                strModeleBudgetArg.strArg,
                ref StrColorGrid, true);
            // Clear
            strModeleBudgetArg.grdDataGridBudgetGlobal.Rows.Clear();
            // Rows and columns are cleared first so that each call rebuilds from an empty grid.
            // Columns.Add then appends from index 0, and the hard-coded indices below (0, 49 to
            // 51, 100 to 112) point at the columns just added. Without this, a second call would
            // append after the old columns.
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Clear();
            // Génériques
            strModeleBudgetArg.grdDataGridBudgetGlobal.MultiSelect = false;
            // With no blank new-row line, Rows.Count equals the number of data rows. Together with
            // the next settings, the user can neither add nor delete rows, reorder columns or
            // resize rows, so the layout stays as built here.
            strModeleBudgetArg.grdDataGridBudgetGlobal.AllowUserToAddRows = false;
            strModeleBudgetArg.grdDataGridBudgetGlobal.AllowUserToDeleteRows = false;
            strModeleBudgetArg.grdDataGridBudgetGlobal.AllowUserToOrderColumns = false;
            strModeleBudgetArg.grdDataGridBudgetGlobal.AllowUserToResizeRows = false;
            // Header height follows the header text, so labels such as Périodicité are not cut
            // off.
            strModeleBudgetArg.grdDataGridBudgetGlobal.ColumnHeadersHeightSizeMode
                = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Colonne Collaborateur
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Add("coloNomCollabo", "Collaborateur");
            // Columns.Add appends, so the collaborator name column sits at index 0. Column01 is
            // one variable reused for every column configured below, and it is passed by ref to
            // SetBackColorToColumnGrid.
            System.Windows.Forms.DataGridViewColumn Column01 
                = strModeleBudgetArg.grdDataGridBudgetGlobal.Columns[0];
            Column01.Visible = true;
            // Visible columns follow one split throughout this method: read-only ones get
            // colorZoneWithClickDroitSeul, editable ones colorZoneEditableSeule.
            Column01.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref Column01,
                StrColorGrid.colorZoneWithClickDroitSeul, false);
            // Width is in pixels. The month helper gets 55 for each month column, while the name
            // column gets 100.
            Column01.Width = 100;
            //// Périodes pour Analyse sur nombre de mois
            ClassesDAO.RecondBudgets01.CreerColonnesMoisForRecondRepartPriberelGlob(
                ref strModeleBudgetArg.grdDataGridBudgetGlobal, 1,
                false, false, 55, StrColorGrid.colorZoneEditableSeule);
            // Colonne Libelle Périodicité
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Add("coloLibellePeriodicite", "Périodicité");
            // Index 49 is the Périodicité column only if the month helper called just before added
            // exactly 48 columns at 1 to 48, one per tbeNbreMinutes01 to 48 field of the query.
            // Changing that count shifts every later index in this method.
            Column01 = strModeleBudgetArg.grdDataGridBudgetGlobal.Columns[49];
            Column01.Visible = true;
            Column01.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref Column01,
                StrColorGrid.colorZoneWithClickDroitSeul, false);
            // The periodicity label is read-only. Its underlying codes are kept in the hidden
            // columns 111 and 112.
            Column01.Width = 90;
            // Colonne Nombre Heures TOT
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Add("coloNbreHeuresCumul", "Heures tot");
            // Heures tot lands at 50. Unlike the label at 49, it is editable and so takes the
            // editable colour.
            Column01 = strModeleBudgetArg.grdDataGridBudgetGlobal.Columns[50];
            Column01.Visible = true;
            Column01.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref Column01,
                StrColorGrid.colorZoneEditableSeule, false);
            // The format string only changes how cell values are displayed; it does not alter the
            // value stored in the cell.
            Column01.DefaultCellStyle.Format = "HH:MM";
            Column01.Width = 50;
            // Colonne 'Quantième'
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Add("coloQuantieme", "Quantième");
            // Quantième lands at 51 and is the last fixed column before the second block of month
            // columns.
            Column01 = strModeleBudgetArg.grdDataGridBudgetGlobal.Columns[51];
            Column01.Visible = true;
            Column01.ReadOnly = false;
            // F0 shows a numeric cell with no decimals, so a stored 12.0 displays as 12. This
            // applies only when the cell holds a number.
            Column01.DefaultCellStyle.Format = "F0";
            DataGridView01.SetBackColorToColumnGrid(ref Column01,
                StrColorGrid.colorZoneEditableSeule, false);
            Column01.Width = 90;
            //// Périodes pour Analyse aussi sur nombre de mois
            ClassesDAO.RecondBudgets01.CreerColonnesMoisForRecondRepartPriberelGlob(
                ref strModeleBudgetArg.grdDataGridBudgetGlobal, 52,
                true, false, 55, StrColorGrid.colorZoneEditableSeule);
            // InVisible pour le calcul, code Collabo version new comparer avec old
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Add("coloCodeCollaboNew",
                "CodeCollaboNew");
            // Index 100 follows the second month block, which must also add exactly 48 columns (52
            // to 99). That call differs from the first only in its first flag (true instead of
            // false) and its start index.
            Column01 = strModeleBudgetArg.grdDataGridBudgetGlobal.Columns[100];
            // From here on, every added column is hidden and read-only. These columns hold per-row
            // keys and values that the user neither sees nor edits, and the order of these Add
            // calls fixes indices 100 to 112.
            Column01.Visible = false;
            Column01.ReadOnly = true;
            // InVisible pour le calcul, no enreg Collabo
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Add("coloNoEnregCmb",
                "NoEnregCmb");
            // Record number of the Cmb row, at index 101, placed next to its guid at 102.
            Column01 = strModeleBudgetArg.grdDataGridBudgetGlobal.Columns[101];
            Column01.Visible = false;
            Column01.ReadOnly = true;
            // InVisible pour le calcul, no guid
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Add("coloGuidCmb",
                "GuidCmb");
            // Guid of the same Cmb row, kept beside its record number so both identifiers travel
            // with the grid row.
            Column01 = strModeleBudgetArg.grdDataGridBudgetGlobal.Columns[102];
            Column01.Visible = false;
            Column01.ReadOnly = true;
            // InVisible pour le calcul, no enreg Tbe
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Add(
                "coloNoEnregTbe", "NoEnregTbe");
            // Record number of the TempBudgAct08 row, at 103. The query selects tbeNoEnreg, the
            // matching field.
            Column01 = strModeleBudgetArg.grdDataGridBudgetGlobal.Columns[103];
            Column01.Visible = false;
            Column01.ReadOnly = true;
            // InVisible pour le calcul, code Collabo version old
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Add("coloCodeCollaboOld",
                "CodeCollaboOld");
            // Old collaborator code at 104. It pairs with the new code at 100, so a row can show
            // whether its collaborator changed.
            Column01 = strModeleBudgetArg.grdDataGridBudgetGlobal.Columns[104];
            Column01.Visible = false;
            Column01.ReadOnly = true;
            // InVisible pour le calcul, code Collabo Nombre Minutes version old
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Add(
                "coloNbreMinutesCumulOld", "NbreMinutesCumulOld");
            // Old cumulative minutes at 105. The copy method below fills the new total separately,
            // into vlNbreMinutesCumulNew.
            Column01 = strModeleBudgetArg.grdDataGridBudgetGlobal.Columns[105];
            Column01.Visible = false;
            Column01.ReadOnly = true;
            // InVisible pour le calcul 'Quantième' version old
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Add("coloQuantiemeOld", "QuantiemeOld");
            // Old quantième at 106. It pairs with the visible, editable Quantième at 51.
            Column01 = strModeleBudgetArg.grdDataGridBudgetGlobal.Columns[106];
            Column01.Visible = false;
            Column01.ReadOnly = true;
            // InVisible pour le calcul, no enreg Mbu version new
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Add("coloNoEnregMbuNew",
                "NoEnregMbuNew");
            // The four Mbu columns form two pairs, new at 107 and 108 and old at 109 and 110. Each
            // pair is a record number followed by its guid.
            Column01 = strModeleBudgetArg.grdDataGridBudgetGlobal.Columns[107];
            Column01.Visible = false;
            Column01.ReadOnly = true;
            // InVisible pour le calcul, no enreg guid Mbu version new
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Add("coloRefGuidMbuNew",
                "RefGuidMbuNew");
            // New Mbu guid, index 108.
            Column01 = strModeleBudgetArg.grdDataGridBudgetGlobal.Columns[108];
            Column01.Visible = false;
            Column01.ReadOnly = true;
            // InVisible pour le calcul, no enreg Mbu version old
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Add("coloNoEnregMbuOld",
                "NoEnregMbuOld");
            // Old Mbu record number, index 109.
            Column01 = strModeleBudgetArg.grdDataGridBudgetGlobal.Columns[109];
            Column01.Visible = false;
            Column01.ReadOnly = true;
            // InVisible pour le calcul, no enreg guid Mbu version old
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Add("coloRefGuidMbuOld",
                "RefGuidMbuOld");
            // Old Mbu guid, index 110.
            Column01 = strModeleBudgetArg.grdDataGridBudgetGlobal.Columns[110];
            Column01.Visible = false;
            Column01.ReadOnly = true;
            // InVisible pour le calcul, code périodicité version new
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Add("coloCodePeriodiciteNew",
                "CodePeriodiciteNew");
            // New periodicity code at 111. It is the code behind the label shown at 49.
            Column01 = strModeleBudgetArg.grdDataGridBudgetGlobal.Columns[111];
            Column01.Visible = false;
            Column01.ReadOnly = true;
            // InVisible pour le calcul, code périodicité version old
            strModeleBudgetArg.grdDataGridBudgetGlobal.Columns.Add("coloCodePeriodiciteOld",
                "CodePeriodiciteOld");
            // Old periodicity code at 112 is the last column added, so a complete layout has 113
            // columns.
            Column01 = strModeleBudgetArg.grdDataGridBudgetGlobal.Columns[112];
            Column01.Visible = false;
            Column01.ReadOnly = true;
        }
        /// <summary>
        /// Renvoi de la query (Select = XXX From = YYY) avec ORDER COLUMN
        /// pour le tableau modèle.
        /// </summary>
        /// <param name="strModeleBudgetArg"></param>
        /// <param name="strGestionModeleArg"></param>
        /// <param name="bAllEnregInTbeArg"></param>
        /// <returns></returns>
        public string szRenvQryForTableauGeneriqueForModelePriberelDetForModele(
            ref ConstantsTypes.StruModeleBudget strModeleBudgetArg,
            ref ConstantsTypes.StruGestionModele strGestionModeleArg,
            bool bAllEnregInTbeArg)
        {
            // The select list holds seven key and total fields, then tbeNbreMinutes01 to 48 in
            // month order, then tbeQuantieme, for 56 fields in all. The trailing space after
            // TempBudgAct08 and the leading space before Order By keep the WHERE text returned by
            // szRenvQryWhereForTbe separated from its neighbours. That text, including what
            // bAllEnregInTbeArg changes, comes entirely from that call, which also receives the
            // application code, the model code from strMof, the constant 1 and the current line's
            // vlNoEnregTbe. Sorting by name and then by code gives rows a fixed order even when
            // two collaborators share a name.
            string szSelect = "Select tbeCodeCollabo, tbeNomCollabo, "
                + "tbeNoEnregBua, tbeNoEnreg, "
                + "tbeRefGuidBua, tbePrixVenteTotal, tbeNbreMinutesTotal, "
                + "tbeNbreMinutes01, tbeNbreMinutes02, tbeNbreMinutes03, tbeNbreMinutes04, "
                + "tbeNbreMinutes05, tbeNbreMinutes06, tbeNbreMinutes07, tbeNbreMinutes08, "
                + "tbeNbreMinutes09, tbeNbreMinutes10, tbeNbreMinutes11, tbeNbreMinutes12, "
                + "tbeNbreMinutes13, tbeNbreMinutes14, tbeNbreMinutes15, tbeNbreMinutes16, "
                + "tbeNbreMinutes17, tbeNbreMinutes18, tbeNbreMinutes19, tbeNbreMinutes20, "
                + "tbeNbreMinutes21, tbeNbreMinutes22, tbeNbreMinutes23, tbeNbreMinutes24, "
                + "tbeNbreMinutes25, tbeNbreMinutes26, tbeNbreMinutes27, tbeNbreMinutes28, "
                + "tbeNbreMinutes29, tbeNbreMinutes30, tbeNbreMinutes31, tbeNbreMinutes32, "
                + "tbeNbreMinutes33, tbeNbreMinutes34, tbeNbreMinutes35, tbeNbreMinutes36, "
                + "tbeNbreMinutes37, tbeNbreMinutes38, tbeNbreMinutes39, tbeNbreMinutes40, "
                + "tbeNbreMinutes41, tbeNbreMinutes42, tbeNbreMinutes43, tbeNbreMinutes44, "
                + "tbeNbreMinutes45, tbeNbreMinutes46, tbeNbreMinutes47, tbeNbreMinutes48, "
                + "tbeQuantieme "
                + "From TempBudgAct08 "
                + ClassesDAO.RepartBudgets03.szRenvQryWhereForTbe(ref strModeleBudgetArg.strArg,
                strModeleBudgetArg.szCodeAppliForPriberelGlob, strGestionModeleArg.strMof.vszMofCodeModele,
                1, strModeleBudgetArg.strOneLineModPriberelGlob.vlNoEnregTbe, bAllEnregInTbeArg, false)
                + " Order By tbeNomCollabo, tbeCodeCollabo";
            // Only the query text is returned; nothing is executed here, and the caller runs it.
            return szSelect;
        }
        /// <summary>
        /// Transfert les infos de strModeleBudgetArg.rcdMod dans
        /// strModeleBudgetArg.strOneLineModPriberelGlob.
        /// </summary>
        /// <param name="strModeleBudgetArg"></param>
        /// <param name="strGestionModeleArg"></param>
        private void TransfertOneEnregRcdOnStruOneLineModPriberelGlobMinutesNew(
            ref ConstantsTypes.StruModeleBudget strModeleBudgetArg,
            ref ConstantsTypes.StruGestionModele strGestionModeleArg)
        {
            // Each month field is read from the current row of rcdMod through vlfNullValueDbADODB
            // and then converted by vlNombreDoubleToInt. Field n goes to vlNbreMinMoisNew n, so
            // tbeNbreMinutes07 fills vlNbreMinMoisNew07. rcdMod must already be on a row that
            // contains these columns.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew01
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes01"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew02
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes02"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew03
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes03"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew04
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes04"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew05
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes05"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew06
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes06"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew07
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes07"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew08
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes08"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew09
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes09"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew10
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes10"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew11
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes11"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew12
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes12"));
            // Months 13 to 24 repeat the same read-and-convert step. Each assignment is
            // independent, so their order does not affect the result.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew13
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes13"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew14
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes14"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew15
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes15"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew16
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes16"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew17
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes17"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew18
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes18"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew19
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes19"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew20
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes20"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew21
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes21"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew22
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes22"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew23
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes23"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew24
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes24"));
            // Months 25 to 36 follow the same mapping. A typo in a column name here only shows up
            // when this line runs against a record without that column.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew25
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes25"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew26
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes26"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew27
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes27"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew28
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes28"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew29
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes29"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew30
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes30"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew31
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes31"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew32
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes32"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew33
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes33"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew34
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes34"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew35
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes35"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew36
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes36"));
            // Months 37 to 48 complete the set that matches the 48 month columns each block of the
            // grid has.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew37
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes37"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew38
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes38"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew39
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes39"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew40
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes40"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew41
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes41"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew42
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes42"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew43
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes43"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew44
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes44"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew45
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes45"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew46
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes46"));
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew47
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes47"));
            // Month 48 is the last. Field and target numbers must stay equal, or values land in
            // the wrong month.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinMoisNew48
                = ClassesDAO.Library.vlNombreDoubleToInt(
                ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strModeleBudgetArg.rcdMod, "tbeNbreMinutes48"));
            // The total is taken from tbeNbreMinutesTotal as stored, not summed from the 48
            // months, so it equals their sum only if the table keeps it that way. It is read with
            // vlNullValueDbADODB rather than vlfNullValueDbADODB and skips the vlNombreDoubleToInt
            // step that the monthly values take.
            strModeleBudgetArg.strOneLineModPriberelGlob.vlNbreMinutesCumulNew
                = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strModeleBudgetArg.rcdMod,
                "tbeNbreMinutesTotal");
        }
    }
}
