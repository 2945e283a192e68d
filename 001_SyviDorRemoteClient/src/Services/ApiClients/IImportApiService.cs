/*
 * Manages imports from external sources. ImportOnDemand runs an import directly and returns its
 * result, while stored import definitions are listed, created, updated, deleted, or run at once
 * with ExecuteNow. TestRiverbirdConnection checks Riverbird settings, and DeleteImport accepts
 * optional extra data.
 */
using SyviDor.Remote.Client.Internal.Generated.Api.Imports;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Services.ApiClients;

public interface IImportApiService
{
    Task<ImportOnDemandResult?> ImportOnDemand(ImportOnDemand data);

    Task<List<Import>?> GetImports();

    Task<Import?> CreateImport(CreateImport data);

    Task<Import?> UpdateImport(string importId, UpdateImport data);

    Task DeleteImport(string importId, DeleteImport? data);
        
    Task<Import?> ExecuteNow(string importId);
        
    Task TestRiverbirdConnection(TestRiverbirdConnection data);
}
