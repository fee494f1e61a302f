/*
 * Builds, fills, edits and saves a grid of missions that shows four invoicing-reference check
 * boxes, an activation date and a mission manager.
 * ChargerTableauGeneriqueMajRefFactActPrevOnMissions opens the database, lays out thirteen columns
 * by fixed index and copies each query record into a grid row. The Cocher/Decocher and Rens
 * methods then change cells in those columns, across every row, the selected rows or the current
 * row, driven by the action string and the dialog result. MajDatasRefFactActPrev reads every row
 * back and writes it to Missions and MissionAutre. All of these methods address cells by the
 * column numbers set in CreeColonnesTableauMajRefFactActPrev, so the loader, the editors and the
 * saver have to change together.
 */
using System;
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;
using BillingDAO.Libraries;
using BillingDAO.Forms;
using BillingDAO.ConstantsTypes;

namespace BillingDAO.Missions
{
    /// <summary>
    /// Each instance is tied to the ArgumentsDAO and ClassesDAO given to its constructor. Every
    /// grid method takes the StruGridGenerForm by ref. That struct carries the grid, its context
    /// menus, the action string, the connection arguments and the scratch row index vlNoEnregLigne,
    /// which the loops below overwrite.
    /// </summary>
    public class GestionMissions04
    {
        ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// ClassesDAO is the route to every helper used below. LibraryBdd opens, queries and closes
        /// the database, Library and CopyLibrary convert values and format SQL literals, and the
        /// sibling mission and product classes set up the grid and the progress counter.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }

        BillingDAO.LibrariesBdd.RazStructTables RazStructTables { get; set; }

        BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

        BillingDAO.LibrariesBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        /// <summary>
        /// Keeps the two shared objects for later calls and builds three LibrariesBdd helpers.
        /// RazStructTables is the only helper built without the shared pair.
        /// </summary>
        public GestionMissions04(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;

            // BillingDAO.LibrariesBdd
            this.RazStructTables = new BillingDAO.LibrariesBdd.RazStructTables();
            this.RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new BillingDAO.LibrariesBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
        }

