/*
 * Loads one planning week's time lines from SQL Server into a WinForms DataGridView, one row per
 * day type, and supports editing the worked time on a row. Loading first rebuilds seven fixed
 * columns, then opens the connection, runs a query filtered by the week key `vlNoEnregPtt`, fills
 * the rows and closes the connection. Editing moves a row between the grid and the
 * `StruOneLinePlannCalendSem` struct. It checks the 12-hour cap, detects a change by comparing
 * `vlTempsTrav` with `vlTempsTravOld`, and then accepts or reverts the change.
 * `SetNewHoursTravailleesForCalendSemPriberel` writes the worked minutes back with an UPDATE. The
 * Absences button opens a dialog for the current row and stores whether that dialog changed data.
 * Column indexes 0 to 6 are shared by the column builder, the loader and both transfer methods, so
 * their order must stay the same in all of them.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.ProduitsCategorie;
using System.Windows.Forms;
using System.Drawing;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Holds only the helper objects built in the constructor; all grid and planning data arrive
    /// through the `ref` structs, so one instance can serve several calls.
    /// </summary>
    public class GestionBudgets11
    {
        /// <summary>
        /// Kept so it can be handed to the absences dialog together with `ClassesDAO`.
        /// </summary>
        Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        Libraries.ClassesDAO ClassesDAO { get; set; }
        LibrariesBdd.RazStructTables RazStructTables { get; set; }
        LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Grid helper used here to read the colour set and to colour the editable column.
        /// </summary>
        Libraries.DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Only stores the arguments and builds the helpers from them; no database connection is
        /// opened here.
        /// </summary>
        public GestionBudgets11(Libraries.ArgumentsDAO myArgumentsDAO, Libraries.ClassesDAO myClassesDAO)
        {
            //--- Renseigner les arguments
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            //--- Initialiser les classes
            RazStructTables = new LibrariesBdd.RazStructTables();
            RenvQrySelectCtrl01 = new LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /******************************************** Planning de la semaine pour tte équipe ***********************************/
        /// <summary>
        /// Etape 1,
        /// procédure qui crée les colonnes pour le tableau virtuel.
        /// Le tableau virtuel permet d'afficher les listes pour les documents.
        /// </summary>
        private void CreeColonnesTableauGeneriqueForGridCalendSemPriberel(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            DataGridViewColumn myColumn;
            DataGridViewButtonColumn bouton = new DataGridViewButtonColumn();
            StruColorGrid strCouleurs = new StruColorGrid();

            // The colour struct is initialised and then filled from the collaborators table; only
            // `colorZoneEditableSeule` is used below, to mark column 1 as the editable zone.
            strCouleurs.Initialize();

            DataGridView01.RensStruColorGridWithTableCollaborateurs(strGridGenerFormArg.strArg, ref strCouleurs, true);

            // Clearing rows and columns first lets the loader be called again without duplicating
            // columns, and makes new rows start at index 0, which the loader's counter assumes.
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            strGridGenerFormArg.grdDataGrid.Columns.Clear();
            strGridGenerFormArg.grdDataGrid.MultiSelect = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;
            strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            //--- Jour de la semaine
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendSemNomJourSem", "Jour");
            // The `Columns[n]` lookups rely on the order of the `Add` calls on a grid that was
            // just cleared.
            myColumn = strGridGenerFormArg.grdDataGrid.Columns[0];
            myColumn.Visible = true;
            myColumn.ReadOnly = true;
            myColumn.Width = (int)(100);
            myColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            //--- Temps travaillés
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendSemTempsTrav", "Temps travaillé");
            myColumn = strGridGenerFormArg.grdDataGrid.Columns[1];
            myColumn.Visible = true;
            myColumn.DefaultCellStyle.Format = "HH:MM";
            DataGridView01.SetBackColorToColumnGrid(ref myColumn, strCouleurs.colorZoneEditableSeule, false);
            // Column 1 is the only visible data column the user can edit; its text is read back as
            // minutes by `TransfertOneLineOnStruOneLinePlannCalendSemDataGrid`.
            myColumn.ReadOnly = false;
            myColumn.Width = (int)(90);
            myColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            //--- Temps non travaillés
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendSemTempsNonTrav", "Temps non travaillé");
            myColumn = strGridGenerFormArg.grdDataGrid.Columns[2];
            myColumn.Visible = true;
            myColumn.DefaultCellStyle.Format = "HH:MM";
            myColumn.ReadOnly = true;
            myColumn.Width = (int)(90);
            myColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

            //--- Boutons pour les Absences
            bouton = new DataGridViewButtonColumn();
            bouton.HeaderText = "Absences";
            bouton.Name = "coloPriberelCalendSemAbsences";
            // With `UseColumnTextForButtonValue`, every button cell shows "..." whatever its
            // value; the loader changes only the back colour, to show which days have absences.
            bouton.UseColumnTextForButtonValue = true;
            bouton.FlatStyle = FlatStyle.System;
            bouton.CellTemplate.Style.BackColor = Color.Honeydew;
            bouton.Text = "...";

            strGridGenerFormArg.grdDataGrid.Columns.Add(bouton);
            myColumn = strGridGenerFormArg.grdDataGrid.Columns[3];
            myColumn.Visible = true;
            myColumn.ReadOnly = false;
            myColumn.Width = 60;
            myColumn.ToolTipText = "Cliquer sur ce bouton pour définir\r\nles absences sur le jour courant.";

            //--- No enregistrement PSC
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendSemNoEnregPsc", "NoEnregPsc");
            // Hidden column holding `pscNoEnreg`, the row key used by the UPDATE and passed to the
            // absences dialog.
            myColumn = strGridGenerFormArg.grdDataGrid.Columns[4];
            myColumn.Visible = false;
            myColumn.ReadOnly = true;
            myColumn.Width = 170;

            //--- Temps travaillés Old
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendSemTempsTravOld", "TempsTravailleOld");
            // Hidden column holding the worked time as loaded; it is read back into
            // `vlTempsTravOld` so that a change can be detected.
            myColumn = strGridGenerFormArg.grdDataGrid.Columns[5];
            myColumn.Visible = false;
            myColumn.ReadOnly = false;
            myColumn.Width = 110;

            //--- No Jour Semaine
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelCalendSemNoJourSem", "NoJourSem");
            // Hidden column holding the day number `pscNumJourSemType`, read back into `vlNoJour`.
            myColumn = strGridGenerFormArg.grdDataGrid.Columns[6];
            myColumn.Visible = false;
            myColumn.ReadOnly = false;
            myColumn.Width = 110;
        }
        /// <summary>
        /// Utilisée pour charger la query generator des jours et Jours travaillés.
        /// </summary>
        private string szRenvQryForTableauGeneriqueForGridCalendSemPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // The LEFT JOIN keeps days without absences; their `SommMinutesNonTravaillees` is null
            // and is shown as zero by the loader. Rows are sorted by day number, so grid order
            // follows `pscNumJourSemType`. The week key goes into the text through
            // `szRenvNbreSQLInteger`.
            string szReqSql = "SELECT Psc01.pscNumJourSemType, Psc01.pscNombreMinutesTravaillees, " +
                                            " Psc01.pscNoEnreg, Arg01.SommMinutesNonTravaillees " +
                               " FROM viewPlageTpsSemLig01 As Psc01 " +
                               " Left Join viewPlageTpsSemLigNoTrav02 As Arg01 On (Psc01.pscNoEnreg = Arg01.argNoEnregPsc) " +
                               " Where pscNoEnregPtt = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strPlannCalendSem.vlNoEnregPtt, false) +
                               " Order By pscNumJourSemType";

            return szReqSql;
        }

        /// <summary>
        /// Etape 2,
        /// procédure permettant de charger le tableau virtuel.
        /// </summary>
        public void ChargerTableauGeneriqueForGridCalendSemPriberelForForm(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            Recordset strRsAdo = new Recordset();
            bool btrouve;
            string szReqSql;
            int i;

            //--- Création des colonnes
            CreeColonnesTableauGeneriqueForGridCalendSemPriberel(ref strGridGenerFormArg, ref strPlannCollPriberelArg);

            //--- Ouverture de la base sql server
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            // The query is built only after the columns exist and the connection is open; it is
            // read in one pass below.
            szReqSql = szRenvQryForTableauGeneriqueForGridCalendSemPriberel(ref strPlannCollPriberelArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strRsAdo, szReqSql, strGridGenerFormArg.strArg);

            // An empty result leaves the grid with its columns and no rows, and still reaches the
            // close calls below.
            if (strRsAdo.RecordCount > 0)
            {
                strRsAdo.MoveFirst();

                btrouve = false;

                i = 0;
                // `btrouve` is set only when EOF is reached, and `i` follows the grid row just
                // added. Each pass adds one grid row per record.
                while (btrouve == false)
                {
                    if (strRsAdo.EOF == false)
                    {
                        strGridGenerFormArg.grdDataGrid.Rows.Add(); //---- On ajoute une ligne au Grid

                        // A null day index is passed on as is to
                        // `szRenvoieJourSemaineForSemaineType`, which produces the day label.
                        int? lIndiceJourWeekNullable = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRsAdo, "pscNumJourSemType");

                        strGridGenerFormArg.grdDataGrid[0, i].Value = ClassesDAO.Library.szRenvoieJourSemaineForSemaineType(lIndiceJourWeekNullable);
                        // A null worked time becomes 0 through `lNullZero` and is then shown as
                        // hours and minutes. For example, 450 minutes is 7 hours 30 minutes.
                        strGridGenerFormArg.grdDataGrid[1, i].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRsAdo, "pscNombreMinutesTravaillees")), true);
                        // The non-worked sum is read as a floating value, with null becoming 0,
                        // and converted to an integer before formatting.
                        strGridGenerFormArg.grdDataGrid[2, i].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.LibraryBdd.vlfNullValueDbADODB(strRsAdo, "SommMinutesNonTravaillees"))), true);
                        strGridGenerFormArg.grdDataGrid[6, i].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRsAdo, "pscNumJourSemType");
                        strGridGenerFormArg.grdDataGrid[4, i].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRsAdo, "pscNoEnreg");
                        // Column 5 gets the same value as column 1, so a freshly loaded row
                        // compares as unchanged in `bLigneModifieeForPlannCalendSemDataGrid`.
                        strGridGenerFormArg.grdDataGrid[5, i].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRsAdo, "pscNombreMinutesTravaillees")), true);

                        //--- Test configuration bouton Absences (affiché sur la couleur du bouton)
                        if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(strRsAdo, "SommMinutesNonTravaillees")) != 0)
                        {
                            // A day with a non-zero absence sum gets its own cell style in
                            // Chartreuse. Other days keep the Honeydew set on the button template.
                            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
                            dataGridViewCellStyle.BackColor = Color.Chartreuse;
                            strGridGenerFormArg.grdDataGrid.Rows[i].Cells[3].Style = dataGridViewCellStyle;
                        }

                        // Advancing before the counter is what lets the loop reach EOF; without it
                        // the same record would be added forever.
                        strRsAdo.MoveNext();
                        i = i + 1;
                    }
                    else
                    {
                        btrouve = true;
                    }
                }
            }
            strRsAdo.Close();

            // The connection is closed whether or not any row was read.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }
        /// <summary>
        /// Etape 3, modifier une ligne sur le grid,
        /// ci-dessous, procédure pour valider que la modif est possible (sur la ligne éditable seulement).
        /// </summary>
        public bool bModifCurrentLineForGenerCalendSemPriberelPossibleFait(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // A null `vlTempsTrav` counts as 0. Anything above 720 minutes (12 hours) shows the
            // warning and returns false, so 725 is rejected while exactly 720 is allowed.
            bool bModifCurrentLineForGenerCalendSemPriberelPossibleFaitRet = true;

            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCalendSem.vlTempsTrav) > 12 * 60)
            {
                ClassesDAO.Library.AffDialogBoxExcesHeuresTravaillees(true);
                bModifCurrentLineForGenerCalendSemPriberelPossibleFaitRet = false;
            }

            return bModifCurrentLineForGenerCalendSemPriberelPossibleFaitRet;
        }
        /// <summary>
        /// Etape 4, modifier une ligne sur le grid,
        /// ci-dessous, procédure pour valider si la ligne a été modifiée ou pas afin de proposer les boutons d'enregistrer ou pas.
        /// </summary>
        public bool bLigneModifieeForPlannCalendSemDataGrid(ref StruOneLinePlannCalendSem strOneLinePlannCalendSemArg)
        {
            // Both sides go through `lNullZero`, so null against 0 is not a change. For example,
            // 480 against 450 is a change and returns true.
            bool bLigneModifieeForPlannCalendSemDataGridRet = false;

            if (ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannCalendSemArg.vlTempsTrav) != ClassesDAO.CopyLibrary.lNullZero(strOneLinePlannCalendSemArg.vlTempsTravOld))
            {
                bLigneModifieeForPlannCalendSemDataGridRet = true;
            }

            return bLigneModifieeForPlannCalendSemDataGridRet;
        }
        /// <summary>
        /// Etape 5, modifier une ligne sur le grid,
        /// ci-dessous, procédure pour remettre les anciens montants avec le newValues.
        /// </summary>
        public void RemettreOldValuesWithNewValuesOnStruOneLinePlannCalendSem(ref StruOneLinePlannCalendSem strOneLinePlannCalendSemArg)
        {
            // Used after a successful save: the current value becomes the new baseline, so the row
            // compares as unchanged again.
            strOneLinePlannCalendSemArg.vlTempsTravOld = strOneLinePlannCalendSemArg.vlTempsTrav;
        }
        /// <summary>
        /// Etape 6, modifier une ligne sur le grid,
        /// ci-dessous, procédure pour remettre les newValues avec les anciens montants.
        /// </summary>
        public void RemettreOldValuesOnStruOneLinePlannCalendSem(ref StruOneLinePlannCalendSem strOneLinePlannCalendSemArg)
        {
            // Used to cancel an edit: the worked time goes back to the baseline and can then be
            // pushed to the grid with `TransfertStruOneLinePlannCalendSemOnOneLineDataGrid`.
            strOneLinePlannCalendSemArg.vlTempsTrav = strOneLinePlannCalendSemArg.vlTempsTravOld;
        }
        /// <summary>
        /// Etape 6, modifier une ligne sur le grid,
        /// ci-dessous, procédure pour alimenter l'ensemble des champs d'un enregistrement sur une ligne du grid.
        /// </summary>
        public void TransfertStruOneLinePlannCalendSemOnOneLineDataGrid(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg, int lRowIndexArg)
        {
            // Writes back to the same column indexes the loader used. Null times are shown as 0
            // hours, and column 3 (the button) is left untouched.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value = strPlannCollPriberelArg.strOneLinePlannCalendSem.vszJour;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCalendSem.vlTempsTrav), true);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCalendSem.vlTempsNonTrav), true);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value = strPlannCollPriberelArg.strOneLinePlannCalendSem.vlNoEnregPsc;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannCalendSem.vlTempsTravOld), true);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value = strPlannCollPriberelArg.strOneLinePlannCalendSem.vlNoJour;
        }
        /// <summary>
        /// Etape 7, modifier une ligne sur le grid,
        /// ci-dessous, procédure pour alimenter 'StruOneLinePlannCalendSem' avec les valeurs modifiées (ou pas) sur une ligne du grid.
        /// </summary>
        public void TransfertOneLineOnStruOneLinePlannCalendSemDataGrid(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg, int lRowIndexArg)
        {
            // This is the reverse of the method above. The time cells in columns 1, 2 and 5 are
            // parsed from hours and minutes back into minutes, and columns 4 and 6 are parsed as
            // integers. A time shown as 7 hours 30 minutes comes back as 450.
            strPlannCollPriberelArg.strOneLinePlannCalendSem.vszJour = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value, true);
            strPlannCollPriberelArg.strOneLinePlannCalendSem.vlTempsTrav = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value, false, true));
            strPlannCollPriberelArg.strOneLinePlannCalendSem.vlTempsNonTrav = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value, false, true));
            strPlannCollPriberelArg.strOneLinePlannCalendSem.vlNoEnregPsc = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value), true);
            strPlannCollPriberelArg.strOneLinePlannCalendSem.vlTempsTravOld = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value, false, true));
            strPlannCollPriberelArg.strOneLinePlannCalendSem.vlNoJour = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value), true);
        }
        /// <summary>
        /// Etape 8, ci-dessous, procédure pour afficher la ou les absences positionnées sur la ligne courante du Grid.
        /// </summary>
        public void ClickOnButtonAbsencesInGridForGenerCalendSemPriberelForForm(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // A new dialog object is built on each click and shares this instance's DAO arguments.
            ClsFrmPriberelAbsences02 ClsFrmPriberelAbsences02_Utilise00 = new ClsFrmPriberelAbsences02(ArgumentsDAO, ClassesDAO);

            // The struct is refreshed from the row at `lIndiceLigne` first, so the `pscNoEnreg`
            // key handed to the dialog belongs to the clicked row and not to an earlier one.
            TransfertOneLineOnStruOneLinePlannCalendSemDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, strGridGenerFormArg.lIndiceLigne);

            ClsFrmPriberelAbsences02_Utilise00.gvlNoEnregPttVpdFrm = strPlannCollPriberelArg.strPlannCalendSem.vlNoEnregPtt;
            ClsFrmPriberelAbsences02_Utilise00.gvlNoEnregPscVpdFrm = strPlannCollPriberelArg.strOneLinePlannCalendSem.vlNoEnregPsc;
            ClsFrmPriberelAbsences02_Utilise00.gvszOrigDataVpdFrm = "PSC_ARG";

            // The dialog is modal, so its result flag is read only after it has been closed.
            ClsFrmPriberelAbsences02_Utilise00.ShowDialog();

            // The flag is overwritten rather than combined, so a later dialog that changed nothing
            // resets an earlier true.
            strPlannCollPriberelArg.bActiviteModifOrSupprForTac = ClsFrmPriberelAbsences02_Utilise00.gbDatasModifiedResFrm;
        }
        /// <summary>
        /// Updates only `pscNombreMinutesTravaillees` on the line identified by `vlNoEnregPsc`; the
        /// non-worked minutes are not written. The 12-hour check in
        /// `bModifCurrentLineForGenerCalendSemPriberelPossibleFait` is not called here, so the cap
        /// holds only if the caller runs it first.
        /// </summary>
        public void SetNewHoursTravailleesForCalendSemPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            string szReqSql = "";

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes);

            // Both numbers are turned into SQL text by `szRenvNbreSQLInteger`, the same formatter
            // the load query uses for the week key.
            szReqSql = "UPDATE PlageTpsSemLig SET pscNombreMinutesTravaillees = ";
            szReqSql = szReqSql + ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLinePlannCalendSem.vlTempsTrav, false);
            szReqSql = szReqSql + " WHERE pscNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLinePlannCalendSem.vlNoEnregPsc, false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szReqSql, strPlannCollPriberelArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.Yes, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            // The connection opened at the start of this method is closed after the single
            // statement.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }
    }
}
