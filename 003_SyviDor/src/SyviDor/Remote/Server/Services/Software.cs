namespace SyviDor.Remote.Server.Services;

public record Software(string Name, string? Url, string Version, string License, string? LicenseUrl);
