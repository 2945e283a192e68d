namespace SyviDor.Remote.Server.Options;

/// <summary>
/// Login for the first administrator account. Both values may be null.
/// </summary>
public record SetupAdminUserOptions
{
    public const string Section = "SetupAdminUser";

    public string? EmailAddress { get; set; }

    public string? Password { get; set; }
}
