namespace SyviDor.Remote.Server.Api.CredentialSources.Entities;

/// <summary>
/// Members are numbered by position, so reordering changes their values.
/// </summary>
public enum CredentialSourceType
{
	PleasantPasswordServer,
	Keeper
}
