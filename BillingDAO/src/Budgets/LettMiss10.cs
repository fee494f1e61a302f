/*
 * Loads, edits and deletes the valuation lines of a mission's engagement-letter budget, shown in
 * the grid grdDataGridValor held by StruMissionBudget. The valuation mode flags in strPteModeValor
 * (activity, level or collaborator) choose the SQL query, the grid content, the standard price
 * lookup and which lines can be added or deleted. Data moves from a recordset or a chooser form
 * into the one-line struct strOneLineValorLettMiss, then into a grid row, and is read back from
 * the row into the struct before any check, save or delete. Each line keeps New and Old copies of
 * its code, label, real price and product number: a line counts as modified when a pair differs,
 * and saving copies New into Old. Database work in the public methods is wrapped between
 * OuvrirBaseSqlServerADO and CloseBaseSqlServerADO calls.
 */
namespace BillingDAO.Budgets
{
    using System;
    using System.Windows.Forms;

    using ADODB;

    using BillingDAO.Forms;
    using BillingDAO.Libraries;
    using BillingDAO.LibrariesBdd;
    using BillingDAO.Tables;

    using BillingDAO.ConstantsTypes;

    using Microsoft.VisualBasic;


    /// <summary>
    /// Gestion du Budget lettre de mission - partie valorisation
    /// </summary>
    public class LettMiss10
    {
        /// <summary>
        /// Shared context passed on to the chooser forms and to the helper objects built in the
        /// constructor.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the libraries used throughout: Library and CopyLibrary for conversions
        /// and messages, LibraryBdd for connections and SQL, RechEnregTables for record lookups.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Performs the insert and the update of Valorisations rows in EnregOneLineForValorMiss.
        /// </summary>
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Supplies the grid colours, the editable-column background and the placement of the
        /// current cell after a line is added.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Initialisation de la classe
        /// </summary>
        public LettMiss10(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // Every helper built below receives the same two shared objects, so all of them work
            // against the same arguments and libraries.
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }


        /// <summary>
        /// Rebuilds grdDataGridValor from scratch. Columns are added in a fixed order, and indexes
        /// 0 to 10 are the positions that both Transfert methods read and write by number. Only
        /// column 3, the real unit price, is editable and gets the editable-zone colour; columns 4
        /// to 10 are hidden and hold the Valorisations record number and GUID plus the Old snapshot
        /// used to detect edits. Inserting or moving a column means updating the two transfer
        /// methods, the zone numbers in bTesterDatasValorMiss01, the column-3 test in the
        /// cell-validated method and the focus cell used after an add.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForDossLettMissValor(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            DataGridViewColumn dtgColonne;
            StruColorGrid strColorGrid = new StruColorGrid();
            strColorGrid.Initialize();

            // Fills strColorGrid from the collaborator settings; only colorZoneEditableSeule is
            // used below, for column 3.
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strMissionBudgetArg.strArg, ref strColorGrid, true);
            // Clearing rows and columns first means each Columns.Add appends at the next index
            // starting from 0, so every Columns[n] lookup below reaches the column just added.
            strMissionBudgetArg.grdDataGridValor.Rows.Clear();
            strMissionBudgetArg.grdDataGridValor.Columns.Clear();
            // Single selection and no user-added or user-deleted rows: lines only enter or leave
            // the grid through the load, add and delete methods of this class.
            strMissionBudgetArg.grdDataGridValor.MultiSelect = false;
            strMissionBudgetArg.grdDataGridValor.AllowUserToAddRows = false;
            strMissionBudgetArg.grdDataGridValor.AllowUserToDeleteRows = false;
            strMissionBudgetArg.grdDataGridValor.AllowUserToOrderColumns = false;
            strMissionBudgetArg.grdDataGridValor.AllowUserToResizeRows = false;
            strMissionBudgetArg.grdDataGridValor.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            strMissionBudgetArg.grdDataGridValor.Columns.Add("coloCodeElementNew", "Code");
            dtgColonne = strMissionBudgetArg.grdDataGridValor.Columns[0];
            dtgColonne.Visible = true;
            dtgColonne.ReadOnly = true;
            dtgColonne.Width = 120;

            strMissionBudgetArg.grdDataGridValor.Columns.Add("coloLibelleElementNew", "Libellé");
            dtgColonne = strMissionBudgetArg.grdDataGridValor.Columns[1];
            dtgColonne.Visible = true;
            dtgColonne.ReadOnly = true;
            dtgColonne.Width = 180;

            strMissionBudgetArg.grdDataGridValor.Columns.Add("coloPrixUnitaireVenteStd", "Pu Vente Std");
            dtgColonne = strMissionBudgetArg.grdDataGridValor.Columns[2];
            dtgColonne.Visible = true;
            dtgColonne.ReadOnly = true;
            // The standard price and the editable real price share the same unit-price currency
            // format string and right alignment.
            dtgColonne.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();
            dtgColonne.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dtgColonne.Width = 70;

