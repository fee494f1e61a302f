/*
 * Holds which node of a team and collaborator planning tree is current, as three flags for the
 * node kind plus collaborator, team and team-membership records. The constructor only stores the
 * DAO helpers. Initialize must run before bTestIfNodeDifferent, because it creates the record
 * objects that the comparison reads; without it, strEqu and strCol stay null.
 */
namespace BillingDAO.ConstantsTypes
{
    using BillingDAO.Libraries;
    using BillingDAO.Tables;

    /// <summary>
    /// Description résumée de StruGestionPlannMultiColl.
    /// </summary>
    public class StruGestionPlannMultiColl
    {
        #region Membres

            public bool bNoeudPrincip;
            public bool bEstEquipe;
            public bool bEstCollab;

            public TableCollaborateurs strCol;
            public TableEquipe strEqu;
            public TableEquipeCollabo strEqc;

        #endregion

        #region Factory

        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// ClassesDAO supplies the CopyLibrary that bTestIfNodeDifferent uses for its record-number
        /// comparisons.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }

        public StruGestionPlannMultiColl(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        #endregion

        /// <summary>
        /// Returns true when any of five values differ: the team record number, the collaborator
        /// record number, or one of the three kind flags; strEqc is not compared. Both sides of
        /// each record number go through the same lNullZero call before comparing. Example: team 4
        /// and collaborator 12 on both, but bEstEquipe true on one and false on the other, gives
        /// true.
        /// </summary>
        public bool bTestIfNodeDifferent(ref StruGestionPlannMultiColl strGestionPlannMultiCollArg)
        {
            if (this.ClassesDAO.CopyLibrary.lNullZero(strGestionPlannMultiCollArg.strEqu.vlEquNoEnreg) != this.ClassesDAO.CopyLibrary.lNullZero(this.strEqu.vlEquNoEnreg) ||
                this.ClassesDAO.CopyLibrary.lNullZero(strGestionPlannMultiCollArg.strCol.vlColNoEnreg) != this.ClassesDAO.CopyLibrary.lNullZero(this.strCol.vlColNoEnreg) ||
                strGestionPlannMultiCollArg.bNoeudPrincip != this.bNoeudPrincip ||
                strGestionPlannMultiCollArg.bEstEquipe != this.bEstEquipe ||
                strGestionPlannMultiCollArg.bEstCollab != this.bEstCollab)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void Initialize()
        {
            this.strCol = new TableCollaborateurs();
            this.strEqu = new TableEquipe();
            this.strEqc = new TableEquipeCollabo();

            this.bNoeudPrincip = false;
            this.bEstEquipe = false;
            this.bEstCollab = false;
        }
    }
}
