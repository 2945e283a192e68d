/*
 * Returns the usable credentials of one vault item to the caller over a POST route. Validate runs
 * before Get under Wolverine's convention and rejects callers without read access. Get loads every
 * folder of the item's vault once, then picks a builder by the item's concrete type. Most builders
 * walk a priority sequence from CredentialsSortedByPriority and take the first entry that the
 * matching Is...Empty check does not reject. The Resolve... helpers then decrypt stored secrets or
 * fetch them through a credential source loader. Each helper returns null when the request does
 * not ask for that part, and each decrypt uses the KeyPurpose of the chosen entry.
 */
using Marten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using OtpNet;
using SyviDor.Remote.Server.Api.Auth;
using SyviDor.Remote.Server.Api.VaultItems.Entities;
using SyviDor.Remote.Server.Api.VaultItems.Models;
using SyviDor.Remote.Server.Options;
using SyviDor.Remote.Server.Resources.Localization;
using SyviDor.Remote.Server.Services;
using SyviDor.Remote.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Wolverine.Http;
using Wolverine.Http.Marten;

using AdditionalAppEntity = SyviDor.Remote.Server.Api.AdditionalApps.Entities.AdditionalApp;
using CredentialSourceEntity = SyviDor.Remote.Server.Api.CredentialSources.Entities.CredentialSource;
using ICredentialLoader = SyviDor.Remote.Server.Api.CredentialSources.ICredentialLoader;
using VaultFolderEntity = SyviDor.Remote.Server.Api.VaultFolders.Entities.VaultFolder;
using Totp = SyviDor.Remote.Server.Api.VaultItems.Entities.Totp;

namespace SyviDor.Remote.Server.Api.VaultItems.Endpoints.Actions;

public class GetVaultItemCredentialsEndpoint
{
    private readonly ICurrentUserService _currentUserService;
    private readonly IDocumentSession _session;
    private readonly IPersistedCryptoService _persistedCryptoService;
    /// <summary>
    /// Each resolver picks its loader with Single over CanHandle, so a credential source that no
    /// loader handles, or that several loaders handle, throws InvalidOperationException instead of
    /// quietly returning nothing.
    /// </summary>
    private readonly IEnumerable<ICredentialLoader> _credentialLoaders;
    private readonly IOptionsMonitor<ApplicationOptions> _applicationOptions;
    /// <summary>
    /// Only the error paths of IsPasswordEmpty and IsTotpEmpty write to this logger.
    /// </summary>
    private readonly ILogger<GetVaultItemCredentials> _logger;
    private readonly IFileService _fileService;
    private readonly ISupremoService _supremoService;

    public GetVaultItemCredentialsEndpoint(
        ICurrentUserService currentUserService,
        IDocumentSession session,
        IPersistedCryptoService persistedCryptoService,
        IEnumerable<ICredentialLoader> credentialLoaders,
        IOptionsMonitor<ApplicationOptions> applicationOptions,
        ILogger<GetVaultItemCredentials> logger,
        IFileService fileService,
        ISupremoService supremoService
    )
    {
        _currentUserService = currentUserService;
        _session = session;
        _persistedCryptoService = persistedCryptoService;
        _credentialLoaders = credentialLoaders;
        _applicationOptions = applicationOptions;
        _logger = logger;
        _fileService = fileService;
        _supremoService = supremoService;
    }

    /// <summary>
    /// A non-null ProblemDetails from the access check ends the request with that problem. Null
    /// means read access is allowed, and it maps to WolverineContinue.NoProblems so that Get runs.
    /// </summary>
    public static async Task<ProblemDetails> Validate(VaultItem item, IAccessControlService accessControlService) 
    {
        var accessControlStatus = await accessControlService.CanAccessVaultItem(item, RequestedPermission.Read);
        return accessControlStatus is not null ? accessControlStatus : WolverineContinue.NoProblems;
    }

    /// <summary>
    /// Wolverine loads the item from Marten by the route id through the Document attribute, so Get
    /// only ever receives a loaded item.
    /// </summary>
    [RequiresLicense]
    [Authorize]
    [WolverinePost("/api/vaultitems/{id}/actions/get-credentials")]
    [ProducesResponseType(typeof(ProblemDetails), 400)]
    [ProducesResponseType(typeof(ProblemDetails), 403)]
    public async Task<VaultItemCredentials> Get(
        GetVaultItemCredentials request,
        [Document(Required = true, MaybeSoftDeleted = false)] VaultItem item
    )
    {
        // Loading the whole vault's folders up front lets the parent-folder walks in
        // CredentialsSortedByPriority run in memory. A ParentFolderId pointing at a folder outside
        // this list ends that walk.
        var allFolders = await _session
            .Query<VaultFolderEntity>()
            .Where(f => f.VaultId == item.VaultId)
            .ToListAsync();

        // Any VaultItem subtype not listed here throws InvalidOperationException. TeamViewer and
        // Supremo items take no folders because they read only the item's own credential.
        VaultItemCredentials credential = item switch
        {
            VaultItemRdp rdp => await GetRdpCredentials(rdp, allFolders, request),
            VaultItemSsh ssh => await GetSshCredentials(ssh, allFolders, request),
            VaultItemVnc vnc => await GetVncCredentials(vnc, allFolders, request),
            VaultItemWebsite website => await GetWebsiteCredentials(website, allFolders, request),
            VaultItemTeamViewer teamViewer => await GetTeamViewerCredentials(teamViewer, request),
            VaultItemSupremo supremo => await GetSupremoCredentials(supremo, request),
            VaultItemAdditionalApp additionalApp => await GetAdditionalAppCredentials(additionalApp, allFolders, request),
            VaultItemFileBrowser fileBrowser => await GetFileBrowserCredentials(fileBrowser, allFolders, request),
            _ => throw new InvalidOperationException(),
        };

        // Both flags are copied onto every result, including the empty objects returned when no
        // credential was found.
        credential.IsDryRun = request.DryRun;
        credential.IsTOTPOnly = request.TOTPOnly;
        return credential;
    }