            strMissionBudgetArg.grdDataGridValor.Columns.Add("coloPrixUnitaireVenteReel", "Pu Vente Réel");
            dtgColonne = strMissionBudgetArg.grdDataGridValor.Columns[3];
            dtgColonne.Visible = true;
            // The one column the user can edit; a change here is what the cell-validated method
            // saves.
            dtgColonne.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref dtgColonne, strColorGrid.colorZoneEditableSeule, false);
            dtgColonne.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();
            dtgColonne.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dtgColonne.Width = 70;

            // Hidden Valorisations record number of the line; zero means the line has not been
            // stored yet, which turns the next save into an insert.
            strMissionBudgetArg.grdDataGridValor.Columns.Add("coloNoEnregVao", "NoEnregVao");
            dtgColonne = strMissionBudgetArg.grdDataGridValor.Columns[4];
            dtgColonne.Visible = false;
            dtgColonne.ReadOnly = true;

            strMissionBudgetArg.grdDataGridValor.Columns.Add("coloRefGuidVao", "RefGuidVao");
            dtgColonne = strMissionBudgetArg.grdDataGridValor.Columns[5];
            dtgColonne.Visible = false;
            dtgColonne.ReadOnly = true;

            // Columns 6 to 8 hold the Old snapshot of code, label and real price, compared with
            // the visible New values to decide whether a line changed.
            strMissionBudgetArg.grdDataGridValor.Columns.Add("coloCodeElementOld", "Code");
            dtgColonne = strMissionBudgetArg.grdDataGridValor.Columns[6];
            dtgColonne.Visible = false;
            dtgColonne.ReadOnly = true;

            strMissionBudgetArg.grdDataGridValor.Columns.Add("coloLibelleElementOld", "Libellé");
            dtgColonne = strMissionBudgetArg.grdDataGridValor.Columns[7];
            dtgColonne.Visible = false;
            dtgColonne.ReadOnly = true;

            strMissionBudgetArg.grdDataGridValor.Columns.Add("coloPrixVteReelOld", "PrixVteReelOld");
            dtgColonne = strMissionBudgetArg.grdDataGridValor.Columns[8];
            dtgColonne.Visible = false;
            dtgColonne.ReadOnly = true;

            // Product numbers New and Old; activity and level lines use the New one to look up the
            // standard price, and a difference between the two marks the line as modified.
            strMissionBudgetArg.grdDataGridValor.Columns.Add("coloNoEnregPrdNew", "NoEnregPrdNew");
            dtgColonne = strMissionBudgetArg.grdDataGridValor.Columns[9];
            dtgColonne.Visible = false;
            dtgColonne.ReadOnly = true;

            strMissionBudgetArg.grdDataGridValor.Columns.Add("coloNoEnregPrdOld", "NoEnregPrdOld");
            dtgColonne = strMissionBudgetArg.grdDataGridValor.Columns[10];
            dtgColonne.Visible = false;
            dtgColonne.ReadOnly = true;
        }


        /// <summary>
        /// Resolves the mission's valuation-mode product into strPrdModeValor, strPteModeValor and
        /// strPraModeValor; the viPteModeValorisation flags it leaves in strPteModeValor steer
        /// every other method. The search starts from the product number stored on the mission;
        /// when vlPrdNoEnreg is still zero afterwards, the product given by
        /// bRechEnregTableProduitsModeValorisationCollaborateur is loaded instead, otherwise that
        /// second search is skipped. Pass bOpenCloseDatabaseArg false when the caller already holds
        /// an open connection, true to open and close one here.
        /// </summary>
        private void RechProduitModeValorisationMission(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, bool bOpenCloseDatabaseArg)
        {
            if (bOpenCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg,
                    3, EnumBaseOpened.BaseGI,
                    CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No);
            }

            // The mode product number recorded on the mission is the lookup key.
            strMissionBudgetArg.strPrdModeValor.vlPrdNoEnreg = strGestionMissDossPriberelArg.strTablesMission.strMia.vlMiaNoEnregPrdModeValorisation;
            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strMissionBudgetArg.strArg,
                strMissionBudgetArg.strPrdModeValor, strMissionBudgetArg.strPteModeValor, strMissionBudgetArg.strPraModeValor);

            if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strPrdModeValor.vlPrdNoEnreg) == 0)
            {
                ClassesDAO.RechEnregTables.bRechEnregTableProduitsModeValorisationCollaborateur(strMissionBudgetArg.strArg,
                    strMissionBudgetArg.strPrdModeValor, strMissionBudgetArg.strPteModeValor, strMissionBudgetArg.strPraModeValor);
            }

            if (bOpenCloseDatabaseArg)
            {
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }
        }


        /// <summary>
        /// Collaborator mode query: the mission's Valorisations rows for the current mode product,
        /// with collaborator code and name through a LEFT join, ordered by collaborator code. It
        /// returns no product columns, which matches TransfertOneEnregRcdOnStruOneLineValorLettMiss
        /// reading product fields only in activity or level mode.
        /// </summary>
        private string szRenvQryForValorisationCollabo(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szRenvQryArg;

            szRenvQryArg = "Select Vao01.vaoNoEnreg, Vao01.vaoGuid, Col01.colCodeCollabo, Col01.colNomCollabo";
            szRenvQryArg += ", Vao01.vaoPrixUnitaireVente ";
            szRenvQryArg += " From Valorisations As Vao01 ";
            szRenvQryArg += " LEFT Join Collaborateurs As Col01 On (Col01.colNoEnreg = Vao01.vaoNoEnregCol) ";
            szRenvQryArg += " Where Vao01.vaoNoEnregMis = ";
            // Both numbers enter the SQL through szRenvNbreSQLInteger; the mode product filter
            // keeps rows of the same mission stored under another valuation mode out of the grid.
            szRenvQryArg += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg);
            szRenvQryArg += " And Vao01.vaoNoEnregPrdModeValorisation = ";
            szRenvQryArg += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.vlMiaNoEnregPrdModeValorisation);
            szRenvQryArg += " Order By Col01.colCodeCollabo";

            return szRenvQryArg;
        }


        /// <summary>
        /// Activity mode query: same mission and mode product filter as the collaborator query,
        /// joined to Produits for code, label and product number, ordered by product label.
        /// </summary>
        private string szRenvQryForValorisationActivite(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szRenvQryArg;

            szRenvQryArg = "Select Vao01.vaoNoEnreg, Vao01.vaoGuid, Prd01.prdCodeProduit, Prd01.prdLibelleProduit";
            szRenvQryArg += ", Vao01.vaoPrixUnitaireVente, Prd01.prdNoEnreg ";
            szRenvQryArg += " From Valorisations As Vao01 ";
            szRenvQryArg += " LEFT Join Produits As Prd01 On (Prd01.prdNoEnreg = Vao01.vaoNoEnregPrd) ";
            szRenvQryArg += " Where Vao01.vaoNoEnregMis = ";
            szRenvQryArg += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg);
            szRenvQryArg += " And Vao01.vaoNoEnregPrdModeValorisation = ";
            szRenvQryArg += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.vlMiaNoEnregPrdModeValorisation);
            szRenvQryArg += " Order By Prd01.prdLibelleProduit";

            return szRenvQryArg;
        }


        /// <summary>
        /// Level mode query: reads no Valorisations at all and lists every product whose category
        /// code is T, with NULL placeholders under the Valorisations column names so the same
        /// record-to-struct transfer can read every row. Real price, record number and GUID are
        /// filled row by row in the second pass of
        /// ChargerTableauGeneriqueForDossLettMissValorForForm.
        /// </summary>
        private string szRenvQryForValorisationNiveau(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szRenvQryArg;

            szRenvQryArg = "Select NULL As vaoNoEnreg, NULL As vaoGuid, Prd01.prdCodeProduit, Prd01.prdLibelleProduit";
            szRenvQryArg += ", NULL As vaoPrixUnitaireVente, Prd01.prdNoEnreg ";
            szRenvQryArg += " From Produits As Prd01 ";
            szRenvQryArg += " Inner Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Prd01.prdNoEnregCaf) ";
            szRenvQryArg += " Where Caf01.cafCodeCategorie = ";
            // The category value is passed through szRenvChaineSQL as an SQL string;
            // EnregOneLineForValorMiss uses the same category code T when saving a level line.
            szRenvQryArg += ClassesDAO.Library.szRenvChaineSQL("T");
            szRenvQryArg += " Order By Prd01.prdLibelleProduit";

            return szRenvQryArg;
        }


        /// <summary>
        /// Picks the grid query from the mode flags, tested in the order activity, level,
        /// collaborator; each match overwrites the previous result, so the last true flag wins.
        /// Example: with activity and collaborator both set, the collaborator query is returned.
        /// With no flag set the result stays an empty string.
        /// </summary>
        private string szRenvQryForTableauGeneriqueForDossLettMissActDet(ref StruMissionBudget strMissionBudgetArg,
        ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szRenvQryForTableauGeneriqueForDosLettMissActDet = "";

            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationActivite))
            {
                szRenvQryForTableauGeneriqueForDosLettMissActDet = szRenvQryForValorisationActivite(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            }

            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationNiveau))
            {
                // Sélection des Families de niveaux
                szRenvQryForTableauGeneriqueForDosLettMissActDet = szRenvQryForValorisationNiveau(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            }

            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationCollaborateur))
            {
                szRenvQryForTableauGeneriqueForDosLettMissActDet = szRenvQryForValorisationCollabo(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
            }

            return szRenvQryForTableauGeneriqueForDosLettMissActDet;
        }


        /// <summary>
        /// Copies the row rcdMiss is positioned on into strOneLineValorLettMiss, so the caller must
        /// have moved the recordset onto a valid record. The Valorisations fields are read first,
        /// then code and label come from the product columns in activity or level mode and from the
        /// collaborator columns otherwise. Null database values are read through the
        /// vlNullValueDbADODB, vszNullValueDbADODB and vlfNullValueDbADODB helpers.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineValorLettMiss(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregVao = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "vaoNoEnreg");
            strMissionBudgetArg.strOneLineValorLettMiss.szRefGuidVao = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "vaoGuid");
            strMissionBudgetArg.strOneLineValorLettMiss.vlfPrixVteReelNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strMissionBudgetArg.rcdMiss, "vaoPrixUnitaireVente");

            // Activity and level queries both return prdCodeProduit, prdLibelleProduit and
            // prdNoEnreg, so they share this branch.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationActivite)
                || ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationNiveau))
            {
                strMissionBudgetArg.strOneLineValorLettMiss.szCodeNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "prdCodeProduit");
                strMissionBudgetArg.strOneLineValorLettMiss.szLibelleNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "prdLibelleProduit");
                strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregPrdNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strMissionBudgetArg.rcdMiss, "prdNoEnreg");
            }
            else
            {
                // The collaborator query has no product number column, so vlNoEnregPrdNew is not
                // assigned in this branch.
                strMissionBudgetArg.strOneLineValorLettMiss.szCodeNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "colCodeCollabo");
                strMissionBudgetArg.strOneLineValorLettMiss.szLibelleNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strMissionBudgetArg.rcdMiss, "colNomCollabo");
            }

            // Transfert Old -> New pour les zones qui n'ont pas changées de valeur
            SetNewValuesToOldValuesOnStruOneLineValorLettMiss(ref strMissionBudgetArg.strOneLineValorLettMiss);
        }


        /// <summary>
        /// Reverts an edit: code, label, real price and product number take back their Old values;
        /// the record number, GUID and standard price are left as they are.
        /// </summary>
        private void RemettreOldValuesOnStruOneLineValorLettMiss(ref StruOneLineValorLettMiss strOneLineValorLettMissArg)
        {
            strOneLineValorLettMissArg.szCodeNew = strOneLineValorLettMissArg.szCodeOld;
            strOneLineValorLettMissArg.szLibelleNew = strOneLineValorLettMissArg.szLibelleOld;
            strOneLineValorLettMissArg.vlfPrixVteReelNew = strOneLineValorLettMissArg.vlfPrixVteReelOld;
            strOneLineValorLettMissArg.vlNoEnregPrdNew = strOneLineValorLettMissArg.vlNoEnregPrdOld;

        }


        /// <summary>
        /// Accepts the current values: Old takes the New code, label, real price and product
        /// number, after which the line counts as unmodified until the next edit. It runs after a
        /// load, after a save and before a new line is written to the grid.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineValorLettMiss(ref StruOneLineValorLettMiss strOneLineValorLettMissArg)
        {
            strOneLineValorLettMissArg.szCodeOld = strOneLineValorLettMissArg.szCodeNew;
            strOneLineValorLettMissArg.szLibelleOld = strOneLineValorLettMissArg.szLibelleNew;
            strOneLineValorLettMissArg.vlfPrixVteReelOld = strOneLineValorLettMissArg.vlfPrixVteReelNew;
            strOneLineValorLettMissArg.vlNoEnregPrdOld = strOneLineValorLettMissArg.vlNoEnregPrdNew;
        }


        /// <summary>
        /// Rebuilds strOneLineValorLettMiss from grid row lRowIndexArg, reading cells by the
        /// positions fixed when the columns were created, so the grid row is the source every
        /// check, save and delete starts from. Prices are read as cell text, normalised by
        /// vszFormateNombreWithSeparateurDecimalWithObject, converted to double and rounded by
        /// vlfMoneyRounded to lRenvNbreDecimalesForMonnaiePrixUnitaire decimals, so what the user
        /// typed in column 3 enters the struct at unit-price precision. lRowIndexArg must be a
        /// valid row index.
        /// </summary>
        private void TransfertOneLineOnStruOneLineValorLettMissDataGrid(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            strMissionBudgetArg.strOneLineValorLettMiss.szCodeNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[0].Value);
            strMissionBudgetArg.strOneLineValorLettMiss.szLibelleNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[1].Value);

            // Prix Unitaire Vente Standard
            strMissionBudgetArg.strOneLineValorLettMiss.vlfPrixVteStandard = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                    ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[2].Value)),
                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire());

            // Prix Unitaire Vente Réel
            strMissionBudgetArg.strOneLineValorLettMiss.vlfPrixVteReelNew = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                    ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[3].Value)),
                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire());

            // The record number cell goes through the same decimal-separator normalisation as the
            // prices before vlRenvoieVariantIntegerWithString turns it into an integer.
            strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregVao = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                    ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[4].Value));

            // GUID and Old code and label are read as plain strings; the Old real price in column
            // 8 follows the same parse-and-round path as the visible prices, so Old and New are
            // compared at the same precision.
            strMissionBudgetArg.strOneLineValorLettMiss.szRefGuidVao = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[5].Value);
            strMissionBudgetArg.strOneLineValorLettMiss.szCodeOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[6].Value);
            strMissionBudgetArg.strOneLineValorLettMiss.szLibelleOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[7].Value);

            // Prix Unitaire Vente Réel
            strMissionBudgetArg.strOneLineValorLettMiss.vlfPrixVteReelOld = ClassesDAO.Library.vlfMoneyRounded(ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(
                    ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[8].Value)),
                    ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire());

            // Product numbers New and Old come back from hidden columns 9 and 10 with the same
            // integer conversion as the record number.
            strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregPrdNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                    ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[9].Value));

            strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregPrdOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(
                    ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[10].Value));
        }


        /// <summary>
        /// Writes strOneLineValorLettMiss into row lRowIndexArg, the inverse of the previous
        /// method, using the same column positions. The three prices are formatted by
        /// vszFixWithDouble to the unit-price decimal count and passed through szNullVide before
        /// being stored as cell text; record and product numbers are stored as their values.
        /// </summary>
        private void TransfertStruOneLineValorLettMissDataGridtOnOneLineDataGrid(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[0].Value = strMissionBudgetArg.strOneLineValorLettMiss.szCodeNew;
            strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[1].Value = strMissionBudgetArg.strOneLineValorLettMiss.szLibelleNew;

            // Prix Unitaire Vente Standard
            strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[2].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineValorLettMiss.vlfPrixVteStandard,
                ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));

            // Prix Unitaire Vente Réel
            strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[3].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineValorLettMiss.vlfPrixVteReelNew,
                ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));

            // The hidden columns 4 to 10 are rewritten as well, so a record number and GUID
            // obtained by an insert, or a new Old snapshot after a save, reach the grid and are
            // read back on the next transfer.
            strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[4].Value = strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregVao;
            strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[5].Value = strMissionBudgetArg.strOneLineValorLettMiss.szRefGuidVao;
            strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[6].Value = strMissionBudgetArg.strOneLineValorLettMiss.szCodeOld;
            strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[7].Value = strMissionBudgetArg.strOneLineValorLettMiss.szLibelleOld;

            // Prix Unitaire Vente Réel
            strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[8].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strMissionBudgetArg.strOneLineValorLettMiss.vlfPrixVteReelOld,
                ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));

            strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[9].Value = strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregPrdNew;
            strMissionBudgetArg.grdDataGridValor.Rows[lRowIndexArg].Cells[10].Value = strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregPrdOld;
        }


        /// <summary>
        /// Reports a line as modified as soon as one of four New/Old pairs differs: code, label,
        /// real price, product number; once a difference is found the remaining tests are skipped.
        /// Strings are compared after szNullVide and numbers after lfNullZero or lNullZero. Record
        /// number, GUID and standard price are not compared, so a change of standard price alone
        /// leaves the line unmodified. Example: code A1/A1, same label, real price 10 Old and 12
        /// New gives true at the third test.
        /// </summary>
        private bool bLigneModifieeForDossLettValorisationDataGrid(ref StruOneLineValorLettMiss strOneLineValorLettMissArg)
        {
            bool bLigneModifieeForDosLettValorisationDataGridRet = false;

            if (!bLigneModifieeForDosLettValorisationDataGridRet)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineValorLettMissArg.szCodeOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineValorLettMissArg.szCodeNew))
                {
                    bLigneModifieeForDosLettValorisationDataGridRet = true;
                }
            }

            if (!bLigneModifieeForDosLettValorisationDataGridRet)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineValorLettMissArg.szLibelleOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineValorLettMissArg.szLibelleNew))
                {
                    bLigneModifieeForDosLettValorisationDataGridRet = true;
                }
            }

            if (!bLigneModifieeForDosLettValorisationDataGridRet)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero((strOneLineValorLettMissArg.vlfPrixVteReelOld)) != ClassesDAO.CopyLibrary.lfNullZero((strOneLineValorLettMissArg.vlfPrixVteReelNew)))
                {
                    bLigneModifieeForDosLettValorisationDataGridRet = true;
                }
            }

            if (!bLigneModifieeForDosLettValorisationDataGridRet)
            {
                if (ClassesDAO.CopyLibrary.lNullZero((strOneLineValorLettMissArg.vlNoEnregPrdOld)) != ClassesDAO.CopyLibrary.lNullZero((strOneLineValorLettMissArg.vlNoEnregPrdNew)))
                {
                    bLigneModifieeForDosLettValorisationDataGridRet = true;
                }
            }

            return bLigneModifieeForDosLettValorisationDataGridRet;
        }



        /// <summary>
        /// Standard price of a collaborator line: the collaborator is given by szCodeNew and its
        /// history record is searched at vDateFinMonthOfDbComboFrm; the hourly sale price of that
        /// record becomes vlfPrixVteStandard. The boolean result of the search is not tested, so
        /// the price is whatever tblHistoCollabo holds after the call. It runs on the connection
        /// the caller has opened.
        /// </summary>
        private void RechPrixVenteStandardForCollabo(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            TableHistoCollaborateur tblHistoCollabo = new TableHistoCollaborateur();

            TableCollaborateurs tblCollabo = new TableCollaborateurs();
            tblCollabo.vszColCodeCollabo = strMissionBudgetArg.strOneLineValorLettMiss.szCodeNew;

            ClassesDAO.RechEnregTables.bRechEnregTableHistoCollaborateur(strMissionBudgetArg.strArg, tblHistoCollabo, tblCollabo, strMissionBudgetArg.vDateFinMonthOfDbComboFrm);

            strMissionBudgetArg.strOneLineValorLettMiss.vlfPrixVteStandard = tblHistoCollabo.vlfHcoPrixVenteHoraire;
        }


        /// <summary>
        /// Standard price of an activity line: the product is given by vlNoEnregPrdNew, so that
        /// field must be set first, and its value record is searched against
        /// vDateFinMonthOfDbComboFrm with the comparator &lt;=. The sale unit price of that record
        /// becomes vlfPrixVteStandard; as with the collaborator lookup, the caller's open
        /// connection is used.
        /// </summary>
        private void RechPrixVenteStandardForActivite(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            TableValeursProduits tblValeursProduits = new TableValeursProduits();

            TableProduits tblProduit = new TableProduits();
            tblProduit.vlPrdNoEnreg = strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregPrdNew;

            ClassesDAO.RechEnregTables.bRechEnregTableValeursProduits(strMissionBudgetArg.strArg, tblValeursProduits,
                tblProduit, strMissionBudgetArg.vDateFinMonthOfDbComboFrm, "<=");

            strMissionBudgetArg.strOneLineValorLettMiss.vlfPrixVteStandard = tblValeursProduits.vlfVapPrixUnitaireVente;
        }


        /// <summary>
        /// Le code n'utilise pas les colonnes du type de budget...
        /// </summary>
        public void ChargerTableauGeneriqueForDossLettMissValorForForm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Fills the valuation grid in two passes: the records of the mode query are copied one
            // by one into a freshly built grid, then each row is read back and completed with its
            // standard price and, for level lines, with the saved valuation, before being written
            // again. The connection opened before the query serves both passes and is closed at
            // the very end; tblProduits, tblHistoQualification and tblValorisations are reused for
            // every row.
            string szQryTableauGeneriqueForDossLettMissValor;
            bool bSortirBouclePrincipaleDataSource;

            TableProduits tblProduits = new TableProduits();
            TableHistoQualification tblHistoQualification = new TableHistoQualification();
            TableValorisations tblValorisations = new TableValorisations();

            // The mode product is resolved first, on its own short connection, because the query
            // choice and the per-row lookups both depend on the flags it sets.
            RechProduitModeValorisationMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true);

            // The grid is rebuilt empty before any row is added, so row indexes below start at 0.
            CreeColonnesTableauGeneriqueForDossLettMissValor(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

            // This connection stays open through the recordset loop and the standard-price pass
            // and is only closed at the end of the method.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg,
                    3, EnumBaseOpened.BaseGI,
                    CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No);


            szQryTableauGeneriqueForDossLettMissValor = szRenvQryForTableauGeneriqueForDossLettMissActDet(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

            // rcdMiss is the recordset shared through StruMissionBudget; it is closed right after
            // the copy loop, before the per-row lookups start.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szQryTableauGeneriqueForDossLettMissValor, strMissionBudgetArg.strArg);

            // Boucle d'ajout du dataGrid
            if (strMissionBudgetArg.rcdMiss.RecordCount > 0)
            {
                // With at least one record, one row is appended per record until EOF; lIndiceLigne
                // follows Rows.Add from 0 on the cleared grid, so record n lands on row n.
                // Example: three records give rows 0, 1 and 2, and lIndiceLigne ends at 3.
                strMissionBudgetArg.rcdMiss.MoveFirst();
                bSortirBouclePrincipaleDataSource = false;
                strMissionBudgetArg.lIndiceLigne = 0;


                while (!bSortirBouclePrincipaleDataSource)
                {
                    if (!strMissionBudgetArg.rcdMiss.EOF)
                    {
                        strMissionBudgetArg.grdDataGridValor.Rows.Add();
                        // The record goes into the struct first, then the struct into the new row,
                        // so the row receives both the New values and an Old snapshot equal to
                        // them.
                        TransfertOneEnregRcdOnStruOneLineValorLettMiss(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                        TransfertStruOneLineValorLettMissDataGridtOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lIndiceLigne);
                        // MoveNext is what eventually makes EOF true; without it the loop would
                        // add rows for the same record forever.
                        strMissionBudgetArg.rcdMiss.MoveNext();
                        strMissionBudgetArg.lIndiceLigne = strMissionBudgetArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        bSortirBouclePrincipaleDataSource = true;
                    }
                }
            }
            strMissionBudgetArg.rcdMiss.Close();

            // Second pass: each row is read back into the struct, completed with values the
            // queries cannot provide, then rewritten. The three mode tests are separate ifs, so a
            // row goes through every branch whose flag is set.
            if (strMissionBudgetArg.grdDataGridValor.Rows.Count > 0)
            {
                for (int i = 0; i <= (strMissionBudgetArg.grdDataGridValor.Rows.Count - 1); i++)
                {
                    // lNoEnregLigne carries the index of the row being completed in the shared
                    // struct.
                    strMissionBudgetArg.lNoEnregLigne = i;

                    TransfertOneLineOnStruOneLineValorLettMissDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lNoEnregLigne);

                    // Activity rows get the standard price of their product, found by the product
                    // number read back from column 9.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationActivite))
                    {
                        RechPrixVenteStandardForActivite(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                    }

                    // Level rows came from the product list with NULL valuation columns. Here the
                    // qualification history of the level, for the mission's entity at
                    // vDateFinMonthOfDbComboFrm, gives the hourly price used as standard price,
                    // and the mission's Valorisations record for that level gives the real price,
                    // record number and GUID.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationNiveau))
                    {
                        tblProduits.vlPrdNoEnreg = strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregPrdNew;

                        ClassesDAO.RechEnregTables.bRechEnregTableHistoQualification(strMissionBudgetArg.strArg, tblProduits, tblHistoQualification,
                            strGestionMissDossPriberelArg.strTablesMission.strDosEntite, strMissionBudgetArg.vDateFinMonthOfDbComboFrm);

                        strMissionBudgetArg.strOneLineValorLettMiss.vlfPrixVteStandard = tblHistoQualification.vlfHqaPrixVenteHoraire;

                        tblProduits.vlPrdNoEnreg = strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregPrdNew;

                        // The valuation search receives the mission, the level product and
                        // vDateFinMonthOfDbComboFrm; its price, number and GUID are copied into
                        // the New side of the struct.
                        ClassesDAO.RechEnregTables.bRechEnregTableValorisationsForNiveau(strMissionBudgetArg.strArg,
                            strGestionMissDossPriberelArg.strTablesMission.strMis, tblValorisations, tblProduits, strMissionBudgetArg.vDateFinMonthOfDbComboFrm);

                        strMissionBudgetArg.strOneLineValorLettMiss.vlfPrixVteReelNew = tblValorisations.vlfVaoPrixUnitaireVente;
                        strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregVao = tblValorisations.vlVaoNoEnreg;
                        strMissionBudgetArg.strOneLineValorLettMiss.szRefGuidVao = tblValorisations.vszVaoGuid;
                    }

                    // Collaborator rows get the history hourly price of the collaborator code read
                    // back from column 0.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationCollaborateur))
                    {
                        RechPrixVenteStandardForCollabo(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                    }

                    // Writing the completed struct back puts the looked-up standard price, and for
                    // level rows the valuation values, into the visible and hidden cells.
                    TransfertStruOneLineValorLettMissDataGridtOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.lNoEnregLigne);
                }
            }

            // Closes the connection opened before the query.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }


        /// <summary>
        /// Clears the mission's whole valuation for the current mode after a confirmation whose
        /// default button is No. Activity and collaborator lines are stored Valorisations rows, so
        /// they are deleted; in any other mode the rows are kept and vaoPrixUnitaireVente is set to
        /// NULL, since level lines are listed from the products whatever Valorisations holds. Both
        /// statements filter on mission number and mode product number, so rows of other modes stay
        /// untouched. The grid itself is not changed here.
        /// </summary>
        public void SuppressionRazAllLinesDossLettMissValor(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szMessageForDialogSuppression;
            string szRequeteSql;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg,
                    3, EnumBaseOpened.BaseGI,
                    CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // false: the connection opened just above is reused instead of opening and closing
            // another one.
            RechProduitModeValorisationMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false);

            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationActivite)
                || ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationCollaborateur))
            {
                szMessageForDialogSuppression = "Confirmez-vous la suppression de tous les éléments de valorisation ?";
                if (ClassesDAO.Library.bDialogMess(true, szMessageForDialogSuppression, "Contoso Gestion Cabinet Experts",
                    EnumDefaultButtonMsgBoxYesNo.No))
                {
                    szRequeteSql = "DELETE FROM Valorisations ";
                    szRequeteSql += " Where vaoNoEnregMis = ";
                    // Same mission and mode product filter as the grid queries, so the deleted
                    // rows are the ones the collaborator and activity queries list.
                    szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg);
                    szRequeteSql += " And vaoNoEnregPrdModeValorisation = ";
                    szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.vlMiaNoEnregPrdModeValorisation);

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strMissionBudgetArg.strArg.strTbaSql,
                        CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumEndPrgException.No,
                        EnumQUOTED_IDENTIFIER.No);

                    // bRechargerTableauPlanFact is only set when the user confirmed and the
                    // statement was sent.
                    strMissionBudgetArg.bRechargerTableauPlanFact = true;
                }
            }
            else
            {
                szMessageForDialogSuppression = "Voulez-vous mettre à zéro la donnée '";
                szMessageForDialogSuppression += "Pu Vente Réel";
                szMessageForDialogSuppression += "' pour tous les éléments de valorisation ?";
                if (ClassesDAO.Library.bDialogMess(true, szMessageForDialogSuppression, "Contoso Gestion Cabinet Experts",
                    EnumDefaultButtonMsgBoxYesNo.No))
                {
                    // Level rows stay in the table; only their real price is blanked, which is
                    // what the level pass of the load reads back as real price.
                    szRequeteSql = "Update Valorisations Set vaoPrixUnitaireVente = NULL ";
                    szRequeteSql += " Where vaoNoEnregMis = ";
                    szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg);
                    szRequeteSql += " And vaoNoEnregPrdModeValorisation = ";
                    szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strGestionMissDossPriberelArg.strTablesMission.strMia.vlMiaNoEnregPrdModeValorisation);

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strMissionBudgetArg.strArg.strTbaSql,
                        CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumEndPrgException.No,
                        EnumQUOTED_IDENTIFIER.No);

                    strMissionBudgetArg.bRechargerTableauPlanFact = true;
                }
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }


        /// <summary>
        /// Deletes or blanks the line on the current grid row; nothing happens when the grid has no
        /// current row. The row is read into the struct to get its Valorisations record number, the
        /// only filter of the SQL statement. Activity and collaborator lines are deleted after a
        /// confirmation defaulting to Yes and removed from the grid; in other modes the real price
        /// of that record is set to NULL after a confirmation defaulting to No and the grid row is
        /// kept.
        /// </summary>
        public void SuppressionLigForMissionWithStruOneLineLettMissValor(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szMessageForDialogSuppression;
            string szRequeteSql;

            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strMissionBudgetArg.grdDataGridValor.CurrentRow))
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg,
                        3, EnumBaseOpened.BaseGI,
                        CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumEndPrgException.No);

                // false: the mode lookup reuses the connection opened above.
                RechProduitModeValorisationMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, false);

                TransfertOneLineOnStruOneLineValorLettMissDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg,
                    strMissionBudgetArg.grdDataGridValor.CurrentRow.Index);

                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationActivite)
                    || ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationCollaborateur))
                {
                    szMessageForDialogSuppression = "Confirmez-vous la suppression de cette ligne ?";
                    if (ClassesDAO.Library.bDialogMess(true, szMessageForDialogSuppression, "Contoso Gestion Cabinet Experts",
                        EnumDefaultButtonMsgBoxYesNo.Yes))
                    {
                        szRequeteSql = "DELETE FROM Valorisations WHERE vaoNoEnreg = ";
                        // vlNoEnregVao comes from hidden column 4 of the current row.
                        szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregVao);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strMissionBudgetArg.strArg.strTbaSql,
                                    CalneLia.BillingCore.Database.EnumAffDialogException.No,
                                    CalneLia.BillingCore.Database.EnumEndPrgException.No,
                                    EnumQUOTED_IDENTIFIER.No);

                        // Sets bRechargerTableauValor and bRecalculValorisation for the caller
                        // once the DELETE has been sent.
                        strMissionBudgetArg.bRechargerTableauValor = true;
                        strMissionBudgetArg.bRecalculValorisation = true;

                        // The grid row is removed only after the DELETE is issued, so a refused
                        // confirmation leaves both grid and table unchanged.
                        strMissionBudgetArg.grdDataGridValor.Rows.RemoveAt(strMissionBudgetArg.grdDataGridValor.CurrentRow.Index);
                    }
                }
                else
                {
                    szMessageForDialogSuppression = "Voulez-vous mettre à zéro la donnée '";
                    szMessageForDialogSuppression += "Pu Vente Réel";
                    szMessageForDialogSuppression += "' sur la ligne courante ?";
                    if (ClassesDAO.Library.bDialogMess(true, szMessageForDialogSuppression, "Contoso Gestion Cabinet Experts",
                        EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        // Only this record's price is nulled; the grid row is kept and its cells
                        // are left as they are.
                        szRequeteSql = "Update Valorisations Set vaoPrixUnitaireVente = NULL ";
                        szRequeteSql += " WHERE vaoNoEnreg = ";
                        szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregVao);

                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strMissionBudgetArg.strArg.strTbaSql,
                                    CalneLia.BillingCore.Database.EnumAffDialogException.No,
                                    CalneLia.BillingCore.Database.EnumEndPrgException.No,
                                    EnumQUOTED_IDENTIFIER.No);

                        // Here bRechargerTableauPlanFact is set instead of bRechargerTableauValor,
                        // together with bRecalculValorisation.
                        strMissionBudgetArg.bRechargerTableauPlanFact = true;
                        strMissionBudgetArg.bRecalculValorisation = true;
                    }
                }

                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }
        }


        /// <summary>
        /// Checks that a line has a code and a label before it is saved. The message names the kind
        /// of line from the mode flags, tested collaborator, level, activity, with the last true
        /// flag winning. On failure lNoZoneInError gets 0 for a missing code or 1 for a missing
        /// label, which are the grid columns of those zones, and the second test is skipped once
        /// the first fails. bDialogMessArg is handed to DialogMess with each message.
        /// </summary>
        private bool bTesterDatasValorMiss01(ref StruOneLineValorLettMiss strOneLineValorLettMissArg,
            ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, bool bDialogMessArg)
        {
            bool bTesterDatasValorMiss01Ret = true;
            string szTypeValorisation = "";

            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationCollaborateur))
            {
                szTypeValorisation = "le collaborateur";
            }

            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationNiveau))
            {
                szTypeValorisation = "le niveau ou la qualification";
            }

            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationActivite))
            {
                szTypeValorisation = "l'activité";
            }

            if (bTesterDatasValorMiss01Ret)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineValorLettMissArg.szCodeNew) == "")
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner " + szTypeValorisation + ".",
                        "Contoso Gestion Cabinet Experts");
                    bTesterDatasValorMiss01Ret = false;
                    strMissionBudgetArg.lNoZoneInError = 0;
                }
            }

            if (bTesterDatasValorMiss01Ret)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineValorLettMissArg.szLibelleNew) == "")
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner " + szTypeValorisation + ".",
                        "Contoso Gestion Cabinet Experts");
                    bTesterDatasValorMiss01Ret = false;
                    strMissionBudgetArg.lNoZoneInError = 1;
                }
            }

            return bTesterDatasValorMiss01Ret;
        }


        /// <summary>
        /// Writes the struct line to Valorisations. Collaborator lines are linked to the
        /// collaborator found by code, level and activity lines to the product found by code within
        /// category T or TP. The record also gets the mission, the month vDateFinMonthOfDbComboFrm,
        /// the mode product and the real price. A zero record number means insert, anything else
        /// means update of that record.
        /// </summary>
        private void EnregOneLineForValorMiss(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg)
        {
            string szGuidCree;

            TableValorisations tblValorisations = new TableValorisations();

            TableCategorieFamille tblCategorieFamille = new TableCategorieFamille();
            TableCollaborateurs tblCollaborateurs = new TableCollaborateurs();
            TableProduits tblProduits = new TableProduits();
            TableProduitTer tblProduitTer = new TableProduitTer();
            TableProduitAutre tblProduitAutre = new TableProduitAutre();

            bool bPrdCafCodeCategorieTPoderP = false;

            // bRecalculValorisation is set before the database is touched, so every call raises it
            // whatever happens afterwards.
            strMissionBudgetArg.bRecalculValorisation = true;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg,
                    3, EnumBaseOpened.BaseGI,
                    CalneLia.BillingCore.Database.EnumAffDialogException.No,
                    CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Mode tests run in the order collaborator, level, activity with the last true flag
            // winning; with level and activity both set, the product is searched in category TP.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationCollaborateur))
            {
                bPrdCafCodeCategorieTPoderP = false;
            }
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationNiveau))
            {
                bPrdCafCodeCategorieTPoderP = true;
                tblCategorieFamille.vszCafCodeCategorie = "T";
            }
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationActivite))
            {
                bPrdCafCodeCategorieTPoderP = true;
                tblCategorieFamille.vszCafCodeCategorie = "TP";
            }

            if (!bPrdCafCodeCategorieTPoderP)
            {
                tblCollaborateurs.vszColCodeCollabo = strMissionBudgetArg.strOneLineValorLettMiss.szCodeNew;
                ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strMissionBudgetArg.strArg, tblCollaborateurs);
                tblValorisations.vlVaoNoEnregCol = tblCollaborateurs.vlColNoEnreg;
                tblValorisations.vszVaoRefGuidCol = tblCollaborateurs.vszColGuid;
            }
            else
            {
                // The category is resolved by its code to get its record number, then the product
                // is looked up by the pair of product code and category number.
                ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strMissionBudgetArg.strArg, tblCategorieFamille);
                tblProduits.vszPrdCodeProduit = strMissionBudgetArg.strOneLineValorLettMiss.szCodeNew;
                tblProduits.vlPrdNoEnregCaf = tblCategorieFamille.vlCafNoEnreg;
                ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithCodeAndNoEnregCaf(strMissionBudgetArg.strArg, tblProduits, tblProduitTer, tblProduitAutre);
                tblValorisations.vlVaoNoEnregPrd = tblProduits.vlPrdNoEnreg;
                tblValorisations.vszVaoRefGuidPrd = tblProduits.vszPrdGuid;
            }
            // The mission and mode product links come from the mission structures and
            // strPrdModeValor, which RechProduitModeValorisationMission must have filled before,
            // as bTesterOneLineForValorMiss does ahead of this call.
            tblValorisations.vlVaoNoEnregMis = strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg;
            tblValorisations.vszVaoRefGuidMis = strGestionMissDossPriberelArg.strTablesMission.strMis.vszMisGuid;
            tblValorisations.vVaoMois = strMissionBudgetArg.vDateFinMonthOfDbComboFrm;
            tblValorisations.vlVaoNoEnregPrdModeValorisation = strMissionBudgetArg.strPrdModeValor.vlPrdNoEnreg;
            tblValorisations.vszVaoRefGuidPrdModeValorisation = strMissionBudgetArg.strPrdModeValor.vszPrdGuid;

            // The real price is rounded again to unit-price decimals here, whichever path filled
            // the struct.
            tblValorisations.vlfVaoPrixUnitaireVente = ClassesDAO.Library.vlfMoneyRounded(strMissionBudgetArg.strOneLineValorLettMiss.vlfPrixVteReelNew,
                ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire());

            tblValorisations.vszVaoGuid = strMissionBudgetArg.strOneLineValorLettMiss.szRefGuidVao;
            tblValorisations.vlVaoNoEnreg = strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregVao;
            // Insert path: a new GUID is created and the row added without a record number, then
            // the row is read back by that GUID to learn the record number it was stored under.
            // Both are put in the struct, so once they reach the grid the next save of this line
            // takes the update path.
            if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregVao) == 0)
            {
                szGuidCree = ClassesDAO.CopyLibrary.szCreateGUID(true);
                tblValorisations.vszVaoGuid = szGuidCree;
                tblValorisations.vlVaoNoEnreg = default;
                ReecritAjoutEnreg01.AddEnregInTableValorisations(ref strMissionBudgetArg.strArg, ref tblValorisations);
                // The GUID is set again before the lookup because AddEnregInTableValorisations
                // receives the table object by ref.
                tblValorisations.vszVaoGuid = szGuidCree;
                ClassesDAO.RechEnregTables.bRechEnregTableValorisationsWithGuid(strMissionBudgetArg.strArg, tblValorisations);
                strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregVao = tblValorisations.vlVaoNoEnreg;
                strMissionBudgetArg.strOneLineValorLettMiss.szRefGuidVao = szGuidCree;
            }
            else
            {
                // Update path: the record number read from the grid selects the row, and the GUID
                // sent is the one read from hidden column 5.
                tblValorisations.vlVaoNoEnreg = strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregVao;
                ReecritAjoutEnreg01.bUpdateEnregTableValorisations(ref strMissionBudgetArg.strArg, ref tblValorisations);
            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }


        /// <summary>
        /// Validates and saves grid row lRowIndexArg when needed, returning false only when
        /// validation fails and true when nothing needs doing. The row is read into the struct, the
        /// mode product resolved on its own connection, and the line saved if it differs from its
        /// Old snapshot or has no record number yet. Example: a line just added with New equal to
        /// Old but record number zero is still saved. After a save New becomes Old and the row is
        /// rewritten, so the hidden columns hold the new snapshot, number and GUID.
        /// </summary>
        public bool bTesterOneLineForValorMiss(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, bool bDialogMessArg)
        {
            bool bTesterOneLineForPriberelRet = true;
            bool bModifEnCours = false;

            TransfertOneLineOnStruOneLineValorLettMissDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

            RechProduitModeValorisationMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true);

            if (bLigneModifieeForDossLettValorisationDataGrid(ref strMissionBudgetArg.strOneLineValorLettMiss))
            {
                bModifEnCours = true;
            }
            else if (ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregVao) == 0)
            {
                bModifEnCours = true;
            }

            if (bModifEnCours)
            {
                bTesterOneLineForPriberelRet = bTesterDatasValorMiss01(ref strMissionBudgetArg.strOneLineValorLettMiss,
                    ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, bDialogMessArg);
                if (bTesterOneLineForPriberelRet)
                {
                    // EnregOneLineForValorMiss opens and closes its own connection inside this
                    // one.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg,
                        3, EnumBaseOpened.BaseGI,
                        CalneLia.BillingCore.Database.EnumAffDialogException.No,
                        CalneLia.BillingCore.Database.EnumEndPrgException.No);

                    EnregOneLineForValorMiss(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

                    // Transfert New -> Old pour les zones
                    SetNewValuesToOldValuesOnStruOneLineValorLettMiss(ref strMissionBudgetArg.strOneLineValorLettMiss);
                    // Rewriting the row after the copy stores the new Old values and, after an
                    // insert, the new record number and GUID in the hidden columns.
                    TransfertStruOneLineValorLettMissDataGridtOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                }
            }

            return bTesterOneLineForPriberelRet;
        }



        /// <summary>
        /// AJOUTER UNE LIGNE DANS LE TABLEAU GENERIQUE POUR L'AFFECTATION DES BUDGETS DE LA MISSION
        /// </summary>
        public bool bAddOneLineInDataGridPriberelWithStruOneLineLettMissValor(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Adds one valuation line and returns whether a line was added. The current line, if
            // the grid has rows, is first validated and saved with messages shown, and the add
            // stops when that fails. The user then picks a collaborator or an activity in a
            // chooser form, while level mode refuses any add. A choice already valued in the
            // mission, or a chooser closed without a selection, also stops the add. Otherwise the
            // line gets its standard price, is appended, saved at once and focused on its real
            // price cell.
            int lIndiceLigneDataGrid;
            bool bAllowApplicationAddEnreg;

            TableValorisations tblValorisations = new TableValorisations();

            // Sets the mode flags tested below, on its own short connection.
            RechProduitModeValorisationMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, true);

            if (strMissionBudgetArg.grdDataGridValor.Rows.Count > 0)
            {
                // CurrentRow.Index is read directly, so a grid that has rows must also have a
                // current row here.
                bAllowApplicationAddEnreg = bTesterOneLineForValorMiss(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, strMissionBudgetArg.grdDataGridValor.CurrentRow.Index, true);
            }
            else
            {
                bAllowApplicationAddEnreg = true;
            }

            if (bAllowApplicationAddEnreg)
            {
                // The struct is reset so no value of the line checked just above is carried into
                // the new one.
                strMissionBudgetArg.strOneLineValorLettMiss.Initialize();
                string szMessErreur;
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationCollaborateur))
                {
                    // The chooser is configured through its public fields before ShowDialog; the
                    // selected collaborator is read afterwards from
                    // clsChoixCollaborateur01Frm.strCol.
                    FrmChoixCollabo02 frmChoixCollabo = new FrmChoixCollabo02(ArgumentsDAO, ClassesDAO)
                    {
                        gviGrpColArchiveVpdFrm = 1,
                        gbAvecCollaboIndefiniVpdFrm = false,
                        gbCollaboObligatoireVpdFrm = true,
                        gbWithCurrentCollaboVpdFrm = true,
                        gszWithoutThisCodeCollaboVpdFrm = ""
                    };
                    frmChoixCollabo.ShowDialog();

                    // Mais si l'operateur a quand meme choisit un collabo...
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(frmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
                    {
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg,
                                3, EnumBaseOpened.BaseGI,
                                CalneLia.BillingCore.Database.EnumAffDialogException.No,
                                CalneLia.BillingCore.Database.EnumEndPrgException.No);

                        // A collaborator who already has a valuation record in this mission is
                        // refused instead of being added a second time.
                        if (ClassesDAO.RechEnregTables.bRechEnregTableValorisationsForCollabo(strMissionBudgetArg.strArg,
                            strGestionMissDossPriberelArg.strTablesMission.strMis, tblValorisations, 
                            frmChoixCollabo.clsChoixCollaborateur01Frm.strCol))
                        {
                            szMessErreur = "Ce collaborateur est déjà présent dans les éléments de valorisation.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessErreur, "Contoso Gestion Cabinet Experts");
                            bAllowApplicationAddEnreg = false;
                        }
                        else
                        {
                            strMissionBudgetArg.strOneLineValorLettMiss.szCodeNew = frmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                            // The label combines name and code through szRenvChaineWith2Chaines,
                            // while szCodeNew keeps the bare code that EnregOneLineForValorMiss
                            // uses to find the collaborator.
                            strMissionBudgetArg.strOneLineValorLettMiss.szLibelleNew = ClassesDAO.Library.szRenvChaineWith2Chaines(
                                ClassesDAO.CopyLibrary.szNullVide(frmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo),
                                frmChoixCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo);

                            // The connection opened above is still open, as the standard price
                            // lookup requires.
                            RechPrixVenteStandardForCollabo(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                        }

                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                    }
                    else
                    {
                        // L'opérateur n'a pas forcément choisit un collabo... 
                        // il peut avoir pressé la croix pour sortir !
                        bAllowApplicationAddEnreg = false;
                    }
                }

                // Level lines come from the product list, so this mode refuses the add even after
                // the current line was saved successfully.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationNiveau))
                {
                    szMessErreur = "Avec une valorisation par niveau, ";
                    szMessErreur += "il n'est pas possible d'ajouter des lignes dans le tableau.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessErreur, "Contoso Gestion Cabinet Experts");
                    bAllowApplicationAddEnreg = false;
                }

                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strMissionBudgetArg.strPteModeValor.viPteModeValorisationActivite))
                {
                    // Product chooser limited to category TP, the category
                    // EnregOneLineForValorMiss searches when saving an activity line.
                    FrmChoixProduit02 frmChoixProduit = new FrmChoixProduit02(ArgumentsDAO, ClassesDAO)
                    {
                        gEnumSaisieColumnCodeActiviteVpdFrm = EnumSaisieCodeActivite.SaisieTemps,
                        gEnumCodeProduitSaisie = EnumCodeProduitSaisie.NonDefini,
                        gszCodeCategorieVpdFrm = "TP",
                        gviChoixVerrouProduitVpdFrm = 1,
                        gviChoixLettMissTravMissVpdFrm = 3,
                        gviChoixInterneExterneVpdFrm = 3,
                        gbAvecProduitsVerrouillesVpdFrm = false,
                        gbWithOnlyActivitesLettreMissionVpdFrm = false,
                        gbAvecProduitIndefiniVpdFrm = false,
                        gbChoixProduitObligatoireVpdFrm = true
                    };
                    frmChoixProduit.ShowDialog();

                    if (frmChoixProduit.gbValiderResFrm && ClassesDAO.CopyLibrary.lNullZero(frmChoixProduit.gvlNoEnregProduitSelectionneResFrm) != 0)
                    {
                        ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg,
                            3, EnumBaseOpened.BaseGI,
                            CalneLia.BillingCore.Database.EnumAffDialogException.No,
                            CalneLia.BillingCore.Database.EnumEndPrgException.No);

                        TableProduits tblProduits = new TableProduits();
                        TableProduitTer tblProduitTer = new TableProduitTer();
                        TableProduitAutre tblProduitAutre = new TableProduitAutre();
                        tblProduits.vlPrdNoEnreg = frmChoixProduit.gvlNoEnregProduitSelectionneResFrm;
                        // The chosen product is loaded in full by its number to get the code,
                        // label and number the line needs.
                        ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strMissionBudgetArg.strArg,
                            tblProduits, tblProduitTer, tblProduitAutre);

                        // An activity already valued in this mission is refused instead of being
                        // added a second time.
                        if (ClassesDAO.RechEnregTables.bRechEnregTableValorisationsForActivity(strMissionBudgetArg.strArg,
                            strGestionMissDossPriberelArg.strTablesMission.strMis, tblValorisations, tblProduits))
                        {
                            szMessErreur = "Cette activité est déjà présente dans les éléments de valorisation.";
                            ClassesDAO.CopyLibrary.DialogMess(true, szMessErreur, "Contoso Gestion Cabinet Experts");
                            bAllowApplicationAddEnreg = false;
                        }
                        else
                        {
                            strMissionBudgetArg.strOneLineValorLettMiss.szLibelleNew = tblProduits.vszPrdLibelleProduit;
                            strMissionBudgetArg.strOneLineValorLettMiss.szCodeNew = tblProduits.vszPrdCodeProduit;
                            // vlNoEnregPrdNew is set before RechPrixVenteStandardForActivite,
                            // which finds the product by this number.
                            strMissionBudgetArg.strOneLineValorLettMiss.vlNoEnregPrdNew = tblProduits.vlPrdNoEnreg;

                            RechPrixVenteStandardForActivite(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);
                        }

                        ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                    }
                    else
                    {
                        bAllowApplicationAddEnreg = false;
                    }
                }
            }

            if (bAllowApplicationAddEnreg)
            {
                // The new row is the last one, and GetLastRow with DataGridViewElementStates.None
                // returns its index.
                strMissionBudgetArg.grdDataGridValor.Rows.Add();
                lIndiceLigneDataGrid = strMissionBudgetArg.grdDataGridValor.Rows.GetLastRow(DataGridViewElementStates.None);

                // New is copied into Old so the line looks unmodified before it is written to the
                // row; the save in bTesterOneLineForValorMiss then happens only through its zero
                // record number test, without messages and with its result ignored.
                SetNewValuesToOldValuesOnStruOneLineValorLettMiss(ref strMissionBudgetArg.strOneLineValorLettMiss);
                TransfertStruOneLineValorLettMissDataGridtOnOneLineDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lIndiceLigneDataGrid);
                bTesterOneLineForValorMiss(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lIndiceLigneDataGrid, false);

                // Focus goes to column 3 so the real price can be typed straight away.
                DataGridView01.SetCurrentRowAndCurrentCell(ref strMissionBudgetArg.grdDataGridValor, lIndiceLigneDataGrid, 3, true);
            }

            return bAllowApplicationAddEnreg;
        }


        /// <summary>
        /// Saves a row after one of its cells is validated, silently since bDialogMessArg is false.
        /// The row is read back and bTesterOneLineForValorMiss runs only when the line differs from
        /// its Old snapshot and the validated cell is column 3, the real unit price. Example:
        /// typing 12 over 10 in column 3 saves the line; validating a cell without a change, or any
        /// other column, does nothing.
        /// </summary>
        public void dtgViewForLettMissValorCellValidated01(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int lColumnIndexArg)
        {
            bool bLigneModifiee = false;
            bool bTesterLigneValo = true;

            TransfertOneLineOnStruOneLineValorLettMissDataGrid(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg);

            if (!bLigneModifieeForDossLettValorisationDataGrid(ref strMissionBudgetArg.strOneLineValorLettMiss))
            {
                bTesterLigneValo = false;
            }

            if (bTesterLigneValo)
            {
                if (lColumnIndexArg == 3)
                {
                    bLigneModifiee = true;
                }
            }

            if (bLigneModifiee)
            {
                bTesterOneLineForValorMiss(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, lRowIndexArg, false);
            }
        }
    }
}
