using System.Windows.Forms;
using System.Drawing;

namespace BillingDAO.Forms
{
    public partial class FrmSaisieTemps01 : Form
    {
		public FrmSaisieTemps01(
			BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO,
			BillingDAO.Libraries.ClassesDAO myClassesDAO
			)
		{
			ArgumentsDAO = myArgumentsDAO;
			ClassesDAO = myClassesDAO;
			RenvQrySelectCtrl01 = new BillingDAO.LibrariesBdd.RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
			InitializeComponent();
			Icon = BillingDAO.EnumResources.copieTableSqlSvr;
        }

		private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }
		private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }
		private BillingDAO.LibrariesBdd.RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }

		private delegate void AddNewRowAfterRowEnterSaisieFDDelegate();
		private delegate void AddNewRowAfterRowEnterSaisieTempsDelegate();
    }
}
