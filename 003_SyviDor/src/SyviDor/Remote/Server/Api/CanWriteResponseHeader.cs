/*
 * Sets an "X-Can-Write" response header to "True" or "False" for a vault, folder or item, based on
 * whether the caller holds write permission on it. Each overload asks the access control service
 * for write access. A null result counts as granted, and any other result counts as denied.
 */
using Microsoft.AspNetCore.Http;
using SyviDor.Remote.Server.Api.VaultFolders.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.Vaults.Entities;
using SyviDor.Remote.Server.Services;

namespace SyviDor.Remote.Server.Api;

public class CanWriteResponseHeader
{
    public const string Header = "X-Can-Write";

    public static async Task Apply(HttpContext context, IAccessControlService accessControlService, Vault vault)
    {
        // The check returns null when access is allowed, so "== null" turns the result into
        // canWrite. bool.ToString() then writes "True" or "False".
        bool canWrite = (await accessControlService.CanAccessVault(vault, RequestedPermission.Write)) == null;
        context.Response.Headers[Header] = canWrite.ToString();
    }

    public static async Task Apply(HttpContext context, IAccessControlService accessControlService, VaultFolder folder)
    {
        bool canWrite = (await accessControlService.CanAccessVaultFolder(folder, RequestedPermission.Write)) == null;
        context.Response.Headers[Header] = canWrite.ToString();
    }

    public static async Task Apply(HttpContext context, IAccessControlService accessControlService, VaultItem item)
    {
        bool canWrite = (await accessControlService.CanAccessVaultItem(item, RequestedPermission.Write)) == null;
        context.Response.Headers[Header] = canWrite.ToString();
    }
}
