using System;
using System.Windows.Forms;
using BillingDAO.Libraries;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Budgets
{
    /// <summary>
    /// Grid of the billing rules (table Regles) of one mission's engagement letter, used by
    /// FrmPriberelLettMiss01 and the fee-increase window (FrmMissionAugmentRegles02, through
    /// Missions.Honoraires02). The grid shows a tick column then the Regles columns by name.
    /// </summary>
    public class LettMiss07
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        // Tick column put first in the grid (ticked lines for the fee increase).
        private const string cszNameColumnChk = "coloChkRegle";

        public LettMiss07(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        private int? vlNoEnregMis(ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            return strGestionMissDossPriberelArg.strTablesMission.strMis.vlMisNoEnreg;
        }

        /// <summary>Loads the mission's rules (Regles, by order number) into the rules grid.</summary>
        public void ChargerTableauGeneriqueForDossLettMissReglesForForm(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            CustomDataGridView grdDataGrid = strMissionBudgetArg.grdDataGridRegles;
            grdDataGrid.Rows.Clear();
            grdDataGrid.Columns.Clear();

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            string szQry = "Select * From Regles Where regNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMis(ref strGestionMissDossPriberelArg), false);
            szQry += " Order By regNumeroOrdre, regNoEnreg";
            if (ClassesDAO.LibraryBdd.OpenRecordSetADODB(strMissionBudgetArg.rcdMiss, szQry, strMissionBudgetArg.strArg, EnumEndPrgException.No))
            {
                grdDataGrid.Columns.Add(new DataGridViewCheckBoxColumn { Name = cszNameColumnChk, HeaderText = "" });
                foreach (ADODB.Field fld in strMissionBudgetArg.rcdMiss.Fields)
                {
                    grdDataGrid.Columns.Add(fld.Name, fld.Name);
                }
                strMissionBudgetArg.lIndiceLigne = 0;
                while (!strMissionBudgetArg.rcdMiss.EOF)
                {
                    grdDataGrid.Rows.Add();
                    foreach (ADODB.Field fld in strMissionBudgetArg.rcdMiss.Fields)
                    {
                        grdDataGrid.Rows[strMissionBudgetArg.lIndiceLigne].Cells[fld.Name].Value = fld.Value;
                    }
                    strMissionBudgetArg.lIndiceLigne += 1;
                    strMissionBudgetArg.rcdMiss.MoveNext();
                }
                ((ADODB._Recordset)strMissionBudgetArg.rcdMiss).Close();
            }
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>Ticks or unticks every line of the rules grid.</summary>
        public void AugmentHonorCocherDecocherToutesLignes(ref StruMissionBudget strMissionBudgetArg, bool bCocherArg)
        {
            CustomDataGridView grdDataGrid = strMissionBudgetArg.grdDataGridRegles;
            if (!grdDataGrid.Columns.Contains(cszNameColumnChk)) return;
            foreach (DataGridViewRow row in grdDataGrid.Rows)
            {
                row.Cells[cszNameColumnChk].Value = bCocherArg;
            }
        }

        /// <summary>Shows empty amounts and percentages as blank cells.</summary>
        public void dtgGridReglesLettMiss_CellFormatting(ref CustomDataGridView grdDataGridArg, object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == DBNull.Value)
            {
                e.Value = "";
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Checks one line before it is left: a rule needs a month between 1 and 12 (the rule
        /// template editor, ModelesBudgets05, starts its new lines at month 1 for this reason).
        /// </summary>
        public bool bTesterOneLineForForPlanFactReg(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, bool bMsgErreurAffArg)
        {
            CustomDataGridView grdDataGrid = strMissionBudgetArg.grdDataGridRegles;
            if (lRowIndexArg < 0 || lRowIndexArg >= grdDataGrid.Rows.Count || !grdDataGrid.Columns.Contains("regMois")) return true;
            object vMois = grdDataGrid.Rows[lRowIndexArg].Cells["regMois"].Value;
            int lMois;
            if (vMois != null && vMois != DBNull.Value && int.TryParse(Convert.ToString(vMois), out lMois) && lMois >= 1 && lMois <= 12) return true;
            if (bMsgErreurAffArg)
            {
                ClassesDAO.CopyLibrary.DialogMess(true, "Le mois de la règle doit être compris entre 1 et 12.", "Sage Gestion Cabinet Experts");
            }
            return false;
        }

        /// <summary>
        /// Writes the edited cell back to its Regles record (matched on regNoEnreg). Lines not yet
        /// saved (no regNoEnreg) and the tick column are not written.
        /// </summary>
        public void dtgViewForLettMissReglesCellValidated01(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int lColumnIndexArg)
        {
            CustomDataGridView grdDataGrid = strMissionBudgetArg.grdDataGridRegles;
            if (lRowIndexArg < 0 || lColumnIndexArg < 0 || !grdDataGrid.Columns.Contains("regNoEnreg")) return;
            string szNomCol = grdDataGrid.Columns[lColumnIndexArg].Name;
            object vNoEnreg = grdDataGrid.Rows[lRowIndexArg].Cells["regNoEnreg"].Value;
            if (szNomCol == cszNameColumnChk || szNomCol == "regNoEnreg" || vNoEnreg == null || vNoEnreg == DBNull.Value) return;

            object vValue = grdDataGrid.Rows[lRowIndexArg].Cells[lColumnIndexArg].Value;
            string szValue = vValue == null || vValue == DBNull.Value || Convert.ToString(vValue) == "" ? "NULL" : ClassesDAO.Library.szRenvChaineSQL(Convert.ToString(vValue), false);
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);
            string szQry = "Update Regles Set " + szNomCol + " = " + szValue;
            szQry += " Where regNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(Convert.ToInt32(vNoEnreg), false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        /// <summary>
        /// No choice window is known for the rule columns (callers and siblings do not show one),
        /// so a double click on a rule cell opens nothing.
        /// </summary>
        public void AppelFenetresChoixForLettMissRegles01(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int lRowIndexArg, int lColumnIndexArg)
        {
        }

        /// <summary>
        /// Step before the increase rate is applied: the ticked lines must pass the line check.
        /// </summary>
        public void BeforeAppliquerTauxAugmentationPriberelLettMiss(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            CustomDataGridView grdDataGrid = strMissionBudgetArg.grdDataGridRegles;
            for (int iLigne = 0; iLigne < grdDataGrid.Rows.Count; iLigne++)
            {
                if (grdDataGrid.Columns.Contains(cszNameColumnChk) && Convert.ToBoolean(grdDataGrid.Rows[iLigne].Cells[cszNameColumnChk].Value ?? false))
                {
                    if (!bTesterOneLineForForPlanFactReg(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, iLigne, true)) return;
                }
            }
        }

        /// <summary>Deletes the current line's rule (Regles, by regNoEnreg) and removes the line.</summary>
        public void SuppressionLigForMissBudgPriberelGlobWithStruOneLineLettMissRegles(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            CustomDataGridView grdDataGrid = strMissionBudgetArg.grdDataGridRegles;
            if (ClassesDAO.CopyLibrary.bTesteIsNull(grdDataGrid.CurrentRow)) return;
            object vNoEnreg = grdDataGrid.Columns.Contains("regNoEnreg") ? grdDataGrid.CurrentRow.Cells["regNoEnreg"].Value : null;
            if (vNoEnreg != null && vNoEnreg != DBNull.Value)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);
                string szQry = "DELETE FROM Regles WHERE regNoEnreg = " + ClassesDAO.Library.szRenvNbreSQLInteger(Convert.ToInt32(vNoEnreg), false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
            }
            grdDataGrid.Rows.RemoveAt(grdDataGrid.CurrentRow.Index);
        }

        /// <summary>After confirmation, deletes every rule of the mission (as SuppressionRazAllLinesPlanFactModele does for a model).</summary>
        public void SuppressionRazAllLinesDossLettMissRegles(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            string szMessage = "Confirmez-vous la suppression de toutes les règles de facturation ?";
            if (ClassesDAO.Library.bDialogMess(true, szMessage, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.No))
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);
                string szQry = "DELETE FROM Regles Where regNoEnregMis = " + ClassesDAO.Library.szRenvNbreSQLInteger(vlNoEnregMis(ref strGestionMissDossPriberelArg), false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szQry, strMissionBudgetArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
                strMissionBudgetArg.grdDataGridRegles.Rows.Clear();
            }
        }

        /// <summary>
        /// Adds a blank line once the current one passes its check; as in the model editor, the
        /// new line starts at month 1.
        /// </summary>
        public bool bAddOneLineInDataGridPriberelWithStruOneLineLettMissRegles(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            CustomDataGridView grdDataGrid = strMissionBudgetArg.grdDataGridRegles;
            bool bTester = grdDataGrid.Rows.Count == 0 || grdDataGrid.CurrentRow == null
                || bTesterOneLineForForPlanFactReg(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, grdDataGrid.CurrentRow.Index, true);
            if (bTester)
            {
                int lNoLigneCreeeInDtg = grdDataGrid.Rows.Add();
                if (grdDataGrid.Columns.Contains("regMois")) grdDataGrid.Rows[lNoLigneCreeeInDtg].Cells["regMois"].Value = 1;
                if (grdDataGrid.Columns.Contains("regNoEnregMis")) grdDataGrid.Rows[lNoLigneCreeeInDtg].Cells["regNoEnregMis"].Value = vlNoEnregMis(ref strGestionMissDossPriberelArg);
            }
            return bTester;
        }
    }
}
