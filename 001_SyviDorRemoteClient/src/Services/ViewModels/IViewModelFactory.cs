/*
 * Declares the single contract from which the client obtains the presentation model for each
 * screen, dialog, property page, browser tab and connection panel. Callers pass only the values
 * that differ per use, such as ids, names, model objects, delegates or connection values. The one
 * method with a body turns a stored vault item into the matching connection panel. It does this by
 * choosing among the typed panel creators declared in the interface and passing null for every
 * optional connection value.
 */
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Services.FileBrowser;
using SyviDor.Remote.Client.Services.Updates;
using SyviDor.Remote.Client.Services.WebView;
using SyviDor.Remote.Client.Themes.Controls;
using SyviDor.Remote.Client.ViewComponents;
using SyviDor.Remote.Client.Views.ActionLogs;
using SyviDor.Remote.Client.Views.AdditionalApps;
using SyviDor.Remote.Client.Views.CredentialSources;
using SyviDor.Remote.Client.Views.EmployeeGroups;
using SyviDor.Remote.Client.Views.EmployeeManagement;
using SyviDor.Remote.Client.Views.Exports;
using SyviDor.Remote.Client.Views.Fullscreen;
using SyviDor.Remote.Client.Views.Imports;
using SyviDor.Remote.Client.Views.Logs;
using SyviDor.Remote.Client.Views.OAuth;
using SyviDor.Remote.Client.Views.Shell;
using SyviDor.Remote.Client.Views.Vaults;
using SyviDor.Remote.Client.Views.Vaults.Dialogs;
using SyviDor.Remote.Client.Views.Vaults.Dialogs.FileBrowserDialogs;
using SyviDor.Remote.Client.Views.Vaults.Panels;
using SyviDor.Remote.Client.Views.Vaults.VaultFolderProperties;
using SyviDor.Remote.Client.Views.Vaults.VaultFolderProperties.Pages;
using SyviDor.Remote.Client.Views.Vaults.VaultItemProperties;
using SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;
using SyviDor.Remote.Client.Views.Vaults.VaultProperties;
using SyviDor.Remote.Client.Views.Vaults.VaultProperties.Pages;
using System.Windows;
using Microsoft.Web.WebView2.Core;

namespace SyviDor.Remote.Client.Services.ViewModels;

/// <summary>
/// Every method but one is abstract, so an implementation decides how each model gets its services.
/// Parameterless creators take nothing from the caller, so any state they need must come from the
/// implementation or be set after creation.
/// </summary>
public interface IViewModelFactory
{
    ShellViewModel CreateShellViewModel();

    VaultsViewModel CreateVaultsViewModel();

    CreateVaultViewModel CreateCreateVaultViewModel();

    CreateVaultFolderViewModel CreateCreateVaultFolderViewModel(string vaultId, string parentFolderId);

    RenameTreeItemViewModel CreateRenameTreeItemViewModel(RenameObjectType type, string id, string name);

    SelectVaultChildViewModel CreateSelectVaultChildViewModel(string[] folderIdsToHide);

    CreateVaultItemViewModel CreateCreateVaultItemViewModel(string vaultId, string parentFolderId);

    /// <summary>
    /// Callers need a ShellViewModel already in hand, such as one returned by CreateShellViewModel,
    /// before they can build this model.
    /// </summary>
    CurrentUserViewModel CreateCurrentUserViewModel(ShellViewModel shell);

    OnDemandImportViewModel CreateOnDemandImportViewModel(string vaultId);

    EmployeeManagementViewModel CreateEmployeeManagementViewModel();

    EmployeeViewModel CreateEmployeeViewModel(Employee employee);

    CreateEmployeeViewModel CreateCreateEmployeeViewModel();

    ChangePasswordViewModel CreateChangePasswordViewModel(Employee employee);

    ImportManagementViewModel CreateImportManagementViewModel();

    ImportViewModel CreateImportViewModel(Import import);

    CreateImportViewModel CreateCreateImportViewModel();

    ExportManagementViewModel CreateExportManagementViewModel();

    ExportViewModel CreateExportViewModel(Export export);

    CreateExportViewModel CreateCreateExportViewModel();

