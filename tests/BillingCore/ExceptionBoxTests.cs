/*
 * Drives the CopyLibraries error dialog end to end. A WinForms timer finds the open ExceptionBox,
 * copies its text and presses continue, while the blocking call that opened it waits. Afterwards
 * the test checks the shown text and the erreurs.log written under PathLocalBases.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.FileCopier;
using Xunit;

namespace Tests.BillingCore
{
    public class ExceptionBoxTests
    {
        [Fact]
        public void TheErrorDialogOpensAndTheErrorIsLogged()
        {
            string bases = Path.Combine(Path.GetTempPath(), "ExceptionBox-" + Path.GetRandomFileName());
            Directory.CreateDirectory(bases);
            // These are the settings under which the test expects the dialog to appear and the log
            // to be written.
            DatasCopyFilesOdbcVALBEDOR datas = new DatasCopyFilesOdbcVALBEDOR
            {
                PathLocalBases = bases, UserIDCoala = "USR", DatasLoaded = true,
                NoMsgBoxOnErrorFrm = false, TraitementFromPlanificateurFrm = false
            };
            string shown = null;
            // The timer ticks on the message loop the dialog runs, so it can act while the call
            // below has not returned; it checks every 200 ms.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is ExceptionBox)
                    {
                        // Stopped first so that no later tick looks for the dialog again.
                        timer.Stop();
                        shown = form.Controls["ExceptionTextBox"].Text;
                        ((Button)form.Controls["continueButton"]).PerformClick();
                        return;
                    }
                }
            };
            timer.Start();

            // Returns only after the continue button closes the dialog; LocalBaseErreursLog sends
            // the entry to erreurs.log in PathLocalBases.
            new CopyLibraries(datas).AfficherDialogBoxErrorWithException(new InvalidOperationException("boom"), "szLitInit", "Coala.Ini",
                EnumWithArgLineCmde.No, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            timer.Dispose();

            Assert.Contains("boom", shown);
            Assert.Contains("Coala.Ini", shown);
            Assert.Contains("boom", File.ReadAllText(Path.Combine(bases, "erreurs.log")));
        }
    }
}
