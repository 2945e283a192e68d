/*
 * Holds the progress state behind a download dialog. The download code pushes TransferProgressInfo
 * snapshots through UpdateProgress, then calls SetCompleted, and both run their updates on the
 * dispatcher thread. The download code watches CancellationToken to stop its work. Both commands
 * go through TryCloseMe. CanCloseAsync asks the user to confirm unless the transfer is already
 * cancelled or at 100 percent, and OnCloseAsync then cancels and disposes the token source.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.FileBrowser;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs.FileBrowserDialogs;

public class DownloadProgressViewModel : Common.Screen
{
    private readonly IDialogService _dialogService;
    private readonly Dispatcher _dispatcher;
    /// <summary>
    /// Shared by CancellationToken and OnCloseAsync. It is disposed on close, so the download code
    /// must read the token before the dialog closes.
    /// </summary>
    private readonly CancellationTokenSource _cancellationTokenSource = new();

    // Track time and bytes for speed calculation
    private DateTime _lastUpdateTime = DateTime.Now;
    /// <summary>
    /// Baseline for the next speed sample. Before the first sample it is zero bytes at construction
    /// time, so the first speed covers everything transferred since the dialog was created.
    /// </summary>
    private long _lastBytesTransferred = 0;
    private double _transferSpeed = 0;

    public DownloadProgressViewModel(CommandFactory commandFactory, IDialogService dialogService, Dispatcher dispatcher)
    {
        _dialogService = dialogService;
        _dispatcher = dispatcher;
        DisplayName = Texts.DownloadProgressView_Title;

        CancelCommand = commandFactory.Create(Cancel);
        CloseCommand = commandFactory.Create(Close);
    }

    #region Progress Properties

    public double ProgressPercentage
    {
        get => GetValue<double>();
        set => SetValue(value);
    }

    public string BytesTransferredText
    {
        get => GetValue<string>() ?? "0 B";
        set => SetValue(value);
    }

    public string TotalBytesText
    {
        get => GetValue<string>() ?? "0 B";
        set => SetValue(value);
    }

    public string TransferSpeedText
    {
        get => GetValue<string>() ?? "0 B/s";
        set => SetValue(value);
    }

    public string FileProgressText
    {
        get => GetValue<string>() ?? string.Empty;
        set => SetValue(value);
    }

    public bool IsIndeterminate
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    #endregion

    #region Commands

    public CancellationToken CancellationToken => _cancellationTokenSource.Token;

    public bool IsCompleted
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public Command CancelCommand { get; }

    private async Task Cancel()
    {
        await TryCloseMe(false);
    }

    public Command CloseCommand { get; }

    private async Task Close()
    {
        await TryCloseMe(true);
    }
    #endregion

    #region Methods

    /// <summary>
    /// Updates the progress information using the TransferProgressInfo class
    /// </summary>
    /// <param name="progressInfo">Progress information</param>
    public void UpdateProgress(TransferProgressInfo progressInfo)
    {
        _dispatcher.Invoke(() =>
        {
            ProgressPercentage = progressInfo.ProgressPercentage;
            BytesTransferredText = progressInfo.FormattedBytesTransferred;
            TotalBytesText = progressInfo.FormattedTotalBytes;

            // Calculate transfer speed
            var now = DateTime.Now;
            var elapsedSeconds = (now - _lastUpdateTime).TotalSeconds;

            // Samples that arrive less than half a second after the last one leave the speed and
            // its baseline untouched. Example: 0.8 s after a baseline of 1,000,000 bytes, a report
            // of 1,400,000 bytes gives 400,000 / 0.8 = 500,000 B/s.
            if (elapsedSeconds > 0.5) // Update speed every 0.5 seconds
            {
                var bytesTransferred = progressInfo.BytesTransferred - _lastBytesTransferred;
                _transferSpeed = bytesTransferred / elapsedSeconds;

                _lastBytesTransferred = progressInfo.BytesTransferred;
                _lastUpdateTime = now;

                TransferSpeedText = _transferSpeed.FormatSpeed();
            }

            // A total of zero or less means the size is unknown, so the bar shows activity instead
            // of a percentage.
            IsIndeterminate = progressInfo.TotalBytes <= 0;
        });
    }

    public void SetCompleted()
    {
        _dispatcher.Invoke(() =>
        {
            // Forcing 100 lets CanCloseAsync close without the confirmation prompt, even if the
            // last report stopped short of the total.
            ProgressPercentage = 100;
            IsCompleted = true;
        });
    }

    #endregion

    /// <summary>
    /// Returning true allows the close. The message box result is the index of the pressed button,
    /// so only the first button confirms.
    /// </summary>
    protected override async Task<bool> CanCloseAsync()
    {
        // If the download is already cancelled or complete, allow closing immediately
        if (_cancellationTokenSource.Token.IsCancellationRequested || ProgressPercentage >= 100)
            return true;

        // Ask the user if they want to cancel the download
        var result = await _dialogService.ShowMessageBox(
            Texts.DownloadProgressView_CancelConfirmation_Title,
            Texts.DownloadProgressView_CancelConfirmation_Message,
            MessageBoxImage.Question,
            "Yes", "No");

        return result == 0; // 0 is the "Yes" button
    }

    /// <summary>
    /// The token is cancelled on every close, including after completion, and only then disposed,
    /// so the download code sees the cancellation before the source goes away.
    /// </summary>
    protected override async Task OnCloseAsync()
    {
        // Cancel the download operation
        await _cancellationTokenSource.CancelAsync();
        _cancellationTokenSource.Dispose();
        await base.OnCloseAsync();
    }
}
