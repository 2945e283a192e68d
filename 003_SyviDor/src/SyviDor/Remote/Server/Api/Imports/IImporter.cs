using SyviDor.Remote.Server.Api.Imports.Entities;

namespace SyviDor.Remote.Server.Api.Imports;

/// <summary>
/// Capability check plus a cancellable run for each import.
/// </summary>
public interface IImporter
{
	bool CanProcess(Import import);
	Task<ImportResult> ProcessImport(Import import, CancellationToken token);
}
