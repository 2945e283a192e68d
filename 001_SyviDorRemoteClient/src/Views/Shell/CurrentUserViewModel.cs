/*
 * Holds the sign-in form for the current user and drives sign-in and sign-out through IApiClient.
 * Refresh copies the client's base URL and current user into bindable properties. It runs on
 * construction and after each successful connect or logout. Whenever a change of ApiBaseUrl is
 * reported, the auth options for that server are reloaded, and the single sign-on flag they set is
 * one of the inputs to whether Connect may run. Connect uses the external login when both e-mail
 * and password are blank and checks the entered credentials otherwise, while Logout is refused as
 * long as any screen under the shell says it cannot log out.
 */
using System.Windows;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Options;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.Shell;

public class CurrentUserViewModel : Screen
{
    public record Args(ShellViewModel Shell);

    private readonly IApiClient _apiClient;
    private readonly CommandFactory _commandFactory;
    private readonly IDialogService _dialogService;
    private readonly Args _args;

    public CurrentUserViewModel(IApiClient apiClient, CommandFactory commandFactory, IDialogService dialogService, Args args)
    {
        _apiClient = apiClient;
        _commandFactory = commandFactory;
        _dialogService = dialogService;
        _args = args;
        DisplayName = Texts.CurrentUserView_Title;
         
        LoadAuthCommand = commandFactory.Create(LoadAuth, CanLoadAuth).HandleExceptions();
        ConnectCommand = commandFactory.Create(Connect, CanConnect).HandleExceptions();
        LogoutCommand = commandFactory.Create(Logout, CanLogout).HandleExceptions();

        // The handler is attached before Refresh runs, so the URL set there can also start a load
        // of the auth options.
        PropertyChanged += async (s, e) =>
        {
            if (e.PropertyName == nameof(ApiBaseUrl))
            {
                await LoadAuthCommand.QueueExecuteAsync();
            }
        };

        Refresh();
    }

    public CurrentUser? CurrentUser
    {
        get => GetValue<CurrentUser?>();
        set => SetValue(value);
    }

    public string ApiBaseUrl
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public string EmailAddress
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public string Password
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public bool ForceShowEmailAddressAndPassword
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool? SingleSignOnConfigured
    {
        get => GetValue<bool?>();
        set => SetValue(value);
    }

    public bool EnforceSingleSignOn
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public Command LoadAuthCommand { get; }

    /// <summary>
    /// Auth options are only loaded while nobody is signed in.
    /// </summary>
    private bool CanLoadAuth()
    {
        return CurrentUser == null;
    }

    private async Task LoadAuth()
    {
        // A null URL is sent as an empty string. When no about info comes back,
        // SingleSignOnConfigured becomes null and EnforceSingleSignOn false.
        AboutInfo? aboutInfo = await _apiClient.TryGetAboutInfo(ApiBaseUrl ?? string.Empty);
        SingleSignOnConfigured = aboutInfo?.Auth?.SingleSignOnConfigured;
        EnforceSingleSignOn = aboutInfo?.Auth?.EnforceSingleSignOn ?? false;
    }

    public Command ConnectCommand { get; }

    /// <summary>
    /// Example: with single sign-on configured and both fields blank, Connect is allowed; without
    /// it, both e-mail and password must be non-blank. Connect is also blocked while
    /// LoadAuthCommand is running, so the decision rests on finished auth options.
    /// </summary>
    private bool CanConnect()
    {
        bool notLoggedIn = CurrentUser == null;
        bool hasBaseUrl = !string.IsNullOrWhiteSpace(ApiBaseUrl);
        bool canCommit = LoadAuthCommand.IsNotExecuting;
        bool ssoConfigured = SingleSignOnConfigured is true;
        bool emailAndPasswordConfigured = !string.IsNullOrWhiteSpace(EmailAddress) && !string.IsNullOrWhiteSpace(Password);
        return notLoggedIn && hasBaseUrl && canCommit && (ssoConfigured || emailAndPasswordConfigured);
    }

    private async Task Connect()
    {
        ConnectionStatus connectionStatus;
        CurrentUser? currentUser;
        // Only when both fields are blank is the external login chosen. A single filled field
        // sends the credential check.
        if (string.IsNullOrWhiteSpace(EmailAddress) && string.IsNullOrWhiteSpace(Password))
        {
            (connectionStatus, currentUser) = await _apiClient.CheckConnectionWithExternalLogin(ApiBaseUrl ?? string.Empty);
        }
        else
        {
            (connectionStatus, currentUser) = await _apiClient.CheckConnectionAndCredentials(ApiBaseUrl ?? string.Empty, EmailAddress, Password);
        }

        if (currentUser != null)
        {
            // After the update, success is judged by the client's own ConnectionStatus rather than
            // the returned one. If the client is still not connected, its status message is the
            // one shown below.
            await _apiClient.UpdateCredentials(ApiBaseUrl ?? string.Empty, connectionStatus, currentUser);

            if (_apiClient.ConnectionStatus.IsConnected)
            {
                // Refresh copies the signed-in user in and clears the entered e-mail and password.
                Refresh();
                // success!
                return;
            }

            connectionStatus = _apiClient.ConnectionStatus;
        }

        // A blank message shows no dialog, so a failed attempt without a message ends silently.
        if (!string.IsNullOrWhiteSpace(connectionStatus.Message))
        {
            await _dialogService.ShowMessageBox(Texts.CurrentUserView_Error, connectionStatus.Message, icon: MessageBoxImage.Error);
        }
    }

    public Command LogoutCommand { get; }

    private bool CanLogout()
    {
        return CurrentUser != null;
    }

    private async Task Logout()
    {
        // When a screen blocks the logout, the form keeps its current values.
        if (!await TryLogout(_args.Shell, _dialogService, _apiClient))
        {
            return;
        }

        Refresh();
    }

    private void Refresh()
    {
        // A null BaseUrl becomes an empty string. Refresh also clears the typed credentials and
        // resets ForceShowEmailAddressAndPassword.
        ApiBaseUrl = _apiClient.BaseUrl ?? string.Empty;
        CurrentUser = _apiClient.CurrentUser;
        EmailAddress = string.Empty;
        Password = string.Empty;
        ForceShowEmailAddressAndPassword = false;
    }

    /// <summary>
    /// Static and working only on its arguments, so it can run without an instance of this view
    /// model.
    /// </summary>
    public static async Task<bool> TryLogout(ShellViewModel shell, IDialogService dialogService, IApiClient apiClient)
    {
        // Collects every child of the shell that implements IPreventLogout and returns false from
        // CanLogout. Their display names are listed one per line in the error message.
        List<Screen> activeScreensThatPreventLogout = shell.AllChildren().Where(f => f is IPreventLogout preventLogout && !preventLogout.CanLogout()).ToList();
        if (activeScreensThatPreventLogout.Count > 0)
        {
            await dialogService.ShowMessageBox(Texts.CurrentUserView_LogoutNotPossible_Title, Texts.CurrentUserView_LogoutNotPossible_Message.Format(string.Join(Environment.NewLine, activeScreensThatPreventLogout.Select(f => f.DisplayName))), icon: MessageBoxImage.Error);
            return false;
        }

        // Logging out keeps the base URL but clears the user. It does this by passing a
        // not-connected status carrying the logged-out text, together with a null user.
        await apiClient.UpdateCredentials(apiClient.BaseUrl ?? string.Empty, new ConnectionStatus(false, Texts.CurrentUserView_LoggedOut), null);
        return true;
    }
}
