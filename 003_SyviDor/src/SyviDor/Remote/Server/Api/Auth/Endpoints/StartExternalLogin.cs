using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api.Auth.Endpoints;

/// <summary>
/// ClientType picks which client kind the outside-provider sign-in starts for.
/// </summary>
public record StartExternalLogin(ClientType ClientType)
{
}

public record StartExternalLoginResult(string AuthorizeUrl, string RedirectUrl);
