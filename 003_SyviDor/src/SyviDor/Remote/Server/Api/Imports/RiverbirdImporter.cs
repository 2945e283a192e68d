using SyviDor.Remote.Server.Api.Imports.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Endpoints;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Server.Api.Imports;

/// <summary>
/// Reads the devices of the Riverbird web service and puts one folder per customer into the vault,
/// holding a Supremo and/or TeamViewer connection per device as the import enables them.
/// </summary>
public class RiverbirdImporter(IServiceProvider serviceProvider, IRiverbirdService riverbirdService, IPersistedCryptoService persistedCryptoService)
    : Importer<ImportRiverbird>
{
    protected override async Task<ImportResult> ProcessImport(ImportRiverbird import, CancellationToken token)
    {
        var password = persistedCryptoService.Decrypt(import.EncryptedPassword, KeyPurpose.ImportPassword);
        if (string.IsNullOrWhiteSpace(import.Url) || string.IsNullOrWhiteSpace(import.Username) ||
            string.IsNullOrEmpty(password) || string.IsNullOrWhiteSpace(import.VaultId))
        {
            return ImportResult.Error(Texts.RiverbirdImporter_MissingRequiredFields);
        }

        var devices = await riverbirdService.LoginAndGetDeviceRemoteInformation(import.Url, import.Username, password);
        var folders = devices.GroupBy(d => d.CustomerID)
            .Select(g => new ImportFolder(g.First().CustomerName ?? g.Key.ToString(), string.Empty, $"Customer-{g.Key}", [],
                g.SelectMany(d => ToImportItems(import, d)).ToList()))
            .ToList();

        var count = await VaultImportHelper.ImportStandalone(serviceProvider, import, import.VaultId, folders);
        return ImportResult.Success(Texts.RiverbirdImporter_ImportSuccess.Format(count));
    }

    private static IEnumerable<ImportItem> ToImportItems(ImportRiverbird import, RiverbirdDeviceRemoteInformation device)
    {
        var name = string.IsNullOrWhiteSpace(device.DeviceName) ? device.I3D.ToString() : device.DeviceName;
        if (import.SupremoEnabled && !string.IsNullOrWhiteSpace(device.SupremoClientID))
        {
            yield return new ImportItem(VaultItemType.Supremo, $"{device.I3D}-Supremo", name, device.ShortComment)
            {
                SupremoId = device.SupremoClientID,
                SupremoCredential = string.IsNullOrEmpty(device.SupremoClientPassword) ? null
                    : new(new UpdatePassword(device.SupremoClientPassword, new(), new()), new(), new())
            };
        }
        if (import.TeamViewerEnabled && !string.IsNullOrWhiteSpace(device.TeamviewerClientID))
        {
            yield return new ImportItem(VaultItemType.TeamViewer, $"{device.I3D}-TeamViewer", name, device.ShortComment)
            {
                TeamViewerId = device.TeamviewerClientID
            };
        }
    }
}
