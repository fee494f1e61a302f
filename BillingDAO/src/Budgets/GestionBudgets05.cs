/*
 * Builds the grid of open alerts and planned activities for one collaborator and handles its three
 * button columns. Loading runs a stored procedure that fills TempBudgAct01, reads it back through
 * a sorted query, folds consecutive rows into groups by control breaks, and adds one grid row per
 * group through PreparationAlertesAjouterElement. Grid rows and strOneLinePlannAlertes are mapped
 * both ways by fixed column indexes, so each button handler reads the clicked row into that
 * struct, reloads the source record, opens a modal form or a message, and may write the struct
 * back to the same row. All state shared between these calls travels in the StruPlannCollPriberel
 * passed by ref, and the column layout must exist before any transfer method indexes a row.
 */
using System;

using System.Windows.Forms;

using ADODB;
using Microsoft.VisualBasic;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using BillingDAO.Forms;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Apart from the helper objects built in the constructor, instances keep no state of their
    /// own; the previous record, running totals and current line all live in the
    /// StruPlannCollPriberel the caller passes by ref, so the caller must keep that same structure
    /// between a load and the clicks that follow it.
    /// </summary>
    public class GestionBudgets05
    {
        /// <summary>
        /// Both caller-supplied arguments are handed on to the forms opened by the button handlers,
        /// and ClassesDAO is the route to every library, database and lookup helper used in this
        /// class.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }

        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Used by LoadTacOrTagOnStruPlannCollPriberelForGenerAlertesPriberel to reset a table
        /// structure before the record number is set and the lookup fills it again.
        /// </summary>
        private RazStructTables RazStructTables { get; set; }

        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Stores the two shared arguments and builds each helper object from the same pair, so
        /// every helper works with the same context as this class.
        /// </summary>
        public GestionBudgets05(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();

            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        // Procedure 178
        private void CreeColonnesTableauGeneriqueForGridAlertesPriberel(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Pour la gestion différente, cela ne fonctionne pas si on gère ailleurs (évènement sur la grille)

            int lColumn;
            // Rebuilds the alert grid layout from scratch. The order of the Columns.Add calls
            // fixes every column index, and both transfer methods and the click handlers address
            // cells by those numbers, so inserting, removing or reordering a column here means
            // updating every hard-coded index below and in those methods. Columns 0 to 9 are
            // visible; 10 to 24 are hidden carriers for record numbers and flags.
            DataGridViewCheckBoxColumn chkColonneChk;
            DataGridViewButtonColumn btnColonneButton;

            // A reload calls this on a grid that may already hold rows and columns; clearing both
            // means the first Add below lands at index 0, which every fixed index relies on.
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            strGridGenerFormArg.grdDataGrid.Columns.Clear();

            strGridGenerFormArg.grdDataGrid.MultiSelect = false;
            // With AllowUserToAddRows off there is no trailing placeholder row, so after Rows.Add
            // the last row is the one just added; PreparationAlertesAjouterElement takes the new
            // row's index with GetLastRow on that basis.
            strGridGenerFormArg.grdDataGrid.AllowUserToAddRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToDeleteRows = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToOrderColumns = false;
            strGridGenerFormArg.grdDataGrid.AllowUserToResizeRows = false;
            strGridGenerFormArg.grdDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // ####################################################################################
            // Creation des colonnes (index = 0)
            // ####################################################################################
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelAlerteOrigine", "Origine");

            // Each column is configured through its fixed index rather than the lColumn value
            // returned by Add; the two match only while the Add calls stay in this order.
            strGridGenerFormArg.grdDataGrid.Columns[0].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[0].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[0].Width = 60;

            // ####################################################################################
            // Creation des colonnes (index = 1)
            // ####################################################################################
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelAlerteDate", "Date");

            // The date cell receives text from szRenvoieDatePourExportCoala, and
            // TransfertOneLineOnStruOneLinePlannAlertesDataGrid turns it back into a date with
            // vRenvoieDateWithStringWithObject, so both helpers must agree on the text form.
            strGridGenerFormArg.grdDataGrid.Columns[1].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[1].DefaultCellStyle.Format = "d";
            strGridGenerFormArg.grdDataGrid.Columns[1].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[1].Width = 70;

            // ####################################################################################
            // Creation des colonnes (index = 2)
            // ####################################################################################
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelAlerteLibelleDossier", "Dossier");

            strGridGenerFormArg.grdDataGrid.Columns[2].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[2].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[2].Width = 170;

            // ####################################################################################
            // Creation des colonnes (index = 3)
            // ####################################################################################
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelAlerteMissionMillesime", "Mission");

            strGridGenerFormArg.grdDataGrid.Columns[3].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[3].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[3].Width = 160;

            // ####################################################################################
            // Creation des colonnes (index = 4)
            // ####################################################################################
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelAlerteLibelleActivite", "Activité");

            strGridGenerFormArg.grdDataGrid.Columns[4].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[4].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[4].Width = 170;

            // ####################################################################################
            // Creation des colonnes (index = 5)
            // ####################################################################################
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelAlerteNbreHeures", "Nombre heures");

            // Nombre heures holds minutes rendered as hour-minute text by
            // szCalcTotMinuteInStringHeureMin; reading the row back parses that text into minutes
            // again, so whatever the formatter writes must stay readable by
            // szRenvoieHeureHHMMWithObject and vlRenvMinutesWithStringFormateeHHMM.
            strGridGenerFormArg.grdDataGrid.Columns[5].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[5].DefaultCellStyle.Format = "HH:MM";
            strGridGenerFormArg.grdDataGrid.Columns[5].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[5].Width = 110;

            // ####################################################################################
            // Creation des colonnes (index = 6)
            // ####################################################################################
            chkColonneChk = new DataGridViewCheckBoxColumn();
            // The Fait check box is the only editable column that holds data. Its value at load
            // time is mirrored into hidden column 21, and bLigneModifieeForPlannAlertesDataGrid
            // compares the two once the row has been read back, so any further editable cell would
            // need the same old/new pairing.
            chkColonneChk.HeaderText = "Fait";
            chkColonneChk.Name = "coloPriberelChkAlerteActiviteFaite";
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add(chkColonneChk);

            strGridGenerFormArg.grdDataGrid.Columns[6].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[6].ReadOnly = false;
            strGridGenerFormArg.grdDataGrid.Columns[6].Width = 35;
            strGridGenerFormArg.grdDataGrid.Columns[6].ToolTipText = "Cocher la case pour indiquer que\r\nl'activité est faite.";

            // ####################################################################################
            // Creation des colonnes (index = 7)
            // ####################################################################################
            btnColonneButton = new DataGridViewButtonColumn();
            // The three button columns (7, 8 and 9) show "..." on every row because
            // UseColumnTextForButtonValue takes the column Text instead of the cell value.
            // Honeydew is only the template default;
            // TransfertStruOneLinePlannAlertesOnOneLineDataGrid replaces the style per cell for
            // columns 7 and 8 to flag rows.
            btnColonneButton.HeaderText = "Saisie temps";
            btnColonneButton.Name = "coloPriberelAlerteButtonSaisieTemps";
            btnColonneButton.UseColumnTextForButtonValue = true;
            btnColonneButton.FlatStyle = FlatStyle.System;
            btnColonneButton.CellTemplate.Style.BackColor = System.Drawing.Color.Honeydew;
            btnColonneButton.Text = "...";

            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add(btnColonneButton);

            strGridGenerFormArg.grdDataGrid.Columns[7].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[7].ReadOnly = false;
            strGridGenerFormArg.grdDataGrid.Columns[7].Width = 45;
            strGridGenerFormArg.grdDataGrid.Columns[7].ToolTipText = "Cliquer sur ce bouton pour indiquer que\r\nl'activité est passée en saisie des temps.";

            // ####################################################################################
            // Creation des colonnes (index = 8)
            // ####################################################################################
            btnColonneButton = new DataGridViewButtonColumn();
            // Column 8 turns Aqua when the line carries a positive vlCoaNoEnreg; its click goes to
            // ClickOnButtonCommentaireInGridForGenerAlertesPriberelForForm, which opens
            // FrmPriberelPlanning03 for the row.
            btnColonneButton.HeaderText = "Commentaire";
            btnColonneButton.Name = "coloPriberelAlerteButtonCommentaire";
            btnColonneButton.UseColumnTextForButtonValue = true;
            btnColonneButton.FlatStyle = FlatStyle.System;
            btnColonneButton.CellTemplate.Style.BackColor = System.Drawing.Color.Honeydew;
            btnColonneButton.Text = "...";

            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add(btnColonneButton);

            strGridGenerFormArg.grdDataGrid.Columns[8].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[8].ReadOnly = false;
            strGridGenerFormArg.grdDataGrid.Columns[8].Width = 70;
            strGridGenerFormArg.grdDataGrid.Columns[8].ToolTipText = "Cliquer sur ce bouton pour affecter un commentaire\r\nà cette activité du planning.";

            // ####################################################################################
            // Creation des colonnes (index = 9)
            // ####################################################################################
            btnColonneButton = new DataGridViewButtonColumn();
            // Column 9 drives ClickOnButtonInformationInGridForGenerAlertesPriberelForForm, which
            // only reads: it builds a text from the reloaded source record and never writes the
            // row back.
            btnColonneButton.HeaderText = "Information";
            btnColonneButton.Name = "coloPriberelAlerteButtonInformation";
            btnColonneButton.UseColumnTextForButtonValue = true;
            btnColonneButton.FlatStyle = FlatStyle.System;
            btnColonneButton.CellTemplate.Style.BackColor = System.Drawing.Color.Honeydew;
            btnColonneButton.Text = "...";

            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add(btnColonneButton);

            strGridGenerFormArg.grdDataGrid.Columns[9].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[9].ReadOnly = false;
            strGridGenerFormArg.grdDataGrid.Columns[9].Width = 70;
            strGridGenerFormArg.grdDataGrid.Columns[9].ToolTipText = "Cliquer sur ce bouton pour obtenir des informations\r\nsur l'activité en alerte.";

            // #########################################################################
            // Colonnes cachées
            // ####################################################################################
            // Creation des colonnes (index = 10)
            // ####################################################################################

            // Recup noEnreg tache collaborateur global
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelPriberelAlertesTagNoEnreg", "TagNoEnreg");

            // From here on the columns are hidden but still hold the record numbers and flags of
            // each line, so the button handlers can rebuild the full strOneLinePlannAlertes from
            // the grid alone without another query.
            strGridGenerFormArg.grdDataGrid.Columns[10].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[10].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[10].Width = 70;

            // ####################################################################################
            // Creation des colonnes (index = 11)
            // ####################################################################################

            //Recup no enreg tache collaborateur detaillé
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelPriberelAlertesTacNoEnreg", "TacNoEnreg");

            strGridGenerFormArg.grdDataGrid.Columns[11].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[11].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[11].Width = 70;

            // ####################################################################################
            // Creation des colonnes (index = 12)
            // ####################################################################################

            // Recup noEnreg tak
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelPriberelAlertesAnpNoEnreg", "AnpNoEnreg");

            // Column 12 carries vlAnpNoEnreg; ANP, BUA and PAM_SUR_LE_MOIS lines all use it as the
            // key when the handlers reload the record or query Production, and the two form-based
            // handlers write back the Anp number their form holds when it closes.
            strGridGenerFormArg.grdDataGrid.Columns[12].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[12].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[12].Width = 70;

            // ####################################################################################
            // Creation des colonnes (index = 13)
            // ####################################################################################

            // Recup noEnreg reports mois
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelPriberelAlertesPamNoEnreg", "PamNoEnreg");

            // Column 13 carries vlPamNoEnreg, filled only for PAM_SUR_LE_MOIS lines; the
            // Information handler passes it to szDescrAlertePriberelReporteeDuMoisFrm for that
            // origin.
            strGridGenerFormArg.grdDataGrid.Columns[13].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[13].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[13].Width = 70;

            // ####################################################################################
            // Creation des colonnes (index = 14)
            // ####################################################################################

            // Recup noEnreg ligne budget des temps
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelPriberelAlertesBagNoEnreg", "BagNoEnreg");

            strGridGenerFormArg.grdDataGrid.Columns[14].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[14].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[14].Width = 70;

            // ####################################################################################
            // Creation des colonnes (index = 15)
            // ####################################################################################

            // Recup noEnreg règle budget des temps
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelPriberelAlertesBuaNoEnreg", "BuaNoEnreg");

            strGridGenerFormArg.grdDataGrid.Columns[15].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[15].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[15].Width = 70;

            // ####################################################################################
            // Creation des colonnes (index = 16)
            // ####################################################################################

            // Recup noEnreg Mission
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelPriberelAlertesMisNoEnreg", "MisNoEnreg");

            strGridGenerFormArg.grdDataGrid.Columns[16].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[16].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[16].Width = 70;

            // ####################################################################################
            // Creation des colonnes (index = 17)
            // ####################################################################################

            // Recup noEnreg produit
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelAlertesPrdNoEnreg", "PrdNoEnreg");

            strGridGenerFormArg.grdDataGrid.Columns[17].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[17].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[17].Width = 70;

            // ####################################################################################
            // Creation des colonnes (index = 18)
            // ####################################################################################

            // Recup noEnreg collaborateur
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelAlertesColNoEnreg", "ColNoEnreg");

            // Column 18 receives strCol.vlColNoEnreg for every line, the collaborator looked up by
            // code at the start of ChargerGridForGenerAlertesPriberelForForm, not a value from the
            // temporary table row.
            strGridGenerFormArg.grdDataGrid.Columns[18].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[18].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[18].Width = 70;

            // ####################################################################################
            // Creation des colonnes (index = 19)
            // ####################################################################################

            // Recup noEnreg collaborateur origine (En fonction origine)
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelAlertesCoaNoEnreg", "CoaNoEnreg");

            // Column 19 holds the Coa number taken from the correlated subquery that matches the
            // line's origin; a positive value turns the Commentaire button Aqua.
            strGridGenerFormArg.grdDataGrid.Columns[19].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[19].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[19].Width = 70;

            // ####################################################################################
            // Creation des colonnes (index = 20)
            // ####################################################################################

            // Type de gestion du budget de la mission
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelAlertesTypeGestionBudgetMission", "TypeGestionBudgetMission");

            // Column 20 holds the mission's budget management type, which the load query restricts
            // to PRIBEREL_DETAILLE or PRIBEREL_GLOBAL; the Information handler tests it for
            // PRIBEREL_DETAILLE to choose its wording.
            strGridGenerFormArg.grdDataGrid.Columns[20].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[20].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[20].Width = 300;

            // ####################################################################################
            // Creation des colonnes (index = 21)
            // ####################################################################################

            // Etat précédent chk fait
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelAlertesChkFaitOld", "ChkFaitOld");

            // Column 21 is the Fait state as loaded;
            // RemettreOldValuesWithNewValuesOnStruOneLinePlannAlertes and
            // RemettreOldValuesOnStruOneLinePlannAlertes act on the struct fields of this pair,
            // and TransfertStruOneLinePlannAlertesOnOneLineDataGrid writes both cells back.
            strGridGenerFormArg.grdDataGrid.Columns[21].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[21].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[21].Width = 70;

            // ####################################################################################
            // Creation des colonnes (index = 22)
            // ####################################################################################

            // Saisie des temps chk saisie ANP
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelAlertesChkSaisieTemps", "ChkSaisieTemps");

            // Column 22 is set only when the origin's SaisieTemps flag is on; together with column
            // 23 it decides the colour of the Saisie temps button.
            strGridGenerFormArg.grdDataGrid.Columns[22].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[22].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[22].Width = 70;

            // ####################################################################################
            // Creation des colonnes (index = 23)
            // ####################################################################################

            // Nombre d'enreg en saisie des temps
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelAlertesNbreEnregInPro", "NbreEnregInPro");

            // Column 23 receives the Max(proNoEnreg) subquery value for the line's origin; the
            // colouring only tests it for zero versus non-zero, so any matching Production row
            // turns the button Chartreuse instead of Aqua.
            strGridGenerFormArg.grdDataGrid.Columns[23].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[23].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[23].Width = 70;

            // ####################################################################################
            // Creation des colonnes (index = 24)
            // ####################################################################################

            // Origine de la ligne (ANP,PAM,TAC ...)
            lColumn = strGridGenerFormArg.grdDataGrid.Columns.Add("coloPriberelAlertesTbaOrigData", "NbreEnregInPro");

            // Column 24 holds the origin code (BUA, PAM_SUR_LE_MOIS, TAC, TAG or ANP) that every
            // click handler and both query builders switch on; a line with any other code falls
            // through those switches with no branch taken.
            strGridGenerFormArg.grdDataGrid.Columns[24].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[24].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[24].Width = 70;
        }

        // Fonction 193
        private string szRenvQryForGenerAlertesPriberelForForm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Builds the SELECT over the temporary table filled by the stored procedure. Rows are
            // limited to the id from GetUserIdCoalaFrm in tbaNoPoste, the ALERT_NO_PLANIF_VB
            // application code, origins other than PAM_DU_MOIS, the two PRIBEREL management types
            // and alerts not marked non-visible; every literal goes through szRenvChaineSQL.
            string szQry = "";

            szQry = "Select Tba01.*, ";

            // Each correlated subquery returns one value per temp row through Max, so a temp row
            // is never multiplied when several Production rows share the same Anp, Tag or Tac
            // number; with no match Max yields NULL. RensStruPlannAlertesEnreg reads all six
            // values and PreparationAlertesAjouterElement picks the pair matching the line's
            // origin.
            szQry += "(Select Max(proNoEnreg) From Production Where proNoEnregAnp = Tba01.tbaNoEnregAnp) As proNoEnregAnp0001, ";
            szQry += "(Select Max(proNoEnreg) From Production Where proNoEnregTag = Tba01.tbaNoEnregTag) As proNoEnregTag0001, ";
            szQry += "(Select Max(proNoEnreg) From Production Where proNoEnregTac = Tba01.tbaNoEnregTac) As proNoEnregTac0001, ";

            // These three return the Coa number of the alert or task record the temp row points
            // to; a non-zero result is what turns the line's Commentaire button Aqua.
            szQry += "(Select Max(anpNoEnregCoa) From AlertesNonPlanifiees Where anpNoEnreg = Tba01.tbaNoEnregAnp) As anpNoEnregCoa0001, ";
            szQry += "(Select Max(tagNoEnregCoa) From TachesCollaborateursGlobal Where tagNoEnreg = Tba01.tbaNoEnregTag) As tagNoEnregCoa0001, ";
            szQry += "(Select Max(tacNoEnregCoa) From TachesCollaborateurs Where tacNoEnreg = Tba01.tbaNoEnregTac) As tacNoEnregCoa0001";

            // tbaNoPoste and tbaCodeApplication partition the temporary table, so rows written
            // under another user id or another application code are ignored by this load.
            szQry += " From TempBudgAct01 As Tba01 Where Tba01.tbaNoPoste = ";
            szQry += ClassesDAO.Library.szRenvChaineSQL(strPlannCollPriberelArg.strArg.GetUserIdCoalaFrm());

            szQry += " And Tba01.tbaCodeApplication = ";

            szQry += ClassesDAO.Library.szRenvChaineSQL("ALERT_NO_PLANIF_VB");

            szQry += " And Tba01.tbaOrigData <> ";
            szQry += ClassesDAO.Library.szRenvChaineSQL("PAM_DU_MOIS");

            //Pour ne faire apparaitre que les tâches en tâches de gestion passé en détaillé, global, planning collaborateur
            szQry += " And Tba01.tbaTypeGestionBudgetMission In (";
            szQry += ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_DETAILLE", true);
            szQry += ClassesDAO.Library.szRenvChaineSQL("PRIBEREL_GLOBAL") + ")";

            // IsNull(...,0) makes a NULL flag count as 0, so a row with no tbaAnpNonVisible value
            // is kept.
            szQry += " And IsNull(Tba01.tbaAnpNonVisible, 0) = 0 ";

            // When bAfficherAlertesPasseesEnSaisieTempsFrm is false, a row is dropped only if its
            // own origin's Fait and SaisieTemps flags are both 1; each clause is tied to one
            // origin, so an ANP row is never dropped by its Tac or Tag flags. Example: a TAC row
            // with Fait 1 and SaisieTemps 0 stays in the result.
            if (!strPlannCollPriberelArg.strPlannAlertes.bAfficherAlertesPasseesEnSaisieTempsFrm)
            {
                szQry += " And (Not (IsNull(Tba01.tbaAnpFait, 0) = 1 And IsNull(Tba01.tbaAnpSaisieTemps, 0) = 1 And Tba01.tbaOrigData = ";

                szQry += ClassesDAO.Library.szRenvChaineSQL("ANP");

                szQry += "))";
                szQry += " And (Not (IsNull(Tba01.tbaTacFait, 0) = 1 And IsNull(Tba01.tbaTacSaisieTemps, 0) = 1 And Tba01.tbaOrigData = ";

                szQry += ClassesDAO.Library.szRenvChaineSQL("TAC");

                szQry += "))";
                szQry += " And (Not (IsNull(Tba01.tbaTagFait, 0) = 1 And IsNull(Tba01.tbaTagSaisieTemps, 0) = 1 And Tba01.tbaOrigData = ";

                szQry += ClassesDAO.Library.szRenvChaineSQL("TAG");

                szQry += "))";
            }

            // The ordering matches the break tests in ChargerGridForGenerAlertesPriberelForForm;
            // changing it splits or merges groups differently.
            szQry += " Order By Tba01.tbaOrigData DESC, Tba01.tbaTypeGestionBudgetMission, Tba01.tbaDatePourCumul,";
            // Dossier, mission, product, Bua and Pam keys come next so rows sharing them are
            // adjacent, and the trailing Fait and SaisieTemps keys put rows with equal flags
            // together before the loop compares them.
            szQry += " Tba01.tbaCodeDossier, Tba01.tbaNoEnregMis,";
            szQry += " Tba01.tbaCodeProduit, Tba01.tbaNoEnregBua, Tba01.tbaNoEnregPam,";

            // Ordre pour affichage avant regrouppement
            szQry += " Tba01.tbaTacFait, Tba01.tbaTacSaisieTemps, Tba01.tbaTagFait, Tba01.tbaTagSaisieTemps";

            return szQry;
        }

        // Fonction 189
        public bool bLigneModifieeForPlannAlertesDataGrid(ref StruOneLinePlannAlertes strOneLinePlannAlertesArg)
        {
            // Fonction est àlimenter si il y a des cases supplémentaire à gérer dans le grid
            bool bLigneModifieeFrmRet = false;

            // Returns true only when the Fait check box differs from its stored previous state;
            // both sides go through bNullBoolean, so the comparison is between normalized
            // booleans. RemettreOldValuesWithNewValuesOnStruOneLinePlannAlertes aligns the old
            // value on the new one and RemettreOldValuesOnStruOneLinePlannAlertes restores
            // bChkFait from the old one; after either call this returns false.
            if (ClassesDAO.Library.bNullBoolean(strOneLinePlannAlertesArg.bChkFait) != ClassesDAO.Library.bNullBoolean(strOneLinePlannAlertesArg.bChkFaitOld))
            {
                bLigneModifieeFrmRet = true;
            }

            return bLigneModifieeFrmRet;
        }

        // Procedure 187
        public void RemettreOldValuesWithNewValuesOnStruOneLinePlannAlertes(ref StruOneLinePlannAlertes strOneLinePlannAlertesArg)
        {
            // (Mise à jour avec la valeur courante)
            strOneLinePlannAlertesArg.bChkFaitOld = strOneLinePlannAlertesArg.bChkFait;
        }

        // Procedure 185
        public void RemettreOldValuesOnStruOneLinePlannAlertes(ref StruOneLinePlannAlertes strOneLinePlannAlertesArg)
        {
            // (remet la valeur précédente)
            strOneLinePlannAlertesArg.bChkFait = strOneLinePlannAlertesArg.bChkFaitOld;
        }

        // Procedure 181
        public void TransfertOneLineOnStruOneLinePlannAlertesDataGrid(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg, int lRowIndexArg)
        {
            // Rebuilds strOneLinePlannAlertes from one grid row, mirroring
            // TransfertStruOneLinePlannAlertesOnOneLineDataGrid cell for cell; each index must
            // name the same column as in CreeColonnesTableauGeneriqueForGridAlertesPriberel, and
            // lRowIndexArg must be a valid row index. Button cells 7 to 9 are not read.
            strPlannCollPriberelArg.strOneLinePlannAlertes.vszOrigine = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value, true);
            strPlannCollPriberelArg.strOneLinePlannAlertes.vDate = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value);
            strPlannCollPriberelArg.strOneLinePlannAlertes.vszLibelleDossier = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value, true);
            strPlannCollPriberelArg.strOneLinePlannAlertes.vszMissionMillesime = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value, true);
            strPlannCollPriberelArg.strOneLinePlannAlertes.vszLibelleActivite = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value, true);
            // Minutes round-trip through text: the writer stores szCalcTotMinuteInStringHeureMin
            // of the minute count, and this line normalizes the cell with
            // szRenvoieHeureHHMMWithObject before vlRenvMinutesWithStringFormateeHHMM converts it
            // back to a minute count.
            strPlannCollPriberelArg.strOneLinePlannAlertes.vlNombreHeures = ClassesDAO.Library.vlRenvMinutesWithStringFormateeHHMM(ClassesDAO.Library.szRenvoieHeureHHMMWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value, false, true));
            strPlannCollPriberelArg.strOneLinePlannAlertes.bChkFait = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value);
            strPlannCollPriberelArg.strOneLinePlannAlertes.bChkFaitOld = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[21].Value);
            // Hidden number cells hold the ints written by the struct-to-row transfer; each is
            // formatted to text with the decimal separator helper and then parsed to a nullable
            // int by vlRenvoieVariantIntegerWithString.
            strPlannCollPriberelArg.strOneLinePlannAlertes.vlTagNoEnreg = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value), true);
            strPlannCollPriberelArg.strOneLinePlannAlertes.vlTacNoEnreg = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[11].Value), true);
            strPlannCollPriberelArg.strOneLinePlannAlertes.vlAnpNoEnreg = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[12].Value), true);
            strPlannCollPriberelArg.strOneLinePlannAlertes.vlPamNoEnreg = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[13].Value), true);
            strPlannCollPriberelArg.strOneLinePlannAlertes.vlBagNoEnreg = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[14].Value), true);
            strPlannCollPriberelArg.strOneLinePlannAlertes.vlBuaNoEnreg = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[15].Value), true);
            strPlannCollPriberelArg.strOneLinePlannAlertes.vlMisNoEnreg = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[16].Value), true);
            strPlannCollPriberelArg.strOneLinePlannAlertes.vlPrdNoEnreg = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[17].Value), true);
            strPlannCollPriberelArg.strOneLinePlannAlertes.vlColNoEnreg = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[18].Value), true);
            strPlannCollPriberelArg.strOneLinePlannAlertes.vlCoaNoEnreg = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[19].Value), true);
            strPlannCollPriberelArg.strOneLinePlannAlertes.vszTypeGestionBudgetMission = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[20].Value, true);
            strPlannCollPriberelArg.strOneLinePlannAlertes.bChkSaisieTemps = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[22].Value);
            strPlannCollPriberelArg.strOneLinePlannAlertes.vlNbreEnregInPro = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[23].Value), true);
            // vszTbaOrigData is the key that
            // LoadTacOrTagOnStruPlannCollPriberelForGenerAlertesPriberel, the Production query
            // builder and every click handler switch on, so it must be read for each row.
            strPlannCollPriberelArg.strOneLinePlannAlertes.vszTbaOrigData = ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[24].Value, true);
        }

        // Procedure 180
        public void TransfertStruOneLinePlannAlertesOnOneLineDataGrid(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg, int lRowIndexArg)
        {
            // Writes strOneLinePlannAlertes into an existing row; it never adds rows, so
            // PreparationAlertesAjouterElement adds the row first and the click handlers reuse
            // lIndiceLigne. Button cells 7 to 9 only receive styles below.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[0].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.vszOrigine;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[1].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(strPlannCollPriberelArg.strOneLinePlannAlertes.vDate);
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[2].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.vszLibelleDossier;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[3].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.vszMissionMillesime;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[4].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.vszLibelleActivite;
            // lNullZero turns a null minute count into 0 before formatting, so the cell always
            // receives formatted text.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[5].Value = ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannAlertes.vlNombreHeures));
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[6].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.bChkFait;
            // The old Fait state is written beside the current one, so the visible and hidden
            // cells agree exactly when the struct's pair agrees.
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[21].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.bChkFaitOld;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[10].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.vlTagNoEnreg;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[11].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.vlTacNoEnreg;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[12].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.vlAnpNoEnreg;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[13].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.vlPamNoEnreg;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[14].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.vlBagNoEnreg;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[15].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.vlBuaNoEnreg;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[16].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.vlMisNoEnreg;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[17].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.vlPrdNoEnreg;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[18].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.vlColNoEnreg;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[19].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.vlCoaNoEnreg;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[20].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.vszTypeGestionBudgetMission;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[22].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.bChkSaisieTemps;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[23].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.vlNbreEnregInPro;
            strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[24].Value = strPlannCollPriberelArg.strOneLinePlannAlertes.vszTbaOrigData;

            // Marquer si passage en saisie des temps
            if (strPlannCollPriberelArg.strOneLinePlannAlertes.bChkSaisieTemps == true)
            {
                // Saisie temps button colour: Chartreuse when the line is in time entry and a
                // Production record number was found, Aqua when it is in time entry with none. A
                // new DataGridViewCellStyle is built so the colour applies to this one cell rather
                // than the column template; lines not in time entry keep the style the cell
                // already has.
                DataGridViewCellStyle myCellStyle = new DataGridViewCellStyle();

                if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannAlertes.vlNbreEnregInPro) != 0)
                {
                    myCellStyle.BackColor = System.Drawing.Color.Chartreuse;
                }
                else
                {
                    myCellStyle.BackColor = System.Drawing.Color.Aqua;
                }

                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[7].Style = myCellStyle;
            }

            // Marquer si rendez-vous affecté à l'alerte
            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strOneLinePlannAlertes.vlCoaNoEnreg) > 0)
            {
                // The Commentaire button turns Aqua whenever the line carries a positive Coa
                // number; zero or null leaves the cell style untouched.
                DataGridViewCellStyle myNewCellStyle = new DataGridViewCellStyle();
                myNewCellStyle.BackColor = System.Drawing.Color.Aqua;

                strGridGenerFormArg.grdDataGrid.Rows[lRowIndexArg].Cells[8].Style = myNewCellStyle;
            }
        }

        // Procedure 176
        private void PreparationAlertesAjouterElement(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Builds one grid line from the group that just ended: its fields come from strTbaPcdt
            // and strPlannAlertesEnregPcdt, the row that opened that group, because the break is
            // only detected once the first row of the next group is current. Initialize clears the
            // line first, so fields a given origin does not set, such as vlPamNoEnreg outside
            // PAM_SUR_LE_MOIS, do not carry over from the previous line.
            strPlannCollPriberelArg.strOneLinePlannAlertes.Initialize();

            strPlannCollPriberelArg.strOneLinePlannAlertes.vlMisNoEnreg = strPlannCollPriberelArg.strTbaPcdt.vlTbaNoEnregMis;
            strPlannCollPriberelArg.strOneLinePlannAlertes.vDate = strPlannCollPriberelArg.strTbaPcdt.vTbaDatePourCumul;
            strPlannCollPriberelArg.strOneLinePlannAlertes.vszLibelleDossier = strPlannCollPriberelArg.strTbaPcdt.vszTbaLibelleDossier;
            strPlannCollPriberelArg.strOneLinePlannAlertes.vlPrdNoEnreg = strPlannCollPriberelArg.strTbaPcdt.vlTbaNoEnregPrd;
            // The collaborator number comes from strCol, looked up once per load, not from the
            // temporary table row.
            strPlannCollPriberelArg.strOneLinePlannAlertes.vlColNoEnreg = strPlannCollPriberelArg.strCol.vlColNoEnreg;
            strPlannCollPriberelArg.strOneLinePlannAlertes.vszMissionMillesime = strPlannCollPriberelArg.strTbaPcdt.vszTbaLibelleMission + Strings.Space(1) + strPlannCollPriberelArg.strTbaPcdt.vszTbaCodeMillesime;
            strPlannCollPriberelArg.strOneLinePlannAlertes.vszTypeGestionBudgetMission = strPlannCollPriberelArg.strTbaPcdt.vszTbaTypeGestionBudgetMission;
            strPlannCollPriberelArg.strOneLinePlannAlertes.vszTbaOrigData = strPlannCollPriberelArg.strTbaPcdt.vszTbaOrigData;

            // Minutes and identifying numbers depend on the origin: BUA shows the remaining
            // balance computed by the caller, PAM_SUR_LE_MOIS and ANP show the duration of the
            // opening row alone, and TAC and TAG show the group totals accumulated by the loop. An
            // origin matching no case keeps only the common fields set above.
            switch (strPlannCollPriberelArg.strTbaPcdt.vszTbaOrigData)
            {
                case ("BUA"):
                    {
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vszOrigine = "Budget";
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vlNombreHeures = strPlannCollPriberelArg.strPlannAlertes.vlSoldeBuaLoc;
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vlBuaNoEnreg = strPlannCollPriberelArg.strTbaPcdt.vlTbaNoEnregBua;
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vlBagNoEnreg = strPlannCollPriberelArg.strTbaPcdt.vlTbaNoEnregBag;

                        // For PRIBEREL_DETAILLE missions the activity label is the product label;
                        // any other type, which the query filter leaves as PRIBEREL_GLOBAL, gets
                        // the fixed label "Activités courantes" and a different line colour.
                        if (strPlannCollPriberelArg.strTbaPcdt.vszTbaTypeGestionBudgetMission == "PRIBEREL_DETAILLE")
                        {
                            strPlannCollPriberelArg.strOneLinePlannAlertes.vszLibelleActivite = strPlannCollPriberelArg.strTbaPcdt.vszTbaLibelleProduit;
                            strPlannCollPriberelArg.strOneLinePlannAlertes.colorLine = System.Drawing.Color.White;
                        }
                        else
                        {
                            strPlannCollPriberelArg.strOneLinePlannAlertes.vszLibelleActivite = "Activités courantes";
                            strPlannCollPriberelArg.strOneLinePlannAlertes.colorLine = System.Drawing.Color.FromArgb(168, 87, 234);
                        }

                        break;
                    }
                case ("PAM_SUR_LE_MOIS"):
                    {
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vszOrigine = "Report";
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vlNombreHeures = ClassesDAO.Library.vlNombreDoubleToInt(strPlannCollPriberelArg.strTbaPcdt.vlfTbaDureeMinutesTotal);
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vlBuaNoEnreg = strPlannCollPriberelArg.strTbaPcdt.vlTbaNoEnregBua;
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vlBagNoEnreg = strPlannCollPriberelArg.strTbaPcdt.vlTbaNoEnregBag;
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vlPamNoEnreg = strPlannCollPriberelArg.strTbaPcdt.vlTbaNoEnregPam;

                        if (strPlannCollPriberelArg.strTbaPcdt.vszTbaTypeGestionBudgetMission == "PRIBEREL_DETAILLE")
                        {
                            strPlannCollPriberelArg.strOneLinePlannAlertes.vszLibelleActivite = strPlannCollPriberelArg.strTbaPcdt.vszTbaLibelleProduit;
                        }
                        else
                        {
                            strPlannCollPriberelArg.strOneLinePlannAlertes.vszLibelleActivite = "Activités courantes";
                        }

                        break;
                    }
                case ("TAC"):
                    {
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vszOrigine = "Planning";
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vlNombreHeures = strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTacForTac;
                        // Both Fait fields start from the same database flag, so a freshly loaded
                        // line never reports itself modified until the user toggles the check box.
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vlCoaNoEnreg = strPlannCollPriberelArg.strPlannAlertesEnregPcdt.vlTacNoEnregCoa;
                        strPlannCollPriberelArg.strOneLinePlannAlertes.bChkFait = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTbaPcdt.viTbaTacFait);
                        strPlannCollPriberelArg.strOneLinePlannAlertes.bChkFaitOld = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTbaPcdt.viTbaTacFait);
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vszLibelleActivite = strPlannCollPriberelArg.strTbaPcdt.vszTbaLibelleProduit;
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vlTacNoEnreg = strPlannCollPriberelArg.strTbaPcdt.vlTbaNoEnregTac;
                        strPlannCollPriberelArg.strOneLinePlannAlertes.colorLine = System.Drawing.Color.FromArgb(100, 200, 190);

                        // vlNbreEnregInPro and bChkSaisieTemps are set only when the SaisieTemps
                        // flag is on; otherwise they keep the values left by Initialize and the
                        // row gets no Saisie temps colour.
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTbaPcdt.viTbaTacSaisieTemps) == true)
                        {
                            strPlannCollPriberelArg.strOneLinePlannAlertes.vlNbreEnregInPro = strPlannCollPriberelArg.strPlannAlertesEnregPcdt.vlTacNbreEnregPro;
                            strPlannCollPriberelArg.strOneLinePlannAlertes.bChkSaisieTemps = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTbaPcdt.viTbaTacSaisieTemps);
                        }

                        break;
                    }
                case ("TAG"):
                    {
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vszOrigine = "Planning";
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vlNombreHeures = strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTagForTag;
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vlCoaNoEnreg = strPlannCollPriberelArg.strPlannAlertesEnregPcdt.vlTagNoEnregCoa;
                        strPlannCollPriberelArg.strOneLinePlannAlertes.bChkFait = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTbaPcdt.viTbaTagFait);
                        strPlannCollPriberelArg.strOneLinePlannAlertes.bChkFaitOld = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTbaPcdt.viTbaTagFait);
                        // TAG lines always use the fixed "Activités courantes" label, whatever the
                        // mission's management type.
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vszLibelleActivite = "Activités courantes";
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vlTagNoEnreg = strPlannCollPriberelArg.strTbaPcdt.vlTbaNoEnregTag;
                        strPlannCollPriberelArg.strOneLinePlannAlertes.colorLine = System.Drawing.Color.FromArgb(79, 97, 221);

                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTbaPcdt.viTbaTagSaisieTemps) == true)
                        {
                            strPlannCollPriberelArg.strOneLinePlannAlertes.vlNbreEnregInPro = strPlannCollPriberelArg.strPlannAlertesEnregPcdt.vlTagNbreEnregPro;
                            strPlannCollPriberelArg.strOneLinePlannAlertes.bChkSaisieTemps = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTbaPcdt.viTbaTagSaisieTemps);
                        }

                        break;
                    }
                case ("ANP"):
                    {
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vszOrigine = "Alerte";
                        // vlNombreDoubleToInt turns the double minute total of the opening row
                        // into the int count shown for the alert.
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vlNombreHeures = ClassesDAO.Library.vlNombreDoubleToInt(strPlannCollPriberelArg.strTbaPcdt.vlfTbaDureeMinutesTotal);
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vlCoaNoEnreg = strPlannCollPriberelArg.strPlannAlertesEnregPcdt.vlAnpNoEnregCoa;
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vlAnpNoEnreg = strPlannCollPriberelArg.strTbaPcdt.vlTbaNoEnregAnp;
                        strPlannCollPriberelArg.strOneLinePlannAlertes.bChkFait = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTbaPcdt.viTbaAnpFait);
                        strPlannCollPriberelArg.strOneLinePlannAlertes.bChkFaitOld = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTbaPcdt.viTbaAnpFait);
                        strPlannCollPriberelArg.strOneLinePlannAlertes.vszLibelleActivite = strPlannCollPriberelArg.strTbaPcdt.vszTbaAnpLibelle;
                        strPlannCollPriberelArg.strOneLinePlannAlertes.colorLine = System.Drawing.Color.FromArgb(192, 226, 192);

                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTbaPcdt.viTbaAnpSaisieTemps) == true)
                        {
                            strPlannCollPriberelArg.strOneLinePlannAlertes.vlNbreEnregInPro = strPlannCollPriberelArg.strPlannAlertesEnregPcdt.vlAnpNbreEnregPro;
                            strPlannCollPriberelArg.strOneLinePlannAlertes.bChkSaisieTemps = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTbaPcdt.viTbaAnpSaisieTemps);
                        }

                        break;
                    }
            }   // Select

            // Affichage des valeurs
            strGridGenerFormArg.grdDataGrid.Rows.Add();

            // With AllowUserToAddRows off, GetLastRow over all states returns the row just added;
            // its index is kept in lIndexNewRow before the struct is written into it.
            strPlannCollPriberelArg.strPlannAlertes.lIndexNewRow = strGridGenerFormArg.grdDataGrid.Rows.GetLastRow(DataGridViewElementStates.None);
            TransfertStruOneLinePlannAlertesOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, strPlannCollPriberelArg.strPlannAlertes.lIndexNewRow);
        }

        // Procedure 175
        private void RensStruPlannAlertesEnreg(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Prise en compte de l'alerte, tache collaborateur global, tache collaborateur, saisie des temps en correspondance
            strPlannCollPriberelArg.strPlannAlertesEnregActuel.vlAnpNoEnregCoa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdTba, "anpNoEnregCoa0001");
            // Copies the six subquery values of the current recordset row into
            // strPlannAlertesEnregActuel; at a break the loop assigns this to
            // strPlannAlertesEnregPcdt, so the line emitted at the following break reads the
            // values of the row that opened its group. The Nbre fields receive Max(proNoEnreg)
            // values, not counts.
            strPlannCollPriberelArg.strPlannAlertesEnregActuel.vlTacNoEnregCoa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdTba, "tacNoEnregCoa0001");
            strPlannCollPriberelArg.strPlannAlertesEnregActuel.vlTagNoEnregCoa = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdTba, "tagNoEnregCoa0001");
            strPlannCollPriberelArg.strPlannAlertesEnregActuel.vlAnpNbreEnregPro = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdTba, "proNoEnregAnp0001");
            strPlannCollPriberelArg.strPlannAlertesEnregActuel.vlTacNbreEnregPro = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdTba, "proNoEnregTac0001");
            strPlannCollPriberelArg.strPlannAlertesEnregActuel.vlTagNbreEnregPro = ClassesDAO.LibraryBdd.vlNullValueDbADODB(strPlannCollPriberelArg.rcdTba, "proNoEnregTag0001");
        }

        // Procedure 173
        public void ChargerGridForGenerAlertesPriberelForForm(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Full reload: columns are rebuilt (which clears the grid), the database is opened,
            // the collaborator is looked up from vszCodeCollaboPar, the stored procedure fills the
            // temporary table, and the sorted query is read in one pass. The order matters: the
            // query reads what the procedure wrote, and PreparationAlertesAjouterElement reads
            // strCol for every line.
            string szQry = "";
            bool bExit = false;

            // Creation des colonnes de la grille avec le modèle d'alerte (index = 0, presentes, nom, fonction, $)
            CreeColonnesTableauGeneriqueForGridAlertesPriberel(ref strGridGenerFormArg, ref strPlannCollPriberelArg);

            // Ouverture de la base de donnée
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);

            strPlannCollPriberelArg.strCol.vszColCodeCollabo = strPlannCollPriberelArg.strPlannAlertes.vszCodeCollaboPar;
            // strCol is filled here once and read by PreparationAlertesAjouterElement for each
            // line added.
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithCode(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strCol);

            // Insertion des lignes de planning sélectionnées
            ClassesDAO.BudgetsActivites03.executeProcStockeeForAlertesPriberel(ref strPlannCollPriberelArg);

            // Curseur sur les lignes du planning valides
            szQry = szRenvQryForGenerAlertesPriberelForForm(ref strPlannCollPriberelArg);

            strPlannCollPriberelArg.rcdTba = new Recordset();
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(strPlannCollPriberelArg.rcdTba, szQry, strPlannCollPriberelArg.strArg);

            // With no rows counted, the loop is skipped and the grid keeps its columns with no
            // rows; the recordset and the database are still closed below.
            if (strPlannCollPriberelArg.rcdTba.RecordCount > 0)
            {
                strPlannCollPriberelArg.rcdTba.MoveFirst();
                bExit = false;
                // bDeb marks that no group has started yet. The first break only clears it: no
                // line is emitted, strTbaPcdt is not reassigned and the totals keep the null
                // values set below.
                strPlannCollPriberelArg.strPlannAlertes.bDeb = true;

                // Remise à zéro des valeurs
                strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsBua = null;
                // Totals start as null; lNullZero counts null as 0 when rows are later added to
                // them.
                strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTacForBua = null;
                strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTagForBua = null;
                strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTacForTac = null;
                strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTagForTag = null;

                // Control-break loop: each pass loads the current row (or, at EOF, keeps the last
                // one and sets bExit), tests whether it starts a new group against strTbaPcdt, and
                // either emits the previous group and reseeds the totals from the current row, or
                // adds the current row to the totals. The pass after the last row runs the emit
                // step once more, which is how the final group reaches the grid.
                while (!bExit)
                {
                    // Chargement des valeurs courantes
                    if (strPlannCollPriberelArg.rcdTba.EOF)
                    {
                        bExit = true;
                    }
                    else
                    {
                        // At EOF this is skipped, so strTba and strPlannAlertesEnregActuel keep
                        // the last row's values during the final pass.
                        ClassesDAO.RensStructTables.RensStruTableTempBudgAct01(strPlannCollPriberelArg.rcdTba, strPlannCollPriberelArg.strTba);
                        RensStruPlannAlertesEnreg(ref strPlannCollPriberelArg);
                    }

                    // All break flags are cleared on each pass; any test below can raise bRupt,
                    // and only bRupt or bExit decides whether a line is emitted. bRuptDos,
                    // bRuptMis and bRuptOrigDataPam record which test fired.
                    strPlannCollPriberelArg.strPlannAlertes.bRupt = false;
                    strPlannCollPriberelArg.strPlannAlertes.bRuptDos = false;
                    strPlannCollPriberelArg.strPlannAlertes.bRuptMis = false;
                    strPlannCollPriberelArg.strPlannAlertes.bRuptOrigDataPam = false;

                    // Cas particulier tâches collaborateurs hors de la mois (saisie pour l'enregistré planifiée)
                    strPlannCollPriberelArg.strPlannAlertes.bEnregOkLoc = true;

                    // A TAC row whose date falls outside vDateDebutWithPar and vDateFinWithPar by
                    // iCompDateNull is not skipped: with bEnregOkLoc false none of the break tests
                    // run, so it falls to the aggregate branch and its minutes join the current
                    // group's totals.
                    if (strPlannCollPriberelArg.strTba.vszTbaOrigData == "TAC")
                    {
                        // Erreur si la date Ok (date entrée >= debut + date entrée <= fin)
                        if (ClassesDAO.CopyLibrary.iCompDateNull(strPlannCollPriberelArg.strTba.vTbaDatePourCumul, strPlannCollPriberelArg.strPlannAlertes.vDateDebutWithPar) > 0 || ClassesDAO.CopyLibrary.iCompDateNull(strPlannCollPriberelArg.strTba.vTbaDatePourCumul, strPlannCollPriberelArg.strPlannAlertes.vDateFinWithPar) < 0)
                        {
                            strPlannCollPriberelArg.strPlannAlertes.bEnregOkLoc = false;
                        }
                    }

                    if (strPlannCollPriberelArg.strPlannAlertes.bEnregOkLoc == true)
                    {
                        // Prise en compte de l'alerte dans la rupture
                        if (strPlannCollPriberelArg.strTba.vszTbaOrigData == "ANP")
                        {
                            // Every ANP row raises a break, so each alert becomes its own line and
                            // no later row is aggregated into it.
                            strPlannCollPriberelArg.strPlannAlertes.bRupt = true;
                        }

                        // Prise en compte des activites dans la rupture
                        if (strPlannCollPriberelArg.strTba.vszTbaOrigData == "TAC")
                        {
                            // For TAC rows a new group starts when the task number, the exact
                            // cumulation date, or either the Fait or the SaisieTemps flag changes;
                            // rows equal on all four add up. Example: two rows for the same task
                            // and day with 30 and 45 minutes give one line of 75 minutes.
                            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTba.vlTbaNoEnregTac) != ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTbaPcdt.vlTbaNoEnregTac))
                            {
                                strPlannCollPriberelArg.strPlannAlertes.bRupt = true;
                            }
                            if (ClassesDAO.CopyLibrary.iCompDateNull(strPlannCollPriberelArg.strTba.vTbaDatePourCumul, strPlannCollPriberelArg.strTbaPcdt.vTbaDatePourCumul) !=0)
                            {
                                strPlannCollPriberelArg.strPlannAlertes.bRupt = true;
                            }
                            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTba.viTbaTacFait) !=ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTbaPcdt.viTbaTacFait))
                            {
                                strPlannCollPriberelArg.strPlannAlertes.bRupt = true;
                            }
                            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTba.viTbaTacSaisieTemps) !=ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTbaPcdt.viTbaTacSaisieTemps))
                            {
                                strPlannCollPriberelArg.strPlannAlertes.bRupt = true;
                            }
                        }

                        // Prise en compte des activites dans la rupture
                        if (strPlannCollPriberelArg.strTba.vszTbaOrigData == "TAG")
                        {
                            // TAG rows follow the same four tests on their own number and flags.
                            if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTba.vlTbaNoEnregTag) != ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTbaPcdt.vlTbaNoEnregTag))
                            {
                                strPlannCollPriberelArg.strPlannAlertes.bRupt = true;
                            }
                            if (ClassesDAO.CopyLibrary.iCompDateNull(strPlannCollPriberelArg.strTba.vTbaDatePourCumul, strPlannCollPriberelArg.strTbaPcdt.vTbaDatePourCumul) != 0)
                            {
                                strPlannCollPriberelArg.strPlannAlertes.bRupt = true;
                            }
                            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTba.viTbaTagFait) !=ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTbaPcdt.viTbaTagFait))
                            {
                                strPlannCollPriberelArg.strPlannAlertes.bRupt = true;
                            }
                            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTba.viTbaTagSaisieTemps) !=ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTbaPcdt.viTbaTagSaisieTemps))
                            {
                                strPlannCollPriberelArg.strPlannAlertes.bRupt = true;
                            }
                        }

                        // Prise en compte du type de gestion du budget d'une mission dans la rupture
                        if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strTbaPcdt.vszTbaTypeGestionBudgetMission) != ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strTba.vszTbaTypeGestionBudgetMission))
                        {
                            // Management type, month, dossier, mission and origin-key tests apply
                            // to every origin; they are what keep BUA and PAM_SUR_LE_MOIS rows,
                            // which have no per-origin block above, grouped per month, dossier,
                            // mission, product and Bua or Pam number.
                            strPlannCollPriberelArg.strPlannAlertes.bRupt = true;
                        }

                        // Rupture mois
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strTbaPcdt.vTbaDatePourCumul) && ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strTba.vTbaDatePourCumul) == false)
                        {
                            // A null previous date against a non-null current date breaks
                            // outright; otherwise year and month are compared, so two rows in
                            // different months of one year, or the same month of two years, fall
                            // into different groups while rows on different days of one month stay
                            // together.
                            strPlannCollPriberelArg.strPlannAlertes.bRupt = true;
                        }
                        else if (ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.strTba.vTbaDatePourCumul) != ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.strTbaPcdt.vTbaDatePourCumul) || ClassesDAO.CopyLibrary.lMoisDate(strPlannCollPriberelArg.strTba.vTbaDatePourCumul) != ClassesDAO.CopyLibrary.lMoisDate(strPlannCollPriberelArg.strTbaPcdt.vTbaDatePourCumul))
                        {
                            strPlannCollPriberelArg.strPlannAlertes.bRupt = true;
                        }

                        // Rupture dossier
                        if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strTbaPcdt.vszTbaCodeDossier) != ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strTba.vszTbaCodeDossier))
                        {
                            // Test sur dossier ou info dossier (dossier divisé)
                            strPlannCollPriberelArg.strPlannAlertes.bRuptDos = true;
                            strPlannCollPriberelArg.strPlannAlertes.bRupt = true;
                        }

                        // Rupture mission
                        if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTbaPcdt.vlTbaNoEnregMis) != ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTba.vlTbaNoEnregMis))
                        {
                            strPlannCollPriberelArg.strPlannAlertes.bRuptMis = true;
                            strPlannCollPriberelArg.strPlannAlertes.bRupt = true;
                        }

                        // Rupture sur origine et No enreg
                        if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strTbaPcdt.vszTbaOrigData) != ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strTba.vszTbaOrigData)
                            || ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTbaPcdt.vlTbaNoEnregBua) != ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTba.vlTbaNoEnregBua)
                            || ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strTbaPcdt.vszTbaCodeProduit) != ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strTba.vszTbaCodeProduit)
                            || ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTbaPcdt.vlTbaNoEnregTag) != ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTba.vlTbaNoEnregTag)
                            || ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTbaPcdt.vlTbaNoEnregPam) != ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTba.vlTbaNoEnregPam))
                        {
                            // A change of origin, Bua number, product code, Tag number or Pam
                            // number breaks the group; the Tac number is tested only in the TAC
                            // block above.
                            strPlannCollPriberelArg.strPlannAlertes.bRuptOrigDataPam = true;
                            strPlannCollPriberelArg.strPlannAlertes.bRupt = true;
                        }
                    }

                    // Affichage si besoin
                    if (bExit || strPlannCollPriberelArg.strPlannAlertes.bRupt == true)
                    {
                        // Emission step: strTbaPcdt and the totals describe the group that just
                        // ended, and the current row opens the next one.
                        if (strPlannCollPriberelArg.strPlannAlertes.bDeb == true)
                        {
                            strPlannCollPriberelArg.strPlannAlertes.bDeb = false;
                        }
                        else
                        {
                            // Affichage BUA/PAM
                            if (strPlannCollPriberelArg.strTbaPcdt.vszTbaOrigData == "BUA" || strPlannCollPriberelArg.strTbaPcdt.vszTbaOrigData == "PAM_SUR_LE_MOIS")
                            {
                                // For BUA and PAM_SUR_LE_MOIS groups, RechMinutesReporteesActivite
                                // is called for the group's date and leaves its result in
                                // lMinutesReporteesActivite, which is subtracted from the budget
                                // below.
                                ClassesDAO.BudgetsActivites00.RechMinutesReporteesActivite(ref strPlannCollPriberelArg, ref strPlannCollPriberelArg.strTbaPcdt, "ALERT_NO_PLANIF_VB", strPlannCollPriberelArg.strTbaPcdt.vTbaDatePourCumul);

                                strPlannCollPriberelArg.strPlannAlertes.vlNbreMinutesPam = strPlannCollPriberelArg.lMinutesReporteesActivite;
                                // The remaining balance is the budget total minus Tag, Tac and
                                // reported minutes, each null counted as 0. Example: 600 budget
                                // minutes, 120 Tag, 180 Tac and 60 reported leave 240, so a line
                                // of 240 minutes is added; at 0 or below the group adds no line.
                                strPlannCollPriberelArg.strPlannAlertes.vlSoldeBuaLoc = ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsBua) - (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTagForBua) + ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTacForBua) + ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAlertes.vlNbreMinutesPam));

                                if (strPlannCollPriberelArg.strPlannAlertes.vlSoldeBuaLoc > 0)
                                {
                                    PreparationAlertesAjouterElement(ref strGridGenerFormArg, ref strPlannCollPriberelArg);
                                }
                            }
                            else
                            {
                                // Affichage autre
                                strPlannCollPriberelArg.strPlannAlertes.vlSoldeBuaLoc = 0;
                                // Other origins always add a line; vlSoldeBuaLoc is zeroed before
                                // the line is built so a balance from an earlier BUA group is not
                                // left in the struct.
                                PreparationAlertesAjouterElement(ref strGridGenerFormArg, ref strPlannCollPriberelArg);
                            }

                            // Remplacement Par Pcdt
                            strPlannCollPriberelArg.strTbaPcdt = strPlannCollPriberelArg.strTba;
                            // The current row becomes the previous record and its subquery values
                            // the previous set, so the next break emits the group that this row
                            // opens.
                            strPlannCollPriberelArg.strPlannAlertesEnregPcdt = strPlannCollPriberelArg.strPlannAlertesEnregActuel;

                            // Totals are reseeded from the current row because it is the first
                            // member of the new group; the same duration seeds the Bua, Tac and
                            // Tag totals, and only the one matching the origin is read at
                            // emission. The Tac and Tag minutes used in the budget balance come
                            // from their own columns.
                            strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsBua = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strTba.vlfTbaDureeMinutesTotal));
                            strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTacForTac = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strTba.vlfTbaDureeMinutesTotal));
                            strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTagForTag = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strTba.vlfTbaDureeMinutesTotal));
                            strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTacForBua = ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTba.vlTbaNbreMinutesTac);
                            strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTagForBua = ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTba.vlTbaNbreMinutesTag);
                        }
                    }
                    else
                    {
                        // On aggrège
                        strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsBua = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsBua) + ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strTba.vlfTbaDureeMinutesTotal));
                        // Aggregation: the current row's duration is added to the three duration
                        // totals and its Tac and Tag minutes to the budget-side totals, nulls
                        // counting as 0; vlNombreDoubleToInt converts each double sum back to an
                        // int after the addition.
                        strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTacForTac = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTacForTac) + ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strTba.vlfTbaDureeMinutesTotal));
                        strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTagForTag = ClassesDAO.Library.vlNombreDoubleToInt(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTagForTag) + ClassesDAO.CopyLibrary.lfNullZero(strPlannCollPriberelArg.strTba.vlfTbaDureeMinutesTotal));
                        strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTacForBua = ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTacForBua) + ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTba.vlTbaNbreMinutesTac);
                        strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTagForBua = ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strPlannAlertes.vlTotalTempsTagForBua) + ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTba.vlTbaNbreMinutesTag);
                    }

                    // At EOF the cursor is not moved, so the next pass finds EOF again, sets bExit
                    // and runs the final emit.
                    if (strPlannCollPriberelArg.rcdTba.BOF == false && !strPlannCollPriberelArg.rcdTba.EOF)
                    {
                        strPlannCollPriberelArg.rcdTba.MoveNext();
                    }
                }   // bExit
            }

            // Closed after the loop whether or not any row was read, then the database opened at
            // the start of the load is closed.
            strPlannCollPriberelArg.rcdTba.Close();

            // Fermeture de la base de donnée
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

        // Fonction 192
        public string szRenvQryForClickButtonForAlertesForForm(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Builds the Production query behind the Saisie temps check. ANP, BUA and
            // PAM_SUR_LE_MOIS lines filter on proNoEnregAnp, TAG and TAC lines on their own
            // numbers; any other origin returns an empty string, and Order By is appended only to
            // a non-empty query.
            string szQryRetForClickListe;
            string szQry;

            szQryRetForClickListe = "";

            szQry = "Select * From Production As Pro01 ";
            szQry += " Inner Join Produits As Prd01 On (Pro01.proNoEnregPrd = Prd01.prdNoEnreg)";
            szQry += " Where ";

            switch (strPlannCollPriberelArg.strOneLinePlannAlertes.vszTbaOrigData)
            {
                // Three origins share the Anp filter, so a BUA or PAM_SUR_LE_MOIS line matches
                // Production rows only through the Anp number stored on the line.
                case ("ANP"):
                case ("BUA"):
                case ("PAM_SUR_LE_MOIS"):
                    {
                        szQryRetForClickListe = szQry + "Pro01.proNoEnregAnp = ";
                        szQryRetForClickListe += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLinePlannAlertes.vlAnpNoEnreg);

                        break;
                    }
                case ("TAG"):
                    {
                        szQryRetForClickListe = szQry + "Pro01.proNoEnregTag = ";
                        szQryRetForClickListe += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLinePlannAlertes.vlTagNoEnreg);

                        break;
                    }
                case ("TAC"):
                    {
                        szQryRetForClickListe = szQry + "Pro01.proNoEnregTac = ";
                        szQryRetForClickListe += ClassesDAO.Library.szRenvNbreSQLInteger(strPlannCollPriberelArg.strOneLinePlannAlertes.vlTacNoEnreg);

                        break;
                    }
            }

            if (Strings.Len(szQryRetForClickListe) > 0)
            {
                // Ajout si besoin
                szQryRetForClickListe += " Order By Pro01.proDate";
            }

            return szQryRetForClickListe;
        }

        // Procedure 959
        public void LoadTacOrTagOnStruPlannCollPriberelForGenerAlertesPriberel(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Reloads the source record of the current line into strAnp, strTag or strTac
            // according to its origin, inside its own open and close of the database. Callers read
            // the SaisieTemps flag and other fields from that structure afterwards, so the grid
            // row must be transferred into strOneLinePlannAlertes first.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);

            switch (strPlannCollPriberelArg.strOneLinePlannAlertes.vszTbaOrigData)
            {
                case ("ANP"):
                case ("BUA"):
                case ("PAM_SUR_LE_MOIS"):
                    {
                        // Each branch resets a structure through RazStructTables before setting
                        // the record number and looking the record up.
                        RazStructTables.RazStruTableAlertesNonPlanifiees(strPlannCollPriberelArg.strAnp);

                        strPlannCollPriberelArg.strAnp.vlAnpNoEnreg = strPlannCollPriberelArg.strOneLinePlannAlertes.vlAnpNoEnreg;
                        ClassesDAO.RechEnregTables.bRechEnregTableAlertesNonPlanifieesWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strAnp);

                        break;
                    }
                case ("TAG"):
                    {
                        RazStructTables.RazStruTableTachesCollaborateurs(strPlannCollPriberelArg.strTac);

                        strPlannCollPriberelArg.strTag.vlTagNoEnreg = strPlannCollPriberelArg.strOneLinePlannAlertes.vlTagNoEnreg;
                        ClassesDAO.RechEnregTables.bRechEnregTableTachesCollaborateursGlobal(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strTag);

                        break;
                    }
                case ("TAC"):
                    {
                        RazStructTables.RazStruTableTachesCollaborateursGlobal(strPlannCollPriberelArg.strTag);

                        strPlannCollPriberelArg.strTac.vlTacNoEnreg = strPlannCollPriberelArg.strOneLinePlannAlertes.vlTacNoEnreg;
                        ClassesDAO.RechEnregTables.bRechEnregTableTachesCollaborateurs(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strTac);

                        break;
                    }
            }

            // Closed on every path, including an origin that matches no case and loads nothing.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
        }

        // Fonction 191
        public bool bModifCurrentLineForGenerAlertesPriberelPossibleFait(ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Returns whether the current line may be changed: false when the reloaded source
            // record is already in time entry, and then szMess is shown. The database flag is read
            // rather than the grid, so a change made since the grid was loaded is taken into
            // account. An origin matching no case returns true. strOneLinePlannAlertes must
            // already describe the line.
            bool bActionPossibleRet = true;

            string szMess = "Modification de la ligne impossible.\r\n";
            szMess += "La tache ou l'alerte est transférée en saisie des temps.";

            LoadTacOrTagOnStruPlannCollPriberelForGenerAlertesPriberel(ref strPlannCollPriberelArg);

            switch (strPlannCollPriberelArg.strOneLinePlannAlertes.vszTbaOrigData)
            {
                case ("ANP"):
                case ("BUA"):
                case ("PAM_SUR_LE_MOIS"):
                    {
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strAnp.viAnpSaisieTemps) == true)
                        {
                            bActionPossibleRet = false;
                        }

                        break;
                    }
                case ("TAG"):
                    {
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTag.viTagSaisieTemps) == true)
                        {
                            bActionPossibleRet = false;
                        }

                        break;
                    }
                case ("TAC"):
                    {
                        if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTac.viTacSaisieTemps) == true)
                        {
                            bActionPossibleRet = false;
                        }

                        break;
                    }
            }

            if (bActionPossibleRet == false)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
            }

            return bActionPossibleRet;
        }

        // Procedure 179
        public void ClickOnButtonSaisieTempsInGridForGenerAlertesPriberelForForm(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Saisie temps click: reads the clicked row, reloads its source record and, if that
            // record is already in time entry, requires at least one matching Production row
            // before opening FrmGridGener04. The form object is built before any check, even when
            // it ends up not shown.
            FrmGridGener04 frmGridGener04 = new FrmGridGener04(ArgumentsDAO, ClassesDAO);

            bool bSaisieTempsPossible;
            bool bSaisieOnTac = false;

            Recordset rcdOpen = new Recordset();

            bSaisieTempsPossible = true;

            // lIndiceLigne must point at the clicked row; every later step works on the struct
            // filled here.
            TransfertOneLineOnStruOneLinePlannAlertesDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, strGridGenerFormArg.lIndiceLigne);

            LoadTacOrTagOnStruPlannCollPriberelForGenerAlertesPriberel(ref strPlannCollPriberelArg);

            switch (strPlannCollPriberelArg.strOneLinePlannAlertes.vszTbaOrigData)
            {
                case ("ANP"):
                case ("BUA"):
                case ("PAM_SUR_LE_MOIS"):
                    {
                        bSaisieOnTac = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strAnp.viAnpSaisieTemps);
                        
                        break;
                    }
                case ("TAG"):
                    {
                        bSaisieOnTac = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTag.viTagSaisieTemps);

                        break;
                    }
                case ("TAC"):
                    {
                        bSaisieOnTac = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPlannCollPriberelArg.strTac.viTacSaisieTemps);

                        break;
                    }
            }

            // Only a record already in time entry is checked against Production; one not yet in
            // time entry goes straight to the form. An origin matching no switch case leaves
            // bSaisieOnTac false and also reaches the form.
            if (bSaisieOnTac == true)
            {
                // Ouverture de la base de donnée
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);

                // The query text comes from szRenvQryForClickButtonForAlertesForForm, which
                // filters on the key matching the line's origin.
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdOpen, szRenvQryForClickButtonForAlertesForForm(ref strPlannCollPriberelArg), strPlannCollPriberelArg.strArg);

                // Zero Production rows stops the action with a message; the database is still
                // closed below.
                if (rcdOpen.RecordCount == 0)
                {
                    string szMess;
                    szMess = "La tâche ou l'alerte est transférée en saisie des temps et aucune\r\n";
                    szMess += "ligne de temps en facturation ne lui est affectée.";
                    ClassesDAO.CopyLibrary.DialogMess(true, szMess, "Sage Gestion Cabinet Experts");
                    bSaisieTempsPossible = false;
                }

                // Fermeture de la base de donnée
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);
            }

            if (bSaisieTempsPossible == true)
            {
                // The form receives the processing type, every record number of the line, its
                // minutes, date and activity label through public fields before ShowDialog.
                frmGridGener04.gszTypeTraitement = "TACHE_COLL_SAISIE_TEMPS";

                frmGridGener04.gszOrigDataFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vszTbaOrigData;
                frmGridGener04.gvlNoEnregTacFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlTacNoEnreg;
                frmGridGener04.gvlNoEnregTagFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlTagNoEnreg;
                frmGridGener04.gvlNoEnregAnpFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlAnpNoEnreg;
                frmGridGener04.gvlNoEnregColFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlColNoEnreg;
                frmGridGener04.gvlNoEnregPrdFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlPrdNoEnreg;
                frmGridGener04.gvlNoEnregMisFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlMisNoEnreg;
                frmGridGener04.gvlNoEnregPamFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlPamNoEnreg;
                frmGridGener04.gvlNoEnregBuaFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlBuaNoEnreg;
                frmGridGener04.gvlNoEnregBagFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlBagNoEnreg;

                frmGridGener04.gvlNbreMinutesFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlNombreHeures;
                frmGridGener04.gvDateFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vDate;
                frmGridGener04.gszLibelleActiviteFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vszLibelleActivite;

                frmGridGener04.ShowDialog();

                // After the modal form closes, its modified flag is exposed on the struct for the
                // caller, and the Anp number it holds is taken back so that it reaches hidden
                // column 12 when the row is rewritten.
                strPlannCollPriberelArg.bActiviteModifOrSupprForTac = frmGridGener04.gbLignesModifiees;

                strPlannCollPriberelArg.strOneLinePlannAlertes.vlAnpNoEnreg = frmGridGener04.gvlNoEnregAnpFrm;

                TransfertStruOneLinePlannAlertesOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, strGridGenerFormArg.lIndiceLigne);
            }
        }

        // Procedure 177
        public void ClickOnButtonCommentaireInGridForGenerAlertesPriberelForForm(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Commentaire click: same row-to-struct and struct-to-row pattern as the Saisie temps
            // button, but without reloading the record or any precondition; the form always opens.
            FrmPriberelPlanning03 frmPriberelPlanning03 = new FrmPriberelPlanning03(ArgumentsDAO, ClassesDAO);

            TransfertOneLineOnStruOneLinePlannAlertesDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, strGridGenerFormArg.lIndiceLigne);

            frmPriberelPlanning03.gszOrigDataFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vszTbaOrigData;
            frmPriberelPlanning03.gvlNoEnregTacFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlTacNoEnreg;
            frmPriberelPlanning03.gvlNoEnregTagFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlTagNoEnreg;
            frmPriberelPlanning03.gvlNoEnregAnpFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlAnpNoEnreg;
            frmPriberelPlanning03.gvlNoEnregPrdFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlPrdNoEnreg;
            frmPriberelPlanning03.gvlNoEnregColFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlColNoEnreg;
            frmPriberelPlanning03.gvlNoEnregPamFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlPamNoEnreg;
            frmPriberelPlanning03.gvlNoEnregBuaFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlBuaNoEnreg;
            frmPriberelPlanning03.gvlNoEnregBagFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlBagNoEnreg;
            frmPriberelPlanning03.gvlNoEnregMisFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlMisNoEnreg;

            frmPriberelPlanning03.gvlNbreMinutesFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vlNombreHeures;
            frmPriberelPlanning03.gvDateFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vDate;
            frmPriberelPlanning03.gszLibelleActiviteFrm = strPlannCollPriberelArg.strOneLinePlannAlertes.vszLibelleActivite;

            frmPriberelPlanning03.ShowDialog();

            // The form's modified flag and Anp number come back into the struct, and rewriting the
            // row reapplies the button colours from the struct.
            strPlannCollPriberelArg.bActiviteModifOrSupprForTac = frmPriberelPlanning03.gbLigneModifiee;

            strPlannCollPriberelArg.strOneLinePlannAlertes.vlAnpNoEnreg = frmPriberelPlanning03.gvlNoEnregAnpFrm;
            
            TransfertStruOneLinePlannAlertesOnOneLineDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, strGridGenerFormArg.lIndiceLigne);
        }

        // Fonction 160
        private string szDescrAlertePriberelReporteeDuMoisFrm(ref StruPlannCollPriberel strPlannCollPriberelArg, int? vlNoEnregPamArg)
        {
            // Describes a Pam record for the Information message: loads it by number, then its
            // origin and report collaborators, all within one open and close of the database, and
            // builds one line per collaborator with a month line under each when the matching date
            // is not null. The blank line separating origin from destination is added only with
            // the origin month.
            string szDescrRetForAlertePriberelReporteeFrm;

            TableCollaborateurs tblCollaborateurs = new TableCollaborateurs();
            TableCollaborateurs tblCollaborateursSecond = new TableCollaborateurs();

            // Ouverture de la base de donnée
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPlannCollPriberelArg.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI);

            strPlannCollPriberelArg.strPam.vlPamNoEnreg = vlNoEnregPamArg;
            ClassesDAO.RechEnregTables.bRechEnregTablePlanningActiviteModifWithNoEnreg(strPlannCollPriberelArg.strArg, strPlannCollPriberelArg.strPam);

            tblCollaborateurs.vlColNoEnreg = strPlannCollPriberelArg.strPam.vlPamNoEnregColOrigine;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strPlannCollPriberelArg.strArg, tblCollaborateurs);

            tblCollaborateursSecond.vlColNoEnreg = strPlannCollPriberelArg.strPam.vlPamNoEnregColReport;
            ClassesDAO.RechEnregTables.bRechEnregTableCollaborateursWithNoEnreg(strPlannCollPriberelArg.strArg, tblCollaborateursSecond);

            // Fermeture de la base de donnée
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPlannCollPriberelArg.strArg.strTbaSql);

            // Names and codes go through szNullVide, so a null name or code from a failed
            // collaborator lookup is written as that helper returns it instead of being
            // concatenated as null.
            szDescrRetForAlertePriberelReporteeFrm = "Collaborateur origine : " + ClassesDAO.CopyLibrary.szNullVide(tblCollaborateurs.vszColNomCollabo) + Strings.Space(1) + "(" + ClassesDAO.CopyLibrary.szNullVide(tblCollaborateurs.vszColCodeCollabo) + ")\r\n";

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPam.vPamDate) == false)
            {
                szDescrRetForAlertePriberelReporteeFrm += "Mois origine : " + ClassesDAO.Library.szRenvNomMois(strPlannCollPriberelArg.strPam.vPamDate, true) + Strings.Space(1) + Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.strPam.vPamDate)) + "\r\n\r\n";
            }

            szDescrRetForAlertePriberelReporteeFrm += "Collaborateur destination : " + ClassesDAO.CopyLibrary.szNullVide(tblCollaborateursSecond.vszColNomCollabo) + Strings.Space(1) + "(" + ClassesDAO.CopyLibrary.szNullVide(tblCollaborateursSecond.vszColCodeCollabo) + ")\r\n";

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPlannCollPriberelArg.strPam.vPamDateReport) == false)
            {
                szDescrRetForAlertePriberelReporteeFrm += "Mois destination : " + ClassesDAO.Library.szRenvNomMois(strPlannCollPriberelArg.strPam.vPamDateReport, true) + Strings.Space(1) + Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(strPlannCollPriberelArg.strPam.vPamDateReport)) + "\r\n";
            }

            return szDescrRetForAlertePriberelReporteeFrm;
        }

        // Procedure 157
        public void ClickOnButtonInformationInGridForGenerAlertesPriberelForForm(ref StruGridGenerForm strGridGenerFormArg, ref StruPlannCollPriberel strPlannCollPriberelArg)
        {
            // Information click: reads the row, reloads its source record and shows a text
            // describing where the line comes from; nothing is written back to the grid or the
            // database.
            string szMessAlerteInfoFrm;

            szMessAlerteInfoFrm = "Origine de la ligne :\r\n";

            TransfertOneLineOnStruOneLinePlannAlertesDataGrid(ref strGridGenerFormArg, ref strPlannCollPriberelArg, strGridGenerFormArg.lIndiceLigne);

            LoadTacOrTagOnStruPlannCollPriberelForGenerAlertesPriberel(ref strPlannCollPriberelArg);

            switch (strPlannCollPriberelArg.strOneLinePlannAlertes.vszTbaOrigData)
            {
                case ("ANP"):
                    {
                        szMessAlerteInfoFrm += "Alerte" + Strings.Space(1) + "-" + Strings.Space(1);

                        // An ANP alert tied to a Pam number is described through that Pam record;
                        // otherwise the text names the budget management type stored on the line.
                        if (ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strAnp.vlAnpNoEnregPam) != 0)
                        {
                            szMessAlerteInfoFrm += "report\r\n";
                            szMessAlerteInfoFrm += szDescrAlertePriberelReporteeDuMoisFrm(ref strPlannCollPriberelArg, strPlannCollPriberelArg.strAnp.vlAnpNoEnregPam);
                        }
                        else
                        {
                            szMessAlerteInfoFrm += "budget des temps ";

                            // Any type other than PRIBEREL_DETAILLE, including an empty one, is
                            // described as global.
                            if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strOneLinePlannAlertes.vszTypeGestionBudgetMission) == "PRIBEREL_DETAILLE")
                            {
                                szMessAlerteInfoFrm += ClassesDAO.Library.szFirstCaracterLower("Détaillé");
                            }
                            else
                            {
                                szMessAlerteInfoFrm += ClassesDAO.Library.szFirstCaracterLower("Global");
                            }
                        }

                        break;
                    }
                case ("BUA"):
                    {
                        szMessAlerteInfoFrm += "Budget des temps ";

                        if (ClassesDAO.CopyLibrary.szNullVide(strPlannCollPriberelArg.strOneLinePlannAlertes.vszTypeGestionBudgetMission) == "PRIBEREL_DETAILLE")
                        {
                            szMessAlerteInfoFrm += ClassesDAO.Library.szFirstCaracterLower("Détaillé");
                        }
                        else
                        {
                            szMessAlerteInfoFrm += ClassesDAO.Library.szFirstCaracterLower("Global");
                        }

                        break;
                    }
                // For PAM_SUR_LE_MOIS lines the Pam number comes from the grid line, while the
                // record reloaded for this origin is the Anp one.
                case ("PAM_SUR_LE_MOIS"):
                    {
                        szMessAlerteInfoFrm += "Report\r\n";
                        szMessAlerteInfoFrm += szDescrAlertePriberelReporteeDuMoisFrm(ref strPlannCollPriberelArg, strPlannCollPriberelArg.strOneLinePlannAlertes.vlPamNoEnreg);

                        break;
                    }
                case ("TAG"):
                    {
                        szMessAlerteInfoFrm += "Planning global du collaborateur\r\n";
                        // Tag affected and budgeted minutes are shown as hour-minute text, with
                        // nulls counted as 0.
                        szMessAlerteInfoFrm += "Heures affectées : " + ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTag.vlTagNombreMinutesAffectees)) + "\r\n";
                        szMessAlerteInfoFrm += "Heure budgetées : " + ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.CopyLibrary.lNullZero(strPlannCollPriberelArg.strTag.vlTagNombreMinutesBudgetees));

                        break;
                    }
                case ("TAC"):
                    {
                        szMessAlerteInfoFrm += "Planning détaillé du collaborateur\r\n";
                        // TAC start and end datetimes are reduced to minute counts by
                        // lRenvMinutesWithOneDateTime and then formatted the same way.
                        szMessAlerteInfoFrm += "Heure début : " + ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lRenvMinutesWithOneDateTime(strPlannCollPriberelArg.strTac.vTacDateHeureDebut)) + "\r\n";
                        szMessAlerteInfoFrm += "Heure fin : " + ClassesDAO.Library.szCalcTotMinuteInStringHeureMin(ClassesDAO.Library.lRenvMinutesWithOneDateTime(strPlannCollPriberelArg.strTac.vTacDateHeureFin));

                        break;
                    }
            }

            // An origin matching no case shows only the header line.
            ClassesDAO.CopyLibrary.DialogMess(true, szMessAlerteInfoFrm, "Sage Gestion Cabinet Experts");
        }
    }
}