    /// <summary>
    /// The main credential decides whether anything is returned. If no non-empty entry exists, the
    /// gateway is not looked up at all and every gateway field stays unset.
    /// </summary>
    private async Task<VaultItemRdpCredentials> GetRdpCredentials(VaultItemRdp item, IReadOnlyList<VaultFolderEntity> allFolders, GetVaultItemCredentials request)
    {
        // Item1 is the credential, Item2 the KeyPurpose for decrypting it, Item3 the source object
        // and Item4 whether it came from a personal entry.
        var foundCredentials = RdpCredentialsSortedByPriority(item, allFolders).FirstOrDefault(f => f.Item1 is not null && !IsRdpCredentialsEmpty(f.Item1, f.Item2));

        // FirstOrDefault over a value tuple gives the default tuple when nothing matches, so a
        // null Item1 is the "not found" signal.
        if (foundCredentials.Item1 is null)
        {
            return new VaultItemRdpCredentials();
        }

        // The gateway is chosen separately from the main credential. An entry counts only if its
        // gateway is usable by IsRdpGatewayEmpty; a personal entry only if the caller has a
        // personal credential there, so the shared credential of that gateway comes next.
        var rdpGateway = GatewayAndCredentialsSortedByPriority(item, allFolders).FirstOrDefault(f => f.Item2 is not null && !IsRdpGatewayEmpty(f.Item2) && (f.Item1 is not null || f.Item5 != true));

        // When no gateway entry passes the filter, rdpGateway is the default tuple and every
        // gateway field becomes null. Gateway secrets are decrypted with the gateway entry's own
        // KeyPurpose, which can differ from the main credential's.
        return new VaultItemRdpCredentials()
        {
            Source = foundCredentials.Item3,
            IsPersonal = foundCredentials.Item4,
            Domain = ResolveDomain(foundCredentials.Item1.Domain, request),
            Username = await ResolveUsername(foundCredentials.Item1.Username, foundCredentials.Item1.Password, request),
            Password = await ResolvePassword(foundCredentials.Item1.Password, foundCredentials.Item2, request),
            GatewayUsage = rdpGateway.Item2?.Usage,
            GatewayHost = rdpGateway.Item2?.Host,
            GatewayCredentialSource = rdpGateway.Item2?.CredentialSource,
            GatewayBypassOnLocalNetwork = rdpGateway.Item2?.BypassOnLocalNetwork,
            GatewayCredentialSharing = rdpGateway.Item2?.CredentialSharing,
            GatewayDomain = ResolveDomain(rdpGateway.Item1?.Domain, request),
            GatewayUsername = await ResolveUsername(rdpGateway.Item1?.Username, rdpGateway.Item1?.Password, request),
            GatewayPassword = await ResolvePassword(rdpGateway.Item1?.Password, rdpGateway.Item3, request),
            GatewayAccessToken = await ResolvePassword(rdpGateway.Item2?.AccessToken, rdpGateway.Item3, request),
        };
    }

    /// <summary>
    /// An SSH entry counts when its username, password or TOTP is set. A private key alone does not
    /// make it count, because IsSshCredentialsEmpty ignores the key.
    /// </summary>
    private async Task<VaultItemSshCredentials> GetSshCredentials(VaultItemSsh ssh, IReadOnlyList<VaultFolderEntity> allFolders, GetVaultItemCredentials request)
    {
        var foundCredentials = SshCredentialsSortedByPriority(ssh, allFolders).FirstOrDefault(f => f.Item1 is not null && !IsSshCredentialsEmpty(f.Item1, f.Item2));

        if (foundCredentials.Item1 is null)
        {
            return new VaultItemSshCredentials();
        }

        return new VaultItemSshCredentials()
        {
            Source = foundCredentials.Item3,
            IsPersonal = foundCredentials.Item4,
            PrivateKeyFileName = foundCredentials.Item1.PrivateKey?.FileName,
            PrivateKey = await ResolveFile(foundCredentials.Item1.PrivateKey?.FileId, request),
            Username = await ResolveUsername(foundCredentials.Item1.Username, foundCredentials.Item1.Password, request),
            Password = await ResolvePassword(foundCredentials.Item1.Password, foundCredentials.Item2, request),
            TOTP = await ResolveTOTP(foundCredentials.Item1.Password, foundCredentials.Item1.Totp, request, foundCredentials.Item2),
        };
    }

