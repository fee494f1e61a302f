/*
 * Builds, fills, edits and saves the grid used to renew missions into the next vintage, in two
 * modes chosen by szTypeTraitement: one row per mission ("RECOND_MISS_SANS_PLAN01"), or one row
 * per run of similar reconductible billing rules ("RECOND_MISS_AVEC_PLAN01"). Every method works
 * on a StruGridGenerForm passed by reference, which carries the grid, the mission and rule
 * recordsets, the current line's values, the form's options and the row index. Loading builds the
 * mode's columns, walks the missions, checks each one against the database and adds rows for those
 * that pass. The fixing methods then rewrite future values or rates in place, saving creates
 * next-year missions and renews rules from checked rows, and the print method copies the grid into
 * a temporary table. Column positions are hard-coded indexes shared by the builders, fillers,
 * fixing, save and print code, so a layout change must be made in all of them together.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace BillingDAO.Missions
{
    /// <summary>
    /// Keeps no grid state of its own: everything about one grid session lives in the
    /// StruGridGenerForm that each public method receives by reference. The class holds only the
    /// two shared objects given to its constructor and two helpers built from them.
    /// </summary>
    public class GestionMissions01
    {
        #region Propriétés

        /// <summary>
        /// Shared argument object, handed unchanged to the form, renewal structure, journal helper
        /// and print destination that this class creates.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Entry point to the library, database, lookup and mission helpers that most steps here
        /// call; it is also passed to each object this class creates.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
        private BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }
        private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        #endregion
        #region Constructeurs

        /// <summary>
        /// Stores both arguments, then builds the two helpers; RenvQrySelectCtrl01 is given the
        /// same two arguments that this instance keeps.
        /// </summary>
        public GestionMissions01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
        }
        #endregion

        #region Créer colonnes en en-tête des tableaux génériques

        /// <summary>
        /// Lays out the grid for renewal without the plan as eight columns: 0 renewal checkbox, 1
        /// group code, 2 file name, 3 mission label, 4 start date, 5 end date, 6 vintage and 7 the
        /// hidden mission record number. The without-plan branches of the row filler, the save and
        /// the print all read these indexes directly.
        /// </summary>
        private void CreeColonnesTableauReconduireMissionsSansPlan(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Rows and columns are both cleared before anything else, so nothing from a previous
            // load or from the other mode's nineteen-column layout survives into this one.
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            strGridGenerFormArg.grdDataGrid.Columns.Clear();
            // The shared grid preparation runs on the empty grid, before any column exists.
            this.ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);

            // The checkbox is added first so it lands at index 0, the cell the row filler sets to
            // true and the all-lines fixing method tests when only checked rows are processed.
            var loDataGridViewCheckBox = new DataGridViewCheckBoxColumn();
            loDataGridViewCheckBox.HeaderText = "Reconduire";
            loDataGridViewCheckBox.Name = "coloReconduireMission";
            strGridGenerFormArg.grdDataGrid.Columns.Add(loDataGridViewCheckBox);
            // Columns are read back by index throughout this class, so their order here must not
            // change.
            DataGridViewColumn loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[0];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = false;
            // Right-clicking the checkbox header opens the context menu carried by the grid
            // structure for this column.
            loColonneCourante.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeGroupe", "Groupe");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[1];
            // Missions10 decides whether the group code is shown; the cell is filled at load
            // either way, and the print copies it regardless.
            loColonneCourante.Visible = this.ClassesDAO.Missions10.bColonneCodeGroupeVisibleOnDataGridView(ref strGridGenerFormArg);
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 70;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomDossier", "Nom dossier");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[2];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 160;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleMission", "Libellé mission");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[3];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 130;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDebutMission", "Date début");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[4];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 100;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFinMission", "Date fin");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[5];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 100;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeMillesime", "Millésime");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[6];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 100;

            // En cachée :
            // coloMisNoEnreg : Pour reclasser les missions à cocher en haut de tableau, on sauve le noEnreg.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMisNoEnreg", "misNoEnreg");
            // Index 7 is the value the save stores in lNoColDataGridForMissionOld for this mode;
            // the text written here at load is what the save parses back to find the mission to
            // renew.
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[7];
            loColonneCourante.Visible = false;
            loColonneCourante.ReadOnly = true;
        }

        /// <summary>
        /// Lays out the grid for renewal with the plan as nineteen columns: 0 checkbox, 1 to 6 the
        /// mission fields as in the other layout, 7 category code, 8 rule label, 9 percentage flag,
        /// 10 current value, 11 future value, 12 rate, 13 statistics code, 14 order number, then
        /// hidden 15 mission number, 16 category number, 17 future-value copy and 18 rate copy.
        /// Only columns 0, 11 and 12 are editable.
        /// </summary>
        private void CreeColonnesTableauReconduireMissionsAvecPlan(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            strGridGenerFormArg.grdDataGrid.Columns.Clear();
            this.ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);

            var loDataGridViewCheckBox = new DataGridViewCheckBoxColumn();
            loDataGridViewCheckBox.HeaderText = "Rec.";
            loDataGridViewCheckBox.Name = "coloReconduireMission";
            strGridGenerFormArg.grdDataGrid.Columns.Add(loDataGridViewCheckBox);
            DataGridViewColumn loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[0];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = false;
            loColonneCourante.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission;
            // The checkbox column gets an explicit width of 30 here, while the layout without the
            // plan leaves its width at the default.
            loColonneCourante.Width = 30;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeGroupe", "Groupe");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[1];
            loColonneCourante.Visible = this.ClassesDAO.Missions10.bColonneCodeGroupeVisibleOnDataGridView(ref strGridGenerFormArg);
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 60;
            // NotSortable stops a header click from re-sorting rows. The save detects a new
            // mission only when the hidden mission number changes from one row to the next, so the
            // rows of one mission must stay next to each other in load order.
            loColonneCourante.SortMode = DataGridViewColumnSortMode.NotSortable;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomDossier", "Nom dossier");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[2];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 130;
            loColonneCourante.SortMode = DataGridViewColumnSortMode.NotSortable;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleMission", "Libellé mission");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[3];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 110;
            loColonneCourante.SortMode = DataGridViewColumnSortMode.NotSortable;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDebutMission", "Date début");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[4];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 70;
            loColonneCourante.SortMode = DataGridViewColumnSortMode.NotSortable;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFinMission", "Date fin");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[5];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 70;
            loColonneCourante.SortMode = DataGridViewColumnSortMode.NotSortable;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeMillesime", "Millésime");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[6];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 60;
            loColonneCourante.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Holds the category code straight from the joined query, the same value the rule
            // grouping compares when deciding whether to open a new row.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCafCodeCategorie", "Type");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[7];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 40;
            loColonneCourante.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Shows the rule label as stored, number included; only the grouping comparison uses
            // the label with its "n°" number removed.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleRegle", "Libellé");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[8];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 130;
            loColonneCourante.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Second checkbox column, read-only for the user: it is set at load from the
            // percentage test and changed afterwards only by the fixed-amount mode, which unchecks
            // it.
            loDataGridViewCheckBox = new DataGridViewCheckBoxColumn();
            loDataGridViewCheckBox.HeaderText = "%";
            loDataGridViewCheckBox.Name = "coloRegleMontantPourcentage";
            strGridGenerFormArg.grdDataGrid.Columns.Add(loDataGridViewCheckBox);
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[9];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 35;

            // Holds the loaded value as text: a percentage with two decimals or an amount with the
            // currency's decimal count. The rate mode reads it back as the base to raise.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMontantActuel", "Mt ou % actuel");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[10];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 60;
            loColonneCourante.DefaultCellStyle.Format = this.ClassesDAO.Library.szFormatDtgMonnaieMontantPourcentage();
            loColonneCourante.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Starts equal to column 10 at load, then is overwritten by the fixing methods or
            // edited by hand; the save and the print read this column as the renewed value.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMontantFuturAffiche", "Mt ou % futur");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[11];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = false;
            loColonneCourante.Width = 65;
            loColonneCourante.DefaultCellStyle.Format = this.ClassesDAO.Library.szFormatDtgMonnaieMontantPourcentage();
            // Column 11 is editable so the user can change a future value by hand. Column 17 is
            // its hidden copy.
            loColonneCourante.SortMode = DataGridViewColumnSortMode.NotSortable;

            // 0.00 si y a un point final !
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloTauxAugmentationAffiche", "Tx augment.");
            // Rate column, left empty at load. It is filled only by the rate mode of the fixing
            // methods or by hand, and the print stores it as the augmentation.
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[12];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = false;
            loColonneCourante.Width = 60;
            loColonneCourante.DefaultCellStyle.Format = "0.00";
            loColonneCourante.SortMode = DataGridViewColumnSortMode.NotSortable;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeStatistique", "Statistiques");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[13];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 100;
            loColonneCourante.SortMode = DataGridViewColumnSortMode.NotSortable;

            // F0 shows the order number with no decimal places.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNumeroOrdre", "No ordre");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[14];
            loColonneCourante.Visible = true;
            loColonneCourante.ReadOnly = true;
            loColonneCourante.Width = 50;
            loColonneCourante.DefaultCellStyle.Format = "F0";
            loColonneCourante.SortMode = DataGridViewColumnSortMode.NotSortable;

            // En caché :
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMisNoEnreg", "misNoEnreg");
            // Hidden mission record number; the save reads it through lNoColDataGridForMissionOld,
            // which is 15 in this mode, and the print ignores it.
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[15];
            loColonneCourante.Visible = false;
            loColonneCourante.ReadOnly = true;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCafNoEnreg", "cafNoEnreg");
            // Hidden category record number; the save parses it into vlNoEnregCafRec for the rule
            // being renewed.
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[16];
            loColonneCourante.Visible = false;
            loColonneCourante.ReadOnly = true;

            // Columns 17 and 18 hide copies of the future value and the rate. The fixing methods
            // always write them together with columns 11 and 12.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMontantFuturNonAffiche", "cafNoEnreg");
            // Hidden copy of column 11, written alongside it at load and by every fixing branch;
            // the save and the print read column 11, not this copy.
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[17];
            loColonneCourante.Visible = false;
            loColonneCourante.ReadOnly = true;

            // Hidden copy of the rate in column 12, written only by the fixing methods, never at
            // load.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloTauxAugmentationNonAffiche", "cafNoEnreg");
            loColonneCourante = strGridGenerFormArg.grdDataGrid.Columns[18];
            loColonneCourante.Visible = false;
            loColonneCourante.ReadOnly = true;
        }
        #endregion

        #region Tableau générique de vérou dévérou

        /// <summary>
        /// Pour reconduction, il faut tester que la régle est présente, sinon, tester grille pas de compl.
        /// </summary>
        /// <param name="strGridGenerFormArg"></param>
        /// <returns></returns>
        private bool bRechRegleExisteInMissionCourante(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            bool bFonctReponse;

            // A local recordset is opened and closed inside the call, so nothing is left open on
            // the shared grid structure.
            ADODB.Recordset rcdAdo = new ADODB.Recordset();
            string szQuery;

            bFonctReponse = false;
            szQuery = "SELECT Count(*) As Nbre0001 From Regles Where regNoEnregMis = ";
            // The mission number comes from strMis, not from the current grid line, so the answer
            // depends on what the last mission lookup stored there.
            szQuery += this.ClassesDAO.Library.szRenvNbreSQLInteger(strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vlMisNoEnreg);
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdAdo, szQuery, strGridGenerFormArg.strArg);
            // RecordCount is checked before MoveFirst, and the count passes through lNullZero
            // before the comparison, so the result is true only when at least one rule row matches
            // the mission.
            if (rcdAdo.RecordCount > 0)
            {
                rcdAdo.MoveFirst();
                if (this.ClassesDAO.CopyLibrary.lNullZero(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rcdAdo, "Nbre0001")) > 0)
                    bFonctReponse = true;
            }
            // Closed on both paths, whether or not a row came back.
            rcdAdo.Close();

            return bFonctReponse;
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure. Each failure logs exactly one
        /// error line ending with szFinMessErr. bOkAjouterMission tells the caller whether to show
        /// the mission.
        /// </summary>
        private void TesterMissionCouranteAReconduire(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            // Shared message buffer: each failing check builds its whole error text here before
            // logging it.
            string szSqlServer;

            // Starts true. Every later check runs only while it is still true, so one mission
            // never logs two errors.
            strGridGenerFormArg.strAddMissionGrid01.bOkAjouterMission = true;
            // The vintage must be a four-digit year before it is converted to an integer below.
            // Without this check, a malformed vintage would make Convert.ToInt32 throw instead of
            // being logged.
            if (!this.ClassesDAO.Library.bTesteMilNumYYYY(this.ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strOneLineGrid01.szCodeMillesime)))
            {
                // The message begins with the mission header built from the current row of
                // rcdMis001, so that recordset must still be on the mission being tested.
                szSqlServer = this.ClassesDAO.GestionMissions02.szMessErreurDebutForMissionEntete(ref strGridGenerFormArg.strAddMissionGrid01.rcdMis001);
                szSqlServer += "Le millésime n'a pas un format correct. ";
                szSqlServer += strGridGenerFormArg.szFinMessErr;
                // Errors are stored under szCodeAppliForErreur, the same code the loader clears
                // before the run and the journal transfer reads after it.
                this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szSqlServer);
                strGridGenerFormArg.strAddMissionGrid01.bOkAjouterMission = false;
            }

            if (strGridGenerFormArg.strAddMissionGrid01.bOkAjouterMission)
            {
                // The next vintage is the current year plus one, for example "2023" gives "2024".
                strGridGenerFormArg.strOneLineGrid01.szCodeMillesimeSuivant =
                    Convert.ToString(Convert.ToInt32(strGridGenerFormArg.strOneLineGrid01.szCodeMillesime) + 1);
                // The lookup works on strMis, so the grid line's record number is copied there
                // first; the lookup then fills strMis and its three companion structures,
                // including strMim.
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vlMisNoEnreg = strGridGenerFormArg.strOneLineGrid01.vlNoEnregMis;
                // Loads the mission by record number, which fills strMis with the group and file
                // numbers used by the next two lookups.
                if (!this.ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strGridGenerFormArg.strArg,
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis,
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia,
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMic,
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMim))
                {
                    // A mission missing from the database also stops the later checks, since the
                    // group and file lookups need the numbers this lookup would have filled.
                    szSqlServer = this.ClassesDAO.GestionMissions02.szMessErreurDebutForMissionEntete(ref strGridGenerFormArg.strAddMissionGrid01.rcdMis001);
                    szSqlServer += "La mission n'existe pas dans la base SQL. ";
                    szSqlServer += strGridGenerFormArg.szFinMessErr;
                    this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur, szSqlServer);
                    strGridGenerFormArg.strAddMissionGrid01.bOkAjouterMission = false;
                }
            }

            if (strGridGenerFormArg.strAddMissionGrid01.bOkAjouterMission)
            {
                // Lookups chain mission, then group, then the group's entity file, then the
                // mission's own file. Each one needs the record number filled by the one before.
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strGrp.vlGrpNoEnreg = 
                    strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vlMisNoEnregGrp;
                // The group lookup fills strGrp and strGra; its vlGrpNoEnregDos then leads to the
                // entity file checked in the next step.
                if (!this.ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(strGridGenerFormArg.strArg,
                    strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strGrp,
                    strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strGra))
                {
                    strGridGenerFormArg.strAddMissionGrid01.bOkAjouterMission = false;
                    szSqlServer = this.ClassesDAO.GestionMissions02.szMessErreurDebutForMissionEntete(ref strGridGenerFormArg.strAddMissionGrid01.rcdMis001);
                    szSqlServer += "Erreur : le groupe de facturation de la mission n'existe pas en base SQL. ";
                    szSqlServer += strGridGenerFormArg.szFinMessErr;
                    this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg,
                        strGridGenerFormArg.szCodeAppliForErreur, szSqlServer);
                }
            }

            if (strGridGenerFormArg.strAddMissionGrid01.bOkAjouterMission)
            {
                // The entity is a file record reached through the group and kept in strDosEntite,
                // separately from the mission's own file in strDosDossier, because the duplicate
                // search below passes both.
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosEntite.vlDosNoEnreg =
                    strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strGrp.vlGrpNoEnregDos;
                if (!this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strGridGenerFormArg.strArg,
                    strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosEntite))
                {
                    strGridGenerFormArg.strAddMissionGrid01.bOkAjouterMission = false;
                    szSqlServer = this.ClassesDAO.GestionMissions02.szMessErreurDebutForMissionEntete(ref strGridGenerFormArg.strAddMissionGrid01.rcdMis001);
                    szSqlServer += "Erreur : l'entité de la mission n'existe pas en base SQL. ";
                    szSqlServer += strGridGenerFormArg.szFinMessErr;
                    this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg,
                        strGridGenerFormArg.szCodeAppliForErreur, szSqlServer);
                }
            }

            if (strGridGenerFormArg.strAddMissionGrid01.bOkAjouterMission)
            {
                // The mission's own file comes from the mission record, not from the group.
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosDossier.vlDosNoEnreg =
                    strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis.vlMisNoEnregDos;
                if (!this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strGridGenerFormArg.strArg,
                    strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosDossier))
                {
                    strGridGenerFormArg.strAddMissionGrid01.bOkAjouterMission = false;
                    szSqlServer = this.ClassesDAO.GestionMissions02.szMessErreurDebutForMissionEntete(ref strGridGenerFormArg.strAddMissionGrid01.rcdMis001);
                    szSqlServer += "Erreur : le dossier de la mission n'existe pas en base SQL. ";
                    szSqlServer += strGridGenerFormArg.szFinMessErr;
                    this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strGridGenerFormArg.strArg,
                        strGridGenerFormArg.szCodeAppliForErreur, szSqlServer);
                }
            }

            // Test que la mission suivante n'existe pas déjà !
            if (strGridGenerFormArg.strAddMissionGrid01.bOkAjouterMission)
            {
                // The search uses the next vintage, with the rest of the key taken from the
                // records loaded above.
                strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMim.vszMimCodeMillesime = strGridGenerFormArg.strOneLineGrid01.szCodeMillesimeSuivant;
                // Only a successful search rejects the mission here, and nothing is logged for it,
                // so the mission just gets no row. For a processing type other than the two cases,
                // a found mission still passes. strMim keeps the next vintage after this block.
                if (this.ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithCodeAndLibelle(strGridGenerFormArg.strArg,
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMis,
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMia,
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strGrp,
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMic,
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strMim,
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosEntite,
                        strGridGenerFormArg.strAddMissionGrid01.strTablesMission.strDosDossier))
                {
                    switch (strGridGenerFormArg.szTypeTraitement)
                    {
                        case "RECOND_MISS_SANS_PLAN01":
                            strGridGenerFormArg.strAddMissionGrid01.bOkAjouterMission = false; // On remet à false !
                            break;
                        case "RECOND_MISS_AVEC_PLAN01":
                            strGridGenerFormArg.strAddMissionGrid01.bOkAjouterMission = false; // On remet à false !
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Retirer le numéro d'ordre des règles.
        /// </summary>
        /// <param name="szLibelleReglesArg"></param>
        /// <returns></returns>
        private string szRetirerNumeroLibelleRegle(string szLibelleReglesArg)
        {
            // Returns "" for a null or empty label, otherwise the label with the digits after each
            // "n°" or "n° " removed. Replace is case-sensitive (Binary) and replaces every
            // occurrence from the first character. For example "Acompte n°12" becomes "Acompte n°"
            // when iI reaches 12, and "Honoraires n° 3" becomes "Honoraires n° " in the second
            // loop.
            string szFonctReponse;

            // 'regLibelle' peut être NULL 
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(szLibelleReglesArg)) == 0)
            {
                szFonctReponse = "";
            }
            else
            {
                szFonctReponse = szLibelleReglesArg;

                // The marker is matched both directly before the digits and with one space in
                // between; the space is kept in the result.
                string szN10 = "n°";
                // Removing two-digit numbers first takes "n°12" off in a single step. Numbers
                // above 24 are only partly covered by the 1 to 9 pass.
                int iI = 10;
                bool bExitWhile = false;
                while (!bExitWhile)
                {
                    szFonctReponse = Strings.Replace(szFonctReponse, szN10 + Convert.ToString(iI), szN10, 1, -1, CompareMethod.Binary);
                    szFonctReponse = Strings.Replace(szFonctReponse, szN10 + Strings.Space(1) + Convert.ToString(iI),
                        szN10 + Strings.Space(1), 1, -1, CompareMethod.Binary);

                    iI++;

                    // The first loop covers 10 to 24 inclusive and stops once iI reaches 25.
                    if (iI > 24)
                        bExitWhile = true;
                }

                // Second pass covers 1 to 9. For example "n°25" is left alone by the first loop,
                // then becomes "n°5" when iI is 2.
                iI = 1;
                bExitWhile = false;
                while (!bExitWhile)
                {
                    szFonctReponse = Strings.Replace(szFonctReponse, szN10 + Convert.ToString(iI), szN10, 1, -1, CompareMethod.Binary);
                    szFonctReponse = Strings.Replace(szFonctReponse, szN10 + Strings.Space(1) + Convert.ToString(iI),
                        szN10 + Strings.Space(1), 1, -1, CompareMethod.Binary);

                    iI++;

                    if (iI > 9)
                        bExitWhile = true;
                }
            }

            return szFonctReponse;
        }

        /// <summary>
        /// Adds rows for the mission on the current grid line. It reads that mission's
        /// reconductible rules with their category code, walks them in sort order, and adds a row
        /// only when a rule differs from the last row added, so a run of similar rules shows as one
        /// row carrying the first rule's values. Mission columns come from the current row of
        /// rcdMis001, and the row index comes from lIndiceLigne, which the loader owns.
        /// </summary>
        private void AddLineInDataGridViewMissionCouranteAReconduireAvecPlan(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            string szSQLMultiRegle;
            // cafCodeCategorie comes from an inner join, so a rule whose category row is missing
            // is not listed at all.
            szSQLMultiRegle = "SELECT Caf01.cafCodeCategorie, Reg01.* ";
            szSQLMultiRegle += " FROM Regles As Reg01 ";
            szSQLMultiRegle += " INNER Join CategorieFamille As Caf01 ON (Caf01.cafNoEnreg = Reg01.regNoEnregCaf) ";
            szSQLMultiRegle += " WHERE Reg01.regNoEnregMis = ";
            // Uses the grid line's mission number, which the checks have already copied into
            // strMis.
            szSQLMultiRegle += this.ClassesDAO.Library.szRenvNbreSQLInteger(strGridGenerFormArg.strOneLineGrid01.vlNoEnregMis);
            // Rules flagged as not reconductible are left out, and a NULL flag counts as
            // reconductible.
            szSQLMultiRegle += " And IsNull(Reg01.regRegleNonReconductible, 0) = ";
            szSQLMultiRegle += this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(false));
            // The sort puts rules of the same category, amount and label next to each other. The
            // collapsing above only merges adjacent rules, so changing this order changes which
            // rows appear.
            szSQLMultiRegle += " ORDER BY Caf01.cafCodeCategorie, Reg01.regMontant, Reg01.regLibelle, ";
            // regNoEnreg ends the sort, so rules equal on every other key keep a fixed order and a
            // rerun gives the same rows.
            szSQLMultiRegle += "Reg01.regNumeroOrdre, Reg01.regCodeStatistique, Reg01.regNoEnreg";

            // The rule recordset lives on the shared structure and is closed at the end whether or
            // not it had rows.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strGridGenerFormArg.strAddMissionGrid01.rcdReg001, szSQLMultiRegle, strGridGenerFormArg.strArg);
            if (strGridGenerFormArg.strAddMissionGrid01.rcdReg001.RecordCount > 0)
            {
                strGridGenerFormArg.strAddMissionGrid01.rcdReg001.MoveFirst();
                bool blExitWhile = false;
                bool bResultat, bPourcentage;
                string szLibelleRegle;
                string szCodeCategorie;
                // The comparison state starts empty, at zero and as an amount. So the first rule
                // shows a row unless its label is empty, its amount is zero, its category is empty
                // and it is not a percentage.
                string szLibelleRegleReconduire = "";
                string szCodeCategorieReconduire = "";
                // Holds only the rounded difference for the current rule; it is recomputed for
                // each rule and never carried to the next.
                double vlfMontantReconduireForAnalyseLibelle;
                double vlfMontantReconduireForReconduction = 0.0;
                double vlfPourcentageReconduireForReconduction = 0.0;
                bool bPourcentageReconduireForReconduction;
                bPourcentageReconduireForReconduction = false;
                while (!blExitWhile)
                {
                    if (!strGridGenerFormArg.strAddMissionGrid01.rcdReg001.EOF)
                    {
                        // Fills strReg from the current rule row; the label, amount, percentage
                        // and category number used below all come from it.
                        this.ClassesDAO.RensStructTables.RensStruTableRegles(strGridGenerFormArg.strAddMissionGrid01.rcdReg001,
                            strGridGenerFormArg.strAddMissionGrid01.strReg);
                        szCodeCategorie = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strAddMissionGrid01.rcdReg001, "cafCodeCategorie");
                        // The stripped label serves only for the comparison; column 8 shows the
                        // raw label from strReg.
                        szLibelleRegle = this.szRetirerNumeroLibelleRegle(strGridGenerFormArg.strAddMissionGrid01.strReg.vszRegLibelle);
                        // Example, with rules sorted as category A amount 100 "Acompte n°1", A 100
                        // "Acompte n°2", A 200 "Acompte n°3": the first differs from the empty
                        // start state and adds a row; the second strips to the same "Acompte n°"
                        // with the same amount, category and mode, so it adds nothing; the third
                        // gives a difference of 100 − 200, not zero, and adds a second row.
                        bResultat = false;
                        // A grid row is added only when this rule differs from the last row shown.
                        // That means its label (with the rule number removed), its value, its
                        // category, or its amount/percentage mode differs. Identical consecutive
                        // rules, such as numbered instalments of the same fee, collapse into one
                        // row.
                        if (szLibelleRegleReconduire != szLibelleRegle)
                            bResultat = true;
                        // A rule is treated as a percentage only if its category is a percentage
                        // category and its percentage is non-zero. A percentage category with a
                        // null or zero percentage falls back to the amount.
                        if (this.ClassesDAO.Missions03.bCategorieRegleFacturationPourcentage(szCodeCategorie)
                            && (this.ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strAddMissionGrid01.strReg.vlfRegPourcentage) != 0.0))
                        {
                            // Percentages are compared after rounding to 2 decimals, so 5.004 and
                            // 5.0 count as equal. The comparison uses the previous row's
                            // percentage, never its amount.
                            vlfMontantReconduireForAnalyseLibelle = this.ClassesDAO.Library.lfMoneyRounded(vlfPourcentageReconduireForReconduction
                                - this.ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strAddMissionGrid01.strReg.vlfRegPourcentage), 2);
                            bPourcentage = true;
                        }
                        else
                        {
                            // Amounts are compared after rounding to the currency's decimal count,
                            // so differences below one cent in a 2-decimal currency do not open a
                            // new row.
                            vlfMontantReconduireForAnalyseLibelle = this.ClassesDAO.Library.lfMoneyRounded(vlfMontantReconduireForReconduction
                                - this.ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strAddMissionGrid01.strReg.vlfRegMontant),
                                strGridGenerFormArg.strDecimalisation.lNbreDecimalesForMonnaie);
                            bPourcentage = false;
                        }
                        // Any non-zero rounded difference opens a new row, whether the new value
                        // is higher or lower.
                        if (vlfMontantReconduireForAnalyseLibelle != 0)
                            bResultat = true;
                        if (szCodeCategorieReconduire != szCodeCategorie)
                            bResultat = true;
                        // A switch between amount and percentage opens a row even when the two
                        // numbers match, for example an amount of 5 right after a 5 % rule.
                        if (bPourcentage != bPourcentageReconduireForReconduction)
                            bResultat = true;
                        if (bResultat)
                        {
                            // Rows.Add appends at the end, and lIndiceLigne must equal the new
                            // row's index. This holds because the grid was cleared when its
                            // columns were built, and the index is reset to 0 and incremented once
                            // per added row.
                            strGridGenerFormArg.grdDataGrid.Rows.Add();
                            // The mission fields repeat on every rule row of the mission and are
                            // taken from the current row of rcdMis001.
                            strGridGenerFormArg.grdDataGrid[1, strGridGenerFormArg.lIndiceLigne].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strAddMissionGrid01.rcdMis001, "grpCodeGroupe");
                            strGridGenerFormArg.grdDataGrid[2, strGridGenerFormArg.lIndiceLigne].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strAddMissionGrid01.rcdMis001, "dosNomDossier");
                            strGridGenerFormArg.grdDataGrid[3, strGridGenerFormArg.lIndiceLigne].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strAddMissionGrid01.rcdMis001, "micLibelleMission");
                            // Dates are written to the grid as text by the library's date helper;
                            // the print later parses this text back, so the two formats must
                            // agree.
                            strGridGenerFormArg.grdDataGrid[4, strGridGenerFormArg.lIndiceLigne].Value =
                                this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strGridGenerFormArg.strAddMissionGrid01.rcdMis001, "misDateDebut"));
                            strGridGenerFormArg.grdDataGrid[5, strGridGenerFormArg.lIndiceLigne].Value =
                                this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strGridGenerFormArg.strAddMissionGrid01.rcdMis001, "misDateFin"));
                            // The vintage shown is the current one; the next vintage computed by
                            // the checks is never displayed.
                            strGridGenerFormArg.grdDataGrid[6, strGridGenerFormArg.lIndiceLigne].Value = strGridGenerFormArg.strOneLineGrid01.szCodeMillesime;
                            // Columns 15 and 16 hold the hidden mission and category record
                            // numbers. Saving reads the old mission from column 15 and the
                            // category from 16, so these indexes must match the column layout.
                            strGridGenerFormArg.grdDataGrid[15, strGridGenerFormArg.lIndiceLigne].Value =
                                this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(strGridGenerFormArg.strOneLineGrid01.vlNoEnregMis));
                            strGridGenerFormArg.grdDataGrid[16, strGridGenerFormArg.lIndiceLigne].Value =
                                this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(strGridGenerFormArg.strAddMissionGrid01.strReg.vlRegNoEnregCaf));
                            // Column 7 is read again from the recordset, the same value as
                            // szCodeCategorie.
                            strGridGenerFormArg.grdDataGrid[7, strGridGenerFormArg.lIndiceLigne].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strAddMissionGrid01.rcdReg001, "cafCodeCategorie");
                            // A percentage row fills 10, 11 and its hidden copy 17 with the
                            // percentage at two decimals and checks column 9; an amount row fills
                            // them with the amount at the currency's decimal count and unchecks
                            // column 9. Columns 12 and 18 stay empty until a fixing method runs.
                            if (bPourcentage)
                            {
                                strGridGenerFormArg.grdDataGrid[10, strGridGenerFormArg.lIndiceLigne].Value =
                                    this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGridGenerFormArg.strAddMissionGrid01.strReg.vlfRegPourcentage, 2, true));
                                strGridGenerFormArg.grdDataGrid[11, strGridGenerFormArg.lIndiceLigne].Value =
                                    this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGridGenerFormArg.strAddMissionGrid01.strReg.vlfRegPourcentage, 2, true));
                                strGridGenerFormArg.grdDataGrid[17, strGridGenerFormArg.lIndiceLigne].Value =
                                    this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGridGenerFormArg.strAddMissionGrid01.strReg.vlfRegPourcentage, 2, true));
                                strGridGenerFormArg.grdDataGrid[9, strGridGenerFormArg.lIndiceLigne].Value = true;
                            }
                            else
                            {
                                strGridGenerFormArg.grdDataGrid[10, strGridGenerFormArg.lIndiceLigne].Value =
                                    this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGridGenerFormArg.strAddMissionGrid01.strReg.vlfRegMontant, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                                strGridGenerFormArg.grdDataGrid[11, strGridGenerFormArg.lIndiceLigne].Value =
                                    this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGridGenerFormArg.strAddMissionGrid01.strReg.vlfRegMontant, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                                strGridGenerFormArg.grdDataGrid[17, strGridGenerFormArg.lIndiceLigne].Value =
                                    this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGridGenerFormArg.strAddMissionGrid01.strReg.vlfRegMontant, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                                strGridGenerFormArg.grdDataGrid[9, strGridGenerFormArg.lIndiceLigne].Value = false;
                            }
                            // The label, statistics code and order number are those of the first
                            // rule of the run; the merged rules after it do not appear in the
                            // grid.
                            strGridGenerFormArg.grdDataGrid[8, strGridGenerFormArg.lIndiceLigne].Value = strGridGenerFormArg.strAddMissionGrid01.strReg.vszRegLibelle;
                            strGridGenerFormArg.grdDataGrid[13, strGridGenerFormArg.lIndiceLigne].Value = strGridGenerFormArg.strAddMissionGrid01.strReg.vszRegCodeStatistique;
                            strGridGenerFormArg.grdDataGrid[14, strGridGenerFormArg.lIndiceLigne].Value = strGridGenerFormArg.strAddMissionGrid01.strReg.vlRegNumeroOrdre;
                            // Every new row starts checked for renewal. The user unchecks what
                            // should not be renewed.
                            strGridGenerFormArg.grdDataGrid[0, strGridGenerFormArg.lIndiceLigne].Value = true;

                            // The colour alternates by file rather than by row, so all rows of one
                            // file share a background.
                            if (strGridGenerFormArg.strAddMissionGrid01.bPairColor)
                            {
                                // bPairColor is flipped by the loader before the mission's rows
                                // are added, so all rule rows of one mission share one background.
                                strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].DefaultCellStyle.BackColor = strGridGenerFormArg.strAddMissionGrid01.color1;
                            }
                            else
                            {
                                strGridGenerFormArg.grdDataGrid.Rows[strGridGenerFormArg.lIndiceLigne].DefaultCellStyle.BackColor = strGridGenerFormArg.strAddMissionGrid01.color2;
                            }
                            // Variables de test :
                            szLibelleRegleReconduire = szLibelleRegle;
                            szCodeCategorieReconduire = szCodeCategorie;
                            // Both the amount and the percentage are kept whatever the mode, so
                            // the next rule can be compared in whichever mode it falls.
                            vlfMontantReconduireForReconduction = this.ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strAddMissionGrid01.strReg.vlfRegMontant);
                            vlfPourcentageReconduireForReconduction = this.ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strAddMissionGrid01.strReg.vlfRegPourcentage);
                            bPourcentageReconduireForReconduction = bPourcentage;
                            // Advanced only when a row is added, which keeps it equal to the next
                            // free row index.
                            strGridGenerFormArg.lIndiceLigne++;
                        }

                        // Advances for every rule, whether it was merged into the last row or
                        // opened a new one.
                        strGridGenerFormArg.strAddMissionGrid01.rcdReg001.MoveNext();
                    }
                    else
                    {
                        blExitWhile = true;
                    }
                }
            }
            strGridGenerFormArg.strAddMissionGrid01.rcdReg001.Close();
        }

        /// <summary>
        /// Dispatches on szTypeTraitement: without the plan one row per mission is added here, with
        /// the plan the rule rows are added by the method above, and any other type adds nothing.
        /// </summary>
        private void AddLineInDataGridViewMissionCouranteAReconduire(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            switch (strGridGenerFormArg.szTypeTraitement)
            {
                case "RECOND_MISS_SANS_PLAN01":
                    strGridGenerFormArg.grdDataGrid.Rows.Add();
                    // Mission fields come from the current row of rcdMis001, which the loader
                    // keeps on this mission until after this call.
                    strGridGenerFormArg.grdDataGrid[1, strGridGenerFormArg.lIndiceLigne].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strAddMissionGrid01.rcdMis001, "grpCodeGroupe");
                    strGridGenerFormArg.grdDataGrid[2, strGridGenerFormArg.lIndiceLigne].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strAddMissionGrid01.rcdMis001, "dosNomDossier");
                    strGridGenerFormArg.grdDataGrid[3, strGridGenerFormArg.lIndiceLigne].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strAddMissionGrid01.rcdMis001, "micLibelleMission");
                    strGridGenerFormArg.grdDataGrid[4, strGridGenerFormArg.lIndiceLigne].Value =
                        this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strGridGenerFormArg.strAddMissionGrid01.rcdMis001, "misDateDebut"));
                    strGridGenerFormArg.grdDataGrid[5, strGridGenerFormArg.lIndiceLigne].Value =
                        this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(strGridGenerFormArg.strAddMissionGrid01.rcdMis001, "misDateFin"));
                    strGridGenerFormArg.grdDataGrid[6, strGridGenerFormArg.lIndiceLigne].Value = strGridGenerFormArg.strOneLineGrid01.szCodeMillesime;
                    // Column 7 receives the mission record number as text; the save parses it back
                    // for this mode.
                    strGridGenerFormArg.grdDataGrid[7, strGridGenerFormArg.lIndiceLigne].Value =
                        this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(strGridGenerFormArg.strOneLineGrid01.vlNoEnregMis));

                    // The row starts checked, so a mission that passed every check is renewed
                    // unless the user unchecks it.
                    strGridGenerFormArg.grdDataGrid[0, strGridGenerFormArg.lIndiceLigne].Value = true;
                    // Advanced once, matching the single row just appended.
                    strGridGenerFormArg.lIndiceLigne++;
                    break;
                case "RECOND_MISS_AVEC_PLAN01":
                    AddLineInDataGridViewMissionCouranteAReconduireAvecPlan(ref strGridGenerFormArg);
                    break;
            }
        }
        #endregion

        #region Charger le tableau

        /// <summary>
        /// Rebuilds the grid for the processing type, then fills it with one row per valid mission,
        /// or one row per distinct reconductible rule when renewing with the plan. The counter
        /// label is saved first and restored at the end.
        /// </summary>
        public void ChargerTableauGeneriqueReconductionMissionsAvecSansPlan(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            this.ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            // The connection is opened on strArg before the error table is cleared and before any
            // recordset below is opened.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3,
                BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            // Clears earlier errors for this application code, so the report shown at the end
            // lists only this run's errors.
            this.ClassesDAO.SupprTablesTemp01.SupprTableErreur(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur);
            // Must be set before the checks run, because every logged error message ends with it.
            strGridGenerFormArg.szFinMessErr = "La mission ne peut être reconduite.";

            // The layout must be in place before any row is added, since every filler writes cells
            // by fixed index.
            switch (strGridGenerFormArg.szTypeTraitement)
            {
                case "RECOND_MISS_SANS_PLAN01":
                    this.CreeColonnesTableauReconduireMissionsSansPlan(ref strGridGenerFormArg);
                    break;
                case "RECOND_MISS_AVEC_PLAN01":
                    this.CreeColonnesTableauReconduireMissionsAvecPlan(ref strGridGenerFormArg);
                    break;
            }

            string szSqlServer;
            // The mission list query is built by Missions10 from the grid structure; its columns
            // dosCodeDossier, misCodeMillesime and misNoEnreg are read below.
            szSqlServer = this.ClassesDAO.Missions10.szRenvQryForTableauVerrouDeverrouMissions(ref strGridGenerFormArg);
            // rcdMis001 lives on the shared structure: the checks build messages from its current
            // row and the fillers copy mission fields from it, so it must stay on the mission
            // being processed until MoveNext.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(strGridGenerFormArg.strAddMissionGrid01.rcdMis001, szSqlServer, strGridGenerFormArg.strArg);
            if (strGridGenerFormArg.strAddMissionGrid01.rcdMis001.RecordCount > 0)
            {
                strGridGenerFormArg.strAddMissionGrid01.rcdMis001.MoveFirst();
                bool blExitWhile = false;
                // The row index and the previous-file code are reset before the loop, so the first
                // row added goes to index 0.
                strGridGenerFormArg.lIndiceLigne = 0;
                strGridGenerFormArg.strAddMissionGrid01.szCodeDossierPcdt = "";
                while (!blExitWhile)
                {
                    if (!strGridGenerFormArg.strAddMissionGrid01.rcdMis001.EOF)
                    {
                        strGridGenerFormArg.strOneLineGrid01.szCodeDossier = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strAddMissionGrid01.rcdMis001, "dosCodeDossier");
                        strGridGenerFormArg.strOneLineGrid01.szCodeMillesime = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strGridGenerFormArg.strAddMissionGrid01.rcdMis001, "misCodeMillesime");
                        strGridGenerFormArg.strOneLineGrid01.vlNoEnregMis = this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(strGridGenerFormArg.strAddMissionGrid01.rcdMis001, "misNoEnreg");
                        // The current line's file, vintage and mission number must be filled
                        // before this call, because the checks read them.
                        this.TesterMissionCouranteAReconduire(ref strGridGenerFormArg);
                        // A mission failing any check gets no row, and its reason is in the error
                        // table, except a mission whose next vintage already exists, which is
                        // dropped without an error line.
                        if (strGridGenerFormArg.strAddMissionGrid01.bOkAjouterMission)
                        {
                            // The background colour flips when the file code differs from
                            // szCodeDossierPcdt.
                            if (strGridGenerFormArg.strAddMissionGrid01.szCodeDossierPcdt != this.ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strOneLineGrid01.szCodeDossier))
                            {
                                // The flip happens before the mission's rows are added, so every
                                // row of one mission shares a background.
                                strGridGenerFormArg.strAddMissionGrid01.bPairColor = !strGridGenerFormArg.strAddMissionGrid01.bPairColor;
                            }
                            this.AddLineInDataGridViewMissionCouranteAReconduire(ref strGridGenerFormArg);
                        }
                        // Moves on whether or not the mission was added.
                        strGridGenerFormArg.strAddMissionGrid01.rcdMis001.MoveNext();
                    }
                    else
                    {
                        blExitWhile = true;
                    }
                }
            }
            // Closed after the loop whether or not any mission was read.
            strGridGenerFormArg.strAddMissionGrid01.rcdMis001.Close();


            // The journal helper is built only after the loop, once every check has logged its
            // errors.
            var loTransfertErr = new BillingDAO.LibrariesBdd.TempJournal01(this.ArgumentsDAO, this.ClassesDAO);
            // Copies this run's errors to the journal and shows the report.
            loTransfertErr.TransfertErrVersTjoAndAfficheReport(strGridGenerFormArg.strArg, strGridGenerFormArg.szCodeAppliForErreur,
                false, true);

            // Final step, restoring the counter label saved at the start.
            this.ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }
        #endregion

        #region Fixer augmentation plan facturation

        /// <summary>
        /// Applies the form's fixing mode to one row. The fixed-amount mode writes the form's
        /// amount, and the rate mode raises column 10 by the form's rate, optionally rounded to the
        /// form's step. Each shown column and its hidden copy are written together, so 11 and 17,
        /// and 12 and 18, always agree afterwards.
        /// </summary>
        public void FixerTauxAugmentationPlanFactOnOneLineDataGridView(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg, DataGridViewRow rowArg)
        {
            string szStringVar;
            bool bOk;
            double? vlfAugmentationPlanFactFixerFrm3;
            // Column 9 is the "%" checkbox, and checked means the rule is a percentage. Unless the
            // form allows changing percentage rules, those rows are left untouched by both the
            // fixed-amount and the rate modes.
            bool bLigneGrisee = this.ClassesDAO.Library.bReadOnDataGridViewCell(rowArg.Cells[9].Value);
            // bOk starts true and is cleared only for a percentage row when the form does not
            // allow changing percentage rules.
            bOk = true;
            if (!strGridGenerFormArg.strAddMissionGrid01.bAppliquerReglesCO_PourcentageFixerFrm)
            {
                if (bLigneGrisee)
                    bOk = false;
            }
            if (bOk)
            {
                // Only the two listed modes change anything; any other value leaves the row
                // untouched.
                switch (strGridGenerFormArg.strAddMissionGrid01.enumTypeAugmHonorMissFixerFrm)
                {
                    // Fixed-amount mode puts the same amount into every processed row and clears
                    // the rate. Column 9 is unchecked, so any processed percentage row becomes an
                    // amount row.
                    case BillingDAO.ConstantsTypes.EnumTypeAugmHonorMiss.Montant:
                        // Columns 12 and 18 hold the rate, and 11 and 17 the future value. Each
                        // pair is shown and hidden, and both sides of a pair are always written
                        // together.
                        rowArg.Cells[12].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(null, 2, true));
                        rowArg.Cells[18].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(null, 2, true));
                        rowArg.Cells[11].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGridGenerFormArg.strAddMissionGrid01.vlfMontantPlanFactFixerFrm, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        rowArg.Cells[17].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGridGenerFormArg.strAddMissionGrid01.vlfMontantPlanFactFixerFrm, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        rowArg.Cells[9].Value = false;
                        break;
                    case BillingDAO.ConstantsTypes.EnumTypeAugmHonorMiss.TauxAugmentation:
                        // The form holds the rate as a percentage, so 3 becomes 0.03 here. A null
                        // rate counts as 0, which leaves the future value equal to the current
                        // one.
                        double vlTaux = this.ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strAddMissionGrid01.vlfTauxAugmentationPlanFactFixerFrm) / 100.0;
                        // Column 10 holds text, so its decimal separator is normalised before it
                        // is parsed back to a number.
                        szStringVar = this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(rowArg.Cells[10].Value);
                        // The check below treats a null and a zero current value the same way.
                        var vlfMontantActuel = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szStringVar, true, true);
                        // With no current value there is nothing to raise. The rate and the future
                        // value, both shown and hidden, are emptied rather than set to zero.
                        if (this.ClassesDAO.CopyLibrary.lfNullZero(vlfMontantActuel) == 0.0)
                        {
                            rowArg.Cells[12].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(null, 2, true));
                            rowArg.Cells[18].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(null, 2, true));
                            rowArg.Cells[11].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(null, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                            rowArg.Cells[17].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(null, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                        }
                        else
                        {
                            // The rate itself is written with two decimals into 12 and 18 before
                            // the future value is computed.
                            rowArg.Cells[12].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGridGenerFormArg.strAddMissionGrid01.vlfTauxAugmentationPlanFactFixerFrm, 2, true));
                            rowArg.Cells[18].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strGridGenerFormArg.strAddMissionGrid01.vlfTauxAugmentationPlanFactFixerFrm, 2, true));
                            // Future value = current value × (1 + rate). For example, 1000 at 3 %
                            // gives 1.03 × 1000 = 1030. For a percentage row the same formula
                            // raises the percentage itself, so 5 % at 10 % gives 5.5.
                            var vlfMontanFutur = this.ClassesDAO.CopyLibrary.lfNullZero((1.0 + vlTaux) * vlfMontantActuel);
                            double? vlfMontantFutur;
                            // Rounding applies only to amount rows. A percentage row, where column
                            // 9 is checked, keeps the raw computed value so that a rate is never
                            // snapped to a money step. A null or zero step also means no rounding.
                            if (this.ClassesDAO.CopyLibrary.lfNullZero(strGridGenerFormArg.strAddMissionGrid01.vlfArrondiPlanFactFixerFrm) == 0.0
                                || bLigneGrisee)
                            {
                                // Without rounding the raw product is kept, so 1234 at 3 % gives
                                // 1271.02 before it is formatted to the column's decimals.
                                vlfMontantFutur = vlfMontanFutur;
                            }
                            else
                            {
                                // Rounds the future amount to the nearest multiple of the rounding
                                // step, with halves going up. With a step of 10, 1234.56 gives
                                // floor(1239.56 / 10) * 10 = 1230, and 1236 gives floor(1241 / 10)
                                // * 10 = 1240. The step is known to be non-zero here because a
                                // zero or null step takes the branch above.
                                vlfAugmentationPlanFactFixerFrm3 = Math.Floor((vlfMontanFutur + strGridGenerFormArg.strAddMissionGrid01.vlfArrondiPlanFactFixerFrm.Value / 2.0) / strGridGenerFormArg.strAddMissionGrid01.vlfArrondiPlanFactFixerFrm.Value)
                                    * strGridGenerFormArg.strAddMissionGrid01.vlfArrondiPlanFactFixerFrm;
                                vlfMontantFutur = vlfAugmentationPlanFactFixerFrm3;
                            }
                            // Percentage rows are written with 2 decimals, as they were loaded.
                            // Amount rows use the currency's decimal count, so both must stay
                            // consistent with how the grid was filled.
                            if (bLigneGrisee)
                            {
                                rowArg.Cells[11].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(vlfMontantFutur, 2, true));
                                rowArg.Cells[17].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(vlfMontantFutur, 2, true));
                            }
                            else
                            {
                                rowArg.Cells[11].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(vlfMontantFutur, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                                rowArg.Cells[17].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(vlfMontantFutur, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Applies the fixing mode to the selected rows, or to the current row when nothing is
        /// selected; unlike the all-lines method, it never tests the column 0 checkbox.
        /// </summary>
        public void FixerTauxAugmentationPlanFactTableauGeneriqueMultiLinesForForm(ref BillingDAO.ConstantsTypes.StruGridGenerForm
            strGridGenerFormArg)
        {
            var rows = strGridGenerFormArg.grdDataGrid.SelectedRows;

            if (rows.Count > 0)
            {
                // Applies the change to each selected row.
                for (int i = 0; i < strGridGenerFormArg.grdDataGrid.SelectedRows.Count; i++)
                {
                    // In this branch vlNoEnregLigne holds the position within SelectedRows, not
                    // the grid row index; the current-row branch below stores the grid index
                    // instead.
                    strGridGenerFormArg.vlNoEnregLigne = i;
                    this.FixerTauxAugmentationPlanFactOnOneLineDataGridView(ref strGridGenerFormArg, strGridGenerFormArg.grdDataGrid.SelectedRows[this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)]);
                }
            }
            else if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
            {
                // CurrentRow is used only when the grid has rows and none of them is selected.
                strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                this.FixerTauxAugmentationPlanFactOnOneLineDataGridView(ref strGridGenerFormArg, strGridGenerFormArg.grdDataGrid.CurrentRow);
            }
        }

        /// <summary>
        /// Applies the fixing mode to each grid row in order, optionally limited to checked rows.
        /// </summary>
        public void FixerTauxAugmentationPlanFactDataGidViewAllLinesForForm
                                    (ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            bool bOkTraiter;
            for (int iI = 0; iI < strGridGenerFormArg.grdDataGrid.Rows.Count; iI ++)
            {
                // vlNoEnregLigne carries the row index; both the checkbox read and the row passed
                // on use it.
                strGridGenerFormArg.vlNoEnregLigne = iI;
                bOkTraiter = true;
                // When the option is set, unchecked rows (column 0) are skipped.
                if (strGridGenerFormArg.strAddMissionGrid01.bAppliquerOnLignesSelectionneesOnlyFixerFrm)
                {
                    if (!this.ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[0, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value))
                    {
                        bOkTraiter = false;
                    }
                }
                if (bOkTraiter)
                    this.FixerTauxAugmentationPlanFactOnOneLineDataGridView(ref strGridGenerFormArg, strGridGenerFormArg.grdDataGrid.Rows[this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)]);
            }
        }
        #endregion

        #region Enregistrer le tableau générique

        /// <summary>
        /// Renews every checked row. Without the plan, each row is one mission. With the plan,
        /// consecutive rows of the same mission create the next-year mission once, then each row
        /// renews one rule with its future value.
        /// </summary>
        public void EnregistrerCocherDecocherTableauRecondMissionAvecSansPlanFacturation(ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            string szValueStringVar, szValueStringTemp;
            int lNoColDataGridForMissionOld = -1;
            // A fresh renewal structure is built and initialised for each save, then given the
            // grid's argument object.
            var strRecondMission = new BillingDAO.ConstantsTypes.StruRecondMission(this.ArgumentsDAO, this.ClassesDAO);
            strRecondMission.Initialize();
            strRecondMission.strArg = strGridGenerFormArg.strArg;
            // Each checked mission is created for the next vintage. Valuation uses the end date of
            // the current period.
            strRecondMission.strRecPriberelMiss.iTraitCreerRecondMiss = 1;
            strRecondMission.strRecPriberelMiss.vDateForValorisation
                = this.ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strRecondMission.strArg.strArgConst);
            // Country and currency decimals are set on the structure before any mission is
            // created.
            strRecondMission.SetCodePaysAndDecimalesForMonnaie();

            // The counter label state saved here is restored by the last call of this method.
            this.ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            switch (strGridGenerFormArg.szTypeTraitement)
            {
                case "RECOND_MISS_SANS_PLAN01":
                    // Column 7 is the hidden mission number in the layout without the plan, and 15
                    // in the layout with the plan. Both must follow the column order built above.
                    lNoColDataGridForMissionOld = 7;
                    strRecondMission.bReconduirePlanFacturation = true;
                    break;
                case "RECOND_MISS_AVEC_PLAN01":
                    lNoColDataGridForMissionOld = 15;
                    strRecondMission.bReconduirePlanFacturation = false;
                    break;
            }


            // 25/05/2021 : Attention, NULL !!! Avec integer, c'est un zéro.
            int? lNoEnregMissionOldPcdt = null;
            // Records whether the mission of the current run of rows was created; rule rows are
            // renewed only while it is true, so when creating a mission fails, all of its rule
            // rows are skipped.
            bool bCreerMissionPcdt = false;
            // The connection is opened before the error table is cleared and before any mission is
            // processed.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMission.strArg, 3,
                BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            // Earlier errors for this code are cleared, so the final report lists only this save.
            this.ClassesDAO.SupprTablesTemp01.SupprTableErreur(strRecondMission.strArg, strGridGenerFormArg.szCodeAppliForErreur);
            // Rows are walked in grid order; with the plan, the adjacency of a mission's rows is
            // what yields one creation per mission.
            for (int iI = 0; iI < strGridGenerFormArg.grdDataGrid.Rows.Count; iI ++)
            {
                strGridGenerFormArg.vlNoEnregLigne = iI;
                // Only rows checked in lNoColCocherDecocher are processed.
                if (this.ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher,
                    this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value))
                {
                    // The hidden mission number is read from the column chosen above for the mode
                    // and parsed as an integer into vlNoEnregMisOld.
                    szValueStringVar = this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid[lNoColDataGridForMissionOld,
                        this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                    strRecondMission.vlNoEnregMisOld = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szValueStringVar, true, true);

                    // The counter shows the mission number being processed, for example
                    // "Traitement en cours 42".
                    this.ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + szValueStringVar);

                    switch (strGridGenerFormArg.szTypeTraitement)
                    {
                        case "RECOND_MISS_SANS_PLAN01":
                            // Without the plan, each checked row creates its own mission for the
                            // next vintage.
                            this.ClassesDAO.Missions05.LancerCreerMillSuivantWithStruRecondMission(ref strRecondMission);
                            break;
                        case "RECOND_MISS_AVEC_PLAN01":
                            // A new mission is created only when the mission number changes. This
                            // works because a mission's rule rows are added next to each other
                            // when loading.
                            if (this.ClassesDAO.CopyLibrary.lNullZero(lNoEnregMissionOldPcdt) != this.ClassesDAO.CopyLibrary.lNullZero(strRecondMission.vlNoEnregMisOld))
                            {
                                // Called before creating the next mission so the plan of the
                                // mission handled before it is dealt with first.
                                this.ClassesDAO.Missions05.RecondPlanFactReclasserPlanFacturationOldAndNewMission(ref strRecondMission);
                                this.ClassesDAO.Missions05.LancerCreerMillSuivantWithStruRecondMission(ref strRecondMission);
                                // On sauve dans les variables qu'il faut.
                                bCreerMissionPcdt = strRecondMission.bOkCreerMission;
                                // lNoEnregMissionOldPcdt is compared through lNullZero, so the
                                // starting null reads as 0 and the first checked row with a
                                // non-zero mission number triggers a creation. Unchecked rows
                                // never update it, so a mission whose first rule row is unchecked
                                // is created at its first checked row.
                                lNoEnregMissionOldPcdt = strRecondMission.vlNoEnregMisOld;
                            }
                            // Each checked rule row of a created mission renews one rule, using
                            // the grid values read below.
                            if (bCreerMissionPcdt)
                            {
                                // Column 10 is the current value, 11 the future value, 8 the
                                // label, 9 the percentage flag and 16 the category number.
                                szValueStringTemp = this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid[10, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                                // Values are taken as displayed, so a future value typed by hand
                                // into column 11 is the one that gets renewed.
                                strRecondMission.vlfMontantActuelRec = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szValueStringTemp, true, true);
                                szValueStringTemp = this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid[11, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                                strRecondMission.vlfMontantFuturRec = this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szValueStringTemp, true, true);
                                strRecondMission.szLibelleRegleRec = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[8, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value,
                                    true);
                                strRecondMission.bPourcentageRec = this.ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[9, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                                strRecondMission.vlNoEnregCafRec = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[16, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, true), true, true);
                                // Called once per checked rule row, after all its values have been
                                // copied into the structure.
                                this.ClassesDAO.Missions05.LancerReconduirePlanFacturationOneMissionAvecPlanFact(ref strRecondMission);
                            }
                            break;
                    }
                }
            }

            // Processes the plan of the last mission handled, because the loop only does it when
            // the next mission starts.
            this.ClassesDAO.Missions05.RecondPlanFactReclasserPlanFacturationOldAndNewMission(ref strRecondMission);
            var loTransfertErr = new BillingDAO.LibrariesBdd.TempJournal01(this.ArgumentsDAO, this.ClassesDAO);
            loTransfertErr.TransfertErrVersTjoAndAfficheReport(strRecondMission.strArg, strGridGenerFormArg.szCodeAppliForErreur,
                false, true);

            // Restores the counter label saved before the loop.
            this.ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }
        #endregion

        #region Remplir table Tmi pour impression

        /// <summary>
        /// Fills the temporary print table with one record per grid row, checked or not, with the
        /// renewal flag stored.
        /// </summary>
        public void RecondMissAvecSansPlanRemplirTableTmiForImpression(
                                    ref BillingDAO.ConstantsTypes.StruGridGenerForm strGridGenerFormArg)
        {
            var tblDos = new BillingDAO.Tables.TableDossiers();
            string szLibelleEntite;
            string szStringVar;
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3,
                BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                CalneLia.BillingCore.Database.EnumEndPrgException.Yes);
            // The entity code comes from the form's filter; the file lookup uses it once, and its
            // label is repeated on every print record.
            tblDos.vszDosCodeDossier = strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;
            this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strGridGenerFormArg.strArg, tblDos);
            // The label is built from the file name, the company name and the entity code, each
            // passed through szNullVide first.
            szLibelleEntite = this.ClassesDAO.Library.szRenvChaineWith3Chaines(
                this.ClassesDAO.CopyLibrary.szNullVide(tblDos.vszDosNomDossier),
                            this.ClassesDAO.CopyLibrary.szNullVide(tblDos.vszDosRaisonSociale),
                            this.ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm)
                );

            var strRcdDest = new BillingDAO.LibrariesBdd.StruRcdDest(this.ArgumentsDAO, this.ClassesDAO);
            // The destination is set up for the tmi table; the old records for this application
            // code are deleted, then the recordset is opened for appending.
            strRcdDest.Initialize("tmi");
            // Removes the earlier print records for this application code first, so the print
            // shows only this grid.
            this.ClassesDAO.SupprTablesTemp01.SupprTempMissions(strGridGenerFormArg.strArg,
                strGridGenerFormArg.strArg.strArgConst.vszCodeApplicationTmiFrm);
            this.ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strRcdDest, strGridGenerFormArg.strArg);
            // vlNoEnregLigne carries the row index, used both to read the cells and as the record
            // number.
            for (int iI = 0; iI < strGridGenerFormArg.grdDataGrid.Rows.Count; iI ++)
            {
                strGridGenerFormArg.vlNoEnregLigne = iI;
                this.ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strRcdDest, strGridGenerFormArg.strArg);
                // Each record is tagged with the user id and the application code, the same code
                // the deletion above used.
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest, "tmiNoPoste", strGridGenerFormArg.strArg.GetUserIdCoalaFrm());
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest, "tmiCodeApplication", strGridGenerFormArg.strArg.strArgConst.vszCodeApplicationTmiFrm);
                // The record number is the grid row index, which keeps the printed rows in grid
                // order.
                this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRcdDest.rcdDest, "tmiNoEnreg", this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest, "tmiLibelleEntite", szLibelleEntite);
                this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest, "tmiMisCodeEntite", strGridGenerFormArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm);
                bool bOkReconduire;
                // The renewal flag comes from the column in lNoColCocherDecocher, the same one the
                // save tests.
                bOkReconduire = this.ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher,
                    this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRcdDest.rcdDest, "tmiRecReconduction", this.ClassesDAO.Library.iRenvIntegerWithBoolean(bOkReconduire));
                // Both modes write mission columns 1 to 6; only the plan mode adds the category,
                // label, values, rate and percentage flag.
                switch (strGridGenerFormArg.szTypeTraitement)
                {
                    case "RECOND_MISS_SANS_PLAN01":
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest, "tmiMisCodeGroupe",
                            this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[1, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value));
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest, "tmiLibelleDossier",
                            this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[2, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value));
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest, "tmiMisLibelle",
                            this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[3, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value));
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest, "tmiMisCodeMillesime",
                            this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[6, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value));
                        szStringVar = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[4, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                        // Dates were written to the grid as text at load, so they are parsed back
                        // here with vRenvoieDateWithString.
                        this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strRcdDest.rcdDest, "tmiMisDateDebut", this.ClassesDAO.CopyLibrary.vRenvoieDateWithString(szStringVar));
                        szStringVar = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[5, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                        this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strRcdDest.rcdDest, "tmiMisDateFin", this.ClassesDAO.CopyLibrary.vRenvoieDateWithString(szStringVar));
                        break;
                    case "RECOND_MISS_AVEC_PLAN01":
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest, "tmiMisCodeGroupe",
                            this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[1, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value));
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest, "tmiLibelleDossier",
                            this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[2, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value));
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest, "tmiMisLibelle",
                            this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[3, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value));
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest, "tmiMisCodeMillesime",
                            this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[6, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value));
                        szStringVar = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[4, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                        this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strRcdDest.rcdDest, "tmiMisDateDebut", this.ClassesDAO.CopyLibrary.vRenvoieDateWithString(szStringVar));
                        szStringVar = this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[5, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                        this.ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strRcdDest.rcdDest, "tmiMisDateFin", this.ClassesDAO.CopyLibrary.vRenvoieDateWithString(szStringVar));
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest, "tmiRecCodeCategorie",
                            this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[7, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value));
                        this.ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strRcdDest.rcdDest, "tmiRecLibelleRegle",
                            this.ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[8, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value));

                        // Numeric cells are normalised for the decimal separator before parsing,
                        // as in the fixing and save methods.
                        szStringVar = this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid[10, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                        this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strRcdDest.rcdDest, "tmiRecMontantActuel",
                            this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szStringVar, true, true));
                        szStringVar = this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid[11, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                        this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strRcdDest.rcdDest, "tmiRecMontantFutur",
                            this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szStringVar, true, true));
                        // Column 12 is empty unless a rate was fixed or typed; it still goes
                        // through the same parsing as the other numeric cells.
                        szStringVar = this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid[12, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                        this.ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strRcdDest.rcdDest, "tmiRecAugmentation",
                            this.ClassesDAO.CopyLibrary.vlfRenvoieDoubleWithString(szStringVar, true, true));
                        // In this case the flag variable is reused for the percentage flag in
                        // column 9, after the renewal flag has already been written.
                        bOkReconduire = this.ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[9, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                        this.ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strRcdDest.rcdDest, "tmiRecPourcentage", this.ClassesDAO.Library.iRenvIntegerWithBoolean(bOkReconduire));
                        break;
                }
                // Each record is committed before the next row is added.
                this.ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strRcdDest, strGridGenerFormArg.strArg);
            }
            // The destination recordset is closed first, then the connection opened at the start
            // of this method.
            this.ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strRcdDest, strGridGenerFormArg.strArg);
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }
        #endregion

        #region lancement

        /// <summary>
        /// Opens the renewal form modally in the with-plan mode. The type string must match the
        /// case labels used by every switch in this class, since an unknown value matches none of
        /// them.
        /// </summary>
        public void LancerRecondPlanFacturationMissionsAvecPlan()
        {
            var formRecondAvecPlan = new BillingDAO.Forms.FrmVerrDeverrMiss01(this.ArgumentsDAO, this.ClassesDAO);
            formRecondAvecPlan.gszTypeTraitement = "RECOND_MISS_AVEC_PLAN01";
            formRecondAvecPlan.ShowDialog();
        }

        /// <summary>
        /// Same form in the without-plan mode; ShowDialog blocks until the form is closed.
        /// </summary>
        public void LancerRecondPlanFacturationMissionsSansPlan()
        {
            var formRecondAvecPlan = new BillingDAO.Forms.FrmVerrDeverrMiss01(this.ArgumentsDAO, this.ClassesDAO);
            formRecondAvecPlan.gszTypeTraitement = "RECOND_MISS_SANS_PLAN01";
            formRecondAvecPlan.ShowDialog();
        }
        #endregion

    }
}
