/*
 * Shows a website in embedded browser tabs. The site comes either from a stored vault item or from
 * a one-off URL with supplied credentials. The constructor wires each command to a private
 * handler, creates a tab group with one active tab, and attaches the screenshot and credential
 * helpers. The start-connection command runs once the view is attached and initialized, and the
 * Reconnect menu item runs it again. Undocking passes the active tab's URL and a copy of the
 * browser profile to a newly built panel. GetProfile turns the item's session mode into a profile
 * id, and that id decides which panels share browser state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.Xpf.Bars;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Telemetry;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Services.WebView;
using SyviDor.Remote.Client.Views.Vaults.Dialogs;
using Microsoft.Extensions.Logging;

namespace SyviDor.Remote.Client.Views.Vaults.Panels;

public partial class WebsiteConnectionPanelViewModel : VaultItemConnectionPanelViewModel
{
    public WebsiteConnectionPanelViewModel(
        CommandFactory commandFactory,
        IActiveConnectionsHubClient activeConnectionsHubClient,
        IActionLogApiService actionLogApiService,
        IDialogService dialogService,
        IVaultFolderApiService vaultFolderApiService,
        IVaultItemApiService vaultItemApiService,
        IApiClient apiClient,
        IViewModelFactory viewModelFactory,
        ILogger<WebsiteConnectionPanelViewModel> logger,
        ITelemetryService telemetryService,
        ICredentialSourceApiService credentialSourceApiService,
        IWebViewProfileService webViewProfileService,
        ISessionLogApiService sessionLogApiService,
        WebsiteConnectionPanelViewModel.Args args)
        : base(activeConnectionsHubClient, actionLogApiService, dialogService,
            sessionLogApiService, apiClient, commandFactory, viewModelFactory, logger)
    {
        _commandFactory = commandFactory;
        _dialogService = dialogService;
        _vaultFolderApiService = vaultFolderApiService;
        _vaultItemApiService = vaultItemApiService;
        _apiClient = apiClient;
        _viewModelFactory = viewModelFactory;
        _logger = logger;
        _telemetryService = telemetryService;
        _credentialSourceApiService = credentialSourceApiService;
        _webViewProfileService = webViewProfileService;
        _args = args;

        StartConnectionCommand = commandFactory.Create(
            StartConnection,
            CanStartConnection
        ).HandleExceptions();
        NewTabCommand = commandFactory.Create(
            NewTab,
            CanNewTab
        ).HandleExceptions();
        CloseTabCommand = commandFactory.Create<WebsiteTabViewModel>(
            CloseTab,
            CanCloseTab
        ).HandleExceptions();
        CloseCommand = commandFactory.Create(
            Close
        ).HandleExceptions();
        SaveAdHocConnectionCommand = commandFactory.Create(
            SaveAdHocConnection,
            CanSaveAdHocConnection
        ).HandleExceptions();
        UndockTabCommand = commandFactory.Create(
            UndockTab,
            CanUndockTab
        );
        WebSettingsCommand = commandFactory.Create(
            WebSettings,
            CanWebSettings
        );
        // With single-active grouping, one tab is active at a time, and ActiveItem is the tab that
        // closing and undocking act on when no tab is passed.
        Tabs = Groups.Add<WebsiteTabViewModel>(
            nameof(Tabs),
            GroupActivation.SingleActive);

        // The title is the vault item's name, or else the one-off URL; with neither, construction
        // throws.
        DisplayName = _args.VaultItem?.Name ?? _args.Url ?? throw new InvalidOperationException("Invalid arguments for WebsiteConnectionPanelViewModel.");
        Image = ResourcesHelper.GetImage(Resource.Website);
        ScreenshotProvider = new WebsiteScreenshotProvider(this);
        CredentialHelper = new WebsiteCredentialHelper(this, vaultItemApiService, credentialSourceApiService, args);
        // The context menu items are bound to StartConnectionCommand and CloseCommand, so they are
        // enabled or disabled by those commands' checks.
        AdditionalContextMenuItems.ReplaceAllWith(WebsiteAdditionalContextMenuItems());
    }

    /// <summary>
    /// While this is null, new tabs, undocking and web settings stay disabled.
    /// </summary>
    public IWebViewProfile? WebViewProfile { get; private set; }

    /// <summary>
    /// This is set on a panel created by undocking a tab. It carries that tab's URL and copied
    /// profile info, and its presence suppresses the connected-employees warning.
    /// </summary>
    public UndockExtraData? UndockExtraData { get; set; }

    public WebsiteCredentialHelper CredentialHelper { get; }

    /// <summary>
    /// This becomes true only when the save dialog returns true, so a one-off site can be saved at
    /// most once per panel.
    /// </summary>
    private bool _alreadySavedAdHocConnection;

    /// <summary>
    /// Throws while no view is attached; the can-execute checks use ViewNullable instead.
    /// </summary>
    public WebsiteConnectionPanelView View => ViewNullable ?? throw new InvalidOperationException("View is not attached");

    public new WebsiteConnectionPanelView? ViewNullable => (WebsiteConnectionPanelView?)base.View;

    public ScreenGroup<WebsiteTabViewModel> Tabs { get; }

    #region Actions

    public Command StartConnectionCommand { get; }

    /// <summary>
    /// OnViewAttached triggers this command after initialization, so this check is normally already
    /// satisfied then.
    /// </summary>
    private bool CanStartConnection() => ViewNullable != null;

    public Command NewTabCommand { get; }

    private bool CanNewTab() => ViewNullable != null && WebViewProfile != null;

    private async Task NewTab()
    {
        // The stored item's URL is used first, then the one-off URL; with neither, the tab opens a
        // blank page.
        var url = _args.VaultItem?.Url ?? _args.Url ?? "about:blank";
        await Tabs.AddItemAndActivate(_viewModelFactory.CreateWebsiteTabViewModel(url));
    }

    public Command<WebsiteTabViewModel> CloseTabCommand { get; }

    /// <summary>
    /// Falls back to the active tab, so the command is disabled only when no tab is given and none
    /// is active.
    /// </summary>
    private bool CanCloseTab(WebsiteTabViewModel? tab) => (tab ?? Tabs.ActiveItem) != null;

    private async Task CloseTab(WebsiteTabViewModel? tab)
    {
        tab ??= Tabs.ActiveItem;
        // The last tab is never closed alone. With 3 tabs the given tab closes; with 1 tab, or
        // with no tab resolved, the whole panel closes.
        if (Tabs.Items.Count > 1 && tab != null)
            await tab.TryCloseMe();
        else
            await TryCloseMe();
    }

    public Command CloseCommand { get; }

    private async Task Close() => await TryCloseMe();

    public Command SaveAdHocConnectionCommand { get; }

    /// <summary>
    /// Only a one-off site, meaning one with no vault item, can be saved, and only until one save
    /// has succeeded.
    /// </summary>
    private bool CanSaveAdHocConnection() => _args.VaultItem == null && !_alreadySavedAdHocConnection;

    private async Task SaveAdHocConnection()
    {
        // Both credential lookups are awaited before the dialog model is built, so the dialog
        // opens prefilled with the one-off URL, username and password.
        var viewModel = _viewModelFactory.CreateSaveAdHocConnectionViewModel(
            VaultItemType.Website,
            null,
            null,
            _args.Url,
            null,
            await CredentialHelper.GetUsername(),
            await CredentialHelper.GetPassword()
        );
        bool? result = await _dialogService.ShowDialog(viewModel);
        // A false or null result leaves saving enabled, so the user can try again.
        if (result == true) _alreadySavedAdHocConnection = true;
    }

    /// <summary>
    /// If there are more than 1 tab, extracts the current tab and opens it in a new panel. If there is only 1 tab, extracts the panel and adds to window.
    /// </summary>
    public Command UndockTabCommand { get; }

    /// <summary>
    /// With several tabs, the active tab can always be split off. With one tab, the panel itself is
    /// undocked, which is allowed only when it is not already floating.
    /// </summary>
    private bool CanUndockTab() => Tabs.ActiveItem != null && WebViewProfile != null && (Tabs.Items.Count > 1 || !IsFloating());

    /// <summary>
    /// If there are more than 1 tab, extracts the current tab and opens it in a new panel. If there is only 1 tab, extracts the panel and adds to window.
    /// </summary>
    private async Task UndockTab()
    {
        // With one tab, the panel itself is moved out instead of a new panel being created.
        if (Tabs.Items.Count == 1)
        {
            UndockPanel();
        }
        else
        {
            var currentTab = Tabs.ActiveItem;
            var vaults = this.GetParent<VaultsViewModel>();
            if (currentTab == null || vaults == null)
            {
                return;
            }

            // The new panel gets the same arguments as this one, so its title, credentials and
            // action logs match the original.
            var freeTab = _viewModelFactory.CreateWebsiteConnectionPanelViewModel(_args.VaultItem, _args.Url, _args.Credentials, _args.CredentialSourceId, _args.CredentialSourceExternalId);
            freeTab.UndockExtraData = new UndockExtraData(currentTab.Url, WebViewProfile?.CopyInfo());
            // Once its view attaches, the new panel runs its own undock command. It has a single
            // tab at that point, so it takes the UndockPanel branch and moves itself out.
            freeTab.ExecuteOnViewAttached(() => freeTab.UndockTabCommand.ExecuteAsync());
            // The original tab closes only after the new panel has been added and activated in the
            // vaults panel group.
            await vaults.Panels.AddItemAndActivate(freeTab);
            await currentTab.TryCloseMe();
        }
    }

    /// <summary>
    /// Open the web settings dialog
    /// </summary>
    public Command WebSettingsCommand { get; }

    private bool CanWebSettings() => WebViewProfile != null;

    /// <summary>
    /// Open the web settings dialog
    /// </summary>
    private async Task WebSettings()
    {
        // This repeats the can-execute check, because the command can still be executed directly.
        if (WebViewProfile == null)
            return;

        var viewModel = _viewModelFactory.CreateWebSettingsViewModel(WebViewProfile);
        await _dialogService.ShowDialog(viewModel);
    }

    #endregion

    /// <summary>
    /// A panel created by undocking continues an existing connection, so the connected-employees
    /// warning is skipped for it.
    /// </summary>
    protected override bool ShowConnectedEmployeesWarning()
    {
        if (UndockExtraData != null)
            return false;
        return base.ShowConnectedEmployeesWarning();
    }

    /// <summary>
    /// The base close runs first; after that the browser profile is disposed and the panel status
    /// is set to Error with a null detail.
    /// </summary>
    protected override async Task OnCloseAsync()
    {
        await base.OnCloseAsync();
        WebViewProfile?.Dispose();
        await UpdateStatus(PanelStatusType.Error, null);
    }

    protected override async Task OnViewAttached()
    {
        await base.OnViewAttached();
        // The start is deferred until initialization completes, and it goes through the command,
        // so CanStartConnection is still checked.
        await ExecuteOnInitialized(() => StartConnectionCommand.ExecuteAsync());
    }

    private IEnumerable<BarItem> WebsiteAdditionalContextMenuItems()
    {
        yield return new BarButtonItem
        {
            Content = Texts.WebsiteConnectionPanelView_Reconnect,
            Command = StartConnectionCommand,
            Glyph = ResourcesHelper.GetImage(Resource.Refresh),
        };
        yield return new BarButtonItem
        {
            Content = Texts.WebsiteConnectionPanelView_Close,
            Command = CloseCommand,
            Glyph = ResourcesHelper.GetImage(Resource.Close),
        };
    }

    public override VaultItemWebsite? GetVaultItem() => _args.VaultItem;

    protected override CreateActionLog GetConnectedActionLog() => ActionLogHelper.WebsiteConnected(_args.Url, _args.VaultItem);

    protected override CreateActionLog GetDisconnectedActionLog() => ActionLogHelper.WebsiteDisconnected(_args.Url, _args.VaultItem);

    private async Task<VaultItemWebsiteCredentials?> GetCredentials()
    {
        // Explicit one-off credentials take priority. Otherwise a vault item is required, and its
        // credentials are fetched by its id and cast to the website credential type.
        if (_args.Credentials != null) return _args.Credentials;
        ArgumentNullException.ThrowIfNull(_args.VaultItem);
        return (VaultItemWebsiteCredentials?)await _vaultItemApiService.GetVaultItemCredentials(_args.VaultItem.Id);
    }
    
    private async Task<ProfileInfo> GetProfile()
    {
        // An undocked panel reuses the copied profile info, so its browser session carries over
        // from the source tab.
        if (UndockExtraData?.WebViewProfile != null) return UndockExtraData.WebViewProfile;
        var mode = _args.VaultItem?.WebSessionMode ?? WebsiteHelper.Defaults.WebSessionMode;
        // Panels that compute the same id share browser state. For example, two items in folder 42
        // using ShareWithinFolder both get "F-42", while CreateNew and one-off sites get a fresh
        // generated id on every call. Only PersistedConnection marks the profile as persisted.
        var (id, isPersisted) = _args.VaultItem == null
            ? ($"I-AdHoc-{IdGenerator.NewId()}", false)
            : mode switch
            {
                WebSessionMode.CreateNew => ($"I-Rnd-{IdGenerator.NewId()}", false),
                WebSessionMode.ShareWithinConnection => ($"I-{_args.VaultItem.Id}", false),
                WebSessionMode.ShareWithinFolder => ($"F-{_args.VaultItem.VaultFolderId}", false),
                WebSessionMode.ShareWithinGroupFolder => ($"G-{await GetGroupId()}", false),
                WebSessionMode.PersistedConnection => ($"P-{_args.VaultItem.Id}", true),
                _ => throw new ArgumentOutOfRangeException(),
            };
        // A one-off site, having no item, takes the default single sign-on setting.
        var allowOsSso = _args.VaultItem?.AllowSingleSignOnUsingOSPrimaryAccount ?? WebsiteHelper.Defaults.AllowSingleSignOnUsingOSPrimaryAccount;
        return new ProfileInfo(id, allowOsSso, isPersisted);
    }

    private async Task<string> GetGroupId()
    {
        // An item outside any folder gets an empty group key. Otherwise the id of the group parent
        // folder, fetched from the API, is used.
        return _args.VaultItem!.VaultFolderId == null ? string.Empty : (await _vaultFolderApiService.GetGroupParentFolder(_args.VaultItem.VaultFolderId))?.Folder?.Id!;
    }

    public record Args(VaultItemWebsite? VaultItem, string? Url, VaultItemWebsiteCredentials? Credentials, string? CredentialSourceId, string? CredentialSourceExternalId)
    {
        /// <summary>
        /// Two shapes are accepted. One is a vault item with no URL and no credentials; the other
        /// is a URL with credentials and no item. Any other mix, such as an item together with a
        /// URL, throws.
        /// </summary>
        public void Validate()
        {
            if (VaultItem != null && Url == null && Credentials == null)
                return;
            if (VaultItem == null && Url != null && Credentials != null)
                return;
            throw new InvalidOperationException("Invalid arguments for WebsiteConnectionPanelViewModel.");
        }
    }

    private readonly CommandFactory _commandFactory;
    private readonly IDialogService _dialogService;
    private readonly IVaultFolderApiService _vaultFolderApiService;
    private readonly IVaultItemApiService _vaultItemApiService;
    private readonly IApiClient _apiClient;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly ILogger<WebsiteConnectionPanelViewModel> _logger;
    private readonly ITelemetryService _telemetryService;
    private readonly ICredentialSourceApiService _credentialSourceApiService;
    private readonly IWebViewProfileService _webViewProfileService;
    private readonly Args _args;
}

/// <summary>
/// Url is the page the undocked panel opens. WebViewProfile is the copied profile info, and it is
/// null when the source panel had no profile.
/// </summary>
public record UndockExtraData(string Url, ProfileInfo? WebViewProfile);
