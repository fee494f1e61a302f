using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BillingDAO.Libraries;
using Xunit;

namespace Tests.Billing
{
    /// <summary>One window seen open: its type, title and the names of all its controls.</summary>
    internal sealed class SeenForm
    {
        public string Type;
        public string Text;
        public HashSet<string> Controls = new HashSet<string>();
    }

    /// <summary>
    /// Starts the billing module through CopieTableSqlSvr's start (no SQL Server on 127.0.0.1), runs a
    /// caller and records then closes, topmost first, every window that opens meanwhile (the start's
    /// error box of a window's failed Load among them: closed, the window goes on).
    /// </summary>
    internal static class FormsHarness
    {
        /// <summary>
        /// The SQL server setting: a port of this machine that closes each connection at once, as a
        /// machine with no SQL Server refuses it (Mono's client otherwise retries a refused port until
        /// its 15 s timeout).
        /// </summary>
        public static readonly string SqlServer = "127.0.0.1," + RefusingPort();

        private static int RefusingPort()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            new System.Threading.Thread(() => { while (true) listener.AcceptTcpClient().Close(); }) { IsBackground = true }.Start();
            return ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        }

        public static ArgumentsDAO Start(string action, out ClassesDAO classes, string moreXml = "")
        {
            string root = Path.Combine(Path.GetTempPath(), "bf-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "temp"));
            string arg = Path.Combine(root, "arg.xml");
            File.WriteAllText(arg, "<?xml version=\"1.0\" encoding=\"utf-8\"?><VALBEDOR><VERSION>1</VERSION>"
                + "<szTypeActionFrm>" + action + "</szTypeActionFrm><szServerNameSqlSvr>" + SqlServer + "</szServerNameSqlSvr>"
                + "<szDatabaseNameSqlSvr>GI</szDatabaseNameSqlSvr><szUserIdSqlSvr>sa</szUserIdSqlSvr><szPasswordSqlSvr></szPasswordSqlSvr>"
                + moreXml + "<szPathCoalaRacine>" + root + "</szPathCoalaRacine><szPathCoalaTemp>" + Path.Combine(root, "temp") + "</szPathCoalaTemp></VALBEDOR>");
            ArgumentsDAO arguments = CopieTableSqlSvr.Program.Demarrer("/PATH_FILE_NAME_ARG_XML:" + arg, out classes);
            if (arguments == null)
                throw new InvalidOperationException("arguments not loaded");
            return arguments;
        }

        /// <summary>The module's classes built as its start builds them, on that site folder (no argument file).</summary>
        public static (ArgumentsDAO a, ClassesDAO c) OnSite(string site)
        {
            Directory.CreateDirectory(site);
            ArgumentsDAO arguments = new ArgumentsDAO();
            ClassesDAO classes = new ClassesDAO(arguments);
            arguments.SetClassesDAO(classes);
            classes.LoadClassesDAO();
            arguments.DatasCopyFilesOdbcVALBEDOR.PathCoalaRacine = site;
            return (arguments, classes);
        }

        public static List<SeenForm> Run(Action caller)
        {
            List<SeenForm> seen = new List<SeenForm>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> recorded = new HashSet<Form>();
            Dictionary<Form, int> asked = new Dictionary<Form, int>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => !before.Contains(f) && !f.IsDisposed);
                if (top == null) return;
                if (recorded.Add(top))
                {
                    SeenForm one = new SeenForm { Type = top.GetType().Name, Text = top.Text };
                    Collect(top, one.Controls);
                    seen.Add(one);
                }
                // Closed from the message loop, not inside Tick, so that the timer still ticks for
                // dialogs the window's closing handlers show. A modal
                // window ends its loop on a dialog result without validating its active control.
                int ticks;
                asked.TryGetValue(top, out ticks);
                asked[top] = ticks + 1;
                if (ticks == 0)
                    top.BeginInvoke((MethodInvoker)(() => { if (top.Modal) top.DialogResult = DialogResult.Cancel; else top.Close(); }));
                else if (ticks == 40)
                    top.BeginInvoke((MethodInvoker)(() => top.Dispose())); // its closing handlers failed: dropped
            };
            timer.Start();
            try
            {
                caller();
                // Windows shown without waiting (Show) are closed on the next ticks.
                DateTime end = DateTime.Now.AddSeconds(2);
                while (DateTime.Now < end && Application.OpenForms.Cast<Form>().Any(f => !before.Contains(f) && f.Visible))
                    Application.DoEvents();
            }
            finally
            {
                timer.Dispose();
                // A window whose closing failed (e.g. FrmDatasHistoEntCol01 validating its unloaded fields) is
                // dropped, so that no later test's focus change validates it and raises the module's error box.
                foreach (Form left in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).ToList())
                    left.Dispose();
            }
            return seen;
        }

        /// <summary>
        /// Starts the module, runs the caller and checks that the window formType opened with the
        /// named control and a title starting with text; returns what was seen of it.
        /// </summary>
        public static SeenForm Opens(string formType, string control, string text, Action<ArgumentsDAO, ClassesDAO> caller, string action = "FORMS", string moreXml = "")
        {
            ClassesDAO classes;
            ArgumentsDAO arguments = Start(action, out classes, "<bDroitsEtatsAccessFrm>1</bDroitsEtatsAccessFrm>" + moreXml);
            List<SeenForm> seen = Run(() => caller(arguments, classes));
            SeenForm form = seen.LastOrDefault(s => s.Type == formType);
            Assert.True(form != null, formType + " did not open; seen: " + string.Join(", ", seen.Select(s => s.Type)));
            Assert.StartsWith(text, form.Text);
            if (control != null) Assert.Contains(control, form.Controls);
            return form;
        }

        private static void Collect(Control parent, HashSet<string> names)
        {
            foreach (Control c in parent.Controls)
            {
                if (!string.IsNullOrEmpty(c.Name)) names.Add(c.Name);
                Collect(c, names);
            }
        }
    }
}
