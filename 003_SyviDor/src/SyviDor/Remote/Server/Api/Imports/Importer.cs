/*
 * Base for importers of one Import subtype: CanProcess checks the runtime type, ProcessImport
 * casts and delegates.
 */
using SyviDor.Remote.Server.Api.Imports.Entities;

namespace SyviDor.Remote.Server.Api.Imports;

public abstract class Importer<T> : IImporter
    where T : Entities.Import
{
    public bool CanProcess(Entities.Import import)
    {
        return import is T;
    }

    public async Task<ImportResult> ProcessImport(Entities.Import import, CancellationToken token)
    {
        // The cast throws unless CanProcess returned true.
        return await ProcessImport((T)import, token);
    }

    protected abstract Task<ImportResult> ProcessImport(T import, CancellationToken token);
}