    CredentialSourceManagementViewModel CreateCredentialSourceManagementViewModel();

    CredentialSourceViewModel CreateCredentialSourceViewModel(CredentialSource source);

    CredentialsViewModel CreateCredentialsViewModel(CredentialSource source);

    CreateCredentialSourceViewModel CreateCreateCredentialSourceViewModel();

    SelectCredentialSourceViewModel CreateSelectCredentialSourceViewModel(string selectedCredentialSourceId);

    CreateCredentialSourceFolderViewModel CreateCreateCredentialSourceFolderViewModel(string credentialSourceId, string parentFolderExternalId);

    CreateCredentialSourceCredentialViewModel CreateCreateCredentialSourceCredentialViewModel(string credentialSourceId, string folderExternalId);

    OAuthViewModel CreateOAuthViewModel(string action, string authorizeUrl, string redirectUrl);

    ChangeMyPasswordViewModel CreateChangeMyPasswordViewModel();

    SearchViewModel CreateSearchViewModel();

    AboutViewModel CreateAboutViewModel();

    OpenSourceSoftwareViewModel CreateOpenSourceSoftwareViewModel();

    /// <summary>
    /// clientVersion is the only required version because the running client always knows its own.
    /// The server and stable-channel values, along with their update info and channels, may be
    /// null. isStableVersionNewer is supplied by the caller rather than worked out from the
    /// versions passed here.
    /// </summary>
    UpdateAvailableViewModel CreateUpdateAvailableViewModel(
        Version? serverVersion,
        UpdateInfo? serverUpdateInfo,
        UpdateChannel? serverReleaseChannel,
        Version clientVersion,
        UpdateInfo? clientUpdateInfo,
        UpdateChannel? clientReleaseChannel,
        Version? latestStableVersion,
        bool isStableVersionNewer);

    /// <summary>
    /// The two delegates work as a pair: getContent may yield null when there is nothing to show,
    /// and returnContent receives the element, possibly null, to give back to its former host.
    /// </summary>
    FullscreenViewModel CreateFullscreenViewModel(string title, Func<FrameworkElement?> getContent, Action<FrameworkElement?> returnContent);

    CustomRdpCredentialsViewModel CreateCustomRdpCredentialsViewModel(string vaultItemName);

    AdHocConnectionViewModel CreateAdHocConnectionViewModel();

    /// <summary>
    /// All connection values are nullable, so one signature serves every item type; type says which
    /// kind of item the values describe.
    /// </summary>
    SaveAdHocConnectionViewModel CreateSaveAdHocConnectionViewModel(
        VaultItemType type,
        string? host = null,
        int? port = null,
        string? url = null,
        string? domain = null,
        string? username = null,
        string? password = null,
        PrivateKeyContainer? privateKey = null);

    ActionLogsViewModel CreateActionLogsViewModel();

    SettingsViewModel CreateSettingsViewModel();

    WebSettingsViewModel CreateWebSettingsViewModel(IWebViewProfile webViewProfile);

    /// <summary>
    /// domain and username are non-nullable here, unlike the nullable connection values in the
    /// ad-hoc creators.
    /// </summary>
    MissingRdpCredentialsViewModel CreateMissingRdpCredentialsViewModel(string vaultItemName, string domain, string username);

    /// <summary>
    /// Only the current username, URL and notes may be null; the credential source id, external id
    /// and entry name are always required.
    /// </summary>
    UpdatePleasantPasswordViewModel CreateUpdatePleasantPasswordViewModel(
        string credentialSourceId,
        string externalId,
        string entryName,
        string? currentUsername,
        string? currentUrl,
        string? currentNotes);

    EmployeeGroupsManagementViewModel CreateEmployeeGroupsManagementViewModel();

    EmployeeGroupViewModel CreateEmployeeGroupViewModel(EmployeeGroup employeeGroup);

    CreateEmployeeGroupViewModel CreateCreateEmployeeGroupViewModel();

    /// <summary>
    /// The items use the nested MoveVaultChildViewModel.MoveItem type, and a read-only list is
    /// expected, so the factory is not meant to change it.
    /// </summary>
    MoveVaultChildViewModel CreateMoveVaultChildViewModel(IReadOnlyList<MoveVaultChildViewModel.MoveItem> items);

