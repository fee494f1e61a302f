using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelAlertes01 : Form
    {
        /// <summary>
        /// Column numbers of the alerts grid, as GestionBudgets05.CreeColonnesTableauGeneriqueForGridAlertesPriberel
        /// adds its columns: 6 the "Fait" check box (the only editable data column, whose change
        /// bModifCurrentLineForGenerAlertesPriberelPossibleFait checks), 7 the "Saisie temps"
        /// button, 8 the comment button, 9 the information button.
        /// </summary>
        private static class GenerEnums
        {
            public const int gcIndGridColAnpDateDeCeSaisieTemp = 6;
            public const int gcIndGridColAnpSaisieTps = 7;
            public const int gcIndGridColAnpCommentaire = 8;
            public const int gcIndGridColAnpInformation = 9;
        }
    }
}
