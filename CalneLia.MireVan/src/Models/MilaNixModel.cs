/*
 * Keeps one shared status model and connects its action delegates to the methods here that open
 * wizards or launch URLs. The constructor reads the Registered, Activated and
 * SolviVanAuthenticationEnabled values from the site and assigns the five actions. RefreshModel
 * re-reads the same three values. SetSfaActivated, called back by the activation wizard, updates
 * only Activated. Both raise OnChanged so listeners see the new state.
 */
using CalneLia.MireVan.Services;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Gui.Dialog;
using static CalneLia.Kernel.Model.Site.SiteCoala;
using CalneLia.SfaConnector;
using CalneLia.SfaConnector.Forms;
using CalneLia.Tools.Telemetry;
using System;
using System.Diagnostics;
using System.Threading;

namespace CalneLia.MireVan.Models
{
    public class MilaNixModel : BaseModel
    {
        /// <summary>
        /// Created when the type is initialised, so the constructor runs once and GetInstance
        /// always returns this object.
        /// </summary>
        private static MilaNixModel instance = new MilaNixModel();

        private MilaNixModel()
        {
            Model.Name = "milaNixs";
            Model.isEntity = true;

            // Assumes Model.MilaNixs holds an MireVanSfa; any other type makes the cast null and
            // the next line throws.
            var sfaModel = Model.MilaNixs as MireVanSfa;
            sfaModel.Registered = siteCoalaClass._LeSite().SfaService.IsSfaRegistered();
            sfaModel.Activated = siteCoalaClass._LeSite().SfaService.IsSfaActivated();
            // True only when the site's authentication method is Occid; any other method gives
            // false.
            sfaModel.SolviVanAuthenticationEnabled = siteCoalaClass._LeSite().GetAuthenticationMethod() == CalneLia.Kernel.Model.Site.AuthenticationMethod.Occid;

            sfaModel.ActionOpenSfaRegistration = () => OpenSfaRegistrationWizard();
            sfaModel.ActionOpenSfaHydration = () => OpenSfaActivationWizard();
            sfaModel.ActionOpenSfa = () => OpenSfa();
            sfaModel.ActionOpenOhc = () => OpenOhc();
            sfaModel.ActionOpenOhcSolviVan = () => OpenOhcSolviVan();
        }

        private void OpenSfaRegistrationWizard()
        {
            // Post queues the work on the caller's synchronization context and returns at once, so
            // the wizard opens later on that context's thread.
            SynchronizationContext.Current.Post(_ =>
            {
                try
                {
                    var p = MireVan.IoC.DependencyManager.GetRequiredService<SfaRegistrationPresenter>();

                    // Both checks block on Result. Because of &&, the migration check runs only
                    // when the owner check returns true.
                    if (p.IsTheConnectedCollaboratorTheOwner(default).Result && p.CheckNoOtherGeServerHasMigratedAsync(default).Result)
                    {
                        p.View.OpenDialog(App.Instance.MainForm);
                        // Re-reads the site status after the dialog call so the model matches the
                        // site.
                        RefreshModel();
                    }
                }
                catch (Exception exception)
                {
                    // Result wraps task failures in an AggregateException, so the inner message is
                    // shown when present. Otherwise the exception's own message is shown.
                    CoalaCommonDialog.MessageStop_((exception.InnerException ?? exception).Message, "Erreur", null);
                }
            }, null);

        }

        private void OpenSfaActivationWizard()
        {
            SynchronizationContext.Current.Post(_ =>
            {
                var p = MireVan.IoC.DependencyManager.GetRequiredService<SfaActivationPresenter>();
                // The presenter reports the outcome through this callback instead of a full
                // RefreshModel.
                p.OnSfaActivatedAction = SetSfaActivated;
                p.View.OpenDialog(App.Instance.MainForm);
            }, null);
        }

        private void OpenSfa()
        {
            // Passes the URL to explorer.exe as an argument, whereas the OHC methods below use
            // shell execute.
            Process.Start("explorer.exe", ConfigurerCoala.configurerCoalaClass.ServicesConfig.ClientManagementUiUrl);
        }

        private void OpenOhc()
        {
            Process.Start(new ProcessStartInfo {FileName = ConfigurerCoala.configurerCoalaClass.ServicesConfig.OhcUrl, UseShellExecute = true});
        }

        private void OpenOhcSolviVan()
        {
            Process.Start(new ProcessStartInfo {FileName = ConfigurerCoala.configurerCoalaClass.ServicesConfig.OhcUrlActivationSolviVan, UseShellExecute = true});
        }

        private void SetSfaActivated(bool isSfaActivated)
        {
            (Model.MilaNixs as MireVanSfa).Activated = isSfaActivated;
            OnChanged(EventArgs.Empty);
        }

        public void RefreshModel()
        {
            // Repeats the constructor's reads, then raises OnChanged, which the constructor does
            // not do.
            var sfaModel = Model.MilaNixs as MireVanSfa;
            sfaModel.Registered = siteCoalaClass._LeSite().SfaService.IsSfaRegistered();
            sfaModel.Activated = siteCoalaClass._LeSite().SfaService.IsSfaActivated();
            sfaModel.SolviVanAuthenticationEnabled = siteCoalaClass._LeSite().GetAuthenticationMethod() == CalneLia.Kernel.Model.Site.AuthenticationMethod.Occid;
            OnChanged(EventArgs.Empty);
        }

        public static MilaNixModel GetInstance()
        {
            return instance;
        }
    }
}
