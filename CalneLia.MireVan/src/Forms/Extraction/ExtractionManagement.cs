/*
 * Moves company dossiers onto a portable copy and brings them back. InitializeItem and its helpers
 * set each application's state from files, locks and the portable adapter: permanent data,
 * accounting, fixed assets, two payrolls, budget, advice and revision. The click handlers keep the
 * check boxes and CompanyManagement consistent through a DataRow mapper. ExtractionRun or
 * ReintegrationRun resets the shared error counter and treated flag, builds fresh workers and a
 * timer, and starts a worker that loops over the form's displayed entities. The worker reports
 * state codes as progress, and UI-thread handlers log messages, count errors and show the final
 * summary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using LanvaFen.Tools;
using CalneLia.Core.Log;
using CalneLia.MireVan.Legacy.PortableMode;
using CalneLia.MireVan.Mappers;
using CalneLia.MireVan.Models;
using CalneLia.MireVan.Resources;
using CalneLia.MireVan.Services.Models.Archiving;
using CalneLia.MireVan.Services.Models.Extraction;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.MireVan.Forms.Extraction
{
    /// <summary>
    /// Classe extraction/réintégration des données depuis portable
    /// </summary>
    public class ExtractionManagement
    {
        /// <summary>
        /// ExtractLib
        /// </summary>
        public ExtractionLibrary ExtractLib { get; set; }

        /// <summary>
        /// ExtractRev
        /// </summary>
        public ExtractionRevision ExtractRev { get; set; }
        
        /// <summary>
        /// Formulaire d'origine de l'extraction/réintégration
        /// </summary>
        private CompaniesExtractionForm FormOrigin { get; set; }
        
        /// <summary>
        /// Gestion du thread d'extraction - Timer
        /// </summary>
        private Timer ProgressTimer { get; set; }
        
        /// <summary>
        /// Gestion du thread d'extraction - Backgroundworker1
        /// </summary>
        public BackgroundWorker BackgroundWorker1 { get; set; }
        
        /// <summary>
        /// Gestion du thread de réintégration - Backgroundworker2
        /// </summary>
        public BackgroundWorker BackgroundWorker2 { get; set; }
        
        /// <summary>
        /// NbErrorsExtractionReintegration
        /// </summary>
        private int NbErrorsExtractionReintegration { get; set; }
                
        /// <summary>
        /// CompaniesTreatedExtractionReintegration
        /// </summary>
        private bool CompaniesTreatedExtractionReintegration { get; set; }
        
        /// <summary>
        /// Mapper
        /// </summary>
        private CompanyExtractionDataTableMapper Mapper { get; }
        
        /// <summary>
        /// ArchivLibra
        /// </summary>
        private ArchivLibrary ArchivLibra { get; set; }
        
        /// <summary>
        /// Logger
        /// </summary>
        public ILogger Logger { get; }

        /// <summary>
        /// Standard constructor
        /// </summary>
        public ExtractionManagement(ILogger logger, CompaniesExtractionForm formOrigin, ArchivLibrary archivLibra)
        {
            Logger = logger;
            // ExtractLib is built with the form's TypeOperation, so this library instance is tied
            // to one kind of operation. ExtractRev receives both the form and this manager.
            ExtractLib = new ExtractionLibrary(logger, formOrigin.TypeOperation);
            ExtractRev = new ExtractionRevision(logger, formOrigin, this);
            // Mapper and GetDataRowFromCodeCompany both go through the same ArchivLibrary, so row
            // reading and row writing share its field access.
            Mapper = new CompanyExtractionDataTableMapper(archivLibra);
            ArchivLibra = archivLibra;
            FormOrigin = formOrigin;
        }

        /// <summary>
        /// Constructeur surchargé
        /// </summary>
        public ExtractionManagement(ILogger logger, CompaniesTypeExtraction typeOperation, ArchivLibrary archivLibra)
        {
            // This constructor leaves FormOrigin and ExtractRev unassigned. The run methods assign
            // FormOrigin themselves, but anything that reaches ExtractRev (InitializeItem, the
            // click handlers, the revision part of reintegration and its messages) needs the first
            // constructor.
            Logger = logger;
            ExtractLib = new ExtractionLibrary(logger, typeOperation);
            Mapper = new CompanyExtractionDataTableMapper(archivLibra);
            ArchivLibra = archivLibra;
        }

        /// <summary>
        /// TraiterDossierEntierExtraitPourReintegration
        /// </summary>
        private void TraiterDossierEntierExtraitPourReintegration(CompanyExtraction dos, Dossier dc)
        {
            // Used only when the whole dossier is already held by the local user for
            // reintegration. States come from the local folder layout rather than from cluster
            // files or the adapter: an application that has its folder or file under the local
            // dossiers root counts as extracted, and any other is marked inexistant.
            var directoryUserDym = ConfigurerCoala.configurerCoalaClass._RepertoireDossiersLocal();
           
            // Permanent data is tested as a directory. The other applications are tested as a file
            // inside a folder of the same name. For dossier code "D01" accounting is looked for at
            // "<root>\D01\compta\compta".
            if (Directory.Exists(Path.Combine(directoryUserDym, ((ObjetGOO) dc).Code, "dp")))
            {
                ExtractLib.SetApplicationExtracted(dos.CompanyDatasPermanent);
            }
            else
            {
                ExtractLib.SetApplicationInexistant(dos.CompanyDatasPermanent, true);
            }

            if (File.Exists(Path.Combine(directoryUserDym, ((ObjetGOO) dc).Code + @"\compta" + @"\compta")))
            {
                ExtractLib.SetApplicationExtracted(dos.Accounting);
            }
            else
            {
                ExtractLib.SetApplicationInexistant(dos.Accounting, true);
            }

            // Fixed assets count as extracted if either the immos file or the espace file is
            // present.
            if (File.Exists(Path.Combine(directoryUserDym, ((ObjetGOO) dc).Code + @"\immos" + @"\immos")) || File.Exists(Path.Combine(directoryUserDym, ((ObjetGOO) dc).Code + @"\immos" + @"\espace")))
            {
                ExtractLib.SetApplicationExtracted(dos.Immobilizations);
            }
            else
            {
                ExtractLib.SetApplicationInexistant(dos.Immobilizations, true);
            }

            // The outer test passes if either payroll file exists. The inner tests then decide
            // each payroll on its own, so Payroll can be extracted while Payroll2 is marked
            // inexistant, or the other way round.
            if (File.Exists(Path.Combine(directoryUserDym, ((ObjetGOO) dc).Code + @"\paye" + @"\paye")) || File.Exists(Path.Combine(directoryUserDym, ((ObjetGOO) dc).Code + @"\paye2" + @"\paye")))
            {
                if (File.Exists(Path.Combine(directoryUserDym,  ((ObjetGOO) dc).Code + @"\paye" + @"\paye")))
                {
                    ExtractLib.SetApplicationExtracted(dos.Payroll);
                }
                else
                {
                    ExtractLib.SetApplicationInexistant(dos.Payroll, true);
                }


                if (File.Exists(Path.Combine(directoryUserDym, ((ObjetGOO) dc).Code + @"\paye2" + @"\paye")))
                {
                    ExtractLib.SetApplicationExtracted(dos.Payroll2);
                }
                else
                {
                    ExtractLib.SetApplicationInexistant(dos.Payroll2, true);
                }
            }
            else
            {
                ExtractLib.SetApplicationInexistant(dos.Payroll, true);
                ExtractLib.SetApplicationInexistant(dos.Payroll2, true);
            }

            if (File.Exists(Path.Combine(directoryUserDym, ((ObjetGOO) dc).Code + @"\budget" + @"\budget")))
            {
                ExtractLib.SetApplicationExtracted(dos.TimeBudget);
            }
            else
            {
                ExtractLib.SetApplicationInexistant(dos.TimeBudget, true);
            }

            if (File.Exists(Path.Combine(directoryUserDym, ((ObjetGOO) dc).Code + @"\conseil" + @"\conseil")))
            {
                ExtractLib.SetApplicationExtracted(dos.Advice);
            }
            else
            {
                ExtractLib.SetApplicationInexistant(dos.Advice, true);
            }

            // Revision is a folder. When it exists, its state is left to
            // ExtractRev.GetPathForLastRevision instead of being set to extracted here.
            if (Directory.Exists(Path.Combine(directoryUserDym, ((ObjetGOO) dc).Code + @"\revision")))
            {
                ExtractRev.GetPathForLastRevision(dos);
            }
            else
            {
                ExtractLib.SetApplicationInexistant(dos.Revision, true);
            }
        }

        /// <summary>
        /// TraiterDossierPourExtractionReintegrationAppliDatasPermanent
        /// </summary>
        private void TraiterDossierPourExtractionReintegrationAppliDatasPermanent(CompanyExtraction dos, Dossier dc)
        {
            // Permanent data is handled only if the cluster file exists. If the adapter reports
            // the dp folder as extracted, the state is extracted. Otherwise
            // SetApplicationLockedOrExtractedOrLibre decides from that cluster file.
            var nameFileClusterDp = dc.DossierPermanent.ClusterName();
            if (File.Exists(nameFileClusterDp))
            {
                if (AdaptateurPortableNG.LAdaptateur.FichierEstExtrait(Path.Combine(dc.Repertoire, @"dp")))
                {
                    ExtractLib.SetApplicationExtracted(dos.CompanyDatasPermanent);
                }
                else
                {
                    ExtractLib.SetApplicationLockedOrExtractedOrLibre(dos.CompanyDatasPermanent, nameFileClusterDp);
                }
            }
            else
            {
                ExtractLib.SetApplicationInexistant(dos.CompanyDatasPermanent, true);
            }
        }

        /// <summary>
        /// TraiterDossierPourExtractionReintegrationAppliComptaImmos
        /// </summary>
        private void TraiterDossierPourExtractionReintegrationAppliComptaImmos(CompanyExtraction dos, Dossier dc)
        {
            string nameFileClusterCompta;

            // A non-zero presence count means the dossier has accounting. The adapter is asked
            // about the folder first, and the cluster file is only inspected when the folder is
            // not reported as extracted.
            if (dc.GetComptabilitePresente() != 0)
            {
                if (AdaptateurPortableNG.LAdaptateur.FichierEstExtrait(Path.Combine(dc.Repertoire, @"compta")))
                {
                    ExtractLib.SetApplicationExtracted(dos.Accounting);
                }
                else
                {
                    nameFileClusterCompta = dc.Comptabilite.ClusterName();
                    ExtractLib.SetApplicationLockedOrExtractedOrLibre(dos.Accounting, nameFileClusterCompta);
                }
            }
            else
            {
                ExtractLib.SetApplicationInexistant(dos.Accounting, true);
            }

            // Fixed assets exist when either the immobilisations count or the espace count is
            // non-zero. Both cases share the immos folder for the adapter test.
            if (dc.GetImmobilisationsPresentes() != 0 || dc.GetEspaceImmosPresent() != 0)
            {
                if (AdaptateurPortableNG.LAdaptateur.FichierEstExtrait(Path.Combine(dc.Repertoire, @"immos")))
                {
                    ExtractLib.SetApplicationExtracted(dos.Immobilizations);
                }
                else
                {
                    // When both counts are non-zero, the espace file wins because its assignment
                    // comes second. The blank-name guard skips the lock test if neither assignment
                    // ran.
                    var nameFileToTest = string.Empty;
                    if (dc.GetImmobilisationsPresentes() != 0)
                    {
                        nameFileToTest = Path.Combine(dc.Repertoire, @"immos", @"immos");
                    }
                    if (dc.GetEspaceImmosPresent() != 0)
                    {
                        nameFileToTest = Path.Combine(dc.Repertoire, @"immos", @"espace");
                    }
                    if (!string.IsNullOrWhiteSpace(nameFileToTest))
                    {
                        ExtractLib.SetApplicationLockedOrExtractedOrLibre(dos.Immobilizations, nameFileToTest);
                    }

                }
            }
            else
            {
                ExtractLib.SetApplicationInexistant(dos.Immobilizations, true);
            }

            // During extraction only, accounting and fixed assets are tied together. If one
            // exists, is not extracted and fails the extraction eligibility test while the other
            // is Libre, the Libre one is made Libre but non-extractible. For example, accounting
            // locked by someone else with fixed assets free leaves fixed assets non-extractible
            // too.
            if (FormOrigin.TypeOperation == CompaniesTypeExtraction.Extraction)
            {
                if (!dos.Accounting.IsApplicationCanBeExtracted(EnumValueApplication.Unchecked)
                    && dos.Accounting.IsApplicationExists()
                    && dos.Accounting.State != ApplicationState.Extracted
                    && dos.Immobilizations.State == ApplicationState.Libre)
                {
                    ExtractLib.SetApplicationLibreEtNonExtractible(dos.Immobilizations);
                }
                // The reverse check runs after the first, so it reads the accounting and fixed
                // asset states as the first check may have left them.
                if (!dos.Immobilizations.IsApplicationCanBeExtracted(EnumValueApplication.Unchecked)
                    && dos.Immobilizations.IsApplicationExists()
                    && dos.Immobilizations.State != ApplicationState.Extracted
                    && dos.Accounting.State == ApplicationState.Libre)
                {
                    ExtractLib.SetApplicationLibreEtNonExtractible(dos.Accounting);
                }
            }
        }

        /// <summary>
        /// TraiterDossierPourExtractionReintegrationAppliPaye
        /// </summary>
        private void TraiterDossierPourExtractionReintegrationAppliPaye(CompanyExtraction dos, Dossier dc)
        {
            // Payroll2 is handled before Payroll. The second argument of SetApplicationInexistant
            // is false when only one payroll is missing, and true when the dossier has neither.
            if (dc.GetPayePresente() != 0 || dc.GetPaye2Presente() != 0)
            {
                string nameFileClusterPaye;

                if (dc.GetPaye2Presente() != 0)
                {
                    // The path is built by string concatenation: the adapter is asked about
                    // "<dossier>\paye2", and the cluster file tested is "<dossier>\paye2\paye".
                    if (AdaptateurPortableNG.LAdaptateur.FichierEstExtrait(dc.Repertoire + "\\paye2"))
                    {
                        ExtractLib.SetApplicationExtracted(dos.Payroll2);
                    }
                    else
                    {
                        nameFileClusterPaye = dc.Repertoire + "\\paye2\\paye";
                        ExtractLib.SetApplicationLockedOrExtractedOrLibre(dos.Payroll2, nameFileClusterPaye);
                    }
                }
                else
                {
                    ExtractLib.SetApplicationInexistant(dos.Payroll2, false);
                }

                if (dc.GetPayePresente() != 0)
                {
                    if (AdaptateurPortableNG.LAdaptateur.FichierEstExtrait(dc.Repertoire + "\\paye"))
                    {
                        ExtractLib.SetApplicationExtracted(dos.Payroll);
                    }
                    else
                    {
                        nameFileClusterPaye = dc.Repertoire + "\\paye\\paye";
                        ExtractLib.SetApplicationLockedOrExtractedOrLibre(dos.Payroll, nameFileClusterPaye);
                    }
                }
                else
                {
                    ExtractLib.SetApplicationInexistant(dos.Payroll, false);
                }
            }
            else
            {
                ExtractLib.SetApplicationInexistant(dos.Payroll, true);
                ExtractLib.SetApplicationInexistant(dos.Payroll2, true);
            }
        }

        /// <summary>
        /// TraiterDossierPourExtractionReintegrationAppliBudgetConseil
        /// </summary>
        private void TraiterDossierPourExtractionReintegrationAppliBudgetConseil(CompanyExtraction dos, Dossier dc)
        {
            // Budget and advice follow the same pattern as accounting: presence count, then the
            // adapter's folder test, then the cluster file. The nameFileClusterBudget variable is
            // reused for the advice cluster.
            string nameFileClusterBudget;

            if (dc.GetBudgetsPresents() != 0)
            {
                if (AdaptateurPortableNG.LAdaptateur.FichierEstExtrait(dc.Repertoire + "\\budget"))
                {
                    ExtractLib.SetApplicationExtracted(dos.TimeBudget);
                }
                else
                {
                    nameFileClusterBudget = dc.Budget.ClusterName();
                    ExtractLib.SetApplicationLockedOrExtractedOrLibre(dos.TimeBudget, nameFileClusterBudget);
                }
            }
            else
            {
                ExtractLib.SetApplicationInexistant(dos.TimeBudget, true);
            }

            if (dc.GetConseilsPresents() != 0)
            {
                if (AdaptateurPortableNG.LAdaptateur.FichierEstExtrait(dc.Repertoire + "\\conseil"))
                {
                    ExtractLib.SetApplicationExtracted(dos.Advice);
                }
                else
                {
                    nameFileClusterBudget = dc.Conseil.ClusterName();
                    ExtractLib.SetApplicationLockedOrExtractedOrLibre(dos.Advice, nameFileClusterBudget);
                }
            }
            else
            {
                ExtractLib.SetApplicationInexistant(dos.Advice, true);
            }                        
        }

        /// <summary>
        /// GetStartToolTipText
        /// </summary>
        public string GetStartToolTipText(int columnIndex)
        {
            // Column 4 is the permanent data column and column 8 the payroll column. Each gets
            // "Application" joined by FormatStringWithCr to its quoted label, and any other column
            // index gets just "Application".
            string messageStart;
            string messageApplication = @"Application";
            switch (columnIndex)
            {
                case 4:
                    messageStart = ExtractLib.FormatStringWithCr(messageApplication, ExtractLib.EntourerStringApostrophes(@"dossier permanent"));
                    break;
                case 8:
                    messageStart = ExtractLib.FormatStringWithCr(messageApplication, ExtractLib.EntourerStringApostrophes(@"Production sociale"));
                    break;
                default:
                    messageStart = messageApplication;
                    break;
            }
            return messageStart;
        }

        /// <summary>
        /// GetDescriptionStateOfPayroll
        /// </summary>
        public string GetDescriptionStateOfPayroll(CompanyExtraction dos)
        {
            // Builds the payroll tooltip from the pair of payroll states. The checks are
            // independent ifs, so any that match append to the message. The owner shown depends on
            // which payroll holds the extraction or lock.
            var message = string.Empty;
            // cas 1 - aucune application de paye en place
            if (dos.IsApplicationPayrollInexistante())
            {
                message += ExtractLib.FormatStringWithCr(GetStartToolTipText(8), @"inexistante");
            }
            else
            {
                string payrollText;
                // cas 2 - application payroll extraite, payroll2 extraite
                // cas 3 - application payroll extraite, payroll2 libre
                if ((dos.Payroll.State == ApplicationState.Extracted && dos.Payroll2.State == ApplicationState.Extracted) ||
                    (dos.Payroll.State == ApplicationState.Broken   && dos.Payroll2.State == ApplicationState.Extracted))
                {
                    // Payroll2's owner is shown when Payroll2 is extracted and Payroll is either
                    // extracted or Broken.
                    payrollText = @"extraite par " + dos.Payroll2.Owner;
                    message += ExtractLib.FormatStringWithCr(GetStartToolTipText(8), payrollText);
                }

                // cas 4 - application payroll libre,payroll2 extraite
                if (dos.Payroll.State == ApplicationState.Extracted && dos.Payroll2.State == ApplicationState.Broken)
                {
                    // When Payroll is extracted and Payroll2 is Broken, a nested "Application :
                    // paye" block carries Payroll's owner under the column 8 heading.
                    payrollText = ExtractLib.FormatStringWithCr("Application :\npaye", @"extraite par " + dos.Payroll.Owner);
                    message += ExtractLib.FormatStringWithCr(GetStartToolTipText(8), payrollText);
                }

                // cas 5 - application payroll verrouille,payroll2 verrouille
                // cas 6 - application payroll verrouille,payroll2 libre
                if ((dos.Payroll.State == ApplicationState.Locked && dos.Payroll2.State == ApplicationState.Locked) ||
                    (dos.Payroll.State == ApplicationState.Broken && dos.Payroll2.State == ApplicationState.Locked))
                {
                    // Payroll2's owner is shown as the locker when Payroll2 is locked and Payroll
                    // is locked or Broken.
                    payrollText = @"verrouillée par " + dos.Payroll2.Owner;
                    message += ExtractLib.FormatStringWithCr(GetStartToolTipText(8), payrollText);
                }

                // cas 7 - application payroll verrouille,payroll2 extraite
                if (dos.Payroll.State == ApplicationState.Locked && dos.Payroll2.State == ApplicationState.Broken)
                {
                    // Payroll locked with Payroll2 Broken names Payroll's owner as the locker,
                    // nested the same way as the extracted case above.
                    payrollText = ExtractLib.FormatStringWithCr("Application :\npaye", @"verrouillée par " + dos.Payroll.Owner);
                    message += ExtractLib.FormatStringWithCr(GetStartToolTipText(8), payrollText);
                }

                // cas 8 - application payroll casse et payroll2 casse
                if (dos.Payroll.IsApplicationBroken() && dos.Payroll2.IsApplicationBroken())
                {
                    message += ExtractLib.FormatStringWithCr(message, @"Attention : application cassée !");
                }
            }
            // When no case produced text, for example both payrolls Libre, the message falls back
            // to the column 8 heading. The "non extraite / non verrouillée" lines are added only
            // when the dossier reports its payroll as Libre.
            if (string.IsNullOrWhiteSpace(message))
            {
                message = GetStartToolTipText(8);
                if (dos.IsApplicationPayrollLibre())
                {
                    message = GetDescriptionApplicationLibre(message);
                }
            }
            return message;
        }

        /// <summary>
        /// GetDescriptionApplicationLibre
        /// </summary>
        public string GetDescriptionApplicationLibre(string mess)
        {
            // Two FormatStringWithCr calls in a row append "non extraite" and then "non
            // verrouillée" to the given heading.
            var message = mess;
            message = ExtractLib.FormatStringWithCr(message, @"non extraite");
            message = ExtractLib.FormatStringWithCr(message, @"non verrouillée");
            return message;
        }

        /// <summary>
        /// TraiterDossierPourExtractionReintegration
        /// </summary>
        private void TraiterDossierPourExtractionReintegration(CompanyExtraction dos, Dossier dc)
        {
            // The order matters for the compta/immos coupling, which reads both states after they
            // have been set in the same call. Revision is evaluated last, by ExtractRev.
            TraiterDossierPourExtractionReintegrationAppliDatasPermanent(dos, dc);

            TraiterDossierPourExtractionReintegrationAppliComptaImmos(dos, dc);

            TraiterDossierPourExtractionReintegrationAppliPaye(dos, dc);

            TraiterDossierPourExtractionReintegrationAppliBudgetConseil(dos, dc);

            ExtractRev.TraiterDossierPourExtractionReintegrationAppliRevision(dos);
        }

        /// <summary>
        /// InitializeItem
        /// </summary>
        public void InitializeItem(CompanyExtraction dos)
        {
            // If the dossier code cannot be resolved, the item is left untouched. RevoirReferences
            // runs before any state is read, so the presence counts and cluster names used below
            // come from the refreshed dossier.
            var dc = ExtractLib.GetDossier(dos.Code);
            dc?.RevoirReferences();

            if (dc != null)
            {
                // In reintegration every known dossier starts selected.
                // ChechUncheckCompanyManagement can clear the flag later when no application is
                // checked.
                if (FormOrigin.TypeOperation == CompaniesTypeExtraction.Reintegration)
                {
                    dos.CompanyManagement = true;
                }
                
                // RensDossierEntierExtrait must run first, because it sets
                // IsAllCompanyExtractedOrLocked and ExtractionCompanyState, which choose between
                // the two state paths below.
                RensDossierEntierExtrait(dos);

                // The folder-based path is taken only for reintegration of a dossier whose
                // whole-dossier lock belongs to the local user (Extract). Other cases, including a
                // whole-dossier lock held by someone else, go through the per-application checks.
                if (dos.IsAllCompanyExtractedOrLocked
                    && dos.ExtractionCompanyState == ExtractionCompanyState.Extract
                    && FormOrigin.TypeOperation == CompaniesTypeExtraction.Reintegration)
                {
                    TraiterDossierEntierExtraitPourReintegration(dos, dc);
                }
                else
                {
                    TraiterDossierPourExtractionReintegration(dos, dc);
                }

                // The flag is only ever set to true here, so it is never cleared for an item that
                // had it before.
                if (dos.AtLeastOneApplicationExtractedLockedSemiLocked())
                {
                    dos.IsCompanyExtractedOrLocked = true;
                }
            }
        }

        /// <summary>
        /// TestIfCompanySelected
        /// </summary>
        private bool TestIfCompanySelected()
        {
            // True if any row has CompanyManagement set, and false for an empty table. The value
            // is cast with (bool), so each row must hold a boolean in that column.
            var testOk = false;
            foreach (DataRow row in FormOrigin.GetCompanies().Rows)
            {
                if ((bool)row["CompanyManagement"])
                {
                    testOk = true;
                }
            }
            return testOk;
        }

        /// <summary>
        /// UpdateStatusLabel
        /// </summary>
        private void UpdateStatusLabel(string msg)
        {
            // Formatting with "{0}" turns a null message into an empty label.
            FormOrigin.GetStatusLabel().Text = string.Format(@"{0}", msg);
        }

        /// <summary>
        /// SetMessage
        /// </summary>
        private void SetMessage(string msg)
        {
            FormOrigin.GetLblMessage().Text = msg;
        }
            
        /// <summary>
        /// RefreshListBoxMessages
        /// </summary>
        private void DoRefreshListBoxMessages(RefreshListBoxMessages refreshListBoxMessages)
        {
            // With RefreshListBoxMessagesNotOk the item is added without a repaint or scroll. A
            // later call with Ok repaints the list and scrolls to the last entry.
            if (refreshListBoxMessages == RefreshListBoxMessages.RefreshListBoxMessagesOk)
            {
                FormOrigin.GetListBoxMessages().Refresh();
                FormOrigin.GetListBoxMessages().EnsureVisible(FormOrigin.GetListBoxMessages().Items.Count - 1);
            }
        }

        /// <summary>
        /// RefreshControls
        /// </summary>
        private void RefreshControls(RefreshListBoxMessages refreshListBoxMessages)
        {
            // Refresh repaints the status strip, the warning label and the message label
            // immediately, followed by the messages list when asked.
            FormOrigin.GetStatusStrip1().Refresh();
            FormOrigin.GetLblWarning().Refresh();
            FormOrigin.GetLblMessage().Refresh();
            DoRefreshListBoxMessages(refreshListBoxMessages);
        }

        /// <summary>
        /// Pour récupération des avancement du thread extraction/réintégration
        /// </summary>
        private void ProgressTimer_Tick(object sender, EventArgs e)
        {
            // The timer ticks on the UI thread every 500 ms and polls the adapter's copier. It
            // updates the bar only while the copier's state is Copie. Maximum is set before Value,
            // so a count of 120 files with 30 copied shows 30 of 120; Value must stay within
            // Minimum and Maximum.
            var syncCopy = AdaptateurPortableNG.LAdaptateur.Copier;
            if (syncCopy != null)
            {
                if (syncCopy.Etat == Copy.TypeEtat.Copie)
                {
                    FormOrigin.GetToolStripProgressBar1().Minimum = 0;
                    FormOrigin.GetToolStripProgressBar1().Maximum = syncCopy.NumberOfFilesToCopy;
                    FormOrigin.GetToolStripProgressBar1().Value = syncCopy.NumberOfCopiedFiles;
                    UpdateStatusLabel("Copie de " + syncCopy.PathOfCurrentlyCopiedFile);
                }
            }
        }

        /// <summary>
        /// BackgroundWorker1_DoWork
        /// </summary>
        private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread. It may not touch form controls directly, which is
            // why the SQL and synchro error paths marshal through Invoke.
            var worker = sender as BackgroundWorker;
            GoExtrairePortable(worker, e);
        }

        /// <summary>
        /// AddMessageInListBoxMessages
        /// </summary>
        private void AddMessageInListBoxMessages(string strMessage1, string strMessage2, bool addLineEmptyBefore, bool importantError, RefreshListBoxMessages refreshListBoxMessages)
        {
            // A row has two columns: stage and text. An optional blank row is inserted first
            // through a recursive call that neither refreshes nor counts. Marking the message
            // important adds one to the error counter, which the final summaries read. It touches
            // controls, so it must run on the UI thread.
            var tsAddLvMessage = new string[2];
            if (addLineEmptyBefore)
            {
                AddMessageInListBoxMessages(string.Empty, string.Empty, false, false, RefreshListBoxMessages.RefreshListBoxMessagesNotOk);
            }
            tsAddLvMessage[0] = strMessage1;
            tsAddLvMessage[1] = strMessage2;
            var itemLvMessage = new ListViewItem(tsAddLvMessage);
            FormOrigin.GetListBoxMessages().Items.Add(itemLvMessage);
            DoRefreshListBoxMessages(refreshListBoxMessages);
            if (importantError)
            {
                NbErrorsExtractionReintegration++;
            }
        }

        /// <summary>
        /// ExitSansCommit
        /// </summary>
        private void ExitSansCommit()
        {
            // When the condition holds and the key EXTRACT_LOGIN_EXITSANSCOMMIT in section
            // Portable is missing or not "0", the application shuts down completely. It clears the
            // entry point, ends the site database, clears the collaborator and site, frees
            // temporary files and calls Environment.Exit(0). A value of "0" keeps the process
            // running.
            if (CommandLineArgsHelper.Getargs().IndexOf_("-login") != 0)
            {
                var ini = new IniFile(CoalaIniHelper.CheminCoalaIni());
                var value = ini.IniReadValue("Portable", "EXTRACT_LOGIN_EXITSANSCOMMIT");
                if (value == null || value != "0")
                {
                    PointEntreeCabinetInstance.LePointEntreeCabinet = null;
                    if (SiteCoala.siteCoalaClass._LeSite() != null)
                    {
                        // The database is ended before the site reference is cleared, because
                        // after _LeSite_(null) the site can no longer be reached.
                        SiteCoala.siteCoalaClass._LeSite().Database.End(true);
                    }
                    SiteCoala.siteCoalaClass._CollaborateurConnecte_(null);
                    SiteCoala.siteCoalaClass._LeSite_(null);
                    EnvironementHelper.FreeTmpFiles();
                    Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// TraiterErreurXError
        /// </summary>
        private void TraiterErreurXError(XError err)
        {
            // Only serious errors count toward the summary. Other non-info errors are listed but
            // leave the counter unchanged.
            if (err.SeriousError)
            {
                NbErrorsExtractionReintegration++;
            }
        }

        /// <summary>
        /// GetCompanyNameWithUserstateExtraction
        /// </summary>
        private string GetCompanyNameWithUserstateExtraction(ProgressChangedEventArgs e)
        {
            // UserState must be a KeyValuePair<Dossier, CopyReport>, so this helper is valid only
            // for the StartCompany and EndCompany reports.
            var nomDuDossier = ((KeyValuePair<Dossier, CopyReport>) e.UserState).Key.NomDossier();
            return nomDuDossier;
        }

        /// <summary>
        /// BackgroundWorker1_ProgressChanged
        /// </summary>
        private void BackgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries an ExtractionState code, not a percentage. Each report
            // matches one of the independent ifs below, and UserState has a different type for
            // each state.
            var progress = (ExtractionState)e.ProgressPercentage;

            if (progress == ExtractionState.StartMiseEnCoherence)
            {
                var message = @"Mise à jour de la version portable...";
                AddMessageInListBoxMessages(@"Mise en cohérence", message, false, false, RefreshListBoxMessages.RefreshListBoxMessagesNotOk);
                SetMessage(@"Mise en cohérence");
                UpdateStatusLabel(@"Mise en cohérence");
                RefreshControls(RefreshListBoxMessages.RefreshListBoxMessagesOk);
            }

            if (progress == ExtractionState.StartExtraction)
            {
                //RECUP ERREUR MISE EN CONFORMIT2 PORTABLE
                var rp = ((CopyReport)e.UserState);
                // The StartExtraction report carries the consistency report from
                // MettreEnCoherence. Both Info and Information levels are filtered out here, while
                // the EndCompany branch filters only Info.
                foreach (var error in rp.ErrorList)
                {
                    if (error.ErrorLevel != ErrorLevel.Info && error.ErrorLevel != ErrorLevel.Information)
                    {
                        AddMessageInListBoxMessages(@"Extraction", error.Message, true, false, RefreshListBoxMessages.RefreshListBoxMessagesOk);
                        TraiterErreurXError(error);
                    }
                }
                //FIN - RECUP ERREUR MISE EN CONFORMIT2 PORTABLE
                var message = @"Extraction en cours...";
                AddMessageInListBoxMessages(@"Extraction", message, false, false, RefreshListBoxMessages.RefreshListBoxMessagesNotOk);
                SetMessage(@"Extraction");
                UpdateStatusLabel(@"Extraction des dossiers");
                RefreshControls(RefreshListBoxMessages.RefreshListBoxMessagesOk);
            }

            if (progress == ExtractionState.StartCompany)
            {               
                UpdateStatusLabel(@"Début d'extraction du dossier " + GetCompanyNameWithUserstateExtraction(e));
                RefreshControls(RefreshListBoxMessages.RefreshListBoxMessagesNotOk);
            }

            if (progress == ExtractionState.EndCompany)
            {
                foreach (var error in ((KeyValuePair<Dossier, CopyReport>)e.UserState).Value.ErrorList)
                {
                    if (error.ErrorLevel != ErrorLevel.Info)
                    {
                        AddMessageInListBoxMessages(@"Extraction", error.Message, true, false, RefreshListBoxMessages.RefreshListBoxMessagesOk);
                        TraiterErreurXError(error);
                    }
                }
                // Outcome per dossier: no serious error gives the success line. A fatal error
                // gives the failure line, and a serious but non-fatal error gives the
                // partial-success line; both count as errors. A dossier with one serious non-fatal
                // error adds 2 to the counter: one from TraiterErreurXError and one from the
                // summary line.
                if (((KeyValuePair<Dossier, CopyReport>)e.UserState).Value.ErrorList.FindLast(error => error.SeriousError) == null)
                {
                    var message = @"Le dossier " + GetCompanyNameWithUserstateExtraction(e) + @" a été extrait";
                    AddMessageInListBoxMessages("Extraction", message, false, false, RefreshListBoxMessages.RefreshListBoxMessagesOk);
                }
                else if (((KeyValuePair<Dossier, CopyReport>)e.UserState).Value.ErrorList.FindLast(error => error.Fatal) != null)
                {
                    var message = @"L'extraction du dossier " + GetCompanyNameWithUserstateExtraction(e) + @" a échoué";
                    AddMessageInListBoxMessages(@"Extraction", message, true, true, RefreshListBoxMessages.RefreshListBoxMessagesOk);
                }
                else
                {
                    var message = @"Le dossier " + GetCompanyNameWithUserstateExtraction(e) + @" a bien été extrait mais des erreurs se sont produites (voir messages ci-dessus)";
                    AddMessageInListBoxMessages(@"Extraction", message, true, true, RefreshListBoxMessages.RefreshListBoxMessagesOk);
                }
                // When any error is fatal, the last fatal message is also shown in a blocking
                // dialog, on top of the list entries.
                var reportEndCompanyError = ((KeyValuePair<Dossier, CopyReport>)e.UserState).Value.ErrorList.FindLast(error => error.Fatal);
                if (reportEndCompanyError != null)
                {
                    CoalaCommonDialog.MessageInfo_(reportEndCompanyError.Message, @"Echec de l'extraction");
                }
            }

            // This branch logs the start of database synchronisation with the same message, label
            // and status updates as the other start states.
            if (progress == ExtractionState.StartSynchroDatabase)
            {               
                var message = @"Synchronisation des bases de données en cours...";
                AddMessageInListBoxMessages("Extraction", message, false, false, RefreshListBoxMessages.RefreshListBoxMessagesNotOk);
                SetMessage(@"Synchronisation");
                UpdateStatusLabel(@"Synchronisation des bases de données");
                RefreshControls(RefreshListBoxMessages.RefreshListBoxMessagesOk);
            }

            // The bar is hidden and the timer stopped before ExitSansCommit, which may end the
            // process so that the End state is never handled.
            if (progress == ExtractionState.EndSynchroDatabase)
            {
                SetMessage(string.Empty);                               
                FormOrigin.GetToolStripProgressBar1().Visible = false;
                ProgressTimer.Stop();
                ExitSansCommit();
            }

            // UserState here is the summary string from the worker. It is replaced by the error
            // text when the UI-side counter is above zero.
            if (progress == ExtractionState.End)
            {               
                UpdateStatusLabel(string.Empty);
                AddMessageInListBoxMessages("Fin", @"Extraction terminée", false, false, RefreshListBoxMessages.RefreshListBoxMessagesNotOk);
                FormOrigin.GetLblWarning().Text = string.Empty;
                RefreshControls(RefreshListBoxMessages.RefreshListBoxMessagesOk);
                var infoEnd = (string)e.UserState;
                if (NbErrorsExtractionReintegration > 0)
                {
                    infoEnd = @"Des erreurs se sont produites. Merci de consulter le rapport d'extraction.";
                }
                CoalaCommonDialog.MessageInfo_(infoEnd, "Extraction");
            }
        }

        /// <summary>
        /// BackgroundWorker1_RunWorkerCompleted
        /// </summary>
        private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // When the worker threw, the EndSynchroDatabase report never arrived, so the timer and
            // the bar are cleaned up here. The grid is re-enabled in both cases.
            if (e.Error != null)
            {
                ProgressTimer.Stop();
                FormOrigin.GetToolStripProgressBar1().Visible = false;
                CoalaCommonDialog.MessageInfo_(@"Erreur: ExtractionRun - " + e.Error.Message);
            }
            RunWorkerCompleted();
        }

        /// <summary>
        /// RunWorkerCompleted
        /// </summary>
        private void RunWorkerCompleted()
        {
            // When at least one dossier was processed, the form reloads its data asynchronously;
            // when none was, it reloads nothing.
            var reloadDatasCompanies = EnumReloadDatasCompanies.ReloadDatasSynchrone;
            if (CompaniesTreatedExtractionReintegration)
            {
                reloadDatasCompanies = EnumReloadDatasCompanies.ReloadDatasAsynchrone;
            }
            else
            {
                reloadDatasCompanies = EnumReloadDatasCompanies.NoReloadDatas;
            }

            FormOrigin.EnableButtonsAndGrid(true, reloadDatasCompanies);
        }

        /// <summary>
        /// GoExtrairePortable
        /// </summary>
        private void GoExtrairePortable(BackgroundWorker worker, DoWorkEventArgs eventArgs)
        {
            // Worker-thread sequence: a 500 ms pause, then StartMiseEnCoherence, then the
            // adapter's MettreEnCoherence, whose report goes out with StartExtraction. The
            // per-dossier extraction follows, then EndSynchroDatabase and finally End with the
            // summary text.
            var infoEnd = @"Extraction sur Portable terminée avec succès.";
            Thread.Sleep(500);

            worker.ReportProgress(((int)ExtractionState.StartMiseEnCoherence), null);

            
            var rp1 = AdaptateurPortableNG.LAdaptateur.MettreEnCoherence();
            
            worker.ReportProgress(((int)ExtractionState.StartExtraction), rp1);

            ExtractionSurPortable(worker, eventArgs);

            worker.ReportProgress(((int)ExtractionState.EndSynchroDatabase), null);

            // The UI thread may not have counted the reported errors yet; the End handler checks
            // the count again before showing the summary.
            if (NbErrorsExtractionReintegration > 0)
            {
                infoEnd = @"Des erreurs se sont produites. Merci de consulter le rapport d'extraction.";
            }

            worker.ReportProgress(((int)ExtractionState.End), infoEnd);
        }

        /// <summary>
        /// CopyFilesXmlToPortable
        /// </summary>
        private void CopyFilesXmlToPortable()
        {
            // Copies the settings and the current collaborator's favourites onto the portable
            // tree. coala.ini is copied unconditionally, so a missing source throws. Because this
            // runs inside DoWork, that exception ends the worker and surfaces as e.Error in
            // RunWorkerCompleted.
            string originalPath;
            string newPath;
            string pathDirectory;
            var localbin = @"local\bin";
            var directoryUser = ExtractLib.GetCodeCollaboCurrent();

            pathDirectory = Path.Combine(ExtractLib.GetPathCoalaClientPortable(), localbin);
            Directory.CreateDirectory(pathDirectory);

            // The same local\bin\coala.ini is written twice: once into the portable local\bin and
            // once into the portable local folder. Existing files are overwritten.
            originalPath = Path.Combine(ExtractLib.GetPathCoalaRacine(), localbin, @"coala.ini");
            newPath = Path.Combine(pathDirectory, @"coala.ini");
            File.Copy(originalPath, newPath, true);

            originalPath = Path.Combine(ExtractLib.GetPathCoalaRacine(), localbin, @"coala.ini");
            newPath = Path.Combine(ExtractLib.GetPathCoalaClientPortable(), @"local", @"coala.ini");
            File.Copy(originalPath, newPath, true);

            pathDirectory = ExtractLib.GetPathCoalaClientPortableLocalUsers();
            Directory.CreateDirectory(pathDirectory);

            var pathCoalaUsersLocal = Path.Combine(ExtractLib.GetPathCoalaRacine(), @"local\users", directoryUser);

            //FavoritesContacts
            var nameFile = "FavoritesContacts.xml";
            originalPath = Path.Combine(pathCoalaUsersLocal, nameFile);
            if (File.Exists(originalPath))
            {
                newPath = Path.Combine(pathDirectory, nameFile);
                File.Copy(originalPath, newPath, true);
            }

            //FavoritesDossiers
            nameFile = "FavoritesDossiers.xml";
            originalPath = Path.Combine(pathCoalaUsersLocal, nameFile);
            if (File.Exists(originalPath))
            {
                newPath = Path.Combine(pathDirectory, nameFile);
                File.Copy(originalPath, newPath, true);
            }

            //FavoritesOutilsBureau
            nameFile = "FavoritesOutilsBureau.xml";
            originalPath = Path.Combine(pathCoalaUsersLocal, nameFile);
            if (File.Exists(originalPath))
            {
                newPath = Path.Combine(pathDirectory, nameFile);
                File.Copy(originalPath, newPath, true);
            }

            //FavoritesUrlsPortail
            nameFile = "FavoritesUrlsPortail.xml";
            originalPath = Path.Combine(pathCoalaUsersLocal, nameFile);
            if (File.Exists(originalPath))
            {
                newPath = Path.Combine(pathDirectory, nameFile);
                File.Copy(originalPath, newPath, true);
            }
        }

        /// <summary>
        /// UpdateDossierSupplExtraction
        /// </summary>
        private void UpdateDossierSupplExtraction(CompanyExtraction dos)
        {
            try
            {
                // Records the extraction for every DossierSuppl row whose dossier has this code.
                // It sets the date and the extracting collaborator and clears the reintegration
                // date. Null values are sent as empty strings, and the credentials go through
                // SqlCredential rather than the connection string.
                var datStrExtract = ExtractLib.ConvertDateForInsert(DateTime.Now);
                var requete =
                    "UPDATE DossierSuppl SET dopDateExtraction = @dateExtraction, dopCodeCollaboExtracteur = @codeCollabo, dopDateReintegration = NULL Where dopNoEnregDos In (Select dosNoEnreg From Dossiers Where dosCodeDossier = @codeDossier)";
                var credential = new SqlCredential(ConfigurerCoala.configurerCoalaClass.SqlServerConfig?.UserId,
                                                         ConfigurerCoala.configurerCoalaClass.SqlServerConfig?.Password);
                using (var connection = new SqlConnection(ConfigurerCoala.configurerCoalaClass.SqlServerConfig?.ConnectionStringWithoutPassword, credential))
                {
                    connection.Open();
                    using (var command = new SqlCommand(requete, connection))
                    {
                        command.CommandType = CommandType.Text;
                        command.Parameters.AddWithValue("@dateExtraction", datStrExtract ?? string.Empty);
                        command.Parameters.AddWithValue("@codeCollabo", ExtractLib.GetCodeCollaboCurrent() ?? string.Empty);
                        command.Parameters.AddWithValue("@codeDossier", dos.Code ?? string.Empty);
                        command.ExecuteNonQuery();
                    }
                    connection.Close();
                }
            }
            catch (Exception e)
            {
                var message = @"Problème de mise à jour Sql " + e.Message;
                // This runs on the worker thread, so the message is marshalled to the UI thread
                // with Invoke, which waits until it is added. The SQL failure counts as an error,
                // but extraction of the dossier goes on.
                FormOrigin.GetListBoxMessages().Invoke((MethodInvoker)(() => AddMessageInListBoxMessages("Extraction", message, true, true, RefreshListBoxMessages.RefreshListBoxMessagesOk)));
            }
        }

        /// <summary>
        /// ExtractionSurPortable
        /// </summary>
        private void ExtractionSurPortable(BackgroundWorker worker, DoWorkEventArgs eventArgs)
        {
            //Copier les fichiers xml de coala
            CopyFilesXmlToPortable();

            // Only dossiers with CompanyManagement set are processed. Each sends StartCompany with
            // an empty report, builds the application flags, records the extraction in SQL,
            // extracts, sends EndCompany with the adapter's report and marks that work was done.
            for (var loop = 0; loop <= FormOrigin.EntitiesDisplayed.Count - 1; loop++)
            {
                // appWithValue stays Unchecked and is passed to ExtraireDossier as the second
                // argument. appToDo collects the checked applications.
                var appWithValue = ApplicationExtractible.Unchecked;
                var appToDo = ApplicationExtractible.Unchecked;
                var dos = FormOrigin.EntitiesDisplayed[loop];
                var dc = ExtractLib.GetDossier(dos.Code);
                if (dos.CompanyManagement)
                {
                    var rp = new CopyReport();
                    worker.ReportProgress(((int)ExtractionState.StartCompany), new KeyValuePair<Dossier, CopyReport>(dc, rp));
                    // Flags are combined with OR. Permanent data and accounting checked give
                    // ApplicationDp | ApplicationCompta. Payroll is decided by one dossier-level
                    // check instead of one per payroll application.
                    if (dos.CompanyDatasPermanent.IsApplicationCanBeExtracted(EnumValueApplication.Checked))
                    {
                        appToDo |= ApplicationExtractible.ApplicationDp;
                    }
                    if (dos.Accounting.IsApplicationCanBeExtracted(EnumValueApplication.Checked))
                    {
                        appToDo |= ApplicationExtractible.ApplicationCompta;
                    }
                    if (dos.Immobilizations.IsApplicationCanBeExtracted(EnumValueApplication.Checked))
                    {
                        appToDo |= ApplicationExtractible.ApplicationImmo;
                    }
                    if (dos.ApplicationPayrollCanBeExtracted(EnumValueApplication.Checked))
                    {
                        appToDo |= ApplicationExtractible.ApplicationPaye;
                    }
                    if (dos.TimeBudget.IsApplicationCanBeExtracted(EnumValueApplication.Checked))
                    {
                        appToDo |= ApplicationExtractible.ApplicationBudget;
                    }
                    if (dos.Advice.IsApplicationCanBeExtracted(EnumValueApplication.Checked))
                    {
                        appToDo |= ApplicationExtractible.ApplicationConseil;
                    }
                    if (dos.Revision.IsApplicationCanBeExtracted(EnumValueApplication.Checked))
                    {
                        appToDo |= ApplicationExtractible.ApplicationRevision;
                    }

                    //---------------------------------------------------------------------------
                    //MAJ table DossierSuppl - Date, heure EXTRACTION
                    if (!string.IsNullOrEmpty(ConfigurerCoala.configurerCoalaClass.SqlServerConfig?.Server))
                    {
                        // The SQL step runs only when a server name is configured. Its errors are
                        // caught inside, so they do not stop the extraction call that follows.
                        UpdateDossierSupplExtraction(dos);
                    }

                    //---------------------------------------------------------------------------
                    //GESTION REVISION - DEBUT - Suppression préalable des cycles non à extraire
                    //---------------------------------------------------------------------------
                    var cyclesTemp = new List<string>();
                    // The codes of the cycles to extract are copied into cyclesTemp, and the
                    // model's list is then cleared. After this dossier is processed,
                    // CyclesToExtract is empty.
                    if (dos.ExtractionRevision.IsRevisionExists())
                    {
                        if (dos.ExtractionRevision.CyclesToExtract?.Count > 0)
                        {
                            foreach (var cycleLoop in dos.ExtractionRevision.CyclesToExtract)
                            {
                                cyclesTemp.Add(cycleLoop.Code);
                            }
                            dos.ExtractionRevision.CyclesToExtract.Clear();
                        }
                    }

                    //---------------------------------------------------------------------------
                    //EXTRACTION
                    //---------------------------------------------------------------------------
                    rp = AdaptateurPortableNG.LAdaptateur.ExtraireDossier(dc, (int)appWithValue, (int)appToDo, cyclesTemp);
                    worker.ReportProgress(((int)ExtractionState.EndCompany), new KeyValuePair<Dossier, CopyReport>(dc, rp));

                    // Setting this once is enough to make RunWorkerCompleted ask the form for an
                    // asynchronous reload.
                    CompaniesTreatedExtractionReintegration = true;
                }
            }
        }

        /// <summary>
        /// ExtractionRun
        /// </summary>
        public bool ExtractionRun(CompaniesExtractionForm formOrigin)
        {
            // FormOrigin must be set before InitializeComponentExtraction, which clears that
            // form's message list. Returns false when nothing is selected or the user declines.
            // Returns true once the user confirms, even if starting the worker throws and the
            // error is only shown.
            FormOrigin = formOrigin;
            InitializeComponentExtraction();
            var testOk = TestIfCompanySelected();

            var title = @"Extraction dossiers";
            if (!testOk)
            {
                CoalaCommonDialog.MessageInfo_(@"Vous devez sélectionner au moins un dossier à extraire.", title);
            }
            else if (CoalaCommonDialog.ChoiceYesNo_(@"Etes-vous sûr de vouloir extraire les données sur Portable ?", title, true))
            {
                try
                {
                    //Modif pour permettre progress bar
                    FormOrigin.GetToolStripProgressBar1().Visible = true;
                    FormOrigin.GetToolStripProgressBar1().Value = FormOrigin.GetToolStripProgressBar1().Minimum;
                    FormOrigin.GetStatusLabel().Text = string.Empty;
                    FormOrigin.GetLblWarning().Text = @"Merci de patienter ...";
                    FormOrigin.GetLblWarning().Refresh();
                    FormOrigin.EnableButtonsAndGrid(false, EnumReloadDatasCompanies.NoReloadDatas);
                    // The timer starts before the worker, so copy progress is polled for the whole
                    // run. The EndSynchroDatabase handler or the error path in RunWorkerCompleted
                    // stops it.
                    ProgressTimer.Start();
                    //Lancement de l'extraction
                    BackgroundWorker1.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    CoalaCommonDialog.MessageInfo_(@"Erreur: ExtractionRun - " + ex.Message);
                }
            }
            else
            {
                testOk = false;
            }
            return testOk;
        }

        /// <summary>
        /// SynchroGiTempsPortableServeur
        /// </summary>
        private void SynchroGiTempsPortableServeur()
        {
            try
            {
                // Runs a named procedure on the connected collaborator with today's date and an
                // empty argument stack. A failure is listed through Invoke as an important error
                // without a blank line before it, and reintegration still finishes.
                var args = new ValueStack();
                SiteCoala.siteCoalaClass._CollaborateurConnecte().ExecuterRubriqueChaineDeNom_au_arguments_types_("LancerSynchroGiTempsPortableServeur", CoalaDateTime.Aujourdhui(), args);
            }
            catch (Exception ex)
            {
                var message = @"SynchroGiTempsPortableServeur " + ex.Message;
                FormOrigin.GetListBoxMessages().Invoke((MethodInvoker)(() => AddMessageInListBoxMessages(@"Réintégration", message, false, true, RefreshListBoxMessages.RefreshListBoxMessagesOk)));
            }
        }
        
        /// <summary>
        /// GoReintegrerPortable
        /// </summary>
        private void GoReintegrerPortable(BackgroundWorker worker, DoWorkEventArgs eventArgs)
        {
            // Worker-thread sequence: a 500 ms pause, then REINTEGRATION_START, the per-dossier
            // reintegration and the time synchronisation, then REINTEGRATION_END and
            // REINTEGRATION_END_END with the summary text.
            var infoEnd = @"Réintégration des données portables terminée.";

            Thread.Sleep(500);
            worker.ReportProgress(((int)ReintegrationState.REINTEGRATION_START), null);

            ReintegrationDepuisPortable(worker, eventArgs);

            SynchroGiTempsPortableServeur();
            
            // REINTEGRATION_END is reported before the error count is checked. Its handler may end
            // the process, and the summary that follows is shown only if it does not. The UI thread
            // may not have counted the reported errors yet; the END_END handler checks again.
            worker.ReportProgress(((int)ReintegrationState.REINTEGRATION_END), infoEnd);
            
            if (NbErrorsExtractionReintegration > 0)
            {
                infoEnd = @"Des erreurs se sont produites. Merci de consulter le rapport d'extraction.";
            }
            
            worker.ReportProgress(((int)ReintegrationState.REINTEGRATION_END_END), infoEnd);
        }

        /// <summary>
        /// UpdateDossierSupplReintegration
        /// </summary>
        private void UpdateDossierSupplReintegration(CompanyExtraction dos)
        {
            try
            {
                // The reverse of the extraction update: it clears the extraction date and the
                // extractor and stamps the reintegration date. Failures are logged through Invoke
                // and counted, without stopping the dossier's reintegration.
                var datStrReintegration = ExtractLib.ConvertDateForInsert(DateTime.Now);
                var requete =
                    "UPDATE DossierSuppl SET dopDateExtraction = NULL, dopCodeCollaboExtracteur = NULL, dopDateReintegration = @dateReintegration Where dopNoEnregDos In (Select dosNoEnreg From Dossiers Where dosCodeDossier = @codeDossier)";
                var credential = new SqlCredential(ConfigurerCoala.configurerCoalaClass.SqlServerConfig?.UserId, ConfigurerCoala.configurerCoalaClass.SqlServerConfig?.Password);
                using (var connection = new SqlConnection(ConfigurerCoala.configurerCoalaClass.SqlServerConfig?.ConnectionStringWithoutPassword, credential))
                {
                    connection.Open();
                    using (var command = new SqlCommand(requete, connection))
                    {
                        command.CommandType = CommandType.Text;
                        command.Parameters.AddWithValue("@dateReintegration", datStrReintegration ?? string.Empty);
                        command.Parameters.AddWithValue("@codeDossier", dos.Code ?? string.Empty);
                        command.ExecuteNonQuery();
                    }
                    connection.Close();
                }
            }
            catch (Exception e)
            {
                var message = @"Problème de mise à jour Sql " + e.Message;
                FormOrigin.GetListBoxMessages().Invoke((MethodInvoker)(() => AddMessageInListBoxMessages("Réintégration", message, true, true, RefreshListBoxMessages.RefreshListBoxMessagesOk)));
            }
        }

        /// <summary>
        /// GetApplicationsForReintegration
        /// </summary>
        private ApplicationExtractible GetApplicationsForReintegration(CompanyExtraction dos, bool withRevision)
        {
            // Each application that passes the reintegration test with Checked adds its flag. When
            // withRevision is true the revision flag is added without testing the revision
            // application itself.
            var appToDo = ApplicationExtractible.Unchecked;
            if (dos.CompanyDatasPermanent.IsApplicationCanBeReintegrated(EnumValueApplication.Checked))
            {
                appToDo |= ApplicationExtractible.ApplicationDp;
            }
            if (dos.Accounting.IsApplicationCanBeReintegrated(EnumValueApplication.Checked))
            {
                appToDo |= ApplicationExtractible.ApplicationCompta;
            }
            if (dos.Immobilizations.IsApplicationCanBeReintegrated(EnumValueApplication.Checked))
            {
                appToDo |= ApplicationExtractible.ApplicationImmo;
            }
            if (dos.ApplicationPayrollCanBeReintegrated(EnumValueApplication.Checked))
            {
                appToDo |= ApplicationExtractible.ApplicationPaye;
            }
            if (dos.TimeBudget.IsApplicationCanBeReintegrated(EnumValueApplication.Checked))
            {
                appToDo |= ApplicationExtractible.ApplicationBudget;
            }
            if (dos.Advice.IsApplicationCanBeReintegrated(EnumValueApplication.Checked))
            {
                appToDo |= ApplicationExtractible.ApplicationConseil;
            }
            if (withRevision)
            {
                appToDo |= ApplicationExtractible.ApplicationRevision;
            }
            return appToDo;
        }

        /// <summary>
        /// GetApplicationRevisionForReintegration
        /// </summary>
        private ApplicationExtractible GetApplicationRevisionForReintegration()
        {
            // Gives a flag set with only ApplicationRevision, used for the separate per-revision
            // calls.
            var appToDo = ApplicationExtractible.Unchecked;
            appToDo |= ApplicationExtractible.ApplicationRevision;
            return appToDo;
        }

        /// <summary>
        /// ReintegrationDepuisPortable
        /// </summary>
        private void ReintegrationDepuisPortable(BackgroundWorker worker, DoWorkEventArgs eventArgs)
        {
            // For each selected dossier: send COMPANY_START, stamp the reintegration date in SQL
            // before any copy, then call RapatrierDossier. The SQL stamp is written even when the
            // copy later reports errors.
            for (var loop = 0; loop <= FormOrigin.EntitiesDisplayed.Count - 1; loop++)
            {
                var dos = FormOrigin.EntitiesDisplayed[loop];
                var dc = ExtractLib.GetDossier(dos.Code);
                var appToDo = ApplicationExtractible.Unchecked;
                if (dos.CompanyManagement)
                {
                    var extractionKeyValuePair = new ExtractionKeyValuePair(dc, dos);
                    var rp = new CopyReport();
                    worker.ReportProgress(((int)ReintegrationState.REINTEGRATION_COMPANY_START), new KeyValuePair<ExtractionKeyValuePair, CopyReport>(extractionKeyValuePair, rp));
                    //---------------------------------------------------------------------------
                    //MAJ table DossierSuppl - Date, heure REINTEGRATION
                    //---------------------------------------------------------------------------
                    if (!string.IsNullOrEmpty(ConfigurerCoala.configurerCoalaClass.SqlServerConfig?.Server))
                    {
                        UpdateDossierSupplReintegration(dos);
                    }

                    var cyclesTemp = new List<string>();

                    //---------------------------------------------------------------------------
                    //REINTEGRATION
                    //---------------------------------------------------------------------------
                    if (AdaptateurPortableNG.LAdaptateur.IsRapatrierDossierEntier(dc))
                    {
                        appToDo = GetApplicationsForReintegration(dos, true);
                        rp = AdaptateurPortableNG.LAdaptateur.RapatrierDossier(dc, (int)appToDo, string.Empty, string.Empty, cyclesTemp);
                        worker.ReportProgress(((int)ReintegrationState.REINTEGRATION_COMPANY_END), new KeyValuePair<ExtractionKeyValuePair, CopyReport>(extractionKeyValuePair, rp));
                    }
                    else
                    {
                        // Otherwise the applications come back first. Each revision with at least
                        // one cycle to reintegrate is then brought back by its own call, and
                        // revisions with no cycles are skipped.
                        appToDo = GetApplicationsForReintegration(dos, false);
                        rp = AdaptateurPortableNG.LAdaptateur.RapatrierDossier(dc, (int)appToDo, string.Empty, string.Empty, cyclesTemp);
                        worker.ReportProgress(((int)ReintegrationState.REINTEGRATION_COMPANY_END), new KeyValuePair<ExtractionKeyValuePair, CopyReport>(extractionKeyValuePair, rp));
                        if (dos.ExtractionRevision.IsRevisionExists() && dos.Revision.IsApplicationCanBeReintegrated(EnumValueApplication.Checked))
                        {
                            appToDo = GetApplicationRevisionForReintegration();
                            foreach (var revLoop in dos.ExtractionRevision.Revisions)
                            {
                                if (revLoop.CyclesToReintegrate.Count > 0)
                                {
                                    var subPathRevision = ExtractRev.GetSubPathOfOneRevision(dos, revLoop);
                                    // Each revision call gets its sub-path, its revision path and
                                    // its cycle list. The key-value pair is rebuilt with revLoop,
                                    // so the REVISION_END message can name the revision's dates.
                                    rp = AdaptateurPortableNG.LAdaptateur.RapatrierDossier(dc, (int)appToDo, subPathRevision, revLoop.PathRevision, revLoop.CyclesToReintegrate);
                                    extractionKeyValuePair = new ExtractionKeyValuePair(dc, dos, revLoop);
                                    worker.ReportProgress(((int)ReintegrationState.REINTEGRATION_REVISION_END), new KeyValuePair<ExtractionKeyValuePair, CopyReport>(extractionKeyValuePair, rp));
                                }
                            }
                        }
                    }
                    CompaniesTreatedExtractionReintegration = true;
                }
            }
        }

        /// <summary>
        /// BackgroundWorker2_DoWork
        /// </summary>
        private void BackgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            GoReintegrerPortable(worker, e);
        }

        /// <summary>
        /// GetCompanyNameAndDescrRevisionWithUserstate
        /// </summary>
        private string GetCompanyNameAndDescrRevisionWithUserstate(ProgressChangedEventArgs e)
        {
            // Uses CompanyExtraction.Name, falling back to Code when the name is blank, and adds
            // the revision's date description. A blank name with code "D01" gives "D01 - <dates>".
            var extKeyVal = ((KeyValuePair<Services.Models.Extraction.ExtractionKeyValuePair, CopyReport>)e.UserState).Key;
            var completedName = string.IsNullOrWhiteSpace(extKeyVal.CompanyExtraction.Name) ? extKeyVal.CompanyExtraction.Code : extKeyVal.CompanyExtraction.Name;
            var nameCompany = completedName + @" - " + ExtractRev.RenvDescrDatesOneRevision(extKeyVal.StateOneRevision);

            return nameCompany;
        }

        /// <summary>
        /// GetCompanyNameWithUserstateReintegration
        /// </summary>
        private string GetCompanyNameWithUserstateReintegration(ProgressChangedEventArgs e)
        {
            // UserState must be a KeyValuePair<ExtractionKeyValuePair, CopyReport>, which only the
            // reintegration reports carry. The name comes from the Dossier, not from
            // CompanyExtraction.
            var dos = ((KeyValuePair<Services.Models.Extraction.ExtractionKeyValuePair, CopyReport>)e.UserState).Key;
            var nomDuDossier = dos.Dossier.NomDossier();
            return nomDuDossier;
        }

        /// <summary>
        /// TreatResultReintegration
        /// </summary>
        private void TreatResultReintegration(object sender, ProgressChangedEventArgs e, ReintegrationState state)
        {
            var messageLine = string.Empty;

            // Every non-info error is listed with a blank line before it, and serious ones are
            // counted. The outcome line then follows the same three-way rule as extraction:
            // success, failure on a fatal error, or partial success.
            foreach (var error in ((KeyValuePair<ExtractionKeyValuePair, CopyReport>)e.UserState).Value.ErrorList)
            {
                if (error.ErrorLevel != ErrorLevel.Info)
                {
                    AddMessageInListBoxMessages(@"Réintégration", error.Message, true, false, RefreshListBoxMessages.RefreshListBoxMessagesOk);
                    TraiterErreurXError(error);
                }
            }
            if (((KeyValuePair<ExtractionKeyValuePair, CopyReport>)e.UserState).Value.ErrorList.FindLast(error => error.SeriousError) == null)
            {
                // Only COMPANY_END and REVISION_END have wording. For any other state, messageLine
                // stays empty and an empty row is added.
                switch (state)
                {
                    case ReintegrationState.REINTEGRATION_COMPANY_END:
                        messageLine = @"Le dossier " + GetCompanyNameWithUserstateReintegration(e) + @" a été réintégré";
                        break;
                    case ReintegrationState.REINTEGRATION_REVISION_END:
                        messageLine = @"La révision du dossier " + GetCompanyNameAndDescrRevisionWithUserstate(e) + @" a été réintégrée";
                        break;
                }
                AddMessageInListBoxMessages("Réintégration", messageLine, false, false, RefreshListBoxMessages.RefreshListBoxMessagesOk);
            }
            else if (((KeyValuePair<ExtractionKeyValuePair, CopyReport>)e.UserState).Value.ErrorList.FindLast(error => error.Fatal) != null)
            {
                switch (state)
                {
                    case ReintegrationState.REINTEGRATION_COMPANY_END:
                        messageLine = @"La réintégration du dossier " + GetCompanyNameWithUserstateReintegration(e) + @" a échoué";
                        break;
                    case ReintegrationState.REINTEGRATION_REVISION_END:
                        messageLine = @"La réintégration de la révision du dossier " + GetCompanyNameAndDescrRevisionWithUserstate(e) + @" a échoué";
                        break;
                }
                AddMessageInListBoxMessages("Réintégration", messageLine, true, true, RefreshListBoxMessages.RefreshListBoxMessagesOk);
            }
            else
            {
                switch (state)
                {
                    case ReintegrationState.REINTEGRATION_COMPANY_END:
                        messageLine = @"Le dossier " + GetCompanyNameWithUserstateReintegration(e) + @" a bien été réintégré";
                        break;
                    case ReintegrationState.REINTEGRATION_REVISION_END:
                        messageLine = @"La révision du dossier " + GetCompanyNameAndDescrRevisionWithUserstate(e) + @" a bien été réintégrée";
                        break;
                }
                // For partial success, the suffix is added after the switch, so both company and
                // revision lines get it.
                messageLine = messageLine + @" mais des erreurs se sont produites (voir messages ci-dessus)";
                AddMessageInListBoxMessages("Réintégration", messageLine, true, true, RefreshListBoxMessages.RefreshListBoxMessagesOk);
            }
            var reportEndCompanyError = ((KeyValuePair<ExtractionKeyValuePair, CopyReport>)e.UserState).Value.ErrorList.FindLast(error => error.Fatal);
            if (reportEndCompanyError != null)
            {
                // The dialog title names the dossier or the revision, and its body is the last
                // fatal error's message.
                messageLine = @"Echec de la réintégration ";

                switch (state)
                {
                    case ReintegrationState.REINTEGRATION_COMPANY_END:
                        messageLine += @"du dossier " + GetCompanyNameWithUserstateReintegration(e);
                        break;
                    case ReintegrationState.REINTEGRATION_REVISION_END:
                        messageLine += @"de la révision du dossier " + GetCompanyNameAndDescrRevisionWithUserstate(e);
                        break;
                }
                CoalaCommonDialog.MessageInfo_(reportEndCompanyError.Message, messageLine);
            }
        }

        /// <summary>
        /// BackgroundWorker2_ProgressChanged
        /// </summary>
        private void BackgroundWorker2_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries a ReintegrationState code. The COMPANY_END and
            // REVISION_END results share TreatResultReintegration.
            var progress = (ReintegrationState)e.ProgressPercentage;

            if (progress == ReintegrationState.REINTEGRATION_START)
            {
                const string message = @"Réintégration en cours...";
                AddMessageInListBoxMessages(@"Réintégration", message, false, false, RefreshListBoxMessages.RefreshListBoxMessagesNotOk);
                SetMessage(@"Réintégration");
                UpdateStatusLabel(@"Réintégration des dossiers");
                RefreshControls(RefreshListBoxMessages.RefreshListBoxMessagesOk);
            }

            if (progress == ReintegrationState.REINTEGRATION_COMPANY_START)
            {
                UpdateStatusLabel(@"Début de réintégration du dossier " + GetCompanyNameWithUserstateReintegration(e));
                RefreshControls(RefreshListBoxMessages.RefreshListBoxMessagesNotOk);
            }

            if (progress == ReintegrationState.REINTEGRATION_COMPANY_END || progress == ReintegrationState.REINTEGRATION_REVISION_END)
            {
                TreatResultReintegration(sender, e, progress);
            }
            
            // The cleanup mirrors EndSynchroDatabase on the extraction side. ExitSansCommit may
            // end the process here, in which case END_END is never handled.
            if (progress == ReintegrationState.REINTEGRATION_END)
            {
                SetMessage(string.Empty);                               
                FormOrigin.GetToolStripProgressBar1().Visible = false;
                ProgressTimer.Stop();
                ExitSansCommit();
            }

            if (progress == ReintegrationState.REINTEGRATION_END_END)
            {
                UpdateStatusLabel(string.Empty);
                AddMessageInListBoxMessages("Fin", @"Réintégration terminée", false, false, RefreshListBoxMessages.RefreshListBoxMessagesNotOk);
                FormOrigin.GetLblWarning().Text = string.Empty;
                RefreshControls(RefreshListBoxMessages.RefreshListBoxMessagesOk);
                // UserState here is the summary string; the error count is checked again here, on
                // the UI thread that counts the errors.
                var infoEnd = (string)e.UserState;
                if (NbErrorsExtractionReintegration > 0)
                {
                    infoEnd = @"Des erreurs se sont produites. Merci de consulter le rapport d'extraction.";
                }
                CoalaCommonDialog.MessageInfo_(infoEnd, "Réintégration");
            }
        }

        /// <summary>
        /// BackgroundWorker2_RunWorkerCompleted
        /// </summary>
        private void BackgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On a worker exception, the END report never came, so the timer and bar are cleaned
            // up here before the grid is re-enabled.
            if (e.Error != null)
            {
                ProgressTimer.Stop();
                FormOrigin.GetToolStripProgressBar1().Visible = false;
                CoalaCommonDialog.MessageInfo_(@"Erreur: ReintegrationRun - " + e.Error.Message);
            }
            RunWorkerCompleted();
        }

        /// <summary>
        /// ReintegrationRun
        /// </summary>
        public bool ReintegrationRun(CompaniesExtractionForm formOrigin)
        {
            // Mirrors ExtractionRun and returns the same values. It starts BackgroundWorker2,
            // whose handlers use ExtractRev for the revision steps.
            FormOrigin = formOrigin;
            InitializeComponentExtraction();
            var testOk = TestIfCompanySelected();
            const string title = @"Réintégration dossiers";
            if (!testOk)
            {
                CoalaCommonDialog.MessageInfo_(@"Vous devez sélectionner au moins un dossier à réintégrer.", title);
            }
            else if (CoalaCommonDialog.ChoiceYesNo_(@"Etes-vous sûr de vouloir réintégrer les données sur Portable ?", title, true))
            {
                try
                {
                    //Modif pour permettre progress bar
                    FormOrigin.GetToolStripProgressBar1().Visible = true;
                    FormOrigin.GetToolStripProgressBar1().Value = FormOrigin.GetToolStripProgressBar1().Minimum;
                    FormOrigin.GetStatusLabel().Text = string.Empty;
                    FormOrigin.GetLblWarning().Text = @"Merci de patienter ...";
                    FormOrigin.GetLblWarning().Refresh();
                    FormOrigin.EnableButtonsAndGrid(false, EnumReloadDatasCompanies.NoReloadDatas);
                    ProgressTimer.Start();
                    //Lancement de la réintégration
                    BackgroundWorker2.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    CoalaCommonDialog.MessageInfo_(@"Erreur: ReintegrationRun - " + ex.Message);
                }
            }
            else
            {
                testOk = false;
            }
            return testOk;
        }

        /// <summary>
        /// InitializeComponentExtraction
        /// </summary>
        private void InitializeComponentExtraction()
        {
            // Resets the per-run state, then creates both workers and a timer anew on every run,
            // so handlers from earlier runs are not attached to them. Only one of the two workers
            // is started per run.
            CompaniesTreatedExtractionReintegration = false;
            NbErrorsExtractionReintegration = 0;
            FormOrigin.GetListBoxMessages().Items.Clear();

            BackgroundWorker1 = new BackgroundWorker();
            BackgroundWorker2 = new BackgroundWorker();

            // Without WorkerReportsProgress, ReportProgress throws InvalidOperationException. The
            // whole message flow depends on these reports.
            BackgroundWorker1.WorkerReportsProgress = true; //to use report progress
            BackgroundWorker1.DoWork += new DoWorkEventHandler(BackgroundWorker1_DoWork);
            BackgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(BackgroundWorker1_ProgressChanged);
            BackgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker1_RunWorkerCompleted);

            BackgroundWorker2.WorkerReportsProgress = true; //to use report progress
            BackgroundWorker2.DoWork += new DoWorkEventHandler(BackgroundWorker2_DoWork);
            BackgroundWorker2.ProgressChanged += new ProgressChangedEventHandler(BackgroundWorker2_ProgressChanged);
            BackgroundWorker2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker2_RunWorkerCompleted);

            //Mise en place du Timer
            ProgressTimer = new Timer();
            // The 500 ms interval sets how often the progress bar and the copy status label follow
            // the adapter's copier.
            ProgressTimer.Interval = 500;
            ProgressTimer.Tick += new EventHandler(ProgressTimer_Tick);
        }

        /// <summary>
        /// ClickItemOnCompanyManagementColumnAllSelectOneApplication
        /// </summary>
        private void ClickItemOnCompanyManagementColumnAllSelectOneApplication(CompanyExtraction dos, Services.Models.Extraction.Application appli)
        {
            // Copies the dossier's CompanyManagement value onto one application's check box, but
            // only when the application passes the eligibility test for the current operation. Any
            // other TypeOperation value leaves the application unchanged.
            switch (FormOrigin.TypeOperation)
            {
                case CompaniesTypeExtraction.Extraction:
                    {
                        if (appli.IsApplicationCanBeExtracted(EnumValueApplication.Unchecked))
                        {
                            appli.SetValueAppliChecked(dos.CompanyManagement);
                        }
                        break;
                    }
                case CompaniesTypeExtraction.Reintegration:
                    {
                        if (appli.IsApplicationCanBeReintegrated(EnumValueApplication.Unchecked))
                        {
                            appli.SetValueAppliChecked(dos.CompanyManagement);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// ClickItemOnCompanyManagementColumnAllSelectComptaImmos
        /// </summary>
        private void ClickItemOnCompanyManagementColumnAllSelectComptaImmos(CompanyExtraction dos)
        {
            // Same rule for accounting and fixed assets. Here any operation other than Extraction
            // uses the reintegration test.
            if (FormOrigin.TypeOperation == CompaniesTypeExtraction.Extraction)
            {
                if (dos.Accounting.IsApplicationCanBeExtracted(EnumValueApplication.Unchecked))
                {
                    dos.Accounting.SetValueAppliChecked(dos.CompanyManagement);
                }
            }
            else
            {
                if (dos.Accounting.IsApplicationCanBeReintegrated(EnumValueApplication.Unchecked))
                {
                    dos.Accounting.SetValueAppliChecked(dos.CompanyManagement);
                }
            }
            if (FormOrigin.TypeOperation == CompaniesTypeExtraction.Extraction)
            {
                if (dos.Immobilizations.IsApplicationCanBeExtracted(EnumValueApplication.Unchecked))
                {
                    dos.Immobilizations.SetValueAppliChecked(dos.CompanyManagement);
                }
            }
            else
            {
                if (dos.Immobilizations.IsApplicationCanBeReintegrated(EnumValueApplication.Unchecked))
                {
                    dos.Immobilizations.SetValueAppliChecked(dos.CompanyManagement);
                }
            }
        }

        /// <summary>
        /// ClickItemOnCompanyManagementColumnAllSelectPaye
        /// </summary>
        private void ClickItemOnCompanyManagementColumnAllSelectPaye(CompanyExtraction dos)
        {
            ClickItemOnCompanyManagementColumnAllSelectOneApplication(dos, dos.Payroll);
            ClickItemOnCompanyManagementColumnAllSelectOneApplication(dos, dos.Payroll2);
        }

        /// <summary>
        /// ClickItemOnCompanyManagementColumnAllSelect
        /// </summary>
        private void ClickItemOnCompanyManagementColumnAllSelect(CompanyExtraction dos)
        {
            // The "all" column pushes CompanyManagement onto every eligible application, with
            // revision handled by ExtractRev. It then recomputes CompanyManagement from what was
            // actually checked. Ticking all on a dossier where no application is eligible leaves
            // CompanyManagement false.
            ClickItemOnCompanyManagementColumnAllSelectOneApplication(dos, dos.CompanyDatasPermanent);
            ClickItemOnCompanyManagementColumnAllSelectComptaImmos(dos);
            ClickItemOnCompanyManagementColumnAllSelectPaye(dos);
            ClickItemOnCompanyManagementColumnAllSelectOneApplication(dos, dos.TimeBudget);
            ClickItemOnCompanyManagementColumnAllSelectOneApplication(dos, dos.Advice);
            ExtractRev.ClickItemOnCompanyManagementColumnAllSelectRevision(dos);
            ChechUncheckCompanyManagement(dos);
        }

        /// <summary>
        /// ChechUncheckCompanyManagement
        /// </summary>
        private void ChechUncheckCompanyManagement(CompanyExtraction dos)
        {
            // CompanyManagement ends up true exactly when at least one application is checked for
            // the current operation.
            if (FormOrigin.TypeOperation == CompaniesTypeExtraction.Extraction)
            {
                if (dos.AtLeastOneApplicationCheckedToBeExtracted())
                {
                    dos.CompanyManagement = true;
                }
                else
                {
                    dos.CompanyManagement = false;
                }
            }
            else
            {
                if (dos.AtLeastOneApplicationCheckedToBeReintegrated())
                {
                    dos.CompanyManagement = true;
                }
                else
                {
                    dos.CompanyManagement = false;
                }
            }
        }

        /// <summary>
        /// ClickItemOnOtherColumnComptaImmos
        /// </summary>
        private void ClickItemOnOtherColumnComptaImmos(CompanyExtraction dos, int indiceColumn)
        {
            // Column 5 is accounting and column 6 fixed assets. When both applications are
            // eligible, the clicked one's value is copied to the other, so ticking accounting also
            // ticks fixed assets. If either is not eligible, the two stay independent.
            if (indiceColumn == 5) //clic item clic compta
            {
                //gérer compta et immos
                if (FormOrigin.TypeOperation == CompaniesTypeExtraction.Extraction)
                {
                    if (dos.Accounting.IsApplicationCanBeExtracted(EnumValueApplication.Unchecked) && dos.Immobilizations.IsApplicationCanBeExtracted(EnumValueApplication.Unchecked))
                    {
                        dos.ApplicationImmobilization = dos.ApplicationAccounting;
                    }
                }
                else
                {
                    if (dos.Accounting.IsApplicationCanBeReintegrated(EnumValueApplication.Unchecked) && dos.Immobilizations.IsApplicationCanBeReintegrated(EnumValueApplication.Unchecked))
                    {
                        dos.ApplicationImmobilization = dos.ApplicationAccounting;
                    }
                }
            }
            
            if(indiceColumn == 6) //clic item clic immos
            {
                //gérer compta et immos
                if (FormOrigin.TypeOperation == CompaniesTypeExtraction.Extraction)
                {
                    if (dos.Immobilizations.IsApplicationCanBeExtracted(EnumValueApplication.Unchecked) && dos.Accounting.IsApplicationCanBeExtracted(EnumValueApplication.Unchecked))
                    {
                        dos.ApplicationAccounting = dos.ApplicationImmobilization;
                    }
                }
                else
                {
                    if (dos.Immobilizations.IsApplicationCanBeReintegrated(EnumValueApplication.Unchecked) && dos.Accounting.IsApplicationCanBeReintegrated(EnumValueApplication.Unchecked))
                    {
                        dos.ApplicationAccounting = dos.ApplicationImmobilization;
                    }
                }
            }
        }
               

        /// <summary>
        /// RensDossierEntierExtrait
        /// </summary>
        public void RensDossierEntierExtrait(CompanyExtraction dos)
        {
            // Reads the whole-dossier lock on "<DirectoryPhysical>\dossier". When nobody holds it,
            // nothing is changed, so earlier flags are not reset. When the holder matches the
            // local database user the state is Extract, otherwise Lock. The by-ref state passed to
            // GetCodeCollaboFromLock is not read afterwards.
            var locker = ExtractLib.GetLocker();
            var lockerGood = locker.GetLockerOf_(Path.Combine(dos.DirectoryPhysical, @"dossier"));
            if (!string.IsNullOrWhiteSpace(lockerGood))
            {
                dos.IsAllCompanyExtractedOrLocked = true;
                if (DataBaseEs.dataBaseEsClass._LaDataBase().UserNameLocal() == lockerGood)
                {
                    dos.ExtractionCompanyState = ExtractionCompanyState.Extract;
                }
                else
                {
                    dos.ExtractionCompanyState = ExtractionCompanyState.Lock;
                }
                ApplicationState alreadyLocked = ApplicationState.Lock;
                dos.CodeCollaboExtract = ExtractLib.GetCodeCollaboFromLock(lockerGood, ref alreadyLocked);
            }
        }

        /// <summary>
        /// ClickItemOnOtherColumn
        /// </summary>
        private void ClickItemOnOtherColumn(CompanyExtraction dos, int indiceColumn)
        {
            ClickItemOnOtherColumnComptaImmos(dos, indiceColumn);
            ExtractRev.ClickItemOnOtherColumnRevision(dos, indiceColumn);
            ChechUncheckCompanyManagement(dos);
        }
        
        /// <summary>
        /// ClickItemExtractionReintegration
        /// </summary>
        public void ClickItemExtractionReintegration(DataRow dataRow, int indiceColumn, CompanyExtraction dos)
        {
            // Clicks on dossiers that cannot be resolved are ignored. The row is read into the
            // model first, the click rules are applied, and the model is written back, so the grid
            // shows any linked changes.
            if (ExtractLib.GetDossier(dos.Code) != null)
            {
                Mapper.MajDataRowToCompanyExtraction(dos, dataRow);

                if (indiceColumn == 1) //all column
                {
                    ClickItemOnCompanyManagementColumnAllSelect(dos);
                }
                else //other columns
                {
                    ClickItemOnOtherColumn(dos, indiceColumn);
                }

                Mapper.MapCompanyExtractionToDataRow(dos, dataRow);
            }
        }

        /// <summary>
        /// GetRowReadOnly
        /// </summary>
        public bool GetRowReadOnly(CompanyExtraction entity)
        {
            // A row is read-only only during extraction, and only when every application is
            // already extracted or does not exist.
            var testReadOnly = false;
            if (FormOrigin.TypeOperation == CompaniesTypeExtraction.Extraction &&   
                                                                       entity.AllApplicationsAreExtractedOrInexistantes())
            {
                testReadOnly = true;
            }
            return testReadOnly;
        }

        /// <summary>
        /// GetDataRowFromCodeCompany
        /// </summary>
        public DataRow GetDataRowFromCodeCompany(string codeCompany)
        {
            // Scans every row and keeps the last one whose Code matches, so with duplicate codes
            // the last row wins. Returns null when no row matches.
            DataRow dataRow = null;
            foreach (DataRow itemLoop in FormOrigin.GetCompanies().Rows)
            {
                if (codeCompany == ArchivLibra.GetValueFieldStringDataRow(itemLoop, "Code"))
                {
                    dataRow = itemLoop;
                }
            }
            return dataRow;
        }

        /// <summary>
        /// ClickItemExtractionReintegration Form
        /// </summary>
        public void ClickItemExtractionReintegrationForm(int indiceColumn, CompanyExtraction dos)
        {
            // Clicks for codes with no grid row are ignored.
            var dataRow = GetDataRowFromCodeCompany(dos.Code);
            if (dataRow != null)
            {
                ClickItemExtractionReintegration(dataRow, indiceColumn, dos);
            }
        }

        /// <summary>
        /// GetListExtractedCompanies
        /// </summary>
        public List<DossierExtraitNG> GetListExtractedCompanies()
        {
            // Asks the adapter for the dossiers currently extracted by the current collaborator.
            var list = AdaptateurPortableNG.LAdaptateur.DossiersExtraits(ExtractLib.GetCodeCollaboCurrent());
            return list;
        }
    }
}