    /// <summary>
    /// A VNC entry is chosen by its password alone, and only the password is returned.
    /// </summary>
    private async Task<VaultItemVncCredentials> GetVncCredentials(VaultItemVnc vnc, IReadOnlyList<VaultFolderEntity> allFolders, GetVaultItemCredentials request)
    {
        var foundCredentials = VncCredentialsSortedByPriority(vnc, allFolders).FirstOrDefault(f => f.Item1 is not null && !IsVncCredentialsEmpty(f.Item1, f.Item2));

        if (foundCredentials.Item1 is null)
        {
            return new VaultItemVncCredentials();
        }

        return new VaultItemVncCredentials()
        {
            Source = foundCredentials.Item3,
            IsPersonal = foundCredentials.Item4,
            Password = await ResolvePassword(foundCredentials.Item1.Password, foundCredentials.Item2, request),
        };
    }

    /// <summary>
    /// Same selection as SSH: the first entry with a username, a password or a TOTP secret wins.
    /// </summary>
    private async Task<VaultItemWebsiteCredentials> GetWebsiteCredentials(VaultItemWebsite website, IReadOnlyList<VaultFolderEntity> allFolders, GetVaultItemCredentials request)
    {
        var foundCredentials = WebsiteCredentialsSortedByPriority(website, allFolders).FirstOrDefault(f => f.Item1 is not null && !IsWebsiteCredentialsEmpty(f.Item1, f.Item2));

        if (foundCredentials.Item1 is null)
        {
            return new VaultItemWebsiteCredentials();
        }

        return new VaultItemWebsiteCredentials()
        {
            Source = foundCredentials.Item3,
            IsPersonal = foundCredentials.Item4,
            Username = await ResolveUsername(foundCredentials.Item1.Username, foundCredentials.Item1.Password, request),
            Password = await ResolvePassword(foundCredentials.Item1.Password, foundCredentials.Item2, request),
            TOTP = await ResolveTOTP(foundCredentials.Item1.Password, foundCredentials.Item1.Totp, request, foundCredentials.Item2),
        };
    }

    /// <summary>
    /// There is no priority walk here. The item's own credential is always used with
    /// VaultItemPassword, and Source and IsPersonal stay unset.
    /// </summary>
    private async Task<VaultItemTeamViewerCredentials> GetTeamViewerCredentials(VaultItemTeamViewer teamViewer, GetVaultItemCredentials request)
    {
        return new VaultItemTeamViewerCredentials()
        {
            Password = await ResolvePassword(teamViewer.Credential.Password, KeyPurpose.VaultItemPassword, request),
            WindowsUsername = await ResolveUsername(teamViewer.Credential.WindowsUsername, teamViewer.Credential.WindowsPassword, request),
            WindowsPassword = await ResolvePassword(teamViewer.Credential.WindowsPassword, KeyPurpose.VaultItemPassword, request)
        };
    }

    /// <summary>
    /// The password is resolved before the OTP because the OTP is derived from it. When the request
    /// does not ask for passwords, the service receives a null password.
    /// </summary>
    private async Task<VaultItemSupremoCredentials> GetSupremoCredentials(VaultItemSupremo supremo, GetVaultItemCredentials request)
    {
        var vaultItemSupremoCredentials = new VaultItemSupremoCredentials()
        {
            Password = await ResolvePassword(supremo.Credential.Password, KeyPurpose.VaultItemPassword, request),
            WindowsUsername = await ResolveUsername(supremo.Credential.WindowsUsername, supremo.Credential.WindowsPassword, request),
            WindowsPassword = await ResolvePassword(supremo.Credential.WindowsPassword, KeyPurpose.VaultItemPassword, request)
        };

        vaultItemSupremoCredentials.SupremoOtp = await _supremoService.ResolveSupremoOtp(vaultItemSupremoCredentials.Password);

        return vaultItemSupremoCredentials;
    }

    /// <summary>
    /// There is no early return here. If no credential matches, foundCredentials is the default
    /// tuple and the null-conditional reads yield null fields. The enabled inputs of the app entity
    /// decide which fields are resolved at all.
    /// </summary>
    private async Task<VaultItemAdditionalAppCredentials> GetAdditionalAppCredentials(VaultItemAdditionalApp vaultItem, IReadOnlyList<VaultFolderEntity> allFolders, GetVaultItemCredentials request)
    {
        var foundCredentials = AdditionalAppCredentialsSortedByPriority(vaultItem, allFolders).FirstOrDefault(f => f.Item1 is not null && !IsAdditionalAppCredentialsEmpty(f.Item1, f.Item2));
        // A missing app entity leaves additionalApp null. Domain, username, password, Args and the
        // file path then all become null.
        var additionalApp = await _session.LoadAsync<AdditionalAppEntity>(vaultItem.AdditionalAppId);
        // Comparing with true treats a missing app the same as a disabled input.
        var domain = additionalApp?.Inputs.Domain.Enabled == true ? ResolveDomain(foundCredentials.Item1?.Domain, request) : null;
        var username = additionalApp?.Inputs.Username.Enabled == true ? await ResolveUsername(foundCredentials.Item1?.Username, foundCredentials.Item1?.Password, request) : null;
        var password = additionalApp?.Inputs.Password.Enabled == true ? await ResolvePassword(foundCredentials.Item1?.Password, foundCredentials.Item2, request) : null;
        // Args reuses the values resolved above, so a part the request did not ask for is
        // substituted as an empty string.
        var args = ResolveArgs(vaultItem, additionalApp, domain, username, password, request);

        return new VaultItemAdditionalAppCredentials()
        {
            Source = foundCredentials.Item3,
            IsPersonal = foundCredentials.Item4,
            Domain = domain,
            Username = username,
            Password = password,
            AdditionalAppFilePath = additionalApp?.FilePath,
            Args = args
        };
    }

