using SyviDor.Remote.Server.Api.VaultItems.Endpoints;
using Wolverine;
using Wolverine.Http;

namespace SyviDor.Remote.Server.Api.VaultFolders.Endpoints;

/// <summary>
/// Every field is wrapped in UpdateValue, so each can be set or left out on its own.
/// </summary>
public record UpdateVaultFolder(
    UpdateValue<string?> NewName,
    UpdateValue<string?> NewDescription,
    UpdateValue<string?> NewIconFileId,
    UpdateValue<string?> NewParentFolderId,
    UpdateValue<UpdateRdpCredential?> NewRdpCredential,
    UpdateValue<UpdateRdpCredential?> NewPersonalRdpCredential,
    UpdateValue<UpdateSshCredential?> NewSshCredential,
    UpdateValue<UpdateSshCredential?> NewPersonalSshCredential,
    UpdateValue<UpdateVncCredential?> NewVncCredential,
    UpdateValue<UpdateVncCredential?> NewPersonalVncCredential,
    UpdateValue<UpdateWebsiteCredential?> NewWebsiteCredential,
    UpdateValue<UpdateWebsiteCredential?> NewPersonalWebsiteCredential,
    UpdateValue<UpdateRdpGateway?> NewRdpGateway,
    UpdateValue<UpdateFileBrowserCredential?> NewFileBrowserCredential,
    UpdateValue<UpdateFileBrowserCredential?> NewPersonalFileBrowserCredential,
    UpdateValue<UpdateVaultFolderVault?> NewVault,
    UpdateValue<List<AccessControlEntry>> NewAccessControlEntries,
    UpdateValue<bool?> NewIsGroupable
)
{
    /// <summary>
    /// Personal credentials are only ones whose field has a value, plus the gateway's personal
    /// credential when the gateway update holds a non-null value. A gateway update without a
    /// personal credential, or any shared or folder-level change, never makes this true.
    /// </summary>
    public bool HasPersonalUpdates() =>
        NewPersonalRdpCredential.HasValue ||
        NewPersonalSshCredential.HasValue ||
        NewPersonalVncCredential.HasValue ||
        NewPersonalWebsiteCredential.HasValue ||
        NewPersonalFileBrowserCredential.HasValue ||
        (NewRdpGateway.GetNotNull(out var nrg) && nrg.NewPersonalCredential.HasValue);
}

public record UpdateVaultFolderVault(string VaultId, string? ParentFolderId);
