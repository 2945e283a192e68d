/*
 * The one gateway to the server API. It owns the Kiota request adapter: every request carries the
 * User-Agent "<UserAgentProduct>/<version>" that the server's version check reads, and the signed-in
 * user's bearer token (only towards the configured server). A 401 refreshes the token once; when
 * that fails the status asks the user to log in again. Base URL and user are kept in the "Api"
 * section of appsettings.json. While not connected, Execute throws NotConnectedException and the
 * auto-reconnect loop checks the connection every ten seconds.
 */
using System.Net.Http;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Kiota.Abstractions;
using Microsoft.Kiota.Abstractions.Authentication;
using Microsoft.Kiota.Http.HttpClientLibrary;
using Microsoft.Kiota.Http.HttpClientLibrary.Middleware.Options;
using SyviDor.Remote.Client.Internal.Generated.Api;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Options;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Messengers;
using SyviDor.Remote.Client.Services.Options;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Services.ApiClients;

public class ApiClient : IApiClient, IAccessTokenProvider, IDisposable
{
    /// <summary>
    /// Product token of the User-Agent; the server's Application:ClientUserAgent must name it.
    /// </summary>
    public const string UserAgentProduct = "SyviDor.Remote.Client";

    private readonly IOptionsService _optionsService;
    private readonly IMessenger _messenger;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IDialogService _dialogService;
    private readonly ILogger<ApiClient> _logger;
    private readonly HttpClientRequestAdapter _adapter;
    private readonly SemaphoreSlim _refreshLock = new(1, 1);
    private readonly PeriodicTimer _reconnectTimer = new(TimeSpan.FromSeconds(10));

    public ApiClient(IOptions<ApiOptions> apiOptions, IOptions<ApplicationOptions> applicationOptions, IOptionsService optionsService, IMessenger messenger,
        IViewModelFactory viewModelFactory, IDialogService dialogService, ILogger<ApiClient> logger)
    {
        _optionsService = optionsService;
        _messenger = messenger;
        _viewModelFactory = viewModelFactory;
        _dialogService = dialogService;
        _logger = logger;
        var userAgent = new UserAgentHandlerOption { ProductName = UserAgentProduct, ProductVersion = applicationOptions.Value.ApplicationVersion };
        _adapter = new HttpClientRequestAdapter(new BaseBearerTokenAuthenticationProvider(this), httpClient: KiotaClientFactory.Create(optionsForHandlers: [userAgent]));
        BaseUrl = NormalizeBaseUrl(apiOptions.Value.BaseUrl);
        CurrentUser = apiOptions.Value.CurrentUser is { AccessToken: not null } user ? user : null;
        ConnectionStatus = new ConnectionStatus(false, CurrentUser is null ? Texts.ApiClient_NotLoggedIn : Texts.ApiClient_NotConnected);
    }

    public ConnectionStatus ConnectionStatus { get; private set; }

    public string? BaseUrl { get; private set; }

    public CurrentUser? CurrentUser { get; private set; }

    public async Task Execute(Func<ApiRequestBuilder, Task> action) => await Execute(async f => { await action(f); return true; });

    public async Task<T> Execute<T>(Func<ApiRequestBuilder, Task<T>> action)
    {
        if (!ConnectionStatus.IsConnected || BaseUrl is null || CurrentUser is null)
            throw new NotConnectedException(ConnectionStatus.Message);
        var api = Api(BaseUrl);
        var user = CurrentUser;
        try
        {
            return await action(api);
        }
        catch (ApiException e) when (e.ResponseStatusCode == 401)
        {
            if (!await TryRefresh(user))
                throw new NotConnectedException(ConnectionStatus.Message);
            return await action(api);
        }
        catch (Exception e) when (e is HttpRequestException or ApiException { ResponseStatusCode: 426 })
        {
            await SetStatus(ToConnectionStatus(e), CurrentUser);
            throw;
        }
    }

    public async Task<(ConnectionStatus connectionStatus, CurrentUser? currentUser)> CheckConnectionAndCredentials(string baseUrl, string email, string password)
    {
        try
        {
            var token = await Api(baseUrl).Auth.Login.PostAsync(new Login { Email = email, Password = password });
            return await GetCurrentUser(baseUrl, token);
        }
        catch (Exception e)
        {
            return (ToConnectionStatus(e, Texts.ApiClient_LoginError), null);
        }
    }

