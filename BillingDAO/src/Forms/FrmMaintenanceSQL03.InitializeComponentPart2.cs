using System.Windows.Forms;

namespace BillingDAO.Forms
{
    public partial class FrmMaintenanceSQL03 : Form
    {
        /// <summary>
        /// The second part of the designer's layout, which InitializeComponent calls, is not in
        /// the first commit: the controls it set keep what the other parts give them.
        /// </summary>
        private void InitializeComponentPart2()
        {
        }
    }
}