    /// <summary>
    /// Unlike SSH, a file-browser entry counts even when it holds only an account name or a private
    /// key.
    /// </summary>
    private async Task<VaultItemFileBrowserCredentials> GetFileBrowserCredentials(VaultItemFileBrowser fileBrowser, IReadOnlyList<VaultFolderEntity> allFolders, GetVaultItemCredentials request)
    {
        var foundCredentials = FileBrowserCredentialsSortedByPriority(fileBrowser, allFolders).FirstOrDefault(f => f.Item1 is not null && !IsFileBrowserCredentialsEmpty(f.Item1, f.Item2));

        if (foundCredentials.Item1 is null)
        {
            return new VaultItemFileBrowserCredentials();
        }

        return new VaultItemFileBrowserCredentials()
        {
            Source = foundCredentials.Item3,
            IsPersonal = foundCredentials.Item4,
            PrivateKeyFileName = foundCredentials.Item1.PrivateKey?.FileName,
            PrivateKey = await ResolveFile(foundCredentials.Item1.PrivateKey?.FileId, request),
            Username = await ResolveUsername(foundCredentials.Item1.Username, foundCredentials.Item1.Password, request),
            AccountName = request.ResolveUsername() ? foundCredentials.Item1.AccountName : null,
            Password = await ResolvePassword(foundCredentials.Item1.Password, foundCredentials.Item2, request),
        };
    }

    /// <summary>
    /// The personal selectors take the current user's first matching entry, so duplicates for one
    /// employee resolve to the earliest. Having no entry yields a null credential, which the
    /// caller's filter skips.
    /// </summary>
    private IEnumerable<(FileBrowserCredential? Credential, KeyPurpose KeyPurpose, ObjectRef Source, bool? IsPersonal)> FileBrowserCredentialsSortedByPriority(VaultItemFileBrowser fileBrowser, IReadOnlyList<VaultFolderEntity> allFolders)
    {
        return CredentialsSortedByPriority<FileBrowserCredential?>(
            fileBrowser,
            allFolders,
            fileBrowser.UseCredentialsFromParentFolders,
            i => ((VaultItemFileBrowser)i).Credential,
            i => ((VaultItemFileBrowser)i).PersonalCredentials.FirstOrDefault(f => f.EmployeeId == _currentUserService.RequiredCurrentUser.Id)?.Credential, // Must never be NULL when used via HTTP (Client)
            f => f.FileBrowserCredential,
            f => f.PersonalFileBrowserCredentials.FirstOrDefault(c => c.EmployeeId == _currentUserService.RequiredCurrentUser.Id)?.Credential // Must never be NULL when used via HTTP (Client)
        );
    }

    /// <summary>
    /// Same selector mapping as the file-browser variant, applied to SSH item and folder
    /// credentials.
    /// </summary>
    private IEnumerable<(SshCredential? Credential, KeyPurpose KeyPurpose, ObjectRef Source, bool? IsPersonal)> SshCredentialsSortedByPriority(VaultItemSsh ssh, IReadOnlyList<VaultFolderEntity> allFolders)
    {
        return CredentialsSortedByPriority<SshCredential?>(
            ssh,
            allFolders,
            ssh.UseCredentialsFromParentFolders,
            i => ((VaultItemSsh)i).Credential,
            i => ((VaultItemSsh)i).PersonalCredentials.FirstOrDefault(f => f.EmployeeId == _currentUserService.RequiredCurrentUser.Id)?.Credential, // Must never be NULL when used via HTTP (Client)
            f => f.SshCredential,
            f => f.PersonalSshCredentials.FirstOrDefault(c => c.EmployeeId == _currentUserService.RequiredCurrentUser.Id)?.Credential // Must never be NULL when used via HTTP (Client)
        );
    }

    /// <summary>
    /// Same selector mapping, applied to VNC item and folder credentials.
    /// </summary>
    private IEnumerable<(VncCredential? Credential, KeyPurpose KeyPurpose, ObjectRef Source, bool? IsPersonal)> VncCredentialsSortedByPriority(VaultItemVnc vnc, IReadOnlyList<VaultFolderEntity> allFolders)
    {
        return CredentialsSortedByPriority<VncCredential?>(
            vnc,
            allFolders,
            vnc.UseCredentialsFromParentFolders,
            i => ((VaultItemVnc)i).Credential,
            i => ((VaultItemVnc)i).PersonalCredentials.FirstOrDefault(f => f.EmployeeId == _currentUserService.RequiredCurrentUser.Id)?.Credential, // Must never be NULL when used via HTTP (Client)
            f => f.VncCredential,
            f => f.PersonalVncCredentials.FirstOrDefault(c => c.EmployeeId == _currentUserService.RequiredCurrentUser.Id)?.Credential // Must never be NULL when used via HTTP (Client)
        );
    }

