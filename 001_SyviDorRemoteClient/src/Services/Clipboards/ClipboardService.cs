/*
 * Reads and writes clipboard text on the UI dispatcher. Each failed attempt is retried after a
 * delay until a fixed attempt count runs out, then the error is reported as a localized
 * ErrorMessageException.
 */
namespace SyviDor.Remote.Client.Services.Clipboards;

using SyviDor.Remote.Client.Resources.Localization;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

/// <summary>
/// Implementation of clipboard service using WPF clipboard API
/// Handles clipboard access with retry logic due to Windows threading limitations
/// </summary>
public class ClipboardService : IClipboardService
{
    private readonly Dispatcher dispatcher;
    /// <summary>
    /// 150 attempts with 100 ms between them means a call gives up after 149 waits, roughly 15
    /// seconds plus the attempts themselves.
    /// </summary>
    private const int MaxRetries = 150;
    private const int RetryDelayMilliseconds = 100;

    public ClipboardService(Dispatcher dispatcher)
    {
        this.dispatcher = dispatcher;
    }

    public async Task<string> GetText()
    {
        // Written inside the dispatched lambda and read only after both awaits have completed.
        var result = string.Empty;
        // InvokeAsync yields the lambda's Task, so the outer await waits for dispatch and the
        // inner one for the retries. The delays resume on the dispatcher, so the clipboard is
        // always touched from its thread.
        await await dispatcher.InvokeAsync(async () =>
        {
            var attempt = 1;
            while (attempt <= MaxRetries)
            {
                // The exception filter retries every attempt but the last; on the last one the
                // next catch wraps the error with the failure as its cause.
                try
                {
                    result = Clipboard.GetText();
                    return;
                }
                catch (Exception) when (attempt < MaxRetries)
                {
                    // Retry after a short delay for clipboard access issues
                    await Task.Delay(RetryDelayMilliseconds);
                }
                catch (Exception ex)
                {
                    throw new ErrorMessageException(Texts.ClipboardService_GetText_Error, ex);
                }

                attempt++;
            }

            throw new ErrorMessageException(Texts.ClipboardService_GetText_Error, null);
        });

        return result;
    }

    public async Task SetText(string text)
    {
        // Same two-level await and retry scheme as GetText, with no result to hand back.
        await await dispatcher.InvokeAsync(async () =>
        {
            var attempt = 1;
            while (attempt <= MaxRetries)
            {
                try
                {
                    // A null argument is written as empty text.
                    Clipboard.SetText(text ?? string.Empty);
                    return;
                }
                catch (Exception) when (attempt < MaxRetries)
                {
                    // Retry after a short delay for clipboard access issues
                    await Task.Delay(RetryDelayMilliseconds);
                }
                catch (Exception ex)
                {
                    throw new ErrorMessageException(Texts.ClipboardService_SetText_Error, ex);
                }

                attempt++;
            }

            throw new ErrorMessageException(Texts.ClipboardService_SetText_Error, null);
        });
    }
}
