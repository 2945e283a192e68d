using SyviDor.Remote.Server.Api.Exports.Entities;

namespace SyviDor.Remote.Server.Api.Exports.Endpoints;

public record CreateExport(string Name, ExportType Type);
