/*
 * Gathers a planning tree view with its three context menus, two grids, an ADODB recordset,
 * collaborator, team, membership and lock records, and a reporting date range.
 */
namespace BillingDAO.ConstantsTypes
{
    using System;
    using System.Windows.Forms;
    using BillingDAO.Libraries;
    using BillingDAO.Tables;
    using ADODB;

    /// <summary>
    /// Description résumée de StruPlannMultiColl.
    /// </summary>
    public class StruPlannMultiColl
    {
        #region Membres

            public TreeView trvTreeView;
            public ContextMenuStrip contextMenuNoeudPrincip;
            public ContextMenuStrip contextMenuEquipe;
            public ContextMenuStrip contextMenuCollab;

            public Recordset rcdEqu;

            public TableCollaborateurs strCol;
            public TableEquipe strEqu;
            public TableEquipeCollabo strEqc;
            public TableCollaborateurVerrou strCvr;

            public DateTime? vDateDebutEtat;
            public DateTime? vDateFinEtat;
            public DateTime? vDateCurr;

            public CustomDataGridView grdDataGridEquActPlan;
            public CustomDataGridView grdDataGridEquCongesRtt;
        #endregion

        /// <summary>
        /// Creates a new, unopened Recordset and four empty records. The tree view, menus, grids
        /// and dates are not touched, so on a fresh instance they stay null.
        /// </summary>
        public void Initialize()
        {
            this.rcdEqu = new Recordset();

            this.strCol = new TableCollaborateurs();
            this.strEqu = new TableEquipe();
            this.strEqc = new TableEquipeCollabo();

            this.strCvr = new TableCollaborateurVerrou();
        }
    }
}
