using System.Resources;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Widgets.Wizard;

namespace CalneLia.MireVan.Forms.Network
{
    internal class NetworkActivationWizard : CalneLia.Kernel.Core.Gui.Widgets.Wizard.Wizard,
        INetworkActivationView
    {
        private WizardWelcomePage welcomePage;
        private WizardPage businessPage;
        private WizardThanksPage thanksPage;

        private ResourceManager rm;

        private System.ComponentModel.IContainer components;

        public NetworkActivationWizard()
        {
            this.InitializeComponent();

            rm = new ResourceManager(typeof(NetworkActivationWizard));

            this.welcomePage = new WizardWelcomePage
            {
                Title = rm.GetString("WelcomePageTitle"),

                Description = rm.GetString("WelcomePageDescription"),
                
                Message = rm.GetString("WelcomePageMessage"),

                NextPage = businessPage,

                BackVisible = false,
                HelpVisible = false
            };

            this.businessPage = new WizardPage
            {
                Title = rm.GetString("BusinessPageTitle"),

                PreviousPage = welcomePage,
                NextPage = thanksPage,

                FinishVisible = true,
                FinishEnabled = true,

                NextEnabled = false,
                NextVisible = false,

                HelpVisible = false
            };

            this.welcomePage.NextPage = businessPage;

            this.thanksPage = new WizardThanksPage
            {
                Title = rm.GetString("ThanksPageTitle"),

                Description = rm.GetString("ThanksPageDescription"),

                ContinueText = rm.GetString("ThanksPageContinue"),

                PreviousPage = businessPage,

                BackVisible = false,
                BackEnabled = false,

                NextVisible = false,
                NextEnabled = false,

                FinishVisible = true,
                FinishEnabled = true,

                CancelVisible = false,
                HelpVisible = false
            };

            this.BeginInit();
            this.Pages = new WizardPage[]
            {
                this.welcomePage,
                this.businessPage,
                this.thanksPage                
            };
            this.ShowInTaskbar = true;
            this.EndInit();
        }

        public NetworkActivationPresenter Presenter { get; set; }

        public NetworkActivationWizardPage GetCurrentWizardPage()
        {
            NetworkActivationWizardPage GetWizardPage(WizardPage p)
            {
                if (p == this.businessPage) return NetworkActivationWizardPage.BusinessPage;
                if (p == this.thanksPage) return NetworkActivationWizardPage.ThanksPage;
                return NetworkActivationWizardPage.WelcomePage;
            }

            return GetWizardPage(SelectedPage);
        }

        public void SetCurrentWizardPage(NetworkActivationWizardPage page)
        {
            switch (page)
            {
                case NetworkActivationWizardPage.WelcomePage: SelectedPage = welcomePage; break;
                case NetworkActivationWizardPage.BusinessPage: SelectedPage = businessPage; break;
                case NetworkActivationWizardPage.ThanksPage: SelectedPage = thanksPage; break;
            }
        }

        public void SetSummary(bool successful)
        {
            WizardFinishButton.Text = rm.GetString("TerminateButtonText");

            var description = successful ? rm.GetString("Successful") : rm.GetString("Failed");
            this.thanksPage.Description = description;
        }

        public void EndSummary(bool successful)
        {
            this.thanksPage.BackVisible = false;
            this.thanksPage.BackEnabled = false;

            WizardBackButton.Visible = false;
            WizardBackButton.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "NetworkActivationWizard";
        }

        event System.ComponentModel.CancelEventHandler INetworkActivationView.BeforeCancel
        {
            add
            {
                base.BeforeCancel += value;
            }
            remove
            {
                base.BeforeCancel -= value;
            }
        }
        event System.EventHandler INetworkActivationView.Back
        {
            add
            {
                base.Back += value;
            }
            remove
            {
                base.Back -= value;
            }
        }
        event System.EventHandler INetworkActivationView.Next
        {
            add
            {
                base.Next += value;
            }
            remove
            {
                base.Next -= value;
            }
        }
        event System.ComponentModel.CancelEventHandler INetworkActivationView.BeforeFinish
        {
            add
            {
                base.BeforeFinish += value;
            }
            remove
            {
                base.BeforeFinish -= value;
            }
        }
        event System.EventHandler INetworkActivationView.Finish
        {
            add
            {
                base.Finish += value;
            }
            remove
            {
                base.Finish -= value;
            }
        }

        event System.EventHandler IView.Load
        {
            add
            {
                this.Load += value;
            }
            remove
            {
                this.Load -= value;
            }
        }

        event System.Windows.Forms.KeyEventHandler IView.KeyDown
        {
            add
            {
                KeyDown += value;
            }
            remove
            {
                KeyDown -= value;
            }
        }

        event System.Windows.Forms.KeyEventHandler IView.KeyUp
        {
            add
            {
                KeyUp += value;
            }
            remove
            {
                KeyUp -= value;
            }
        }

        void IView.BringToFront()
        {
            BringToFront();
        }
    }
}
