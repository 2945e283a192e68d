/*
 * Central place where command failures end up. Each exception is classified by the types that
 * GetException finds in it, and is then shown as a dialog, logged with telemetry and an error
 * dialog, or ignored. Handle wraps this work so that a failure during handling is only logged
 * along with the original exception and never reaches the caller.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Kiota.Abstractions;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Telemetry;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Services.ExceptionHandlers;
public class ExceptionHandler : IExceptionHandler
{
    private readonly ILogger<ExceptionHandler> _logger;
    private readonly IDialogService _dialogService;
    private readonly ITelemetryService _telemetryService;

    public ExceptionHandler(
        ILogger<ExceptionHandler> logger,
        IDialogService dialogService,
        ITelemetryService telemetryService)
    {
        _logger = logger;
        _dialogService = dialogService;
        _telemetryService = telemetryService;
    }

    public async Task Handle(Exception exception)
    {
        try
        {
            await HandleInternal(exception);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "An error occurred while handling the exception. {Exception}", exception);
        }
    }

    private async Task HandleInternal(Exception exception)
    {
        if (exception.GetException<NotImplementedException>() is not null)
        {
            await _dialogService.ShowNotImplemented();
        }  
        else if (exception.GetException<OperationCanceledException>() is null
                 && exception.GetException<NotConnectedException>() is null
                 && exception.GetException<ApiException>() is not { ResponseStatusCode: 426 })
        {
            // Reached only when no cancellation, no NotConnectedException and no ApiException with
            // status 426 was found; the 426 pattern also passes when there is no ApiException at
            // all. A 403 shows the no-rights dialog without logging or telemetry, and timeouts are
            // dropped silently.
            if (exception.GetException<ApiException>() is { ResponseStatusCode: 403 })
            {
                await _dialogService.ShowNoRights(exception.GetFullMessage());
            }
            else if (exception.GetException<TimeoutException>() is null)
            {
                _logger.LogError(exception, "An error occurred while executing a command.");
                await _telemetryService.TrackException(exception);
                await _dialogService.ShowError(exception);
            }

        }
    }
}
