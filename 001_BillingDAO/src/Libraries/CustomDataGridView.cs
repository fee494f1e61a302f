using System.Windows.Forms;

namespace BillingDAO.Libraries
{
    /// <summary>
    /// The grid the forms of the module place on their windows.
    /// </summary>
    public class CustomDataGridView : DataGridView
    {
    }
}
