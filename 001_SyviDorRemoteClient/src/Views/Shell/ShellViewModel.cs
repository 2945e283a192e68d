/*
 * Backs the main window: it builds the search and vaults child screens, exposes the signed-in
 * user, connection state, server about info and update flag for binding, and turns ribbon and menu
 * actions into commands. Every dialog command asks the view-model factory for a fresh view-model
 * and passes it to the dialog service, so no dialog state survives between openings. The initial
 * user and connection state are read from the API client in the constructor, and messenger
 * subscriptions keep them current afterwards. Ribbon layout flags are loaded in OnInitializeAsync
 * and written back through the user-experience service whenever they change.
 */
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Options;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Messengers;
using SyviDor.Remote.Client.Services.Tools;
using SyviDor.Remote.Client.Services.Updates;
using SyviDor.Remote.Client.Services.UserExperience;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Views.ActionLogs;
using SyviDor.Remote.Client.Views.AdditionalApps;
using SyviDor.Remote.Client.Views.CredentialSources;
using SyviDor.Remote.Client.Views.EmployeeGroups;
using SyviDor.Remote.Client.Views.EmployeeManagement;
using SyviDor.Remote.Client.Views.Exports;
using SyviDor.Remote.Client.Views.Imports;
using SyviDor.Remote.Client.Views.Logs;
using SyviDor.Remote.Client.Views.Vaults;
using System;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Views.Shell;

