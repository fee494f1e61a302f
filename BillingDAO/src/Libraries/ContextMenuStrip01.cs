/*
 * Appends a ToolStripSeparator either to a context menu's top-level items or to a menu item's
 * dropdown. Each separator is given a freshly generated name from szCreateGUID so that names do
 * not repeat.
 */
using System.Windows.Forms;

namespace BillingDAO.Libraries
{
    public class ContextMenuStrip01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public ContextMenuStrip01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Ex : referent sur GL et MACRO
        /// </summary>
        public void AddToolStripSeparatorOnContextMenuStrip(ref ContextMenuStrip toolStripMenuItemArg)
        {
            ToolStripSeparator toolStripSeparatorNew = new ToolStripSeparator();
            // A new name is created on every call, so adding several separators does not give
            // duplicate item names.
            toolStripSeparatorNew.Name = ClassesDAO.CopyLibrary.szCreateGUID();
            toolStripMenuItemArg.Items.Add(toolStripSeparatorNew);
        }

        /// <summary>
        /// Ex : référent sur GL pour MACRO
        /// </summary>
        public void AddToolStripSeparatorOnToolStripMenuItem(ref ToolStripMenuItem toolStripMenuItemArg)
        {
            ToolStripSeparator toolStripSeparatorNew = new ToolStripSeparator();
            toolStripSeparatorNew.Name = ClassesDAO.CopyLibrary.szCreateGUID();
            // Adding to DropDownItems places the separator inside the item's submenu, not beside
            // the item itself.
            toolStripMenuItemArg.DropDownItems.Add(toolStripSeparatorNew);
        }
    }
}
