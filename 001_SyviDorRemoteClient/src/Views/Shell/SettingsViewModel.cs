/*
 * Backs the settings dialog. The constructor copies the current application and RDP options into
 * editable properties and lists the local drives. Save writes the edited values back as two option
 * sections and then closes the dialog. Each section is rebuilt from its current options record
 * with only the edited fields replaced, so settings not shown here keep their stored values.
 * DriveItem holds one drive's letter, label and checkbox state.
 */
using DevExpress.Xpf.Docking;
using Microsoft.Extensions.Options;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Options;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.ApiClients;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Options;
using SyviDor.Remote.Client.Services.Tools;
using SyviDor.Remote.Client.Services.UserExperience;
using SyviDor.Remote.Client.Services.ViewModels;
using SyviDor.Remote.Client.Views.Vaults;
using SyviDor.Remote.Shared.Helpers;
using System.Collections.ObjectModel;
using System.IO;
using System.Net.Http;
using System.Windows;

namespace SyviDor.Remote.Client.Views.Shell;

public class SettingsViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly IOptionsMonitor<ApplicationOptions> _applicationOptions;
    private readonly IOptionsMonitor<RdpOptions> _rdpOptions;
    private readonly IOptionsService _optionsService;
    private readonly IDialogService _dialogService;
    private readonly IToolsService _toolsService;

    /// <summary>
    /// Filled once at construction; Save builds the stored drive list only from the items checked
    /// here.
    /// </summary>
    public ObservableCollection<DriveItem> AvailableDrives { get; } = [];

    public SettingsViewModel(
        CommandFactory commandFactory,
        IOptionsMonitor<ApplicationOptions> applicationOptions,
        IOptionsMonitor<RdpOptions> rdpOptions,
        IOptionsService optionsService,
        IDialogService dialogService,
        IToolsService toolsService)
    {
        _commandFactory = commandFactory;
        _applicationOptions = applicationOptions;
        _rdpOptions = rdpOptions;
        _optionsService = optionsService;
        _dialogService = dialogService;
        _toolsService = toolsService;

        DisplayName = Texts.SettingsView_Title;

        ApplicationName = applicationOptions.CurrentValue.ApplicationName;
        Theme = applicationOptions.CurrentValue.Theme;
        Language = applicationOptions.CurrentValue.Language;
        AllowSingleSignOnUsingOSPrimaryAccount = applicationOptions.CurrentValue.AllowSingleSignOnUsingOSPrimaryAccount;
        Telemetry = applicationOptions.CurrentValue.Telemetry;
        UseSpecificDrives = rdpOptions.CurrentValue.UseSpecificDrives;

        // Drives must be listed before the saved selection is applied, since applying the
        // selection only marks items already present.
        InitializeAvailableDrives();
        InitializeSelectedDrives(rdpOptions.CurrentValue.SelectedDrives);

        ShowTelemetryDetailsCommand = commandFactory.Create(ShowTelemetryDetails).HandleExceptions();
        SaveCommand = commandFactory.Create(Save).HandleExceptions();
    }

    public string ApplicationName
    {
        get => GetValue<string>();
        private set => SetValue(value);
    }

    public AppTheme Theme
    {
        get => GetValue<AppTheme>();
        set => SetValue(value);
    }

    public AppLanguage Language
    {
        get => GetValue<AppLanguage>();
        set => SetValue(value);
    }

    public bool AllowSingleSignOnUsingOSPrimaryAccount
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool Telemetry
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public bool UseSpecificDrives
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }

    public SettingsPage SelectedPage
    {
        get => GetValue<SettingsPage>();
        set => SetValue(value);
    }

    public Command ShowTelemetryDetailsCommand { get; }

    private async Task ShowTelemetryDetails()
    {
        await _toolsService.OpenUrl(SyviDorUrls.Telemetry);
    }

    public Command SaveCommand { get; }

    private async Task Save()
    {
        // Compares against the options still stored, so this check must come before the updates
        // below; the notice only informs and does not stop the save.
        if (RestartRequired())
        {
            await _dialogService.ShowMessageBox(Texts.SettingsView_RestartRequired_Title, Texts.SettingsView_RestartRequired_Message, MessageBoxImage.Information, []);
        }

        // The record copy keeps every application option this dialog does not edit, such as
        // ApplicationName.
        await _optionsService.UpdateOptions(ApplicationOptions.Section, _applicationOptions.CurrentValue with
        {
            Theme = Theme,
            Language = Language,
            AllowSingleSignOnUsingOSPrimaryAccount = AllowSingleSignOnUsingOSPrimaryAccount,
            Telemetry = Telemetry
        });

        // A drive letter that was saved but is absent now, for example a removed USB drive, is not
        // carried over, because the list is rebuilt from AvailableDrives.
        await _optionsService.UpdateOptions(RdpOptions.Section, _rdpOptions.CurrentValue with
        {
            UseSpecificDrives = UseSpecificDrives,
            SelectedDrives = [.. AvailableDrives.Where(d => d.IsSelected).Select(d => d.DriveLetter)]
        });

        await TryCloseMe();
    }

    private bool RestartRequired()
    {
        // Only theme and language trigger the notice; sign-on, telemetry and drive changes do not.
        return _applicationOptions.CurrentValue.Theme != Theme ||
               _applicationOptions.CurrentValue.Language != Language;
    }

    private void InitializeAvailableDrives()
    {
        AvailableDrives.Clear();

        try
        {
            // Only fixed and removable drives are offered, ordered by root name, so network and
            // optical drives do not appear on this path.
            var drives = DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed || d.DriveType == DriveType.Removable).OrderBy(d => d.Name);
            foreach (var drive in drives)
            {
                // A ready drive with a label reads like "Data (D:)"; otherwise it is just "D:",
                // with the trailing separator trimmed.
                var displayName = drive.IsReady && !string.IsNullOrEmpty(drive.VolumeLabel)
                    ? $"{drive.VolumeLabel} ({drive.Name.TrimEnd('\\', '/')})"
                    : drive.Name.TrimEnd('\\', '/');

                // The stored letter is the first character of the root, "D" for "D:\", which
                // matches the entries of SelectedDrives.
                AvailableDrives.Add(new DriveItem(drive.Name.Substring(0, 1), displayName));
            }
        }
        catch
        {
            // If enumeration throws, every existing root from C to Z is listed with a bare "E:"
            // style label and no drive type filter; A and B are not probed.
            for (var drive = 'C'; drive <= 'Z'; drive++)
            {
                if (Directory.Exists($"{drive}:\\"))
                {
                    AvailableDrives.Add(new DriveItem(drive.ToString(), $"{drive}:"));
                }
            }
        }
    }

    private void InitializeSelectedDrives(List<string> selectedDrives)
    {
        foreach (var driveItem in AvailableDrives)
        {
            // This is an exact, case-sensitive string match, so a stored "d" would not check drive
            // "D".
            driveItem.IsSelected = selectedDrives.Contains(driveItem.DriveLetter);
        }
    }
}

/// <summary>
/// One checkable drive row; the letter and label are fixed, while IsSelected goes through SetValue
/// like the other bindable properties.
/// </summary>
public class DriveItem : ViewModelBase
{
    public DriveItem(string driveLetter, string displayName)
    {
        DriveLetter = driveLetter;
        DisplayName = displayName;
    }

    public string DriveLetter { get; }
    public string DisplayName { get; }
    public bool IsSelected
    {
        get => GetValue<bool>();
        set => SetValue(value);
    }
}
