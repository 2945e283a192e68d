namespace SyviDor.Remote.Server.Api.Exports.Endpoints.Actions;

/// <summary>
/// Has no fields; it only asks for an immediate export run.
/// </summary>
public record ExecuteExportNow;
