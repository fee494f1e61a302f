using System.Windows.Forms;


namespace BillingDAO.Forms
{
    public partial class FrmGridGener01 : Form
    {
    }
}
