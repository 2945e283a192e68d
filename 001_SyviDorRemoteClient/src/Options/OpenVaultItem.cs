/*
 * Identifies an open vault item by ID and name, tagged with its user's ID.
 */
namespace SyviDor.Remote.Client.Options;

public record OpenVaultItem {
    public string? CurrentUserId { get; set; }
    public string? Id { get; set; }
    public string? Name { get; set; }
}
