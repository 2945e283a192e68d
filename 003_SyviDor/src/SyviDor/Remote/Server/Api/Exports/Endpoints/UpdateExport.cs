using SyviDor.Remote.Server.Api.Exports.Entities;

namespace SyviDor.Remote.Server.Api.Exports.Endpoints;

/// <summary>
/// Partial update; each UpdateValue wraps one export property that may change.
/// </summary>
public record UpdateExport(
	UpdateValue<string> NewName,
	UpdateValue<bool?> NewPaused,
	UpdateValue<string> NewTanssUrl,
	UpdateValue<string> NewApiToken,
	UpdateValue<List<TanssEmployeeAssignment>> NewEmployeeAssignments
);