    /// <summary>
    /// Same selector mapping, applied to the main RDP credential; the gateway has its own sequence.
    /// </summary>
    private IEnumerable<(RdpCredential? Credential, KeyPurpose KeyPurpose, ObjectRef Source, bool? IsPersonal)> RdpCredentialsSortedByPriority(VaultItemRdp rdp, IReadOnlyList<VaultFolderEntity> allFolders)
    {
        return CredentialsSortedByPriority<RdpCredential?>(
            rdp,
            allFolders,
            rdp.UseCredentialsFromParentFolders,
            i => ((VaultItemRdp)i).Credential,
            i => ((VaultItemRdp)i).PersonalCredentials.FirstOrDefault(f => f.EmployeeId == _currentUserService.RequiredCurrentUser.Id)?.Credential, // Must never be NULL when used via HTTP (Client)
            f => f.RdpCredential,
            f => f.PersonalRdpCredentials.FirstOrDefault(c => c.EmployeeId == _currentUserService.RequiredCurrentUser.Id)?.Credential // Must never be NULL when used via HTTP (Client)
        );
    }

    /// <summary>
    /// Same selector mapping, applied to website item and folder credentials.
    /// </summary>
    private IEnumerable<(WebsiteCredential? Credential, KeyPurpose KeyPurpose, ObjectRef Source, bool? IsPersonal)> WebsiteCredentialsSortedByPriority(VaultItemWebsite website, IReadOnlyList<VaultFolderEntity> allFolders)
    {
        return CredentialsSortedByPriority<WebsiteCredential?>(
            website,
            allFolders,
            website.UseCredentialsFromParentFolders,
            i => ((VaultItemWebsite)i).Credential,
            i => ((VaultItemWebsite)i).PersonalCredentials.FirstOrDefault(f => f.EmployeeId == _currentUserService.RequiredCurrentUser.Id)?.Credential, // Must never be NULL when used via HTTP (Client)
            f => f.WebsiteCredential,
            f => f.PersonalWebsiteCredentials.FirstOrDefault(c => c.EmployeeId == _currentUserService.RequiredCurrentUser.Id)?.Credential // Must never be NULL when used via HTTP (Client)
        );
    }

    /// <summary>
    /// Passing false and null folder selectors limits the sequence to exactly two entries: the
    /// personal item credential, then the shared item credential.
    /// </summary>
    private IEnumerable<(AdditionalAppCredential? Credential, KeyPurpose KeyPurpose, ObjectRef Source, bool? IsPersonal)> AdditionalAppCredentialsSortedByPriority(VaultItemAdditionalApp additionalApp, IReadOnlyList<VaultFolderEntity> allFolders)
    {
        return CredentialsSortedByPriority<AdditionalAppCredential?>(
            additionalApp,
            allFolders,
            false,
            i => ((VaultItemAdditionalApp)i).Credential,
            i => ((VaultItemAdditionalApp)i).PersonalCredentials.FirstOrDefault(f => f.EmployeeId == _currentUserService.RequiredCurrentUser.Id)?.Credential, // Must never be NULL when used via HTTP (Client)
            f => null,
            f => null
        );
    }

    /// <summary>
    /// Passing true always walks the parent folders for gateways, whatever the item's
    /// UseCredentialsFromParentFolders says. Every selector returns a tuple even when its
    /// credential is null, so each entry carries its gateway. The Select flattens this into
    /// credential, gateway, KeyPurpose, source and IsPersonal (Item1 to Item5).
    /// </summary>
    private IEnumerable<(RdpGatewayCredential? Credential, RdpGateway? Gateway, KeyPurpose KeyPurpose, ObjectRef Source, bool? IsPersonal)> GatewayAndCredentialsSortedByPriority(VaultItemRdp item, IReadOnlyList<VaultFolderEntity> allFolders)
    {
        return CredentialsSortedByPriority<(RdpGatewayCredential Credential, RdpGateway Gateway)?>(
            item,
            allFolders,
            true,
            i => (((VaultItemRdp)i).Gateway.Credential, ((VaultItemRdp)i).Gateway),
            i => (((VaultItemRdp)i).Gateway.PersonalCredentials.FirstOrDefault(f => f.EmployeeId == _currentUserService.RequiredCurrentUser.Id)?.Credential, ((VaultItemRdp)i).Gateway), // Must never be NULL when used via HTTP (Client)
            f => (f.RdpGateway.Credential, f.RdpGateway),
            f => (f.RdpGateway.PersonalCredentials.FirstOrDefault(c => c.EmployeeId == _currentUserService.RequiredCurrentUser.Id)?.Credential, f.RdpGateway) // Must never be NULL when used via HTTP (Client)
        ).Select(f => (f.Item1?.Credential, f.Item1?.Gateway, f.Item2, f.Item3, f.Item4));
    }

