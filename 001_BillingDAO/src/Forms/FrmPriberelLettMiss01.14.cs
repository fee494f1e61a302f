using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmPriberelLettMiss01 : Form
    {
        /// <summary>
        /// Parameterless void signature; private, so only usable inside this form.
        /// </summary>
        private delegate void AfterClickOnColDossLettMissRegChkPourcentageNew();
    }
}
