using System.IO;

namespace SyviDor.Remote.Server.Options;

public record WebserverOptions
{
    public const string Section = "Webserver";

    public required HostServer Server { get; set; }
    public string PublicUrl { get; set; } = string.Empty;

    public SyviDorHttpSysOptions HttpSys { get; set; } = new();
    public SyviDorKestrelOptions Kestrel { get; set; } = new();

    public string GetAuthPathPrefix()
    {
        var publicPath = PublicUrl switch
        {
            not null when !string.IsNullOrWhiteSpace(PublicUrl) => new Uri(TryAddProtocol(PublicUrl)).AbsolutePath,
            _ when Server == HostServer.HttpSys => HttpSys.Path,
            _ => string.Empty,
        };
        
        // Normalize: trim slashes, handle null/empty
        string normalized = publicPath?.Trim('/') ?? string.Empty;

        // Return base path without trailing slash for concatenation with "/auth"
        // Root deployment: "" + "/auth" = "/auth"
        // Subpath deployment: "/app" + "/auth" = "/app/auth"
        return string.IsNullOrWhiteSpace(normalized) ? string.Empty : "/" + normalized;
    }

    public string GetBaseHref()
    {
        var publicPath = PublicUrl switch
        {
            not null when !string.IsNullOrWhiteSpace(PublicUrl) => new Uri(TryAddProtocol(PublicUrl)).AbsolutePath,
            _ when Server == HostServer.HttpSys => HttpSys.Path,
            _ => string.Empty,
        };

        // Normalize to: "/" or "/path/" (always leading and trailing slash for blazor base href)
        string normalized = publicPath ?? string.Empty;
        // HttpSys.Path "app" becomes "/app/". An empty path, or a PublicUrl with no path, becomes
        // "/".
        if (!normalized.StartsWith('/'))
            normalized = "/" + normalized;

        if (!normalized.EndsWith('/'))
            normalized += "/";

        return normalized;
    }

    public string GetResolvedPublicUrl()
    {
        string publicUrl = this switch
        {
            not null when !string.IsNullOrWhiteSpace(PublicUrl) => TryAddProtocol(PublicUrl),
            { Server: HostServer.HttpSys } when !string.IsNullOrWhiteSpace(HttpSys.Path) => $"{(HttpSys.UseHttps ? "https" : "http")}://localhost:{HttpSys.Port}/{HttpSys.Path.TrimStart('/')}",
            { Server: HostServer.HttpSys } => $"{(HttpSys.UseHttps ? "https" : "http")}://localhost:{HttpSys.Port}/",
            { Server: HostServer.Kestrel } => $"{(Kestrel.UseHttps ? "https" : "http")}://localhost:{Kestrel.Port}/",
            _ => throw new InvalidDataException("Webserver configuration is broken."),
        };
        
        // Normalize to always end with a trailing slash
        string normalized = publicUrl ?? string.Empty;
        if (!normalized.EndsWith('/'))
            normalized += "/";

        return normalized;
    }

    private string TryAddProtocol(string publicUrl)
    {
        if(string.IsNullOrWhiteSpace(publicUrl))
            return publicUrl;
        
        // A string without a scheme, such as "example.org/app", cannot be parsed as an absolute
        // Uri and throws. The scheme is then taken from the selected server's UseHttps, defaulting
        // to https.
        try
        {
            var uri = new Uri(publicUrl);
            if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                return publicUrl; // URL is valid.
            throw new UriFormatException("PublicUrl has no http or https scheme.");
        }
        catch (UriFormatException _)
        {
            // URL scheme not known. So use the webserver configuration:
            string protocol = Server switch
            {
                HostServer.Kestrel => Kestrel.UseHttps ? "https://" : "http://",
                HostServer.HttpSys => HttpSys.UseHttps ? "https://" : "http://",
                _ => "https://"
            };

            return protocol + publicUrl;
        }
    }
}
