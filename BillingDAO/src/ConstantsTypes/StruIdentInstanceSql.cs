/*
 * Identifies a SQL Server instance through three strings and a StruPwd member. Unlike the strings,
 * StruPwdSql is created in the constructor. Initialize can therefore be called repeatedly on the
 * same object: each call reinitialises it and sets the three strings to empty, so none of them is
 * null afterwards.
 */
using BillingDAO.Libraries;
using CalneLia.BillingCore.ConstantsTypes;

namespace BillingDAO.ConstantsTypes
{
    public class StruIdentInstanceSql
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        public StruPwd StruPwdSql { get; set; }
        public string szNamePCSqlServer;
        public string szInstanceNameSqlServer;
        public string szServerInstanceNameSqlServer;

        public StruIdentInstanceSql(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            StruPwdSql = new StruPwd();
        }

        public void Initialize()
        {
            StruPwdSql.Initialize();
            szNamePCSqlServer = "";
            szInstanceNameSqlServer = "";
            szServerInstanceNameSqlServer = "";
        }
    }
}
