/*
 * Describes one SQL Server connection target: user, database and server names, two flags and a
 * password object built in the constructor, so Initialize and Clone can use it at once.
 */
using CalneLia.BillingCore.ConstantsTypes;


using BillingDAO.Libraries;

namespace BillingDAO.ConstantsTypes
{
    public class StruSqlSvr
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public StruPwd StruPwd { get; set; }
        public string vszUserIdSvrFrm { get; set; }
        public string vszBaseSvrFrm { get; set; }
        public string vszServeurSvrFrm { get; set; }
        
        public bool bUseSqlSvrADOFrm { get; set; }

        public bool bServeurSqlEstPortableFrm { get; set; }

        public StruSqlSvr(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            StruPwd = new StruPwd();
        }

        public void Initialize()
        {
            StruPwd.Initialize();
        }

        // =================================================================================================
        // Ajouté le 26/07/2013
        public StruSqlSvr Clone()
        {
            // The shallow copy shares the two DAO references with the original; only the password
            // object is given its own clone.
            StruSqlSvr CloneSql = (StruSqlSvr)MemberwiseClone();
            CloneSql.StruPwd = StruPwd.Clone();
            return CloneSql;
        }
    }
}
