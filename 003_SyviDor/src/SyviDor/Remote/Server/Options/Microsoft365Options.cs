namespace SyviDor.Remote.Server.Options;

/// <summary>
/// Where the Microsoft 365 import reaches Microsoft Graph and its token authority. Unset values keep
/// the SDKs' defaults (graph.microsoft.com, Azure public cloud).
/// </summary>
public record Microsoft365Options
{
    public const string Section = "Microsoft365";

    /// <summary>
    /// Graph base URL, e.g. https://graph.microsoft.com/v1.0.
    /// </summary>
    public string? GraphBaseUrl { get; set; }

    /// <summary>
    /// Token authority host; Azure.Identity accepts https only.
    /// </summary>
    public Uri? AuthorityHost { get; set; }
}
