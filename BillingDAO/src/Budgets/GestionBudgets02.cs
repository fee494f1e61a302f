/*
 * Fills a WinForms DataGridView with one row per activity for a collaborator's displayed month,
 * then reads those rows back to drive per-row actions. Loading runs executeProcStockeeTba01 and
 * reads TempBudgAct01, filtered on the user id from strArg and on szCodeAppliBua. At the first
 * record of each new mission number, that mission's TempBudgAct09 rows are inserted first. The
 * TempBudgAct01 rows that pass bListeDAjoutUneActiviteCouranteDetailleOrGlobale follow them. Every
 * row is written by one shared header method plus a TempBudgAct09 or a TempBudgAct01 variant, and
 * both depend on StruGridGenerForm.lIndiceLigne pointing at the row just added. The action loops
 * copy each row into strPlannCollPriberelArg.strOneLinePlannCollPriberel01 and branch on the
 * origin tag in column 39, opening the ADO base before the loop and closing it after.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Builds and reads the "affecter les temps" grid for one collaborator and one budget month,
    /// then runs the close, reopen and carry-over actions over its rows. Every cell is addressed by
    /// a fixed column index, so the column order built in
    /// CreeColonnesTableauGeneriqueForAffecterTempsPriberel01 is a contract shared by the fill, read and
    /// action methods below.
    /// </summary>
    public class GestionBudgets02
    {

        #region Déclarations des classes
        /// <summary>
        /// These properties are set once in the constructor. ArgumentsDAO is handed to
        /// FrmPriberelPlanning02 and FrmChoixCollabo01.
        /// ClickOnButtonInGridForAffecterTempsPriberel01ForForm assigns a member through this
        /// property, which C# only allows on a reference type, so a form built with this instance
        /// sees values written to it after the form was constructed.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        ClassesDAO ClassesDAO { get; set; }
        RazStructTables RazStructTables { get; set; }
        RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        DataGridView01 DataGridView01 { get; set; }

        #endregion

        #region Constructeur

        /// <summary>
        /// Both arguments are stored and passed unchanged to each helper created here. As a result,
        /// the helpers and every form this class opens share the same ArgumentsDAO and ClassesDAO
        /// instances.
        /// </summary>
        public GestionBudgets02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            // Déclaration des classes
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);


        }

        #endregion

        #region Méthodes d'affectaction des temps

        #region Méthodes liées au tableau générique

        /// <summary>
        /// Rebuilds the grid from nothing: rows and columns are cleared, then 43 columns are
        /// appended one by one. Each column's index is therefore its position in the sequence of
        /// Add calls below. Indices 0 to 9 are visible display columns, 10 is the action button,
        /// and 11 to 42 are hidden carriers. Adding, removing or moving a column shifts every later
        /// index used by the three fill methods, by
        /// TransfertOneLineOnStruPlannCollPriberel01DataGrid and, through column 39, by every
        /// action switch in this class.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForAffecterTempsPriberel01(ref StruGridGenerForm strGridGenerFormArg)
        {

            DataGridViewCheckBoxColumn colonnecheck = new DataGridViewCheckBoxColumn();
            DataGridViewButtonColumn colonneReglement = new DataGridViewButtonColumn();

            // Rows are cleared before columns so the grid is left fully empty and the next
            // Rows.Add yields index 0. ChargerTableauGeneriqueForAffecterTempsPriberel01ForForm
            // relies on this when it resets lIndiceLigne to 0.
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            strGridGenerFormArg.grdDataGrid.Columns.Clear();

            // Propriétés générales
            strGridGenerFormArg.grdDataGrid.MultiSelect = false;
            // With user-added rows turned off, the grid has no placeholder new row. Rows.Count
            // then equals the number of data rows, and the close, reopen and carry-over loops,
            // which run from 0 to Rows.Count - 1, never read an empty trailing row.
            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;
            strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // Type de budget
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelTypeBudget", "Budget");
            // Every visible data column is read-only, so the user cannot edit the values the
            // action methods read back. The only interactive cell in a row is the button in column
            // 10.
            strGridGenerFormArg.grdDataGrid.Columns[0].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[0].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[0].Width = 70;

            // Dossier
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelLibelleDossier", "Dossier");
            strGridGenerFormArg.grdDataGrid.Columns[1].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[1].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[1].Width = 110;

            // Mission
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelLibelleMission", "Mission");
            strGridGenerFormArg.grdDataGrid.Columns[2].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[2].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[2].Width = 110;

            // Millésime
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelMillesimeMillesime", "Millésime");
            strGridGenerFormArg.grdDataGrid.Columns[3].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[3].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[3].Width = 60;

            // Périodicité
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelLibellePeriodicite", "Périodicité");
            strGridGenerFormArg.grdDataGrid.Columns[4].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[4].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[4].Width = 100;

            // Libellé activité
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelLibelleActivite", "Activité");
            strGridGenerFormArg.grdDataGrid.Columns[5].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[5].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[5].Width = 110;

            // Libellé origine données
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelLibelleOrigineDonnee", "Origine");
            strGridGenerFormArg.grdDataGrid.Columns[6].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[6].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[6].Width = 100;

            // Nombre d'heures
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNombreHeures", "Nbre heures");
            strGridGenerFormArg.grdDataGrid.Columns[7].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[7].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[7].Width = 55;

            // Quantième
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelQuantieme", "Quantième");
            strGridGenerFormArg.grdDataGrid.Columns[8].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[8].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[8].Width = 70;

            // Date
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelDate", "Date");
            strGridGenerFormArg.grdDataGrid.Columns[9].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[9].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[9].Width = 70;

            // Colonne pour les boutons
            colonneReglement = new DataGridViewButtonColumn();
            colonneReglement.HeaderText = "Action";
            colonneReglement.Name = "coloPriberelAffecterInformations";
            // UseColumnTextForButtonValue makes every button display the column Text "..."
            // whatever the cell holds. For that reason no fill method writes column 10, and
            // TransfertOneLineOnStruPlannCollPriberel01DataGrid skips it.
            colonneReglement.UseColumnTextForButtonValue = true;
            colonneReglement.FlatStyle = FlatStyle.System;
            colonneReglement.CellTemplate.Style.BackColor = Color.Honeydew;
            colonneReglement.Text = "...";
            strGridGenerFormArg.grdDataGrid.Columns.Add(colonneReglement);
            strGridGenerFormArg.grdDataGrid.Columns[10].Visible = true;
            // Column 10 is the one column left editable, so its button cells respond to clicks.
            // The row handled by a click is taken from lIndiceLigne, not from the grid's current
            // selection.
            strGridGenerFormArg.grdDataGrid.Columns[10].ReadOnly = false;
            strGridGenerFormArg.grdDataGrid.Columns[10].Width = 50;
            strGridGenerFormArg.grdDataGrid.Columns[10].ToolTipText = "Cliquer sur ce bouton pour affecter les temps au planning ou\r\n" +
                "pour clôturer / reporter les temps ou \r\n" +
                "pour obtenir des informations.";

            // CodeProduit
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCodeProduit", "CodeProduit");
            // Columns 11 to 42 are hidden but hold the record numbers, GUIDs and report details
            // that TransfertOneLineOnStruPlannCollPriberel01DataGrid reads back. They must stay in the
            // grid even though they are never shown.
            strGridGenerFormArg.grdDataGrid.Columns[11].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[11].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[11].Width = 70;

            // CodeDossier
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCodeDossier", "CodeDossier");
            strGridGenerFormArg.grdDataGrid.Columns[12].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[12].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[12].Width = 70;

            // NoEnregMis
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregMis", "NoEnregMis");
            // Columns 13 to 21 hold record numbers and 22 to 30 the matching RefGuid values, in
            // the same suffix order: Mis, Bua, Mbu, Tag, Pam, Anp, Bag, Tac, Prd. A record number
            // at index n therefore pairs with the RefGuid at n + 9; for example, NoEnregPam at 17
            // pairs with RefGuidPam at 26.
            strGridGenerFormArg.grdDataGrid.Columns[13].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[13].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[13].Width = 70;

            // NoEnregBua
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregBua", "NoEnregBua");
            // NoEnregBua and its RefGuid in column 23 are filled by both fill methods, from strTbm
            // in WithTbm and from strTba in WithTba.
            strGridGenerFormArg.grdDataGrid.Columns[14].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[14].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[14].Width = 70;

            // NoEnregMbu
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregMbu", "NoEnregMbu");
            strGridGenerFormArg.grdDataGrid.Columns[15].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[15].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[15].Width = 70;

            // NoEnregTag
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregTag", "NoEnregTag");
            // The Tag column (16 and 25) is written only by WithTba, as are Anp (18, 27) and Tac
            // (20, 29). Rows added by WithTbm leave these six cells unset.
            strGridGenerFormArg.grdDataGrid.Columns[16].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[16].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[16].Width = 70;

            // NoEnregPam
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregPam", "NoEnregPam");
            strGridGenerFormArg.grdDataGrid.Columns[17].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[17].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[17].Width = 70;

            // NoEnregAnp
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregAnp", "NoEnregAnp");
            strGridGenerFormArg.grdDataGrid.Columns[18].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[18].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[18].Width = 70;

            // NoEnregBag
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregBag", "NoEnregBag");
            strGridGenerFormArg.grdDataGrid.Columns[19].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[19].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[19].Width = 70;

            // NoEnregTac
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregTac", "NoEnregTac");
            strGridGenerFormArg.grdDataGrid.Columns[20].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[20].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[20].Width = 70;

            // NoEnregPrd
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelNoEnregPrd", "NoEnregPrd");
            // Prd (21 and 30) is filled by both fill methods, alongside the product code in hidden
            // column 11.
            strGridGenerFormArg.grdDataGrid.Columns[21].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[21].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[21].Width = 70;

            // RefGuidMis
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelRefGuidMis", "RefGuidMis");
            strGridGenerFormArg.grdDataGrid.Columns[22].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[22].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[22].Width = 70;

            // RefGuidBua
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelRefGuidBua", "RefGuidBua");
            strGridGenerFormArg.grdDataGrid.Columns[23].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[23].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[23].Width = 70;

            // RefGuidMbu
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelRefGuidMbu", "RefGuidMbu");
            strGridGenerFormArg.grdDataGrid.Columns[24].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[24].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[24].Width = 70;

            // RefGuidTag
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelRefGuidTag", "RefGuidTag");
            strGridGenerFormArg.grdDataGrid.Columns[25].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[25].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[25].Width = 70;

            // RefGuidPam
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelRefGuidPam", "RefGuidPam");
            strGridGenerFormArg.grdDataGrid.Columns[26].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[26].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[26].Width = 70;

            // RefGuidAnp
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelRefGuidAnp", "RefGuidAnp");
            strGridGenerFormArg.grdDataGrid.Columns[27].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[27].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[27].Width = 70;

            // RefGuidBag
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelRefGuidBag", "RefGuidBag");
            strGridGenerFormArg.grdDataGrid.Columns[28].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[28].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[28].Width = 70;

            // RefGuidTac
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelRefGuidTac", "RefGuidTac");
            strGridGenerFormArg.grdDataGrid.Columns[29].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[29].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[29].Width = 70;

            // RefGuidPrd
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelRefGuidPrd", "RefGuidPrd");
            strGridGenerFormArg.grdDataGrid.Columns[30].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[30].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[30].Width = 70;

            // TypeBudgetCode
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelTypeBudgetCode", "TypeBudgetCode");
            // Column 31 keeps the raw tbaTypeGestionBudgetMission code, while column 0 shows the
            // label szRenvLibelleModeGestionBudgetWithCode builds from the same code. The raw code
            // is what reaches FrmPriberelPlanning02 as gvszTypeBudgetCodeFrm.
            strGridGenerFormArg.grdDataGrid.Columns[31].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[31].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[31].Width = 70;

            // TbmPamEtat
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelTbmPamEtat", "TbmPamEtat");
            // Columns 32 to 38 carry the TempBudgAct09 state and carry-over details. Only rows
            // added by WithTbm fill them with values, and AfficheInformationActiviteReporteeDuMois
            // builds its message from columns 33 to 37.
            strGridGenerFormArg.grdDataGrid.Columns[32].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[32].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[32].Width = 70;

            // TbmPamCodeCollabo
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelTbmPamCodeCollabo", "TbmPamCodeCollabo");
            strGridGenerFormArg.grdDataGrid.Columns[33].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[33].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[33].Width = 70;

            // TbmPamLibelleCollabo
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelTbmPamLibelleCollabo", "TbmPamLibelleCollabo");
            strGridGenerFormArg.grdDataGrid.Columns[34].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[34].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[34].Width = 70;

            // TbmPamDateReport
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelTbmPamDateReport", "TbmPamDateReport");
            strGridGenerFormArg.grdDataGrid.Columns[35].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[35].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[35].Width = 70;

            // TbmPamCodeCollaboReport
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelTbmPamCodeCollaboReport", "TbmPamCodeCollaboReport");
            strGridGenerFormArg.grdDataGrid.Columns[36].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[36].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[36].Width = 70;

            // TbmPamLibelleCollaboReport
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelTbmPamLibelleCollaboReport", "TbmPamLibelleCollaboReport");
            strGridGenerFormArg.grdDataGrid.Columns[37].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[37].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[37].Width = 70;

            // TbmPamNoEnregPam
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelTbmPamNoEnregPam", "TbmPamNoEnregPam");
            strGridGenerFormArg.grdDataGrid.Columns[38].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[38].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[38].Width = 70;

            // TbaOrigData
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelTbaOrigData", "TbaOrigData");
            // Column 39 is the origin tag that every action dispatches on.
            // ClickOnButtonInGridForAffecterTempsPriberel01ForForm and the close, reopen and
            // carry-over loops all switch on its value once it is read back into vszTbaOrigData.
            strGridGenerFormArg.grdDataGrid.Columns[39].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[39].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[39].Width = 70;

            // CodeCollaboBua
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCodeCollaboBua", "CodeCollaboBua");
            // The collaborator code is stored on each row and read back into vszCodeCollaboBua.
            // ClickOnButtonInGridForAffecterTempsPriberel01ForForm passes szCodeCollaboBua from
            // the struct to the form, not this column.
            strGridGenerFormArg.grdDataGrid.Columns[40].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[40].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[40].Width = 70;

            // DateDebutBua
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelDateDebutBua", "DateDebutBua");
            // Columns 41 and 42 repeat the displayed month bounds on every row, so reading a
            // single row gives the full context. They are written with
            // szRenvoieDatePourExportCoala and parsed by vRenvoieDateWithStringWithObject, so
            // those two formats must stay compatible.
            strGridGenerFormArg.grdDataGrid.Columns[41].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[41].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[41].Width = 70;

            // DateFinBua
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelDateFinBua", "DateFinBua");
            strGridGenerFormArg.grdDataGrid.Columns[42].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[42].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[42].Width = 70;

        }

        /// <summary>
        /// Builds the SELECT over TempBudgAct01, limited to the user id from strArg and to
        /// szCodeAppliBua. Both values pass through szRenvChaineSQL before being appended. The
        /// ORDER BY groups rows by management type, dossier and mission number before origin and
        /// product, which lets ChargerTableauGeneriqueForAffecterTempsPriberel01ForForm spot a
        /// mission change by comparing consecutive tbaNoEnregMis values.
        /// </summary>
        private string szRenvQryForTableauGeneriqueForAffecterTempsPriberel01ForForm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {

            string szQuery;

            szQuery = "Select * From TempBudgAct01 ";
            szQuery += " Where tbaNoPoste = ";
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), false);
            szQuery += " And tbaCodeApplication = ";
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.szCodeAppliBua, false);
            // Changing this order changes both the on-screen row order and where TempBudgAct09
            // rows are inserted, because insertion happens on the first record of each run of
            // equal tbaNoEnregMis values.
            szQuery += " Order By tbaTypeGestionBudgetMission, tbaCodeDossier, tbaNoEnregMis, ";
            szQuery += " tbaOrigData, tbaCodeProduit, tbaNoEnregBag, tbaNoEnregPam";

            return szQuery;
        }

        /// <summary>
        /// Adds one empty row and fills the columns shared by both row kinds: the mission header
        /// from strTba, the origin tag and label from szOrigDataGrid and szLibelleOrigineDateGrid,
        /// and the month bounds. It writes at lIndiceLigne without checking, so lIndiceLigne must
        /// equal the index Rows.Add just produced, which is the row count before the call. It does
        /// not advance lIndiceLigne itself. Called alone, it would make the next row's header
        /// writes land on this row again.
        /// </summary>
        private void AddOneLineInGridForAffecterTempsPriberel01ForFormDatasEntete(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {

            // Rows.Add appends at the end of the grid. Once
            // CreeColonnesTableauGeneriqueForAffecterTempsPriberel01 has cleared the grid, the new
            // row's index equals the number of rows added since the reload.
            strGridGenerFormArg.grdDataGrid.Rows.Add();

            // Type mode gestion budget
            strGridGenerFormArg.grdDataGrid[0, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.Missions06.szRenvLibelleModeGestionBudgetWithCode(strPlannCollPriberelArg.strTba.vszTbaTypeGestionBudgetMission);

            // Nom de dossier
            strGridGenerFormArg.grdDataGrid[1, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vszTbaLibelleDossier;

            // Libelle mission
            strGridGenerFormArg.grdDataGrid[2, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vszTbaLibelleMission;

            // Millésime
            strGridGenerFormArg.grdDataGrid[3, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vszTbaCodeMillesime;

            // Origine donnée
            strGridGenerFormArg.grdDataGrid[6, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.szLibelleOrigineDateGrid;

            // TbaOrigData
            strGridGenerFormArg.grdDataGrid[39, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.szOrigDataGrid;

            // CodeCollaboBua
            strGridGenerFormArg.grdDataGrid[40, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.szCodeCollaboBua;

            // DateDebutBua
            strGridGenerFormArg.grdDataGrid[41, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberelArg.vDateDebutBua);

            // DateFinBua
            strGridGenerFormArg.grdDataGrid[42, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberelArg.vDateFinBua);

            // CodeDossier
            strGridGenerFormArg.grdDataGrid[12, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vszTbaCodeDossier;

            // NoEnregMis
            strGridGenerFormArg.grdDataGrid[13, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vlTbaNoEnregMis;

            // RefGuidMis
            strGridGenerFormArg.grdDataGrid[22, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vszTbaRefGuidMis;

            // TypeBudgetCode
            strGridGenerFormArg.grdDataGrid[31, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vszTbaTypeGestionBudgetMission;

        }

        /// <summary>
        /// Writes a row from the TempBudgAct09 record in strTbm on top of a header taken from
        /// strTba. The mission, dossier and millésime shown are therefore those of the current
        /// TempBudgAct01 record. Minutes come from vlTbmPamNombreMinutes and the date from
        /// vTbmPamDate. The state and carry-over columns 32 to 38 are filled, while the Tag, Anp
        /// and Tac columns stay unset.
        /// </summary>
        private void AddOneLineInGridForAffecterTempsPriberel01ForFormWithTbm(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {

            // The header call must come first because it performs Rows.Add. Every cell write below
            // targets the row it creates, addressed through the not yet advanced lIndiceLigne.
            AddOneLineInGridForAffecterTempsPriberel01ForFormDatasEntete(ref strGridGenerFormArg, ref strPlannCollPriberelArg);

            // Date de l'activité
            strGridGenerFormArg.grdDataGrid[9, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberelArg.strTbm.vTbmPamDate);

            // Nombre d'heures
            strGridGenerFormArg.grdDataGrid[7, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTbm.vlTbmPamNombreMinutes), true);

            // Libelle produit
            if (strPlannCollPriberelArg.strTbm.vszTbmTypeGestionBudgetMission == "PRIBEREL_DETAILLE")
                strGridGenerFormArg.grdDataGrid[5, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vszTbmLibelleProduit;
            else
                strGridGenerFormArg.grdDataGrid[5, strGridGenerFormArg.lIndiceLigne].Value = "Activité courante";

            // CodeProduit
            strGridGenerFormArg.grdDataGrid[11, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vszTbmCodeProduit;

            // NoEnregPrd
            strGridGenerFormArg.grdDataGrid[21, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vlTbmNoEnregPrd;

            // RefGuidPrd
            strGridGenerFormArg.grdDataGrid[30, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vszTbmRefGuidPrd;

            // Libelle périodicité
            strGridGenerFormArg.grdDataGrid[4, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vszTbmLibellePeriodicite;

            // NoEnregMbu
            strGridGenerFormArg.grdDataGrid[15, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vlTbmNoEnregMbu;

            // RefGuidMbu
            strGridGenerFormArg.grdDataGrid[24, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vszTbmRefGuidMbu;

            // NoEnregBua
            strGridGenerFormArg.grdDataGrid[14, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vlTbmNoEnregBua;

            // NoEnregPam
            strGridGenerFormArg.grdDataGrid[17, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vlTbmNoEnregPam;

            // NoEnregBag
            strGridGenerFormArg.grdDataGrid[19, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vlTbmNoEnregBag;

            // RefGuidBua
            strGridGenerFormArg.grdDataGrid[23, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vszTbmRefGuidBua;

            // RefGuidPam
            strGridGenerFormArg.grdDataGrid[26, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vszTbmRefGuidPam;

            // RefGuidBag
            strGridGenerFormArg.grdDataGrid[28, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vszTbmRefGuidBag;


            // Quantième
            strGridGenerFormArg.grdDataGrid[8, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vlTbmQuantiemeBua;

            // Infos affichées pour les activités reportées / clôturées les plans

            // TbmPamEtat
            strGridGenerFormArg.grdDataGrid[32, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vszTbmPamEtat;

            // TbmPamCodeCollabo
            strGridGenerFormArg.grdDataGrid[33, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vszTbmPamCodeCollabo;

            // TbmPamLibelleCollabo
            strGridGenerFormArg.grdDataGrid[34, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vszTbmPamLibelleCollabo;

            // TbmPamDateReport
            strGridGenerFormArg.grdDataGrid[35, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberelArg.strTbm.vTbmPamDateReport);

            // TbmPamCodeCollaboReport
            strGridGenerFormArg.grdDataGrid[36, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vszTbmPamCodeCollaboReport;

            // TbmPamLibelleCollaboReport
            strGridGenerFormArg.grdDataGrid[37, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vszTbmPamLibelleCollaboReport;

            // TbmPamNoEnregPam
            strGridGenerFormArg.grdDataGrid[38, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTbm.vlTbmPamNoEnregPam;


            // Advancing only after every cell is written keeps lIndiceLigne equal to Rows.Count.
            // That equality is the precondition for the next call to either fill method.
            strGridGenerFormArg.lIndiceLigne += 1;

        }

        /// <summary>
        /// Writes a row from the TempBudgAct01 record in strTba. Unlike WithTbm, it fills every
        /// record number and RefGuid column and takes the date from vTbaDatePourCumul. Minutes come
        /// from lMinutesAffichageGrid on the struct rather than from a strTba field, and the
        /// TempBudgAct09 columns 32 to 38 are set to null. Column 5 shows the product label only
        /// when the TempBudgAct01 management type is PRIBEREL_DETAILLE; WithTbm makes the same test
        /// on the TempBudgAct09 type.
        /// </summary>
        private void AddOneLineInGridForAffecterTempsPriberel01ForFormWithTba(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {

            // The header writes the origin tag and label that the caller set on the struct from
            // vszTbaOrigData just before this call. Those two fields must be set first or the row
            // inherits the previous row's values.
            AddOneLineInGridForAffecterTempsPriberel01ForFormDatasEntete(ref strGridGenerFormArg, ref strPlannCollPriberelArg);

            // Date dans TempBudgAct01.TbaDatePourCumul
            strGridGenerFormArg.grdDataGrid[9, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberelArg.strTba.vTbaDatePourCumul);

            // Nombre d'heures
            strGridGenerFormArg.grdDataGrid[7, strGridGenerFormArg.lIndiceLigne].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.lMinutesAffichageGrid), true);

            // Libelle périodicité
            strGridGenerFormArg.grdDataGrid[4, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vszTbaLibellePeriodicite;

            // NoEnregMbu
            strGridGenerFormArg.grdDataGrid[15, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vlTbaNoEnregMbu;

            // RefGuidMbu
            strGridGenerFormArg.grdDataGrid[24, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vszTbaRefGuidMbu;

            // Libelle produit
            if (strPlannCollPriberelArg.strTba.vszTbaTypeGestionBudgetMission == "PRIBEREL_DETAILLE")
                strGridGenerFormArg.grdDataGrid[5, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vszTbaLibelleProduit;
            else
                strGridGenerFormArg.grdDataGrid[5, strGridGenerFormArg.lIndiceLigne].Value = "Activité courante";

            // CodeProduit
            strGridGenerFormArg.grdDataGrid[11, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vszTbaCodeProduit;

            // NoEnregPrd
            strGridGenerFormArg.grdDataGrid[21, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vlTbaNoEnregPrd;

            // RefGuidPrd
            strGridGenerFormArg.grdDataGrid[30, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vszTbaRefGuidPrd;

            // NoEnregBua
            strGridGenerFormArg.grdDataGrid[14, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vlTbaNoEnregBua;

            // NoEnregTag
            strGridGenerFormArg.grdDataGrid[16, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vlTbaNoEnregTag;

            // NoEnregPam
            strGridGenerFormArg.grdDataGrid[17, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vlTbaNoEnregPam;

            // NoEnregAnp
            strGridGenerFormArg.grdDataGrid[18, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vlTbaNoEnregAnp;

            // NoEnregBag
            strGridGenerFormArg.grdDataGrid[19, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vlTbaNoEnregBag;

            // NoEnregTac
            strGridGenerFormArg.grdDataGrid[20, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vlTbaNoEnregTac;

            // RefGuidBua
            strGridGenerFormArg.grdDataGrid[23, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vszTbaRefGuidBua;

            // RefGuidTag
            strGridGenerFormArg.grdDataGrid[25, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vszTbaRefGuidTag;

            // RefGuidPam
            strGridGenerFormArg.grdDataGrid[26, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vszTbaRefGuidPam;

            // RefGuidAnp
            strGridGenerFormArg.grdDataGrid[27, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vszTbaRefGuidAnp;

            // RefGuidBag
            strGridGenerFormArg.grdDataGrid[28, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vszTbaRefGuidBag;

            // RefGuidTac
            strGridGenerFormArg.grdDataGrid[29, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vszTbaRefGuidTac;


            // Quantième
            strGridGenerFormArg.grdDataGrid[8, strGridGenerFormArg.lIndiceLigne].Value = strPlannCollPriberelArg.strTba.vlTbaQuantiemeBua;

            // Infos affichées pour les activités reportées / clôturées les plans

            // TbmPamEtat
            strGridGenerFormArg.grdDataGrid[32, strGridGenerFormArg.lIndiceLigne].Value = null;

            // TbmPamCodeCollabo
            strGridGenerFormArg.grdDataGrid[33, strGridGenerFormArg.lIndiceLigne].Value = null;

            // TbmPamLibelleCollabo
            strGridGenerFormArg.grdDataGrid[34, strGridGenerFormArg.lIndiceLigne].Value = null;

            // TbmPamDateReport
            strGridGenerFormArg.grdDataGrid[35, strGridGenerFormArg.lIndiceLigne].Value = null;

            // TbmPamCodeCollaboReport
            strGridGenerFormArg.grdDataGrid[36, strGridGenerFormArg.lIndiceLigne].Value = null;

            // TbmPamLibelleCollaboReport
            strGridGenerFormArg.grdDataGrid[37, strGridGenerFormArg.lIndiceLigne].Value = null;

            // TbmPamNoEnregPam
            strGridGenerFormArg.grdDataGrid[38, strGridGenerFormArg.lIndiceLigne].Value = null;


            // Example: a load that adds two TempBudgAct09 rows and then three TempBudgAct01 rows
            // ends with lIndiceLigne at 5 and grid rows 0 to 4.
            strGridGenerFormArg.lIndiceLigne += 1;

        }

        /// <summary>
        /// Appends every TempBudgAct09 row that matches the current TempBudgAct01 record's mission
        /// on user id, application, dossier, mission number and management type. The filter values
        /// are read from strTba, so strTba must already hold the current record. Each matching
        /// record is copied into strTbm, tagged according to tbmPamEtat and written through
        /// WithTbm, so lIndiceLigne must be aligned with the grid on entry.
        /// </summary>
        public void listeDAjoutActivitesReportClotGlobal(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {

            string szQuery;
            ADODB.Recordset rstTempo = new ADODB.RecordsetClass();


            szQuery = "Select * From TempBudgAct09 ";
            szQuery += " Where tbmNoPoste = ";
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm(), false);
            szQuery += " And tbmCodeApplication = ";
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.szCodeAppliBua, false);
            szQuery += " And tbmCodeDossier = ";
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strTba.vszTbaCodeDossier, false);
            szQuery += " And tbmNoEnregMis = ";
            szQuery += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strTba.vlTbaNoEnregMis, false);
            // IsNull means rows whose type column is NULL are compared through the substituted
            // value rather than being excluded by the equality test, as a plain NULL comparison
            // would do.
            szQuery += " And IsNull(tbmTypeGestionBudgetMission, '') = ";
            szQuery += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strTba.vszTbaTypeGestionBudgetMission, false);
            // Sorting tbmPamEtat descending puts 'R' rows before 'C' rows under the usual letter
            // ordering. Within each state, rows are ordered by product code.
            szQuery += " Order By tbmPamEtat DESC, tbmCodeProduit";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTempo, szQuery, strPlannCollPriberelArg.strArg);
            // When RecordCount is not positive, the loop is skipped and the recordset is only
            // closed, so a mission with no TempBudgAct09 rows adds nothing to the grid.
            if (rstTempo.RecordCount > 0)
            {
                ((ADODB._Recordset)rstTempo).MoveFirst();
                // The loop ends only when EOF is reached. Each pass reads one record and then
                // calls MoveNext, so every record is visited exactly once.
                bool exitflag = false;         // exit flag for Do...Loop.
                while (!exitflag)
                {
                    // Control exit flag in a nested structure:

                    if (!((ADODB._Recordset)rstTempo).EOF)
                    {
                        // strTbm is refreshed from the current record here. WithTbm reads only
                        // strTbm for its detail cells, so this copy must come before the add.
                        ClassesDAO.RensStructTables.RensStruTableTempBudgAct09(rstTempo, strPlannCollPriberelArg.strTbm);

                        // State 'C' gives origin PAM_DU_MOIS_CLOTURE and state 'R' gives
                        // PAM_DU_MOIS_REPORT. For any other state, szOrigDataGrid and
                        // szLibelleOrigineDateGrid keep whatever values they held before, whether
                        // from the previous record or from the caller.
                        switch (strPlannCollPriberelArg.strTbm.vszTbmPamEtat)
                        {
                            case "C":
                                strPlannCollPriberelArg.szOrigDataGrid = "PAM_DU_MOIS_CLOTURE";
                                strPlannCollPriberelArg.szLibelleOrigineDateGrid = "Activité clôturée";
                                break;
                            case "R":
                                strPlannCollPriberelArg.szOrigDataGrid = "PAM_DU_MOIS_REPORT";
                                strPlannCollPriberelArg.szLibelleOrigineDateGrid = "Activité reportée ->";
                                break;
                            default:
                                break;
                        }

                        // The tag chosen above becomes column 39. Later it decides whether the
                        // button opens FrmPriberelPlanning02 (PAM_DU_MOIS_CLOTURE) or only shows
                        // the carry-over message (PAM_DU_MOIS_REPORT), and the reopen loop acts
                        // only on PAM_DU_MOIS_CLOTURE.
                        AddOneLineInGridForAffecterTempsPriberel01ForFormWithTbm(ref strGridGenerFormArg, ref strPlannCollPriberelArg);

                        ((ADODB._Recordset)rstTempo).MoveNext();
                    }
                    else
                    {
                        exitflag = true;
                    }
                }
            }
            ((ADODB._Recordset)rstTempo).Close();

        }


        ///<summary>
        ///
        /// Fonction : ChargerTableauGeneriqueForAffecterTempsPriberel01ForForm
        /// Remplir le tableau générique pour le module affecter temps budget (script 1)
        /// On ouvre une base sql server et ADO
        /// Les objets doivent déjà être initialisés
        ///
        ///</summary>
        ///

        public void ChargerTableauGeneriqueForAffecterTempsPriberel01ForForm(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {

            // The steps run in a fixed order: rebuild the columns, open the ADO base, refresh
            // TempBudgAct01 through executeProcStockeeTba01, read it, then close the base. The
            // query therefore reads TempBudgAct01 only after the stored procedure has rewritten it
            // for the struct's month, and the procedure runs while the base is open.
            ADODB.Recordset rstTempo = new ADODB.RecordsetClass();

            // Colonnes spécifiques à ce tableau
            CreeColonnesTableauGeneriqueForAffecterTempsPriberel01(ref strGridGenerFormArg);

            // Ouvrir bases ADO CAgestion
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, 0, 0);

            // Execute proc stockée TBA
            // Dans la proc stockée : on supprime et on recrée les budgets sur le mois et le quantième
            ClassesDAO.BudgetsActivites00.executeProcStockeeTba01(ref strPlannCollPriberelArg);

            // This query provides both the row order on screen and the grouping by mission number
            // that the loop relies on.
            string szQuery = szRenvQryForTableauGeneriqueForAffecterTempsPriberel01ForForm(ref strPlannCollPriberelArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstTempo, szQuery, strPlannCollPriberelArg.strArg);
            // With no TempBudgAct01 rows, the grid keeps only its columns and lIndiceLigne is not
            // reset here. The recordset and the base are still closed below.
            if (rstTempo.RecordCount > 0)
            {
                ((ADODB._Recordset)rstTempo).MoveFirst();
                bool exitflag = false;         // exit flag for Do...Loop.
                // Holds the previous record's mission number. Comparing it with the current
                // record's number marks the start of each mission group.
                int? lNoEnregMisOld = null;
                // Row writes start at index 0, matching the grid that
                // CreeColonnesTableauGeneriqueForAffecterTempsPriberel01 has just emptied.
                strGridGenerFormArg.lIndiceLigne = 0;
                while (!exitflag)
                {
                    // Control exit flag in a nested structure:

                    if (!((ADODB._Recordset)rstTempo).EOF)
                    {
                        // The current record is copied into strTba first, because
                        // listeDAjoutActivitesReportClotGlobal and both fill methods read their
                        // values from strTba.
                        ClassesDAO.RensStructTables.RensStruTableTempBudgAct01(rstTempo, strPlannCollPriberelArg.strTba);

                        // Liste des budgets globaux
                        if (ClassesDAO.CopyLibrary.lNullZero(lNoEnregMisOld) != ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTba.vlTbaNoEnregMis))
                            listeDAjoutActivitesReportClotGlobal(ref strGridGenerFormArg, ref strPlannCollPriberelArg);


                        // This is updated after the group check, so a mission's TempBudgAct09 rows
                        // are inserted once per run of equal mission numbers. Example:
                        // tbaNoEnregMis values 12, 12, 15 trigger the insert on the first 12 and
                        // on 15 only. Since the insert also filters on management type, a mission
                        // that appears in two separate runs pulls a different TempBudgAct09
                        // selection for each run's type.
                        lNoEnregMisOld = strPlannCollPriberelArg.strTba.vlTbaNoEnregMis;

                        // Activités des budgets en cours qui ne sont pas reportées ni clos
                        // + activités on priberel détaillé qui n'existent pas sur les budgets (fictives)
                        if (strPlannCollPriberelArg.strTba.vszTbaOrigData != "PAM_DU_MOIS" && ClassesDAO.BudgetsActivites00.bListeDAjoutUneActiviteCouranteDetailleOrGlobale(ref strPlannCollPriberelArg) == true)
                        {
                            // Records with origin PAM_DU_MOIS never reach the grid from here. C#
                            // short-circuit evaluation means
                            // bListeDAjoutUneActiviteCouranteDetailleOrGlobale is not even called
                            // for them. Other records are added only when that call returns true,
                            // and the record's own origin becomes the column 39 tag.
                            strPlannCollPriberelArg.szOrigDataGrid = strPlannCollPriberelArg.strTba.vszTbaOrigData;
                            // Only PAM_SUR_LE_MOIS is labelled "Activité reportée". Every other
                            // origin that reaches this point, BUA included, is labelled "Budgets".
                            if (strPlannCollPriberelArg.strTba.vszTbaOrigData != "PAM_SUR_LE_MOIS")
                            { strPlannCollPriberelArg.szLibelleOrigineDateGrid = "Budgets"; }
                            else
                            { strPlannCollPriberelArg.szLibelleOrigineDateGrid = "Activité reportée"; }
                            // Example: a BUA record of mission 12, read after the two
                            // TempBudgAct09 rows inserted for mission 12, lands at index 2 just
                            // below them.
                            AddOneLineInGridForAffecterTempsPriberel01ForFormWithTba(ref strGridGenerFormArg, ref strPlannCollPriberelArg);
                        } // If bListeDAjoutUneActiviteCouranteDetailleOrGlobale...


                        ((ADODB._Recordset)rstTempo).MoveNext();
                    }
                    else
                    {
                        exitflag = true;
                    }
                }
            } // If rstTempo.RecordCount...
            ((ADODB._Recordset)rstTempo).Close();

            // This closes the base opened before the stored procedure. Every database call in the
            // loop above runs while it is open.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

        }

        /// <summary>
        /// Copies grid row lRowIndexArg into a StruOneLinePlannCollPriberel01, one field per column
        /// except button column 10, using the Library converter that matches how the fill methods
        /// wrote each cell. Column 7 is parsed from its hours-and-minutes text, so a row written
        /// from 150 minutes reads back as 150 only while the display format and this parser agree.
        /// Numeric ids pass through vszFormateNombreWithSeparateurDecimalWithObject, then
        /// vlRenvoieVariantIntegerWithString. lRowIndexArg must be between 0 and Rows.Count - 1,
        /// since the row indexer is not guarded here.
        /// </summary>
        public void TransfertOneLineOnStruPlannCollPriberel01DataGrid(ref StruGridGenerForm strGridGenerFormArg, ref StruOneLinePlannCollPriberel01 strOneLinePlannCollPriberel01Arg, int lRowIndexArg)
        {

            // Cellule Type Budget
            strOneLinePlannCollPriberel01Arg.vszTypeBudgetAff = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value, true);

            // Nom du dossier
            strOneLinePlannCollPriberel01Arg.vszNomDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value, true);

            // Libelle de la mission
            strOneLinePlannCollPriberel01Arg.vszLibelleMission = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value, true);

            // Millesime
            strOneLinePlannCollPriberel01Arg.vszMillesimeMission = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value, true);

            // Libelle Périodicité
            strOneLinePlannCollPriberel01Arg.vszLibellePeriodicite = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value, true);

            // Libelle Activité
            strOneLinePlannCollPriberel01Arg.vszLibelleActivite = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value, true);

            // Libelle origine données
            strOneLinePlannCollPriberel01Arg.vszLibelleOrigineDonnee = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value, true);

            // Nombre d'heures
            strOneLinePlannCollPriberel01Arg.vlNombreMinutes = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Value, false, true));

            // Quantième
            strOneLinePlannCollPriberel01Arg.vlQuantieme = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Value), true);

            // Date début budget
            strOneLinePlannCollPriberel01Arg.vDate = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[9].Value);

            // CodeProduit
            strOneLinePlannCollPriberel01Arg.vszCodeProduit = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[11].Value, true);

            // CodeDossier
            strOneLinePlannCollPriberel01Arg.vszCodeDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[12].Value, true);

            // NoEnregMis
            strOneLinePlannCollPriberel01Arg.vlNoEnregMis = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[13].Value), true);

            // NoEnregBua
            strOneLinePlannCollPriberel01Arg.vlNoEnregBua = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[14].Value), true);

            // NoEnregMbu
            strOneLinePlannCollPriberel01Arg.vlNoEnregMbu = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[15].Value), true);

            // NoEnregTag
            strOneLinePlannCollPriberel01Arg.vlNoEnregTag = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[16].Value), true);

            // NoEnregPam
            strOneLinePlannCollPriberel01Arg.vlNoEnregPam = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[17].Value), true);

            // NoEnregAnp
            strOneLinePlannCollPriberel01Arg.vlNoEnregAnp = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[18].Value), true);

            // NoEnregBag
            strOneLinePlannCollPriberel01Arg.vlNoEnregBag = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[19].Value), true);

            // NoEnregTac
            strOneLinePlannCollPriberel01Arg.vlNoEnregTac = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[20].Value), true);

            // NoEnregPrd
            strOneLinePlannCollPriberel01Arg.vlNoEnregPrd = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[21].Value), true);

            // RefGuidMis
            strOneLinePlannCollPriberel01Arg.vszRefGuidMis = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[22].Value, true);

            // RefGuidBua
            strOneLinePlannCollPriberel01Arg.vszRefGuidBua = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[23].Value, true);

            // RefGuidMbu
            strOneLinePlannCollPriberel01Arg.vszRefGuidMbu = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[24].Value, true);

            // RefGuidTag
            strOneLinePlannCollPriberel01Arg.vszRefGuidTag = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[25].Value, true);

            // RefGuidPam
            strOneLinePlannCollPriberel01Arg.vszRefGuidPam = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[26].Value, true);

            // RefGuidAnp
            strOneLinePlannCollPriberel01Arg.vszRefGuidAnp = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[27].Value, true);

            // RefGuidBag
            strOneLinePlannCollPriberel01Arg.vszRefGuidBag = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[28].Value, true);

            // RefGuidTac
            strOneLinePlannCollPriberel01Arg.vszRefGuidTac = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[29].Value, true);

            // RefGuidPrd
            strOneLinePlannCollPriberel01Arg.vszRefGuidPrd = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[30].Value, true);

            // TypeBudgetCode
            strOneLinePlannCollPriberel01Arg.vszTypeBudgetCode = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[31].Value, true);

            // TBM PAM ETAT
            strOneLinePlannCollPriberel01Arg.vszTbmPamEtat = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[32].Value, true);

            // TbmPamCodeCollabo
            strOneLinePlannCollPriberel01Arg.vszTbmPamCodeCollabo = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[33].Value, true);

            // TbmPamLibelleCollabo
            strOneLinePlannCollPriberel01Arg.vszTbmPamLibelleCollabo = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[34].Value, true);

            // TbmPamDateReport
            strOneLinePlannCollPriberel01Arg.vTbmPamDateReport = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[35].Value);

            // TbmPamCodeCollaboReport
            strOneLinePlannCollPriberel01Arg.vszTbmPamCodeCollaboReport = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[36].Value, true);

            // TbmPamLibelleCollaboReport
            strOneLinePlannCollPriberel01Arg.vszTbmPamLibelleCollaboReport = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[37].Value, true);

            // TbmPamNoEnregPam
            strOneLinePlannCollPriberel01Arg.vlTbmPamNoEnregPam = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[38].Value), true);

            // TbaOrigData
            strOneLinePlannCollPriberel01Arg.vszTbaOrigData = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[39].Value, true);

            // CodeCollaboBua
            strOneLinePlannCollPriberel01Arg.vszCodeCollaboBua = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[40].Value, true);

            // DateDebutBua, pour recalcul planning
            strOneLinePlannCollPriberel01Arg.vDateDebutBua = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[41].Value);

            // DateFinBua, pour recalcul planning
            strOneLinePlannCollPriberel01Arg.vDateFinBua = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[42].Value);

        }

        /// <summary>
        /// Builds a plain-text message from fields already copied into the row struct. The origin
        /// collaborator comes from vszTbmPamLibelleCollabo and vszTbmPamCodeCollabo, with the month
        /// of vDate. The destination collaborator comes from the Report fields, with the month of
        /// vTbmPamDateReport. Month names come from szRenvNomMois and years from lAnneeDate.
        /// Nothing is written back; the method only shows the dialog.
        /// </summary>
        private void AfficheInformationActiviteReporteeDuMois(ref StruOneLinePlannCollPriberel01 strOneLinePlannCollPriberel01Arg)
        {

            string szNomUtilisateurCoala;


            // 
            // Coala - Budget et activité Focus
            // Tables de travail budget activité (TBP)
            // Libelle aide contextuelle message travail mission TBP
            // 
            // Titre
            szNomUtilisateurCoala = "Activitée reportée" + "\r\n" + "\r\n";

            // Colonne collaborateur origine
            szNomUtilisateurCoala += "Collaborateur origine : " + strOneLinePlannCollPriberel01Arg.vszTbmPamLibelleCollabo + Strings.Space(1) + "(" + strOneLinePlannCollPriberel01Arg.vszTbmPamCodeCollabo + ")" + "\r\n";
            // The origin month is the row's own date from column 9, which for rows added by
            // WithTbm is vTbmPamDate.
            szNomUtilisateurCoala += "Mois origine : " + ClassesDAO.Library.szRenvNomMois(strOneLinePlannCollPriberel01Arg.vDate, true) + Strings.Space(1);
            szNomUtilisateurCoala += Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(strOneLinePlannCollPriberel01Arg.vDate)) + "\r\n" + "\r\n";

            // Colonne collaborateur destination
            szNomUtilisateurCoala += "Collaborateur destination : " + strOneLinePlannCollPriberel01Arg.vszTbmPamLibelleCollaboReport + Strings.Space(1) + "(" + strOneLinePlannCollPriberel01Arg.vszTbmPamCodeCollaboReport + ")" + "\r\n";
            // The destination month comes from column 35, which only WithTbm rows fill with a
            // value.
            szNomUtilisateurCoala += "Mois destination : " + ClassesDAO.Library.szRenvNomMois(strOneLinePlannCollPriberel01Arg.vTbmPamDateReport, true) + Strings.Space(1);
            szNomUtilisateurCoala += Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(strOneLinePlannCollPriberel01Arg.vTbmPamDateReport)) + "\r\n";

            ClassesDAO.CopyLibrary.DialogMess(true, szNomUtilisateurCoala, "Sage Gestion Cabinet Experts");

        }

        /// <summary>
        /// Handles the "..." button for the row at lIndiceLigne, so the caller must first set
        /// lIndiceLigne to the clicked row. Carried-over rows ("PAM_DU_MOIS_REPORT") only show
        /// information. Closed, month-report and budget rows open FrmPriberelPlanning02. Any other
        /// origin does nothing.
        /// </summary>
        public void ClickOnButtonInGridForAffecterTempsPriberel01ForForm(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {

            bool bModeSpecifique;
            FrmPriberelPlanning02 frmPriberelPlanning02;

            bModeSpecifique = false;
            // The row at lIndiceLigne is read into strOneLinePlannCollPriberel01 before
            // dispatching. Everything handed to the form below comes from this copy, except the
            // collaborator code and the fallback date, which are taken from
            // strPlannCollPriberelArg.
            TransfertOneLineOnStruPlannCollPriberel01DataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg.strOneLinePlannCollPriberel01, strGridGenerFormArg.lIndiceLigne);
            switch (strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszTbaOrigData)
            {
                case "PAM_DU_MOIS_REPORT":
                    AfficheInformationActiviteReporteeDuMois(ref strPlannCollPriberelArg.strOneLinePlannCollPriberel01);
                    bModeSpecifique = false;
                    break;
                case "PAM_DU_MOIS_CLOTURE":
                    bModeSpecifique = true;
                    break;
                case "PAM_SUR_LE_MOIS":
                    bModeSpecifique = true;
                    break;
                case "BUA":
                    bModeSpecifique = true;
                    break;
            }


            // The row is copied into ArgumentsDAO before the form opens, so FrmPriberelPlanning02 can
            // reach the record for the closed or carried-over line.
            if (bModeSpecifique == true)
            {

                // Instancier la forme
                frmPriberelPlanning02 = new FrmPriberelPlanning02(ArgumentsDAO, ClassesDAO);

                // Infos pour la récupérations des données si l'application a besoins de récupérer le enreg clos et reporté
                ArgumentsDAO.strOneLinePlannCollPriberel01 = strPlannCollPriberelArg.strOneLinePlannCollPriberel01;

                // Dans FrmPriberelPlanning02 on détermine la quantité de temps à affecter en fonction des infos passées ici dans le GrisDatagrid
                // TbaOrigData
                frmPriberelPlanning02.gvszTbaOrigDataFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszTbaOrigData;

                // CodeDossierBua
                frmPriberelPlanning02.gvszCodeDossierBuaFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszCodeDossier;

                // CodeCollaboBua
                frmPriberelPlanning02.gvszCodeCollaboBuaFrm = strPlannCollPriberelArg.szCodeCollaboBua;

                // TemLine.lMinutesAffichage
                frmPriberelPlanning02.gvlNombreMinutesFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlNombreMinutes;

                // Quantieme
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vDate) == false)
                {
                    // Column 9 holds the activity or cumulation date. When it reads back as null,
                    // the form receives vDateDebutBua, the start bound of the displayed month,
                    // instead.
                    frmPriberelPlanning02.gvDateBagFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vDate;
                }
                else
                {
                    frmPriberelPlanning02.gvDateBagFrm = strPlannCollPriberelArg.vDateDebutBua;
                }

                // TypeBudgetCode
                frmPriberelPlanning02.gvszTypeBudgetCodeFrm = strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszTypeBudgetCode;


                // ShowDialog blocks until the form closes, so gbActiviteModifiee is read only
                // after the user has finished with it. Its value is then copied into
                // bActiviteModifieeForBua for the caller.
                frmPriberelPlanning02.ShowDialog();

                // Modification d'une activité ?
                strPlannCollPriberelArg.bActiviteModifieeForBua = frmPriberelPlanning02.gbActiviteModifiee;


            }

        } // Sub

        /// <summary>
        /// Opens the base once, then walks every grid row from 0 to Rows.Count - 1. Each row is
        /// copied into strOneLinePlannCollPriberel01, and bCloturerActiviteOnPriberel is called for
        /// PAM_SUR_LE_MOIS and BUA rows. That helper receives the row only through
        /// strPlannCollPriberelArg, which is why the copy must come first. The result becomes true
        /// once any call returns true and is never set back. Example: rows tagged BUA,
        /// PAM_DU_MOIS_REPORT, PAM_SUR_LE_MOIS cause two close calls, and the method returns true
        /// if either succeeded.
        /// </summary>
        private bool bCloturerActivitesDatasInGridForAffecterTempsPriberel01ForForm(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {

            bool bActivitesCloture;
            int lRowIndex;

            // lIndiceLigne Svt le nb de lignes pour affecter des temps

            // Ouvrir Base MSSQL
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, 0, 0);
            bActivitesCloture = false;

            // Boucle pour remplir Tab
            
            for (lRowIndex = 0; lRowIndex <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; lRowIndex++)
            {

                // vlNoEnregLigne records the index of the row being processed on the shared
                // StruGridGenerForm, and that index is then passed back through lNullZero for the
                // copy.
                strGridGenerFormArg.vlNoEnregLigne = lRowIndex;

                // Ligne en cours
                TransfertOneLineOnStruPlannCollPriberel01DataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg.strOneLinePlannCollPriberel01, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));
                // Only rows tagged PAM_SUR_LE_MOIS or BUA are closed. The tags are those written
                // when the grid was loaded, so a closed row shows as PAM_DU_MOIS_CLOTURE only
                // after ChargerTableauGeneriqueForAffecterTempsPriberel01ForForm rebuilds the grid
                // from TempBudgAct09 state 'C'.
                switch (strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszTbaOrigData)
                {
                    case "PAM_DU_MOIS_REPORT":
                        break;
                    case "PAM_DU_MOIS_CLOTURE":
                        break;
                    case "PAM_SUR_LE_MOIS":
                        // Clôture sur le PAM
                        if (ClassesDAO.BudgetsActivites00.bCloturerActiviteOnPriberel(ref strPlannCollPriberelArg, false) == true) { bActivitesCloture = true; }
                        break;
                    case "BUA":
                        // Clôture sur le budget

                        // Clôturer la ligne
                        if (ClassesDAO.BudgetsActivites00.bCloturerActiviteOnPriberel(ref strPlannCollPriberelArg, false) == true) { bActivitesCloture = true; }
                        break;
                }

            }

            // Fermer la base MSSQL
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

            return bActivitesCloture;

        } // Function

        /// <summary>
        /// Walks the grid the same way as the close loop, but passes only PAM_DU_MOIS_CLOTURE rows
        /// to bDecloturerActiviteOnPriberel. listeDAjoutActivitesReportClotGlobal gives that tag to
        /// TempBudgAct09 records in state 'C'. BUA, PAM_SUR_LE_MOIS and carried-over rows are left
        /// untouched. Returns true when at least one reopen call returned true.
        /// </summary>
        private bool bDecloturerActivitesDatasInGridForAffecterTempsPriberel01ForForm(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {

            bool bActivitesDecloture;
            int lRowIndex;

            // lIndiceLigne Svt le nb de lignes pour affecter des temps

            // Ouvrir Base MSSQL
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, 0, 0);
            bActivitesDecloture = false;

            // Boucle pour remplir Tab
            for (lRowIndex = 0; lRowIndex <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; lRowIndex++)
            {

                strGridGenerFormArg.vlNoEnregLigne = lRowIndex;

                // Ligne en cours
                TransfertOneLineOnStruPlannCollPriberel01DataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg.strOneLinePlannCollPriberel01, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));
                switch (strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszTbaOrigData)
                {
                    case "PAM_DU_MOIS_REPORT":
                        break;
                    case "PAM_DU_MOIS_CLOTURE":
                        // Déclôture sur le PAM
                        if (ClassesDAO.BudgetsActivites00.bDecloturerActiviteOnPriberel(ref strPlannCollPriberelArg, false) == true) { bActivitesDecloture = true; }
                        break;
                    case "PAM_SUR_LE_MOIS":
                        break;
                    case "BUA":
                        break;
                }

            }

            // Fermer la base MSSQL
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

            return bActivitesDecloture;

        } // Function

        /// <summary>
        /// Asks for the destination collaborator through FrmChoixCollabo01 before doing anything
        /// else. If no collaborator code comes back, the base is not opened, no row is touched and
        /// false is returned. Otherwise the chosen code and vDateFinBua are stored on
        /// strPlannCollPriberelArg as the carry-over target, and every PAM_SUR_LE_MOIS or BUA row
        /// is passed to bReporterActiviteDansTempsOnPriberel. Closed and already carried-over rows
        /// are skipped.
        /// </summary>
        private bool bReporterActivitesDatasInGridForAffecterTempsPriberel01ForForm(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {

            bool bActivitesReportees;
            FrmChoixCollabo01 frmChoixCollabo01;
            int lRowIndex;

            bActivitesReportees = false;


            // Gestion des droits sur les collaborateurs en création/modification
            frmChoixCollabo01 = new FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
            // The chooser is configured before ShowDialog: its result holder is reset and
            // gviGrpColArchiveVpdFrm is set to 1.
            frmChoixCollabo01.clsDroitsPriberelFacturationVpdFrm.RazElementsForResultat();
            frmChoixCollabo01.gviGrpColArchiveVpdFrm = 1;
            // A collaborator is required and the undefined-collaborator choice is disabled. The
            // length test below still stops the carry-over when no code comes back.
            frmChoixCollabo01.gbCollaboObligatoireVpdFrm = true;
            frmChoixCollabo01.gbAvecCollaboIndefiniVpdFrm = false;
            frmChoixCollabo01.ShowDialog();
            // Only a non-empty code in clsChoixCollaborateur01Frm.strCol lets the carry-over run;
            // otherwise the method falls through to return false.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(frmChoixCollabo01.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
            {
                strPlannCollPriberelArg.szCodeCollaboForReport = frmChoixCollabo01.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                // The carry-over month is the end bound of the displayed range, not its start.
                strPlannCollPriberelArg.vMoisForReport = strPlannCollPriberelArg.vDateFinBua;

                // lIndiceLigne Svt le nb de lignes pour affecter des temps

                // Ouvrir Base MSSQL
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, 0, 0);

                // Boucle pour remplir Tab
                for (lRowIndex = 0; lRowIndex <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; lRowIndex++)
                {

                    strGridGenerFormArg.vlNoEnregLigne = lRowIndex;

                    // Ligne en cours
                    TransfertOneLineOnStruPlannCollPriberel01DataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg.strOneLinePlannCollPriberel01, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));

                    // Durée en minute de l'activité, servira au report de l'enreg sur un autre collaborateur
                    strPlannCollPriberelArg.vlDureeMinutesReport = strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vlNombreMinutes;

                    // vlDureeMinutesReport is set for every row just above, before the origin
                    // test. A PAM_SUR_LE_MOIS or BUA row that is carried over is therefore passed
                    // with its own minutes, read from column 7.
                    switch (strPlannCollPriberelArg.strOneLinePlannCollPriberel01.vszTbaOrigData)
                    {
                        case "PAM_DU_MOIS_REPORT":
                            break;
                        case "PAM_DU_MOIS_CLOTURE":
                            break;
                        case "PAM_SUR_LE_MOIS":
                            // Report sur le PAM
                            if (ClassesDAO.BudgetsActivites00.bReporterActiviteDansTempsOnPriberel(ref strPlannCollPriberelArg, true) == true) { bActivitesReportees = true; }
                            break;
                        case "BUA":
                            // Report sur le budget
                            if (ClassesDAO.BudgetsActivites00.bReporterActiviteDansTempsOnPriberel(ref strPlannCollPriberelArg, true) == true) { bActivitesReportees = true; }
                            break;
                    }

                }

                // Fermer la base MSSQL
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);



            }


            return bActivitesReportees;


        } // Function

        /// <summary>
        /// Entry point for the three batch actions, chosen by iTypeTraitementArg: 1 closes, 2
        /// carries over, 3 reopens. It checks rights, requires a collaborator and both month
        /// bounds, looks up the collaborator's name for the question, asks for confirmation, then
        /// runs the matching loop. Each step that needs the database opens and closes the base
        /// itself. Returns true only when the chosen loop reports at least one change.
        /// </summary>
        public bool bTraiterLignesInGridForAffecterTempsPriberel01ForForm(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg, int iTypeTraitementArg)
        {

            bool bActivitesTraiteesFrom;
            string szMessage01;
            string szNomCollaboOrig;

            // Used only to look up the collaborator's name by code, so the confirmation question
            // can name them.
            TableCollaborateurs tabClsWddql = new TableCollaborateurs();
            bActivitesTraiteesFrom = false;
            szMessage01 = "";



            // Controle Responsable ou admin budget
            ClassesDAO.BudgetsActivites00.szRenvQryForCtrlCollaboPriberel01(ref strPlannCollPriberelArg, false);

            // Only a full budget administrator or a team manager may continue. The query helper
            // above sets these flags on strPlannCollPriberelArg.
            if (strPlannCollPriberelArg.bTousDroitsOnPriberelForFrm || strPlannCollPriberelArg.bDroitsResponsableEquipeForFrm)
            {

                // Collaborateur et mois ?
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.szCodeCollaboBua)) > 0 && ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateDebutBua) == false && ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateFinBua) == false)
                {

                    // Ouvrir Base MSSQL
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, 0, 0);

                    // The base is opened for this lookup and closed right after it. Each action
                    // loop reopens the base, so no connection stays open while the confirmation
                    // dialog waits.
                    tabClsWddql.vszColCodeCollabo = strPlannCollPriberelArg.szCodeCollaboBua;
                    ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strPlannCollPriberelArg.strArg, tabClsWddql);
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

                    szNomCollaboOrig = "du collaborateur ";
                    szNomCollaboOrig += ClassesDAO.Library.szRenvChaineWith2Chaines(tabClsWddql.vszColNomCollabo, tabClsWddql.vszColCodeCollabo) + "\r\n";
                    // The month and year in the question come from vDateDebutBua, the start bound
                    // of the displayed range.
                    szNomCollaboOrig += "sur le mois de " + ClassesDAO.Library.szRenvNomMois(strPlannCollPriberelArg.vDateDebutBua, true);
                    szNomCollaboOrig += Strings.Space(1) + Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.vDateDebutBua)) + Strings.Space(1) + "?";

                    // Only values 1, 2 and 3 build a question. For any other value szMessage01
                    // keeps the value set above, and no action branch matches after the
                    // confirmation.
                    switch (iTypeTraitementArg)
                    {
                        case 1:
                            // Clore les activitées
                            szMessage01 = "Voulez-vous clôturer les activités \r\n" + szNomCollaboOrig;
                            break;
                        case 2:
                            // Reporter les activitées
                            szMessage01 = "Voulez-vous reporter les activités \r\n" + szNomCollaboOrig + "\r\n";
                            szMessage01 += "Vous choisirez le collaborateur sur lequel\r\n";
                            szMessage01 += "les activités non clôturées seront reportées.";
                            break;
                        case 3:
                            // Décloturer les activitées
                            szMessage01 = "Voulez-vous déclôturer les activités \r\n" + szNomCollaboOrig;
                            break;
                    }


                    // The user's answer decides only whether an action runs. The count message
                    // below is shown in both cases.
                    if (ClassesDAO.Library.bDialogMess(true, szMessage01, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
                    {

                        switch (iTypeTraitementArg)
                        {
                            // Each action method opens and closes the base on its own and returns
                            // whether at least one row changed. That result is the only thing
                            // copied into bActivitesTraiteesFrom.
                            case 1:
                                // Clore les activitées
                                if (bCloturerActivitesDatasInGridForAffecterTempsPriberel01ForForm(ref strGridGenerFormArg, ref strPlannCollPriberelArg) == true) { bActivitesTraiteesFrom = true; }
                                break;
                            case 2:
                                // Reporter les activitées
                                if (bReporterActivitesDatasInGridForAffecterTempsPriberel01ForForm(ref strGridGenerFormArg, ref strPlannCollPriberelArg) == true) { bActivitesTraiteesFrom = true; }
                                break;
                            case 3:
                                // Decloturer les activitées
                                if (bDecloturerActivitesDatasInGridForAffecterTempsPriberel01ForForm(ref strGridGenerFormArg, ref strPlannCollPriberelArg) == true) { bActivitesTraiteesFrom = true; }
                                break;
                        }
                    }

                    // Sait si XXX activités ont été modifiées
                    if (strPlannCollPriberelArg.lNbreActivites > 0)
                    {
                        // The count is read from lNbreActivites on strPlannCollPriberelArg.
                        // Example: 1 gives "Une activité a été modifiée.", 4 gives "4 activités
                        // ont été modifiées." and 0 or less gives "Aucune activité n'a été
                        // modifiée."
                        if (strPlannCollPriberelArg.lNbreActivites == 1)
                        {
                            szMessage01 = "Une activité a été modifiée.";
                        }
                        else
                        {
                            szMessage01 = Convert.ToString(strPlannCollPriberelArg.lNbreActivites) + " activités ont été modifiées.";
                        }

                    }
                    else
                    {
                        szMessage01 = "Aucune activité n'a été modifiée.";
                    }
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage01, "Sage Gestion Cabinet Experts");

                }
                else
                {
                    // Sélectionner un collaborateur et un mois...
                    szMessage01 = "Sélectionner un collaborateur et un mois.";

                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage01, "Sage Gestion Cabinet Experts");
                }
            }
            else
            {
                // Vous n'avez pas les droits pour lancer ce traitement.
                // Il faut être administrateur des budgets des temps / planning ou
                // manager ou responsable d'équipe.
                szMessage01 = "Vous n'avez pas les droits pour lancer ce traitement.\r\n";
                szMessage01 += "Il faut être administrateur des budgets des temps / planning ou\r\n";
                szMessage01 += "manager ou responsable d'équipe.";

                ClassesDAO.CopyLibrary.DialogMess(true, szMessage01, "Sage Gestion Cabinet Experts");
            }

            return bActivitesTraiteesFrom;

        } // Function

        /// <summary>
        /// 
        /// Recalculer les temps des activités à planifier dans le mois de budget affiché (utilisé dans les traitements de clôture, report ou annulation de clôture des activités en cours et du modules affecter les temps)
        /// S'il s'agit d'un budget de global, il faut relancer la procédure pour avoir les valeurs à jour.
        /// 
        /// </summary>
        /// <param name="strGridGenerFormArg"></param>
        /// <param name="strPlannCollPriberelArg"></param>
        /// <param name="bRecalcIfPriberelGlobalArg"></param>

        public void ReaffCalcTableauActivitesAPlanifier(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg, bool bRecalcIfPriberelGlobalArg)
        {

            // Etat budget, clos, cli
            StruEtatBudget strEtatBudget = new StruEtatBudget(ArgumentsDAO, ClassesDAO);
            // A new StruEtatBudget is built on every call and filled from strArg. It is then
            // passed by ref to the TempBudgAct01 refill. If the collaborator code or either month
            // bound is missing, the method returns without touching the grid.
            strEtatBudget.Initialize();
            strEtatBudget.RensStruFiltrePrcp01(ref strPlannCollPriberelArg.strArg, true, false);

            // Collab et dates ?
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.szCodeCollaboBua)) > 0 && ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateDebutBua) == false && ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.vDateFinBua) == false)
            {

                // Recréer les données de TBA (temps à afficher) en fonction - car il se peut que priberel global en cours
                if (bRecalcIfPriberelGlobalArg && strPlannCollPriberelArg.bAfficheCollaboPlanningGlobalBua == true)
                {
                    // BudgetsActivites04 runs only when the caller asks for it and the struct
                    // flags the global planning display. In every case that passes the check
                    // above, the reload below still reruns executeProcStockeeTba01 inside
                    // ChargerTableauGeneriqueForAffecterTempsPriberel01ForForm.
                    BudgetsActivites04 budgetsActivites04 = new BudgetsActivites04(ArgumentsDAO, ClassesDAO);
                    budgetsActivites04.LancerRemplirTableTbaWithBuaAndTagWithStruPlannCollPriberel(ref strPlannCollPriberelArg, ref strEtatBudget, "BUA", false, true);
                }

                // Recharger le tableau
                ChargerTableauGeneriqueForAffecterTempsPriberel01ForForm(ref strGridGenerFormArg, ref strPlannCollPriberelArg);
            }

        }

        #endregion
        #endregion

    }
}