    /// <summary>
    /// Signs in through the server's identity provider in the embedded browser (OAuthView).
    /// </summary>
    public async Task<(ConnectionStatus connectionStatus, CurrentUser? currentUser)> CheckConnectionWithExternalLogin(string baseUrl)
    {
        try
        {
            if ((await TryGetAboutInfo(baseUrl))?.Auth?.SingleSignOnConfigured is not true)
                return (new ConnectionStatus(false, Texts.ApiClient_OidcNotAvailable), null);
            var api = Api(baseUrl);
            var start = await api.Auth.StartExternalLogin.PostAsync(new StartExternalLogin { ClientType = ClientType.Desktop }) ?? throw new ApiClientException();
            var oauth = _viewModelFactory.CreateOAuthViewModel(Texts.ApiClient_OidcTitle, start.AuthorizeUrl, start.RedirectUrl);
            if (await _dialogService.ShowDialog(oauth) is not true || oauth.RedirectedUrl is null)
                return (new ConnectionStatus(false, string.Empty), null);
            var token = await api.Auth.FinishExternalLogin.PostAsync(new FinishExternalLogin { AuthorizeUrl = start.AuthorizeUrl, RedirectedUrl = oauth.RedirectedUrl });
            return await GetCurrentUser(baseUrl, token);
        }
        catch (Exception e)
        {
            return (ToConnectionStatus(e, Texts.ApiClient_LoginError), null);
        }
    }

    public async Task UpdateCredentials(string baseUrl, ConnectionStatus connectionStatus, CurrentUser? currentUser)
    {
        BaseUrl = NormalizeBaseUrl(baseUrl);
        await SetStatus(connectionStatus, currentUser);
    }

    public async Task StartAutoReconnectLoop()
    {
        await Reconnect();
        if (CurrentUser is not null)
            _messenger.Send(new CredentialsChangedMessage(CurrentUser, null));
        _ = RunAutoReconnectLoop();

        async Task RunAutoReconnectLoop()
        {
            while (await _reconnectTimer.WaitForNextTickAsync())
            {
                if (!ConnectionStatus.IsConnected && ConnectionStatus.RecommendedAction is null)
                    await Reconnect();
            }
        }
    }

    public Task<AboutInfo?> GetAboutInfo() => Execute(f => f.About.GetAsync());

    public async Task<AboutInfo?> TryGetAboutInfo(string baseUrl)
    {
        try
        {
            return string.IsNullOrWhiteSpace(baseUrl) ? null : await Api(baseUrl).About.GetAsync();
        }
        catch (Exception e)
        {
            _logger.LogInformation(e, "Could not read the about info of {BaseUrl}", baseUrl);
            return null;
        }
    }

    /// <summary>
    /// Checks the stored user against the server (GET /api/employees/me), refreshing its token when
    /// it has expired.
    /// </summary>
    private async Task Reconnect()
    {
        if (BaseUrl is null || CurrentUser is not { } user)
            return;
        try
        {
            var employee = await Api(BaseUrl).Employees.Me.GetAsync(c => SetBearer(c, user.DecryptedAccessToken));
            await SetStatus(new ConnectionStatus(true, Texts.ApiClient_Connected), user with { Rights = employee?.Rights ?? user.Rights });
        }
        catch (ApiException e) when (e.ResponseStatusCode == 401)
        {
            if (await TryRefresh(user))
                await SetStatus(new ConnectionStatus(true, Texts.ApiClient_Connected), CurrentUser);
        }
        catch (Exception e)
        {
            await SetStatus(ToConnectionStatus(e), user);
        }
    }

