using System.Collections.Generic;
using System.Windows.Forms;

namespace BillingDAO.Libraries
{
    /// <summary>
    /// The grid the forms of the module place on their windows.
    /// </summary>
    public class CustomDataGridView : DataGridView
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// One flag a row: a flagged row gets the red bottom line that DataGridView01.dtgDataGridView_CellPainting draws.
        /// </summary>
        public List<bool> tabForBottomBorderColorOnCell { get; private set; } = new List<bool>();

        public CustomDataGridView(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public void RazTabForBottomBorderColorOnCell()
        {
            tabForBottomBorderColorOnCell.Clear();
        }

        public void SetNewElementOnTabForBottomBorderColorOnCell(int lIndiceLigneArg, bool bValeurArg)
        {
            while (tabForBottomBorderColorOnCell.Count <= lIndiceLigneArg)
                tabForBottomBorderColorOnCell.Add(false);
            tabForBottomBorderColorOnCell[lIndiceLigneArg] = bValeurArg;
        }
    }
}
