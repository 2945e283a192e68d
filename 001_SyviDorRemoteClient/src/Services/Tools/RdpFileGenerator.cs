using System.Text;
using SyviDor.Remote.Client.Common;

namespace SyviDor.Remote.Client.Services.Tools;

/// <summary>
/// Generates a Microsoft Remote Desktop connection (.rdp) file.
/// The password is encrypted with <see cref="RdpControlExtensions.EncryptPassword"/>.
/// </summary>
public static class RdpFileGenerator
{
    /// <summary>
    /// Builds the <c>.rdp</c> file content.
    /// The password is encrypted and written as the <c>password 51:b:</c> attribute.
    /// </summary>
    /// <param name="host">Target host (IP address or hostname).</param>
    /// <param name="port">RDP port.</param>
    /// <param name="username">Optional username (or <c>DOMAIN\user</c> pair).</param>
    /// <param name="password">Optional password.</param>
    /// <returns>The file content to be written to disk as UTF-8 text.</returns>
    public static string Generate(string host, int port, string? username, string? password)
    {
        var sb = new StringBuilder();
        sb.AppendLine($"full address:s:{host}:{port}");

        string? domain = null;
        string? user = username;
        if (!string.IsNullOrWhiteSpace(username) && username.Contains('\\'))
        {
            // The limit of 2 keeps any later backslashes in the user part. For example, CORP\a\b
            // gives domain CORP and user a\b, while \bob gives an empty domain, which is then
            // skipped.
            var parts = username.Split('\\', 2);
            domain = parts[0];
            user = parts[1];
        }

        if (!string.IsNullOrWhiteSpace(domain))
            sb.AppendLine($"domain:s:{domain}");

        if (!string.IsNullOrWhiteSpace(user))
            sb.AppendLine($"username:s:{user}");

        if (!string.IsNullOrWhiteSpace(password))
        {
            var encryptedPassword = password.EncryptPassword();
            sb.AppendLine($"password 51:b:{encryptedPassword}");
            // The prompt is disabled only when a password is written, so without one the client
            // still asks for credentials.
            sb.AppendLine("prompt for credentials:i:0");
        }

        return sb.ToString();
    }
}
