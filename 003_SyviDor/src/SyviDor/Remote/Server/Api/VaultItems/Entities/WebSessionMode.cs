namespace SyviDor.Remote.Server.Api.VaultItems.Entities;

/// <summary>
/// CreateNew is zero and so the mode of an unset field.
/// </summary>
public enum WebSessionMode
{
	CreateNew,
	ShareWithinConnection,
	ShareWithinFolder,
	ShareWithinGroupFolder,
	PersistedConnection
}
