using System.Windows.Forms;
using System.Drawing;

namespace BillingDAO.Forms
{
    public partial class FrmSaisieTemps01 : Form
    {
		private delegate void AddNewRowAfterRowEnterSaisieFDDelegate();
		private delegate void AddNewRowAfterRowEnterSaisieTempsDelegate();
    }
}
