namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Folders nest recursively through Children, and each folder lists its own Credentials.
/// </summary>
public record PleasantPasswordFolder(Guid Id, string Name, string Notes, List<PleasantPasswordFolder> Children, List<PleasantPasswordEntry> Credentials);

public record PleasantPasswordEntry(Guid Id, string Name, string Username, string? TOTPIssuer, string? TOTPSecret, int? TOTPDigits, int? TOTPPeriod, DateTimeOffset? Expires, string Url, string? Notes);
