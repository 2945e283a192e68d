using Marten;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using SyviDor.Remote.Server.Api.CredentialSources;
using SyviDor.Remote.Server.Api.CredentialSources.Entities;
using SyviDor.Remote.Server.Api.Employees.Entities;
using SyviDor.Remote.Server.Api.Imports.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Endpoints;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Server.Api.Imports;

/// <summary>
/// Mirrors the folder tree the import's employee sees in a Pleasant Password Server into a vault.
/// Entries whose URL names an rdp, ssh or http(s) address become connections whose password stays
/// in the credential source; other entries are left out.
/// </summary>
public class PleasantPasswordServerImporter(IServiceProvider serviceProvider, ILogger<PleasantPasswordServerImporter> logger)
    : Importer<ImportPleasantPasswordServer>
{
    protected override async Task<ImportResult> ProcessImport(ImportPleasantPasswordServer import, CancellationToken token)
    {
        try
        {
            List<CredentialSourceFolder> folders;
            using (var scope = serviceProvider.CreateScope())
            {
                var session = scope.ServiceProvider.GetRequiredService<IDocumentSession>();
                var source = string.IsNullOrWhiteSpace(import.CredentialSourceId) ? null
                    : await session.LoadAsync<CredentialSourcePleasantPasswordServer>(import.CredentialSourceId, token);
                if (source is null)
                    return ImportResult.Error(Texts.PleasantPasswordServerImporter_MissingCredentialSource);

                var employee = string.IsNullOrWhiteSpace(import.EmployeeId) ? null : await session.LoadAsync<Employee>(import.EmployeeId, token);
                if (employee is null || employee.Deleted)
                    return ImportResult.Error(Texts.PleasantPasswordServerImporter_MissingEmployee);

                var loader = scope.ServiceProvider.GetServices<ICredentialLoader>().OfType<PleasantPasswordCredentialLoader>().Single();
                folders = await loader.GetCredentialsForEmployee(source, employee.Id, session, token);
                // Keeps tokens the loader refreshed.
                await session.SaveChangesAsync(token);
            }

            var importFolders = folders.Select(f => ToImportFolder(f, import.CredentialSourceId!)).ToList();
            var count = await VaultImportHelper.ImportStandalone(serviceProvider, import, import.VaultId, importFolders);
            return ImportResult.Success(Texts.PleasantPasswordServerImporter_ImportSuccess.Format(count));
        }
        catch (PleasantPasswordServerLoginRequiredException)
        {
            return ImportResult.Error(Texts.PleasantPasswordServerImporter_AuthenticationRequired);
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Pleasant Password Server import failed: {ImportName}", import.Name);
            return ImportResult.Error(Texts.PleasantPasswordServerImporter_ImportFailed.Format(ex.GetFullMessage()));
        }
    }

    private static ImportFolder ToImportFolder(CredentialSourceFolder folder, string sourceId) =>
        new(string.IsNullOrWhiteSpace(folder.Name) ? Texts.PleasantPasswordServerImporter_DefaultFolder_Name : folder.Name,
            folder.Notes, folder.ExternalId,
            folder.SubFolders.Select(f => ToImportFolder(f, sourceId)).ToList(),
            folder.Credentials.Select(c => ToImportItem(c, sourceId)).OfType<ImportItem>().ToList());

    private static ImportItem? ToImportItem(CredentialSourceCredential credential, string sourceId)
    {
        if (!Uri.TryCreate(credential.Url?.Trim(), UriKind.Absolute, out var uri))
            return null;

        // Each item gets its own password request, since validation keeps state in it.
        UpdatePassword Password() => new(new(), sourceId, credential.ExternalId);
        string Name(string fallback) => string.IsNullOrWhiteSpace(credential.Name) ? fallback : credential.Name;
        int? Port() => uri.IsDefaultPort || uri.Port < 0 ? null : uri.Port;

        return uri.Scheme.ToLowerInvariant() switch
        {
            "rdp" => new ImportItem(VaultItemType.Rdp, credential.ExternalId, Name(Texts.PleasantPasswordServerImporter_DefaultRdpConnection_Name), credential.Notes)
            {
                Host = uri.Host, Port = Port(), RdpCredential = new(new(), credential.Username, Password())
            },
            "ssh" => new ImportItem(VaultItemType.Ssh, credential.ExternalId, Name(Texts.PleasantPasswordServerImporter_DefaultSshConnection_Name), credential.Notes)
            {
                Host = uri.Host, Port = Port(), SshCredential = new(new(), credential.Username, Password(), new())
            },
            "http" or "https" => new ImportItem(VaultItemType.Website, credential.ExternalId, Name(Texts.PleasantPasswordServerImporter_DefaultWebsite_Name), credential.Notes)
            {
                Url = uri.OriginalString, WebsiteCredential = new(credential.Username, Password(), new())
            },
            _ => null
        };
    }
}
