using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using Xunit;

namespace Tests.Billing
{
    public class PassWordTests
    {
        // The daily password dialog (CoalaIni02.TesterSaisirMotDePasseSysteme, as the forms call
        // it): a wrong password is refused with a message and the dialog stays; cancelling it
        // answers false.
        [Fact]
        public void DailyPasswordDialogRefusesAWrongPasswordThenCancel()
        {
            string site = Path.Combine(Path.GetTempPath(), "PassWord-" + Path.GetRandomFileName(), "site");
            var (a, c) = FormsHarness.OnSite(site);
            var seen = new List<string>();
            // windows other tests left open are not this dialog's message
            var before = Application.OpenForms.Cast<Form>().ToList();
            int step = 0;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
                Form dialog = forms.OfType<FrmPassWord01>().FirstOrDefault();
                Form message = forms.FirstOrDefault(f => !(f is FrmPassWord01) && !before.Contains(f));
                if (message != null)
                {
                    seen.Add(message.Text);
                    message.Close();
                    step = 2;
                }
                else if (dialog != null && step == 0)
                {
                    step = 1;
                    // The label has no designer name: the panel's only label.
                    seen.Add(dialog.Controls.Find("Panel3", true)[0].Controls.OfType<Label>().Single().Text);
                    dialog.Controls.Find("txtPassWord", true)[0].Text = "faux";
                    // After the tick returns: a timer does not tick again inside its own handler.
                    dialog.BeginInvoke(new MethodInvoker(((Button)dialog.Controls.Find("cmdValider", true)[0]).PerformClick));
                }
                else if (dialog != null && step == 2)
                {
                    step = 3;
                    ((Button)dialog.Controls.Find("cmdAnnuler", true)[0]).PerformClick();
                }
            };
            timer.Start();

            bool ok = c.CoalaIni02.TesterSaisirMotDePasseSysteme();
            timer.Stop();

            Assert.False(ok);
            Assert.Equal(3, step);
            Assert.StartsWith("Saisir le mot de passe du jour", seen[0]);
            Assert.Equal("Sage Gestion Cabinet Experts", seen[1]);
        }
    }
}
