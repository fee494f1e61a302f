namespace BillingDAO.Libraries
{
    /// <summary>
    /// The SHELL and SHELL_MP100 jobs: run the command of the argument file (strArgTrait.vszShellFrm).
    /// </summary>
    public class ShellDAO
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public ShellDAO(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        public void LanceOrdreShell()
        {
            ClassesDAO.CopyLibraries.ShellProcessus(ArgumentsDAO.strArg.strArgTrait.vszShellFrm, "", false);
        }

        /// <summary>
        /// The MP100 exchange reads the files the command writes, so the job waits for it to end.
        /// </summary>
        public void LanceOrdreShellMP100()
        {
            ClassesDAO.CopyLibraries.ShellProcessus(ArgumentsDAO.strArg.strArgTrait.vszShellFrm, "", true);
        }
    }
}
