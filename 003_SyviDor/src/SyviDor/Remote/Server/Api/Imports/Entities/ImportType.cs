namespace SyviDor.Remote.Server.Api.Imports.Entities;

/// <summary>
/// Riverbird is zero and so the default; the rest follow in listed order.
/// </summary>
public enum ImportType
{
	Riverbird,
	PleasantPasswordServer,
	Microsoft365
}
