/*
 * Holds the audio and device redirection settings of one remote desktop vault item for editing. It
 * also offers a command that opens the application settings dialog on the remote desktop page.
 * OnInitializeAsync copies each nullable setting from the parent's item and replaces null with the
 * matching RdpHelper.Defaults value. OnSaveAsync copies every property back into the update
 * request. The properties are the only state linking the two calls, so initialization must run
 * before saving.
 */
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Internal.Generated.Models;
using SyviDor.Remote.Client.Resources;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Views.Shell;
using SyviDor.Remote.Client.Views.Vaults.Panels;

namespace SyviDor.Remote.Client.Views.Vaults.VaultItemProperties.Pages;

public class RemoteDesktopHardwarePageViewModel : PropertiesPageViewModel
{
    private readonly CommandFactory _commandFactory;
    private readonly IDialogService _dialogService;
    private readonly IViewModelFactory _viewModelFactory;

    public RemoteDesktopHardwarePageViewModel(CommandFactory commandFactory, IDialogService dialogService, IViewModelFactory viewModelFactory)
    {
        _commandFactory = commandFactory;
        _dialogService = dialogService;
        _viewModelFactory = viewModelFactory;
        DisplayName = Texts.RemoteDesktopHardwarePageView_Title;
        Glyph = Resource.Hardware.GetImage();
        Indent = 1;

        // The command wraps OpenDriveSettings, so each invocation creates a fresh settings view
        // model rather than reusing one.
        OpenDriveSettingsCommand = commandFactory.Create(OpenDriveSettings);
    }

    /// <summary>
    /// AudioRedirection and AudioQuality have the enum types offered by the view's combo boxes.
    /// AudioCaptureRedirection is the bool behind its Enable and Disable choice, and the remaining
    /// properties are on/off switches.
    /// </summary>
    public RdpAudioRedirection AudioRedirection
    {
        get => GetValue<RdpAudioRedirection>();
        set => SetValue(value);
    }

    public RdpAudioQuality AudioQuality
    {
        get => GetValue<RdpAudioQuality>();
        set => SetValue(value);
    }

    public bool AudioCaptureRedirection
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool VideoPlaybackRedirection
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool KeyboardShortcutRedirection
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool PrinterRedirection
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool SerialPortRedirection
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool LocationRedirection
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool CameraRedirection
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool DevicesRedirection
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool DriveRedirection
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool ClipboardRedirection
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool SmartCardRedirection
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    /// <summary>
    /// Exposed for binding; assigned once in the constructor and never replaced.
    /// </summary>
    public Command OpenDriveSettingsCommand { get; }

    /// <summary>
    /// Opens the settings dialog rather than editing drive settings on this item. The await ends
    /// when the ShowDialog task completes, and nothing from the dialog flows back into this page's
    /// properties.
    /// </summary>
    private async Task OpenDriveSettings()
    {
        var viewModel = _viewModelFactory.CreateSettingsViewModel();
        // Set before the dialog is shown, so the dialog opens directly on that page.
        viewModel.SelectedPage = SettingsPage.RdpSettings;
        await _dialogService.ShowDialog(viewModel);
    }

    protected override Task OnInitializeAsync()
    {
        // A hard cast: any parent item that is not a VaultItemRdp throws InvalidCastException
        // here.
        var rdpItem = (VaultItemRdp)ParentVaultItemPropertiesViewModel.VaultItem;
        // For example, an item saved with AudioQuality null shows RdpHelper.Defaults.AudioQuality,
        // while a stored value is shown unchanged, even when it equals the default.
        AudioRedirection = rdpItem.AudioRedirection ?? RdpHelper.Defaults.AudioRedirection;
        AudioQuality = rdpItem.AudioQuality ?? RdpHelper.Defaults.AudioQuality;
        AudioCaptureRedirection = rdpItem.AudioCaptureRedirection ?? RdpHelper.Defaults.AudioCaptureRedirection;
        VideoPlaybackRedirection = rdpItem.VideoPlaybackRedirection ?? RdpHelper.Defaults.VideoPlaybackRedirection;
        KeyboardShortcutRedirection = rdpItem.KeyboardShortcutRedirection ?? RdpHelper.Defaults.KeyboardShortcutRedirection;
        PrinterRedirection = rdpItem.PrinterRedirection ?? RdpHelper.Defaults.PrinterRedirection;
        SerialPortRedirection = rdpItem.SerialPortRedirection ?? RdpHelper.Defaults.SerialPortRedirection;
        LocationRedirection = rdpItem.LocationRedirection ?? RdpHelper.Defaults.LocationRedirection;
        CameraRedirection = rdpItem.CameraRedirection ?? RdpHelper.Defaults.CameraRedirection;
        DevicesRedirection = rdpItem.DevicesRedirection ?? RdpHelper.Defaults.DevicesRedirection;
        DriveRedirection = rdpItem.DriveRedirection ?? RdpHelper.Defaults.DriveRedirection;
        ClipboardRedirection = rdpItem.ClipboardRedirection ?? RdpHelper.Defaults.ClipboardRedirection;
        SmartCardRedirection = rdpItem.SmartCardRedirection ?? RdpHelper.Defaults.SmartCardRedirection;

        return Task.CompletedTask;
    }

    public override Task OnSaveAsync(UpdateVaultItem updateVaultItem)
    {
        // Every field is sent with HasValue true. A setting that was null on the item and only
        // shown as its default is saved as that explicit value, and later changes to
        // RdpHelper.Defaults no longer apply to it on load.
        updateVaultItem.NewAudioRedirection = new RdpAudioRedirectionNullableUpdateValue { HasValue = true, Value = AudioRedirection };
        updateVaultItem.NewAudioQuality = new RdpAudioQualityNullableUpdateValue { HasValue = true, Value = AudioQuality };
        updateVaultItem.NewAudioCaptureRedirection = new BooleanNullableUpdateValue { HasValue = true, Value = AudioCaptureRedirection };
        updateVaultItem.NewVideoPlaybackRedirection = new BooleanNullableUpdateValue { HasValue = true, Value = VideoPlaybackRedirection };
        updateVaultItem.NewKeyboardShortcutRedirection = new BooleanNullableUpdateValue { HasValue = true, Value = KeyboardShortcutRedirection };
        updateVaultItem.NewPrinterRedirection = new BooleanNullableUpdateValue { HasValue = true, Value = PrinterRedirection };
        updateVaultItem.NewSerialPortRedirection = new BooleanNullableUpdateValue { HasValue = true, Value = SerialPortRedirection };
        updateVaultItem.NewLocationRedirection = new BooleanNullableUpdateValue { HasValue = true, Value = LocationRedirection };
        updateVaultItem.NewCameraRedirection = new BooleanNullableUpdateValue { HasValue = true, Value = CameraRedirection };
        updateVaultItem.NewDevicesRedirection = new BooleanNullableUpdateValue { HasValue = true, Value = DevicesRedirection };
        updateVaultItem.NewDriveRedirection = new BooleanNullableUpdateValue { HasValue = true, Value = DriveRedirection };
        updateVaultItem.NewClipboardRedirection = new BooleanNullableUpdateValue { HasValue = true, Value = ClipboardRedirection };
        updateVaultItem.NewSmartCardRedirection = new BooleanNullableUpdateValue { HasValue = true, Value = SmartCardRedirection };

        return Task.CompletedTask;
    }
}
