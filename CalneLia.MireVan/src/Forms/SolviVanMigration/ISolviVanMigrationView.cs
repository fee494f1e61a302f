/*
 * A wizard view over the three SolviVanMigrationWizardPage pages. The presenter reacts to
 * navigation, help, page loads and per-collaborator archive and e-mail events. It fills the
 * collaborators from a DataTable, enables Next page by page, and reports failures through the
 * Notify methods with a CollaboratorServiceErrorCode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using CalneLia.Core.Services;
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.MireVan.Forms.SolviVanMigration
{
    /// <summary>The migration wizard as its presenter drives it.</summary>
    internal interface ISolviVanMigrationView : IView
    {
        /// <summary>
        /// BeforeCancel and BeforeFinish are cancelable: a handler sets Cancel to refuse the step.
        /// </summary>
        event CancelEventHandler BeforeCancel;
        event EventHandler Back;
        event EventHandler Next;
        event CancelEventHandler BeforeFinish;
        event EventHandler Finish;
        event EventHandler Help;
        event Action<SolviVanMigrationWizardPage> LoadPage;
        event Action<string> ArchiveCollaboratorClick;
        event Action<string, string> CollaboratorEmailChanged;

        void OpenDialog(IWin32Window owner);
        void SetCollaborators(DataTable users);
        void SetNextButtonEnabled(SolviVanMigrationWizardPage page, bool enable);
        SolviVanMigrationWizardPage GetCurrentWizardPage();
        void SetCurrentWizardPage(SolviVanMigrationWizardPage page);
        ResourceManager GetResourceManager();
        void NotifyArchiveCollaboratorFailed(CollaboratorServiceErrorCode errorCode);
        void NotifyChangeCollaboratorEmailFailed(CollaboratorServiceErrorCode errorCode);
        void NotifyRestartApplicationRequired();
    }
}