        #region CreeColonnesTableauMajRefFactActPrev
        /// <summary>
        /// Rebuilds the grid layout from empty. Clearing rows and columns first stops a reload from
        /// stacking new columns on old ones, and it restarts row indices at zero, which the loader
        /// relies on. Each column is added and then read back by a literal index, so the additions
        /// must stay in this order. Inserting a column would shift every later index used by the
        /// load, edit and save methods.
        /// </summary>
        private void CreeColonnesTableauMajRefFactActPrev(ref StruGridGenerForm strGridGenerFormArg)
        {
            DataGridViewCheckBoxColumn dtgCbcAutorisation = new DataGridViewCheckBoxColumn();

            DataGridViewComboBoxColumn dtgCbcObjVisuParametre = new DataGridViewComboBoxColumn();

            strGridGenerFormArg.grdDataGrid.Rows.Clear();
            strGridGenerFormArg.grdDataGrid.Columns.Clear();

            // Purge obligatoire du groupe et code produit
            ClassesDAO.GestionCodeProduit11.PreparerTableauGeneriquePourSaisieSimple(ref strGridGenerFormArg);

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeGroupe", "Groupe");
            DataGridViewColumn dtgCbcCodeGroupe = (DataGridViewColumn)strGridGenerFormArg.grdDataGrid.Columns[0];
            // Only the group column's visibility is decided elsewhere, by Missions10 from the grid
            // struct. The column stays read-only either way, and the loader fills it regardless.
            dtgCbcCodeGroupe.Visible = ClassesDAO.Missions10.bColonneCodeGroupeVisibleOnDataGridView(ref strGridGenerFormArg);
            dtgCbcCodeGroupe.ReadOnly = true;
            dtgCbcCodeGroupe.Width = 70;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloNomDossier", "Nom dossier");
            DataGridViewColumn dtgCbcNomDossier = (DataGridViewColumn)strGridGenerFormArg.grdDataGrid.Columns[1];
            dtgCbcNomDossier.Visible = true;
            dtgCbcNomDossier.ReadOnly = true;
            dtgCbcNomDossier.Width = 160;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloLibelleMission", "Libellé mission");
            DataGridViewColumn dtgCbcLibelleMission = (DataGridViewColumn)strGridGenerFormArg.grdDataGrid.Columns[2];
            dtgCbcLibelleMission.Visible = true;
            dtgCbcLibelleMission.ReadOnly = true;
            dtgCbcLibelleMission.Width = 130;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateDebutMission", "Date début");
            DataGridViewColumn dtgCbcDateDebutMission = (DataGridViewColumn)strGridGenerFormArg.grdDataGrid.Columns[3];
            dtgCbcDateDebutMission.Visible = true;
            dtgCbcDateDebutMission.ReadOnly = true;
            dtgCbcDateDebutMission.Width = 100;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateFinMission", "Date fin");
            DataGridViewColumn dtgCbcDateFinMission = (DataGridViewColumn)strGridGenerFormArg.grdDataGrid.Columns[4];
            dtgCbcDateFinMission.Visible = true;
            dtgCbcDateFinMission.ReadOnly = true;
            dtgCbcDateFinMission.Width = 100;

            strGridGenerFormArg.grdDataGrid.Columns.Add("coloCodeMillesime", "Millésime");
            DataGridViewColumn dtgCbcCodeMillesime = (DataGridViewColumn)strGridGenerFormArg.grdDataGrid.Columns[5];
            dtgCbcCodeMillesime.Visible = true;
            dtgCbcCodeMillesime.ReadOnly = true;
            dtgCbcCodeMillesime.Width = 100;

            // DataGridViewCheckBoxColumn
            dtgCbcAutorisation = new DataGridViewCheckBoxColumn();
            // The four reference columns are check boxes built the same way. Each one is editable,
            // and each header gets its own context menu from the struct, so every column keeps a
            // separate menu.
            dtgCbcAutorisation.HeaderText = "Réf. LM";
            dtgCbcAutorisation.Name = "coloChkLettreMission";
            strGridGenerFormArg.grdDataGrid.Columns.Add(dtgCbcAutorisation);
            DataGridViewColumn dtgCbcChkLettreMission = (DataGridViewColumn)strGridGenerFormArg.grdDataGrid.Columns[6];
            dtgCbcChkLettreMission.Visible = true;
            dtgCbcChkLettreMission.ReadOnly = false;
            dtgCbcChkLettreMission.Width = 45;
            dtgCbcChkLettreMission.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxRefFactActPrevLettreMission;

            // DataGridViewCheckBoxColumn
            dtgCbcAutorisation = new DataGridViewCheckBoxColumn();
            dtgCbcAutorisation.HeaderText = "Réf. PRIBEREL";
            dtgCbcAutorisation.Name = "coloChkBudget";
            strGridGenerFormArg.grdDataGrid.Columns.Add(dtgCbcAutorisation);
            DataGridViewColumn dtgCbcChkBudget = (DataGridViewColumn)strGridGenerFormArg.grdDataGrid.Columns[7];
            dtgCbcChkBudget.Visible = true;
            dtgCbcChkBudget.ReadOnly = false;
            dtgCbcChkBudget.Width = 45;
            dtgCbcChkBudget.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxRefFactActPrevBudget;

            // DataGridViewCheckBoxColumn
            dtgCbcAutorisation = new DataGridViewCheckBoxColumn();
            dtgCbcAutorisation.HeaderText = "Réf. Mis";
            dtgCbcAutorisation.Name = "coloChkMission";
            strGridGenerFormArg.grdDataGrid.Columns.Add(dtgCbcAutorisation);
            DataGridViewColumn dtgCbcChkMission = (DataGridViewColumn)strGridGenerFormArg.grdDataGrid.Columns[8];
            dtgCbcChkMission.Visible = true;
            dtgCbcChkMission.ReadOnly = false;
            dtgCbcChkMission.Width = 45;
            dtgCbcChkMission.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxRefFactActPrevMission;

            // DataGridViewCheckBoxColumn
            dtgCbcAutorisation = new DataGridViewCheckBoxColumn();
            dtgCbcAutorisation.HeaderText = "Réf. Devis";
            dtgCbcAutorisation.Name = "coloChkDevisLM";
            strGridGenerFormArg.grdDataGrid.Columns.Add(dtgCbcAutorisation);
            DataGridViewColumn dtgCbcChkDevisLM = (DataGridViewColumn)strGridGenerFormArg.grdDataGrid.Columns[9];
            // Réf. Devis is hidden but is still filled on load and written back on save. Its
            // stored value therefore passes through unchanged unless one of the DevisLM methods
            // edits it.
            dtgCbcChkDevisLM.Visible = false;
            dtgCbcChkDevisLM.ReadOnly = false;
            dtgCbcChkDevisLM.Width = 45;
            dtgCbcChkDevisLM.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxRefFactActPrevDevisLM;

            // DataGridViewTextBoxColumn for date
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloDateActivation", "Date d'activation");
            DataGridViewColumn dtgCbcDateActivation = (DataGridViewColumn)strGridGenerFormArg.grdDataGrid.Columns[10];
            dtgCbcDateActivation.Visible = true;
            dtgCbcDateActivation.ReadOnly = false;
            // Cells in this column receive strings from szRenvoieDatePourExportCoala, both on load
            // and after the date dialog. MajDatasRefFactActPrev parses that text back into a date
            // before saving.
            dtgCbcDateActivation.DefaultCellStyle.Format = "d";
            dtgCbcDateActivation.Width = 110;
            dtgCbcDateActivation.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForRensRefFactActDateActivation;

            // DataGridViewComboBoxColumn
            dtgCbcObjVisuParametre = ClassesDAO.GestionMissions03.dtgCbcCreateComboBoxColumnRspMission();
            dtgCbcObjVisuParametre.HeaderCell.ContextMenuStrip = strGridGenerFormArg.contextMenuForChkBoxAffecterRspMission;
            strGridGenerFormArg.grdDataGrid.Columns.Add(dtgCbcObjVisuParametre);

            // The hidden key column at index 12 holds misNoEnreg as text. When saving, it is the
            // only link between a grid row and its Missions and MissionAutre records, which is why
            // it is read-only.
            strGridGenerFormArg.grdDataGrid.Columns.Add("coloMisNoEnreg", "misNoEnreg");
            DataGridViewColumn dtgCbcMisNoEnreg = (DataGridViewColumn)strGridGenerFormArg.grdDataGrid.Columns[12];
            dtgCbcMisNoEnreg.Visible = false;
            dtgCbcMisNoEnreg.ReadOnly = true;
        }
        #endregion

