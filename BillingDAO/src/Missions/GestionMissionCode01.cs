/*
 * Shows the MissionCode table in a WinForms grid, lets the user tick or untick its two flag
 * columns, writes those flags back and deletes one mission code. The loader builds five columns in
 * a fixed order, opens the database, copies each recordset row into the grid and closes the
 * connection. The save method goes through every grid row and sends one UPDATE keyed on the hidden
 * record number in column 4, so the grid must be loaded first. The tick and untick methods change
 * only cell values in memory, and nothing reaches the database until the save runs.
 * StruGridGenerForm is passed by ref and carries the grid, the connection arguments and the
 * per-action settings these methods share.
 */
using System;
using System.Windows.Forms;

using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;

namespace BillingDAO.Missions
{
    public class GestionMissionCode01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        /// <summary>
        /// Stores the shared DAO objects; every method reaches its helpers and the other managers
        /// (GestionCodeProduit11, Missions07) through ClassesDAO.
        /// </summary>
        public GestionMissionCode01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            this.RazStructTables = new RazStructTables();
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(this.ArgumentsDAO, this.ClassesDAO);
        }

        /// <summary>
        /// Rows are cleared before columns, then the generic grid setup runs, then the columns are
        /// added in order. Indexes 0 to 4 are used by position in every other method, so reordering
        /// them would break loading, saving and the tick actions.
        /// </summary>
        private void CreeColonnesTableauForGridMissionCode(ref StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewCheckBoxColumn colo = new DataGridViewCheckBoxColumn();

            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            strGridGenerFormArg.grdDataGrid.Columns.Clear();

            ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleMission", "Libellé mission");
            strGridGenerFormArg.grdDataGrid.Columns[0].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[0].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[0].Width = 220;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeMission", "Code mission");
            strGridGenerFormArg.grdDataGrid.Columns[1].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[1].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[1].Width = 220;

            // Checkbox columns are built as objects because Columns.Add(name, header) would create
            // text columns; ReadOnly false lets the user click them.
            colo = new DataGridViewCheckBoxColumn();
            {
                colo.HeaderText = "Lettre de mission";
                colo.Name = "coloLettreDeMission";
            };
            strGridGenerFormArg.grdDataGrid.Columns.Add(colo);
            strGridGenerFormArg.grdDataGrid.Columns[2].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[2].ReadOnly = false;
            strGridGenerFormArg.grdDataGrid.Columns[2].Width = 100;
            strGridGenerFormArg.grdDataGrid.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            colo = new DataGridViewCheckBoxColumn();
            {
                colo.HeaderText = "Toutes prestations éligibles";
                colo.Name = "coloToutesPrestationsEligibles";
            };
            strGridGenerFormArg.grdDataGrid.Columns.Add(colo);
            strGridGenerFormArg.grdDataGrid.Columns[3].Visible = true;
            strGridGenerFormArg.grdDataGrid.Columns[3].ReadOnly = false;
            strGridGenerFormArg.grdDataGrid.Columns[3].Width = 150;
            strGridGenerFormArg.grdDataGrid.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Hidden column 4 holds micNoEnreg, the key that the UPDATE and the delete read back
            // from each row.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNoEnregMic", "NoEnregMic");
            strGridGenerFormArg.grdDataGrid.Columns[4].Visible = false;
            strGridGenerFormArg.grdDataGrid.Columns[4].ReadOnly = true;
            strGridGenerFormArg.grdDataGrid.Columns[4].Width = 170;

            strGridGenerFormArg.grdDataGrid.ContextMenuStrip = strGridGenerFormArg.contextMenuChkBoxGridDeverrouiller;
        }

        /// <summary>
        /// Builds the SELECT. When bMasquerNoLettMiss is true, it keeps only rows whose
        /// micLettreDeMission, with null read as 0, equals the integer that Library maps true to.
        /// Unflagged missions are then hidden. Rows are sorted by label, then code.
        /// </summary>
        private string szRenvQryForTableauGeneriqueForGridMissionCode(ref StruGridGenerForm strGridGenerFormArg)
        {
            string szRenvQry;

            szRenvQry = "SELECT * From MissionCode";
            if (strGridGenerFormArg.bMasquerNoLettMiss == true)
            {
                szRenvQry = szRenvQry + " Where IsNull(micLettreDeMission, 0) = "
                    + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), false);
            };

            szRenvQry = szRenvQry + " Order By micLibelleMission, micCodeMission";

            return szRenvQry;
        }
        public void LancerChargerTableauGeneriqueForGridMissionCodeForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            ADODB.Recordset rstAdodb = new ADODB.RecordsetClass();

            CreeColonnesTableauForGridMissionCode(ref strGridGenerFormArg);

            // Opens the connection that the CloseBaseSqlServerADO call at the end of this method
            // releases; the recordset is closed before it.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3,
                 EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                 CalneLia.BillingCore.Database.EnumEndPrgException.No);

            string szRenvQry = szRenvQryForTableauGeneriqueForGridMissionCode(ref strGridGenerFormArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstAdodb, szRenvQry, strGridGenerFormArg.strArg);
            // With no records the grid keeps its columns and no rows, and MoveFirst is never
            // called on an empty set.
            if (rstAdodb.RecordCount > 0)
            {
                rstAdodb.MoveFirst();
                bool bEOF = false;
                // i matches the index of the row just added: CreeColonnes emptied the grid, so
                // each Rows.Add appends at position i.
                int i = 0;
                while (!(bEOF == true))
                {
                    if (rstAdodb.EOF == false)
                    {
                        strGridGenerFormArg.grdDataGrid.Rows.Add();

                        // The flags are read through the null-safe helper and turned into booleans
                        // for the checkbox cells; the code and label are read as strings.
                        strGridGenerFormArg.grdDataGrid[2, i].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstAdodb, "micLettreDeMission"));
                        strGridGenerFormArg.grdDataGrid[3, i].Value = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstAdodb, "micToutesPrestationsEligibles"));

                        strGridGenerFormArg.grdDataGrid[1, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstAdodb, "micCodeMission");
                        strGridGenerFormArg.grdDataGrid[0, i].Value = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstAdodb, "micLibelleMission");
                        strGridGenerFormArg.grdDataGrid[4, i].Value = ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstAdodb, "micNoEnreg");

                        rstAdodb.MoveNext();

                        i += 1;
                    }
                    else
                    {
                        bEOF = true;
                    };
                };
            };

            rstAdodb.Close();

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }
        /// <summary>
        /// Writes both checkbox values of every row back to MissionCode, showing progress in the
        /// counter label while it works.
        /// </summary>
        public void EnregistrerCocherDecocherTableauMissionCode(ref StruGridGenerForm strGridGenerFormArg)
        {
            bool bLettreDeMission;
            bool bToutesPrestationsEligibles;
            int? vlNoEnregMic;

            string szSqlUpdate;

            int i;

            // Saves the counter label's state, which RemettreAffCompteurLblCompteurTxtEtatInitial
            // restores after the loop.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3,
                 EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes,
                 CalneLia.BillingCore.Database.EnumEndPrgException.No);

            for (i = 0; i < strGridGenerFormArg.grdDataGrid.Rows.Count; i++)
            {
                // The row index goes through the shared vlNoEnregLigne field; lNullZero turns it
                // back into an index for the cell reads.
                strGridGenerFormArg.vlNoEnregLigne = i;

                bLettreDeMission = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[2, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                bToutesPrestationsEligibles = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[3, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);

                // Reads the key from hidden column 4 as text, then converts it to a nullable
                // integer for the WHERE clause.
                vlNoEnregMic = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[4, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value),
                    true);

                // The true passed on the next line, unlike the false used elsewhere, is relied on
                // to separate the two assignments, because the fragment after it adds no comma
                // itself.
                szSqlUpdate = "Update MissionCode Set micLettreDeMission = ";
                szSqlUpdate = szSqlUpdate + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bLettreDeMission), true);

                szSqlUpdate = szSqlUpdate + "micToutesPrestationsEligibles = ";
                szSqlUpdate = szSqlUpdate + ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bToutesPrestationsEligibles), false);
                szSqlUpdate = szSqlUpdate + " Where micNoEnreg = ";
                szSqlUpdate = szSqlUpdate + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMic, false);

                // Sends one statement per row, changed or not, so a grid of 40 rows sends 40
                // UPDATEs.
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSqlUpdate,
                    strGridGenerFormArg.strArg.strTbaSql, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No,
                    EnumQUOTED_IDENTIFIER.No);

                ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)));
            };

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);

            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);
        }
        /// <summary>
        /// Deletes the mission code in the current row. It reads that row's hidden key, so the grid
        /// must have a current row.
        /// </summary>
        public void SupprimerOneLineInGridTableauMissionCode(ref StruGridGenerForm strGridGenerFormArg)
        {
            int? vlNoEnregMicValiderImpExp;

            // The StruChgtMis is filled from the form's arguments so that Missions07 has the
            // filter context and the application code it uses for error reporting.
            StruChgtMis strChgtMis = new StruChgtMis(ArgumentsDAO, ClassesDAO);
            strChgtMis.Initialize();
            strChgtMis.RensStruFiltrePrcp01(strGridGenerFormArg.strArg);

            vlNoEnregMicValiderImpExp = ClassesDAO.Library.vlRenvoieVariantIntegerWithString(ClassesDAO.Library.vszRenvoieVariantChaineWithObject(strGridGenerFormArg.grdDataGrid[4, strGridGenerFormArg.grdDataGrid.CurrentRow.Index].Value), true);
            strChgtMis.strMaintSql.vlMicNoEnregSuppr = vlNoEnregMicValiderImpExp;
            // bDialogBoxForSuppr asks Missions07 to show its confirmation dialog before deleting.
            strChgtMis.strMaintSql.strSupprOneData.bDialogBoxForSuppr = true;

            strChgtMis.szCodeAppliForErreur = strChgtMis.strFiltrePrcp01.strFiltreDossiers.szCodeApplicationForDossiersFrm;
            ClassesDAO.Missions07.LancerSuppressionOneMissionCodeWithStruChgtMis(ref strChgtMis, true, true);

            // The grid is reloaded only when the deletion reports success; after a cancel or a
            // failure it stays as it was.
            if (strChgtMis.strMaintSql.strSupprOneData.bOkSupprPrd == true)
            {
                LancerChargerTableauGeneriqueForGridMissionCodeForForm(ref strGridGenerFormArg);
            };
        }
        /// <summary>
        /// Header action: the four names listed set ticking and any other value unticks. The result
        /// goes into column lNoColCocherDecocher of every row. For example,
        /// "toutCocherLettreDeMission" with column 2 ticks the mission-letter box on all rows;
        /// saving is still needed.
        /// </summary>
        public void CocherDecocherTableauGeneriqueHeaderColumnMissionCode(ref StruGridGenerForm strGridGenerFormArg)
        {
            bool bCocher;

            if (strGridGenerFormArg.szActionCocherDecocher == "cocherLettreDeMission" || strGridGenerFormArg.szActionCocherDecocher == "toutCocherLettreDeMission"
                 || strGridGenerFormArg.szActionCocherDecocher == "cocherToutesPrestationsEligibles" || strGridGenerFormArg.szActionCocherDecocher == "toutCocherToutesPrestationsEligibles")
            {
                bCocher = true;
            }
            else
            {
                bCocher = false;
            };

            for (int i = 0; i < strGridGenerFormArg.grdDataGrid.Rows.Count; i++)
            {
                strGridGenerFormArg.vlNoEnregLigne = i;
                strGridGenerFormArg.grdDataGrid[strGridGenerFormArg.lNoColCocherDecocher, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = bCocher;
            };
        }
        /// <summary>
        /// Only the two "cocher" names tick here, and every other action value unticks. Selected
        /// rows are changed if there are any, otherwise only the current row, and nothing happens
        /// on an empty grid.
        /// </summary>
        public void CocherDecocherTableauGeneriqueMultiLinesMissionCode(ref StruGridGenerForm strGridGenerFormArg)
        {
            bool bCocher;

            if (strGridGenerFormArg.szActionCocherDecocher == "cocherLettreDeMission" || strGridGenerFormArg.szActionCocherDecocher == "cocherToutesPrestationsEligibles")
            {
                bCocher = true;
            }
            else
            {
                bCocher = false;
            };

            if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
            {
                for (int i = 0; i < strGridGenerFormArg.grdDataGrid.SelectedRows.Count; i++)
                {
                    strGridGenerFormArg.vlNoEnregLigne = i;
                    // The index points into SelectedRows, not Rows, so vlNoEnregLigne holds a
                    // position in the selection rather than a grid row index.
                    strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.lNoColCocherDecocher].Value = bCocher;
                };
            }
            else
            {
                if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
                {
                    // With no selection, the current row's real grid index is used.
                    strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                    strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[strGridGenerFormArg.lNoColCocherDecocher].Value = bCocher;
                };
            };
        }
    }
}
