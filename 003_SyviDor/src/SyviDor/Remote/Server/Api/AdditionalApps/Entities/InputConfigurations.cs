/*
 * Describes which of five connection inputs an additional app uses. Each input starts disabled
 * with no custom name, so a fresh configuration enables none of them.
 */
namespace SyviDor.Remote.Server.Api.AdditionalApps.Entities;

public class InputConfigurations
{
    public AdditionalAppInput Host { get; set; } = new();
    public AdditionalAppInput Port { get; set; } = new();
    public AdditionalAppInput Domain { get; set; } = new();
    public AdditionalAppInput Username { get; set; } = new();
    public AdditionalAppInput Password { get; set; } = new();
}

public class AdditionalAppInput
{
    public bool Enabled { get; set; }
    public string? CustomName { get; set; }
}
