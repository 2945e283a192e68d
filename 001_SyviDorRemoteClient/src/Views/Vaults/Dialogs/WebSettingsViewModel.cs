/*
 * Backs the embedded browser's settings dialog, which works against the IWebViewProfile passed in
 * Args. The chosen download folder lives in DownloadDirectory until Save writes it to the profile
 * and closes the dialog with true. Browse only changes the field, so cancelling the dialog leaves
 * the profile untouched. ClearBrowsingData acts on the profile at once, after a confirmation box,
 * and does not need Save.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Common;
using SyviDor.Remote.Client.Resources.Localization;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.WebView;

namespace SyviDor.Remote.Client.Views.Vaults.Dialogs;

public class WebSettingsViewModel : Screen
{
    private readonly CommandFactory _commandFactory;
    private readonly IDialogService _dialogService;
    private readonly Args _args;

    public WebSettingsViewModel(CommandFactory commandFactory, IDialogService dialogService, Args args)
    {
        _commandFactory = commandFactory;
        _dialogService = dialogService;
        _args = args;
        DisplayName = Texts.WebSettingsView_Title;

        // When the profile has no download folder set, the field starts at the user profile path
        // joined with "Downloads". That folder is not created here.
        DownloadDirectory = args.WebViewProfile.DefaultDownloadDirectory ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");

        BrowseCommand = commandFactory.Create(Browse);
        SaveCommand = commandFactory.Create(Save, CanSave);
        ClearBrowsingDataCommand = commandFactory.Create(ClearBrowsingData);
    }

    public string DownloadDirectory
    {
        get => GetValue<string>();
        set => SetValue(value);
    }

    public Command BrowseCommand { get; }

    private async Task Browse()
    {
        var path = await _dialogService.ShowFolderBrowserDialog(Texts.WebSettingsView_BrowseTitle);
        // A null path from the folder dialog leaves the current folder unchanged.
        if (path is not null)
        {
            DownloadDirectory = path;
        }
    }

    public Command SaveCommand { get; }

    /// <summary>
    /// Save is enabled only for a folder that exists now, so a typed path to a missing folder
    /// cannot be saved.
    /// </summary>
    private bool CanSave() => !string.IsNullOrWhiteSpace(DownloadDirectory) && Directory.Exists(DownloadDirectory);

    private async Task Save()
    {
        _args.WebViewProfile.DefaultDownloadDirectory = DownloadDirectory;
        await TryCloseMe(true);
    }

    public Command ClearBrowsingDataCommand { get; }

    private async Task ClearBrowsingData()
    {
        var result = await _dialogService.ShowMessageBox(Texts.WebSettingsView_ClearBrowsingData_ConfirmDialog_Title,
            Texts.WebSettingsView_ClearBrowsingData_ConfirmDialog_Message,
            MessageBoxImage.Warning,
            Texts.WebSettingsView_ClearBrowsingData_ConfirmDialog_YesButton,
            Texts.WebSettingsView_ClearBrowsingData_ConfirmDialog_CancelButton);

        // The buttons are passed as confirm then cancel, so result 1 is the cancel button. Any
        // other result goes on to clear the data.
        if (result == 1) return;

        await _args.WebViewProfile.ClearBrowsingData();

        // The success message is shown only after the clear has completed, because of the await
        // above.
        await _dialogService.ShowMessageBox(Texts.WebSettingsView_ClearBrowsingData_SuccessDialog_Title,
            Texts.WebSettingsView_ClearBrowsingData_SuccessDialog_Message, 
            MessageBoxImage.Information);
    }

    public record Args(IWebViewProfile WebViewProfile);
}
