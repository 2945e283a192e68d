/*
 * Holds the base URL and current user for the "Api" settings section.
 */
namespace SyviDor.Remote.Client.Options
{
    public record ApiOptions
    {
        public const string Section = "Api";

        public string? BaseUrl { get; set; }

        public CurrentUser? CurrentUser { get; set; }
    }
}
