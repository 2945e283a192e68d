/*
 * Serves as the host lifetime of a tray-resident app: the tray icon is created when the host waits
 * for start and disposed on stop. Until an AppStartupFinishedMessage arrives, the icon has the
 * reduced context menu and double-clicking does nothing. The message installs the full menu and
 * builds the command that opens or focuses the main window. The about and main window actions
 * bring an open window of the same view model type to the front instead of creating a second one.
 */
using Hardcodet.Wpf.TaskbarNotification;
using System.Windows;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Options;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Messengers;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Views.Shell;

namespace SyviDor.Remote.Client.Common;

public partial class TrayIconLifetime : IHostLifetime, IDisposable {
    private readonly IOptions<ApplicationOptions> _applicationOptions;
    private readonly CommandFactory _commandFactory;
    private readonly App _app;
    private readonly IDialogService _dialogService;
    private readonly IViewModelFactory _viewModelFactory;
    private readonly IMessenger _messenger;

    private Command? _trayDoubleClickCommand;
    private TaskbarIcon? _icon;

    public TrayIconLifetime(IOptions<ApplicationOptions> applicationOptions, CommandFactory commandFactory, App app, IDialogService dialogService, IViewModelFactory viewModelFactory, IMessenger messenger) {
        _applicationOptions = applicationOptions;
        _commandFactory = commandFactory;
        _app = app;
        _dialogService = dialogService;
        _viewModelFactory = viewModelFactory;
        _messenger = messenger;

        _messenger.Register<AppStartupFinishedMessage>(this, OnAppStartupFinished);
    }

    public Task WaitForStartAsync(CancellationToken cancellationToken) {
        // Created when the host starts instead of in the constructor, with the reduced menu,
        // because startup has not finished yet.
        _icon = new TaskbarIcon {
            ToolTipText = _applicationOptions.Value.ApplicationName,
            ContextMenu = CreateContextMenu(withMoreActions: false),
            IconSource = ResourcesHelper.GetImage(Resource.AppIcon),
        };
        _icon.TrayMouseDoubleClick += IconOnTrayMouseDoubleClick;

        return Task.CompletedTask;
    }

    public Task StopAsync(CancellationToken cancellationToken) {
        Dispose();
        return Task.CompletedTask;
    }

    /// <summary>
    /// _icon is nulled after the handler is removed, so a second call does nothing, for example
    /// StopAsync followed by disposal through the container.
    /// </summary>
    public void Dispose() {
        if (_icon is not null) {
            _icon.TrayMouseDoubleClick -= IconOnTrayMouseDoubleClick;
            _icon.Dispose();
            _icon = null;
        }
    }

    private void IconOnTrayMouseDoubleClick(object sender, RoutedEventArgs e) {
        // Null until startup has finished, so double-clicks before then are ignored.
        _trayDoubleClickCommand?.Execute();
    }

    private void OnAppStartupFinished(AppStartupFinishedMessage obj) {
        if (_icon is not null) {
            _icon.ContextMenu = CreateContextMenu(withMoreActions: true);
        }

        _trayDoubleClickCommand = _commandFactory
            .Create(this.ShowMainWindow, null)
            .HandleExceptions();
    }

    private async Task ShowAbout() {
        // Returns early when an about window is already open and was brought to the front.
        if (await _dialogService.BringExistingWindowToFront<AboutViewModel>()) {
            return;
        }

        var aboutViewModel = _viewModelFactory.CreateAboutViewModel();
        await _dialogService.Show(aboutViewModel);
    }

    private async Task Shutdown() {
        await _app.SafeShutdown();
    }

    private async Task ShowMainWindow() {
        if (await _dialogService.BringExistingWindowToFront<ShellViewModel>()) {
            return;
        }

        var shellViewModel = _viewModelFactory.CreateShellViewModel();
        await _dialogService.Show(shellViewModel);
    }
}
