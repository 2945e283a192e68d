/*
 * Builds the client's view models on demand. Each method calls ActivatorUtilities.CreateInstance
 * with the one service provider given to the factory. Constructor parameters not covered by the
 * caller's values are resolved from dependency injection, so the view model types themselves need
 * no registration. Caller data is usually packed into a nested Args object of the target type and
 * passed as the single extra argument; a few methods pass one value of a distinct type directly.
 * The connection panel and file editor creators call Validate on their Args first, so construction
 * starts only after that call returns. The factory keeps no state besides the provider, every call
 * returns a new instance, and the methods can be called in any order.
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
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Web.WebView2.Core;

namespace SyviDor.Remote.Client.Services.ViewModels;

/// <summary>
/// Every method captures the primary constructor parameter, so all view models get their
/// dependencies from the same provider. If that provider is a scope, every view model built here
/// shares its scoped services. Singleton and transient services follow their registrations. Passing
/// a different provider changes where all of them are resolved.
/// </summary>
public class ViewModelFactory(IServiceProvider serviceProvider ) : IViewModelFactory
{
    /// <summary>
    /// Parameterless creators pass no extra arguments, so every constructor parameter of the target
    /// must be resolvable from the provider. If no constructor can be satisfied, CreateInstance
    /// throws InvalidOperationException rather than returning null.
    /// </summary>
    public ShellViewModel CreateShellViewModel()
    {
        return ActivatorUtilities.CreateInstance<ShellViewModel>(serviceProvider);
    }
    
    public VaultsViewModel CreateVaultsViewModel()
    {
        return ActivatorUtilities.CreateInstance<VaultsViewModel>(serviceProvider);
    }

    /// <summary>
    /// Each call constructs a new object even if one already exists. Opening this dialog twice
    /// gives two separate view models that share only what the provider hands to both.
    /// </summary>
    public CreateVaultViewModel CreateCreateVaultViewModel()
    {
        return ActivatorUtilities.CreateInstance<CreateVaultViewModel>(serviceProvider);
    }

    /// <summary>
    /// Both ids are strings, and Args takes them by position, so swapping vaultId and
    /// parentFolderId still compiles. For example, ("v1", "f7") reaches the constructor as
    /// Args("v1", "f7"), with the vault first. Wrapping them gives CreateInstance one value of a
    /// distinct type to match, instead of two strings that could only be placed by type.
    /// </summary>
    public CreateVaultFolderViewModel CreateCreateVaultFolderViewModel( string vaultId, string parentFolderId)
    {
        return ActivatorUtilities.CreateInstance<CreateVaultFolderViewModel>(serviceProvider, new CreateVaultFolderViewModel.Args(vaultId, parentFolderId ));
    }

    /// <summary>
    /// The rename target's kind, id and current name travel together in Args, so one view model
    /// type serves whichever RenameObjectType is passed. The factory does not inspect the kind.
    /// </summary>
    public RenameTreeItemViewModel CreateRenameTreeItemViewModel( RenameObjectType type, string id, string name )
    {
        return ActivatorUtilities.CreateInstance<RenameTreeItemViewModel>(serviceProvider, new RenameTreeItemViewModel.Args( type, id, name ));
    }

    public CreateVaultItemViewModel CreateCreateVaultItemViewModel( string vaultId, string parentFolderId)
    {
        return ActivatorUtilities.CreateInstance<CreateVaultItemViewModel>(serviceProvider, new CreateVaultItemViewModel.Args( vaultId, parentFolderId ));
    }

    /// <summary>
    /// The caller's ShellViewModel instance is forwarded inside Args rather than resolved from the
    /// provider. The new view model therefore receives the exact shell object the caller holds.
    /// </summary>
    public CurrentUserViewModel CreateCurrentUserViewModel( ShellViewModel shell )
    {
        return ActivatorUtilities.CreateInstance<CurrentUserViewModel>(serviceProvider, new CurrentUserViewModel.Args( shell ));
    }

    public OnDemandImportViewModel CreateOnDemandImportViewModel( string vaultId )
    {
        return ActivatorUtilities.CreateInstance<OnDemandImportViewModel>(serviceProvider, new OnDemandImportViewModel.Args( vaultId ));
    }

    /// <summary>
    /// The management screens and create dialogs for employees, imports, exports and credential
    /// sources take no Args. Through this factory, a create dialog shares nothing with its
    /// management screen except services from the provider.
    /// </summary>
    public EmployeeManagementViewModel CreateEmployeeManagementViewModel()
    {
        return ActivatorUtilities.CreateInstance<EmployeeManagementViewModel>(serviceProvider);
    }

    public CreateEmployeeViewModel CreateCreateEmployeeViewModel()
    {
        return ActivatorUtilities.CreateInstance<CreateEmployeeViewModel>(serviceProvider);
    }

    /// <summary>
    /// The Employee object is the one the caller passes. The factory forwards it inside Args
    /// without looking it up or reloading it.
    /// </summary>
    public ChangePasswordViewModel CreateChangePasswordViewModel( Employee employee )
    {
        return ActivatorUtilities.CreateInstance<ChangePasswordViewModel>(serviceProvider, new ChangePasswordViewModel.Args( employee ));
    }

    public ImportManagementViewModel CreateImportManagementViewModel()
    {
        return ActivatorUtilities.CreateInstance<ImportManagementViewModel>(serviceProvider);
    }

    public CreateImportViewModel CreateCreateImportViewModel()
    {
        return ActivatorUtilities.CreateInstance<CreateImportViewModel>(serviceProvider);
    }

    public ExportManagementViewModel CreateExportManagementViewModel()
    {
        return ActivatorUtilities.CreateInstance<ExportManagementViewModel>(serviceProvider);
    }

    public CreateExportViewModel CreateCreateExportViewModel()
    {
        return ActivatorUtilities.CreateInstance<CreateExportViewModel>(serviceProvider);
    }

    public CredentialSourceManagementViewModel CreateCredentialSourceManagementViewModel()
    {
        return ActivatorUtilities.CreateInstance<CredentialSourceManagementViewModel>(serviceProvider);
    }

    public CreateCredentialSourceViewModel CreateCreateCredentialSourceViewModel()
    {
        return ActivatorUtilities.CreateInstance<CreateCredentialSourceViewModel>(serviceProvider);
    }

    /// <summary>
    /// selectedCredentialSourceId may be null. The null travels inside a non-null Args object, so
    /// CreateInstance still has a value to match to the constructor.
    /// </summary>
    public SelectCredentialSourceViewModel CreateSelectCredentialSourceViewModel( string? selectedCredentialSourceId)
    {
        return ActivatorUtilities.CreateInstance<SelectCredentialSourceViewModel>(serviceProvider, new SelectCredentialSourceViewModel.Args( selectedCredentialSourceId ));
    }

    /// <summary>
    /// parentFolderExternalId is nullable here, while folderExternalId in the credential creator
    /// below is not. Each is passed through unchanged in its own Args.
    /// </summary>
    public CreateCredentialSourceFolderViewModel CreateCreateCredentialSourceFolderViewModel( string credentialSourceId, string? parentFolderExternalId )
    {
        return ActivatorUtilities.CreateInstance<CreateCredentialSourceFolderViewModel>(serviceProvider, new CreateCredentialSourceFolderViewModel.Args( credentialSourceId, parentFolderExternalId ));
    }

    /// <summary>
    /// Two strings are placed by position in Args: credentialSourceId first, then folderExternalId.
    /// Exchanging them compiles without warning.
    /// </summary>
    public CreateCredentialSourceCredentialViewModel CreateCreateCredentialSourceCredentialViewModel( string credentialSourceId, string folderExternalId)
    {
        return ActivatorUtilities.CreateInstance<CreateCredentialSourceCredentialViewModel>(serviceProvider, new CreateCredentialSourceCredentialViewModel.Args( credentialSourceId, folderExternalId ));
    }

    /// <summary>
    /// action, authorizeUrl and redirectUrl are all strings and are forwarded in that order. A call
    /// with two of them swapped compiles and would only show the mistake at run time.
    /// </summary>
    public OAuthViewModel CreateOAuthViewModel( string action, string authorizeUrl, string? redirectUrl )
    {
        return ActivatorUtilities.CreateInstance<OAuthViewModel>(serviceProvider, new OAuthViewModel.Args( action, authorizeUrl, redirectUrl ));
    }

    public ChangeMyPasswordViewModel CreateChangeMyPasswordViewModel()
    {
        return ActivatorUtilities.CreateInstance<ChangeMyPasswordViewModel>(serviceProvider);
    }

    public AboutViewModel CreateAboutViewModel()
    {
        return ActivatorUtilities.CreateInstance<AboutViewModel>(serviceProvider);
    }

    public OpenSourceSoftwareViewModel CreateOpenSourceSoftwareViewModel()
    {
        return ActivatorUtilities.CreateInstance<OpenSourceSoftwareViewModel>(serviceProvider);
    }

    /// <summary>
    /// Eight values pass by position into one Args: the server's version, update info and channel,
    /// then the same three for the client, then latestStableVersion and isStableVersionNewer. The
    /// server and client triples have the same types, so exchanging them compiles. For example,
    /// with a server at 2.1 and a client at 2.0, the 2.1 must go in the first slot for the view
    /// model to see it as the server version.
    /// </summary>
    public UpdateAvailableViewModel CreateUpdateAvailableViewModel(
        Version? serverVersion,
        UpdateInfo? serverUpdateInfo,
        UpdateChannel? serverReleaseChannel,
        Version? clientVersion,
        UpdateInfo? clientUpdateInfo,
        UpdateChannel? clientReleaseChannel,
        Version latestStableVersion,
        bool isStableVersionNewer)
    {
        return ActivatorUtilities.CreateInstance<UpdateAvailableViewModel>(serviceProvider, new UpdateAvailableViewModel.Args(serverVersion, serverUpdateInfo, serverReleaseChannel, clientVersion, clientUpdateInfo, clientReleaseChannel, latestStableVersion, isStableVersionNewer));
    }


    /// <summary>
    /// The two delegates are handed over without being called. The factory never invokes getContent
    /// or returnContent, so when content is taken and given back is left entirely to the created
    /// view model.
    /// </summary>
    public FullscreenViewModel CreateFullscreenViewModel( string title, Func<FrameworkElement> getContent, Action<FrameworkElement> returnContent )
    {
        return ActivatorUtilities.CreateInstance<FullscreenViewModel>(serviceProvider, new FullscreenViewModel.Args( title, getContent, returnContent ));
    }

    /// <summary>
    /// Only the vault item's name is passed in. Nothing else about the item reaches this view model
    /// through the factory.
    /// </summary>
    public CustomRdpCredentialsViewModel CreateCustomRdpCredentialsViewModel( string vaultItemName )
    {
        return ActivatorUtilities.CreateInstance<CustomRdpCredentialsViewModel>(serviceProvider, new CustomRdpCredentialsViewModel.Args( vaultItemName ));
    }

    public AdHocConnectionViewModel CreateAdHocConnectionViewModel()
    {
        return ActivatorUtilities.CreateInstance<AdHocConnectionViewModel>(serviceProvider);
    }

    /// <summary>
    /// The ad hoc connection's fields, including password and privateKey, go straight into Args.
    /// The factory has no field except the provider, so it does not keep these values after
    /// returning. port, domain, username, password and privateKey may be null and are forwarded as
    /// given.
    /// </summary>
    public SaveAdHocConnectionViewModel CreateSaveAdHocConnectionViewModel(
        VaultItemType type,
        string? host = null,
        int? port = null,
        string? url = null,
        string? domain = null,
        string? username = null,
        string? password = null,
        PrivateKeyContainer? privateKey = null)
    {
        return ActivatorUtilities.CreateInstance<SaveAdHocConnectionViewModel>(serviceProvider, new SaveAdHocConnectionViewModel.Args( type, host, port, url, domain, username, password, privateKey ));
    }

    public ActionLogsViewModel CreateActionLogsViewModel()
    {
        return ActivatorUtilities.CreateInstance<ActionLogsViewModel>(serviceProvider);
    }

    /// <summary>
    /// Settings, logs and the about screens are built like the other parameterless creators, so
    /// each call gives a new instance whose constructor parameters all come from the provider.
    /// </summary>
    public SettingsViewModel CreateSettingsViewModel()
    {
        return ActivatorUtilities.CreateInstance<SettingsViewModel>(serviceProvider);
    }

    /// <summary>
    /// The profile comes from the caller, so the view model receives that specific IWebViewProfile
    /// instance rather than one resolved from the container.
    /// </summary>
    public WebSettingsViewModel CreateWebSettingsViewModel( IWebViewProfile webViewProfile )
    {
        return ActivatorUtilities.CreateInstance<WebSettingsViewModel>(serviceProvider, new WebSettingsViewModel.Args( webViewProfile ));
    }

    /// <summary>
    /// Three strings are placed by position: vaultItemName, then domain, then username. Exchanging
    /// any two compiles without warning.
    /// </summary>
    public MissingRdpCredentialsViewModel CreateMissingRdpCredentialsViewModel(string vaultItemName, string domain, string username )
    {
        return ActivatorUtilities.CreateInstance<MissingRdpCredentialsViewModel>(serviceProvider, new MissingRdpCredentialsViewModel.Args( vaultItemName, domain, username ));
    }

    /// <summary>
    /// credentialSourceId, externalId and entryName are non-nullable strings, while the three
    /// current values may be null. All six are placed by position, so the order here must match the
    /// Args declaration.
    /// </summary>
    public UpdatePleasantPasswordViewModel CreateUpdatePleasantPasswordViewModel(
        string credentialSourceId,
        string externalId,
        string entryName,
        string? currentUsername,
        string? currentUrl,
        string? currentNotes)
    {
        return ActivatorUtilities.CreateInstance<UpdatePleasantPasswordViewModel>(serviceProvider, new UpdatePleasantPasswordViewModel.Args( credentialSourceId, externalId, entryName, currentUsername, currentUrl, currentNotes ));
    }

    public EmployeeGroupsManagementViewModel CreateEmployeeGroupsManagementViewModel()
    {
        return ActivatorUtilities.CreateInstance<EmployeeGroupsManagementViewModel>(serviceProvider);
    }

    public CreateEmployeeGroupViewModel CreateCreateEmployeeGroupViewModel()
    {
        return ActivatorUtilities.CreateInstance<CreateEmployeeGroupViewModel>(serviceProvider);
    }

    /// <summary>
    /// The items pass through as one IReadOnlyList inside Args. An empty list is forwarded as it
    /// is, because the factory does not check its count.
    /// </summary>
    public MoveVaultChildViewModel CreateMoveVaultChildViewModel( IReadOnlyList<MoveVaultChildViewModel.MoveItem> items )
    {
        return ActivatorUtilities.CreateInstance<MoveVaultChildViewModel>(serviceProvider, new MoveVaultChildViewModel.Args( items ));
    }

    public LogsViewModel CreateLogsViewModel()
    {
        return ActivatorUtilities.CreateInstance<LogsViewModel>(serviceProvider);
    }

    public AdditionalAppManagementViewModel CreateAdditionalAppManagementViewModel()
    {
        return ActivatorUtilities.CreateInstance<AdditionalAppManagementViewModel>(serviceProvider);
    }

    public CreateAdditionalAppViewModel CreateCreateAdditionalAppViewModel()
    {
        return ActivatorUtilities.CreateInstance<CreateAdditionalAppViewModel>(serviceProvider);
    }

    public FileBrowserPageViewModel CreateFileBrowserPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<FileBrowserPageViewModel>(serviceProvider);
    }

    /// <summary>
    /// Takes the same six values, in the same order, as CreateFileBrowserConnectionPanelViewModel
    /// below. fileBrowserType and ftpSecurityProtocol may be null and are forwarded unchanged.
    /// </summary>
    public FileBrowserViewModel CreateFileBrowserViewModel(
        VaultItemFileBrowser? vaultItem = null,
        string? host = null,
        int? port = null,
        VaultItemFileBrowserCredentials? credentials = null,
        FileBrowserType? fileBrowserType = null,
        FtpSecurityProtocol? ftpSecurityProtocol = null)
    {
        return ActivatorUtilities.CreateInstance<FileBrowserViewModel>(serviceProvider, new FileBrowserViewModel.Args( vaultItem, host, port, credentials, fileBrowserType, ftpSecurityProtocol ));
    }

    public RenameFileViewModel CreateRenameFileViewModel(string currentFileName)
    {
        return ActivatorUtilities.CreateInstance<RenameFileViewModel>(serviceProvider, new RenameFileViewModel.Args(currentFileName));
    }

    /// <summary>
    /// The caller's IFileBrowserService goes inside Args, so the editor receives that same service
    /// instance instead of one from the provider. Validate runs before CreateInstance, so any
    /// exception it raises leaves no editor built and no constructor dependencies resolved.
    /// </summary>
    public FileBrowserEditorViewModel CreateFileEditorViewModel(IFileBrowserService fileBrowserService, string filePath, string fileName)
    {
        var args = new FileBrowserEditorViewModel.Args(fileBrowserService, filePath, fileName);
        args.Validate();
        return ActivatorUtilities.CreateInstance<FileBrowserEditorViewModel>(serviceProvider, args);
    }

    /// <summary>
    /// The enum value is passed directly, not wrapped. CreateInstance matches it by type to the
    /// constructor parameter that accepts a TransferDirection, and no other given argument competes
    /// for that slot.
    /// </summary>
    public TransferProgressViewModel CreateTransferProgressViewModel(TransferDirection direction)
    {
        return ActivatorUtilities.CreateInstance<TransferProgressViewModel>(serviceProvider, direction);
    }

    /// <summary>
    /// The properties dialog receives only the id. For example, Args("i42") carries just that
    /// string, so whatever else the dialog shows is not supplied by this factory.
    /// </summary>
    public VaultItemPropertiesViewModel CreateVaultItemPropertiesViewModel( string vaultItemId )
    {
        return ActivatorUtilities.CreateInstance<VaultItemPropertiesViewModel>(serviceProvider, new VaultItemPropertiesViewModel.Args( vaultItemId ));
    }

    /// <summary>
    /// The property pages take no Args. Their constructors must be satisfiable from the provider
    /// alone, and the factory gives them no vault item data.
    /// </summary>
    public VaultItemGeneralPageViewModel CreateVaultItemGeneralPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<VaultItemGeneralPageViewModel>(serviceProvider);
    }

    public RemoteDesktopPageViewModel CreateRemoteDesktopPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<RemoteDesktopPageViewModel>(serviceProvider);
    }

    public RemoteDesktopDisplayPageViewModel CreateRemoteDesktopDisplayPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<RemoteDesktopDisplayPageViewModel>(serviceProvider);
    }

    public RemoteDesktopHardwarePageViewModel CreateRemoteDesktopHardwarePageViewModel()
    {
        return ActivatorUtilities.CreateInstance<RemoteDesktopHardwarePageViewModel>(serviceProvider);
    }

    public RemoteDesktopExperiencePageViewModel CreateRemoteDesktopExperiencePageViewModel()
    {
        return ActivatorUtilities.CreateInstance<RemoteDesktopExperiencePageViewModel>(serviceProvider);
    }

    public RemoteDesktopExtraPageViewModel CreateRemoteDesktopExtraPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<RemoteDesktopExtraPageViewModel>(serviceProvider);
    }

    public RemoteDesktopGatewayPageViewModel CreateRemoteDesktopGatewayPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<RemoteDesktopGatewayPageViewModel>(serviceProvider);
    }

    /// <summary>
    /// Protocol-specific pages (SSH, VNC, website, TeamViewer, Supremo, additional apps) follow the
    /// same parameterless pattern. Each call builds a new page object.
    /// </summary>
    public SshPageViewModel CreateSshPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<SshPageViewModel>(serviceProvider);
    }

    public SshExtraPageViewModel CreateSshExtraPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<SshExtraPageViewModel>(serviceProvider);
    }

    public VncPageViewModel CreateVncPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<VncPageViewModel>(serviceProvider);
    }

    public WebsitePageViewModel CreateWebsitePageViewModel()
    {
        return ActivatorUtilities.CreateInstance<WebsitePageViewModel>(serviceProvider);
    }

    public WebsiteExtraPageViewModel CreateWebsiteExtraPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<WebsiteExtraPageViewModel>(serviceProvider);
    }

    public VaultItemAccessPageViewModel CreateVaultItemAccessPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<VaultItemAccessPageViewModel>(serviceProvider);
    }

    public TeamViewerPageViewModel CreateTeamViewerPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<TeamViewerPageViewModel>(serviceProvider);
    }

    public SupremoPageViewModel CreateSupremoPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<SupremoPageViewModel>(serviceProvider);
    }

    public AdditionalAppPageViewModel CreateAdditionalAppPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<AdditionalAppPageViewModel>(serviceProvider);
    }


    public SessionLogsPageViewModel CreateSessionLogsPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<SessionLogsPageViewModel>(serviceProvider);
    }

    /// <summary>
    /// sessionLogId is the only value passed. The factory supplies no comment text.
    /// </summary>
    public SessionCommentViewModel CreateSessionCommentViewModel( string sessionLogId )
    {
        return ActivatorUtilities.CreateInstance<SessionCommentViewModel>(serviceProvider, new SessionCommentViewModel.Args( sessionLogId ));
    }

    /// <summary>
    /// Same pattern as the item properties creator: only the vault id goes into Args, and the
    /// vault's pages are created by their own parameterless methods.
    /// </summary>
    public VaultPropertiesViewModel CreateVaultPropertiesViewModel( string vaultId )
    {
        return ActivatorUtilities.CreateInstance<VaultPropertiesViewModel>(serviceProvider, new VaultPropertiesViewModel.Args( vaultId ));
    }

    public VaultGeneralPageViewModel CreateVaultGeneralPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<VaultGeneralPageViewModel>(serviceProvider);
    }

    public VaultAccessPageViewModel CreateVaultAccessPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<VaultAccessPageViewModel>(serviceProvider);
    }

    /// <summary>
    /// Only the folder id is passed. The general, access, credentials and RDP gateway folder pages
    /// below receive nothing from the factory but their resolved services.
    /// </summary>
    public VaultFolderPropertiesViewModel CreateVaultFolderPropertiesViewModel( string vaultFolderId )
    {
        return ActivatorUtilities.CreateInstance<VaultFolderPropertiesViewModel>(serviceProvider, new VaultFolderPropertiesViewModel.Args( vaultFolderId ));
    }

    public VaultFolderGeneralPageViewModel CreateVaultFolderGeneralPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<VaultFolderGeneralPageViewModel>(serviceProvider);
    }

    public VaultFolderAccessPageViewModel CreateVaultFolderAccessPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<VaultFolderAccessPageViewModel>(serviceProvider);
    }

    public VaultFolderCredentialsPageViewModel CreateVaultFolderCredentialsPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<VaultFolderCredentialsPageViewModel>(serviceProvider);
    }

    public VaultFolderRdpGatewayPageViewModel CreateVaultFolderRdpGatewayPageViewModel()
    {
        return ActivatorUtilities.CreateInstance<VaultFolderRdpGatewayPageViewModel>(serviceProvider);
    }

    /// <summary>
    /// Unlike most creators, the Vault is passed directly rather than in Args. CreateInstance
    /// matches it by type to a constructor parameter that accepts a Vault and throws if none does.
    /// </summary>
    public VaultViewModel CreateVaultViewModel( Vault vault )
    {
        return ActivatorUtilities.CreateInstance<VaultViewModel>(serviceProvider, vault);
    }

    public EmployeeViewModel CreateEmployeeViewModel( Employee employee )
    {
        return ActivatorUtilities.CreateInstance<EmployeeViewModel>(serviceProvider, new EmployeeViewModel.Args( employee ));
    }

    public ImportViewModel CreateImportViewModel( Import import )
    {
        return ActivatorUtilities.CreateInstance<ImportViewModel>(serviceProvider, new ImportViewModel.Args( import ));
    }

    public ExportViewModel CreateExportViewModel( Export export )
    {
        return ActivatorUtilities.CreateInstance<ExportViewModel>(serviceProvider, new ExportViewModel.Args( export ));
    }

    /// <summary>
    /// This method and CreateCredentialsViewModel take the same CredentialSource but build
    /// different view models, each wrapping the source in its own Args type.
    /// </summary>
    public CredentialSourceViewModel CreateCredentialSourceViewModel( CredentialSource source )
    {
        return ActivatorUtilities.CreateInstance<CredentialSourceViewModel>(serviceProvider, new CredentialSourceViewModel.Args( source ));
    }

    public CredentialsViewModel CreateCredentialsViewModel( CredentialSource source )
    {
        return ActivatorUtilities.CreateInstance<CredentialsViewModel>(serviceProvider, new CredentialsViewModel.Args( source ));
    }

    public SearchViewModel CreateSearchViewModel()
    {
        return ActivatorUtilities.CreateInstance<SearchViewModel>(serviceProvider);
    }

    public EmployeeGroupViewModel CreateEmployeeGroupViewModel( EmployeeGroup employeeGroup )
    {
        return ActivatorUtilities.CreateInstance<EmployeeGroupViewModel>(serviceProvider, new EmployeeGroupViewModel.Args( employeeGroup ));
    }

    /// <summary>
    /// An empty array is forwarded like any other. The factory does not filter or check the ids.
    /// </summary>
    public SelectVaultChildViewModel CreateSelectVaultChildViewModel( string[] folderIdsToHide )
    {
        return ActivatorUtilities.CreateInstance<SelectVaultChildViewModel>(serviceProvider, new SelectVaultChildViewModel.Args( folderIdsToHide ));
    }

    /// <summary>
    /// Only url is required. The WebView2 deferral, the new-window event arguments and the two
    /// credential source ids default to null, so CreateWebsiteTabViewModel(url) yields Args(url,
    /// null, null, null, null).
    /// </summary>
    public WebsiteTabViewModel CreateWebsiteTabViewModel( string url, CoreWebView2Deferral? deferral = null, CoreWebView2NewWindowRequestedEventArgs? eventArgs = null, string? credentialSourceId = null, string? credentialSourceExternalId = null )
    {
        return ActivatorUtilities.CreateInstance<WebsiteTabViewModel>(serviceProvider, new WebsiteTabViewModel.Args( url, deferral, eventArgs, credentialSourceId, credentialSourceExternalId ));
    }

    public AdditionalAppViewModel CreateAdditionalAppViewModel( AdditionalApp additionalApp )
    {
        return ActivatorUtilities.CreateInstance<AdditionalAppViewModel>(serviceProvider, new AdditionalAppViewModel.Args( additionalApp ));
    }

    public AccessControlViewModel CreateAccessControlViewModel()
    {
        return ActivatorUtilities.CreateInstance<AccessControlViewModel>(serviceProvider);
    }

    /// <summary>
    /// The Args is built in a local before the call, which has the same effect as the inline form
    /// used elsewhere. No Validate call is made on it.
    /// </summary>
    public GroupPanelViewModel CreateGroupPanelViewModel(
        VaultFolder vaultFolder,
        string displayPath)
    {
        var args = new GroupPanelViewModel.Args(vaultFolder, displayPath);
        return ActivatorUtilities.CreateInstance<GroupPanelViewModel>(serviceProvider, args);
    }

    public ConnectionPreviewViewModel CreateConnectionPreviewViewModel()
    {
        return ActivatorUtilities.CreateInstance<ConnectionPreviewViewModel>(serviceProvider);
    }

    /// <summary>
    /// Validate is called on the Args before CreateInstance, so any exception it raises reaches the
    /// caller before the panel's constructor or its dependencies run. The SSH, VNC, website and
    /// file browser panel creators below use the same order.
    /// </summary>
    public RdpConnectionPanelViewModel CreateRdpConnectionPanelViewModel( VaultItemRdp vaultItem, string host, VaultItemRdpCredentials credentials )
    {
        var args = new RdpConnectionPanelViewModel.Args( vaultItem, host, credentials );
        args.Validate();
        return ActivatorUtilities.CreateInstance<RdpConnectionPanelViewModel>(serviceProvider, args);
    }

    public DashboardPanelViewModel CreateDashboardPanelViewModel()
    {
        return ActivatorUtilities.CreateInstance<DashboardPanelViewModel>(serviceProvider);
    }

    /// <summary>
    /// The two credential source ids default to null and are placed last in Args, after port and
    /// credentials. A call with only the first four arguments yields Args(vaultItem, host, port,
    /// credentials, null, null), which is then validated.
    /// </summary>
    public SshConnectionPanelViewModel CreateSshConnectionPanelViewModel(
        VaultItemSsh vaultItem,
        string host,
        int? port,
        VaultItemSshCredentials credentials,
        string? credentialSourceId = null,
        string? credentialSourceExternalId = null)
    {
        var args = new SshConnectionPanelViewModel.Args( vaultItem, host, port, credentials, credentialSourceId, credentialSourceExternalId );
        args.Validate();
        return ActivatorUtilities.CreateInstance<SshConnectionPanelViewModel>(serviceProvider, args);
    }

    /// <summary>
    /// port may be null and is forwarded as it is. No default port is chosen in this method.
    /// </summary>
    public VncConnectionPanelViewModel CreateVncConnectionPanelViewModel(
        VaultItemVnc vaultItem,
        string host,
        int? port,
        VaultItemVncCredentials credentials)
    {
        var args = new VncConnectionPanelViewModel.Args( vaultItem, host, port, credentials );
        args.Validate();
        return ActivatorUtilities.CreateInstance<VncConnectionPanelViewModel>(serviceProvider, args);
    }

    /// <summary>
    /// Website panels take a url instead of a host and port. The optional credential source ids
    /// default to null, as in the SSH panel creator.
    /// </summary>
    public WebsiteConnectionPanelViewModel CreateWebsiteConnectionPanelViewModel(
        VaultItemWebsite vaultItem,
        string url,
        VaultItemWebsiteCredentials credentials,
        string? credentialSourceId = null,
        string? credentialSourceExternalId = null)
    {
        var args = new WebsiteConnectionPanelViewModel.Args( vaultItem, url, credentials, credentialSourceId, credentialSourceExternalId );
        args.Validate();
        return ActivatorUtilities.CreateInstance<WebsiteConnectionPanelViewModel>(serviceProvider, args);
    }

    /// <summary>
    /// browserType and ftpsSecurityMode may be null and go into Args unchanged before Validate.
    /// This parameter is named ftpsSecurityMode here and ftpSecurityProtocol in
    /// CreateFileBrowserViewModel, but both have the type FtpSecurityProtocol?.
    /// </summary>
    public FileBrowserConnectionPanelViewModel CreateFileBrowserConnectionPanelViewModel(
        VaultItemFileBrowser vaultItem,
        string host,
        int? port,
        VaultItemFileBrowserCredentials credentials,
        FileBrowserType? browserType,
        FtpSecurityProtocol? ftpsSecurityMode)
    {
        var args = new FileBrowserConnectionPanelViewModel.Args(vaultItem, host, port, credentials, browserType, ftpsSecurityMode);
        args.Validate();
        return ActivatorUtilities.CreateInstance<FileBrowserConnectionPanelViewModel>(serviceProvider, args);
    }
}
