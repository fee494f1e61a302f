/*
 * Checks that opening the billing base against a port where no server answers returns false and
 * leaves the connection flag false.
 */
using System.IO;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using Xunit;

namespace Tests.Billing
{
    public class LibraryBddTests
    {
        [Fact]
        public void OpeningTheBillingBaseWithNoServerAnsweringFailsWithoutDialog()
        {
            string site = Path.Combine(Path.GetTempPath(), "LibraryBdd-" + Path.GetRandomFileName(), "site");
            var (a, c) = FormsHarness.OnSite(site);
            StruArg arg = a.strArg;
            // No SQL server on this machine: a closed local port.
            arg.strTbaSql.strSqlSvr.vszServeurSvrFrm = "127.0.0.1,1";
            arg.strTbaSql.strSqlSvr.vszBaseSvrFrm = "GI";

            // With both exception options set to No, the failure is expected as a false return,
            // not as a dialog.
            Assert.False(c.LibraryBdd.OuvrirBaseSqlServerADO(arg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No));
            Assert.False(arg.strTbaSql.bOpenCnnSqlServer01);
        }
    }
}