    LogsViewModel CreateLogsViewModel();

    AdditionalAppManagementViewModel CreateAdditionalAppManagementViewModel();

    CreateAdditionalAppViewModel CreateCreateAdditionalAppViewModel();

    AdditionalAppViewModel CreateAdditionalAppViewModel(AdditionalApp additionalApp);

    FileBrowserPageViewModel CreateFileBrowserPageViewModel();

    /// <summary>
    /// The last two parameters default to null, so callers that do not know the browser type or FTP
    /// security protocol can leave them out. CreateFileBrowserConnectionPanelViewModel below takes
    /// the same values with no defaults.
    /// </summary>
    FileBrowserViewModel CreateFileBrowserViewModel(
        VaultItemFileBrowser? vaultItem = null,
        string? host = null,
        int? port = null,
        VaultItemFileBrowserCredentials? credentials = null,
        FileBrowserType? fileBrowserType = null,
        FtpSecurityProtocol? ftpSecurityProtocol = null);

    RenameFileViewModel CreateRenameFileViewModel(string currentFileName);

    FileBrowserEditorViewModel CreateFileEditorViewModel(IFileBrowserService fileBrowserService, string filePath, string fileName);

    TransferProgressViewModel CreateTransferProgressViewModel(TransferDirection direction);

    /// <summary>
    /// The properties creators for items, vaults and folders take only an id. Their page creators
    /// take no arguments, so a page is not tied to any item, vault or folder when it is created.
    /// </summary>
    VaultItemPropertiesViewModel CreateVaultItemPropertiesViewModel(string vaultItemId);

    VaultItemGeneralPageViewModel CreateVaultItemGeneralPageViewModel();

    RemoteDesktopPageViewModel CreateRemoteDesktopPageViewModel();

    RemoteDesktopDisplayPageViewModel CreateRemoteDesktopDisplayPageViewModel();

    RemoteDesktopHardwarePageViewModel CreateRemoteDesktopHardwarePageViewModel();

    RemoteDesktopExperiencePageViewModel CreateRemoteDesktopExperiencePageViewModel();

    RemoteDesktopExtraPageViewModel CreateRemoteDesktopExtraPageViewModel();

    RemoteDesktopGatewayPageViewModel CreateRemoteDesktopGatewayPageViewModel();

    SshPageViewModel CreateSshPageViewModel();

    SshExtraPageViewModel CreateSshExtraPageViewModel();

    VncPageViewModel CreateVncPageViewModel();

    WebsitePageViewModel CreateWebsitePageViewModel();

    WebsiteExtraPageViewModel CreateWebsiteExtraPageViewModel();

    VaultItemAccessPageViewModel CreateVaultItemAccessPageViewModel();

    TeamViewerPageViewModel CreateTeamViewerPageViewModel();

    SupremoPageViewModel CreateSupremoPageViewModel();

    AdditionalAppPageViewModel CreateAdditionalAppPageViewModel();

    SessionLogsPageViewModel CreateSessionLogsPageViewModel();

    /// <summary>
    /// The session is identified only by its log id string.
    /// </summary>
    SessionCommentViewModel CreateSessionCommentViewModel(string sessionLogId);

    VaultPropertiesViewModel CreateVaultPropertiesViewModel(string vaultId);

    VaultGeneralPageViewModel CreateVaultGeneralPageViewModel();

    VaultAccessPageViewModel CreateVaultAccessPageViewModel();

    VaultFolderPropertiesViewModel CreateVaultFolderPropertiesViewModel(string vaultFolderId);

    VaultFolderGeneralPageViewModel CreateVaultFolderGeneralPageViewModel();

    VaultFolderAccessPageViewModel CreateVaultFolderAccessPageViewModel();

    VaultFolderCredentialsPageViewModel CreateVaultFolderCredentialsPageViewModel();

    VaultFolderRdpGatewayPageViewModel CreateVaultFolderRdpGatewayPageViewModel();

    VaultViewModel CreateVaultViewModel(Vault vault);

