using System;
using System.Windows.Forms;

namespace BillingDAO.Forms
{
    // Grid and tooltip handlers this form wires and does not hold, written as FrmSaisieTemps03 and
    // FrmDatasHistoEntCol01 hold them.
    public partial class FrmPriberelDossier01 : Form
    {
        private void dtgDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            DataGridView01.dtgDataGridView_CellParsing(sender, e);
        }

        private void infoBulleReafficherLignesTableauPlus(object sender, EventArgs e)
        {
            DataGridView01.infoBulleReafficherLignesTableau(sender, e);
        }
    }
}
