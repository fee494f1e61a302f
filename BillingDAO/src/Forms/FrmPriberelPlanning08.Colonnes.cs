using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelPlanning08 : Form
    {
        /// <summary>
        /// Column numbers of the activities grid (Bua), as GestionBudgets02.CreeColonnesTableauGeneriqueForAffecterTempsPriberel01
        /// adds them: 10 is the "Action" button that assigns the times to the planning.
        /// </summary>
        private enum EnumColonnesStruPlannCollabPriberelBua
        {
            clCPriberelBuaPlanning = 10
        }

        /// <summary>
        /// Column numbers of the planned tasks grid (Tac), as GestionBudgets03.CreeColonnesTableauGeneriqueForAffectTpsPriberel02
        /// adds them: 0 the planning date, 5 the assigned hours, 10 "Fait", 11 "Saisie temps",
        /// 12 "Commentaire", 13 "Annuler la planification", 14 "Reporter".
        /// </summary>
        private enum EnumColonnesStruPlannCollabPriberelTac
        {
            clCPriberelTacDateP0001 = 0,
            clCPriberelTacDossH0009 = 5,
            clCPriberelTacFait = 10,
            clCPriberelTacSaisie = 11,
            clCPriberelTacComment = 12,
            clCPriberelTacSupprimer = 13,
            clCPriberelTacReport = 14
        }
    }
}
