/*
 * Manages the grid of deposit (acompte) lines deducted from a sales invoice. It builds the grid's
 * columns and fills them from a database view. It lets the user pick deposits in a chooser dialog,
 * saves each edited deducted amount through a stored procedure, deletes one or all deduction
 * records, and shows the total deducted. On load, data goes database → StruOneLineAcompte → grid
 * cells; on save, grid cells → StruOneLineAcompte → procedure, so the grid row holds the lasting
 * copy and the structure is rebuilt from it on most events. ChargerTableauGeneriqueForLstAcomptes
 * must run first, since it creates the columns every other method indexes through ColoLfaCol.
 */
using System;
using System.Linq;
using BillingDAO.ConstantsTypes;
using BillingDAO.Tables;
using BillingDAO.Libraries;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Drawing;

using Microsoft.VisualBasic.CompilerServices;

namespace BillingDAO.Factures
{
    /// <summary>
    /// Keeps no per-invoice state of its own. Every method works on the StruRecondMission passed by
    /// ref: its strModifyFacture holds the grid, the recordset rcdLfa, the scratch line
    /// strOneLineAcompte and the reload flags. Each change made here is therefore visible to the
    /// caller, and any method may overwrite the scratch line.
    /// </summary>
    public class Factures06
    {
        /// <summary>
        /// Shared context handed to the helpers built in the constructor and to the objects created
        /// on demand (NumAutoUser01, ClsChoixAcompte).
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Source of the invoice rules (Factures01, Factures02), the SQL text builders, the value
        /// converters and the database open, execute and close helpers used by every method.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Supplies the grid colours, per-column background setting and the move of the current
        /// cell after a line is added.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Stores both contexts and builds the helpers once, handing each the same pair of
        /// contexts.
        /// </summary>
        public Factures06(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO; this.ClassesDAO = myClassesDAO;
            RazStructTables = new LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Rebuilds the 17 columns of the deposit grid from nothing. Rows and columns are cleared
        /// first, so any loaded lines are dropped and the grid must be refilled afterwards.
        /// Elsewhere cells are reached by casting ColoLfaCol to an index, so the order of the Add
        /// calls below must match that enum's values for reads and writes to land in the intended
        /// column.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForLstAcomptes(ref StruRecondMission strRecondMissionArg)
        {

            DataGridViewColumn tbCol;
            StruColorGrid strColorGrid = new StruColorGrid();
            strColorGrid.Initialize();
            // Fills strColorGrid with the colours applied to the columns below.
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strRecondMissionArg.strArg, ref strColorGrid, true);
            bool bSetReadOnlyTrue, bSetReadOnlyColorTrue;
            Color colorReadOnly;

            // Chooses editability. Either right (full edit of the invoice, or adding new deposits
            // to it) leaves the deducted-amount column editable and untinted. Both branches set
            // the same three values. With neither right, that column becomes read-only and
            // bSetReadOnlyColorTrue asks SetBackColorToColumnGrid for read-only tinting.
            // colorReadOnly is applied only to the first column.
            if (ClassesDAO.Factures01.bDroitModifDatasOneFacture(ref strRecondMissionArg, true) == true)
            {
                bSetReadOnlyColorTrue = false; bSetReadOnlyTrue = false; colorReadOnly = strColorGrid.colorZoneWithClickDroitSeul;
            }
            else if (ClassesDAO.Factures01.bDroitModifAcomptesNewOnFacture(ref strRecondMissionArg) == true)
            {
                bSetReadOnlyColorTrue = false; colorReadOnly = strColorGrid.colorZoneWithClickDroitSeul; bSetReadOnlyTrue = false;
            }
            else
            {
                bSetReadOnlyTrue = true; bSetReadOnlyColorTrue = true; colorReadOnly = Color.Empty;
            }

            // Rows are cleared before columns. The settings that follow stop the user adding,
            // deleting or resizing rows and reordering columns, so lines change only through the
            // methods of this class.
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows.Clear();
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Clear();
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.MultiSelect = false;
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.AllowUserToAddRows = false;
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.AllowUserToDeleteRows = false;
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.AllowUserToOrderColumns = false;
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.AllowUserToResizeRows = false;
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // Only the display columns 0 to 7 get colours and widths. All of them are read-only
            // except column 5, the deducted amount.
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Add("coloNumeroPieceFacture", "Numéro facture");
            tbCol = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns[0];
            tbCol.Visible = true;
            tbCol.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref tbCol, colorReadOnly, bSetReadOnlyColorTrue);
            tbCol.Width = 120;


