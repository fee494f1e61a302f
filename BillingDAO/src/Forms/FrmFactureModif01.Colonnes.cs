using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmFactureModif01 : Form
    {
        /// <summary>
        /// Columns of the schedule grid handled by dtgViewForEcheancier01_CellFormatting. The grid
        /// that Factures03 builds has no alert, collaborator or progress column: the alert columns
        /// and ColAvancement get numbers past its last column (distinct, never met); CodeCollaboCol,
        /// whose case refreshes the payment-comment tooltip, is the comment column 6
        /// (coloCommentairePrlvtNew, as Factures03's column switch numbers it).
        /// </summary>
        private enum Columns
        {
            CodeCollaboCol = 6,
            ToolTipAlertMvtEcheCol = 101,
            ToolTipAlertCourrierCol = 102,
            ToolTipAlertRevisionCol = 103,
            ToolTipColMvtEcheCol = 104,
            ColAvancement = 105
        }

        /// <summary>Columns of the down-payments grid as Factures06 adds them: 9 the comment code (coloCodeCommentaireLfa).</summary>
        private enum GridAcomptes
        {
            COMMENTAIRE = 9
        }

        /// <summary>Columns of the appendices grid as Factures04 adds them: 7 the comment (coloCommentaireLfa, "Ct").</summary>
        private enum GridAnnexes
        {
            COMMENTAIRE = 7
        }
    }
}
