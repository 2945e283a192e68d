using Microsoft.Extensions.Logging;
using SyviDor.Remote.Server.Api.Exports.Entities;
using SyviDor.Remote.Server.Api.SessionLogs.Entities;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Server.Api.Exports;

/// <summary>
/// Creates a TANSS remote-support record for each ended session of an employee mapped to a TANSS
/// employee; sessions of unmapped employees, and failed calls, count as errors.
/// </summary>
public class TanssExporter(IServiceProvider serviceProvider, ITanssService tanssService,
    IPersistedCryptoService persistedCryptoService, ILogger<TanssExporter> logger) : IExporter
{
    public bool CanProcess(Export export) => export is ExportTanss;

    public async Task<ExportResult> ProcessExport(Export export, CancellationToken token)
    {
        var tanss = (ExportTanss)export;
        var apiToken = persistedCryptoService.Decrypt(tanss.EncryptedApiToken, KeyPurpose.ExportPassword);
        if (string.IsNullOrWhiteSpace(tanss.TanssUrl) || string.IsNullOrWhiteSpace(apiToken))
        {
            return ExportResult.Error(Texts.TanssExporter_ProcessExport_MissingRequiredFields);
        }

        var (successCount, errorCount) = await SessionLogExportHelper.ExportStandalone(serviceProvider, export,
            (sessionLog, context) => CreateRemoteSupport(tanss, apiToken, sessionLog, context));

        return (successCount, errorCount) switch
        {
            (0, 0) => ExportResult.Success(Texts.TanssExporter_ProcessExport_ExportNothing),
            (_, 0) => ExportResult.Success(Texts.TanssExporter_ProcessExport_ExportSuccess.Format(successCount)),
            (0, _) => ExportResult.Error(Texts.TanssExporter_ProcessExport_ExportErrors.Format(errorCount)),
            _ => ExportResult.Error(Texts.TanssExporter_ProcessExport_ExportSuccessAndErrors.Format(successCount, errorCount))
        };
    }

    private async Task<string?> CreateRemoteSupport(ExportTanss export, string apiToken, SessionLog sessionLog, ExportContext context)
    {
        var assignment = export.EmployeeAssignments.FirstOrDefault(a => a.EmployeeId == sessionLog.EmployeeId);
        if (assignment is null)
        {
            logger.LogWarning("Session log {SessionLogId}: employee {EmployeeId} has no TANSS employee", sessionLog.Id, sessionLog.EmployeeId);
            return null;
        }

        var employee = context.Employees.FirstOrDefault(e => e.Id == sessionLog.EmployeeId);
        var item = context.VaultItems.FirstOrDefault(i => i.Id == sessionLog.VaultItemId);
        try
        {
            var remoteSupport = await tanssService.CreateRemoteSupport(export.TanssUrl!, apiToken, new CreateRemoteSupport(
                sessionLog.Id, sessionLog.EmployeeId ?? string.Empty, $"{employee?.FirstName} {employee?.LastName}".Trim(),
                assignment.TanssEmployeeId, item?.Id ?? string.Empty, item?.Name ?? string.Empty,
                sessionLog.StartedAt, sessionLog.EndedAt!.Value, BuildComment(sessionLog, item, context)));
            return remoteSupport.Id.ToString();
        }
        catch (Exception ex)
        {
            logger.LogWarning(ex, "Session log {SessionLogId} could not be exported to TANSS", sessionLog.Id);
            return null;
        }
    }

    private static string BuildComment(SessionLog sessionLog, VaultItems.Entities.VaultItem? item, ExportContext context)
    {
        var lines = new List<string>();
        if (item is not null)
        {
            var vault = context.Vaults.FirstOrDefault(v => v.Id == item.VaultId);
            var folders = new List<string>();
            for (var folder = context.VaultFolders.FirstOrDefault(f => f.Id == item.VaultFolderId); folder is not null;
                 folder = context.VaultFolders.FirstOrDefault(f => f.Id == folder.ParentFolderId))
            {
                folders.Insert(0, folder.Name);
            }

            if (vault is not null) lines.Add($"{Texts.TanssExporter_BuildComment_Vault_Label}: {vault.Name}");
            if (folders.Count > 0) lines.Add($"{Texts.TanssExporter_BuildComment_Folder_Label}: {string.Join(" / ", folders)}");
            lines.Add($"{Texts.TanssExporter_BuildComment_Connection_Label}: {item.Name}");
        }

        if (!string.IsNullOrWhiteSpace(sessionLog.Comment)) lines.Add(sessionLog.Comment);
        return string.Join("\n", lines);
    }
}
