using System;
using System.Windows.Forms;
using BillingDAO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;

namespace CopieTableSqlSvr
{
    /// <summary>
    /// Starts the billing module as its host does: the arguments and the helpers, the argument XML
    /// named on the command line, then the job of the action code that file holds.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ArgumentsDAO argumentsDAO = new ArgumentsDAO();
            ClassesDAO classesDAO = new ClassesDAO(argumentsDAO);
            argumentsDAO.SetClassesDAO(classesDAO);
            classesDAO.LoadClassesDAO();

            if (!argumentsDAO.bChargerStruArguments(string.Join(" ", args), EnumReadFileCopieTableSqlSvrTxt.No))
            {
                return 1;
            }

            argumentsDAO.PostInitialize();
            new TypeActionDAO(argumentsDAO, classesDAO).SwitchMain();
            return argumentsDAO.lRetVal;
        }
    }
}
