/*
 * Checks the terms-of-use flow on a fresh site, where a CGU.flag file holding a state decides
 * whether the terms window is asked for. A lock guards the flag while the window is open, and
 * accepting or refusing rewrites the flag. Each test asks for the window, takes the lock, then
 * accepts or refuses, in that order.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.MireVan.Business;
using CalneLia.MireVan.Forms;
using CalneLia.MireVan.Forms.Business;
using Xunit;

namespace Tests.MireVan
{
    [Collection("WinForms")]
    public class CguTests
    {
        /// <summary>
        /// Writes the given state into CGU.flag, or leaves the file absent when flag is null, and
        /// returns the manager with the site folder and the log path for the assertions.
        /// </summary>
        private static (CGUManager manager, string site, string log) Manager(string flag)
        {
            var site = SiteFixture.Create();
            if (flag != null) File.WriteAllText(Path.Combine(site, "CGU.flag"), flag);
            var log = Path.Combine(site, "local", "logs", "CGU.log");
            var logger = new Logger();
            logger.Initialize(log);
            return (new CGUManager(logger, "ADMIN"), site, log);
        }

        [Fact]
        public void AcceptingTheTermsRecordsItAndReleasesTheLock()
        {
            var (manager, site, log) = Manager("WAITING");
            Assert.True(manager.LaunchCGUWindow());
            Assert.True(manager.LockCGUFile());
            // The second LockCGUFile returns false because the first one still holds the lock.
            Assert.False(manager.LockCGUFile());

            var form = new CGUForm();
            var presenter = new CGUFormPresenter(form, manager);
            presenter.SetWindowName("Validation des CGU");
            // ShowDialog blocks, so the click on btnAccepted comes from a timer that ticks inside
            // the dialog's message loop. Stopping the timer first keeps it from clicking a second
            // time.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => { timer.Stop(); ((Button)form.Controls.Find("btnAccepted", true).Single()).PerformClick(); };
            timer.Start();
            presenter.ShowDialog();

            Assert.Equal("ACCEPTED", File.ReadAllText(Path.Combine(site, "CGU.flag")));
            Assert.False(File.Exists(Path.Combine(site, "CGU.flag.lock")));
            Assert.Contains("CGU ACCEPTEES", File.ReadAllText(log));
            // Once the flag reads ACCEPTED, the window is not asked for again.
            Assert.False(manager.LaunchCGUWindow());
        }

        [Fact]
        public void TheTermsAreAskedOnlyWhileTheFlagIsWaiting()
        {
            // Neither a missing flag file nor a REFUSED flag asks for the window.
            Assert.False(Manager(null).manager.LaunchCGUWindow());
            Assert.False(Manager("REFUSED").manager.LaunchCGUWindow());
            var (manager, site, _) = Manager("WAITING");
            manager.LockCGUFile();
            manager.CGURefused();
            Assert.Equal("REFUSED", File.ReadAllText(Path.Combine(site, "CGU.flag")));
            // Taking the lock again succeeds, so CGURefused released the lock it held.
            Assert.True(manager.LockCGUFile());
        }
    }
}
