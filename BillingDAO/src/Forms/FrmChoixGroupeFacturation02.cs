using System.Windows.Forms;
using BillingDAO.Libraries;

namespace BillingDAO.Forms
{
    /// <summary>
    /// The billing-group picker with an explanatory text above the list (gszLibelleExplicatifFrm),
    /// written from its caller VerrouFactures01.
    /// </summary>
    public class FrmChoixGroupeFacturation02 : FrmChoixGroupeFacturation01
    {
        public FrmChoixGroupeFacturation02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
            : base(myArgumentsDAO, myClassesDAO)
        {
            Label lblLibelleExplicatif = new Label { Dock = DockStyle.Top, Height = 60 };
            Controls.Add(lblLibelleExplicatif);
            Load += (s, e) => lblLibelleExplicatif.Text = gszLibelleExplicatifFrm;
        }

        public string gszLibelleExplicatifFrm;
    }
}
