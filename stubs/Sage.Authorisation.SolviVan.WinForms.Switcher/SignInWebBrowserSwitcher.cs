// Stand-in for the sign-in browser windows library (Sage.Authorisation.SolviVan.WinForms): plain, only the members this project calls.
using System;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.OidcClient.Browser;

namespace Sage.Authorisation.SolviVan.WinForms.Switcher
{
    /// <summary>
    /// The sign-in browser window, which picks an embedded browser component. None is on this
    /// machine: the missing component is reported and the sign-in ends as cancelled.
    /// </summary>
    public class SignInWebBrowserSwitcher : IBrowser
    {
        private readonly Action<string> missingComponent;

        public SignInWebBrowserSwitcher(Action<string> missingComponent, string title, int width, int height)
        {
            this.missingComponent = missingComponent;
        }

        public Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
        {
            this.missingComponent?.Invoke("WebView2");
            return Task.FromResult(new BrowserResult { ResultType = BrowserResultType.UserCancel });
        }
    }
}
