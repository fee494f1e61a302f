/*
 * Builds the invoice-line grid held in the record passed by reference, adding 66 columns by
 * position. The first block is visible and styled from the user's rights; the rest are hidden and
 * read-only. The constructor hands the same ArgumentsDAO and ClassesDAO to every helper it
 * creates, so they all share one context. The column setup asks ClassesDAO.Factures01 for the edit
 * rights, DataGridView01 for colours and back colours, and ClassesDAO.Library for a number format.
 * Each call wipes the grid's rows and columns first, so it can be run again whenever the rights or
 * the invoice state change.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Factures;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Others;
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;


namespace BillingDAO.Factures
{
    public partial class Factures02
    {
        /// <summary>
        /// Shared context object, stored as given and passed on to the helpers built in the
        /// constructor.
        /// </summary>
        ArgumentsDAO ArgumentsDAO
        { get; set; }
        /// <summary>
        /// Entry point to the other DAO classes; the column setup reaches Factures01 for rights
        /// checks and Library for display formats through it.
        /// </summary>
        ClassesDAO ClassesDAO
        { get; set; }

        private RazStructTables RazStructTables
        { get; set; }

        private ReecritAjoutEnreg01 ReecritAjoutEnreg01
        { get; set; }

        private DataGridView01 DataGridView01
        { get; set; }

        private Comptes01 Comptes01
        { get; set; }

        /// <summary>
        /// The helpers below are built once per instance and are never replaced, so a Factures02
        /// stays bound to the ArgumentsDAO and ClassesDAO it was constructed with.
        /// </summary>
        public Factures02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            // The properties must be set before Comptes01 is built, because that line reads the
            // ArgumentsDAO property and not the parameter.
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            this.RazStructTables = new RazStructTables();
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);

            // Uses the ArgumentsDAO property set above, which is the same object as
            // myArgumentsDAO, so Comptes01 shares the context of the other helpers.
            this.Comptes01 = new Comptes01(ArgumentsDAO, myClassesDAO);

        }

        #region "Méthodes privées."

        /// <summary>
        /// Clears grdDataGridLigFact and rebuilds all its columns in a fixed order. Rights set
        /// three flags: bReadOnly and colorColumn drive back colours, bIsColumnReadOnly drives cell
        /// editing, and bIsColumnVisible drives the VAT rate column. The record is passed by ref so
        /// the rights checks work on the caller's own copy of the struct and not on a copy.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForLstLigneFact(ref StruRecondMission strRecondMissionArg)
        {
            // One reusable handle: after each Add it is pointed at the new column by index, then
            // styled.
            DataGridViewColumn objColumn;
            bool bReadOnly, bIsColumnVisible, bIsColumnReadOnly;
            Color colorColumn;
            // Local colour set; only the colours copied into it by the call below are used for
            // back colours.
            StruColorGrid strColorGrid = new StruColorGrid();

            // Initialize runs before filling so any colour the filler does not set keeps its
            // initialised value and not a default struct value.
            strColorGrid.Initialize();
            //Renseigne les couleurs pour les grilles de données.
            DataGridView01.RensStruColorGridWithTableCollaborateurs(strRecondMissionArg.strArg, ref strColorGrid, true);

            // First rights case: full edit. Every column in the visible block becomes editable and
            // the shared colour is the editable-with-list colour.
            if (ClassesDAO.Factures01.bDroitModifDatasOneFacture(ref strRecondMissionArg, true) == true)
            {
                //Modif mode TTC ou HT sans droit particulier de modif. ou propriétaire de la facture
                bReadOnly = false;
                bIsColumnReadOnly = false;
                colorColumn = strColorGrid.colorZoneEditableForListeWithClickDroit;
            }
            else
            {
                // In both remaining cases cells stay read-only; the nested check only decides
                // whether right-click actions stay open, via bReadOnly and the colour.
                bIsColumnReadOnly = true;
                if (ClassesDAO.Factures01.bDroitModifSomeDatasOnLigneFacture(ref strRecondMissionArg) == true)
                {
                    //Mode HT avec droit de modification NON HT
                    bReadOnly = false;
                    // Example: with the partial right, bReadOnly is false and colorColumn is the
                    // right-click-only colour, so Type, Compte, Code section and Section are
                    // coloured for right-click although their cells cannot be typed in.
                    colorColumn = strColorGrid.colorZoneWithClickDroitSeul;
                }
                else
                {
                    //Consultation
                    bReadOnly = true;
                    // Consultation: Color.Empty with bReadOnly true is passed for the columns that
                    // use the shared colour.
                    colorColumn = Color.Empty;
                }
            }

            // bIsColumnVisible is used only for the Taux TVA column, where it sets ReadOnly and
            // the back colour, not Visible.
            if (bIsColumnReadOnly == false)
            {
                // With edit rights, the VAT rate stays read-only only when the invoice state is
                // exactly "H"; any other state, including an empty one, leaves it editable.
                if (strRecondMissionArg.strModifyFacture.strFac.vszFacEtat == "H")
                {
                    bIsColumnVisible = true;
                }
                else
                {
                    bIsColumnVisible = false;
                }
            }
            else
            {
                // Without edit rights the VAT rate is always read-only.
                bIsColumnVisible = true;
            }

            // Rows are cleared before columns, and both are cleared before any Add, so the first
            // added column lands at index 0. Every Columns[n] fetch below depends on this.
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows.Clear();
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Clear();
            // Single selection, no user row add or delete, no column reordering and no row
            // resizing keep the grid's row and column layout fixed, as set up here.
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.MultiSelect = false;
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.AllowUserToAddRows = false;
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.AllowUserToDeleteRows = false;
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.AllowUserToOrderColumns = false;
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.AllowUserToResizeRows = false;
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // The indexes used below must match the order of the Add calls. Inserting a column
            // anywhere shifts every later index, and each later fetch would then style the wrong
            // column.
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeCategorieNew", "Type");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[0];
            objColumn.Visible = true;
            objColumn.ReadOnly = bIsColumnReadOnly;
            // The shared colour and bReadOnly from the rights check are used here and again for
            // Compte, Code section and Section.
            DataGridView01.SetBackColorToColumnGrid(ref objColumn, colorColumn, bReadOnly);
            objColumn.Width = 55;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCommentaireNew", "Ct");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[1];
            objColumn.Visible = true;
            objColumn.ReadOnly = bIsColumnReadOnly;
            // The comment column always gets the right-click-only colour with false, whatever the
            // rights, so it is coloured even in consultation. Its cells still follow
            // bIsColumnReadOnly.
            DataGridView01.SetBackColorToColumnGrid(ref objColumn, strColorGrid.colorZoneWithClickDroitSeul, false);
            objColumn.Width = 80;
            objColumn.ToolTipText = "Clic droit pour modifier ou consulter le commentaire de la ligne de facture.";

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloLibelleMissionNew", "Mission");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[2];
            objColumn.Visible = true;
            objColumn.ReadOnly = bIsColumnReadOnly;
            // Mission and Mill. pass bIsColumnReadOnly as the flag, so they take the list colour
            // only when full edit rights were granted.
            DataGridView01.SetBackColorToColumnGrid(ref objColumn, strColorGrid.colorZoneEditableForListeWithClickDroit, bIsColumnReadOnly);
            objColumn.Width = 120;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeMillesimeNew", "Mill.");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[3];
            objColumn.Visible = true;
            objColumn.ReadOnly = bIsColumnReadOnly;
            DataGridView01.SetBackColorToColumnGrid(ref objColumn, strColorGrid.colorZoneEditableForListeWithClickDroit, bIsColumnReadOnly);
            objColumn.Width = 70;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloLibelleLigneFactureNew", "Libellé");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[4];
            objColumn.Visible = true;
            objColumn.ReadOnly = bIsColumnReadOnly;
            DataGridView01.SetBackColorToColumnGrid(ref objColumn, strColorGrid.colorZoneEditableWithClickDroit, bIsColumnReadOnly);
            objColumn.Width = 120;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloNombreNew", "Nombre");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[5];
            objColumn.Visible = true;
            objColumn.ReadOnly = bIsColumnReadOnly;
            // "0.00" always shows two decimals, for example 3 shows as 3.00.
            objColumn.DefaultCellStyle.Format = "0.00";
            // Nombre is the only visible column whose colour choice branches on bIsColumnReadOnly:
            // editable colour when editable, otherwise the right-click-only colour with false, so
            // it stays coloured in read-only modes.
            if (bIsColumnReadOnly == false)
            {
                DataGridView01.SetBackColorToColumnGrid(ref objColumn, strColorGrid.colorZoneEditableWithClickDroit, bIsColumnReadOnly);
            }
            else
            {
                DataGridView01.SetBackColorToColumnGrid(ref objColumn, strColorGrid.colorZoneWithClickDroitSeul, false);
            }

            objColumn.Width = 60;
            objColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloPrixUnitaireNew", "Taux");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[6];
            objColumn.Visible = true;
            objColumn.ReadOnly = bIsColumnReadOnly;
            // The rate format comes from ClassesDAO.Library rather than a fixed string, so the
            // rate display follows that shared setting.
            objColumn.DefaultCellStyle.Format = ClassesDAO.Library.szFormatDtgMonnaieMontantPourcentage();
            DataGridView01.SetBackColorToColumnGrid(ref objColumn, strColorGrid.colorZoneEditableSeule, bIsColumnReadOnly);
            objColumn.Width = 60;
            objColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloPrixTotalNew", "Montant");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[7];
            objColumn.Visible = true;
            objColumn.ReadOnly = bIsColumnReadOnly;
            // "c" is the standard currency format and follows the current culture's symbol and
            // decimals.
            objColumn.DefaultCellStyle.Format = "c";
            DataGridView01.SetBackColorToColumnGrid(ref objColumn, strColorGrid.colorZoneEditableSeule, bIsColumnReadOnly);
            objColumn.Width = 70;
            objColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloMontantEnDeviseNew", "Montant en devise");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[8];
            // Shown only when the invoice is entered in a foreign currency, and always read-only.
            // Its back colour still follows bIsColumnReadOnly.
            objColumn.Visible = strRecondMissionArg.strModifyFacture.bFactureSaisieDeviseEtrangere;
            objColumn.ReadOnly = true;
            // The format is "0." followed by one optional digit per decimal. For example, 3
            // decimals give "0.###" and 12.5 shows as 12.5. With 0 decimals the format is "0.". A
            // negative count would make the string constructor throw ArgumentOutOfRangeException.
            objColumn.DefaultCellStyle.Format = "0." + new string('#', GetNbreDecimalesDeviseEtrangereFromStruRecondMission(ref strRecondMissionArg, true));
            DataGridView01.SetBackColorToColumnGrid(ref objColumn, strColorGrid.colorZoneEditableSeule, bIsColumnReadOnly);
            objColumn.Width = 70;
            objColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloMontantTVA", "Taux TVA");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[9];
            objColumn.Visible = true;
            // Example: full rights and state "H" make bIsColumnVisible true, so the VAT rate is
            // read-only. Full rights and any other state make it editable. No edit rights always
            // give read-only.
            objColumn.ReadOnly = bIsColumnVisible;
            // "0.##" drops trailing zeros, so 20 shows as 20 and 5.5 as 5.5.
            objColumn.DefaultCellStyle.Format = "0.##";
            objColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridView01.SetBackColorToColumnGrid(ref objColumn, strColorGrid.colorZoneEditableSeule, bIsColumnVisible);
            objColumn.Width = 60;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeCompteNew", "Compte");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[10];
            objColumn.Visible = true;
            objColumn.ReadOnly = bIsColumnReadOnly;
            // Compte, Code section and Section share the colour chosen by the rights check rather
            // than a fixed colour.
            DataGridView01.SetBackColorToColumnGrid(ref objColumn, colorColumn, bReadOnly);
            objColumn.Width = 60;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeSectionAnalytiqueNew", "Code section");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[11];
            // Visibility comes from the record's bColumnCodeSectAnaVisible flag; the column still
            // exists when hidden, so later indexes do not move.
            objColumn.Visible = strRecondMissionArg.strModifyFacture.bColumnCodeSectAnaVisible;
            objColumn.ReadOnly = bIsColumnReadOnly;
            DataGridView01.SetBackColorToColumnGrid(ref objColumn, colorColumn, bReadOnly);
            objColumn.Width = 60;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloLibelleSectionAnalytiqueNew", "Section");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[12];
            objColumn.Visible = true;
            objColumn.ReadOnly = bIsColumnReadOnly;
            DataGridView01.SetBackColorToColumnGrid(ref objColumn, colorColumn, bReadOnly);
            objColumn.Width = 60;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloNumeroOrdreNew", "No ordre");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[13];
            objColumn.Visible = true;
            objColumn.ReadOnly = bIsColumnReadOnly;
            // "F0" shows whole numbers with no decimals. Column sorting is turned off here and for
            // Rang, so rows keep the order in which they were loaded.
            objColumn.DefaultCellStyle.Format = "F0";
            DataGridView01.SetBackColorToColumnGrid(ref objColumn, strColorGrid.colorZoneEditableSeule, bIsColumnReadOnly);
            objColumn.Width = 50;
            objColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeStatistiqueNew", "Code statistique");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[14];
            objColumn.Visible = true;
            objColumn.ReadOnly = bIsColumnReadOnly;
            // Code statistique uses the editable-with-right-click colour, but only when the cells
            // are editable.
            DataGridView01.SetBackColorToColumnGrid(ref objColumn, strColorGrid.colorZoneEditableWithClickDroit, bIsColumnReadOnly);
            objColumn.Width = 60;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloRangNew", "Rang");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[15];
            objColumn.Visible = true;
            objColumn.ReadOnly = bIsColumnReadOnly;
            objColumn.DefaultCellStyle.Format = "F0";
            DataGridView01.SetBackColorToColumnGrid(ref objColumn, strColorGrid.colorZoneEditableSeule, bIsColumnReadOnly);
            // Rang is the last visible column; every column from index 16 on is hidden and
            // read-only.
            objColumn.Width = 45;
            objColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            // From here the grid holds hidden data columns the user can neither see nor edit. Code
            // can still read and write their cells by name or index. Most come as New/Old pairs
            // matching the visible fields above.
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeCategorieOld", "CodeCategorieOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[16];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCommentaireOld", "CommentaireOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[17];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloLibelleMissionOld", "LibelleMissionOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[18];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeMillesimeOld", "CodeMillesimeOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[19];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            // This one is named coloLibelleLigneOld, not coloLibelleLigneFactureOld, so it does
            // not mirror its visible partner's name. Lookups by name must use this exact text.
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloLibelleLigneOld", "LibelleLigneOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[20];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloFactNbreOld", "FactNbreOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[21];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloPrixUnitaireOld", "PrixUnitaireOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[22];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloPrixTotalOld", "PrixTotalOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[23];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloMontantEnDeviseOld", "MontantEnDeviseOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[24];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloTauxTVAOld", "TauxTVAOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[25];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeCompteOld", "CodeCompteOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[26];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeSectionAnalytiqueOld", "CodeSectionAnalytiqueOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[27];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloLibelleSectionAnalytiqueOld", "LibelleSectionAnalytiqueOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[28];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloNumeroOrdreOld", "NumeroOrdreOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[29];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeStatistiqueOld", "CodeStatistiqueOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[30];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloRangOld", "RangOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[31];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            // The group-billing and mission codes only exist as hidden New/Old pairs, with no
            // visible counterpart in the first block.
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeGroupeFacturationNew", "CodeGroupeFacturationNew");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[32];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeGroupeFacturationOld", "CodeGroupeFacturationOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[33];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeMissionNew", "CodeMissionNew");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[34];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeMissionOld", "CodeMissionOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[35];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            // Hidden per-row identifiers: a record number and a Guid value for the line, kept as
            // plain cell values.
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloNoEnregLfa", "NoEnregLfa");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[36];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloGuidLfa", "GuidLfa");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[37];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloNoEnregMisNew", "NoEnregMisNew");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[38];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloNoEnregMisOld", "NoEnregMisOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[39];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            // The Pcdt columns form a third value set beside New and Old for mission label,
            // vintage and mission record number, and below for account, section and category.
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloLibelleMissionPcdt", "LibelleMissionPcdt");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[40];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeMillesimePcdt", "CodeMillesimePcdt");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[41];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloNoEnregMisPcdt", "NoEnregMisPcdt");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[42];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloNoEnregGrpNew", "NoEnregGrpNew");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[43];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloNoEnregGrpOld", "NoEnregGrpOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[44];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloNoEnregMicNew", "NoEnregMicNew");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[45];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloNoEnregMicOld", "NoEnregMicOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[46];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloNoEnregMimNew", "NoEnregMimNew");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[47];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloNoEnregMimOld", "NoEnregMimOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[48];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            // Two New/Old pairs of number-and-Guid references, kept hidden beside the line's own
            // identifiers.
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloLfaNoEnregCofNew", "LfaNoEnregCofNew");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[49];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloLfaRefGuidCofNew", "LfaRefGuidCofNew");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[50];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloLfaNoEnregCofOld", "LfaNoEnregCofOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[51];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloLfaRefGuidCofOld", "LfaRefGuidCofOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[52];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            // The comment text lives in these hidden pairs; the visible Ct column only invites a
            // right-click to view or edit it.
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloLibelleCommentaireNew", "LibelleCommentaireNew");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[53];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloLibelleCommentaireOld", "LibelleCommentaireOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[54];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloNoEnregCafNew", "NoEnregCafNew");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[55];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloNoEnregCafOld", "NoEnregCafOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[56];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            // Pcdt values for account, analytic section code, section label and category.
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeComptePcdt", "CodeComptePcdt");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[57];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeSectionAnalytiquePcdt", "CodeSectionAnalytiquePcdt");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[58];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloLibelleSectionAnalytiquePcdt", "LibelleSectionAnalytiquePcdt");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[59];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloCodeCategoriePcdt", "CodeCategoriePcdt");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[60];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            // A single hidden column with no New/Old pair.
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloLfaGenerFactu", "LfaGenerFactu");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[61];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            // The due-date and payment-date pairs close the layout at indexes 62 to 65, so the
            // grid has 66 columns in all.
            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloDateEcheanceNew", "DateEcheanceNew");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[62];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloDateEcheanceOld", "DateEcheanceOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[63];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloDateReglementNew", "DateReglementNew");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[64];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;

            strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns.Add("coloDateReglementOld", "DateReglementOld");
            objColumn = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Columns[65];
            objColumn.Visible = false;
            objColumn.ReadOnly = true;
        }
        #endregion
    }
}
