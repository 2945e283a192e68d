using SyviDor.Remote.Server.Api.Exports.Entities;

namespace SyviDor.Remote.Server.Api.Exports;

/// <summary>
/// CanProcess says whether this implementation handles the export; ProcessExport takes a
/// cancellation token.
/// </summary>
public interface IExporter
{
	bool CanProcess(Export export);
	Task<ExportResult> ProcessExport(Export export, CancellationToken token);
}