    /// <summary>
    /// The WebView2 deferral and new-window event arguments belong to a new-window request, which
    /// stays pending until Complete is called on the deferral. For a tab opened from a plain URL,
    /// both can be left at their null defaults, as can the credential source pair.
    /// </summary>
    WebsiteTabViewModel CreateWebsiteTabViewModel(
        string url,
        CoreWebView2Deferral? deferral = null,
        CoreWebView2NewWindowRequestedEventArgs? eventArgs = null,
        string? credentialSourceId = null,
        string? credentialSourceExternalId = null);

    GroupPanelViewModel CreateGroupPanelViewModel(VaultFolder vaultFolder, string displayPath);

    ConnectionPreviewViewModel CreateConnectionPreviewViewModel();

    AccessControlViewModel CreateAccessControlViewModel();

    /// <summary>
    /// RDP takes a host and credentials but, unlike SSH, VNC and file-browser panels, no port.
    /// </summary>
    RdpConnectionPanelViewModel CreateRdpConnectionPanelViewModel(
        VaultItemRdp vaultItem,
        string? host,
        VaultItemRdpCredentials? credentials);

    DashboardPanelViewModel CreateDashboardPanelViewModel();

    /// <summary>
    /// The SSH and website panels also accept a credential source id and external id. Passing null
    /// for both, as CreateVaultItemConnectionPanelViewModel does, leaves the panel without a
    /// credential source.
    /// </summary>
    SshConnectionPanelViewModel CreateSshConnectionPanelViewModel(
        VaultItemSsh vaultItem,
        string? host,
        int? port,
        VaultItemSshCredentials? credentials,
        string? credentialSourceId,
        string? credentialSourceExternalId);

    VncConnectionPanelViewModel CreateVncConnectionPanelViewModel(
        VaultItemVnc vaultItem,
        string? host,
        int? port,
        VaultItemVncCredentials? credentials);

    WebsiteConnectionPanelViewModel CreateWebsiteConnectionPanelViewModel(
        VaultItemWebsite vaultItem,
        string? url,
        VaultItemWebsiteCredentials? credentials,
        string? credentialSourceId,
        string? credentialSourceExternalId);

    /// <summary>
    /// This default interface method is reachable through an IViewModelFactory reference even if an
    /// implementing class does not define it. It picks the typed creator by the runtime type of
    /// vaultItem and passes null for every optional argument. For example, a VaultItemVnc goes to
    /// CreateVncConnectionPanelViewModel(vnc, null, null, null). Each typed panel result converts
    /// to VaultItemConnectionPanelViewModel, so the switch expression yields the common type.
    /// </summary>
    VaultItemConnectionPanelViewModel CreateVaultItemConnectionPanelViewModel(VaultItem vaultItem)
    {
        // Any other VaultItem subtype reaches the discard arm and throws NotSupportedException, so
        // a new connection kind needs its own arm here. A null vaultItem also matches the discard
        // and throws the same exception, not a NullReferenceException.
        return vaultItem switch
        {
            VaultItemRdp rdp => CreateRdpConnectionPanelViewModel(rdp, null, null),
            VaultItemSsh ssh => CreateSshConnectionPanelViewModel(ssh, null, null, null, null, null),
            VaultItemVnc vnc => CreateVncConnectionPanelViewModel(vnc, null, null, null),
            VaultItemWebsite website => CreateWebsiteConnectionPanelViewModel(website, null, null, null, null),
            VaultItemFileBrowser fileBrowser => CreateFileBrowserConnectionPanelViewModel(fileBrowser, null, null, null, null, null),
            _ => throw new NotSupportedException(),
        };
    }

    /// <summary>
    /// The name ftpsSecurityMode differs from ftpSecurityProtocol in CreateFileBrowserViewModel,
    /// but both carry a FtpSecurityProtocol value.
    /// </summary>
    FileBrowserConnectionPanelViewModel CreateFileBrowserConnectionPanelViewModel(
        VaultItemFileBrowser vaultItem,
        string? host,
        int? port,
        VaultItemFileBrowserCredentials? credentials,
        FileBrowserType? browserType,
        FtpSecurityProtocol? ftpsSecurityMode);
}
