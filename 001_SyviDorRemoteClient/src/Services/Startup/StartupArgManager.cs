/*
 * Makes the application single-instance and routes "connect <id>" arguments to the running shell
 * window. Main calls TryStartAsPrimaryInstance first: the first process continues, while a later
 * process hands its arguments to the first one and exits with 0. The first process receives them
 * in OnNewInstance, switches to the UI dispatcher, brings the shell forward and then starts a
 * connection to the named vault item in the shell's vault panels.
 */
using System.Linq;
using System.Windows.Threading;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.ExceptionHandlers;
using SyviDor.Remote.Client.Services.Tools;
using SyviDor.Remote.Client.Views.Shell;

namespace SyviDor.Remote.Client.Services.Startup;

public class StartupArgManager : IStartupArgManager
{
    private IDialogService _dialogService;
    private IToolsService _toolsService;
    private IExceptionHandler _exceptionHandler;
    private Dispatcher _dispatcher;

    /// <summary>
    /// Every started process uses this shared name to find the primary instance; processes using
    /// different values would not see each other.
    /// </summary>
    private const string ApplicationGuid = "dfae4e70-179f-4726-aa98-00a832315f5a";

    public StartupArgManager(IDialogService dialogService, IToolsService toolsService, IExceptionHandler exceptionHandler, Dispatcher dispatcher)
    {
        _dialogService = dialogService;
        _toolsService = toolsService;
        _exceptionHandler = exceptionHandler;
        _dispatcher = dispatcher;
    }

    /// <summary>
    ///     Call this method with the command line parameters in your Main method.
    ///     Attempt to start our application as primary instance.
    /// </summary>
    /// <param name="args"></param>
    /// <returns>
    ///     Null when we are the primary instance, which can continue.
    ///     Exit code when we are not the primary instance or an error occurred.
    /// </returns>
    public int? TryStartAsPrimaryInstance(string[] args)
    {
        try
        {
            SingleInstanceHelper.ApplicationActivator.UniqueName = ApplicationGuid;
            // LaunchOrReturn is true in the first process, which is mapped to null so startup
            // continues; later processes get 0. Received arguments lose their first element, so an
            // array of [first, "connect", "42"] is handled as ["connect", "42"].
            return SingleInstanceHelper.ApplicationActivator.LaunchOrReturn(a => OnNewInstance(a.Skip(1).ToArray()))
                ? null : 0;
        }
        catch (Exception e)
        {
            _exceptionHandler.Handle(e);
            // Any failure while setting up the single-instance check is reported and turns into
            // exit code 1.
            return 1;
        }
    }

    /// <summary>
    /// Acts only on exactly two arguments whose first one is "connect": ["connect", "42"] starts
    /// vault item 42, while ["connect"] or ["connect", "42", "x"] are ignored. Connection failures
    /// go to the exception handler instead of propagating.
    /// </summary>
    public async Task HandleStartupArgs(string[] args)
    {
        // Connect to vault item by id 
        if (args is { Length: 2 } && args[0] == "connect")
        {
            var vaultItemId = args[1];
            try
            {
                await StartVaultItemConnection(vaultItemId);
            }
            catch (Exception e)
            {
                await _exceptionHandler.Handle(e);
            }
        }
    }

    private void OnNewInstance(string[] args)
    {
        // The callback can arrive off the UI thread, so the work is queued on the dispatcher;
        // BeginInvoke returns without waiting, and the shell is raised before the connection
        // starts.
        _dispatcher.BeginInvoke(async () =>
        {
            await ShowShell();
            await HandleStartupArgs(args);
        });
    }

    private async Task StartVaultItemConnection(string vaultItemId)
    {
        var existingDialog = _dialogService.GetExistingWindow<ShellViewModel>();
        // Without an open shell window the request is ignored without any message.
        if (existingDialog is not null)
        {
            await _dialogService.BringExistingWindowToFront<ShellViewModel>();
            await _toolsService.StartVaultItemConnection(existingDialog.Value.ViewModel.VaultsViewModel.Panels,
                vaultItemId);
        }
    }

    /// <summary>
    ///     Show the existing shell, if the window is already created.
    /// </summary>
    private async Task ShowShell()
    {
        if (_dialogService.GetExistingWindow<ShellViewModel>() is not null)
        {
            await _dialogService.BringExistingWindowToFront<ShellViewModel>();
        }
    }
}
