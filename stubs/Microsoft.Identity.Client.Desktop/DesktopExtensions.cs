// Stand-in for Microsoft.Identity.Client.Desktop (not served by the package feed). Sign-in is an outside service and
// is not rebuilt: the builder is handed back unchanged, so MSAL uses its default (system) browser.
namespace Microsoft.Identity.Client.Desktop
{
    public static class DesktopExtensions
    {
        public static PublicClientApplicationBuilder WithWindowsEmbeddedBrowserSupport(this PublicClientApplicationBuilder builder)
        {
            return builder;
        }
    }
}