    /// <summary>
    /// This lazy iterator yields the personal item entry, then personal entries from the item's
    /// folder up to the root, then the shared item entry, then shared folder entries up to the
    /// root. Example: an item in folder B whose parent is A yields personal item, personal B,
    /// personal A, shared item, shared B, shared A, so a personal folder entry beats the shared
    /// item entry. Entries with null credentials are still yielded for the caller to filter. The
    /// caller's FirstOrDefault stops the iteration early, so later selectors never run.
    /// </summary>
    private IEnumerable<(T Credential, KeyPurpose KeyPurpose, ObjectRef Source, bool? IsPersonal)> CredentialsSortedByPriority<T>(
        VaultItem item,
        IReadOnlyList<VaultFolderEntity> allFolders,
        bool useCredentialsFromParentFolders,
        Func<VaultItem, T> credentialSelector,
        Func<VaultItem, T> personalCredentialSelector,
        Func<VaultFolderEntity, T> folderCredentialSelector,
        Func<VaultFolderEntity, T> personalFolderCredentialSelector
    )
    {
        // Personal Credentials assigned directly to the Vault Item of the current user
        var personalItemCredential = personalCredentialSelector(item);
        // Item entries use VaultItemPassword and folder entries use VaultFolderPassword. The
        // decrypt calls downstream rely on this pairing.
        yield return (personalItemCredential, KeyPurpose.VaultItemPassword, ObjectRef.From(item), true);

        // Personal Credentials from Parent Folders of the current user
        if (useCredentialsFromParentFolders)
        {
            // SingleOrDefault gives null for an item at the vault root or a folder not in the
            // loaded list, which skips the walk. It throws if two loaded folders share an id.
            var currentFolderForPersonal = allFolders.SingleOrDefault(f => f.Id == item.VaultFolderId);
            while (currentFolderForPersonal is not null)
            {
                var folderCredential = personalFolderCredentialSelector(currentFolderForPersonal);
                yield return (folderCredential, KeyPurpose.VaultFolderPassword, ObjectRef.From(currentFolderForPersonal), true);
                // The walk climbs one level per step and stops once ParentFolderId matches no
                // loaded folder.
                currentFolderForPersonal = allFolders.SingleOrDefault(f => f.Id == currentFolderForPersonal.ParentFolderId);
            }
        }

        // Global Credentials assigned to the Vault Item
        var itemCredential = credentialSelector(item);
        yield return (itemCredential, KeyPurpose.VaultItemPassword, ObjectRef.From(item), false);

        // Global Credentials from Parent Folders
        if (useCredentialsFromParentFolders)
        {
            // The folder chain is looked up a second time because all personal entries must be
            // yielded before the shared item entry.
            var currentFolderForGlobal = allFolders.SingleOrDefault(f => f.Id == item.VaultFolderId);
            while (currentFolderForGlobal is not null)
            {
                var folderCredential = folderCredentialSelector(currentFolderForGlobal);
                yield return (folderCredential, KeyPurpose.VaultFolderPassword, ObjectRef.From(currentFolderForGlobal), false);
                currentFolderForGlobal = allFolders.SingleOrDefault(f => f.Id == currentFolderForGlobal.ParentFolderId);
            }
        }
    }

    /// <summary>
    /// A plain-text password counts as empty when it decrypts to blank. A credential-source
    /// password counts as set when either of its ids is present. Null and any other Password type
    /// count as empty.
    /// </summary>
    private bool IsPasswordEmpty(Password? password, KeyPurpose keyPurpose)
    {
        try
        {
            return password switch
            {
                PlainTextPassword explicitPassword => string.IsNullOrWhiteSpace(_persistedCryptoService.Decrypt(explicitPassword.EncryptedPassword, keyPurpose)),
                CredentialSourcePassword implicitPassword => string.IsNullOrWhiteSpace(implicitPassword.CredentialSourceId) && string.IsNullOrWhiteSpace(implicitPassword.CredentialSourceExternalId),
                _ => true
            };
        }
        catch (Exception ex)
        {
            // A decrypt failure is logged and treated as empty, so the priority walk moves on to
            // the next entry instead of failing the request.
            _logger.LogError(ex, "Error while checking if Password is empty.");
            return true;
        }
    }

    /// <summary>
    /// Empty means no TOTP at all or a secret that decrypts to blank. As with passwords, a decrypt
    /// error counts as empty.
    /// </summary>
    private bool IsTotpEmpty(Totp? totp, KeyPurpose keyPurpose)
    {
        try
        {
            if (totp is null)
            {
                return true;
            }

            return string.IsNullOrWhiteSpace(_persistedCryptoService.Decrypt(totp.EncryptedSecret, keyPurpose));
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error while checking if TOTP is empty.");
            return true;
        }
    }

    /// <summary>
    /// Both the request flag and a non-blank file id are required before the file service is
    /// called.
    /// </summary>
    private async Task<byte[]?> ResolveFile(string? fileId, GetVaultItemCredentials request)
    {
        if (!request.ResolveFile())
        {
            return null;
        }

        if (string.IsNullOrWhiteSpace(fileId))
        {
            return null;
        }

        return await _fileService.GetFile(fileId);
    }

    /// <summary>
    /// The domain is stored in clear text, so only the request flag decides whether it is returned.
    /// </summary>
    private string? ResolveDomain(string? domain, GetVaultItemCredentials request)
    {
        return request.ResolveDomain() ? domain : null;
    }

