/*
 * Loads the annex lines of one invoice into a grid on the invoice-modification window, and handles
 * the actions on that grid. ChargerTableauGeneriqueForLstAnnexes builds a fixed set of 24 columns
 * and runs one join query filtered on the invoice's record number. It copies each record into the
 * shared StruOneLineAnnexe buffer, then from the buffer into a new grid row, and finally sums the
 * amounts into a label. The tooltip, comment-dialog and total methods work the other way: they
 * read a grid row back into that same buffer by cell index before using it. All state travels in
 * the StruRecondMission passed by ref, so the column order, the record-to-buffer copy and both
 * buffer/grid copies must stay in step. Two further public methods delete every annex record of
 * the invoice after confirmation, then set a reload flag, and start a spreadsheet export of the
 * same records.
 */
using System;
using ADODB;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace  BillingDAO.Factures
{
    /// <summary>
    /// Holds no state of its own beyond the shared argument and class containers and a few helpers
    /// built from them. Every per-invoice value lives in the StruRecondMission struct that callers
    /// pass by ref.
    /// </summary>
    public class Factures04
    {
      #region definition Propriétés de classes
        /// <summary>
        /// Shared run-time arguments, passed through unchanged to the helpers, to the comment
        /// dialog and to the export helper.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gives access to the shared library classes (Factures01, Factures02, Library, LibraryBdd,
        /// CopyLibrary) that carry out the formatting, conversion, database and dialog work used
        /// throughout this class.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Grid helper used here to read the colour scheme and to colour the comment column.
        /// </summary>
        private BillingDAO.Libraries.DataGridView01 DataGridView01 { get; set; }
      #endregion definition Propriétés de classes
      #region Constructeurs de la classe
        /// <summary>
        /// Keeps the two containers it receives and builds each helper from those same two objects,
        /// so they all share one argument set.
        /// </summary>
        public Factures04( BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new BillingDAO.Libraries.DataGridView01(myArgumentsDAO, myClassesDAO);
        }
      #endregion Constructeurs de la classe
      #region "Gestion du tableau généraique forLstAnnexes"
      #region "Création des colonnes des tableaux de la fenêtre de lettrage"
        /// <summary>
        /// Rebuilds the annex grid from nothing: rows and columns are cleared, then 24 columns are
        /// added in a fixed order. Column N is later read and written as Cells[N] by the two
        /// transfer methods, so a column added, removed or moved here must be matched there.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForLstAnnexes(ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg )
        {
            DataGridViewColumn oColumn;
            BillingDAO.ConstantsTypes.StruColorGrid strColorGrid = new BillingDAO.ConstantsTypes.StruColorGrid();
            // Stays true throughout, so every column, visible or hidden, is read-only; the grid is
            // for display and right-click actions only.
            bool bReadOnlyColumn = true;

            // The colour struct is initialised and then filled from the collaborator table. Only
            // its right-click-zone colour is used below, on the comment column.
            strColorGrid.Initialize();
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strRecondMissionArg.strArg, ref strColorGrid, true );

            //Liste des annexes de la facture
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows.Clear();
            // Rows are cleared before the columns. A later Rows.Add therefore starts at index 0,
            // which the loader relies on when it writes row lIndiceLigne.
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Clear();
            // With single selection, no user-added or deleted rows and no column reordering, a row
            // index always matches the order the records were loaded in, and the fixed cell
            // indices stay valid.
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.MultiSelect = false;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.AllowUserToAddRows = false;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.AllowUserToDeleteRows = false;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.AllowUserToOrderColumns = false;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.AllowUserToResizeRows = false;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // Columns are fetched back by position right after each Add. That index, 0 here and up
            // to 23 below, is the cell index used everywhere else in the class.
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloCodeCategorieAnnexe", "Type annexe");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[0];
                oColumn.Visible = true;
                oColumn.ReadOnly = bReadOnlyColumn;
                oColumn.Width = 55;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloLibelleAnnexe", "Libellé annexe");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[1];
                oColumn.Visible = true;
                oColumn.ReadOnly = bReadOnlyColumn;
                oColumn.Width = 120;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloMontantHTAnnexe", "Montant HT annexe");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[2];
                oColumn.Visible = true;
                oColumn.ReadOnly = true;
                oColumn.DefaultCellStyle.Format = "c";
                oColumn.Width = 70;
                oColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloMontantHTAnnexeEnDevise", "Mt HT annexe en devise");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[3];
                // The foreign-currency amount column is shown only when the invoice is entered in
                // a foreign currency. The cell is still filled and read back when hidden.
                oColumn.Visible = strRecondMissionArg.strModifyFacture.bFactureSaisieDeviseEtrangere;
                oColumn.ReadOnly = true;
                // Builds a custom format of "0." followed by one '#' (char code 35) per decimal of
                // the foreign currency. For example, 3 decimals gives "0.###", so 12.5 displays as
                // 12.5 and 12.125 as 12.125. True is passed here because no base is open during
                // column creation.
                oColumn.DefaultCellStyle.Format = "0." + new string(Convert.ToChar(35), ClassesDAO.Factures02.GetNbreDecimalesDeviseEtrangereFromStruRecondMission( ref strRecondMissionArg , true));
                oColumn.Width = 70;
                oColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                oColumn.ToolTipText = "Montant HT annexe\r\nen devise étrangère.";

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloDateFacture", "Date facture");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[4];
                oColumn.Visible = true;
                oColumn.ReadOnly = bReadOnlyColumn;
                oColumn.DefaultCellStyle.Format = "d";
                oColumn.Width = 70;
              
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloNumeroPieceFacture", "Numéro facture");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[5];
                oColumn.Visible = true;
                oColumn.ReadOnly = true;
                oColumn.Width = 120;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloCodeCategorieLigneFacture", "Type ligne fact.");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[6];
                oColumn.Visible = true;
                oColumn.ReadOnly = bReadOnlyColumn;
                oColumn.Width = 55;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloCommentaireLfa", "Ct");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[7];
                oColumn.Visible = true;
                oColumn.ReadOnly = bReadOnlyColumn;
                // The comment column gets the right-click colour, which marks it as the cell whose
                // right-click opens the comment dialog (see AppelFenetresChoixForLstAnnexes01 and
                // column index 7).
                DataGridView01.SetBackColorToColumnGrid(ref oColumn, strColorGrid.colorZoneWithClickDroitSeul, false);
                oColumn.Width = 80;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloLibelleMissionNew", "Mission ligne fact.");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[8];
                oColumn.Visible = true;
                oColumn.ReadOnly  = bReadOnlyColumn;
                oColumn.Width = 120;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloCodeMillesimeNew", "Mill. ligne fact.");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[9];
                oColumn.Visible = true;
                oColumn.ReadOnly = bReadOnlyColumn;
                oColumn.Width = 70;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloLibelleLigneFactureNew", "Libellé ligne fact.");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[10];
                oColumn.Visible = true;
                oColumn.ReadOnly = bReadOnlyColumn;
                oColumn.Width = 120;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloNombreNew", "Nombre");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[11];
                oColumn.Visible = true;
                oColumn.ReadOnly = bReadOnlyColumn;
                oColumn.DefaultCellStyle.Format = "0.00";
                oColumn.Width = 60;
                oColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloPrixUnitaireNew", "Taux");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[12];
                oColumn.Visible = true;
                oColumn.ReadOnly = bReadOnlyColumn;
                // The unit-price format comes from the library, so it can differ from the "c"
                // currency format used for the amount columns.
                oColumn.DefaultCellStyle.Format = ClassesDAO.Library.szRenvFormatDtgMonnaiePrixUnitaire();
                oColumn.Width = 60;
                oColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloPrixTotalNew", "Montant ligne fact.");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[13];
                oColumn.Visible = true;
                oColumn.ReadOnly = bReadOnlyColumn;
                oColumn.DefaultCellStyle.Format = "c";
                oColumn.Width = 70;
                oColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloTauxTVALfa", "Taux TVA ligne fact.");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[14];
                oColumn.Visible  = true;
                oColumn.ReadOnly = bReadOnlyColumn;
                oColumn.DefaultCellStyle.Format = "0.##";
                oColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                oColumn.Width = 60;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloCodeCompteNew", "Compte");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[15];
                oColumn.Visible = true;
                oColumn.ReadOnly = bReadOnlyColumn;
                oColumn.Width = 60;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloCodeSectionAnalytiqueNew", "Code section");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[16];
                // The analytic section code column follows a visibility flag set elsewhere on the
                // modify-invoice struct. The section label next to it is always shown.
                oColumn.Visible = strRecondMissionArg.strModifyFacture.bColumnCodeSectAnaVisible;
                oColumn.ReadOnly = bReadOnlyColumn;
                oColumn.Width = 60;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloLibelleSectionAnalytiqueNew", "Section");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[17];
                oColumn.Visible = true;
                oColumn.ReadOnly = bReadOnlyColumn;
                oColumn.Width = 60;
            
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloCodeStatistiqueNew", "Code statistique");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[18];
                oColumn.Visible = true;
                oColumn.ReadOnly = bReadOnlyColumn;
                oColumn.Width = 60;

            // Columns 19 to 22 are hidden keys: the annex record number and GUID, and the linked
            // comment's record number and GUID. They let a row be tied back to its database
            // records without showing them.
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloNoEnregFaa", "NoEnregFaa");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[19];
                oColumn.Visible = false;
                oColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloGuidFaa", "GuidFaa");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[20];
                oColumn.Visible = false;
                oColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloLfaNoEnregCofNew", "LfaNoEnregCofNew");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[21];
                oColumn.Visible = false;
                oColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloLfaRefGuidCofNew", "LfaRefGuidCofNew");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[22];
                oColumn.Visible = false;
                oColumn.ReadOnly = true;

            // Hidden column 23 carries the full comment text. The tooltip and the comment dialog
            // read it back through the line buffer.
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns.Add("coloLibelleCommentaireLigneFacture", "LibelleCommentaireLigneFacture");
              oColumn = strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Columns[23];
                oColumn.Visible = false;
                oColumn.ReadOnly = true;
        }
      #endregion "Création des colonnes des tableaux de la fenêtre de lettrage"

      #region "Calcul du prix de vente unitaire d'un devis sur Loyers de la grille forLstAnnexes"
        /// <summary>
        /// Derives the unit price from the line total and the quantity. For example, a total of 150
        /// with a quantity of 3 gives 50. A quantity that is null or 0 gives a null unit price
        /// instead of a division by zero, so the unit-price cell shows empty.
        /// </summary>
        private void CalcPrixVenteUnitaireLfa(ref BillingDAO.ConstantsTypes.StruOneLineAnnexe strOneLineAnnexeArg )
        {
            if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineAnnexeArg.vlfNbreLfa)!= 0)
            {
                strOneLineAnnexeArg.vlfPrixUnitaireLfa = ClassesDAO.CopyLibrary.lfNullZero(strOneLineAnnexeArg.vlfPrixTotalLfa) / ClassesDAO.CopyLibrary.lfNullZero(strOneLineAnnexeArg.vlfNbreLfa);
            }
            else
            {
                strOneLineAnnexeArg.vlfPrixUnitaireLfa = null;
            }
        }
      #endregion "Calcul du prix de vente unitaire d'un devis sur Loyers de la grille forLstAnnexes"

        #region "Transfert des variables EX-for the end"
        /// <summary>
        /// Copies the current record of rcdLfa into the line buffer, one field per grid column. The
        /// names cafCodeCategorieLfa and cafCodeCategorieFaa exist only as aliases in the select
        /// query, because CategorieFamille is joined twice; renaming either side breaks the other.
        /// The record must already be positioned on a row.
        /// </summary>
        private void TransfertOneEnregRcdOnStruOneLineAnnexe(ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg, ref BillingDAO.ConstantsTypes.StruOneLineAnnexe strOneLineAnnexeArg)
        {
            
            strOneLineAnnexeArg.vszCodeCategorieAnnexe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "cafCodeCategorieFaa");
            strOneLineAnnexeArg.vszLibelleAnnexe = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "faaLibelle");
            strOneLineAnnexeArg.vlfMontantHTAnnexe = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "faaMontantHT");
            strOneLineAnnexeArg.vlfMontantHTAnnexeEnDeviseEtrangere = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "faaMontantHTEnDeviseEtrangere");
            strOneLineAnnexeArg.vDateFacture = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "facDate");
            strOneLineAnnexeArg.vszNumeroPieceFacture = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "facNumeroPiece");
            strOneLineAnnexeArg.vszCodeCategorieLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "cafCodeCategorieLfa");
            strOneLineAnnexeArg.vszCodeCommentaireLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "cofCodeCommentaire");
            strOneLineAnnexeArg.vszLibelleMissionLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "micLibelleMission");
            strOneLineAnnexeArg.vszCodeMillesimeLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "misCodeMillesime");
            strOneLineAnnexeArg.vszLibelleLigneLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfaLibelle");
            strOneLineAnnexeArg.vlfNbreLfa = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfaNombre");
            // The unit price is not read from the record. It is computed from lfaMontant and
            // lfaNombre by the call at the end of this method.
            strOneLineAnnexeArg.vlfPrixTotalLfa = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfaMontant");

            strOneLineAnnexeArg.vlfTauxTVALfa = ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfaTauxTVA");
            strOneLineAnnexeArg.vszCodeCompteLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfaCompte");
            strOneLineAnnexeArg.vszCodeSectionAnalytiqueLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfaCodeSectionAnalytique");
            strOneLineAnnexeArg.vszLibelleSectionAnalytiqueLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "seaLibelleSection");
            strOneLineAnnexeArg.vszCodeStatistiqueLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfaCodeStatistique");
            strOneLineAnnexeArg.vlNoEnregFaa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "faaNoEnreg");
            strOneLineAnnexeArg.vszGuidFaa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "faaGuid");
            strOneLineAnnexeArg.vlNoEnregCof = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfaNoEnregCof");
            strOneLineAnnexeArg.vszGuidCof = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "lfaRefGuidCof");
            strOneLineAnnexeArg.vszLibelleCommentaireLfa = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRecondMissionArg.strModifyFacture.rcdLfa, "cofLibelleCommentaire");

            // Must run after quantity and total are set, since it reads both from the buffer.
            CalcPrixVenteUnitaireLfa(ref strOneLineAnnexeArg);
        }
      #endregion "Transfert des variables EX-for the end"

      #region "SELECT forLstQuittances  ===> Pour Chargement des enregistrements PorportionDevis"
        /// <summary>
        /// Builds the select for every annex record of the invoice held in vlNoEnregFacFrm. It
        /// starts from FactureAnnexe and uses only left joins, so an annex with no linked invoice
        /// line, mission, section or comment still yields a row, with nulls in those fields. The
        /// buffer copy turns those nulls into empty values.
        /// </summary>
        private string szRenvQryForTableauGeneriqueMissionLstAnnexes(ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg )
        {
            string szReadAllRcd;

            szReadAllRcd = "Select Lfa01.*, Mis01.*, Faa01.*, Caf01.cafCodeCategorie As cafCodeCategorieLfa, " ;
            szReadAllRcd = szReadAllRcd + "Caf02.cafCodeCategorie As cafCodeCategorieFaa, Fac01.facDate, Fac01.facNumeroPiece, ";
            szReadAllRcd = szReadAllRcd + "Sea01.seaLibelleSection, Cof01.* ";
            szReadAllRcd = szReadAllRcd +  " From FactureAnnexe As Faa01 ";
            // Caf02 gives the annex's own category and Caf01 (below) the invoice line's category.
            // The two are told apart by the As aliases in the select list.
            szReadAllRcd = szReadAllRcd +  " Left Join CategorieFamille As Caf02 On (Caf02.cafNoEnreg = Faa01.faaNoEnregCaf) " ;
            szReadAllRcd = szReadAllRcd +  " Left Join LignesFactures As Lfa01 On (Lfa01.lfaNoEnreg = Faa01.faaNoEnregLfa) " ;
            szReadAllRcd = szReadAllRcd +  " Left Join Factures As Fac01 On (Fac01.facNoEnreg = Lfa01.lfaNoEnregFac) ";
            szReadAllRcd = szReadAllRcd +  " Left Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Lfa01.lfaNoEnregCaf) ";
            szReadAllRcd = szReadAllRcd +  " Left Join viewMissions02 As Mis01 On (Lfa01.lfaNoEnregMis = Mis01.misNoEnreg) ";
            // The analytic section is matched on two keys, the dossier of the line's mission and
            // the line's section code. A line without a mission therefore gets no section label
            // even if it has a code.
            szReadAllRcd = szReadAllRcd +  " Left Join SectionsAnalytiques As Sea01 On "; 
            szReadAllRcd = szReadAllRcd +  "(Sea01.seaNoEnregDos = Mis01.grpNoEnregDos And Sea01.seaCodeSection = Lfa01.lfaCodeSectionAnalytique) ";
            szReadAllRcd = szReadAllRcd +  " Left Join CommentaireFacture As Cof01 On (Cof01.cofNoEnreg = Lfa01.lfaNoEnregCof) ";
            // The record number is inserted as a SQL integer literal by the library formatter, not
            // as a parameter.
            szReadAllRcd = szReadAllRcd +  " Where Faa01.faaNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);
            // Rows come out by invoice date first, then by the line ordering that Factures02
            // builds for the given aliases. This is the order in which rows appear in the grid.
            szReadAllRcd = szReadAllRcd + " Order By Fac01.facDate, " + ClassesDAO.Factures02.szRenvOrderByTableLignesFactures("Lfa01", "Caf01", false );

            return szReadAllRcd;
        }
      #endregion "SELECT forLstQuittances  ===> Pour Chargement des enregistrements PorportionDevis"
      #region "Transfert de la structure StruOneLineAnnexe sur le tableauGénérique"
        /// <summary>
        /// Reads grid row lRowIndexArg back into the line buffer, cell by cell, as the reverse of
        /// TransfertStruOneLineAnnexeDataGridOnOneLineDataGrid. Numeric cells hold display strings:
        /// they are normalised to the decimal separator and then parsed back to nullable doubles. A
        /// blank cell comes back as an empty value rather than an error.
        /// </summary>
        private void TransfertOneLineOnStruOneLineAnnexeDataGrid(ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg, ref BillingDAO.ConstantsTypes.StruOneLineAnnexe strOneLineAnnexeArg, int lRowIndexArg)
        {
            strOneLineAnnexeArg.vszCodeCategorieAnnexe = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[0].Value, true);
            strOneLineAnnexeArg.vszLibelleAnnexe = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[1].Value, true);            
            strOneLineAnnexeArg.vlfMontantHTAnnexe = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[2].Value), true, true);
            strOneLineAnnexeArg.vlfMontantHTAnnexeEnDeviseEtrangere = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[3].Value), true, true);

            // The date cell holds the string written by the loader and is parsed back into a date
            // value here.
            strOneLineAnnexeArg.vDateFacture = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[4].Value);

            strOneLineAnnexeArg.vszNumeroPieceFacture = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[5].Value, true);
            strOneLineAnnexeArg.vszCodeCategorieLfa = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[6].Value, true);
            strOneLineAnnexeArg.vszCodeCommentaireLfa = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[7].Value, true);
            strOneLineAnnexeArg.vszLibelleMissionLfa = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[8].Value, true);
            strOneLineAnnexeArg.vszCodeMillesimeLfa = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[9].Value, true);
            strOneLineAnnexeArg.vszLibelleLigneLfa = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[10].Value, true);
            strOneLineAnnexeArg.vlfNbreLfa = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[11].Value), true, true);
            // Unlike the database path, the unit price here is taken from the cell as displayed,
            // not recomputed from total and quantity.
            strOneLineAnnexeArg.vlfPrixUnitaireLfa = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[12].Value), true, true);
            strOneLineAnnexeArg.vlfPrixTotalLfa = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[13].Value), true, true);
            strOneLineAnnexeArg.vlfTauxTVALfa = ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[14].Value), true, true);
            strOneLineAnnexeArg.vszCodeCompteLfa = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[15].Value, true);
            strOneLineAnnexeArg.vszCodeSectionAnalytiqueLfa = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[16].Value, true);
            strOneLineAnnexeArg.vszLibelleSectionAnalytiqueLfa = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[17].Value, true);
            strOneLineAnnexeArg.vszCodeStatistiqueLfa = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[18].Value, true);
            // The hidden record-number cells (19 and 21) are parsed as integers through the same
            // separator normalisation as the amounts.
            strOneLineAnnexeArg.vlNoEnregFaa = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[19].Value), true);
            strOneLineAnnexeArg.vszGuidFaa = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[20].Value, true);
            strOneLineAnnexeArg.vlNoEnregCof = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[21].Value), true);
            strOneLineAnnexeArg.vszGuidCof = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[22].Value, true);
            strOneLineAnnexeArg.vszLibelleCommentaireLfa = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[23].Value, true);
        }
      #endregion "Transfert de la structure StruOneLineAnnexe sur le tableauGénérique"
      #region "Transfert de la structure StruOneLineAnnexe sur le TableauGénérique "
        /// <summary>
        /// Writes the line buffer into grid row lRowIndexArg, which must already exist. Amounts are
        /// stored as strings rounded to a fixed number of decimals, not as numbers.
        /// bOpenCloseDatabaseArg only reaches the foreign-currency decimal lookup; the loader
        /// passes false because it already has the base open at that point.
        /// </summary>
        private void TransfertStruOneLineAnnexeDataGridOnOneLineDataGrid(ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg, ref BillingDAO.ConstantsTypes.StruOneLineAnnexe strOneLineAnnexeArg, int lRowIndexArg, bool bOpenCloseDatabaseArg)
        {
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[0].Value = strOneLineAnnexeArg.vszCodeCategorieAnnexe;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[1].Value = strOneLineAnnexeArg.vszLibelleAnnexe;
            // Money amounts use the library's currency decimals. A null amount becomes an empty
            // cell through szNullVide, so that TransfertOneLineOnStruOneLineAnnexeDataGrid reads
            // it back as empty rather than zero.
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[2].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAnnexeArg.vlfMontantHTAnnexe, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[3].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAnnexeArg.vlfMontantHTAnnexeEnDeviseEtrangere, ClassesDAO.Factures02.GetNbreDecimalesDeviseEtrangereFromStruRecondMission(ref strRecondMissionArg, bOpenCloseDatabaseArg), true));
            // The date is written as a string from a library date formatter, which
            // TransfertOneLineOnStruOneLineAnnexeDataGrid later parses back.
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[4].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strOneLineAnnexeArg.vDateFacture);
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[5].Value = strOneLineAnnexeArg.vszNumeroPieceFacture;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[6].Value = strOneLineAnnexeArg.vszCodeCategorieLfa;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[7].Value = strOneLineAnnexeArg.vszCodeCommentaireLfa;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[8].Value = strOneLineAnnexeArg.vszLibelleMissionLfa;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[9].Value = strOneLineAnnexeArg.vszCodeMillesimeLfa;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[10].Value = strOneLineAnnexeArg.vszLibelleLigneLfa;
            // Quantity and the VAT rate on the next lines are fixed at 2 decimals. The unit price
            // uses its own decimal count from the library.
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[11].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAnnexeArg.vlfNbreLfa, 2, true));
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[12].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAnnexeArg.vlfPrixUnitaireLfa, ClassesDAO.Library.lRenvNbreDecimalesForMonnaiePrixUnitaire(), true));
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[13].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAnnexeArg.vlfPrixTotalLfa, ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[14].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(strOneLineAnnexeArg.vlfTauxTVALfa, 2, true));
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[15].Value = strOneLineAnnexeArg.vszCodeCompteLfa;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[16].Value = strOneLineAnnexeArg.vszCodeSectionAnalytiqueLfa;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[17].Value = strOneLineAnnexeArg.vszLibelleSectionAnalytiqueLfa;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[18].Value = strOneLineAnnexeArg.vszCodeStatistiqueLfa;
            // The record numbers go into the hidden cells as raw values, not formatted strings.
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[19].Value = strOneLineAnnexeArg.vlNoEnregFaa;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[20].Value = strOneLineAnnexeArg.vszGuidFaa;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[21].Value = strOneLineAnnexeArg.vlNoEnregCof;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[22].Value = strOneLineAnnexeArg.vszGuidCof;
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[23].Value = strOneLineAnnexeArg.vszLibelleCommentaireLfa;
        }
      #endregion "Transfert de la structure StruOneLineAnnexe sur le TableauGénérique"

      #region "Calcul et Affichage de la somme en colonne 7 des montants forLstAnnexes"
        /// <summary>
        /// Totals the pre-tax annex amounts over all grid rows, read from cell 2 of each row, and
        /// shows the result in the total label. For example, rows of 100.00, empty and 25.50 give
        /// 125.50, since an empty amount counts as zero. An empty grid skips the loop and shows the
        /// formatting of 0.
        /// </summary>
        private void CalcAndAffMontantTotalInGridLstAnnexes(ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg )
        {
            double lfTotalDtgMtHTAnnexe = 0;

            for (int i = 0; i <= strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows.Count -1; i++)
            {
                // Each row is loaded through the shared buffer and lNoEnregLigne, so after the
                // loop both hold the last row's values, not the row the user selected.
                strRecondMissionArg.strModifyFacture.lNoEnregLigne = i;
                TransfertOneLineOnStruOneLineAnnexeDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineAnnexe, strRecondMissionArg.strModifyFacture.lNoEnregLigne);
                lfTotalDtgMtHTAnnexe = lfTotalDtgMtHTAnnexe + ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineAnnexe.vlfMontantHTAnnexe);
            }
            
            // The sum goes through vlfNombreTo and is then fixed to the currency decimals before
            // display.
            strRecondMissionArg.strModifyFacture.lblTotalMontantHTAnnexes.Text = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithDouble(ClassesDAO.Library.vlfNombreTo(lfTotalDtgMtHTAnnexe), ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true) );
        }
      #endregion "Calcul et Affichage de la somme en colonne 7 des montants forLstAnnexes"
      #region "Affichage des tableaux forLstAnnexes"

        /// <summary>
        /// Entry point that fills the annex grid for the invoice in strModifyFacture. Steps: reload
        /// invoice data, rebuild columns (which also empties the grid), open the database, read the
        /// records, add one row per record, close the recordset and database, then recompute the
        /// total. The total runs last because it reads the rows back from the grid.
        /// </summary>
        public void ChargerTableauGeneriqueForLstAnnexes(ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg )
        {
            ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);

            CreeColonnesTableauGeneriqueForLstAnnexes(ref strRecondMissionArg);
            // The base must be open before the query runs. It stays open during the row loop,
            // which is why the row writer is called with false for its open/close flag.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            string szReadAllRcd = szRenvQryForTableauGeneriqueMissionLstAnnexes(ref strRecondMissionArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRecondMissionArg.strModifyFacture.rcdLfa, szReadAllRcd, strRecondMissionArg.strArg);

            // When RecordCount is not positive the loop is skipped and the grid stays empty. ADO
            // reports -1 when it cannot count the rows, and that case skips the loop too. The
            // recordset and base are still closed below.
            if (strRecondMissionArg.strModifyFacture.rcdLfa.RecordCount > 0)
            {
                strRecondMissionArg.strModifyFacture.rcdLfa.MoveFirst();
                bool bEOF = false;
                // lIndiceLigne tracks the row just added by Rows.Add. It starts at 0 because
                // column creation cleared all rows.
                strRecondMissionArg.strModifyFacture.lIndiceLigne = 0;
                while (!bEOF)
                {
                    if (!strRecondMissionArg.strModifyFacture.rcdLfa.EOF)
                    {
                        strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows.Add();
                        // The buffer is reset before each record so that no field from the
                        // previous record can carry over.
                        strRecondMissionArg.strModifyFacture.strOneLineAnnexe.Initialize();
                        TransfertOneEnregRcdOnStruOneLineAnnexe(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineAnnexe);
                        TransfertStruOneLineAnnexeDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineAnnexe, strRecondMissionArg.strModifyFacture.lIndiceLigne, false);
                        strRecondMissionArg.strModifyFacture.rcdLfa.MoveNext();
                        strRecondMissionArg.strModifyFacture.lIndiceLigne = strRecondMissionArg.strModifyFacture.lIndiceLigne + 1;
                    }
                    else
                        bEOF = true;
                }

            }

            // Closing happens whether or not any record was read, and before the total is
            // computed, which only needs the grid.
            strRecondMissionArg.strModifyFacture.rcdLfa.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
            CalcAndAffMontantTotalInGridLstAnnexes(ref strRecondMissionArg);

        }
      #endregion "Affichage des tableaux forLstAnnexes"
      #endregion "Gestion du tableau général forLstAnnexes"
        #region "Gestion des fenêtres de choix de la fenêtre de modification de factures"
        /// <summary>
        /// Opens the comment dialog for the row currently held in the line buffer. The caller must
        /// fill that buffer from the clicked row first. The dialog gets the comment code and label,
        /// the dossier entity record number and a disabled-controls flag, so it only shows the
        /// comment and does not edit it.
        /// </summary>
        private void ChoixCommentaireLstAnnexes(ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg, int lRowIndexArg)
        {
      BillingDAO.Forms.FrmPriberelLettMiss04 FrmPriberelLettMiss04 = new BillingDAO.Forms.FrmPriberelLettMiss04(this.ArgumentsDAO, this.ClassesDAO);

      // Invoice data is reloaded before the dialog is set up; the dossier number passed on below
      // comes from the mission tables in the same struct.
      ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission( ref strRecondMissionArg, false, false );

      FrmPriberelLettMiss04.gEnumCommentairesFactVpdFrm = ConstantsTypes.EnumCommentairesFact.CommentaireLigneFactureAnnexe;
      FrmPriberelLettMiss04.gbControlsEnabledVpdFrm = false;
      FrmPriberelLettMiss04.gszLibelleCommentaireVpdFrm = strRecondMissionArg.strModifyFacture.strOneLineAnnexe.vszLibelleCommentaireLfa;
      FrmPriberelLettMiss04.gszCodeCommentaireVpdFrm = strRecondMissionArg.strModifyFacture.strOneLineAnnexe.vszCodeCommentaireLfa;
      FrmPriberelLettMiss04.gvlNoEnregDosEntiteVpdFrm = strRecondMissionArg.strTablesMission.strDosEntite.vlDosNoEnreg;
      // Shown modally, so this method returns only after the dialog closes.
      FrmPriberelLettMiss04.ShowDialog();
        }
        #endregion "Gestion des fenêtres de choix de la fenêtre de modification de factures"
        #region "Affectation des fenêtres de choix de la fenêtre de Recondution missions"
  /// <summary>
  /// Handles a mouse action on an annex cell. The clicked row is always loaded into the shared
  /// buffer first. Only column 7, the coloured comment column, opens the comment dialog, and only
  /// when the invoice's lock flag converts to false.
  /// </summary>
  public void AppelFenetresChoixForLstAnnexes01(ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg, int lRowIndexArg, int lColumnIndexArg, DataGridViewCellMouseEventArgs e)
  {
      TransfertOneLineOnStruOneLineAnnexeDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineAnnexe, lRowIndexArg);

      //On va vers le test sur COlonneCurrentCell
      if(lColumnIndexArg == 7)
      {
          if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacVerrouillee))
          {
              ChoixCommentaireLstAnnexes(ref strRecondMissionArg, lRowIndexArg);
          }
      }

  }
        #endregion "Affectation des fenêtres de choix de la fenêtre de Recondution missions"
        #region "Affichage des tooltiptext du datagrid forLstAnnexes"
        /// <summary>
        /// Sets the tooltip of the formatted cell (lRowIndexArg, lColumnIndexArg) from the comment
        /// of that row. Running this on every formatting event also rewrites the shared line
        /// buffer each time.
        /// </summary>
        public void dtgViewForLstAnnexes01CellFormatting(ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg, int lRowIndexArg, int lColumnIndexArg)
        {
            // Also updates the current row and column of the modify-invoice struct from the annex
            // grid before the row is read.
            ClassesDAO.Factures02.GetCurrentRowAndCurrentColumnModifyFacture(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.grdDataGridAnnexes);

            TransfertOneLineOnStruOneLineAnnexeDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineAnnexe, lRowIndexArg);

            string szTooltiptext;

            // A tooltip with the code and full label is built only when the label is non-empty.
            // For example, code "C1" and label "Remise" give "C1", a line break, then "Remise".
            // Otherwise a fixed "no comment" text is used.
            if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strModifyFacture.strOneLineAnnexe.vszLibelleCommentaireLfa) != "")
            {
                szTooltiptext = strRecondMissionArg.strModifyFacture.strOneLineAnnexe.vszCodeCommentaireLfa + "\r\n" + strRecondMissionArg.strModifyFacture.strOneLineAnnexe.vszLibelleCommentaireLfa;
            }
            else
            {
                szTooltiptext = "Aucun commentaire n'a été affecté à cette ligne de facture";
            }
            strRecondMissionArg.strModifyFacture.grdDataGridAnnexes.Rows[lRowIndexArg].Cells[lColumnIndexArg].ToolTipText = szTooltiptext;

        }
      #endregion "Affichage des tooltiptext du datagrid forLstAnnexes"

      #region "Suppression des enregistrements forLstAnnexes d'un dossier donné dans FactureAnnexe "

  /// <summary>
  /// Deletes every FactureAnnexe record of the invoice in vlNoEnregFacFrm in a single statement. It
  /// acts only when such records exist and the user confirms; the default button is No. When there
  /// is no annex it just shows a message. The grid itself is not touched here: the
  /// bRechargerTableauAnnexes flag tells the caller to reload it.
  /// </summary>
  public void SuppressionRazAllLinesLstAnnexesFacture(ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg )
  {
      string szMessDialog, sqlStatement;
      bool bPass = true;

      // The existence check runs before any dialog, so an invoice without an annex never reaches
      // the confirmation prompt.
      if (ClassesDAO.Factures01.bExisteEnregInFactureAnnexeWithStruRecondMission(ref strRecondMissionArg, true))
      {
          szMessDialog = "Confirmez-vous la suppression de l'annexe de la facture ?\r\n";
          szMessDialog += "Pour éditer l'annexe de cette facture, vous devrez repréparer la facture modifiée.";


          // bDialogMess returns false when the user declines, which sets bPass to false and
          // cancels the delete.
          if (!ClassesDAO.Library.bDialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.No))
          {
              bPass = false;
          }
      }
      else
      {
          szMessDialog = "Cette facture n'a pas d'annexe.";
          ClassesDAO.CopyLibrary.DialogMess(true, szMessDialog, "Sage Gestion Cabinet Experts");
          bPass = false;
      }

      if (bPass)
      {
          ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

          // The WHERE clause uses only the invoice record number, so every annex row of that
          // invoice is removed, whatever its line or category.
          sqlStatement = "DELETE FROM FactureAnnexe ";
          sqlStatement += " Where faaNoEnregFac = ";
          sqlStatement += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);
          ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sqlStatement, strRecondMissionArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

          ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);

          // The flag is set only after a delete actually ran; a cancelled or skipped delete leaves
          // it unchanged.
          strRecondMissionArg.strModifyFacture.bRechargerTableauAnnexes = true;
      }
  }
      #endregion "Suppression des enregistrements forLstAnnexes d'un dossier donné dans FactureAnnexe "

  #region "Lancer l'export Excel Recondition"
  /// <summary>
  /// Sets up a reset filter struct describing an export of the view viewFactureAnnexe501, limited
  /// to the current invoice, and passes it to the export helper. No field list or group-by is set,
  /// so the helper receives both as empty strings.
  /// </summary>
  public void LancerExportExcelAnnexeWithStruRecondMission(ref BillingDAO.ConstantsTypes.StruRecondMission strRecondMissionArg )
  {
      CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01 strFiltrePrcp01 = new CalneLia.BillingCore.ConstantsTypes.StruFiltrePrcp01();
      CalneLia.BillingCore.Database.AppliFiltrePrcp01 AppliFiltrePrcp01 = new CalneLia.BillingCore.Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);

      strFiltrePrcp01.Initialize();
      AppliFiltrePrcp01.RazStruFiltreFrmPrincip01(ref strFiltrePrcp01);

      string szExportXlsListeFieldsSql = "";
      string szExportXlsClauseWhereSql = " Where faaNoEnregFac = ";
      szExportXlsClauseWhereSql += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, false);
      // The output name is "FactureAnnexe_" followed by the invoice record number, for example
      // "FactureAnnexe_1234"; a null number gives "FactureAnnexe_0".
      string szExportXlsPathFileNameXls= "FactureAnnexe_" + System.Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm));

      strFiltrePrcp01.strFiltreExportXls.vszExportXlsListeFieldsSql = szExportXlsListeFieldsSql;
      strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseWhereSql = szExportXlsClauseWhereSql;
      strFiltrePrcp01.strFiltreExportXls.vszExportXlsClauseGroupBySql = "";
      strFiltrePrcp01.strFiltreExportXls.vszExportXlsTableNameSql = "viewFactureAnnexe501";
      strFiltrePrcp01.strFiltreExportXls.vszExportXlsPathFileNameXls = szExportXlsPathFileNameXls;

      BillingDAO.Others.AttacherTable01 AttacherTable01 = new BillingDAO.Others.AttacherTable01(ArgumentsDAO, ClassesDAO);

      // The export helper receives the shared arguments, the filled filter struct and true as its
      // last argument.
      AttacherTable01.LancerExportVersExcelDAOWithStruFiltrePrcp01( strRecondMissionArg.strArg , strFiltrePrcp01, true);     
  }
  #endregion "Lancer l'export Excel Recondition"


    }
}