    private async Task<bool> TryRefresh(CurrentUser failedUser)
    {
        await _refreshLock.WaitAsync();
        try
        {
            if (CurrentUser is not { } user || BaseUrl is null)
                return false;
            if (user.AccessToken != failedUser.AccessToken)
                return true;
            var token = await Api(BaseUrl).Auth.Refresh.PostAsync(new Refresh { RefreshToken = user.DecryptedRefreshToken });
            await SetStatus(ConnectionStatus, WithTokens(user, token));
            return true;
        }
        catch (Exception e)
        {
            _logger.LogWarning(e, "Refreshing the access token failed");
            var status = e is ApiException { ResponseStatusCode: 400 or 401 }
                ? new ConnectionStatus(false, Texts.ApiClient_LoginExpired, RecommendedAction.LogInAgain)
                : ToConnectionStatus(e);
            await SetStatus(status, CurrentUser);
            return false;
        }
        finally
        {
            _refreshLock.Release();
        }
    }

    private async Task<(ConnectionStatus, CurrentUser?)> GetCurrentUser(string baseUrl, AccessTokenResponse? token)
    {
        if (token?.AccessToken is null)
            throw new ApiClientException();
        var employee = await Api(baseUrl).Employees.Me.GetAsync(c => SetBearer(c, token.AccessToken)) ?? throw new ApiClientException();
        var user = new CurrentUser(employee.Id!, employee.Email ?? string.Empty, employee.FirstName ?? string.Empty, employee.LastName ?? string.Empty) { Rights = employee.Rights! };
        return (new ConnectionStatus(true, Texts.ApiClient_Connected), WithTokens(user, token));
    }

    private static CurrentUser WithTokens(CurrentUser user, AccessTokenResponse? token) =>
        token?.AccessToken is null ? throw new ApiClientException() : user with { DecryptedAccessToken = token.AccessToken, DecryptedRefreshToken = token.RefreshToken ?? string.Empty };

    private static void SetBearer(RequestConfiguration<DefaultQueryParameters> config, string accessToken) =>
        config.Headers.Add("Authorization", "Bearer " + accessToken);

    /// <summary>
    /// Stores status and user, saves them when the user changed and tells the other services.
    /// </summary>
    private async Task SetStatus(ConnectionStatus status, CurrentUser? user)
    {
        var (oldStatus, oldUser) = (ConnectionStatus, CurrentUser);
        (ConnectionStatus, CurrentUser) = (status, user);
        if (!ReferenceEquals(oldUser, user) || oldUser is null)
            await _optionsService.UpdateOptions(ApiOptions.Section, new ApiOptions { BaseUrl = BaseUrl, CurrentUser = user });
        if (oldUser?.Id != user?.Id)
            _messenger.Send(new CredentialsChangedMessage(user, oldUser));
        if (oldStatus != status)
            _messenger.Send(new ConnectionStatusChangedMessage(status, oldStatus));
    }

    private ConnectionStatus ToConnectionStatus(Exception e, string? apiErrorText = null) => e switch
    {
        ApiException { ResponseStatusCode: 426 } => new ConnectionStatus(false, e.GetFullMessage()),
        ApiException => new ConnectionStatus(false, (apiErrorText ?? Texts.ApiClient_ConnectionError).Format(e.GetFullMessage())),
        HttpRequestException or TaskCanceledException => new ConnectionStatus(false, Texts.ApiClient_NetworkError.Format(e.Message)),
        _ => new ConnectionStatus(false, Texts.ApiClient_UnexpectedError.Format(e.GetFullMessage())),
    };

    private ApiRequestBuilder Api(string baseUrl) => new(new Dictionary<string, object> { ["baseurl"] = NormalizeBaseUrl(baseUrl)! }, _adapter);

    private static string? NormalizeBaseUrl(string? baseUrl) => string.IsNullOrWhiteSpace(baseUrl) ? null : baseUrl.Trim().TrimEnd('/');

    AllowedHostsValidator IAccessTokenProvider.AllowedHostsValidator { get; } = new();

    /// <summary>
    /// The token goes only to the server the user signed in to.
    /// </summary>
    Task<string> IAccessTokenProvider.GetAuthorizationTokenAsync(Uri uri, Dictionary<string, object>? additionalAuthenticationContext, CancellationToken cancellationToken) =>
        Task.FromResult(CurrentUser is { } user && BaseUrl is not null && Uri.TryCreate(BaseUrl, UriKind.Absolute, out var baseUri) && baseUri.Authority == uri.Authority
            ? user.DecryptedAccessToken
            : string.Empty);

    public void Dispose()
    {
        _reconnectTimer.Dispose();
        _adapter.Dispose();
    }
}