            // The tooltip points to the right-click action handled by
            // AppelFenetresChoixForLstAcomptes01.
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Add("coloLibelleAcompteLfa", "Libellé acompte");
            tbCol = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns[1];
            tbCol.Visible = true;
            tbCol.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref tbCol, strColorGrid.colorZoneWithClickDroitSeul, bSetReadOnlyColorTrue);
            tbCol.Width = 120;
            tbCol.ToolTipText = "Clic droit pour modifier ou consulter le commentaire de la ligne de facture.";


            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Add("coloDateAcompte", "Date acompte");
            tbCol = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns[2];
            tbCol.Visible = true;
            tbCol.ReadOnly = true;
            DataGridView01.SetBackColorToColumnGrid(ref tbCol, strColorGrid.colorZoneWithClickDroitSeul, bSetReadOnlyColorTrue);
            tbCol.DefaultCellStyle.Format = "d";
            tbCol.Width = 70;

            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Add("coloTauxTVA", "Taux TVA");
            tbCol = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns[3];
            tbCol.Visible = true;
            tbCol.ReadOnly = true;
            tbCol.DefaultCellStyle.Format = "0.##";
            tbCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridView01.SetBackColorToColumnGrid(ref tbCol, strColorGrid.colorZoneWithClickDroitSeul, bSetReadOnlyColorTrue);
            tbCol.Width = 70;

            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Add("coloMontantAcompte", "Montant acompte");
            tbCol = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns[4];
            tbCol.Visible = true;
            tbCol.ReadOnly = true;
            tbCol.DefaultCellStyle.Format = "c";
            DataGridView01.SetBackColorToColumnGrid(ref tbCol, strColorGrid.colorZoneWithClickDroitSeul, bSetReadOnlyColorTrue);
            tbCol.Width = 90;
            tbCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The only column whose read-only state follows the rights chosen above. Its edits are
            // caught by dtgViewForLstAcomptesCellValidated01 and saved through
            // bTesterOneLineForForLstAcomptes.
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Add("coloMontantAcompteDeduit", "Mt acompte déduit");
            tbCol = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns[5];
            tbCol.Visible = true;
            tbCol.ReadOnly = bSetReadOnlyTrue;
            tbCol.DefaultCellStyle.Format = "c";
            DataGridView01.SetBackColorToColumnGrid(ref tbCol, strColorGrid.colorZoneEditableWithClickDroit, bSetReadOnlyColorTrue);
            tbCol.Width = 90;
            tbCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Shown only when the invoice is entered in a foreign currency; the flag is read once,
            // when the columns are built.
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Add("coloMontantAcompteDeduitEnDeviseEtrangere", "Mt acpte déduit devise étrangère");
            tbCol = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns[6];
            tbCol.Visible = strRecondMissionArg.strModifyFacture.bFactureSaisieDeviseEtrangere;
            tbCol.ReadOnly = true;
            // Builds a custom format with one optional digit per decimal of the foreign currency;
            // 3 decimals give "0.###". Passing true lets the helper open and close the database
            // itself, since none is open here.
            tbCol.DefaultCellStyle.Format = "0." + new string('#', ClassesDAO.Factures02.GetNbreDecimalesDeviseEtrangereFromStruRecondMission(ref strRecondMissionArg, true));
            DataGridView01.SetBackColorToColumnGrid(ref tbCol, strColorGrid.colorZoneWithClickDroitSeul, bSetReadOnlyColorTrue);
            tbCol.Width = 140;
            tbCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            tbCol.ToolTipText = "Montant de l'acompte déduit\r\nen devise étrangère.";

            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Add("coloMontantAcompteDejaDeduit", "Mt acompte déja déduit");
            tbCol = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns[7];
            tbCol.Visible = true;
            tbCol.ReadOnly = true;
            tbCol.DefaultCellStyle.Format = "c";
            DataGridView01.SetBackColorToColumnGrid(ref tbCol, strColorGrid.colorZoneWithClickDroitSeul, bSetReadOnlyColorTrue);
            tbCol.Width = 90;
            tbCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Columns 8 to 16 are hidden carriers. They keep the saved deducted amount plus the
            // record numbers and GUIDs that TransfertOneLineOnStruOneLineAcomptesDataGrid reads
            // back, so each row carries the keys needed by the save and delete queries.
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Add("coloMontantAcompeDeduitOld", "MontantAcompeDeduitOld");
            tbCol = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns[8];
            tbCol.Visible = false;
            tbCol.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Add("coloCodeCommentaireLfa", "CodeCommentaireLfa");
            tbCol = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns[9];
            tbCol.Visible = false;
            tbCol.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Add("coloLibelleCommentaireLfa", "LibelleCommentaireLfa");
            tbCol = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns[10];
            tbCol.Visible = false;
            tbCol.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Add("coloAcomptesNoEnregLfc", "AcomptesNoEnregLfc");
            tbCol = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns[11];
            tbCol.Visible = false;
            tbCol.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Add("coloAcomptesGuidLfc", "AcomptesGuidLfc");
            tbCol = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns[12];
            tbCol.Visible = false;
            tbCol.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Add("coloAcomptesNoEnregLfaNew", "AcomptesNoEnregLfaNew");
            tbCol = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns[13];
            tbCol.Visible = false;
            tbCol.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Add("coloAcomptesNoEnregLfaOld", "AcomptesNoEnregLfaOld");
            tbCol = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns[14];
            tbCol.Visible = false;
            tbCol.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Add("coloAcomptesGuidLfaNew", "AcomptesGuidLfaNew");
            tbCol = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns[15];
            tbCol.Visible = false;
            tbCol.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns.Add("coloAcomptesGuidLfaOld", "AcomptesGuidLfaOld");
            tbCol = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Columns[16];
            tbCol.Visible = false;
            tbCol.ReadOnly = true;
        }

        /// <summary>
        /// Reports a line as changed when its new deducted amount differs from the baseline. The
        /// baseline is copied into the Old field at load and after each save attempt, and both
        /// values pass through lfNullZero before the comparison. Example: old 100 and new 80 give
        /// true; old 100 and new 100 give false. No other field counts as a change.
        /// </summary>
        private bool bLigneModifieeForLstAcomptesDataGrid(ref StruOneLineAcompte strOneLineAcompteArg)
        {
            bool ModifierLigneForLstAcomptesDataGrid = false;

            if (ModifierLigneForLstAcomptesDataGrid == false)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineAcompteArg.vlfMontantAcompteDeduitNew) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineAcompteArg.vlfMontantAcompteDeduitOld))
                    ModifierLigneForLstAcomptesDataGrid = true;
            }

            return ModifierLigneForLstAcomptesDataGrid;
        }

        /// <summary>
        /// Only raises bCalculerTotauxAcomptes, asking the caller to recompute the deposit totals;
        /// it writes nothing to the database.
        /// </summary>
        private void EnregOneLineForLstAcomptes(ref StruRecondMission strRecondMissionArg, int lRowIndexArg)
        {
            strRecondMissionArg.strModifyFacture.bCalculerTotauxAcomptes = true;
        }

        /// <summary>
        /// Saves one grid row through the stored procedure when it needs saving, then refreshes the
        /// row from the outcome. Returns true when nothing was sent or the save succeeded, and
        /// false when the procedure reports failure. The row is first read into the shared
        /// strOneLineAcompte, which is overwritten.
        /// </summary>
        public bool bTesterOneLineForForLstAcomptes(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, bool bDialogMessArg)
        {
            bool bTesterOneLineForForLstAcomptes = true;
            bool bEnregOneLine;
            string szRequeteSql;
            TableNumAutoUser rcdNumAutoUserTemp = new TableNumAutoUser();

            bEnregOneLine = false;
                TransfertOneLineOnStruOneLineAcomptesDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineAcompte, lRowIndexArg);

                // A line is sent when its deducted amount changed. When the amount is unchanged,
                // it is still sent if its vlNoEnregLfaNew reads as zero under lNullZero.
                if (bLigneModifieeForLstAcomptesDataGrid(ref strRecondMissionArg.strModifyFacture.strOneLineAcompte) == true)
                {
                    bEnregOneLine = true;
                }
                else
                {
                    if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlNoEnregLfaNew) == 0)
                    {
                        bEnregOneLine = true;
                    }
                }

                if (bEnregOneLine == true)
                {
                    // The connection opened here stays open for the procedure call, the result
                    // lookup and the row refresh, which is why the refreshes below pass false for
                    // bOpenCloseDatabaseArg. It is closed after both outcomes.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                    // Arguments are appended in a fixed order that must match the procedure's
                    // parameter list: user id, the result code ENREG_ACOMPTE_DEDUIT_02, money
                    // decimal count, invoice record number, deposit line number, deduction record
                    // number, and new deducted amount.
                    szRequeteSql = "EXECUTE procGIAffecterAcompteSurFactureVente ";
                    szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL(strRecondMissionArg.strArg.GetUserIdCoalaFrm(), true);
                    szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvChaineSQL("ENREG_ACOMPTE_DEDUIT_02", true);
                    szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
                    szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, true);
                    szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlNoEnregLfaNew, true);
                    szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlNoEnregLfc, true);
                    szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvNbreSQLDouble(strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlfMontantAcompteDeduitNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), false, true);

                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRecondMissionArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

                    // The outcome is read back from a NumAutoUser record keyed by user and by the
                    // same ENREG_ACOMPTE_DEDUIT_02 code. That code must therefore be identical in
                    // the procedure call, this lookup and the error display below.
                    LibrariesBdd.NumAutoUser01 NumAutoUser01 = new LibrariesBdd.NumAutoUser01(ArgumentsDAO, ClassesDAO);

                    rcdNumAutoUserTemp.vszNauUser = strRecondMissionArg.strArg.GetUserIdCoalaFrm();
                    rcdNumAutoUserTemp.vszNauCodeApplication = "ENREG_ACOMPTE_DEDUIT_02";
                    NumAutoUser01.bRechEnregTableNumAutoUser(strRecondMissionArg.strArg, rcdNumAutoUserTemp, 1);
                    ClassesDAO.CorrigerGUID01.AfficherContenuTableErreurOnDialogBox(ref strRecondMissionArg.strArg, "ENREG_ACOMPTE_DEDUIT_02");

                    // On success, the third numeric result becomes the foreign-currency amount,
                    // the new values become the baseline and the row is rewritten, so the next
                    // comparison finds no change.
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(rcdNumAutoUserTemp.viNauResultatOK) == true)
                    {
                        strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlfMontantAcompteDeduitEnDeviseEtrangere = rcdNumAutoUserTemp.vlfNauResultNumeric_3;
                        SetNewValuesToOldValuesOnStruOneLineAcomptes(ref strRecondMissionArg.strModifyFacture.strOneLineAcompte);
                        TransfertStruOneLineAcomptesDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineAcompte, lRowIndexArg, false);
                    }
                    else
                    {
                        // On failure, lNoZoneInError is set for the caller and the deducted amount
                        // and its foreign-currency value are set to null. Promoting them makes
                        // null the baseline too, so the row shows empty amounts and no longer
                        // counts as modified.
                        strRecondMissionArg.strModifyFacture.lNoZoneInError = 5;
                        bTesterOneLineForForLstAcomptes = false;
                        strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlfMontantAcompteDeduitNew = null;
                        strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlfMontantAcompteDeduitEnDeviseEtrangere = null;
                        SetNewValuesToOldValuesOnStruOneLineAcomptes(ref strRecondMissionArg.strModifyFacture.strOneLineAcompte);
                        TransfertStruOneLineAcomptesDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineAcompte, lRowIndexArg, false);
                    }

                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
                }

            return bTesterOneLineForForLstAcomptes;
        }

        /// <summary>
        /// Lists the deposit lines of invoice vlNoEnregFacFrm from viewLigFactAcompte02. The left
        /// joins keep rows that have no matching invoice line or comment, returning null comment
        /// columns for them. Every column name read by TransfertOneEnregRcdOnStruOneLineAcomptes
        /// must exist in this result.
        /// </summary>
        private string szRenvQryForTableauGeneriqueMissionLstAcomptes(ref StruRecondMission strRecondMissionArg)
        {
         string szRenvQryForTableauGeneriqueMissionLstAcomptes = "Select Fac01.*, Cof01.*" +
                      " From viewLigFactAcompte02 As Fac01" +
                      " Left Join LignesFactures As Lfa01 On (Lfa01.lfaNoEnreg = Fac01.lfaNoEnreg)" +
                      " Left Join CommentaireFacture As Cof01 On (Cof01.cofNoEnreg = Lfa01.lfaNoEnregCof) " +
                      " Where Fac01.lfcNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);

            return szRenvQryForTableauGeneriqueMissionLstAcomptes;
        }

        /// <summary>
        /// Copies the current recordset row into the line structure. The deducted amount, deposit
        /// line number and GUID are read into both New and Old from the same column. A freshly
        /// loaded line therefore compares as unchanged in bLigneModifieeForLstAcomptesDataGrid.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineAcomptes(ref StruRecondMission strRecondMissionArg, ref StruOneLineAcompte strOneLineAcompteArg)
        {
            strOneLineAcompteArg.vszNumeroPieceAcompte = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "facNumeroPiece");
            strOneLineAcompteArg.vszLibelleAcompteLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfaLibelle");
            strOneLineAcompteArg.vDateAcompte = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "facDate");
            strOneLineAcompteArg.vlfTauxTVALfa = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfaTauxTVA");
            strOneLineAcompteArg.vlfMontantAcompteLfa = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfaMontant");
            strOneLineAcompteArg.vlfMontantAcompteDejaDeduitLfa = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "SumLfcMontantAcompteDejaAffecte001");
            strOneLineAcompteArg.vlfMontantAcompteDeduitNew = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfcMontantAffecte");
            strOneLineAcompteArg.vlfMontantAcompteDeduitOld = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfcMontantAffecte");
            strOneLineAcompteArg.vlfMontantAcompteDeduitEnDeviseEtrangere = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfcMontantAffecteEnDeviseEtrangere");
            strOneLineAcompteArg.vszCodeCommentaireLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "cofCodeCommentaire");
            strOneLineAcompteArg.vszLibelleCommentaireLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "cofLibelleCommentaire");
            strOneLineAcompteArg.vlNoEnregLfc = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfcNoEnreg");
            strOneLineAcompteArg.vszGuidLfc = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfcGuid");
            strOneLineAcompteArg.vlNoEnregLfaNew = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfaNoEnreg");
            strOneLineAcompteArg.vlNoEnregLfaOld = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfaNoEnreg");
            strOneLineAcompteArg.vszGuidLfaNew = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfaGuid");
            strOneLineAcompteArg.vszGuidLfaOld = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfaGuid");
        }

        /// <summary>
        /// Writes every field of the line into row lRowIndexArg as display text. The VAT rate uses
        /// 2 decimals, money amounts use the money decimal count, and the foreign-currency amount
        /// uses that currency's decimals. Callers pass false while they hold the database open
        /// themselves and true from paths that have not opened it. The row must already exist.
        /// </summary>
        private void TransfertStruOneLineAcomptesDataGridOnOneLineDataGrid(ref StruRecondMission strRecondMissionArg, ref StruOneLineAcompte strOneLineAcompteArg, int lRowIndexArg, bool bOpenCloseDatabaseArg)
        {

            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloNumeroPieceAcompte].Value = strOneLineAcompteArg.vszNumeroPieceAcompte;
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloLibelleAcompteLfa].Value = strOneLineAcompteArg.vszLibelleAcompteLfa;
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloDateAcompte].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strOneLineAcompteArg.vDateAcompte);
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloTauxTVA].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAcompteArg.vlfTauxTVALfa, 2, true));
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloMontantAcompte].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAcompteArg.vlfMontantAcompteLfa, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloMontantAcompteDejaDeduit].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAcompteArg.vlfMontantAcompteDejaDeduitLfa, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloMontantAcompteDeduit].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAcompteArg.vlfMontantAcompteDeduitNew, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloMontantAcompeDeduitOld].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAcompteArg.vlfMontantAcompteDeduitOld, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            // Only this cell needs the database flag, because the foreign-currency decimal count
            // is fetched through Factures02.
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloMontantAcompteDeduitEnDeviseEtrangere].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAcompteArg.vlfMontantAcompteDeduitEnDeviseEtrangere, ClassesDAO.Factures02.GetNbreDecimalesDeviseEtrangereFromStruRecondMission(ref strRecondMissionArg, bOpenCloseDatabaseArg), true));
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloCodeCommentaireLfa].Value = strOneLineAcompteArg.vszCodeCommentaireLfa;
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloLibelleCommentaireLfa].Value = strOneLineAcompteArg.vszLibelleCommentaireLfa;
            // Record numbers and GUIDs go to hidden columns unformatted; they are the keys later
            // read back for saving and deleting.
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloAcomptesNoEnregLfc].Value = strOneLineAcompteArg.vlNoEnregLfc;
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloAcomptesGuidLfc].Value = strOneLineAcompteArg.vszGuidLfc;
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloAcomptesNoEnregLfaNew].Value = strOneLineAcompteArg.vlNoEnregLfaNew;
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloAcomptesNoEnregLfaOld].Value = strOneLineAcompteArg.vlNoEnregLfaOld;
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloAcomptesGuidLfaNew].Value = strOneLineAcompteArg.vszGuidLfaNew;
            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloAcomptesGuidLfaOld].Value = strOneLineAcompteArg.vszGuidLfaOld;
        }

        /// <summary>
        /// Recomputes the total deducted amount from the grid, not from the database. Each row is
        /// read back into the shared strOneLineAcompte, and its new deducted amount, passed through
        /// lfNullZero, is added. Example: rows holding 100 and 50.25 give 150.25, shown with the
        /// money decimal count. Afterwards strOneLineAcompte and lNoEnregLigne describe the last
        /// row.
        /// </summary>
        public void CalcAndAffMontantTotalInGridLstAcomptes(ref StruRecondMission strRecondMissionArg)
        {
            int Position;
            double dblMontantAcompteDeduit = 0;
            string szMontantDeduit;

            for (Position = 0; Position <= strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows.Count - 1; Position++)
            {
                strRecondMissionArg.strModifyFacture.lNoEnregLigne = Position;
                TransfertOneLineOnStruOneLineAcomptesDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineAcompte, strRecondMissionArg.strModifyFacture.lNoEnregLigne);
                dblMontantAcompteDeduit = dblMontantAcompteDeduit + ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlfMontantAcompteDeduitNew);

            }

            szMontantDeduit = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.Library.vlfNombreTo(dblMontantAcompteDeduit), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strRecondMissionArg.strModifyFacture.lblLstAcomptesMontantDeduit.Text = szMontantDeduit;
        }

        /// <summary>
        /// Full reload. It refreshes the invoice data and rebuilds the columns, which empties the
        /// grid. It then adds one row per record returned by the query and recomputes the total.
        /// Other grid methods depend on the columns this creates.
        /// </summary>
        public void ChargerTableauGeneriqueForLstAcomptes(ref StruRecondMission strRecondMissionArg)
        {
            string szRequeteSql;

            ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);

            CreeColonnesTableauGeneriqueForLstAcomptes(ref strRecondMissionArg);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            szRequeteSql = szRenvQryForTableauGeneriqueMissionLstAcomptes(ref strRecondMissionArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRecondMissionArg.strModifyFacture.rcdLfa, szRequeteSql, strRecondMissionArg.strArg);
            // MoveFirst is called only when the recordset has rows; the loop then stops at EOF.
            if (strRecondMissionArg.strModifyFacture.rcdLfa.RecordCount > 0)
            {
                strRecondMissionArg.strModifyFacture.rcdLfa.MoveFirst();
                bool bExitForNext = false;

                // lIndiceLigne follows the row just added. Because the column rebuild emptied the
                // grid, it always equals the new row's index.
                strRecondMissionArg.strModifyFacture.lIndiceLigne = 0;
                while (bExitForNext == false)
                {
                    if (!(strRecondMissionArg.strModifyFacture.rcdLfa.EOF))
                    { /// on sort quand la dernière ligne est atteinte

                        strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows.Add();
                        // Resetting the shared line first keeps values of the previous record out
                        // of this one.
                        strRecondMissionArg.strModifyFacture.strOneLineAcompte.Initialize();
                        TransfertOneEnregRcdOnStruOneLineAcomptes(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineAcompte);
                        TransfertStruOneLineAcomptesDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineAcompte, strRecondMissionArg.strModifyFacture.lIndiceLigne, false);
                        strRecondMissionArg.strModifyFacture.rcdLfa.MoveNext();

                        strRecondMissionArg.strModifyFacture.lIndiceLigne = strRecondMissionArg.strModifyFacture.lIndiceLigne + 1;

                    }
                    else
                    {
                        bExitForNext = true;
                    }
                }
            }
            // The recordset and connection are closed before the total is computed, since the
            // total reads only the grid.
            strRecondMissionArg.strModifyFacture.rcdLfa.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);

            CalcAndAffMontantTotalInGridLstAcomptes(ref strRecondMissionArg);
        }

		/// <summary>
		/// Deletes every deduction record of the invoice. This happens only if the invoice data
		/// loads with both flags true and the user confirms; the default button is No. The grid
		/// itself is not touched. bRechargerTableauAcomptes asks the caller to reload the deposit
		/// grid, while the other reload flags are cleared.
		/// </summary>
		public void SuppressionRazAllLinesLstAcomptes(ref StruRecondMission strRecondMissionArg)
		{
			string szMessage, szRequeteSql;
			bool bObtenirEnreg = true;
			if (!ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, true, true))
				bObtenirEnreg = false;

			if (bObtenirEnreg)
			{
				szMessage = "Confirmez-vous la suppression de tous les acomptes affectés à la facture de vente ?";
				if (!ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No))
					bObtenirEnreg = false;
			}

			if (bObtenirEnreg)
			{
				ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

				// The delete is scoped by the invoice record number alone, so it removes all
				// deduction lines of that invoice in one statement.
				szRequeteSql = "DELETE FROM LigFactAcompte ";
				szRequeteSql = szRequeteSql + " Where lfcNoEnregFac = ";
				szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);
				ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRecondMissionArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
				strRecondMissionArg.strModifyFacture.bRechargerTableauLignesFactures = false;
				strRecondMissionArg.strModifyFacture.bRechargerTableauEcheancier = false;
                strRecondMissionArg.strModifyFacture.bRechargerTableauAnnexes = false;
                strRecondMissionArg.strModifyFacture.bRechargerTableauAcomptes = true;
            }
		}

        /// <summary>
        /// Fills the shared line from the chooser's result and writes it into row lRowIndexArg. The
        /// chosen deposit line number goes into both New and Old. The deducted amount and
        /// deduction-record fields keep whatever the shared line already held;
        /// bAddOneLineInDataGridPriberelWithStruOneLineLstAcomptes resets the line just before
        /// calling this.
        /// </summary>
        private void TransfertClsChoixAcompteVersStruOneLineAcompte(ref StruRecondMission strRecondMissionArg, ref ClsChoixAcompte clsChoixAcompteArg, int lRowIndexArg, bool bOpenCloseDatabaseArg)
        {
            strRecondMissionArg.strModifyFacture.strOneLineAcompte.vszNumeroPieceAcompte = clsChoixAcompteArg.gszFacNumeroPieceResFrm;
            strRecondMissionArg.strModifyFacture.strOneLineAcompte.vszLibelleAcompteLfa = clsChoixAcompteArg.gszLibelleAcompteResFrm;
            strRecondMissionArg.strModifyFacture.strOneLineAcompte.vDateAcompte = clsChoixAcompteArg.gvDateFacResFrm;
            strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlfTauxTVALfa = clsChoixAcompteArg.gvlfTauxTVAResFrm;
            strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlfMontantAcompteLfa = clsChoixAcompteArg.gvlfMontantAcompteResFrm;
            strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlfMontantAcompteDejaDeduitLfa = clsChoixAcompteArg.gvlfMontantAcompteDejaAffecteResFrm;
            strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlNoEnregLfaNew = clsChoixAcompteArg.gvlNoEnregLfaResFrm;
            strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlNoEnregLfaOld = clsChoixAcompteArg.gvlNoEnregLfaResFrm;
            TransfertStruOneLineAcomptesDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineAcompte, lRowIndexArg, bOpenCloseDatabaseArg);

        }

        /// <summary>
        /// Runs the chooser for an existing row and copies the choice into that row when validated.
        /// Returns the dialog's gbValiderResFrm flag.
        /// </summary>
        private bool bChoixAcompteLstAcomptesClickDroit(ref StruRecondMission strRecondMissionArg, int lRowIndexArg)
        {
            bool bChoixAcompteLstAcomptesClickDroit = false;
            ClsChoixAcompte clsChoixAcompte = new ClsChoixAcompte(ArgumentsDAO, ClassesDAO);

            if (bChoixAcompteLstAcomptes(ref strRecondMissionArg, ref clsChoixAcompte) == true)
            {
                TransfertClsChoixAcompteVersStruOneLineAcompte(ref strRecondMissionArg, ref clsChoixAcompte, lRowIndexArg, true);
            }

            bChoixAcompteLstAcomptesClickDroit = clsChoixAcompte.gbValiderResFrm;
            return bChoixAcompteLstAcomptesClickDroit;
        }

        /// <summary>
        /// Runs the deposit chooser only when bDroitModifAcomptesNewOnFacture allows new deposits;
        /// otherwise returns false without running it. Returns the dialog's validation flag, and
        /// the choice is left in clsChoixAcompteArg for the caller.
        /// </summary>
        private bool bChoixAcompteLstAcomptes(ref StruRecondMission strRecondMissionArg, ref ClsChoixAcompte clsChoixAcompteArg)
        {
            bool bChoixAcompteLstAcomptes = false;

            ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);

            if (ClassesDAO.Factures01.bDroitModifAcomptesNewOnFacture(ref strRecondMissionArg) == true)
            {
                // A local line is used for the scan, so the shared strOneLineAcompte keeps the row
                // the caller is working on.
                StruOneLineAcompte strOneLineAcompteTemp = new StruOneLineAcompte();
                string szListeNoEnregLfaTemp = "";
                int lRowIndexTemp;

                strOneLineAcompteTemp.Initialize();

                // Collects the deposit line numbers already in the grid and hands them to the
                // chooser, skipping rows whose number reads as zero. AjoutVirguleOrderByFrm runs
                // before each append to separate the entries. Example: rows holding 12, 0 and 34
                // give a list of 12 and 34. lNoEnregLigne is left on the last row.
                for (lRowIndexTemp = 0; lRowIndexTemp <= strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows.Count - 1; lRowIndexTemp++)
                {
                    strRecondMissionArg.strModifyFacture.lNoEnregLigne = lRowIndexTemp;
                    TransfertOneLineOnStruOneLineAcomptesDataGrid(ref strRecondMissionArg, ref strOneLineAcompteTemp, strRecondMissionArg.strModifyFacture.lNoEnregLigne);
                    if (ClassesDAO.CopyLibrary.lNullZero(strOneLineAcompteTemp.vlNoEnregLfaNew) != 0)
                    {
                        ClassesDAO.Library.AjoutVirguleOrderByFrm(ref szListeNoEnregLfaTemp);
                        szListeNoEnregLfaTemp = szListeNoEnregLfaTemp + ClassesDAO.Library.szRenvNbreSQLInteger(strOneLineAcompteTemp.vlNoEnregLfaNew, false);
                    }
                }

                // The chooser receives the entity, folder and invoice record numbers along with
                // the list, and LancerChoixAcompte runs it; its result fields are read only after
                // it returns.
                clsChoixAcompteArg.gvlNoEnregEntiteFrm = strRecondMissionArg.strTablesMission.strDosEntite.vlDosNoEnreg;
                clsChoixAcompteArg.gvlNoEnregDossierFrm = strRecondMissionArg.strTablesMission.strDosDossier.vlDosNoEnreg;
                clsChoixAcompteArg.gvlNoEnregFactureFrm = strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm;
                clsChoixAcompteArg.gszListeNoEnregLfaFrm = szListeNoEnregLfaTemp;
                clsChoixAcompteArg.LancerChoixAcompte();
                bChoixAcompteLstAcomptes = clsChoixAcompteArg.gbValiderResFrm;
            }
            else
            {
                bChoixAcompteLstAcomptes = false;
            }


            return bChoixAcompteLstAcomptes;
        }

        /// <summary>
        /// Right-click handler for the deposit grid; the row is read into the shared line before
        /// the checks. The chooser opens only when every condition holds.
        /// bDroitModifSomeDatasOnLigneFacture must allow edits and viFacVerrouillee must not be
        /// true. The row must have no deduction record yet (vlNoEnregLfc zero), and either its
        /// deposit line number or its deducted amount must be zero. Only the eight display columns
        /// listed react; any other column does nothing.
        /// </summary>
        public void AppelFenetresChoixForLstAcomptes01(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, int lColumnIndexArg, EnumEventOnCellDtg enumEventOnCellDtgArg, DataGridViewCellMouseEventArgs e)
        {
            bool bDroitModifSomeDatasOnLigneFactureTemp = false;

            bDroitModifSomeDatasOnLigneFactureTemp = ClassesDAO.Factures01.bDroitModifSomeDatasOnLigneFacture(ref strRecondMissionArg);

            TransfertOneLineOnStruOneLineAcomptesDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineAcompte, lRowIndexArg);

            if (bDroitModifSomeDatasOnLigneFactureTemp == true)
            {
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacVerrouillee) != true)
                {
                    if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlNoEnregLfc) == 0)
                    {
                        // Example: a row with a deposit line number but a zero deducted amount can
                        // still be re-chosen, while a row with both set cannot.
                        if ((ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlNoEnregLfaNew) == 0) || (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlfMontantAcompteDeduitNew) == 0))
                        {
                            switch (lColumnIndexArg)
                            {
                                case (int)ColoLfaCol.coloNumeroPieceAcompte:
                                    bChoixAcompteLstAcomptesClickDroit(ref strRecondMissionArg, lRowIndexArg);
                                    break;
                                case (int)ColoLfaCol.coloLibelleAcompteLfa:
                                    bChoixAcompteLstAcomptesClickDroit(ref strRecondMissionArg, lRowIndexArg);
                                    break;
                                case (int)ColoLfaCol.coloDateAcompte:
                                    bChoixAcompteLstAcomptesClickDroit(ref strRecondMissionArg, lRowIndexArg);
                                    break;
                                case (int)ColoLfaCol.coloTauxTVA:
                                    bChoixAcompteLstAcomptesClickDroit(ref strRecondMissionArg, lRowIndexArg);
                                    break;
                                case (int)ColoLfaCol.coloMontantAcompte:
                                    bChoixAcompteLstAcomptesClickDroit(ref strRecondMissionArg, lRowIndexArg);
                                    break;
                                case (int)ColoLfaCol.coloMontantAcompteDejaDeduit:
                                    bChoixAcompteLstAcomptesClickDroit(ref strRecondMissionArg, lRowIndexArg);
                                    break;
                                case (int)ColoLfaCol.coloMontantAcompteDeduitEnDeviseEtrangere:
                                    bChoixAcompteLstAcomptesClickDroit(ref strRecondMissionArg, lRowIndexArg);
                                    break;
                                case (int)ColoLfaCol.coloMontantAcompteDeduit:
                                    bChoixAcompteLstAcomptesClickDroit(ref strRecondMissionArg, lRowIndexArg);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the comment tooltip on the formatted cell: the code and the label on two lines, or a
        /// fixed message when the label is empty.
        /// </summary>
        public void dtgViewForLstAcomptes01CellFormatting(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, int lColumnIndexArg)
        {
            string szMessToolTip;

            ClassesDAO.Factures02.GetCurrentRowAndCurrentColumnModifyFacture(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.grdDataGridAcomptes);
            // Reads the row being formatted into the shared line, so strOneLineAcompte is
            // overwritten on each formatting event.
            TransfertOneLineOnStruOneLineAcomptesDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineAcompte, lRowIndexArg);

            // Only the label is tested: a row with a comment code but no label gets the fixed
            // message.
            if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strModifyFacture.strOneLineAcompte.vszLibelleCommentaireLfa) != "")
                szMessToolTip = strRecondMissionArg.strModifyFacture.strOneLineAcompte.vszCodeCommentaireLfa + "\r\n" + strRecondMissionArg.strModifyFacture.strOneLineAcompte.vszLibelleCommentaireLfa;
            else
                szMessToolTip = "Aucun commentaire n'a été affecté à cette ligne de facture";

            strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[lColumnIndexArg].ToolTipText = szMessToolTip;
        }

        /// <summary>
        /// Runs after a cell of the deposit grid is validated. The row is read again, and when its
        /// deducted amount differs from the baseline, only an edit in coloMontantAcompteDeduit
        /// leads to a save, with dialogs on. Example: changing the deducted amount from 100 to 80
        /// saves. An unchanged line, or any column outside the switch, leaves bValiderCells false.
        /// </summary>
        public void dtgViewForLstAcomptesCellValidated01(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, int lColumnIndexArg)
        {
            bool bValiderCells;
            bool bLigneModifiee;

            bLigneModifiee = true;
            bValiderCells = false;
            TransfertOneLineOnStruOneLineAcomptesDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineAcompte, lRowIndexArg);

            if (bLigneModifieeForLstAcomptesDataGrid(ref strRecondMissionArg.strModifyFacture.strOneLineAcompte) != true)
            {
                bLigneModifiee = false;
            }

            if (bLigneModifiee == true)
            {
                switch (lColumnIndexArg)
                {
                    case (int)ColoLfaCol.coloNumeroPieceAcompte:
                        bValiderCells = false;
                        break;
                    case (int)ColoLfaCol.coloLibelleAcompteLfa:
                        bValiderCells = false;
                        break;
                    case (int)ColoLfaCol.coloDateAcompte:
                        bValiderCells = false;
                        break;
                    case (int)ColoLfaCol.coloTauxTVA:
                        bValiderCells = false;
                        break;
                    case (int)ColoLfaCol.coloMontantAcompte:
                        bValiderCells = false;
                        break;
                    case (int)ColoLfaCol.coloMontantAcompteDejaDeduit:
                        bValiderCells = false;
                        break;
                    case (int)ColoLfaCol.coloMontantAcompteDeduit:
                        bValiderCells = true;
                        break;
                }
            }

            if (bValiderCells == true)
            {
                bTesterOneLineForForLstAcomptes(ref strRecondMissionArg, lRowIndexArg, true);
            }
        }

        /// <summary>
        /// Adds a deposit line chosen by the user and returns whether it was added. When the grid
        /// has rows, the current row is saved first, and a failed save stops here with false. The
        /// chooser must then be validated. A new row is appended, filled from the choice, passed to
        /// bTesterOneLineForForLstAcomptes when it has a deposit line number, and made current on
        /// the deducted-amount cell.
        /// </summary>
        public bool bAddOneLineInDataGridPriberelWithStruOneLineLstAcomptes(ref StruRecondMission strRecondMissionArg)
        {
            int lRowIndex;
            bool bOky;
            StruOneLineAcompte strOneLineAcompteTemp = new StruOneLineAcompte();

            ClsChoixAcompte clsChoixAcompteTemp = new ClsChoixAcompte(ArgumentsDAO, ClassesDAO);

            strOneLineAcompteTemp.Initialize();

            if (strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows.Count > 0)
            {
                // CurrentRow is taken as the row to check before a new one is added.
                lRowIndex = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.CurrentRow.Index;
                TransfertOneLineOnStruOneLineAcomptesDataGrid(ref strRecondMissionArg, ref strOneLineAcompteTemp, lRowIndex);
                bOky = bTesterOneLineForForLstAcomptes(ref strRecondMissionArg, strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.CurrentRow.Index, true);
            }
            else
            {
                bOky = true;
            }


            if (bOky == true)
            {
                bOky = bChoixAcompteLstAcomptes(ref strRecondMissionArg, ref clsChoixAcompteTemp);
            }

            if (bOky == true)
            {
                // The shared line is reset and promoted before the chooser data is copied. Fields
                // the chooser does not supply, such as the deducted amount and deduction record,
                // therefore start from their initial values with matching baselines.
                strRecondMissionArg.strModifyFacture.strOneLineAcompte.Initialize();
                strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows.Add();
                // GetLastRow with DataGridViewElementStates.None applies no state filter, so it
                // returns the index of the row just appended.
                lRowIndex = strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows.GetLastRow(DataGridViewElementStates.None);
                SetNewValuesToOldValuesOnStruOneLineAcomptes(ref strRecondMissionArg.strModifyFacture.strOneLineAcompte);
                TransfertClsChoixAcompteVersStruOneLineAcompte(ref strRecondMissionArg, ref clsChoixAcompteTemp, lRowIndex, true);
                if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlNoEnregLfaNew) != 0)
                {
                    // Called without dialogs, and its return value is not used here, so a failure
                    // shows only as the row's cleared amounts.
                    bTesterOneLineForForLstAcomptes(ref strRecondMissionArg, lRowIndex, false);
                }


                DataGridView01.SetCurrentRowAndCurrentCell(ref strRecondMissionArg.strModifyFacture.grdDataGridAcomptes, lRowIndex, (int)ColoLfaCol.coloMontantAcompteDeduit, true);
            }

            return bOky;
        }

        /// <summary>
        /// Deletes the deduction record of the current row after confirmation (default button Yes).
        /// It then removes the row from the grid and asks the caller to reload the deposit grid.
        /// Nothing happens when there is no current row.
        /// </summary>
        public void SuppressionLigForFactureWithStruOneLineLstAcomptes(ref StruRecondMission strRecondMissionArg)
        {
            string szMessage, szRequeteSql;
            bool bObtenirPriberel = true;


            if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.CurrentRow) == false)
            {
                TransfertOneLineOnStruOneLineAcomptesDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineAcompte, strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.CurrentRow.Index);

                szMessage = "Confirmez-vous la suppression de cette ligne ?";

                if (!ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
                    bObtenirPriberel = false;

                if (bObtenirPriberel)
                {
                    ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                    szRequeteSql = "DELETE FROM LigFactAcompte ";
                    szRequeteSql = szRequeteSql + " Where lfcNoEnreg = ";
                    // The delete is keyed by the row's vlNoEnregLfc, read from its hidden column
                    // just above.
                    szRequeteSql = szRequeteSql + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.strOneLineAcompte.vlNoEnregLfc, false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strRecondMissionArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);

                    // Same reload flags as the delete-all path: only the deposit grid is marked
                    // for reloading.
                    strRecondMissionArg.strModifyFacture.bRechargerTableauLignesFactures = false;
                    strRecondMissionArg.strModifyFacture.bRechargerTableauEcheancier = false;
                    strRecondMissionArg.strModifyFacture.bRechargerTableauAnnexes = false;
                    strRecondMissionArg.strModifyFacture.bRechargerTableauAcomptes = true;

                    strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows.RemoveAt(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.CurrentRow.Index);
                }
            }
        }

        /// <summary>
        /// Makes the current values the new baseline for change detection. It is called after a
        /// save attempt and when a line is created, so bLigneModifieeForLstAcomptesDataGrid then
        /// reports no change.
        /// </summary>
        private void SetNewValuesToOldValuesOnStruOneLineAcomptes(ref StruOneLineAcompte strOneLineAcompteArg)
        {
            strOneLineAcompteArg.vlfMontantAcompteDeduitOld = strOneLineAcompteArg.vlfMontantAcompteDeduitNew;
            strOneLineAcompteArg.vlNoEnregLfaOld = strOneLineAcompteArg.vlNoEnregLfaNew;
            strOneLineAcompteArg.vszGuidLfaOld = strOneLineAcompteArg.vszGuidLfaNew;

        }

        /// <summary>
        /// Reverse of the method above: copies the baseline back into the New fields, dropping
        /// pending changes to the deducted amount, deposit line number and GUID.
        /// </summary>
        private void SetOldValuesToNewValuesOnStruOneLineAcomptes(ref StruOneLineAcompte strOneLineAcompteArg)
        {
            strOneLineAcompteArg.vlfMontantAcompteDeduitNew = strOneLineAcompteArg.vlfMontantAcompteDeduitOld;
            strOneLineAcompteArg.vlNoEnregLfaNew = strOneLineAcompteArg.vlNoEnregLfaOld;
            strOneLineAcompteArg.vszGuidLfaNew = strOneLineAcompteArg.vszGuidLfaOld;
        }

        /// <summary>
        /// Rebuilds the whole line from row lRowIndexArg and is the inverse of
        /// TransfertStruOneLineAcomptesDataGridOnOneLineDataGrid. The amount cells hold formatted
        /// text, so each goes through vszFormateNombreWithSeparateurDecimalWithObject before
        /// conversion. The hidden columns return the baseline amount, record numbers and GUIDs.
        /// </summary>
        private void TransfertOneLineOnStruOneLineAcomptesDataGrid(ref StruRecondMission strRecondMissionArg, ref StruOneLineAcompte strOneLineAcompteArg, int lRowIndexArg)
        {
            strOneLineAcompteArg.vszNumeroPieceAcompte = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloNumeroPieceAcompte].Value, true);
            strOneLineAcompteArg.vszLibelleAcompteLfa = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloLibelleAcompteLfa].Value, true);
            strOneLineAcompteArg.vDateAcompte = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloDateAcompte].Value);
            strOneLineAcompteArg.vlfTauxTVALfa = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloTauxTVA].Value), true, true);
            strOneLineAcompteArg.vlfMontantAcompteLfa = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloMontantAcompte].Value), true, true);
            strOneLineAcompteArg.vlfMontantAcompteDejaDeduitLfa = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloMontantAcompteDejaDeduit].Value), true, true);
            strOneLineAcompteArg.vlfMontantAcompteDeduitNew = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloMontantAcompteDeduit].Value), true, true);
            strOneLineAcompteArg.vlfMontantAcompteDeduitOld = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloMontantAcompeDeduitOld].Value), true, true);
            strOneLineAcompteArg.vlfMontantAcompteDeduitEnDeviseEtrangere = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloMontantAcompteDeduitEnDeviseEtrangere].Value), true, true);
            strOneLineAcompteArg.vszCodeCommentaireLfa = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloCodeCommentaireLfa].Value, true);
            strOneLineAcompteArg.vszLibelleCommentaireLfa = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloLibelleCommentaireLfa].Value, true);
            strOneLineAcompteArg.vlNoEnregLfc = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloAcomptesNoEnregLfc].Value), true);
            strOneLineAcompteArg.vszGuidLfc = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloAcomptesGuidLfc].Value, true);
            strOneLineAcompteArg.vlNoEnregLfaNew = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloAcomptesNoEnregLfaNew].Value), true);
            strOneLineAcompteArg.vlNoEnregLfaOld = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloAcomptesNoEnregLfaOld].Value), true);
            strOneLineAcompteArg.vszGuidLfaNew = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloAcomptesGuidLfaNew].Value, true);
            strOneLineAcompteArg.vszGuidLfaOld = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAcomptes.Rows[lRowIndexArg].Cells[(int)ColoLfaCol.coloAcomptesGuidLfaOld].Value, true);
        }

    }
}
