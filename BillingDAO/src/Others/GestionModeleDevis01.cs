/*
 * Lists the unlocked accounting categories (CategorieComptable rows) in a WinForms grid with one
 * checkbox per row, then acts on every checked row. For each checked row it either runs one of
 * three stored procedures that update the quote templates, or it searches for ineligible products
 * and writes them to a temporary table that feeds a report. Every public method takes the same
 * StruGridGenerForm by ref. That struct carries the grid, the connection arguments, the checkbox
 * column index and the strMajDatasModelesDevis settings. The private helpers pass their state to
 * each other only through fields of that struct: lTypeOrigineData, lTypeInegibilite, vlNoEnregCac
 * and lNoEnregTcp. ChargerTableauMajDatasModeleDevisForForm must run first, because it builds the
 * columns whose fixed positions the other methods read, above all the hidden record number in
 * column 2.
 */
using ADODB;
using BillingDAO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using System.Windows.Forms;

namespace BillingDAO.Others
{
    /// <summary>
    /// Gives the grid form's load, update, ineligibility-search and help-text operations over the
    /// accounting categories. All database and grid helpers are reached through the ClassesDAO
    /// instance passed to the constructor.
    /// </summary>
    public class GestionModeleDevis01
    {

        #region CONSTRUCTEUR DE LA CLASSE GestionModeleDevis01

        /// <summary>
        /// Kept so the search method can hand the same arguments to the report viewer it opens at
        /// the end.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Entry point to every library this class calls: SQL formatting, ADODB access, the counter
        /// display and the temporary-table helpers.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables;
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01;
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01;
        private DataGridView01 DataGridView01;

        /// <summary>
        /// Stores both shared objects and builds each helper object with the same pair, so every
        /// helper works against the same arguments and libraries as this class.
        /// </summary>
        public GestionModeleDevis01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        #endregion CONSTRUCTEUR DE LA CLASSE GestionModeleDevis01

        /// <summary>
        /// Rebuilds the grid from scratch as three columns in a fixed order. Index 0 is the label,
        /// index 1 the checkbox and index 2 the hidden record number. The loader writes cells by
        /// these indexes, and both processing loops read the record number from index 2. Adding or
        /// reordering a column here means changing those hard-coded indexes too.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForMajDatasModeleDevis(ref StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewCheckBoxColumn colonneGrid;

            // Rows are cleared before columns, so the grid is empty before its column set is
            // replaced on a second load.
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            strGridGenerFormArg.grdDataGrid.Columns.Clear();
            // Users may select several rows, but they cannot add, delete or reorder rows or
            // columns, so row positions keep matching the loaded records and column indexes stay
            // fixed.
            strGridGenerFormArg.grdDataGrid.MultiSelect = true;
            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;

            // Column 0 is read-only and 300 pixels wide. It holds the category label
            // (cacLibelleCategorieComptable) shown under the header text given here.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleModeleDevis", "Modèle de devis");
            strGridGenerFormArg.grdDataGrid.Columns[0].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[0].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[0].Width = 300;
            /*Cocher décocher*/
            colonneGrid = new DataGridViewCheckBoxColumn();
            // The checkbox column is the only editable one. Its state decides which rows the
            // update and search loops process.
            colonneGrid.HeaderText = "Mettre à jour";
            colonneGrid.Name = "coloMajDatasModeleDevis";
            strGridGenerFormArg.grdDataGrid.Columns.Add(colonneGrid);
            strGridGenerFormArg.grdDataGrid.Columns[1].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[1].ReadOnly = false;
            // The checkbox header gets its own context menu from the struct, separate from the
            // menu attached to the whole grid below.
            strGridGenerFormArg.grdDataGrid.Columns[1].HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxMajModeleDevis;

            // Column 2 stays hidden. It holds cacNoEnreg as text, and the processing loops turn it
            // back into an integer for the stored procedures and the ineligibility queries.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCacNoEnreg", "cacNoEnreg");
            strGridGenerFormArg.grdDataGrid.Columns[2].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[2].ReadOnly = true;
            // Attaches the struct's grid-wide context menu. It must be set on the struct before
            // this method runs, or the grid simply gets that value as it stands.
            strGridGenerFormArg.grdDataGrid.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller;
        }

        /// <summary>
        /// Builds the SELECT that fills the grid: the number and label of each accounting category
        /// whose lock flag is off, sorted by label. The flag value is produced by the same
        /// boolean-to-integer helper used by every other query in this class, so the literal stays
        /// consistent with them.
        /// </summary>
        private string szRenvQryForTableauGeneriqueMajDatasModeleDevis(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szRenvQrySQLForTableauGeneriqueMajDatasModeleDevis;
            szRenvQrySQLForTableauGeneriqueMajDatasModeleDevis = "SELECT cacNoEnreg, cacLibelleCategorieComptable ";
            szRenvQrySQLForTableauGeneriqueMajDatasModeleDevis += " FROM CategorieComptable ";
            szRenvQrySQLForTableauGeneriqueMajDatasModeleDevis += Strings.Space(1) + "Where" + Strings.Space(1);
            // IsNull maps a NULL lock flag to 0, so a category with no flag set is listed together
            // with the explicitly unlocked ones.
            szRenvQrySQLForTableauGeneriqueMajDatasModeleDevis += "IsNull(cacVerrouille, 0) = ";
            szRenvQrySQLForTableauGeneriqueMajDatasModeleDevis += ClassesDAO.Library.szRenvNbreSQLInteger
                                                                    (ClassesDAO.Library.iRenvIntegerWithBoolean(false) as int?, false);
            // Sorting by label fixes the grid row order. That order is also the order in which
            // checked rows are later processed.
            szRenvQrySQLForTableauGeneriqueMajDatasModeleDevis += " ORDER BY cacLibelleCategorieComptable";

            return szRenvQrySQLForTableauGeneriqueMajDatasModeleDevis;
        }

