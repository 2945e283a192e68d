using SyviDor.Remote.Client.Internal.Generated.Models;

namespace SyviDor.Remote.Client.Services.ApiClients;

/// <summary>
/// Searches and counts the folder trees that ListCredentials returns.
/// </summary>
public static class CredentialSourceHelper
{
    /// <summary>
    /// Ids that are GUIDs match in any format ("B", "D", any casing); others match ignoring case.
    /// </summary>
    public static bool ContainsCredential(IEnumerable<CredentialSourceFolder>? folders, string? externalId) =>
        externalId is not null && AllFolders(folders).Any(f => f.Credentials?.Any(c => SameId(c.ExternalId, externalId)) == true);

    public static int CountFolders(IEnumerable<CredentialSourceFolder>? folders) => AllFolders(folders).Count();

    public static int CountCredentials(IEnumerable<CredentialSourceFolder>? folders) => AllFolders(folders).Sum(f => f.Credentials?.Count ?? 0);

    private static IEnumerable<CredentialSourceFolder> AllFolders(IEnumerable<CredentialSourceFolder>? folders) =>
        (folders ?? []).SelectMany(f => AllFolders(f.SubFolders).Prepend(f));

    private static bool SameId(string? a, string b) =>
        Guid.TryParse(a, out var ga) && Guid.TryParse(b, out var gb) ? ga == gb : string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
}
