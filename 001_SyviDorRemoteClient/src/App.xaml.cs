/*
 * Boots the WPF client and owns the generic host that supplies every service it uses. The
 * constructor sets theming and licensing and maps exception types to display messages. It then
 * builds the host and applies the configured culture before any window exists. On startup a
 * single-instance check runs first; then the host starts and a splash screen covers theme loading,
 * the server and update loops, and shell creation. A startup message, a telemetry event and
 * argument handling follow. Dispatcher and unobserved-task exceptions share one handler, and the
 * host is stopped and disposed on exit.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Threading;
using DevExpress.Xpf.Core;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using NLog.Extensions.Logging;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Options;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Clipboards;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.DesktopShortcuts;
using SyviDor.Remote.Client.Services.ExceptionHandlers;
using SyviDor.Remote.Client.Services.FileBrowser;
using SyviDor.Remote.Client.Services.Imports;
using SyviDor.Remote.Client.Services.Inputs;
using SyviDor.Remote.Client.Services.Messengers;
using SyviDor.Remote.Client.Services.Options;
using SyviDor.Remote.Client.Services.OpenSourceSoftware;
using SyviDor.Remote.Client.Services.SplashScreen;
using SyviDor.Remote.Client.Services.Startup;
using SyviDor.Remote.Client.Services.Telemetry;
using SyviDor.Remote.Client.Services.Themes;
using SyviDor.Remote.Client.Services.Tools;
using SyviDor.Remote.Client.Services.UserExperience;
using SyviDor.Remote.Client.Services.Updates;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Services.WebView;
using SyviDor.Remote.Client.Views.Shell;
using SyviDor.Remote.Client.Views.Vaults.Panels;
using SyviDor.Remote.Shared.Extensions;
using SyviDor.Remote.Shared.Helpers;
using Rebex;
using ThisAssembly = SyviDor.Remote.Client.ThisAssembly;

namespace SyviDor.Remote.Client;

public partial class App
{
    /// <summary>
    /// Built once in the constructor; it stays null while Build is running, which the appsettings
    /// load-error handler allows for.
    /// </summary>
    public IHost Host { get; }

    public IServiceProvider Services => Host.Services;

    /// <summary>
    /// The steps run in a fixed order: static library settings first, then the host, whose options
    /// decide the culture, and the culture last, before any element is created.
    /// </summary>
    public App()
    {
        CompatibilitySettings.UseLightweightThemes = true;
        ThemedWindow.UseNativeWindow = true;
        // The Rebex license key is set here so that it is in place before the host or any service
        // exists.
        Licensing.Key = SecretEncrypter.Decrypt("ENCRYPTED_REBEX_LICENSE_KEY_PLACEHOLDER");
        // Exceptions from tasks nobody awaited go to the same handler as UI-thread exceptions (see
        // TaskScheduler_OnUnobservedTaskException).
        TaskScheduler.UnobservedTaskException += TaskScheduler_OnUnobservedTaskException;

        // Each registration turns one exception type into a user-facing message; the ApiException
        // text embeds the HTTP status code.
        ExceptionExtensions.AddExceptionMessageHandler<ProblemDetails>(f => f.Detail);
        ExceptionExtensions.AddExceptionMessageHandler<Microsoft.Kiota.Abstractions.ApiException>(f => Texts.ApiException_Message.Format(f.ResponseStatusCode));
        ExceptionExtensions.AddExceptionMessageHandler<ArgumentException>(f =>
        {
            // Only ArgumentExceptions that RdpHelper classifies as invalid RDP parameters get the
            // range text; every other ArgumentException yields null from this handler.
            if (!RdpHelper.IsInvalidParameterException(f))
                return null;

            return Texts.ArgumentException_RDPInvalidRange.Format(f.Message);
        });

        Host = CreateHostBuilder(this).Build();

        // CurrentValue is read once here, so a later change to the culture in appsettings does not
        // affect the running process.
        var cultureInfo = Services.GetRequiredService<Microsoft.Extensions.Options.IOptionsMonitor<ApplicationOptions>>().CurrentValue.GetResolvedCulture();
        // The default-thread values cover threads created later, and the current values cover this
        // UI thread, which already exists.
        CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;
        CultureInfo.DefaultThreadCurrentCulture = cultureInfo;
        CultureInfo.CurrentUICulture = cultureInfo;
        CultureInfo.CurrentCulture = cultureInfo;

        // WPF bindings format values with the element's Language, which defaults to en-US and not
        // CurrentCulture; overriding the metadata makes dates and numbers follow the chosen
        // culture.
        FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentUICulture.IetfLanguageTag)));
    }

    private async void App_OnStartup(object sender, StartupEventArgs e)
    {
        var startupArgManager = Services.GetRequiredService<IStartupArgManager>();
        // A non-null exit code means this process must not continue as the primary instance, so it
        // shuts down before the host is even started.
        var exitCode = startupArgManager.TryStartAsPrimaryInstance(e.Args);

        if (exitCode is not null)
        {
            Shutdown(exitCode.Value);
            return;
        }

        // The host must be started before the services resolved below are used.
        await Host.StartAsync();

        var logger = Host.Services.GetRequiredService<ILogger<App>>();
        var env = Services.GetRequiredService<IHostEnvironment>();
        logger.LogInformation("Application started! Environment: {Environment}", env.EnvironmentName);

        var splashScreenService = Services.GetRequiredService<ISplashScreenService>();
        var viewModelFactory = Services.GetRequiredService<IViewModelFactory>();
        var dialogService = Services.GetRequiredService<IDialogService>();
        var apiClient = Services.GetRequiredService<IApiClient>();
        var updatesClient = Services.GetRequiredService<IUpdatesService>();
        var themeManager = Services.GetRequiredService<IThemeManager>();
        var messenger = Services.GetRequiredService<IMessenger>();
        var activeConnectionsHubClient = Services.GetRequiredService<IActiveConnectionsHubClient>();
        var telemetryService = Services.GetRequiredService<ITelemetryService>();
        using (var splashScreen = splashScreenService.Show())
        {
            splashScreen.Status = Texts.SplashScreen_LoadingTheme;
            // The theme is applied before any view is created so the shell opens with the right
            // theme.
            themeManager.ApplyThemeToApplication();

            splashScreen.Status = Texts.SplashScreen_ConnectingToServer;
            // These loops are awaited one after another, so all of them are started before the
            // shell view model is created.
            await apiClient.StartAutoReconnectLoop();
            await updatesClient.StartCheckForUpdatesLoop();
            await updatesClient.StartCheckForBackgroundInstallationLoop();
            await activeConnectionsHubClient.StartAutoReconnectLoop();

            splashScreen.Status = Texts.SplashScreen_CreatingUserInterface;
            var shellViewModel = viewModelFactory.CreateShellViewModel();
            await dialogService.Show(shellViewModel);
        }

        // Subscribers are told only after the splash screen is gone and the shell exists.
        messenger.Send(new AppStartupFinishedMessage());

        await telemetryService.TrackEvent("App.Started", null);

        // Startup arguments are handled last, when the UI and the server connection loops are
        // already running.
        await startupArgManager.HandleStartupArgs(e.Args);
    }

    /// <summary>
    /// Screens get a chance to veto closing through TryCloseMe; plain windows are closed outright.
    /// </summary>
    public async Task SafeShutdown()
    {
        foreach (var window in Windows.OfType<Window>())
        {
            var screen = window.Content is FrameworkElement { DataContext: Screen dataContext } ? dataContext : null;
            if (screen is not null)
            {
                await screen.TryCloseMe();
            }
            else
            {
                window.Close();
            }
        }

        // If any screen declined to close, a window remains and the application keeps running.
        if (Windows.Count == 0)
        {
            Shutdown();
        }
    }

    private void App_OnExit(object sender, ExitEventArgs e)
    {
        // Exit is a synchronous event, so it blocks until the hosted services have stopped and
        // then disposes the host.
        Host.StopAsync().GetAwaiter().GetResult();
        Host.Dispose();
    }

    private async void App_OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
    {
        // Marking the exception handled keeps the application alive after the error is reported.
        e.Handled = true;
        await HandleException(e.Exception);
    }

    private async void TaskScheduler_OnUnobservedTaskException(object? sender, UnobservedTaskExceptionEventArgs e)
    {
        // SetObserved stops the runtime from escalating the unobserved exception.
        e.SetObserved();
        await HandleException(e.Exception);
    }

    private async Task HandleException(Exception exception)
    {
        // The handler is resolved on each call rather than stored.
        var exceptionHandler = Services.GetRequiredService<IExceptionHandler>();
        await exceptionHandler.Handle(exception);
    }

    private static IHostBuilder CreateHostBuilder(App owner)
    {
        // Environment.GetCommandLineArgs puts the executable path first, so Skip(1) passes only
        // the real arguments to the host.
        return Microsoft.Extensions.Hosting.Host.CreateDefaultBuilder(Environment.GetCommandLineArgs().Skip(1).ToArray())
            .ConfigureAppConfiguration((context, config) =>
            {
                config
                    .AddJsonFile(OptionsService.GetAppSettingsPath(), optional: true, reloadOnChange: true)
                    .SetFileLoadExceptionHandler(exceptionContext =>
                    {
                        owner.Host?.Services.GetService<ILogger<App>>()?.LogError(exceptionContext.Exception, "Failed to load appsettings.json: {Message}", exceptionContext.Exception.Message);
                        exceptionContext.Ignore = true;
                    });
            })
            .ConfigureServices((context, services) =>
            {
                services.AddSingleton(owner);
                // Registered after CreateDefaultBuilder's own lifetime, so resolving IHostLifetime
                // returns TrayIconLifetime instead.
                services.AddSingleton<IHostLifetime, TrayIconLifetime>();
                // Captured while the constructor runs Build, so this is the UI thread's
                // dispatcher.
                services.AddSingleton(Dispatcher.CurrentDispatcher);

                services.AddOptions<ApplicationOptions>()
                    .BindConfiguration(ApplicationOptions.Section)
                    .PostConfigure(o =>
                    {
                        o.ApplicationName = "SyviDor Easy Connect";
                        o.ApplicationVersion = Version.Parse("25.4.272.0").ToString(3);
                        o.IsBeta = "25.4.272-beta".EndsWith("beta", StringComparison.OrdinalIgnoreCase);
                        o.CommitId = ThisAssemblyHelper.TryGetCommitId(typeof(ThisAssembly));
                        o.Copyright = "© 2025 SyviDor GmbH";
                    });

                services.AddOptions<ApiOptions>()
                    .BindConfiguration(ApiOptions.Section);

                services.AddOptions<UserExperienceOptions>()
                    .BindConfiguration(UserExperienceOptions.Section);

                services.AddOptions<RdpOptions>()
                    .BindConfiguration(RdpOptions.Section);

                services.AddOptions<TelemetryServiceOptions>()
                    .Configure(o =>
                    {
                        o.AppID = "TELEMETRY_APP_ID_PLACEHOLDER";
                    });
                // The post-configure step runs after the Configure call above, so it sees the
                // AppID already set.
                services.AddSingleton<IPostConfigureOptions<TelemetryServiceOptions>, ConfigureTelemetryServiceSyncFromApiClient>();

                services.AddSingleton<IStartupArgManager, StartupArgManager>();
                services.AddSingleton<ISplashScreenService, DevExpressSplashScreenService>();

                services.AddSingleton<IViewModelFactory, ViewModelFactory>();
                services.AddSingleton<IDialogService, DialogService>();

                services.AddSingleton<CommandFactory>();
                services.AddSingleton<ViewFactory>();

                services.AddSingleton<IVaultApiService, VaultApiService>();
                services.AddSingleton<IVaultFolderApiService, VaultFolderApiService>();
                services.AddSingleton<IVaultItemApiService, VaultItemApiService>();
                services.AddSingleton<IApiClient, ApiClient>();

                services.AddSingleton<IOptionsService, OptionsService>();
                services.AddSingleton<IExceptionHandler, ExceptionHandler>();
                services.AddSingleton<IMessenger, DevExpressMessenger>();

                services.AddSingleton<PhyVnc.VncClient>();

                services.AddSingleton<IImportManager, ImportManager>();
                // Both importers are registered under one interface: a request for the set of
                // importers yields both, while a single resolve yields the last one,
                // GenericImportService.
                services.AddTransient<IFileImportService, RdmImportService>();
                services.AddTransient<IFileImportService, GenericImportService>();
                services.AddSingleton<IImportApiService, ImportApiService>();
                services.AddSingleton<IEmployeeApiService, EmployeeApiService>();

                services.AddSingleton<IThemeManager, ThemeManager>();
                services.AddSingleton<ICredentialSourceApiService, CredentialSourceApiService>();
                
                services.AddSingleton<IOpenSourceSoftwareService, OpenSourceSoftwareService>();
                services.AddSingleton<IUpdatesService, UpdatesService>();

                services.AddSingleton<IInputSimulator, InputSimulator>();
                services.AddSingleton<IClipboardService, ClipboardService>();
                services.AddSingleton<IToolsService, ToolsService>();
                services.AddSingleton<IUserExperienceService, UserExperienceService>();

                services.AddSingleton<ISearchApiService, SearchApiService>();
                services.AddSingleton<IActiveConnectionsHubClient, ActiveConnectionsHubClient>();
                services.AddSingleton<IActionLogApiService, ActionLogApiService>();
                services.AddSingleton<IEmployeeGroupApiService, EmployeeGroupApiService>();
                services.AddSingleton<IEmployeeFavoriteApiService, EmployeeFavoriteApiService>();
                services.AddSingleton<IServerLogsApiService, ServerLogsApiService>();
                services.AddSingleton<IAdditionalAppApiService, AdditionalAppApiService>();
                services.AddSingleton<ITeamViewerService, TeamViewerService>();
                services.AddSingleton<ISupremoService, SupremoService>();
                services.AddSingleton<IAdditionalAppService, AdditionalAppService>();

                services.AddHttpClient();
                services.AddSingleton<ITelemetryService, TelemetryService>();
                services.AddSingleton<IFilesApiService, FilesApiService>();
                services.AddSingleton<IWebViewProfileService, WebViewProfileService>();
                services.AddSingleton<IFileBrowserServiceFactory, FileBrowserServiceFactory>();
                services.AddSingleton<ISessionLogApiService, SessionLogApiService>();
                services.AddSingleton<IDesktopShortcutService, DesktopShortcutService>();
                services.AddSingleton<IExportApiService, ExportApiService>();
            })
            .ConfigureLogging(l => l.AddNLog(new NLogProviderOptions { ReplaceLoggerFactory = true }));
    }
}
