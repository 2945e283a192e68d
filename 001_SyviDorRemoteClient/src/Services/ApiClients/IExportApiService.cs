/*
 * Manages export definitions on the server: list, create, update and delete them, and test a Tanss
 * connection. ExecuteNow runs one export at once and returns it or null. DeleteExport accepts
 * optional extra data.
 */
using SyviDor.Remote.Client.Internal.Generated.Api.Exports;
using SyviDor.Remote.Client.Internal.Generated.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Services.ApiClients;

public interface IExportApiService
{
    Task<List<Export>?> GetExports();

    Task<Export?> CreateExport(CreateExport data);

    Task<Export?> UpdateExport(string exportId, UpdateExport data);

    Task DeleteExport(string exportId, DeleteExport? data);
        
    Task<Export?> ExecuteNow(string exportId);
        
    Task TestTanssConnection(TestTanssConnection data);
}