    /// <summary>
    /// A stored non-blank username wins. Otherwise the username is asked from the credential
    /// source, which needs a CredentialSourcePassword with both ids set and a source document that
    /// still exists. Any missing step returns null.
    /// </summary>
    private async Task<string?> ResolveUsername(string? username, Password? password, GetVaultItemCredentials request)
    {
        if (!request.ResolveUsername())
        {
            return null;
        }

        if (!string.IsNullOrWhiteSpace(username))
        {
            return username;
        }

        if (password is not CredentialSourcePassword implicitPassword)
        {
            return null;
        }

        if (string.IsNullOrWhiteSpace(implicitPassword.CredentialSourceId) || string.IsNullOrWhiteSpace(implicitPassword.CredentialSourceExternalId))
        {
            return null;
        }

        var credentialSource = await _session.LoadAsync<CredentialSourceEntity>(implicitPassword.CredentialSourceId);
        if (credentialSource is null)
        {
            return null;
        }

        var currentUser = _currentUserService.RequiredCurrentUser;
        // The loader receives a localized comment built from the current user's first name, last
        // name and email, plus the configured application name.
        var comment = Texts.GetVaultItemCredentialsEndpoint_GetUsername_Comment.Format(currentUser.FirstName, currentUser.LastName, currentUser.Email, _applicationOptions.CurrentValue.ApplicationName);

        var loader = _credentialLoaders.Single(f => f.CanHandle(credentialSource));
        try
        {
            // A loader that cannot supply usernames signals it with NotSupportedException, which
            // becomes null. Other exceptions from the loader propagate.
            return await loader.GetUsername(credentialSource, implicitPassword.CredentialSourceExternalId, comment, _session, CancellationToken.None);
        }
        catch (NotSupportedException)
        {
            return null;
        }
    }

    /// <summary>
    /// A plain-text password is decrypted with the KeyPurpose of the entry it came from. A
    /// credential-source password is fetched from its loader, and here loader exceptions are not
    /// caught. Null returns null, and any other Password subtype throws InvalidOperationException.
    /// </summary>
    private async Task<string?> ResolvePassword(Password? password, KeyPurpose keyPurpose, GetVaultItemCredentials request)
    {
        if (!request.ResolvePassword())
        {
            return null;
        }

        switch (password)
        {
            case PlainTextPassword plainTextPassword:
                return _persistedCryptoService.Decrypt(plainTextPassword.EncryptedPassword, keyPurpose);
            case CredentialSourcePassword implicitPassword:
                {
                    if (string.IsNullOrWhiteSpace(implicitPassword.CredentialSourceId) || string.IsNullOrWhiteSpace(implicitPassword.CredentialSourceExternalId))
                    {
                        return null;
                    }

                    var credentialSource = await _session.LoadAsync<CredentialSourceEntity>(implicitPassword.CredentialSourceId);
                    if (credentialSource is null)
                    {
                        return null;
                    }

                    var currentUser = _currentUserService.RequiredCurrentUser;
                    var comment = Texts.GetVaultItemCredentialsEndpoint_GetPassword_Comment.Format(currentUser.FirstName, currentUser.LastName, currentUser.Email, _applicationOptions.CurrentValue.ApplicationName);

                    var loader = _credentialLoaders.Single(f => f.CanHandle(credentialSource));
                    return await loader.GetPassword(credentialSource, implicitPassword.CredentialSourceExternalId, comment, _session, CancellationToken.None);
                }
            case null:
                return null;

            default:
                throw new InvalidOperationException();
        }
    }

    /// <summary>
    /// A stored TOTP secret is used first and the code is computed locally. Only when that secret
    /// decrypts to blank does the credential source get asked.
    /// </summary>
    private async Task<string?> ResolveTOTP(Password? password, Totp? totp, GetVaultItemCredentials request, KeyPurpose keyPurpose)
    {
        if (!request.ResolveTOTP())
        {
            return null;
        }

        var explicitSecret = _persistedCryptoService.Decrypt(totp?.EncryptedSecret, keyPurpose);

        if (!string.IsNullOrWhiteSpace(explicitSecret))
        {
            // The stored secret is Base32 text and is decoded to raw key bytes for OtpNet.
            var secret = Base32Encoding.ToBytes(explicitSecret);
            var period = totp?.Period ?? Totp.DefaultPeriod;

            // This maps the entity's algorithm enum to OtpNet's hash mode. A missing Totp falls
            // back to the enum's default value.
            var algorithm = (totp?.Algorithm ?? default) switch
            {
                SyviDor.Remote.Server.Api.VaultItems.Entities.TotpAlgorithm.Sha1 => OtpHashMode.Sha1,
                SyviDor.Remote.Server.Api.VaultItems.Entities.TotpAlgorithm.Sha256 => OtpHashMode.Sha256,
                SyviDor.Remote.Server.Api.VaultItems.Entities.TotpAlgorithm.Sha512 => OtpHashMode.Sha512,
            };

            var digits = totp?.Digits ?? Totp.DefaultDigits;

            // ComputeTotp uses the current UTC time. For example, with Period 30 and Digits 6 it
            // returns the 6-digit code for the current 30-second window.
            var otpNetTotp = new OtpNet.Totp(secret, period, algorithm, digits);
            return otpNetTotp.ComputeTotp();
        }

        // The credential-source fallback has the same id, document and loader checks as
        // ResolveUsername, but the loader gets no user comment.
        if (password is not CredentialSourcePassword implicitPassword)
        {
            return null;
        }

        if (string.IsNullOrWhiteSpace(implicitPassword.CredentialSourceId) || string.IsNullOrWhiteSpace(implicitPassword.CredentialSourceExternalId))
        {
            return null;
        }

        var credentialSource = await _session.LoadAsync<CredentialSourceEntity>(implicitPassword.CredentialSourceId);
        if (credentialSource is null)
        {
            return null;
        }

        var loader = _credentialLoaders.Single(f => f.CanHandle(credentialSource));
        try
        {
            return await loader.GetTOTP(credentialSource, implicitPassword.CredentialSourceExternalId, _session, CancellationToken.None);
        }
        catch (NotSupportedException)
        {
            return null;
        }
    }

