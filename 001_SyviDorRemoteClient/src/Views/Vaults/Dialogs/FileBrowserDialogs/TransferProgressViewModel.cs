/*
 * Shows the progress of one upload or download and lets the user stop it. The transfer code takes
 * Progress and CancellationToken from this object, reports through Progress while it runs, and
 * ends by calling SetCompleted or SetError. Every report and state change is marshalled onto the
 * dispatcher before bound properties change, and the single button changes from Cancel to Close
 * when the transfer ends.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.FileBrowser;
using SyviDor.Remote.Shared.Extensions;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs.FileBrowserDialogs;

public class TransferProgressViewModel : Screen
{
    private readonly IDialogService _dialogService;
    private readonly Dispatcher _dispatcher;
    private readonly CancellationTokenSource _cancellationTokenSource = new();
    /// <summary>
    /// Baseline for the speed estimate: the time and byte count of the last sample that produced a
    /// speed, plus that speed in bytes per second.
    /// </summary>
    private System.DateTime _lastUpdateTime = System.DateTime.Now;
    private long _lastBytesTransferred = 0;
    private double _transferSpeed = 0;

    public TransferProgressViewModel(
        CommandFactory commandFactory,
        IDialogService dialogService,
        Dispatcher dispatcher,
        TransferDirection direction)
    {
        _dialogService = dialogService;
        _dispatcher = dispatcher;
        Direction = direction;
        DisplayName = direction == TransferDirection.Download
            ? Texts.DownloadProgressView_Title
            : Texts.TransferProgressView_Upload_Title;
        
        // Khởi tạo Progress để nhận cập nhật tiến độ
        Progress = new Progress<TransferProgressInfo>(UpdateProgress);
        
        // Khởi tạo commands
        CancelCommand = commandFactory.Create(Cancel);
        CloseCommand = commandFactory.Create(Close);
        
        ButtonText = Texts.TransferProgressViewModel_Cancel_Button;
        // The view binds one button to ButtonText and CurrentButtonCommand, so both start as
        // Cancel and are always replaced together.
        CurrentButtonCommand = CancelCommand;
    }

    #region Properties

    public TransferDirection Direction { get; }
    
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
    
    public CancellationToken CancellationToken => _cancellationTokenSource.Token;
    
    /// <summary>
    /// Progress&lt;T&gt; posts each report to the synchronization context captured at construction,
    /// or to the thread pool if there was none; UpdateProgress still goes through the dispatcher so
    /// either case reaches the UI thread.
    /// </summary>
    public Progress<TransferProgressInfo> Progress { get; }

    public bool IsCompleted
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }
    
    public bool HasError
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }
    
    public string ErrorMessage
    {
        get => GetValue<string>();
        set => SetValue(value);
    }
    
    public string ButtonText
    {
        get => GetValue<string>();
        set => SetValue(value);
    }
    
    public Command CurrentButtonCommand
    {
        get => GetValue<Command>();
        set => SetValue(value);
    }

    #endregion

    #region Commands

    public Command CancelCommand { get; }
    private async Task Cancel()
    {
        // The check keeps a second Cancel click from cancelling again; closing with false then
        // passes CanCloseAsync because cancellation has been requested.
        if (!_cancellationTokenSource.Token.IsCancellationRequested)
        {
            await _cancellationTokenSource.CancelAsync();
        }
        
        await TryCloseMe(false);
    }

    public Command CloseCommand { get; }
    private async Task Close()
    {
        await TryCloseMe(true);
    }

    #endregion

    #region Methods
    
    private void UpdateProgress(TransferProgressInfo progressInfo)
    {
        _dispatcher.Invoke(() =>
        {
            ProgressPercentage = progressInfo.ProgressPercentage;
            BytesTransferredText = progressInfo.FormattedBytesTransferred;
            TotalBytesText = progressInfo.FormattedTotalBytes;
            
            // Tính toán tốc độ truyền tải
            System.DateTime now = System.DateTime.Now;
            double secondsElapsed = (now - _lastUpdateTime).TotalSeconds;
            
            if (secondsElapsed > 0.5) // Cập nhật tốc độ mỗi 0.5 giây
            {
                // Speed is bytes since the last sample over the elapsed time: 1,000,000 bytes at
                // the last sample, 1,400,000 now and 0.8 s between gives 400,000 / 0.8 = 500,000
                // B/s; reports under half a second apart leave the shown speed unchanged.
                long bytesTransferred = progressInfo.BytesTransferred - _lastBytesTransferred;
                _transferSpeed = bytesTransferred / secondsElapsed;
                _lastBytesTransferred = progressInfo.BytesTransferred;
                _lastUpdateTime = now;
                
                TransferSpeedText = _transferSpeed.FormatSpeed();
            }
            
            // A total of zero or less means the size is unknown, so the bar turns indeterminate;
            // this is recomputed on every report.
            IsIndeterminate = progressInfo.TotalBytes <= 0;
        });
    }
    
    public void SetCompleted()
    {
        _dispatcher.Invoke(() =>
        {
            // Forcing 100 also lets CanCloseAsync allow the automatic close below without asking
            // the base class.
            ProgressPercentage = 100;
            IsCompleted = true;
            HasError = false;
            
            // Thay đổi nút Cancel thành nút Close khi hoàn thành
            ButtonText = Texts.TransferProgressViewModel_Close_Button;
            CurrentButtonCommand = CloseCommand;
        });
        
        // Tự động đóng cửa sổ sau 1 giây
        Task.Run(async () =>
        {
            // The delay runs off the UI thread and the close is dispatched back to it; nothing
            // awaits this task, so SetCompleted returns at once.
            await Task.Delay(1000);
            await _dispatcher.InvokeAsync(async () => await TryCloseMe(true));
        });
    }
    
    public void SetError(string errorMessage)
    {
        _dispatcher.Invoke(() =>
        {
            // Unlike SetCompleted, this leaves ProgressPercentage as it was and does not close
            // automatically, so a later close goes through the base CanCloseAsync unless the token
            // was cancelled.
            HasError = true;
            ErrorMessage = errorMessage;
            IsCompleted = true;
            
            // Thay đổi nút Cancel thành nút Close khi gặp lỗi
            ButtonText = Texts.TransferProgressViewModel_Close_Button;
            CurrentButtonCommand = CloseCommand;
        });
    }

    #endregion

    #region Overrides

    protected override async Task<bool> CanCloseAsync()
    {
        // Nếu đang trong quá trình huỷ hoặc đã hoàn tất thì cho phép đóng
        if (_cancellationTokenSource.Token.IsCancellationRequested || ProgressPercentage >= 100)
        {
            return true;
        }
        
        return await base.CanCloseAsync();
    }

    protected override async Task OnCloseAsync()
    {
        // Đảm bảo hủy CancellationTokenSource khi đóng
        await _cancellationTokenSource.CancelAsync();
        // After disposal the CancellationToken property can no longer be read, so the transfer
        // code must take its token before the dialog closes.
        _cancellationTokenSource.Dispose();

        await base.OnCloseAsync();
    }

    #endregion
}
