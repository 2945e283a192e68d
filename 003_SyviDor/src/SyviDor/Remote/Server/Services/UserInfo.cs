namespace SyviDor.Remote.Server.Services;

/// <summary>
/// Holds only email and names, with no id or rights.
/// </summary>
public record UserInfo(string Email, string FirstName, string LastName);
