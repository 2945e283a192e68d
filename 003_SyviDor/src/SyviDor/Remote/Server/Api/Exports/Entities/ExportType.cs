namespace SyviDor.Remote.Server.Api.Exports.Entities;

/// <summary>
/// Only one member, so an unset value is always Tanss.
/// </summary>
public enum ExportType
{
	Tanss
}
