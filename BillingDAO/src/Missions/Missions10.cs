/*
 * Builds and processes a Windows Forms grid of missions for batch state changes: locking,
 * unlocking, closing and reopening either a mission or its budget, changing budget dates, and
 * applying a budget model. ChargerTableauGeneriqueVerrouDeverrouMissions first lays out 18 fixed
 * columns whose visibility depends on szTypeTraitement. It then fills them from a SQL query that
 * szRenvQryForTableauVerrouDeverrouMissions assembles for the same treatment type. After the user
 * ticks rows, EnregistrerCocherDecocherTableauVerrouDeverrouMissions walks the grid and, for each
 * row ticked in column lNoColCocherDecocher, takes the record number from hidden column 17 and
 * dispatches to a per-row helper that runs UPDATE or EXECUTE statements on the ADO connection held
 * in strTbaSql. Column indexes are hard-coded on both sides, so the layout and the readers must
 * change together, and the direction of each lock or close comes from the ticked column number,
 * not from the treatment name.
 */
using System;
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using ArgumentsDAO = BillingDAO.Libraries.ArgumentsDAO;
using ClassesDAO = BillingDAO.Libraries.ClassesDAO;
using RazStructTables = BillingDAO.LibrariesBdd.RazStructTables;

namespace BillingDAO.Missions
{
    /// <summary>
    /// Every SQL statement is built as concatenated text and run at once. Apart from the helpers
    /// created in the constructor, the class keeps no state between calls: everything else is read
    /// from, or written into, the StruGridGenerForm passed by reference.
    /// </summary>
    public class Missions10
    {
        /// <summary>
        /// ArgumentsDAO is kept to construct the date-picker form in
        /// SelectNewDatesBudgetForMissionsWithStruGridGenerForm. ClassesDAO supplies the libraries,
        /// database access, record lookups and counter display used by every method.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// DataGridView01 supplies the grid colour scheme and the back-colour helper used when the
        /// columns are created.
        /// </summary>
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Every helper object is built from the same ArgumentsDAO and ClassesDAO instances passed
        /// in here, so they all share one configuration.
        /// </summary>
        public Missions10(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        // Détermine si la colonne codeGroupe est visible sur le datagridview
        public bool bColonneCodeGroupeVisibleOnDataGridView(ref StruGridGenerForm strGridGenerFormArg)
        {
            // Returns true when no group code is set, after szNullVide normalises the value, and a
            // non-empty code hides column 0. For the mission treatments the query also filters on
            // grpCodeGroupe equal to that code, so the column would only repeat one value.
            bool bColonneCodeGroupeVisibleOnDataGridViewRet = default;

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.szCodeGroupeFrm)) == 0)
            {
                bColonneCodeGroupeVisibleOnDataGridViewRet = true;
            }
            else
            {
                bColonneCodeGroupeVisibleOnDataGridViewRet = false;
            }

