/*
 * Pairs a Windows Forms TabPage with a bSupprime flag that starts false.
 */
using System.Windows.Forms;

namespace BillingDAO.Libraries
{
    public class ClsTabControl
    {
        public TabPage tabPage;
        public bool bSupprime;

        public ClsTabControl()
        {
            // A bool field already defaults to false, so this only makes it explicit.
            this.bSupprime = false;
        }
    }
}
