using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public static class WebsiteHelper
{
    /// <summary>
    /// Values for website settings an item leaves unset; the same as the server's defaults.
    /// </summary>
    public static class Defaults
    {
        public const WebSessionMode WebSessionMode = Internal.Generated.Models.WebSessionMode.ShareWithinFolder;
        public const TOTPBehavior TOTPBehavior = Internal.Generated.Models.TOTPBehavior.Standard;
        public const bool AutoLogin = true;
        public const bool AutoSubmitLogin = false;
        public const bool IgnoreCertificateErrors = false;
        public const bool AllowSingleSignOnUsingOSPrimaryAccount = false;
    }
}
