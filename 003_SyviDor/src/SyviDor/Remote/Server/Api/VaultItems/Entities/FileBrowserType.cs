namespace SyviDor.Remote.Server.Api.VaultItems.Entities;

public enum FileBrowserType
{
	Ftp,
	Ftps,
	Sftp
}

/// <summary>
/// Explicit is the zero value, so unset fields read as Explicit.
/// </summary>
public enum FtpSecurityProtocol
{
	Explicit,
	Implicit
}