        #region ChargerTableauGeneriqueMajRefFactActPrevOnMissions
        /// <summary>
        /// Opens the base, rebuilds the columns, then runs the query from Missions10 and copies
        /// each record into a new grid row. The column step clears all rows, so lnoEnreg starts at
        /// 0 and always equals the index of the row just added by Rows.Add. With no records, the
        /// grid keeps its new empty columns, and the recordset and connection are still closed.
        /// </summary>
        public void ChargerTableauGeneriqueMajRefFactActPrevOnMissions(ref StruGridGenerForm strGridGenerFormArg)
        {
            ADODB.Recordset rstPostePaye = new ADODB.Recordset();
            string szSql = null;

            // Ouverture base GI
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            // Création des colonnes du tableau
            CreeColonnesTableauMajRefFactActPrev(ref strGridGenerFormArg);

            // The query text comes from Missions10 and must return every field read below, from
            // grpCodeGroupe through misResponsableMission and the mia reference fields.
            szSql = ClassesDAO.Missions10.szRenvQryForTableauVerrouDeverrouMissions(ref strGridGenerFormArg);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstPostePaye, szSql, strGridGenerFormArg.strArg);

            if (rstPostePaye.RecordCount > 0)
            {
                rstPostePaye.MoveFirst();

                bool bQuitterBoucle = false;
                int lnoEnreg = 0;

                // The loop ends on EOF rather than on a count, advancing one record and one grid
                // row per pass. With three records it writes rows 0, 1 and 2 and stops on the
                // fourth EOF check.
                while (!(bQuitterBoucle))
                {
                    if (!(bool)rstPostePaye.EOF)
                    {
                        //Affectation tableau
                        strGridGenerFormArg.grdDataGrid.Rows.Add();
                        // Each field goes through a null-tolerant reader, so a NULL column fills
                        // the cell with that reader's result instead of failing. Dates are turned
                        // into strings here, which is why the date columns hold text.
                        strGridGenerFormArg.grdDataGrid[0, lnoEnreg].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstPostePaye, "grpCodeGroupe");
                        strGridGenerFormArg.grdDataGrid[1, lnoEnreg].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstPostePaye, "dosNomDossier");
                        strGridGenerFormArg.grdDataGrid[2, lnoEnreg].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstPostePaye, "micLibelleMission");
                        strGridGenerFormArg.grdDataGrid[3, lnoEnreg].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rstPostePaye, "misDateDebut"));
                        strGridGenerFormArg.grdDataGrid[4, lnoEnreg].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rstPostePaye, "misDateFin"));
                        strGridGenerFormArg.grdDataGrid[5, lnoEnreg].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstPostePaye, "misCodeMillesime");
                        // The key is converted to text for the hidden column.
                        // MajDatasRefFactActPrev parses it back into an integer for every UPDATE
                        // and for the procedure call.
                        strGridGenerFormArg.grdDataGrid[12, lnoEnreg].Value = this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstPostePaye, "misNoEnreg")));

                        // Integer flags from MissionAutre become booleans through
                        // bRenvBooleanWithInteger, so the check-box cells hold bool values that
                        // bReadOnDataGridViewCell reads again when saving.
                        strGridGenerFormArg.grdDataGrid[6, lnoEnreg].Value = this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstPostePaye, "miaRefFacActPrevLettreMission"));
                        strGridGenerFormArg.grdDataGrid[7, lnoEnreg].Value = this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstPostePaye, "miaRefFacActPrevBudget"));
                        strGridGenerFormArg.grdDataGrid[8, lnoEnreg].Value = this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstPostePaye, "miaRefFacActPrevMission"));
                        strGridGenerFormArg.grdDataGrid[9, lnoEnreg].Value = this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(this.ClassesDAO.LibraryBdd.vlNullValueDbADODB(rstPostePaye, "miaRefFacActPrevDevisLM"));
                        strGridGenerFormArg.grdDataGrid[10, lnoEnreg].Value = this.ClassesDAO.Library.szRenvoieDatePourExportCoala(this.ClassesDAO.LibraryBdd.vDateNullValueDbADODB(rstPostePaye, "miaRefFacActDateActivation"));
                        strGridGenerFormArg.grdDataGrid[11, lnoEnreg].Value = this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstPostePaye, "misResponsableMission");

                        rstPostePaye.MoveNext();

                        ++lnoEnreg;
                    }
                    else
                    {
                        bQuitterBoucle = true;
                    }
                }
            }

            // The recordset and then the connection are closed after the fill, whether or not any
            // records were found.
            rstPostePaye.Close();

            // Fermeture Base SQL Server
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }
        #endregion

        #region Cocher / Decocher les référence factact prev
        #region CocherDecocherTableauGeneriqueRefFactActPrevLettreMissionHeaderColumnForForm
        /// <summary>
        /// Header-menu action for Réf. LM. It sets column 6 on every row to true when
        /// szActionCocherDecocher is exactly CocherRefFactActPrevLettreMission, and to false for
        /// any other value, including another column's action string. Only the grid changes;
        /// nothing reaches the database until MajDatasRefFactActPrev runs.
        /// </summary>
        public void CocherDecocherTableauGeneriqueRefFactActPrevLettreMissionHeaderColumnForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            bool bValeurAAffObjVisuParametre = false;

            if (strGridGenerFormArg.szActionCocherDecocher == "CocherRefFactActPrevLettreMission")
            {
                bValeurAAffObjVisuParametre = true;
            }
            else
            {
                bValeurAAffObjVisuParametre = false;
            }

            for (int i = 0; i < strGridGenerFormArg.grdDataGrid.Rows.Count; i++)
            {
                // vlNoEnregLigne in the shared struct is overwritten with each index and is left
                // at the last one, so callers cannot expect it to keep an earlier row number.
                strGridGenerFormArg.vlNoEnregLigne = i;
                strGridGenerFormArg.grdDataGrid[6, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = bValeurAAffObjVisuParametre;
            }
        }
        #endregion

        #region CocherDecocherRefFactActPrevLettreMissionTableauGeneriqueMultiLinesForForm
        /// <summary>
        /// Row-menu action for Réf. LM, with the same true/false choice as the header version but
        /// limited to the selected rows. With no selection it falls back to the current row alone;
        /// with an empty grid it does nothing.
        /// </summary>
        public void CocherDecocherRefFactActPrevLettreMissionTableauGeneriqueMultiLinesForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            bool bValeurAAffObjVisuParametre = false;

            if (strGridGenerFormArg.szActionCocherDecocher == "CocherRefFactActPrevLettreMission")
            {
                bValeurAAffObjVisuParametre = true;
            }
            else
            {
                bValeurAAffObjVisuParametre = false;
            }

            // SelectedRows counts only fully selected rows. Cells selected inside a row that is
            // not wholly selected therefore count as no selection, and the current-row branch
            // runs.
            if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
            {
                for (int i = 0; i < strGridGenerFormArg.grdDataGrid.SelectedRows.Count; i++)
                {
                    // The index here runs over SelectedRows, not over the grid, so the struct
                    // field ends up holding a position in the selection. For three selected rows
                    // it takes 0, 1 and 2, whatever their grid positions.
                    strGridGenerFormArg.vlNoEnregLigne = i;
                    strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[6].Value = bValeurAAffObjVisuParametre;
                }
            }
            else
            {
                if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
                {
                    // When nothing is selected, the struct field takes the current row's real grid
                    // index, unlike the selection loop above.
                    strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                    strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[6].Value = bValeurAAffObjVisuParametre;
                }
            }
        }
        #endregion

        #region CocherDecocherTableauGeneriqueRefFactActPrevBudgetHeaderColumnForForm
        /// <summary>
        /// Same as the Réf. LM header action, but it writes column 7 and is keyed on
        /// CocherRefFactActPrevBudget; any other action string clears every row.
        /// </summary>
        public void CocherDecocherTableauGeneriqueRefFactActPrevBudgetHeaderColumnForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            bool bValeurAAffObjVisuParametre = false;

            if (strGridGenerFormArg.szActionCocherDecocher == "CocherRefFactActPrevBudget")
            {
                bValeurAAffObjVisuParametre = true;
            }
            else
            {
                bValeurAAffObjVisuParametre = false;
            }

            for (int i = 0; i < strGridGenerFormArg.grdDataGrid.Rows.Count; i++)
            {
                strGridGenerFormArg.vlNoEnregLigne = i;
                strGridGenerFormArg.grdDataGrid[7, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = bValeurAAffObjVisuParametre;
            }
        }
        #endregion

        #region CocherDecocherRefFactActPrevBudgetTableauGeneriqueMultiLinesForForm
        /// <summary>
        /// Selection-or-current-row variant for column 7, keyed on CocherRefFactActPrevBudget. It
        /// follows the same fallback rules as the Réf. LM row action.
        /// </summary>
        public void CocherDecocherRefFactActPrevBudgetTableauGeneriqueMultiLinesForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            bool bValeurAAffObjVisuParametre = false;

            if (strGridGenerFormArg.szActionCocherDecocher == "CocherRefFactActPrevBudget")
            {
                bValeurAAffObjVisuParametre = true;
            }
            else
            {
                bValeurAAffObjVisuParametre = false;
            }

            if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
            {
                for (int i = 0; i < strGridGenerFormArg.grdDataGrid.SelectedRows.Count; i++)
                {
                    strGridGenerFormArg.vlNoEnregLigne = i;
                    strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[7].Value = bValeurAAffObjVisuParametre;
                }
            }
            else
            {
                if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
                {
                    strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                    strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[7].Value = bValeurAAffObjVisuParametre;
                }
            }
        }
        #endregion

        #region CocherDecocherTableauGeneriqueRefFactActPrevMissionHeaderColumnForForm
        /// <summary>
        /// Header action for column 8, Réf. Mis. Every row becomes true only for
        /// CocherRefFactActPrevMission and false otherwise.
        /// </summary>
        public void CocherDecocherTableauGeneriqueRefFactActPrevMissionHeaderColumnForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            bool bValeurAAffObjVisuParametre = false;

            if (strGridGenerFormArg.szActionCocherDecocher == "CocherRefFactActPrevMission")
            {
                bValeurAAffObjVisuParametre = true;
            }
            else
            {
                bValeurAAffObjVisuParametre = false;
            }

            for (int i = 0; i < strGridGenerFormArg.grdDataGrid.Rows.Count; i++)
            {
                strGridGenerFormArg.vlNoEnregLigne = i;
                strGridGenerFormArg.grdDataGrid[8, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = bValeurAAffObjVisuParametre;
            }
        }
        #endregion

        #region CocherDecocherRefFactActPrevMissionTableauGeneriqueMultiLinesForForm
        /// <summary>
        /// Selection-or-current-row variant for column 8, keyed on CocherRefFactActPrevMission.
        /// </summary>
        public void CocherDecocherRefFactActPrevMissionTableauGeneriqueMultiLinesForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            bool bValeurAAffObjVisuParametre = false;

            if (strGridGenerFormArg.szActionCocherDecocher == "CocherRefFactActPrevMission")
            {
                bValeurAAffObjVisuParametre = true;
            }
            else
            {
                bValeurAAffObjVisuParametre = false;
            }

            if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
            {
                for (int i = 0; i < strGridGenerFormArg.grdDataGrid.SelectedRows.Count; i++)
                {
                    strGridGenerFormArg.vlNoEnregLigne = i;
                    strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[8].Value = bValeurAAffObjVisuParametre;
                }
            }
            else
            {
                if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
                {
                    strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                    strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[8].Value = bValeurAAffObjVisuParametre;
                }
            }
        }
        #endregion

        #region CocherDecocherTableauGeneriqueRefFactActPrevDevisLMHeaderColumnForForm
        /// <summary>
        /// Header action for column 9, keyed on CocherRefFactActPrevDevisLM. It changes the cells
        /// even though the column is hidden, and the saver writes them back.
        /// </summary>
        public void CocherDecocherTableauGeneriqueRefFactActPrevDevisLMHeaderColumnForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            bool bValeurAAffObjVisuParametre = false;

            if (strGridGenerFormArg.szActionCocherDecocher == "CocherRefFactActPrevDevisLM")
            {
                bValeurAAffObjVisuParametre = true;
            }
            else
            {
                bValeurAAffObjVisuParametre = false;
            }

            for (int i = 0; i < strGridGenerFormArg.grdDataGrid.Rows.Count; i++)
            {
                strGridGenerFormArg.vlNoEnregLigne = i;
                strGridGenerFormArg.grdDataGrid[9, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = bValeurAAffObjVisuParametre;
            }
        }
        #endregion

        #region CocherDecocherRefFactActPrevDevisLMTableauGeneriqueMultiLinesForForm
        /// <summary>
        /// Selection-or-current-row variant for the hidden column 9, keyed on
        /// CocherRefFactActPrevDevisLM.
        /// </summary>
        public void CocherDecocherRefFactActPrevDevisLMTableauGeneriqueMultiLinesForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            bool bValeurAAffObjVisuParametre = false;

            if (strGridGenerFormArg.szActionCocherDecocher == "CocherRefFactActPrevDevisLM")
            {
                bValeurAAffObjVisuParametre = true;
            }
            else
            {
                bValeurAAffObjVisuParametre = false;
            }

            if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
            {
                for (int i = 0; i < strGridGenerFormArg.grdDataGrid.SelectedRows.Count; i++)
                {
                    strGridGenerFormArg.vlNoEnregLigne = i;
                    strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[9].Value = bValeurAAffObjVisuParametre;
                }
            }
            else
            {
                if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
                {
                    strGridGenerFormArg.vlNoEnregLigne = strGridGenerFormArg.grdDataGrid.CurrentRow.Index;
                    strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[9].Value = bValeurAAffObjVisuParametre;
                }
            }
        }
        #endregion
        #endregion

        #region RensRefFactActPrevDateActivation
        /// <summary>
        /// Sets the date dialog's label and window title and clears gbValeurDoitExisterVpdFrm
        /// before the dialog is shown. Both date methods call it, so their dialogs look the same.
        /// </summary>
        private void RensFrmDialog01(ref FrmDialog01 sFormArg)
        {
            sFormArg.gszTitleLabelVpdFrm = "Date d'activation";
            sFormArg.gszTitleFormVpdFrm = "Mise à jour de la date d'activation";
            sFormArg.gbValeurDoitExisterVpdFrm = false;
        }
        #endregion

        #region RensRefFactActPrevDateActivationTableauGeneriqueMultiLinesForForm
        /// <summary>
        /// Asks for one date and writes it as text into column 10. If the dialog is not validated,
        /// no cell changes. With a selection, only the selected rows change; with none, every row
        /// changes, unlike the check-box row actions, which fall back to the current row.
        /// </summary>
        public void RensRefFactActPrevDateActivationTableauGeneriqueMultiLinesForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            FrmDialog01 objFrmDialog01 = new FrmDialog01();

            // Nom - Titre de la boite de dialogue pour saisir la valeur d'affectation à la colonne
            RensFrmDialog01(ref objFrmDialog01);

            objFrmDialog01.ShowDialog();

            //si validation
            if (objFrmDialog01.gbValiderResFrm == true)
            {
                if (strGridGenerFormArg.grdDataGrid.SelectedRows.Count > 0)
                {
                    for (int i = 0; i < strGridGenerFormArg.grdDataGrid.SelectedRows.Count; i++)
                    {
                        strGridGenerFormArg.vlNoEnregLigne = i;
                        // The same formatted string is built on each pass, so every target cell
                        // gets identical text; five selected rows all receive the one date that
                        // was entered.
                        strGridGenerFormArg.grdDataGrid.SelectedRows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[10].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(objFrmDialog01.gvDateResultResFrm);
                    }
                }
                else
                {
                    if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
                    {
                        for (int i = 0; i < strGridGenerFormArg.grdDataGrid.Rows.Count; i++)
                        {
                            strGridGenerFormArg.vlNoEnregLigne = i;
                            strGridGenerFormArg.grdDataGrid.Rows[ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Cells[10].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(objFrmDialog01.gvDateResultResFrm);
                        }
                    }
                }
            }
        }
        #endregion

        #region RensRefFactActPrevDateActivationHeaderColumnForForm
        /// <summary>
        /// Header-menu version. After validation, every row gets the entered date in column 10,
        /// whether or not any rows are selected.
        /// </summary>
        public void RensRefFactActPrevDateActivationHeaderColumnForForm(ref StruGridGenerForm strGridGenerFormArg)
        {
            FrmDialog01 objFrmDialog01 = new FrmDialog01();

            // Nom - Titre de la boite de dialogue pour saisir la valeur d'affectation à la colonne
            RensFrmDialog01(ref objFrmDialog01);

            objFrmDialog01.ShowDialog();

            //si validation
            if (objFrmDialog01.gbValiderResFrm == true)
            {
                for (int i = 0; i < strGridGenerFormArg.grdDataGrid.Rows.Count; i++)
                {
                    strGridGenerFormArg.vlNoEnregLigne = i;
                    strGridGenerFormArg.grdDataGrid[10, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value = ClassesDAO.Library.szRenvoieDatePourExportCoala(objFrmDialog01.gvDateResultResFrm);
                }
            }
        }
        #endregion

        #region MajDatasRefFactActPrev
        /// <summary>
        /// Writes every grid row back, changed or not, using three statements per row. It updates
        /// the manager on Missions, calls the procedure, then updates the four flags and the
        /// activation date on MissionAutre; a 40-row grid therefore sends 120 statements. The
        /// counter label is saved first and restored at the end, so the per-row progress text does
        /// not stay on screen.
        /// </summary>
        public void MajDatasRefFactActPrev(ref StruGridGenerForm strGridGenerFormArg)
        {
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strGridGenerFormArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            bool bREF_FACT_ACT = false;
            bool bREF_FACT_BUDGET = false;
            bool bREF_FACT_MISSION = false;
            bool bREF_FACT_DEVIS_LM = false;
            DateTime? vdaREF_FACT_DATE;
            int? vlNoEnregLigne;
            string szNomResponsableMission;
            string szSql;

            for (int i = 0; i < strGridGenerFormArg.grdDataGrid.Rows.Count; i++)
            {
                // Each row's cells are read by the fixed indices set in
                // CreeColonnesTableauMajRefFactActPrev. The hidden column 12 supplies the key used
                // in all three statements.
                strGridGenerFormArg.vlNoEnregLigne = i;

                // vlNoEnregLigne
                vlNoEnregLigne = this.ClassesDAO.CopyLibrary.vlRenvoieIntegerWithString(this.ClassesDAO.Library.vszFormateNombreWithSeparateurDecimalWithObject(strGridGenerFormArg.grdDataGrid[12, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value), true, true);
                // bREF_FACT_MISSION
                bREF_FACT_MISSION = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[8, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                // bREF_FACT_ACT
                bREF_FACT_ACT = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[6, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                // bREF_FACT_BUDGET
                bREF_FACT_BUDGET = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[7, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                // bREF_FACT_DEVIS_LM
                bREF_FACT_DEVIS_LM = ClassesDAO.Library.bReadOnDataGridViewCell(strGridGenerFormArg.grdDataGrid[9, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                // vdaREF_FACT_DATE
                vdaREF_FACT_DATE = ClassesDAO.Library.vRenvoieDateWithStringWithObject(strGridGenerFormArg.grdDataGrid[10, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value);
                // szNomResponsableMission
                szNomResponsableMission = ClassesDAO.Library.vszRenvoieVariantChaineWithNull(strGridGenerFormArg.grdDataGrid[11, this.ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)].Value, true);

                // The progress text shows this row's mission key rather than its grid position.
                ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(vlNoEnregLigne)));

                // The statement is built as text by the Library formatters. The key call passes
                // false, the same flag used just before each Where and at the end of each
                // statement in this loop.
                szSql = "UPDATE Missions Set misResponsableMission = ";
                szSql += ClassesDAO.Library.szRenvChaineSQL(szNomResponsableMission, false);
                szSql += " Where misNoEnreg = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregLigne, false);

                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strGridGenerFormArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

                // The procedure runs with the same key before the MissionAutre update below. That
                // update matches on miaNoEnregMis, so it changes nothing for a mission that has no
                // MissionAutre record.
                szSql = "EXECUTE procGITestAjoutOneEnregInMissionAutre ";
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregLigne, false);

                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strGridGenerFormArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

                // Affectation avec la ligne MissionAutre
                szSql = "UPDATE MissionAutre SET miaRefFacActPrevMission = ";
                // Each flag goes from boolean to integer through iRenvIntegerWithBoolean, then to
                // SQL text with the true flag. The fragment after every true call starts straight
                // with the next column name, so that flag supplies the separator between SET
                // assignments.
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(bREF_FACT_MISSION), true);
                szSql += "miaRefFacActPrevLettreMission = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(bREF_FACT_ACT), true);
                szSql += "miaRefFacActPrevBudget = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(bREF_FACT_BUDGET), true);
                szSql += "miaRefFacActPrevDevisLM = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(bREF_FACT_DEVIS_LM), true);
                szSql += "miaRefFacActDateActivation = ";
                // The activation date is a DateTime? parsed from the text in column 10, so
                // szRenvDateHeureSQL receives null whenever that parse yields no date.
                szSql += ClassesDAO.Library.szRenvDateHeureSQL(vdaREF_FACT_DATE, true, false);
                szSql += " Where miaNoEnregMis = ";
                szSql += ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregLigne, false);

                this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szSql, strGridGenerFormArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);
            }

            // Restores the counter label saved at the start, before the connection is closed.
            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);

            // Fermeture Base SQL Server
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strGridGenerFormArg.strArg.strTbaSql);
        }
        #endregion

        #region AccesFrmVerrouDeverrouMissions
        /// <summary>
        /// Opens FrmVerrDeverrMiss01 modally with the shared objects and the treatment type
        /// MAJ_REFACTACTPREV. This method neither loads nor saves anything itself, and it returns
        /// only after the form closes.
        /// </summary>
        public void LancerMajDatasRefFactActPrevAndOpenForm()
        {
            new FrmVerrDeverrMiss01(ArgumentsDAO, ClassesDAO) { gszTypeTraitement = "MAJ_REFACTACTPREV" }.ShowDialog();
        }
        #endregion
    }
}
