/*
 * A wizard view over the three NetworkActivationWizardPage pages: the presenter answers Back, Next
 * and Finish, moves between pages with SetCurrentWizardPage, and shows the outcome through
 * SetSummary and EndSummary.
 */
using System;
using System.ComponentModel;
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.MireVan.Forms.Network
{
    /// <summary>The network activation wizard as its presenter drives it.</summary>
    internal interface INetworkActivationView : IView
    {
        /// <summary>
        /// BeforeCancel and BeforeFinish are cancelable: a handler sets Cancel to refuse the step.
        /// </summary>
        event CancelEventHandler BeforeCancel;
        event EventHandler Back;
        event EventHandler Next;
        event CancelEventHandler BeforeFinish;
        event EventHandler Finish;

        System.Windows.Forms.DialogResult OpenDialog(System.Windows.Forms.IWin32Window owner = null);
        NetworkActivationWizardPage GetCurrentWizardPage();
        void SetCurrentWizardPage(NetworkActivationWizardPage page);
        void SetSummary(bool successful);
        void EndSummary(bool successful);
    }
}