    /// <summary>
    /// Placeholders are substituted with ordinal, case-sensitive string replacement. A placeholder
    /// whose input is disabled stays in the text literally. Example: a template of
    /// "/v:{Host}:{Port} /u:{Username}", with Host "srv", Port 3389 and the username input enabled
    /// but not resolved, gives "/v:srv:3389 /u:".
    /// </summary>
    private string? ResolveArgs(VaultItemAdditionalApp vaultItem, AdditionalAppEntity? additionalApp, string? domain, string? username, string? password, GetVaultItemCredentials request)
    {
        if (!request.ResolveArgs())
        {
            return null;
        }

        if (additionalApp is null)
        {
            return null;
        }

        // ArgsTemplate is used as-is, and every enabled placeholder is substituted even when its
        // value is null.
        var args = additionalApp.ArgsTemplate;

        if (additionalApp.Inputs.Host.Enabled)
        {
            args = args.Replace("{Host}", vaultItem.Host ?? string.Empty);
        }

        if (additionalApp.Inputs.Port.Enabled)
        {
            // A null port becomes an empty string rather than a zero.
            args = args.Replace("{Port}", vaultItem.Port?.ToString() ?? string.Empty);
        }
        
        if (additionalApp.Inputs.Domain.Enabled)
        {
            args = args.Replace("{Domain}", domain ?? string.Empty);
        }
        
        if (additionalApp.Inputs.Username.Enabled)
        {
            args = args.Replace("{Username}", username ?? string.Empty);
        }
        
        if (additionalApp.Inputs.Password.Enabled)
        {
            args = args.Replace("{Password}", password ?? string.Empty);
        }

        return args;
    }

    /// <summary>
    /// An entry is empty only when both username and password are missing, so a username alone is
    /// enough. The domain is not checked.
    /// </summary>
    private bool IsRdpCredentialsEmpty(RdpCredential credential, KeyPurpose keyPurpose)
    {
        return string.IsNullOrWhiteSpace(credential.Username) && IsPasswordEmpty(credential.Password, keyPurpose);
    }

    /// <summary>
    /// The private key plays no part here, so a key-only SSH entry is skipped.
    /// </summary>
    private bool IsSshCredentialsEmpty(SshCredential credential, KeyPurpose keyPurpose)
    {
        return string.IsNullOrWhiteSpace(credential.Username) && IsPasswordEmpty(credential.Password, keyPurpose) && IsTotpEmpty(credential.Totp, keyPurpose);
    }

    private bool IsVncCredentialsEmpty(VncCredential credential, KeyPurpose keyPurpose)
    {
        return IsPasswordEmpty(credential.Password, keyPurpose);
    }

    private bool IsWebsiteCredentialsEmpty(WebsiteCredential credential, KeyPurpose keyPurpose)
    {
        return string.IsNullOrWhiteSpace(credential.Username) && IsPasswordEmpty(credential.Password, keyPurpose) && IsTotpEmpty(credential.Totp, keyPurpose);
    }

    private bool IsAdditionalAppCredentialsEmpty(AdditionalAppCredential credential, KeyPurpose keyPurpose)
    {
        return string.IsNullOrWhiteSpace(credential.Username) && IsPasswordEmpty(credential.Password, keyPurpose);
    }

    private bool IsFileBrowserCredentialsEmpty(FileBrowserCredential credential, KeyPurpose keyPurpose)
    {
        // All four parts must be missing for the entry to count as empty.
        return string.IsNullOrWhiteSpace(credential.Username) && string.IsNullOrWhiteSpace(credential.AccountName) && IsPasswordEmpty(credential.Password, keyPurpose) && credential.PrivateKey is null;
    }

    /// <summary>
    /// A gateway is unusable when Usage is unset, set to DetectAutomatically, or set to
    /// AlwaysUseSpecifiedGateway without a host. Such an entry is skipped so that a folder's
    /// gateway can apply instead. Any other Usage value counts as usable whether or not a host is
    /// set.
    /// </summary>
    private static bool IsRdpGatewayEmpty(RdpGateway gateway)
    {
        return
            gateway.Usage is null ||
            gateway.Usage == RdpGatewayUsage.DetectAutomatically ||
            (gateway.Usage == RdpGatewayUsage.AlwaysUseSpecifiedGateway && string.IsNullOrWhiteSpace(gateway.Host));
    }
}
