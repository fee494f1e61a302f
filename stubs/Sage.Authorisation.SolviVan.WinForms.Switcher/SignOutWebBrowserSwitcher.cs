// Stand-in for the sign-in browser windows library (Sage.Authorisation.SolviVan.WinForms): plain, only the members this project calls.
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IdentityModel.OidcClient.Browser;

namespace Sage.Authorisation.SolviVan.WinForms.Switcher
{
    /// <summary>The sign-out browser window; with no embedded browser there is no session to end.</summary>
    public class SignOutWebBrowserSwitcher : IBrowser
    {
        public SignOutWebBrowserSwitcher(FormWindowState windowState, bool visible)
        {
        }

        public Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
        {
            return Task.FromResult(new BrowserResult { ResultType = BrowserResultType.Success });
        }
    }
}
