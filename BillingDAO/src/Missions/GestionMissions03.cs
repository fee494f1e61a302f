/*
 * Builds the grid for creating missions in bulk from one mission model, and supplies handlers that
 * fill or tick one grid column for all rows or for the selected rows. The loader adds the columns,
 * queries dossiers that lack a mission for the model and prefills dates and defaults. The save
 * method reads the ticked rows back, validates them, asks for options, creates each mission,
 * applies the model through a stored procedure and logs a TMI record. State passes through the
 * StruGridGenerForm given by ref: the grid, the row cursor vlNoEnregLigne, the row snapshot
 * strOneLineGrid01 and the mission structures in strAddMissionGrid01.
 */
using System;
using System.Data;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalneLia.BillingCore.Database;
using Interaction = Microsoft.VisualBasic.Interaction;
using ADODB;
using CalneLia.Billing;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Windows.Forms;
using BillingDAO.Tables;
using BillingDAO.Forms;

namespace BillingDAO.Missions
{
    /// <summary>
    /// Keeps only the injected context and three helper objects. The grid, the row being processed
    /// and the mission data all travel in the StruGridGenerForm argument that most public methods
    /// take by ref.
    /// </summary>
    public class GestionMissions03
    {

        /// <summary>
        /// Passed, together with ClassesDAO, to each form and helper built in this class except
        /// RazStructTables, which is constructed without arguments.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Access point for the library, database and lookup objects. Most methods reach the
        /// database, value conversions and message dialogs through it rather than directly.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Used only by the save method, on strMia and strMis, just before those structures are
        /// refilled for a new mission.
        /// </summary>
        private RazStructTables RazStructTables { get; set; }
        /// <summary>
        /// Supplies the collaborator query text for the responsible-mission drop-down. Only
        /// dtbPopulateForComboBoxRspMission uses it.
        /// </summary>
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        /// <summary>
        /// Its bAddRechEnregInTableMissions is called once per mission in the save loop. A false
        /// return stops the stored procedure and the TMI log for that row.
        /// </summary>
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Builds the helper objects once, handing them the same ArgumentsDAO and ClassesDAO, so
        /// helper calls see the same context as this class.
        /// </summary>
        public GestionMissions03(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Loads the collaborator list for the responsible-mission combo. It opens a SqlConnection,
        /// runs the query from szQryCtrlCollaborateur into a DataSet table named by szTableCombo,
        /// closes the connection and returns that table. A DataTable keeps its rows in memory, so
        /// the returned table stays usable after the connection is closed.
        /// </summary>
        private System.Data.DataTable dtbPopulateForComboBoxRspMission()
        {
            var ClsForDataCombo = new ClsForDataCombo(ArgumentsDAO, ClassesDAO);
            string szTableCombo;
            SqlConnection strTableSql = null;
            // The connection variable starts as null and is set by the library through the ref
            // parameter. The second argument, 3, is the same value the ADO opens elsewhere in this
            // class pass.
            ClassesDAO.LibraryBdd.OpenConnectionSQLWithSqlConnection(ref strTableSql, 3);
            szTableCombo = "Collaborateurs";
            // The table name passed here is also the key used to read the result back on the
            // return line. If the two ever differ, Tables[...] returns null and the combo column
            // gets no data source.
            ClsForDataCombo.LoadDatas(strTableSql, RenvQrySelectCtrl01.szQryCtrlCollaborateur(null, 1, true, null, null), szTableCombo);
            // The connection is closed before the table is returned. The caller reads the table
            // from the DataSet, not from the connection.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerObjetSqlConnection(strTableSql);
            return ClsForDataCombo.ObjetDataSetDbCombo.Tables[szTableCombo];
        }

        /// <summary>
        /// Creates the responsible-mission drop-down column, bound to the collaborator table. Each
        /// call reloads the list from the database, and cells store collaborator codes while
        /// showing the combined name column.
        /// </summary>
        public DataGridViewComboBoxColumn dtgCbcCreateComboBoxColumnRspMission()
        {
            DataGridViewComboBoxColumn dbcCreateComboCollabo;
            dbcCreateComboCollabo = new DataGridViewComboBoxColumn();
            dbcCreateComboCollabo.HeaderText = "Responsable mission";
            dbcCreateComboCollabo.DropDownWidth = 160;
            dbcCreateComboCollabo.Width = 130;
            // Setting DataSource here triggers the database read in
            // dtbPopulateForComboBoxRspMission.
            dbcCreateComboCollabo.DataSource = dtbPopulateForComboBoxRspMission();
            // A cell value must be a code from colCodeCollabo. The RspMission fill methods write
            // vszColCodeCollabo into this column, which matches this member. A value missing from
            // the list raises the grid's DataError event when the cell is formatted.
            dbcCreateComboCollabo.ValueMember = "colCodeCollabo";
            dbcCreateComboCollabo.DisplayMember = "colNomCodeCollabo0001";
            // The column has a name, but the mission creation layout addresses it by its position,
            // 3, rather than by this name.
            dbcCreateComboCollabo.Name = "dbcResponsableMission";
            return dbcCreateComboCollabo;
        }

        /// <summary>
        /// Appends the budget-type drop-down with three fixed labels and attaches the header menu
        /// used for bulk filling. Cells hold labels, not codes. The loader writes a label, and the
        /// save path turns it back into a code with szRenvCodeModeGestionBudgetWithLibelle.
        /// </summary>
        private void AddColonneDbComboTypeBudget(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewComboBoxColumn dbcCreateComboTypeBudget;
            dbcCreateComboTypeBudget = new DataGridViewComboBoxColumn();
            dbcCreateComboTypeBudget.Width = 100;
            dbcCreateComboTypeBudget.HeaderText = "Type budget";
            dbcCreateComboTypeBudget.Name = "coloTypeBudgetMission";
            // These texts must match the labels returned by szRenvLibelleModeGestionBudgetWithCode
            // and the "Détaillé" default set by the loader, because a combo cell rejects a value
            // that is not among its items.
            dbcCreateComboTypeBudget.Items.Add("Global");
            dbcCreateComboTypeBudget.Items.Add("Détaillé");
            dbcCreateComboTypeBudget.Items.Add("Sans");
            // A ContextMenuStrip on a header cell opens on a right-click of the column title. The
            // menu object itself comes from the struct.
            dbcCreateComboTypeBudget.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxAffecterTypeBudgMiss;
            strGridGenerFormArg.grdDataGrid.Columns.Add(dbcCreateComboTypeBudget);
        }

        /// <summary>
        /// Appends the bank-information drop-down with two fixed labels. As with the budget type,
        /// the cell keeps a label, and the save path converts it to a code with
        /// szRenvCodeInformationsBancairesWithLibelle.
        /// </summary>
        private void AddColonneDbComboInformationsBancaires(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewComboBoxColumn dbcCreateComboInformationsBancaires;
            dbcCreateComboInformationsBancaires = new DataGridViewComboBoxColumn();
            dbcCreateComboInformationsBancaires.Width = 120;
            dbcCreateComboInformationsBancaires.HeaderText = "Info bancaires";
            dbcCreateComboInformationsBancaires.Name = "coloInformationsBancaires";
            // The second label is also the literal default the loader writes when a dossier has no
            // bank-information code, so changing one text means changing the other.
            dbcCreateComboInformationsBancaires.Items.Add("Banque Virement paye");
            dbcCreateComboInformationsBancaires.Items.Add("Banque Gestion Cabinet");
            // The bank-information header gets its own menu from the struct, separate from the
            // budget-type menu.
            dbcCreateComboInformationsBancaires.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxAffecterInfoBancairesMiss;
            strGridGenerFormArg.grdDataGrid.Columns.Add(dbcCreateComboInformationsBancaires);
        }

        /// <summary>
        /// Lays out the eleven columns of the mission creation grid in a fixed order: 0 creation
        /// tick, 1 dossier code, 2 dossier name, 3 responsible, 4 and 5 mission start and end, 6
        /// millesime, 7 budget type, 8 bank info, 9 and 10 budget start and end. The loader and
        /// TransfererOneLigneInStruForCreerMissionsWithCodeModele address cells by these numbers,
        /// so inserting or moving a column shifts every one of them.
        /// </summary>
        private void CreeColonnesTableauCreationMissionsWithCodeModele(
            ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewCheckBoxColumn chkboxcolsel;
            DataGridViewComboBoxColumn dbcCreateComboCollabo;
            //fonction  permettant de mettre en forme les colonnes pour le form qui contient le datagridview
            //' procédure pour la colonne des checkbox (avec ligne intermédiaire au dessus des headers
            ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);
            // The index lookups below assume the grid holds no columns once
            // PreparerTableauGeneriquePourSaisieSimple has run, so that this checkbox lands at
            // index 0.
            chkboxcolsel = new DataGridViewCheckBoxColumn();
            chkboxcolsel.HeaderText = "Création";
            chkboxcolsel.Name = "coloCreationMission";
            strGridGenerFormArg.grdDataGrid.Columns.Add(chkboxcolsel);
            // Columns[0] is the checkbox just added. It is the only editable column among the
            // first three, and its header gets contextMenuForChkBoxDeverrouMission.
            var withBlock2 = strGridGenerFormArg.grdDataGrid.Columns[0];
            withBlock2.Visible = true;
            withBlock2.ReadOnly = false;
            withBlock2.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission;
            withBlock2.Width = 60;
            //'procédure pour la colonne des codes dossier
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeDossier", "Code dossier");
            // Dossier code and name are read-only because they identify the row. The save loop
            // copies the code from column 1 into the mission structures and never reads the name.
            var withBlock3 = strGridGenerFormArg.grdDataGrid.Columns[1];
            withBlock3.Visible = true;
            withBlock3.ReadOnly = true;
            withBlock3.Width = 70;
            //' procédure pour la colonne des noms dossier
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomDossier", "Nom dossier");
            // The name column is wider than the code column (150 against 70). Apart from its width
            // and header, it is set up like the code column.
            var withBlock4 = strGridGenerFormArg.grdDataGrid.Columns[2];
            withBlock4.Visible = true;
            withBlock4.ReadOnly = true;
            withBlock4.Width = 150;
            // 'procédure pour la colonne sous forme de liste déroulant RspMission
            dbcCreateComboCollabo = dtgCbcCreateComboBoxColumnRspMission();
            dbcCreateComboCollabo.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxAffecterRspMission;
            strGridGenerFormArg.grdDataGrid.Columns.Add(dbcCreateComboCollabo);
            //'procédure pour la colonne Date debut mission
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDebutMission", "Date début mission");
            // Mission dates use the short-date format "d". The loader puts strings into these
            // cells, so the format takes effect only when a cell holds a DateTime value.
            var withBlock6 = strGridGenerFormArg.grdDataGrid.Columns[4];
            withBlock6.Visible = true;
            withBlock6.ReadOnly = false;
            withBlock6.Width = 80;
            withBlock6.DefaultCellStyle.Format = "d";
            //' procédure pour la colonne Date fin mission
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFinMission", "Date fin mission");
            // The end-date column mirrors the start-date column, and both stay editable so the
            // user can adjust the range row by row before saving.
            var withBlock7 = strGridGenerFormArg.grdDataGrid.Columns[5];
            withBlock7.Visible = true;
            withBlock7.ReadOnly = false;
            withBlock7.Width = 80;
            withBlock7.DefaultCellStyle.Format = "d";
            //' procédure pour la colonne des codes Millesime
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeMillesime", "Millésime");
            // The millesime column is editable. The loader fills it with the year of the mission
            // end date, and the save path reads it back as text into szCodeMillesime.
            var withBlock8 = strGridGenerFormArg.grdDataGrid.Columns[6];
            withBlock8.Visible = true;
            withBlock8.ReadOnly = false;
            withBlock8.Width = 60;
            // "F0" displays a number with no decimals. It applies to numeric cell values; the text
            // the loader writes is shown as it is.
            withBlock8.DefaultCellStyle.Format = "F0";
            // 'procédure pour la colonne sous forme de liste déroulant TypeBudget
            AddColonneDbComboTypeBudget(ref strGridGenerFormArg);
            // 'procédure pour la colonne sous forme de liste déroulant InformationsBancaires
            AddColonneDbComboInformationsBancaires(ref strGridGenerFormArg);
            //'procédure pour la colonne Date debut budget
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDebutMissionBudget", "Date début budget");
            // Budget date columns are created for every user but shown only when
            // bDroitsBudgets2Frm is set. Hidden cells still receive loader values and are still
            // read and validated on save.
            var withBlock9 = strGridGenerFormArg.grdDataGrid.Columns[9];
            withBlock9.Visible = strGridGenerFormArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm;
            withBlock9.ReadOnly = false;
            withBlock9.Width = 80;
            withBlock9.DefaultCellStyle.Format = "d";
            //' procédure pour la colonne  Date fin budget
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFinMissionBudget", "Date fin budget");
            var withBlock10 = strGridGenerFormArg.grdDataGrid.Columns[10];
            // The budget end column follows the same visibility rule as the budget start, so the
            // two are always shown or hidden together.
            withBlock10.Visible = strGridGenerFormArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm;
            withBlock10.ReadOnly = false;
            withBlock10.Width = 80;
            withBlock10.DefaultCellStyle.Format = "d";
        }

