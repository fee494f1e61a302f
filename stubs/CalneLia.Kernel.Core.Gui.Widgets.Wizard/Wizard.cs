// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets.Wizard
{
    /// <summary>
    /// A wizard window: a title, the selected page, and Help, Back, Next, Finish and Cancel buttons
    /// set by the page. Next and Back follow the page's NextPage/PreviousPage, else the order of Pages;
    /// Next stays on a page whose ValidatePage cancels, Back stays when BeforeBack cancels.
    /// </summary>
    public class Wizard : Form, System.ComponentModel.ISupportInitialize
    {
        private readonly Label titleLabel = new Label { Dock = DockStyle.Top, Height = 40, Font = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold), Padding = new Padding(10, 10, 0, 0) };
        private readonly Panel pagePanel = new Panel { Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel buttonBar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(5) };
        private WizardPage[] pages = new WizardPage[0];
        private WizardPage selectedPage;

        public Button WizardHelpButton { get; } = new Button { Text = "Aide" };
        public Button WizardBackButton { get; } = new Button { Text = "< Précédent" };
        public Button WizardNextButton { get; } = new Button { Text = "Suivant >" };
        public Button WizardFinishButton { get; } = new Button { Text = "Terminer" };
        public Button WizardCancelButton { get; } = new Button { Text = "Annuler" };

        public event System.ComponentModel.CancelEventHandler BeforeCancel;
        public event EventHandler Back;
        public event System.ComponentModel.CancelEventHandler BeforeBack;
        public event EventHandler Next;
        public event System.ComponentModel.CancelEventHandler BeforeFinish;
        public event EventHandler Finish;
        public event EventHandler Help;

        public Wizard()
        {
            StartPosition = FormStartPosition.CenterParent;
            buttonBar.Controls.AddRange(new Control[] { WizardCancelButton, WizardFinishButton, WizardNextButton, WizardBackButton, WizardHelpButton });
            Controls.Add(pagePanel);
            Controls.Add(buttonBar);
            Controls.Add(titleLabel);
            WizardHelpButton.Click += (s, e) => Help?.Invoke(this, EventArgs.Empty);
            WizardBackButton.Click += (s, e) =>
            {
                var args = new System.ComponentModel.CancelEventArgs();
                BeforeBack?.Invoke(this, args);
                if (args.Cancel) return;
                Back?.Invoke(this, EventArgs.Empty);
                GoTo(selectedPage?.PreviousPage ?? PageAt(-1));
            };
            WizardNextButton.Click += (s, e) =>
            {
                if (selectedPage != null && !selectedPage.OnValidatePage()) return;
                Next?.Invoke(this, EventArgs.Empty);
                GoTo(selectedPage?.NextPage ?? PageAt(1));
            };
            WizardFinishButton.Click += (s, e) =>
            {
                var args = new System.ComponentModel.CancelEventArgs();
                BeforeFinish?.Invoke(this, args);
                if (!args.Cancel)
                {
                    Finish?.Invoke(this, EventArgs.Empty);
                    DialogResult = DialogResult.OK;
                    Close();
                }
            };
            WizardCancelButton.Click += (s, e) =>
            {
                var args = new System.ComponentModel.CancelEventArgs();
                BeforeCancel?.Invoke(this, args);
                if (!args.Cancel)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            };
        }

        public WizardPage[] Pages
        {
            get { return pages; }
            set { pages = value ?? new WizardPage[0]; }
        }

        public WizardPage SelectedPage
        {
            get { return selectedPage; }
            set { GoTo(value); }
        }

        /// <summary>Sets the wizard's window title.</summary>
        public void SetTitle(string title)
        {
            Text = title;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (selectedPage == null && pages.Length > 0)
            {
                GoTo(pages[0]);
            }
        }

        public DialogResult OpenDialog(IWin32Window owner = null)
        {
            return ShowDialog(owner);
        }

        protected virtual void OnBeforePageSelect(WizardPageSelectEventArgs e)
        {
        }

        /// <summary>Puts the wizard's buttons in the state the selected page asks for.</summary>
        public void RefreshButtons()
        {
            var p = selectedPage;
            if (p == null) return;
            titleLabel.Text = p.Title;
            WizardBackButton.Visible = p.BackVisible; WizardBackButton.Enabled = p.BackEnabled;
            WizardNextButton.Visible = p.NextVisible; WizardNextButton.Enabled = p.NextEnabled;
            WizardFinishButton.Visible = p.FinishVisible; WizardFinishButton.Enabled = p.FinishEnabled;
            WizardCancelButton.Visible = p.CancelVisible; WizardCancelButton.Enabled = p.CancelEnabled;
            WizardHelpButton.Visible = p.HelpVisible; WizardHelpButton.Enabled = p.HelpEnabled;
        }

        private WizardPage PageAt(int offset)
        {
            var i = Array.IndexOf(pages, selectedPage) + offset;
            return i >= 0 && i < pages.Length ? pages[i] : null;
        }

        private void GoTo(WizardPage page)
        {
            if (page == null) return;
            var args = new WizardPageSelectEventArgs(page);
            OnBeforePageSelect(args);
            if (args.Cancel) return;
            pagePanel.Controls.Clear();
            pagePanel.Controls.Add(page);
            selectedPage = page;
            RefreshButtons();
        }
    }
}
