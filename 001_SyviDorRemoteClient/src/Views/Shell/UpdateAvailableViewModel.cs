/*
 * Shows the installed and available versions of the client and server, and their release channels,
 * from one immutable Args record. The record is read once in the constructor and turned into
 * display strings and flags. Three commands act on it: install a client update, save a server
 * update package to a path the user picks, and open the release notes. The two update commands are
 * enabled only when the record holds update info that reports an update.
 */
using SyviDor.Remote.Client.Commands;
using SyviDor.Remote.Client.Services.Dialogs;
using SyviDor.Remote.Client.Services.Tools;
using SyviDor.Remote.Client.Services.Updates;
using SyviDor.Remote.Client.Resources.Localization;
using System;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Views.Shell;

public class UpdateAvailableViewModel : Common.Screen
{
    private readonly IUpdatesService _updatesService;
    private readonly CommandFactory _commandFactory;
    private readonly IDialogService _dialogService;
    private readonly IToolsService _toolsService;
    /// <summary>
    /// Supplies the update info that the commands use later, so it is kept for the whole life of
    /// the screen.
    /// </summary>
    private readonly Args _args;

    public UpdateAvailableViewModel(IUpdatesService updatesService, CommandFactory commandFactory,
                                    IDialogService dialogService, IToolsService toolsService, Args args)
    {
        _updatesService = updatesService;
        _commandFactory = commandFactory;
        _dialogService = dialogService;
        _toolsService = toolsService;
        _args = args;

        // client
        IsClientUpdateAvailable = _args.ClientUpdateInfo?.UpdateAvailable;
        ClientVersion = _args.ClientVersion?.ToString(3) ?? Texts.UpdateAvailableView_Unknown;
        // With no update info this shows the current version, which may itself be the unknown
        // text, so both fields read the same.
        UpdatedClientVersion = _args.ClientUpdateInfo?.Version?.ToString(3) ?? ClientVersion;
        // A null or unlisted channel falls to the unknown text.
        ClientReleaseChannel = _args.ClientReleaseChannel switch
        {
            UpdateChannel.Stable => Texts.UpdateAvailableView_StableChannel,
            UpdateChannel.Beta => Texts.UpdateAvailableView_BetaChannel,
            _ => Texts.UpdateAvailableView_Unknown
        };

        // server
        IsServerUpdateAvailable = _args.ServerUpdateInfo?.UpdateAvailable;
        ServerVersion = _args.ServerVersion?.ToString(3) ?? Texts.UpdateAvailableView_Unknown;
        UpdatedServerVersion = _args.ServerUpdateInfo?.Version?.ToString(3) ?? ServerVersion;
        ServerReleaseChannel = _args.ServerReleaseChannel switch
        {
            UpdateChannel.Stable => Texts.UpdateAvailableView_StableChannel,
            UpdateChannel.Beta => Texts.UpdateAvailableView_BetaChannel,
            _ => Texts.UpdateAvailableView_Unknown
        };

        // stable
        IsStableVersionHigher = _args.IsStableVersionNewer;
        // An empty string stands for a missing version here, where the other version fields use
        // the unknown text.
        LatestStableVersion = _args.LatestStableVersion?.ToString(3) ?? string.Empty;

        // commands
        InstallClientUpdateCommand = _commandFactory.Create(InstallClientUpdate, CanInstallClientUpdate);
        DownloadServerUpdateCommand = _commandFactory.Create(DownloadServerUpdate, CanDownloadServerUpdate);
        ShowReleaseNotesCommand = _commandFactory.Create(ShowReleaseNotes);

        // display
        DisplayName = Texts.UpdateAvailableView_Title;
    }

    #region Client

    public bool? IsClientUpdateAvailable
    {
        get => GetValue<bool?>();
        private set => SetValue(value);
    }

    public string ClientVersion
    {
        get => GetValue<string>();
        private set => SetValue(value);
    }

    public string UpdatedClientVersion
    {
        get => GetValue<string>();
        private set => SetValue(value);
    }

    public Command InstallClientUpdateCommand { get; }
    /// <summary>
    /// A null flag counts as false, and the info must also be present, which is what the
    /// null-forgiving access in InstallClientUpdate relies on.
    /// </summary>
    private bool CanInstallClientUpdate() => (IsClientUpdateAvailable ?? false) && _args.ClientUpdateInfo is not null;
    /// <summary>
    /// Hands the whole job to the updates service, which both downloads the update and starts the
    /// installer.
    /// </summary>
    private async Task InstallClientUpdate() => await _updatesService.DownloadUpdateAndStartInstaller(_args.ClientUpdateInfo!);

    #endregion

    #region Server

    public bool? IsServerUpdateAvailable
    {
        get => GetValue<bool?>();
        private set => SetValue(value);
    }

    public string ServerVersion
    {
        get => GetValue<string>();
        private set => SetValue(value);
    }

    public string UpdatedServerVersion
    {
        get => GetValue<string>();
        private set => SetValue(value);
    }

    public Command DownloadServerUpdateCommand { get; }
    private bool CanDownloadServerUpdate() => (IsServerUpdateAvailable ?? false) && _args.ServerUpdateInfo is not null;

    /// <summary>
    /// Asks for a save path first and downloads only once one is chosen; the server package is
    /// saved, not installed.
    /// </summary>
    private async Task DownloadServerUpdate()
    {
        var fileName = await _dialogService.ShowSaveFileDialog(Texts.UpdateAvailableView_SelectSaveLocation,
                                                               Texts.UpdateAvailableView_ZipFilesFilter,
                                                               Texts.UpdateAvailableView_ServerInstallerFileName, "zip");
        // A null name means the dialog was dismissed, so nothing is downloaded.
        if (fileName is null)
        {
            return;
        }

        // Relies on CanDownloadServerUpdate having passed, which ensures ServerUpdateInfo is set.
        await _updatesService.DownloadUpdate(_args.ServerUpdateInfo!, fileName);
    }

    #endregion

    #region Release

    public string ClientReleaseChannel
    {
        get => GetValue<string>();
        private set => SetValue(value);
    }

    public string ServerReleaseChannel
    {
        get => GetValue<string>();
        private set => SetValue(value);
    }

    public bool IsStableVersionHigher
    {
        get => GetValue<bool>();
        private set => SetValue(value);
    }

    public string LatestStableVersion
    {
        get => GetValue<string>();
        private set => SetValue(value);
    }

    #endregion

    #region Notes

    public Command ShowReleaseNotesCommand { get; }
    private async Task ShowReleaseNotes() => await _toolsService.ShowReleaseNotes();

    #endregion

    #region Args

    /// <summary>
    /// Each version, info and channel may be null when it could not be determined, but
    /// LatestStableVersion is required.
    /// </summary>
    public record Args(
        Version? ServerVersion,
        UpdateInfo? ServerUpdateInfo,
        UpdateChannel? ServerReleaseChannel,
        Version? ClientVersion,
        UpdateInfo? ClientUpdateInfo,
        UpdateChannel? ClientReleaseChannel,
        Version LatestStableVersion,
        bool IsStableVersionNewer
    );

    #endregion
}
