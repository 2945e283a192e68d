namespace SyviDor.Remote.Server.Api;

/// <summary>
/// An uninitialised value defaults to Read, since Read is zero.
/// </summary>
public enum AccessControlEntryPermission
{
	Read,
	ReadWrite,
}