        /// <summary>
        /// Fills the mission creation grid for the model in strAddMissionGrid01.szCodeModeleFrm. It
        /// opens the ADO base, reads the model for its budget type and budget length, works out
        /// default dates from the fiscal period, builds the columns, then adds one row per dossier
        /// returned by the query, choosing dates per row. The recordset and the base are closed at
        /// the end.
        /// </summary>
        public void ChargerTableauGeneriqueCreationMissionsWithCodeModele(
                ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            TableModPlanFact strTablemodplanfact;
            Recordset strRcdsetDwh;
            string szSqlString;
            string szTypeBudgetMission;
            System.DateTime? dtDateDebutMois;
            System.DateTime? dtDateFinMois;
            System.DateTime? dtDateDebut;
            System.DateTime? dtDateFin;
            // Period date used both as the anchor of the default range and as the date each
            // dossier's closing range must contain.
            System.DateTime? dtPeriodeFiscale;
            string szCodeInformationsBancaires;
            bool bFinQuery;
            // Grid row index of the record being written. It advances together with the recordset
            // cursor.
            int lCounter;
            DateTime? dtDateFinBudget;
            // The model record is read into this structure and used twice: its budget type picks
            // the column 7 default, and its vlMofDureeBudgetMois sets the budget end date on each
            // row.
            strTablemodplanfact = new TableModPlanFact();
            strRcdsetDwh = new ADODB.Recordset();
            // Opens the ADO base held in strArg. The model lookup, the dossier query and the final
            // close all use that same open base.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            //' variables locales pour stocker le contenu du modele de mission
            strTablemodplanfact.vszMofCodeModele = strGridGenerFormArg.strAddMissionGrid01.szCodeModeleFrm;
            // The boolean result of the lookup is not tested. The code below runs on whatever the
            // structure holds afterwards.
            ClassesDAO.RechEnregTables.bRechEnregTableModPlanFactWithCode(strGridGenerFormArg.strArg, strTablemodplanfact);
            // The model stores a budget-type code; the grid shows labels, so the code is turned
            // into a label here once for all rows.
            szTypeBudgetMission = ClassesDAO.Missions06.szRenvLibelleModeGestionBudgetWithCode(strTablemodplanfact.vszMofTypeGestionBudgetMission);
            // An empty label falls back to "Détaillé", which is one of the three items of the
            // budget-type combo.
            if (ClassesDAO.CopyLibrary.szNullVide(szTypeBudgetMission) == "")
            {
                szTypeBudgetMission = "Détaillé";
            }
            // dtPeriodeFiscale is taken from the argument constants. Every row is tested against
            // it, so it is computed once before the loop.
            dtPeriodeFiscale = ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strGridGenerFormArg.strArg.strArgConst);
            dtDateDebutMois = ClassesDAO.CopyLibrary.vRechDateDebMois(dtPeriodeFiscale);
            // DateAdd with interval "y" adds 340 days. Eleven consecutive months hold 334 to 337
            // days and twelve hold 365 or 366, so 340 days after the first of a month always lands
            // in the eleventh month after it. If vRechDateDebMois gives the month's first day and
            // vRechDateFinMois the month's last day, the default range covers twelve whole months,
            // for example from the start of month 3 to the end of month 2 of the next year.
            dtDateFinMois = ClassesDAO.CopyLibrary.vRechDateFinMois(
                                DateAndTime.DateAdd("y", 340, dtDateDebutMois));
            // Columns are built after the model has been read and before any row is added, because
            // Rows.Add and the indexed cell writes need the columns to exist.
            CreeColonnesTableauCreationMissionsWithCodeModele(ref strGridGenerFormArg);
            // Selects active dossiers with their bank-information code and the start and end of
            // their latest closing range. Both joins are left joins, so a dossier without a
            // DossierAutre row or a closing row still appears, with nulls in those fields.
            // Distinct removes repeated identical rows.
            szSqlString = "SELECT Distinct Dos01.dosNomDossier, Dos01.dosCodeDossier, Dod01.dodInformationsBancaires, ";
            szSqlString += "Exe01.dateDebutMaxCloture001,  Exe01.dateFinMaxCloture001 ";
            szSqlString += "FROM Dossiers As Dos01 ";
            szSqlString += "Left Join DossierAutre As Dod01 On (Dod01.dodNoEnregDos = Dos01.dosNoEnreg) ";
            szSqlString += "Left Join viewDossierDateCloture01 As Exe01 On (Exe01.exeNoEnregDos = Dos01.dosNoEnreg) ";
            // Prospects and quotes are excluded. IsNull makes a null type compare as empty text,
            // so such dossiers pass. Archived dossiers are dropped, with a null archive flag
            // counting as 0.
            szSqlString += "Where IsNull(Dos01.dosType, '') <> ";
            szSqlString += ClassesDAO.Library.szRenvChaineSQL("Prospect", false);
            szSqlString += " and IsNull(Dos01.dosType, '') <> ";
            szSqlString += ClassesDAO.Library.szRenvChaineSQL("Devis", false);
            szSqlString += " And IsNull(Dos01.dosArchive, 0) = 0 ";
            // Drops dossiers that already have a mission for this model, matched either by the
            // code szCoderCodeWithLibelle derives from the model text or by the model text used as
            // a mission label. The validation step later stores the same code and label pair for
            // the created missions.
            szSqlString += "And Dos01.dosCodeDossier Not In (Select viewMissions02.misCodeDossier From viewMissions02 ";
            szSqlString += "Where viewMissions02.micCodeMission = ";
            szSqlString += ClassesDAO.Library.szRenvChaineSQL(ClassesDAO.Library.szCoderCodeWithLibelle(strGridGenerFormArg.strAddMissionGrid01.szCodeModeleFrm), false);
            szSqlString += " Or viewMissions02.micLibelleMission = ";
            szSqlString += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strAddMissionGrid01.szCodeModeleFrm, false);
            szSqlString += ") Order By Dos01.dosNomDossier, Dos01.dosCodeDossier";
            // The recordset runs on the same strArg connection. With no matching dossier, the
            // RecordCount test skips the loop and only the column headers remain.
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRcdsetDwh, szSqlString, strGridGenerFormArg.strArg);
            if (strRcdsetDwh.RecordCount > 0)
            {
                // The cursor is placed on the first record before the loop, which then advances it
                // with MoveNext until EOF.
                strRcdsetDwh.MoveFirst();
                bFinQuery = false;
                lCounter = 0;
                // The loop ends only through the else branch, when EOF is reached.
                while (!bFinQuery)
                {
                    if (!strRcdsetDwh.EOF)
                    {
                        // One empty row is added per record, so the cell writes below can address
                        // it as [column, lCounter]. This holds as long as the grid had no rows
                        // before loading.
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        // The bank-information code is read before the dates but only used further
                        // down, after the dates have been settled.
                        szCodeInformationsBancaires = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRcdsetDwh, "dodInformationsBancaires");
                        // Null database dates come back as null. Either missing date sends the row
                        // to the default range below.
                        dtDateDebut = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRcdsetDwh, "dateDebutMaxCloture001");
                        dtDateFin = ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strRcdsetDwh, "dateFinMaxCloture001");
                        //' Test de la période fiscale
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(dtDateDebut) || ClassesDAO.CopyLibrary.bTesteIsNull(dtDateFin))
                        {
                            // A dossier with no closing data, for example one with no match in the
                            // closing view, gets the default twelve-month range.
                            dtDateDebut = dtDateDebutMois;
                            dtDateFin = dtDateFinMois;
                        }
                        // The validation below treats an iCompDate result of zero or less as
                        // "start on or after end", so a negative result means the first date is
                        // later. Read that way, the dossier keeps its own closing range only when
                        // dtPeriodeFiscale lies inside it. If the period date is after the range
                        // end or before its start, the default range replaces it.
                        if (
                            ClassesDAO.CopyLibrary.iCompDate(dtPeriodeFiscale, dtDateFin) < 0 || ClassesDAO.CopyLibrary.iCompDate(dtDateDebut, dtPeriodeFiscale) < 0)
                        {
                            dtDateDebut = dtDateDebutMois;
                            dtDateFin = dtDateFinMois;
                        }
                        // Columns 1, 2, 4, 5 and 6 are written by position. Column 3, the
                        // responsible, is left empty here, and the save path does not test it.
                        strGridGenerFormArg.grdDataGrid[1, lCounter].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRcdsetDwh, "dosCodeDossier");
                        strGridGenerFormArg.grdDataGrid[2, lCounter].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRcdsetDwh, "dosNomDossier");
                        // Dates are stored as text from the library's export date helper.
                        // TransfererOneLigneInStruForCreerMissionsWithCodeModele turns that text
                        // back into dates with vRenvoieDateWithString, so both sides must agree on
                        // the text format.
                        strGridGenerFormArg.grdDataGrid[4, lCounter].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(dtDateDebut);
                        strGridGenerFormArg.grdDataGrid[5, lCounter].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(dtDateFin);
                        // The millesime is the year of the end date, so a range crossing a year
                        // boundary takes the later year. A range from month 3 of year N to month 2
                        // of year N+1 gives N+1.
                        strGridGenerFormArg.grdDataGrid[6, lCounter].Value = Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(dtDateFin));
                        // Every row gets the same budget-type label, the one derived from the
                        // model or its default.
                        strGridGenerFormArg.grdDataGrid[7, lCounter].Value = szTypeBudgetMission;
                        if (ClassesDAO.CopyLibrary.szNullVide(szCodeInformationsBancaires) != "")
                        {
                            // A dossier with a bank-information code shows the label returned by
                            // szRenvLibelleInformationsBancairesWithCode.
                            strGridGenerFormArg.grdDataGrid[8, lCounter].Value = ClassesDAO.Missions06.szRenvLibelleInformationsBancairesWithCode(szCodeInformationsBancaires);
                        }
                        else
                        {
                            // Without a code, the row gets the second bank-information combo label
                            // as its default.
                            strGridGenerFormArg.grdDataGrid[8, lCounter].Value = "Banque Gestion Cabinet";
                        }
                        // The budget start is set to the row's mission start, whether it came from
                        // the closing range or from the default.
                        strGridGenerFormArg.grdDataGrid[9, lCounter].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(dtDateDebut);
                        // remplissage de la date fin budget par rapport à la durée en mois du modèle de mission
                        dtDateFinBudget = dtDateFin;
                        // With no budget duration on the model, null or 0 after lNullZero, the
                        // budget ends with the mission. With a positive duration, for example 12,
                        // the end is computed from the budget start and 12 months through
                        // vAddMonthDate instead of copying the mission end.
                        if (ClassesDAO.CopyLibrary.lNullZero(strTablemodplanfact.vlMofDureeBudgetMois) > 0)
                        {
                            dtDateFinBudget = ClassesDAO.CopyLibrary.vAddMonthDate(dtDateDebut, 1, ClassesDAO.CopyLibrary.lNullZero(strTablemodplanfact.vlMofDureeBudgetMois), true);
                        }
                        // Column 10 receives the budget end in the same text format as the other
                        // date cells.
                        strGridGenerFormArg.grdDataGrid[10, lCounter].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(dtDateFinBudget);
                        // MoveNext and the lCounter increment go together to keep the record and
                        // row indexes in step. Without MoveNext the loop would keep reading the
                        // same record.
                        strRcdsetDwh.MoveNext();
                        lCounter = lCounter + 1;
                    }
                    else
                    {
                        // Setting the flag is the loop's only exit, reached on the first EOF.
                        bFinQuery = true;
                    } //' FIN boucle sur requête DWH
                }
            } //' FIN boucle tester record count > 0
            // Closes the recordset, then the ADO base opened at the top. Both closes also run when
            // no dossier matched.
            strRcdsetDwh.Close();
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        //' fonction permettant de renseigner le type de budget missions
        public void RenseignerTypeBudgMissTableauGeneriqueHeaderColumnForForm(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Header-menu handler for the budget type. It shows the type dialog and, if a label
            // came back, writes it into the lNoColTypeBudgMiss column of every row. An empty or
            // null result leaves the grid untouched.
            BillingDAO.Forms.FrmChoixTypeBudgetMission01 strModelTypeBudgetMission;
            strModelTypeBudgetMission = new BillingDAO.Forms.FrmChoixTypeBudgetMission01(ArgumentsDAO, ClassesDAO);
            //' appel du form permettant de choisir le type de budget des missions
            strModelTypeBudgetMission.ShowDialog();
            // Strings.Len returns 0 for a null string as well as an empty one, so either means no
            // choice and nothing is written.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strModelTypeBudgetMission.gszLibelleTypeBudgetMissionResFrm)) > 0)
            {
                //' méthode pour remplir le tableau avec la même valeur
                for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.Rows.Count; lLine++)
                {
                    // vlNoEnregLigne is the row cursor shared through the struct. After the loop
                    // it holds the last row index, Rows.Count - 1, or keeps its earlier value if
                    // the grid is empty.
                    strGridGenerFormArg.vlNoEnregLigne = lLine;
                    strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.strAddMissionGrid01.lNoColTypeBudgMiss,
                                                    ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                                                    strModelTypeBudgetMission.gszLibelleTypeBudgetMissionResFrm;
                }
            } //' FIN boucle tester remplissage gobale tableau
        }

        //' fonction permettant de renseigner les infos bancaires missions
        public void RenseignerInfoBancairesMissTableauGeneriqueHeaderColumnForForm(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Header-menu handler for bank information, following the same pattern as the budget
            // type: one dialog, then the chosen label written down the whole
            // lNoColInfoBancairesMiss column.
            BillingDAO.Forms.FrmChoixInfoBancaires01 strModelInfoBancaires;
            strModelInfoBancaires = new BillingDAO.Forms.FrmChoixInfoBancaires01(ArgumentsDAO, ClassesDAO);
            //' appel du form permettant de choisir les informations bancaires des missions
            strModelInfoBancaires.ShowDialog();
            // The label, not a code, goes into the cell. In the mission creation grid it has to be
            // one of the two combo items.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strModelInfoBancaires.gszLibelleInfoBancairesMissionResFrm)) > 0)
            {
                //' méthode pour remplir le tableau avec la même valeur
                for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.Rows.Count; lLine++)
                {
                    strGridGenerFormArg.vlNoEnregLigne = lLine;
                    strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.strAddMissionGrid01.lNoColInfoBancairesMiss,
                                                    ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                                                    strModelInfoBancaires.gszLibelleInfoBancairesMissionResFrm;
                }
            } //' FIN boucle tester remplissage gobale tableau
        }

        //' fonction permettant de renseigner le collaborateur responsable de la mission
        public void RenseignerRspMissionTableauGeneriqueHeaderColumnForForm(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Header-menu handler for the responsible collaborator. It prepares the collaborator
            // dialog, shows it, then writes the chosen code into lNoColRspMission on every row.
            BillingDAO.Forms.FrmChoixCollabo01 strModelCollabo;
            strModelCollabo = new BillingDAO.Forms.FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
            //'Chargement de la structure en interne de l'application
            strModelCollabo.clsDroitsPriberelFacturationVpdFrm.RazElementsForResultat();
            // The dialog is configured before ShowDialog: its result holder is reset, 1 is passed
            // to gviGrpColArchiveVpdFrm, a collaborator is required and the undefined-collaborator
            // option is off.
            strModelCollabo.gviGrpColArchiveVpdFrm = 1;
            strModelCollabo.gbCollaboObligatoireVpdFrm = true;
            strModelCollabo.gbAvecCollaboIndefiniVpdFrm = false;
            strModelCollabo.ShowDialog();
            // The code, vszColCodeCollabo, is what the combo column's ValueMember expects, so it
            // is written as it is.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strModelCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
            {
                //' méthode pour remplir le tableau avec la même valeur
                for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.Rows.Count; lLine++)
                {
                    strGridGenerFormArg.vlNoEnregLigne = lLine;
                    strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.strAddMissionGrid01.lNoColRspMission,
                                                    ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                                                    strModelCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                }
            } //' FIN boucle tester remplissage gobale tableau
        }

        //' fonction permettant de renseigner le modele missions
        public void RenseignerModeleMissionTableauGeneriqueHeaderColumnForForm(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Header-menu handler for a mission-model column. It writes the chosen model code into
            // lNoColModeleMission on every row. No column built in this class uses that index; it
            // comes from the struct.
            BillingDAO.Forms.FrmChoixModeleMission01 strModelMission;
            strModelMission = new BillingDAO.Forms.FrmChoixModeleMission01(ArgumentsDAO, ClassesDAO);
            //' appel du form permettant de choisir le modèle de mission
            strModelMission.ShowDialog();
            // An empty model code from the dialog leaves every row unchanged.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strModelMission.gszCodeModeleResFrm)) > 0)
            {
                //' méthode pour remplir le tableau avec la même valeur
                for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.Rows.Count; lLine++)
                {
                    strGridGenerFormArg.vlNoEnregLigne = lLine;
                    strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.strAddMissionGrid01.lNoColModeleMission,
                                                    ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value =
                                                    strModelMission.gszCodeModeleResFrm;
                }
            } //' FIN boucle tester remplissage gobale tableau
        }

        //' fonction permettant de renseigner le collaborateur responsable des missions multilignes
        public void RenseignerRspMissionTableauGeneriqueMultiLinesForForm(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Multi-line version for the responsible collaborator. It uses the same dialog
            // settings as the header handler, but writes the code only into the selected rows, or
            // into the current row when nothing is selected.
            BillingDAO.Forms.FrmChoixCollabo01 strModelCollabo;
            strModelCollabo = new BillingDAO.Forms.FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
            //' procédure de remplissage de lignes multiselections
            //'Chargement de la structure en interne de l'application
            strModelCollabo.clsDroitsPriberelFacturationVpdFrm.RazElementsForResultat();
            strModelCollabo.gviGrpColArchiveVpdFrm = 1;
            strModelCollabo.gbCollaboObligatoireVpdFrm = true;
            strModelCollabo.gbAvecCollaboIndefiniVpdFrm = false;
            strModelCollabo.ShowDialog();
            // Nothing is written when the dialog returns no code, whatever the selection.
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strModelCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo)) > 0)
            {
                //' vérifie qu'il y a bien des lignes sélectionnées yc la première case
                if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
                {
                    //' on boucle sur les différentes lignes sélectionnées
                    for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.SelectedRows.Count; lLine++)
                    {
                        // lLine indexes SelectedRows, not the grid, so vlNoEnregLigne holds a
                        // position in the selection here. Every selected row gets the same value,
                        // so the order in which SelectedRows lists them does not matter.
                        strGridGenerFormArg.vlNoEnregLigne = lLine;
                        strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strAddMissionGrid01.lNoColRspMission].Value = strModelCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                    }
                }
                //' le test sur la sélection multilignes a marché mais par sur la sélection simple
                else
                {
                    // Fallback for a grid with rows but no full-row selection, such as a single
                    // selected cell: the current row receives the value. With no rows at all,
                    // nothing happens.
                    if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
                    {
                        // Here vlNoEnregLigne takes a real grid row index, unlike in the selection
                        // loop above.
                        strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                        strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strAddMissionGrid01.lNoColRspMission].Value =
                            strModelCollabo.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                    }
                }
            }
        }

        //' fonction permettant de renseigner le type budget missions multilignes
        public void RenseignerTypeBudgMissTableauGeneriqueMultiLinesForForm(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Multi-line version for the budget type. It writes the chosen label into
            // lNoColTypeBudgMiss of the selected rows, or of the current row if none are selected.
            BillingDAO.Forms.FrmChoixTypeBudgetMission01 strModelTypeBudgetMission;
            strModelTypeBudgetMission = new BillingDAO.Forms.FrmChoixTypeBudgetMission01(ArgumentsDAO, ClassesDAO);
            //' appel du form permettant de choisir le type de budget des missions
            strModelTypeBudgetMission.ShowDialog();
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strModelTypeBudgetMission.gszLibelleTypeBudgetMissionResFrm)) > 0)
            {
                //' vérifie qu'il y a bien des lignes sélectionnées yc la première case
                if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
                {
                    //' on boucle sur les différentes lignes sélectionnées
                    for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.SelectedRows.Count; lLine++)
                    {
                        // Every selected row gets the same label, so the order of SelectedRows has
                        // no effect on the result.
                        strGridGenerFormArg.vlNoEnregLigne = lLine;
                        strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strAddMissionGrid01.lNoColTypeBudgMiss].Value = strModelTypeBudgetMission.gszLibelleTypeBudgetMissionResFrm;
                    }
                }
                //' le test sur la sélection multilignes a marché mais par sur la sélection simple
                else
                {
                    // Only reached when no full row is selected. The Rows.Count test skips the
                    // write on an empty grid.
                    if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
                    {
                        // The cursor takes the current row's grid index, which then addresses Rows
                        // directly instead of SelectedRows.
                        strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                        strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strAddMissionGrid01.lNoColTypeBudgMiss].Value = strModelTypeBudgetMission.gszLibelleTypeBudgetMissionResFrm;
                    }
                }
            }
        }

        //' fonction permettant de renseigner les info bancaires missions multilignes
        public void RenseignerInfoBancairesMissTableauGeneriqueMultiLinesForForm(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Multi-line version for bank information, with the same selection rules: selected
            // rows first, otherwise the current row, and nothing when the dialog returns an empty
            // label.
            BillingDAO.Forms.FrmChoixInfoBancaires01 strModelInfoBancaires;
            strModelInfoBancaires = new BillingDAO.Forms.FrmChoixInfoBancaires01(ArgumentsDAO, ClassesDAO);
            //' appel du form permettant de choisir les informations bancaires des missions
            strModelInfoBancaires.ShowDialog();
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strModelInfoBancaires.gszLibelleInfoBancairesMissionResFrm)) > 0)
            {
                //' vérifie qu'il y a bien des lignes sélectionnées yc la première case
                if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
                {
                    //' on boucle sur les différentes lignes sélectionnées
                    for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.SelectedRows.Count; lLine++)
                    {
                        strGridGenerFormArg.vlNoEnregLigne = lLine;
                        // Each selected row gets the same bank label in lNoColInfoBancairesMiss.
                        strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strAddMissionGrid01.lNoColInfoBancairesMiss].Value = strModelInfoBancaires.gszLibelleInfoBancairesMissionResFrm;
                    }
                }
                //' le test sur la sélection multilignes a marché mais par sur la sélection simple
                else
                {
                    if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
                    {
                        // The current row stands in for the selection when no full row is
                        // selected.
                        strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                        strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strAddMissionGrid01.lNoColInfoBancairesMiss].Value = strModelInfoBancaires.gszLibelleInfoBancairesMissionResFrm;
                    }
                }
            }
        }

        //' fonction permettant de renseigner les modele missions multilignes
        public void RenseignerModeleMissionTableauGeneriqueMultiLinesForForm(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Multi-line version for the mission model code, with the same
            // selected-rows-then-current-row rule.
            BillingDAO.Forms.FrmChoixModeleMission01 strModelMission;
            strModelMission = new BillingDAO.Forms.FrmChoixModeleMission01(ArgumentsDAO, ClassesDAO);
            //' appel du form permettant de choisir le modèle de mission
            strModelMission.ShowDialog();
            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strModelMission.gszCodeModeleResFrm)) > 0)
            {
                //' vérifie qu'il y a bien des lignes sélectionnées yc la première case
                if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
                {
                    //' on boucle sur les différentes lignes sélectionnées
                    for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.SelectedRows.Count; lLine++)
                    {
                        // Each selected row receives the same model code in lNoColModeleMission.
                        strGridGenerFormArg.vlNoEnregLigne = lLine;
                        strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strAddMissionGrid01.lNoColModeleMission].Value = strModelMission.gszCodeModeleResFrm;
                    }
                }
                //' le test sur la sélection multilignes a marché mais par sur la sélection simple
                else
                {
                    if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
                    {
                        // The current row receives the code when the selection holds no full row.
                        strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                        strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strAddMissionGrid01.lNoColModeleMission].Value = strModelMission.gszCodeModeleResFrm;
                    }
                }
            }
        }

        //' fonction permettant de cocher et decocher une colonne de chkbox attributs facturation
        public void CocherDecocherTableauGeneriqueAttributsFacturationModeleHeaderColumnForForm(
            ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Header handler that ticks or clears the whole lNoColAttributsFacturationModele
            // column. The action string decides the state: only "CocherAttributsFacturationModele"
            // ticks, and any other value, including null or empty, clears.
            bool bChecked;
            //' on cocher ou décoche les différents éléments
            if (strGridGenerFormArg.szActionCocherDecocher
                == "CocherAttributsFacturationModele")
            {
                bChecked = true;
            }
            else
            {
                bChecked = false;
            }
            //' procédure pour cocher ou décocher la colonne de cases à cocher en entier
            for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.Rows.Count; lLine++)
            {
                // The same bool goes into every row, so the column ends up uniformly ticked or
                // cleared.
                strGridGenerFormArg.vlNoEnregLigne = lLine;
                strGridGenerFormArg.grdDataGrid[
                    strGridGenerFormArg.strAddMissionGrid01.lNoColAttributsFacturationModele,
                    ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = bChecked;
            }
        }

        //' fonction permettant de cocher et decocher une colonne de chkbox attributs facturation multilignes
        public void CocherDecocherAttributsFacturationModeleTableauGeneriqueMultiLinesForForm(
            ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Applies the same tick-or-clear rule to the selected rows only, or to the current row
            // when the selection holds no full row.
            bool bChecked;
            //' on cocher ou décoche les différents éléments
            if (strGridGenerFormArg.szActionCocherDecocher
                == "CocherAttributsFacturationModele")
            {
                bChecked = true;
            }
            else
            {
                bChecked = false;
            }
            //' procédure pour  cocher ou décocher la colonne de cases à cocher yc multi-selections lignes
            //'vérifie qu'il y a bien des lignes sélectionnées yc la première case
            if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
            {
                //' on boucle sur les différentes lignes sélectionnées
                for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.SelectedRows.Count; lLine++)
                {
                    // Each selected row's cell in lNoColAttributsFacturationModele gets the same
                    // bool.
                    strGridGenerFormArg.vlNoEnregLigne = lLine;
                    strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strAddMissionGrid01.lNoColAttributsFacturationModele].Value = bChecked;
                }
                // The early return stops the current-row fallback below from running once a
                // selection has been handled.
                return;
            }
            //' le test sur la sélection multilignes a marché mais par sur la sélection simple
            if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
            {
                // With no full-row selection, only the current row changes. An empty grid is
                // skipped by the test above.
                strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strAddMissionGrid01.lNoColAttributsFacturationModele].Value = bChecked;
            }
        }

        //' fonction permettant de cocher et decocher une colonne de chkbox recond priberel selon annee
        public void CocherDecocherChkRecondPriberelSelonAnneeTableauGeneriqueMultiLinesForForm(
            ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Ticks or clears lNoColChkRecondPriberelSelonAnnee for the selected rows or the
            // current row. This handler and the next checkbox handlers index columns through
            // strModifPriberelGrid01, not strAddMissionGrid01, so they address a grid described by
            // that other structure.
            bool bChecked;
            //' on cocher ou décoche les différents éléments
            if (strGridGenerFormArg.szActionCocherDecocher
                == "CocherChkRecondPriberelSelonAnnee")
            {
                bChecked = true;
            }
            else
            {
                bChecked = false;
            }
            //' procédure pour  cocher ou décocher la colonne de cases à cocher yc multi-selections lignes
            //'vérifie qu'il y a bien des lignes sélectionnées yc la première case
            if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
            {
                //' on boucle sur les différentes lignes sélectionnées
                for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.SelectedRows.Count; lLine++)
                {
                    strGridGenerFormArg.vlNoEnregLigne = lLine;
                    // The column index comes from strModifPriberelGrid01; the row comes from the
                    // selection position in vlNoEnregLigne.
                    strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strModifPriberelGrid01.lNoColChkRecondPriberelSelonAnnee].Value = bChecked;
                }
                return;
            }
            //' le test sur la sélection multilignes a marché mais par sur la sélection simple
            if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
            {
                // Fallback to the current row, with the same empty-grid guard as the other
                // multi-line handlers.
                strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strModifPriberelGrid01.lNoColChkRecondPriberelSelonAnnee].Value = bChecked;
            }
        }

        //' fonction permettant de cocher et decocher une colonne de chkbox ModifDatesBudget
        public void CocherDecocherTableauGeneriqueChkModifDatesBudgetHeaderColumnForForm(
            ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Header handler for the whole lNoColChkModifDatesBudget column. It ticks only on
            // "CocherChkModifDatesBudget" and clears on anything else.
            bool bChecked;
            //' on cocher ou décoche les différents éléments
            if (strGridGenerFormArg.szActionCocherDecocher
                == "CocherChkModifDatesBudget")
            {
                bChecked = true;
            }
            else
            {
                bChecked = false;
            }
            //' procédure pour cocher ou décocher la colonne de cases à cocher en entier
            for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.Rows.Count; lLine++)
            {
                strGridGenerFormArg.vlNoEnregLigne = lLine;
                // Every row's cell in the column is set, regardless of the selection.
                strGridGenerFormArg.grdDataGrid[
                    strGridGenerFormArg.strModifPriberelGrid01.lNoColChkModifDatesBudget,
                    ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = bChecked;
            }
        }

        //' fonction permettant de cocher et decocher une colonne de chkbox ChkRecondPriberelSelonAnnee
        public void CocherDecocherTableauGeneriqueChkRecondPriberelSelonAnneeHeaderColumnForForm(
            ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Header handler for lNoColChkRecondPriberelSelonAnnee across all rows. It shares its
            // trigger string with the multi-line version above, so the same action text ticks in
            // both.
            bool bChecked;
            //' on cocher ou décoche les différents éléments
            if (strGridGenerFormArg.szActionCocherDecocher
                == "CocherChkRecondPriberelSelonAnnee")
            {
                bChecked = true;
            }
            else
            {
                bChecked = false;
            }
            //' procédure pour cocher ou décocher la colonne de cases à cocher en entier
            for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.Rows.Count; lLine++)
            {
                // The cursor walks every grid row in order, from 0 to Rows.Count - 1.
                strGridGenerFormArg.vlNoEnregLigne = lLine;
                strGridGenerFormArg.grdDataGrid[
                    strGridGenerFormArg.strModifPriberelGrid01.lNoColChkRecondPriberelSelonAnnee,
                    ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = bChecked;
            }
        }

        //' fonction permettant de cocher et decocher une colonne de chkbox ModifDatesBudget multilignes
        public void CocherDecocherChkModifDatesBudgetTableauGeneriqueMultiLinesForForm(
            ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Multi-line handler for lNoColChkModifDatesBudget. Its tick string is the same as the
            // header version's.
            bool bChecked;
            //' on cocher ou décoche les différents éléments
            if (strGridGenerFormArg.szActionCocherDecocher
                == "CocherChkModifDatesBudget")
            {
                bChecked = true;
            }
            else
            {
                bChecked = false;
            }
            //' procédure pour  cocher ou décocher la colonne de cases à cocher yc multi-selections lignes
            //'vérifie qu'il y a bien des lignes sélectionnées yc la première case
            if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
            {
                //' on boucle sur les différentes lignes sélectionnées
                for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.SelectedRows.Count; lLine++)
                {
                    strGridGenerFormArg.vlNoEnregLigne = lLine;
                    // Selected rows get the state, then the early return below skips the fallback.
                    strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strModifPriberelGrid01.lNoColChkModifDatesBudget].Value = bChecked;
                }
                return;
            }
            //' le test sur la sélection multilignes a marché mais par sur la sélection simple
            if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
            {
                // Current-row fallback for lNoColChkModifDatesBudget.
                strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strModifPriberelGrid01.lNoColChkModifDatesBudget].Value = bChecked;
            }
        }

        //' fonction permettant de cocher et decocher une colonne de chkbox ImportModeleBudget
        public void CocherDecocherChkImportModeleBudgetTableauGeneriqueMultiLinesForForm(
            ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Multi-line handler for lNoColImportModeleBudget, ticking only on
            // "CocherChkImportModeleBudget".
            bool bChecked;
            //' on cocher ou décoche les différents éléments
            if (strGridGenerFormArg.szActionCocherDecocher
                == "CocherChkImportModeleBudget")
            {
                bChecked = true;
            }
            else
            {
                bChecked = false;
            }
            //' procédure pour  cocher ou décocher la colonne de cases à cocher yc multi-selections lignes
            //'vérifie qu'il y a bien des lignes sélectionnées yc la première case
            if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
            {
                //' on boucle sur les différentes lignes sélectionnées
                for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.SelectedRows.Count; lLine++)
                {
                    strGridGenerFormArg.vlNoEnregLigne = lLine;
                    // Same bool for each selected row in lNoColImportModeleBudget.
                    strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strModifPriberelGrid01.lNoColImportModeleBudget].Value = bChecked;
                }
                return;
            }
            //' le test sur la sélection multilignes a marché mais par sur la sélection simple
            if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
            {
                // Current-row fallback for lNoColImportModeleBudget when no full row is selected.
                strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strModifPriberelGrid01.lNoColImportModeleBudget].Value = bChecked;
            }
        }

        //' fonction permettant de cocher et decocher une colonne de chkbox ImportModeleBudget
        public void CocherDecocherTableauGeneriqueChkImportModeleBudgetHeaderColumnForForm(
            ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Header handler for lNoColImportModeleBudget over all rows, using the same trigger
            // string as the multi-line version.
            bool bChecked;
            //' on cocher ou décoche les différents éléments
            if (strGridGenerFormArg.szActionCocherDecocher
                == "CocherChkImportModeleBudget")
            {
                bChecked = true;
            }
            else
            {
                bChecked = false;
            }
            //' procédure pour cocher ou décocher la colonne de cases à cocher en entier
            for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.Rows.Count; lLine++)
            {
                // All rows are set; selected and unselected rows are treated alike.
                strGridGenerFormArg.vlNoEnregLigne = lLine;
                strGridGenerFormArg.grdDataGrid[
                    strGridGenerFormArg.strModifPriberelGrid01.lNoColImportModeleBudget,
                    ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = bChecked;
            }
        }

        //' fonction permettant de cocher et decocher une colonne de chkbox AvecAttributModeleBudget multilignes
        public void CocherDecocherChkAvecAttributsModeleBudgetTableauGeneriqueMultiLinesForForm(
            ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Multi-line handler for lNoColAvecAttributModeleBudget. The action text reads
            // "Attributs" while the column field reads "Attribut", and both spellings must be kept
            // as they are for the match and the lookup to work.
            bool bChecked;
            //' on cocher ou décoche les différents éléments
            if (strGridGenerFormArg.szActionCocherDecocher
                == "CocherChkAvecAttributsModeleBudget")
            {
                bChecked = true;
            }
            else
            {
                bChecked = false;
            }
            //' procédure pour  cocher ou décocher la colonne de cases à cocher yc multi-selections lignes
            //'vérifie qu'il y a bien des lignes sélectionnées yc la première case
            if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
            {
                //' on boucle sur les différentes lignes sélectionnées
                for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.SelectedRows.Count; lLine++)
                {
                    strGridGenerFormArg.vlNoEnregLigne = lLine;
                    // Each selected row's cell in lNoColAvecAttributModeleBudget gets the same
                    // bool.
                    strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strModifPriberelGrid01.lNoColAvecAttributModeleBudget].Value = bChecked;
                }
                return;
            }
            //' le test sur la sélection multilignes a marché mais par sur la sélection simple
            if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
            {
                // Current-row fallback for lNoColAvecAttributModeleBudget.
                strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strModifPriberelGrid01.lNoColAvecAttributModeleBudget].Value = bChecked;
            }
        }

        //' fonction permettant de cocher et decocher une colonne de chkbox AvecAttributModeleBudget
        public void CocherDecocherTableauGeneriqueChkAvecAttributsModeleBudgetHeaderColumnForForm(
            ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Header handler for lNoColAvecAttributModeleBudget, ticking every row only on
            // "CocherChkAvecAttributsModeleBudget".
            bool bChecked;
            //' on cocher ou décoche les différents éléments
            if (strGridGenerFormArg.szActionCocherDecocher
                == "CocherChkAvecAttributsModeleBudget")
            {
                bChecked = true;
            }
            else
            {
                bChecked = false;
            }
            //' procédure pour cocher ou décocher la colonne de cases à cocher en entier
            for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.Rows.Count; lLine++)
            {
                // The cursor is set before the cell write, which reads it back through lNullZero.
                strGridGenerFormArg.vlNoEnregLigne = lLine;
                strGridGenerFormArg.grdDataGrid[
                    strGridGenerFormArg.strModifPriberelGrid01.lNoColAvecAttributModeleBudget,
                    ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = bChecked;
            }
        }

        //' fonction permettant de cocher et decocher une colonne de chkbox attributs refact act non prev
        public void CocherDecocherTableauGeneriqueAttributsRefFactActPrevModeleHeaderColumnForForm(
            ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Header handler for lNoColAttributsRefFactActPrevModele, indexed through
            // strAddMissionGrid01 like the billing-attribute handlers.
            bool bChecked;
            //' on cocher ou décoche les différents éléments
            if (strGridGenerFormArg.szActionCocherDecocher
                == "CocherAttributsRefFactActPrevModele")
            {
                bChecked = true;
            }
            else
            {
                bChecked = false;
            }
            //' procédure pour cocher ou décocher la colonne de cases à cocher en entier
            for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.Rows.Count; lLine++)
            {
                // Every row gets the same bool in lNoColAttributsRefFactActPrevModele.
                strGridGenerFormArg.vlNoEnregLigne = lLine;
                strGridGenerFormArg.grdDataGrid[
                    strGridGenerFormArg.strAddMissionGrid01.lNoColAttributsRefFactActPrevModele,
                    ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = bChecked;
            }
        }

        //' fonction permettant de cocher et decocher une colonne de chkbox attributs refact act non prev multilignes
        public void CocherDecocherAttributsRefFactActPrevModeleTableauGeneriqueMultiLinesForForm(
            ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Multi-line handler for the same column, with the same trigger string as the header
            // version.
            bool bChecked;
            //' on cocher ou décoche les différents éléments
            if (strGridGenerFormArg.szActionCocherDecocher
                == "CocherAttributsRefFactActPrevModele")
            {
                bChecked = true;
            }
            else
            {
                bChecked = false;
            }
            //' procédure pour  cocher ou décocher la colonne de cases à cocher yc multi-selections lignes
            //'vérifie qu'il y a bien des lignes sélectionnées yc la première case
            if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
            {
                //' on boucle sur les différentes lignes sélectionnées
                for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.SelectedRows.Count; lLine++)
                {
                    strGridGenerFormArg.vlNoEnregLigne = lLine;
                    // Each selected row gets the state, then the method returns before the
                    // fallback.
                    strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strAddMissionGrid01.lNoColAttributsRefFactActPrevModele].Value = bChecked;
                }
                return;
            }
            //' le test sur la sélection multilignes a marché mais par sur la sélection simple
            if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
            {
                strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                // Current-row fallback for lNoColAttributsRefFactActPrevModele.
                strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.strAddMissionGrid01.lNoColAttributsRefFactActPrevModele].Value = bChecked;
            }
        }

        /// <summary>
        /// Copies the grid row at vlNoEnregLigne into strOneLineGrid01, so the caller must set
        /// vlNoEnregLigne first. Columns 1 and 3 to 10 are read by position, matching the mission
        /// creation layout, while the tick box is read through lNoColCocherDecocher. It never sets
        /// szCodeMission or szLibelleMission, which keep the values
        /// bTesterDatasBeforeCreerMissionsWithCodeModele stored.
        /// </summary>
        private void TransfererOneLigneInStruForCreerMissionsWithCodeModele(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // A checkbox cell that was never clicked holds null. Turning the cell value into a
            // bool is left to bReadOnDataGridViewCell.
            strGridGenerFormArg.strOneLineGrid01.bLigneSelectionnee = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher,
                                                        ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
            // Budget type and bank info are read as the labels shown in the combos. The save loop
            // converts them to codes.
            strGridGenerFormArg.strOneLineGrid01.szLibelleTypeBudgetMission = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[7,
                                                                        ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, true);
            strGridGenerFormArg.strOneLineGrid01.szLibelleInfoBancairesMission = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[8,
                                                                        ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, true);
            // The millesime is kept as text, as written by the loader or typed by the user.
            strGridGenerFormArg.strOneLineGrid01.szCodeMillesime = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[6,
                                                                        ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, true);
            // Date cells hold text, either from the loader or typed by the user. The text passes
            // through vszRenvoieVariantChaineWithObject and then vRenvoieDateWithString, and
            // validation sees whatever date that conversion produces.
            strGridGenerFormArg.strOneLineGrid01.vDateDebutMisLoc = ClassesDAO.CopyLibrary.vRenvoieDateWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[4,
                                                                        ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, true));
            strGridGenerFormArg.strOneLineGrid01.vDateFinMisLoc = ClassesDAO.CopyLibrary.vRenvoieDateWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[5,
                                                                        ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, true));
            // The dossier code from column 1 is the key the save loop uses for the dossier lookup
            // and the mission insert.
            strGridGenerFormArg.strOneLineGrid01.szCodeDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[1,
                                                                        ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, true);
            // The responsible code goes through an extra vszRenvoieVariantChaineWithNull step,
            // unlike the other string cells. The combo cell holds the collaborator code, not the
            // displayed name.
            strGridGenerFormArg.strOneLineGrid01.szCodeRspMission = ClassesDAO.Library.vszRenvoieVariantChaineWithNull(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[3,
                                                                        ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value), true);
            // Budget dates come from columns 9 and 10 even when those columns are hidden for lack
            // of the budget right.
            strGridGenerFormArg.strOneLineGrid01.vDateDebutMisBudgetLoc = ClassesDAO.CopyLibrary.vRenvoieDateWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[9,
                                                                        ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, true));
            strGridGenerFormArg.strOneLineGrid01.vDateFinMisBudgetLoc = ClassesDAO.CopyLibrary.vRenvoieDateWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[10,
                                                                        ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, true));
        }

        /// <summary>
        /// Checks every ticked row before anything is written and shows at most one message. It
        /// stores the mission code and label derived from the model, then loads each row through
        /// TransfererOneLigneInStruForCreerMissionsWithCodeModele and lowers one flag per kind of
        /// problem found on any ticked row. Messages are then tested in a fixed order, and the
        /// first failing one is shown. Unticked rows are ignored; with no ticked row, only the
        /// empty mission-code test can fail.
        /// </summary>
        private bool bTesterDatasBeforeCreerMissionsWithCodeModele(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            bool bReturn;
            bool bRetourTestTypeBudg;
            bool bRetourTestInfoBancaires;
            bool bRetourTestMillesime;
            bool bRetourTestDateMission;
            bool bRetourTestDateBudget;
            bool bRetourTestDatesMissionValeursIncoherentes;
            bool bRetourTestDatesBudgetValeursIncoherentes;
            // All flags start true and are only ever set to false, so one bad row is enough to
            // block the save. The messages do not say which row is at fault.
            bReturn = true;
            bRetourTestTypeBudg = true;
            bRetourTestInfoBancaires = true;
            bRetourTestMillesime = true;
            bRetourTestDateMission = true;
            bRetourTestDateBudget = true;
            bRetourTestDatesMissionValeursIncoherentes = true;
            bRetourTestDatesBudgetValeursIncoherentes = true;
            //'Dans un premier temps on test si date début et date fin mission ne sont pas nulles
            //'recupération du code mission
            strGridGenerFormArg.strOneLineGrid01.szCodeMission = ClassesDAO.Library.szCoderCodeWithLibelle(strGridGenerFormArg.strAddMissionGrid01.szCodeModeleFrm);
            // These two values stay in strOneLineGrid01 for the save loop, which relies on this
            // test having run first. With model text M, the label is M and the code is
            // szCoderCodeWithLibelle(M), the same pair the loader's query excluded.
            strGridGenerFormArg.strOneLineGrid01.szLibelleMission = strGridGenerFormArg.strAddMissionGrid01.szCodeModeleFrm;
            // Every grid row is visited, ticked or not. Each transfer overwrites the shared
            // snapshot, so after the loop it holds the last row.
            for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.Rows.Count; lLine++)
            {
                strGridGenerFormArg.vlNoEnregLigne = lLine;
                //' transfert en interne de la ligne choisie
                TransfererOneLigneInStruForCreerMissionsWithCodeModele(ref strGridGenerFormArg);
                //' on vérifie qu'une ligne a été cochée
                if (strGridGenerFormArg.strOneLineGrid01.bLigneSelectionnee)
                {
                    //' on test les dates missions
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strOneLineGrid01.vDateDebutMisLoc) ||
                        ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strOneLineGrid01.vDateFinMisLoc))
                    {
                        // A missing date sets only the missing-date flag. The order check in the
                        // else branch runs only when both dates are present.
                        bRetourTestDateMission = false;
                    }
                    //' on test que la date début soit strictement inférieure à la date fin
                    else if (ClassesDAO.CopyLibrary.iCompDate(strGridGenerFormArg.strOneLineGrid01.vDateDebutMisLoc, strGridGenerFormArg.strOneLineGrid01.vDateFinMisLoc) <= 0)
                    {
                        // A result of zero or below counts as incoherent, so a start equal to the
                        // end is rejected as well as a start after it.
                        bRetourTestDatesMissionValeursIncoherentes = false;
                    }
                    //' on test les dates budget
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strOneLineGrid01.vDateDebutMisBudgetLoc) ||
                        ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strOneLineGrid01.vDateFinMisBudgetLoc))
                    {
                        // Budget dates are checked the same way but independently of the mission
                        // dates, so one row can lower both kinds of flag.
                        bRetourTestDateBudget = false;
                    }
                    //' on test que la date début soit strictement inférieure à la date fin
                    else if (ClassesDAO.CopyLibrary.iCompDate(strGridGenerFormArg.strOneLineGrid01.vDateDebutMisBudgetLoc, strGridGenerFormArg.strOneLineGrid01.vDateFinMisBudgetLoc) <= 0)
                    {
                        bRetourTestDatesBudgetValeursIncoherentes = false;
                    }
                    //' On test le type de budget
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strOneLineGrid01.szLibelleTypeBudgetMission))
                    {
                        // The budget-type, bank and millesime tests look only for null or empty
                        // values. A non-empty label is accepted here whatever its text.
                        bRetourTestTypeBudg = false;
                    }
                    //'On test les informations bancaires
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strOneLineGrid01.szLibelleInfoBancairesMission))
                    {
                        // The bank label is checked for presence only; its conversion to a code
                        // happens later, in the save loop.
                        bRetourTestInfoBancaires = false;
                    }
                    //'On test le millesime
                    if (ClassesDAO.CopyLibrary.bTesteIsNull(strGridGenerFormArg.strOneLineGrid01.szCodeMillesime))
                    {
                        // An empty millesime blocks the save because the mission lookup and insert
                        // use it as part of the key.
                        bRetourTestMillesime = false;
                    }
                }
            } //' FIN boucle sur toutes les lignes du tableau
              //' If de traitement des retours tests
            if (!bRetourTestDateMission)
            {
                // Each message block checks bReturn first, so once one message has been shown the
                // later ones are skipped. The order of these blocks decides which problem the user
                // sees when several exist.
                if (bReturn)
                {
                    ClassesDAO.CopyLibrary.DialogMess(true, "Au moins une mission n'a pas sa date début/fin mission renseignée",
                        "Sage Gestion Cabinet Experts");
                    bReturn = false;
                }
            }
            if (!bRetourTestDateBudget)
            {
                if (bReturn)
                {
                    // Shown only if every ticked row had both mission dates.
                    ClassesDAO.CopyLibrary.DialogMess(true, "Au moins une mission n'a pas sa date début/fin budget renseignée",
                        "Sage Gestion Cabinet Experts");
                    bReturn = false;
                }
            }
            if (!bRetourTestTypeBudg)
            {
                if (bReturn)
                {
                    // Reached only when all mission and budget dates are present.
                    ClassesDAO.CopyLibrary.DialogMess(true, "Au moins une mission n'a pas son type de budget renseigné",
                        "Sage Gestion Cabinet Experts");
                    bReturn = false;
                }
            }
            if (!bRetourTestInfoBancaires)
            {
                if (bReturn)
                {
                    // Comes after the budget-type check, so a grid missing both values reports
                    // only the budget type.
                    ClassesDAO.CopyLibrary.DialogMess(true, "Au moins une mission n'a pas ses informations bancaires renseignées",
                        "Sage Gestion Cabinet Experts");
                    bReturn = false;
                }
            }
            if (!bRetourTestMillesime)
            {
                if (bReturn)
                {
                    // The last of the missing-value messages.
                    ClassesDAO.CopyLibrary.DialogMess(true, "Au moins une mission n'a pas son millésime renseigné",
                        "Sage Gestion Cabinet Experts");
                    bReturn = false;
                }
            }
            // Incoherent dates are reported only once all missing-value checks have passed.
            if ((bReturn) && !bRetourTestDatesMissionValeursIncoherentes)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Erreur : au moins une mission a sa date début supérieure ou égale à la date fin",
                    "Sage Gestion Cabinet Experts");
                bReturn = false;
            }
            if ((bReturn) && !bRetourTestDatesBudgetValeursIncoherentes)
            {
                // The budget order check comes after the mission order check, so the mission
                // message wins when both fail.
                ClassesDAO.CopyLibrary.DialogMess(true, "Erreur : au moins une mission a sa date début de budget supérieure ou égale à la date fin",
                    "Sage Gestion Cabinet Experts");
                bReturn = false;
            }
            // The mission code comes from the model, not from a row, so this check can fail even
            // when every row is complete, for example when szCoderCodeWithLibelle yields an empty
            // string.
            if ((bReturn) && Strings.Len(strGridGenerFormArg.strOneLineGrid01.szCodeMission) == 0)
            {
                ClassesDAO.CopyLibrary.DialogMess(true,
                    "Erreur : le code mission a une longueur nulle",
                    "Sage Gestion Cabinet Experts");
                bReturn = false;
            }
            // True lets the save continue to the options dialog. False ends it after cleanup, with
            // no mission written.
            return bReturn;
        }

        /// <summary>
        /// Appends one record to the TMI recordset from the mission structures just written. The
        /// caller must have opened strRcdDestTmi, as the save method does with
        /// CloseOpenRecordSetRcdDest, and strTablesMission must hold the mission as saved.
        /// lNoEnregTmi is incremented here to number the records of a batch.
        /// </summary>
        public void AddOneEnregInTmiOneMissionInCreation(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            BillingDAO.Tables.TableProduits strTablesProduits;
            BillingDAO.Tables.TableProduitTer strTablePrdUnit;
            BillingDAO.Tables.TableProduitAutre strTablePrdAutre;

            // Fresh product structures are created on each call, so no value from a previous
            // mission's product lookup is reused.
            strTablesProduits = new BillingDAO.Tables.TableProduits();
            strTablePrdUnit = new BillingDAO.Tables.TableProduitTer();
            strTablePrdAutre = new BillingDAO.Tables.TableProduitAutre();

            // remplissage de la structure
            strTablesProduits.vlPrdNoEnreg = strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.vlMiaNoEnregPrdModeValorisation;
            // The product is read by record number from vlMiaNoEnregPrdModeValorisation only to
            // obtain its code for tmiMisModeValorisation. The lookup result is not tested.
            ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strGridGenerFormArg.strArg, strTablesProduits, strTablePrdUnit, strTablePrdAutre);


            // The counter is incremented before the record is created, so the first row of a batch
            // gets one more than the starting value. Starting from 0, three missions get 1, 2 and
            // 3. The counter is not reset in this class.
            strGridGenerFormArg.strAddMissionGrid01.lNoEnregTmi = strGridGenerFormArg.strAddMissionGrid01.lNoEnregTmi + 1;
            // Opens a new record. The field writes below fill it, and
            // UpdateAfterAddNewRecordSetRcdDest at the end stores it.
            ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi, strGridGenerFormArg.strArg);
            // rajoute des infos additionnelles
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiNoPoste", strGridGenerFormArg.strArg.GetUserIdCoalaFrm());
            // The same application code is passed to SupprTempMissions at the start of each save,
            // which deletes TMI rows with that code before a new batch begins.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiCodeApplication", strGridGenerFormArg.strArg.strArgConst.vszCodeApplicationTmiFrm);
            // tmiNoEnreg takes the running batch number just incremented.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiNoEnreg", strGridGenerFormArg.strAddMissionGrid01.lNoEnregTmi);
            // informations entite responsable de la mission
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisCodeEntite", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosEntite.vszDosCodeDossier);
            // informations groupe de dossiers d'appartenance de la mission
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisCodeGroupe", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strGrp.vszGrpCodeGroupe);
            // informations dossier - entreprise cliente d'appartenance de la mission
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(
                strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisCodeDossier", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosDossier.vszDosCodeDossier);
            // Record numbers of the group, the mission code and the mission tie this TMI row to
            // the database rows used or created for it.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiNoEnregGrp", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strGrp.vlGrpNoEnreg);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiNoEnregMic", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMic.vlMicNoEnreg);
            // vlMisNoEnreg is written twice, here to tmiNoEnregMis and below to tmiMisNoEnregMis.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiNoEnregMis", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vlMisNoEnreg);
            // Labels are copied next to the codes so the TMI row carries readable names without
            // further joins.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiLibelleGroupe", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strGrp.vszGrpLibelle);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiLibelleEntite", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosEntite.vszDosNomDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiLibelleDossier", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosDossier.vszDosNomDossier);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisCodeMission", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMic.vszMicCodeMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisCodeMillesime", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMim.vszMimCodeMillesime);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisLibelle", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMic.vszMicLibelleMission);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(
                strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisNoEnregMis", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vlMisNoEnreg);
            // The mission GUID is read from strMis after the insert, as that structure holds it at
            // this point.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisGuidMis", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vszMisGuid);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(
                strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisDateDebut", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vMisDateDebut);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisDateFin", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vMisDateFin);
            // Budget dates come from strMia, which the save loop set from grid columns 9 and 10.
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisDateDebutBudget", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.vMiaDateDebutBudget);
            ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisDateFinBudget", strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.vMiaDateFinBudget);
            // The budget-type code stored here is the one converted from the grid label in the
            // save loop.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisTypeGestionBudgetMission",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vszMisTypeGestionBudgetMission);
            // The billing day is 31 for every mission created by the save loop.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisJourFacturation",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.vlMiaJourFacturation);
            // The valuation mode is the product code found by the lookup at the top of this
            // method.
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisModeValorisation",
                strTablesProduits.vszPrdCodeProduit);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisProductionFacturation",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.viMisProductionFacturation);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisVerrouillee",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.viMisVerrouillee);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisTransferee",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.viMisTransferee);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisCloture",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.viMisCloture);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMiaBudgetVerrouille",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.viMiaBudgetVerrouille);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMiaBudgetCloture",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.viMiaBudgetCloture);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisModeReglement",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.vszMiaModeReglement);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisDelaiReglement",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.vlMiaDelaiReglement);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisDateReglement",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.vlMiaDateReglement);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisLimiterFraisComplAuxFO_AC",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.viMiaLimiterFraisComplAuxFO_AC);
            // The TVA rate is null when the group bills without TVA, and the setter receives that
            // null as it is.
            ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisTauxTVA",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.vlfMiaTauxTVA);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisExpertmission",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vszMisExpertMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisResponsableMission",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vszMisResponsableMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisCollaborateurMission",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vszMisCollaborateurMission);
            ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisCollaborateur2Mission",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vszMisCollaborateur2Mission);
            // Address number and the activity-in-address flag are the last values copied from
            // strMia before the record is stored.
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisNoEnregAdr",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.vlMiaNoEnregAdr);
            ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi.rcdDest, "tmiMisInclureActiviteDansAdresse",
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.viMiaInclureActiviteDansAdresse);

            // fin ajout nouvel enreg
            ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi, strGridGenerFormArg.strArg);
        }

        //' fonction pour la création des missions - avec scripts SQL pour simplifier
        public void EnregistrerCocherDecocherTableauCreerMissionsWithCodeModele(
                ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Saves the mission creation grid. It saves the counter display, opens the ADO base,
            // deletes earlier TMI rows for this application code, reopens the TMI recordset,
            // validates the ticked rows and shows the options dialog. Then, for each ticked
            // dossier without the mission, it creates the mission, applies the model and logs a
            // TMI row. Whether validation passes or the dialog is cancelled, the counter is
            // restored and the recordset and base are closed at the end.
            BillingDAO.Tables.TableHistoDossier strTablehistodossier;
            BillingDAO.Forms.FrmCreerMissionsRafale01 strModeleFrmCreerMissionsRafale01;
            // Reused twice: first for the validation result, then for the dialog's gbValider, so
            // that one flag gates the whole loop.
            bool bTestValeursInRequestDataGridView;
            // Per-row gate that passes through creation, the stored procedure and the TMI log in
            // turn.
            bool bCreationMission;
            string szSqlString;
            // The history record is filled once before the loop and read on every created mission
            // for its TVA rate.
            strTablehistodossier = new BillingDAO.Tables.TableHistoDossier();
            // The options dialog is created up front. Its flags are read inside the loop after it
            // has been shown.
            strModeleFrmCreerMissionsRafale01 = new BillingDAO.Forms.FrmCreerMissionsRafale01(ArgumentsDAO, ClassesDAO);
            // The counter label state is saved first so
            // RemettreAffCompteurLblCompteurTxtEtatInitial can restore it after the loop.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);
            // The base is opened once for the whole batch. Lookups, inserts, the stored procedure
            // and the TMI writes all run on it until the close at the end.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(
                strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            //' procédure pour supprimer les missions TMI avant de lancer la création des missions
            ClassesDAO.SupprTablesTemp01.SupprTempMissions(
                strGridGenerFormArg.strArg, strGridGenerFormArg.strArg.strArgConst.vszCodeApplicationTmiFrm);
            //' Supprime les valeurs dans l'objet RcdDest mis à jour
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi, strGridGenerFormArg.strArg);
            //' lancer authentification pour tests avant créations des missions
            bTestValeursInRequestDataGridView = bTesterDatasBeforeCreerMissionsWithCodeModele(ref strGridGenerFormArg);
            // The options dialog appears only when validation passed. Otherwise the flag stays
            // false and no row is processed.
            if (bTestValeursInRequestDataGridView)
            {
                //'récupération des valeurs saisie
                strModeleFrmCreerMissionsRafale01.gbDroitsGenerationExpert =
                    strGridGenerFormArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsGenerationExpertFrm;
                // On charge la récupération du paramétre pour mettre à jour la fiche COLLABORATEUR
                strModeleFrmCreerMissionsRafale01.gbFactActPrevActivationFrm =
                    ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(
                        ConstantsTypes.Enums.EnumJalterioCodeParametre.RefacturationActivitesNonPrevues, EnumCloseDatabase.Yes);
                //'Recherche de la récupération des valeurs d'activation des règles d'acomptes pour les appels tarifaires
                strModeleFrmCreerMissionsRafale01.gbReglesACRABULIActivationFrm =
                    ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(
                        ConstantsTypes.Enums.EnumJalterioCodeParametre.GestionAcomptesOnDatasBULI, EnumCloseDatabase.Yes);
                // Rights, parameter flags and the model code are copied into the dialog's fields
                // before ShowDialog.
                strModeleFrmCreerMissionsRafale01.gbDroitApplicationBudget =
                    strGridGenerFormArg.strFiltrePrcp01.strFlagsDroitsAppli.bDroitsBudgets2Frm;
                strModeleFrmCreerMissionsRafale01.gszCodeModele = strGridGenerFormArg.strAddMissionGrid01.szCodeModeleFrm;
                // The dialog's gbAjoutMiss flags are read later, inside the loop, to build the
                // stored procedure call, so the same choices apply to every mission in the batch.
                strModeleFrmCreerMissionsRafale01.ShowDialog();
                //'récupération du bouton pour vérifier si validation ou non du form
                bTestValeursInRequestDataGridView = strModeleFrmCreerMissionsRafale01.gbValider;
            }
            // From here on, the flag carries gbValider. A false value skips the loop and goes
            // straight to cleanup.
            if (bTestValeursInRequestDataGridView)
            {
                // The entity code must be in strDosEntite before the history lookup, which uses
                // that structure.
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosEntite.vszDosCodeDossier = strGridGenerFormArg.szCodeEntiteFrm;
                // The entity's history record is read once, at the period date, and supplies the
                // normal TVA rate for every created mission.
                ClassesDAO.RechEnregTables.bRechEnregTableHistoDossier(
                    strGridGenerFormArg.strArg, strTablehistodossier, strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosEntite,
                    ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strGridGenerFormArg.strArg.strArgConst));
                //'procédure pour boucler sur la grille pour créer les missions
                for (int lLine = 0; lLine < strGridGenerFormArg.grdDataGrid.Rows.Count; lLine++)
                {
                    // vlNoEnregLigne is set before the transfer, which reads the row at that
                    // index.
                    strGridGenerFormArg.vlNoEnregLigne = lLine;
                    // bCreationMission is reset for each row so a result from one row does not
                    // carry over to the next.
                    bCreationMission = false;
                    //' transfert en interne de la ligne choisie
                    TransfererOneLigneInStruForCreerMissionsWithCodeModele(ref strGridGenerFormArg);
                    //' on vérifie qu'une ligne a été cochée
                    if (strGridGenerFormArg.strOneLineGrid01.bLigneSelectionnee)
                    {
                        //' Ajout affichage des compteurs et dialogbox
                        ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg,
                                            "Traitement en cours " + strGridGenerFormArg.strOneLineGrid01.szCodeDossier);
                        //' remplissage des valeurs dans les structures concernées
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosEntite.vszDosCodeDossier = strGridGenerFormArg.szCodeEntiteFrm;
                        // Keys for the existence lookup: entity and group come from the form,
                        // dossier and millesime from the row, and mission code and label from the
                        // model.
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strGrp.vszGrpCodeGroupe = strGridGenerFormArg.szCodeGroupeFrm;
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosDossier.vszDosCodeDossier = strGridGenerFormArg.strOneLineGrid01.szCodeDossier;
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMic.vszMicCodeMission = strGridGenerFormArg.strOneLineGrid01.szCodeMission;
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMic.vszMicLibelleMission = strGridGenerFormArg.strOneLineGrid01.szLibelleMission;
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMim.vszMimCodeMillesime = strGridGenerFormArg.strOneLineGrid01.szCodeMillesime;
                        // A mission is created only when this lookup returns false. A true result
                        // leaves bCreationMission false, so a dossier that already has the mission
                        // for the same millesime is left alone.
                        if (!ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithCodeAndLibelle(
                                strGridGenerFormArg.strArg, strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis,
                                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia, strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strGrp,
                                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMic, strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMim,
                                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosEntite, strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosDossier))
                        {
                            bCreationMission = true;
                        }
                        else
                        {
                            bCreationMission = false;
                        }
                    }
                    if (bCreationMission)
                    {
                        //'methode pour vérifier la validité des dates de mission upd hier il faut réinitialiser les codes sous peine d'un plantage
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosEntite.vszDosCodeDossier = strGridGenerFormArg.szCodeEntiteFrm;
                        // Entity, dossier, group and mission code are looked up again, each code
                        // set right before its lookup. The group lookup also fills strGra, whose
                        // no-TVA flag is tested further down.
                        ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(
                            strGridGenerFormArg.strArg, strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosEntite);
                        //' upd recherche du dossier exploitation à nouveau après modif de la date dernière clotûre
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosDossier.vszDosCodeDossier = strGridGenerFormArg.strOneLineGrid01.szCodeDossier;
                        // The dossier lookup refreshes strDosDossier from the database before the
                        // insert.
                        ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strGridGenerFormArg.strArg, strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosDossier);
                        //'rechercher le groupe de dossiers à nouveau
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strGrp.vszGrpCodeGroupe = strGridGenerFormArg.szCodeGroupeFrm;
                        ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithCode(
                            strGridGenerFormArg.strArg, strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strGrp,
                            strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strGra, strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosEntite);
                        //'rechercher le code mission à nouveau
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMic.vszMicCodeMission = strGridGenerFormArg.strOneLineGrid01.szCodeMission;
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMic.vszMicLibelleMission = strGridGenerFormArg.strOneLineGrid01.szLibelleMission;
                        // The mission-code record is found by code and label before the insert
                        // uses it.
                        ClassesDAO.RechEnregTables.bRechEnregTableMissionCodeWithCodeLibelle(strGridGenerFormArg.strArg, strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMic);
                        //'on vide les structures avant de les renseigner à nouveau
                        RazStructTables.RazStruTableMissionAutre(strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia);
                        // After the two resets, the key fields are set again along with the row's
                        // values, since the structures must carry both keys and new data into
                        // bAddRechEnregInTableMissions.
                        RazStructTables.RazStruTableMissions(strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis);
                        //'procédure pour remplir les données dans les structures par rapport aux données saisies dans le tableau généré dans le form
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosEntite.vszDosCodeDossier = strGridGenerFormArg.szCodeEntiteFrm;
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosDossier.vszDosCodeDossier = strGridGenerFormArg.strOneLineGrid01.szCodeDossier;
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMic.vszMicCodeMission = strGridGenerFormArg.strOneLineGrid01.szCodeMission;
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMic.vszMicLibelleMission = strGridGenerFormArg.strOneLineGrid01.szLibelleMission;
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strGrp.vszGrpCodeGroupe = strGridGenerFormArg.szCodeGroupeFrm;
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMim.vszMimCodeMillesime = strGridGenerFormArg.strOneLineGrid01.szCodeMillesime;
                        // The site name is cleared, and the production-billing flag is switched on
                        // just below.
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vszMisNomSite = null;
                        // Flags are stored as integers through iRenvIntegerWithBoolean. The same
                        // form is used for TVA intra and budget renewal below.
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.viMisProductionFacturation =
                            ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        // Mission dates and the responsible come from the row snapshot filled by
                        // the transfer.
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vMisDateDebut = strGridGenerFormArg.strOneLineGrid01.vDateDebutMisLoc;
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vMisDateFin = strGridGenerFormArg.strOneLineGrid01.vDateFinMisLoc;
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vszMisResponsableMission = strGridGenerFormArg.strOneLineGrid01.szCodeRspMission;
                        // This call works on strMia before the explicit assignments below, so
                        // those assignments override any of the same fields it sets.
                        ClassesDAO.Missions05.RensStruTableMissionAutreWithModeValorisationCollaborateur(
                            ref strGridGenerFormArg.strArg, ref strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia);
                        // Turns the column 7 label back into a code, reversing the conversion the
                        // loader applied to the model's code.
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vszMisTypeGestionBudgetMission =
                            ClassesDAO.Missions06.szRenvCodeModeGestionBudgetWithLibelle(strGridGenerFormArg.strOneLineGrid01.szLibelleTypeBudgetMission);
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.vszMiaInformationsBancaires =
                            ClassesDAO.Missions06.szRenvCodeInformationsBancairesWithLibelle(strGridGenerFormArg.strOneLineGrid01.szLibelleInfoBancairesMission);
                        // TVA intra and one-year budget renewal are switched on for every created
                        // mission; no grid column controls them.
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.viMiaAvecTVAIntra =
                            ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.viMiaBudgetRecondDecalerOneYear =
                            ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        //' on rajoute d'office le taux de TVA paramétré globalement non pas dans le tableau mais s'il n'y a pas de coche à 'facture sans tva'
                        if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strGra.viGraFactureSansTVA))
                        {
                            // When the group's no-TVA flag is off, the normal rate from the
                            // history read before the loop is used. When it is on, the rate is set
                            // to null rather than 0.
                            strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.vlfMiaTauxTVA =
                                        strTablehistodossier.vlfHdoTauxTVANormal;
                        }
                        else
                        {
                            strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.vlfMiaTauxTVA = null;
                        }
                        //' On rajoute la date de facturation à 31 de chaque mois
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.vlMiaJourFacturation = 31;
                        //' Remplissage des valeurs dans les tables budget
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.vMiaDateDebutBudget = strGridGenerFormArg.strOneLineGrid01.vDateDebutMisBudgetLoc;
                        // Budget start and end come straight from columns 9 and 10. The billing
                        // day was set to 31 just above.
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia.vMiaDateFinBudget = strGridGenerFormArg.strOneLineGrid01.vDateFinMisBudgetLoc;
                        //' ajout enreg dans les tables missions
                        if (!ReecritAjoutEnreg01.bAddRechEnregInTableMissions(ref strGridGenerFormArg.strArg, ref strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis,
                            ref strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia, ref strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strGrp,
                            ref strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMic, ref strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMim,
                            ref strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosEntite,
                            ref strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosDossier))
                        {
                            // A failed insert stops the stored procedure and the TMI log for this
                            // row only. The loop goes on with the remaining rows.
                            bCreationMission = false;
                        }
                    }
                    //' création des factactprev a la mission
                    if (bCreationMission)
                    {
                        // Builds the call to procGIAppliquerModeleSurMission with the user id, the
                        // fixed text "MOL_VERS_MBG", the new mission's record number, the model
                        // code, then seven 0/1 flags from the options dialog. The last builder
                        // passes false where every earlier one passes true; keep that pattern when
                        // adding or removing arguments.
                        szSqlString = "EXECUTE procGIAppliquerModeleSurMission ";
                        // The user id comes from strArg, the same value written to tmiNoPoste in
                        // the TMI row.
                        szSqlString += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), true);
                        szSqlString += ClassesDAO.Library.szRenvChaineSQL("MOL_VERS_MBG", true);
                        // vlMisNoEnreg is read after the insert, so it must hold the number of the
                        // mission just created.
                        szSqlString += ClassesDAO.Library.szRenvNbreSQLInteger(strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vlMisNoEnreg, true);
                        szSqlString += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strAddMissionGrid01.szCodeModeleFrm, true);
                        // Each dialog option becomes 0 or 1 through iRenvIntegerWithBoolean before
                        // being turned into SQL text.
                        szSqlString += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strModeleFrmCreerMissionsRafale01.gbAjoutMissAvecAttributsFacturationModele), true);
                        szSqlString += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strModeleFrmCreerMissionsRafale01.gbAjoutMissAvecAttributsBudgetModele), true);
                        szSqlString += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strModeleFrmCreerMissionsRafale01.gbAjoutMissAvecActivitesBudgetModele), true);
                        szSqlString += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strModeleFrmCreerMissionsRafale01.gbAjoutMissAvecPlanFacturationModele), true);
                        szSqlString += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strModeleFrmCreerMissionsRafale01.gbAjoutMissAvecActivitesPrevuesLettMissModele), true);
                        szSqlString += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strModeleFrmCreerMissionsRafale01.gbAjoutMissAvecListeActivitesPrevuesFacturation), true);
                        // The final argument takes false, unlike all the arguments before it.
                        szSqlString += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strModeleFrmCreerMissionsRafale01.gbAjoutMissAvecReferentielActivitesPrevuesFacturation), false);
                        // The outcome of this call is not tested. bCreationMission stays true, so
                        // the TMI row below is still written.
                        ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(
                            szSqlString, strGridGenerFormArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
                    }
                    //' sauver les infos dans la table TMI
                    if (bCreationMission)
                    {
                        // The TMI row is written last, so it records the mission values as they
                        // stand after the insert and the stored procedure.
                        AddOneEnregInTmiOneMissionInCreation(ref strGridGenerFormArg);
                    }
                } //' FIN boucle sur toutes les lignes du tableau
            }
            //'stopper les animations du compteur et dialogbox
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
            //' Supprime les valeurs dans l'objet RcdDest mis à jour
            ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strGridGenerFormArg.strAddMissionGrid01.strRcdDestTmi, strGridGenerFormArg.strArg);
            // Reached on every path through the method, including failed validation and a
            // cancelled dialog. It closes the base opened at the top.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }

        //' procédure pour ouvrir le form template
        public void LancerCreationMissionsAvecModeleMission()
        {
            // Entry point for creating missions from a model. It asks for the model and, when one
            // is chosen, opens FrmVerrDeverrMiss01 in "CREER_MISSIONS01" mode with that model. Any
            // exception from either dialog is caught and passed to
            // AfficherDialogBoxErrorWithException with the enum arguments shown, including
            // EnumFileNameLog.LocalBaseErreursLog.
            try
            {
                string szCodeModele;
                BillingDAO.Forms.FrmChoixModeleMission01 strModelMission;
                // The model dialog is created on each call, so no earlier choice is kept.
                strModelMission = new BillingDAO.Forms.FrmChoixModeleMission01(ArgumentsDAO, ClassesDAO);
                // appel du form permettant de choisir le modèle de mission
                strModelMission.ShowDialog();
                // An empty or null model code skips the second form entirely.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strModelMission.gszCodeModeleResFrm)) > 0)
                {
                    szCodeModele = strModelMission.gszCodeModeleResFrm;
                    var FrmVerrDeverrMiss01 = new FrmVerrDeverrMiss01(ArgumentsDAO, ClassesDAO);
                    // The type string and the model are set before ShowDialog, because these
                    // public fields are the only values handed to the second form here.
                    FrmVerrDeverrMiss01.gszTypeTraitement = "CREER_MISSIONS01";
                    FrmVerrDeverrMiss01.gszModeleMission = szCodeModele;
                    FrmVerrDeverrMiss01.ShowDialog();
                }
            }
            catch (System.Exception excep)
            {
                // The method name is passed as text so the error report shows where the exception
                // arose. The empty string fills the next argument.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(
                    excep, "LancerCreationMissionsAvecModeleMission", string.Empty,
                    EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.No,
                    EnumFileNameLog.LocalBaseErreursLog);
            }
        }
    }
}
