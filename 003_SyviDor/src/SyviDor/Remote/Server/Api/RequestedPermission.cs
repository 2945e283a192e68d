using SyviDor.Remote.Server.Api.Vaults.Entities;

namespace SyviDor.Remote.Server.Api;

/// <summary>
/// Access being asked for; default(RequestedPermission) is Read.
/// </summary>
public enum RequestedPermission
{
	Read,
	Write,
}