            return bColonneCodeGroupeVisibleOnDataGridViewRet;
        }

        /// <summary>
        /// Sets or clears the budget-locked flag of one MissionAutre row. The direction comes from
        /// the active checkbox column: column 9, the unlock column, writes the false flag, and any
        /// other column writes true. ClotureDeclotureOneBudgetsOnTableau relies on this when it
        /// calls here with column 12 active, which therefore locks.
        /// </summary>
        private void VerrouDeverrouOneBudgetsOnTableau(ref StruGridGenerForm strGridGenerFormArg, int? vlNoEnregMisArg)
        {
            string szRequete = "Update MissionAutre Set miaBudgetVerrouille = ";
            if (strGridGenerFormArg.lNoColCocherDecocher == 9)
            {
                szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
            }
            else
            {
                szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
            }

            // The WHERE clause targets the MissionAutre rows attached to the given mission number,
            // rendered as a SQL integer literal.
            szRequete = szRequete + " " + "Where" + " " + "miaNoEnregMis = ";
            szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMisArg);

            // Runs on the connection held in strTbaSql. The caller must already have opened it, as
            // EnregistrerCocherDecocherTableauVerrouDeverrouMissions does before its loop.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Writes the budget start date, end date and shift-by-one-year flag of one MissionAutre
        /// row in a single UPDATE. No comma is added between the SET assignments here, so the text
        /// between them comes only from what szRenvDateSQLSqlSrvr returns when its second argument
        /// is true.
        /// </summary>
        private void UpdateDatesBudgetsMissionOnTableau(ref StruGridGenerForm strGridGenerFormArg, int? lNoEnregMisArg, DateTime? vDateDebPriberelArg, DateTime? vDateFinPriberelArg, bool bRecondDecalerOneYearArg)
        {
            string szRequete = "Update MissionAutre Set miaDateDebutBudget = ";
            szRequete += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateDebPriberelArg, true);
            szRequete += "miaDateFinBudget = ";
            szRequete += ClassesDAO.Library.szRenvDateSQLSqlSrvr(vDateFinPriberelArg, true);
            szRequete += "miaBudgetRecondDecalerOneYear = ";
            szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bRecondDecalerOneYearArg));
            szRequete = szRequete + " " + "Where" + " " + "miaNoEnregMis = ";
            szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(lNoEnregMisArg);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Closes or reopens the budget of one mission. Closing, with column 12 active, first loads
        /// the mission and locks its budget when it is not yet locked. Because
        /// VerrouDeverrouOneBudgetsOnTableau treats any column other than 9 as a lock, passing the
        /// same grid state there writes the locked flag. A mission that cannot be found skips the
        /// locking step but still gets the close update.
        /// </summary>
        private void ClotureDeclotureOneBudgetsOnTableau(ref StruGridGenerForm strGridGenerFormArg, int? lNoEnregMisArg)
        {
            string szRequete;
            TableMissionCode tblMissionCodeLoc = new TableMissionCode();
            TableMissionMillesime tblMissionMillesimeLoc = new TableMissionMillesime();
            TableMissions tblMissionsLoc = new TableMissions();
            TableMissionAutre tblMissionAutreLoc = new TableMissionAutre();

            if (strGridGenerFormArg.lNoColCocherDecocher == 12)                 // Traitement pour la clôture
            {
                tblMissionsLoc.vlMisNoEnreg = lNoEnregMisArg;
                // The lookup fills the four table objects from the mission number. Only
                // tblMissionAutreLoc is read afterwards, for its budget lock flag.
                if (ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strGridGenerFormArg.strArg, tblMissionsLoc, tblMissionAutreLoc, tblMissionCodeLoc, tblMissionMillesimeLoc))
                {
                    if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tblMissionAutreLoc.viMiaBudgetVerrouille))
                    {
                        VerrouDeverrouOneBudgetsOnTableau(ref strGridGenerFormArg, ClassesDAO.CopyLibrary.lNullZero(lNoEnregMisArg));
                    }
                }
            }

            szRequete = "Update MissionAutre Set miaBudgetCloture = ";
            // Column 11, the reopen column, writes the false closed flag. Column 12 and any other
            // column write true.
            if (strGridGenerFormArg.lNoColCocherDecocher == 11)
            {
                szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
            }
            else
            {
                szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
            }

            szRequete = szRequete + " " + "Where" + " " + "miaNoEnregMis = ";
            szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(lNoEnregMisArg);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Locks or unlocks one mission for billing with two statements. The first sets the flag on
        /// Missions. The second sets the lock date on MissionAutre to the server time through
        /// GetDate() when locking, and to NULL when unlocking. The first statement only matches a
        /// mission whose misCloture is NULL or 0, so a closed mission keeps its lock state.
        /// </summary>
        public void VerrouDeverrouOneMissionInFacturation(ref StruArg strArgArg, int? vlNoEnregMisArg, bool bVerrouArg)
        {
            string szRequete = "Update Missions Set misVerrouillee = ";
            if (!bVerrouArg)
            {
                szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
            }
            else
            {
                szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
            }
            szRequete = szRequete + " " + "Where" + " " + "misNoEnreg = ";
            szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMisArg);
            szRequete = szRequete + " And IsNull(misCloture, 0) = 0";

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strArgArg.strTbaSql);

            // Met la date à vide, si la mission est déverrouillée

            szRequete = "Update MissionAutre Set miaDateVerrouillageMission = ";
            if (!bVerrouArg)
            {
                szRequete = szRequete + "NULL ";
            }
            else
            {
                szRequete = szRequete + "GetDate() ";
            }
            szRequete = szRequete + " " + "Where" + " " + "miaNoEnregMis = ";
            szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMisArg);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strArgArg.strTbaSql);
        }

        /// <summary>
        /// Grid wrapper for mission locking: column 9 unlocks and any other active column locks.
        /// The int record number is passed on as an int?.
        /// </summary>
        private void VerrouDeverrouOneMissionsOnTableau(ref StruGridGenerForm strGridGenerFormArg, int lNoEnregMisArg)
        {
            if (strGridGenerFormArg.lNoColCocherDecocher == 9)
            {
                VerrouDeverrouOneMissionInFacturation(ref strGridGenerFormArg.strArg, lNoEnregMisArg, false);
            }
            else
            {
                VerrouDeverrouOneMissionInFacturation(ref strGridGenerFormArg.strArg, lNoEnregMisArg, true);
            }
        }

        /// <summary>
        /// Closes or reopens one mission for billing. The close statement only matches a mission
        /// whose misVerrouillee is 1, so closing first locks an unlocked mission. That lock must
        /// run before the close, because VerrouDeverrouOneMissionInFacturation only updates
        /// missions that are not yet closed. Reopening also requires the lock flag to be 1. The
        /// closing date on MissionAutre is then set to GetDate() or cleared to NULL.
        /// </summary>
        public void ClotureDeclotureOneMissionInFacturation(ref StruArg strArgArg, int? vlNoEnregMisArg, bool bClotureArg)
        {
            string szRequete;
            TableMissionCode tblMissionCodeLoc = new TableMissionCode();
            TableMissionMillesime tblMissionMillesimeLoc = new TableMissionMillesime();
            TableMissions tblMissionsLoc = new TableMissions();
            TableMissionAutre tblMissionAutreLoc = new TableMissionAutre();

            if (bClotureArg)                 // Traitement pour la clôture
            {
                tblMissionsLoc.vlMisNoEnreg = vlNoEnregMisArg;
                if (ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strArgArg, tblMissionsLoc, tblMissionAutreLoc, tblMissionCodeLoc, tblMissionMillesimeLoc))
                {
                    // Unlike the budget version, which reads tblMissionAutreLoc, this reads the
                    // lock flag from tblMissionsLoc. When the lookup finds nothing, the lock step
                    // is skipped, and the close update then matches no row unless the mission was
                    // already locked.
                    if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(tblMissionsLoc.viMisVerrouillee))
                    {
                        VerrouDeverrouOneMissionInFacturation(ref strArgArg, vlNoEnregMisArg, true);
                    }
                }
            }

            szRequete = "Update Missions Set misCloture = ";
            if (!bClotureArg)
            {
                szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
            }
            else
            {
                szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
            }
            szRequete = szRequete + " " + "Where" + " " + "misNoEnreg = ";
            szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMisArg);
            szRequete = szRequete + " And IsNull(misVerrouillee, 0) = 1";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strArgArg.strTbaSql);

            // The closing date is written in a separate statement whose only condition is the
            // mission number.
            szRequete = "Update MissionAutre Set miaDateClotureMission = ";
            if (!bClotureArg)
            {
                szRequete = szRequete + "NULL ";
            }
            else
            {
                szRequete = szRequete + "GetDate() ";
            }
            szRequete = szRequete + " " + "Where" + " " + "miaNoEnregMis = ";
            szRequete = szRequete + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMisArg);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strArgArg.strTbaSql);
        }

        /// <summary>
        /// Grid wrapper for mission closing: column 12 closes and any other active column reopens.
        /// </summary>
        private void ClotureDeclotureOneMissionOnTableau(ref StruGridGenerForm strGridGenerFormArg, int lNoEnregMisArg)
        {
            if (strGridGenerFormArg.lNoColCocherDecocher == 12)
            {
                ClotureDeclotureOneMissionInFacturation(ref strGridGenerFormArg.strArg, lNoEnregMisArg, true);
            }
            else
            {
                ClotureDeclotureOneMissionInFacturation(ref strGridGenerFormArg.strArg, lNoEnregMisArg, false);
            }
        }

        /// <summary>
        /// Copies a pair of dates chosen in a modal dialog into columns 6 and 7 of each ticked row,
        /// formatted by szRenvoieDatePourExportCoala. Nothing is written to the database here:
        /// EnregistrerCocherDecocherTableauVerrouDeverrouMissions reads the values back later and
        /// saves them. If the dialog is not validated, no row changes.
        /// </summary>
        public void SelectNewDatesBudgetForMissionsWithStruGridGenerForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            int i;
            var frmChoixDatesDebutFin01Loc = new Forms.FrmChoixDatesDebutFin01(ArgumentsDAO, ClassesDAO);
            // ShowDialog blocks until the form closes, and gbValiderResFrm then decides whether
            // any row is touched.
            frmChoixDatesDebutFin01Loc.ShowDialog();

            if (frmChoixDatesDebutFin01Loc.gbValiderResFrm == true)
            {
                var loopTo = strGridGenerFormArg.grdDataGrid.Rows.Count - 1;
                for (i = 0; i <= loopTo; i++)
                {
                    // vlNoEnregLigne is written into the shared struct passed by reference, so
                    // after the loop it holds the last row index.
                    strGridGenerFormArg.vlNoEnregLigne = i;
                    // A row qualifies when the cell in the active checkbox column reads as true.
                    // For example, with lNoColCocherDecocher at 14 and only rows 0 and 2 ticked,
                    // just those two rows receive the new dates.
                    if (ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value))
                    {
                        strGridGenerFormArg.grdDataGrid[6, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(frmChoixDatesDebutFin01Loc.gvDateDebutResFrm);
                        strGridGenerFormArg.grdDataGrid[7, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(frmChoixDatesDebutFin01Loc.gvDateFinResFrm);
                    }
                }
            }
        }

        /// <summary>
        /// Applies a budget model to one mission by executing the procGIAppliquerModeleSurMission
        /// stored procedure with twelve positional arguments built as SQL literals. The order of
        /// the appended values must match the procedure's parameter order, since no parameter names
        /// are given.
        /// </summary>
        private void ImporterModeleBudgetOnOneMission(ref StruGridGenerForm strGridGenerFormArg, int? vlNoEnregMisArg)
        {
            string szRequete = "EXECUTE procGIAppliquerModeleSurMission ";
            szRequete += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm(), true);
            szRequete += ClassesDAO.Library.szRenvChaineSQL("IMP_MODEL_PRIBEREL", true);
            // The model code and the with-attributes flag come from strModifPriberelGrid01. The
            // save loop refreshes the flag from column 15 for each row before this call.
            szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMisArg, true);
            szRequete += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strModifPriberelGrid01.szCodeModelePriberel, true);
            szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);  // CodeProduit ne peut être appliqué que manuellement
            szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strGridGenerFormArg.strModifPriberelGrid01.bAvecAttribModeleBudget), true);
            szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true);  // 1 ModificationModele donne un résultat affiché
            szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);   // 0 Exec en batch 
            szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);    // 1 Ajoute les puces travaillées dans les activités (sinon exclu)
            szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);    // 1 Tracer la requete exécutée
            szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), true);    // 1 Exécution pour licence mobile 
            // This is the only argument that passes false as the second parameter of
            // szRenvNbreSQLInteger; every argument before it passes true.
            szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);  // 0  MatriceUseCase
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strGridGenerFormArg.strArg.strTbaSql);
        }

        /// <summary>
        /// Saves the ticked rows for the current treatment. It saves the counter label state, opens
        /// one ADO connection, and then handles each ticked row. For each one it reads the record
        /// number from column 17 and the budget dates from columns 6 and 7, then dispatches on
        /// szTypeTraitement. The connection is closed and the counter label restored after the
        /// loop. Treatment names with no case here, such as the IMP_ and RECOND_ types, still show
        /// progress but write nothing.
        /// </summary>
        public void EnregistrerCocherDecocherTableauVerrouDeverrouMissions(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szZoneNbLigne, szMessage;
            int lNoEnregLoc;
            DateTime? vDateDebPriberelLoc, vDateFinPriberelLoc;
            bool bRecondDecalerOneYearLoc;

            // The counter label state is saved here so that
            // RemettreAffCompteurLblCompteurTxtEtatInitial can restore it once the loop has
            // finished.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            // The database is opened once, with the same arguments as the loader, and every helper
            // called in the loop executes on strTbaSql.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI);

            for (int i = 0, loopTo = strGridGenerFormArg.grdDataGrid.Rows.Count - 1; i <= loopTo; i++)
            {
                strGridGenerFormArg.vlNoEnregLigne = i;
                // The with-attributes flag is refreshed from column 15 for every row, ticked or
                // not. As a result, the value used by ImporterModeleBudgetOnOneMission always
                // belongs to the row being imported.
                strGridGenerFormArg.strModifPriberelGrid01.bAvecAttribModeleBudget = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[15, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                if (ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value))
                {
                    // Column 17 holds misNoEnreg as text: it is formatted as a number, then parsed
                    // back to an integer. The formatted text is also reused in the progress
                    // message, so the counter shows the record number rather than the row index.
                    szZoneNbLigne = ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid[17, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                    lNoEnregLoc = ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(szZoneNbLigne, true, true));

                    // Extrait des dates de débuts et fin de budget

                    vDateDebPriberelLoc = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[6].Value);
                    // Both budget dates are read on every ticked row, but only the
                    // MODIF_DATES_BUDG_MISS01 case uses them.
                    vDateFinPriberelLoc = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[7].Value);

                    // The case label only chooses which helper runs. Inside the helper, the lock
                    // or close direction is chosen from lNoColCocherDecocher, which is why each
                    // pair of opposite cases calls the same method.
                    switch (strGridGenerFormArg.szTypeTraitement ?? "")
                    {
                        case "DEVERROUILLER_BUDGETS01":
                            {
                                VerrouDeverrouOneBudgetsOnTableau(ref strGridGenerFormArg, lNoEnregLoc);
                                break;
                            }

                        case "MODIF_DATES_BUDG_MISS01":
                            {
                                // Effectue le traitement UNIQUEMENT pour chaque ligne si les dates de budget ne sont pas vides
                                // pour chaque ligne (simple surcharge du code par sécurité)

                                if (ClassesDAO.CopyLibrary.bTesteIsNull(vDateDebPriberelLoc) == false && ClassesDAO.CopyLibrary.bTesteIsNull(vDateFinPriberelLoc) == false && ClassesDAO.CopyLibrary.iCompDate(vDateDebPriberelLoc, vDateFinPriberelLoc) > 0)
                                {
                                    // The reconduction flag is read from the column index stored
                                    // in strModifPriberelGrid01.lNoColChkRecondPriberelSelonAnnee
                                    // rather than from a literal index.
                                    bRecondDecalerOneYearLoc = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.strModifPriberelGrid01.lNoColChkRecondPriberelSelonAnnee, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                                    // Effectue le déplacement des activités/heures budgétées d’une année

                                    UpdateDatesBudgetsMissionOnTableau(ref strGridGenerFormArg, lNoEnregLoc, vDateDebPriberelLoc, vDateFinPriberelLoc, bRecondDecalerOneYearLoc);
                                }

                                break;
                            }

                        case "IMPORT_MODEL_BUDG_MISS01":
                            {
                                // Import du modèle de budget sur la mission cochée

                                ImporterModeleBudgetOnOneMission(ref strGridGenerFormArg, lNoEnregLoc);

                                break;
                            }

                        case "VERROUILLER_BUDGETS01":
                            {
                                VerrouDeverrouOneBudgetsOnTableau(ref strGridGenerFormArg, lNoEnregLoc);
                                break;
                            }

                        case "DECLOTURER_BUDGETS01":
                            {
                                ClotureDeclotureOneBudgetsOnTableau(ref strGridGenerFormArg, lNoEnregLoc);
                                break;
                            }

                        case "CLOTURER_BUDGETS01":
                            {
                                // Verrouille le budget s'il ne l'est pas

                                ClotureDeclotureOneBudgetsOnTableau(ref strGridGenerFormArg, lNoEnregLoc);
                                break;
                            }

                        case "DEVERROUILLER_MISSIONS01":
                            {
                                VerrouDeverrouOneMissionsOnTableau(ref strGridGenerFormArg, lNoEnregLoc);
                                break;
                            }

                        case "VERROUILLER_MISSIONS01":
                            {
                                VerrouDeverrouOneMissionsOnTableau(ref strGridGenerFormArg, lNoEnregLoc);
                                break;
                            }

                        case "DECLOTURER_MISSIONS01":
                            {
                                ClotureDeclotureOneMissionOnTableau(ref strGridGenerFormArg, lNoEnregLoc);
                                break;
                            }

                        case "CLOTURER_MISSIONS01":
                            {
                                ClotureDeclotureOneMissionOnTableau(ref strGridGenerFormArg, lNoEnregLoc);
                                break;
                            }
                    }

                    // The progress text is shown only for ticked rows, once their treatment has
                    // run.
                    szMessage = "Traitement en cours " + szZoneNbLigne;
                    ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, szMessage);
                }
            }

            // The connection is closed after the loop rather than per row, so every helper above
            // shares the one connection opened before it.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);

            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }

        /// <summary>
        /// Produces the join and WHERE fragments that limit the budget treatments to missions
        /// staged in TempMissions for the current user identifier and application code. The WHERE
        /// fragment has no leading And, and the caller joins it with AjoutAndSqlWhereWithSupplFrm.
        /// </summary>
        private void RenvQryForTmiForTableauVerrouDeverrouMissions(ref StruGridGenerForm strGridGenerFormArg, ref string szQryTmiArg, ref string szQryWhTmiArg)
        {
            // The join is on the mission number, so a mission appears once for each matching
            // TempMissions row.
            szQryTmiArg = " Inner Join TempMissions As Tmi01 On (Mis01.misNoEnreg = Tmi01.tmiMisNoEnregMis) ";
            szQryWhTmiArg = "Tmi01.tmiNoPoste = ";
            szQryWhTmiArg += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.GetUserIdCoalaFrm());
            szQryWhTmiArg += " And Tmi01.tmiCodeApplication = ";
            szQryWhTmiArg += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strArg.strArgConst.vszCodeApplicationTmiFrm);
        }

        /// <summary>
        /// Returns the extra conditions for the mission treatments. The result is empty when no
        /// group is chosen and all missions are shown. Unless all missions are requested, it keeps
        /// non-archived dossiers, plus missions whose start-to-end range contains the period end
        /// date or whose millesime equals that date's year. For a period end in year N, the
        /// millesime compared is the text 'N'.
        /// </summary>
        private string szRenvSubQryForTableauGeneriqueAllMissionsOrNot(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szRenvSubQryForTableauGeneriqueAllMissionsOrNotRet = "";

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.szCodeGroupeFrm)) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvSubQryForTableauGeneriqueAllMissionsOrNotRet);
                szRenvSubQryForTableauGeneriqueAllMissionsOrNotRet += "grpCodeGroupe = ";
                szRenvSubQryForTableauGeneriqueAllMissionsOrNotRet += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.szCodeGroupeFrm);
            }

            // All three period comparisons use the same period end value, returned by
            // vRenvDatePeriodeFinCoalaWithStruArgTrait from strArgConst.
            if (!strGridGenerFormArg.strAddMissionGrid01.bAfficherToutesMissions)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvSubQryForTableauGeneriqueAllMissionsOrNotRet);
                szRenvSubQryForTableauGeneriqueAllMissionsOrNotRet += "IsNull(Dos01.dosArchive, 0) = 0 ";
                szRenvSubQryForTableauGeneriqueAllMissionsOrNotRet += " AND ((misDateDebut <= ";
                szRenvSubQryForTableauGeneriqueAllMissionsOrNotRet += ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strGridGenerFormArg.strArg.strArgConst));
                szRenvSubQryForTableauGeneriqueAllMissionsOrNotRet += " AND misDateFin >= ";
                szRenvSubQryForTableauGeneriqueAllMissionsOrNotRet += ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strGridGenerFormArg.strArg.strArgConst));

                szRenvSubQryForTableauGeneriqueAllMissionsOrNotRet += ") Or misCodeMillesime  = ";
                szRenvSubQryForTableauGeneriqueAllMissionsOrNotRet += ClassesDAO.Library.szRenvChaineSQL(Convert.ToString(ClassesDAO.CopyLibrary.lAnneeDate(ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strGridGenerFormArg.strArg.strArgConst))));
                szRenvSubQryForTableauGeneriqueAllMissionsOrNotRet += ")" + " ";
            }

            return szRenvSubQryForTableauGeneriqueAllMissionsOrNotRet;
        }

        /// <summary>
        /// Uses the same group filter as the method above, but when restricted it keeps only
        /// missions whose end date equals the period end date exactly. The reconduction treatments
        /// use this narrower set.
        /// </summary>
        private string szRenvSubQryForTableauGeneriqueRecondMission(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szRenvSubQryForTableauGeneriqueRecondMissionRet = "";

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.szCodeGroupeFrm)) > 0)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvSubQryForTableauGeneriqueRecondMissionRet);
                szRenvSubQryForTableauGeneriqueRecondMissionRet += "grpCodeGroupe = ";
                szRenvSubQryForTableauGeneriqueRecondMissionRet += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.szCodeGroupeFrm);
            }

            if (!strGridGenerFormArg.strAddMissionGrid01.bAfficherToutesMissions)
            {
                ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szRenvSubQryForTableauGeneriqueRecondMissionRet);
                szRenvSubQryForTableauGeneriqueRecondMissionRet += "IsNull(Dos01.dosArchive, 0) = 0 ";
                szRenvSubQryForTableauGeneriqueRecondMissionRet += " AND misDateFin = ";
                szRenvSubQryForTableauGeneriqueRecondMissionRet += ClassesDAO.Library.szRenvDateSQLSqlSrvr(ClassesDAO.Library.vRenvDatePeriodeFinCoalaWithStruArgTrait(strGridGenerFormArg.strArg.strArgConst));
            }

            return szRenvSubQryForTableauGeneriqueRecondMissionRet;
        }

        /// <summary>
        /// Builds the SELECT that feeds the grid for the given treatment. Two switches on
        /// szTypeTraitement run in turn: the first adds the TempMissions join for the six budget
        /// treatments, and the second writes the state conditions. The two must stay in step,
        /// because the budget cases in the second switch use szQryWhTmi, which stays empty unless
        /// the first switch filled it. Treatment names matched by neither switch get only the final
        /// billing conditions.
        /// </summary>
        public string szRenvQryForTableauVerrouDeverrouMissions(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szRenvQryForTableauActiviteVerrouDeverrouRet, szQryTmi, szQryWhTmi, szQuantActPrev, szQuantActPrevDevisLM, szQryWhereCommun, szQryWhere;

            szQryTmi = "";
            szQryWhTmi = "";
            szQryWhere = "";

            // The loader reads these columns back by name, so each one must exist on
            // viewMissions03 or Dossiers.
            szRenvQryForTableauActiviteVerrouDeverrouRet = "SELECT misNoEnreg, misCodeDossier, micCodeMission, misCodeMillesime, micLibelleMission, ";
            szRenvQryForTableauActiviteVerrouDeverrouRet += "Dos01.dosNomDossier, misDateDebut, misDateFin, miaDateDebutBudget, miaDateFinBudget, ";
            szRenvQryForTableauActiviteVerrouDeverrouRet += "misGuid, misResponsableMission, grpCodeGroupe, grpLibelle, ";
            szRenvQryForTableauActiviteVerrouDeverrouRet += "Dos01.dosRaisonSociale, Dos01.dosCodeDossier, Mis01.misDateDebut, Mis01.misDateFin, ";
            szRenvQryForTableauActiviteVerrouDeverrouRet += "miaRefFacActPrevMission, miaRefFacActPrevDevisLM, miaRefFacActDateActivation, ";
            szRenvQryForTableauActiviteVerrouDeverrouRet += "miaRefFacActPrevLettreMission, miaRefFacActPrevBudget, miaBudgetRecondDecalerOneYear";
            szRenvQryForTableauActiviteVerrouDeverrouRet += " FROM viewMissions03 As Mis01 ";
            szRenvQryForTableauActiviteVerrouDeverrouRet += " Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Mis01.misNoEnregDos) ";

            switch (strGridGenerFormArg.szTypeTraitement ?? "")                // Au cas où ...
            {
                case "DEVERROUILLER_BUDGETS01":
                    {
                        RenvQryForTmiForTableauVerrouDeverrouMissions(ref strGridGenerFormArg, ref szQryTmi, ref szQryWhTmi);
                        break;
                    }

                case "MODIF_DATES_BUDG_MISS01":
                case "IMPORT_MODEL_BUDG_MISS01":
                    {
                        RenvQryForTmiForTableauVerrouDeverrouMissions(ref strGridGenerFormArg, ref szQryTmi, ref szQryWhTmi);

                        break;
                    }

                case "VERROUILLER_BUDGETS01":
                    {
                        RenvQryForTmiForTableauVerrouDeverrouMissions(ref strGridGenerFormArg, ref szQryTmi, ref szQryWhTmi);
                        break;
                    }

                case "DECLOTURER_BUDGETS01":
                    {
                        RenvQryForTmiForTableauVerrouDeverrouMissions(ref strGridGenerFormArg, ref szQryTmi, ref szQryWhTmi);
                        break;
                    }

                case "CLOTURER_BUDGETS01":
                    {
                        RenvQryForTmiForTableauVerrouDeverrouMissions(ref strGridGenerFormArg, ref szQryTmi, ref szQryWhTmi);
                        break;
                    }

                // The mission, import and refresh treatments need no join; they are filtered
                // through szQryWhereCommun in the second switch.
                case "VERROUILLER_MISSIONS01":
                    {
                        break;
                    }

                case "CLOTURER_MISSIONS01":
                    {
                        break;
                    }

                case "IMP_PLAN_FACT_MISS_WITH_REGLES":
                    {
                        break;
                    }

                case "IMP_FACTACTPREV_WITH_ACTIVITES":
                    {
                        break;
                    }

                case "IMP_PLAN_FACT_MISS_WITHOUT_REGLES":
                    {
                        break;
                    }

                case "IMP_FACTACTPREV_WITHOUT_ACTIVITES":
                    {
                        break;
                    }

                case "MAJ_REFACTACTPREV":
                    {
                        break;
                    }
            }

            // szQryTmi is still empty for every treatment except the six budget ones, so this
            // append changes nothing for the others.
            szRenvQryForTableauActiviteVerrouDeverrouRet = szRenvQryForTableauActiviteVerrouDeverrouRet + szQryTmi;

            // Builds the entity filter, plus a dossier filter when a dossier code is set. The
            // budget treatments do not use it: their rows are limited by the TempMissions join
            // instead.
            szQryWhereCommun = "grpCodeEntite = ";
            szQryWhereCommun += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.szCodeEntiteFrm);

            if (ClassesDAO.CopyLibrary.szNullVide(strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier) != "")
            {
                szQryWhereCommun += " And Dos01.dosCodeDossier = ";
                szQryWhereCommun += ClassesDAO.Library.szRenvChaineSQL(strGridGenerFormArg.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier);
            }

            // Correlated counts per mission: Regles rows for the plan and reconduction treatments,
            // and MissionActPrev rows for the FACTACTPREV ones. Each count is compared with 0 to
            // split missions that have such rows from those that have none.
            szQuantActPrev = "(SELECT Count(*) FROM Regles WHERE Regles.regNoEnregMis = Mis01.misNoEnreg)";

            szQuantActPrevDevisLM = "(SELECT Count(*) FROM MissionActPrev WHERE MissionActPrev.mctNoEnregMis = Mis01.misNoEnreg)";

            // Every condition uses IsNull(..., 0), so a NULL lock or close flag counts as false,
            // and rows whose flags were never written show as unlocked and not closed.
            switch (strGridGenerFormArg.szTypeTraitement ?? "")
            {
                // Budget dates and models can only be changed on an unlocked budget, whatever its
                // closed state.
                case "MODIF_DATES_BUDG_MISS01":
                case "IMPORT_MODEL_BUDG_MISS01":
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szQryWhTmi);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                        szQryWhere += "IsNull(Mis01.miaBudgetVerrouille, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));

                        break;
                    }

                // Locking offers unlocked, not closed budgets. Unlocking, below, offers locked,
                // not closed ones, and reopening offers budgets that are both locked and closed.
                case "VERROUILLER_BUDGETS01":
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szQryWhTmi);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                        szQryWhere += "IsNull(Mis01.miaBudgetVerrouille, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        szQryWhere += " And IsNull(Mis01.miaBudgetCloture, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        break;
                    }

                case "DEVERROUILLER_BUDGETS01":
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szQryWhTmi);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                        szQryWhere += "IsNull(Mis01.miaBudgetVerrouille, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                        szQryWhere += " And IsNull(Mis01.miaBudgetCloture, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        break;
                    }

                case "DECLOTURER_BUDGETS01":
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szQryWhTmi);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                        szQryWhere += "IsNull(Mis01.miaBudgetVerrouille, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                        szQryWhere += " And IsNull(Mis01.miaBudgetCloture, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                        break;
                    }

                // Closing offers every budget not yet closed, locked or not, because
                // ClotureDeclotureOneBudgetsOnTableau locks it first when needed.
                case "CLOTURER_BUDGETS01":
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szQryWhTmi);
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                        szQryWhere += "IsNull(Mis01.miaBudgetCloture, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));

                        break;
                    }

                // The mission treatments combine the entity filter with the group and period
                // sub-filter before adding the state conditions. They use the same lock and close
                // state pairs as the budgets, applied to misVerrouillee and misCloture.
                case "VERROUILLER_MISSIONS01":
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szQryWhereCommun);
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szRenvSubQryForTableauGeneriqueAllMissionsOrNot(ref strGridGenerFormArg));
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                        szQryWhere += "IsNull(Mis01.misVerrouillee, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));  // Déverrouillé
                        szQryWhere += " And IsNull(Mis01.misCloture, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        break;
                    }

                case "DEVERROUILLER_MISSIONS01":
                    {
                        // Sélectionne les missions verrouillées et non clôturées

                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szQryWhereCommun);
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szRenvSubQryForTableauGeneriqueAllMissionsOrNot(ref strGridGenerFormArg));
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                        szQryWhere += "IsNull(Mis01.misVerrouillee, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                        szQryWhere += " And IsNull(Mis01.misCloture, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        break;
                    }

                case "DECLOTURER_MISSIONS01":
                    {
                        // Sélectionne les missions verrouillées et clôturées

                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szQryWhereCommun);
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szRenvSubQryForTableauGeneriqueAllMissionsOrNot(ref strGridGenerFormArg));
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                        szQryWhere += "IsNull(Mis01.misVerrouillee, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                        szQryWhere += " And IsNull(Mis01.misCloture, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true));
                        break;
                    }

                case "CLOTURER_MISSIONS01":
                    {
                        // Sélectionne les missions non clôturées verrouillées ou non

                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szQryWhereCommun);
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szRenvSubQryForTableauGeneriqueAllMissionsOrNot(ref strGridGenerFormArg));
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                        // Unlocked missions are offered too, because
                        // ClotureDeclotureOneMissionInFacturation locks them before closing.
                        szQryWhere += "IsNull(Mis01.misCloture, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));

                        break;
                    }

                // Plan import is split by whether the mission has any Regles rows: more than 0
                // here, exactly 0 in the WITHOUT case. Both cases require an unlocked mission that
                // is not closed.
                case "IMP_PLAN_FACT_MISS_WITH_REGLES":
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szQryWhereCommun);
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szRenvSubQryForTableauGeneriqueAllMissionsOrNot(ref strGridGenerFormArg));
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                        szQryWhere += "IsNull(Mis01.misVerrouillee, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));  // Déverrouillé
                        szQryWhere += " And IsNull(Mis01.misCloture, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        szQryWhere += " And" + " " + szQuantActPrev + " " + ">" + " " + "0" + " ";
                        break;
                    }

                case "IMP_PLAN_FACT_MISS_WITHOUT_REGLES":
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szQryWhereCommun);
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szRenvSubQryForTableauGeneriqueAllMissionsOrNot(ref strGridGenerFormArg));
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                        szQryWhere += "IsNull(Mis01.misVerrouillee, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));  // Déverrouillé
                        szQryWhere += " And IsNull(Mis01.misCloture, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        szQryWhere += " And" + " " + szQuantActPrev + " " + "=" + " " + "0" + " ";
                        break;
                    }

                // The FACTACTPREV variants drop the lock condition and split on MissionActPrev
                // rows instead.
                case "IMP_FACTACTPREV_WITH_ACTIVITES":
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szQryWhereCommun);
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szRenvSubQryForTableauGeneriqueAllMissionsOrNot(ref strGridGenerFormArg));
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                        szQryWhere += "IsNull(Mis01.misCloture, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        szQryWhere += " And" + " " + szQuantActPrevDevisLM + " " + ">" + " " + "0" + " ";
                        break;
                    }

                case "IMP_FACTACTPREV_WITHOUT_ACTIVITES":
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szQryWhereCommun);
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szRenvSubQryForTableauGeneriqueAllMissionsOrNot(ref strGridGenerFormArg));
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                        szQryWhere += "IsNull(Mis01.misCloture, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        szQryWhere += " And" + " " + szQuantActPrevDevisLM + " " + "=" + " " + "0" + " ";

                        break;
                    }

                // Refreshing offers every mission that is not closed, inside the entity, group and
                // period filters.
                case "MAJ_REFACTACTPREV":
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szQryWhereCommun);
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szRenvSubQryForTableauGeneriqueAllMissionsOrNot(ref strGridGenerFormArg));
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                        szQryWhere += "IsNull(Mis01.misCloture, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        break;
                    }

                // Reconduction uses the end-date sub-filter and splits on Regles rows in the same
                // way as the plan import.
                case "RECOND_MISS_AVEC_PLAN01":
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szQryWhereCommun);
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szRenvSubQryForTableauGeneriqueRecondMission(ref strGridGenerFormArg));
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                        szQryWhere += "IsNull(Mis01.misVerrouillee, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        szQryWhere += " And IsNull(Mis01.misCloture, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        szQryWhere += " And" + " " + szQuantActPrev + " " + ">" + " " + "0" + " ";
                        break;
                    }

                case "RECOND_MISS_SANS_PLAN01":
                    {
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szQryWhereCommun);
                        ClassesDAO.Library.AjoutAndSqlWhereWithSupplFrm(ref szQryWhere, szRenvSubQryForTableauGeneriqueRecondMission(ref strGridGenerFormArg));
                        ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
                        szQryWhere += "IsNull(Mis01.misVerrouillee, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));  // Déverrouillé
                        szQryWhere += " And IsNull(Mis01.misCloture, 0 ) = ";
                        szQryWhere += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                        szQryWhere += " And" + " " + szQuantActPrev + " " + "=" + " " + "0" + " ";
                        break;
                    }
            }

            // These two billing conditions are appended for every treatment, so szQryWhere is
            // never empty and the WHERE keyword is always added below.
            ClassesDAO.Library.AjoutAndSqlWhereFrm(ref szQryWhere);
            szQryWhere = szQryWhere + "IsNull(Mis01.misProductionFacturation, 0) = 1";
            szQryWhere = szQryWhere + " And IsNull(Mis01.misTransferee, 0) = 0 ";

            if (Strings.Len(szQryWhere) > 0)
            {
                szRenvQryForTableauActiviteVerrouDeverrouRet = szRenvQryForTableauActiviteVerrouDeverrouRet + " " + "Where" + " " + szQryWhere;
            }

            // Rows come back sorted by dossier name, then mission label, then millesime, and are
            // loaded into the grid in that order.
            szRenvQryForTableauActiviteVerrouDeverrouRet += " ORDER BY Dos01.dosNomDossier, Mis01.micLibelleMission, Mis01.misCodeMillesime";

            return szRenvQryForTableauActiviteVerrouDeverrouRet;
        }

        /// <summary>
        /// Rebuilds the grid with 18 columns in a fixed order. Other methods address cells by these
        /// indexes: 6 and 7 for the budget dates, 9 to 16 for the checkboxes, and 17 for the hidden
        /// mission number. Inserting or reordering a column shifts all of them. Each treatment only
        /// changes which columns are visible and editable.
        /// </summary>
        private void CreeColonnesTableauVerrouDeverrouMissions(ref StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewColumn objCol;
            DataGridViewCheckBoxColumn objChk = new DataGridViewCheckBoxColumn();
            bool bVisibleChkVerrouMiLoc, bVisibleDatesDebFinBudgLoc;
            bool bVisibleChkDecloturerMiLoc;
            bool bVisibleChkClotureMiLoc;
            bool bReadOnlyDatesDebFinBudgLoc;
            bool bVisibleChkRecondDecalerLoc;
            bool bChkImportModeleActif;
            bool bChkDeverrouillerActif;
            StruColorGrid strColorGridLoc = new StruColorGrid();

            strColorGridLoc.Initialize();

            DataGridView01.RensStruColorGridWithTableCollaborateurs(strGridGenerFormArg.strArg, ref strColorGridLoc, true);

            // Everything starts hidden, with the budget dates read-only. The switch below turns on
            // only what the treatment needs, and an unlisted treatment keeps these defaults.
            bVisibleChkVerrouMiLoc = false;
            bVisibleChkClotureMiLoc = false;
            bVisibleDatesDebFinBudgLoc = false;
            bChkDeverrouillerActif = false;
            bVisibleChkDecloturerMiLoc = false;
            bReadOnlyDatesDebFinBudgLoc = true;
            bVisibleChkRecondDecalerLoc = false;
            bChkImportModeleActif = false;

            switch (strGridGenerFormArg.szTypeTraitement ?? "")                // Au cas où ...
            {
                case "DEVERROUILLER_BUDGETS01":
                    {
                        bChkDeverrouillerActif = true;
                        bVisibleDatesDebFinBudgLoc = true;
                        break;
                    }

                // Only date modification makes columns 6 and 7 editable and shows the reconduction
                // and modify-data columns, 13 and 14.
                case "MODIF_DATES_BUDG_MISS01":
                    {
                        bVisibleDatesDebFinBudgLoc = true;
                        bReadOnlyDatesDebFinBudgLoc = false;
                        bVisibleChkRecondDecalerLoc = true;
                        break;
                    }

                // Model import shows the dates read-only, along with the with-attributes and
                // import columns, 15 and 16.
                case "IMPORT_MODEL_BUDG_MISS01":
                    {
                        bVisibleDatesDebFinBudgLoc = true;
                        bReadOnlyDatesDebFinBudgLoc = true;
                        bChkImportModeleActif = true;
                        break;
                    }

                case "VERROUILLER_BUDGETS01":
                    {
                        bVisibleChkVerrouMiLoc = true;
                        bVisibleDatesDebFinBudgLoc = true;
                        break;
                    }

                case "DECLOTURER_BUDGETS01":
                    {
                        bVisibleChkDecloturerMiLoc = true;
                        bVisibleDatesDebFinBudgLoc = true;
                        break;
                    }

                case "CLOTURER_BUDGETS01":
                    {
                        bVisibleChkClotureMiLoc = true;
                        bVisibleDatesDebFinBudgLoc = true;
                        break;
                    }

                case "DEVERROUILLER_MISSIONS01":
                    {
                        bChkDeverrouillerActif = true;
                        break;
                    }

                case "VERROUILLER_MISSIONS01":
                    {
                        bVisibleChkVerrouMiLoc = true;
                        break;
                    }

                case "DECLOTURER_MISSIONS01":
                    {
                        bVisibleChkDecloturerMiLoc = true;
                        break;
                    }

                case "CLOTURER_MISSIONS01":
                    {
                        bVisibleChkClotureMiLoc = true;
                        break;
                    }
            }

            // Rows are cleared before columns, so the loader can add rows with an index i that
            // starts at 0.
            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            strGridGenerFormArg.grdDataGrid.Columns.Clear();
            ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);
            // Each column is fetched back by a literal index right after it is added. That index
            // is the one later code relies on.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeGroupe", "Groupe");
            objCol = strGridGenerFormArg.grdDataGrid.Columns[0];
            objCol.Visible = bColonneCodeGroupeVisibleOnDataGridView(ref strGridGenerFormArg);
            objCol.ReadOnly = true;
            objCol.Width = 70;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeDossier", "Code dossier");
            objCol = strGridGenerFormArg.grdDataGrid.Columns[1];
            objCol.Visible = true;
            objCol.ReadOnly = true;
            objCol.Width = 90;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomDossier", "Nom dossier");
            objCol = strGridGenerFormArg.grdDataGrid.Columns[2];
            objCol.Visible = true;
            objCol.ReadOnly = true;
            objCol.Width = 160;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleMission", "Libellé mission");
            objCol = strGridGenerFormArg.grdDataGrid.Columns[3];
            objCol.Visible = true;
            objCol.ReadOnly = true;
            objCol.Width = 130;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDebutMission", "Date début");
            objCol = strGridGenerFormArg.grdDataGrid.Columns[4];
            objCol.Visible = true;
            objCol.ReadOnly = true;
            objCol.Width = 100;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFinMission", "Date fin");
            objCol = strGridGenerFormArg.grdDataGrid.Columns[5];
            objCol.Visible = true;
            objCol.ReadOnly = true;
            objCol.Width = 100;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDebutMissionBudget", "Date début budget");
            objCol = strGridGenerFormArg.grdDataGrid.Columns[6];
            objCol.Visible = bVisibleDatesDebFinBudgLoc;
            // The read-only flag is also passed to SetBackColorToColumnGrid, so the editable
            // colour follows whether the dates can be edited.
            objCol.ReadOnly = bReadOnlyDatesDebFinBudgLoc;
            DataGridView01.SetBackColorToColumnGrid(ref objCol, strColorGridLoc.colorZoneEditableSeule, bReadOnlyDatesDebFinBudgLoc);
            objCol.DefaultCellStyle.Format = "d";
            objCol.Width = 100;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFinMissionBudget", "Date fin budget");
            objCol = strGridGenerFormArg.grdDataGrid.Columns[7];
            objCol.Visible = bVisibleDatesDebFinBudgLoc;
            objCol.ReadOnly = bReadOnlyDatesDebFinBudgLoc;
            DataGridView01.SetBackColorToColumnGrid(ref objCol, strColorGridLoc.colorZoneEditableSeule, bReadOnlyDatesDebFinBudgLoc);
            objCol.DefaultCellStyle.Format = "d";
            objCol.Width = 100;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeMillesime", "Millésime");
            objCol = strGridGenerFormArg.grdDataGrid.Columns[8];
            objCol.Visible = true;
            objCol.ReadOnly = true;
            objCol.Width = 100;

            // Each checkbox column needs its own DataGridViewCheckBoxColumn object, because a
            // column that already belongs to a grid cannot be added again.
            objChk = new DataGridViewCheckBoxColumn();
            objChk.HeaderText = "A déverrouiller";
            objChk.Name = "coloDeverrouillerMission";
            strGridGenerFormArg.grdDataGrid.Columns.Add(objChk);
            objCol = strGridGenerFormArg.grdDataGrid.Columns[9];
            objCol.Visible = bChkDeverrouillerActif;
            objCol.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref objCol, strColorGridLoc.colorZoneEditableSeule, false);
            // The four lock and close checkbox columns share one header context menu.
            objCol.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission;

            objChk = new DataGridViewCheckBoxColumn();
            objChk.HeaderText = "A verrouiller";
            objChk.Name = "coloVerrouillerMission";
            strGridGenerFormArg.grdDataGrid.Columns.Add(objChk);
            objCol = strGridGenerFormArg.grdDataGrid.Columns[10];
            objCol.Visible = bVisibleChkVerrouMiLoc;
            objCol.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref objCol, strColorGridLoc.colorZoneEditableSeule, false);
            objCol.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission;

            objChk = new DataGridViewCheckBoxColumn();
            objChk.HeaderText = "A déclôturer";
            objChk.Name = "coloDecloturerMission";
            strGridGenerFormArg.grdDataGrid.Columns.Add(objChk);
            objCol = strGridGenerFormArg.grdDataGrid.Columns[11];
            objCol.Visible = bVisibleChkDecloturerMiLoc;
            objCol.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref objCol, strColorGridLoc.colorZoneEditableSeule, false);
            objCol.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission;

            objChk = new DataGridViewCheckBoxColumn();
            objChk.HeaderText = "A clôturer";
            objChk.Name = "coloCloturerMission";
            strGridGenerFormArg.grdDataGrid.Columns.Add(objChk);
            objCol = strGridGenerFormArg.grdDataGrid.Columns[12];
            objCol.Visible = bVisibleChkClotureMiLoc;
            objCol.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref objCol, strColorGridLoc.colorZoneEditableSeule, false);
            objCol.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxDeverrouMission;

            // Columns 13 and 14 share the date-modification visibility flag, and columns 15 and 16
            // share the model-import flag.
            objChk = new DataGridViewCheckBoxColumn();
            objChk.HeaderText = "Recond Priberel selon année";
            objChk.Name = "coloRecondPriberelSelonAnnee";
            strGridGenerFormArg.grdDataGrid.Columns.Add(objChk);
            objCol = strGridGenerFormArg.grdDataGrid.Columns[13];
            objCol.Visible = bVisibleChkRecondDecalerLoc;
            objCol.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref objCol, strColorGridLoc.colorZoneEditableSeule, false);
            objCol.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuChkRecondPriberelSelonAnnee;
            objCol.ToolTipText = "Reconduction du budget en décalant d’une année les activités/heures budgétées";

            objChk = new DataGridViewCheckBoxColumn();
            objChk.HeaderText = "Modifier les données";
            objChk.Name = "coloModifierDatesBudget";
            strGridGenerFormArg.grdDataGrid.Columns.Add(objChk);
            objCol = strGridGenerFormArg.grdDataGrid.Columns[14];
            objCol.Visible = bVisibleChkRecondDecalerLoc;
            objCol.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref objCol, strColorGridLoc.colorZoneEditableSeule, false);
            objCol.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuChkModifDatesBudget;

            objChk = new DataGridViewCheckBoxColumn();
            objChk.HeaderText = "Avec les attributs du modèle de budget";
            objChk.Name = "coloAvecAttributModeleBudget";
            strGridGenerFormArg.grdDataGrid.Columns.Add(objChk);
            objCol = strGridGenerFormArg.grdDataGrid.Columns[15];
            objCol.Visible = bChkImportModeleActif;
            objCol.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref objCol, strColorGridLoc.colorZoneEditableSeule, false);
            objCol.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuChkAvecAttributsModeleBudget;

            objChk = new DataGridViewCheckBoxColumn();
            objChk.HeaderText = "Importer le modèle de budget";
            objChk.Name = "coloImporterModeleBudget";
            strGridGenerFormArg.grdDataGrid.Columns.Add(objChk);
            objCol = strGridGenerFormArg.grdDataGrid.Columns[16];
            objCol.Visible = bChkImportModeleActif;
            objCol.ReadOnly = false;
            DataGridView01.SetBackColorToColumnGrid(ref objCol, strColorGridLoc.colorZoneEditableSeule, false);
            objCol.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuChkImportModeleBudget;

            // Hidden column 17 carries the mission record number, which the save loop parses for
            // every ticked row.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMisNoEnreg", "misNoEnreg");
            objCol = strGridGenerFormArg.grdDataGrid.Columns[17];
            objCol.Visible = false;
            objCol.ReadOnly = true;
        }

        /// <summary>
        /// Loads the grid for the current treatment: the columns are built first, then the query,
        /// then one row is added per record in query order.
        /// </summary>
        public void ChargerTableauGeneriqueVerrouDeverrouMissions(ref StruGridGenerForm strGridGenerFormArg)
        {
            Recordset objRstLoc = new Recordset();
            string szRequete;

            CreeColonnesTableauVerrouDeverrouMissions(ref strGridGenerFormArg);

            // The connection is opened here and closed at the end of the method, and the recordset
            // is opened with the same arguments.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI);

            szRequete = szRenvQryForTableauVerrouDeverrouMissions(ref strGridGenerFormArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(objRstLoc, szRequete, strGridGenerFormArg.strArg);
            // With no records, the grid keeps its columns and stays empty.
            if (objRstLoc.RecordCount > 0)
            {
                objRstLoc.MoveFirst();
                bool bEOF = false;
                int i = 0;
                // The loop ends on EOF. i tracks the grid row just added, which matches Rows.Add
                // only because the rows were cleared when the columns were created.
                while (!bEOF)
                {
                    if (!objRstLoc.EOF)
                    {
                        // Checkbox columns 9 to 12 and 14 to 16 are given no value for a loaded
                        // row.
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        strGridGenerFormArg.grdDataGrid[0, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRstLoc, "grpCodeGroupe");
                        strGridGenerFormArg.grdDataGrid[1, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRstLoc, "misCodeDossier");
                        strGridGenerFormArg.grdDataGrid[2, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRstLoc, "dosNomDossier");
                        strGridGenerFormArg.grdDataGrid[3, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRstLoc, "micLibelleMission");
                        strGridGenerFormArg.grdDataGrid[4, i].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(objRstLoc, "misDateDebut"));
                        strGridGenerFormArg.grdDataGrid[5, i].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(objRstLoc, "misDateFin"));
                        strGridGenerFormArg.grdDataGrid[8, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(objRstLoc, "misCodeMillesime");
                        // The record number is stored as text through vszFixWithInteger, and the
                        // save loop turns it back into an integer.
                        strGridGenerFormArg.grdDataGrid[17, i].Value = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.Library.vszFixWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRstLoc, "misNoEnreg")));
                        strGridGenerFormArg.grdDataGrid[6, i].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(objRstLoc, "miaDateDebutBudget"));
                        strGridGenerFormArg.grdDataGrid[7, i].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(ClassesDAO.LibraryBdd.vDateNullValueDbADODB(objRstLoc, "miaDateFinBudget"));
                        // This preloads the "Recond Priberel selon année" box from the stored flag, so
                        // saving without touching it writes the same value back.
                        strGridGenerFormArg.grdDataGrid[13, i].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(objRstLoc, "miaBudgetRecondDecalerOneYear"));

                        objRstLoc.MoveNext();
                        i = i + 1;
                    }
                    else
                    {
                        bEOF = true;
                    }
                }
            }

            // The recordset is closed before the connection that it was opened on.
            objRstLoc.Close();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }
    }
}
