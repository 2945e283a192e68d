namespace SyviDor.Remote.Client.Services.Updates;

public interface IUpdatesService
{
    Version? ClientVersion { get; }
    UpdateInfo? ClientUpdateInfo { get; }
    UpdateChannel? ClientReleaseChannel { get; }
    Version? ServerVersion { get; }
    UpdateInfo? ServerUpdateInfo { get; }
    UpdateChannel? ServerReleaseChannel { get; }
    Version? LatestStableVersion { get; }
    bool IsStableVersionNewer { get; }
    Task StartCheckForUpdatesLoop();
    Task StartCheckForBackgroundInstallationLoop();
    Task CheckForUpdates();
    Task DownloadUpdateAndStartInstaller(UpdateInfo updateInfo);
    Task DownloadUpdate(UpdateInfo updateInfo, string destinationFilePath);
}
