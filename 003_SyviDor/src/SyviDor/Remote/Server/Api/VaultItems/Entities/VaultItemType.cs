namespace SyviDor.Remote.Server.Api.VaultItems.Entities;

/// <summary>
/// Positional: Rdp is 0, FileBrowser 7; add new types at the end.
/// </summary>
public enum VaultItemType
{
	Rdp,
	Ssh,
	Vnc,
	Website,
	TeamViewer,
	Supremo,
	AdditionalApp,
	FileBrowser
}
