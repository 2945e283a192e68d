/*
 * Holds the web addresses the app opens for help, the roadmap, release notes, feature requests,
 * bug reports and telemetry information.
 */
namespace SyviDor.Remote.Shared.Helpers
{
    public static class SyviDorUrls
    {
        /// <summary>
        /// These are static readonly rather than const, so callers in other assemblies read the
        /// value at run time instead of copying it in at compile time.
        /// </summary>
        public static readonly string Help = "https://link.syvidor.example/help";
        public static readonly string HelpAdditionalAppsCliArguments = "https://link.syvidor.example/help-additional-apps-cli-arguments";
        public static readonly string Roadmap = "https://link.syvidor.example/roadmap";
        public static readonly string ReleaseNotes = "https://link.syvidor.example/releasenotes";
        public static readonly string FeatureRequest = "https://link.syvidor.example/feature-request";
        public static readonly string BugReport = "https://link.syvidor.example/bug-report";
        public static readonly string Telemetry = "https://link.syvidor.example/telemetry";
    }
}