        /// <summary>
        /// Méthode pour chargement tableau de sélection des modèles à mettre à jour.
        /// </summary>
        public void ChargerTableauMajDatasModeleDevisForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Filled by OpenRecordSetADODB below and closed before the connection is closed.
            Recordset rstForChargerTableauMajDatasModeleDevisForForm = new Recordset();
            string szQrySQLForChargerTableauMajDatasModeleDevisForForm;
            long lCompteurLigne;
            bool bExitDo;

            // Columns are rebuilt before any row is added, because rows are written by column
            // index.
            CreeColonnesTableauGeneriqueForMajDatasModeleDevis(ref strGridGenerFormArg);

            // Opens the connection that the recordset below uses. The matching
            // CloseBaseSqlServerADO at the end releases it with the same strTbaSql.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            szQrySQLForChargerTableauMajDatasModeleDevisForForm = szRenvQryForTableauGeneriqueMajDatasModeleDevis(ref strGridGenerFormArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstForChargerTableauMajDatasModeleDevisForForm,
                szQrySQLForChargerTableauMajDatasModeleDevisForForm, strGridGenerFormArg.strArg);
            
            // A RecordCount of zero or less skips the reading loop entirely. The recordset and
            // connection are still closed afterwards, leaving a grid with columns and no rows.
            if (rstForChargerTableauMajDatasModeleDevisForForm.RecordCount > 0)
            {
                rstForChargerTableauMajDatasModeleDevisForForm.MoveFirst();
                bExitDo = false;
                lCompteurLigne = 0;
                // Reads until EOF. bExitDo is the only exit, and it is set on the first EOF test
                // that succeeds.
                while (bExitDo == false)
                {
                    if (rstForChargerTableauMajDatasModeleDevisForForm.EOF == false)
                    {
                        // The new row is added first, so its index equals lCompteurLigne. For
                        // example, the third record is written to row 2 after counts 0 and 1.
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        // A NULL label comes back through vszNullValueDbADODB, the library's
                        // null-handling reader, rather than as a raw DBNull.
                        strGridGenerFormArg.grdDataGrid[0, (int)lCompteurLigne].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB
                                                                (rstForChargerTableauMajDatasModeleDevisForForm, "cacLibelleCategorieComptable");
                        // Every row starts unchecked. Nothing is processed until the user ticks a
                        // row.
                        strGridGenerFormArg.grdDataGrid[1, (int)lCompteurLigne].Value = false;
                        // The record number is read as a nullable integer, formatted as text and
                        // stored through szNullVide. The loops later parse this text back with
                        // vlRenvoieIntegerWithString.
                        strGridGenerFormArg.grdDataGrid[2, (int)lCompteurLigne].Value = ClassesDAO.CopyLibrary.szNullVide
                            (ClassesDAO.Library.vszFixWithInteger
                                (ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstForChargerTableauMajDatasModeleDevisForForm, "cacNoEnreg") as int?));

                        // The cursor moves before the row counter grows. Skipping MoveNext would
                        // repeat the same record forever.
                        rstForChargerTableauMajDatasModeleDevisForForm.MoveNext();
                        lCompteurLigne = (lCompteurLigne + 1);
                    }
                    else
                    {
                        bExitDo = true;
                    }
                }
            }
            // The recordset is closed before its connection.
            rstForChargerTableauMajDatasModeleDevisForForm.Close();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Méthode pour enregistrement des modèles cochés pour mise à jour.
        /// </summary>
        public void EnregistrerCocherDecocherMajDatasModeleDevisForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szNoEnregProd;
            string szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm;

            // Saves the counter label state before the loop overwrites it with progress text.
            // RemettreAffCompteurLblCompteurTxtEtatInitial at the end puts it back.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            // One connection serves every stored-procedure call in the loop and is closed once
            // after the last row.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3,
                EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
            // Visits every grid row in display order. Only rows whose checkbox reads true do any
            // work.
            for (int lInd = 0; lInd <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; lInd++)
            {
                // The current row index is stored on the struct, and the cell reads below go back
                // through lNullZero on that same field.
                strGridGenerFormArg.vlNoEnregLigne = lInd;
                // The checkbox is found through lNoColCocherDecocher, supplied by the caller, not
                // through the fixed index 1 used when the column was built. The two must match for
                // the right cells to be read.
                if (ClassesDAO.Library.bReadOnDataGridViewCell
                        (strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher,
                            (int)(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne))].Value))
                {
                    // Reads the hidden column 2, which holds the category record number
                    // (cacNoEnreg) despite the variable's name. It is formatted to text here and
                    // parsed back to an integer for each procedure call.
                    szNoEnregProd = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject
                        (strGridGenerFormArg.grdDataGrid[2, (int)(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne))].Value);
                    // lTypeTraitement picks the stored procedure. Values 1, 2 and 4 each build and
                    // run one EXECUTE. Any other value runs nothing, but the progress label below
                    // is still updated for the row.
                    switch (strGridGenerFormArg.strMajDatasModelesDevis.lTypeTraitement)
                    {
                        // Add mode. The parameters are the user id, the application name, the
                        // category number, then the four removal flags in the order
                        // bSupprPrestations, bSupprDimTrav, bSupprQualitat and
                        // bSupprMissionsModelesWithoutDatas, then a final constant true.
                        case 1:
                            //
                            // Appel à la procédure stockée dans la BDD pour Add ou Insert.
                            //
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm = "EXECUTE procGIMajModeleDevisWithProduitsAndProduitTer ";
                            // The first two arguments go through szRenvChaineSQL, and the numeric
                            // ones go through szRenvNbreSQLInteger. Every argument passes true as
                            // its second flag except the last, which passes false.
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm += ClassesDAO.Library.szRenvChaineSQL
                                                                (strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm += ClassesDAO.Library.szRenvChaineSQL
                                                                (strGridGenerFormArg.strMajDatasModelesDevis.szNameAppliMajDatasCac, true);
                            // The category number text from column 2 is parsed back to an integer
                            // here, so the procedure receives the grid row's cacNoEnreg.
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm += ClassesDAO.Library.szRenvNbreSQLInteger
                                                                (ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szNoEnregProd, true, true), true);
                            // Each boolean option is turned into an integer by
                            // iRenvIntegerWithBoolean before being formatted, so the procedure
                            // receives numeric flags in a fixed position.
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bSupprPrestations) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bSupprDimTrav) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bSupprQualitat) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bSupprMissionsModelesWithoutDatas) as int?, true);
                            // The trailing parameter is always the constant true, whatever the
                            // user's options. It is also the only numeric argument formatted with
                            // false.
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(true) as int?, false);

                            // Runs the procedure on the connection opened before the loop. The
                            // dialog and program-end options are passed as Yes on every call in
                            // this method.
                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO
                                    (szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm,
                                        strGridGenerFormArg.strArg.strTbaSql, EnumAffDialogException.Yes,
                                            EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
                            break;
                        // Update mode. This case passes the most parameters, 28 in all: the same
                        // three leading ones, the product number vlMajPrestationNoEnregPrd, 23
                        // boolean options in the exact order below, then the constant true.
                        case 2:
                            //
                            // Appel à la procédure stockée dans la BDD pour Update.
                            //
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm = "EXECUTE procGIMajModeleDevisWithProduitsAndProduitTerUpdate ";
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm += ClassesDAO.Library.szRenvChaineSQL
                                                                (strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm += ClassesDAO.Library.szRenvChaineSQL
                                                                (strGridGenerFormArg.strMajDatasModelesDevis.szNameAppliMajDatasCac, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm += ClassesDAO.Library.szRenvNbreSQLInteger
                                                                (ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szNoEnregProd, true, true), true);
                            // This product number is passed as an integer directly, with no
                            // boolean conversion, unlike the flags that follow.
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm += 
                                ClassesDAO.Library.szRenvNbreSQLInteger(strGridGenerFormArg.strMajDatasModelesDevis.vlMajPrestationNoEnregPrd, true);
                            // The flags that follow are positional. Inserting, removing or
                            // reordering one here shifts every later argument the procedure
                            // receives.
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bMajPrestations) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bMajDimTrav) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bMajQualitatResult) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationModeValorisation) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationTypeEcriture) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationTypeFacture) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationProduitRegroupement) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationQualification) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationDevisNonFacturable) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationLieeLogicielComptabilite) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationEffectueeParClientDevis) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationVisibleInDimTravailDevis) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationQuantieme) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationQteForfaitActivite) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationForfaitActivite) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationNombre) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationCollaborateur) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationPeriodicite) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationNombreSecondesParOperationDevis) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationPRIBERELIssuPrestationsARegrouperFromDimTravailDevis) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationValorProdRegrpt) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bPrestationCritereQualitat) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bCritQualitatCoefficient) as int?, true);
                            // Same closing constant as in the other two cases.
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(true) as int?, false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO
                                    (szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm,
                                        strGridGenerFormArg.strArg.strTbaSql, EnumAffDialogException.Yes,
                                            EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
                            break;
                        // Single-product deletion mode. The parameters are the user id, the
                        // application name, the category number, the product number
                        // vlMajSupprPrestationNoEnregPrd, three flags saying where to delete
                        // (prestations, work sizing, qualitative criteria), then the constant
                        // true.
                        case 4:
                            //
                            // Appel à la procédure stockée dans la BDD pour suppression d'un produit.
                            //
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm = "EXECUTE procGIMajModeleDevisSupprOneProduit ";
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm += ClassesDAO.Library.szRenvChaineSQL
                                                                (strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm += ClassesDAO.Library.szRenvChaineSQL
                                                                (strGridGenerFormArg.strMajDatasModelesDevis.szNameAppliMajDatasCac, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm += ClassesDAO.Library.szRenvNbreSQLInteger
                                                                (ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szNoEnregProd, true, true), true);
                            // The product to delete comes from the struct, so the same product is
                            // sent for every checked category.
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    strGridGenerFormArg.strMajDatasModelesDevis.vlMajSupprPrestationNoEnregPrd, true);
                            // Each of the three flags limits the deletion to one place, and they
                            // are sent in this order.
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bMajSupprInPrestations) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bMajSupprInDimTrav) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(
                                        strGridGenerFormArg.strMajDatasModelesDevis.bMajSupprInCritQualitat) as int?, true);
                            szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm +=
                                ClassesDAO.Library.szRenvNbreSQLInteger(
                                    ClassesDAO.Library.iRenvIntegerWithBoolean(true) as int?, false);

                            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO
                                    (szExecuteSQLForEnregistrerCocherDecocherMajDatasModeleDevisForForm,
                                        strGridGenerFormArg.strArg.strTbaSql, EnumAffDialogException.Yes,
                                            EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
                            break;
                    }

                    // Progress shows the category number of the row just handled. The label is
                    // refreshed once per checked row.
                    ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg,
                        "Traitement en cours " + szNoEnregProd);
                }
            }
            // The connection is closed only after all rows are done, so every call in the loop
            // shares it.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);

            // Restores the label state saved at the start of the method.
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }

        /// <summary>
        /// Builds the filter for ineligibility type 3. It keeps products with no
        /// ProduitCategComptable row for the current category marked as assigned to the quote
        /// template, and whose ProduitTer flag for assignment to all templates is off. The text
        /// starts with " And" so it can follow the category WHERE built in
        /// szRenvFinQryWhForPrestationsIneligibles.
        /// </summary>
        private string szRenvQryWhForPrestationsIneligiblesHorsModeleDeDevis(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szRenvRequeteSqlForPrestationsIneligiblesHorsModeleDeDevisArg;
            // The subquery collects the products already assigned to this category's template. Not
            // In then excludes them, so only unassigned products remain.
            szRenvRequeteSqlForPrestationsIneligiblesHorsModeleDeDevisArg = " And Prd01.prdNoEnreg Not In (Select Pcc01.pccNoEnregPrd From ProduitCategComptable As Pcc01 ";
            szRenvRequeteSqlForPrestationsIneligiblesHorsModeleDeDevisArg += "Where Pcc01.pccNoEnregCac = ";
            szRenvRequeteSqlForPrestationsIneligiblesHorsModeleDeDevisArg += ClassesDAO.Library.szRenvNbreSQLInteger
                                            (strGridGenerFormArg.strMajDatasModelesDevis.vlNoEnregCac, false);
            // IsNull treats a NULL assignment flag as not assigned, so such rows do not exclude
            // their product.
            szRenvRequeteSqlForPrestationsIneligiblesHorsModeleDeDevisArg += " And IsNull(Pcc01.pccAffecteAuModeleDevis, 0) = ";
            szRenvRequeteSqlForPrestationsIneligiblesHorsModeleDeDevisArg += ClassesDAO.Library.szRenvNbreSQLInteger
                                            (ClassesDAO.Library.iRenvIntegerWithBoolean(true) as int?, false);
            szRenvRequeteSqlForPrestationsIneligiblesHorsModeleDeDevisArg += ")";
            // Because ProduitTer is left-joined, a product without a ProduitTer row has NULL here.
            // IsNull turns that into 0, so the product matches the false test.
            szRenvRequeteSqlForPrestationsIneligiblesHorsModeleDeDevisArg += " And IsNull(Pte01.pteAffectationToAllModelesDevis, 0) = ";
            szRenvRequeteSqlForPrestationsIneligiblesHorsModeleDeDevisArg += ClassesDAO.Library.szRenvNbreSQLInteger
                                            (ClassesDAO.Library.iRenvIntegerWithBoolean(false) as int?, false);
            return szRenvRequeteSqlForPrestationsIneligiblesHorsModeleDeDevisArg;
        }

        /// <summary>
        /// Builds the WHERE clause shared by both ineligibility queries: the category filter on
        /// vlNoEnregCac, plus one extra condition chosen by lTypeInegibilite. For example, with
        /// category 12 and type 2, the clause keeps category 12's products whose mission-letter
        /// flag is false or NULL. For a type outside 1 to 5, only the category filter is applied.
        /// </summary>
        private string szRenvFinQryWhForPrestationsIneligibles(ref StruGridGenerForm strGridGenerFormArg)
        {
            // vlNoEnregCac must be set by the caller before this runs. The search loop sets it
            // from the grid's hidden column for each checked row.
            string szRenvRequeteSqlForPrestationsIneligiblesArg = " Where Cac01.cacNoEnreg = ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += ClassesDAO.Library.szRenvNbreSQLInteger
                                        (strGridGenerFormArg.strMajDatasModelesDevis.vlNoEnregCac, false);
            switch (strGridGenerFormArg.strMajDatasModelesDevis.lTypeInegibilite)
            {
                // Type 1 keeps locked products, meaning those whose prdVerrou is true.
                case 1:
                    szRenvRequeteSqlForPrestationsIneligiblesArg += " And IsNull(Prd01.prdVerrou, 0) = ";
                    szRenvRequeteSqlForPrestationsIneligiblesArg += ClassesDAO.Library.szRenvNbreSQLInteger
                                            (ClassesDAO.Library.iRenvIntegerWithBoolean(true) as int?, false);
                    break;
                // Type 2 keeps products whose mission-letter flag is false or NULL.
                case 2:
                    szRenvRequeteSqlForPrestationsIneligiblesArg += " And IsNull(Prd01.prdLettreDeMission, 0) = ";
                    szRenvRequeteSqlForPrestationsIneligiblesArg += ClassesDAO.Library.szRenvNbreSQLInteger
                                            (ClassesDAO.Library.iRenvIntegerWithBoolean(false) as int?, false);
                    break;
                // Type 3 adds the template-assignment filter built by
                // szRenvQryWhForPrestationsIneligiblesHorsModeleDeDevis.
                case 3:
                    szRenvRequeteSqlForPrestationsIneligiblesArg += szRenvQryWhForPrestationsIneligiblesHorsModeleDeDevis(ref strGridGenerFormArg);
                    break;
                // Type 4 keeps products not flagged for the work-sizing quote header. A missing
                // ProduitTer row counts as not flagged.
                case 4:
                    szRenvRequeteSqlForPrestationsIneligiblesArg += " And IsNull(Pte01.ptePrestationForEnteteDevisDimTravailNam, 0) = ";
                    szRenvRequeteSqlForPrestationsIneligiblesArg += ClassesDAO.Library.szRenvNbreSQLInteger
                                            (ClassesDAO.Library.iRenvIntegerWithBoolean(false) as int?, false);
                    break;
                // Type 5 keeps products not flagged for the quote's mission prestations. A missing
                // ProduitTer row counts as not flagged.
                case 5:
                    szRenvRequeteSqlForPrestationsIneligiblesArg += " And IsNull(Pte01.ptePrestationForMissionDevisPrestationNam, 0) = ";
                    szRenvRequeteSqlForPrestationsIneligiblesArg += ClassesDAO.Library.szRenvNbreSQLInteger
                                            (ClassesDAO.Library.iRenvIntegerWithBoolean(false) as int?, false);
                    break;
            }

            return szRenvRequeteSqlForPrestationsIneligiblesArg;
        }

        /// <summary>
        /// Builds the SELECT used for origin 2 (prestations). Products are reached through
        /// CategComptableTemps, CategComptableMission, the mission, the category and the product
        /// family. It returns the same seven columns as the work-sizing query, so one reader can
        /// copy either result into the temporary table.
        /// </summary>
        private string szRenvDebQryForPrestationsIneligibles(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szRenvRequeteSqlForPrestationsIneligiblesArg;
            // Distinct removes duplicate rows that the joins produce when the same product and
            // mission pair is reached through several CategComptableTemps rows.
            szRenvRequeteSqlForPrestationsIneligiblesArg = "Select Distinct Cac01.cacLibelleCategorieComptable, ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += "Mic01.micCodeMission, Mic01.micLibelleMission, ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += "Prd01.prdNoEnreg, Prd01.prdLibelleProduit, Prd01.prdCodeProduit, ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += "Caf01.cafLibelleLettreMission ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += "From CategComptableTemps As Cct01 ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += "Inner Join CategComptableMission As Ccm01 On (Cct01.cctNoEnregCcm = Ccm01.ccmNoEnreg) ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += "Inner Join MissionCode As Mic01 On (Ccm01.ccmNoEnregMic = Mic01.micNoEnreg) ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += "Inner Join CategorieComptable As Cac01 On (Ccm01.ccmNoEnregCac = Cac01.cacNoEnreg) ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += "Inner Join Produits As Prd01 On (Cct01.cctNoEnregPrd = Prd01.prdNoEnreg) ";
            // ProduitTer is the only left join. Products without a ProduitTer row stay in the
            // result, while a product missing any other joined row drops out.
            szRenvRequeteSqlForPrestationsIneligiblesArg += "Left Join ProduitTer As Pte01 On (Pte01.pteNoEnregPrd = Prd01.prdNoEnreg) ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += "Inner Join CategorieFamille As Caf01 On (Prd01.prdNoEnregCaf = Caf01.cafNoEnreg) ";
            // The WHERE clause is appended last, so the type filters can refer to the Cac01, Prd01
            // and Pte01 aliases defined above.
            szRenvRequeteSqlForPrestationsIneligiblesArg += szRenvFinQryWhForPrestationsIneligibles(ref strGridGenerFormArg);

            return szRenvRequeteSqlForPrestationsIneligiblesArg;
        }

        /// <summary>
        /// Builds the SELECT used for origin 1 (work sizing), starting from CategComptableDimTrav.
        /// It has no mission join, but it returns the same columns as the prestations query.
        /// </summary>
        private string szRenvDebQryForDimTravIneligibles(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szRenvRequeteSqlForPrestationsIneligiblesArg;
            szRenvRequeteSqlForPrestationsIneligiblesArg = "Select Distinct Cac01.cacLibelleCategorieComptable, ";
            // The mission columns are NULL placeholders. The shared reader still finds
            // micCodeMission and micLibelleMission, and copies them through the null-handling
            // reader.
            szRenvRequeteSqlForPrestationsIneligiblesArg += "NULL As micCodeMission, NULL As micLibelleMission, ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += "Prd01.prdNoEnreg, Prd01.prdLibelleProduit, Prd01.prdCodeProduit, ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += "Caf01.cafLibelleLettreMission ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += "From CategComptableDimTrav As Ccv01 ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += "Inner Join CategorieComptable As Cac01 On (Ccv01.ccvNoEnregCac = Cac01.cacNoEnreg) ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += "Inner Join Produits As Prd01 On (Ccv01.ccvNoEnregPrd = Prd01.prdNoEnreg) ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += "Left Join ProduitTer As Pte01 On (Pte01.pteNoEnregPrd = Prd01.prdNoEnreg) ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += "Inner Join CategorieFamille As Caf01 On (Prd01.prdNoEnregCaf = Caf01.cafNoEnreg) ";
            szRenvRequeteSqlForPrestationsIneligiblesArg += szRenvFinQryWhForPrestationsIneligibles(ref strGridGenerFormArg);

            return szRenvRequeteSqlForPrestationsIneligiblesArg;
        }

        /// <summary>
        /// Runs one ineligibility query for one category, one origin and one type, and appends
        /// every result row to the temporary recordset strRcdDestTcp. The caller must have set
        /// vlNoEnregCac, lTypeOrigineData and lTypeInegibilite, and must have opened both the
        /// connection and strRcdDestTcp.
        /// </summary>
        private void RechPrestationsDimTravNonEligiblesOneModeleDevisOneType(ref StruGridGenerForm strGridGenerFormArg)
        {
            Recordset rstEnregsTcp = new Recordset();
            string szRqDemChoixDatasForPrestationsIneligibles = "";

            // Sets the readable type label written into each row's tcpTypeInegibilite. An unlisted
            // type leaves the label from the previous call in place.
            switch (strGridGenerFormArg.strMajDatasModelesDevis.lTypeInegibilite)
            {
                case 1:
                    strGridGenerFormArg.strMajDatasModelesDevis.szTypeInegibilite = "Produit verrouillé";
                    break;
                case 2:
                    strGridGenerFormArg.strMajDatasModelesDevis.szTypeInegibilite = "Produit hors lettre de mission";
                    break;
                case 3:
                    strGridGenerFormArg.strMajDatasModelesDevis.szTypeInegibilite = "Non affectable au modèle de devis";
                    break;
                case 4:
                    strGridGenerFormArg.strMajDatasModelesDevis.szTypeInegibilite = "Non affectable dans dimensionnement du travail";
                    break;
                case 5:
                    strGridGenerFormArg.strMajDatasModelesDevis.szTypeInegibilite = "Non affectable dans les prestations";
                    break;
            }

            // Origin 1 selects the work-sizing query and origin 2 the prestations query, each with
            // its own location label. Callers in this class only ever set 1 or 2.
            switch (strGridGenerFormArg.strMajDatasModelesDevis.lTypeOrigineData)
            {
                case 1:
                    szRqDemChoixDatasForPrestationsIneligibles = szRenvDebQryForDimTravIneligibles(ref strGridGenerFormArg);
                    strGridGenerFormArg.strMajDatasModelesDevis.szEmplacementData = "Dimensionnement du travail";
                    break;
                case 2:
                    szRqDemChoixDatasForPrestationsIneligibles = szRenvDebQryForPrestationsIneligibles(ref strGridGenerFormArg);
                    strGridGenerFormArg.strMajDatasModelesDevis.szEmplacementData = "Prestations";
                    break;
            }

            // Uses the connection opened by the public search method. This method neither opens
            // nor closes it.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstEnregsTcp, szRqDemChoixDatasForPrestationsIneligibles, strGridGenerFormArg.strArg);
            if (rstEnregsTcp.RecordCount > 0)
            {
                rstEnregsTcp.MoveFirst();
                bool bExitDo = false;
                while (bExitDo == false)
                {
                    if (rstEnregsTcp.EOF == false)
                    {
                        // lNoEnregTcp grows by one for each row written. Nothing in this class
                        // resets it, so numbering continues across every category, origin and type
                        // in a run, starting from the value on entry.
                        strGridGenerFormArg.strMajDatasModelesDevis.lNoEnregTcp = (strGridGenerFormArg.strMajDatasModelesDevis.lNoEnregTcp + 1);
                        // Each row goes through AddNew, then field assignment, then
                        // UpdateAfterAddNewRecordSetRcdDest. Skipping the update step would leave
                        // the new row unsaved.
                        ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strGridGenerFormArg.strMajDatasModelesDevis.strRcdDestTcp, strGridGenerFormArg.strArg);

                        // tcpNoPoste and tcpCodeApplication mark these rows with the current user
                        // and the application name. The same two values are used to clear old rows
                        // and to count the new ones.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strMajDatasModelesDevis.strRcdDestTcp.rcdDest,
                            "tcpNoPoste", strGridGenerFormArg.strArg.GetUserIdCoalaFrm());
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strMajDatasModelesDevis.strRcdDestTcp.rcdDest,
                            "tcpCodeApplication", strGridGenerFormArg.strMajDatasModelesDevis.szNameAppliMajDatasCac);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strMajDatasModelesDevis.strRcdDestTcp.rcdDest,
                            "tcpNoEnreg", strGridGenerFormArg.strMajDatasModelesDevis.lNoEnregTcp);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strMajDatasModelesDevis.strRcdDestTcp.rcdDest,
                            "tcpLibelleCategorieComptable", ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstEnregsTcp, "cacLibelleCategorieComptable"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strMajDatasModelesDevis.strRcdDestTcp.rcdDest,
                            "tcpLibelleMission", ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstEnregsTcp, "micLibelleMission"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strMajDatasModelesDevis.strRcdDestTcp.rcdDest,
                            "tcpCodeMission", ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstEnregsTcp, "micCodeMission"));
                        // The product number is copied as an integer. All other source columns are
                        // copied as text through vszNullValueDbADODB.
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strMajDatasModelesDevis.strRcdDestTcp.rcdDest,
                            "tcpNoEnregPrd", ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstEnregsTcp, "prdNoEnreg"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strMajDatasModelesDevis.strRcdDestTcp.rcdDest,
                           "tcpLibelleProduit", ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstEnregsTcp, "prdLibelleProduit"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strMajDatasModelesDevis.strRcdDestTcp.rcdDest,
                           "tcpCodeProduit", ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstEnregsTcp, "prdCodeProduit"));
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strMajDatasModelesDevis.strRcdDestTcp.rcdDest,
                            "tcpLibelleCategorie", ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstEnregsTcp, "cafLibelleLettreMission"));
                        // The location and type labels come from the switches at the top of this
                        // method, so every row from one query carries the same pair.
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strMajDatasModelesDevis.
                            strRcdDestTcp.rcdDest, "tcpEmplacementData", strGridGenerFormArg.strMajDatasModelesDevis.szEmplacementData);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strMajDatasModelesDevis.
                            strRcdDestTcp.rcdDest, "tcpTypeInegibilite", strGridGenerFormArg.strMajDatasModelesDevis.szTypeInegibilite);
                        // Saves the new row before the cursor advances to the next source record.
                        ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strGridGenerFormArg.strMajDatasModelesDevis.strRcdDestTcp,
                            strGridGenerFormArg.strArg);

                        rstEnregsTcp.MoveNext();
                    }
                    else
                    {
                        bExitDo = true;
                    }
                }
            }
            // Only the source recordset is closed here. The destination stays open for later calls
            // and is closed by the public search method.
            rstEnregsTcp.Close();
        }

        /// <summary>
        /// Checks one category for one origin (lTypeOrigineData must already be set) by running
        /// ineligibility types 1, 2 and 3, then type 4 only for origin 1 and type 5 only for origin
        /// 2. That makes four queries per origin, so one checked category triggers eight queries
        /// once both origins are run.
        /// </summary>
        private void RechPrestationsDimTravNonEligiblesOneModeleDevis(ref StruGridGenerForm strGridGenerFormArg)
        {
            // verrouillés
            strGridGenerFormArg.strMajDatasModelesDevis.lTypeInegibilite = 1;
            RechPrestationsDimTravNonEligiblesOneModeleDevisOneType(ref strGridGenerFormArg);

            // Hors lettre de mission
            strGridGenerFormArg.strMajDatasModelesDevis.lTypeInegibilite = 2;
            RechPrestationsDimTravNonEligiblesOneModeleDevisOneType(ref strGridGenerFormArg);

            // Hors modèle de devis
            strGridGenerFormArg.strMajDatasModelesDevis.lTypeInegibilite = 3;
            RechPrestationsDimTravNonEligiblesOneModeleDevisOneType(ref strGridGenerFormArg);

            // Non affectable dans Dimensionnement du travail
            if (strGridGenerFormArg.strMajDatasModelesDevis.lTypeOrigineData == 1)
            {
                // Type 4 concerns work-sizing assignment, so it only runs for the work-sizing
                // origin.
                strGridGenerFormArg.strMajDatasModelesDevis.lTypeInegibilite = 4;
                RechPrestationsDimTravNonEligiblesOneModeleDevisOneType(ref strGridGenerFormArg);
            }

            // Non affectable dans Prestations
            if (strGridGenerFormArg.strMajDatasModelesDevis.lTypeOrigineData == 2)
            {
                // Type 5 concerns prestation assignment, so it only runs for the prestations
                // origin.
                strGridGenerFormArg.strMajDatasModelesDevis.lTypeInegibilite = 5;
                RechPrestationsDimTravNonEligiblesOneModeleDevisOneType(ref strGridGenerFormArg);
            }
        }

        /// <summary>
        /// Finds the ineligible products of every checked category and fills the temporary table
        /// with them. If that produces rows, it opens the ineligible-prestations report; otherwise
        /// it shows a message saying all assigned prestations are eligible. The order is fixed:
        /// save the counter, open the connection, clear old temporary rows, reopen the destination
        /// recordset, run the loop, close the destination, count the rows, close the connection,
        /// restore the counter, then open the report if any rows were found.
        /// </summary>
        public void RechercherPrestationsNonEligiblesModeleDevisForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szNoEnregProd;
            // On remet le compteur lQteEnregTempDevisLM à 0 en début de traitement pour que le message de contrôle 
            // ne soit pas déclenché intempestivement.
            int lQteEnregTempDevisLM = 0;
            // Stays empty unless the all-eligible message is shown.
            string szMessDialog = "";

            // Saves the counter label so it can be restored after the loop overwrites it with
            // progress text.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3,
                                                        EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            //
            // Suppression des enregistrements précédents dans la table temporaire des rajouts de prestations par modèle de devis.
            //
            ClassesDAO.SupprTablesTemp01.SupprTempDevisLM(strGridGenerFormArg.strArg, strGridGenerFormArg.strMajDatasModelesDevis.szNameAppliMajDatasCac);

            //
            // Datasets des listes du dimensionnement des calc ou de la liste des prestations.
            //
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGridGenerFormArg.strMajDatasModelesDevis.strRcdDestTcp, strGridGenerFormArg.strArg);

            // Before this loop, old rows for this application name have been deleted from the
            // temporary table and strRcdDestTcp has been closed and reopened. Without that, rows
            // from an earlier run would appear in the report and the AddNew calls would have no
            // open destination.
            for (int lInd = 0; lInd <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; lInd++)
            {
                // The row index goes through the struct, as in the update loop. The checkbox is
                // again read through lNoColCocherDecocher.
                strGridGenerFormArg.vlNoEnregLigne = lInd;
                if (ClassesDAO.Library.bReadOnDataGridViewCell
                    (strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher,
                                    (int)(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne))].Value))
                {
                    // The hidden column 2 text is parsed into vlNoEnregCac, which every query
                    // helper reads for its category filter.
                    szNoEnregProd = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject
                                    (strGridGenerFormArg.grdDataGrid[2,
                                        (int)(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne))].Value);
                    // N° d'enregistrement de la catégorie comptable.
                    strGridGenerFormArg.strMajDatasModelesDevis.vlNoEnregCac =
                        ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szNoEnregProd, true, true);

                    // Progress is shown before the eight queries for this category run.
                    ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt
                                            (ref strGridGenerFormArg, "Traitement en cours " + szNoEnregProd);

                    // Both origins are searched in turn for the same category: work sizing first,
                    // then prestations. Each call relies on lTypeOrigineData being set just before
                    // it.
                    strGridGenerFormArg.strMajDatasModelesDevis.lTypeOrigineData = 1;
                    RechPrestationsDimTravNonEligiblesOneModeleDevis(ref strGridGenerFormArg);
                    strGridGenerFormArg.strMajDatasModelesDevis.lTypeOrigineData = 2;
                    RechPrestationsDimTravNonEligiblesOneModeleDevis(ref strGridGenerFormArg);
                }
            }

            // Closes the destination after the last row has been added, before the temporary table
            // is counted.
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGridGenerFormArg.strMajDatasModelesDevis.strRcdDestTcp, strGridGenerFormArg.strArg);

            //
            // Ed. état si présence d'enregistrements.
            //
            if (ClassesDAO.RechEnregTablesTemp01.bRechEnregTempDevisLM(strGridGenerFormArg.strArg,
                                strGridGenerFormArg.strMajDatasModelesDevis.szNameAppliMajDatasCac, ref lQteEnregTempDevisLM) == false)
            {
                // This message is shown only when the count helper returns false, which this code
                // treats as the temporary table being empty for this application name.
                szMessDialog = "Toutes les prestations affectées aux modèles de devis sélectionnés sont éligibles.";
                // The first argument and the title are passed exactly as written.
                ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
            }

            // The connection is closed before the report opens, so the viewer does not depend on
            // it.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);

            // Restores the counter label saved at the start.
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);

            // lQteEnregTempDevisLM is filled by reference by the count helper above. A positive
            // count opens the report, and zero leaves only the message.
            if (lQteEnregTempDevisLM > 0)
            {
                // The viewer is built with the same arguments and libraries this class received,
                // and is configured through its two fields before OpenReportViewer is called.
                Libraries.ClsReportViewer01 myReportViewer = new Libraries.ClsReportViewer01(ArgumentsDAO, ClassesDAO);
                myReportViewer.gszChoixSortieFrm = "E";
                // Selects the report type by name. Its data comes from the rows written to the
                // temporary table by this run.
                myReportViewer.gszTypeEtat = "PrestationsIneligibles";
                myReportViewer.OpenReportViewer();
            }
        }

        /// <summary>
        /// Méthode qui renvoie le texte explicatif pour mise à jour modèle de devis 
        /// en fonction des affectations des prestations ou critères qualitatifs.
        /// </summary>
        public string szRenvTexteExplicatifMajModeleDevis(bool bAddPrestationsArg)
        {
            // Builds the help text shown on the form. The first sentence is always included, and
            // the second depends on whether the mode adds missing items or overwrites existing
            // values.
            string szRenvTexteExplicatifMajModelDevisForFrm = "Ce traitement met à jour les modèles de devis sélectionnés à ";
            szRenvTexteExplicatifMajModelDevisForFrm += "partir des données de la bibliothèque d'activités.";
            // In add mode the extra sentence starts on a new line through a carriage return and
            // line feed pair.
            if (bAddPrestationsArg)
            {
                szRenvTexteExplicatifMajModelDevisForFrm += "\r\nIl rajoute les prestations / critères qualitatifs non encore présents sur ";
                szRenvTexteExplicatifMajModelDevisForFrm += "les modèles de devis sélectionnés.";
            }
            else
            {
                // Otherwise the extra sentence continues the same paragraph after a single space
                // and speaks of copying the library's values onto the prestations or criteria
                // already assigned.
                szRenvTexteExplicatifMajModelDevisForFrm += " Il met aux prestations ou aux critères qualitatifs affecté(e)s aux modèles ";
                szRenvTexteExplicatifMajModelDevisForFrm += "de devis sélectionnés, les valeurs de la bibliothèque d'activités.";
            }
            return szRenvTexteExplicatifMajModelDevisForFrm;
        }

    }

}