public class ShellViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly IDialogService _dialogService;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IApiClient _apiClient;
    private readonly IMessenger _messenger;
    private readonly ILoggerProvider _loggerProvider;
    private readonly IUpdatesService _updatesService;
    private readonly IToolsService _toolsService;
    private readonly IOptionsMonitor<ApplicationOptions> _applicationOptions;
    private readonly IUserExperienceService _userExperienceService;

    /// <summary>
    /// Writes the flag through to the user-experience service only when SetValue reports a change,
    /// so assigning the same value again does not persist it again; OnInitializeAsync relies on
    /// this setter to apply the stored value.
    /// </summary>
    public bool IsRibbonHidden
    {
        get => GetValue<bool>();
        set
        {
            if (SetValue(value))
            {
                _userExperienceService.SetIsRibbonHidden(value);
            }
        }
    }

    /// <summary>
    /// Follows the same write-through rule as IsRibbonHidden: the stored layout is updated only on
    /// an actual change.
    /// </summary>
    public bool IsRibbonSimplified
    {
        get => GetValue<bool>();
        set
        {
            if (SetValue(value))
            {
                _userExperienceService.SetIsRibbonSimplified(value);
            }
        }
    }

    /// <summary>
    /// Null when no one is signed in, and every Can* check below then returns false.
    /// </summary>
    public CurrentUser? CurrentUser
    {
        get => GetValue<CurrentUser?>();
        private set => SetValue(value);
    }

    /// <summary>
    /// Seeded from the API client in the constructor and replaced on each
    /// ConnectionStatusChangedMessage; ConnectionStatusRecommendedAction reads its
    /// RecommendedAction.
    /// </summary>
    public ConnectionStatus ConnectionStatus
    {
        get => GetValue<ConnectionStatus>();
        private set => SetValue(value);
    }

    /// <summary>
    /// Captured from the options monitor once in the constructor and never reassigned by this
    /// class, so later option reloads are not reflected here.
    /// </summary>
    public ApplicationOptions ApplicationOptions { get; }

    /// <summary>
    /// Null while disconnected or when fetching the server info failed; only RefreshAbout sets it.
    /// </summary>
    public Internal.Generated.Models.AboutInfo? About
    {
        get => GetValue<Internal.Generated.Models.AboutInfo?>();
        private set => SetValue(value);
    }

    /// <summary>
    /// Recomputed only when the updates service announces a refresh, not when this view-model is
    /// created.
    /// </summary>
    public bool UpdateIsAvailable
    {
        get => GetValue<bool>();
        private set => SetValue(value);
    }

    public SearchViewModel SearchViewModel { get; }
    public VaultsViewModel VaultsViewModel { get; }

    public ShellViewModel(
        CommandFactory commandFactory,
        IDialogService dialogService,
        IViewModelFactory viewModelFactory,
        IApiClient apiClient,
        IMessenger messenger,
        ILoggerProvider loggerProvider,
        IUpdatesService updatesService,
        IToolsService toolsService,
        IOptionsMonitor<ApplicationOptions> applicationOptions,
        IUserExperienceService userExperienceService)
    {
        _commandFactory = commandFactory;
        _dialogService = dialogService;
        _viewModelFactory = viewModelFactory;
        _apiClient = apiClient;
        _messenger = messenger;
        _loggerProvider = loggerProvider;
        _updatesService = updatesService;
        _toolsService = toolsService;
        _applicationOptions = applicationOptions;
        _userExperienceService = userExperienceService;

        // Builds the window title from name, version and a beta suffix: for example, name
        // "Remote", version "2.1" and IsBeta true give "Remote 2.1 Beta"; with IsBeta false the
        // suffix is empty and no trailing space remains.
        DisplayName = $"{_applicationOptions.CurrentValue.ApplicationName} {_applicationOptions.CurrentValue.ApplicationVersion}{(_applicationOptions.CurrentValue.IsBeta ? " Beta" : string.Empty)}";
        // Takes the current state directly so that bindings have values before the first change
        // message arrives.
        ConnectionStatus = _apiClient.ConnectionStatus;
        CurrentUser = _apiClient.CurrentUser;
        ApplicationOptions = _applicationOptions.CurrentValue;

        // The assignment inside the call both stores the child view-model in its property and adds
        // it to Groups without activating it.
        Groups.AddItemWithoutActivation(SearchViewModel = _viewModelFactory.CreateSearchViewModel());

        Groups.AddItemWithoutActivation(VaultsViewModel = _viewModelFactory.CreateVaultsViewModel());

        // Every command except FocusSearchCommand is wrapped with HandleExceptions; the admin
        // commands also get a Can* predicate tied to the user's rights.
        ShowCurrentUserCommand = commandFactory.Create(ShowCurrentUser).HandleExceptions();
        ChangePasswordCommand = commandFactory.Create(ChangePassword).HandleExceptions();
        LogoutCommand = commandFactory.Create(Logout).HandleExceptions();
        SettingsCommand = commandFactory.Create(ShowSettings).HandleExceptions();
        ShowEmployeeManagementCommand = commandFactory.Create(ShowEmployeeManagement, CanShowEmployeeManagement).HandleExceptions();
        ShowEmployeeGroupManagementCommand = commandFactory.Create(ShowEmployeeGroupManagement, CanShowEmployeeGroupManagement).HandleExceptions();
        ShowImportManagementCommand = commandFactory.Create(ShowImportManagement, CanShowImportManagement).HandleExceptions();
        ShowExportManagementCommand = commandFactory.Create(ShowExportManagement, CanShowExportManagement).HandleExceptions();
        ShowCredentialSourceManagementCommand = commandFactory.Create(ShowCredentialSourceManagement, CanShowCredentialSourceManagement).HandleExceptions();
        ShowActionLogsCommand = commandFactory.Create(ShowActionLogs, CanShowActionLogs).HandleExceptions();
        ShowAdditionalAppManagementCommand = commandFactory.Create(ShowAdditionalAppManagement, CanShowAdditionalAppManagement).HandleExceptions();
        ShowHelpCommand = commandFactory.Create(ShowHelp).HandleExceptions();
        ShowReleaseNotesCommand = commandFactory.Create(ShowReleaseNotes).HandleExceptions();
        ShowRoadmapCommand = commandFactory.Create(ShowRoadmap).HandleExceptions();
        MakeFeatureRequestCommand = commandFactory.Create(MakeFeatureRequest).HandleExceptions();
        ReportBugCommand = commandFactory.Create(ReportBug).HandleExceptions();
        ShowLogsCommand = commandFactory.Create(ShowLogs).HandleExceptions();
        ShowAboutCommand = commandFactory.Create(ShowAbout).HandleExceptions();
        CheckForUpdatesCommand = commandFactory.Create(CheckForUpdates).HandleExceptions();
        ConnectionStatusRecommendedActionCommand = commandFactory.Create(ConnectionStatusRecommendedAction).HandleExceptions();
        FocusSearchCommand = commandFactory.Create(FocusSearch);

        // Each handler replaces the state seeded above with the value carried by the message or,
        // for updates, with the value read from the updates service.
        _messenger.Register<ConnectionStatusChangedMessage>(this, OnConnectionStatusChanged);
        _messenger.Register<CredentialsChangedMessage>(this, OnCredentialsChanged);
        _messenger.Register<UpdatesServiceRefreshedMessage>(this, OnUpdatesServiceRefreshed);
    }

    #region ShowCurrentUserCommand

    public Command ShowCurrentUserCommand { get; }
    private async Task ShowCurrentUser()
    {
        // Passes this shell to the factory, so the current-user dialog is built with a reference
        // back to the main window view-model.
        var currentUserViewModel = _viewModelFactory.CreateCurrentUserViewModel(this);
        await _dialogService.ShowDialog(currentUserViewModel);
    }
    #endregion ShowCurrentUserCommand

    #region ChangePasswordCommand

    public Command ChangePasswordCommand { get; }
    private async Task ChangePassword()
    {
        var changeMyPasswordViewModel = _viewModelFactory.CreateChangeMyPasswordViewModel();
        await _dialogService.ShowDialog(changeMyPasswordViewModel);
    }
    #endregion ChangePasswordCommand

    #region LogoutCommand

    public Command LogoutCommand { get; }
    private async Task Logout()
    {
        // Delegates to the static helper on CurrentUserViewModel and hands over this shell, the
        // dialog service and the API client, so the whole logout sequence lives in that helper.
        await CurrentUserViewModel.TryLogout(this, _dialogService, _apiClient);
    }
    #endregion LogoutCommand

    #region ShowSettingsCommand

    public Command SettingsCommand { get; }
    private async Task ShowSettings()
    {
        var settingsViewModel = _viewModelFactory.CreateSettingsViewModel();
        await _dialogService.ShowDialog(settingsViewModel);
    }
    #endregion ShowSettingsCommand

    #region ShowEmployeeManagementCommand

    public Command ShowEmployeeManagementCommand { get; }
    private bool CanShowEmployeeManagement()
    {
        // A null user or null rights both fall through to false; the same pattern guards every
        // admin command below.
        return CurrentUser?.Rights?.EmployeeManagement ?? false;
    }
    private async Task ShowEmployeeManagement()
    {
        var employeeManagementViewModel = _viewModelFactory.CreateEmployeeManagementViewModel();
        await _dialogService.ShowDialog(employeeManagementViewModel);
    }
    #endregion ShowEmployeeManagementCommand

    #region ShowEmployeeGroupManagementCommand

    public Command ShowEmployeeGroupManagementCommand { get; set; }
    private bool CanShowEmployeeGroupManagement()
    {
        return CurrentUser?.Rights?.EmployeeGroupManagement ?? false;
    }
    private async Task ShowEmployeeGroupManagement()
    {
        var employeeGroupsManagementViewModel = _viewModelFactory.CreateEmployeeGroupsManagementViewModel();
        await _dialogService.ShowDialog(employeeGroupsManagementViewModel);
    }
    #endregion ShowEmployeeGroupManagementCommand

    #region ShowImportManagementCommand

    public Command ShowImportManagementCommand { get; }
    private bool CanShowImportManagement()
    {
        return CurrentUser?.Rights?.Imports ?? false;
    }
    private async Task ShowImportManagement()
    {
        var importManagementViewModel = _viewModelFactory.CreateImportManagementViewModel();
        await _dialogService.ShowDialog(importManagementViewModel);
    }
    #endregion ShowImportManagementCommand

    #region ShowExportManagementCommand

    public Command ShowExportManagementCommand { get; }
    private bool CanShowExportManagement()
    {
        return CurrentUser?.Rights?.Exports ?? false;
    }
    private async Task ShowExportManagement()
    {
        var exportManagementViewModel = _viewModelFactory.CreateExportManagementViewModel();
        await _dialogService.ShowDialog(exportManagementViewModel);
    }
    #endregion ShowExportManagementCommand

    #region ShowCredentialSourceManagementCommand

    public Command ShowCredentialSourceManagementCommand { get; }
    private bool CanShowCredentialSourceManagement()
    {
        return CurrentUser?.Rights?.CredentialSources ?? false;
    }
    private async Task ShowCredentialSourceManagement()
    {
        var credentialSourceManagementViewModel = _viewModelFactory.CreateCredentialSourceManagementViewModel();
        await _dialogService.ShowDialog(credentialSourceManagementViewModel);
    }
    #endregion ShowCredentialSourceManagementCommand

    #region ShowActionLogsCommand

    public Command ShowActionLogsCommand { get; }
    private bool CanShowActionLogs()
    {
        return CurrentUser?.Rights?.ActionLogs ?? false;
    }
    private async Task ShowActionLogs()
    {
        var actionLogsViewModel = _viewModelFactory.CreateActionLogsViewModel();
        await _dialogService.ShowDialog(actionLogsViewModel);
    }
    #endregion ShowActionLogsCommand

    #region ShowAdditionalAppManagementCommand

    public Command ShowAdditionalAppManagementCommand { get; }
    private bool CanShowAdditionalAppManagement()
    {
        return CurrentUser?.Rights?.AdditionalAppManagement ?? false;
    }
    private async Task ShowAdditionalAppManagement()
    {
        var additionalAppManagementViewModel = _viewModelFactory.CreateAdditionalAppManagementViewModel();
        await _dialogService.ShowDialog(additionalAppManagementViewModel);
    }
    #endregion ShowAdditionalAppManagementCommand

    #region ShowHelpCommand

    public Command ShowHelpCommand { get; }
    private async Task ShowHelp()
    {
        // Help, release notes, roadmap, feature request and bug report are all delegated to the
        // tools service and keep no local state.
        await _toolsService.ShowHelp();
    }
    #endregion ShowHelpCommand

    #region ShowReleaseNotesCommand

    public Command ShowReleaseNotesCommand { get; }
    private async Task ShowReleaseNotes()
    {
        await _toolsService.ShowReleaseNotes();
    }
    #endregion ShowReleaseNotesCommand

    #region ShowRoadmapCommand

    public Command ShowRoadmapCommand { get; }
    private async Task ShowRoadmap()
    {
        await _toolsService.ShowRoadmap();
    }
    #endregion ShowRoadmapCommand

    #region MakeFeatureRequestCommand

    public Command MakeFeatureRequestCommand { get; }
    private async Task MakeFeatureRequest()
    {
        await _toolsService.MakeFeatureRequest();
    }
    #endregion MakeFeatureRequestCommand

    #region ReportBugCommand

    public Command ReportBugCommand { get; }
    private async Task ReportBug()
    {
        await _toolsService.ReportBug();
    }
    #endregion ReportBugCommand

    #region ShowLogsCommand

    public Command ShowLogsCommand { get; }
    private async Task ShowLogs()
    {
        var logsViewModel = _viewModelFactory.CreateLogsViewModel();
        await _dialogService.ShowDialog(logsViewModel);
    }
    #endregion ShowLogsCommand

    #region ShowAboutCommand

    public Command ShowAboutCommand { get; }
    private async Task ShowAbout()
    {
        var aboutViewModel = _viewModelFactory.CreateAboutViewModel();
        await _dialogService.ShowDialog(aboutViewModel);
    }
    #endregion ShowAboutCommand

    #region CheckForUpdatesCommand

    public Command CheckForUpdatesCommand { get; }
    private async Task CheckForUpdates()
    {
        // Does not set UpdateIsAvailable itself; that flag is set only in
        // OnUpdatesServiceRefreshed, when the service's refresh message arrives.
        await _updatesService.CheckForUpdates();
    }
    #endregion CheckForUpdatesCommand

    #region ConnectionStatusRecommendedActionCommand

    public Command ConnectionStatusRecommendedActionCommand { get; }
    private async Task ConnectionStatusRecommendedAction()
    {
        // Only LogInAgain triggers work, and any other recommended action leaves the command doing
        // nothing. Logout runs to completion before the current-user dialog opens, so the dialog
        // starts from the logged-out state.
        if (ConnectionStatus.RecommendedAction == RecommendedAction.LogInAgain)
        {
            await Logout();
            await ShowCurrentUser();
        }
    }
    #endregion ConnectionStatusRecommendedActionCommand

    #region FocusSearchCommand

    public Command FocusSearchCommand { get; }
    private void FocusSearch()
    {
        // Hands focus to the search child screen created in the constructor.
        SearchViewModel.Focus();
    }
    #endregion FocusSearchCommand

    protected override async Task OnInitializeAsync()
    {
        // A missing stored value counts as false, and going through the setters means a stored
        // true is written back once, since it differs from the initial false.
        IsRibbonHidden = _userExperienceService.Options.IsRibbonHidden.GetValueOrDefault();
        IsRibbonSimplified = _userExperienceService.Options.IsRibbonSimplified.GetValueOrDefault();

        // Loads the server about info once the shell initialises; later reloads happen on
        // connection status changes.
        await RefreshAbout();
    }

    private void OnConnectionStatusChanged(ConnectionStatusChangedMessage message)
    {
        // Stores the status from the message, then reloads About. RefreshAbout checks the API
        // client's own status, not the one carried by the message, to decide whether to fetch.
        ConnectionStatus = message.ConnectionStatus;
        RefreshAbout();
    }

    private void OnCredentialsChanged(CredentialsChangedMessage message)
    {
        // Replacing the user changes what the Can* predicates return for the admin commands.
        CurrentUser = message.CurrentUser;
    }

    private void OnUpdatesServiceRefreshed(UpdatesServiceRefreshedMessage message)
    {
        // True if either the client or the server update info reports an available update, or if
        // the stable release is newer; a null info object counts as false through the == true
        // comparison. For example, null client info, server UpdateAvailable false and
        // IsStableVersionNewer true give true.
        UpdateIsAvailable = _updatesService.ClientUpdateInfo?.UpdateAvailable == true ||
                            _updatesService.ServerUpdateInfo?.UpdateAvailable == true ||
                            _updatesService.IsStableVersionNewer;
    }

    private async Task RefreshAbout()
    {
        try
        {
            // Skips the server call entirely when disconnected and sets About to null.
            About = _apiClient.ConnectionStatus.IsConnected ?
                await _apiClient.GetAboutInfo() : null;
        }
        catch
        {
            // Any exception from the fetch clears About instead of propagating, so callers,
            // including the initialisation path, never see a failure from here.
            About = null;
        }
    }
}
