/*
 * Declares dtgGrid, the grid that is created and placed when the form loads.
 */
using System.Windows.Forms;
using BillingDAO.Libraries;


namespace BillingDAO.Forms
{
    public partial class FrmGridGener01 : Form
    {
        private CustomDataGridView dtgGrid;
    }
}
